/*
 * Fits an ellipse to sets of points by algebraic least squares, and can sample points along the
 * fitted curve. AlgEllipseFitting puts one row of conic terms per point into a matrix, with the
 * option of scaling each row by a weight. It takes the last right singular vector of that matrix
 * as the conic coefficients. ellipse_params turns those coefficients into centre, semi-axes,
 * rotation and foci. GenEstimatedEllipseXY runs the fit and then fills the output arrays with
 * points around the result, and the nested Ellipse carries the result with Error marking a failed
 * fit.
 */
using System;
using MathNet.Numerics.LinearAlgebra;
using Accord.Math;

namespace calbeRel
{
     public class EllipseFitting
     {

        #region Public Functions
        public class Ellipse
        {
            public double a = 0;
            public double b = 0;
            public double X = 0;
            public double Y = 0;
            public double Alpha = 0;
            public double[] F1 = new double[2];
            public double[] F2 = new double[2];
            public double[] C = new double[2];
            /// <summary>
            /// Error starts true, so an Ellipse from the empty constructor stands for "no valid
            /// fit". The five-argument constructor and a successful ellipse_params clear it.
            /// </summary>
            public bool Error = true;

            public Ellipse(double a, double b, double X, double Y, double Alpha)
            {
                // Normalizes the ellipse so that a is the larger semi-axis, and turns Alpha by π/2
                // so the same curve is kept. For example, a=1, b=3, Alpha=0 becomes a=3, b=1,
                // Alpha=π/2.
                if (b > a)
                {
                    this.a = b;
                    this.b = a;
                    this.X = X;
                    this.Y = Y;
                    this.Alpha = Math.PI / 2 + Alpha;
                    Error = false;
                }
                else
                {
                    this.a = a;
                    this.b = b;
                    this.X = X;
                    this.Y = Y;
                    this.Alpha = Alpha;
                    Error = false;
                }

            
                // e is the centre-to-focus distance. With a=5 and b=3, e=4, so the foci lie 4
                // units either side of (X,Y) along direction Alpha, and C, their midpoint, equals
                // (X,Y).
                double e = Math.Sqrt(Math.Abs(Math.Pow(this.a, 2) - Math.Pow(this.b, 2)));
                F1[0] = Math.Cos(this.Alpha) * e + this.X;
                F1[1] = Math.Sin(this.Alpha) * e + this.Y;

                F2[0] = Math.Cos(this.Alpha) * e * (-1) + this.X;
                F2[1] = Math.Sin(this.Alpha) * e * (-1) + this.Y;

                C[0] = (F1[0] + F2[0]) / 2;
                C[1] = (F1[1] + F2[1]) / 2;
            }

            public Ellipse() { }

            public override string ToString()
            {
                string output = "";
                // The fields are written in the order a;b;X;Y;Alpha;Error with a trailing
                // separator. Both this and ConvertStringToEllipse use the current culture, so a
                // string has to be read back under the same culture it was written in.
                output += a.ToString() + ";";
                output += b.ToString() + ";";
                output += X.ToString() + ";";
                output += Y.ToString() + ";";
                output += Alpha.ToString() + ";";
                output += Error.ToString() + ";";
                return output;
            }

