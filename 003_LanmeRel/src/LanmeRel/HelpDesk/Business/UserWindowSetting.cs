using PersistentObject = N0.N3.N5.PersistentObject;
using BusinessApplication = N0.N3.N5.BusinessApplication;
using TableRow = N0.N3.N6.DaoRow;
using TableDefinition = N0.N3.N6.MapTable;
using UserWindowSettingTable = LanmeRel.Core.Data.TableSettingMainWindowTableInfoBase;
using ValidationResult = N0.N3.N5.IValidation;
using SimpleValidationResult = N0.N3.N5.ValidationMessage;

namespace LanmeRel.HelpDesk.Business
{
	/// <summary>
	/// One user's main window layout: maximized state, size, position and navigation pane width.
	/// </summary>
	public class UserWindowSetting : PersistentObject
	{
		#region constructor ---------------------------------------------------------------------------

		public UserWindowSetting(BusinessApplication application) : base(application)
		{
			// A new setting is owned by the signed-in employee, so a signed-in user must exist
			// before one is created.
			M56("id_user", Application.UserEmployee.Id.Value);
		}

		/// <summary>
		/// A setting loaded from a stored row keeps that row's owner and is not reassigned to the
		/// current employee.
		/// </summary>
		internal UserWindowSetting(BusinessApplication application, TableRow row) : base(application, row)
		{
		}

		#endregion

		#region public override properties ------------------------------------------------------------

		public override string UniqueText
		{
			get { return ""; }
		}

		#endregion

		#region public properties ---------------------------------------------------------------------

		public bool IsMaximized
		{
			get	{ return M53("is_maximized"); }
			set	{ M56("is_maximized", value); }
		}
		public int Height
		{
			get	{ return M38("height"); }
			set	{ M56("height", value); }
		}
		public int Width
		{
			get	{ return M38("width"); }
			set	{ M56("width", value); }
		}
		public int LocationX
		{
			get	{ return M38("location_x"); }
			set	{ M56("location_x", value); }
		}
		public int LocationY
		{
			get	{ return M38("location_y"); }
			set	{ M56("location_y", value); }
		}
		public int NavigationPanelWidth
		{
			get	{ return M38("navigation_panel_width"); }
			set	{ M56("navigation_panel_width", value); }
		}

		#endregion

		#region public override functions -------------------------------------------------------------

		protected override TableDefinition GetTable()
		{
			return UserWindowSettingTable.Instance;
		}

		public override ValidationResult Validate()
		{
			// No field is checked, so any stored layout is accepted.
			return new SimpleValidationResult("");
		}
		#endregion
	}
}
