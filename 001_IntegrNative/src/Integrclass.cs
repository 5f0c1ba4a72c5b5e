namespace IntegrNative {

  using System;
  using System.Reflection;
  using System.IO;

  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;

  /// <summary>
  /// The Integrclass class provides a CLS compliant interface to the M-functions
  /// int_1, int_2, myezsurf and myfplot.
  /// </summary>
  public class Integrclass : IDisposable {

    #region Constructors
    /// <summary>
    /// Runs once per application domain, before the first instance is made or any static member is
    /// used. Any failure is stored in ex_ rather than thrown here, so the instance constructor can
    /// report it on every attempt instead of the type becoming unusable with a
    /// TypeInitializationException.
    /// </summary>
    static Integrclass() {
      // The runtime is only built when the application-level runtime is already initialized.
      // Otherwise no attempt is made and only the stored exception is left behind.
      if (MWMCR.MCRAppInitialized) {
        try {
          Assembly assembly = Assembly.GetExecutingAssembly();
          
          string ctfFilePath = assembly.Location;
          
          // Finds the last directory separator so the file name can be cut off. For
          // "/app/IntegrNative.dll" the index is 4, leaving "/app".
          int lastDelimiter = ctfFilePath.LastIndexOf(Path.DirectorySeparatorChar);

          // Removes everything from the last separator to the end, so the result is the directory
          // without a trailing separator.
          ctfFilePath = ctfFilePath.Remove(lastDelimiter, (ctfFilePath.Length - lastDelimiter));
          
          string ctfFileName = "Integr.ctf";

          Stream embeddedCtfStream = null;

          // Manifest resource names usually carry a namespace prefix, so the archive is matched by
          // substring rather than by exact name.
          String[] resourceStrings = assembly.GetManifestResourceNames();

          // The first resource whose name contains the archive name wins. Any later match is
          // ignored because of the break.
          foreach (String resourceString in resourceStrings) {
              if (resourceString.Contains(ctfFileName)) {
                  // If no resource matches, embeddedCtfStream stays null and is passed on as null.
                  embeddedCtfStream = assembly.GetManifestResourceStream(resourceString);
                  break;
              }
          }
          // Both the assembly's directory and the embedded archive stream are handed to the
          // runtime. The directory is derived from this assembly's own location, not from the
          // working directory.
          mcr = new MWMCR("",
                          ctfFilePath, embeddedCtfStream, true);
        }
        catch (Exception ex) {
          // Wraps the setup failure so callers get one message, with the real cause kept as the
          // inner exception.
          ex_ = new Exception("MWArray assembly failed to be initialized", ex);
        }
      }
      else {
        // Recorded when the application-level runtime was not ready. No inner exception is
        // available in this case.
        ex_ = new ApplicationException("MWArray assembly could not be initialized");
      }
    }

    /// <summary>
    /// Constructs a new instance of the Integrclass class.
    /// </summary>
    public Integrclass() {
      // Every construction after a failed setup throws the same stored exception object. Each
      // throw replaces its StackTrace, but the original cause stays in InnerException when setup
      // itself threw.
      if (ex_ != null) {
        throw ex_;
      }
    }
    #endregion Constructors
    
    #region Finalize
    /// <summary>
    /// Invoked by the garbage collector by way of IDisposable
    /// </summary>
    /// <remarks>
    /// Do not call directly. Use the public
    /// Dispose method instead.
    /// </remarks>
    ~Integrclass() {
      // Runs only if Dispose was never called, because Dispose suppresses finalization.
      Dispose(false);
    }
    #endregion Finalize

    #region Dispose
    /// <summary>
    /// Provides a means for clients to Dispose of this instance.
    /// </summary>
    public void Dispose() {
      // The managed path runs first, then finalization is suppressed so the finalizer cannot run
      // Dispose a second time.
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Called to dispose of contained resources 
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      // This only flips the per-instance flag. The runtime in mcr is static and shared, so
      // disposing one instance leaves it in place for every other instance.
      if (!disposed) {
          // Set once. Later calls, including one from the finalizer, find it already true and do
          // nothing.
          disposed = true;
      }
    }
    #endregion Dispose

    #region Methods
    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the int_1 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I] = int_1(strfunc, a, b)
    /// </remarks>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object int_1() {
      // The empty array is bound as the params array itself, so int_1 is called with no arguments
      // at all rather than with a single null argument.
      return mcr.EvaluateFunction("int_1", new object[]{});
    }

    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the int_1 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I] = int_1(strfunc, a, b)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object int_1(object strfunc) {
      // Arguments go to the runtime in the order given, so their position must match the declared
      // order strfunc, a, b. Trailing arguments that are left out are simply not passed.
      return mcr.EvaluateFunction("int_1", strfunc);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the int_1 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I] = int_1(strfunc, a, b)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object int_1(object strfunc, object a) {
      return mcr.EvaluateFunction("int_1", strfunc, a);
    }

    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the int_1 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I] = int_1(strfunc, a, b)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object int_1(object strfunc, object a, object b) {
      // Full call with all declared inputs. It returns one object, the single output I.
      return mcr.EvaluateFunction("int_1", strfunc, a, b);
    }

    /// <summary>
    /// Provides the standard 0-input Objectinterface to the int_1 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I] = int_1(strfunc, a, b)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] int_1(int numArgsOut) {
      // The numArgsOut overloads return an array of that many outputs. The declared function has
      // one output, I.
      return mcr.EvaluateFunction(numArgsOut, "int_1", new object[]{});
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the int_1 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I] = int_1(strfunc, a, b)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] int_1(int numArgsOut, object strfunc) {
      return mcr.EvaluateFunction(numArgsOut, "int_1", strfunc);
    }

    /// <summary>
    /// Provides the standard 2-input Objectinterface to the int_1 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I] = int_1(strfunc, a, b)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] int_1(int numArgsOut, object strfunc, object a) {
      return mcr.EvaluateFunction(numArgsOut, "int_1", strfunc, a);
    }

    /// <summary>
    /// Provides the standard 3-input Objectinterface to the int_1 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I] = int_1(strfunc, a, b)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] int_1(int numArgsOut, object strfunc, object a, object b) {
      // Same positional mapping as the single-output overload. Only the shape of the result
      // differs.
      return mcr.EvaluateFunction(numArgsOut, "int_1", strfunc, a, b);
    }

    /// <summary>
    /// Provides an interface for the int_1 function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// <param name="varArgsIn">Array of additional MWArray input arguments</param>
    [MATLABSignature("int_1", 3, 1, 0)]
    protected void int_1(int numArgsOut, ref Object[] argsOut, Object[] argsIn, params Object[] varArgsIn) {
      // The name string, not the C# method name, selects the function in the archive. Renaming the
      // method leaves the call intact, but changing the string breaks the lookup.
      mcr.EvaluateFunctionForTypeSafeCall("int_1", numArgsOut, ref argsOut, argsIn, varArgsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the int_2 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=int_2(strfunc, x1, x2, y1, y2)
    /// </remarks>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object int_2() {
      // Zero-argument call to int_2 through an empty params array, as with int_1.
      return mcr.EvaluateFunction("int_2", new object[]{});
    }

    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the int_2 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=int_2(strfunc, x1, x2, y1, y2)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object int_2(object strfunc) {
      return mcr.EvaluateFunction("int_2", strfunc);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the int_2 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=int_2(strfunc, x1, x2, y1, y2)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="x1">Input argument #2</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object int_2(object strfunc, object x1) {
      return mcr.EvaluateFunction("int_2", strfunc, x1);
    }

    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the int_2 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=int_2(strfunc, x1, x2, y1, y2)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="x1">Input argument #2</param>
    /// <param name="x2">Input argument #3</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object int_2(object strfunc, object x1, object x2) {
      return mcr.EvaluateFunction("int_2", strfunc, x1, x2);
    }

    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the int_2 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=int_2(strfunc, x1, x2, y1, y2)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="x1">Input argument #2</param>
    /// <param name="x2">Input argument #3</param>
    /// <param name="y1">Input argument #4</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object int_2(object strfunc, object x1, object x2, object y1) {
      return mcr.EvaluateFunction("int_2", strfunc, x1, x2, y1);
    }

    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the int_2 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=int_2(strfunc, x1, x2, y1, y2)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="x1">Input argument #2</param>
    /// <param name="x2">Input argument #3</param>
    /// <param name="y1">Input argument #4</param>
    /// <param name="y2">Input argument #5</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object int_2(object strfunc, object x1, object x2, object y1, object y2) {
      // The five inputs map positionally to strfunc, x1, x2, y1, y2. Swapping the x and y bounds
      // here would swap them in the M-function.
      return mcr.EvaluateFunction("int_2", strfunc, x1, x2, y1, y2);
    }

    /// <summary>
    /// Provides the standard 0-input Objectinterface to the int_2 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=int_2(strfunc, x1, x2, y1, y2)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] int_2(int numArgsOut) {
      // Returns an array of numArgsOut outputs. The declared function has one output.
      return mcr.EvaluateFunction(numArgsOut, "int_2", new object[]{});
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the int_2 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=int_2(strfunc, x1, x2, y1, y2)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] int_2(int numArgsOut, object strfunc) {
      return mcr.EvaluateFunction(numArgsOut, "int_2", strfunc);
    }

    /// <summary>
    /// Provides the standard 2-input Objectinterface to the int_2 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=int_2(strfunc, x1, x2, y1, y2)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="x1">Input argument #2</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] int_2(int numArgsOut, object strfunc, object x1) {
      return mcr.EvaluateFunction(numArgsOut, "int_2", strfunc, x1);
    }

    /// <summary>
    /// Provides the standard 3-input Objectinterface to the int_2 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=int_2(strfunc, x1, x2, y1, y2)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="x1">Input argument #2</param>
    /// <param name="x2">Input argument #3</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] int_2(int numArgsOut, object strfunc, object x1, object x2) {
      return mcr.EvaluateFunction(numArgsOut, "int_2", strfunc, x1, x2);
    }

    /// <summary>
    /// Provides the standard 4-input Objectinterface to the int_2 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=int_2(strfunc, x1, x2, y1, y2)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="x1">Input argument #2</param>
    /// <param name="x2">Input argument #3</param>
    /// <param name="y1">Input argument #4</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] int_2(int numArgsOut, object strfunc, object x1, object x2, object y1) {
      return mcr.EvaluateFunction(numArgsOut, "int_2", strfunc, x1, x2, y1);
    }

    /// <summary>
    /// Provides the standard 5-input Objectinterface to the int_2 M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=int_2(strfunc, x1, x2, y1, y2)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="x1">Input argument #2</param>
    /// <param name="x2">Input argument #3</param>
    /// <param name="y1">Input argument #4</param>
    /// <param name="y2">Input argument #5</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] int_2(int numArgsOut, object strfunc, object x1, object x2, object y1, object y2) {
      // Full positional call with five inputs, returning numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "int_2", strfunc, x1, x2, y1, y2);
    }

    /// <summary>
    /// Provides an interface for the int_2 function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// <param name="varArgsIn">Array of additional MWArray input arguments</param>
    [MATLABSignature("int_2", 5, 1, 0)]
    protected void int_2(int numArgsOut, ref Object[] argsOut, Object[] argsIn, params Object[] varArgsIn) {
      // The attribute values 5 and 1 match the five inputs and one output of the declared int_2.
      // They must change together with that declaration.
      mcr.EvaluateFunctionForTypeSafeCall("int_2", numArgsOut, ref argsOut, argsIn, varArgsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the myezsurf M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myezsurf(strfunc, a, b, c, d)
    /// </remarks>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object myezsurf() {
      // Zero-argument call to myezsurf through an empty params array.
      return mcr.EvaluateFunction("myezsurf", new object[]{});
    }

    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the myezsurf M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myezsurf(strfunc, a, b, c, d)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object myezsurf(object strfunc) {
      return mcr.EvaluateFunction("myezsurf", strfunc);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the myezsurf M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myezsurf(strfunc, a, b, c, d)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object myezsurf(object strfunc, object a) {
      return mcr.EvaluateFunction("myezsurf", strfunc, a);
    }

    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the myezsurf M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myezsurf(strfunc, a, b, c, d)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object myezsurf(object strfunc, object a, object b) {
      return mcr.EvaluateFunction("myezsurf", strfunc, a, b);
    }

    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the myezsurf M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myezsurf(strfunc, a, b, c, d)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <param name="c">Input argument #4</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object myezsurf(object strfunc, object a, object b, object c) {
      return mcr.EvaluateFunction("myezsurf", strfunc, a, b, c);
    }

    /// <summary>
    /// Provides a single output, 5-input Objectinterface to the myezsurf M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myezsurf(strfunc, a, b, c, d)
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <param name="c">Input argument #4</param>
    /// <param name="d">Input argument #5</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object myezsurf(object strfunc, object a, object b, object c, object d) {
      // The inputs map in order to strfunc, a, b, c, d. A plot window that this call opens can
      // outlive the call; WaitForFiguresToDie blocks until such windows are closed.
      return mcr.EvaluateFunction("myezsurf", strfunc, a, b, c, d);
    }

    /// <summary>
    /// Provides the standard 0-input Objectinterface to the myezsurf M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myezsurf(strfunc, a, b, c, d)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] myezsurf(int numArgsOut) {
      // Returns an array of numArgsOut outputs for myezsurf.
      return mcr.EvaluateFunction(numArgsOut, "myezsurf", new object[]{});
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the myezsurf M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myezsurf(strfunc, a, b, c, d)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] myezsurf(int numArgsOut, object strfunc) {
      return mcr.EvaluateFunction(numArgsOut, "myezsurf", strfunc);
    }

    /// <summary>
    /// Provides the standard 2-input Objectinterface to the myezsurf M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myezsurf(strfunc, a, b, c, d)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] myezsurf(int numArgsOut, object strfunc, object a) {
      return mcr.EvaluateFunction(numArgsOut, "myezsurf", strfunc, a);
    }

    /// <summary>
    /// Provides the standard 3-input Objectinterface to the myezsurf M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myezsurf(strfunc, a, b, c, d)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] myezsurf(int numArgsOut, object strfunc, object a, object b) {
      return mcr.EvaluateFunction(numArgsOut, "myezsurf", strfunc, a, b);
    }

    /// <summary>
    /// Provides the standard 4-input Objectinterface to the myezsurf M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myezsurf(strfunc, a, b, c, d)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <param name="c">Input argument #4</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] myezsurf(int numArgsOut, object strfunc, object a, object b, object c) {
      return mcr.EvaluateFunction(numArgsOut, "myezsurf", strfunc, a, b, c);
    }

    /// <summary>
    /// Provides the standard 5-input Objectinterface to the myezsurf M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myezsurf(strfunc, a, b, c, d)
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <param name="c">Input argument #4</param>
    /// <param name="d">Input argument #5</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] myezsurf(int numArgsOut, object strfunc, object a, object b, object c, object d) {
      // Full positional call with five inputs, returning numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "myezsurf", strfunc, a, b, c, d);
    }

    /// <summary>
    /// Provides an interface for the myezsurf function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// <param name="varArgsIn">Array of additional MWArray input arguments</param>
    [MATLABSignature("myezsurf", 5, 1, 0)]
    protected void myezsurf(int numArgsOut, ref Object[] argsOut, Object[] argsIn, params Object[] varArgsIn) {
      // The attribute values 5 and 1 match the five inputs and one output of the declared
      // myezsurf.
      mcr.EvaluateFunctionForTypeSafeCall("myezsurf", numArgsOut, ref argsOut, argsIn, varArgsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the myfplot M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myfplot(strfunc, a, b) 
    /// </remarks>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object myfplot() {
      // Zero-argument call to myfplot through an empty params array.
      return mcr.EvaluateFunction("myfplot", new object[]{});
    }

    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the myfplot M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myfplot(strfunc, a, b) 
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object myfplot(object strfunc) {
      return mcr.EvaluateFunction("myfplot", strfunc);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the myfplot M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myfplot(strfunc, a, b) 
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object myfplot(object strfunc, object a) {
      return mcr.EvaluateFunction("myfplot", strfunc, a);
    }

    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the myfplot M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myfplot(strfunc, a, b) 
    /// </remarks>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object myfplot(object strfunc, object a, object b) {
      // The inputs map in order to strfunc, a, b, the same order as int_1, so one set of values
      // can feed both the integral and its plot.
      return mcr.EvaluateFunction("myfplot", strfunc, a, b);
    }

    /// <summary>
    /// Provides the standard 0-input Objectinterface to the myfplot M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myfplot(strfunc, a, b) 
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] myfplot(int numArgsOut) {
      // Returns an array of numArgsOut outputs for myfplot.
      return mcr.EvaluateFunction(numArgsOut, "myfplot", new object[]{});
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the myfplot M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myfplot(strfunc, a, b) 
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] myfplot(int numArgsOut, object strfunc) {
      return mcr.EvaluateFunction(numArgsOut, "myfplot", strfunc);
    }

    /// <summary>
    /// Provides the standard 2-input Objectinterface to the myfplot M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myfplot(strfunc, a, b) 
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] myfplot(int numArgsOut, object strfunc, object a) {
      return mcr.EvaluateFunction(numArgsOut, "myfplot", strfunc, a);
    }

    /// <summary>
    /// Provides the standard 3-input Objectinterface to the myfplot M-function.
    /// </summary>
    /// <remarks>
    /// The M-function is declared as follows:
    /// <newpara></newpara>
    /// function [I]=myfplot(strfunc, a, b) 
    /// </remarks>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="strfunc">Input argument #1</param>
    /// <param name="a">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <returns>Array of auto-generated types representing the return value(s) for this function.</returns>
    public object[] myfplot(int numArgsOut, object strfunc, object a, object b) {
      // Full positional call with three inputs, returning numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "myfplot", strfunc, a, b);
    }

    /// <summary>
    /// Provides an interface for the myfplot function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    /// <param name="varArgsIn">Array of additional MWArray input arguments</param>
    [MATLABSignature("myfplot", 3, 1, 0)]
    protected void myfplot(int numArgsOut, ref Object[] argsOut, Object[] argsIn, params Object[] varArgsIn) {
      // The attribute values 3 and 1 match the three inputs and one output of the declared
      // myfplot. The same holds for int_1 above.
      mcr.EvaluateFunctionForTypeSafeCall("myfplot", numArgsOut, ref argsOut, argsIn, varArgsIn);
    }

    /// <summary>
    /// This method will cause a MATLAB figure window to behave as a modal dialog box.
    /// The method will block until all figure windows associated with this component
    /// have been closed.
    /// </summary>
    /// <remarks>
    /// An example of calling a plotting method followed by a call to WaitForFiguresToDie
    /// is as follows:
    /// <newpara></newpara>
    /// myApp.myfplot(strfunc, a, b); // Creates a MATLAB figure window..
    /// <newpara></newpara>
    /// myApp.WaitForFiguresToDie();  // Call will block until all figure windows are closed..
    /// </remarks>
    public void WaitForFiguresToDie() {
      // Blocks the calling thread until the figure windows are gone. Called on a UI thread, that
      // thread stops handling its own messages until then. Because mcr is static, the wait covers
      // figures from every instance of this class, not just this one.
      mcr.WaitForFiguresToDie();
    }
    #endregion Methods

    #region Class Members
    /// <summary>
    /// Shared by every instance. It is created once by the static constructor and stays null if
    /// that setup failed or was skipped. No instance can exist in that case, because the instance
    /// constructor throws first, so the methods never reach a null field through a constructed
    /// object.
    /// </summary>
    private static MWMCR mcr = null;

    /// <summary>
    /// Stays null on successful setup. Otherwise it holds the failure recorded by the static
    /// constructor. Static field initializers run before the static constructor body, so this null
    /// cannot overwrite a value set there.
    /// </summary>
    private static Exception ex_ = null;

    /// <summary>
    /// Per-instance and separate from the shared runtime's lifetime. It only records that Dispose
    /// has run on this object.
    /// </summary>
    private bool disposed = false;
    #endregion Class Members
  }
}
