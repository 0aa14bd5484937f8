/*
 * Shows the service levels attached to an agreement as a three-column grid and lets the user
 * attach more of them. DoCreateColumns defines the columns, and GetValues fills each row in the
 * same order. NewRow collects the service levels the agreement does not use yet and shows them in
 * a multi-select dialog. Each confirmed choice is wrapped in a new agreement item and added as a
 * row.
 */
using System;
using System.Windows.Forms;
using SortOrder = System.Windows.Forms.SortOrder;

using LanmeRel.Core.Resources;
using CommonTexts = LanmeRel.Core.Resources.CoreTexts;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.UI;
using LanmeRel.HelpDesk.Forms.CodeLists;
using AgreementSLColl = LanmeRel.HelpDesk.Business.AgreementServiceLevels;
using AgreementSLItem = LanmeRel.HelpDesk.Business.AgreementServiceLevel;
using ServiceLevelColl = LanmeRel.HelpDesk.Business.ServiceLevelCollection;
using ServiceLevelItem = LanmeRel.HelpDesk.Business.ServiceLevel;
using HelpDeskApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;

namespace RenreZa {
    public class AgreementSLCollectionControl
            : GridBase<AgreementSLColl, AgreementSLItem> {
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// The grid opens in select mode, and the container created by InitializeComponent is later
        /// released in Dispose.
        /// </summary>
        public AgreementSLCollectionControl(bool displayOnly, AgreementSLColl agreementServiceLevels, Guid uid)
            : base(uid, displayOnly, agreementServiceLevels, GridOperationMode.SelectMode) {
            InitializeComponent();
        }


        protected override void DoCreateColumns()
        {
          // The column order here must match the order of the array returned by GetValues.
          Columns.Add(new GridTextColumn(CommonTexts.Name, 30, SortOrder.Ascending,
                                                   1));
          Columns.Add(new DataGridViewColumnShort(Texts.Priority, 20, SortOrder.Ascending,
                                                    0, LanmeRel.Core.NumberStringFormat.NumericFormat));
          Columns.Add(new GridTextColumn(CommonTexts.Type, 60));
        }

        /// <summary>
        /// LevelType is cast to short so that it suits the short-typed Priority column.
        /// </summary>
        protected override object[] GetValues(AgreementSLItem persistentObject) {
            return new object[] {
                persistentObject.ServiceLevel.Name,
                (short)persistentObject.ServiceLevel.LevelType,
                persistentObject.ServiceLevel.LevelTypeObject.UniqueText
            };
        }

        protected override void NewRow() {
            // Service levels the agreement already holds are left out, so the same service level
            // cannot be added twice.
            ServiceLevelColl serviceLevels = GetUnselectedObjectsFromAgreement();

            ServiceLevelsTab selectCardCtrl =
                    new ServiceLevelsTab(
                    false, serviceLevels, new Guid("aab01e1d-2c0d-4f05-8f1d-c9da5d51965c"));
            // With multi-select on, one dialog can add several rows, one for each selected item in
            // the loop below.
            selectCardCtrl.MultiSelect = true;

            ServiceLevelFilter selectObjectsCtrl =
                    new ServiceLevelFilter(
                    (HelpDeskApplication)BusinessObjects.Application);

            GridPanel<ServiceLevelItem> selectDialog =
                    new GridPanel<ServiceLevelItem>(BusinessObjects.Application,
                    new Guid("0cc4c3d1-bff9-4f93-b151-9da50d07dd6b"), selectCardCtrl, selectObjectsCtrl);

            // The rows are filled before the dialog is shown, so the list is ready when it opens.
            selectCardCtrl.CreateRows();

            if (MessageDialog.ShowForm(selectDialog) == DialogResult.OK) {
                ServiceLevelColl selectedItems = selectCardCtrl.SelectedItems;
                // If nothing is selected, no row is added.
                if (selectedItems != null) {
                    foreach (ServiceLevelItem item in selectedItems) {
                        AgreementSLItem agreementSLItem =
                                new AgreementSLItem(BusinessObjects.Agreement, item);
                        AddNewRow(agreementSLItem);
                    }
                }
            }
        }


        /// <summary>
        /// Compares each application service level with the agreement's items by Id, and an item
        /// marked for delete does not count as a match. For example, if the agreement holds A
        /// (active) and B (marked for delete), B is offered again but A is not.
        /// </summary>
        private ServiceLevelColl GetUnselectedObjectsFromAgreement() {
            ServiceLevelColl result = new ServiceLevelColl(Application);
            bool addServiceLevel;
            foreach (ServiceLevelItem serviceLevel in ((ServiceLevelColl)((HelpDeskApplication)Application).ServiceLevels)) {
                addServiceLevel = false;
                foreach (AgreementSLItem agreementSL in BusinessObjects) {
                    if (serviceLevel.Id == agreementSL.ServiceLevel.Id
                            && (!agreementSL.IsForDelete)) {
                        // When this flag is true the service level is already present in the
                        // agreement and is skipped.
                        addServiceLevel = true;
                        break;
                    }
                }

                if (!addServiceLevel) {
                    result.Add(serviceLevel);
                }
            }

            return result;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
