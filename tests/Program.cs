using System;
using System.Diagnostics;
using Xunit;

namespace Tests
{
  /// <summary>
  /// Started as a child process with no octave-cli on its PATH: constructs each wrapper twice and
  /// prints what each construction throws, one message a line.
  /// </summary>
  public static class Program
  {
    public static void Main(string[] args)
    {
      Action[] constructions = {
        () => new IntegrNative.Integrclass(), () => new Integr.Integrclass(), () => new MatrixComp.MatrixMath() };
      foreach (Action construct in constructions)
      {
        for (int attempt = 0; attempt < 2; attempt++)
        {
          try
          {
            construct();
            Console.WriteLine("constructed");
          }
          catch (Exception e)
          {
            Console.WriteLine(e.Message);
          }
        }
      }
    }
  }

  public class NoRuntimeTests
  {
    [Fact]
    public void EveryConstructionThrowsWhenOctaveCannotStart()
    {
      ProcessStartInfo start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH"),
                                                    typeof(Program).Assembly.Location);
      start.Environment["PATH"] = "/nonexistent";
      start.RedirectStandardOutput = true;
      using (Process child = Process.Start(start))
      {
        string[] lines = child.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        child.WaitForExit();
        Assert.Equal(6, lines.Length);
        Assert.All(lines, line => Assert.Equal("MWArray assembly could not be initialized", line));
      }
    }
  }

  /// <summary>
  /// The figure windows on the X display, seen and closed as a user would, with xdotool.
  /// </summary>
  [CollectionDefinition("Figures")]
  public class Figures
  {
    public static int Count()
    {
      return Xdotool("search --name ^Figure").Split('\n', StringSplitOptions.RemoveEmptyEntries).Length;
    }

    public static void CloseAll()
    {
      Xdotool("search --name ^Figure windowclose %@");
    }

    private static string Xdotool(string arguments)
    {
      ProcessStartInfo start = new ProcessStartInfo("xdotool", arguments);
      start.RedirectStandardOutput = true;
      using (Process xdotool = Process.Start(start))
      {
        string output = xdotool.StandardOutput.ReadToEnd();
        xdotool.WaitForExit();
        return output;
      }
    }
  }
}
