/*
 * Edits a request type's name and its delivered-message flag, and shows whether it is a system
 * type. The system check box is disabled in the designer and is never written back, so IsSystem
 * can only be viewed here. The name is limited to 32 characters and checked by the object's
 * ValidateName rule, either when the box loses focus or when all controls are validated.
 */
using LanmeRel.HelpDesk.Business;
using IRequestType = LanmeRel.HelpDesk.Business.RequestType;
using LanmeRel.Core.UI;
using LanmeRel.Core.Resources;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Resources;

namespace RenreZa.Controls
{
    public partial class RequestTypeControl : FormControl<IRequestType>
    {
        #region Constructor

        public RequestTypeControl(IRequestType messageType, bool displayOnly)
            : base(messageType, new Guid("48f6c10b-ba29-4574-bf3f-b1673d8b8542"), displayOnly)
        {
            this.InitializeComponent();
            this.hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Codelist/RequestTypes.htm");

            // The limit applies to typed names. A name loaded by code is not shortened to 32
            // characters.
            this.txtName.MaxLength = 32;
        }

        #endregion

        #region EventHandling

        protected override void DoCreateEventHandlers()
        {
            this.txtName.Validating += delegate(object sender, CancelEventArgs e) 
            {
                this.ValidateControl(this.txtName);
            };
        }

        #endregion

        #region Resources

        protected override void UseResources()
        {
            this.chkIsSystem.Text = CoreTexts.IsSystem;
            this.lblName.Text = CoreTexts.Name + ":";
            this.chkIsDeliveredMessage.Text = Texts.DeliveredMessage;
        }

        #endregion

        #region Data iIm-/Export

        public override void FillControlFromObject()
        {
            this.txtName.Text = this.PersistentObject.Name;
            // This box is display only: FillObjectFromControl does not copy it back, and the
            // designer keeps it disabled and out of the tab order.
            this.chkIsSystem.Checked = this.PersistentObject.IsSystem;
            this.chkIsDeliveredMessage.Checked = this.PersistentObject.IsDeliveredMessage;
        }

        protected override void FillObjectFromControl()
        {
            // Only the name and the delivered-message flag are written. IsSystem keeps the value
            // it was loaded with.
            this.PersistentObject.Name = this.txtName.Text;
            this.PersistentObject.IsDeliveredMessage = this.chkIsDeliveredMessage.Checked;
        }

        #endregion

        #region Validation

        protected override void ValidateControl(Control item)
        {
            if (item == null ||
                item == this.txtName)
            {
                // The box's text is checked, not the object's stored name, so the error appears
                // before saving.
                this.errProvider.SetError(this.txtName, this.PersistentObject.ValidateName(this.txtName.Text).Text);
            }
        }

        #endregion
    }
}
