using System;

namespace MWComUtil
{
    /// <summary>
    /// A component's flags: how it converts the inputs it is given and formats the outputs it
    /// gives back.
    /// </summary>
    public interface IMWFlags
    {
        IMWDataConversionFlags DataConversionFlags { get; }

        IMWArrayFormatFlags ArrayFormatFlags { get; }
    }

    /// <summary>
    /// CoerceNumericToType turns every numeric input into that type before the call;
    /// mwTypeDefault leaves the inputs as they are.
    /// </summary>
    public interface IMWDataConversionFlags
    {
        mwDataType CoerceNumericToType { get; set; }
    }

    /// <summary>
    /// OutputArrayFormat sets the form of every output: mwArrayFormatMatrix a 2-D array,
    /// mwArrayFormatAsIs the form the runtime gives.
    /// </summary>
    public interface IMWArrayFormatFlags
    {
        mwArrayFormat OutputArrayFormat { get; set; }
    }
}
