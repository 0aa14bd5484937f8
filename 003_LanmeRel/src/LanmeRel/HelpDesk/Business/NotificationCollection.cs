/*
 * Loads the notification settings table once and gives that one in-memory list to six notification
 * setting objects, which the properties expose. The constructor creates the list, fills it and
 * then builds the six settings. Save writes only the shared list back and calls nothing on the six
 * objects. A change made through one setting object lands in the same list the other five use.
 */
using LanmeRel.Core.Data;
using LanmeRel.Core.Business;
using LanmeRel.HelpDesk.Data;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Business
{
	/// <summary>
	/// The six notification settings share one item list loaded once in the constructor. Saving the
	/// list saves all of them together.
	/// </summary>
	public class NotificationCollection : Core.Business.BusinessObject
	{
		#region Fields

		/// <summary>
		/// There is one instance for this object's lifetime, and the constructor never replaces it.
		/// It is created and filled once, then passed to all six settings.
		/// </summary>
		Core.Business.TableSettingsCollection items;
		NotificationCustomerOpenRequest notificationCustomerOpenRequest;
		NotificationCustomerCloseRequest notificationCustomerCloseRequest;
		NotificationTechnicianNewTask notificationTechnicianNewTask;
		NotificationTechnicianExecutoryRequest notificationTechnicianExecutoryRequest;
		NotificationChiefExecutoryRequest notificationChiefExecutoryRequest;
		NotificationProjectManagerExecutoryRequest notificationProjectManagerExecutoryRequest;

		#endregion

		#region Constructors

		public NotificationCollection(HelpDesk.Business.HelpDeskApplication application)
			: base(application)
		{
			// Must be filled before the settings are built, because each reads from it.
			items = new Core.Business.TableSettingsCollection(application);
			items.Fill();

			// Each setting gets the same items reference rather than a copy of its own. Several
			// settings editing one list means a single items.Save covers all of them.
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

		/// <summary>
		/// This saves only the shared list; none of the six setting objects is saved one by one. An
		/// edit that a setting keeps outside items would not be written by this call.
		/// </summary>
		public override void Save()
		{
			items.Save();
		}

		#endregion
	}
}
