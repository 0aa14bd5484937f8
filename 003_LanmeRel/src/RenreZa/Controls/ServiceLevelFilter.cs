using LanmeRel.Common.Business.Controls;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Common.Business.Filters;
using LanmeRel.Core.Resources;
using System;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Resources;

namespace RenreZa.Controls
{
    public partial class ServiceLevelFilter : CPFilterControl<IServiceLevel>
    {
        ComboBoxEx<IServiceLevelType> _comboBoxLevelType;

        #region Constructor

        public ServiceLevelFilter(IApplication application)
            : base(application)
        {
            this.InitializeComponent();

            this._comboBoxLevelType = new ComboBoxEx<IServiceLevelType>(this.cboType, false);
            this._comboBoxLevelType.Fill(application.ServiceLevelTypeObjects);

            this.lblType.Text = CoreTexts.Type;
        }

        #endregion

        #region Filter implementation

        /// <summary>
        /// A new filter is built on each read, so it always reflects the current combo selection.
        /// </summary>
        public override IFilter<IServiceLevel> BusinessFilter
        {
            get
            {
                Filter<IServiceLevel> result = new Filter<IServiceLevel>();

                // With no type selected, the filter has no conditions and narrows nothing.
                // Otherwise the selected type's ServiceLevelType is cast to short for the business
                // filter.
                if (!this._comboBoxLevelType.HasEmptyValue())
                    result.Add(new ServiceLevelBusinessFilter((short)this._comboBoxLevelType.SelectedItem.ServiceLevelType));

                return result;
            }
        }

        /// <summary>
        /// Clearing the selection makes the next BusinessFilter read return an empty filter.
        /// </summary>
        public override void Clear()
        {
            this._comboBoxLevelType.ClearSelection();
        }

        #endregion
    }
}
