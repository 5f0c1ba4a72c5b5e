// Stand-in for the MATLAB Runtime's attribute on the wrappers' type-safe methods, which can't be had
// here: it names the M-function and its numbers of inputs, outputs and variable inputs.
using System;

namespace MathWorks.MATLAB.NET.Utility
{
  [AttributeUsage(AttributeTargets.Method)]
  public class MATLABSignatureAttribute : Attribute
  {
    public MATLABSignatureAttribute(string functionName, int numArgsIn, int numArgsOut, int numVarArgsIn)
    {
    }
  }
}
