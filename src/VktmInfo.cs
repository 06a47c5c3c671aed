/*
 * Serializable holder for four integers V, K, T and M, set together by the constructor and freely
 * changeable afterward.
 */
using System;

namespace WheelingSystemsChecker
{
    [Serializable]
    public class VktmInfo
    {
        public int V { get; set; }
        public int K { get; set; }
        public int T { get; set; }
        public int M { get; set; }

        public VktmInfo(int v, int k, int t, int m)
        {
            V = v;
            K = k;
            T = t;
            M = m;
        }
    }
}
