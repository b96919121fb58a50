/*
 * Groups numeric vectors: Cluster holds double[] members with a running per-dimension sum for its
 * mean, and ClusterCollection is a typed list of Cluster objects.
 */
using System;
using System.Collections.Generic;

namespace calbeRel.Sort
{
    #region Cluster
    [Serializable()]
    public class Cluster : System.Collections.CollectionBase
    {
        private double[] _clusterSum;
        private double[] _clusterMean;
        public double[] ClusterSum
        {
            get { return _clusterSum; }
        }

        /// <summary>
        /// Recomputes the mean into one shared array on every read, using the first member's
        /// length; a cluster with no members cannot be read.
        /// </summary>
        public double[] ClusterMean
        {
            get
            {
                for (int i = 0; i < this[0].Length; i++)
                {
                    _clusterMean[i] = _clusterSum[i] / List.Count;
                }
                return _clusterMean;
            }
        }

        /// <summary>
        /// The sum array is sized by the first vector added, so later vectors must have the same
        /// length: a longer one fails when indexing, and a shorter one only adds its own
        /// dimensions.
        /// </summary>
        public virtual void Add(double[] data)
        {
            List.Add(data);
            if (List.Count == 1)
            {
                _clusterSum = new double[data.Length];
                _clusterMean = new double[data.Length];
            }
            for (int i = 0; i < data.Length; i++)
            {
                _clusterSum[i] = _clusterSum[i] + data[i];
            }
        }

        public virtual double[] this[int Index]
        {
            get
            {
                return (double[])List[Index];
            }

        }
    }
    [Serializable()]
    public class ClusterCollection : System.Collections.CollectionBase
    {
        public virtual void Add(Cluster cluster)
        {
            List.Add(cluster);
        }

        public virtual Cluster this[int Index]
        {
            get
            {
                return (Cluster)List[Index];
            }

        }
    }
    #endregion
}
