/*
 * Shows employees in a database-backed grid of twelve columns. DoCreateColumns and GetValues line
 * up by position, so a column added, removed or moved in one must be matched in the other.
 * GetNewForm opens an EmployeeControl for an existing or new employee. GetNewBusinessObject
 * creates a blank Employee bound to the same application as the grid's collection.
 * DoRefreshContextMenu is empty, so the base menu state is left as it is.
 */
namespace LanmeRel.HelpDesk.Forms.Lists
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using LanmeRel.HelpDesk.Resources;
    using LanmeRel.HelpDesk.Business;
    using LanmeRel.Core.UI;
    using LanmeRel.Core;

    public class EmployeeGrid : DatabaseGrid<Employees, Employee>
    {
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public EmployeeGrid(bool displayOnly, Employees employees, System.Guid uid) :
            base(uid, displayOnly,  employees)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty, so no menu item is enabled or disabled here.
        /// </summary>
        protected override void DoRefreshContextMenu()
        {
        }

        protected override void DoCreateColumns()
        {
            // Column order is locality, personal number, name, department, address, town, zip
            // code, phone, email, car, current flag, chief; GetValues fills indexes 0 to 11 in
            // this order.
            this.Columns.Add(new GridTextColumn(Texts.Locality, 140));
            this.Columns.Add(new FormattedIntegerColumn(Texts.PersonalNumber, 100, NumberStringFormat.NoFormat));
            this.Columns.Add(new GridTextColumn(LanmeRel.Core.Resources.CoreTexts.Name1, 350));
            this.Columns.Add(new GridTextColumn(Texts.Department, 250));
            this.Columns.Add(new GridTextColumn(Texts.Address, 350)); 
            this.Columns.Add(new GridTextColumn(Texts.Town, 350)); 
            // The zip code is shown as an unformatted integer column.
            this.Columns.Add(new FormattedIntegerColumn(Texts.Zipcode, 350, NumberStringFormat.NoFormat));
            this.Columns.Add(new GridTextColumn(Texts.Phone, 350));
            this.Columns.Add(new GridTextColumn(Texts.Email, 350));
            this.Columns.Add(new GridTextColumn(Texts.Car, 350));
            // Indexes 10 in GetValues supply a boolean value for this check box column.
            this.Columns.Add(new GridCheckBoxColumn(Texts.IsCurrent, 250));
            this.Columns.Add(new GridTextColumn(Texts.Chief, 250));
        }

        protected override object [] GetValues(Employee persistentObject)
        {
            // The size must equal the number of columns added in DoCreateColumns.
            object [] values = new object[12];

            // Locality is dereferenced with no null check, so every listed employee must have a
            // locality.
            values[0] = persistentObject.Locality.Code;
            values[1] = persistentObject.PersonalNumber;
            values[2] = persistentObject.Name;
            values[3] = persistentObject.Department;
            values[4] = persistentObject.Address;
            values[5] = persistentObject.Town;
            values[6] = persistentObject.ZipCode;
            values[7] = persistentObject.Phone;
            values[8] = persistentObject.Email;
            values[9] = persistentObject.Car;
            values[10] = persistentObject.IsCurrent;
            // The chief is shown by name.
            values[11] = persistentObject.ChiefName;

            return values;
        }
 
        /// <summary>
        /// displayOnly is passed through to the EmployeeControl.
        /// </summary>
        protected override FormWindow GetNewForm(Employee persistentObject, bool displayOnly)
        {
            EmployeeControl form = new EmployeeControl(persistentObject, displayOnly);
            return new FormWindow(form);
        }

        protected override Employee GetNewBusinessObject()
        {
            // The new object uses the application of the grid's bound collection.
            return new Employee(BusinessObjects.Application);
        }

        /// <summary>
        /// Releases the designer container before the base class disposes the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
