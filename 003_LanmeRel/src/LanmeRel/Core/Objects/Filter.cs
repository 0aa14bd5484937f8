using System;
using LanmeRel.Core.Data;

namespace LanmeRel.Core.Objects
{
    [PersistentInfo("UserRole", "49a42a4b-8995-4cd1-a726-69b164cb6ca8", true)]
    public class UserRoleFilter : TablePersistentObject
    {
        private User user;
        private ObjectRole role;

        public UserRoleFilter(Aplikace application, User user, ObjectRole role)	: base(application)
		{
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

            this.SetRelationWithEntity("id_role", this.role);
		}

        internal UserRoleFilter(Aplikace application, MapRecord row, User user) : base(application,row)
		{
            if (user == null)
            {
                throw new System.ArgumentNullException("user");
            }
            
            this.user = user;
            role = GetRelatedEntity<ObjectRole>("id_role", Application.Roles);
		}
        
        public override string UniqueText
        {
            get
            {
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
            this.SetValue("id_user", this.user.Id);
            
            base.Save();
        }

        protected override MapTable GetTable()
        {
            return FilterMapTable.Instance;
        }

        public override ValidationResult Validate()
        {
            return new ValidationMessage("");
        }
    }

    [PersistentInfo("UserRoles", "7f0bbb73-65f3-4ec8-82cd-2dba2a69dda7", true)]
    public class UserRoleFilterCollection : PersistentCollection<UserRoleFilter>
    {
        private User user;
        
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


        protected override UserRoleFilter GetNewPersistentObject(MapRecord row)
        {
            return new UserRoleFilter(Application, row, user);
        }

        public void FillUserRoles()
        {
            if (user.Id == null)
            {
                return;
            }
            
            ValueCondition filter = FilterMapTable.Instance.CreateWhereConditionUser((int)user.Id);
            
            this.Fill(filter);
        }

        protected override MapTable GetTable()
        {
            return FilterMapTable.Instance;
        }

    }

    public class PrintToFileFilter : PersistentCollection<PrintToFile>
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
            foreach (PrintToFile PrintWrapItem in this)
            {
                if (PrintWrapItem.UidControl.Equals(uidControl))
                {
                    return PrintWrapItem;
                }
            }
         
            WhereCondition filter = new WhereCondition(LogicalOperator.OperatorAND);
            filter.Add(PrintToFileMapTable.Instance.CreateWhereConditionUniqueIdentifier(uidControl));
            filter.Add(PrintToFileMapTable.Instance.CreateWhereConditionEmployee((int)Application.UserEmployee.Id));

            PrintToFile printItem = GetExceptionalPersistentObject(filter);

            if (printItem != null)
            {
                this.Add(printItem);
            }

            return printItem;
        }
    }

    public class UserFilter : PersistentCollection<UserEmployee>
    {
        
        public UserFilter(Aplikace application) : base(application)
		{
			this.IsDictionary = false;
		}
        
        protected override UserEmployee GetNewPersistentObject(MapRecord row)
        {
            return new UserEmployee(Application, row);
        }
        
        protected override MapTable GetTable()
        {
            return UserMapTable.Instance;
        }

        public override void Fill()
        {

            base.Fill(UserMapTable.Instance.GetWhereConditionSortable(Application.UserEmployee.Id.Value));
        }
    }

    public abstract class NumericFilter<T> : IObjectFilter<T> where T : PersistentObject
    {
        private int numericValue;

        protected abstract int? GetComparedValue(T persistentObject);

        public NumericFilter(int numericValue)
        {
            this.numericValue = numericValue;
        }

        public bool MatchWith(T persistentObject)
        {
            int? comparedValue = GetComparedValue(persistentObject);

            return comparedValue.HasValue && comparedValue.Value == numericValue;
        }
    }

    public abstract class TextFilter<T> : IObjectFilter<T> where T : PersistentObject
    {
        private string stringValue;

        protected abstract string GetComparedValue(T persistentObject);

        public TextFilter(string stringValue)
        {
            this.stringValue = stringValue;
        }

        public bool MatchWith(T persistentObject)
        {
            string comparedValue = GetComparedValue(persistentObject);

            return comparedValue.ToUpper().Contains(stringValue.ToUpper());
        }
    }

    public abstract class BooleanFilter<T> : IObjectFilter<T> where T : PersistentObject
    {
        private bool boolValue;

        protected abstract bool GetComparedValue(T persistentObject);

        public BooleanFilter(bool boolValue)
        {
            this.boolValue = boolValue;
        }

        public bool MatchWith(T persistentObject)
        {
            return GetComparedValue(persistentObject) == boolValue;
        }
    }

    public class GridColumnSetting : TablePersistentObject
    {
        private GridSetting gridSetting;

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

    public class GridColumnSettingCollection : PersistentCollection<GridColumnSetting>
    {
        private GridSetting gridSetting;

        public GridColumnSettingCollection(Aplikace application, GridSetting gridSetting) : base(application)
        {
            this.gridSetting = gridSetting;

            this.IsDictionary = false;
        }

        protected override GridColumnSetting GetNewPersistentObject(MapRecord row)
        {
            return new GridColumnSetting(Application, row, gridSetting);
        }

        protected override MapTable GetTable()
        {
            return GridColumnMapTable.Instance;
        }

        public bool ContainsAbsoluteIndex(int absoluteIndex)
        {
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
