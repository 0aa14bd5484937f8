/*
 * Holds the help desk application's in-memory state: one cached list per business entity, the
 * logged-on customer and the configuration, all created against this application object.
 * Construction only builds empty lists. LoadCacheData fills most of them in a fixed order and then
 * builds the configuration, and each Refresh method refills a single list. Customer logon goes
 * through the application server and, when allowed, loads the customer user. Employee identity and
 * role checks read the base class's UserEmployee together with the employees cache. Permission
 * items and three notification entry points complete the calls that other code makes against this
 * root, and the notifications depend on the configuration and swallow their own errors.
 */
namespace LanmeRel.HelpDesk.Business {
    using System;
    using System.Collections.Generic;
    using LanmeRel.Core.Business;
    using LanmeRel.Core.Data;
    using LanmeRel.Core.Data.Remoting;
    using LanmeRel.Framework.Business;
    
    /// <summary>
    /// Application root: owns every cached list, the logged-in customer and the configuration, and
    /// routes refreshes, permissions and notifications.
    /// </summary>
    public class HelpDeskApplication : Core.Business.BusinessApplication {
          /// <summary>
          /// Every list field is assigned once in the constructor and never reassigned, so a
          /// reference taken from a property stays the same object across later Fill calls.
          /// </summary>
          private BusinessRelations businessRelations;

          private BankHolidays bankHolidays;

          private ServiceLevelCollection serviceLevels;

          private AgreementGroupDataCollection agreementGroups;

          private Localities localities;

          private ProjectGroups projectGroups;

          private RequestTypeCollection requestTypes;

          private TechnologyCollection technologies;

          private Employees employees;

          private Customers customers;

          private Agreements agreements;

          /// <summary>
          /// Projects, installations, delivered messages and sent messages are created in the
          /// constructor, but neither LoadCacheData nor any Refresh method here fills them.
          /// </summary>
          private Projects projects;

          private Installations installations;

          private DeliveredMessages deliveredMessages;

          private SentMessages sentMessages;

          private EmployeeUsers userEmployees;

          private Agents agents;

          /// <summary>
          /// The three object lists are likewise constructed but never filled by LoadCacheData, and
          /// no Refresh method exists for them.
          /// </summary>
          private ServiceLevelTypes serviceLevelTypeObjects;

          private RequestStateObjects requestStateObjects;

          private CallTypeObjects callingTypeObjects;

          /// <summary>
          /// Set only by LoadUserCustomer and never cleared here. A later denied LogonCustomer
          /// therefore leaves an earlier customer in place.
          /// </summary>
          private CustomerUser userCustomer;

          /// <summary>
          /// Replaced by a new instance on each LoadCacheData call, and read by the notification
          /// methods through Configuration.
          /// </summary>
          private HelpDeskConfiguration configuration;
        
        /// <summary>
        /// The lists are only constructed here; none holds data until LoadCacheData or one of the
        /// single-list refresh methods fills it.
        /// </summary>
        public HelpDeskApplication(Core.Data.Remoting.T113 applicationWorkplace) : 
                base(applicationWorkplace) {
            this.serviceLevelTypeObjects = new ServiceLevelTypes(this);
            this.requestStateObjects = new RequestStateObjects(this);
            this.callingTypeObjects = new CallTypeObjects(this);
            this.businessRelations = new BusinessRelations(this);
            this.bankHolidays = new BankHolidays(this);
            this.serviceLevels = new ServiceLevelCollection(this);
            this.agreementGroups = new AgreementGroupDataCollection(this);
            this.localities = new Localities(this);
            this.projectGroups = new ProjectGroups(this);
            this.requestTypes = new RequestTypeCollection(this);
            this.technologies = new TechnologyCollection(this);
            this.employees = new Employees(this);
            this.customers = new Customers(this);
            this.agreements = new Agreements(this);
            this.userEmployees = new EmployeeUsers(this);
            this.agents = new Agents(this);
            this.projects = new Projects(this);
            this.installations = new Installations(this);
            this.deliveredMessages = new DeliveredMessages(this);
            this.sentMessages = new SentMessages(this);
        }
        
