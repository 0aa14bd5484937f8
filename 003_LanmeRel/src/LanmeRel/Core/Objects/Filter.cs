/*
 * Business objects and collections built on the table mappers: a user-to-role link, collections
 * for a user's roles, print-to-file settings and grid column settings, and base classes for
 * in-memory filters. Each persistent class names its MapTable through GetTable. Each collection
 * builds its items from DaoRows through GetNewPersistentObject, passing along the owning user or
 * grid setting. The owner's key is written in Save, not in the constructor, so it reflects the
 * owner's id at save time.
 */
using System;
using LanmeRel.Core.Data;
using LanmeRel.Core.Business;
using PersistentInfo = LanmeRel.Core.Business.BusinessType;
using TablePersistentObject = LanmeRel.Core.Business.PersistentObject;
using Aplikace = LanmeRel.Core.Business.BusinessApplication;
using User = LanmeRel.Core.Business.EmployeeUser;
using ObjectRole = LanmeRel.Core.Business.Role;
using ValidationResult = LanmeRel.Core.Business.IValidation;
using GridSetting = HelpDesk.Core.Business.GridSetting;
using MapRecord = LanmeRel.Core.Data.DaoRow;
using ValueCondition = LanmeRel.Core.Data.RelationalCondition;
using WhereCondition = LanmeRel.Core.Data.DataFilterGroup;
using FilterMapTable = LanmeRel.Core.Data.TableiUserRoleTableInfoBase;
using PrintToFileMapTable = LanmeRel.Core.Data.TableSettingFormTableInfoBase;
using GridColumnMapTable = LanmeRel.Core.Data.TableSettingGridColumnTableInfoBase;

namespace LanmeRel.Core.Business
{
    [PersistentInfo("UserRole", "49a42a4b-8995-4cd1-a726-69b164cb6ca8", true)]
    public class UserRole : TablePersistentObject
    {
        private User user;
        private ObjectRole role;

        public UserRole(Aplikace application, User user, ObjectRole role)	: base(application)
		{
            // A link without both a user and a role is refused at construction.
            if (user == null)
            {
                throw new System.ArgumentNullException("user");
            }

            if (role == null)
            {
                throw new System.ArgumentNullException("role");
            }

			this.user = user;
			this.role = role;

            // The role reference is set right away, while id_user waits until Save.
            this.SetReference("id_role", this.role);
		}

        internal UserRole(Aplikace application, MapRecord row, User user) : base(application,row)
		{
            if (user == null)
            {
                throw new System.ArgumentNullException("user");
            }
            
            this.user = user;
            // The role is looked up by the row's id_role among the application's roles.
            role = GetReference<ObjectRole>("id_role", Application.Roles);
		}
        
        public override string UniqueText
        {
            get
            {
                // Every link gives an empty text here.
                return "";
            }
        }
        
        public User User
        {
            get
            {
                return user;
            }
        }
        
        public ObjectRole Role
        {
            get
            {
                return role;
            }
        }

        public override void Save()
        {
            // Reading user.Id at this point picks up an id the user only received after this link
            // was created.
            this.SetValue("id_user", this.user.Id);
            
            base.Save();
        }

        protected override MapTable GetTable()
        {
            return FilterMapTable.Instance;
        }

        public override ValidationResult Validate()
        {
            // Every link passes validation with an empty message.
            return new ValidationMessage("");
        }
    }
}
namespace LanmeRel.Core.Objects
{

    [PersistentInfo("UserRoles", "7f0bbb73-65f3-4ec8-82cd-2dba2a69dda7", true)]
    public class UserRoleFilterCollection : PersistentObjects<UserRole>
    {
        private User user;
        
        /// <summary>
        /// A null user fails while user.Application is read for the base call, before the check
        /// below runs.
        /// </summary>
        public UserRoleFilterCollection(User user) : base(user.Application)
		{
            if (user == null)
            {
                throw new System.ArgumentNullException("user");
            }

            this.user = user;

            this.IsDictionary = false;
		}


        public User User
        {
            get
            {
                return user;
            }
        }


        protected override UserRole GetNewPersistentObject(MapRecord row)
        {
            // Each loaded link gets this collection's user as its owner rather than a user loaded
            // from the row.
            return new UserRole(Application, row, user);
        }

        public void FillUserRoles()
        {
            // A user without an id has no stored links, so nothing is loaded and no query runs.
            if (user.Id == null)
            {
                return;
            }
            
            // Loads every link whose id_user equals the user's id.
            ValueCondition filter = FilterMapTable.Instance.FilterIdUser((int)user.Id);
            
            this.Fill(filter);
        }

        protected override MapTable GetTable()
        {
            return FilterMapTable.Instance;
        }

    }

    public class PrintToFileFilter : PersistentObjects<PrintToFile>
    {
        public PrintToFileFilter(Aplikace application) : base(application)
        {
            this.IsDictionary = false;
        }

        protected override PrintToFile GetNewPersistentObject(MapRecord row)
        {
            return new PrintToFile(Application, row);
        }

        protected override MapTable GetTable()
        {
            return PrintToFileMapTable.Instance;
        }

