using System;
using MWComUtil;

namespace MatrixCalculatorComp
{
  /// <summary>
  /// The MatrixCalculatorComp component's interface. Each method calls its M-function with nargout
  /// outputs and puts the first into result.
  /// </summary>
  public interface MatrixCalculator
  {
    IMWFlags MWFlags { get; }

    void addMatrices(int nargout, ref object result, object a, object b);

    void subtractMatrices(int nargout, ref object result, object a, object b);

    void multiplyMatrices(int nargout, ref object result, object a, object b);

    void divideMatrices(int nargout, ref object result, object a, object b);

    void leftDivideMatrices(int nargout, ref object result, object a, object b);

    void eigenValue(int nargout, ref object result, object a);
  }
}