            /// <summary>
            /// Parses into this instance's own fields first and then builds a new Ellipse from
            /// them, so the constructor recomputes the axis order and the foci. Error is copied
            /// afterwards because the constructor always clears it. Too few fields or a bad number
            /// returns an Ellipse with Error true, and this instance may already be partly
            /// overwritten.
            /// </summary>
            public Ellipse ConvertStringToEllipse(string str)
            {
                Ellipse newEllipse = new Ellipse();
                try
                {
                    string[] split1 = str.Split(';');

                    a = Convert.ToDouble(split1[0]);
                    b = Convert.ToDouble(split1[1]);
                    X = Convert.ToDouble(split1[2]);
                    Y = Convert.ToDouble(split1[3]);
                    Alpha = Convert.ToDouble(split1[4]);
                    Error = Convert.ToBoolean(split1[5]);
                    newEllipse = new Ellipse(a, b, X, Y, Alpha);
                    newEllipse.Error = Error;
                }
                catch { newEllipse.Error = true; }
                return newEllipse;
            }
        }
        /// <summary>
        /// Returns the fit itself. If the fit throws or is flagged Error, it returns at once and
        /// leaves x1 and y1 as passed in.
        /// </summary>
        public static Ellipse GenEstimatedEllipseXY(double[] x0, double[] y0, ref double[] x1, ref double[] y1)
        {
            Ellipse temp = new Ellipse();

            try { temp = AlgEllipseFitting(x0, y0); }
            catch { return temp; }

            if (temp.Error)
                return temp;


            // 628 angles from 0 to 6.27 in steps of 0.01 cover the full turn up to just short of
            // 2π.
            double[] at = new double[628];
            at[0] = 0;
            for (int i = 1; i < at.Length; i++)
            {
                at[i] = at[i - 1] + 0.01;
            }


            x1 = new double[at.Length];
            y1 = new double[at.Length];
            for (int i = 0; i < at.Length; i++)
            {
                // The point (a·cos t, b·sin t) is rotated by Alpha and shifted to the centre
                // (X,Y).
                x1[i] = temp.a * Math.Cos(temp.Alpha) * Math.Cos(at[i]) - temp.b * Math.Sin(temp.Alpha) * Math.Sin(at[i]) + temp.X;
                y1[i] = temp.a * Math.Sin(temp.Alpha) * Math.Cos(at[i]) + temp.b * Math.Cos(temp.Alpha) * Math.Sin(at[i]) + temp.Y;
            }

            return temp;
        }
        public static bool GenEstimatedEllipseXY(double[] x0, double[] y0, ref double[] x1, ref double[] y1,double resolution)
        {
            Ellipse temp = new Ellipse();

            try { temp = AlgEllipseFitting(x0,y0); }
            catch { return false; }
                       
            if (temp.Error)
                return false;


            // The count is 2π/resolution truncated. A resolution of 0.1 gives 62 angles, from 0 to
            // 6.1.
            double[] at = new double[(int)(2*Math.PI/resolution)];
            at[0] = 0;
            for (int i = 1; i < at.Length; i++)
            {
                at[i] = at[i - 1] + resolution;
            }


            x1 = new double[at.Length];
            y1 = new double[at.Length];
            for (int i = 0; i < at.Length; i++)
            {
                x1[i] = temp.a * Math.Cos(temp.Alpha) * Math.Cos(at[i]) - temp.b * Math.Sin(temp.Alpha) * Math.Sin(at[i]) + temp.X;
                y1[i] = temp.a * Math.Sin(temp.Alpha) * Math.Cos(at[i]) + temp.b * Math.Cos(temp.Alpha) * Math.Sin(at[i]) + temp.Y;
            }

            return true;
        }

        /// <summary>
        /// Minimizes ‖D·u‖ over unit vectors u, where each row of D is [x², xy, y², x, y, 1] for
        /// one point. u then holds the coefficients of A·x²+B·xy+C·y²+D·x+E·y+F=0. A length
        /// mismatch throws ArgumentException.
        /// </summary>
        public static Ellipse AlgEllipseFitting(double[] x, double[] y)
        {
            Ellipse Result = new Ellipse();
            
            //x and y take the same length   
            if (x.Length != y.Length)
            {
                throw new ArgumentException("x.Length!=y.Length", "original");
            }

            double[] one = new double[x.Length];

            for (int i = 0; i < one.Length; i++)
                one[i] = 1;

            // The random fill only sizes the matrix, because every entry is overwritten below. The
            // same holds for temp2 and for the matrices in ellipse_params.
            Matrix<double> vandenMonde = Matrix<double>.Build.Random(x.Length,6);


            for (int i = 0; i < x.Length; i++)
            {
                vandenMonde[i, 0] = x[i] * x[i];
                vandenMonde[i, 1] = y[i] * x[i];
                vandenMonde[i, 2] = y[i] * y[i];
                vandenMonde[i, 3] = x[i];
                vandenMonde[i, 4] = y[i];
                vandenMonde[i, 5] = 1;
            }

            // An identity diagonal, so every row keeps weight 1.
            Matrix<double> randenMonde_s = Matrix<double>.Build.Diagonal(one);

            Matrix<double> temp = randenMonde_s.Multiply(vandenMonde);

            var svd = temp.Svd(true);

            Matrix<double> v = svd.VT.Transpose();
            

            Matrix<double> temp2 = Matrix<double>.Build.Random(v.RowCount, 1);

            for (int i = 0; i < temp2.RowCount; i++)
            {
                // Math.NET orders singular values from largest to smallest, so column 5 of V
                // belongs to the smallest one and gives the best-fitting coefficients.
                temp2[i, 0] = v[i, 5];
            }          

            Result = ellipse_params(temp2);
            return Result;

        }

