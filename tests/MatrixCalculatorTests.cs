/*
 * Runs the built console program as a separate process and checks the numbers it prints. It then
 * calls MatrixCalculatorClass directly to test its flags, its complex results and its errors. Each
 * test gets a new calculator with its own flags, so a flag set in one test never reaches another.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using MatrixCalculatorComp;
using MWComUtil;
using Xunit;

namespace Tests
{
  /// <summary>
  /// 004: the console program as its user starts it, then the rules of the component it drives.
  /// </summary>
  public class MatrixCalculatorTests : IDisposable
  {
    private readonly MatrixCalculatorClass calculator = new MatrixCalculatorClass();

    public void Dispose()
    {
      calculator.Dispose();
    }

    [Fact]
    public void ProgramPrintsTheSixResultsAndEndsOnEnter()
    {
      // Single throws if this metadata key is missing or appears twice.
      string program = typeof(MatrixCalculatorTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
        .Single(attribute => attribute.Key == "MatrixCalculatorCSharpApp").Value;
      ProcessStartInfo start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH"), program);
      start.RedirectStandardInput = true;
      start.RedirectStandardOutput = true;
      using (Process process = Process.Start(start))
      {
        // One Enter lets the program finish, so ReadToEnd can reach the end of its output.
        process.StandardInput.WriteLine();
        string output = process.StandardOutput.ReadToEnd();
        Assert.True(process.WaitForExit(10000));

        // Four entries for each of the five 2x2 results in print order, then the two eigenvalues.
        // These are the roots of λ² − 204λ − 12, since 204² + 48 = 41664.
        double[] expected = {
          48, 82, 100, 167,
          38, 64, 90, 155,
          1728, 2261, 3816, 4993,
          1, 2, 3, 4,
          1542, 6046.0 / 3, -708, -2776.0 / 3,
          (204 - Math.Sqrt(41664)) / 2, (204 + Math.Sqrt(41664)) / 2 };
        double[] printed = Regex.Matches(output, @"Result\(\d,\d\)= (\S+)")
          .Select(match => double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture)).ToArray();
        Assert.Equal(expected.Length, printed.Length);
        for (int i = 0; i < expected.Length; i++)
        {
          Assert.Equal(expected[i], printed[i], 6);
        }
      }
    }

    [Fact]
    public void OutputArrayFormatDecidesTheFormOfAScalarResult()
    {
      object result = null;

      // b is a cell of further operands; by default a 1x1 result comes back as a plain double.
      calculator.addMatrices(1, ref result, 2.0, new object[] { 3.0 });
      Assert.Equal(5.0, Assert.IsType<double>(result));

      // With the matrix format, Evaluate wraps that double in a 1x1 double[,].
      calculator.MWFlags.ArrayFormatFlags.OutputArrayFormat = mwArrayFormat.mwArrayFormatMatrix;
      calculator.addMatrices(1, ref result, 2.0, new object[] { 3.0 });
      Assert.Equal(new double[,] { { 5 } }, Assert.IsType<double[,]>(result));
    }

    [Fact]
    public void CoerceNumericToTypeDoubleMakesIntegerMatricesDouble()
    {
      object result = null;
      calculator.MWFlags.DataConversionFlags.CoerceNumericToType = mwDataType.mwTypeDouble;

      calculator.divideMatrices(1, ref result, new int[,] { { 4, 6 }, { 8, 10 } }, new object[] { new int[,] { { 2, 0 }, { 0, 2 } } });

      Assert.Equal(new double[,] { { 2, 3 }, { 4, 5 } }, Assert.IsType<double[,]>(result));
    }

    [Fact]
    public void EigenValueGivesComplexEigenvaluesWhole()
    {
      object result = null;

      // The rotation [0 -1; 1 0] has eigenvalues i and -i, which come back as a 2x1 Complex[,].
      calculator.eigenValue(1, ref result, new double[,] { { 0, -1 }, { 1, 0 } });

      Assert.Equal(new Complex[,] { { new Complex(0, 1) }, { new Complex(0, -1) } }, Assert.IsType<Complex[,]>(result));
    }

    [Fact]
    public void AnMErrorArrivesAsACOMExceptionWithItsMessage()
    {
      object result = null;

      // Adding a 1x2 to a 1x3 fails in the M-code, and Evaluate rethrows that failure as a
      // COMException that keeps the message.
      COMException error = Assert.Throws<COMException>(() => calculator.addMatrices(
        1, ref result, new double[,] { { 1, 2 } }, new object[] { new double[,] { { 1, 2, 3 } } }));

      Assert.Contains("nonconformant", error.Message);
    }
  }
}
