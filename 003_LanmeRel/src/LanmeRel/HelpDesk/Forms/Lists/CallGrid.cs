/*
 * Shows phone calls in a read-mostly grid with a Play menu item that opens a call's recording
 * file. The constructor appends Play to the inherited context menu. DoRefreshContextMenu disables
 * New and Delete and enables Play only when a row is selected. CreateRows loads a new Calls
 * collection through a CallFilter and always completes the row-building bracket. GetValues must
 * return its six values in the order DoCreateColumns adds the columns.
 */
namespace LanmeRel.HelpDesk.Forms.Lists
{
	using System;
	using System.IO;
	using System.Diagnostics;
	using System.Windows.Forms;

	using LanmeRel.HelpDesk;
	using LanmeRel.HelpDesk.Business;
	using LanmeRel.Core;
	using LanmeRel.Core.Business;
	using LanmeRel.Core.UI;

	using LanmeRel.Core.Data;
	using LanmeRel.Core.Resources;
	using LanmeRel.HelpDesk.Resources;

	public class CallGrid : GridBase<Calls, Call>
	{
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Built in code, not by the designer, and appended after the base context-menu items.
		/// </summary>
		private ToolStripMenuItem mniPlay;

		public CallGrid(bool displayOnly, Calls calls, Guid uid) : base(uid, displayOnly, calls)
		{
			InitializeComponent();
			// InitializeComponent must run first so that components exists for Dispose.
			mniPlay = new ToolStripMenuItem();
			mniPlay.Enabled = true;
			mniPlay.Image = LanmeRel.HelpDesk.Resources.Icons.Play.ToBitmap();
			GridContextMenu.Items.Add(mniPlay);
			mniPlay.Click += new EventHandler(mniPlay_Click);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// DoRefreshContextMenu enables this item only while SelectedItem is non-null.
		/// </summary>
		private void mniPlay_Click(object sender, EventArgs e)
		{
			PlayAsterisk(SelectedItem);
		}

		/// <summary>
		/// Static and internal, so other code in the assembly can play a call without going through
		/// a grid.
		/// </summary>
		internal static void PlayAsterisk(Call call)
		{
			// File.Exists returns false for a null, empty or invalid path as well as for a missing
			// file, so each of these cases ends in the message.
			if (File.Exists(call.FullFileName))
			{
				ProcessStartInfo processStartInfo = new ProcessStartInfo();
				// If the file cannot be started, the system's own error dialog is shown.
				processStartInfo.ErrorDialog = true;
				processStartInfo.FileName = call.FullFileName;
				// Passing the file itself, not a program, makes Process.Start open it with
				// whatever program is associated with its type.
				Process.Start(processStartInfo);
			}
			else
			{
				// Only an OK button is offered and the result is ignored, so this works as a
				// notice.
				MessageDialog.ShowQuestion(Texts.FileNotFoundFormat(call.FileName), MessageBoxButtons.OK);
			}
		}
		
		protected override void DoUseResources()
		{
			// The menu text is a fixed literal, not taken from Texts.
			mniPlay.Text = "Přehrát";
		}

		protected override void DoRefreshContextMenu()
		{
			// Calls cannot be created or deleted from this grid, whatever the selection.
			mniNew.Enabled = false;
			mniDelete.Enabled = false;
			mniPlay.Enabled = (SelectedItem != null);
		}

		/// <summary>
		/// Six values, one for each column in DoCreateColumns and in the same order: number, phone,
		/// agent, time, billed seconds, description.
		/// </summary>
		protected override object[] GetValues(Call persistentObject)
		{
			return new object[] { persistentObject.UniqueId, 
									persistentObject.Phone, 
									persistentObject.AgentName, 
									persistentObject.CallTime, 
									persistentObject.Billsec, 
									persistentObject.Description};
		}
		
		protected override void DoCreateColumns()
		{
			Columns.Add(new GridTextColumn(Texts.CallNumber, 200));
			Columns.Add(new GridTextColumn(Texts.Phone, 250));
			Columns.Add(new GridTextColumn(Texts.Agent, 250));
			Columns.Add(new DateTimeColumn("Čas volání", 200, DateTimeFormat.DayMonthYearHourMinuteSecondFormat));
			// Billsec is shown as a plain integer, with the header giving the unit as seconds.
			Columns.Add(new FormattedIntegerColumn("Délka hovoru [s]", 200, NumberStringFormat.NoFormat));
			Columns.Add(new GridTextColumn(CoreTexts.Description, 250));
		}

		public override void CreateRows(CustomFilterBase<Call> filter)
		{
			StartCreateRows();

			Calls calls = new Calls(Application);
			try
			{
				// The cast through object compiles for any filter and fails with
				// InvalidCastException at run time if the filter is not a CallFilter.
				calls.Fill((CallFilter)(object)filter);
			}
			finally
			{
				// Being in finally, the rows are built from whatever was loaded, and EndCreateRows
				// balances StartCreateRows even when Fill throws; the exception still propagates
				// afterwards.
				CreateRows(calls);
				EndCreateRows();
			}
		}
		
		/// <summary>
		/// displayOnly is passed through to the CallingControl.
		/// </summary>
		protected override FormWindow GetNewForm(Call persistentObject, bool displayOnly)
		{
			CallingControl callForm = new CallingControl(persistentObject, displayOnly);
			return new FormWindow(callForm);
		}
	}
}
