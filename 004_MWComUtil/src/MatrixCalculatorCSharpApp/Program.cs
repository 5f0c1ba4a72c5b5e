/*
 * Creates a COM object from a fixed CLSID, casts it to MatrixCalculator and runs a fixed sequence
 * of matrix operations on hard-coded double arrays. Conversion flags are set before any operation,
 * so every call coerces numeric inputs to double and asks for matrix-form output. Each call writes
 * into one shared result by reference, which DisplayResult then prints. The COM reference is
 * released in the finally block.
 */
using System;

using System.Runtime.InteropServices;

using MWComUtil;

using MatrixCalculatorComp;


namespace MatrixCalculatorCSharpApp

{

    class Program

    {

        static void Main(string[] args)

        {


            // Starts as null so the finally block can tell whether the COM object was ever
            // created.
            MatrixCalculator matlabApp = null;


            try

            {


                //Creating an Instance of MatLab

                Type obj = Marshal.GetTypeFromCLSID(new Guid("70D4F0C4-53B2-4C7D-BC75-0D483860CC62"));

                // If the created object doesn't implement MatrixCalculator, the cast throws and
                // the general handler reports it.
                matlabApp = (MatrixCalculator)Activator.CreateInstance(obj);


                //Matrices to be added, subtracted, multiplied, etc... 

                double[,] matrix1 = new double[,] { { 43, 73 }, { 95, 161 } };

                double[,] matrix2 = new double[,] { { 3, 6 }, { 1, 1 } };

                double[,] matrix3 = new double[,] { { 2, 3 }, { 4, 5 } };


                // Packs matrix2 and matrix3 into one object array, passed as the last argument to
                // every call except eigenValue.
                object[] bigMatrix = new object[] {matrix2, matrix3 };

                // Each call below replaces this through ref, so it holds only the latest output
                // when displayed.
                Object result = new Object();


                //Setting the conversion from .NET matrices (double) to MatLab Matrices

                //MatLab input: (CoerceNumericToType) Casting any Numeric Value to a Double

                matlabApp.MWFlags.DataConversionFlags.CoerceNumericToType =
                    mwDataType.mwTypeDouble;


                //MatLab input: (OutputArrayFormat) Casting everything to a matrix

                matlabApp.MWFlags.ArrayFormatFlags.OutputArrayFormat =
                    mwArrayFormat.mwArrayFormatMatrix;


                //Perform Matrix Computations


                matlabApp.addMatrices(1, ref result, matrix1, bigMatrix);
                Console.WriteLine("\nAdd Result Matrix:\n");
                DisplayResult(result);


                matlabApp.subtractMatrices(1, ref result, matrix1, bigMatrix);
                Console.WriteLine("\nSubtract Result Matrix:\n");
                DisplayResult(result);


                matlabApp.multiplyMatrices(1, ref result, matrix1, bigMatrix);
                Console.WriteLine("\nMultiply Result Matrix:\n");
                DisplayResult(result);


                matlabApp.divideMatrices(1, ref result, matrix1, bigMatrix);
                Console.WriteLine("\nDivide Result Matrix:\n");
                DisplayResult(result);


                matlabApp.leftDivideMatrices(1, ref result, matrix1, bigMatrix);
                Console.WriteLine("\nLeft Divide Result Matrix:\n");
                DisplayResult(result);



                matlabApp.eigenValue(1, ref result, matrix1);
                Console.WriteLine("\nEigen Result Matrix:\n");
                DisplayResult(result);

                //Wait for user to read result


                Console.ReadLine();

            }


            catch (COMException e)

            {

                // Placed before the general handler because COMException derives from Exception
                // and would otherwise be caught there.
                Console.WriteLine("COM Error: {0}", e);

            }

            catch (Exception e)

            {

                Console.WriteLine("Error: {0}", e);

            }

            finally

            {

                // Skipped when creation failed, since the exception then fires before matlabApp is
                // assigned.
                if (matlabApp != null)

                {

                    //Releasing reference to MatLab App

                    Marshal.ReleaseComObject(matlabApp);

                }

            }


        }


        private static void DisplayResult(object result)

        {


            // Boxed scalars such as a double print as one value; result must be non-null for
            // GetType to succeed.
            if (result.GetType().IsValueType)

            {

                Console.WriteLine("{0}", result);

            }

            else if (result.GetType().IsArray)

            {

                Array resultAsArray = (Array)result;

                Int32 row;

                Int32 col;


                // Loops run from each dimension's own lower to upper bound, so indices print as
                // the array reports them; a 2x2 result prints four lines.
                for (row = resultAsArray.GetLowerBound(0);

                     row <= resultAsArray.GetUpperBound(0);

                     row++)

                {

                    // Reads dimension 1, so the array is expected to have rank two.
                    for (col = resultAsArray.GetLowerBound(1);

                         col <= resultAsArray.GetUpperBound(1);

                         col++)

                    {

                        Console.WriteLine("Result({0},{1})= {2}", row, col,

                           resultAsArray.GetValue(row, col));

                    }

                }

            }

            // Runs for every result, even one that is neither a value type nor an array and prints
            // nothing else.
            Console.WriteLine();



        }

    }


}
