/*
 * Provides an abstract Windows Forms grid that shows a collection of business objects of type U,
 * one row per object, with each row's Tag holding its object. Subclasses supply the columns, cell
 * values, row styles, edit forms and new objects through virtual hooks. The base class fills the
 * rows, drives a context menu for new, edit, view, delete and export, and keeps per-user column
 * layout keyed by Uid. The constructor builds the columns and applies or seeds the saved layout,
 * and Load applies texts and menu state. CreateRows refills between the begin and end events, and
 * SaveUserSetting writes the layout back. RefreshControlState recomputes menu enabling after every
 * change to the rows or the selection.
 */
#region using

using System;
using System.IO;
using System.Text;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using System.Net;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using LanmeRel.Core;
using LanmeRel.Core.UI;
using LanmeRel.Core.Business;
using LanmeRel.Core.Resources;
using BaseControl = LanmeRel.Core.UI.ApplicationUserControl;
using ComplexBaseForm = LanmeRel.Core.UI.FormWindow;
using GridSetting = HelpDesk.Core.Business.GridSetting;
using GridColumnSetting = LanmeRel.Core.Objects.GridColumnSetting;
using ObjectState = LanmeRel.Core.Data.RowState;
using MRUFile = LanmeRel.Core.CoreConstants;

#endregion using

namespace LanmeRel.Core.UI
{
  /// <summary>
  /// T is the collection type and U its element type; SelectedItems casts GetNewBusinessObjects to
  /// T, so that call must return a T.
  /// </summary>
  public abstract class GridBase<T, U> : BaseControl, IBusinessObjectGrid<U> where T : BusinessObjects<U> where U : BusinessObject
  {
    #region Event

    /// <summary>
    /// Raised by StartCreateRows before the grid is refilled, and paired with OnEndCreateRows.
    /// </summary>
    public event BeginCreateRowsEventHandler OnBeginCreateRows;
    public event EndCreateRowsEventHandler OnEndCreateRows;
    /// <summary>
    /// Raised when the selection changes, at the end of every refill, and after RefreshRow, so
    /// listeners also hear of edits that left the selection unchanged.
    /// </summary>
    public event SelectedRowChangedEventHandler OnSelectedRowChanged;

    #endregion Event

    #region Member Variables

    // Binding
    private GridColumnsCollection columns;
    private GridRowsCollection rows;
    /// <summary>
    /// Layout saved for this Uid; it stays null when Uid is Guid.Empty, and SaveUserSetting returns
    /// before reading it in that case.
    /// </summary>
    private GridSetting gridSetting;

    // Variables
    private GridOperationMode mode;
    /// <summary>
    /// When true, deleting a row only marks its object IsForDelete and asks no question, instead of
    /// deleting it from the store.
    /// </summary>
    private bool isComposite;
    private T businessObjects;

    #endregion Member Variables

    #region Constructors

    /// <summary>
    /// Only builds the designer components; columns, rows, businessObjects and mode are left unset.
    /// </summary>
    internal GridBase()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Uses EditMode as the default mode.
    /// </summary>
    protected GridBase(Guid uid, bool displayOnly, T businessObjects)
      : this(uid, displayOnly, businessObjects, GridOperationMode.EditMode)
    {
    }

    /// <summary>
    /// businessObjects must not be null, because the base constructor call reads its Application.
    /// </summary>
    protected GridBase(Guid uid, bool displayOnly, T businessObjects, GridOperationMode mode) : base(businessObjects.Application, uid, displayOnly)
    {
      InitializeComponent();

      this.hlpProvider.SetHelpKeyword(this, "ApplicationControl/Grids.htm");

      this.businessObjects = businessObjects;
      this.mode = mode;
      // The column and row wrappers are bound to the grid before InitializeUserSetting, which
      // needs them.
      columns = new GridColumnsCollection(dataGridView);
      rows = new GridRowsCollection(dataGridView);

      InitializeUserSetting();

      // SelectMode grids are composite, so their deletions only mark objects.
      if (mode == GridOperationMode.SelectMode)
        isComposite = true;
    }

    #endregion Constructors

    #region Properties

    protected GridColumnsCollection Columns
    {
      get { return columns; }
    }

    protected GridRowsCollection Rows
    {
      get { return rows; }
    }

    protected bool IsComposite
    {
      get { return isComposite; }
      set { isComposite = value; }
    }

    public bool MultiSelect
    {
      get { return dataGridView.MultiSelect; }
      set { dataGridView.MultiSelect = value; }
    }

    public int CountRows
    {
      get { return rows.Count; }
    }

    public int CountColumns
    {
      get { return columns.Count; }
    }

    public T BusinessObjects
    {
      get { return businessObjects; }
      set { businessObjects = value; }
    }

    /// <summary>
    /// Returns the first selected row's object, or default(U) when no row is selected.
    /// </summary>
    public U SelectedItem
    {
      get
      {
        U obj = default(U);
        if (dataGridView.SelectedRows.Count > 0)
          obj = (U)dataGridView.SelectedRows[0].Tag;
        return obj;
      }
    }

