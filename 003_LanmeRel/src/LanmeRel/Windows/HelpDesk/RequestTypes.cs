/*
 * Shows request types in a three-column grid over a RequestTypeCollection. The columns are a name
 * plus two check-box columns for the delivered-message and system flags. A row opens
 * RequestTypeControl in a FormWindow, and new request types are created with
 * BusinessObjects.Application.
 */
using System;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using RenreZa.Controls;
using System.Data.SqlClient;
using System.Windows.Forms;

using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.Windows.HelpDesk
{
	/// <summary>
	/// Summary description for RequestTypes.
	/// </summary>
	public class RequestTypes : GridBase<RequestTypeCollection, RequestType>
	{
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
		public RequestTypes(bool displayOnly, RequestTypeCollection requestTypes, Guid uid) : base(uid, displayOnly, requestTypes)
		{
            components = new System.ComponentModel.Container();
		}
		#endregion

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit dispose; the call is always
			// passed on to the base.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
        protected override void DoCreateColumns()
		{
            this.Columns.Add(new GridTextColumn(CoreTexts.Name,              350));
            // The check-box columns hold the flags that GetValues returns second and third; their
            // widths of 120 and 90 are narrower than the 350 name column.
            this.Columns.Add(new GridCheckBoxColumn(Texts.DeliveredMessage,120));
            this.Columns.Add(new GridCheckBoxColumn(CoreTexts.IsSystem,    90));
        }
        
        protected override object[] GetValues(RequestType persistentObject)
		{
            // Name, IsDeliveredMessage, IsSystem: one entry per column, in the order
            // DoCreateColumns adds them.
            return new object[] {persistentObject.Name,
                persistentObject.IsDeliveredMessage,
                persistentObject.IsSystem};
		}
        
        protected override FormWindow GetNewForm(RequestType persistentObject, bool displayOnly)
		{
            return new FormWindow(new RequestTypeControl(persistentObject, displayOnly));
        }

        protected override RequestType GetNewBusinessObject()
		{
            return new RequestType(BusinessObjects.Application);
        }
	}
}
