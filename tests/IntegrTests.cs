/*
 * Each test gets a fresh Integrclass and reads its results through MWArray.Value, which holds a
 * double for a 1x1 real result. The error tests check the message that a failed call throws, and
 * that the same instance still answers afterwards.
 */
using System;
using Integr;
using MathWorks.MATLAB.NET.Arrays;
using Xunit;

namespace Tests
{
  /// <summary>
  /// 002: the Integr component through the MWArray interface, and how the runtime answers an error
  /// of the M-code. Each test ends with no figure window open.
  /// </summary>
  [Collection("Figures")]
  public class IntegrTests : IDisposable
  {
    private readonly Integrclass integr = new Integrclass();

    public void Dispose()
    {
      Figures.CloseAll();
      integr.WaitForFiguresToDie();
      integr.Dispose();
    }

    [Fact]
    public void Int_1GivesTheIntegralOfTheTypedFunction()
    {
      Assert.Equal(1.0 / 3, (double)integr.int_1("x.^2", 0.0, 1.0).Value, 12);
    }

    [Fact]
    public void Int_2GivesTheDoubleIntegralOfTheTypedFunction()
    {
      Assert.Equal(1.0, (double)integr.int_2("x.*y", 0.0, 1.0, 0.0, 2.0).Value, 9);
    }

    [Fact]
    public void NumArgsOutAndRefFormsGiveArraysOfTheOutputs()
    {
      // Both forms ask for one output: 2x over 0..3 is 9, and x·y over 0..1 by 0..2 is 1.
      MWArray[] outputs = integr.int_1(1, "2*x", 0.0, 3.0);
      MWArray[] argsOut = null;
      integr.int_2(1, ref argsOut, new MWArray[] { "x.*y", 0.0, 1.0, 0.0, 2.0 });

      Assert.Equal(9.0, (double)Assert.Single(outputs).Value, 9);
      Assert.Equal(1.0, (double)Assert.Single(argsOut).Value, 9);
    }

    [Fact]
    public void MyfplotOpensAFigureAndGivesTheIntegral()
    {
      int before = Figures.Count();

      // Drawing must add exactly one figure; Dispose closes it after the test.
      Assert.Equal(Math.PI, (double)integr.myfplot("x.*sin(x)", 0.0, Math.PI).Value, 9);
      Assert.Equal(before + 1, Figures.Count());
    }

    [Fact]
    public void MyezsurfOpensAFigureAndGivesTheDoubleIntegral()
    {
      int before = Figures.Count();

      Assert.Equal(1.0, (double)integr.myezsurf("x.*y", 0.0, 1.0, 0.0, 2.0).Value, 9);
      Assert.Equal(before + 1, Figures.Count());
    }

    [Fact]
    public void ABadExpressionThrowsOctavesMessageAndTheNextCallWorks()
    {
      // The message must name the undefined function, and the same instance must then still give
      // 1/2 for x over 0..1.
      Exception error = Assert.ThrowsAny<Exception>(() => integr.int_1("nosuchfunction(x)", 0.0, 1.0));

      Assert.Contains("'nosuchfunction' undefined", error.Message);
      Assert.Equal(0.5, (double)integr.int_1("x", 0.0, 1.0).Value, 12);
    }

    [Fact]
    public void AskingMoreOutputsThanTheFunctionHasThrows()
    {
      // int_1 has one output, so asking for 2 must fail with that message.
      Exception error = Assert.ThrowsAny<Exception>(() => integr.int_1(2, "x", 0.0, 1.0));

      Assert.Contains("too many outputs", error.Message);
    }
  }
}
