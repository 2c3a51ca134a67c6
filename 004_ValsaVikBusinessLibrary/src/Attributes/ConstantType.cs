/*
 * Flag bits choosing the fixed undefined values UndefinedValues adds; bits combine with bitwise
 * OR.
 */
namespace ValsaVik.Business.Library.Attributes
{
    using System;

    #region ConstantType

    [Flags]
    public enum ConstantType
    {
        None = 0x00,
        NullReference = 0x01,
        StringEmpty = 0x02,
        StringEmptyTrim = 0x04,
        StringEmptyTrimEnd = 0x08,
        GuidEmpty = 0x10,
        IntEmpty = 0x20,
    }

    #endregion
}
