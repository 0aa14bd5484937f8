/*
 * Edits a technology's name and its list of equipments. The constructor clones the equipment list
 * and gives only the clone to an equipments grid, so grid edits do not reach the technology until
 * FillObjectFromControl appends the clone back. The name is loaded, saved and validated on its
 * own. The grid is filled once, at construction, and FillControlFromObject does not reload it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ITechnology = LanmeRel.HelpDesk.Business.Technology;
using IEquipmentList = LanmeRel.HelpDesk.Business.TechnologyEquipments;
using EquipmentsControl = LanmeRel.Windows.HelpDesk.Equipments;
using LanmeRel.Core.UI;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Resources;

namespace RenreZa.Controls
{
    public partial class TechnologyControl : FormControl<ITechnology>
    {
        #region Constructor

        public TechnologyControl(ITechnology technology, bool displayOnly)
            : base(technology, new Guid("8b3c7bcb-a6a6-4001-9c3b-05ada8acaaae"), displayOnly)
        {
            this.InitializeComponent();
            this.hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Codelist/Technologies.htm");

            // A 96-character limit on the name typed into the box.
            this.txtName.MaxLength = 96;

			// vytvori se kopie seznamu zarizeni
            this.equipmentsClone = (IEquipmentList)technology.Equipments.Clone();

            // 
            // Zarizeni
			//
            EquipmentsControl grdConfiguration = new EquipmentsControl(
				displayOnly,
				this.equipmentsClone,
				new Guid("c4e5e2e8-f0b2-450b-960b-47a1f9b164ea")
			);
            // Rows are built from the clone before the grid is docked to fill the equipments tab.
            // The grid gets the same displayOnly flag as this control.
            grdConfiguration.CreateRows();
            grdConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpgEquipments.Controls.Add(grdConfiguration);
        }

        #endregion


        #region EventHandling

        protected override void DoCreateEventHandlers()
        {
            this.txtName.Validating += delegate(object sender, CancelEventArgs e) 
            {
                ValidateControl(this.txtName);
            };
        }

        #endregion


        #region Resources

        protected override void UseResources()
        {
            this.lblName.Text = CoreTexts.Name + ":";
            this.tpgEquipments.Text = Texts.Equipments;
        }

        #endregion


        #region Data import/export

        public override void FillControlFromObject()
        {
            // Only the name is refreshed here; the equipments grid still shows the clone made in
            // the constructor.
            this.txtName.Text = this.PersistentObject.Name;
        }

        /// <summary>
        /// Naplni objekt z dat ovladacich prvku.
        /// </summary>
        protected override void FillObjectFromControl()
        {
            // The name is written first, then the clone's contents are appended to the
            // technology's own equipment list. This is the only place where grid edits reach the
            // object.
            this.PersistentObject.Name = this.txtName.Text;
				
			// zkopirujeme zpet obsah listu z kloniku
            this.PersistentObject.Equipments.Append(this.equipmentsClone);
        }

        #endregion

        #region Validation

        protected override void ValidateControl(Control item)
        {
            // Validation covers only the name, using the box's current text.
            if (item == null || item == this.txtName)
            {
                errProvider.SetError(this.txtName, this.PersistentObject.ValidateName(this.txtName.Text).Text);
            }
        }

        #endregion
    }
}
