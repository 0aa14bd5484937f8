/*
 * Checks logon from several sides: the result a logon against the demo data gives for missing or
 * unknown credentials, that the password hash is repeatable and matches the demo user's stored
 * one, and that a HelpDeskApplication refuses logon without its key file. The key file is checked
 * both over the demo application server and over a remote client, and in each case UserEmployee
 * stays inaccessible afterwards.
 */
using System;
using System.IO;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Data;
using LanmeRel.Core.Data.Remoting;
using Xunit;

namespace LanmeRel.Tests
{
    public class LogonTests
    {
        [Fact]
        public void MissingOrUnknownCredentialsGetTheirOwnMessages()
        {
            DataFactory factory = DemoDatabase.Open();

            // Each call leaves one credential empty or unknown. Each case expects its own
            // description, and none of them allows access.
            AuthenticationResult noName = CoreSecurity.M161(factory, "", "heslo", null);
            Assert.False(noName.AccessAllowed);
            Assert.Equal(CoreTexts.UserNameRequired, noName.Description);

            AuthenticationResult noPassword = CoreSecurity.M161(factory, "demo", "", null);
            Assert.False(noPassword.AccessAllowed);
            Assert.Equal(CoreTexts.PasswordRequired, noPassword.Description);

            AuthenticationResult unknown = CoreSecurity.M161(factory, "nobody", "heslo", null);
            Assert.False(unknown.AccessAllowed);
            // An unknown name gives no user id and the same text as a wrong password, so the
            // message does not tell which of the two was wrong.
            Assert.Null(unknown.IdUser);
            Assert.Equal(CoreTexts.WrongUserNameOrPassword, unknown.Description);
        }

        [Fact]
        public void PasswordAlwaysHashesToTheStoredForm()
        {
            DataFactory factory = DemoDatabase.Open();
            // The row with primary key 1 is the demo user; its stored password column must equal
            // the hash of the plain text used for logon in the other tests.
            DaoRow demo = LanmeRel.Core.Data.TableiUserTableInfoBase.Instance.GetRowByPrimaryKey(factory, 1);

            Assert.Equal(demo.GetField("administration_user", "password").Value, CoreSecurity.GetPassword("heslo"));
            // The same input always gives the same hash, and a change of letter case gives a
            // different one.
            Assert.Equal(CoreSecurity.GetPassword("heslo"), CoreSecurity.GetPassword("heslo"));
            Assert.NotEqual(CoreSecurity.GetPassword("heslo"), CoreSecurity.GetPassword("Heslo"));
        }
    
        [Fact]
        public void LogonWithoutKeyFileIsRefusedInDemoMode()
        {
            DemoDatabase.LogOn();
            HelpDeskApplication application = new HelpDeskApplication(new DemoApplicationServerProvider(new DemoApplicationServer()));

            // Logon throws FileNotFoundException for HelpDesk.key; only the end of the file name
            // is checked, so the folder it is looked for in does not matter.
            FileNotFoundException error = Assert.Throws<FileNotFoundException>(() => application.LogonUser("demo", "heslo"));
            Assert.EndsWith("HelpDesk.key", error.FileName);
            // After the failed logon no user is set, so reading UserEmployee throws a plain
            // Exception whose message is UnauthorizedAccess.
            Exception notLoggedOn = Assert.Throws<Exception>(() => application.UserEmployee);
            Assert.Equal(CoreTexts.UnauthorizedAccess, notLoggedOn.Message);
        }

        [Fact]
        public void LogonWithoutKeyFileIsRefusedByTheRemoteServer()
        {
            HelpDeskApplication application = new HelpDeskApplication(new SecurityManager(RemoteServer.Client()));

            // The remote client's SecurityManager yields a HelpDeskApplicationServer, and logon
            // through it fails on the same missing key file.
            Assert.True(application.ApplicationServer is HelpDeskApplicationServer);
            Assert.Throws<FileNotFoundException>(() => application.LogonUser("demo", "heslo"));
            Assert.Throws<Exception>(() => application.UserEmployee);
        }
    }
}
