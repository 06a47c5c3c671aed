/*
 * Converts blocks between text and 64-bit masks, where number n is bit n counted from 1, and
 * checks blocks against the highest allowed number and the block size. BlocksCoveredByBlock builds
 * every m-number block that shares at least t numbers with a given block. It does this by pairing
 * CombinationGenerator index subsets over the block's own numbers with subsets over the remaining
 * numbers. BlocksNotCoveredByBlocks keeps only the blocks that no other base block meets in t
 * numbers, and it relies on the BitUtilities table being initialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WheelingSystemsChecker
{
    public class Helper
    {
        public static long BlockFromString(string block)
        {
            long b = 0;

            // Split() with no arguments splits on any whitespace, so runs of spaces leave empty
            // items, which the next check skips. Each number sets its own bit and repeats change
            // nothing: "1 3 5" gives 1+4+16 = 21. Text that is not an integer makes int.Parse
            // throw.
            List<string> Items = new List<string>(block.Split());
            try
            {
                foreach (string item in Items)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        int n = int.Parse(item);
                        if (n<=0 || n> Global.MaxAllowedNumber)
                        {
                            throw new InvalidCastException("Only positive integer numbers are allowed (1 to 63)");
                        }
                        b = BitUtilities.SetBit(b, n);
                    }//if
                }//foreach

                return b;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }//BlockFromString

        public static string BlockInString(long block, bool zeroPrefix)
        {
            string str = string.Empty;
            int i = 0;
            // The shift is unsigned, so a block with bit 63 set reaches zero too.
            while (block != 0)
            {
                i++;
                if ((block & 1) == 1)
                {
                    string s = i.ToString();
                    if (zeroPrefix)
                    {
                        s = "0" + s;
                        // Keeps the last two characters, so 5 becomes "05" and 12 stays "12";
                        // block 21 is written "01 03 05", and a zero block gives an empty string.
                        s = s.Substring(s.Length - 2, 2);
                    }
                    str += s + " ";
                }//if
                block = (long)((ulong)block >> 1);
            }//while

            return str.Trim();
        }//BlockInString

        public static long MaskForInconsistentBlockValidation(int v)
        {
            long myMask = 0;

            // Sets bits v+1 up to MaxAllowedNumber, the numbers above v. With v=3 and a maximum of
            // 6, the mask covers bits 4 to 6, value 56, and a block passes IsBlockConsistentWithV
            // only if it has none of them.
            for (int i = v + 1; i <= Global.MaxAllowedNumber; i++)
            {
                
                myMask = BitUtilities.SetBit(myMask, i);
            }

            return myMask;
        }

        public static bool IsBlockConsistentWithK(long block, int k)
        {
            return BitUtilities.SparseBitcount(block) == k;
        }

        public static bool IsBlockConsistentWithV(long block, int v)
        {
            long myMask = MaskForInconsistentBlockValidation(v);
            return (myMask & block) == 0;
        }

        public static Tuple<int[], int[]> GetElementsArrays(long block, int v)
        {
            List<int> myArr1 = new List<int>();
            List<int> myArr2 = new List<int>();
            
            // Sorts each number from 1 to v into Item1 if the block holds it and into Item2 if
            // not, both in ascending order; block 21 with v=6 gives [1,3,5] and [2,4,6].
            for (int i = 0; i < v; i++)
            {
                int j = i + 1;
                if (BitUtilities.GetBit(block, j) == 1)
                {
                    myArr1.Add(j);
                }
                else
                {
                    myArr2.Add(j);
                }//if
            }

            return new Tuple<int[], int[]>(myArr1.ToArray(), myArr2.ToArray());
        }

        public static long BlockFromElements(int[] elements, int[] arr)
        {
            long b = 0;
            foreach (var item in arr)
            {
                // arr holds 0-based positions into elements, as returned by
                // CombinationGenerator.GetNext; elements [1,3,5] with arr [0,2] gives numbers 1
                // and 5, value 17.
                b = BitUtilities.SetBit(b, elements[item]);
            }

            return b;
        }


        public static List<int> BlocksNotCoveredByBlocks(int[] baseBlocks, int[] blocksToCover, int block, int t)
        {
            List<int> myList = new List<int>();
            foreach (int btc in blocksToCover)
            {
                bool covered = false;
                foreach (int baseBlock in baseBlocks)
                {
                    // A block to cover counts as covered once any base block other than block
                    // shares at least t numbers with it. Every base block equal to block is
                    // skipped, and uncovered blocks keep their input order.
                    if (BitUtilities.PrecomputedBitCount32(btc & baseBlock) >= t)
                    {
                        //we are sure that we should not cover the base block with itself, so we discard this situation
                        if (baseBlock != block)
                        {
                            covered = true;
                            break;

                        }//if
                    }//if
                }//foreach

                if (!covered)
                {
                    myList.Add(btc);
                }
            }//foreach
            return myList;
        }


        public static List<long> BlocksNotCoveredByBlocks(long[] baseBlocks, long[] blocksToCover, long block, int t)
        {
            List<long> myList = new List<long>();
            foreach (long btc in blocksToCover)
            {
                bool covered = false;
                foreach (long baseBlock in baseBlocks)
                {
                    if (BitUtilities.PrecomputedBitCount64(btc & baseBlock) >= t)
                    {
                        //we are sure that we should not cover the base block with itself, so we discard this situation
                        if (baseBlock != block)
                        {
                            covered = true;
                            break;

                        }//if
                    }//if
                }//foreach

                if (!covered)
                {
                    myList.Add(btc);
                }
            }//foreach
            return myList;
        }

        public static Tuple<List<long>, string> BlocksCoveredByBlock(long block, int v, int k, int t, int m)
        {
            Tuple<int[], int[]>  res = GetElementsArrays(block, v);
            int[] aSet = res.Item1;
            int[] comp = res.Item2;


            // The shared count i runs from t up to the smaller of k and m.
            int max = (k >= m) ? m : k;

            CombinationGenerator g, h;
            long tempBlockMask;
            long tempBlockMask2;

            List<long> returnValue = new List<long>();


            for (int i = t; i <= max; i++)
            {
                try
                {
                    // Throws when i exceeds the number of the block's members within 1 to v, or
                    // when that number is zero. The method then returns an empty list with a
                    // message, and a non-empty message always means the list is empty or partial.
                    g = new CombinationGenerator(aSet.Length, i);
                }
                catch (Exception)
                {
                    return new Tuple<List<long>, string>(new List<long>(), "An error occurred, please check your v, k, t, m settings");
                }

                while (g.HasMore())
                {
                    // Each i-subset of the block's numbers is padded with every (m-i)-subset of
                    // the other numbers. With v=4, block {1,2}, k=m=2 and t=1, this yields {1,3},
                    // {1,4}, {2,3} and {2,4}, and then {1,2} when i=2, five blocks in all.
                    tempBlockMask = BlockFromElements(aSet, g.GetNext());

                    //let's analyze complement
                    if (m - i > 0)
                    {
                        // A new generator is built for each subset of the block because a
                        // generator is used up once it has been stepped through.
                        try
                        {
                            h = new CombinationGenerator(comp.Length, m - i);
                        }
                        catch (Exception)
                        {
                            return new Tuple<List<long>, string>(new List<long>(), "An error occurred, please check your v, k, t, m settings");

                        }

                        //in this last part we have to create and add the blocks
                        while (h.HasMore())
                        {
                            tempBlockMask2 = BlockFromElements(comp, h.GetNext());
                            try
                            {
                                returnValue.Add(tempBlockMask | tempBlockMask2);
                            }
                            catch (OutOfMemoryException)
                            {
                                // On running out of memory, the blocks gathered so far are
                                // returned with a warning instead of an exception.
                                return new Tuple<List<long>, string>(returnValue, "OutOfMemory exception, result is not reliable");
                            }

                        }//combining with complement

                    }
                    else {
                        try
                        {
                            returnValue.Add(tempBlockMask);
                        }
                        catch (OutOfMemoryException)
                        {
                            return new Tuple<List<long>, string>(returnValue, "OutOfMemory exception, result is not reliable");
                        }

                    }
                }//while
            }//for


            return new Tuple<List<long>, string>(returnValue, "");
        }//BlocksCoveredByBlock

        public static int[] CloneArray32(int[] array)
        {
            int[] returnValue = new int[array.Length];
            // BlockCopy counts bytes, so the length is multiplied by the element size; the result
            // is a separate array.
            Buffer.BlockCopy(array, 0, returnValue, 0, array.Length * sizeof(int));
            return returnValue;
        }

        public static long[] CloneArray64(long[] array)
        {
            long[] returnValue = new long[array.Length];
            Buffer.BlockCopy(array, 0, returnValue, 0, array.Length * sizeof(long));
            return returnValue;
        }

        public static StringBuilder BlocksInString(long[] blocks)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in blocks)
            {
                // Each block becomes one line in the zero-padded form.
                sb.AppendLine(Helper.BlockInString(item, true));
            }

            return sb;
        }

    }//class
}//namespace
