// Stand-in for the MATLAB Runtime's array type, which can't be had here: an MWArray holds one
// value as MWMCR hands it to Octave and back (a double, a double[,], a string or an object[]; back
// from Octave also a Complex or Complex[,]).
using System;
using System.Globalization;
using System.Text;

namespace MathWorks.MATLAB.NET.Arrays
{
  /// <summary>
  /// One value passed to or returned from an M-function through the MWArray interface.
  /// </summary>
  public class MWArray
  {
    internal MWArray(object value)
    {
      Value = value;
    }

    /// <summary>
    /// The value held: double when 1x1, double[,] otherwise, Complex or Complex[,] when complex,
    /// string for char data.
    /// </summary>
    public object Value { get; }

    public static implicit operator MWArray(double value)
    {
      return new MWArray(value);
    }

    public static implicit operator MWArray(string value)
    {
      return new MWArray(value);
    }

    public static implicit operator MWArray(double[,] value)
    {
      return new MWArray(value);
    }

    public static implicit operator MWArray(object[] value)
    {
      return new MWArray(value);
    }

    public override string ToString()
    {
      double[,] matrix = Value as double[,];
      if (matrix == null)
      {
        return Convert.ToString(Value, CultureInfo.InvariantCulture);
      }
      StringBuilder text = new StringBuilder();
      for (int row = 0; row < matrix.GetLength(0); row++)
      {
        for (int col = 0; col < matrix.GetLength(1); col++)
        {
          text.AppendFormat(CultureInfo.InvariantCulture, "{0,12:G6}", matrix[row, col]);
        }
        text.AppendLine();
      }
      return text.ToString();
    }
  }
}
