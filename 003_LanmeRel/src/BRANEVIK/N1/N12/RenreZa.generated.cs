using BRANEVIK = N0;
namespace N0.N1.N12 {
    using System;
    using System.Collections.Generic;
    using BRANEVIK.N3.N5;
    using BRANEVIK.N3.N6;
    using BRANEVIK.N3.N6.N7;
    
    /// <summary>
    /// Application root: owns every cached list, the logged-in customer and the configuration, and
    /// routes refreshes, permissions and notifications.
    /// </summary>
    public class T237 : BRANEVIK.N3.N5.T32 {
          private T248 businessRelations;

          private T254 bankHolidays;

          private T242 serviceLevels;

          private T285 agreementGroups;

          private T232 localities;

          private T222 projectGroups;

          private T268 requestTypes;

          private T194 technologies;

          private T201 employees;

          private T239 customers;

          private T236 agreements;

          private T230 projects;

          private T272 installations;

          private T219 deliveredMessages;

          private T270 sentMessages;

          private T29 userEmployees;

          private T196 agents;

          private T245 serviceLevelTypeObjects;

          private T258 requestStateObjects;

          private T211 callingTypeObjects;

          private T198 userCustomer;

          private T220 configuration;
        
        /// <summary>
        /// The lists are only constructed here; none holds data until LoadCacheData or one of the
        /// single-list refresh methods fills it.
        /// </summary>
        public T237(BRANEVIK.N3.N6.N7.T113 applicationWorkplace) : 
                base(applicationWorkplace) {
            this.serviceLevelTypeObjects = new T245(this);
            this.requestStateObjects = new T258(this);
            this.callingTypeObjects = new T211(this);
            this.businessRelations = new T248(this);
            this.bankHolidays = new T254(this);
            this.serviceLevels = new T242(this);
            this.agreementGroups = new T285(this);
            this.localities = new T232(this);
            this.projectGroups = new T222(this);
            this.requestTypes = new T268(this);
            this.technologies = new T194(this);
            this.employees = new T201(this);
            this.customers = new T239(this);
            this.agreements = new T236(this);
            this.userEmployees = new T29(this);
            this.agents = new T196(this);
            this.projects = new T230(this);
            this.installations = new T272(this);
            this.deliveredMessages = new T219(this);
            this.sentMessages = new T270(this);
        }
        
        public override string ProductName {
            get {
                return "CP HELP DESK";
            }
        }
        
        /// <summary>
        /// Throws until M432 has set a customer, so code that runs before a customer logon must not
        /// read this.
        /// </summary>
        public T198 UserCustomer {
            get {
                if ((this.userCustomer == null)) {
                    throw new Exception(LanmeRel.Core.Resources.CoreTexts.UnauthorizedAccess);
                }
                return this.userCustomer;
            }
        }
        
        public T245 ServiceLevelTypeObjects {
            get {
                return this.serviceLevelTypeObjects;
            }
        }
        
        public T258 RequestStateObjects {
            get {
                return this.requestStateObjects;
            }
        }
        
        public T211 CallingTypeObjects {
            get {
                return this.callingTypeObjects;
            }
        }
        
        public T248 BusinessRelations {
            get {
                return this.businessRelations;
            }
        }
        
        public T254 BankHolidays {
            get {
                return this.bankHolidays;
            }
        }
        
        public T242 ServiceLevels {
            get {
                return this.serviceLevels;
            }
        }
        
        public T285 AgreementGroups {
            get {
                return this.agreementGroups;
            }
        }
        
        public T232 Localities {
            get {
                return this.localities;
            }
        }
        
        public T222 ProjectGroups {
            get {
                return this.projectGroups;
            }
        }
        
        public T268 RequestTypes {
            get {
                return this.requestTypes;
            }
        }
        
        public T194 Technologies {
            get {
                return this.technologies;
            }
        }
        
        public T201 Employees {
            get {
                return this.employees;
            }
        }
        
        public T239 Customers {
            get {
                return this.customers;
            }
        }
        
        public T236 Agreements {
            get {
                return this.agreements;
            }
        }
        
        public T29 UserEmployees {
            get {
                return this.userEmployees;
            }
        }
        
        public T196 Agents {
            get {
                return this.agents;
            }
        }
        
        public T230 Projects {
            get {
                return this.projects;
            }
        }
        
        public T272 Installations {
            get {
                return this.installations;
            }
        }
        
        public T219 DeliveredMessages {
            get {
                return this.deliveredMessages;
            }
        }
        
        public T270 SentMessages {
            get {
                return this.sentMessages;
            }
        }
        
        /// <summary>
        /// Stays null until LoadCacheData has run.
        /// </summary>
        public T220 Configuration {
            get {
                return this.configuration;
            }
        }
        
        public T183 HelpDeskApplicationServer {
            get {
                return ((T183)(this.ApplicationServer));
            }
        }
        
        /// <summary>
        /// Falls back to the login name for an account with no linked employee; the lookup reads
        /// the employees cache, so that list must be filled first.
        /// </summary>
        public string UserEmployeeName {
            get {
                if ((base.UserEmployee.IdEmployee != null)) {
                    return this.Employees.M68(base.UserEmployee.IdEmployee.Value).Name;
                }
                return base.UserEmployee.LoginName;
            }
        }
        
