using System;
using System.IO;
using LanmeRel.HelpDesk;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Data;
using LanmeRel.Core.Data.Remoting;
using LanmeRel.Core.Data.SqlServerCe;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanmeRel.Tests
{
    /// <summary>
    /// Fresh copies of the demo database that the build made from the shipped script.
    /// </summary>
    internal static class DemoDatabase
    {
        private static string Built
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(DemoDatabase).Assembly.Location), "HelpDesk.sdf"); }
        }

        internal static string CopyFile()
        {
            string copy = Path.Combine(Path.GetTempPath(), "helpdesk-test-" + Guid.NewGuid().ToString("N") + ".sdf");
            File.Copy(Built, copy);
            return copy;
        }

        internal static DataFactory Open()
        {
            return new SqlCeFactory("Data Source=" + CopyFile() + "; Password=test");
        }

        /// <summary>
        /// The state a successful logon of the demo user leaves, behind the licence check: the demo
        /// application server on a fresh demo database, the application with its logged-on employee
        /// and its cached lists.
        /// </summary>
        internal static HelpDeskApplication LogOn()
        {
            string data = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Built)), "Data");
            Directory.CreateDirectory(data);
            File.Copy(Built, Path.Combine(data, "HelpDesk.sdf"), true);

            HelpDeskApplication application = new HelpDeskApplication(new DemoApplicationServerProvider(new DemoApplicationServer()));
            AuthenticationResult logon = new AuthenticationResult();
            logon.AccessAllowed = true;
            logon.IdUser = 1;
            application.LogonUser(logon);
            application.LoadCacheData();
            return application;
        }
    }
}
