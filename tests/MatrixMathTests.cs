/*
 * Multiply and AssertEqual do the checking. Beyond the factorizations, the tests cover an input
 * that fails, a call with no inputs, and WaitForFiguresToDie with nothing open.
 */
using System;
using MathWorks.MATLAB.NET.Arrays;
using MatrixComp;
using Xunit;

namespace Tests
{
  /// <summary>
  /// 003: the decompositions through MatrixMath, each checked by multiplying its factors back.
  /// </summary>
  public class MatrixMathTests : IDisposable
  {
    /// <summary>
    /// Symmetric positive definite: its Cholesky factor is [2 1 1; 0 2 1; 0 0 2].
    /// </summary>
    private static readonly double[,] A = { { 4, 2, 2 }, { 2, 5, 3 }, { 2, 3, 6 } };

    private readonly MatrixMath matrixMath = new MatrixMath();

    public void Dispose()
    {
      matrixMath.Dispose();
    }

    /// <summary>
    /// Square only: n comes from left's row count, so both matrices must be n×n. With transposeLeft
    /// set, it reads left[k, i] and so gives leftᵀ·right.
    /// </summary>
    private static double[,] Multiply(double[,] left, double[,] right, bool transposeLeft = false)
    {
      int n = left.GetLength(0);
      double[,] product = new double[n, n];
      for (int i = 0; i < n; i++)
        for (int j = 0; j < n; j++)
          for (int k = 0; k < n; k++)
            product[i, j] += (transposeLeft ? left[k, i] : left[i, k]) * right[k, j];
      return product;
    }

    private static void AssertEqual(double[,] expected, object actual)
    {
      // Fails unless the result is a double[,] of the expected shape with every entry equal to 9
      // decimal places.
      double[,] matrix = Assert.IsType<double[,]>(actual);
      Assert.Equal(expected.GetLength(0), matrix.GetLength(0));
      Assert.Equal(expected.GetLength(1), matrix.GetLength(1));
      for (int i = 0; i < expected.GetLength(0); i++)
        for (int j = 0; j < expected.GetLength(1); j++)
          Assert.Equal(expected[i, j], matrix[i, j], 9);
    }

    [Fact]
    public void CholeskyGivesAnUpperTriangularRWithRTransposedREqualToA()
    {
      double[,] r = (double[,])matrixMath.cholesky(A).Value;

      // Two entries below the diagonal must be exactly zero, and RᵀR must give back A.
      Assert.Equal(0.0, r[1, 0]);
      Assert.Equal(0.0, r[2, 1]);
      AssertEqual(A, Multiply(r, r, true));
    }

    [Fact]
    public void LudecompGivesLAndUWithLUEqualToA()
    {
      MWArray[] lu = matrixMath.ludecomp(2, A);

      Assert.Equal(2, lu.Length);
      // Only the product is checked, not the form of L or U.
      AssertEqual(A, Multiply((double[,])lu[0].Value, (double[,])lu[1].Value));
    }

    [Fact]
    public void QrdecompFillsArgsOutWithQAndRWithQREqualToA()
    {
      MWArray[] qr = null;
      matrixMath.qrdecomp(2, ref qr, new MWArray[] { A });

      double[,] q = (double[,])qr[0].Value;
      AssertEqual(new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }, Multiply(q, q, true));
      AssertEqual(A, Multiply(q, (double[,])qr[1].Value));
    }

    [Fact]
    public void CholeskyOfAMatrixNotPositiveDefiniteThrowsAndTheNextCallWorks()
    {
      // [1 2; 2 1] has eigenvalues 3 and -1, so it is not positive definite; afterwards diag(4, 9)
      // must give diag(2, 3).
      Exception error = Assert.ThrowsAny<Exception>(() => matrixMath.cholesky(new double[,] { { 1, 2 }, { 2, 1 } }));

      Assert.Contains("positive definite", error.Message);
      AssertEqual(new double[,] { { 2, 0 }, { 0, 3 } }, matrixMath.cholesky(new double[,] { { 4, 0 }, { 0, 9 } }).Value);
    }

    [Fact]
    public void ZeroInputFormEndsInTheMFunctionsError()
    {
      Assert.ThrowsAny<Exception>(() => matrixMath.ludecomp());
    }

    [Fact]
    public void WaitForFiguresToDieReturnsAtOnceWithNoFigureOpen()
    {
      // Passes just by returning, since no figure was opened that could hold it.
      matrixMath.WaitForFiguresToDie();
    }
  }
}
