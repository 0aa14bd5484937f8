/*
 * Stores one user's settings for a grid identified by a Guid, with its column settings as a child
 * collection. A new setting is stamped with the grid uid and the current employee's Id. The
 * columns are created on first read and filled from storage only once this setting has its own Id,
 * so an unsaved setting starts with an empty collection.
 */
using System;
using PersistentObject = LanmeRel.Core.Business.PersistentObject;
using HelpDeskApplication = LanmeRel.Core.Business.BusinessApplication;
using Table = LanmeRel.Core.Data.MapTable;
using ValidationResult = LanmeRel.Core.Business.IValidation;
using ValidationMessage = LanmeRel.Core.Business.ValidationMessage;
using GridColumnSettingCollection = LanmeRel.Core.Objects.GridColumnSettingCollection;

namespace HelpDesk.Core.Business
{
    public class GridSetting : PersistentObject
    {
        private GridColumnSettingCollection gridColumnsSetting;

        public GridSetting(HelpDeskApplication application, Guid uidGrid)
            : base(application)
        {
            SetValue("uid_grid", uidGrid);
            // Id.Value throws if the current employee has no Id yet.
            SetValue("id_user", Application.UserEmployee.Id.Value);
        }

        internal GridSetting(HelpDeskApplication application, LanmeRel.Core.Data.DaoRow row)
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
                        LanmeRel.Core.Data.IDataFilter colSetting = LanmeRel.Core.Data.TableSettingGridColumnTableInfoBase.Instance.FilterIdGrid((int)Id);
                        gridColumnsSetting.Fill(colSetting);
                    }
                }
                return gridColumnsSetting;
            }
        }

        /// <summary>
        /// Columns are saved only if the collection was ever read; an untouched collection is not
        /// loaded just to be saved.
        /// </summary>
        protected override void SaveOthers()
        {
            if (gridColumnsSetting != null)
                gridColumnsSetting.Save();
        }

        protected override Table GetTable()
        {
            return LanmeRel.Core.Data.TableSettingGridTableInfoBase.Instance;
        }

        public override ValidationResult Validate()
        {
            // There are no field rules; the empty message always reports valid.
            return new ValidationMessage("");
        }
    }
}
