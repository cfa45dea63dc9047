/*
 * Holds the channel choices shared by request types: multi-channel flags, chosen channel indexes,
 * and text forms of the Ac, Av and As channels.
 */
namespace brivodex.br.ge06.utils {
    public class AAAChannelsInfo {
        public int[] multiAcFlags;
        public int[] multiAvFlags;

        public bool isMultiAc;
        public bool isMultiAv;

        public bool isMultiAllUHFAc;
        public bool isMultiAllUHFAv;

        public int chIdxAc;
        public int chIdxAv;
        public int chIdxAs;

        public string acChStr;
        public string avChStr;
        public string asChStr;
    }
}
