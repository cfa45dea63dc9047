/*
 * Holds the fixed codes, margin values and file-name tables used when reading and writing results
 * from GE06, plus three helpers that build file names for MIG results. Each jagged table is
 * indexed first by one of the integer constants declared after it and then by band, where element
 * 0 holds the VHF name and element 1 the UHF name. A table and its constants must stay in step:
 * inserting or reordering a row shifts the meaning of every later constant. All members are
 * static, so the tables are shared process-wide.
 */
using System;

namespace brivodex.br.ge06
{
	public class ResultFileDefs
	{
		
		// output from GE06
		public const int VARIANT_NORMAL = 0;
		public const int VARIANT_3dB = 1;
		public const int VARIANT_90PercentLoc = 2;
		/// <summary>
		/// The value 3 equals VARIANT_3dB | VARIANT_90PercentLoc (1 | 2), so these four codes can
		/// also be read as two independent bits.
		/// </summary>
		public const int VARIANT_3dB_90PercentLoc = 3;
		
		
		// output from GE06
		public const int DIGITAL_WANTED_ANALOG_INTERFERING = 44;
		public const int DIGITAL_INTERFERING_ANALOG_WANTED = 54;
		public const int DIGITAL_WANTED_OS_INTERFERING = 64;
		public const int DIGITAL_2_DIGITAL = 74;
		public const int DIGITAL_INTERFERING_OS_WANTED = 84;
		public const int COMPL_A2A = 34;
		public const int COMPL_D2A = 94;
		
		
		/// <summary>
		/// Each margin is 10·log10(1 + 10^x) in dB; for x = -0.177 this is 10·log10(1 + 0.665) ≈
		/// 2.21 dB, and both entries of this array hold that value.
		/// </summary>
		public static double[] MARGIN_3dB = new double[]{10 * Math.Log10(1 + Math.Pow(10, - 0.177)), 10 * Math.Log10(1 + Math.Pow(10, - 0.177))};
		public static double[] MARGIN_90PercentLoc_DTx_Outdoor = new double[]{10 * Math.Log10(1 + Math.Pow(10, - 0.195)), 10 * Math.Log10(1 + Math.Pow(10, - 0.195))};
		/// <summary>
		/// Unlike the outdoor array, the two entries differ here: x = -0.155 gives about 2.30 dB
		/// and x = -0.078 gives about 2.64 dB.
		/// </summary>
		public static double[] MARGIN_90PercentLoc_DTx_Indoor = new double[]{10 * Math.Log10(1 + Math.Pow(10, - 0.155)), 10 * Math.Log10(1 + Math.Pow(10, - 0.078))};
		/// <summary>
		/// A positive exponent raises the margin: 10^0.105 ≈ 1.27, so 10·log10(2.27) ≈ 3.57 dB in
		/// both entries.
		/// </summary>
		public static double[] MARGIN_3dB_90PercentLoc_DTx_Outdoor = new double[]{10 * Math.Log10(1 + Math.Pow(10, 0.105)), 10 * Math.Log10(1 + Math.Pow(10, 0.105))};
		public static double[] MARGIN_3dB_90PercentLoc_DTx_Indoor = new double[]{10 * Math.Log10(1 + Math.Pow(10, 0.145)), 10 * Math.Log10(1 + Math.Pow(10, 0.222))};
		/// <summary>
		/// This is a single value rather than an array, computed with the same exponent as
		/// MARGIN_3dB, so it is also about 2.21 dB.
		/// </summary>
		public static double MARGIN_3dB_90PercentLoc_DSx = 10 * Math.Log10(1 + Math.Pow(10, - 0.177));
		
		public enum OptionsAD
		{
			/// <summary>
			/// Numbering starts at 1, so ApplyFromDB is 2 and ApplyFromFile is 3, and
			/// default(OptionsAD) is 0, which matches no named member.
			/// </summary>
			NoAction = 1, ApplyFromDB, ApplyFromFile
		};
		
