using System;
using TablePersistentObject = N0.N3.N5.PersistentObject;
using Aplikace = N0.N3.N5.BusinessApplication;
using ValidationResult = N0.N3.N5.IValidation;
using ValidationMessage = N0.N3.N5.ValidationMessage;
using MapRecord = N0.N3.N6.DaoRow;
using MapTable = N0.N3.N6.MapTable;
using PrintToFileMapTable = LanmeRel.Core.Data.TableSettingFormTableInfoBase;

namespace LanmeRel.Core.Objects
{
    /// <summary>
    /// One user's stored setting of a form control (setting_form), as PrintToFileFilter loads it.
    /// It holds only the members its collection reads.
    /// </summary>
    public class PrintToFile : TablePersistentObject
    {
        internal PrintToFile(Aplikace application, MapRecord row) : base(application, row)
        {
        }

        public override string UniqueText
        {
            get
            {
                return "";
            }
        }

        public Guid UidControl
        {
            get
            {
                return GetGuid("uid_ctrl");
            }
        }

        protected override MapTable GetTable()
        {
            return PrintToFileMapTable.Instance;
        }

        public override ValidationResult Validate()
        {
            return new ValidationMessage("");
        }
    }
}
