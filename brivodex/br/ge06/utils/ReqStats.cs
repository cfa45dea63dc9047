/*
 * Outcome counters for requests: totals per category, then success and three kinds of failure (DP,
 * NA, NS). Each category except sound uses a two-slot array. Every counter starts at zero and is
 * raised by code outside this class.
 */
using Iesi.Collections;

namespace brivodex.br.ge06.utils{
    public class ReqStats {
        public int total_assgn;
        public int total_allot;
        public int total_sound;
        public int total_tv;
        public int total_sfn;
        public int total_non_sfn;
        public int total_assgn_unlinked;
        public int total_allot_unlinked;

        /// <summary>
        /// Sound outcomes are single counters and have no two-slot array.
        /// </summary>
        public int sound_success_v;

        public int sound_failure_vDP;
        public int sound_failure_vNA;
        public int sound_failure_vNS;

        /// <summary>
        /// Success counts: two slots per category.
        /// </summary>
        public int[] assgn_success = new int[2];
        public int[] allot_success = new int[2];
        public int[] tv_success = new int[2];
        public int[] assgn_unlinked_success = new int[2];
        public int[] allot_unlinked_success = new int[2];
        public int[] sfn_success = new int[2];
        public int[] non_sfn_success = new int[2];

        /// <summary>
        /// Failure counts of kind DP, with the same categories and slot layout as the success
        /// arrays.
        /// </summary>
        public int[] assgn_failureDP = new int[2];
        public int[] allot_failureDP = new int[2];
        public int[] tv_failureDP = new int[2];
        public int[] assgn_unlinked_failureDP = new int[2];
        public int[] allot_unlinked_failureDP = new int[2];
        public int[] sfn_failureDP = new int[2];
        public int[] non_sfn_failureDP = new int[2];

        /// <summary>
        /// Failure counts of kind NA, same layout.
        /// </summary>
        public int[] assgn_failureNA = new int[2];
        public int[] allot_failureNA = new int[2];
        public int[] tv_failureNA = new int[2];
        public int[] assgn_unlinked_failureNA = new int[2];
        public int[] allot_unlinked_failureNA = new int[2];
        public int[] sfn_failureNA = new int[2];
        public int[] non_sfn_failureNA = new int[2];

        /// <summary>
        /// Failure counts of kind NS, same layout.
        /// </summary>
        public int[] assgn_failureNS = new int[2];
        public int[] allot_failureNS = new int[2];
        public int[] tv_failureNS = new int[2];
        public int[] assgn_unlinked_failureNS = new int[2];
        public int[] allot_unlinked_failureNS = new int[2];
        public int[] sfn_failureNS = new int[2];
        public int[] non_sfn_failureNS = new int[2];
    }
}
