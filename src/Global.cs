/*
 * Holds program-wide settings as static properties that any code in the assembly can read or
 * change, such as the highest number a block may contain.
 */
namespace WheelingSystemsChecker
{
    internal static class Global
    {
        public static bool ZeroPrefix { get; set; }

        public static bool CheckInconsistentBlocks { get; set; }

        public static bool UseParallel { get; set; }

        public static int MaxAllowedNumber { get; set; }

        public static long MaxBlocksInMemory64Bit { get; set; }

        public static long MaxBlocksInMemory32Bit { get; set; }

        public static int MaxUncoveredBlocksToSee { get; set; }

        public static CustomEnums.AzioneMenuFileEnum AzioneMenuFile { get; set; }
    }
}