		// files created for display only:
		public const int new_linked_lookup  = 0;
		public const int new_avail_channels  = 1;
		public const int new_analog_incompat  = 2;
		public const int new_os_incompat  = 3;
		public const int new_digital_incompat  = 4;
		public const int new_synth_input2  = 5;
		public const int new_adm_decla  = 6;
		public const int new_synth_input2_test  = 7;
		public const int new_synth_input1  = 8;
		public const int new_synth_input1_test  = 9;
		public const int new_avail_channels_linked  = 10;
		public const int new_stats  = 11;
		public const int new_digital_incompat_no_common_av_ch  = 12;
        public const int new_aux_freq_linked_av = 13;
        public const int new_aux_freq_linked_as = 14;
        public const int new_aux_freq_av = 15;
        public const int new_aux_freq_as = 16;
        public const int new_stats2 = 17;
        public const int new_compl_a2a = 18;
        public const int new_compl_d2a = 19;
        public const int new_compl_stats_a = 20;
        public const int new_compl_stats_d = 21;
        public const int new_rrc_remarks = 22;
        public const int new_used_declarations = 23;
        
        /// <summary>
        /// An empty second entry, as in the adm_decla and stats rows, marks a file written only
        /// once, not per band; rows that repeat the same name in both columns write one shared file
        /// whichever band is chosen.
        /// </summary>
        public static string[][] fileNamesNew = new string[][]{
            new string[]{"linked_lookup_VHF.txt", "linked_lookup_UHF.txt"},
            new string[]{"avail_channels_VHF.txt", "avail_channels_UHF.txt"},
            new string[]{"analog_incompat_VHF.txt", "analog_incompat_UHF.txt"},
            new string[]{"os_incompat_VHF.txt", "os_incompat_UHF.txt"},
            new string[]{"digital_incompat_VHF.txt", "digital_incompat_UHF.txt"},
			new string[]{"pe3vhf_synth_input2.VHF.txt", "pe3uhf_synth_input2.UHF.txt"},
			new string[]{"t_adm_declara_rrc_for_db.txt", ""},
            new string[]{"pe3vhf_synth_input2.VHF.test", "pe3uhf_synth_input2.UHF.test"},
            new string[]{"pe3vhf_synth_input1.VHF.txt", "pe3uhf_synth_input1.UHF.txt"},
            new string[]{"pe3vhf_synth_input1.VHF.test", "pe3uhf_synth_input1.UHF.test"},
            new string[]{"avail_channels_linked_VHF.txt", "avail_channels_linked_UHF.txt"},
            new string[]{"result_stats.txt", ""},
            new string[]{"digital_incompat_no_common_av_ch_VHF.txt", "digital_incompat_no_common_av_ch_UHF.txt"},
            new string[]{"aux_freq_linked_av.txt", "aux_freq_linked_av.txt"},
            new string[]{"aux_freq_linked_as.txt", "aux_freq_linked_as.txt"},
            new string[]{"aux_freq_av.txt", "aux_freq_av.txt"},
            new string[]{"aux_freq_as.txt", "aux_freq_as.txt"},
            new string[]{"result_stats2.txt", ""},
            new string[]{"rrc_result_a2a_compl_VHF.txt", "rrc_result_a2a_compl_UHF.txt"},
            new string[]{"rrc_result_d2a_compl_VHF.txt", "rrc_result_d2a_compl_UHF.txt"},
            new string[]{"rrc_result_compl_stats_a.txt", "rrc_result_compl_stats_a.txt"},
            new string[]{"rrc_result_compl_stats_d.txt", "rrc_result_compl_stats_d.txt"},
            new string[]{"rrc_result_remarks.txt", "rrc_result_remarks.txt"},
            new string[]{"used_declarations.VHF.test", "used_declarations.UHF.test"}
        };

        public static string[] migTypes = new string[]{"internal_wo_dec", "internal_w_dec", "global_wo_nat_dec", "global_w_dec"};
		
		// create mig result
		public static string GetMIGOutputFile(String type, bool isLookup, bool isLinked, bool isUHF)
		{
			// The output file is the table name plus ".txt", e.g. type "internal_w_dec", lookup
			// and linked true, UHF false gives
			// "rrc_result_mig_internal_w_dec_linked_lookup_v.txt".
			return GetMIGTableName(type, isLookup, isLinked, isUHF) + ".txt";
		}
		
