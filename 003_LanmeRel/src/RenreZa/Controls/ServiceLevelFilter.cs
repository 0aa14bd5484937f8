/*
 * Filters service levels by type, chosen from a drop-down list filled with the application's
 * service-level types. Each read of BusinessFilter builds a new filter group from the current
 * selection. Clear resets the selection, so the next read returns a group with no condition.
 */
using LanmeRel.Core.UI;
using IServiceLevel = LanmeRel.HelpDesk.Business.ServiceLevel;
using IServiceLevelType = LanmeRel.HelpDesk.Business.ServiceLevelTypeItem;
using IApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using ServiceLevelBusinessFilter = LanmeRel.HelpDesk.Business.ServiceLevelTypeFilter;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Business;
using LanmeRel.Core.Resources;
using System;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Forms.CodeLists
{
    public partial class ServiceLevelFilter : FilterControl<IServiceLevel>
    {
        ComboBoxHelper<IServiceLevelType> _comboBoxLevelType;

        #region Constructor

        public ServiceLevelFilter(IApplication application)
            : base(application)
        {
            this.InitializeComponent();

            this._comboBoxLevelType = new ComboBoxHelper<IServiceLevelType>(this.cboType, false);
            this._comboBoxLevelType.FillData(application.ServiceLevelTypeObjects);

            // The label caption is set here in the constructor; this class has no UseResources
            // override.
            this.lblType.Text = CoreTexts.Type;
        }

        #endregion

        #region Filter implementation

        public override IBusinessFilter<IServiceLevel> BusinessFilter
        {
            get
            {
                // A new group is built on every read, so changes to the selection take effect the
                // next time the filter is read.
                FilterGroup<IServiceLevel> result = new FilterGroup<IServiceLevel>();

                // With nothing selected, the group stays empty. Otherwise the selected item's
                // ServiceLevelType is cast to short for the business filter.
                if (!this._comboBoxLevelType.IsEmpty())
                    result.Add(new ServiceLevelBusinessFilter((short)this._comboBoxLevelType.SelectedItem.ServiceLevelType));

                return result;
            }
        }

        public override void Clear()
        {
            this._comboBoxLevelType.Clear();
        }

        #endregion
    }
}
