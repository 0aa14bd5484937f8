// A stand-in for SQL Server Compact (System.Data.SqlServerCe) that hands the work to SQLite
// through Mono.Data.Sqlite. This file: the data reader, which gives each value the CLR type of
// its column's declared SQL type.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	public sealed class SqlCeDataReader : IDataReader
	{
		private readonly SqliteDataReader reader;

		internal SqlCeDataReader(SqliteDataReader reader)
		{
			this.reader = reader;
		}

		public object this[int i]
		{
			get { return GetValue(i); }
		}

		public object this[string name]
		{
			get { return GetValue(GetOrdinal(name)); }
		}

		public int Depth
		{
			get { return reader.Depth; }
		}

		public bool IsClosed
		{
			get { return reader.IsClosed; }
		}

		public int RecordsAffected
		{
			get { return reader.RecordsAffected; }
		}

		public int FieldCount
		{
			get { return reader.FieldCount; }
		}

		public bool Read()
		{
			try
			{
				return reader.Read();
			}
			catch (SqliteException e)
			{
				throw new SqlCeException(e);
			}
		}

		public bool NextResult()
		{
			try
			{
				return reader.NextResult();
			}
			catch (SqliteException e)
			{
				throw new SqlCeException(e);
			}
		}

		public void Close()
		{
			reader.Close();
		}

		public void Dispose()
		{
			reader.Dispose();
		}

		public string GetName(int i)
		{
			return reader.GetName(i);
		}

		public int GetOrdinal(string name)
		{
			return reader.GetOrdinal(name);
		}

		public string GetDataTypeName(int i)
		{
			return reader.GetDataTypeName(i);
		}

		public bool IsDBNull(int i)
		{
			return reader.IsDBNull(i);
		}

		/// <summary>
		/// The value converted by the column's declared type; a column without one (an
		/// expression) keeps SQLite's value, except GETDATE(), which is a DateTime, and an integer
		/// that fits an int (COUNT and the like), which is an int as SQL Server Compact gives it.
		/// </summary>
		public object GetValue(int i)
		{
			if (reader.IsDBNull(i))
			{
				return DBNull.Value;
			}

			object value = reader.GetValue(i);
			string type = reader.GetDataTypeName(i) ?? string.Empty;
			int parenthesis = type.IndexOf('(');
			type = (parenthesis < 0 ? type : type.Substring(0, parenthesis)).Trim().ToUpperInvariant();

			if (type.Length == 0 && string.Equals(reader.GetName(i), "GETDATE()", StringComparison.OrdinalIgnoreCase))
			{
				type = "DATETIME";
			}

			CultureInfo invariant = CultureInfo.InvariantCulture;

			switch (type)
			{
				case "INT":
				case "INTEGER":
					return Convert.ToInt32(value, invariant);
				case "BIGINT":
					return Convert.ToInt64(value, invariant);
				case "SMALLINT":
					return Convert.ToInt16(value, invariant);
				case "TINYINT":
					return Convert.ToByte(value, invariant);
				case "BIT":
					return Convert.ToBoolean(value, invariant);
				case "FLOAT":
					return Convert.ToDouble(value, invariant);
				case "REAL":
					return Convert.ToSingle(value, invariant);
				case "DECIMAL":
				case "NUMERIC":
				case "MONEY":
					return Convert.ToDecimal(value, invariant);
				case "DATETIME":
					return value is string ? DateTime.Parse((string)value, invariant) : Convert.ToDateTime(value, invariant);
				case "UNIQUEIDENTIFIER":
					if (value is byte[])
					{
						return new Guid((byte[])value);
					}
					return value is Guid ? value : new Guid(Convert.ToString(value, invariant));
				case "NVARCHAR":
				case "NCHAR":
				case "NTEXT":
					return Convert.ToString(value, invariant);
				case "IMAGE":
				case "VARBINARY":
					return (byte[])value;
				default:
					if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
					{
						return (int)(long)value;
					}
					return value;
			}
		}

		public int GetValues(object[] values)
		{
			int count = Math.Min(values.Length, FieldCount);

			for (int i = 0; i < count; i++)
			{
				values[i] = GetValue(i);
			}

			return count;
		}

		public bool GetBoolean(int i)
		{
			return (bool)GetValue(i);
		}

		public byte GetByte(int i)
		{
			return (byte)GetValue(i);
		}

		public char GetChar(int i)
		{
			return (char)GetValue(i);
		}

		public DateTime GetDateTime(int i)
		{
			return (DateTime)GetValue(i);
		}

		public decimal GetDecimal(int i)
		{
			return (decimal)GetValue(i);
		}

		public double GetDouble(int i)
		{
			return (double)GetValue(i);
		}

		public float GetFloat(int i)
		{
			return (float)GetValue(i);
		}

		public Guid GetGuid(int i)
		{
			return (Guid)GetValue(i);
		}

		public short GetInt16(int i)
		{
			return (short)GetValue(i);
		}

		public int GetInt32(int i)
		{
			return (int)GetValue(i);
		}

		public long GetInt64(int i)
		{
			return (long)GetValue(i);
		}

		public string GetString(int i)
		{
			return (string)GetValue(i);
		}

		/// <summary>
		/// Reading a column in chunks throws here, while SQL Server Compact's reader copies the
		/// requested bytes or characters into the buffer.
		/// </summary>
		public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
		{
			throw new NotSupportedException();
		}

		public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
		{
			throw new NotSupportedException();
		}

		public IDataReader GetData(int i)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// The field type and the schema table throw here, while SQL Server Compact's reader
		/// returns the column's CLR type and a DataTable describing the columns.
		/// </summary>
		public Type GetFieldType(int i)
		{
			throw new NotSupportedException();
		}

		public DataTable GetSchemaTable()
		{
			throw new NotSupportedException();
		}
	}
}
