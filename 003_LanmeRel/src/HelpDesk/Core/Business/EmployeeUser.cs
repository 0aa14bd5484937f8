/*
 * Models a help desk user tied to an employee record, whose roles decide its permissions and whose
 * sign-in is either by password or by a domain. The roles are loaded lazily into a cached
 * collection. RoleName, IsAdministrator and HasPermission read that collection and skip roles
 * marked for delete. Refresh drops the cache so the next read reloads it. Save is refused once the
 * table's row count reaches the limit from T110, and Validate gathers the field checks, switching
 * between domain and password rules on AdAuthentication.
 */
using System;
using User = HelpDesk.Core.Business.User;
using HelpDeskApplication = LanmeRel.Core.Business.BusinessApplication;
using RoleUserCollection = LanmeRel.Core.Objects.UserRoleFilterCollection;
using Table = LanmeRel.Core.Data.MapTable;
using EmployeeUserTable = LanmeRel.Core.Data.TableiUserTableInfoBase;
using PasswordHasher = LanmeRel.Core.Data.Remoting.CoreSecurity;
using ValidationResult = LanmeRel.Core.Business.IValidation;
using ValidationList = LanmeRel.Core.Business.ValidationCollection;
using LengthValidation = LanmeRel.Core.Business.StringLengthValidation;

namespace LanmeRel.Core.Business
{
    [BusinessType("EmployeeUser", "f6680915-a98a-4e3f-84b7-df613f5fdab5", true)]
    public class EmployeeUser : User
    {
        /// <summary>
        /// This limit is checked only when AdAuthentication is on; see ValidateDomain.
        /// </summary>
        public const int MaxLengthDomain = 32;

        /// <summary>
        /// Cached role links: null until Roles is first read, and set back to null by Refresh.
        /// </summary>
        private RoleUserCollection roles;

        public EmployeeUser(HelpDeskApplication application)
            : base(application)
        {
        }

        internal EmployeeUser(HelpDeskApplication application, LanmeRel.Core.Data.DaoRow row)
            : base(application, row)
        {
        }

        public int? IdEmployee
        {
            get { return GetNullableInt("id_employee"); }
            set { SetValue("id_employee", value); }
        }

        public override string LoginName
        {
            get { return GetString("login_name"); }
            set { SetValue("login_name", value); }
        }

        public override string PasswordHash
        {
            get { return GetString("password"); }
        }

        public override bool Disabled
        {
            get { return GetBool("disabled"); }
            set { SetValue("disabled", value); }
        }

        public bool AdAuthentication
        {
            get { return GetBool("ad_authentication"); }
            set { SetValue("ad_authentication", value); }
        }

        public string AdDomain
        {
            get { return GetString("ad_domain"); }
            set { SetValue("ad_domain", value); }
        }

        /// <summary>
        /// Loads the user's roles from storage on first read and keeps them, so later edits to the
        /// collection survive until Refresh or Save.
        /// </summary>
        public RoleUserCollection Roles
        {
            get
            {
                if (roles == null)
                {
                    roles = new RoleUserCollection(this);
                    roles.FillUserRoles();
                }
                return roles;
            }
        }

        /// <summary>
        /// Joins the names of roles not marked for delete with ", ", for example "Admin, Support",
        /// and gives an empty string when no such role exists.
        /// </summary>
        public string RoleName
        {
            get
            {
                string result = "";
                bool first = true;
                foreach (LanmeRel.Core.Business.UserRole role_user in Roles)
                {
                    if (!role_user.IsForDelete)
                    {
                        if (!first)
                            result += ", ";
                        result += role_user.Role.Name;
                        first = false;
                    }
                }
                return result;
            }
        }

