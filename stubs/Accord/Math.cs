// Stand-in for Accord.NET: Rational and Distance (used by calbeRel and the Rational converter).
using System;
using System.Globalization;

namespace Accord.Math
{
    /// <summary>A fraction numerator/denominator, e.g. a video frame rate.</summary>
    public struct Rational
    {
        public Rational(int numerator) : this(numerator, 1) { }
        public Rational(int numerator, int denominator) { Numerator = numerator; Denominator = denominator; }
        public int Numerator { get; }
        public int Denominator { get; }

        /// <summary>Reads "n/d" or "n".</summary>
        public static Rational Parse(string s)
        {
            string[] p = s.Split('/');
            return new Rational(int.Parse(p[0].Trim(), CultureInfo.InvariantCulture), p.Length > 1 ? int.Parse(p[1].Trim(), CultureInfo.InvariantCulture) : 1);
        }
        public override string ToString() { return Numerator.ToString(CultureInfo.InvariantCulture) + "/" + Denominator.ToString(CultureInfo.InvariantCulture); }
    }

    public static class Distance
    {
        /// <summary>Euclidean distance between two points of the same length.</summary>
        public static double Euclidean(double[] x, double[] y)
        {
            double sum = 0;
            for (int i = 0; i < x.Length; i++) sum += (x[i] - y[i]) * (x[i] - y[i]);
            return System.Math.Sqrt(sum);
        }
    }
}

// Namespaces the callers import but from which they use nothing.
namespace Accord.Math.Random { internal static class NamespaceMarker { } }
namespace Accord.Math.Optimization { internal static class NamespaceMarker { } }
namespace Accord.Math.Optimization.Losses { internal static class NamespaceMarker { } }
namespace Accord.Math.Geometry { internal static class NamespaceMarker { } }
namespace Accord.Math.Distances { internal static class NamespaceMarker { } }
namespace Accord.Websites { internal static class NamespaceMarker { } }
namespace Accord.Compatibility { internal static class NamespaceMarker { } }
namespace Accord.Statistics { internal static class NamespaceMarker { } }
namespace Accord.Statistics.Distributions { internal static class NamespaceMarker { } }
namespace Accord.Statistics.Distributions.Multivariate { internal static class NamespaceMarker { } }
namespace Accord.Statistics.Distributions.Fitting { internal static class NamespaceMarker { } }
namespace Accord.Statistics.Distributions.Univariate { internal static class NamespaceMarker { } }
namespace Accord.Statistics.Distributions.DensityKernels { internal static class NamespaceMarker { } }
namespace Accord.Statistics.Models.Fields { internal static class NamespaceMarker { } }
namespace Accord.Statistics.Models.Fields.Functions { internal static class NamespaceMarker { } }
namespace Accord.Statistics.Moving { internal static class NamespaceMarker { } }
