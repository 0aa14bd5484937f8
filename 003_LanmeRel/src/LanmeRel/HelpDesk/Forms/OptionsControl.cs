using System;
using System.Windows.Forms;

using LanmeRel.Core.UI;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Forms
{
    /// <summary>
    /// The Options page (Tools > Options): the notification settings of the configuration. OK
    /// stores the ticks into the configuration and saves it.
    /// </summary>
    public class OptionsControl : ApplicationUserControl
    {
        private System.ComponentModel.IContainer components;
        private HelpDeskConfiguration configuration;
        private ConfigurationAdministratorControl configurationAdministratorControl;

        public OptionsControl(HelpDeskConfiguration configuration)
            : base(configuration.Application, new Guid("d41f8c2e-7b05-4a9d-8e63-0c5b2f7a19e4"), false)
        {
            InitializeComponent();
            hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Options.htm");

            this.configuration = configuration;

            configurationAdministratorControl = new ConfigurationAdministratorControl(configuration.ConfigurationAdministrator);
            // The page takes the size of the settings control, which the dialog then fits.
            Size = configurationAdministratorControl.Size;
            configurationAdministratorControl.Dock = DockStyle.Fill;
            Controls.Add(configurationAdministratorControl);

            configurationAdministratorControl.RefreshProperties();
        }

        protected internal override bool DoActionOk()
        {
            configurationAdministratorControl.DoStoreProperties();
            configuration.Save();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "OptionsControl";
        }
    }
}