    /// <summary>
    /// Builds a new collection of the source's kind and adds every selected row's object, in
    /// SelectedRows order.
    /// </summary>
    public T SelectedItems
    {
      get
      {
        T list = (T)businessObjects.GetNewBusinessObjects();
        foreach (DataGridViewRow row in dataGridView.SelectedRows)
          list.Add((U)row.Tag);
        return list;
      }
    }

    public ContextMenuStrip GridContextMenu
    {
      get { return mnuGrid; }
    }

    public override bool IsSizable
    {
      get { return true; }
    }

    internal DataGridView DataGridView
    {
      get { return dataGridView; }
    }

    #endregion Properties

    #region Methods

    #region Event Handlers

    /// <summary>
    /// Texts and icons are applied first, then menu state, then the row-count label.
    /// </summary>
    private void GridControl_Load(object sender, EventArgs e)
    {
      ApplyResources();
      RefreshControlState();
      RefreshControlData();
    }

    /// <summary>
    /// A right-click on a column header opens the column settings dialog over the same column
    /// collection; a right-click anywhere else shows the context menu at the cursor.
    /// </summary>
    private void dataGridView_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        DataGridView.HitTestInfo hitTest = dataGridView.HitTest(e.X, e.Y);
        if (hitTest.Type == DataGridViewHitTestType.ColumnHeader)
        {
          FormGridSetting frmSetting = new FormGridSetting(columns);
          frmSetting.ShowDialog();
          frmSetting.Dispose();
        }
        else
          mnuGrid.Show(MousePosition);
      }
    }

    /// <summary>
    /// Shift and Control are passed as separate flags, compared by equality; with both keys held,
    /// ModifierKeys is Shift|Control, so both flags are false.
    /// </summary>
    private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
        columns.SetSorting(e.ColumnIndex, Control.ModifierKeys == Keys.Shift, Control.ModifierKeys == Keys.Control);
    }

    /// <summary>
    /// Right-clicking a data row selects it, so the context menu acts on that row; the header row
    /// has index -1 and is skipped.
    /// </summary>
    private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
      // Select row
      if (e.Button == MouseButtons.Right)
      {
        if (e.RowIndex > -1)
        {
          dataGridView.Rows[e.RowIndex].Selected = true;
          dataGridView.Focus();
        }
      }
    }

    /// <summary>
    /// Delete and Ctrl+N check the menu items' Enabled state, so the keyboard obeys the same rules
    /// as the menu.
    /// </summary>
    private void dataGridView_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete && mniDelete.Enabled)
        DeleteRow();

      if (e.Control & e.KeyCode == Keys.N && mniNew.Enabled)
        NewRow();
    }

    /// <summary>
    /// Double-clicking a data cell, not a header, opens edit or view through RefreshViewData.
    /// </summary>
    private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex > -1)
        RefreshViewData();
    }

    // ContextMenu
    private void mniNew_Click(object sender, EventArgs e)
    {
      NewRow();
    }

    private void mniEdit_Click(object sender, EventArgs e)
    {
      EditRow();
    }

    private void mniView_Click(object sender, EventArgs e)
    {
      ViewRow();
    }

    private void mniDelete_Click(object sender, EventArgs e)
    {
      DeleteRow();
    }

    /// <summary>
    /// Menu state is recomputed before listeners are told about the new selection.
    /// </summary>
    private void dataGridView_SelectionChanged(object sender, EventArgs e)
    {
      RefreshControlState();
      if (OnSelectedRowChanged != null)
        OnSelectedRowChanged(this, new EventArgs());
    }

    // Menu
    private void exportovatDoFormátuExcelToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ExportToExcel();
    }

    private void exportovatDoFormátuXMLToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ExportToXml();
    }

    private void exportovatDoFormátuHTMLToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ExportToHtml();
    }

    #endregion Event Handlers

    #region Create Grid

    // BINDING
    private void InitializeUserSetting()
    {
      // Columns are rebuilt from the subclass first; saved entries are then matched by
      // AbsoluteIndex, the column's position in the grid's Columns collection, not its display
      // order.
      columns.ClearColumns();
      DoCreateColumns();

      // Guid.Empty means the layout is neither loaded nor saved.
      if (Uid.Equals(Guid.Empty)) return;

      gridSetting = businessObjects.Application.GridSettings.FindByUid(Uid);
      // This Uid has no stored layout yet. The current default layout is recorded as a new
      // setting, with one entry per column in column order, and it is not added to
      // Application.GridSettings here.
      if (gridSetting == null)
      {
        gridSetting = new GridSetting(businessObjects.Application, Uid);

        GridColumnSetting gcs = null;
        foreach (GridColumn gc in Columns)
        {
          gcs = new GridColumnSetting(businessObjects.Application, gridSetting);
          gcs.AbsoluteIndex = gc.DataGridViewColumn.Index;
          gcs.Visible = gc.Visible;
          gcs.VisibleIndex = gc.DataGridViewColumn.DisplayIndex;
          gcs.Width = gc.Width;
          gcs.SortIndex = gc.SortIndex;
          gcs.SortOrder = (int)gc.SortType;

          gridSetting.GridColumnsSetting.Add(gcs);
        }
      }
      else
      {
        // Saved values are applied to matching columns; columns without an entry keep their
        // defaults, and entries without a column are ignored here.
        foreach (GridColumn gc in Columns)
        {
          foreach (GridColumnSetting gcs in gridSetting.GridColumnsSetting)
          {
            if (gc.DataGridViewColumn.Index == gcs.AbsoluteIndex)
            {
              gc.DataGridViewColumn.DisplayIndex = gcs.VisibleIndex;
              gc.Visible = gcs.Visible;
              gc.Width = gcs.Width;
              gc.SortIndex = gcs.SortIndex;
              gc.SortType = (SortOrder)gcs.SortOrder;

              break;
            }
          }
        }
      }
    }

    public override void SaveUserSetting()
    {
      if (Uid.Equals(Guid.Empty)) return;

      // This setting has not been stored yet. The i-th entry is paired with the i-th column, the
      // order InitializeUserSetting created them in, and it is stored only if some value differs,
      // so an untouched grid creates no record.
      if (gridSetting.State == ObjectState.NewRow)
      {
        bool changed = false;

        // Save all columns
        int i = 0;
        foreach (GridColumnSetting gcs in gridSetting.GridColumnsSetting)
        {
          if (columns[i].DataGridViewColumn.DisplayIndex != gcs.VisibleIndex)
          {
            gcs.VisibleIndex = columns[i].DataGridViewColumn.DisplayIndex;
            changed = true;
          }
          if (columns[i].Visible != gcs.Visible)
          {
            gcs.Visible = columns[i].Visible;
            changed = true;
          }
          if (columns[i].Width != gcs.Width)
          {
            gcs.Width = columns[i].Width;
            changed = true;
          }
          if (columns[i].SortIndex != gcs.SortIndex)
          {
            gcs.SortIndex = columns[i].SortIndex;
            changed = true;
          }
          if ((int)columns[i].SortType != gcs.SortOrder)
          {
            gcs.SortOrder = (int)columns[i].SortType;
            changed = true;
          }

          i++;
        }

        if (changed)
        {
          // Adding it to Application.GridSettings lets FindByUid find it the next time the control
          // is built.
          businessObjects.Application.GridSettings.Add(gridSetting);
          gridSetting.Save();
        }
      }
      else
      {
        //  Zjistit, které sloupce se smažou
        bool isInGrid = false;

        // For each stored entry, the current values of the column with the same AbsoluteIndex are
        // copied into it; an entry with no such column is flagged IsForDelete.
        foreach (GridColumnSetting gcs in gridSetting.GridColumnsSetting)
        {
          isInGrid = false;
          //  Hledat v controlu
          foreach (GridColumn gc in Columns)
          {
            //  jestli se sloupec dohledal, nastavit
            if (gc.DataGridViewColumn.Index == gcs.AbsoluteIndex)
            {
              isInGrid = true;
              gcs.Visible = gc.Visible;
              gcs.VisibleIndex = gc.DataGridViewColumn.DisplayIndex;
              gcs.Width = gc.Width;
              gcs.SortIndex = gc.SortIndex;
              gcs.SortOrder = (int)gc.SortType;

              break;
            }
          }

          // To, co se nedohledalo se asi smaže
          if (!isInGrid)
            //  nastav sloupce pro delete
            gcs.IsForDelete = true;
        }

        // Zjistit, které sloupce se přidají
        //  Vyhledat sloupce co nejsou v settings
        foreach (GridColumn gc in Columns)
        {
          // Columns added since the layout was stored get new entries, so the stored layout covers
          // every current column.
          if (!gridSetting.GridColumnsSetting.ContainsAbsoluteIndex(gc.DataGridViewColumn.Index))
          {
            GridColumnSetting gcs = null;
            gcs = new GridColumnSetting(businessObjects.Application, gridSetting);
            gcs.AbsoluteIndex = gc.DataGridViewColumn.Index;
            gcs.Visible = gc.Visible;
            gcs.VisibleIndex = gc.DataGridViewColumn.DisplayIndex;
            gcs.Width = gc.Width;
            gcs.SortIndex = gc.SortIndex;
            gcs.SortOrder = (int)gc.SortType;

            gridSetting.GridColumnsSetting.Add(gcs);
          }
        }

        // In this branch the setting is saved whether or not any value changed.
        gridSetting.Save();
      }
    }

    /// <summary>
    /// Refills from the whole collection. The finally block makes sure EndCreateRows restores the
    /// cursor and raises its events even if filling throws.
    /// </summary>
    public void CreateRows()
    {
      try
      {
        StartCreateRows();
        CreateRows(BusinessObjects);
      }
      finally
      {
        EndCreateRows();
      }
    }

    /// <summary>
    /// The filter result is cast to T, so Filter must return an instance of T.
    /// </summary>
    public virtual void CreateRows(IBusinessFilter<U> filter)
    {
      try
      {
        StartCreateRows();
        CreateRows((T)BusinessObjects.Filter(filter));
      }
      finally
      {
        EndCreateRows();
      }
    }

    /// <summary>
    /// Does nothing here; this filter kind has an effect only when a subclass overrides the method.
    /// </summary>
    public virtual void CreateRows(LanmeRel.Core.Data.IDataFilter filter)
    {
    }

    /// <summary>
    /// Does nothing here unless a subclass overrides it.
    /// </summary>
    public virtual void CreateRows(CustomFilterBase<U> filter)
    {
    }

    protected void StartCreateRows()
    {
      // The wait cursor stays on until EndCreateRows resets it.
      this.Cursor = Cursors.WaitCursor;

      if (OnBeginCreateRows != null)
        OnBeginCreateRows(this, new EventArgs());
    }

    protected void EndCreateRows()
    {
      // A selection-changed event follows the end event because a refill replaces the rows that
      // listeners may have been showing.
      if (OnEndCreateRows != null)
        OnEndCreateRows(this, new EventArgs());
      if (OnSelectedRowChanged != null)
        OnSelectedRowChanged(this, new EventArgs());

      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// The order matters: rows are cleared, refilled, and sized to their content, and then menu
    /// state and the count label are computed from the new rows.
    /// </summary>
    protected void CreateRows(T businessObjects)
    {
      ClearRows();
      DoCreateRows(businessObjects);
      columns.AutoSizeColumns();
      RefreshControlState();
      RefreshControlData();
    }

    protected virtual void DoCreateRows(T businessObjects)
    {
      foreach (U businessObject in businessObjects)
      {
        // Objects marked IsForDelete, such as composite deletes, are skipped so they do not
        // reappear after a refill.
        if (!businessObject.IsForDelete)
          AddRow(businessObject);
      }
    }

    private DataGridViewRow AddRow(U businessObject)
    {
      // The Tag is set on the row so SelectedItem, FindRow and the handlers can get the object
      // back from the row.
      DataGridViewRow row = rows.AddRow(new GridRowItem(GetValues(businessObject), businessObject));
      row.DefaultCellStyle = GetFormatRowStyle(businessObject);
      row.Tag = businessObject;
      return row;
    }

    /// <summary>
    /// Cell values in column order; RefreshRow writes them to cells by position, so an override
    /// must keep the same order.
    /// </summary>
    protected virtual object[] GetValues(U businessObject)
    {
      return null;
    }

    /// <summary>
    /// Subclasses override this to colour rows by object state; the default style changes nothing.
    /// </summary>
    protected virtual DataGridViewCellStyle GetFormatRowStyle(U businessObject)
    {
      return new DataGridViewCellStyle();
    }

    public void ClearRows()
    {
      // The count label is updated at once, because clearing is also public on its own.
      rows.ClearRows();
      RefreshControlData();
    }

    protected virtual void DoCreateColumns()
    {
    }

    #endregion Create Grid

    #region Private Methods

    private void ApplyResources()
    {
      mniNew.Image = CoreIcons.New.ToBitmap();
      mniNew.Text = CoreTexts.New;

      mniEdit.Image = CoreIcons.Edit.ToBitmap();
      mniEdit.Text = CoreTexts.Edit;

      mniDelete.Image = CoreIcons.Delete.ToBitmap();
      mniDelete.Text = CoreTexts.Delete;

      mniView.Image = CoreIcons.View.ToBitmap();
      mniView.Text = CoreTexts.View;

      mniExport.Image = CoreIcons.Export.ToBitmap();
      mniExport.Text = CoreTexts.Export;

      mniExportToExcel.Text = CoreTexts.ExportToExcel;
      mniExportToHtml.Text = CoreTexts.ExportToHtml;
      mniExportToXml.Text = CoreTexts.ExportToXml;

      // The count starts at 0 until RefreshControlData puts in the real row count.
      lblCountRows.Text = CoreTexts.CountRows + ": 0";

      DoUseResources();
    }

    private void RefreshControlData()
    {
      lblCountRows.Text = CoreTexts.CountRows + ": " + CountRows.ToString();
    }

    /// <summary>
    /// Items start enabled according to DisplayOnly, and every later check only disables them. With
    /// 0 rows only New can stay enabled; with several rows selected, Edit, View and Delete are off;
    /// system objects cannot be edited or deleted.
    /// </summary>
    private void RefreshControlState()
    {
      // Enable menu items
      mniNew.Enabled = !DisplayOnly;
      mniEdit.Enabled = !DisplayOnly;
      mniView.Enabled = true;
      mniDelete.Enabled = !DisplayOnly;
      mniExport.Enabled = true;

      // SelectMode hides Edit and View rather than only disabling them.
      if (mode == GridOperationMode.SelectMode)
      {
        mniEdit.Visible = false;
        mniView.Visible = false;
      }

      if (CountRows == 0)
      {
        mniEdit.Enabled = false;
        mniView.Enabled = false;
        mniDelete.Enabled = false;
        mniExport.Enabled = false;
      }

      //  Disable menu delete and edit when one or more rows is selected
      if (dataGridView.SelectedRows.Count > 1)
      {
        mniEdit.Enabled = false;
        mniView.Enabled = false;
        mniDelete.Enabled = false;
      }

      if (SelectedItem != null)
      {
        U selectedBusinessObject = SelectedItem;
        if (selectedBusinessObject.IsSystem)
        {
          mniEdit.Enabled = false;
          mniDelete.Enabled = false;
        }
      }

      // Hook where subclasses adjust menu items; the checks that follow run after it.
      DoRefreshContextMenu();

      // Repeated after the hook, so an override cannot re-enable editing on a display-only grid.
      if (DisplayOnly)
      {
        mniNew.Enabled = false;
        mniEdit.Enabled = false;
        mniDelete.Enabled = false;
      }

      // Per-type database permissions are applied last and override every earlier enable.
      if (!BusinessObject.CanCreateInDatabase(typeof(U), businessObjects.Application))
        mniNew.Enabled = false;

      if (!BusinessObject.CanChangeInDatabase(typeof(U), businessObjects.Application))
        mniEdit.Enabled = false;

      if (!BusinessObject.CanDeleteInDatabase(typeof(U), businessObjects.Application))
        mniDelete.Enabled = false;
    }

    /// <summary>
    /// The new object reaches the grid and the collection only when the dialog ends with Ok; the
    /// form and its hosted control are disposed either way.
    /// </summary>
    protected virtual void NewRow()
    {
      if (DisplayOnly)
        return;

      U businessObject = GetNewBusinessObject();
      ComplexBaseForm frmAdd = GetNewForm(businessObject, false);
      frmAdd.HeaderText = CoreTexts.NewRecord + " - " + PersistentClassInfo.GetDisplayName(typeof(U), businessObjects.Application);

      frmAdd.ShowDialog();
      if (frmAdd.State == OperationResult.Ok)
        AddNewRow(businessObject);

      frmAdd.FormControl.Dispose();
      frmAdd.Dispose();
      frmAdd = null;
    }

    /// <summary>
    /// Inserts the row at the top, selects it alone, scrolls to it and focuses the grid, then adds
    /// the object to the collection.
    /// </summary>
    protected void AddNewRow(U businessObject)
    {
      DataGridViewRow row = rows.InsertRow(0, new GridRowItem(GetValues(businessObject), businessObject));
      row.Tag = businessObject;
      row.DefaultCellStyle = GetFormatRowStyle(businessObject);
      // Under Mono, selecting a row in code keeps the rows selected before, even without MultiSelect.
      dataGridView.ClearSelection();
      row.Selected = true;
      dataGridView.FirstDisplayedScrollingRowIndex = 0;
      dataGridView.Focus();

      businessObjects.Add(businessObject);

      RefreshControlState();
      RefreshControlData();
    }

    /// <summary>
    /// Display-only grids can only view. Otherwise edit is tried first, with view as the fallback
    /// when Edit is disabled, for example for a system object.
    /// </summary>
    private void RefreshViewData()
    {
      if (DisplayOnly)
      {
        if (mniView.Enabled)
          ViewRow();
      }
      else
      {
        if (mniEdit.Enabled)
          EditRow();
        else if (mniView.Enabled)
          ViewRow();
      }
    }

    /// <summary>
    /// The form edits SelectedItem in place; on Ok only the grid cells are rewritten from it.
    /// </summary>
    protected virtual void EditRow()
    {
      if (DisplayOnly || mode == GridOperationMode.SelectMode)
        return;

      ComplexBaseForm frmEdit = GetNewForm(SelectedItem, false);
      frmEdit.HeaderText = CoreTexts.EditRecord + " - " + PersistentClassInfo.GetDisplayName(typeof(U), businessObjects.Application);
      frmEdit.ShowDialog();

      if (frmEdit.State == OperationResult.Ok)
        RefreshRow(SelectedItem);

      frmEdit.Dispose();
    }

    /// <summary>
    /// FindRow throws ArgumentException if the object has no row in the grid.
    /// </summary>
    protected void RefreshRow(U businessObject)
    {
      object[] val = GetValues(businessObject);

      DataGridViewRow row = FindRow(businessObject);
      row.DefaultCellStyle = GetFormatRowStyle(businessObject);
      row.Selected = true;
      int i = 0;

      // The i-th value from GetValues goes into the i-th cell.
      foreach (object value in val)
      {
        row.Cells[i].Value = value;
        i++;
      }

      // Menu state is recomputed because the edit may have changed properties such as IsSystem.
      RefreshControlState();

      // Zaricuji Controlu ze se vybraly radky, protoze Edit muze udelat zmeny i u neviditelnych radku
      if (OnSelectedRowChanged != null)
        OnSelectedRowChanged(this, new EventArgs());
    }

    /// <summary>
    /// Opens the first selected row's object in a read-only form, since displayOnly is passed as
    /// true.
    /// </summary>
    protected virtual void ViewRow()
    {
      DataGridViewRow row = dataGridView.SelectedRows[0];
      U businessObject = (U)row.Tag;

      ComplexBaseForm frmView = GetNewForm(businessObject, true);
      frmView.HeaderText = CoreTexts.ViewRecord + " - " + GetGridTheme();

      frmView.ShowDialog();
      frmView.Dispose();
    }

    /// <summary>
    /// Acts on the first selected row only; multi-selection disables the Delete item.
    /// </summary>
    protected virtual void DeleteRow()
    {
      DataGridViewRow row = dataGridView.SelectedRows[0];
      U businessObject = (U)row.Tag;

      DeleteRow(businessObject);
    }

    /// <summary>
    /// A composite grid only marks the object IsForDelete, which DoCreateRows skips on the next
    /// refill. Otherwise a Yes/No/Cancel prompt must return Yes, and the object is then deleted
    /// from the store and removed from the collection.
    /// </summary>
    protected virtual void DeleteRow(U businessObject)
    {
      if (DisplayOnly)
        return;

      DialogResult dlgResult = DialogResult.Yes;

      if (!isComposite)
        dlgResult = MessageBox.Show(CoreTexts.DeleteRecordQuestion, CoreTexts.DeleteRecord + " - " +
                                    PersistentClassInfo.GetDisplayName(typeof(U), businessObjects.Application),
                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

      if (dlgResult == DialogResult.Yes)
      {
        try
        {
          DataGridViewRow row = FindRow(businessObject);

          if (isComposite)
          {
            businessObject.IsForDelete = true;
          }
          else
          {
            businessObject.Delete();
            businessObjects.Remove(businessObject);
          }
          // The row is removed only after Delete succeeds; a ReferenceViolationException shows a
          // warning and leaves both the row and the collection as they were.
          rows.RemoveAt(row.Index);
          RefreshControlState();
          RefreshControlData();
        }
        catch (LanmeRel.Core.Data.ReferenceViolationException ex)
        {
          MessageBox.Show(ex.Message, CoreTexts.CannotDelete, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }
    }

    #region Helper methods

    private string GetGridTheme()
    {
      return PersistentClassInfo.GetDisplayName(typeof(U), businessObjects.Application);
    }

    /// <summary>
    /// Linear search that compares each row's Tag with Equals.
    /// </summary>
    private DataGridViewRow FindRow(U businessObject)
    {
      foreach (DataGridViewRow row in dataGridView.Rows)
      {
        U tag = (U)row.Tag;
        if (tag.Equals(businessObject))
          return row;
      }

      throw new ArgumentException("businessObject");
    }

    protected virtual ComplexBaseForm GetNewForm(U businessObject, bool displayOnly)
    {
      return null;
    }

    /// <summary>
    /// Subclasses that allow New must override this; the base version throws.
    /// </summary>
    protected virtual U GetNewBusinessObject()
    {
      throw new Exception("BusinessObjects not implemented");
    }

    protected virtual void DoRefreshContextMenu()
    {
    }
    #endregion Helper methods

    #region Export

    /// <summary>
    /// Hidden columns are left out of every export format.
    /// </summary>
    private Collection<GridColumn> GetVisibleColumns()
    {
      Collection<GridColumn> visibleColumns = new Collection<GridColumn>();
      for (int i = 0; i < Columns.Count; i++)
      {
        GridColumn gc = columns.GetColumn(i);
        if (gc.Visible)
          visibleColumns.Add(gc);
      }

      return visibleColumns;
    }

    /// <summary>
    /// Writes a semicolon-separated file in the system default encoding: a header line, then one
    /// line per grid row with values formatted by GetStringValue. Separators go only between
    /// fields, so three columns give a;b;c. The file is then opened with its associated program.
    /// </summary>
    private void ExportToExcel()
    {
      // This local list hides the columns field for the rest of the method.
      Collection<GridColumn> columns = GetVisibleColumns();

      FileStream fs = MRUFile.CreateTemporaryFileStream("csv", businessObjects.Application.ProductName);

      StreamWriter sw = null;

      this.Cursor = Cursors.WaitCursor;

      try
      {
        sw = new StreamWriter(fs, Encoding.Default);

        // HEADER
        int i = 0;
        foreach (GridColumn gc in columns)
        {
          i++;
          sw.Write(gc.HeaderText);
          if (i < columns.Count)
            sw.Write(";");
        }

        sw.Write(sw.NewLine);

        // DATA
        foreach (DataGridViewRow row in dataGridView.Rows)
        {
          i = 0;
          foreach (GridColumn gc in columns)
          {
            i++;
            object val = row.Cells[gc.DataGridViewColumn.Index].Value;
            sw.Write(gc.GetStringValue(val));
            if (i < columns.Count)
              sw.Write(";");
          }

          sw.Write(sw.NewLine);
        }
      }
      finally
      {
        sw.Close();
        this.Cursor = Cursors.Default;
      }

      ProcessStartInfo si = new ProcessStartInfo();
      // ErrorDialog makes the shell show its own message if the file cannot be opened.
      si.ErrorDialog = true;
      si.FileName = fs.Name;
      Process.Start(si);
    }

    /// <summary>
    /// The root element is named after T's display name and each row's element after U's, with
    /// spaces replaced by underscores. Header texts become element names through
    /// XmlConvert.EncodeName, which escapes characters not allowed in XML names.
    /// </summary>
    private void ExportToXml()
    {
      Collection<GridColumn> columns = GetVisibleColumns();

      FileStream fs = MRUFile.CreateTemporaryFileStream("xml", businessObjects.Application.ProductName);

      XmlTextWriter tw = null;

      this.Cursor = Cursors.WaitCursor;

      try
      {
        tw = new XmlTextWriter(fs, Encoding.Default);

        tw.Formatting = Formatting.Indented;
        tw.WriteStartDocument(false);

        tw.WriteStartElement(PersistentClassInfo.GetDisplayName(typeof(T), businessObjects.Application).Replace(' ', '_'));

        // DATA
        foreach (DataGridViewRow row in dataGridView.Rows)
        {
          tw.WriteStartElement(PersistentClassInfo.GetDisplayName(typeof(U), businessObjects.Application).Replace(' ', '_'));

          foreach (GridColumn gc in columns)
          {
            object val = row.Cells[gc.DataGridViewColumn.Index].Value;
            tw.WriteElementString(XmlConvert.EncodeName(gc.HeaderText), gc.GetStringValue(val));
          }

          tw.WriteEndElement();
        }

        tw.WriteEndElement();
      }
      finally
      {
        tw.Close();
        this.Cursor = Cursors.Default;
      }

      ProcessStartInfo si = new ProcessStartInfo();
      si.ErrorDialog = true;
      si.FileName = fs.Name;
      Process.Start(si);
    }

    /// <summary>
    /// Writes an HTML table whose caption is T's display name. Text is HTML-encoded, empty values
    /// become &amp;nbsp; so the cell still draws its border, and columns whose default alignment is
    /// MiddleRight are exported right-aligned.
    /// </summary>
    private void ExportToHtml()
    {
      Collection<GridColumn> columns = GetVisibleColumns();

      FileStream fs = MRUFile.CreateTemporaryFileStream("html", businessObjects.Application.ProductName);

      StreamWriter sw = null;

      this.Cursor = Cursors.WaitCursor;
      try
      {
        sw = new StreamWriter(fs, Encoding.Default);

        sw.WriteLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01//EN\">");
        sw.WriteLine("<html>");
        sw.WriteLine("<head>");
        sw.WriteLine("<title>");
        sw.WriteLine("</title>");
        sw.WriteLine("</head>");
        sw.WriteLine("<body>");
        sw.WriteLine("<table border=\"1\" cellpadding=\"6\" cellspacing=\"0\">");
        sw.WriteLine("<caption>");
        sw.WriteLine(WebUtility.HtmlEncode(PersistentClassInfo.GetDisplayName(typeof(T), businessObjects.Application)));
        sw.WriteLine("</caption>");

        sw.WriteLine("<tr>");
        // HEADER
        foreach (GridColumn gc in columns)
        {
          sw.Write("<th>");
          sw.Write(WebUtility.HtmlEncode(gc.HeaderText));
          sw.Write("</th>");
          sw.WriteLine("");
        }
        sw.WriteLine("</tr>");

        // DATA
        foreach (DataGridViewRow row in dataGridView.Rows)
        {
          sw.WriteLine("<tr>");

          foreach (GridColumn gc in columns)
          {
            if (gc.DataGridViewColumn.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
              sw.Write("<td align=\"right\">");
            else
              sw.Write("<td>");

            String stringValue = gc.GetStringValue(row.Cells[gc.DataGridViewColumn.Index].Value);
            if (stringValue == "")
              sw.Write("&nbsp;");
            else
              sw.Write(WebUtility.HtmlEncode(stringValue));
            sw.Write("</td>");
            sw.WriteLine("");
          }

          sw.WriteLine("</tr>");
        }

        sw.WriteLine("</table>");
        sw.WriteLine("</body>");
        sw.WriteLine("</html>");
      }
      finally
      {
        sw.Close();
        this.Cursor = Cursors.Default;
      }

      ProcessStartInfo si = new ProcessStartInfo();
      si.ErrorDialog = true;
      si.FileName = fs.Name;
      Process.Start(si);
    }

    #endregion Export

    /// <summary>
    /// Enter opens edit or view, and returning true stops the key from reaching the grid, which
    /// would otherwise move to the next row.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message m, Keys k)
    {
      if (k == Keys.Return)
      {
        RefreshViewData();
        return true;
      }

      return base.ProcessCmdKey(ref m, k);
    }

    /// <summary>
    /// Hook run at the end of ApplyResources so subclasses can set their own texts after the shared
    /// ones.
    /// </summary>
    protected virtual void DoUseResources()
    {
    }

    #endregion Private Methods

    #endregion Methods

    #region Designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    // Components
    private IContainer components;
    /// <summary>
    /// These menu items are protected so subclasses can change them, for example from
    /// DoRefreshContextMenu.
    /// </summary>
    protected ToolStripMenuItem mniNew;
    protected ToolStripMenuItem mniEdit;
    protected ToolStripMenuItem mniView;
    protected ToolStripMenuItem mniDelete;
    private ContextMenuStrip mnuGrid;
    private DataGridView dataGridView;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel lblCountRows;
    private ToolStripMenuItem mniExport;
    private ToolStripMenuItem mniExportToXml;
    private ToolStripMenuItem mniExportToHtml;
    private ToolStripMenuItem mniExportToExcel;

    // ClassDesigner
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      this.mnuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mniNew = new System.Windows.Forms.ToolStripMenuItem();
      this.mniEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.mniView = new System.Windows.Forms.ToolStripMenuItem();
      this.mniDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.mniExport = new System.Windows.Forms.ToolStripMenuItem();
      this.mniExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
      this.mniExportToXml = new System.Windows.Forms.ToolStripMenuItem();
      this.mniExportToHtml = new System.Windows.Forms.ToolStripMenuItem();
      this.dataGridView = new System.Windows.Forms.DataGridView();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.lblCountRows = new System.Windows.Forms.ToolStripStatusLabel();
      this.mnuGrid.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
      this.statusStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // mnuGrid
      // 
      this.mnuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniNew,
            this.mniEdit,
            this.mniView,
            this.mniDelete,
            this.mniExport});
      this.mnuGrid.Name = "mnuGrid";
      this.mnuGrid.Size = new System.Drawing.Size(153, 136);
      // 
      // mniNew
      // 
      this.mniNew.Name = "mniNew";
      this.mniNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
      this.mniNew.Size = new System.Drawing.Size(152, 22);
      this.mniNew.Text = "Nový";
      this.mniNew.Click += new System.EventHandler(this.mniNew_Click);
      // 
      // mniEdit
      // 
      this.mniEdit.Name = "mniEdit";
      this.mniEdit.Size = new System.Drawing.Size(152, 22);
      this.mniEdit.Text = "Editovat";
      this.mniEdit.Click += new System.EventHandler(this.mniEdit_Click);
      // 
      // mniView
      // 
      this.mniView.Name = "mniView";
      this.mniView.Size = new System.Drawing.Size(152, 22);
      this.mniView.Text = "Zobrazit";
      this.mniView.Click += new System.EventHandler(this.mniView_Click);
      // 
      // mniDelete
      // 
      this.mniDelete.Name = "mniDelete";
      this.mniDelete.Size = new System.Drawing.Size(152, 22);
      this.mniDelete.Text = "Smazat";
      this.mniDelete.Click += new System.EventHandler(this.mniDelete_Click);
      // 
      // mniExport
      // 
      this.mniExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniExportToExcel,
            this.mniExportToXml,
            this.mniExportToHtml});
      this.mniExport.Name = "mniExport";
      this.mniExport.Size = new System.Drawing.Size(152, 22);
      this.mniExport.Text = "Exportovat";
      // 
      // mniExportToExcel
      // 
      this.mniExportToExcel.Name = "mniExportToExcel";
      this.mniExportToExcel.Size = new System.Drawing.Size(168, 22);
      this.mniExportToExcel.Text = "Do formátu Excel";
      this.mniExportToExcel.Click += new System.EventHandler(this.exportovatDoFormátuExcelToolStripMenuItem_Click);
      // 
      // mniExportToXml
      // 
      this.mniExportToXml.Name = "mniExportToXml";
      this.mniExportToXml.Size = new System.Drawing.Size(168, 22);
      this.mniExportToXml.Text = "Do formátu XML";
      this.mniExportToXml.Click += new System.EventHandler(this.exportovatDoFormátuXMLToolStripMenuItem_Click);
      // 
      // mniExportToHtml
      // 
      this.mniExportToHtml.Name = "mniExportToHtml";
      this.mniExportToHtml.Size = new System.Drawing.Size(168, 22);
      this.mniExportToHtml.Text = "Do formátu HTML";
      this.mniExportToHtml.Click += new System.EventHandler(this.exportovatDoFormátuHTMLToolStripMenuItem_Click);
      // 
      // dataGridView
      // 
      this.dataGridView.AllowUserToAddRows = false;
      this.dataGridView.AllowUserToDeleteRows = false;
      this.dataGridView.AllowUserToOrderColumns = true;
      this.dataGridView.AllowUserToResizeRows = false;
      dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(243)))));
      this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
      this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
      this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dataGridView.GridColor = System.Drawing.SystemColors.InactiveCaptionText;
      this.dataGridView.Location = new System.Drawing.Point(0, 0);
      this.dataGridView.MultiSelect = false;
      this.dataGridView.Name = "dataGridView";
      this.dataGridView.RowHeadersVisible = false;
      this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView.ShowCellErrors = false;
      this.dataGridView.ShowCellToolTips = false;
      this.dataGridView.ShowEditingIcon = false;
      this.dataGridView.ShowRowErrors = false;
      this.dataGridView.Size = new System.Drawing.Size(782, 460);
      this.dataGridView.StandardTab = true;
      this.dataGridView.TabIndex = 0;
      this.dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDown);
      this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
      this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
      this.dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
      this.dataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseUp);
      this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCountRows});
      this.statusStrip1.Location = new System.Drawing.Point(0, 460);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(782, 22);
      this.statusStrip1.TabIndex = 1;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // lblCountRows
      // 
      this.lblCountRows.Name = "lblCountRows";
      this.lblCountRows.Size = new System.Drawing.Size(92, 17);
      this.lblCountRows.Text = "Počet záznamů: 0";
      // 
      // GridControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.dataGridView);
      this.hlpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Name = "GridBase";
      this.hlpProvider.SetShowHelp(this, true);
      this.Size = new System.Drawing.Size(782, 482);
      this.Load += new System.EventHandler(this.GridControl_Load);
      this.mnuGrid.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion Windows Form Designer generated code

    #endregion Designer
  }
}
