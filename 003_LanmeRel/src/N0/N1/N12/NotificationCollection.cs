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
	public class NotificationCollection : N3.N5.BusinessObject
	{
		#region Fields

		N3.N5.TableSettingsCollection items;
		NotificationCustomerOpenRequest notificationCustomerOpenRequest;
		NotificationCustomerCloseRequest notificationCustomerCloseRequest;
		NotificationTechnicianNewTask notificationTechnicianNewTask;
		NotificationTechnicianExecutoryRequest notificationTechnicianExecutoryRequest;
		NotificationChiefExecutoryRequest notificationChiefExecutoryRequest;
		NotificationProjectManagerExecutoryRequest notificationProjectManagerExecutoryRequest;

		#endregion

		#region Constructors

		public NotificationCollection(N1.N12.HelpDeskApplication application)
			: base(application)
		{
			// Must be filled before the settings are built, because each reads from it.
			items = new N3.N5.TableSettingsCollection(application);
			items.Fill();

			notificationCustomerOpenRequest = new NotificationCustomerOpenRequest(application, items);
			notificationCustomerCloseRequest = new NotificationCustomerCloseRequest(application, items);
			notificationTechnicianNewTask = new NotificationTechnicianNewTask(application, items);
			notificationTechnicianExecutoryRequest = new NotificationTechnicianExecutoryRequest(application, items);
			notificationChiefExecutoryRequest = new NotificationChiefExecutoryRequest(application, items);
			notificationProjectManagerExecutoryRequest = new NotificationProjectManagerExecutoryRequest(application, items);
		}

		#endregion

		#region Public Properties

		public override string UniqueText
		{
			get { return ""; }
		}

		public NotificationCustomerOpenRequest NotificationCustomerOpenRequest
		{
			get { return notificationCustomerOpenRequest; }
		}

		public NotificationCustomerCloseRequest NotificationCustomerCloseRequest
		{
			get { return notificationCustomerCloseRequest; }
		}

		public NotificationTechnicianNewTask NotificationTechnicianNewTask
		{
			get { return notificationTechnicianNewTask; }
		}

		public NotificationTechnicianExecutoryRequest NotificationTechnicianExecutoryRequest
		{
			get { return notificationTechnicianExecutoryRequest; }
		}

		public NotificationChiefExecutoryRequest NotificationChiefExecutoryRequest
		{
			get { return notificationChiefExecutoryRequest; }
		}

		public NotificationProjectManagerExecutoryRequest NotificationProjectManagerExecutoryRequest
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
