using System;
using System.Linq;
using LanmeRel.Core.Resources;
using LanmeRel.Framework.Business;
using N0.N1.N12;
using N0.N3.N5;
using N0.N3.N6;
using Xunit;

namespace LanmeRel.Tests
{
    public class BusinessTests
    {
        [Fact]
        public void ObjectIsSavedChangedAndDeletedThroughItsCollection()
        {
            T237 application = DemoDatabase.LogOn();
            T231 locality = new T231(application);
            locality.Code = "OVA";
            locality.Contact = "Ostrava";
            locality.Save();
            int id = locality.Id.Value;

            Localities localities = new Localities(application);
            localities.Fill();
            Assert.Equal("Ostrava", localities.M68(id).Contact);

            localities.M68(id).Contact = "Ostrava-Poruba";
            localities.Save();
            localities.Fill();
            Assert.Equal("Ostrava-Poruba", localities.M68(id).Contact);

            localities.M68(id).IsForDelete = true;
            localities.Save();
            Assert.Throws<ArgumentException>(() => localities.M68(id));
            localities.Fill();
            Assert.DoesNotContain(localities, l => l.Id == id);
        }
    
        [Fact]
        public void FailedValidationStopsTheSaveWithItsMessage()
        {
            T237 application = DemoDatabase.LogOn();
            T231 locality = new T231(application);
            locality.Code = "OSTR";

            Exception error = Assert.Throws<Exception>(() => locality.Save());
            Assert.Equal(CoreTexts.StringExceedMaxLengthFormat(CoreTexts.Code, T231.MaxLengthCode), error.Message);
            Assert.False(locality.Id.HasValue);
        }

        [Fact]
        public void UniqueKeyClashReachesTheCallerWithItsText()
        {
            T237 application = DemoDatabase.LogOn();
            T231 locality = new T231(application);
            locality.Code = "BRN";

            UniqueViolationException error = Assert.Throws<UniqueViolationException>(() => locality.Save());
            Assert.Equal(CoreTexts.RecordWithTheSameUniqueKeyAlreadyExistsFormat(T16.M31(typeof(T231), application), "BRN"), error.Message);
        }

        [Fact]
        public void ChangeOfARecordDeletedMeanwhileIsRefusedAsNotFound()
        {
            T237 application = DemoDatabase.LogOn();
            T231 locality = new T231(application);
            locality.Code = "ZLN";
            locality.Save();
            T231 stale = new Localities(application).M68(locality.Id.Value);
            locality.Delete();

            stale.Contact = "Zlín";
            RowNotFoundException error = Assert.Throws<RowNotFoundException>(() => stale.Save());
            Assert.Equal(CoreTexts.RowNotFoundFormat(T16.M31(typeof(T231), application), "ZLN"), error.Message);
        }

        [Fact]
        public void RightWithdrawnAndGrantedAgainInOneRoleIsStoredAgain()
        {
            T237 application = DemoDatabase.LogOn();
            T35 role = application.Roles.M68(2);
            Permission right = role.Permissions.First(p => p.Allow);
            right.Allow = false;
            role.Save();
            right.Allow = true;
            role.Save();

            T35 stored = new T36(application).M68(2);
            Assert.True(stored.Permissions.FindFirst(right.UidObject, right.ActionNumber).Allow);
        }

        [Fact]
        public void RolePermissionsAnswerForTheLoggedOnEmployee()
        {
            T237 application = DemoDatabase.LogOn();
            Assert.True(application.UserEmployee.M77(typeof(T231), default(TOperations)));

            T28 demo = application.UserEmployee;
            foreach (T48 link in demo.Roles)
            {
                link.IsForDelete = true;
            }
            demo.Roles.Add(new T48(application, demo, application.Roles.M68(2)));
            demo.Roles.Save();

            N0.N3.N6.N7.T114 logon = new N0.N3.N6.N7.T114();
            logon.IdUser = 1;
            application.M80(logon);

            Assert.False(application.UserEmployee.IsAdministrator);
            Assert.True(application.UserEmployee.M77(typeof(Request), default(TOperations)));
            Assert.False(application.UserEmployee.M77(typeof(T231), default(TOperations)));
            Assert.True(application.M433(T237.RoleAccessType.Desktop));
            Assert.False(application.M433(T237.RoleAccessType.TechnicianSection | T237.RoleAccessType.ManagerSection));
        }
    }
}
