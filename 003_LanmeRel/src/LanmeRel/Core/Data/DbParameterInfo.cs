/*
 * Describes query parameters by name, value and type, and collects them for the filters that build
 * SQL conditions.
 */
using System.Collections.ObjectModel;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public class DbParameterInfo
	{
		#region Public fields

		public string Name;
		public object Value;
		public TypeCodes DataType;

		#endregion
	}

	public class DbParameterCollection : Collection<DbParameterInfo>
	{
		internal DbParameterInfo AddParameter(object value, TypeCodes dataType)
		{
			DbParameterInfo retVal = new DbParameterInfo();
			// A fresh GUID with its dashes replaced gives every parameter its own name, so
			// parameters merged from several conditions do not collide.
			retVal.Name = "@" + System.Guid.NewGuid().ToString().Replace('-', '_');
			retVal.Value = value;
			retVal.DataType = dataType;

			this.Add(retVal);

			return retVal;
		}
	}
}
