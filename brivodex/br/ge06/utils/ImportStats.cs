/*
 * Import counters that start at zero: single totals plus arrays of 5, 4 and 20 slots; an index
 * past an array's length throws IndexOutOfRangeException.
 */
namespace brivodex.br.ge06.utils {
    public class ImportStats {
        public int read74IgnoredLinkedParts;
        public int read74NoCommonAvailableChannels;
        public int readNon74MultiChannelHasCoord;

        public int[] read = new int[5];
        public int[] readCoord = new int[4];

        public int[] readDecla = new int[5];
        public int[] readDeclaConditional = new int[5];

        public int read74IgnoredInVariant;
        public int read74NoOverlap;
        public int read74AcceptableMargin;

        public int[] read64IgnoredOSFootnote = new int[20];
        public int[] read84IgnoredOSFootnote = new int[20];
    }
}