        /// <summary>
        /// Returns null for an account with no linked employee, so callers must handle null.
        /// </summary>
        public T200 LoggedEmployee {
            get {
                if ((base.UserEmployee.IdEmployee != null)) {
                    return this.Employees.M68(base.UserEmployee.IdEmployee.Value);
                }
                return null;
            }
        }
        
        /// <summary>
        /// The customer is loaded only when access is allowed; a denied result is returned with
        /// UserCustomer left unset.
        /// </summary>
        public T114 M431(string loginName, string password) {
            T114 authenticationResult = this.HelpDeskApplicationServer.LogonCustomer(loginName, password);
            if (authenticationResult.AccessAllowed) {
                this.M432(authenticationResult);
            }
            return authenticationResult;
        }
        
        /// <summary>
        /// IdUser.Value throws if the result carries no user id. The lookup uses a fresh T199
        /// rather than the cached customers list.
        /// </summary>
        public void M432(BRANEVIK.N3.N6.N7.T114 authenticationResult) {
            T199 customers = new T199(this);
            this.userCustomer = customers.M68(authenticationResult.IdUser.Value);
        }
        
        /// <summary>
        /// True when any role of the user shares at least one bit with accessType. Passing None (0)
        /// always gives false, and a combined mask such as Desktop | ManagerSection (5) passes if
        /// either bit is granted.
        /// </summary>
        public bool M433(T460 accessType) {
            foreach (T48 userRoleRelation in base.UserEmployee.Roles) {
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
            this.businessRelations.Fill();
            this.bankHolidays.Fill();
            this.serviceLevels.Fill();
            this.localities.Fill();
            this.projectGroups.Fill();
            this.agreementGroups.Fill();
            this.requestTypes.Fill();
            this.technologies.Fill();
            this.employees.Fill();
            this.customers.Fill();
            this.agreements.Fill();
            this.userEmployees.Fill();
            if (!this.M81()) {
                this.agents.Fill();
            }
            this.configuration = new T220(this);
        }
        
        public override System.Type TextsResourcesClass() {
            return typeof(LanmeRel.HelpDesk.Resources.Texts);
        }
        
        public void M434() {
            this.businessRelations.Fill();
        }
        
        public void M435() {
            this.bankHolidays.Fill();
        }
        
        public void M436() {
            this.serviceLevels.Fill();
        }
        
        public void M437() {
            this.agreementGroups.Fill();
        }
        
        public void M438() {
            this.localities.Fill();
        }
        
        public void M439() {
            this.projectGroups.Fill();
        }
        
        public void M440() {
            this.requestTypes.Fill();
        }
        
        public void M441() {
            this.technologies.Fill();
        }
        
        public void M442() {
            this.employees.Fill();
        }
        
        public void M443() {
            this.customers.Fill();
        }
        
        public void M444() {
            this.agreements.Fill();
        }
        
        public void M445() {
            this.userEmployees.Fill();
        }
        
        public void M446() {
            this.agents.Fill();
        }
        
        /// <summary>
        /// The last argument separates the generic new, edit and delete right (0) from a specific
        /// right (1). Request type T255 appears twice, once for each kind.
        /// </summary>
        public override List<T17> GetPermissionItems() {
            List<T17> items = new List<T17>();
            items.Add(new T17(this, typeof(T255), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T255), LanmeRel.HelpDesk.Resources.Texts.OpeningClosedRequest, 1));
            items.Add(new T17(this, typeof(T218), LanmeRel.HelpDesk.Resources.Texts.DeletingUnprocessedMessage, 1));
            items.Add(new T17(this, typeof(T200), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T238), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T235), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T271), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T229), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T273), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T231), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T247), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T241), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T221), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T193), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T253), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T284), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T267), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T35), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T28), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T198), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            items.Add(new T17(this, typeof(T195), LanmeRel.Core.Resources.CoreTexts.NewRecordEditingDeleting, 0));
            return items;
        }
        
        /// <summary>
        /// Notification failures are caught and dropped so they never interrupt the caller; the
        /// message is read but not used. The same pattern is used in the two methods below.
        /// </summary>
        public void M447(T214 escalation) {
            try {
                T278 notification = this.Configuration.ConfigurationAdministrator.NotificationTechnicianNewTask;
                notification.M520(escalation);
            } catch (Exception e) {
                string text = e.Message;
            }
        }
        
        public void M448(T255 request) {
            try {
                T276 notification = this.Configuration.ConfigurationAdministrator.NotificationCustomerOpenRequest;
                notification.M518(request);
            } catch (Exception e) {
                string text = e.Message;
            }
        }
        
        public void M449(T255 request) {
            try {
                T277 notification = this.Configuration.ConfigurationAdministrator.NotificationCustomerCloseRequest;
                notification.M519(request);
            } catch (Exception e) {
                string text = e.Message;
            }
        }
        
        public void M450(T255 request) {
        }
        
        /// <summary>
        /// Bit flags stored in a short and matched against Role.AccessType. New values must be
        /// distinct powers of two.
        /// </summary>
        [Flags()]
        public enum T460 : short {
            None = 0,
            
            Desktop = 1,
            
            TechnicianSection = 2,
            
            ManagerSection = 4,
        }
    }
}
