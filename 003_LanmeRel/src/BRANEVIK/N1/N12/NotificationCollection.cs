using N0.N3.N6;
using N0.N3.N5;
using N0.N1.N13;
using N0.N1.N12;

namespace N0.N1.N12
{
	/// <summary>
	/// The six notification settings share one item list loaded once in the constructor. Saving the
	/// list saves all of them together.
	/// </summary>
	public class T188 : N3.N5.T18
	{
		#region Fields

		N3.N5.T34 items;
		T276 notificationCustomerOpenRequest;
		T277 notificationCustomerCloseRequest;
		T278 notificationTechnicianNewTask;
		T279 notificationTechnicianExecutoryRequest;
		T280 notificationChiefExecutoryRequest;
		T281 notificationProjectManagerExecutoryRequest;

		#endregion

		#region Constructors

		public T188(N1.N12.T237 application)
			: base(application)
		{
			// Must be filled before the settings are built, because each reads from it.
			items = new N3.N5.T34(application);
			items.Fill();

			notificationCustomerOpenRequest = new T276(application, items);
			notificationCustomerCloseRequest = new T277(application, items);
			notificationTechnicianNewTask = new T278(application, items);
			notificationTechnicianExecutoryRequest = new T279(application, items);
			notificationChiefExecutoryRequest = new T280(application, items);
			notificationProjectManagerExecutoryRequest = new T281(application, items);
		}

		#endregion

		#region Public Properties

		public override string UniqueText
		{
			get { return ""; }
		}

		public T276 NotificationCustomerOpenRequest
		{
			get { return notificationCustomerOpenRequest; }
		}

		public T277 NotificationCustomerCloseRequest
		{
			get { return notificationCustomerCloseRequest; }
		}

		public T278 NotificationTechnicianNewTask
		{
			get { return notificationTechnicianNewTask; }
		}

		public T279 NotificationTechnicianExecutoryRequest
		{
			get { return notificationTechnicianExecutoryRequest; }
		}

		public T280 NotificationChiefExecutoryRequest
		{
			get { return notificationChiefExecutoryRequest; }
		}

		public T281 NotificationProjectManagerExecutoryRequest
		{
			get { return notificationProjectManagerExecutoryRequest; }
		}

		#endregion

		#region Public Methods

		public override void Save()
		{
			items.Save();
		}

		#endregion
	}
}
