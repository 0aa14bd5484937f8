/*
 * Base main window of the application, which a subclass specializes by overriding the virtual
 * hooks it calls. On load it restores the saved window geometry, loads the application cache and
 * builds a navigation tree from the root element returned by GetRootNavigation. Selecting a tree
 * node puts that element's right-hand control into the right panel. If that control is a grid, its
 * context-menu items are copied into the toolbar and the Action menu, and its row-creation events
 * drive the wait cursor. On closing it empties the application's temporary folder, stores the
 * window geometry and the grid's user settings, and then calls DoFormClosingAction.
 */
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Resources;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using Application = LanmeRel.Core.Business.BusinessApplication;
using ControlWithSettings = LanmeRel.Core.UI.ApplicationUserControl;
using DataGridControlWithSettings = LanmeRel.Core.UI.IGridEvents;
using NavigationElement = LanmeRel.Core.UI.Navigation.NavigationElement;
using DataNavigationElement = LanmeRel.Core.UI.Navigation.DataNavigationElement;
using ToolStripControlItem = LanmeRel.Core.UI.ToolStripControlDropDownButton;
using MainWindowSetting = LanmeRel.HelpDesk.Business.UserWindowSetting;
using RenreZaState = LanmeRel.Core.Data.RowState;
using ApplicationPaths = LanmeRel.Core.CoreConstants;
using FormMDIChild = LanmeRel.HelpDesk.Forms.ChangePasswordControl;
using FormManager = LanmeRel.Core.UI.FormWindow;
using FormManagerFlowState = LanmeRel.Core.UI.OperationResult;

namespace LanmeRel.Core.UI
{
    /// <summary>
    /// Formulář, který reprezentuje základní hlavní okno.
    /// </summary>
    public partial class MainFormBase : Form
    {
        /// <summary>
        /// Control currently shown in the right panel of splitMain; set on each tree selection and
        /// used on close to save the grid's user settings.
        /// </summary>
        private ControlWithSettings rightControl;
        /// <summary>
        /// Application passed to the constructor; the window settings, the cache, the current user
        /// and the temporary-folder name are all taken from it.
        /// </summary>
        private Application application;
        /// <summary>
        /// Window geometry record loaded in LoadMainWindowSettings and written back in
        /// SaveMainWindowSettings; Load must run before closing, or this is still null when it is
        /// saved.
        /// </summary>
        private MainWindowSetting mainWindowSetting;

        /// <summary>
        /// Parameterless constructor that only builds the designer layout, with no application,
        /// localization or help button.
        /// </summary>
        private MainFormBase()
        {
            // Creates every designer control, so it must run before any of them is touched below.
            InitializeComponent();

        }
        /// <summary>
        /// Konstruktor inicializuje třídu <see cref="MainFormBase"/>.
        /// </summary>
        /// <param name="application">Aplikace</param>
        protected MainFormBase(Application application)
        {
            // Layout first, because the localization at the end of the constructor writes into
            // these controls.
            InitializeComponent();
            // Replaces the designer's fixed help file name with the path supplied by the
            // application constants.
            hlpProvider.HelpNamespace = ApplicationPaths.GetLanmeRelHelpFileName();

            #region Přidání tlačítka na hlavní lištu aplikace

            // The help button is created here but is not placed on the toolbar until a tree node
            // is selected (see treeNavigation_AfterSelect).
            btnHelp = new ToolStripButton();
            btnHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnHelp.ImageTransparentColor = Color.Magenta;
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(23, 22);
            btnHelp.Text = "Nápověda";
            btnHelp.Click += new EventHandler(btnHelp_Click);

            #endregion

            // Stored before localization, although InitFormLocalization itself does not use it.
            this.application = application;

            // Must follow the creation of btnHelp, because localization sets that button's text
            // and image.
            InitFormLocalization();
        }

        /// <summary>
        /// Získá aplikaci.
        /// </summary>
        /// <value>Aplikace</value>
        public Application Application
        {
            // Read-only; the value can only be set through the constructor.
            get { return application; }
        }

        #region Eventy

