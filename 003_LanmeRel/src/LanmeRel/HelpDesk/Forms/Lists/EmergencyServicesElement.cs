/*
 * Shows emergency services from a collection this element loads itself, not one held by the
 * application. GetRightControl fills the collection, builds a FormAllowedEmergencies grid over it
 * and creates its rows before the GridPanel wraps the grid. Refresh refills the same collection
 * and rebuilds the rows without any application-level reload. Both steps rely on the two fields,
 * so Refresh must follow GetRightControl.
 */
using System;
using System.Drawing;

using LanmeRel.HelpDesk.Resources;

using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;
using LanmeRel.Core.UI.Navigation;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Forms.Lists
{
    public class EmergencyServicesElement : DataNavigationElement
    {
        private FormAllowedEmergencies emergencyServiceGrid;
        /// <summary>
        /// Kept as a field so Refresh can refill the exact instance the grid was built over.
        /// </summary>
        EmergencyServices emergencyServices;
        internal EmergencyServicesElement(DataNavigationElement parent, BusinessApplication application)
            : base(parent, new Guid("838de4cc-3a88-4ffe-b951-54347bbc840c"), application)
        {
        }
        #region Build
        public override String Title { get { return Texts.EmergencyService; } }

        public override Icon Icon { get { return Icons.EmergencyService; } }

        protected override ApplicationUserControl GetRightControl()
        {
            emergencyServices = new EmergencyServices(Application);
            emergencyServices.Fill(); 
            
            emergencyServiceGrid = new FormAllowedEmergencies(false, emergencyServices, new Guid("4d462a24-6196-436b-bf22-0e8121192b20"));
            // Unlike the other elements here, rows are built before the GridPanel is created.
            emergencyServiceGrid.CreateRows();
            GridPanel<EmergencyService> emergencyServiceControl =
              new GridPanel<EmergencyService>(Application,
                emergencyServiceGrid,
                this.FullTitle);
            return emergencyServiceControl;
        }
        #endregion
        #region Refreshing
        public override void Refresh()
        {
            // Calls Fill again on the same instance; nothing is reloaded on the application.
            emergencyServices.Fill();
            emergencyServiceGrid.CreateRows();
        }
        #endregion
    }
}