		// create mig result
		public static string GetMIGTableName(String type, bool isLookup, bool isLinked, bool isUHF)
		{
			// A null type adds nothing to the name, because C# string concatenation treats null as
			// empty.
			string ret = "rrc_result_mig_" + type;
			
			// The "_linked" suffix always comes before "_lookup", even though isLookup is the
			// earlier parameter.
			if (isLinked)
			{
				ret += "_linked";
			}
			
			if (isLookup)
			{
				ret += "_lookup";
			}
			
			// The band suffix always comes last, as a single letter.
			ret += (isUHF? "_u": "_v");
			
			return ret;
		}

		// create mig result
		public static string GetMIGInputFile(String type, bool isUHF)
		{
			// No separator is inserted between the prefix and the type, so UHF with "global_w_dec"
			// gives "MIGIVVglobal_w_dec.out".
			string ret = (isUHF? "MIGIVV": "MIGIII");
			ret += type;
			
			return ret + ".out";
		}
		
		/// <summary>
		/// Most entries are wildcard patterns in which "*" stands for any prefix; row 15 holds
		/// fixed names, and row 17 holds just one element, so only band index 0 is valid for it and
		/// index 1 throws IndexOutOfRangeException.
		/// </summary>
		public static string[][] fileNamesIn = new string[][]{
			new string[]{"*vhf_synth_index1.VHF", "*uhf_synth_index1.UHF"},
			new string[]{"*vhf_read43.VHF", "*uhf_read43.UHF"},
			new string[]{"*vhf_read53.VHF", "*uhf_read53.UHF"},
			new string[]{"*vhf_read63.VHF", "*uhf_read63.UHF"},
			new string[]{"*vhf_read73.VHF", "*uhf_read73.UHF"},
			new string[]{"*vhf_read83.VHF", "*uhf_read83.UHF"},
			new string[]{"*vhf_read44.VHF", "*uhf_read44.UHF"},
			new string[]{"*vhf_read54.VHF", "*uhf_read54.UHF"},
			new string[]{"*vhf_read64.VHF", "*uhf_read64.UHF"},
			new string[]{"*vhf_read74.VHF", "*uhf_read74.UHF"},
			new string[]{"*vhf_read84.VHF", "*uhf_read84.UHF"},
			new string[]{"*vhf_synth_output.VHF", "*uhf_synth_output.UHF"},
			new string[]{"*vhf_incompatibilities.VHF", "*uhf_incompatibilities.UHF"},
			new string[]{"*vhf_chan_avail.VHF", "*uhf_chan_avail.UHF"},
			new string[]{"*vhf_synth_input1.VHF", "*uhf_synth_input1.UHF"},
			new string[]{"resultsIII.out", "resultsIVV.out"},
			new string[]{"*vhf_synth_input2.VHF", "*uhf_synth_input2.UHF"},
			new string[]{"t_adm_declara_rrc.csv"},
			new string[]{"*vhf_comp_analysis_an2an_afd.out", "*uhf_comp_analysis_an2an_afd.out"},
			new string[]{"*vhf_comp_analysis_dig2an_afd.out", "*uhf_comp_analysis_dig2an_afd.out"},
			new string[]{"Acceptance_vhf.data", "Acceptance_uhf.data"},
            new string[]{"*_dark_zone.txt", "*_dark_zone.txt"},
            new string[]{"t_bc6_exclude_rrc.txt", "t_bc6_exclude_rrc.txt"},
            new string[]{"t_deletions.txt", "t_deletions.txt"},
			new string[]{"t_additions.txt", "t_additions.txt"}
        };

		/// <summary>
		/// These 25 constants, 0 to 24, index fileNamesIn row by row; the read rows run 43 to 83
		/// and then 44 to 84.
		/// </summary>
		public const int in_synth_index1 = 0;
		public const int in_read43 = 1;
		public const int in_read53 = 2;
		public const int in_read63 = 3;
		public const int in_read73 = 4;
		public const int in_read83 = 5;
		public const int in_read44 = 6;
		public const int in_read54 = 7;
		public const int in_read64 = 8;
		public const int in_read74 = 9;
		public const int in_read84 = 10;
		public const int in_synth_output = 11;
		public const int in_incompat = 12;
		public const int in_chan_avail = 13;
		public const int in_synth_input1 = 14;
		public const int in_results = 15;
		public const int in_synth_input2 = 16;
		public const int in_adm_decla = 17;
		public const int in_compl_a2a = 18;
		public const int in_compl_d2a = 19;
		public const int inAcceptance_data = 20;
		public const int in_dark_zone = 21;
		public const int in_bc6 = 22;
		public const int in_deletions = 23;
		public const int in_additions = 24;
		
