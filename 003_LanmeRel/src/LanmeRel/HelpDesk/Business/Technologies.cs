/*
 * Wraps technology rows as business objects: the base collection reads rows from the table that
 * GetTable returns and turns each one into a Technology through GetNewPersistentObject.
 */
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Business
{
	/// <summary>
	/// Plain list of technologies read from their table.
	/// </summary>
	[BusinessType("Technologies", "0d995d28-acff-43f0-90a6-4455d997651d")]
	public class TechnologyCollection : Core.Business.PersistentObjects<Technology>
	{
		#region Constructors

		public TechnologyCollection(Core.Business.BusinessApplication application)
			: base(application)
		{
		}

		#endregion

		#region Protected Methods

		protected override Technology GetNewPersistentObject(Core.Data.DaoRow row)
		{
			// Each row becomes a Technology tied to this collection's application.
			return new Technology(Application, row);
		}

		protected override Core.Data.MapTable GetTable()
		{
			return THdTechnology.Instance;
		}

		#endregion
	}
}
