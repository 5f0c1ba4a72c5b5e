// Stand-in for the MATLAB Runtime, which can't be had here: each MWMCR unpacks its component's
// archive of M-files and hands every call on to one GNU Octave process (octave-cli), kept open for
// the runtime's life so that figure windows outlive the call that drew them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Numerics;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
  /// <summary>
  /// A runtime that runs one component's M-functions.
  /// </summary>
  public class MWMCR
  {
    private const string OctaveCli = "octave-cli";

    // Starts every line that Octave writes for this class; other lines are the M-code's own output.
    private const string Mark = "@@mwmcr ";

    private readonly Process octave;

    /// <summary>
    /// True when octave-cli can be started on this machine.
    /// </summary>
    public static bool MCRAppInitialized
    {
      get
      {
        return (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator)
          .Any(folder => folder.Length > 0 && File.Exists(Path.Combine(folder, OctaveCli)));
      }
    }

    /// <summary>
    /// Unpacks the component archive into a fresh temporary folder and starts Octave on it.
    /// </summary>
    public MWMCR(string componentId, string ctfFilePath, Stream embeddedCtfStream, bool isLibrary)
    {
      if (embeddedCtfStream == null)
      {
        throw new ArgumentNullException("embeddedCtfStream", "The component archive was not found");
      }
      string folder = Directory.CreateTempSubdirectory().FullName;
      ZipFile.ExtractToDirectory(embeddedCtfStream, folder);

      ProcessStartInfo start = new ProcessStartInfo(OctaveCli, "--quiet --norc");
      start.RedirectStandardInput = true;
      start.RedirectStandardOutput = true;
      octave = Process.Start(start);
      octave.StandardInput.WriteLine("addpath(" + ToOctave(folder) + ");");
    }

    public object EvaluateFunction(string functionName, params object[] argsIn)
    {
      return EvaluateFunction(1, functionName, argsIn)[0];
    }

    public object[] EvaluateFunction(int numArgsOut, string functionName, params object[] argsIn)
    {
      return Call(functionName, numArgsOut, argsIn);
    }

    public MWArray EvaluateFunction(string functionName, params MWArray[] argsIn)
    {
      return EvaluateFunction(1, functionName, argsIn)[0];
    }

    public MWArray[] EvaluateFunction(int numArgsOut, string functionName, params MWArray[] argsIn)
    {
      return Call(functionName, numArgsOut, argsIn).Select(value => new MWArray(value)).ToArray();
    }

    public void EvaluateFunction(string functionName, int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      argsOut = EvaluateFunction(numArgsOut, functionName, argsIn);
    }

    public void EvaluateFunctionForTypeSafeCall(string functionName, int numArgsOut, ref object[] argsOut,
                                                object[] argsIn, object[] varArgsIn)
    {
      argsOut = Call(functionName, numArgsOut, argsIn.Concat(varArgsIn).ToArray());
    }

    /// <summary>
    /// Returns once no figure window of this runtime's Octave is open. Octave's fltk toolkit sees a
    /// window closed only while its event loop runs, hence __fltk_check__ in the loop.
    /// </summary>
    public void WaitForFiguresToDie()
    {
      lock (octave)
      {
        Send("while ~isempty(get(0, 'children')), __fltk_check__(); pause(0.1); end");
        Receive();
      }
    }

    /// <summary>
    /// Calls the M-function with the inputs in order and gives back numArgsOut outputs: double when
    /// 1x1 real, double[,] otherwise, Complex or Complex[,] when complex, string for char. An error in
    /// Octave throws its message.
    /// </summary>
    private object[] Call(string functionName, int numArgsOut, object[] argsIn)
    {
      lock (octave)
      {
        Send("__args = {" + string.Join(", ", argsIn.Select(ToOctave)) + "}; __out = cell(1, " + numArgsOut
             + "); [__out{:}] = " + functionName + "(__args{:}); for __k = 1:" + numArgsOut
             + ", __x = double(__out{__k}); printf('" + Mark + "%d %d %d %d', ischar(__out{__k}), iscomplex(__x), rows(__x),"
             + " columns(__x)); printf(' %.17g', real(__x)); if iscomplex(__x), printf(' %.17g', imag(__x)); end;"
             + " printf('\\n'); end");
        return Receive().ToArray();
      }
    }

    /// <summary>
    /// Runs one command in Octave, catching its error so that the process answers the next one.
    /// </summary>
    private void Send(string command)
    {
      octave.StandardInput.WriteLine("try, " + command + ", catch __err, printf('" + Mark
                                     + "E'); printf(' %d', double(__err.message)); printf('\\n'); end, printf('"
                                     + Mark + ".\\n'); fflush(stdout);");
      octave.StandardInput.Flush();
    }

    /// <summary>
    /// Reads the outputs of the command sent last, up to its end mark.
    /// </summary>
    private List<object> Receive()
    {
      List<object> outputs = new List<object>();
      string error = null;
      for (string line = octave.StandardOutput.ReadLine(); line != Mark + "."; line = octave.StandardOutput.ReadLine())
      {
        if (!line.StartsWith(Mark))
        {
          Console.WriteLine(line);
          continue;
        }
        string[] words = line.Substring(Mark.Length).Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words[0] == "E")
        {
          error = new string(words.Skip(1).Select(code => (char)int.Parse(code)).ToArray());
          continue;
        }
        double[] data = words.Skip(4).Select(word => double.Parse(word.Replace("Inf", "Infinity"),
                                                                  CultureInfo.InvariantCulture)).ToArray();
        int rows = int.Parse(words[2]);
        int cols = int.Parse(words[3]);
        if (words[0] == "1")
        {
          outputs.Add(new string(data.Select(code => (char)code).ToArray()));
        }
        else if (words[1] == "1")
        {
          Complex[,] matrix = new Complex[rows, cols];
          for (int i = 0; i < matrix.Length; i++)
          {
            matrix[i % rows, i / rows] = new Complex(data[i], data[matrix.Length + i]);
          }
          outputs.Add(matrix.Length == 1 ? (object)matrix[0, 0] : matrix);
        }
        else if (rows == 1 && cols == 1)
        {
          outputs.Add(data[0]);
        }
        else
        {
          double[,] matrix = new double[rows, cols];
          for (int i = 0; i < data.Length; i++)
          {
            matrix[i % rows, i / rows] = data[i];
          }
          outputs.Add(matrix);
        }
      }
      if (error != null)
      {
        throw new Exception(error);
      }
      return outputs;
    }

    /// <summary>
    /// Writes an input as an Octave expression: numbers with all their digits, strings as their
    /// character codes, matrices by rows, object[] as a cell row.
    /// </summary>
    private static string ToOctave(object value)
    {
      MWArray array = value as MWArray;
      if (array != null)
      {
        return ToOctave(array.Value);
      }
      string text = value as string;
      if (text != null)
      {
        return "char([" + string.Join(" ", text.Select(c => (int)c)) + "])";
      }
      object[] cell = value as object[];
      if (cell != null)
      {
        return "{" + string.Join(", ", cell.Select(ToOctave)) + "}";
      }
      double[,] matrix = value as double[,];
      if (matrix != null)
      {
        return "reshape([" + string.Join(" ", matrix.Cast<double>().Select(Number)) + "], "
               + matrix.GetLength(1) + ", " + matrix.GetLength(0) + ").'";
      }
      return Number(Convert.ToDouble(value, CultureInfo.InvariantCulture));
    }

    private static string Number(double value)
    {
      return double.IsInfinity(value) ? (value > 0 ? "Inf" : "-Inf") : value.ToString("R", CultureInfo.InvariantCulture);
    }
  }
}
