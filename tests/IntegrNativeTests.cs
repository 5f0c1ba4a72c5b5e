/*
 * xUnit makes a new instance of this class for each test and calls Dispose after it, so each test
 * has its own Integrclass. Sharing the Figures collection with IntegrTests keeps the two classes
 * from running at once, so one class's windows can't change the other's figure counts.
 */
using System;
using System.Threading.Tasks;
using IntegrNative;
using Xunit;

namespace Tests
{
  /// <summary>
  /// 001: the Integr component through the native-object interface. Each test ends with no figure
  /// window open.
  /// </summary>
  [Collection("Figures")]
  public class IntegrNativeTests : IDisposable
  {
    private readonly Integrclass integr = new Integrclass();

    /// <summary>
    /// Exposes the protected type-safe form.
    /// </summary>
    private class TypeSafeIntegrclass : Integrclass
    {
      /// <summary>
      /// Passes its two arrays on unchanged and returns whatever the protected form put into
      /// argsOut.
      /// </summary>
      public object[] Int_2(object[] argsIn, params object[] varArgsIn)
      {
        object[] argsOut = null;
        int_2(1, ref argsOut, argsIn, varArgsIn);
        return argsOut;
      }
    }

    public void Dispose()
    {
      // Closing comes first, because the wait test shows that WaitForFiguresToDie blocks while a
      // figure is open.
      Figures.CloseAll();
      integr.WaitForFiguresToDie();
      integr.Dispose();
    }

    [Fact]
    public void Int_1GivesTheIntegralOfTheTypedFunction()
    {
      // Precision 12 compares to 12 decimal places; x² over 0..1 is 1/3.
      Assert.Equal(1.0 / 3, (double)integr.int_1("x.^2", 0, 1), 12);
    }

    [Fact]
    public void Int_2GivesTheDoubleIntegralOfTheTypedFunction()
    {
      // x·y over x in 0..1 and y in 0..2 is 1/2 times 2, which is 1.
      Assert.Equal(1.0, (double)integr.int_2("x.*y", 0.0, 1.0, 0.0, 2.0), 9);
    }

    [Fact]
    public void NumArgsOutFormGivesAnArrayOfTheOutputs()
    {
      // x + y over the unit square is 1/2 + 1/2 = 1.
      object[] outputs = integr.int_2(1, "x + y", 0.0, 1.0, 0.0, 1.0);

      Assert.Single(outputs);
      Assert.Equal(1.0, (double)outputs[0], 9);
    }

    [Fact]
    public void TypeSafeFormTakesArgsInThenVarArgsIn()
    {
      object[] outputs = new TypeSafeIntegrclass().Int_2(new object[] { "x.*y", 0.0, 1.0 }, 0.0, 2.0);

      Assert.Equal(1.0, (double)Assert.Single(outputs), 9);
    }

    [Fact]
    public void MyfplotOpensAFigureAndGivesTheIntegral()
    {
      int before = Figures.Count();

      // The integral of x·sin x from 0 to pi is [sin x − x·cos x] evaluated from 0 to pi, which is
      // pi.
      Assert.Equal(Math.PI, (double)integr.myfplot("x.*sin(x)", 0.0, Math.PI), 9);
      Assert.Equal(before + 1, Figures.Count());
    }

    [Fact]
    public void MyezsurfOpensAFigureAndGivesTheDoubleIntegral()
    {
      int before = Figures.Count();

      Assert.Equal(1.0, (double)integr.myezsurf("x.*y", 0.0, 1.0, 0.0, 2.0), 9);
      Assert.Equal(before + 1, Figures.Count());
    }

    [Fact]
    public async Task WaitForFiguresToDieBlocksUntilTheFiguresAreClosed()
    {
      integr.myfplot("x", 0.0, 1.0);

      Task wait = Task.Run(integr.WaitForFiguresToDie);
      // WhenAny returns the delay task if the wait is still running after 2 s, which it must be
      // while the figure stays open.
      Assert.NotSame(wait, await Task.WhenAny(wait, Task.Delay(2000)));
      Figures.CloseAll();
      Assert.Same(wait, await Task.WhenAny(wait, Task.Delay(10000)));
    }
  }
}
