/*
 * The main window of the help desk client labels the window, status line and help for the
 * signed-in user. When Asterisk telephony is enabled, it adds a toolbar button that switches the
 * user's agent between ready and not ready. The constructor creates the button and
 * ShowAgentNotReady gives it its first state. The CTI manager is created only once the form is
 * shown, and the first toggle then requests the ready state. The button's Tag string, "Ready" or
 * "NotReady", is the state that both the click handler and the queue-pause event read and update.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Threading;

using LanmeRel.HelpDesk.Asterisk;

using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Forms;
using LanmeRel.HelpDesk.Forms.Lists;
using LanmeRel.HelpDesk.Resources;
using Cor = LanmeRel.Core.Resources;

using LanmeRel.Core.UI;
using LanmeRel.Core.UI.Navigation;
namespace LanmeRel.HelpDesk
{
  public partial class MainForm : MainFormBase
  {
    /// <summary>
    /// Kept as the concrete HelpDeskApplication type so the Agents, UserEmployee and M81 members can be reached
    /// without casting Application.
    /// </summary>
    private LanmeRel.HelpDesk.Business.HelpDeskApplication helpDeskApplication;

    /// <summary>
    /// It is static, so all MainForm instances share one manager; it stays null until
    /// MainForm_Shown calls InitializeCti.
    /// </summary>
    private static CtiManager Cti;

    /// <summary>
    /// Null when Asterisk is disabled, which AddMyToolButtons and RemoveMyToolButtons check.
    /// </summary>
    private ToolStripButton btnAgentState;

    public MainForm(LanmeRel.HelpDesk.Business.HelpDeskApplication application) : base(application)
    {
      InitializeComponent();
      helpDeskApplication = application;

      LocalizeForm();

      // help
      this.hlpProvider.SetHelpKeyword(this, "ApplicationControl/MainWindow.htm");
      this.hlpProvider.SetHelpNavigator(this, HelpNavigator.Topic);

      if (IsAsteriskEnabled())
      {
        btnAgentState = new ToolStripButton();
        btnAgentState.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        btnAgentState.Enabled = false;
        btnAgentState.Click += new EventHandler(btnAgentState_Click);
        // Moves Tag from null to NotReady, so the Tag holds a state before any toggle.
        ShowAgentNotReady();
      }
    }

    private void InitializeComponent()
    {
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.pnlLogo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      //
      // treeNavigation
      //
      this.treeNavigation.LineColor = System.Drawing.Color.Black;
      //
      // pnlLogo
      //
      this.pnlLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.pnlLogo.Controls.Add(this.pictureBox1);
      //
      // pictureBox1
      //
      this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.pictureBox1.Location = new System.Drawing.Point(10, 10);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(140, 30);
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      //
      // MainForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(1016, 734);
      this.Name = "MainForm";
      this.Shown += new System.EventHandler(this.MainForm_Shown);
      this.pnlLogo.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    
    private void MainForm_Shown(object sender, EventArgs e)
    {
      // The labels set by LocalizeForm end with a colon; the values are appended here when the
      // form is first shown.
      lblUser.Text += " " + ((HelpDeskApplication)Application).UserEmployeeName;
      lblPermission.Text += " " + Application.UserEmployee.RoleName;
      lblApplicationServer.Text += " " + Application.ApplicationServer.Name;
      SplashScreen.CloseSplashScreen();

      if (IsAsteriskEnabled())
      {
        InitializeCti();
        // The Tag is NotReady from the constructor, so this first toggle calls SetAgentReady.
        ToggleAgentState();
      }
    }

    /// <summary>
    /// Creates the CTI manager for the signed-in user's agent (null when the user is no agent) at
    /// the Asterisk server the application server names, and attaches the two handlers.
    /// </summary>
    private void InitializeCti()
    {
      Agent agent = helpDeskApplication.Agents.GetByIdUser(helpDeskApplication.UserEmployee.Id.Value);
      Cti = new CtiManager(helpDeskApplication.HelpDeskApplicationServer.GetAsteriskServer(), agent);
      Cti.AgentCalled += new EventHandler<AgentCalledEventArgs>(Cti_AgentCalled);
      Cti.QueueMemberPaused += new EventHandler<QueueMemberPausedEventArgs>(Cti_QueueMemberPaused);
    }

    private void btnAgentState_Click(object sender, EventArgs e)
    {
      ToggleAgentState();
    }

    private void ToggleAgentState()
    {
      // The button stays usable only when the signed-in user has an agent record; the request
      // below is sent in either case.
      btnAgentState.Enabled = helpDeskApplication.Agents.GetByIdUser(helpDeskApplication.UserEmployee.Id.Value) != null;

      // Example: with Tag "Ready" this calls SetAgentNotReady; if that returns true the button
      // shows NotReady, otherwise it keeps its current look.
      if (btnAgentState.Tag.ToString() == "Ready")
      {
        if (Cti.SetAgentNotReady())
        {
          ShowAgentNotReady();
        }
      }
      else
      {
        if (Cti.SetAgentReady())
        {
          ShowAgentReady();
        }
      }
    }

    private void Cti_AgentCalled(object sender, AgentCalledEventArgs e)
    {
    }

    private void Cti_QueueMemberPaused(object sender, QueueMemberPausedEventArgs e)
    {
      ThreadStart threadStart = null;

      if (e.Paused)
      {
        threadStart = new ThreadStart(ShowAgentNotReady);
      }
      else
      {
        threadStart = new ThreadStart(ShowAgentReady);
      }
      // Invoke runs the display update on the thread that owns the form and waits for it to
      // finish, so the event can be raised from any thread.
      this.Invoke(threadStart);
    }

    private bool IsAsteriskEnabled()
    {
      // Convert.ToBoolean returns false for a missing setting, so telephony is off unless
      // EnableAsterisk is set; M81 returning true also turns it off.
      return !helpDeskApplication.M81() && Convert.ToBoolean(ConfigurationManager.AppSettings["EnableAsterisk"]);
    }

    protected override void DoFormClosingAction()
    {
      bool enableAsterisk = Convert.ToBoolean(ConfigurationManager.AppSettings["EnableAsterisk"]);

      if (helpDeskApplication.Agents.GetByIdUser(helpDeskApplication.UserEmployee.Id.Value) != null)
      {
        if (enableAsterisk)
        {
          Cti.Logoff();
        }
      }
    }

    private void ShowAgentNotReady()
    {
      // The Tag check makes repeated calls harmless: the text and image change only on a switch
      // from Ready or from no state.
      if ((btnAgentState.Tag == null) || (btnAgentState.Tag.ToString() == "Ready"))
      {
        this.btnAgentState.Text = "Nepřijímám hovory";
        this.btnAgentState.ToolTipText = "Povolit příjem hovorů";
        this.btnAgentState.Image = Icons.AgentNotReady.ToBitmap();
        btnAgentState.Tag = "NotReady";
      }
    }

    private void ShowAgentReady()
    {
      if ((btnAgentState.Tag == null) || (btnAgentState.Tag.ToString() == "NotReady"))
      {
        this.btnAgentState.Text = "Přijímám hovory";
        this.btnAgentState.ToolTipText = "Zakázat příjem hovorů";
        this.btnAgentState.Image = Icons.AgentReady.ToBitmap();
        btnAgentState.Tag = "Ready";
      }
    }

    protected override void RemoveMyToolButtons()
    {
      if (btnAgentState != null)
      {
        this.tlbMain.Items.Remove(this.btnAgentState);
      }
    }

    protected override void AddMyToolButtons()
    {
      if (btnAgentState != null)
      {
        // For the text "-", the ToolStrip creates a separator, which goes in front of the agent
        // button.
        this.tlbMain.Items.Add("-");
        this.tlbMain.Items.Add(this.btnAgentState);
      }
    }

    private void LocalizeForm()
    {
      this.mniMainHelp.Text = Cor.CoreTexts.Help + " CP HELP DESK";
      this.lblUser.Text = Cor.CoreTexts.User + ":";
      this.lblPermission.Text = Cor.CoreTexts.Permission + ":";
      this.lblApplicationServer.Text = Cor.CoreTexts.ApplicationServer + ":";
      this.Text = "CP HELP DESK";
      // The title gains a demo suffix when the logon dialog chose the demo server.
      if (Application.ApplicationServer is DemoApplicationServer)
      {
        this.Text += " - demo";
      }
      this.Icon = Properties.Resources.favicon;
      this.pictureBox1.BackgroundImage = Icons.logo;
    }

    protected override NavigationElement GetRootNavigation()
    {
      return new RootElement(Application);
    }

    protected override void ShowAboutForm()
    {
      string lirensedTo = LanmeRel.Core.Data.Remoting.T110.Instance.M156();
      string licenseKey = LanmeRel.Core.Data.Remoting.T110.Instance.M157();
      AboutForm aboutForm = new AboutForm(lirensedTo, licenseKey);
      aboutForm.ShowDialog();
      // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is disposed
      // here.
      aboutForm.Dispose();
    }

    protected override void ShowOptionsForm()
    {
      // OK in the dialog makes OptionsControl store the settings and save the configuration.
      MessageDialog.ShowControlDialog(new OptionsControl(this.helpDeskApplication.Configuration), Cor.CoreTexts.Options, FormButtons.OkStorno);
    }
  }
}
