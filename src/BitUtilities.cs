/*
 * Counts set bits and reads or sets single bits in 32- and 64-bit blocks, where bit position 1 is
 * the lowest bit. The table-based counters read a shared 65536-entry table, so InitializeBitCounts
 * must run before PrecomputedBitCount32 or PrecomputedBitCount64 is first called. SparseBitcount
 * needs no table.
 */
namespace WheelingSystemsChecker
{
    public class BitUtilities
    {
        /// <summary>
        /// Holds the set-bit count of every 16-bit value, and stays null until InitializeBitCounts
        /// runs.
        /// </summary>
        private static int[] lookUpTable;
        
        public static void InitializeBitCounts()
        {
            lookUpTable = new int[65536];

            // offset counts up from 0 after each power of two, so number equals last_power_of_two
            // plus offset, and its count is one more than the count of offset. For example, 3 is
            // 2+1, so table[3] = table[1] + 1 = 2. At 4, offset reaches 2 and resets to 0, so
            // table[4] = table[0] + 1 = 1.
            int offset = -1;
            int last_power_of_two = -1;
            for (int number = 1; number < 65536; number++)
            {
                if (offset == last_power_of_two)
                {
                    offset = 0;                    
                    last_power_of_two = number;
                }

                lookUpTable[number] = lookUpTable[offset] + 1;
                offset++;
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static int PrecomputedBitCount32(int value)
        {
            // Splits the value into two 16-bit halves. The mask after the shift keeps
            // sign-extended bits of negative values out of the index.
            return lookUpTable[value & 0xffff] + lookUpTable[(value >> 16) & 0xffff];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static int PrecomputedBitCount64(long value)
        {
            // The mask after the top shift drops sign-extended bits of negative values.
            return lookUpTable[value & 65535] + lookUpTable[(value >> 16) & 65535]+ lookUpTable[(value >> 32) & 65535]+ lookUpTable[(value >> 48) & 65535];
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static int SparseBitcount(long n)
        {
            int count = 0;
            // Each pass clears the lowest set bit, so the loop runs once per set bit and at most
            // 64 times; for 12 (1100) it runs twice.
            while (n != 0)
            {
                count++;
                n &= (n - 1);
            }
            return count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static long GetBit(long value, int myBit)
        {
            // myBit is 1-based: myBit 1 reads the lowest bit, so positions run from 1 to 64 here
            // and from 1 to 32 in the 32-bit versions.
            return (value >> (myBit - 1)) & 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static long SetBit(long value, int myBit)
        {
            return value | (1L << (myBit - 1));
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static int SetBit32(int value, int myBit)
        {
            return value | (1 << (myBit - 1));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static int GetBit32(int value, int myBit)
        {
            return (value >> (myBit - 1)) & 1;
        }
    }//class
}//namespace