        public PrintToFile FindByUidControl (Guid uidControl)
        {
            // Items already in the collection are searched first, so a setting found once is not
            // queried again.
            foreach (PrintToFile PrintWrapItem in this)
            {
                if (PrintWrapItem.UidControl.Equals(uidControl))
                {
                    return PrintWrapItem;
                }
            }
         
            // A stored setting must match both the control's id and the current employee's id.
            WhereCondition filter = new WhereCondition(LogicalOperator.OperatorAND);
            filter.Add(PrintToFileMapTable.Instance.FilterUidControl(uidControl));
            filter.Add(PrintToFileMapTable.Instance.FilterIdUser((int)Application.UserEmployee.Id));

            PrintToFile printItem = FindFirst(filter);

            // Only a found setting is cached; a miss returns null and queries the database again
            // on the next call.
            if (printItem != null)
            {
                this.Add(printItem);
            }

            return printItem;
        }
    }

}
namespace LanmeRel.Core.Business
{
    public abstract class IntegerEqualFilter<T> : IBusinessFilter<T> where T : PersistentObject
    {
        private int numericValue;

        protected abstract int? GetComparedValue(T persistentObject);

        public IntegerEqualFilter(int numericValue)
        {
            this.numericValue = numericValue;
        }

        public bool MatchWith(T persistentObject)
        {
            int? comparedValue = GetComparedValue(persistentObject);

            // An object with no value never matches, even when numericValue is 0.
            return comparedValue.HasValue && comparedValue.Value == numericValue;
        }
    }

    public abstract class StringContainsFilter<T> : IBusinessFilter<T> where T : PersistentObject
    {
        private string stringValue;

        protected abstract string GetComparedValue(T persistentObject);

        public StringContainsFilter(string stringValue)
        {
            this.stringValue = stringValue;
        }

        public bool MatchWith(T persistentObject)
        {
            string comparedValue = GetComparedValue(persistentObject);

            // Upper-casing both sides makes the test case-insensitive, so "abc" matches "xABCy".
            // An empty search text matches every object, and a null compared value throws.
            return comparedValue.ToUpper().Contains(stringValue.ToUpper());
        }
    }

    public abstract class BooleanEqualFilter<T> : IBusinessFilter<T> where T : PersistentObject
    {
        private bool boolValue;

        protected abstract bool GetComparedValue(T persistentObject);

        public BooleanEqualFilter(bool boolValue)
        {
            this.boolValue = boolValue;
        }

        public bool MatchWith(T persistentObject)
        {
            return GetComparedValue(persistentObject) == boolValue;
        }
    }
}
namespace LanmeRel.Core.Objects
{

    public class GridColumnSetting : TablePersistentObject
    {
        private GridSetting gridSetting;

        /// <summary>
        /// The grid setting becomes the owner whose id is written into id_grid on Save.
        /// </summary>
        public GridColumnSetting(Aplikace application, GridSetting gridSetting) : base(application)
        {
            this.gridSetting = gridSetting;
        }

        internal GridColumnSetting(Aplikace application, MapRecord row, GridSetting gridSetting) : base(application, row)
        {
            this.gridSetting = gridSetting;
        }

        public override string UniqueText
        {
            get
            {
                return "";
            }
        }

        public GridSetting GridSetting
        {
            get
            {
                return gridSetting;
            }
        }

        public bool Visible
        {
            get
            {
                // Each property here reads and writes one column of the grid column table by name,
                // for example visible.
                return GetBool("visible");
            }
            set
            {
                SetValue("visible", value);
            }
        }

        public int VisibleIndex
        {
            get
            {
                return GetInt("visible_index");
            }
            set
            {
                SetValue("visible_index", value);
            }
        }

        public int AbsoluteIndex
        {
            get
            {
                return GetInt("absolute_index");
            }
            set
            {
                SetValue("absolute_index", value);
            }
        }

        public float Width
        {
            get
            {
                return GetFloat("width");
            }
            set
            {
                SetValue("width", value);
            }
        }

        public int SortOrder
        {
            get
            {
                return GetInt("sort_order");
            }
            set
            {
                SetValue("sort_order", value);
            }
        }

        public int SortIndex
        {
            get
            {
                return GetInt("sort_index");
            }
            set
            {
                SetValue("sort_index", value);
            }
        }

        public override void Save()
        {
            // Reads the grid setting's id at save time, so a grid saved after this column was
            // created still gets linked.
            this.SetValue("id_grid", this.gridSetting.Id);

            base.Save();
        }

        protected override MapTable GetTable()
        {
            return GridColumnMapTable.Instance;
        }

        public override ValidationResult Validate()
        {
            return new ValidationMessage("");
        }
    }

    public class GridColumnSettingCollection : PersistentObjects<GridColumnSetting>
    {
        private GridSetting gridSetting;

        public GridColumnSettingCollection(Aplikace application, GridSetting gridSetting) : base(application)
        {
            this.gridSetting = gridSetting;

            this.IsDictionary = false;
        }

        protected override GridColumnSetting GetNewPersistentObject(MapRecord row)
        {
            // Every loaded column gets this collection's grid setting as its owner.
            return new GridColumnSetting(Application, row, gridSetting);
        }

        protected override MapTable GetTable()
        {
            return GridColumnMapTable.Instance;
        }

        public bool ContainsAbsoluteIndex(int absoluteIndex)
        {
            // Checks only the items already loaded, one by one, with no query; an empty collection
            // yields false.
            foreach (GridColumnSetting columnSetting in this)
            {
                if (columnSetting.AbsoluteIndex == absoluteIndex)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
