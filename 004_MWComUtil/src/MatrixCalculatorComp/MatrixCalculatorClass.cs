using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using MathWorks.MATLAB.NET.Utility;
using MWComUtil;

namespace MatrixCalculatorComp
{
  /// <summary>
  /// The COM class of the MatrixCalculatorComp component, registered under its CLSID. All instances
  /// share a single runtime over the embedded archive MatrixCalculatorComp.ctf, initialized once
  /// when the class is first used. An error of the M-code reaches the caller as a COMException.
  /// </summary>
  [ComVisible(true)]
  [Guid("70D4F0C4-53B2-4C7D-BC75-0D483860CC62")]
  public class MatrixCalculatorClass : MatrixCalculator, IDisposable
  {
    #region Constructors

    /// <summary>
    /// Runs once per AppDomain before first use. Failures are stored in ex_ rather than thrown, so
    /// each construction reports the same stored error.
    /// </summary>
    static MatrixCalculatorClass()
    {
      if (MWMCR.MCRAppInitialized)
      {
        try
        {
          Assembly assembly= Assembly.GetExecutingAssembly();

          mcr = new MWMCR("", Path.GetDirectoryName(assembly.Location),
                          assembly.GetManifestResourceStream("MatrixCalculatorComp.ctf"), true);
        }
        catch (Exception ex)
        {
          ex_ = new Exception("MWArray assembly failed to be initialized", ex);
        }
      }
      else
      {
        ex_ = new ApplicationException("MWArray assembly could not be initialized");
      }
    }


    /// <summary>
    /// Constructs a new instance of the MatrixCalculatorClass class.
    /// </summary>
    public MatrixCalculatorClass()
    {
      if(ex_ != null)
      {
        throw ex_;
      }
    }


    /// <summary>
    /// Finalizes an instance of the MatrixCalculatorClass class.
    /// </summary>
    ~MatrixCalculatorClass()
    {
        Dispose(false);
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Cleans up the unmanaged resources associated with this class
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Provides a protected method that implements Dispose pattern. mcr is shared by every
    /// instance, so this only records that disposal happened.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!this.disposed)
      {
        this.disposed = true;
      }
    }


    /// <summary>
    /// How this instance converts its inputs and formats its results.
    /// </summary>
    public IMWFlags MWFlags
    {
      get { return flags; }
    }


    /// <summary>a + b{1} + b{2} ...</summary>
    public void addMatrices(int nargout, ref object result, object a, object b)
    {
      result = Evaluate("addMatrices", nargout, a, b);
    }


    /// <summary>a - b{1} - b{2} ...</summary>
    public void subtractMatrices(int nargout, ref object result, object a, object b)
    {
      result = Evaluate("subtractMatrices", nargout, a, b);
    }


    /// <summary>a * b{1} * b{2} ...</summary>
    public void multiplyMatrices(int nargout, ref object result, object a, object b)
    {
      result = Evaluate("multiplyMatrices", nargout, a, b);
    }


    /// <summary>a / b{1} / b{2} ...</summary>
    public void divideMatrices(int nargout, ref object result, object a, object b)
    {
      result = Evaluate("divideMatrices", nargout, a, b);
    }


    /// <summary>a \ b{1} \ b{2} ..., evaluated left to right</summary>
    public void leftDivideMatrices(int nargout, ref object result, object a, object b)
    {
      result = Evaluate("leftDivideMatrices", nargout, a, b);
    }


    /// <summary>The eigenvalues of a, as a column.</summary>
    public void eigenValue(int nargout, ref object result, object a)
    {
      result = Evaluate("eigenValue", nargout, a);
    }


    /// <summary>
    /// Calls the M-function with the inputs converted as the flags say and gives its first output
    /// in the format they say.
    /// </summary>
    private object Evaluate(string functionName, int nargout, params object[] argsIn)
    {
      if (flags.DataConversionFlags.CoerceNumericToType == mwDataType.mwTypeDouble)
      {
        argsIn = Array.ConvertAll(argsIn, ToDouble);
      }
      object output;
      try
      {
        output = mcr.EvaluateFunction(nargout, functionName, argsIn)[0];
      }
      catch (Exception ex)
      {
        throw new COMException(ex.Message);
      }
      if (flags.ArrayFormatFlags.OutputArrayFormat == mwArrayFormat.mwArrayFormatMatrix && output is double)
      {
        output = new double[,] { { (double)output } };
      }
      return output;
    }


    /// <summary>
    /// The input with every number in it, inside a cell too, made a double.
    /// </summary>
    private static object ToDouble(object value)
    {
      object[] cell = value as object[];
      if (cell != null)
      {
        return Array.ConvertAll(cell, ToDouble);
      }
      Array array = value as Array;
      if (array != null && array.Rank == 2 && IsNumeric(array.GetType().GetElementType()))
      {
        double[,] matrix = new double[array.GetLength(0), array.GetLength(1)];
        for (int row = 0; row < matrix.GetLength(0); row++)
        {
          for (int col = 0; col < matrix.GetLength(1); col++)
          {
            matrix[row, col] = Convert.ToDouble(array.GetValue(row, col));
          }
        }
        return matrix;
      }
      return IsNumeric(value.GetType()) ? Convert.ToDouble(value) : value;
    }

    private static bool IsNumeric(Type type)
    {
      TypeCode code = Type.GetTypeCode(type);
      return code >= TypeCode.SByte && code <= TypeCode.Decimal;
    }

    #endregion Methods

    #region Class Members

    /// <summary>
    /// Shared by all instances for the life of the AppDomain and assigned only in the static
    /// constructor.
    /// </summary>
    private static MWMCR mcr= null;

    /// <summary>
    /// Non-null exactly when static initialization failed. Checked by every constructor call.
    /// </summary>
    private static Exception ex_= null;

    private readonly IMWFlags flags= new MWFlagsClass();

    private bool disposed= false;

    #endregion Class Members
  }
}