		/// <summary>
		/// The "?" matches exactly one character, so "read?3" covers read43 through read83 and
		/// "??????" needs a six-character prefix.
		/// </summary>
		public static string[][] fileNamesInAux = new string[][]{
			new string[]{"*vhf_read?3.VHF", "*uhf_read?3.UHF"},
			new string[]{"??????_dig_cov.txt", "??????_dig_cov.txt"},
			new string[]{"??????_tga_cov.txt", "??????_tga_cov.txt"},
			new string[]{"??????_os.txt", "??????_os.txt"}
        };
		
		/// <summary>
		/// Row indexes into fileNamesInAux, in the same order as its four rows.
		/// </summary>
		public const int inAux_read3 = 0;
		public const int inAux_tatuk_digital = 1;
		public const int inAux_tatuk_analog = 2;
		public const int inAux_tatuk_os = 3;

        /// <summary>
        /// Names for the files this code produces from the incompatibility and synth input data,
        /// one per band.
        /// </summary>
        public static string[][] fileNamesOut = new string[][]{
            new string[]{"vhf_incompatibilities.VHF.miro", "uhf_incompatibilities.UHF.miro"},
            new string[]{"vhf_synth_input2.VHF.miro", "uhf_synth_input2.UHF.miro"},
            new string[]{"vhf_incompatibilities.VHF.trace", "uhf_incompatibilities.UHF.trace"},
            new string[]{"vhf_synth_input1.VHF.miro", "uhf_synth_input1.UHF.miro"}
        };

        /// <summary>
        /// Row indexes into fileNamesOut; out_incompat_trace is 2 even though it follows the
        /// synth_input2 row.
        /// </summary>
        public const int out_incompat_miro  = 0;
        public const int out_synth_input2_miro  = 1;
        public const int out_incompat_trace  = 2;
        public const int out_synth_input1_miro  = 3;

        /// <summary>
        /// The first four rows have an empty UHF entry, so each of those error or warning files
        /// exists once for both bands.
        /// </summary>
        public static string[][] fileNamesErr = {
            new String[]{"tReq_data.err", ""},
            new String[]{"tReq_data.war", ""},
            new String[]{"serv2tva.err", ""},
            new String[]{"serv2tva.war", ""},
            new String[]{"*vhf_cov.err", "*uhf_cov.err"},
            new String[]{"*vhf_nois.err", "*uhf_nois.err"},
            new String[]{"*vhf_nois.war", "*uhf_nois.war"}
        };

        /// <summary>
        /// Row indexes into fileNamesErr, one per row in order.
        /// </summary>
        public const int err_tReq_data_err = 0;
        public const int err_tReq_data_war= 1;
        public const int err_serv2tva_err = 2;
        public const int err_serv2tva_war = 3;
        public const int err_cov_err= 4;
        public const int err_nois_err = 5;
        public const int err_nois_war = 6;

        /// <summary>
        /// Each path begins with a backslash, so it is Windows-style and joined to whatever
        /// precedes it without adding a separator.
        /// </summary>
        public static string[][] dirNamesTatuk = {
            new String[]{"\\textfiles\\RRCD_v_dig", "\\textfiles\\RRCD_u_dig"},
            new String[]{"\\textfiles\\TGA1_v", "\\textfiles\\TGA1_u"},
            new String[]{"\\textfiles\\OS01_v", "\\textfiles\\OS01_u"}
        };

        /// <summary>
        /// Row indexes into dirNamesTatuk; note that they differ by one from the inAux_tatuk_*
        /// constants for the same data kind.
        /// </summary>
        public const int dir_tatuk_digital  = 0;
        public const int dir_tatuk_analog  = 1;
        public const int dir_tatuk_os  = 2;
    }
}