        public static Ellipse AlgEllipseFitting(double[] x, double[] y, double[] weight)
        {
            Ellipse Result = new Ellipse();

            //x and y take the same length   
            if (x.Length != y.Length)
            {
                throw new ArgumentException("x.Length!=y.Length", "original");
            }

            if (x.Length != weight.Length)
            {
                throw new ArgumentException("x.Length!=weight.Length", "original");

            }

            
            Matrix<double> vandenMonde = Matrix<double>.Build.Random(x.Length, 6);


            for (int i = 0; i < x.Length; i++)
            {
                vandenMonde[i, 0] = x[i] * x[i];
                vandenMonde[i, 1] = y[i] * x[i];
                vandenMonde[i, 2] = y[i] * y[i];
                vandenMonde[i, 3] = x[i];
                vandenMonde[i, 4] = y[i];
                vandenMonde[i, 5] = 1;
            }

            // Row i is scaled by weight[i], which scales that point's algebraic residual. A weight
            // of 0 drops the point from the fit.
            Matrix<double> randenMonde_s = Matrix<double>.Build.Diagonal(weight);
            
            Matrix<double> temp = randenMonde_s.Multiply(vandenMonde);

            var svd = temp.Svd(true);
            Matrix<double> v = svd.VT.Transpose();

            Matrix<double> temp2 = Matrix<double>.Build.Random(v.RowCount, 1);

            for (int i = 0; i < temp2.RowCount; i++)
            {
                temp2[i, 0] = v[i, 5];
            }

            Result = ellipse_params(temp2);

            return Result;
        }


        #endregion

        #region Private Functions

        private static Ellipse ellipse_params(Matrix<double> u)
        {
            Ellipse Result = new Ellipse();

            // This is the symmetric quadratic-form matrix [[A, B/2], [B/2, C]]. b holds the linear
            // terms and c holds the constant.
            Matrix<double> a = Matrix<double>.Build.Random(2, 2);
            a[0, 0] = u[0, 0];
            a[0, 1] = u[1, 0] / 2;
            a[1, 0] = u[1, 0] / 2;
            a[1, 1] = u[2, 0];

            Matrix<double> b = Matrix<double>.Build.Random(2, 1);
            b[0, 0] = u[3, 0];
            b[1, 0] = u[4, 0];

            Matrix<double> c = Matrix<double>.Build.Random(1, 1);
            c[0, 0] = u[5, 0];

            // For this symmetric 2×2 matrix, eval is a diagonal of real eigenvalues and evec holds
            // the matching eigenvectors in its columns.
            var evd = a.Evd();
           

            Matrix<double> eval = evd.D;
            Matrix<double> evec = evd.EigenVectors;


            double value = eval[0, 0] * eval[1, 1];
            
            
            // The product of the eigenvalues is the determinant. Only when it is positive does the
            // conic have the elliptic form, so zero or negative marks the result as Error.
            if (value<=0)
            {
                Result.Error = true;
                return Result;
            }

            // The linear terms are expressed in the eigenvector frame, where the quadratic part
            // has no cross term.
            Matrix<double> temp = evec.Transpose().Multiply(b);

            // Alpha points along the first eigenvector, and semi-axis a is measured along it, so
            // unlike in the constructor, a here is not necessarily the larger axis.
            Result.Alpha = Math.Atan2(evec[1, 0], evec[0, 0]);

            // In the rotated frame the centre is −½·Λ⁻¹·(Qᵀb). Multiplying by evec rotates it back
            // into x,y coordinates.
            Matrix<double> temp2 = (-0.5) * (eval.Inverse().Multiply(temp));
            Matrix<double> temp3 = evec.Multiply(temp2);

            Result.X = temp3[0, 0];
            Result.Y = temp3[1, 0];

            // temp4 is the value the quadratic part equals once the conic is moved to the centre:
            // −F plus Σ t²/(4λ). If the SVD returned −u, both temp4 and the eigenvalues change
            // sign, so the ratios below are unchanged.
            double temp4 = -1 * (temp.Transpose().Multiply(temp2) / 2)[0, 0] - c[0, 0];

            Result.a = Math.Sqrt(temp4 / eval[0, 0]);
            Result.b = Math.Sqrt(temp4 / eval[1, 1]);
            Result.Error = false;

            // c is reused here as the focal distance. Abs is needed because a can be smaller than
            // b at this point.
            c[0, 0] = Math.Sqrt(Math.Abs(Math.Pow(Result.a, 2) - Math.Pow(Result.b, 2)));
            Result.F1[0] = Math.Cos(Result.Alpha) * c[0, 0] + Result.X;
            Result.F1[1] = Math.Sin(Result.Alpha) * c[0, 0] + Result.Y;

            Result.F2[0] = Math.Cos(Result.Alpha) * c[0, 0] * (-1) + Result.X;
            Result.F2[1] = Math.Sin(Result.Alpha) * c[0, 0] * (-1) + Result.Y;

            Result.C[0] = (Result.F1[0] + Result.F2[0]) / 2;
            Result.C[1] = (Result.F1[1] + Result.F2[1]) / 2;
            return Result;
        }

        #endregion
     }
}
