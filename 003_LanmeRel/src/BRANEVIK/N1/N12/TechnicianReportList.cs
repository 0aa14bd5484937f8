/*
 * Loads rows of the T307 map table into a list rather than a dictionary. Each DaoRow is wrapped in
 * a T179 bound to the same application.
 */
using BRANEVIK.N3.N6;
using BRANEVIK.N1.N13;
using BRANEVIK.N1.N17;
using BRANEVIK.N3.N6.N7;
using BRANEVIK.N3;
using BRANEVIK.N3.N5;

namespace BRANEVIK.N1.N12
{
	public class TechnicianReportList : N3.N5.PersistentObjects<T179>
	{
		public TechnicianReportList(N3.N5.BusinessApplication application)
			: base(application)
		{
			IsDictionary = false;
		}

		protected override T179 GetNewPersistentObject(N3.N6.DaoRow row)
		{
			return new T179(Application, row);
		}

		protected override N3.N6.MapTable GetTable()
		{
			return N1.N13.T307.Instance;
		}
	}
}
