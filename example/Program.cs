using System;
using System.Globalization;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;

namespace jalrelor.Example
{
    /// <summary>
    /// The library's example: the eigenvalues of a small symmetric matrix given on the command
    /// line, rows separated by ';' and entries by spaces, computed with SymmetricEigenByMR3 and
    /// printed in ascending order, one a line.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- \"2 1; 1 2\"");
                return 2;
            }
            string[] rows = args[0].Split(';');
            double[][] data = new double[rows.Length][];
            for (int i = 0; i < rows.Length; ++i)
            {
                data[i] = Array.ConvertAll(rows[i].Split(' ', StringSplitOptions.RemoveEmptyEntries), s => double.Parse(s, CultureInfo.InvariantCulture));
            }
            try
            {
                SymmetricEigenByMR3 eigen = new SymmetricEigenByMR3(new DenseMatrix(data), false, 1e-12);
                foreach (java.lang.Double value in eigen.getEigenvalues().toArray())
                {
                    Console.WriteLine(value.doubleValue().ToString("R", CultureInfo.InvariantCulture));
                }
                return 0;
            }
            catch (java.lang.IllegalArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
