/*
 * Stores one user's main-window layout as a persisted record: maximized state, size, screen
 * position and navigation panel width. Each property reads or writes a named column through the
 * base class's GetBool, GetInt and SetValue. GetTable tells the base class which table those
 * columns belong to. A new record is bound to the current user's employee id, while a record built
 * from a row takes its values from that row.
 */
using PersistentObject = LanmeRel.Core.Business.PersistentObject;
using BusinessApplication = LanmeRel.Core.Business.BusinessApplication;
using TableRow = LanmeRel.Core.Data.DaoRow;
using TableDefinition = LanmeRel.Core.Data.MapTable;
using UserWindowSettingTable = LanmeRel.Core.Data.TableSettingMainWindowTableInfoBase;
using ValidationResult = LanmeRel.Core.Business.IValidation;
using SimpleValidationResult = LanmeRel.Core.Business.ValidationMessage;

namespace LanmeRel.HelpDesk.Business
{
	public class UserWindowSetting : PersistentObject
	{
		#region constructor ---------------------------------------------------------------------------

		public UserWindowSetting(BusinessApplication application) : base(application)
		{
			// Reads Application.UserEmployee.Id.Value, so a current employee with an id must exist
			// before a new setting is created.
			SetValue("id_user", Application.UserEmployee.Id.Value);
		}

		internal UserWindowSetting(BusinessApplication application, TableRow row) : base(application, row)
		{
		}

		#endregion

		#region public override properties ------------------------------------------------------------

		public override string UniqueText
		{
			// Returns an empty string instead of text identifying the record.
			get { return ""; }
		}

		#endregion

		#region public properties ---------------------------------------------------------------------

		public bool IsMaximized
		{
			get	{ return GetBool("is_maximized"); }
			set	{ SetValue("is_maximized", value); }
		}
		public int Height
		{
			get	{ return GetInt("height"); }
			set	{ SetValue("height", value); }
		}
		public int Width
		{
			get	{ return GetInt("width"); }
			set	{ SetValue("width", value); }
		}
		public int LocationX
		{
			get	{ return GetInt("location_x"); }
			set	{ SetValue("location_x", value); }
		}
		public int LocationY
		{
			get	{ return GetInt("location_y"); }
			set	{ SetValue("location_y", value); }
		}
		public int NavigationPanelWidth
		{
			get	{ return GetInt("navigation_panel_width"); }
			set	{ SetValue("navigation_panel_width", value); }
		}

		#endregion

		#region public override functions -------------------------------------------------------------

		protected override TableDefinition GetTable()
		{
			// Every instance maps to the same shared table definition.
			return UserWindowSettingTable.Instance;
		}

		public override ValidationResult Validate()
		{
			// Builds a message with empty text and checks none of the field values.
			return new SimpleValidationResult("");
		}
		#endregion
	}
}
