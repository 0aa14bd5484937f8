/*
 * A base class for edit forms bound to one business object. On load it wires event handlers if the
 * form is editable, applies resource texts, copies the object into the controls and runs a first
 * validation, all through virtual hooks that subclasses override. DoActionOk runs the flow in
 * reverse: it collects controls that carry error-provider marks, copies the control values back
 * with FillObjectFromControl, and saves the object unless it is a composite part. When a grid is
 * attached, the previous and next actions move the grid's selection and reload the controls from
 * the object in the neighbouring row's Tag.
 */
namespace LanmeRel.Core.UI
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    using BusinessObject = LanmeRel.Core.Business.BusinessObject;
    using InputException = LanmeRel.Core.Business.ValidationCollection;
    using InputExceptionItem = LanmeRel.Core.Business.ValidationMessage;
    using NullValueException = LanmeRel.Core.Data.RowNotFoundException;
    using EmptyValueException = LanmeRel.Core.Data.ReferenceViolationException;
    using UniqueValueException = LanmeRel.Core.Data.UniqueViolationException;
    using BusinessException = LanmeRel.HelpDesk.Exceptions.ValidationException;

    /// <summary>
    /// Description of FormControl.
    /// </summary>
    public class FormControl<TPersistentObject> : ApplicationUserControl
        where TPersistentObject : BusinessObject
    {
        /// <summary>
        /// Uid
        /// </summary>
        private Guid uid;

        /// <summary>
        /// Upravovaný objekt
        /// </summary>
        private TPersistentObject persistentObject;

        /// <summary>
        /// Indikace, zda se jedná o kompozita
        /// </summary>
        private bool isComposite;

        /// <summary>
        /// Požadavek o vyplnění ovládacích prvků
        /// </summary>
        protected bool proceedFillControl;

        /// <summary>
        /// Grid view
        /// </summary>
        private DataGridView dataGridView;
       
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Komponenta, která hlídá, zda jsou vyplněný požadované vstupy
        /// </summary>
        protected System.Windows.Forms.ErrorProvider errProvider;

        /// <summary>
        /// The application passed to the base is read from the object, so this constructor needs a
        /// non-null object.
        /// </summary>
        public FormControl(TPersistentObject persistentObject, Guid uid, bool displayOnly)
            : base(persistentObject.Application, uid, displayOnly)
        {
            InitializeComponent();

            this.persistentObject = persistentObject;
            this.uid = uid;
        }

        #region Constructors

        /*
         * Internal constructor
         */
        internal FormControl()
        {
            // Here persistentObject stays null, so on load nothing is filled and nothing is
            // validated.
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Indikace, zda se jedná o kompozita
        /// </summary>
        protected bool IsComposite
        {
            get
            {
                return isComposite;
            }
            set
            {
                isComposite = value;
            }
        }

        public TPersistentObject PersistentObject
        {
            get
            {
                return persistentObject;
            }
            set
            {
                // Setting the object does not refresh the controls; the navigation actions call
                // FillControlFromObject themselves after replacing it.
                persistentObject = value;
            }
        }

        public DataGridView DataGridView
        {
            get
            {
                return this.dataGridView;
            }
            set
            {
                // Set by the grid that opens the form; the previous and next actions read this
                // grid's first selected row, so they need a grid with a selected row.
                this.dataGridView = value;
            }
        }

        #endregion

        #region Methods

        /*
         * Form_Load
         */
        private void FormControl_Load(object sender, System.EventArgs e)
        {
            // Vytvoření handlers
            if (!DisplayOnly)
            {
                // Handlers are wired before the fill below, so those handlers do run while control
                // values are set from the object.
                DoCreateEventHandlers();
            }

            UseResources();

            // Načtení objektu
            if (persistentObject != null)
            {
                // Nahrstí atributy do controlu
                proceedFillControl = true;
                // proceedFillControl is true only during this load-time fill; the navigation
                // actions call FillControlFromObject with the flag left false.
                FillControlFromObject();
                proceedFillControl = false;

                // Null asks for validation without a particular control; display-only forms skip
                // this step.
                if (!DisplayOnly) ValidateControl(null);
            }
        }

        /*
         * Vytvoří ovladače událostí
         */
        protected virtual void DoCreateEventHandlers() { }

        /*
         * Vykoná požadovanou operaci
         */
        protected internal override bool DoActionOk()
        {
            // A display-only form has nothing to save, so OK reports success without validating or
            // saving.
            if (DisplayOnly)
            {
                return true;
            }

            if (IsValidInput())
            {
                // This runs only after validation passed, so the values copied back come from
                // controls with no error marks.
                FillObjectFromControl();

                try
                {
                    // A composite part is only filled from the controls; it reports success
                    // without Save being called.
                    if (!IsComposite)
                    {
                        persistentObject.Save();
                    }

                    return true;
                }
                catch (NullValueException nvex)
                {
                    // Each known data or validation failure shows its message under the
                    // cannot-save caption with an exclamation icon, then falls through to return
                    // false with the controls left as entered.
                    MessageBox.Show(nvex.Message, LanmeRel.Core.Resources.CoreTexts.RecordCannotBeSave, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (EmptyValueException evex)
                {
                    MessageBox.Show(evex.Message, LanmeRel.Core.Resources.CoreTexts.RecordCannotBeSave, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (UniqueValueException uvex)
                {
                    MessageBox.Show(uvex.Message, LanmeRel.Core.Resources.CoreTexts.RecordCannotBeSave, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (BusinessException bex)
                {
                    MessageBox.Show(bex.Message, LanmeRel.Core.Resources.CoreTexts.RecordCannotBeSave, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (Exception ex)
                {
                    // Any other exception gets the error icon instead; none of the caught
                    // exceptions is rethrown.
                    MessageBox.Show(ex.Message, LanmeRel.Core.Resources.CoreTexts.RecordCannotBeSave, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return false;
        }

        internal override bool DoActionButtonPrevious()
        {
            // With rows 0 to 4 and row 2 selected, this selects row 1 and returns true; from row 1
            // it selects row 0 and returns false because the first row has been reached. From row
            // 0 nothing moves, and the result is true.
            int currentRow = this.dataGridView.SelectedRows[0].Index;
            if (currentRow > 0)
            {
                DataGridViewRow dgvRow = this.dataGridView.Rows[currentRow - 1];
                dgvRow.Selected = true;

                // The row's Tag must hold an object of the form's type, or the cast throws
                // InvalidCastException.
                this.persistentObject = (TPersistentObject)dgvRow.Tag;
                FillControlFromObject();
            }

            return (currentRow != 1);
        }

        internal override bool DoActionButtonNext()
        {
            int currentRow = this.dataGridView.SelectedRows[0].Index;
            // With five rows and row 2 selected, this selects row 3 and returns true; from row 3
            // it selects row 4 and returns false because the last row has been reached. From row 4
            // nothing moves, and the result is true.
            if (currentRow < this.dataGridView.Rows.Count - 1)
            {
                DataGridViewRow dgvRow = this.dataGridView.Rows[currentRow + 1];
                dgvRow.Selected = true;

                this.persistentObject = (TPersistentObject)dgvRow.Tag;
                FillControlFromObject();
            }

            return (currentRow != this.dataGridView.Rows.Count - 2);
        }

        /*
         * Use resource
         */
        protected virtual void UseResources() { }
        
        /*
         * Uloží data z objektu do okna
         */
        public virtual void FillControlFromObject() { }

        /*
         * Uloží data z okna do objektu
         */
        protected virtual void FillObjectFromControl() { }

        /*
         * Nastaví atributy DisplayOnly a ReadOnly u prvků
         */
        protected override void SetDisplayOnly(Control control)
        {
            PropertyInfo property = null;
           
            foreach (Control ctrl in control.Controls)
            {
                // A writable DisplayOnly property on any child is switched on by reflection, so
                // nested controls need no shared interface to take part.
                property = ctrl.GetType().GetProperty("DisplayOnly");
                if (property != null) if (property.CanWrite) property.SetValue(ctrl, true, null);

                property = ctrl.GetType().GetProperty("ReadOnly");
                if (property != null)
                {
                    property.SetValue(ctrl, true, null);
                }
                else if (ctrl is CheckBox || ctrl is RadioButton)
                {
                    // Check boxes and radio buttons have no ReadOnly property, so they are
                    // disabled instead.
                    ctrl.Enabled = false;
                }
                
                // The recursion reaches controls nested in panels, group boxes and tab pages at
                // any depth.
                SetDisplayOnly(ctrl);
            }
        }
 
        /// <summary>
        /// Indikuje správnost vstupu
        /// </summary>
        protected bool IsValidInput()
        {
            Collection<Control> controlsWithError = new Collection<Control>();

            // Proveď rekurzívně kontrolu všech vstupních políček
            FindControlsInError(controlsWithError, this);

            // Each error text becomes one message in the collection, and the collection's Text is
            // what the warning shows.
            InputException inputException = CreateInputException(controlsWithError);
            if (inputException.IsValid)
            {
                return true;
            }
            else
            {
                MessageDialog.ShowWarning(inputException.Text, MessageBoxButtons.OK);

                // Nastav focus na control s chybou
                Control fromControl = controlsWithError[0];
                // The list is built in tab order, so focus goes to the first erroneous control in
                // that order.
                fromControl.Focus();

                return false;
            }
        }

        private InputException CreateInputException(Collection<Control> controlsWithError)
        {
            InputException inputException = new InputException();

            foreach (Control errControl in controlsWithError)
            {
                // The error text is read from the provider again for each control that
                // FindControlsInError collected.
                InputExceptionItem inputExceptionItem = new InputExceptionItem(this.errProvider.GetError(errControl));
                inputException.Add(inputExceptionItem);
            }

            return inputException;
        }

        /// <summary>
        /// Vrací prvky s chybou v err objektu
        /// </summary>
        private void FindControlsInError(Collection<Control> controlsWithError, Control container)
        {
            // GetNextControl steps through this control's tab order from the given control;
            // recursing from each found control walks all descendants, one recursion level per
            // control, until it returns null.
            Control c = this.GetNextControl(container, true);
            if (c != null)
            {
                // Under Mono, asking the error provider about a control adds an error window beside
                // it: a tab control refuses one, and asking about an error window adds another, without
                // end. Neither a tab page nor an error window ever carries an error mark.
                string error = (c is TabPage || c.GetType().DeclaringType == typeof(ErrorProvider)) ? null : this.errProvider.GetError(c);
                // A control whose error text is null or empty counts as valid.
                if (!string.IsNullOrEmpty(error))
                {
                    controlsWithError.Add(c);
                }

                FindControlsInError(controlsWithError, c);
            }
        }

        /// <summary>
        /// Validace prvku
        /// </summary>
        protected virtual void ValidateControl(Control item) { }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null))
            {
                components.Dispose();
            }
          
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // errProvider
            // 
            this.errProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errProvider.ContainerControl = this;
            // 
            // FormControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FormControl";
            this.Size = new System.Drawing.Size(342, 286);
            this.Load += new System.EventHandler(this.FormControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
