/*
 * Exposes named strings from the embedded resource set "LanmeRel.HelpDesk.Resources.Texts" as
 * static read-only properties, so callers write Texts.Customer instead of passing key strings
 * around. Every getter reads the shared ResourceManager property and passes the shared culture
 * field. That property builds one manager on first use and keeps it in a static field, so a value
 * assigned to Culture changes the language of every later read from any caller. Nothing is cached
 * per string, so each read does a fresh lookup. Two methods at the end insert one argument into
 * the two file-related templates and format with the same culture.
 */
namespace LanmeRel.HelpDesk.Resources
{
    using System;
    
    
    /// <summary>
    ///   Wraps strings from a resource file.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.0")]
    public sealed class Texts
    {
        
        /// <summary>
        /// Null until the ResourceManager getter first runs, then holds the one manager that every
        /// lookup uses. Only that getter assigns it, so other code in this class should read the
        /// property, not the field, or it may see null before the first lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        /// Null by default. ResourceManager.GetString treats a null culture as the calling thread's
        /// CurrentUICulture, so until Culture is assigned each lookup follows the UI culture of
        /// whichever thread reads the property. The field is static, so one assignment applies
        /// process-wide.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        /// <summary>
        /// A private constructor with no body keeps callers from creating instances. Together with
        /// the sealed class and all-static members, this makes Texts usable only through its static
        /// lookups.
        /// </summary>
        private Texts()
        {
        }
        
        /// <summary>
        /// These attributes only hide the property from default code-completion lists and silence
        /// the analyzer rule about uncalled private code. They have no effect at run time.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            // Builds the manager lazily, so no resource work happens until the first string is
            // requested.
            get
            {
                // Compares references directly, so no overloaded equality operator can change the
                // outcome of the null test.
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    // The base name must match the namespace-qualified name of the embedded
                    // .resources manifest resource in the assembly that holds Texts.
                    // Culture-specific satellite assemblies are located relative to that same
                    // assembly. The constructor does not probe for the resource, so a moved or
                    // renamed resource file shows up later, when a lookup throws
                    // MissingManifestResourceException, not here.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanmeRel.HelpDesk.Resources.Texts", typeof(Texts).Assembly);
                    // Kept so later reads skip construction. The manager keeps its own cache of
                    // loaded resource sets, so repeated lookups do not reload the resource data.
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        /// The same attributes as on ResourceManager: they hide the property from code completion
        /// and quiet the analyzer, with no run-time effect.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                // Returns only what was last assigned, which is null if nothing was. It does not
                // report the culture that lookups actually fall back to.
                return _resourceCulture;
            }
            set
            {
                // Accepts any value without checks. Assigning null returns lookups to following
                // CurrentUICulture. The change applies from the next property read, because every
                // getter reads the field at call time. Strings already handed out keep their old
                // language. If the chosen culture lacks a key, the manager walks the parent
                // cultures down to the neutral resources. For example, a lookup under fr-CA tries
                // fr-CA, then fr, then the neutral set.
                _resourceCulture = value;
            }
        }
        
