/*
 * Base form for a start-up screen: one panel docked to fill the form, drawn with a single-line
 * border, and no taskbar entry.
 */
namespace LanmeRel.Core.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Borderless window shown in the middle of the screen while the program starts; subclasses
    /// put their contents into panel1.
    /// </summary>
    public class SplashScreenBase : Form
    {
        // Fields
        private IContainer components;
        protected Panel panel1;

        // Constructors
        protected SplashScreenBase()
        {
            // This runs in the base constructor, so panel1 already exists when a subclass
            // constructor adds its contents.
            this.InitializeComponent();
        }

        // Methods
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
            this.panel1 = new System.Windows.Forms.Panel();
            base.SuspendLayout();
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.Name = "SplashScreenBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            base.ResumeLayout(false);
        }
    }
}
