using System;

using LanmeRel.Core.Data;

using Cor = LanmeRel.Core.Resources;

namespace LanmeRel.Core.Business
{
  /// <summary>
  /// Abstraktní třída pro persistenci dat, která řeší napojení na databázovou tabulku.
  /// </summary>
  public abstract class PersistentObject : BusinessObject
  {
    # region Variables
    ///<summary>
    ///Objekt zpracovávající data jako jeden záznam z databázové tabulky.
    ///</summary> 
    private DaoRow daRow;    
    # endregion
    /// <summary>
    /// GetTable is called from the constructors, before a derived constructor body runs, so
    /// overrides must not rely on derived fields.
    /// </summary>
    protected abstract MapTable GetTable();

    # region Constructors
    ///<summary>
    ///Konstruktor.
    ///</summary>
    ///<param name="application">Reference na aplikaci.</param>
    protected PersistentObject(BusinessApplication application) : base(application)
    {
      // A new row starts with a null key, so Id reports null until the row is inserted.
      daRow = GetTable().CreateRow();
      daRow.PrimaryKey.Value = null;
    }


    ///<summary>
    ///Konstruktor.
    ///</summary>
    ///<param name="application">Reference na aplikaci.</param>
    ///<param name="row">Identifikátor záznamu, pomocí kterého se inicializují hodnoty value all sloupců.
    ///</param>
    protected PersistentObject(BusinessApplication application, DaoRow row) : base(application)
    {
      this.daRow = row;
    }


    ///<summary>
    ///Konstruktor.
    ///</summary>
    ///<param name="application">Reference na aplikaci.</param>
    ///<param name="id">Identifikátor záznamu, pomocí kterého se inicializují hodnoty value all sloupců.
    ///</param>
    protected PersistentObject(BusinessApplication application, int id) : base(application)
    {
      daRow = GetTable().GetRowByPrimaryKey(application.DataFactory, id);

      // Thrown when no row with this id was found.
      if (daRow == null) throw new ArgumentException("id");
    }
    # endregion

    # region Properties
    ///<summary>
    ///Property vracející identifikátor z databázové tabulky.
    ///</summary>
    public int? Id
    {
      get
      {
        // Id is null when there is no key column or no key value. Otherwise the value must be a
        // boxed int.
        if (daRow.PrimaryKey == null) return null;
        object o = daRow.PrimaryKey.Value;
        if (o == null) return null;
        return (int)o;
      }
    }

    ///<summary>
    ///Property vrací stav záznamu.
    ///</summary>
    public RowState State
    {
      get { return daRow.State; }
    }

    protected string ClassName
    {
      get { return PersistentClassInfo.GetDisplayName(this.GetType(), this.Application); }
    }
    #endregion

    public abstract IValidation Validate();

    public override void Save()
    {
      // Objects marked for deletion are skipped without error.
      if (IsForDelete) return;

      // Unchanged rows skip validation but still run SaveOthers between BeginTransaction and CommitTransaction.
      if (State != RowState.NotModifiedRow)
      {
        IValidation valResult = Validate();
        if (!valResult.IsValid)
          throw new Exception(valResult.Text);
      }

      try
      {
        // Every failure after this point but a row not found reaches RollbackTransaction, and the inner catches
        // call it before rethrowing. RollbackTransaction therefore runs twice on those paths.
        Application.DataFactory.BeginTransaction();

        if (State == RowState.AddedRow)
        {
          try
          {
            InsertRow();
          }
          catch (ReferenceViolationException e)
          {
            Application.DataFactory.RollbackTransaction();

            // No Refresh here, because an added row has nothing stored to restore from.
            throw new ReferenceViolationException("ReferenceConstraint - insert", e);
          }
          catch (UniqueViolationException e)
          {
            Application.DataFactory.RollbackTransaction();

            throw new UniqueViolationException(Cor.CoreTexts.RecordWithTheSameUniqueKeyAlreadyExistsFormat(this.ClassName, this.UniqueText), e);
          }
        }
        else if (State == RowState.ModifiedRow)
        {
          try
          {
            UpdateRow();
          }
          catch (RowNotFoundException e)
          {
            Application.DataFactory.RollbackTransaction();

            throw new RowNotFoundException(Cor.CoreTexts.RowNotFoundFormat(this.ClassName, this.UniqueText), e);
          }
          catch (ReferenceViolationException e)
          {
            Application.DataFactory.RollbackTransaction();
            // A failed update reloads the stored values, so the object loses its unsaved edits.
            Refresh();

            throw new ReferenceViolationException("ReferenceConstraint - update", e);
          }
          catch (UniqueViolationException e)
          {
            Application.DataFactory.RollbackTransaction();
            Refresh();

            throw new UniqueViolationException(Cor.CoreTexts.RecordWithTheSameUniqueKeyAlreadyExistsFormat(this.ClassName, this.UniqueText), e);
          }
        }

        // SaveOthers runs before CommitTransaction. If it fails, the outer catch calls RollbackTransaction for the row write
        // too.
        SaveOthers();

        Application.DataFactory.CommitTransaction();
      }
      // A row not found has nothing stored to restore from, and its catch above has rolled back.
      catch (Exception e) when (!(e is RowNotFoundException))
      {
        Application.DataFactory.RollbackTransaction();
        // Added rows are not refreshed, because they were never stored.
        if (State == RowState.ModifiedRow || State == RowState.NotModifiedRow)
          Refresh();

        throw;
      }
    }

