/*
 * Declares most of the help desk navigation tree. RootElement adds the top-level sections, and the
 * parent nodes (requests, messages, calls, code lists and administration) add their children in
 * FillSubElements while showing an empty ApplicationUserControl themselves. Leaf nodes build a
 * GridPanel around a typed grid in GetRightControl, either over a new collection or over one held
 * by HelpDeskApplication, and often with a filter part. Their Refresh overrides reload shared
 * lists through the application's Refresh methods. Nodes that keep their grid or collection in
 * fields also refill the data and rebuild the rows, which depends on GetRightControl having
 * assigned those fields first.
 */
using System;
using System.Windows.Forms;
using RequestFilter = LanmeRel.HelpDesk.Application.RequestFilter;
using ClosedStateFilter = LanmeRel.HelpDesk.Reports.ClosedStateFilter;

namespace LanmeRel.HelpDesk.Forms.Lists
{
    /// <summary>
    /// Groups administration items under one node. It shows an empty right panel and only serves as
    /// a parent for its children.
    /// </summary>
    public class AdministrationElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the node. The
        /// parent and application are handed straight to the base together with this node's fixed
        /// Guid.
        /// </summary>
        internal AdministrationElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("f9937535-bb31-494a-88a5-d9d88a0daf9c"), application)
        { }

        public override String Title
        {
            // The title comes from the HelpDesk resource texts, so it follows whatever those
            // resources hold.
            get { return LanmeRel.HelpDesk.Resources.Texts.Administration; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.Administration; }
        }

        /// <summary>
        /// A new, empty ApplicationUserControl is returned on every call and nothing is kept in a
        /// field.
        /// </summary>
        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            return new LanmeRel.Core.UI.ApplicationUserControl();
        }

        /// <summary>
        /// Each child gets this node as its parent and the same Application instance. Roles are
        /// always added before users.
        /// </summary>
        protected override void FillSubElements(ref LanmeRel.Core.UI.Navigation.NavigationElementCollection subElements)
        {
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.RolesElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.UsersElement(this, Application));
            // The third child is added only when Application.M81() returns false, so the node has
            // two or three children depending on that call.
            if (!Application.M81())
                subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.CallCentreElement(this, Application));
        }
    }

    /// <summary>
    /// Shows outbound calls in a grid with a navigation panel. It has no children, and Refresh
    /// reloads nothing.
    /// </summary>
    public class OutboundCallsElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The constructor has the same internal shape as the other nodes and differs only in its
        /// Guid.
        /// </summary>
        internal OutboundCallsElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("a63bb12c-2c1e-43b9-abcb-2e8a7cdc3925"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.Outbound; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.OutboundCall; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // A new Calls collection is created for each panel instead of being taken from the
            // application, so each call list panel owns its data source.
            LanmeRel.HelpDesk.Forms.Lists.CallGrid requestGrid = new CallGrid(false, new LanmeRel.HelpDesk.Business.Calls(Application), new Guid("a9ce03f8-91eb-4e20-b393-3f0d77240366"));
            // The navigation is built with CallDirection.Outbound. InboundCallsElement builds the same grid
            // type with Inbound, so the two nodes differ only in this value and in the grid's
            // Guid.
            LanmeRel.HelpDesk.Forms.Lists.CallFilterPanel navigation = new CallFilterPanel((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application, LanmeRel.HelpDesk.Business.Call.CallDirection.Outbound);
            // The GridPanel gets the grid, the CallFilterPanel as its navigation part, and
            // FullTitle from the base type.
            LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Call> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Call>(Application, requestGrid, navigation, FullTitle);
            return panel;
        }

        /// <summary>
        /// The override is empty, so this node never gets children, whatever the base type would
        /// add.
        /// </summary>
        protected override void FillSubElements(ref LanmeRel.Core.UI.Navigation.NavigationElementCollection subElements)
        {
        }

        /// <summary>
        /// The override is empty, so neither shared lists nor the grid's rows are reloaded when
        /// this node is refreshed.
        /// </summary>
        public override void Refresh()
        {
        }
    }

    /// <summary>
    /// Lists unclosed requests. It is the only node shown that reports itself as selected.
    /// </summary>
    public class UnclosedRequestsElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The constructor is internal, so RequestsElement.FillSubElements creates this node.
        /// </summary>
        internal UnclosedRequestsElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("00df800d-a597-44ce-8807-bc21e7acf936"), application)
        { }

        public override String Title
        {
            // The title is the Unclosed resource text, and the icon below is the opened-request
            // icon.
            get { return LanmeRel.HelpDesk.Resources.Texts.Unclosed; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.OpenedRequest; }
        }

        /// <summary>
        /// This always returns true, so this node is taken as the selected one regardless of user
        /// interaction.
        /// </summary>
        public override bool IsSelected
        {
            get { return true; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // A new Requests collection is built on every call. The grid's first argument is
            // false, as for every grid built in this file.
            LanmeRel.HelpDesk.Forms.Lists.RequestGrid requestGrid = new RequestGrid(false, new LanmeRel.HelpDesk.Business.Requests(Application), new Guid("a65df863-d6c2-4f52-acfa-4a130bb22339"));
            // ClosedStateFilter.Unclosed selects which requests the navigation works on. ClosedRequestsElement
            // uses the same grid with Closed.
            RequestFilter navigation = new RequestFilter((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application, ClosedStateFilter.Unclosed, false);
            // The panel is created without a CreateRows call, unlike the code-list nodes, which
            // build rows right after wrapping their grid.
            LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Request> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Request>(Application, requestGrid, navigation, FullTitle);
            return panel;
        }

        /// <summary>
        /// Reloads seven data sets on the application in this order. ClosedRequestsElement repeats
        /// the same sequence, so a change here should be mirrored there.
        /// </summary>
        public override void Refresh()
        {
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshTechnologies();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshLocalities();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshEmployees();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshCustomers();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshRequestTypes();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshAgreements();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshBusinessRelations();
        }
    }

    /// <summary>
    /// Lists projects in a grid over a new Projects collection, with a ProjectFilter. It keeps no
    /// fields, so its Refresh can only reload shared lists and does not rebuild rows.
    /// </summary>
    public class ProjectsElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The constructor is internal and passes this node's own fixed Guid to the base.
        /// </summary>
        internal ProjectsElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("62408d91-6733-494a-bc3d-3cf0e00955cf"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.Projects; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.Project; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // The local is a ProjectGrid over a new Projects collection created for this panel,
            // not a collection taken from HelpDeskApplication.
            LanmeRel.HelpDesk.Forms.Lists.ProjectGrid requestGrid = new ProjectGrid(false, new LanmeRel.HelpDesk.Business.Projects(Application), new Guid("c3a66cc8-51ec-4b0d-95d0-79b9c5336b65"));
            // The casts to HelpDeskApplication throw InvalidCastException if Application is any
            // other BusinessApplication. The ProjectFilter gets the same application instance.
            LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Project> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Project>(Application, requestGrid, new LanmeRel.HelpDesk.Forms.Lists.ProjectFilter((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application), FullTitle);
            return panel;
        }

        /// <summary>
        /// Reloads four data sets on the application. RefreshProjectGroups is also the only call made when
        /// refreshing project groups.
        /// </summary>
        public override void Refresh()
        {
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshProjectGroups();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshLocalities();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshEmployees();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshCustomers();
        }
    }

    /// <summary>
    /// Lists employees in an EmployeeGrid with an EmployeeFilter. It does not override
    /// FillSubElements, so its children are whatever the base type provides.
    /// </summary>
    public class EmployeesElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The constructor is internal, so RootElement creates this node as one of its top-level
        /// sections.
        /// </summary>
        internal EmployeesElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("44024e61-9621-4ee1-9c7b-d5dd366e9c85"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.Employees; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.Employee; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // The grid is bound to the application's shared Employees collection instead of a new
            // instance, so it reflects whatever RefreshLocalities last loaded.
            LanmeRel.HelpDesk.Forms.Lists.EmployeeGrid requestGrid = new EmployeeGrid(false, ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Employees, new Guid("ea8fb2ff-383e-4a7e-a29e-f67cb2773292"));
            // The panel gets the grid, an EmployeeFilter over the same application, and FullTitle.
            // No rows are created here.
            LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Employee> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Employee>(Application, requestGrid, new LanmeRel.HelpDesk.Forms.Lists.EmployeeFilter((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application), FullTitle);
            return panel;
        }

        /// <summary>
        /// Only the locality list is reloaded. The grid and the Employees collection it is bound to
        /// are left as they are.
        /// </summary>
        public override void Refresh()
        {
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshLocalities();
        }
    }

    /// <summary>
    /// Shows customer logins. Unlike most nodes, it owns its collection and grid as fields so that
    /// Refresh can refill them.
    /// </summary>
    public class CustomersElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The collection is created and filled in GetRightControl and refilled by Refresh. It is
        /// null until the panel has been built.
        /// </summary>
        private LanmeRel.HelpDesk.Business.CustomerUsers logins;
        /// <summary>
        /// The grid bound to logins. CreateRows on it rebuilds the rows from the collection's
        /// current content.
        /// </summary>
        private LanmeRel.HelpDesk.Forms.Lists.UserGrid loginCustomerGrid;

        /// <summary>
        /// The constructor is internal and passes this node's own fixed Guid to the base.
        /// </summary>
        internal CustomersElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("3db747ce-684b-4ed1-8bb9-6de2b3d5b49b"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.Customers; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.Customer; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // Each GetRightControl call replaces both fields, so a later Refresh works on the
            // collection and grid of the most recently built panel.
            logins = new LanmeRel.HelpDesk.Business.CustomerUsers(Application);
            // The collection is filled before the grid is built on it, so the grid starts with
            // loaded data.
            logins.Fill();
            // The grid is a UserGrid typed on CustomerUser and bound to the logins field, with
            // false as its first argument.
            loginCustomerGrid = new UserGrid(false, logins, new Guid("09bc9623-f699-4a62-8268-f7f0f71ad6ee"));
            // This panel gets only the grid and the title, with no filter or navigation part.
            LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.CustomerUser> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.CustomerUser>(Application, loginCustomerGrid, FullTitle);
            // Rows are created only after the panel has been built around the grid.
            loginCustomerGrid.CreateRows();
            return panel;
        }

        /// <summary>
        /// Refresh depends on GetRightControl having run first. Before that, logins and
        /// loginCustomerGrid are null and the last two calls throw.
        /// </summary>
        public override void Refresh()
        {
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshLocalities();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshCustomers();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshAgreements();

            // The logins are refilled before the rows are rebuilt. In the other order, the grid
            // would show the old data.
            logins.Fill();
            // Rebuilds the rows from logins, which has just been refilled.
            loginCustomerGrid.CreateRows();
        }
    }

    /// <summary>
    /// Lists sent messages in a MessengerSentGrid with a SentMessageFilter. It has no children, and
    /// Refresh reloads nothing.
    /// </summary>
    public class SentMessagesElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The Guid is written in brace form here. Guid parses it the same as the hyphen-only form
        /// used by the other nodes.
        /// </summary>
        internal SentMessagesElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("{B8106A6F-A2FF-4120-9A8B-2423E0224E6B}"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.Sent2; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.SentMessage; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // The grid's Guid is also in brace form and in mixed case; Guid parsing ignores letter
            // case. A new SentMessages collection is created per panel.
            LanmeRel.HelpDesk.Forms.Lists.MessengerSentGrid messageGrid = new MessengerSentGrid(false, new LanmeRel.HelpDesk.Business.SentMessages(Application), new Guid("{AE146CEB-15B1-40aa-BE5A-A1EAC21574EC}"));
            // The panel gets the grid, a SentMessageFilter over the help desk application, and
            // FullTitle. No rows are built here.
            LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.SentMessage> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.SentMessage>(Application, messageGrid, new SentMessageFilter((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application), FullTitle);
            return panel;
        }

        /// <summary>
        /// The override is empty, so this node has no children.
        /// </summary>
        protected override void FillSubElements(ref LanmeRel.Core.UI.Navigation.NavigationElementCollection subElements)
        {
        }

        /// <summary>
        /// The override is empty, so neither data nor rows are reloaded.
        /// </summary>
        public override void Refresh()
        {
        }
    }

    /// <summary>
    /// Parent node for message folders. It shows an empty right panel.
    /// </summary>
    public class MessagesElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The constructor is internal, so RootElement creates this node.
        /// </summary>
        internal MessagesElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("1e541dd2-39b5-4b10-bcc1-8e36d07f52e1"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.Messages; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.Message; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // A new empty control is returned on every call, and nothing is cached.
            return new LanmeRel.Core.UI.ApplicationUserControl();
        }

        /// <summary>
        /// Delivered messages are added before sent messages, and each child gets this node as its
        /// parent.
        /// </summary>
        protected override void FillSubElements(ref LanmeRel.Core.UI.Navigation.NavigationElementCollection subElements)
        {
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.DeliveredMessagesElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.SentMessagesElement(this, Application));
        }

        /// <summary>
        /// The override is empty, so refreshing this parent does not refresh its children's data.
        /// </summary>
        public override void Refresh()
        {
        }
    }

    /// <summary>
    /// Top-level requests node. It holds unclosed, closed and one further child and shows no data
    /// of its own.
    /// </summary>
    public class RequestsElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The constructor is internal and passes this node's own fixed Guid to the base.
        /// </summary>
        internal RequestsElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("6e781f47-3dd3-4eca-90e8-ba388cfc20dc"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.Requests; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.Request; }
        }

        /// <summary>
        /// Returns true, as CodeListsElement also does. The base type decides what this changes for
        /// the child nodes.
        /// </summary>
        public override bool ExtractSubElements
        {
            get
            {
                return true;
            }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // A fresh empty control is returned each time, because this node shows no data of its
            // own.
            return new LanmeRel.Core.UI.ApplicationUserControl();
        }

        /// <summary>
        /// This node does not override Refresh, so refreshing it uses the base type's behaviour.
        /// </summary>
        protected override void FillSubElements(ref LanmeRel.Core.UI.Navigation.NavigationElementCollection subElements)
        {
            // The children are added as unclosed, closed and then all requests, and each gets this
            // node as its parent.
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.UnclosedRequestsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.ClosedRequestsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.AllRequestsElement(this, Application));
        }
    }

    /// <summary>
    /// Parent node for the code lists. The order of the Add calls fixes the order of the child
    /// nodes.
    /// </summary>
    public class CodeListsElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The constructor is internal, so RootElement creates this node.
        /// </summary>
        internal CodeListsElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("ee33e2eb-b572-44d9-946c-64554b2827e4"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.CodeLists; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.Codelists; }
        }

        /// <summary>
        /// Returns true, matching RequestsElement, so both parent nodes give the base type the same
        /// answer.
        /// </summary>
        public override bool ExtractSubElements
        {
            get
            {
                return true;
            }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // A new empty control is returned on each call, because the data lives in the child
            // nodes.
            return new LanmeRel.Core.UI.ApplicationUserControl();
        }

        /// <summary>
        /// Eight code-list children are added. Four of them (localities, service levels, project
        /// groups and bank holidays) keep their grid in a field.
        /// </summary>
        protected override void FillSubElements(ref LanmeRel.Core.UI.Navigation.NavigationElementCollection subElements)
        {
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.LocalitiesElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.BusinessRelationsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.ServiceLevelsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.ProjectGroupsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.TechnologiesElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.BankHolidaysElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.AgreementGroupsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.RequestTypesElement(this, Application));
        }
    }

    /// <summary>
    /// Lists inbound calls. It is built like OutboundCallsElement, has no children and has an empty
    /// Refresh.
    /// </summary>
    public class InboundCallsElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The constructor is internal, so CallsElement creates this node.
        /// </summary>
        internal InboundCallsElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("7805e0d9-da38-4e43-9b20-87c73ca1a46e"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.Inbound; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.InboundCall; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // A new Calls collection is created per panel, so the inbound panel does not share its
            // collection with the outbound one.
            LanmeRel.HelpDesk.Forms.Lists.CallGrid requestGrid = new CallGrid(false, new LanmeRel.HelpDesk.Business.Calls(Application), new Guid("e03f7d89-7d4d-4729-b625-20a5adeff182"));
            // Passing CallDirection.Inbound to CallFilterPanel is what sets this node's direction.
            LanmeRel.HelpDesk.Forms.Lists.CallFilterPanel navigation = new CallFilterPanel((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application, LanmeRel.HelpDesk.Business.Call.CallDirection.Inbound);
            LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Call> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Call>(Application, requestGrid, navigation, FullTitle);
            // The panel is returned without a CreateRows call.
            return panel;
        }

        /// <summary>
        /// The override is empty, so this node has no children.
        /// </summary>
        protected override void FillSubElements(ref LanmeRel.Core.UI.Navigation.NavigationElementCollection subElements)
        {
        }

        /// <summary>
        /// The override is empty, so nothing is reloaded.
        /// </summary>
        public override void Refresh()
        {
        }
    }

    /// <summary>
    /// The tree's root node. It has no parent, which is why null is passed to the base constructor.
    /// Its empty title means it carries no caption.
    /// </summary>
    public class RootElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// Unlike every other constructor here, this one is public, and it takes no parent
        /// argument.
        /// </summary>
        public RootElement(LanmeRel.Core.Business.BusinessApplication application)
            : base(null, new Guid("9e8b0988-a2f5-408b-a129-6c2456294d79"), application)
        { }

        public override String Title
        {
            // The title is an empty string rather than null, so code reading Title gets a non-null
            // value.
            get { return ""; }
        }

        /// <summary>
        /// This always throws, so the base type must never ask the root for a right panel.
        /// </summary>
        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The order of the Add calls sets the order of the top-level sections.
        /// </summary>
        protected override void FillSubElements(ref LanmeRel.Core.UI.Navigation.NavigationElementCollection subElements)
        {
            // Eleven sections are added, from requests first to administration last, each with
            // this root as its parent and the same Application.
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.RequestsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.MessagesElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.CallsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.EmployeesElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.CustomerListElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.AgreementsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.InstallationsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.ProjectsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.EmergencyServicesElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.CodeListsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.AdministrationElement(this, Application));
        }
    }

    /// <summary>
    /// Lists agreements over the collection held by HelpDeskApplication, with an AgreementFilter.
    /// It has no children.
    /// </summary>
    public class AgreementsElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The constructor is internal, so RootElement creates this node.
        /// </summary>
        internal AgreementsElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("8fc39340-dab4-43ae-9a0d-338721f8e401"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.Agreements; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.Agreement; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // The grid is bound to the application's Agreements collection instead of a new
            // instance, so the data belongs to the application, not to this node.
            LanmeRel.HelpDesk.Forms.Lists.AgreementGrid requestGrid = new AgreementGrid(false, ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Agreements, new Guid("1a19ba02-c2f3-4660-b593-ba4133f97efc"));
            // The panel gets the grid, an AgreementFilter and FullTitle, and no rows are built
            // here.
            LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Agreement> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Agreement>(Application, requestGrid, new AgreementFilter((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application), FullTitle);
            return panel;
        }

        /// <summary>
        /// The override is empty, so this node has no children.
        /// </summary>
        protected override void FillSubElements(ref LanmeRel.Core.UI.Navigation.NavigationElementCollection subElements)
        {
        }

        /// <summary>
        /// Reloads six lists on the application, starting with localities and ending with
        /// customers. The grid is neither held in a field nor rebuilt.
        /// </summary>
        public override void Refresh()
        {
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshLocalities();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshAgreementGroups();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshServiceLevels();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshBusinessRelations();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshEmployees();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshCustomers();
        }
    }

    /// <summary>
    /// Code list of localities. It keeps its grid in a field so that Refresh can rebuild the rows.
    /// </summary>
    public class LocalitiesElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The field is assigned in GetRightControl and then read by Refresh. It is null before the
        /// panel has been built.
        /// </summary>
        private LanmeRel.HelpDesk.Forms.CodeLists.LocalityGrid localityGrid;

        /// <summary>
        /// The constructor is internal, so CodeListsElement creates this node as its first child.
        /// </summary>
        internal LocalitiesElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("291d3345-3485-495f-b2b0-4fd4448a2d18"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.Localities; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.Locality; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // The LocalityGrid comes from the CodeLists namespace and is bound to the
            // application's Localities collection, not to a new one.
            localityGrid = new LanmeRel.HelpDesk.Forms.CodeLists.LocalityGrid(false, ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Localities, new Guid("32479ca5-5e6d-41ae-b151-847b41cac053"));
            LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Locality> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Locality>(Application, localityGrid, FullTitle);
            // CreateRows runs after the panel has wrapped the grid, the same order that the other
            // field-holding nodes use.
            localityGrid.CreateRows();
            return panel;
        }

        /// <summary>
        /// Refresh throws a null reference if it runs before GetRightControl has assigned
        /// localityGrid.
        /// </summary>
        public override void Refresh()
        {
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshLocalities();

            // Rebuilds the rows after RefreshLocalities has reloaded the shared Localities collection that the
            // grid is bound to.
            localityGrid.CreateRows();
        }
    }

    /// <summary>
    /// Code list of bank holidays over the application's BankHolidays collection. It keeps the grid
    /// in a field so that Refresh can rebuild the rows.
    /// </summary>
    public class BankHolidaysElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The field is assigned in GetRightControl and is null until then.
        /// </summary>
        private LanmeRel.HelpDesk.Forms.CodeLists.BankHolidayGrid bankHolidayGrid;

        internal BankHolidaysElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("8df7cd8b-6f43-4819-b61d-ac3b7e8e0808"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.BankHolidays; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.BankHoliday; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // The grid is bound to the application's BankHolidays collection with false as its
            // first argument.
            bankHolidayGrid = new LanmeRel.HelpDesk.Forms.CodeLists.BankHolidayGrid(false, ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).BankHolidays, new Guid("936764cc-1ade-4a43-8fdd-a4936b8b2e74"));
            LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.BankHoliday> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.BankHoliday>(Application, bankHolidayGrid, FullTitle);
            // The rows are created once the panel exists, so the first view already shows them.
            bankHolidayGrid.CreateRows();
            return panel;
        }

        /// <summary>
        /// Like the other code lists, this needs GetRightControl to have run first, or
        /// bankHolidayGrid is null.
        /// </summary>
        public override void Refresh()
        {
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshBankHolidays();

            // The rows are rebuilt after RefreshBankHolidays, so they come from the reloaded data.
            bankHolidayGrid.CreateRows();
        }
    }

    /// <summary>
    /// Code list of service levels. Its panel is the only one here that also gets an editor control
    /// besides the grid and the filter.
    /// </summary>
    public class ServiceLevelsElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The field holds a ServiceLevelsTab, which is passed to GridPanel&lt;ServiceLevel&gt; as
        /// the grid. It is assigned in GetRightControl but not read by Refresh.
        /// </summary>
        private LanmeRel.HelpDesk.Forms.CodeLists.ServiceLevelsTab serviceLevelGrid;

        /// <summary>
        /// The constructor is internal, so CodeListsElement creates this node.
        /// </summary>
        internal ServiceLevelsElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("66222a36-0ffc-4899-bf6c-5ef55ef83397"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.ServiceLevels; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.ServiceLevel; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // The ServiceLevelsTab is bound to the application's ServiceLevels collection.
            serviceLevelGrid = new LanmeRel.HelpDesk.Forms.CodeLists.ServiceLevelsTab(false, ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).ServiceLevels, new Guid("612df85c-9f37-48af-a987-2c4183a198ac"));
            // Unlike the other code lists, this panel also receives a navigation part and a ServiceLevelControl
            // editor over a new ServiceLevel, passed true. Refresh reloads data through RefreshServiceLevels but does not
            // rebuild the grid's rows.
            return new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.ServiceLevel>(Application, serviceLevelGrid, new LanmeRel.HelpDesk.Forms.CodeLists.ServiceLevelFilter((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application), new LanmeRel.HelpDesk.Forms.CodeLists.ServiceLevelControl(new LanmeRel.HelpDesk.Business.ServiceLevel(Application), true), FullTitle);
        }

        /// <summary>
        /// Refresh only calls RefreshServiceLevels and never reads serviceLevelGrid, so unlike the
        /// other code lists it does not depend on GetRightControl having run.
        /// </summary>
        public override void Refresh()
        {
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshServiceLevels();
        }
    }

    /// <summary>
    /// Administration list of roles. The roles collection is created and filled locally, not taken
    /// from the application.
    /// </summary>
    public class RolesElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The Roles collection is owned by this node and is created and filled in GetRightControl.
        /// It is null before then.
        /// </summary>
        private LanmeRel.Core.Business.Roles roles;
        /// <summary>
        /// The grid comes from the Core UI namespace rather than HelpDesk, and it is bound to
        /// roles.
        /// </summary>
        private LanmeRel.Core.UI.RolesGrid roleGrid;

        /// <summary>
        /// The constructor is internal, so AdministrationElement creates this node as its first
        /// child.
        /// </summary>
        internal RolesElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("1c1a58f6-a5ea-46a8-84d9-f1369c40b047"), application)
        { }

        public override String Title
        {
            // The title and icon come from the Core resources rather than the HelpDesk ones.
            get { return LanmeRel.Core.Resources.CoreTexts.Roles; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.Core.Resources.CoreIcons.Role; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // Each call replaces the roles field with a new collection, so Refresh always refills
            // the one behind the latest grid.
            roles = new LanmeRel.Core.Business.Roles(Application);
            // Fill runs before the grid is built, so the grid is constructed over loaded data.
            roles.Fill();
            roleGrid = new LanmeRel.Core.UI.RolesGrid(false, roles, new Guid("7226a4e8-6833-4778-92c1-96f8da296fd6"));
            LanmeRel.Core.UI.GridPanel<LanmeRel.Core.Business.Role> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.Core.Business.Role>(Application, roleGrid, FullTitle);
            // The rows are built after the panel wraps the grid, in the same order as the other
            // code lists.
            roleGrid.CreateRows();
            return panel;
        }

        /// <summary>
        /// Needs GetRightControl to have run first. The data is refilled before the rows are
        /// rebuilt.
        /// </summary>
        public override void Refresh()
        {
            // Refills this node's own collection. No call goes through HelpDeskApplication,
            // because the roles are not held there.
            roles.Fill();

            // The rows are rebuilt from the refilled roles. Without this call the grid would keep
            // its earlier rows.
            roleGrid.CreateRows();
        }
    }

    /// <summary>
    /// Code list of project groups. The grid is typed on ProjectGroupBinding and bound to the
    /// application's ProjectGroups collection.
    /// </summary>
    public class ProjectGroupsElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The field is assigned in GetRightControl and read by Refresh, so it is null until the
        /// panel exists.
        /// </summary>
        private LanmeRel.HelpDesk.Forms.CodeLists.ProjectGroupGrid projectGroupGrid;

        internal ProjectGroupsElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("2184590b-1d5a-4566-8d80-7f4abd74b519"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.ProjectGroups; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.ProjectGroup; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // The grid is bound to the application's ProjectGroups collection instead of a new
            // instance.
            projectGroupGrid = new LanmeRel.HelpDesk.Forms.CodeLists.ProjectGroupGrid(false, ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).ProjectGroups, new Guid("c988a1ad-aff8-4df0-93e6-44dce5826033"));
            // The GridPanel is typed on ProjectGroupBinding, the item type the ProjectGroupGrid
            // works on.
            LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.ProjectGroupBinding> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.ProjectGroupBinding>(Application, projectGroupGrid, FullTitle);
            // The rows are created once the panel wraps the grid.
            projectGroupGrid.CreateRows();
            return panel;
        }

        /// <summary>
        /// Needs GetRightControl to have run first. It reloads through RefreshProjectGroups before rebuilding the
        /// rows.
        /// </summary>
        public override void Refresh()
        {
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshProjectGroups();

            // The rows are rebuilt after RefreshProjectGroups, so they come from the reloaded
            // collection.
            projectGroupGrid.CreateRows();
        }
    }

    /// <summary>
    /// Parent node for the inbound and outbound call lists. It shows an empty right panel.
    /// </summary>
    public class CallsElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The constructor is internal, so RootElement creates this node.
        /// </summary>
        internal CallsElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("02b2c33a-c766-4338-b4d4-bc4da450ac71"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.Calls; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.Call; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // A new empty control is returned on each call, and the call lists live in the
            // children.
            return new LanmeRel.Core.UI.ApplicationUserControl();
        }

        /// <summary>
        /// Inbound calls are added before outbound calls, and each child gets this node as its
        /// parent.
        /// </summary>
        protected override void FillSubElements(ref LanmeRel.Core.UI.Navigation.NavigationElementCollection subElements)
        {
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.InboundCallsElement(this, Application));
            subElements.Add(new LanmeRel.HelpDesk.Forms.Lists.OutboundCallsElement(this, Application));
        }

        /// <summary>
        /// The override is empty, so refreshing this parent reloads nothing.
        /// </summary>
        public override void Refresh()
        {
        }
    }

    /// <summary>
    /// Lists closed requests. It is set up like UnclosedRequestsElement but with
    /// ClosedStateFilter.Closed and its own grid Guid, and it does not override IsSelected.
    /// </summary>
    public class ClosedRequestsElement : LanmeRel.Core.UI.Navigation.DataNavigationElement
    {
        /// <summary>
        /// The constructor is internal, so RequestsElement creates this node as its second child.
        /// </summary>
        internal ClosedRequestsElement(LanmeRel.Core.UI.Navigation.DataNavigationElement parent, LanmeRel.Core.Business.BusinessApplication application)
            : base(parent, new Guid("08108365-4f5c-40d7-ba4b-e4d8337c28e5"), application)
        { }

        public override String Title
        {
            get { return LanmeRel.HelpDesk.Resources.Texts.Closed; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return LanmeRel.HelpDesk.Resources.Icons.ClosedRequest; }
        }

        protected override LanmeRel.Core.UI.ApplicationUserControl GetRightControl()
        {
            // A new Requests collection is created for each panel, so the closed and unclosed
            // nodes do not share one.
            LanmeRel.HelpDesk.Forms.Lists.RequestGrid requestGrid = new RequestGrid(false, new LanmeRel.HelpDesk.Business.Requests(Application), new Guid("51ec84bc-26f6-48c5-aea4-da67072dac70"));
            // RequestFilter and ClosedStateFilter resolve through the using aliases to types in
            // the Application and Reports namespaces. The third argument is false, the same as for
            // the unclosed node.
            RequestFilter navigation = new RequestFilter((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application, ClosedStateFilter.Closed, false);
            LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Request> panel = new LanmeRel.Core.UI.GridPanel<LanmeRel.HelpDesk.Business.Request>(Application, requestGrid, navigation, FullTitle);
            // The panel is returned without a CreateRows call, and this node keeps no fields.
            return panel;
        }

        /// <summary>
        /// Uses the same reload sequence as UnclosedRequestsElement, because both show the same
        /// grid type.
        /// </summary>
        public override void Refresh()
        {
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshTechnologies();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshLocalities();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshEmployees();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshCustomers();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshRequestTypes();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshAgreements();
            ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).RefreshBusinessRelations();
        }
    }
}