        /// <summary>
        /// Při načtení formuláře.
        /// </summary>
        /// <param name="sender">Odesílatel události</param>
        /// <param name="e">Data události</param>
        private void MainFormBase_Load(object sender, EventArgs e)
        {
            // Stops the Visual Studio designer from running the data loading and tree building
            // that follow.
            if (this.DesignMode)
            {
                return;
            }

            // Nastavení parametrů main okna
            LoadMainWindowSettings();

            // Loads the application's cache data before the navigation tree is built.
            application.LoadCacheData();

            this.treeNavigation.Nodes.Clear();
            // Subclasses provide the tree through this override; the loop below reads its
            // SubElements directly.
            NavigationElement rootElement = GetRootNavigation();

            // The foreach casts every sub-element to DataNavigationElement, so an element of
            // another type throws InvalidCastException.
            foreach (DataNavigationElement subElement in rootElement.SubElements)
            {
                // Builds the top-level nodes; deeper levels are built by AddSubNodes, which does
                // not apply the ExtractSubElements expansion.
                TreeNode tn = new TreeNode();
                tn.Text = subElement.Title;
                if (subElement.Icon != null)
                {
                    // Each icon is appended to the image list, so the new image's index is Count -
                    // 1; for example, the third icon added gets index 2. A node without an icon
                    // keeps the tree's default image index 0.
                    this.ilsNavigation.Images.Add(subElement.Icon);
                    tn.ImageIndex = this.ilsNavigation.Images.Count - 1;
                    tn.SelectedImageIndex = this.ilsNavigation.Images.Count - 1;
                }
                // The Tag carries the element, which AfterSelect and mniRefresh_Click read back.
                tn.Tag = subElement;
                treeNavigation.Nodes.Add(tn);
                // Children are attached after the node is in the tree, so a child flagged as
                // selected can become SelectedNode at once.
                AddSubNodes(tn, subElement);
                // pokud je příznak rozkládání podelementů naplován na true, rozbalím uzel
                if (subElement.ExtractSubElements)
                {
                    tn.Expand();
                }
                // pokud je element vybrán, uložím ho jako vybraný
                if (subElement.IsSelected)
                {
                    // Setting SelectedNode raises AfterSelect, which loads that element's control;
                    // if several elements are flagged, the last one visited wins.
                    this.treeNavigation.SelectedNode = tn;
                }
            }
        }

        /// <summary>
        /// Zavření aplikace.
        /// </summary>
        /// <param name="sender">Odesílatel události</param>
        /// <param name="e">Data události</param>
        private void mniExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the temporary-folder cleanup and saving of settings run
            // here as well.
            this.Close();
        }

        /// <summary>
        /// Přidá podelementy.
        /// </summary>
        /// <param name="treeNode">Uzel</param>
        /// <param name="navigationElement">Element</param>
        private void AddSubNodes(TreeNode treeNode, NavigationElement navigationElement)
        {
            // Depth-first recursion over the whole element tree; each level appends its icons to
            // the shared image list in the same way as the top level.
            foreach (DataNavigationElement subElement in navigationElement.SubElements)
            {
                TreeNode tn = new TreeNode();
                tn.Text = subElement.Title;
                if (subElement.Icon != null)
                {
                    this.ilsNavigation.Images.Add(subElement.Icon);
                    tn.ImageIndex = this.ilsNavigation.Images.Count - 1;
                    tn.SelectedImageIndex = this.ilsNavigation.Images.Count - 1;
                }
                tn.Tag = subElement;
                treeNode.Nodes.Add(tn);
                // Recurses before checking IsSelected, so a selected descendant is set before its
                // own selected parent.
                AddSubNodes(tn, subElement);
                if (subElement.IsSelected)
                {
                    // The last flagged element in depth-first order ends up selected.
                    this.treeNavigation.SelectedNode = tn;
                }
            }
        }

        /// <summary>
        /// Zobrazení panelu.
        /// </summary>
        /// <param name="sender">Odesílatel události</param>
        /// <param name="e">Data události</param>
        private void mni_Click(object sender, EventArgs e)
        {
            // přepnu zaškrnutí menu položky
            splitMain.Panel1Collapsed = !((ToolStripMenuItem)sender).Checked;
        }

        /// <summary>
        /// Přepnutí uzlu v navigačním panelu.
        /// </summary>
        /// <param name="sender">Odesílatel události</param>
        /// <param name="e">Data události</param>
        private void treeNavigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only grid controls save user settings and have row-creation events, so the previous
            // control is handled only when it is a grid.
            if (this.rightControl != null && rightControl is DataGridControlWithSettings)
            {
                // Saves the outgoing grid's settings and detaches its cursor handlers, so an old
                // grid no longer changes this form's cursor.
                this.rightControl.SaveUserSetting();
                ((DataGridControlWithSettings)rightControl).OnBeginCreateRows -= this.rightControl_OnBeginCreateRows;
                ((DataGridControlWithSettings)rightControl).OnEndCreateRows -= this.rightControl_OnEndCreateRows;
            }

