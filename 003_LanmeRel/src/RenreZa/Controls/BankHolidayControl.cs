/*
 * Edits the single date of a bank holiday through a date picker. The constructor builds the layout
 * and sets a help keyword, and the base class then uses the overrides below to hook events, load
 * texts, move the date between the picker and the object, and validate it. The rule checks the
 * picker's current value rather than the stored date, so errors show before anything is written
 * back.
 */
using LanmeRel.HelpDesk.Business;
using IBankHoliday = LanmeRel.HelpDesk.Business.BankHoliday;
using LanmeRel.Core.UI;
using LanmeRel.Core.Resources;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenreZa.Controls
{
    public partial class BankHolidayControl : FormControl<IBankHoliday>
    {

        #region Constructor

        public BankHolidayControl(IBankHoliday bankHoliday, bool displayOnly)
            : base(bankHoliday, new Guid("565cbf04-ac4d-4ff2-ac12-01f7c9c1f0d0"), displayOnly)
        {
            this.InitializeComponent();
            this.hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Codelist/BankHolidays.htm");
        }


        #endregion


        #region EventHandling

        protected override void DoCreateEventHandlers()
        {
            this.txtDate.Validating += delegate(object sender, CancelEventArgs e) 
            {
                // Leaving the picker runs only the date check, because the picker itself is passed
                // instead of null.
                this.ValidateControl(this.txtDate);
            };
        }

        #endregion


        #region Resources

        protected override void UseResources()
        {
            this.lblDate.Text = CoreTexts.Date + ":";
        }

        #endregion


        #region Data iIm-/Export

        public override void FillControlFromObject()
        {
            this.txtDate.Value = this.PersistentObject.Date;
        }

        protected override void FillObjectFromControl()
        {
            // The picker's value is unwrapped twice, so the picker must hold a date when this
            // runs.
            this.PersistentObject.Date = this.txtDate.Value.Value;
        }

        #endregion


        #region Validation

        protected override void ValidateControl(Control item)
        {
            // A null item means every control is validated; for this control that is just the
            // date.
            if (item == null ||
                item == this.txtDate)
            {
                this.errProvider.SetError(this.txtDate, this.PersistentObject.CreateRuleDate(this.txtDate.Value).Text);
            }
        }

        #endregion
    }
}
