/*
 * Lists customer logins in a grid by overriding GridBase hooks. It defines three text columns and
 * a check-box column, turns each login into a row of four values, opens a UserCustomerControl
 * inside a FormWindow for one login, and creates blank logins tied to the application object.
 * Construction and disposal follow the same designer-container pattern as ExtensionGrid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanmeRel.Core.UI;
using LoginCollection = LanmeRel.HelpDesk.Business.CustomerUsers;
using Login = LanmeRel.HelpDesk.Business.CustomerUser;
using gridColInfo = LanmeRel.Core.UI.GridTextColumn;
using gridColBool = LanmeRel.Core.UI.GridCheckBoxColumn;
using HelpDeskBaseFormWindow = LanmeRel.Core.UI.FormWindow;
using LoginForm = LanmeRel.HelpDesk.Client.UserCustomerControl;

namespace LanmeRel.HelpDesk.Forms.Lists
{
	public class UserGrid : GridBase<LoginCollection, Login>
	{
		private System.ComponentModel.IContainer components;

		public UserGrid(bool displayOnly, LoginCollection logins, Guid uid)
			: base(uid,  displayOnly, logins)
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
		/// The Pin column is narrower at 150, and the last column is a check box that receives the
		/// bool Disabled value from GetValues.
		/// </summary>
		protected override void DoCreateColumns()
		{
			Columns.Add(
				new gridColInfo(LanmeRel.HelpDesk.Resources.Texts.Customer,350));
			Columns.Add(
				new gridColInfo(LanmeRel.HelpDesk.Resources.Texts.Pin, 150));
			Columns.Add(
				new gridColInfo(LanmeRel.Core.Resources.CoreTexts.UserName,350));
			Columns.Add(
				new gridColBool(LanmeRel.Core.Resources.CoreTexts.AccountIsBlocked,150));
		}

		protected override object[] GetValues(Login persistentObject)
		{
			// A login with no Agreement gets an empty Pin cell, and Agreement.Pin is never read in
			// that case.
			string agreementPin = "";

			if (persistentObject.Agreement != null)
				agreementPin = persistentObject.Agreement.Pin.ToString();

			return	  new object[4]{
							persistentObject.Customer.Name,
							agreementPin,
							persistentObject.LoginName,
							persistentObject.Disabled};
		}

		protected override HelpDeskBaseFormWindow GetNewForm(Login persistentObject, bool displayOnly)
		{
			LoginForm f = new LoginForm(persistentObject, displayOnly);
			return new HelpDeskBaseFormWindow(f);
		}

		protected override Login GetNewBusinessObject()
		{
			return new Login(BusinessObjects.Application);
		}
	}
}
