using System;
using HelpDesk.Core.Data;
using HelpDesk.Core.Data.Settings;

namespace HelpDesk.Core.Business
{
    public class GridSetting : BusinessObject
    {
        private GridColumnSettingCollection gridColumnsSetting;

        public GridSetting(HelpDeskApplication application, Guid uidGrid)
            : base(application)
        {
            SetValue("uid_grid", uidGrid);
            SetValue("id_user", Application.UserEmployee.Id.Value);
        }

        internal GridSetting(HelpDeskApplication application, HelpDesk.Core.Data.TableRow row)
            : base(application, row)
        {
        }

        public override string UniqueText
        {
            get { return ""; }
        }

        public Guid UidGrid
        {
            get { return GetGuid("uid_grid"); }
        }

        public GridColumnSettingCollection GridColumnsSetting
        {
            get
            {
                if (gridColumnsSetting == null)
                {
                    gridColumnsSetting = new GridColumnSettingCollection(Application, this);
                    if (Id != null)
                    {
                        HelpDesk.Core.Data.GridColumnSettingRowCollection colSetting = HelpDesk.Core.Data.GridColumnSettingTable.Instance.GetByGridSetting((int)Id);
                        gridColumnsSetting.Fill(colSetting);
                    }
                }
                return gridColumnsSetting;
            }
        }

        protected override void SaveOthers()
        {
            if (gridColumnsSetting != null)
                gridColumnsSetting.Save();
        }

        protected override Table GetTable()
        {
            return HelpDesk.Core.Data.GridSettingTable.Instance;
        }

        public override ValidationResult Validate()
        {
            return new ValidationMessage("");
        }
    }
}