    protected virtual void SaveOthers()
    {
    }

    protected void InsertRow()
    {
      if (Application.M81())
        this.GetTable().InsertDemo(Application.DataFactory, daRow);
      else
        this.GetTable().Insert(Application.DataFactory, daRow);
    }

    protected void UpdateRow()
    {
      this.GetTable().Update(Application.DataFactory, daRow);
    }

    public override void Delete()
    {
      // Rows that are new, already deleted or without an Id are skipped.
      if (State == RowState.AddedRow || State == RowState.DeletedRow)
        return;
      if (!this.Id.HasValue)
        return;

      try
      {
        Application.DataFactory.BeginTransaction();

        // Dependent data is handled before this row is deleted.
        DeleteOthers();

        GetTable().Delete(Application.DataFactory, daRow);

        Application.DataFactory.CommitTransaction();
      }
      catch (ReferenceViolationException e)
      {
        Application.DataFactory.RollbackTransaction();

        // A reference error on delete is rewrapped with a message naming the class and its unique
        // text.
        throw new ReferenceViolationException(Cor.CoreTexts.ReferenceConstraintExceptionFormat(this.ClassName, this.UniqueText) + " " + Cor.CoreTexts.RecordCannotBeDeleted, e);
      }
      catch
      {
        Application.DataFactory.RollbackTransaction();

        throw;
      }
    }

    protected virtual void DeleteOthers()
    {
    }

