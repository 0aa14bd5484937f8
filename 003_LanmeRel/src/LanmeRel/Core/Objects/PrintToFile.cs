/*
 * Wraps one setting_form row as a persistent object whose only data member is the control Uid read
 * from the uid_ctrl column. It maps to the single TableSettingFormTableInfoBase instance, has
 * empty unique text, and Validate does not check the row.
 */
using System;
using TablePersistentObject = LanmeRel.Core.Business.PersistentObject;
using Aplikace = LanmeRel.Core.Business.BusinessApplication;
using ValidationResult = LanmeRel.Core.Business.IValidation;
using ValidationMessage = LanmeRel.Core.Business.ValidationMessage;
using MapRecord = LanmeRel.Core.Data.DaoRow;
using MapTable = LanmeRel.Core.Data.MapTable;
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
                // The text is always empty, so it cannot tell two settings apart.
                return "";
            }
        }

        public Guid UidControl
        {
            get
            {
                // Reads the column from the row this object was built from.
                return GetGuid("uid_ctrl");
            }
        }

        protected override MapTable GetTable()
        {
            return PrintToFileMapTable.Instance;
        }

        public override ValidationResult Validate()
        {
            // Returns a message with empty text whatever the row holds.
            return new ValidationMessage("");
        }
    }
}
