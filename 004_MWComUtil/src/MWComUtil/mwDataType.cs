/*
 * Enumerates data types under a fixed GUID, each with an explicit number; Program picks
 * mwTypeDouble (6) so numeric inputs are coerced to double.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MWComUtil
{
    [CompilerGenerated]
    [Guid("E47B19A6-F1A5-4EC5-A517-BAD4413BC880")]
    public enum mwDataType
    {
        mwTypeChar = 4,
        mwTypeDefault = 0,
        mwTypeDouble = 6,
        mwTypeInt16 = 10,
        mwTypeInt32 = 12,
        mwTypeInt8 = 8,
        mwTypeLogical = 3,
        mwTypeSingle = 7,
        mwTypeUint16 = 11,
        mwTypeUint32 = 13,
        mwTypeUint8 = 9
    }
}
