using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using N0.N3.N9;
using LoginCollection = N0.N1.N12.CustomerUsers;
using Login = N0.N1.N12.CustomerUser;
using gridColInfo = N0.N3.N9.GridTextColumn;
using gridColBool = N0.N3.N9.GridCheckBoxColumn;
using HelpDeskBaseFormWindow = N0.N3.N9.FormWindow;
using LoginForm = LanmeRel.HelpDesk.Client.UserCustomerControl;

namespace N0.N1.N14.N15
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
			// A login without an agreement shows an empty PIN cell instead of failing on
			// Agreement.Pin.
			string agreementPin = "";

			if (persistentObject.Agreement != null)
				agreementPin = persistentObject.Agreement.Pin.ToString();

			// Values must follow the column order in DoCreateColumns. Disabled fills the
			// gridColBool account-blocked column, so it is passed as is, not converted to text.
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
