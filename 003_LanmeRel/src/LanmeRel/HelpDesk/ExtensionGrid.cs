/*
 * Lists help-desk agents in a grid by supplying agent-specific pieces to GridBase: four text
 * columns, the row values for each agent, the form window that edits one agent, and the factory
 * for a blank agent. The constructor passes the collection, id and display-only flag to the base
 * class, then creates the designer container that Dispose later releases.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanmeRel.Core.UI;
using HelpDeskUserCollection = LanmeRel.HelpDesk.Business.Agents;
using HelpDeskUser = LanmeRel.HelpDesk.Business.Agent;
using gridColInfo = LanmeRel.Core.UI.GridTextColumn;
using HelpDeskBaseFormWindow = LanmeRel.Core.UI.FormWindow;

namespace LanmeRel.HelpDesk
{
	public class ExtensionGrid : GridBase<HelpDeskUserCollection, HelpDeskUser>
	{
		private System.ComponentModel.IContainer components;

		public ExtensionGrid(bool displayOnly, HelpDeskUserCollection logins, Guid uid)
			: base(uid, displayOnly, logins)
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		/// <summary>
		/// Every column is 350 wide, and the order User, Name, Exten, Context matches the order in
		/// which GetValues fills its four-element array.
		/// </summary>
		protected override void DoCreateColumns()
		{
			Columns.Add(
				new gridColInfo(LanmeRel.HelpDesk.Resources.Texts.User,350));
			Columns.Add(
				new gridColInfo(LanmeRel.Core.Resources.CoreTexts.Name,350));
			Columns.Add(
				new gridColInfo(LanmeRel.HelpDesk.Resources.Texts.Exten,350));
			Columns.Add(
				new gridColInfo(LanmeRel.HelpDesk.Resources.Texts.Context,350));
		}

		protected override object[] GetValues(HelpDeskUser persistentObject)
		{
			return	new object[4]{
							persistentObject.UserName,
							persistentObject.Name,
							persistentObject.Exten,
							persistentObject.Context};
		}

		/// <summary>
		/// Wraps an ExtensionForm, with displayOnly passed through, inside a FormWindow.
		/// </summary>
		protected override HelpDeskBaseFormWindow GetNewForm(HelpDeskUser persistentObject, bool displayOnly)
		{
			ExtensionForm f = new ExtensionForm(persistentObject, displayOnly);
			return new HelpDeskBaseFormWindow(f);
		}

		protected override HelpDeskUser GetNewBusinessObject()
		{
			return new HelpDeskUser(BusinessObjects.Application);
		}
	}
}
