// Stand-in for the DotNetMatrix library, which the package registry does not serve. It holds
// only the members that InverseGlobal (src/MainWindow.Analysis.cs) calls, and hands the
// inversion to MathNet.Numerics.
using MathNet.Numerics.LinearAlgebra;

namespace DotNetMatrix
{
    /// <summary>
    /// A dense matrix of doubles, indexed from 0.
    /// </summary>
    public class GeneralMatrix
    {
        private readonly Matrix<double> matrix;

        public GeneralMatrix(int rows, int columns)
        {
            matrix = Matrix<double>.Build.Dense(rows, columns);
        }

        private GeneralMatrix(Matrix<double> matrix)
        {
            this.matrix = matrix;
        }

        public void SetElement(int row, int column, double value)
        {
            matrix[row, column] = value;
        }

        public double GetElement(int row, int column)
        {
            return matrix[row, column];
        }

        public GeneralMatrix Inverse()
        {
            return new GeneralMatrix(matrix.Inverse());
        }
    }
}
