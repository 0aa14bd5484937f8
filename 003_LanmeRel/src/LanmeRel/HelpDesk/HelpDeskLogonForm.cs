/*
 * A logon dialog that picks the application server from configuration and checks the user's name,
 * password and desktop role before it closes with an Ok result. When the ApplicationServerName
 * setting is "demo", it uses a demo server and fills and locks the credential boxes. Otherwise it
 * wraps the real server in a SecurityManager.
 */
using System.Windows.Forms;
using System.Configuration;

using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Resources;
using Cor = LanmeRel.Core.Resources;

using LanmeRel.Core.UI;
using LanmeRel.Core.Data.Remoting;

namespace LanmeRel.HelpDesk
{
  public partial class HelpDeskLogonForm : LogonForm
  {
    private LanmeRel.HelpDesk.Business.HelpDeskApplication application;

    public HelpDeskLogonForm( string loginName)
      : base(loginName)
    {
      this.InitializeComponent();
      this.Icon = Properties.Resources.favicon;

      T113 applicationServer = null;
      if (ConfigurationManager.AppSettings["ApplicationServerName"] == "demo")
      {
        applicationServer = new DemoApplicationServerProvider(new DemoApplicationServer());
        txtUserName.Text = "demo";
        txtUserName.Enabled = false;
        txtPassword.Text = "heslo";
        txtPassword.Enabled = false;
      }
      else
      {
        applicationServer = new SecurityManager(HelpDeskApplicationServer.CreateApplicationServer());
      }

      application = new HelpDeskApplication(applicationServer);
    }

    public LanmeRel.HelpDesk.Business.HelpDeskApplication Application
    {
      get { return this.application; }
    }

    protected override void ActionAfterOk()
    {
      // Success needs both an allowed logon and the Desktop role. In any other case the dialog
      // stays open and shows a warning, and AccessDenied replaces the server's text when only the
      // role is missing.
      AuthenticationResult logonResult = application.LogonUser(txtUserName.Text, txtPassword.Text);

      if (logonResult.AccessAllowed)
      {
        if (application.HasRoleAccess(LanmeRel.HelpDesk.Business.HelpDeskApplication.RoleAccessType.Desktop))
        {
          this.User = application.UserEmployee;
          this.State = OperationResult.Ok;
          this.Close();
          return;
        }
        else
        {
          logonResult.Description = Cor.CoreTexts.AccessDenied;
        }
      }
      MessageDialog.ShowWarning(logonResult.Description, MessageBoxButtons.OK);
    }
  }
}