        public override string ProductName {
            get {
                // Fixed product name returned for this application, independent of any loaded
                // data.
                return "CP HELP DESK";
            }
        }
        
        /// <summary>
        /// Throws until LoadUserCustomer has set a customer, so code that runs before a customer logon must not
        /// read this.
        /// </summary>
        public CustomerUser UserCustomer {
            get {
                // A null field means no customer has been loaded by LogonCustomer or
                // LoadUserCustomer. The exception text is the shared unauthorized-access resource.
                if ((this.userCustomer == null)) {
                    throw new Exception(LanmeRel.Core.Resources.CoreTexts.UnauthorizedAccess);
                }
                return this.userCustomer;
            }
        }
        
        public ServiceLevelTypes ServiceLevelTypeObjects {
            get {
                return this.serviceLevelTypeObjects;
            }
        }
        
        public RequestStateObjects RequestStateObjects {
            get {
                return this.requestStateObjects;
            }
        }
        
        public CallTypeObjects CallingTypeObjects {
            get {
                return this.callingTypeObjects;
            }
        }
        
        public BusinessRelations BusinessRelations {
            get {
                return this.businessRelations;
            }
        }
        
        public BankHolidays BankHolidays {
            get {
                return this.bankHolidays;
            }
        }
        
        public ServiceLevelCollection ServiceLevels {
            get {
                return this.serviceLevels;
            }
        }
        
        public AgreementGroupDataCollection AgreementGroups {
            get {
                return this.agreementGroups;
            }
        }
        
        public Localities Localities {
            get {
                return this.localities;
            }
        }
        
        public ProjectGroups ProjectGroups {
            get {
                return this.projectGroups;
            }
        }
        
        public RequestTypeCollection RequestTypes {
            get {
                return this.requestTypes;
            }
        }
        
        public TechnologyCollection Technologies {
            get {
                return this.technologies;
            }
        }
        
        public Employees Employees {
            get {
                return this.employees;
            }
        }
        
        public Customers Customers {
            get {
                return this.customers;
            }
        }
        
        public Agreements Agreements {
            get {
                return this.agreements;
            }
        }
        
        public EmployeeUsers UserEmployees {
            get {
                return this.userEmployees;
            }
        }
        
        public Agents Agents {
            get {
                return this.agents;
            }
        }
        
        public Projects Projects {
            get {
                return this.projects;
            }
        }
        
        public Installations Installations {
            get {
                return this.installations;
            }
        }
        
        public DeliveredMessages DeliveredMessages {
            get {
                return this.deliveredMessages;
            }
        }
        
        public SentMessages SentMessages {
            get {
                return this.sentMessages;
            }
        }
        
        /// <summary>
        /// Stays null until LoadCacheData has run.
        /// </summary>
        public HelpDeskConfiguration Configuration {
            get {
                return this.configuration;
            }
        }
        
        public IHelpDeskApplicationServer HelpDeskApplicationServer {
            get {
                // A plain cast: if the base ApplicationServer does not implement
                // IHelpDeskApplicationServer, this throws InvalidCastException on every read.
                return ((IHelpDeskApplicationServer)(this.ApplicationServer));
            }
        }
        
        /// <summary>
        /// Falls back to the login name for an account with no linked employee; the lookup reads
        /// the employees cache, so that list must be filled first.
        /// </summary>
        public string UserEmployeeName {
            get {
                // IdEmployee is a nullable id. Having a value selects the employee's name from the
                // cache; otherwise the account's login name is used.
                if ((base.UserEmployee.IdEmployee != null)) {
                    return this.Employees.GetById(base.UserEmployee.IdEmployee.Value).Name;
                }
                return base.UserEmployee.LoginName;
            }
        }
        
        /// <summary>
        /// Returns null for an account with no linked employee, so callers must handle null.
        /// </summary>
        public Employee LoggedEmployee {
            get {
                // Same nullable check as UserEmployeeName, but the no-employee case yields null
                // instead of a fallback value.
                if ((base.UserEmployee.IdEmployee != null)) {
                    return this.Employees.GetById(base.UserEmployee.IdEmployee.Value);
                }
                return null;
            }
        }
        
