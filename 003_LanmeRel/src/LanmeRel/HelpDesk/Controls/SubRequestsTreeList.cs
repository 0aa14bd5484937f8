/*
 * A WinForms control that shows one request's project and sub-requests as a tree. ShowSubRequests
 * rebuilds the tree from scratch: one root node for the project, one child per sub-request, and
 * one text leaf per history entry under each sub-request. Setting the request does not fill the
 * tree, so ShowSubRequests must be called afterwards. The context menu reads the selected node's
 * Tag to open the detail of that sub-request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Resources;
using RequestForm = LanmeRel.HelpDesk.Forms.RequestControl;

namespace LanmeRel.HelpDesk.Controls
{
	/// <summary>
	/// Zobrazeni vsech podrizenych pozadavku do stromu
	/// </summary>
	public class SubRequestsTreeList : UserControl
	{
		#region Variables

		/// <summary>
		/// Zobrazovany pozadavek, nemusi jit o hlavni pozadavek
		/// </summary>
		private LanmeRel.HelpDesk.Business.Request request;

		/// <summary>
		/// Owns the context menu, so disposing it in Dispose also releases the menu.
		/// </summary>
		private IContainer components;
		private TreeView treeSubRequests;
		private ContextMenuStrip mnuSubRequests;
		private ToolStripMenuItem mniView;

		#endregion

		#region Initialization
		public SubRequestsTreeList(LanmeRel.HelpDesk.Business.Request request)
		{
			InitializeComponent();
			// The tree stays empty here until ShowSubRequests is called.
			this.request = request;
		}
		#endregion// Initialization

		#region Properties

		/// <summary>
		/// Aktualni pozadavek
		/// </summary>
		public LanmeRel.HelpDesk.Business.Request Request
		{
			get { return request; }
			// Assigning a new request leaves the old nodes on screen until ShowSubRequests runs
			// again.
			set { request = value; }
		}

		#endregion

		#region Events

		/// <summary>
		/// Zobrazeni detailu pozadavku
		/// </summary>
		private void mniView_Click(object sender, EventArgs e)
		{
			// Only sub-request nodes carry a Tag, so choosing the item on the project root or a
			// history leaf does nothing.
			if (treeSubRequests.SelectedNode != null && treeSubRequests.SelectedNode.Tag != null)
			{
				LanmeRel.HelpDesk.Business.Request selectedSubRequest = (LanmeRel.HelpDesk.Business.Request)treeSubRequests.SelectedNode.Tag;

				RequestForm requestForm = new RequestForm(selectedSubRequest, true, new Guid("8ba81a5a-d004-4de3-b27e-3cd9618216bf"));
				LanmeRel.Core.UI.MessageDialog.ShowDetailDisplay( requestForm, selectedSubRequest );
			}
		}

		#endregion

		#region Public Functions

		/// <summary>
		/// Zobrazi data ve stromu
		/// </summary>
		public void ShowSubRequests()
		{
			// Smazeme pripadne stare hodnoty
			treeSubRequests.Nodes.Clear();

			// Nejsou podrizene svazky, ktere by se dali zobrazit
			if ( request.State == LanmeRel.Core.Data.RowState.NewRow)
			{
				// Returning after Clear leaves an unsaved request with an empty tree.
				return;
			}

			// Nejprve k hlavimu pozadavku vyhledame projekt a vlozime ho jako root uzel, 
			// pokud je k hlavnimu pozadavku prirazen

			TreeNode projectNode = null;
			if (request.IdProject != null)
			{
				projectNode = new TreeNode(Texts.Project + ": " + request.IdProject.Value + " " + request.ProjectName);
			} 
			else
			{
				// Without a project, the root still exists with just its caption, so sub-requests
				// always have a parent node.
				projectNode = new TreeNode(Texts.Project + ": ");
			}
			treeSubRequests.Nodes.Add( projectNode);

			LanmeRel.HelpDesk.Business.Request requestItem;
			for(int i = 0; i < request.SubRequests.Count; ++i)
			{
				requestItem = request.SubRequests[i];
				
				TreeNode requestNode = new TreeNode(
					Texts.Request + ": " + requestItem.Id + 
					", " + Texts.FoundationTime + ": " + 
					requestItem.RequestTime.Value.ToString( LanmeRel.Core.CoreConstants.DateTimeToString( LanmeRel.Core.DateTimeFormat.DayMonthYearHourMinuteFormat ) ) );
				// mniView_Click reads this Tag back and casts it to Request.
				requestNode.Tag = requestItem;

				// Pokud jde o prave zobrazovany pozadavek, zobrazime ho zvyraznene
				if ( requestItem.Id.Value == request.Id.Value )
				{
					// A sub-request whose Id equals the shown request's Id is drawn in the
					// highlight colour, marking the current one among its siblings.
					requestNode.ForeColor = SystemColors.Highlight;
				}
				
				projectNode.Nodes.Add( requestNode );

				// Kazdy zaznam zmen vlozime do uzlu pozadavku
				for(int j = 0; j < requestItem.History.Count; ++j)
				{
					LanmeRel.HelpDesk.Business.THistoryEvent testHistory = requestItem.History[ j ];
					// History entries are added as plain text without a Tag.
					requestNode.Nodes.Add(testHistory.ItemString);
				}
			}

			// Only the root is expanded, so history leaves stay hidden until the user opens a
			// request node.
			projectNode.Expand();
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.treeSubRequests = new System.Windows.Forms.TreeView();
			this.mnuSubRequests = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mniView = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSubRequests.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeSubRequests
			// 
			this.treeSubRequests.ContextMenuStrip = this.mnuSubRequests;
			this.treeSubRequests.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeSubRequests.Location = new System.Drawing.Point(0, 0);
			this.treeSubRequests.Name = "treeSubRequests";
			this.treeSubRequests.Size = new System.Drawing.Size(353, 293);
			this.treeSubRequests.TabIndex = 0;
			// 
			// mnuSubRequests
			// 
			this.mnuSubRequests.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mniView});
			this.mnuSubRequests.Name = "mnuSubRequests";
			this.mnuSubRequests.Size = new System.Drawing.Size(125, 26);
			// 
			// mniView
			// 
			this.mniView.Name = "mniView";
			this.mniView.Size = new System.Drawing.Size(152, 22);
			this.mniView.Text = "Zobrazit";
			this.mniView.Click += new System.EventHandler(this.mniView_Click);
			// 
			// SubRequestsTreeList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.treeSubRequests);
			this.Name = "SubRequestTreeList";
			this.Size = new System.Drawing.Size(353, 293);
			this.mnuSubRequests.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