    # region Methods for restore data.
    public virtual void Refresh()
    {
      // Refresh does nothing without an Id.
      if (!this.Id.HasValue)
        return;

      GetTable().Restore(Application.DataFactory, daRow);
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako číslo int.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected int GetInt(string columnName)
    {
      // Only DBNull maps to 0. The cast unboxes, so the column must hold exactly int; a long value
      // throws InvalidCastException.
      object result = this.daRow.GetField(GetTable().Name, columnName).Value;
      if (result == DBNull.Value)
        return 0;
      else
        return (int)result;
    }


    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako číslo int.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <param name="tableName">Jméno tabulky, ve které se nachází sloupec.</param>
    /// <returns></returns>
    protected int GetInt(string columnName, string tableName)
    {
      object result = this.daRow.GetField(tableName, columnName).Value;
      if (result == DBNull.Value)
        return 0;
      else
        return (int)result;
    }

    /// <summary>
    /// Metoda získá hodnotu v databázi jako nullable int.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected int? GetNullableInt(string columnName)
    {
      return GetNullableInt(columnName, GetTable().Name);
    }

    /// <summary>
    /// Metoda získá hodnotu v databázi jako nullable int.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <param name="tableName">Jméno tabulky, ve které se nachází sloupec.</param>
    /// <returns></returns>
    protected int? GetNullableInt(string columnName, string tableName)
    {
      // Same as GetInt, but DBNull becomes null instead of 0.
      object result = this.daRow.GetField(tableName, columnName).Value;
      if (result == DBNull.Value)
        return null;
      else
        return (int)result;
    }


    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako nullable short.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected short? GetNullableShort(string columnName)
    {
      object result = this.daRow.GetField(GetTable().Name, columnName).Value;
      if (result == DBNull.Value)
        return null;
      else
        return (short)result;
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako nullable double.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected double? GetNullableDouble(string columnName)
    {
      object result = this.daRow.GetField(GetTable().Name, columnName).Value;
      if (result == DBNull.Value)
        return null;
      else
        return (double)result;
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako short.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected short GetShort(string columnName)
    {
      object result = this.daRow.GetField(GetTable().Name, columnName).Value;
      if (result == DBNull.Value)
        return 0;
      else
        return (short)result;
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako byte.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected byte GetTinyInt(string columnName)
    {
      object result = this.daRow.GetField(GetTable().Name, columnName).Value;
      if (result == DBNull.Value)
        return 0;
      else
        return (byte)result;
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako decimal.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected decimal GetDecimal(string columnName)
    {
      object result = this.daRow.GetField(GetTable().Name, columnName).Value;
      if (result == DBNull.Value)
        return 0;
      else
        return (decimal)result;
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako float.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected float GetFloat(string columnName)
    {
      object result = this.daRow.GetField(GetTable().Name, columnName).Value;
      if (result == DBNull.Value)
        return 0;
      else
        return (float)result;
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako string.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected string GetString(string columnName)
    {
      return GetString(columnName, GetTable().Name);
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako string.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <param name="tableName">Jméno tabulky, ve které se nachází sloupec.</param>
    /// <returns></returns>
    protected string GetString(string columnName, string tableName)
    {
      object result = this.daRow.GetField(tableName, columnName).Value;
      if (result == DBNull.Value)
        return "";
      else
        return result.ToString();
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako DateTime.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected DateTime GetDateTime(string columnName)
    {
      // DBNull gives DateTime.MinValue (0001-01-01), which cannot be told apart from a stored
      // minimum date.
      object result = this.daRow.GetField(GetTable().Name, columnName).Value;
      if (result == DBNull.Value)
        return new DateTime();
      else
        return (DateTime)result;
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako nullable DateTime.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected DateTime? GetNullableDateTime(string columnName)
    {
      return GetNullableDateTime(columnName, GetTable().Name);
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako nullable DateTime.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <param name="tableName">Jméno tabulky, ve které se nachází sloupec.</param>
    /// <returns></returns>
    protected DateTime? GetNullableDateTime(string columnName, string tableName)
    {
      object result = this.daRow.GetField(tableName, columnName).Value;
      if (result == DBNull.Value)
        return null;
      else
        return (DateTime)result;
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako bool.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected bool GetBool(string columnName)
    {
      object result = this.daRow.GetField(GetTable().Name, columnName).Value;
      if (result == DBNull.Value)
        return false;
      else
        return (bool)result;
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu sloupce a vrací výsledek jako Guid.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <returns></returns>
    protected Guid GetGuid(string columnName)
    {
      // DBNull gives Guid.Empty.
      object result = this.daRow.GetField(GetTable().Name, columnName).Value;
      if (result == DBNull.Value)
        return new Guid();
      else
        return (Guid)result;
    }

    /// <summary>
    /// Metoda získá z databáze hodnotu číselníku v příslušném sloupci a vrací na jeho místo 
    /// odkaz.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <param name="persistentObjects">Odkaz na třídu s patřičným persistentním vrstvou.</param>
    /// <returns></returns>
    protected T GetReference<T>(string columnName, PersistentObjects<T> persistentObjects) where T : PersistentObject
    {
      // A non-null value must be a boxed int id, which persistentObjects.GetById resolves to an
      // object.
      object valueForId = this.daRow.GetField(GetTable().Name, columnName).Value;
      if (valueForId == DBNull.Value)
        return null;
      else
        return persistentObjects.GetById((int)valueForId);
    }

    /// <summary>
    /// Metoda nastaví hodnotu value na zvolený sloupec.
    /// </summary>
    /// <param name="columnName">Jméno sloupce, jehož hodnota bude vrácena.</param>
    /// <param name="value">Hodnota, kterou chceme nastavit.</param>
    protected void SetValue(string columnName, object value)
    {
      // A null value is stored as DBNull, which the getters map back to null or to their default.
      if (value == null)
        this.daRow.GetField(GetTable().Name, columnName).Value = DBNull.Value;
      else
        this.daRow.GetField(GetTable().Name, columnName).Value = value;
    }

    /// <summary>
    /// Metoda nastaví hodnotu value na zvolený sloupec.
    /// </summary>
    /// <param name="columnName">Jméno číselníkového sloupce, jehož hodnota bude vrácena.</param>
    /// <param name="value">Hodnota, kterou chceme nastavit.</param>
    protected void SetReference(string columnName, PersistentObject value)
    {
      if (value == null || !value.Id.HasValue)
        this.daRow.GetField(GetTable().Name, columnName).Value = DBNull.Value;
      else
        this.daRow.GetField(GetTable().Name, columnName).Value = value.Id;
    }
    # endregion

    /// <summary>
    /// Creates a new PersistentObject instance that is a copy of the current instance.
    /// </summary>
    /// <returns></returns>
    public override BusinessObject Clone()
    {
      PersistentObject persistentObject = (PersistentObject)this.MemberwiseClone();
      // The clone gets its own copy of the row, so edits to it do not change the original's row.
      // All other fields are shared.
      persistentObject.daRow = this.daRow.Clone();
      return persistentObject;
    }
  }
}