        public bool IsAdministrator
        {
            get
            {
                foreach (LanmeRel.Core.Business.UserRole role_user in Roles)
                {
                    if (!role_user.IsForDelete)
                    {
                        if (role_user.Role.IsAdministrator)
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Counts every row in the employee user table and saves only while that count is below
        /// T110's key count; with a count of 10, saving succeeds at 9 rows and throws at 10.
        /// </summary>
        public override void Save()
        {
            int total_count = GetTable().GetRowCount(Application.DataFactory, null);
            int registration_count = LanmeRel.Core.Data.Remoting.T110.Instance.GetKeyCount();
            if (total_count < registration_count)
            {
                base.Save();
            }
            else
            {
                throw new Exception("Lze uložit max. " + registration_count + " záznamů.");
            }
        }

        /// <summary>
        /// Reading Roles here loads the collection from storage if it was never touched, and then
        /// saves it.
        /// </summary>
        protected override void SaveOthers()
        {
            Roles.Save();
        }

        protected override void DeleteOthers()
        {
            Roles.Delete();
        }

        public override void Refresh()
        {
            base.Refresh();
            roles = null;
        }

        protected override Table GetTable()
        {
            return EmployeeUserTable.Instance;
        }

        public void SetPassword(string password)
        {
            // The password column holds whatever CoreSecurity.GetPassword returns for the given
            // text, and PasswordHash reads that column back. PasswordHash has no setter, so in
            // this class this method is the only way to change it.
            SetValue("password", PasswordHasher.GetPassword(password));
        }

        /// <summary>
        /// Each result is added to one collection, so all four checks are reported together rather
        /// than stopping at the first failure.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationList validation_list = new ValidationList();
            validation_list.Add(ValidateLoginName(LoginName));
            validation_list.Add(ValidateEmployee(IdEmployee));
            validation_list.Add(ValidateDomain(AdAuthentication, AdDomain));
            validation_list.Add(ValidatePasswordHash(AdAuthentication, PasswordHash));

            return validation_list;
        }

        public ValidationResult ValidateEmployee(int? idEmployee)
        {
            return new RequiredValidation(idEmployee, "Zaměstnanec");
        }

        public ValidationResult ValidateDomain(bool adAuthentication, string domain)
        {
            // A domain is only length-checked for domain sign-in; otherwise an empty message is
            // returned, which counts as valid.
            if (adAuthentication)
                return new LengthValidation(domain, "Doména", MaxLengthDomain);
            else
                return new ValidationMessage("");
        }

        /// <summary>
        /// Checks plain text against the 16-character limit before it is stored. Validate does not
        /// call this, because only the stored hash is available there.
        /// </summary>
        public ValidationResult ValidatePassword(bool adAuthentication, string password)
        {
            if (!adAuthentication)
                return new LengthValidation(password, "Heslo", MaxLengthPassword);
            else
                return new ValidationMessage("");
        }

        private ValidationResult ValidatePasswordHash(bool adAuthentication, string password)
        {
            if (!adAuthentication)
                return new LengthValidation(password, "Heslo - hash", MaxLengthPasswordHash);
            else
                return new ValidationMessage("");
        }

        /// <summary>
        /// Administrators pass at once. Otherwise each active role is checked in turn: a role with
        /// no entry for this type and action grants access, and so does an entry with Allow set. A
        /// deny entry just moves on to the next role, so the result is false only when every active
        /// role denies, or when there are none. For example, roles A (deny) and B (no entry) give
        /// true.
        /// </summary>
        public bool HasPermission(Type type, TOperations idAction)
        {
            if (IsAdministrator)
                return true;

            Guid uid = LanmeRel.Core.Business.PersistentClassInfo.GetUid(type, Application);
            foreach (LanmeRel.Core.Business.UserRole role_user in Roles)
            {
                if (!role_user.IsForDelete)
                {
                    LanmeRel.Framework.Business.Permission permission = role_user.Role.Permissions.FindFirst(uid, (int)idAction);
                    if (permission != null)
                    {
                        if (permission.Allow)
                            return true;
                    }
                    else
                        return true;
                }
            }
            return false;
        }
    }
}
