// Stand-in for Accord.NET: principal component analysis and k-means clustering as calbeRel's spike sorting uses them.
using System;
using System.Collections.ObjectModel;
using MathNet.Numerics.LinearAlgebra;

namespace Accord.Statistics.Analysis
{
    public enum AnalysisMethod { Center }

    public class PrincipalComponent
    {
        internal PrincipalComponent(double[] eigenvector) { Eigenvector = eigenvector; }
        public double[] Eigenvector { get; }
    }

    /// <summary>PCA of the rows of data, centred on the column means; components sorted by falling variance.</summary>
    public class PrincipalComponentAnalysis
    {
        readonly double[][] source;
        public PrincipalComponentAnalysis(double[][] data, AnalysisMethod method) { source = data; }

        /// <summary>Eigenvectors as columns.</summary>
        public double[,] ComponentMatrix { get; private set; }
        public ReadOnlyCollection<PrincipalComponent> Components { get; private set; }
        public double[] CumulativeProportions { get; private set; }
        /// <summary>The centred data projected on the components (one row per sample).</summary>
        public double[,] Result { get; private set; }

        public void Compute()
        {
            int n = source.Length, d = source[0].Length;
            var x = Matrix<double>.Build.Dense(n, d, (i, j) => source[i][j]);
            for (int j = 0; j < d; j++)
            {
                double mean = x.Column(j).Sum() / n;
                for (int i = 0; i < n; i++) x[i, j] -= mean;
            }
            var evd = (x.TransposeThisAndMultiply(x)).Evd(Symmetricity.Symmetric);
            int[] order = new int[d];
            double[] values = new double[d];
            for (int k = 0; k < d; k++) { order[k] = k; values[k] = -evd.EigenValues[k].Real; }
            Array.Sort(values, order);
            var vectors = Matrix<double>.Build.Dense(d, d, (i, k) => evd.EigenVectors[i, order[k]]);
            ComponentMatrix = vectors.ToArray();
            Result = (x * vectors).ToArray();
            var components = new PrincipalComponent[d];
            CumulativeProportions = new double[d];
            double total = 0, sum = 0;
            foreach (double v in values) total -= v;
            for (int k = 0; k < d; k++)
            {
                components[k] = new PrincipalComponent(vectors.Column(k).ToArray());
                sum -= values[k];
                CumulativeProportions[k] = sum / total;
            }
            Components = new ReadOnlyCollection<PrincipalComponent>(components);
        }
    }

    /// <summary>
    /// An empty class in this stub, whereas Accord's DescriptiveAnalysis computes summary
    /// statistics such as the means and standard deviations of the data's columns.
    /// </summary>
    public class DescriptiveAnalysis { }
}

namespace Accord.MachineLearning
{
    public class KMeansClusterCollection
    {
        internal KMeansClusterCollection(double[][] centroids) { Centroids = centroids; }
        public double[][] Centroids { get; }
    }

    /// <summary>k-means with k-means++ seeding (fixed seed) and the given distance.</summary>
    public class KMeans
    {
        readonly int k;
        readonly Func<double[], double[], double> distance;
        public KMeans(int k, Func<double[], double[], double> distance) { this.k = k; this.distance = distance; }

        /// <summary>Stops when no centroid coordinate moves by more than this.</summary>
        public double Tolerance { get; set; } = 1e-5;
        public KMeansClusterCollection Clusters { get; private set; }

        /// <summary>Clusters the points and returns the index of each point's nearest centroid.</summary>
        public int[] Compute(double[][] data)
        {
            // The seed is fixed at zero in this stub, so the same data always gives the same
            // seeding and labels; Accord draws its k-means++ seeds from its shared random
            // generator, whose results change from run to run unless that generator is seeded.
            var random = new Random(0);
            int dim = data[0].Length;
            var c = new double[k][];
            c[0] = (double[])data[random.Next(data.Length)].Clone();
            var d2 = new double[data.Length];
            for (int j = 1; j < k; j++)
            {
                double total = 0;
                for (int i = 0; i < data.Length; i++)
                {
                    double m = double.MaxValue;
                    for (int l = 0; l < j; l++) m = System.Math.Min(m, distance(data[i], c[l]));
                    total += d2[i] = m * m;
                }
                double r = random.NextDouble() * total;
                int pick = 0;
                while (pick < data.Length - 1 && (r -= d2[pick]) >= 0) pick++;
                c[j] = (double[])data[pick].Clone();
            }
            int[] labels = new int[data.Length];
            for (int iteration = 0; iteration < 100; iteration++)
            {
                Nearest(data, c, labels);
                var sums = new double[k][];
                var counts = new int[k];
                for (int j = 0; j < k; j++) sums[j] = new double[dim];
                for (int i = 0; i < data.Length; i++)
                {
                    counts[labels[i]]++;
                    for (int t = 0; t < dim; t++) sums[labels[i]][t] += data[i][t];
                }
                double shift = 0;
                for (int j = 0; j < k; j++)
                {
                    if (counts[j] == 0) continue;
                    for (int t = 0; t < dim; t++)
                    {
                        double v = sums[j][t] / counts[j];
                        shift = System.Math.Max(shift, System.Math.Abs(v - c[j][t]));
                        c[j][t] = v;
                    }
                }
                if (shift <= Tolerance) break;
            }
            Nearest(data, c, labels);
            Clusters = new KMeansClusterCollection(c);
            return labels;
        }

        void Nearest(double[][] data, double[][] c, int[] labels)
        {
            for (int i = 0; i < data.Length; i++)
            {
                double best = double.MaxValue;
                for (int j = 0; j < k; j++)
                {
                    double dist = distance(data[i], c[j]);
                    if (dist < best) { best = dist; labels[i] = j; }
                }
            }
        }
    }
}