            // The Tag is always a DataNavigationElement, because Load and AddSubNodes put one
            // there.
            DataNavigationElement navigationElement = (DataNavigationElement)e.Node.Tag;
            // May be null; in that case the right panel keeps its current content and Refresh
            // stays disabled.
            rightControl = navigationElement.RightControl;
            // Walks backwards so that removing an item does not shift the indices still to be
            // visited.
            for (int i = tlbMain.Items.Count - 1; i >= 0; i--)
            {
                // Removes the buttons merged for the previous grid and the help button, which is
                // re-added at the end.
                if (tlbMain.Items[i] is ToolStripControlItem || tlbMain.Items[i] is ToolStripControlButton || tlbMain.Items[i] == btnHelp)
                {
                    tlbMain.Items.Remove(tlbMain.Items[i]);
                }
                // pokud jde nejspíše o oddělovač, je třeba jej odstranit
                else
                {
                    // Treats an item with empty text, no image and no tooltip as a leftover
                    // separator.
                    if (tlbMain.Items[i].Text == "" && tlbMain.Items[i].Image == null && tlbMain.Items[i].ToolTipText == null)
                    {
                        tlbMain.Items.Remove(tlbMain.Items[i]);
                    }
                }
            }
            // Hook for subclasses to remove the buttons they added in AddMyToolButtons on the
            // previous selection.
            RemoveMyToolButtons();

            // Removes the earlier merged Action menu items, leaving mniRefresh and its separator
            // in place.
            for (int i = mniAction.DropDownItems.Count - 1; i >= 0; i--)
            {
                if (mniAction.DropDownItems[i] is ToolStripMenuStripItem)
                {
                    mniAction.DropDownItems.Remove(mniAction.DropDownItems[i]);
                }
            }

            // Refresh is disabled by default and enabled again only when a grid control is shown.
            this.mniRefresh.Enabled = false;
            this.btnRefresh.Enabled = false;

            if (this.rightControl != null)
            {
                this.splitMain.Panel2.Controls.Clear();
                // The new control replaces whatever was docked in the right panel.
                this.splitMain.Panel2.Controls.Add(rightControl);
                this.rightControl.Dock = DockStyle.Fill;
               
                if (rightControl is DataGridControlWithSettings)
                {
                    this.mniRefresh.Enabled = true;
                    this.btnRefresh.Enabled = true;
                    // Every context-menu item is expected to be a ToolStripMenuItem; each one
                    // yields both a toolbar button and an Action menu item.
                    foreach (ToolStripMenuItem item in ((DataGridControlWithSettings)rightControl).GridContextMenu.Items)
                    {
                        tlbMain.Items.Add(ToolStripItemConverter.ConvertToToolbarButton(item));
                        mniAction.DropDownItems.Add(ToolStripItemConverter.ConvertToMenuItem(item));
                    }

                    ((DataGridControlWithSettings)rightControl).OnBeginCreateRows += this.rightControl_OnBeginCreateRows;
                    ((DataGridControlWithSettings)rightControl).OnEndCreateRows += this.rightControl_OnEndCreateRows;
                }


            }

            #region Přidání tlačítka na hlavní lištu aplikace

            // Added after the merged buttons, so help is always last among the buttons the base
            // class places.
            this.tlbMain.Items.Add(btnHelp);

            #endregion

