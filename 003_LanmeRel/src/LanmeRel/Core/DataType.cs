/*
 * Byte-sized type tags for stored values. The names after DataTypeImage reuse earlier values; for
 * example, DataType.Int and DataType.Int32 both equal DataTypeInteger. So switches see them as one
 * case, and ToString may print any of the shared names.
 */
namespace LanmeRel.Core
{
    public enum DataType : byte
    {
        DataTypeInteger,
        DataTypeLong,
        DataTypeDecimal,
        DataTypeShort,
        DataTypeByte,
        DataTypeDouble,
        DataTypeSingle,
        DataTypeBoolean,
        DataTypeGuid,
        DataTypeDateTime,
        DataTypeString,
        DataTypeImage,

        // Other names callers give the same types.
        DataTypeFloat = DataTypeSingle,
        Int = DataTypeInteger,
        Int32 = DataTypeInteger,
        Int16 = DataTypeShort,
        Byte = DataTypeByte,
        Double = DataTypeDouble,
        Bool = DataTypeBoolean,
        Boolean = DataTypeBoolean,
        Date = DataTypeDateTime,
        DateTime = DataTypeDateTime,
        String = DataTypeString
    }
}