        /// <summary>
        /// The customer is loaded only when access is allowed; a denied result is returned with
        /// UserCustomer left unset.
        /// </summary>
        public AuthenticationResult LogonCustomer(string loginName, string password) {
            // The server decides access. The result object goes back to the caller unchanged,
            // whether access was allowed or denied.
            AuthenticationResult authenticationResult = this.HelpDeskApplicationServer.LogonCustomer(loginName, password);
            if (authenticationResult.AccessAllowed) {
                // Runs only on an allowed result, so IdUser is read only after the server has
                // accepted the login.
                this.LoadUserCustomer(authenticationResult);
            }
            return authenticationResult;
        }
        
        /// <summary>
        /// IdUser.Value throws if the result carries no user id. The lookup uses a fresh CustomerUsers
        /// rather than the cached customers list.
        /// </summary>
        public void LoadUserCustomer(Core.Data.Remoting.AuthenticationResult authenticationResult) {
            CustomerUsers customers = new CustomerUsers(this);
            // Overwrites any customer loaded earlier, so a second successful logon switches
            // UserCustomer to the new user.
            this.userCustomer = customers.GetById(authenticationResult.IdUser.Value);
        }
        
        /// <summary>
        /// True when any role of the user shares at least one bit with accessType. Passing None (0)
        /// always gives false, and a combined mask such as Desktop | ManagerSection (5) passes if
        /// either bit is granted.
        /// </summary>
        public bool HasRoleAccess(RoleAccessType accessType) {
            // Roles are checked in order, and the first overlapping role returns true. With no
            // roles the loop is skipped and the answer is false. Example: a role with AccessType 6
            // (TechnicianSection | ManagerSection) asked for Desktop gives 6 & 1 = 0, so the loop
            // moves on. Asked for ManagerSection it gives 6 & 4 = 4 and returns true.
            foreach (UserRole userRoleRelation in base.UserEmployee.Roles) {
                if (((userRoleRelation.Role.AccessType & ((short)(accessType))) 
                            != 0)) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Fills the reference lists before agreements, and employees and customers before
        /// agreements. Agents load only when M81 is false. The configuration is created last, after
        /// all fills.
        /// </summary>
        public override void LoadCacheData() {
            // The fills run in sequence with no try/catch. An exception from any list stops the
            // remaining fills, and the configuration is then not rebuilt, so Configuration keeps
            // its previous value.
            this.businessRelations.Fill();
            this.bankHolidays.Fill();
            this.serviceLevels.Fill();
            this.localities.Fill();
            this.projectGroups.Fill();
            this.agreementGroups.Fill();
            this.requestTypes.Fill();
            this.technologies.Fill();
            this.employees.Fill();
            // Customers overrides Fill(IDataFilter) to refresh customers on the server first,
            // reload locally, and then rethrow any server failure. If this call reaches that
            // override, a server error ends the sequence here with customers refilled but
            // agreements and later lists not.
            this.customers.Fill();
            this.agreements.Fill();
            this.userEmployees.Fill();
            // Agents are filled only when M81 returns false. Otherwise the agents list keeps
            // whatever it held, and RefreshAgents can still fill it directly.
            if (!this.M81()) {
                this.agents.Fill();
            }
            // Created only after every earlier fill has returned without an exception, and each
            // call replaces the previous instance.
            this.configuration = new HelpDeskConfiguration(this);
        }
        
        public override System.Type TextsResourcesClass() {
            return typeof(LanmeRel.HelpDesk.Resources.Texts);
        }
        
        /// <summary>
        /// Each Refresh method refills exactly one list and nothing else. Dependent lists, such as
        /// agreements after a change to employees or customers, are not refilled with it.
        /// </summary>
        public void RefreshBusinessRelations() {
            this.businessRelations.Fill();
        }
        
        public void RefreshBankHolidays() {
            this.bankHolidays.Fill();
        }
        
        public void RefreshServiceLevels() {
            this.serviceLevels.Fill();
        }
        
        public void RefreshAgreementGroups() {
            this.agreementGroups.Fill();
        }
        
        public void RefreshLocalities() {
            this.localities.Fill();
        }
        
        public void RefreshProjectGroups() {
            this.projectGroups.Fill();
        }
        
        public void RefreshRequestTypes() {
            this.requestTypes.Fill();
        }
        
        public void RefreshTechnologies() {
            this.technologies.Fill();
        }
        
        public void RefreshEmployees() {
            this.employees.Fill();
        }
        
        public void RefreshCustomers() {
            // Uses the same Fill call on the customers list as LoadCacheData, so any server
            // refresh behavior of that list applies here too.
            this.customers.Fill();
        }
        
        public void RefreshAgreements() {
            this.agreements.Fill();
        }
        
        public void RefreshUserEmployees() {
            this.userEmployees.Fill();
        }
        
        public void RefreshAgents() {
            this.agents.Fill();
        }
        
        /// <summary>
        /// The last argument separates the generic new, edit and delete right (0) from a specific
        /// right (1). Request type Request appears twice, once for each kind.
        /// </summary>
        public override List<PermissionItem> GetPermissionItems() {
            // A new list is built on every call, so callers may change it without affecting later
            // calls. Twenty-one items are added in the order shown, and DeliveredMessage gets only
            // the specific right 1, with no generic new, edit and delete entry.
            List<PermissionItem> items = new List<PermissionItem>();
            items.Add(new PermissionItem(this, typeof(Request), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(Request), LanmeRel.HelpDesk.Resources.Texts.OpeningClosedRequest, 1));
            items.Add(new PermissionItem(this, typeof(DeliveredMessage), LanmeRel.HelpDesk.Resources.Texts.DeletingUnprocessedMessage, 1));
            items.Add(new PermissionItem(this, typeof(Employee), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(Customer), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(Agreement), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(Installation), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(Project), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(EmergencyService), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(Locality), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(BusinessRelation), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(ServiceLevel), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(ProjectGroupBinding), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(Technology), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(BankHoliday), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(AgreementGroup), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(RequestType), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(Role), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(EmployeeUser), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(CustomerUser), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            items.Add(new PermissionItem(this, typeof(Agent), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, Permission.NewEditDeletePermissionActionItemId));
            return items;
        }
        
        /// <summary>
        /// Notification failures are caught and dropped so they never interrupt the caller. The same
        /// pattern is used in the two methods below.
        /// </summary>
        public void NotifyTechnicianNewTask(Escalation escalation) {
            // Configuration is null before LoadCacheData, so reading ConfigurationAdministrator
            // throws at that point and the notification is silently skipped. Errors raised by the
            // notification object itself are dropped the same way.
            try {
                NotificationTechnicianNewTask notification = this.Configuration.ConfigurationAdministrator.NotificationTechnicianNewTask;
                notification.RequestEscalationChanged(escalation);
            } catch (Exception) {
            }
        }
        
        public void NotifyRequestCreated(Request request) {
            try {
                // The customer-facing open-request notification is taken from the configuration
                // each time, so a reload of the cache is picked up on the next call.
                NotificationCustomerOpenRequest notification = this.Configuration.ConfigurationAdministrator.NotificationCustomerOpenRequest;
                notification.RequestIsCreated(request);
            } catch (Exception) {
            }
        }
        
        public void NotifyRequestClosedChanged(Request request) {
            try {
                // Same lookup-then-call shape as the other two notifications, and it has the same
                // silent no-op before the configuration exists.
                NotificationCustomerCloseRequest notification = this.Configuration.ConfigurationAdministrator.NotificationCustomerCloseRequest;
                notification.RequestClosedChanged(request);
            } catch (Exception) {
            }
        }
        
        public void M450(Request request) {
        }
        
        /// <summary>
        /// Bit flags stored in a short and matched against Role.AccessType. New values must be
        /// distinct powers of two.
        /// </summary>
        [Flags()]
        public enum RoleAccessType : short {
            None = 0,
            
            Desktop = 1,
            
            TechnicianSection = 2,
            
            /// <summary>
            /// HasRoleAccess casts the value to short before masking, so new flags must also fit
            /// within short's range.
            /// </summary>
            ManagerSection = 4,
        }
    }
}
