// A stand-in for SQL Server Compact (System.Data.SqlServerCe) that hands the work to SQLite
// through Mono.Data.Sqlite. This file: a command parameter, typed by SqlDbType, and the
// parameter collection.
using System.Collections;

namespace System.Data.SqlServerCe
{
	public sealed class SqlCeParameter : IDbDataParameter
	{
		public SqlCeParameter()
		{
			Direction = ParameterDirection.Input;
			SqlDbType = SqlDbType.NVarChar;
			SourceVersion = DataRowVersion.Current;
		}

		public SqlDbType SqlDbType { get; set; }

		public ParameterDirection Direction { get; set; }

		public string ParameterName { get; set; }

		public object Value { get; set; }

		public bool IsNullable { get; set; }

		public string SourceColumn { get; set; }

		public DataRowVersion SourceVersion { get; set; }

		public byte Precision { get; set; }

		public byte Scale { get; set; }

		public int Size { get; set; }

		/// <summary>
		/// The type handed to SQLite, taken from SqlDbType.
		/// </summary>
		public DbType DbType
		{
			get
			{
				switch (SqlDbType)
				{
					case SqlDbType.Bit:
						return DbType.Boolean;
					case SqlDbType.TinyInt:
						return DbType.Byte;
					case SqlDbType.DateTime:
						return DbType.DateTime;
					case SqlDbType.Decimal:
						return DbType.Decimal;
					case SqlDbType.Float:
						return DbType.Double;
					case SqlDbType.Real:
						return DbType.Single;
					case SqlDbType.UniqueIdentifier:
						return DbType.Guid;
					case SqlDbType.VarBinary:
						return DbType.Binary;
					case SqlDbType.Int:
						return DbType.Int32;
					case SqlDbType.BigInt:
						return DbType.Int64;
					case SqlDbType.SmallInt:
						return DbType.Int16;
					case SqlDbType.NVarChar:
						return DbType.String;
					default:
						throw new NotSupportedException("SqlDbType " + SqlDbType + " is not supported.");
				}
			}
			// Setting DbType throws here, while SQL Server Compact's parameter accepts it and sets
			// SqlDbType to match.
			set { throw new NotSupportedException(); }
		}
	}

	public sealed class SqlCeParameterCollection : CollectionBase, IDataParameterCollection
	{
		internal SqlCeParameterCollection()
		{
		}

		protected override void OnValidate(object value)
		{
			if (!(value is SqlCeParameter))
			{
				throw new ArgumentException("Only a SqlCeParameter can be added.", "value");
			}
		}

		/// <summary>
		/// Lookup by name throws here, unlike SQL Server Compact's collection, which finds the
		/// parameter by its name.
		/// </summary>
		public object this[string parameterName]
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public bool Contains(string parameterName)
		{
			throw new NotSupportedException();
		}

		public int IndexOf(string parameterName)
		{
			throw new NotSupportedException();
		}

		public void RemoveAt(string parameterName)
		{
			throw new NotSupportedException();
		}
	}
}
