namespace LanmeRel.Core
{
    /// <summary>
    /// Byte-sized so the value fits in one byte when stored.
    /// </summary>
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
        DataTypeFloat = DataTypeSingle
    }
}
