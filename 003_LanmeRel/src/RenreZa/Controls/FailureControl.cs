/*
 * Edits a failure record: a name plus two free-text tabs, one for operator help and one for
 * technician instructions. The constructor sets length limits once InitializeComponent has created
 * the text boxes, and marks the control as composite for the base class. Loading and saving copy
 * all three texts directly between the boxes and the object. Only the name goes through a
 * validation rule.
 */
using LanmeRel.HelpDesk.Business;
using IFailure = LanmeRel.HelpDesk.Business.Failure;
using LanmeRel.Core.UI;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenreZa.Controls
{
    public partial class FailureControl : FormControl<IFailure>
    {
        #region Constructor

        public FailureControl(IFailure failure, bool displayOnly)
            : base(failure, new Guid("72d0345a-5047-4921-b3fa-14a2969c92fa"), displayOnly)
        {
            this.InitializeComponent();
            this.hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Codelist/Technologies.htm");

            // These limits apply to typed input: 64 characters for the name and 512 for each help
            // text. Text that code assigns in FillControlFromObject is not cut to these limits.
            this.txtName.MaxLength = 64;
            this.txtOperatorHelp.MaxLength = 512;
            this.txtTechnicianInstruction.MaxLength = 512;

            this.IsComposite = true;
        }

        #endregion

        #region Sizing

        public override bool IsSizable
        {
            get { return true; }
        }

        #endregion

        #region EventHandling

        protected override void DoCreateEventHandlers()
        {
            // Only the name box gets a Validating handler. The two multiline boxes are saved
            // exactly as typed, with no check.
            this.txtName.Validating += delegate(object sender, CancelEventArgs e) 
            {
                this.ValidateControl(this.txtName);
            };
        }

        #endregion

        #region Resources

        protected override void UseResources()
        {
            // Tab captions come from the help-desk texts, and the name label comes from the core
            // texts with a colon added. These replace the captions set in the designer.
            this.tpgOperatorHelp.Text = Texts.OperatorHelp;
            this.tpgTechnicianInstruction.Text = Texts.TechnicianInstruction;
            this.lblName.Text = CoreTexts.Name + ":";
        }

        #endregion

        #region Data iIm-/Export

        public override void FillControlFromObject()
        {
            this.txtName.Text = this.PersistentObject.Name;
            this.txtOperatorHelp.Text = this.PersistentObject.OperatorHelp;
            this.txtTechnicianInstruction.Text = this.PersistentObject.TechnicianInstruction;
        }

        protected override void FillObjectFromControl()
        {
            this.PersistentObject.Name = this.txtName.Text;
            this.PersistentObject.OperatorHelp = this.txtOperatorHelp.Text;
            this.PersistentObject.TechnicianInstruction = this.txtTechnicianInstruction.Text;
        }

        #endregion

        #region Validation

        protected override void ValidateControl(Control item)
        {
            // Whether item is null or the name box, only the name is checked, using the box's
            // current text rather than the stored name.
            if (item == null ||
                item == this.txtName)
            {
                this.errProvider.SetError(this.txtName, this.PersistentObject.ValidateName(this.txtName.Text).Text);
            }
        }

        #endregion
    }
}
