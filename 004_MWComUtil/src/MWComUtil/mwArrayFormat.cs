/*
 * Enumerates array format choices under a fixed GUID; each member has an explicit number, Matrix 1
 * and Cell 2.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MWComUtil
{
    [Guid("9E8F9403-92FE-4AB2-B133-C15107442932"), CompilerGenerated]
    public enum mwArrayFormat
    {
        mwArrayFormatAsIs = 0,
        mwArrayFormatCell = 2,
        mwArrayFormatMatrix = 1
    }
}
