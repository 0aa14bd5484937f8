/*
 * Checks the business layer against a fresh demo database from DemoDatabase.LogOn. It covers
 * saving, changing and deleting a Locality through its collection, and how validation, unique-key
 * clashes and stale rows surface as exceptions with their texts. It also covers permissions after
 * a role change followed by a new logon.
 */
using System;
using System.Linq;
using LanmeRel.Core.Resources;
using LanmeRel.Framework.Business;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using Xunit;

namespace LanmeRel.Tests
{
    public class BusinessTests
    {
        /// <summary>
        /// One object runs through its whole life. After each save the test refills a collection,
        /// so each assertion reads what was stored rather than what is cached.
        /// </summary>
        [Fact]
        public void ObjectIsSavedChangedAndDeletedThroughItsCollection()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            Locality locality = new Locality(application);
            locality.Code = "OVA";
            locality.Contact = "Ostrava";
            locality.Save();
            int id = locality.Id.Value;

            Localities localities = new Localities(application);
            localities.Fill();
            Assert.Equal("Ostrava", localities.GetById(id).Contact);

            localities.GetById(id).Contact = "Ostrava-Poruba";
            localities.Save();
            localities.Fill();
            Assert.Equal("Ostrava-Poruba", localities.GetById(id).Contact);

            localities.GetById(id).IsForDelete = true;
            localities.Save();
            // GetById throws as soon as Save has run, before any refill. So saving the collection
            // also drops the deleted item from it.
            Assert.Throws<ArgumentException>(() => localities.GetById(id));
            localities.Fill();
            Assert.DoesNotContain(localities, l => l.Id == id);
        }
    
        [Fact]
        public void FailedValidationStopsTheSaveWithItsMessage()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            Locality locality = new Locality(application);
            locality.Code = "OSTR";

            // The code has four letters, which is over Locality.MaxLengthCode, so Save throws with
            // the length text and inserts nothing. The next line shows this through the empty Id.
            Exception error = Assert.Throws<Exception>(() => locality.Save());
            Assert.Equal(CoreTexts.StringExceedMaxLengthFormat(CoreTexts.Code, Locality.MaxLengthCode), error.Message);
            Assert.False(locality.Id.HasValue);
        }

        [Fact]
        public void UniqueKeyClashReachesTheCallerWithItsText()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            Locality locality = new Locality(application);
            // BRN is already in the demo data, so the insert clashes on the unique key. The
            // message carries the class's display name and the clashing value.
            locality.Code = "BRN";

            UniqueViolationException error = Assert.Throws<UniqueViolationException>(() => locality.Save());
            Assert.Equal(CoreTexts.RecordWithTheSameUniqueKeyAlreadyExistsFormat(PersistentClassInfo.GetDisplayName(typeof(Locality), application), "BRN"), error.Message);
        }

        [Fact]
        public void ChangeOfARecordDeletedMeanwhileIsRefusedAsNotFound()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            Locality locality = new Locality(application);
            locality.Code = "ZLN";
            locality.Save();
            // The second copy is loaded through its own collection before the delete. Saving it
            // afterwards finds no row and throws RowNotFoundException naming the code.
            Locality stale = new Localities(application).GetById(locality.Id.Value);
            locality.Delete();

            stale.Contact = "Zlín";
            RowNotFoundException error = Assert.Throws<RowNotFoundException>(() => stale.Save());
            Assert.Equal(CoreTexts.RowNotFoundFormat(PersistentClassInfo.GetDisplayName(typeof(Locality), application), "ZLN"), error.Message);
        }

        [Fact]
        public void RightWithdrawnAndGrantedAgainInOneRoleIsStoredAgain()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            Role role = application.Roles.GetById(2);
            // The right is withdrawn and granted again with a save after each step. This checks
            // that the second save writes the permission back instead of leaving the earlier
            // removal in place.
            Permission right = role.Permissions.First(p => p.Allow);
            right.Allow = false;
            role.Save();
            right.Allow = true;
            role.Save();

            // A new Roles collection is used so the check reads the stored permissions and not the
            // objects changed above.
            Role stored = new Roles(application).GetById(2);
            Assert.True(stored.Permissions.FindFirst(right.UidObject, right.ActionNumber).Allow);
        }

        [Fact]
        public void RolePermissionsAnswerForTheLoggedOnEmployee()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            // Before the change, the demo user's roles include rights on Locality.
            Assert.True(application.UserEmployee.HasPermission(typeof(Locality), default(TOperations)));

            EmployeeUser demo = application.UserEmployee;
            // All of the user's role links are marked for deletion, and only role 2 is added, so
            // after the save role 2 is the user's only role.
            foreach (UserRole link in demo.Roles)
            {
                link.IsForDelete = true;
            }
            demo.Roles.Add(new UserRole(application, demo, application.Roles.GetById(2)));
            demo.Roles.Save();

            LanmeRel.Core.Data.Remoting.AuthenticationResult logon = new LanmeRel.Core.Data.Remoting.AuthenticationResult();
            logon.IdUser = 1;
            // Logging on again reloads the employee, so the checks below see the new role rather
            // than the permissions read at the first logon.
            application.LogonUser(logon);

            Assert.False(application.UserEmployee.IsAdministrator);
            Assert.True(application.UserEmployee.HasPermission(typeof(Request), default(TOperations)));
            Assert.False(application.UserEmployee.HasPermission(typeof(Locality), default(TOperations)));
            Assert.True(application.HasRoleAccess(HelpDeskApplication.RoleAccessType.Desktop));
            // Both section flags are passed together and the test expects false, with role 2 as
            // the only role.
            Assert.False(application.HasRoleAccess(HelpDeskApplication.RoleAccessType.TechnicianSection | HelpDeskApplication.RoleAccessType.ManagerSection));
        }
    }
}
