// Stand-in for the MWComUtil library's COM flag objects, which these machines can't have: each
// holds its values, starting at the defaults mwTypeDefault and mwArrayFormatAsIs.
namespace MWComUtil
{
  public class MWFlagsClass : IMWFlags
  {
    private readonly IMWDataConversionFlags dataConversionFlags = new MWDataConversionFlagsClass();

    private readonly IMWArrayFormatFlags arrayFormatFlags = new MWArrayFormatFlagsClass();

    public IMWDataConversionFlags DataConversionFlags { get { return dataConversionFlags; } }

    public IMWArrayFormatFlags ArrayFormatFlags { get { return arrayFormatFlags; } }
  }

  public class MWDataConversionFlagsClass : IMWDataConversionFlags
  {
    public mwDataType CoerceNumericToType { get; set; }
  }

  public class MWArrayFormatFlagsClass : IMWArrayFormatFlags
  {
    public mwArrayFormat OutputArrayFormat { get; set; }
  }
}
