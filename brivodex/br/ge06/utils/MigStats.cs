/*
 * Figures for one migration: its index, the set of member indexes, counts, and spectrum values
 * filled in by callers.
 */
using System.Collections.Generic;
using Iesi.Collections;

namespace brivodex.br.ge06.utils {
    public class MigStats {
        public int migIdx;
        public SortedSet idxs = new SortedSet();
        public int countAvChBlock;
        public int migSize;

        public double spectrumAvailable;
        public double spectrumNeeded;
        public double rsd;

        public int reverse_linked_idx;
    }
}
