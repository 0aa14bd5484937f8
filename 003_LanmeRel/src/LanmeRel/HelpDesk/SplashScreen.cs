using System.Windows.Forms;
using LanmeRel.HelpDesk.Resources;
using Cor = LanmeRel.Core.Resources;

using LanmeRel.Core.UI;

namespace LanmeRel.HelpDesk
{
  public partial class SplashScreen : SplashScreenBase // Form
  {
    /// <summary>
    /// Only one splash screen exists at a time. ShowSplashScreen does nothing while an instance is set.
    /// </summary>
    private static SplashScreen instance = null;

    private SplashScreen( string licensedTo, string licenseKey)
    {
      this.InitializeComponent();

      this.lblText.Text = "(c) 2007, Example Software a.s. " + Cor.CoreTexts.AllRightsReserved;
      this.pictureBox2.BackgroundImage = Icons.logo;
      this.lblLicensedTo.Text = Cor.CoreTexts.LicensedTo + ": " + licensedTo;
      this.lblLicenseKey.Text = Cor.CoreTexts.LicenseKey + ": " + licenseKey;
    }

    public static void ShowSplashScreen( string licensedTo, string licenseKey)
    {
      if (instance == null)
      {
        instance = new SplashScreen( licensedTo, licenseKey);
        instance.Show();
        // Pumps pending messages so the form paints before the caller goes on with its startup
        // work.
        System.Windows.Forms.Application.DoEvents();
      }
    }

    public static void CloseSplashScreen()
    {
      if (instance != null)
      {
        // BeginInvoke queues Close on the thread that owns the form's handle, so a caller on
        // another thread can end it.
        instance.BeginInvoke(new MethodInvoker(instance.Close));
        System.Windows.Forms.Application.DoEvents();
      }
    }
  }
}