            // Subclass buttons go after help, and RemoveMyToolButtons removes them again on the
            // next selection.
            AddMyToolButtons();
        }

        /// <summary>
        /// Zobrazení okna o aplikaci.
        /// </summary>
        /// <param name="sender">Odesílatel události</param>
        /// <param name="e">Data události</param>
        private void mniAbout_Click(object sender, EventArgs e)
        {
            ShowAboutForm();
        }

        /// <summary>
        /// Při zahájení vytváření řádků.
        /// </summary>
        /// <param name="sender">Odesílatel události</param>
        /// <param name="e">Data události</param>
        private void rightControl_OnBeginCreateRows(object sender, EventArgs e)
        {
            // Wait cursor while the grid creates its rows; OnEndCreateRows restores the default.
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Po dokončení vytváření řádků.
        /// </summary>
        /// <param name="sender">Odesílatel události</param>
        /// <param name="e">Data události</param>
        private void rightControl_OnEndCreateRows(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Zavřít formulář.
        /// </summary>
        /// <param name="sender">Odesílatel události</param>
        /// <param name="e">Data události</param>
        private void MainFormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Everything in this handler sits in one try, so if listing the temporary folder
            // fails, the window and grid settings are not saved and DoFormClosingAction is not
            // called.
            try
            {
                // Pročistím dočasnou složku aplikace

                string[] files = System.IO.Directory.GetFiles(ApplicationPaths.CreateTemporaryFileDirectory(application.ProductName));
                // Deletes the files in the temporary folder but not its subfolders.
                foreach (string file in files)
                {
                    // Each file has its own try, so a file that is locked or already gone does not
                    // stop the others from being deleted.
                    try
                    {
                        System.IO.File.Delete(file);
                    }
                    catch
                    {

                    }
                }

                // Stores the geometry that LoadMainWindowSettings restores on the next start.
                SaveMainWindowSettings();

                // Uložení nastavení
                if (this.rightControl != null && rightControl is DataGridControlWithSettings)
                {
                    this.rightControl.SaveUserSetting();
                }
                // Subclass hook called last, after the base settings are stored.
                DoFormClosingAction();
            }
            catch (Exception)
            {
                // je nepodstatné vědět, že nám zůstaly soubory v temp složce - nezničí to aplikaci
            }
        }

        /// <summary>
        /// Called at the end of closing inside the catch-all block, so any exception it throws is
        /// swallowed.
        /// </summary>
        protected virtual void DoFormClosingAction()
        {
        }

        /// <summary>
        /// Změna uživatelského hesla.
        /// </summary>
		/// <param name="sender">Odesílatel události</param>
		/// <param name="e">Data události</param>
        private void mniChangePassword_Click(object sender, EventArgs e)
        {
            // Opens the modal change-password dialog for the current user.
            ChangePassword();
        }

        /// <summary>
        /// Schování navigačního panelu.
        /// </summary>
		/// <param name="sender">Odesílatel události</param>
		/// <param name="e">Data události</param>
        private void btnCloseNavigationPanel_Click(object sender, EventArgs e)
        {
            // Also clears the menu check, so the next click on the menu item reopens the panel.
            this.splitMain.Panel1Collapsed = true;
            this.mniNavigationPanel.Checked = false;
        }

        /// <summary>
        /// Aktualizace vybraného elementu.
        /// </summary>
		/// <param name="sender">Odesílatel události</param>
		/// <param name="e">Data události</param>
        private void mniRefresh_Click(object sender, EventArgs e)
        {
            // Reached only when a grid is shown, since Refresh is enabled only then; F5 is routed
            // here through the menu shortcut.
            NavigationElement navigationElement = (NavigationElement)this.treeNavigation.SelectedNode.Tag;
            if (navigationElement != null)
            {
                // Wait cursor while the element reloads its data.
                this.Cursor = Cursors.WaitCursor;
                navigationElement.Refresh();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Zobrazení nápovědy.
        /// </summary>
		/// <param name="sender">Odesílatel události</param>
		/// <param name="e">Data události</param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the same help file as the Help menu item below.
            Help.ShowHelp(this, hlpProvider.HelpNamespace);
        }

        /// <summary>
        /// Zobrazení nápovědy.
        /// </summary>
		/// <param name="sender">Odesílatel události</param>
		/// <param name="e">Data události</param>
        private void mniMainHelp_Click(object sender, EventArgs e)
        {
            // Same action as btnHelp_Click.
            Help.ShowHelp(this, hlpProvider.HelpNamespace);
        }

        /// <summary>
        /// Otevření dialogu Nástroje.
        /// </summary>
        /// <param name="sender">Odesílatel události.</param>
        /// <param name="e">Argument.</param>
        private void mniOptions_Click(object sender, EventArgs e)
        {
            // Forwards to the ShowOptionsForm hook, which does nothing in the base class.
            ShowOptionsForm();
        }

        #endregion
        #region Virtuální metody

        /// <summary>
        /// Odstranění tlačítek.
        /// </summary>
        protected virtual void RemoveMyToolButtons()
        {

        }

        /// <summary>
        /// Přidání tlačítek.
        /// </summary>
        protected virtual void AddMyToolButtons()
        {

        }
        #endregion

        #region Parametry main okna
        /// <summary>
        /// Loads the user's saved geometry, or creates an unsaved record that mirrors the current
        /// layout.
        /// </summary>
        private void LoadMainWindowSettings()
        {
            // Returns null when no record exists yet, typically on the first start.
            mainWindowSetting = Application.MainWindowSettings.FindMyFirst();
            if (mainWindowSetting == null)
            {
                // The new record stays in the NewRow state until SaveMainWindowSettings finds a
                // difference.
                mainWindowSetting = new MainWindowSetting(Application);
                mainWindowSetting.IsMaximized = this.WindowState == FormWindowState.Maximized;
                mainWindowSetting.Height = this.ClientSize.Height;
                mainWindowSetting.Width = this.ClientSize.Width;
                mainWindowSetting.LocationX = this.Location.X;
                mainWindowSetting.LocationY = this.Location.Y;
                mainWindowSetting.NavigationPanelWidth = this.splitMain.SplitterDistance;
            }
            else
            {
                // The designer sets StartPosition to Manual, so this saved location is actually
                // used.
                this.Location = new Point(mainWindowSetting.LocationX, mainWindowSetting.LocationY);
                // Size and location are applied before maximizing, so they become the window's
                // restore bounds.
                this.ClientSize = new Size(mainWindowSetting.Width, mainWindowSetting.Height);

                if (mainWindowSetting.IsMaximized)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                // Restores the width of the navigation panel.
                this.splitMain.SplitterDistance = mainWindowSetting.NavigationPanelWidth;
            }

        }

        /// <summary>
        /// Copies the current geometry into the record, noting whether anything changed.
        /// </summary>
        private void SaveMainWindowSettings()
        {
            // Set when at least one stored value differs from the window's current state.
            bool needDbUpdate = false;
            
            // While the window is maximized, the size and location compared and stored below are
            // those of the maximized window.
            if (mainWindowSetting.IsMaximized != (this.WindowState == FormWindowState.Maximized))
            {
                mainWindowSetting.IsMaximized = this.WindowState == FormWindowState.Maximized;
                needDbUpdate = true;
            }
            if (mainWindowSetting.Height != this.ClientSize.Height)
            {
                mainWindowSetting.Height = this.ClientSize.Height;
                needDbUpdate = true;
            }

            if (mainWindowSetting.Width != this.ClientSize.Width)
            {
                mainWindowSetting.Width = this.ClientSize.Width;
                needDbUpdate = true;
            }

            if (mainWindowSetting.LocationX != this.Location.X)
            {
                mainWindowSetting.LocationX = this.Location.X;
                needDbUpdate = true;
            }

            if (mainWindowSetting.LocationY != this.Location.Y)
            {
                mainWindowSetting.LocationY = this.Location.Y;
                needDbUpdate = true;
            }

            if (mainWindowSetting.NavigationPanelWidth != this.splitMain.SplitterDistance)
            {
                mainWindowSetting.NavigationPanelWidth = this.splitMain.SplitterDistance;
                needDbUpdate = true;
            }

            // A new record is written only if something changed; for example, on a first run with
            // the window left untouched, nothing is stored and the next start creates a new record
            // again.
            if (mainWindowSetting.State == RenreZaState.NewRow)
            {
                if (needDbUpdate)
                {
                    mainWindowSetting.Save();
                }

            }
            else
            {
                // An existing record is saved on every close, whether or not it changed.
                mainWindowSetting.Save();
            }

        }
        #endregion

        /// <summary>
        /// Změnení uživatelského hesla.
        /// </summary>
        protected void ChangePassword()
        {
            // Change-password control for the current user, hosted in a modal window.
            FormMDIChild container = new FormMDIChild(application.UserEmployee);
            FormManager formManager = new FormManager(container);
            formManager.HeaderText = CoreTexts.ChangePassword;
            formManager.ShowDialog();
            // The confirmation appears only when the dialog ended in the Ok state.
            if (formManager.State == FormManagerFlowState.Ok)
            {
                MessageDialog.ShowInformation(CoreTexts.PasswordSuccessfullyChanged);
            }
            // The dialog is disposed explicitly because it was shown with ShowDialog.
            formManager.Dispose();
        }

        /// <summary>
        /// Vrací root element navigačního panelu.
        /// </summary>
        /// <returns></returns>
        protected virtual NavigationElement GetRootNavigation()
        {
            // Base returns no root; a subclass that shows this form must override it, because Load
            // iterates the root's SubElements.
            return null;
        }

        /// <summary>
        /// Zobrazí dialogové okno o aplikaci.
        /// </summary>
        protected virtual void ShowAboutForm()
        {
        }

        /// <summary>
        /// Zobrazí dialogové okno s možnostmi.
        /// </summary>
        protected virtual void ShowOptionsForm()
        {
        }
        #region Localization
        /// <summary>
        /// Replaces the Czech designer texts with values from the resource class and sets the
        /// icons; it runs once, from the constructor.
        /// </summary>
        private void InitFormLocalization()
        {
            // Navigační panel
            this.lblNavigationInfo.Text = CoreTexts.Navigator;

            // Menu
            this.mniFile.Text = CoreTexts.MnuFile;
            // Menu captions come from the resource class.
            this.mniChangePassword.Text = CoreTexts.MnuPasswordChange;
            this.mniExit.Text = CoreTexts.MnuExit;
            this.mniDisplay.Text = CoreTexts.MnuView;
            this.mniNavigationPanel.Text = CoreTexts.MnuNavigationPanel;
            this.mniAction.Text = CoreTexts.MnuAction;
            this.mniRefresh.Text = CoreTexts.MnuRefresh;
            this.mniTools.Text = CoreTexts.MnuTools;
            this.mniOptions.Text = CoreTexts.MnuOptions;
            this.mniReport.Text = CoreTexts.MnuReports;
            this.mniHelp.Text = CoreTexts.MnuHelp;
            // The About caption is built from a format resource with an empty argument.
            this.mniAbout.Text = CoreTexts.MnuAboutApplicationFormat("");

            // Panel tlačítek
            this.btnRefresh.Text = CoreTexts.Refresh;
            // btnHelp exists here only because the constructor creates it before calling this
            // method.
            this.btnHelp.Text = CoreTexts.MnuHelp;

            // Stavový řádek
            this.stbMain.Items[0].Image = CoreIcons.ApplicationServer.ToBitmap();
            // The status-strip indices follow the AddRange order in InitializeComponent: 0 is
            // lblApplicationServer, 1 is lblUser and 2 is lblPermission.
            this.stbMain.Items[1].Image = CoreIcons.User.ToBitmap();
            this.stbMain.Items[2].Image = CoreIcons.Permission.ToBitmap();

            // Tlačítka
            this.btnRefresh.Image = CoreIcons.Refresh.ToBitmap();
            // The close-panel button shows only an icon, and its tooltip is set below.
            this.btnCloseNavigationPanel.Image = CoreIcons.Close.ToBitmap();

            // menu items
            this.mniRefresh.Image = CoreIcons.Refresh.ToBitmap();
            // The help button and the help menu item share the same icon.
            this.btnHelp.Image = CoreIcons.Help.ToBitmap();
            this.mniMainHelp.Image = CoreIcons.Help.ToBitmap();

            // Tooltips
            this.toolTip1.SetToolTip(this.btnCloseNavigationPanel, CoreTexts.CloseNavigationPanel);
        }
        #endregion

        /// <summary>
        /// Designer layout: menu, toolbar and status strip around a split container, with the
        /// navigation tree on the left and an empty right panel that receives the chosen control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.stbMain = new System.Windows.Forms.StatusStrip();
            this.lblUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblPermission = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblApplicationServer = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlbMain = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mniFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mniChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mniExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mniDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.mniNavigationPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.mniAction = new System.Windows.Forms.ToolStripMenuItem();
            this.mniRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mniTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mniOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mniReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mniHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mniMainHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mniAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.btnCloseNavigationPanel = new System.Windows.Forms.Button();
            this.lblNavigationInfo = new System.Windows.Forms.Label();
            this.treeNavigation = new System.Windows.Forms.TreeView();
            this.ilsNavigation = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.hlpProvider = new System.Windows.Forms.HelpProvider();
            this.stbMain.SuspendLayout();
            this.tlbMain.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // stbMain
            // 
            this.stbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblApplicationServer,
            this.lblUser,
            this.lblPermission});
            this.stbMain.Location = new System.Drawing.Point(0, 712);
            this.stbMain.Name = "stbMain";
            this.stbMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.stbMain.Size = new System.Drawing.Size(1016, 22);
            this.stbMain.TabIndex = 0;
            this.stbMain.Text = "statusStrip1";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = false;
            this.lblUser.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblUser.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.lblUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(240, 17);
            this.lblUser.Text = "Uživatel: ";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPermission
            // 
            this.lblPermission.Name = "lblPermission";
            this.lblPermission.Size = new System.Drawing.Size(64, 17);
            this.lblPermission.Text = "Oprávnění: ";
            // 
            // lblApplicationServer
            // 
            this.lblApplicationServer.AutoSize = false;
            this.lblApplicationServer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblApplicationServer.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.lblApplicationServer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblApplicationServer.Name = "lblApplicationServer";
            this.lblApplicationServer.Size = new System.Drawing.Size(240, 17);
            this.lblApplicationServer.Text = "Aplikační server:";
            this.lblApplicationServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlbMain
            // 
            this.tlbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.toolStripSeparator1});
            this.tlbMain.Location = new System.Drawing.Point(0, 24);
            this.tlbMain.Name = "tlbMain";
            this.tlbMain.Size = new System.Drawing.Size(1016, 25);
            this.tlbMain.TabIndex = 1;
            this.tlbMain.Text = "toolStrip1";
            // 
            // btnRefresh
            // 
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(23, 22);
            this.btnRefresh.Text = "Aktualizovat";
            this.btnRefresh.Click += new System.EventHandler(this.mniRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniFile,
            this.mniDisplay,
            this.mniAction,
            this.mniTools,
            this.mniReport,
            this.mniHelp});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(1016, 24);
            this.mnuMain.TabIndex = 0;
            this.mnuMain.Text = "menuStrip1";
            // 
            // mniFile
            // 
            this.mniFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniChangePassword,
            this.mniSeparator1,
            this.mniExit});
            this.mniFile.Name = "mniFile";
            this.mniFile.Size = new System.Drawing.Size(53, 20);
            this.mniFile.Text = "&Soubor";
            // 
            // mniChangePassword
            // 
            this.mniChangePassword.Name = "mniChangePassword";
            this.mniChangePassword.Size = new System.Drawing.Size(145, 22);
            this.mniChangePassword.Text = "Změna hesla";
            this.mniChangePassword.Click += new System.EventHandler(this.mniChangePassword_Click);
            // 
            // mniSeparator1
            // 
            this.mniSeparator1.Name = "mniSeparator1";
            this.mniSeparator1.Size = new System.Drawing.Size(142, 6);
            // 
            // mniExit
            // 
            this.mniExit.Name = "mniExit";
            this.mniExit.Size = new System.Drawing.Size(145, 22);
            this.mniExit.Text = "Konec";
            this.mniExit.Click += new System.EventHandler(this.mniExit_Click);
            // 
            // mniDisplay
            // 
            this.mniDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniNavigationPanel});
            this.mniDisplay.Name = "mniDisplay";
            this.mniDisplay.Size = new System.Drawing.Size(58, 20);
            this.mniDisplay.Text = "&Zobrazit";
            // 
            // mniNavigationPanel
            // 
            this.mniNavigationPanel.Checked = true;
            this.mniNavigationPanel.CheckOnClick = true;
            this.mniNavigationPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniNavigationPanel.Name = "mniNavigationPanel";
            this.mniNavigationPanel.Size = new System.Drawing.Size(160, 22);
            this.mniNavigationPanel.Text = "Navigační panel";
            this.mniNavigationPanel.Click += new System.EventHandler(this.mni_Click);
            // 
            // mniAction
            // 
            this.mniAction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniRefresh,
            this.toolStripMenuItem1});
            this.mniAction.Name = "mniAction";
            this.mniAction.Size = new System.Drawing.Size(42, 20);
            this.mniAction.Text = "&Akce";
            // 
            // mniRefresh
            // 
            this.mniRefresh.Name = "mniRefresh";
            this.mniRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mniRefresh.Size = new System.Drawing.Size(163, 22);
            this.mniRefresh.Text = "Aktualizovat";
            this.mniRefresh.Click += new System.EventHandler(this.mniRefresh_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(160, 6);
            // 
            // mniTools
            // 
            this.mniTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniOptions});
            this.mniTools.Name = "mniTools";
            this.mniTools.Size = new System.Drawing.Size(60, 20);
            this.mniTools.Text = "&Nástroje";
            // 
            // mniOptions
            // 
            this.mniOptions.Name = "mniOptions";
            this.mniOptions.Size = new System.Drawing.Size(139, 22);
            this.mniOptions.Text = "Možnosti...";
            this.mniOptions.Click += new System.EventHandler(this.mniOptions_Click);
            // 
            // mniReport
            // 
            this.mniReport.Name = "mniReport";
            this.mniReport.Size = new System.Drawing.Size(58, 20);
            this.mniReport.Text = "S&estavy";
            this.mniReport.Visible = false;
            // 
            // mniHelp
            // 
            this.mniHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniMainHelp,
            this.mniSeparator2,
            this.mniAbout});
            this.mniHelp.Name = "mniHelp";
            this.mniHelp.Size = new System.Drawing.Size(68, 20);
            this.mniHelp.Text = "Ná&pověda";
            // 
            // mniMainHelp
            // 
            this.mniMainHelp.Name = "mniMainHelp";
            this.mniMainHelp.Size = new System.Drawing.Size(181, 22);
            this.mniMainHelp.Text = "Nápověda HelpDesk";
            this.mniMainHelp.Click += new System.EventHandler(this.mniMainHelp_Click);
            // 
            // mniSeparator2
            // 
            this.mniSeparator2.Name = "mniSeparator2";
            this.mniSeparator2.Size = new System.Drawing.Size(178, 6);
            // 
            // mniAbout
            // 
            this.mniAbout.Name = "mniAbout";
            this.mniAbout.Size = new System.Drawing.Size(181, 22);
            this.mniAbout.Text = "O aplikaci";
            this.mniAbout.Click += new System.EventHandler(this.mniAbout_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBottom);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 49);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1016, 663);
            this.pnlMain.TabIndex = 3;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.splitMain);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(0, 0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1016, 663);
            this.pnlBottom.TabIndex = 1;
            // 
            // splitMain
            // 
            this.splitMain.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.pnlLogo);
            this.splitMain.Panel1.Controls.Add(this.btnCloseNavigationPanel);
            this.splitMain.Panel1.Controls.Add(this.lblNavigationInfo);
            this.splitMain.Panel1.Controls.Add(this.treeNavigation);
            this.splitMain.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitMain.Panel1MinSize = 150;
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.BackColor = System.Drawing.Color.White;
            this.splitMain.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitMain.Panel2MinSize = 120;
            this.splitMain.Size = new System.Drawing.Size(1016, 663);
            this.splitMain.SplitterDistance = 160;
            this.splitMain.SplitterWidth = 3;
            this.splitMain.TabIndex = 0;
            this.splitMain.TabStop = false;
            // 
            // pnlLogo
            // 
            this.pnlLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLogo.BackColor = System.Drawing.SystemColors.Window;
            this.pnlLogo.Location = new System.Drawing.Point(0, 613);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(160, 50);
            this.pnlLogo.TabIndex = 3;
            // 
            // btnCloseNavigationPanel
            // 
            this.btnCloseNavigationPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseNavigationPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnCloseNavigationPanel.Location = new System.Drawing.Point(139, 1);
            this.btnCloseNavigationPanel.Name = "btnCloseNavigationPanel";
            this.btnCloseNavigationPanel.Size = new System.Drawing.Size(20, 20);
            this.btnCloseNavigationPanel.TabIndex = 2;
            this.btnCloseNavigationPanel.TabStop = false;
            this.btnCloseNavigationPanel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnCloseNavigationPanel.UseVisualStyleBackColor = true;
            this.btnCloseNavigationPanel.Click += new System.EventHandler(this.btnCloseNavigationPanel_Click);
            // 
            // lblNavigationInfo
            // 
            this.lblNavigationInfo.AutoSize = true;
            this.lblNavigationInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNavigationInfo.Location = new System.Drawing.Point(3, 4);
            this.lblNavigationInfo.Name = "lblNavigationInfo";
            this.lblNavigationInfo.Size = new System.Drawing.Size(0, 13);
            this.lblNavigationInfo.TabIndex = 2;
            // 
            // treeNavigation
            // 
            this.treeNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeNavigation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeNavigation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.treeNavigation.HideSelection = false;
            this.treeNavigation.HotTracking = true;
            this.treeNavigation.ImageIndex = 0;
            this.treeNavigation.ImageList = this.ilsNavigation;
            this.treeNavigation.ItemHeight = 20;
            this.treeNavigation.Location = new System.Drawing.Point(0, 23);
            this.treeNavigation.Name = "treeNavigation";
            this.treeNavigation.SelectedImageIndex = 0;
            this.treeNavigation.Size = new System.Drawing.Size(160, 589);
            this.treeNavigation.TabIndex = 0;
            this.treeNavigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeNavigation_AfterSelect);
            // 
            // ilsNavigation
            // 
            this.ilsNavigation.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilsNavigation.ImageSize = new System.Drawing.Size(16, 16);
            this.ilsNavigation.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // hlpProvider
            // 
            this.hlpProvider.HelpNamespace = "Help.chm";
            // 
            // MainFormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.tlbMain);
            this.Controls.Add(this.stbMain);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "MainFormBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormBase_FormClosing);
            this.Load += new System.EventHandler(this.MainFormBase_Load);
            this.stbMain.ResumeLayout(false);
            this.stbMain.PerformLayout();
            this.tlbMain.ResumeLayout(false);
            this.tlbMain.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel1.PerformLayout();
            this.splitMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Controls designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list and the tooltip, which were created with it as their
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal releases the form and the controls it contains.
            base.Dispose(disposing);
        }

        private StatusStrip stbMain;
        private MenuStrip mnuMain;
        private ToolStripMenuItem mniFile;
        private ToolStripMenuItem mniDisplay;
        private ToolStripMenuItem mniAction;
        private ToolStripMenuItem mniTools;
        private ToolStripMenuItem mniReport;
        private ToolStripMenuItem mniHelp;
        private ToolStripMenuItem mniChangePassword;
        private ToolStripSeparator mniSeparator1;
        private ToolStripMenuItem mniExit;
        private ToolStripMenuItem mniNavigationPanel;
        private ToolStripMenuItem mniRefresh;
        private ToolStripSeparator mniSeparator2;
        private ToolStripMenuItem mniAbout;
        private Panel pnlMain;
        private Panel pnlBottom;
        private SplitContainer splitMain;
        private ImageList ilsNavigation;
        /// <summary>
        /// Protected so that subclasses can add their own buttons in AddMyToolButtons.
        /// </summary>
        protected ToolStrip tlbMain;
        private ToolStripButton btnRefresh;
        /// <summary>
        /// Created in the constructor, not in InitializeComponent, and added to the toolbar on
        /// every tree selection.
        /// </summary>
        private ToolStripButton btnHelp;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// The user, permission and server labels are protected so that subclasses can fill in the
        /// session details.
        /// </summary>
        protected ToolStripStatusLabel lblUser;
        protected ToolStripStatusLabel lblPermission;
        protected ToolStripMenuItem mniMainHelp;
        private Label lblNavigationInfo;
        private Button btnCloseNavigationPanel;
        private ToolStripSeparator toolStripMenuItem1;
        protected ToolStripStatusLabel lblApplicationServer;
        /// <summary>
        /// Protected so that subclasses can work with the navigation nodes built on load.
        /// </summary>
        protected TreeView treeNavigation;
        protected Panel pnlLogo;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Holds the help file path that both help handlers open.
        /// </summary>
        protected System.Windows.Forms.HelpProvider hlpProvider;
        private ToolStripMenuItem mniOptions;
    }
}
