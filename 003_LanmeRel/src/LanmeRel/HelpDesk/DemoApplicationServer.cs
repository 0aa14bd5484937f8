/*
 * Demo application server that keeps its data in a local SQL Server Compact file. Employee logon
 * goes to CoreSecurity.M161 with this server's DataFactory and License.
 */
using System.Collections.Specialized;
using System.Net.Mail;
using System.IO;
using System;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Data;
using LanmeRel.Core.Data.SqlServerCe;

namespace LanmeRel.HelpDesk
{
  internal class DemoApplicationServer : HelpDeskApplicationServerBase
  {
    private DataFactory dataFactory;

    internal DemoApplicationServer()
    {
      // The demo database file sits in the Data folder under the path returned by GetRoot().
      string dbFilePath = Path.Combine(GetRoot(), @"Data\HelpDesk.sdf");
      string password = "<demo-database-password>";
      // The connection string is built by plain concatenation, so a path containing ';' would
      // split into extra connection-string keys.
      dataFactory = new SqlCeFactory("Data Source=" + dbFilePath + "; Password=" + password);
    }

    public DataFactory DataFactory
    {
      get { return this.dataFactory; }
    }

    public override string Name
    {
      get { return "Demo"; }
    }

    public override LanmeRel.Core.Data.Remoting.AuthenticationResult LogonCustomer(string loginName, string password)
    {
      throw new Exception("The method or operation is not implemented.");
    }

    public override LanmeRel.Core.Data.Remoting.AuthenticationResult LogonEmployee(string loginName, string password)
    {
      // The DataFactory made in the constructor and the License inherited from the base class are
      // passed together, so logon runs against the demo database file.
      return LanmeRel.Core.Data.Remoting.CoreSecurity.M161(dataFactory, loginName, password, this.License);
    }

    /// <summary>
    /// Returns true without opening dataFactory.
    /// </summary>
    public override bool Test()
    {
      return true;
    }

    public override SendMailResult SendMail(StringCollection to, StringCollection cc, StringCollection bcc, string subject, string body, MailPriority priority, string directory)
    {
      throw new Exception("The method or operation is not implemented.");
    }
  }
}
