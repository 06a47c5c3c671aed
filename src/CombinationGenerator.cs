/*
 * Steps through the r-element subsets of the indices 0 to n-1 in lexicographic order, returning
 * each one either as an index array or as a bitmask with bit a[i]+1 set for each index. The
 * constructor computes the count C(n,r) and calls Reset, which loads the first subset 0..r-1. Each
 * Get call then returns a subset and advances. Callers must check HasMore first, because stepping
 * past the last subset drives the search index below zero.
 */
using System;
using System.Numerics;

namespace WheelingSystemsChecker
{
    public class CombinationGenerator
    {
        private int[] a;
        private int n;
        private int r;
        private long numLeft;
        private long total;


        public CombinationGenerator(int n, int r) {
            numLeft = 0;
            if (r > n)
            {
                throw new ArgumentException();
            }
            if (n < 1)
            {
                throw new ArgumentException();
            }
            this.n = n;
            this.r = r;
            a = new int[r];
            BigInteger nFact = GetFactorial(n);
            BigInteger rFact = GetFactorial(r);
            BigInteger nminusrFact = GetFactorial(n - r);
            // n!/(r!(n-r)!) is computed in BigInteger so the factorials cannot overflow; for n=4,
            // r=2 it gives 24/(2*2) = 6.
            total = (long)(nFact / (rFact * nminusrFact));
            Reset();
        }

        public static BigInteger GetFactorial(int n)
        {
            BigInteger fact = BigInteger.One;
            for (int i = n; i >= 2; i--)
            {
                fact *= i;
            }
            return fact;
        }

        // Get the total number of combinations
        public long GetTotal()
        {
            return total;
        }

        //-- Go back to the beginning
        public void Reset()
        {
            for (int i = 0; i < a.Length; i++)
            {
                a[i] = i;
            }
            numLeft = total;
        }

        // Get the number of combinations left to display
        public long GetNumLeft()
        {
            return numLeft;
        }

        // Are there more combinations?
        public bool HasMore()
        {
            return numLeft > 0;
        }

        // Get the next combination
        public int[] GetNext()
        {
            // numLeft equals total only before the first call after Reset, so that call returns
            // the loaded subset without advancing.
            if (numLeft == total)
            {
                numLeft--;
                return a;
            }
            int i = r - 1;
            // Finds the rightmost index still below its highest allowed value n-r+i, raises it,
            // and lays the later indices out one after another. With n=4, r=2, (0,3) becomes
            // (1,2): a[1]=3 is at its maximum, so a[0] goes to 1 and a[1] to 2.
            while (a[i] == n - r + i)
            {
                i--;
            }
            a[i]++;
            for (int j = i + 1; j <= r - 1; j++)
            {
                a[j] = a[i] + j - i;
            }
            numLeft--;
            // The same array is returned each time and overwritten by the next call, so callers
            // must copy it to keep it.
            return a;
        }

        public int GetNextBlock32()
        {
            int b = 0;
            if (numLeft == total)
            {
                numLeft--;
                for (int i = 0; i < a.Length; i++)
                {
                    // Index i maps to bit i+1, so for n=4, r=2 the first block has bits 1 and 2
                    // set, value 3. This 32-bit form holds n up to 32.
                    b = BitUtilities.SetBit32(b, a[i] + 1);
                }
                return b;
            }
            int j = r - 1;
            while (a[j] == n - r + j)
            {
                j--;
            }
            a[j]++;
            for (int jj = j + 1; jj <= r - 1; jj++)
            {
                a[jj] = a[j] + jj - j;
            }
            numLeft--;
            for (int i = 0; i < a.Length; i++)
            {
                b = BitUtilities.SetBit32(b, a[i] + 1);
            }
            return b;
        }

        public long GetNextBlock64()
        {
            long b = 0;
            if (numLeft == total)
            {
                numLeft--;
                for (int i = 0; i < a.Length; i++)
                {                    
                    b = BitUtilities.SetBit(b, a[i] + 1);
                }
                return b;
            }
            int j = r - 1;
            while (a[j] == n - r + j)
            {
                j--;
            }
            a[j]++;
            for (int jj = j + 1; jj <= r - 1; jj++)
            {
                a[jj] = a[j] + jj - j;
            }
            numLeft--;
            for (int i = 0; i < a.Length; i++)
            {
                b = BitUtilities.SetBit(b, a[i] + 1);
            }
            return b;
        }

    }//class
}//namespace