        /// <summary>
        /// First of the plain getters, all of which follow one pattern: fetch a key through the
        /// shared manager under the shared culture. If a key is missing from every culture in the
        /// fallback chain, GetString returns null, so callers can receive null from any of these
        /// properties.
        /// </summary>
        public static string Address
        {
            get {
                // The key is a string literal that merely equals the property name. Renaming the
                // property leaves the key unchanged. Editing the literal without a matching
                // resource entry silently yields null instead of a compile error.
                return ResourceManager.GetString("Address", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The manager's IgnoreCase stays at its default of false, so this key must match the
        /// resource entry's casing exactly. A resource named "administration" would not be found
        /// here.
        /// </summary>
        public static string Administration {
            get {
                return ResourceManager.GetString("Administration", _resourceCulture);
            }
        }
        
        public static string Administrator {
            get {
                return ResourceManager.GetString("Administrator", _resourceCulture);
            }
        }
        
        public static string Agent {
            get {
                return ResourceManager.GetString("Agent", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Singular and plural forms are separate resource entries. This class does no pluralizing,
        /// so each translation must supply both forms itself.
        /// </summary>
        public static string Agents
        {
            get {
                return ResourceManager.GetString("Agents", _resourceCulture);
            }
        }
        
        public static string Agreement
        {
            get {
                return ResourceManager.GetString("Agreement", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Compound keys like this are independent entries, not built by joining the "Agreement"
        /// and "Contact" texts. Editing one entry never changes the other.
        /// </summary>
        public static string AgreementContact {
            get {
                return ResourceManager.GetString("AgreementContact", _resourceCulture);
            }
        }
        
        public static string AgreementContacts {
            get {
                return ResourceManager.GetString("AgreementContacts", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the label text is fetched here. The class neither stores nor checks any date value.
        /// </summary>
        public static string AgreementExpireDate {
            get {
                return ResourceManager.GetString("AgreementExpireDate", _resourceCulture);
            }
        }
        
        public static string AgreementGroup {
            get {
                return ResourceManager.GetString("AgreementGroup", _resourceCulture);
            }
        }
        
        public static string AgreementGroups {
            get {
                return ResourceManager.GetString("AgreementGroups", _resourceCulture);
            }
        }
        
        public static string Agreements {
            get {
                return ResourceManager.GetString("Agreements", _resourceCulture);
            }
        }
        
        public static string AgreementServiceLevel {
            get {
                return ResourceManager.GetString("AgreementServiceLevel", _resourceCulture);
            }
        }
        
        public static string AgreementServiceLevels {
            get {
                return ResourceManager.GetString("AgreementServiceLevels", _resourceCulture);
            }
        }
        
        public static string AgreementType {
            get {
                return ResourceManager.GetString("AgreementType", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns whatever the resource holds for "All". No filtering or selection logic lives in
        /// this class.
        /// </summary>
        public static string All {
            get {
                return ResourceManager.GetString("All", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The text comes entirely from the resource entry. Nothing here builds or repeats
        /// characters, and "Asterisks" is a separate key that is looked up on its own.
        /// </summary>
        public static string Asterisk {
            get {
                return ResourceManager.GetString("Asterisk", _resourceCulture);
            }
        }
        
        public static string Asterisks {
            get {
                return ResourceManager.GetString("Asterisks", _resourceCulture);
            }
        }
        
        public static string Attachment {
            get {
                return ResourceManager.GetString("Attachment", _resourceCulture);
            }
        }
        
        public static string Attachments {
            get {
                return ResourceManager.GetString("Attachments", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter, this performs a full lookup on each read. Code that reads it in a
        /// tight loop can store the result locally, as long as it accepts that a later Culture
        /// change will not be reflected.
        /// </summary>
        public static string BackwardContact {
            get {
                return ResourceManager.GetString("BackwardContact", _resourceCulture);
            }
        }
        
        public static string BankHoliday {
            get {
                return ResourceManager.GetString("BankHoliday", _resourceCulture);
            }
        }
        
        public static string BankHolidays {
            get {
                return ResourceManager.GetString("BankHolidays", _resourceCulture);
            }
        }
        
        public static string BusinessRelation {
            get {
                return ResourceManager.GetString("BusinessRelation", _resourceCulture);
            }
        }
        
        public static string BusinessRelations {
            get {
                return ResourceManager.GetString("BusinessRelations", _resourceCulture);
            }
        }
        
        public static string ByCustomer {
            get {
                return ResourceManager.GetString("ByCustomer", _resourceCulture);
            }
        }
        
        public static string Call {
            get {
                return ResourceManager.GetString("Call", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is used exactly as spelled, including its lowercase second word. Changing the
        /// casing of either the literal or the resource entry breaks the match.
        /// </summary>
        public static string Callcentrum {
            get {
                return ResourceManager.GetString("Callcentrum", _resourceCulture);
            }
        }
        
        public static string CallingPerson {
            get {
                return ResourceManager.GetString("CallingPerson", _resourceCulture);
            }
        }
        
        public static string CallNumber {
            get {
                return ResourceManager.GetString("CallNumber", _resourceCulture);
            }
        }
        
        public static string Calls {
            get {
                return ResourceManager.GetString("Calls", _resourceCulture);
            }
        }
        
        public static string CallsLocation {
            get {
                return ResourceManager.GetString("CallsLocation", _resourceCulture);
            }
        }
        
        public static string Car {
            get {
                return ResourceManager.GetString("Car", _resourceCulture);
            }
        }
        
        public static string Changed {
            get {
                return ResourceManager.GetString("Changed", _resourceCulture);
            }
        }
        
        public static string Chief {
            get {
                return ResourceManager.GetString("Chief", _resourceCulture);
            }
        }
        
        public static string ChiefOperator {
            get {
                return ResourceManager.GetString("ChiefOperator", _resourceCulture);
            }
        }
        
        public static string Closed {
            get {
                return ResourceManager.GetString("Closed", _resourceCulture);
            }
        }
        
        public static string CloseTime {
            get {
                return ResourceManager.GetString("CloseTime", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Each getter is independent of the others. Reading one never loads or validates any other
        /// key, so a missing entry only shows up when its own property is read.
        /// </summary>
        public static string CodeLists {
            get {
                return ResourceManager.GetString("CodeLists", _resourceCulture);
            }
        }
        
        public static string Consultation {
            get {
                return ResourceManager.GetString("Consultation", _resourceCulture);
            }
        }
        
        public static string Contact {
            get {
                return ResourceManager.GetString("Contact", _resourceCulture);
            }
        }
        
        public static string ContactPerson {
            get {
                return ResourceManager.GetString("ContactPerson", _resourceCulture);
            }
        }
        
        public static string Contacts {
            get {
                return ResourceManager.GetString("Contacts", _resourceCulture);
            }
        }
        
        public static string Context {
            get {
                return ResourceManager.GetString("Context", _resourceCulture);
            }
        }
        
        public static string ContractsForWork {
            get {
                return ResourceManager.GetString("ContractsForWork", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the label only. Any counting is left to callers.
        /// </summary>
        public static string CountRecord {
            get {
                return ResourceManager.GetString("CountRecord", _resourceCulture);
            }
        }
        
        public static string CreatedDate {
            get {
                return ResourceManager.GetString("CreatedDate", _resourceCulture);
            }
        }
        
        public static string CreateProject {
            get {
                return ResourceManager.GetString("CreateProject", _resourceCulture);
            }
        }
        
        public static string CreateRequest {
            get {
                return ResourceManager.GetString("CreateRequest", _resourceCulture);
            }
        }
        
        public static string Customer {
            get {
                return ResourceManager.GetString("Customer", _resourceCulture);
            }
        }
        
        public static string CustomerCommunication {
            get {
                return ResourceManager.GetString("CustomerCommunication", _resourceCulture);
            }
        }
        
        public static string CustomerCommunications {
            get {
                return ResourceManager.GetString("CustomerCommunications", _resourceCulture);
            }
        }
        
        public static string CustomerContact {
            get {
                return ResourceManager.GetString("CustomerContact", _resourceCulture);
            }
        }
        
        public static string CustomerContacts {
            get {
                return ResourceManager.GetString("CustomerContacts", _resourceCulture);
            }
        }
        
        public static string CustomerInformation {
            get {
                return ResourceManager.GetString("CustomerInformation", _resourceCulture);
            }
        }
        
        public static string Customers {
            get {
                return ResourceManager.GetString("Customers", _resourceCulture);
            }
        }
        
        public static string CustomerUser {
            get {
                return ResourceManager.GetString("CustomerUser", _resourceCulture);
            }
        }
        
        public static string CustomerUsers {
            get {
                return ResourceManager.GetString("CustomerUsers", _resourceCulture);
            }
        }
        
        public static string Deadline {
            get {
                return ResourceManager.GetString("Deadline", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns message text only. No deletion or message handling takes place in this class.
        /// </summary>
        public static string DeletingUnprocessedMessage {
            get {
                return ResourceManager.GetString("DeletingUnprocessedMessage", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit is part of the key string, not an index. Delivered1 and Delivered2 are two
        /// unrelated entries, and no other numbered key is derived from them.
        /// </summary>
        public static string Delivered1 {
            get {
                return ResourceManager.GetString("Delivered1", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The second of the numbered pair. It is looked up separately, with the same
        /// null-on-missing behavior as its sibling.
        /// </summary>
        public static string Delivered2 {
            get {
                return ResourceManager.GetString("Delivered2", _resourceCulture);
            }
        }
        
        public static string DeliveredMessage {
            get {
                return ResourceManager.GetString("DeliveredMessage", _resourceCulture);
            }
        }
        
        public static string DeliveredMessages {
            get {
                return ResourceManager.GetString("DeliveredMessages", _resourceCulture);
            }
        }
        
        public static string DeliveredTime {
            get {
                return ResourceManager.GetString("DeliveredTime", _resourceCulture);
            }
        }
        
        public static string DeliverType {
            get {
                return ResourceManager.GetString("DeliverType", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Supplies wording only. No request counting or limit is enforced in this class.
        /// </summary>
        public static string DemoVersionLimitRequests {
            get {
                return ResourceManager.GetString("DemoVersionLimitRequests", _resourceCulture);
            }
        }
        
        public static string Department {
            get {
                return ResourceManager.GetString("Department", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Read through the same shared culture as every other property, so one Culture assignment
        /// switches all these labels together.
        /// </summary>
        public static string Email {
            get {
                return ResourceManager.GetString("Email", _resourceCulture);
            }
        }
        
        public static string EmergencyFrom {
            get {
                return ResourceManager.GetString("EmergencyFrom", _resourceCulture);
            }
        }
        
        public static string EmergencyService {
            get {
                return ResourceManager.GetString("EmergencyService", _resourceCulture);
            }
        }
        
        public static string EmergencyServices {
            get {
                return ResourceManager.GetString("EmergencyServices", _resourceCulture);
            }
        }
        
        public static string EmergencyTo {
            get {
                return ResourceManager.GetString("EmergencyTo", _resourceCulture);
            }
        }
        
        public static string Employee {
            get {
                return ResourceManager.GetString("Employee", _resourceCulture);
            }
        }
        
        public static string Employees {
            get {
                return ResourceManager.GetString("Employees", _resourceCulture);
            }
        }
        
        public static string Equipment {
            get {
                return ResourceManager.GetString("Equipment", _resourceCulture);
            }
        }
        
        public static string Equipments {
            get {
                return ResourceManager.GetString("Equipments", _resourceCulture);
            }
        }
        
        /// <summary>
        /// "Escalation" and "Escalations" are two separate entries, with no shared logic between
        /// them.
        /// </summary>
        public static string Escalation {
            get {
                return ResourceManager.GetString("Escalation", _resourceCulture);
            }
        }
        
        public static string Escalations {
            get {
                return ResourceManager.GetString("Escalations", _resourceCulture);
            }
        }
        
        public static string Established {
            get {
                return ResourceManager.GetString("Established", _resourceCulture);
            }
        }
        
        public static string EstimatedTime {
            get {
                return ResourceManager.GetString("EstimatedTime", _resourceCulture);
            }
        }
        
        public static string Evaluation {
            get {
                return ResourceManager.GetString("Evaluation", _resourceCulture);
            }
        }
        
        public static string EvaluationByTechnician {
            get {
                return ResourceManager.GetString("EvaluationByTechnician", _resourceCulture);
            }
        }
        
        public static string Execution {
            get {
                return ResourceManager.GetString("Execution", _resourceCulture);
            }
        }
        
        public static string ExpireDate {
            get {
                return ResourceManager.GetString("ExpireDate", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is used exactly as the property name is written.
        /// </summary>
        public static string Exten {
            get {
                return ResourceManager.GetString("Exten", _resourceCulture);
            }
        }
        
        public static string Failure {
            get {
                return ResourceManager.GetString("Failure", _resourceCulture);
            }
        }
        
        public static string FailureDescription {
            get {
                return ResourceManager.GetString("FailureDescription", _resourceCulture);
            }
        }
        
        public static string Failures {
            get {
                return ResourceManager.GetString("Failures", _resourceCulture);
            }
        }
        
        public static string FailureType {
            get {
                return ResourceManager.GetString("FailureType", _resourceCulture);
            }
        }
        
        public static string Fax {
            get {
                return ResourceManager.GetString("Fax", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the raw template, including any placeholder such as {0}, unformatted.
        /// FileAlreadyExistsFormat reads this same property and fills the placeholder.
        /// </summary>
        public static string FileAlreadyExists {
            get {
                return ResourceManager.GetString("FileAlreadyExists", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Callers reading this directly get the template with its placeholders left as literal
        /// text. Pass it through FileNotFoundFormat to insert a value.
        /// </summary>
        public static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", _resourceCulture);
            }
        }
        
        public static string FileType {
            get {
                return ResourceManager.GetString("FileType", _resourceCulture);
            }
        }
        
        public static string FinishedTime {
            get {
                return ResourceManager.GetString("FinishedTime", _resourceCulture);
            }
        }
        
        public static string Foundation {
            get {
                return ResourceManager.GetString("Foundation", _resourceCulture);
            }
        }
        
        public static string FoundationTime {
            get {
                return ResourceManager.GetString("FoundationTime", _resourceCulture);
            }
        }
        
        public static string GroupChief {
            get {
                return ResourceManager.GetString("GroupChief", _resourceCulture);
            }
        }
        
        public static string HandleTime {
            get {
                return ResourceManager.GetString("HandleTime", _resourceCulture);
            }
        }
        
        /// <summary>
        /// A plain lookup with no side effects. Reading it does not touch any stored history data.
        /// </summary>
        public static string History {
            get {
                return ResourceManager.GetString("History", _resourceCulture);
            }
        }
        
        public static string Ic {
            get {
                return ResourceManager.GetString("Ic", _resourceCulture);
            }
        }
        
        public static string Inbound {
            get {
                return ResourceManager.GetString("Inbound", _resourceCulture);
            }
        }
        
        public static string InboundCall {
            get {
                return ResourceManager.GetString("InboundCall", _resourceCulture);
            }
        }
        
        public static string InboundCalls {
            get {
                return ResourceManager.GetString("InboundCalls", _resourceCulture);
            }
        }
        
        public static string Info {
            get {
                return ResourceManager.GetString("Info", _resourceCulture);
            }
        }
        
        public static string Initiation {
            get {
                return ResourceManager.GetString("Initiation", _resourceCulture);
            }
        }
        
        public static string Installation {
            get {
                return ResourceManager.GetString("Installation", _resourceCulture);
            }
        }
        
        public static string Installations {
            get {
                return ResourceManager.GetString("Installations", _resourceCulture);
            }
        }
        
        public static string InternalDescription {
            get {
                return ResourceManager.GetString("InternalDescription", _resourceCulture);
            }
        }
        
        /// <summary>
        /// "Invalid" and "Valid" are separate keys. The class does no negation or pairing between
        /// them.
        /// </summary>
        public static string Invalid {
            get {
                return ResourceManager.GetString("Invalid", _resourceCulture);
            }
        }
        
        /// <summary>
        /// "IsCurrent" and "OnlyCurrent" are distinct entries with independent translations.
        /// </summary>
        public static string IsCurrent {
            get {
                return ResourceManager.GetString("IsCurrent", _resourceCulture);
            }
        }
        
        public static string JobCard {
            get {
                return ResourceManager.GetString("JobCard", _resourceCulture);
            }
        }
        
        public static string LastChange {
            get {
                return ResourceManager.GetString("LastChange", _resourceCulture);
            }
        }
        
        public static string Limit {
            get {
                return ResourceManager.GetString("Limit", _resourceCulture);
            }
        }
        
        public static string Localities {
            get {
                return ResourceManager.GetString("Localities", _resourceCulture);
            }
        }
        
        public static string Locality {
            get {
                return ResourceManager.GetString("Locality", _resourceCulture);
            }
        }
        
        public static string LocalityArriveTime {
            get {
                return ResourceManager.GetString("LocalityArriveTime", _resourceCulture);
            }
        }
        
        public static string LocalityDepartureTime {
            get {
                return ResourceManager.GetString("LocalityDepartureTime", _resourceCulture);
            }
        }
        
        public static string Maintainance {
            get {
                return ResourceManager.GetString("Maintainance", _resourceCulture);
            }
        }
        
        public static string MajorityAlarm {
            get {
                return ResourceManager.GetString("MajorityAlarm", _resourceCulture);
            }
        }
        
        public static string ManagerSection {
            get {
                return ResourceManager.GetString("ManagerSection", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the text only. Nothing here changes any message state.
        /// </summary>
        public static string MarkAsProcessed {
            get {
                return ResourceManager.GetString("MarkAsProcessed", _resourceCulture);
            }
        }
        
        public static string Message {
            get {
                return ResourceManager.GetString("Message", _resourceCulture);
            }
        }
        
        public static string Messages {
            get {
                return ResourceManager.GetString("Messages", _resourceCulture);
            }
        }
        
        public static string MessageType {
            get {
                return ResourceManager.GetString("MessageType", _resourceCulture);
            }
        }
        
        public static string MinorityAlarm {
            get {
                return ResourceManager.GetString("MinorityAlarm", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix is part of the key string. This entry and "MniCreateJobCard" are looked up by
        /// their full literal names.
        /// </summary>
        public static string MniCloseRequest {
            get {
                return ResourceManager.GetString("MniCloseRequest", _resourceCulture);
            }
        }
        
        public static string MniCreateJobCard {
            get {
                return ResourceManager.GetString("MniCreateJobCard", _resourceCulture);
            }
        }
        
        public static string Mobile {
            get {
                return ResourceManager.GetString("Mobile", _resourceCulture);
            }
        }
        
        public static string NotificationMessage {
            get {
                return ResourceManager.GetString("NotificationMessage", _resourceCulture);
            }
        }
        
        public static string OnlyCurrent {
            get {
                return ResourceManager.GetString("OnlyCurrent", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Wording only. Nothing in this class opens or closes requests.
        /// </summary>
        public static string OpeningClosedRequest {
            get {
                return ResourceManager.GetString("OpeningClosedRequest", _resourceCulture);
            }
        }
        
        public static string Operator {
            get {
                return ResourceManager.GetString("Operator", _resourceCulture);
            }
        }
        
        public static string OperatorHelp {
            get {
                return ResourceManager.GetString("OperatorHelp", _resourceCulture);
            }
        }
        
        public static string OtherRequest {
            get {
                return ResourceManager.GetString("OtherRequest", _resourceCulture);
            }
        }
        
        public static string Outbound {
            get {
                return ResourceManager.GetString("Outbound", _resourceCulture);
            }
        }
        
        public static string OutboundCall {
            get {
                return ResourceManager.GetString("OutboundCall", _resourceCulture);
            }
        }
        
        public static string OutboundCalls {
            get {
                return ResourceManager.GetString("OutboundCalls", _resourceCulture);
            }
        }
        
        public static string PeriodicExamination {
            get {
                return ResourceManager.GetString("PeriodicExamination", _resourceCulture);
            }
        }
        
        public static string Permission {
            get {
                return ResourceManager.GetString("Permission", _resourceCulture);
            }
        }
        
        public static string Person {
            get {
                return ResourceManager.GetString("Person", _resourceCulture);
            }
        }
        
        public static string PersonalNumber {
            get {
                return ResourceManager.GetString("PersonalNumber", _resourceCulture);
            }
        }
        
        public static string Phone {
            get {
                return ResourceManager.GetString("Phone", _resourceCulture);
            }
        }
        
        /// <summary>
        /// A plain resource lookup. The returned text carries no value beyond what the resource
        /// file holds.
        /// </summary>
        public static string Pin {
            get {
                return ResourceManager.GetString("Pin", _resourceCulture);
            }
        }
        
        public static string Priority {
            get {
                return ResourceManager.GetString("Priority", _resourceCulture);
            }
        }
        
        public static string Processed {
            get {
                return ResourceManager.GetString("Processed", _resourceCulture);
            }
        }
        
        public static string Project {
            get {
                return ResourceManager.GetString("Project", _resourceCulture);
            }
        }
        
        public static string ProjectCreated {
            get {
                return ResourceManager.GetString("ProjectCreated", _resourceCulture);
            }
        }
        
        public static string ProjectGroup {
            get {
                return ResourceManager.GetString("ProjectGroup", _resourceCulture);
            }
        }
        
        public static string ProjectGroups {
            get {
                return ResourceManager.GetString("ProjectGroups", _resourceCulture);
            }
        }
        
        public static string ProjectManager {
            get {
                return ResourceManager.GetString("ProjectManager", _resourceCulture);
            }
        }
        
        public static string ProjectName {
            get {
                return ResourceManager.GetString("ProjectName", _resourceCulture);
            }
        }
        
        public static string ProjectNumber {
            get {
                return ResourceManager.GetString("ProjectNumber", _resourceCulture);
            }
        }
        
        public static string Projects {
            get {
                return ResourceManager.GetString("Projects", _resourceCulture);
            }
        }
        
        public static string PutOffTime {
            get {
                return ResourceManager.GetString("PutOffTime", _resourceCulture);
            }
        }
        
        public static string Qualification {
            get {
                return ResourceManager.GetString("Qualification", _resourceCulture);
            }
        }
        
        public static string Qualifications {
            get {
                return ResourceManager.GetString("Qualifications", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Supplies the text. Asking the user and acting on the answer both happen outside this
        /// class.
        /// </summary>
        public static string ReallyCloseRequest {
            get {
                return ResourceManager.GetString("ReallyCloseRequest", _resourceCulture);
            }
        }
        
        public static string RemainingTime {
            get {
                return ResourceManager.GetString("RemainingTime", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Not derived from "RemainingTime". It is a separate entry, so both must be kept
        /// consistent in every translation.
        /// </summary>
        public static string RemainingTimeInHour {
            get {
                return ResourceManager.GetString("RemainingTimeInHour", _resourceCulture);
            }
        }
        
        public static string Request {
            get {
                return ResourceManager.GetString("Request", _resourceCulture);
            }
        }
        
        public static string RequestEndTime {
            get {
                return ResourceManager.GetString("RequestEndTime", _resourceCulture);
            }
        }
        
        public static string Requests {
            get {
                return ResourceManager.GetString("Requests", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, it returns null rather than throwing when the key is absent from
        /// all cultures but the resource set itself exists.
        /// </summary>
        public static string RequestSuccessfullyClosed {
            get {
                return ResourceManager.GetString("RequestSuccessfullyClosed", _resourceCulture);
            }
        }
        
        public static string RequestType {
            get {
                return ResourceManager.GetString("RequestType", _resourceCulture);
            }
        }
        
        public static string RequestTypes {
            get {
                return ResourceManager.GetString("RequestTypes", _resourceCulture);
            }
        }
        
        public static string RequiredContact {
            get {
                return ResourceManager.GetString("RequiredContact", _resourceCulture);
            }
        }
        
        public static string Sender {
            get {
                return ResourceManager.GetString("Sender", _resourceCulture);
            }
        }
        
        public static string SendNotification {
            get {
                return ResourceManager.GetString("SendNotification", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Numbered keys again: Sent1 and Sent2 are separate entries, and the digit carries no
        /// meaning inside this class.
        /// </summary>
        public static string Sent1 {
            get {
                return ResourceManager.GetString("Sent1", _resourceCulture);
            }
        }
        
        public static string Sent2 {
            get {
                return ResourceManager.GetString("Sent2", _resourceCulture);
            }
        }
        
        public static string SentMessage {
            get {
                return ResourceManager.GetString("SentMessage", _resourceCulture);
            }
        }
        
        public static string SentMessages {
            get {
                return ResourceManager.GetString("SentMessages", _resourceCulture);
            }
        }
        
        public static string ServiceActionEndTime {
            get {
                return ResourceManager.GetString("ServiceActionEndTime", _resourceCulture);
            }
        }
        
        public static string ServiceLevel {
            get {
                return ResourceManager.GetString("ServiceLevel", _resourceCulture);
            }
        }
        
        public static string ServiceLevels {
            get {
                return ResourceManager.GetString("ServiceLevels", _resourceCulture);
            }
        }
        
        public static string ServiceLevelType {
            get {
                return ResourceManager.GetString("ServiceLevelType", _resourceCulture);
            }
        }
        
        public static string SmallDefect {
            get {
                return ResourceManager.GetString("SmallDefect", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The four State entries are separate keys with no mapping from any status value. Callers
        /// that turn a state into text must choose the property themselves.
        /// </summary>
        public static string StateClosed {
            get {
                return ResourceManager.GetString("StateClosed", _resourceCulture);
            }
        }
        
        public static string StateForwarded {
            get {
                return ResourceManager.GetString("StateForwarded", _resourceCulture);
            }
        }
        
        public static string StateOpened {
            get {
                return ResourceManager.GetString("StateOpened", _resourceCulture);
            }
        }
        
        public static string StateSolved {
            get {
                return ResourceManager.GetString("StateSolved", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Inside Texts the bare identifier String now resolves to this property, not the
        /// System.String type. That is why code in this class uses the string keyword, as the two
        /// format methods below do.
        /// </summary>
        public static string String {
            get {
                return ResourceManager.GetString("String", _resourceCulture);
            }
        }
        
        public static string Subject {
            get {
                return ResourceManager.GetString("Subject", _resourceCulture);
            }
        }
        
        public static string Technician {
            get {
                return ResourceManager.GetString("Technician", _resourceCulture);
            }
        }
        
        public static string TechnicianInstruction {
            get {
                return ResourceManager.GetString("TechnicianInstruction", _resourceCulture);
            }
        }
        
        public static string TechnicianSection {
            get {
                return ResourceManager.GetString("TechnicianSection", _resourceCulture);
            }
        }
        
        public static string Technologies {
            get {
                return ResourceManager.GetString("Technologies", _resourceCulture);
            }
        }
        
        public static string Technology {
            get {
                return ResourceManager.GetString("Technology", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Another independent lookup. Location-related labels such as this and Zipcode are
        /// unrelated entries.
        /// </summary>
        public static string Town {
            get {
                return ResourceManager.GetString("Town", _resourceCulture);
            }
        }
        
        public static string Unclosed {
            get {
                return ResourceManager.GetString("Unclosed", _resourceCulture);
            }
        }
        
        public static string Unprocessed {
            get {
                return ResourceManager.GetString("Unprocessed", _resourceCulture);
            }
        }
        
        public static string UrgentAlarm {
            get {
                return ResourceManager.GetString("UrgentAlarm", _resourceCulture);
            }
        }
        
        public static string User {
            get {
                return ResourceManager.GetString("User", _resourceCulture);
            }
        }
        
        public static string Users {
            get {
                return ResourceManager.GetString("Users", _resourceCulture);
            }
        }
        
        public static string Valid {
            get {
                return ResourceManager.GetString("Valid", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Label text only. It has no bearing on how the program runs.
        /// </summary>
        public static string WindowsApplication {
            get {
                return ResourceManager.GetString("WindowsApplication", _resourceCulture);
            }
        }
        
        public static string WorkEndTime {
            get {
                return ResourceManager.GetString("WorkEndTime", _resourceCulture);
            }
        }
        
        public static string WorkStartTime {
            get {
                return ResourceManager.GetString("WorkStartTime", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Last plain getter. The two methods below are the only members that combine a fetched
        /// template with caller data.
        /// </summary>
        public static string Zipcode {
            get {
                return ResourceManager.GetString("Zipcode", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Fetches the FileAlreadyExists template through its property, so the lookup is fresh and
        /// respects the current Culture. It then formats with _resourceCulture as the
        /// IFormatProvider. When that field is null, the lookup follows CurrentUICulture but
        /// string.Format uses CurrentCulture, so text language and number formatting can differ.
        /// For example, if the template were "{0} exists" and arg0 were "a.txt", the result would
        /// be "a.txt exists".
        /// </summary>
        public static string FileAlreadyExistsFormat(object arg0) {
            // A null arg0 is written as an empty string. A missing template makes string.Format
            // throw ArgumentNullException. A template with an index above {0} throws
            // FormatException, because only one argument is supplied.
            return string.Format(_resourceCulture, FileAlreadyExists, arg0);
        }
        
        /// <summary>
        /// Works like FileAlreadyExistsFormat but reads the FileNotFound template. Both templates
        /// are looked up under the same culture field, so they always switch language together.
        /// </summary>
        public static string FileNotFoundFormat(object arg0) {
            // If the template has no {0} placeholder, arg0 is ignored and the text comes back
            // unchanged. A numeric argument would be formatted using the provider culture, for
            // example 1234.5 under a culture that uses a comma decimal separator becomes "1234,5".
            return string.Format(_resourceCulture, FileNotFound, arg0);
        }
    }
}
