/*
 * Factors one symmetric positive definite matrix three ways and prints each factor.
 */
#:project src/MatrixComp.csproj
using System;
using MathWorks.MATLAB.NET.Arrays;
using MatrixComp;

// Cholesky, LU and QR factors of a symmetric positive definite matrix.
MatrixMath matrixMath = new MatrixMath();
MWArray A = new double[,] { { 4, 2, 2 }, { 2, 5, 3 }, { 2, 3, 6 } };
Console.WriteLine("A =\n{0}", A);

// For this A, the upper-triangular R is [2 1 1; 0 2 1; 0 0 2], since RᵀR gives back A.
Console.WriteLine("cholesky(A): R =\n{0}", matrixMath.cholesky(A));

MWArray[] lu = matrixMath.ludecomp(2, A);
Console.WriteLine("ludecomp(A): L =\n{0}U =\n{1}", lu[0], lu[1]);

MWArray[] qr = matrixMath.qrdecomp(2, A);
Console.WriteLine("qrdecomp(A): Q =\n{0}R =\n{1}", qr[0], qr[1]);

matrixMath.Dispose();
