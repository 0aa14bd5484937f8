using System;
using System.Windows.Forms;
using System.Configuration;
using System.Threading;
using System.Globalization;
using N0.N3.N9;

namespace N0.N1
{
  internal static class Program
  {
    private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
      // DatabaseServerPausedException and DatabaseServerStoppedException are shown as plain messages. Any other exception gets the detailed dialog.
      if (e.Exception is N0.N3.N6.DatabaseServerPausedException || e.Exception is N0.N3.N6.DatabaseServerStoppedException)
      {
        MessageDialog.ShowError(e.Exception.Message, MessageBoxButtons.OK);
      }
      else
      {
        ThreadExceptionDialog dlg = new ThreadExceptionDialog(e.Exception);
        dlg.ShowDialog();
        dlg.Dispose();
      }
    }

    [STAThread]
    private static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

      string culture = ConfigurationManager.AppSettings["Culture"];
      // The Culture setting is required, because a null name makes CultureInfo throw. Only the UI
      // culture is changed here.
      CultureInfo ci = new CultureInfo(culture);
      Thread.CurrentThread.CurrentUICulture = ci;

      string loginName = "";
      if (args.Length > 0)
      {
        // An optional first argument prefills the login name.
        loginName = args[0];
      }

      HelpDeskLogonForm logonForm = new HelpDeskLogonForm(loginName);

      logonForm.ShowDialog();

      OperationResult state = logonForm.State;
      // Read before Dispose, because the application object outlives the logon form.
      N0.N1.N12.HelpDeskApplication application = logonForm.Application;
      logonForm.Dispose();
      if (state == OperationResult.Ok)
      {
        // The licence must be loaded before its owner and key are read for the splash screen.
        N0.N3.N6.N7.T110.Instance.M151(application.ApplicationServer.License);
        string licensedTo = N0.N3.N6.N7.T110.Instance.M156();
        string licenseKey = N0.N3.N6.N7.T110.Instance.M157();

        // The splash appears before MainForm is built. MainForm's Shown handler closes it.
        SplashScreen.ShowSplashScreen( licensedTo, licenseKey);
        Application.Run(new MainForm(application));
      }
    }
  }
}
