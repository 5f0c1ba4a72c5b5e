/*
 * Makes the same calls as the native-object example, but each result is an MWArray that prints
 * through its own ToString, with invariant culture.
 */
#:project src/Integr.csproj
using System;
using Integr;
using MathWorks.MATLAB.NET.Arrays;

// Integrals and plots of functions typed as strings, through the MWArray interface.
Integrclass integr = new Integrclass();

Console.WriteLine("int_1('x.^2', 0, 1) = {0}", integr.int_1("x.^2", 0.0, 1.0));
Console.WriteLine("int_1('sin(x)', 0, pi) = {0}", integr.int_1("sin(x)", 0.0, Math.PI));
Console.WriteLine("int_2('x.*y', 0, 1, 0, 2) = {0}", integr.int_2("x.*y", 0.0, 1.0, 0.0, 2.0));
Console.WriteLine("int_2('x.^2 + y.^2', -1, 1, -1, 1) = {0}", integr.int_2("x.^2 + y.^2", -1.0, 1.0, -1.0, 1.0));

// The ref form starts argsOut at null, and the call fills it with one MWArray per requested output
// (here 1), so argsOut[0] is the integral.
MWArray[] argsOut = null;
integr.myfplot(1, ref argsOut, new MWArray[] { "x.*sin(x)", 0.0, Math.PI });
Console.WriteLine("myfplot('x.*sin(x)', 0, pi) = {0}", argsOut[0]);
Console.WriteLine("myezsurf('exp(-x.^2 - y.^2)', -2, 2, -2, 2) = {0}",
                  integr.myezsurf("exp(-x.^2 - y.^2)", -2.0, 2.0, -2.0, 2.0));

Console.WriteLine("Close the figure windows to end.");
integr.WaitForFiguresToDie();
integr.Dispose();
