namespace LanmeRel.Core.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using LanmeRel.Core.Business;

    /// <summary>
    /// Base of every control shown in the main window or in a dialog: it carries the application,
    /// the Uid under which the control keeps its user settings, and whether it only displays data.
    /// </summary>
    public class ApplicationUserControl : UserControl
    {
        // Fields
        private IContainer components;
        private BusinessApplication application;
        private Guid uid = Guid.Empty;
        private bool displayOnly;
        protected HelpProvider hlpProvider;

        // Constructors
        public ApplicationUserControl()
        {
            this.InitializeComponent();
            this.hlpProvider.HelpNamespace = LanmeRel.Core.CoreConstants.GetLanmeRelHelpFileName();
        }

        protected ApplicationUserControl(BusinessApplication application, Guid uid, bool displayOnly) : this()
        {
            this.application = application;
            this.uid = uid;
            this.displayOnly = displayOnly;
        }

        // Properties
        public BusinessApplication Application
        {
            get
            {
                return this.application;
            }
        }

        public Guid Uid
        {
            get
            {
                return this.uid;
            }
        }

        public bool DisplayOnly
        {
            get
            {
                return this.displayOnly;
            }
        }

        /// <summary>
        /// Whether the dialog that hosts this control may be resized.
        /// </summary>
        public virtual bool IsSizable
        {
            get
            {
                return false;
            }
        }

        // Methods
        /// <summary>
        /// Stores the user's layout of the control; the base has nothing to store.
        /// </summary>
        public virtual void SaveUserSetting()
        {
        }

        /// <summary>
        /// Whether Escape may close the dialog that hosts this control.
        /// </summary>
        public virtual bool CanCloseAfterEscape()
        {
            return true;
        }

        /// <summary>
        /// Called by the hosting dialog when OK is pressed; false keeps the dialog open.
        /// </summary>
        protected internal virtual bool DoActionOk()
        {
            return true;
        }

        /// <summary>
        /// Called by the hosting dialog's Previous button; false disables the button.
        /// </summary>
        internal virtual bool DoActionButtonPrevious()
        {
            return false;
        }

        /// <summary>
        /// Called by the hosting dialog's Next button; false disables the button.
        /// </summary>
        internal virtual bool DoActionButtonNext()
        {
            return false;
        }

        /// <summary>
        /// Makes the inputs of a display-only control read-only; runs on Load.
        /// </summary>
        protected virtual void SetDisplayOnly(Control control)
        {
        }

        private void ApplicationControl_Load(object sender, EventArgs e)
        {
            if (this.displayOnly)
            {
                this.SetDisplayOnly(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.hlpProvider = new System.Windows.Forms.HelpProvider();
            base.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Name = "ApplicationControl";
            base.Load += new System.EventHandler(this.ApplicationControl_Load);
            base.ResumeLayout(false);
        }
    }
}
