/*
 * Entry point of the help-desk desktop client. It installs a UI-thread exception handler and sets
 * the UI culture from configuration. It then shows the logon form and, only after a successful
 * logon, starts MainForm.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Threading;
using System.Globalization;
using LanmeRel.Core.UI;

namespace LanmeRel.HelpDesk
{
  internal static class Program
  {
    private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
      // DatabaseServerPausedException and DatabaseServerStoppedException are shown as plain messages. Any other exception gets the detailed dialog.
      if (e.Exception is LanmeRel.Core.Data.DatabaseServerPausedException || e.Exception is LanmeRel.Core.Data.DatabaseServerStoppedException)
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
      System.Windows.Forms.Application.EnableVisualStyles();
      System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
      // The handler is attached before any form exists, so exceptions raised on the UI thread of
      // the logon form also reach it.
      System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

      string culture = ConfigurationManager.AppSettings["Culture"];
      // If the "Culture" key is missing, the null name makes the CultureInfo constructor throw.
      // Only CurrentUICulture is set, so number and date formatting keep the thread's default
      // culture.
      CultureInfo ci = new CultureInfo(culture);
      Thread.CurrentThread.CurrentUICulture = ci;

      string loginName = "";
      if (args.Length > 0)
      {
        // The first command-line argument, if given, fills in the login name on the logon form.
        loginName = args[0];
      }

      HelpDeskLogonForm logonForm = new HelpDeskLogonForm(loginName);

      logonForm.ShowDialog();

      OperationResult state = logonForm.State;
      LanmeRel.HelpDesk.Business.HelpDeskApplication application = logonForm.Application;
      // State and Application are read before Dispose because the form is no longer used
      // afterwards.
      logonForm.Dispose();
      // On any other result Main returns without starting MainForm, and the process ends.
      if (state == OperationResult.Ok)
      {
        // The license goes into M151 before M156 and M157 are read for the splash.
        LanmeRel.Core.Data.Remoting.T110.Instance.M151(application.ApplicationServer.License);
        string licensedTo = LanmeRel.Core.Data.Remoting.T110.Instance.M156();
        string licenseKey = LanmeRel.Core.Data.Remoting.T110.Instance.M157();

        // The splash appears before MainForm is built. MainForm's Shown handler closes it.
        SplashScreen.ShowSplashScreen( licensedTo, licenseKey);
        // Run blocks until MainForm closes.
        System.Windows.Forms.Application.Run(new MainForm(application));
      }
    }
  }
}
