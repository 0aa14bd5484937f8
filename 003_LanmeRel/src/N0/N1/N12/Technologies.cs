using THdTechnology = LanmeRel.HelpDesk.Data.THdTechnology;
using N0.N3.N5;
using N0.N3.N6;
using N0.N1.N13;
using N0.N1.N12;

namespace N0.N1.N12
{
	/// <summary>
	/// Plain list of technologies read from their table.
	/// </summary>
	[BusinessType("Technologies", "0d995d28-acff-43f0-90a6-4455d997651d")]
	public class TechnologyCollection : N3.N5.PersistentObjects<Technology>
	{
		#region Constructors

		public TechnologyCollection(N3.N5.BusinessApplication application)
			: base(application)
		{
		}

		#endregion

		#region Protected Methods

		protected override Technology GetNewPersistentObject(N3.N6.DaoRow row)
		{
			return new Technology(Application, row);
		}

		protected override N3.N6.MapTable GetTable()
		{
			return THdTechnology.Instance;
		}

		#endregion
	}
}
