/*
 * Shows six help desk notification switches, each with a button that previews its message. The
 * constructor enables the control from the user's role, keeps the given collection and puts the
 * edit icon on the preview buttons. The host calls RefreshProperties to load the stored IsAllowed
 * flags into the checkboxes, and DoStoreProperties to write the ticks back. Previews go through
 * DoTestNotification with the matching notification, and never touch the checkboxes or flags.
 */
using System;
using System.Windows.Forms;

using LanmeRel.Core;
using LanmeRel.Core.UI;
using LanmeRel.HelpDesk.Business;

using LanmeRel.Core.Resources;

using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Forms
{

    /// <summary>
    /// Six checkboxes mirror the IsAllowed flags of six notifications on the NotificationCollection instance. The
    /// edit button beside each checkbox previews that notification's message.
    /// </summary>
    public class ConfigurationAdministratorControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each checkbox is read and written only against one fixed notification in
        /// RefreshProperties and DoStoreProperties. The designer places them, so their order on
        /// screen follows Location, not this declaration order.
        /// </summary>
        private System.Windows.Forms.CheckBox chkNotifyExecutoryTaskToProjectManager;
        private System.Windows.Forms.CheckBox chkNotifyExecutoryTaskToChief;
        private System.Windows.Forms.CheckBox chkNotifyExecutoryTaskToTechnician;
        private System.Windows.Forms.CheckBox chkNotifyNewTaskToTechnician;
        private System.Windows.Forms.CheckBox chkNotifyClosingRequestToCustomer;
        private System.Windows.Forms.CheckBox chkNotifyOpeningRequestToCustomer;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Declared out of number order. Each button reaches its handler only through the Click
        /// wiring in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button btnMessage1;
        private System.Windows.Forms.Button btnMessage3;
        private System.Windows.Forms.Button btnMessage4;
        private System.Windows.Forms.Button btnMessage5;
        private System.Windows.Forms.Button btnMessage6;
        private System.Windows.Forms.Button btnMessage2;

        /// <summary>
        /// Loading, storing and previews all use this one instance, so flags written by
        /// DoStoreProperties are seen by anyone else holding the same collection.
        /// </summary>
        private LanmeRel.HelpDesk.Business.NotificationCollection configurationAdministrator;
        private HelpDeskApplication application;

        /// <summary>
        /// The argument, its Application and UserEmployee are dereferenced before anything is
        /// stored, so a null in that chain throws here.
        /// </summary>
        public ConfigurationAdministratorControl(NotificationCollection configurationAdministrator)
        {
            // This must run first, because the button fields it creates are given icons further
            // down.
            InitializeComponent();

            // The non-short-circuit & evaluates both operands. The whole control, preview buttons
            // included, is usable only for an administrator when M81() returns false.
            Enabled = configurationAdministrator.Application.UserEmployee.IsAdministrator & (!configurationAdministrator.Application.M81());
            this.configurationAdministrator = configurationAdministrator;
            // This throws InvalidCastException unless Application is a HelpDeskApplication.
            application = (HelpDeskApplication)this.configurationAdministrator.Application;

            // Stretch scales the shared icon down to the 25x23 button face.
            btnMessage1.BackgroundImage = CoreIcons.Edit.ToBitmap();
            // Each ToBitmap call makes a separate bitmap, so the six buttons do not share one
            // image object.
            btnMessage1.BackgroundImageLayout = ImageLayout.Stretch;
            btnMessage2.BackgroundImage = CoreIcons.Edit.ToBitmap();
            btnMessage2.BackgroundImageLayout = ImageLayout.Stretch;

            btnMessage3.BackgroundImage = CoreIcons.Edit.ToBitmap();
            btnMessage3.BackgroundImageLayout = ImageLayout.Stretch;
            btnMessage4.BackgroundImage = CoreIcons.Edit.ToBitmap();
            btnMessage4.BackgroundImageLayout = ImageLayout.Stretch;

            btnMessage5.BackgroundImage = CoreIcons.Edit.ToBitmap();
            btnMessage5.BackgroundImageLayout = ImageLayout.Stretch;
            btnMessage6.BackgroundImage = CoreIcons.Edit.ToBitmap();
            btnMessage6.BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The InitializeComponent shown never assigns components, so this null check is
                // what keeps Dispose from failing. Child controls are disposed by base.Dispose
                // through the Controls collection.
                if (components != null)
                {
                    components.Dispose();
                }
     
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkNotifyNewTaskToTechnician = new System.Windows.Forms.CheckBox();
            this.chkNotifyExecutoryTaskToTechnician = new System.Windows.Forms.CheckBox();
            this.chkNotifyExecutoryTaskToProjectManager = new System.Windows.Forms.CheckBox();
            this.chkNotifyExecutoryTaskToChief = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkNotifyOpeningRequestToCustomer = new System.Windows.Forms.CheckBox();
            this.chkNotifyClosingRequestToCustomer = new System.Windows.Forms.CheckBox();
            this.btnMessage1 = new System.Windows.Forms.Button();
            this.btnMessage2 = new System.Windows.Forms.Button();
            this.btnMessage3 = new System.Windows.Forms.Button();
            this.btnMessage4 = new System.Windows.Forms.Button();
            this.btnMessage5 = new System.Windows.Forms.Button();
            this.btnMessage6 = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnMessage3);
            this.groupBox2.Controls.Add(this.btnMessage4);
            this.groupBox2.Controls.Add(this.btnMessage5);
            this.groupBox2.Controls.Add(this.btnMessage6);
            this.groupBox2.Controls.Add(this.chkNotifyNewTaskToTechnician);
            this.groupBox2.Controls.Add(this.chkNotifyExecutoryTaskToTechnician);
            this.groupBox2.Controls.Add(this.chkNotifyExecutoryTaskToProjectManager);
            this.groupBox2.Controls.Add(this.chkNotifyExecutoryTaskToChief);
            this.groupBox2.Location = new System.Drawing.Point(9, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(398, 126);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Řešitel";
            // 
            // chkNotifyNewTaskToTechnician
            // 
            this.chkNotifyNewTaskToTechnician.AutoSize = true;
            this.chkNotifyNewTaskToTechnician.Location = new System.Drawing.Point(37, 29);
            this.chkNotifyNewTaskToTechnician.Name = "chkNotifyNewTaskToTechnician";
            this.chkNotifyNewTaskToTechnician.Size = new System.Drawing.Size(172, 17);
            this.chkNotifyNewTaskToTechnician.TabIndex = 0;
            this.chkNotifyNewTaskToTechnician.Text = "Upozornit řešitele na nový úkol";
            this.chkNotifyNewTaskToTechnician.UseVisualStyleBackColor = true;
            // 
            // chkNotifyExecutoryTaskToTechnician
            // 
            this.chkNotifyExecutoryTaskToTechnician.AutoSize = true;
            this.chkNotifyExecutoryTaskToTechnician.Location = new System.Drawing.Point(37, 52);
            this.chkNotifyExecutoryTaskToTechnician.Name = "chkNotifyExecutoryTaskToTechnician";
            this.chkNotifyExecutoryTaskToTechnician.Size = new System.Drawing.Size(278, 17);
            this.chkNotifyExecutoryTaskToTechnician.TabIndex = 1;
            this.chkNotifyExecutoryTaskToTechnician.Text = "Upozornit řešitele při neplnění úkolu v zadaném limitu";
            this.chkNotifyExecutoryTaskToTechnician.UseVisualStyleBackColor = true;
            // 
            // chkNotifyExecutoryTaskToProjectManager
            // 
            this.chkNotifyExecutoryTaskToProjectManager.AutoSize = true;
            this.chkNotifyExecutoryTaskToProjectManager.Location = new System.Drawing.Point(37, 98);
            this.chkNotifyExecutoryTaskToProjectManager.Name = "chkNotifyExecutoryTaskToProjectManager";
            this.chkNotifyExecutoryTaskToProjectManager.Size = new System.Drawing.Size(325, 17);
            this.chkNotifyExecutoryTaskToProjectManager.TabIndex = 3;
            this.chkNotifyExecutoryTaskToProjectManager.Text = "Upozornit projekt manažera při neplnění úkolu v zadaném limitu";
            this.chkNotifyExecutoryTaskToProjectManager.UseVisualStyleBackColor = true;
            // 
            // chkNotifyExecutoryTaskToChief
            // 
            this.chkNotifyExecutoryTaskToChief.AutoSize = true;
            this.chkNotifyExecutoryTaskToChief.Location = new System.Drawing.Point(37, 75);
            this.chkNotifyExecutoryTaskToChief.Name = "chkNotifyExecutoryTaskToChief";
            this.chkNotifyExecutoryTaskToChief.Size = new System.Drawing.Size(308, 17);
            this.chkNotifyExecutoryTaskToChief.TabIndex = 2;
            this.chkNotifyExecutoryTaskToChief.Text = "Upozornit nadřízeného při neplnění úkolu v zadaném limitu ";
            this.chkNotifyExecutoryTaskToChief.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnMessage2);
            this.groupBox1.Controls.Add(this.btnMessage1);
            this.groupBox1.Controls.Add(this.chkNotifyOpeningRequestToCustomer);
            this.groupBox1.Controls.Add(this.chkNotifyClosingRequestToCustomer);
            this.groupBox1.Location = new System.Drawing.Point(9, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(398, 87);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Zákazník";
            // 
            // chkNotifyOpeningRequestToCustomer
            // 
            this.chkNotifyOpeningRequestToCustomer.AutoSize = true;
            this.chkNotifyOpeningRequestToCustomer.Location = new System.Drawing.Point(37, 28);
            this.chkNotifyOpeningRequestToCustomer.Name = "chkNotifyOpeningRequestToCustomer";
            this.chkNotifyOpeningRequestToCustomer.Size = new System.Drawing.Size(238, 17);
            this.chkNotifyOpeningRequestToCustomer.TabIndex = 0;
            this.chkNotifyOpeningRequestToCustomer.Text = "Upozornit zákazníka při založení požadavku";
            this.chkNotifyOpeningRequestToCustomer.UseVisualStyleBackColor = true;
            // 
            // chkNotifyClosingRequestToCustomer
            // 
            this.chkNotifyClosingRequestToCustomer.AutoSize = true;
            this.chkNotifyClosingRequestToCustomer.Location = new System.Drawing.Point(37, 51);
            this.chkNotifyClosingRequestToCustomer.Name = "chkNotifyClosingRequestToCustomer";
            this.chkNotifyClosingRequestToCustomer.Size = new System.Drawing.Size(241, 17);
            this.chkNotifyClosingRequestToCustomer.TabIndex = 1;
            this.chkNotifyClosingRequestToCustomer.Text = "Upozornit zákazníka při uzavření požadavku";
            this.chkNotifyClosingRequestToCustomer.UseVisualStyleBackColor = true;
            // 
            // btnMessage1
            // 
            this.btnMessage1.Location = new System.Drawing.Point(6, 24);
            this.btnMessage1.Name = "btnMessage1";
            this.btnMessage1.Size = new System.Drawing.Size(25, 23);
            this.btnMessage1.TabIndex = 4;
            this.btnMessage1.UseVisualStyleBackColor = true;
            this.btnMessage1.Click += new System.EventHandler(this.btnMessage1_Click);
            // 
            // btnMessage2
            // 
            this.btnMessage2.Location = new System.Drawing.Point(6, 47);
            this.btnMessage2.Name = "btnMessage2";
            this.btnMessage2.Size = new System.Drawing.Size(25, 23);
            this.btnMessage2.TabIndex = 5;
            this.btnMessage2.UseVisualStyleBackColor = true;
            this.btnMessage2.Click += new System.EventHandler(this.btnMessage2_Click);
            // 
            // btnMessage3
            // 
            this.btnMessage3.Location = new System.Drawing.Point(6, 25);
            this.btnMessage3.Name = "btnMessage3";
            this.btnMessage3.Size = new System.Drawing.Size(25, 23);
            this.btnMessage3.TabIndex = 6;
            this.btnMessage3.UseVisualStyleBackColor = true;
            this.btnMessage3.Click += new System.EventHandler(this.btnMessage3_Click);
            // 
            // btnMessage4
            // 
            this.btnMessage4.Location = new System.Drawing.Point(6, 48);
            this.btnMessage4.Name = "btnMessage4";
            this.btnMessage4.Size = new System.Drawing.Size(25, 23);
            this.btnMessage4.TabIndex = 7;
            this.btnMessage4.UseVisualStyleBackColor = true;
            this.btnMessage4.Click += new System.EventHandler(this.btnMessage4_Click);
            // 
            // btnMessage5
            // 
            this.btnMessage5.Location = new System.Drawing.Point(6, 71);
            this.btnMessage5.Name = "btnMessage5";
            this.btnMessage5.Size = new System.Drawing.Size(25, 23);
            this.btnMessage5.TabIndex = 8;
            this.btnMessage5.UseVisualStyleBackColor = true;
            this.btnMessage5.Click += new System.EventHandler(this.btnMessage5_Click);
            // 
            // btnMessage6
            // 
            this.btnMessage6.Location = new System.Drawing.Point(6, 94);
            this.btnMessage6.Name = "btnMessage6";
            this.btnMessage6.Size = new System.Drawing.Size(25, 23);
            this.btnMessage6.TabIndex = 9;
            this.btnMessage6.UseVisualStyleBackColor = true;
            this.btnMessage6.Click += new System.EventHandler(this.btnMessage6_Click);
            // 
            // ConfigurationAdministratorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ConfigurationAdministratorControl";
            this.Size = new System.Drawing.Size(417, 260);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        protected void DoLayout()
        {

        }

        /// <summary>
        /// This overwrites any unsaved ticks with the stored flags, so call it before editing, not
        /// after.
        /// </summary>
        internal void RefreshProperties()
        {
            // The first two lines fill the customer group and the rest fill the technician group.
            // They read the same properties that the preview buttons pass on.
            chkNotifyOpeningRequestToCustomer.Checked = configurationAdministrator.NotificationCustomerOpenRequest.IsAllowed;
            chkNotifyClosingRequestToCustomer.Checked = configurationAdministrator.NotificationCustomerCloseRequest.IsAllowed;

            // Technician group, top to bottom by designer position: new task, then overdue for
            // technician, chief and project manager.
            chkNotifyNewTaskToTechnician.Checked = configurationAdministrator.NotificationTechnicianNewTask.IsAllowed;
            chkNotifyExecutoryTaskToTechnician.Checked = configurationAdministrator.NotificationTechnicianExecutoryRequest.IsAllowed;
            chkNotifyExecutoryTaskToChief.Checked = configurationAdministrator.NotificationChiefExecutoryRequest.IsAllowed;
            chkNotifyExecutoryTaskToProjectManager.Checked = configurationAdministrator.NotificationProjectManagerExecutoryRequest.IsAllowed;
        }

        /// <summary>
        /// Flags change only here, so ticking a box stores nothing by itself. Each line must pair
        /// the same checkbox and notification as RefreshProperties, or values swap on a round trip.
        /// </summary>
        internal void DoStoreProperties()
        {
            // This copies every box, whatever Enabled is. If RefreshProperties never ran, all six
            // boxes are still at the designer default, unchecked, and this call sets all six flags
            // to false.
            configurationAdministrator.NotificationCustomerOpenRequest.IsAllowed = chkNotifyOpeningRequestToCustomer.Checked;
            configurationAdministrator.NotificationCustomerCloseRequest.IsAllowed = chkNotifyClosingRequestToCustomer.Checked;
                
            configurationAdministrator.NotificationTechnicianNewTask.IsAllowed = chkNotifyNewTaskToTechnician.Checked;
            configurationAdministrator.NotificationTechnicianExecutoryRequest.IsAllowed = chkNotifyExecutoryTaskToTechnician.Checked;
            configurationAdministrator.NotificationChiefExecutoryRequest.IsAllowed = chkNotifyExecutoryTaskToChief.Checked;
            configurationAdministrator.NotificationProjectManagerExecutoryRequest.IsAllowed = chkNotifyExecutoryTaskToProjectManager.Checked;
        }

        /// <summary>
        /// The preview reads the notification object directly, so it opens whether or not the
        /// matching checkbox is ticked.
        /// </summary>
        private void DoTestNotification(NotificationMessage notification)
        {
            // The same dialog is used for all six buttons, and only the notification object passed
            // in differs.
            NotificationMessageControl activationDialog = new NotificationMessageControl(notification, false);
            // The returned result is not read, so OK and Storno both just close the preview as far
            // as this control is concerned.
            MessageDialog.ShowControlDialog(activationDialog, Texts.NotificationMessage, FormButtons.OkStorno);
        }

        /// <summary>
        /// Buttons 1-2 sit in the customer group (open, close). Buttons 3-6 sit in the technician
        /// group, top to bottom: new task, then overdue for technician, chief and project manager.
        /// Keep handlers in step with that layout.
        /// </summary>
        private void btnMessage1_Click(object sender, EventArgs e)
        {
            DoTestNotification(configurationAdministrator.NotificationCustomerOpenRequest);
        }

        /// <summary>
        /// Lower button of the customer group. It sits next to the closing-request checkbox.
        /// </summary>
        private void btnMessage2_Click(object sender, EventArgs e)
        {
            DoTestNotification(configurationAdministrator.NotificationCustomerCloseRequest);
        }

        /// <summary>
        /// Buttons 3 to 6 line up with the four technician checkboxes at matching heights, so
        /// moving a checkbox means moving its button too.
        /// </summary>
        private void btnMessage3_Click(object sender, EventArgs e)
        {
            DoTestNotification(configurationAdministrator.NotificationTechnicianNewTask);
        }

        private void btnMessage4_Click(object sender, EventArgs e)
        {
            // Overdue-task notice for the technician, the second row of the technician group.
            DoTestNotification(configurationAdministrator.NotificationTechnicianExecutoryRequest);
        }

        private void btnMessage5_Click(object sender, EventArgs e)
        {
            // Overdue-task notice for the chief, the third row.
            DoTestNotification(configurationAdministrator.NotificationChiefExecutoryRequest);
        }

        private void btnMessage6_Click(object sender, EventArgs e)
        {
            // Overdue-task notice for the project manager, the bottom row.
            DoTestNotification(configurationAdministrator.NotificationProjectManagerExecutoryRequest);
        }
    }
}
