using System;
using System.IO;
using System.Reflection;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace MatrixComp
{
  /// <summary>
  /// MatrixMath is a .NET wrapper for the MATLAB file implementations of computation methods
  /// on matrixes.  MatrixMath wraps implementations for the cholesky, ludecomp and qrdecomp
  /// methods.  All instances share a single MATLAB runtime instance, which is initialized
  /// once when the class is first used, preventing initialization on every call.
  /// </summary>
  public class MatrixMath : IDisposable
  {
    #region Constructors

    /// <summary>
    /// Runs once per AppDomain before first use. Failures are stored in ex_ rather than thrown, so
    /// the type stays loadable and each construction reports the same stored error.
    /// </summary>
    static MatrixMath()
    {
      if (MWMCR.MCRAppInitialized)
      {
        try
        {
          Assembly assembly= Assembly.GetExecutingAssembly();

          string ctfFilePath= assembly.Location;

          // Strips the file name from the assembly path, leaving the directory without a trailing
          // separator: "/lib/MatrixComp.dll" gives "/lib".
          int lastDelimiter= ctfFilePath.LastIndexOf(Path.DirectorySeparatorChar);

          ctfFilePath= ctfFilePath.Remove(lastDelimiter, (ctfFilePath.Length - lastDelimiter));

          string ctfFileName = "MatrixComp.ctf";

          Stream embeddedCtfStream = null;

          String[] resourceStrings = assembly.GetManifestResourceNames();

          foreach (String resourceName in resourceStrings)
          {
            // Manifest resource names usually carry a namespace prefix, so a substring match is
            // used instead of equality. The first match wins; if none matches, the stream stays
            // null.
            if (resourceName.Contains(ctfFileName))
            {
              embeddedCtfStream = assembly.GetManifestResourceStream(resourceName);
              break;
            }
          }
          mcr = new MWMCR("",
                          ctfFilePath, embeddedCtfStream, true);
        }
        catch (Exception ex)
        {
          // Keeps the runtime's own exception as the inner exception so the cause stays visible to
          // callers.
          ex_ = new Exception("MWArray assembly failed to be initialized", ex);
        }
      }
      else
      {
        // Reached only when the runtime reports it is not initialized for the application. mcr
        // then stays null.
        ex_ = new ApplicationException("MWArray assembly could not be initialized");
      }
    }


    /// <summary>
    /// Constructs a new instance of the MatrixMath class.
    /// </summary>
    public MatrixMath()
    {
      if(ex_ != null)
      {
        // Rethrows the same exception object on every attempt. So no instance ever exists unless
        // the static setup succeeded, and mcr is non-null in every instance method.
        throw ex_;
      }
    }


    /// <summary>
    /// Finalizes an instance of the MatrixMath class.
    /// </summary>
    ~MatrixMath()
    {
        Dispose(false);
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Cleans up the unmanaged resources associated with this wrapper class
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // Dispose(true) has already run, so the finalizer's Dispose(false) would only repeat it.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Provides a protected method that implements Dispose pattern.
    /// </summary>
    /// <param name="disposing">Set to false to avoid releasing of managed resources
    /// when this is redundant (using C# "using" statement).</param>
    protected virtual void Dispose(bool disposing)
    {
      // mcr is static and shared by every instance, so per-instance disposal releases nothing. It
      // only records that disposal happened, and repeated calls are harmless.
      if (!this.disposed)
      {
        this.disposed = true;
      }
    }


    /// <returns>A MWArray containing the first output argument.</returns>
    ///
    public MWArray cholesky()
    {
      // Overloads without numArgsOut return only the first output. Pass numArgsOut to receive an
      // array of that many outputs.
      return mcr.EvaluateFunction("cholesky");
    }


    /// <param name="A">Input array</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    ///
    public MWArray cholesky(MWArray A)
    {
      return mcr.EvaluateFunction("cholesky", A);
    }


    /// <param name="numArgsOut">The number of output arguments</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] cholesky(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "cholesky");
    }


    /// <param name="numArgsOut">The number of output arguments</param>
    /// <param name="A">Input array</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] cholesky(int numArgsOut, MWArray A)
    {
      return mcr.EvaluateFunction(numArgsOut, "cholesky", A);
    }


    /// <summary>Provides the standard interface to call named M-function
    /// with input arrays and output arrays</summary>
    /// <param name="numArgsOut">The number of output arguments</param>
    /// <param name="argsOut">Output arguments</param>
    /// <param name="argsIn">Input arguments</param>
    /// <remarks> This method allows users to directly call named M-function with
    /// any number of input and output arguments.
    /// Passing input arguments is done using the "argsIn" parameter,
    /// which is an array of type MWArray.  Output arguments are
    /// returned in the "argsOut" parameter, which is also an array of type
    /// MWArray.  Do not explicitly dispose the output arguments.
    /// </remarks>
    public void cholesky(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The runtime fills argsOut through the ref parameter, with numArgsOut deciding how many
      // outputs are requested.
      mcr.EvaluateFunction("cholesky", numArgsOut, ref argsOut, argsIn);
    }


    /// <returns>A MWArray containing the first output argument.</returns>
    ///
    public MWArray ludecomp()
    {
      return mcr.EvaluateFunction("ludecomp");
    }


    /// <param name="A">Input array</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    ///
    public MWArray ludecomp(MWArray A)
    {
      return mcr.EvaluateFunction("ludecomp", A);
    }


    /// <param name="numArgsOut">The number of output arguments</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ludecomp(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "ludecomp");
    }


    /// <param name="numArgsOut">The number of output arguments</param>
    /// <param name="A">Input array</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] ludecomp(int numArgsOut, MWArray A)
    {
      return mcr.EvaluateFunction(numArgsOut, "ludecomp", A);
    }


    /// <summary>Provides the standard interface to call named M-function
    /// with input arrays and output arrays</summary>
    /// <param name="numArgsOut">The number of output arguments</param>
    /// <param name="argsOut">Output arguments</param>
    /// <param name="argsIn">Input arguments</param>
    /// <remarks> This method allows users to directly call named M-function with
    /// any number of input and output arguments.
    /// Passing input arguments is done using the "argsIn" parameter,
    /// which is an array of type MWArray.  Output arguments are
    /// returned in the "argsOut" parameter, which is also an array of type
    /// MWArray.  Do not explicitly dispose the output arguments.
    /// </remarks>
    public void ludecomp(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("ludecomp", numArgsOut, ref argsOut, argsIn);
    }


    /// <returns>A MWArray containing the first output argument.</returns>
    ///
    public MWArray qrdecomp()
    {
      return mcr.EvaluateFunction("qrdecomp");
    }


    /// <param name="A">Input array</param>
    /// <returns>A MWArray containing the first output argument.</returns>
    ///
    public MWArray qrdecomp(MWArray A)
    {
      return mcr.EvaluateFunction("qrdecomp", A);
    }


    /// <param name="numArgsOut">The number of output arguments</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] qrdecomp(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "qrdecomp");
    }


    /// <param name="numArgsOut">The number of output arguments</param>
    /// <param name="A">Input array</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] qrdecomp(int numArgsOut, MWArray A)
    {
      return mcr.EvaluateFunction(numArgsOut, "qrdecomp", A);
    }


    /// <summary>Provides the standard interface to call named M-function
    /// with input arrays and output arrays</summary>
    /// <param name="numArgsOut">The number of output arguments</param>
    /// <param name="argsOut">Output arguments</param>
    /// <param name="argsIn">Input arguments</param>
    /// <remarks> This method allows users to directly call named M-function with
    /// any number of input and output arguments.
    /// Passing input arguments is done using the "argsIn" parameter,
    /// which is an array of type MWArray.  Output arguments are
    /// returned in the "argsOut" parameter, which is also an array of type
    /// MWArray.  Do not explicitly dispose the output arguments.
    /// </remarks>
    public void qrdecomp(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("qrdecomp", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// This method will cause a MATLAB figure window to behave as a modal dialog box.
    /// The method will not return until all the figure windows associated with this
    /// component have been closed.
    /// </summary>
    /// <remarks>
    /// An example of using MatrixMath and WaitForFiguresToDie
    /// follows, where myfunction could be any of the user defined functions previously
    /// defined by the MATLAB Builder NE component:
    ///
    /// <code>
    /// // Create the component that defines the function
    /// ComponentName mt = new ComponentName();
    ///
    /// // call the function
    /// mt.myfunction();
    ///
    /// // Wait for all figure windows to be dismissed then 
    /// // dispose the component
    /// mt.WaitForFiguresToDie();
    /// mt.Dispose();
    /// </code>
    /// </remarks>
    public void WaitForFiguresToDie()
    {
      // Blocks the calling thread until every figure window opened through the shared runtime is
      // closed. Call it before Dispose when plots must stay visible.
      mcr.WaitForFiguresToDie();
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

    private bool disposed= false;

    #endregion Class Members
  }
}
