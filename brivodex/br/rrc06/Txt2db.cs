/*
 * Holds fixed-width column layouts for result text files and uses them to rebuild database tables
 * and then fill those tables from the files. The static constructor indexes the layouts by table
 * name into separate lookups, adding MIG layouts built from a type list. ImportFiles drops and
 * recreates each table named by the analysis lookup, by the synthesis lookup when a synthesis map
 * is given, or by a matching administrative map key. It then pairs each mapped table with its file
 * in two parallel arrays. The load goes either through import specifications written into the
 * database's system tables and a generated module, or through a line-by-line read into a DataTable
 * that is written back over OLE DB. Source files are deleted only after a load that reports
 * success.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Collections;

using brivodex.br.ge06;
using brivodex.br.ge06.data;
using brivodex.br.ge06.utils;

using System.Data.OleDb;

using TatukGIS.NDK;



namespace brivodex.br.rrc06
{
	/// <summary>
	/// Maps fixed-width result text files onto database tables. Each table has a spec that lists
	/// its columns by name, type, index kind, 1-based start position and width. The same specs
	/// drive table creation, the database application's import specifications and the row-by-row
	/// import.
	/// </summary>
	public class Txt2db
	{
		/// <summary>
		/// The numeric values are set explicitly. Any code that stores or compares these numbers
		/// depends on them, so they must not be renumbered.
		/// </summary>
		public enum DataTypes { Byte=2, Integer2=3, Integer4=4, Double=7, Text=10 };
		/// <summary>
		/// Index kind per column. DuplicatesOK and NoDuplicates ask for an index on the column;
		/// only NoDuplicates also rejects repeated values.
		/// </summary>
		public enum IndexTypes { None=0, DuplicatesOK=1, NoDuplicates=2 };

		/// <summary>
		/// Process-wide flag, set once the import-spec system tables have been created in a
		/// database. The databases that already have them are tracked by path.
		/// </summary>
		public static bool hasSystemTables = false;
		/// <summary>
		/// Keyed by the db path string exactly as passed to ImportFiles, with true as the value,
		/// and only ContainsKey is ever read. The default Hashtable comparison of string keys is
		/// ordinal and case-sensitive, so two spellings of the same file path count as two
		/// databases. The table is static and never cleared. Its record therefore lasts for the
		/// life of the process, and a database whose system tables were made in an earlier process
		/// is not in it.
		/// </summary>
		private static Hashtable systemTablesDbs = new Hashtable();

		/// <summary>
		/// All members are static, so an instance carries no state. Nothing needs to be constructed
		/// before calling ImportFiles, because the static constructor, not this one, prepares the
		/// lookups.
		/// </summary>
		public Txt2db()
		{
		}

		#region specs

		/// <summary>
		/// These lookups are keyed by spec name, which is also the table name. They are filled once
		/// in the static constructor.
		/// </summary>
		private static Hashtable SpecsSynthesisHash = new Hashtable();
		/// <summary>
		/// Checked first in every lookup chain in ImportFiles, so for a name it shares with another
		/// group its layout wins. ImportFiles always schedules every key here for table creation,
		/// whatever files the caller maps.
		/// </summary>
		private static Hashtable SpecsAnalysisHash = new Hashtable();
		/// <summary>
		/// Checked last in each lookup chain. It holds the single administrative declaration spec.
		/// Its key only reaches table creation through the keys of the caller's administrative map.
		/// </summary>
		private static Hashtable SpecsADHash = new Hashtable();
		/// <summary>
		/// Public, and filled in the static constructor from the MIG type list rather than from a
		/// fixed array.
		/// </summary>
		public static Hashtable SpecsMIGHash = new Hashtable();
		/// <summary>
		/// Unlike the private lookups, this one is public and can be read or changed from outside
		/// this class. A table name that exists only here gets no CREATE statement from
		/// ImportFiles. On the row-by-row path such a name is passed over while its file index
		/// still advances.
		/// </summary>
		public static Hashtable SpecsComplHash = new Hashtable();

		/// <summary>
		/// Each column starts where the previous one ends. For example, terrakey_dig starts at 9
		/// because id covers 1..8, and ch_dig starts at 19 because incompat_dir covers 17..18.
		/// Changing a width means shifting every later start to match.
		/// </summary>
		private static Txt2dbColumn[] ANALOG_INCOMPAT =
			{
				new Txt2dbColumn(DataTypes.Integer4, "id", IndexTypes.NoDuplicates, 1, 8),
				new Txt2dbColumn(DataTypes.Integer4, "terrakey_dig", IndexTypes.DuplicatesOK, 9, 8),
				new Txt2dbColumn(DataTypes.Integer4, "incompat_dir", IndexTypes.None, 17, 2),
				new Txt2dbColumn(DataTypes.Text, "ch_dig", IndexTypes.None, 19, 3),
				new Txt2dbColumn(DataTypes.Integer4, "terrakey_analog", IndexTypes.DuplicatesOK, 22, 8),
				new Txt2dbColumn(DataTypes.Text, "ch_analog", IndexTypes.None, 30, 3),
				new Txt2dbColumn(DataTypes.Integer4, "converted", IndexTypes.None, 33, 1),
				new Txt2dbColumn(DataTypes.Integer4, "incompat_typ", IndexTypes.None, 34, 1),
				new Txt2dbColumn(DataTypes.Double, "dist", IndexTypes.None, 35, 7),
				new Txt2dbColumn(DataTypes.Double, "nfs", IndexTypes.None, 42, 6),
				new Txt2dbColumn(DataTypes.Double, "margin", IndexTypes.None, 48, 6),
				new Txt2dbColumn(DataTypes.Integer4, "coord_g", IndexTypes.None, 54, 1),
				new Txt2dbColumn(DataTypes.Integer4, "coord_s", IndexTypes.None, 55, 1),
				new Txt2dbColumn(DataTypes.Integer4, "linked_idx", IndexTypes.DuplicatesOK, 56, 7),
				new Txt2dbColumn(DataTypes.Byte, "conditional_ad", IndexTypes.None, 63, 1)
			};

		/// <summary>
		/// Shared by the VHF and UHF os-incompat tables, so an edit here changes both. The layout
		/// matches ANALOG_INCOMPAT up to ch_dig, and from position 22 onwards it carries an OS
		/// frequency and a text code instead.
		/// </summary>
		private static Txt2dbColumn[] OS_INCOMPAT =
			{
				new Txt2dbColumn(DataTypes.Integer4, "id", IndexTypes.NoDuplicates, 1, 8),
				new Txt2dbColumn(DataTypes.Integer4, "terrakey_dig", IndexTypes.DuplicatesOK, 9, 8),
				new Txt2dbColumn(DataTypes.Integer4, "incompat_dir", IndexTypes.None, 17, 2),
				new Txt2dbColumn(DataTypes.Text, "ch_dig", IndexTypes.None, 19, 3),
				new Txt2dbColumn(DataTypes.Integer4, "terrakey_os", IndexTypes.DuplicatesOK, 22, 8),
				new Txt2dbColumn(DataTypes.Double, "freq_os", IndexTypes.None, 30, 8),
				new Txt2dbColumn(DataTypes.Text, "stc_used", IndexTypes.None, 38, 8),
				new Txt2dbColumn(DataTypes.Integer4, "incompat_typ", IndexTypes.None, 46, 1),
				new Txt2dbColumn(DataTypes.Double, "dist", IndexTypes.None, 47, 7),
				new Txt2dbColumn(DataTypes.Double, "nfs", IndexTypes.None, 54, 6),
				new Txt2dbColumn(DataTypes.Double, "margin", IndexTypes.None, 60, 6),
				new Txt2dbColumn(DataTypes.Integer4, "coord_g", IndexTypes.None, 66, 1),
				new Txt2dbColumn(DataTypes.Integer4, "coord_s", IndexTypes.None, 67, 1),
				new Txt2dbColumn(DataTypes.Integer4, "linked_idx", IndexTypes.DuplicatesOK, 68, 7),
				new Txt2dbColumn(DataTypes.Byte, "conditional_ad", IndexTypes.None, 75, 1)
			};

		/// <summary>
		/// Shared by both linked lookup tables. terrakey is unique per file, while several
		/// terrakeys may share one linked_idx.
		/// </summary>
		private static Txt2dbColumn[] LINKED_LOOKUP =
			{
				new Txt2dbColumn(DataTypes.Integer4, "terrakey", IndexTypes.NoDuplicates, 1, 8),
				new Txt2dbColumn(DataTypes.Integer4, "linked_idx", IndexTypes.DuplicatesOK, 9, 8)
			};

		/// <summary>
		/// Used for the linked-index MIG tables built in the static constructor. worst_rsd spans
		/// 23..32 (10 characters).
		/// </summary>
		private static Txt2dbColumn[] LINKED_TO_MIG =
			{
				new Txt2dbColumn(DataTypes.Integer4, "linked_idx", IndexTypes.DuplicatesOK, 1, 8),
				new Txt2dbColumn(DataTypes.Integer4, "mig_idx", IndexTypes.DuplicatesOK, 9, 7),
				new Txt2dbColumn(DataTypes.Integer4, "worst_mig_idx", IndexTypes.DuplicatesOK, 16, 7),
				new Txt2dbColumn(DataTypes.Double, "worst_rsd", IndexTypes.None, 23, 10)
			};

		/// <summary>
		/// Used for the terrakey-to-MIG tables. The same terrakey may appear more than once.
		/// </summary>
		private static Txt2dbColumn[] TERRAKEY_TO_MIG =
			{
				new Txt2dbColumn(DataTypes.Integer4, "terrakey", IndexTypes.DuplicatesOK, 1, 8),
				new Txt2dbColumn(DataTypes.Integer4, "mig_idx", IndexTypes.DuplicatesOK, 9, 7)
			};

		/// <summary>
		/// Used for the MIG tables themselves. mig_idx is declared unique; size may repeat.
		/// </summary>
		private static Txt2dbColumn[] MIG =
			{
				new Txt2dbColumn(DataTypes.Integer4, "mig_idx", IndexTypes.NoDuplicates, 1, 7),
				new Txt2dbColumn(DataTypes.Integer4, "size", IndexTypes.DuplicatesOK, 8, 7),
				new Txt2dbColumn(DataTypes.Double, "rsd", IndexTypes.None, 15, 10),
				new Txt2dbColumn(DataTypes.Double, "spect_av", IndexTypes.None, 25, 11),
				new Txt2dbColumn(DataTypes.Double, "spect_wa", IndexTypes.None, 36, 8)
			};

		/// <summary>
		/// The "av" variant allows repeated terrakeys. The "as" variant below has the same layout
		/// but makes terrakey unique.
		/// </summary>
		private static Txt2dbColumn[] AUX_FREQ_AV =
			{
				new Txt2dbColumn(DataTypes.Integer4, "terrakey", IndexTypes.DuplicatesOK, 1, 8),
				new Txt2dbColumn(DataTypes.Text, "ctry", IndexTypes.None, 9, 3),
				new Txt2dbColumn(DataTypes.Double, "freq_min", IndexTypes.None, 12, 8),
				new Txt2dbColumn(DataTypes.Double, "freq_max", IndexTypes.None, 20, 8)
			};

		/// <summary>
		/// Same four fields as AUX_FREQ_AV: terrakey covers 1..8, ctry 9..11, freq_min 12..19 and
		/// freq_max 20..27, so a full record is 27 characters. Only the index kind of terrakey
		/// differs. The row-by-row path appends rows with constraints switched off, so a repeated
		/// terrakey is not caught while appending.
		/// </summary>
		private static Txt2dbColumn[] AUX_FREQ_AS =
			{
				new Txt2dbColumn(DataTypes.Integer4, "terrakey", IndexTypes.NoDuplicates, 1, 8),
				new Txt2dbColumn(DataTypes.Text, "ctry", IndexTypes.None, 9, 3),
				new Txt2dbColumn(DataTypes.Double, "freq_min", IndexTypes.None, 12, 8),
				new Txt2dbColumn(DataTypes.Double, "freq_max", IndexTypes.None, 20, 8)
			};

		/// <summary>
		/// Linked counterparts of the AUX_FREQ layouts, keyed by idx instead of terrakey. Again
		/// "av" allows duplicates and "as" does not.
		/// </summary>
		private static Txt2dbColumn[] AUX_FREQ_LINKED_AV =
			{
				new Txt2dbColumn(DataTypes.Integer4, "idx", IndexTypes.DuplicatesOK, 1, 8),
				new Txt2dbColumn(DataTypes.Text, "ctry", IndexTypes.None, 9, 3),
				new Txt2dbColumn(DataTypes.Double, "freq_min", IndexTypes.None, 12, 8),
				new Txt2dbColumn(DataTypes.Double, "freq_max", IndexTypes.None, 20, 8)
			};

		/// <summary>
		/// Mirrors AUX_FREQ_LINKED_AV field for field and also ends at position 27, with idx
		/// declared unique. The two arrays are separate objects, so a change of widths must be made
		/// in both, and likewise in the pair of terrakey-keyed layouts above.
		/// </summary>
		private static Txt2dbColumn[] AUX_FREQ_LINKED_AS =
			{
				new Txt2dbColumn(DataTypes.Integer4, "idx", IndexTypes.NoDuplicates, 1, 8),
				new Txt2dbColumn(DataTypes.Text, "ctry", IndexTypes.None, 9, 3),
				new Txt2dbColumn(DataTypes.Double, "freq_min", IndexTypes.None, 12, 8),
				new Txt2dbColumn(DataTypes.Double, "freq_max", IndexTypes.None, 20, 8)
			};

		/// <summary>
		/// Each inner array groups specs that are handled together. Only the flattened name lookup
		/// is used when importing. These statistics tables are only created and imported when a
		/// synthesis table map is passed in.
		/// </summary>
		private static Txt2dbSpec[][] SpecsSynthesis = {
					   new Txt2dbSpec[] 
						 {
						   new Txt2dbSpec("rrc_result_stats", new Txt2dbColumn[] 
						 {
							  new Txt2dbColumn(DataTypes.Text, "adm", IndexTypes.None, 1,3),
							  new Txt2dbColumn(DataTypes.Integer4, "total_assgn", IndexTypes.None, 4, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_allot", IndexTypes.None, 11, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_sound", IndexTypes.None, 18, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_tv", IndexTypes.None, 25, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_sfn", IndexTypes.None, 32, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_non_sfn", IndexTypes.None, 39, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_assgn_unlinked", IndexTypes.None, 46, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_allot_unlinked", IndexTypes.None, 53, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_success_u", IndexTypes.None, 60, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_success_v", IndexTypes.None, 67, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_success_u", IndexTypes.None, 74, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_success_v", IndexTypes.None, 81, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "tv_success_u", IndexTypes.None, 88, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sound_success_v", IndexTypes.None, 95, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "tv_success_v", IndexTypes.None, 102, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_unlinked_success_u", IndexTypes.None, 109, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_unlinked_success_v", IndexTypes.None, 116, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_unlinked_success_u", IndexTypes.None, 123, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_unlinked_success_v", IndexTypes.None, 130, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sfn_success_u", IndexTypes.None, 137, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sfn_success_v", IndexTypes.None, 144, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "non_sfn_success_u", IndexTypes.None, 151, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "non_sfn_success_v", IndexTypes.None, 158, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_failure_u", IndexTypes.None, 165, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_failure_v", IndexTypes.None, 172, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_failure_u", IndexTypes.None, 179, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_failure_v", IndexTypes.None, 186, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "tv_failure_u", IndexTypes.None, 193, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sound_failure_v", IndexTypes.None, 200, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "tv_failure_v", IndexTypes.None, 207, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_unlinked_failure_u", IndexTypes.None, 214, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_unlinked_failure_v", IndexTypes.None, 221, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_unlinked_failure_u", IndexTypes.None, 228, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_unlinked_failure_v", IndexTypes.None, 235, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sfn_failure_u", IndexTypes.None, 242, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sfn_failure_v", IndexTypes.None, 249, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "non_sfn_failure_u", IndexTypes.None, 256, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "non_sfn_failure_v", IndexTypes.None, 263, 7)
						 })
						 }
					   ,
					   new Txt2dbSpec[] 
						 {
							  new Txt2dbSpec("rrc_result_stats_2", new Txt2dbColumn[] 
						 {
							  new Txt2dbColumn(DataTypes.Text, "adm", IndexTypes.None, 1,3),
							  new Txt2dbColumn(DataTypes.Integer4, "total_assgn", IndexTypes.None, 4, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_allot", IndexTypes.None, 11, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_sound", IndexTypes.None, 18, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_tv", IndexTypes.None, 25, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_sfn", IndexTypes.None, 32, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_non_sfn", IndexTypes.None, 39, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_assgn_unlinked", IndexTypes.None, 46, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "total_allot_unlinked", IndexTypes.None, 53, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_success_u", IndexTypes.None, 60, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_success_v", IndexTypes.None, 67, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_success_u", IndexTypes.None, 74, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_success_v", IndexTypes.None, 81, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "tv_success_u", IndexTypes.None, 88, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sound_success_v", IndexTypes.None, 95, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "tv_success_v", IndexTypes.None, 102, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_unlinked_success_u", IndexTypes.None, 109, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_unlinked_success_v", IndexTypes.None, 116, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_unlinked_success_u", IndexTypes.None, 123, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_unlinked_success_v", IndexTypes.None, 130, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sfn_success_u", IndexTypes.None, 137, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sfn_success_v", IndexTypes.None, 144, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "non_sfn_success_u", IndexTypes.None, 151, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "non_sfn_success_v", IndexTypes.None, 158, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_ns_u", IndexTypes.None, 165, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_ns_v", IndexTypes.None, 172, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_ns_u", IndexTypes.None, 179, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_ns_v", IndexTypes.None, 186, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "tv_ns_u", IndexTypes.None, 193, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sound_ns_v", IndexTypes.None, 200, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "tv_ns_v", IndexTypes.None, 207, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_unlinked_ns_u", IndexTypes.None, 214, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_unlinked_ns_v", IndexTypes.None, 221, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_unlinked_ns_u", IndexTypes.None, 228, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_unlinked_ns_v", IndexTypes.None, 235, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sfn_ns_u", IndexTypes.None, 242, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sfn_ns_v", IndexTypes.None, 249, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "non_sfn_ns_u", IndexTypes.None, 256, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "non_sfn_ns_v", IndexTypes.None, 263, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_na_u", IndexTypes.None, 270, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_na_v", IndexTypes.None, 277, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_na_u", IndexTypes.None, 284, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_na_v", IndexTypes.None, 291, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "tv_na_u", IndexTypes.None, 298, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sound_na_v", IndexTypes.None, 305, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "tv_na_v", IndexTypes.None, 312, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_unlinked_na_u", IndexTypes.None, 319, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "assgn_unlinked_na_v", IndexTypes.None, 326, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_unlinked_na_u", IndexTypes.None, 333, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "allot_unlinked_na_v", IndexTypes.None, 340, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sfn_na_u", IndexTypes.None, 347, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "sfn_na_v", IndexTypes.None, 354, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "non_sfn_na_u", IndexTypes.None, 361, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "non_sfn_na_v", IndexTypes.None, 368, 7)
						 })
						 }
					   };
		
		/// <summary>
		/// Specs created and imported for every analysis run. Table names here must be unique
		/// across all inner arrays, or the static constructor fails.
		/// </summary>
		private static Txt2dbSpec[][] SpecsAnalysis = {
					   new Txt2dbSpec[] 
						 {
						   new Txt2dbSpec("rrc_result_linked_lookup_v", LINKED_LOOKUP),
						   new Txt2dbSpec("rrc_result_linked_lookup_u", LINKED_LOOKUP)
						 },
					   new Txt2dbSpec[] 
						 {
							new Txt2dbSpec("rrc_aux_freq_linked_av", AUX_FREQ_LINKED_AV)
						 },
					   new Txt2dbSpec[] 
						 {
							new Txt2dbSpec("rrc_aux_freq_linked_as", AUX_FREQ_LINKED_AS)
						 },
					   new Txt2dbSpec[] 
						 {
							new Txt2dbSpec("rrc_aux_freq_av", AUX_FREQ_AV)
						 },
					   new Txt2dbSpec[] 
						 {
							new Txt2dbSpec("rrc_aux_freq_as", AUX_FREQ_AS)
						 },
					   new Txt2dbSpec[] 
						 {
						   new Txt2dbSpec("rrc_result_avail_channels_v", new Txt2dbColumn[] {
							  new Txt2dbColumn(DataTypes.Integer4, "terrakey", IndexTypes.NoDuplicates, 1,8),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_sum", IndexTypes.None, 9, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_44", IndexTypes.None, 16, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_54", IndexTypes.None, 23, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_64", IndexTypes.None, 30, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_74", IndexTypes.None, 37, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_84", IndexTypes.None, 44, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_sum", IndexTypes.None, 51, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_44", IndexTypes.None, 58, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_54", IndexTypes.None, 65, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_64", IndexTypes.None, 72, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_74", IndexTypes.None, 79, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_84", IndexTypes.None, 86, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "redist_incompat_sum", IndexTypes.None, 93, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "redist_incompat_44", IndexTypes.None, 100, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "redist_incompat_54", IndexTypes.None, 107, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "redist_incompat_64", IndexTypes.None, 114, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "redist_incompat_74", IndexTypes.None, 121, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "redist_incompat_84", IndexTypes.None, 128, 7),
							  new Txt2dbColumn(DataTypes.Text, "ch_or_freq_block", IndexTypes.None, 135, 200),
							  new Txt2dbColumn(DataTypes.Text, "avail_ch_or_freq_block", IndexTypes.None, 335, 200),
							  new Txt2dbColumn(DataTypes.Text, "assigned_ch_or_freq_block", IndexTypes.None, 535, 3),
							  new Txt2dbColumn(DataTypes.Integer4, "notice_type", IndexTypes.None, 538, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "linked_type", IndexTypes.None, 539, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "ch_idx_ac", IndexTypes.None, 540, 2),
							  new Txt2dbColumn(DataTypes.Integer4, "ch_idx_av", IndexTypes.None, 542, 2),
							  new Txt2dbColumn(DataTypes.Integer4, "ch_idx_as", IndexTypes.None, 544, 2),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac", IndexTypes.None, 546, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av", IndexTypes.None, 547, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac2", IndexTypes.None, 549, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac3", IndexTypes.None, 550, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac4", IndexTypes.None, 551, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac5", IndexTypes.None, 552, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac6", IndexTypes.None, 553, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac7", IndexTypes.None, 554, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac8", IndexTypes.None, 555, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac9", IndexTypes.None, 556, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac10", IndexTypes.None, 557, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac11", IndexTypes.None, 558, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac12", IndexTypes.None, 559, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac13", IndexTypes.None, 560, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac14", IndexTypes.None, 561, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac15", IndexTypes.None, 562, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac16", IndexTypes.None, 563, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac17", IndexTypes.None, 564, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac18", IndexTypes.None, 565, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac19", IndexTypes.None, 566, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac20", IndexTypes.None, 567, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac21", IndexTypes.None, 568, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac22", IndexTypes.None, 569, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac23", IndexTypes.None, 570, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac24", IndexTypes.None, 571, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac25", IndexTypes.None, 572, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac26", IndexTypes.None, 573, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac27", IndexTypes.None, 574, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac28", IndexTypes.None, 575, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac29", IndexTypes.None, 576, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac30", IndexTypes.None, 577, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac31", IndexTypes.None, 578, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac32", IndexTypes.None, 579, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac33", IndexTypes.None, 580, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac34", IndexTypes.None, 581, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac35", IndexTypes.None, 582, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac36", IndexTypes.None, 583, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac37", IndexTypes.None, 584, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac38", IndexTypes.None, 585, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac39", IndexTypes.None, 586, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac40", IndexTypes.None, 587, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac41", IndexTypes.None, 588, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac42", IndexTypes.None, 589, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac43", IndexTypes.None, 590, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac44", IndexTypes.None, 591, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac45", IndexTypes.None, 592, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac46", IndexTypes.None, 593, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac47", IndexTypes.None, 594, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac48", IndexTypes.None, 595, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac49", IndexTypes.None, 596, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac50", IndexTypes.None, 597, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac51", IndexTypes.None, 598, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac52", IndexTypes.None, 599, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac53", IndexTypes.None, 600, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac54", IndexTypes.None, 601, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac55", IndexTypes.None, 602, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac56", IndexTypes.None, 603, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac57", IndexTypes.None, 604, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac58", IndexTypes.None, 605, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac59", IndexTypes.None, 606, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac60", IndexTypes.None, 607, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac61", IndexTypes.None, 608, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac62", IndexTypes.None, 609, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac63", IndexTypes.None, 610, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac64", IndexTypes.None, 611, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac65", IndexTypes.None, 612, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac66", IndexTypes.None, 613, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac67", IndexTypes.None, 614, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac68", IndexTypes.None, 615, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac69", IndexTypes.None, 616, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac70", IndexTypes.None, 617, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av2", IndexTypes.None, 619, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av3", IndexTypes.None, 620, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av4", IndexTypes.None, 621, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av5", IndexTypes.None, 622, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av6", IndexTypes.None, 623, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av7", IndexTypes.None, 624, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av8", IndexTypes.None, 625, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av9", IndexTypes.None, 626, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av10", IndexTypes.None, 627, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av11", IndexTypes.None, 628, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av12", IndexTypes.None, 629, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av13", IndexTypes.None, 630, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av14", IndexTypes.None, 631, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av15", IndexTypes.None, 632, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av16", IndexTypes.None, 633, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av17", IndexTypes.None, 634, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av18", IndexTypes.None, 635, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av19", IndexTypes.None, 636, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av20", IndexTypes.None, 637, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av21", IndexTypes.None, 638, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av22", IndexTypes.None, 639, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av23", IndexTypes.None, 640, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av24", IndexTypes.None, 641, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av25", IndexTypes.None, 642, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av26", IndexTypes.None, 643, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av27", IndexTypes.None, 644, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av28", IndexTypes.None, 645, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av29", IndexTypes.None, 646, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av30", IndexTypes.None, 647, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av31", IndexTypes.None, 648, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av32", IndexTypes.None, 649, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av33", IndexTypes.None, 650, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av34", IndexTypes.None, 651, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av35", IndexTypes.None, 652, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av36", IndexTypes.None, 653, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av37", IndexTypes.None, 654, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av38", IndexTypes.None, 655, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av39", IndexTypes.None, 656, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av40", IndexTypes.None, 657, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av41", IndexTypes.None, 658, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av42", IndexTypes.None, 659, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av43", IndexTypes.None, 660, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av44", IndexTypes.None, 661, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av45", IndexTypes.None, 662, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av46", IndexTypes.None, 663, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av47", IndexTypes.None, 664, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av48", IndexTypes.None, 665, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av49", IndexTypes.None, 666, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av50", IndexTypes.None, 667, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av51", IndexTypes.None, 668, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av52", IndexTypes.None, 669, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av53", IndexTypes.None, 670, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av54", IndexTypes.None, 671, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av55", IndexTypes.None, 672, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av56", IndexTypes.None, 673, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av57", IndexTypes.None, 674, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av58", IndexTypes.None, 675, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av59", IndexTypes.None, 676, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av60", IndexTypes.None, 677, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av61", IndexTypes.None, 678, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av62", IndexTypes.None, 679, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av63", IndexTypes.None, 680, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av64", IndexTypes.None, 681, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av65", IndexTypes.None, 682, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av66", IndexTypes.None, 683, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av67", IndexTypes.None, 684, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av68", IndexTypes.None, 685, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av69", IndexTypes.None, 686, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av70", IndexTypes.None, 687, 1),
							  new Txt2dbColumn(DataTypes.Byte, "has_av", IndexTypes.None, 688, 1)
						 }),
						   new Txt2dbSpec("rrc_result_avail_channels_u", new Txt2dbColumn[] {
							  new Txt2dbColumn(DataTypes.Integer4, "terrakey", IndexTypes.NoDuplicates, 1,8),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_sum", IndexTypes.None, 9, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_44", IndexTypes.None, 16, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_54", IndexTypes.None, 23, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_64", IndexTypes.None, 30, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_74", IndexTypes.None, 37, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_84", IndexTypes.None, 44, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_sum", IndexTypes.None, 51, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_44", IndexTypes.None, 58, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_54", IndexTypes.None, 65, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_64", IndexTypes.None, 72, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_74", IndexTypes.None, 79, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_84", IndexTypes.None, 86, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "redist_incompat_sum", IndexTypes.None, 93, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "redist_incompat_44", IndexTypes.None, 100, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "redist_incompat_54", IndexTypes.None, 107, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "redist_incompat_64", IndexTypes.None, 114, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "redist_incompat_74", IndexTypes.None, 121, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "redist_incompat_84", IndexTypes.None, 128, 7),
							  new Txt2dbColumn(DataTypes.Text, "ch_or_freq_block", IndexTypes.None, 135, 200),
							  new Txt2dbColumn(DataTypes.Text, "avail_ch_or_freq_block", IndexTypes.None, 335, 200),
							  new Txt2dbColumn(DataTypes.Text, "assigned_ch_or_freq_block", IndexTypes.None, 535, 3),
							  new Txt2dbColumn(DataTypes.Integer4, "notice_type", IndexTypes.None, 538, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "linked_type", IndexTypes.None, 539, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "ch_idx_ac", IndexTypes.None, 540, 2),
							  new Txt2dbColumn(DataTypes.Integer4, "ch_idx_av", IndexTypes.None, 542, 2),
							  new Txt2dbColumn(DataTypes.Integer4, "ch_idx_as", IndexTypes.None, 544, 2),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac", IndexTypes.None, 546, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av", IndexTypes.None, 547, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac0", IndexTypes.None, 548, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac1", IndexTypes.None, 549, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac2", IndexTypes.None, 550, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac3", IndexTypes.None, 551, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac4", IndexTypes.None, 552, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac5", IndexTypes.None, 553, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac6", IndexTypes.None, 554, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac7", IndexTypes.None, 555, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac8", IndexTypes.None, 556, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac9", IndexTypes.None, 557, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac10", IndexTypes.None, 558, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac11", IndexTypes.None, 559, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac12", IndexTypes.None, 560, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac13", IndexTypes.None, 561, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac14", IndexTypes.None, 562, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac15", IndexTypes.None, 563, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac16", IndexTypes.None, 564, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac17", IndexTypes.None, 565, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac18", IndexTypes.None, 566, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac19", IndexTypes.None, 567, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac20", IndexTypes.None, 568, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac21", IndexTypes.None, 569, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac22", IndexTypes.None, 570, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac23", IndexTypes.None, 571, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac24", IndexTypes.None, 572, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac25", IndexTypes.None, 573, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac26", IndexTypes.None, 574, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac27", IndexTypes.None, 575, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac28", IndexTypes.None, 576, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac29", IndexTypes.None, 577, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac30", IndexTypes.None, 578, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac31", IndexTypes.None, 579, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac32", IndexTypes.None, 580, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac33", IndexTypes.None, 581, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac34", IndexTypes.None, 582, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac35", IndexTypes.None, 583, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac36", IndexTypes.None, 584, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac37", IndexTypes.None, 585, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac38", IndexTypes.None, 586, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac39", IndexTypes.None, 587, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac40", IndexTypes.None, 588, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac41", IndexTypes.None, 589, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac42", IndexTypes.None, 590, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac43", IndexTypes.None, 591, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac44", IndexTypes.None, 592, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac45", IndexTypes.None, 593, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac46", IndexTypes.None, 594, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac47", IndexTypes.None, 595, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac48", IndexTypes.None, 596, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av0", IndexTypes.None, 597, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av1", IndexTypes.None, 598, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av2", IndexTypes.None, 599, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av3", IndexTypes.None, 600, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av4", IndexTypes.None, 601, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av5", IndexTypes.None, 602, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av6", IndexTypes.None, 603, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av7", IndexTypes.None, 604, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av8", IndexTypes.None, 605, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av9", IndexTypes.None, 606, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av10", IndexTypes.None, 607, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av11", IndexTypes.None, 608, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av12", IndexTypes.None, 609, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av13", IndexTypes.None, 610, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av14", IndexTypes.None, 611, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av15", IndexTypes.None, 612, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av16", IndexTypes.None, 613, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av17", IndexTypes.None, 614, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av18", IndexTypes.None, 615, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av19", IndexTypes.None, 616, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av20", IndexTypes.None, 617, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av21", IndexTypes.None, 618, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av22", IndexTypes.None, 619, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av23", IndexTypes.None, 620, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av24", IndexTypes.None, 621, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av25", IndexTypes.None, 622, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av26", IndexTypes.None, 623, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av27", IndexTypes.None, 624, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av28", IndexTypes.None, 625, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av29", IndexTypes.None, 626, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av30", IndexTypes.None, 627, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av31", IndexTypes.None, 628, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av32", IndexTypes.None, 629, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av33", IndexTypes.None, 630, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av34", IndexTypes.None, 631, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av35", IndexTypes.None, 632, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av36", IndexTypes.None, 633, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av37", IndexTypes.None, 634, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av38", IndexTypes.None, 635, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av39", IndexTypes.None, 636, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av40", IndexTypes.None, 637, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av41", IndexTypes.None, 638, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av42", IndexTypes.None, 639, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av43", IndexTypes.None, 640, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av44", IndexTypes.None, 641, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av45", IndexTypes.None, 642, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av46", IndexTypes.None, 643, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av47", IndexTypes.None, 644, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av48", IndexTypes.None, 645, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "is_multi_all_ac", IndexTypes.None, 646, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "is_multi_all_av", IndexTypes.None, 647, 1),
							  new Txt2dbColumn(DataTypes.Byte, "has_av", IndexTypes.None, 648, 1)
						 })
						 },
					   new Txt2dbSpec[] 
						 {
						   new Txt2dbSpec("rrc_result_avail_channels_linked_VHF", new Txt2dbColumn[] {
							  new Txt2dbColumn(DataTypes.Integer4, "idx", IndexTypes.NoDuplicates, 1,8),
							  new Txt2dbColumn(DataTypes.Integer4, "linked_type", IndexTypes.None, 9,1),
							  new Txt2dbColumn(DataTypes.Text, "ref_id", IndexTypes.None, 10,33),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_sum", IndexTypes.None, 43, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_44", IndexTypes.None, 50, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_54", IndexTypes.None, 57, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_64", IndexTypes.None, 64, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_74", IndexTypes.None, 71, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_84", IndexTypes.None, 78, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_sum", IndexTypes.None, 85, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_44", IndexTypes.None, 92, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_54", IndexTypes.None, 99, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_64", IndexTypes.None, 106, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_74", IndexTypes.None, 113, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_84", IndexTypes.None, 120, 7),
							  new Txt2dbColumn(DataTypes.Text, "ch_or_freq_block", IndexTypes.None, 127, 200),
							  new Txt2dbColumn(DataTypes.Text, "avail_ch_or_freq_block", IndexTypes.None, 327, 200),
							  new Txt2dbColumn(DataTypes.Text, "assigned_ch_or_freq_block", IndexTypes.None, 527, 3),
							  new Txt2dbColumn(DataTypes.Text, "adm", IndexTypes.None, 530, 3),
							  new Txt2dbColumn(DataTypes.Text, "ctry", IndexTypes.None, 533, 3),
							  new Txt2dbColumn(DataTypes.Integer4, "reqs", IndexTypes.None, 536, 4),
							  new Txt2dbColumn(DataTypes.Integer4, "ch_idx_ac", IndexTypes.None, 540, 2),
							  new Txt2dbColumn(DataTypes.Integer4, "ch_idx_av", IndexTypes.None, 542, 2),
							  new Txt2dbColumn(DataTypes.Integer4, "ch_idx_as", IndexTypes.None, 544, 2),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac", IndexTypes.None, 546, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av", IndexTypes.None, 547, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac2", IndexTypes.None, 549, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac3", IndexTypes.None, 550, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac4", IndexTypes.None, 551, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac5", IndexTypes.None, 552, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac6", IndexTypes.None, 553, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac7", IndexTypes.None, 554, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac8", IndexTypes.None, 555, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac9", IndexTypes.None, 556, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac10", IndexTypes.None, 557, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac11", IndexTypes.None, 558, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac12", IndexTypes.None, 559, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac13", IndexTypes.None, 560, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac14", IndexTypes.None, 561, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac15", IndexTypes.None, 562, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac16", IndexTypes.None, 563, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac17", IndexTypes.None, 564, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac18", IndexTypes.None, 565, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac19", IndexTypes.None, 566, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac20", IndexTypes.None, 567, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac21", IndexTypes.None, 568, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac22", IndexTypes.None, 569, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac23", IndexTypes.None, 570, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac24", IndexTypes.None, 571, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac25", IndexTypes.None, 572, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac26", IndexTypes.None, 573, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac27", IndexTypes.None, 574, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac28", IndexTypes.None, 575, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac29", IndexTypes.None, 576, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac30", IndexTypes.None, 577, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac31", IndexTypes.None, 578, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac32", IndexTypes.None, 579, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac33", IndexTypes.None, 580, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac34", IndexTypes.None, 581, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac35", IndexTypes.None, 582, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac36", IndexTypes.None, 583, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac37", IndexTypes.None, 584, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac38", IndexTypes.None, 585, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac39", IndexTypes.None, 586, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac40", IndexTypes.None, 587, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac41", IndexTypes.None, 588, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac42", IndexTypes.None, 589, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac43", IndexTypes.None, 590, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac44", IndexTypes.None, 591, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac45", IndexTypes.None, 592, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac46", IndexTypes.None, 593, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac47", IndexTypes.None, 594, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac48", IndexTypes.None, 595, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac49", IndexTypes.None, 596, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac50", IndexTypes.None, 597, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac51", IndexTypes.None, 598, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac52", IndexTypes.None, 599, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac53", IndexTypes.None, 600, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac54", IndexTypes.None, 601, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac55", IndexTypes.None, 602, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac56", IndexTypes.None, 603, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac57", IndexTypes.None, 604, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac58", IndexTypes.None, 605, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac59", IndexTypes.None, 606, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac60", IndexTypes.None, 607, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac61", IndexTypes.None, 608, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac62", IndexTypes.None, 609, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac63", IndexTypes.None, 610, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac64", IndexTypes.None, 611, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac65", IndexTypes.None, 612, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac66", IndexTypes.None, 613, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac67", IndexTypes.None, 614, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac68", IndexTypes.None, 615, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac69", IndexTypes.None, 616, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac70", IndexTypes.None, 617, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av2", IndexTypes.None, 619, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av3", IndexTypes.None, 620, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av4", IndexTypes.None, 621, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av5", IndexTypes.None, 622, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av6", IndexTypes.None, 623, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av7", IndexTypes.None, 624, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av8", IndexTypes.None, 625, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av9", IndexTypes.None, 626, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av10", IndexTypes.None, 627, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av11", IndexTypes.None, 628, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av12", IndexTypes.None, 629, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av13", IndexTypes.None, 630, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av14", IndexTypes.None, 631, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av15", IndexTypes.None, 632, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av16", IndexTypes.None, 633, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av17", IndexTypes.None, 634, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av18", IndexTypes.None, 635, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av19", IndexTypes.None, 636, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av20", IndexTypes.None, 637, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av21", IndexTypes.None, 638, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av22", IndexTypes.None, 639, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av23", IndexTypes.None, 640, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av24", IndexTypes.None, 641, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av25", IndexTypes.None, 642, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av26", IndexTypes.None, 643, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av27", IndexTypes.None, 644, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av28", IndexTypes.None, 645, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av29", IndexTypes.None, 646, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av30", IndexTypes.None, 647, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av31", IndexTypes.None, 648, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av32", IndexTypes.None, 649, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av33", IndexTypes.None, 650, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av34", IndexTypes.None, 651, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av35", IndexTypes.None, 652, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av36", IndexTypes.None, 653, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av37", IndexTypes.None, 654, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av38", IndexTypes.None, 655, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av39", IndexTypes.None, 656, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av40", IndexTypes.None, 657, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av41", IndexTypes.None, 658, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av42", IndexTypes.None, 659, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av43", IndexTypes.None, 660, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av44", IndexTypes.None, 661, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av45", IndexTypes.None, 662, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av46", IndexTypes.None, 663, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av47", IndexTypes.None, 664, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av48", IndexTypes.None, 665, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av49", IndexTypes.None, 666, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av50", IndexTypes.None, 667, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av51", IndexTypes.None, 668, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av52", IndexTypes.None, 669, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av53", IndexTypes.None, 670, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av54", IndexTypes.None, 671, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av55", IndexTypes.None, 672, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av56", IndexTypes.None, 673, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av57", IndexTypes.None, 674, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av58", IndexTypes.None, 675, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av59", IndexTypes.None, 676, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av60", IndexTypes.None, 677, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av61", IndexTypes.None, 678, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av62", IndexTypes.None, 679, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av63", IndexTypes.None, 680, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av64", IndexTypes.None, 681, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av65", IndexTypes.None, 682, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av66", IndexTypes.None, 683, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av67", IndexTypes.None, 684, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av68", IndexTypes.None, 685, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av69", IndexTypes.None, 686, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av70", IndexTypes.None, 687, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "is_dab", IndexTypes.None, 688, 1),
							  new Txt2dbColumn(DataTypes.Byte, "has_av", IndexTypes.None, 689, 1)
						 }),
						   new Txt2dbSpec("rrc_result_avail_channels_linked_UHF", new Txt2dbColumn[] {
							  new Txt2dbColumn(DataTypes.Integer4, "idx", IndexTypes.NoDuplicates, 1,8),
							  new Txt2dbColumn(DataTypes.Integer4, "linked_type", IndexTypes.None, 9,1),
							  new Txt2dbColumn(DataTypes.Text, "ref_id", IndexTypes.None, 10,33),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_sum", IndexTypes.None, 43, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_44", IndexTypes.None, 50, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_54", IndexTypes.None, 57, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_64", IndexTypes.None, 64, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_74", IndexTypes.None, 71, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "all_incompat_84", IndexTypes.None, 78, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_sum", IndexTypes.None, 85, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_44", IndexTypes.None, 92, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_54", IndexTypes.None, 99, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_64", IndexTypes.None, 106, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_74", IndexTypes.None, 113, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "uncoord_incompat_84", IndexTypes.None, 120, 7),
							  new Txt2dbColumn(DataTypes.Text, "ch_or_freq_block", IndexTypes.None, 127, 200),
							  new Txt2dbColumn(DataTypes.Text, "avail_ch_or_freq_block", IndexTypes.None, 327, 200),
							  new Txt2dbColumn(DataTypes.Text, "assigned_ch_or_freq_block", IndexTypes.None, 527, 3),
							  new Txt2dbColumn(DataTypes.Text, "adm", IndexTypes.None, 530, 3),
							  new Txt2dbColumn(DataTypes.Text, "ctry", IndexTypes.None, 533, 3),
							  new Txt2dbColumn(DataTypes.Integer4, "reqs", IndexTypes.None, 536, 4),
							  new Txt2dbColumn(DataTypes.Integer4, "ch_idx_ac", IndexTypes.None, 540, 2),
							  new Txt2dbColumn(DataTypes.Integer4, "ch_idx_av", IndexTypes.None, 542, 2),
							  new Txt2dbColumn(DataTypes.Integer4, "ch_idx_as", IndexTypes.None, 544, 2),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac", IndexTypes.None, 546, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av", IndexTypes.None, 547, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac0", IndexTypes.None, 548, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac1", IndexTypes.None, 549, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac2", IndexTypes.None, 550, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac3", IndexTypes.None, 551, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac4", IndexTypes.None, 552, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac5", IndexTypes.None, 553, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac6", IndexTypes.None, 554, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac7", IndexTypes.None, 555, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac8", IndexTypes.None, 556, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac9", IndexTypes.None, 557, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac10", IndexTypes.None, 558, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac11", IndexTypes.None, 559, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac12", IndexTypes.None, 560, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac13", IndexTypes.None, 561, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac14", IndexTypes.None, 562, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac15", IndexTypes.None, 563, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac16", IndexTypes.None, 564, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac17", IndexTypes.None, 565, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac18", IndexTypes.None, 566, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac19", IndexTypes.None, 567, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac20", IndexTypes.None, 568, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac21", IndexTypes.None, 569, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac22", IndexTypes.None, 570, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac23", IndexTypes.None, 571, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac24", IndexTypes.None, 572, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac25", IndexTypes.None, 573, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac26", IndexTypes.None, 574, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac27", IndexTypes.None, 575, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac28", IndexTypes.None, 576, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac29", IndexTypes.None, 577, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac30", IndexTypes.None, 578, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac31", IndexTypes.None, 579, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac32", IndexTypes.None, 580, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac33", IndexTypes.None, 581, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac34", IndexTypes.None, 582, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac35", IndexTypes.None, 583, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac36", IndexTypes.None, 584, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac37", IndexTypes.None, 585, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac38", IndexTypes.None, 586, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac39", IndexTypes.None, 587, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac40", IndexTypes.None, 588, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac41", IndexTypes.None, 589, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac42", IndexTypes.None, 590, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac43", IndexTypes.None, 591, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac44", IndexTypes.None, 592, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac45", IndexTypes.None, 593, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac46", IndexTypes.None, 594, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac47", IndexTypes.None, 595, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_ac48", IndexTypes.None, 596, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av0", IndexTypes.None, 597, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av1", IndexTypes.None, 598, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av2", IndexTypes.None, 599, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av3", IndexTypes.None, 600, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av4", IndexTypes.None, 601, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av5", IndexTypes.None, 602, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av6", IndexTypes.None, 603, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av7", IndexTypes.None, 604, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av8", IndexTypes.None, 605, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av9", IndexTypes.None, 606, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av10", IndexTypes.None, 607, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av11", IndexTypes.None, 608, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av12", IndexTypes.None, 609, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av13", IndexTypes.None, 610, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av14", IndexTypes.None, 611, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av15", IndexTypes.None, 612, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av16", IndexTypes.None, 613, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av17", IndexTypes.None, 614, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av18", IndexTypes.None, 615, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av19", IndexTypes.None, 616, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av20", IndexTypes.None, 617, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av21", IndexTypes.None, 618, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av22", IndexTypes.None, 619, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av23", IndexTypes.None, 620, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av24", IndexTypes.None, 621, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av25", IndexTypes.None, 622, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av26", IndexTypes.None, 623, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av27", IndexTypes.None, 624, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av28", IndexTypes.None, 625, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av29", IndexTypes.None, 626, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av30", IndexTypes.None, 627, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av31", IndexTypes.None, 628, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av32", IndexTypes.None, 629, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av33", IndexTypes.None, 630, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av34", IndexTypes.None, 631, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av35", IndexTypes.None, 632, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av36", IndexTypes.None, 633, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av37", IndexTypes.None, 634, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av38", IndexTypes.None, 635, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av39", IndexTypes.None, 636, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av40", IndexTypes.None, 637, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av41", IndexTypes.None, 638, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av42", IndexTypes.None, 639, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av43", IndexTypes.None, 640, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av44", IndexTypes.None, 641, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av45", IndexTypes.None, 642, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av46", IndexTypes.None, 643, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av47", IndexTypes.None, 644, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "multi_av48", IndexTypes.None, 645, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "is_multi_all_ac", IndexTypes.None, 646, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "is_multi_all_av", IndexTypes.None, 647, 1),
							  new Txt2dbColumn(DataTypes.Byte, "has_av", IndexTypes.None, 648, 1)
						 })
						 },
					   new Txt2dbSpec[] 
						 {
						   new Txt2dbSpec("rrc_result_dig_incompat_VHF", new Txt2dbColumn[] {
							  new Txt2dbColumn(DataTypes.Integer4, "id", IndexTypes.NoDuplicates, 1,8),
							  new Txt2dbColumn(DataTypes.Integer4, "terrakey_dig", IndexTypes.DuplicatesOK, 9, 8),
							  new Txt2dbColumn(DataTypes.Text, "ch_dig", IndexTypes.None, 17, 3),
							  new Txt2dbColumn(DataTypes.Integer4, "terrakey_dig2", IndexTypes.DuplicatesOK, 20, 8),
							  new Txt2dbColumn(DataTypes.Text, "ch_dig2", IndexTypes.None, 28, 3),
							  new Txt2dbColumn(DataTypes.Integer4, "incompat_typ", IndexTypes.None, 31, 1),
							  new Txt2dbColumn(DataTypes.Double, "dist", IndexTypes.None, 32, 7),
							  new Txt2dbColumn(DataTypes.Double, "nfs", IndexTypes.None, 39, 6),
							  new Txt2dbColumn(DataTypes.Double, "margin", IndexTypes.None, 45, 6),
							  new Txt2dbColumn(DataTypes.Double, "overlap_mhz", IndexTypes.None, 51, 6),
							  new Txt2dbColumn(DataTypes.Integer4, "coord_g", IndexTypes.None, 57, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "coord_s", IndexTypes.None, 58, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "linked_idx", IndexTypes.DuplicatesOK, 59, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "linked_idx2", IndexTypes.DuplicatesOK, 66, 7),
							  new Txt2dbColumn(DataTypes.Byte, "conditional_ad", IndexTypes.None, 73, 1)
						 }),
						   new Txt2dbSpec("rrc_result_dig_incompat_UHF", new Txt2dbColumn[] {
							  new Txt2dbColumn(DataTypes.Integer4, "id", IndexTypes.NoDuplicates, 1,8),
							  new Txt2dbColumn(DataTypes.Integer4, "terrakey_dig", IndexTypes.DuplicatesOK, 9, 8),
							  new Txt2dbColumn(DataTypes.Text, "ch_dig", IndexTypes.None, 17, 3),
							  new Txt2dbColumn(DataTypes.Integer4, "terrakey_dig2", IndexTypes.DuplicatesOK, 20, 8),
							  new Txt2dbColumn(DataTypes.Text, "ch_dig2", IndexTypes.None, 28, 3),
							  new Txt2dbColumn(DataTypes.Integer4, "incompat_typ", IndexTypes.None, 31, 1),
							  new Txt2dbColumn(DataTypes.Double, "dist", IndexTypes.None, 32, 7),
							  new Txt2dbColumn(DataTypes.Double, "nfs", IndexTypes.None, 39, 6),
							  new Txt2dbColumn(DataTypes.Double, "margin", IndexTypes.None, 45, 6),
							  new Txt2dbColumn(DataTypes.Integer4, "coord_g", IndexTypes.None, 51, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "coord_s", IndexTypes.None, 52, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "linked_idx", IndexTypes.DuplicatesOK, 53, 7),
							  new Txt2dbColumn(DataTypes.Integer4, "linked_idx2", IndexTypes.DuplicatesOK, 60, 7),
							  new Txt2dbColumn(DataTypes.Byte, "conditional_ad", IndexTypes.None, 67, 1)
						 })
						 },
					   new Txt2dbSpec[] 
						 {
						   new Txt2dbSpec("rrc_result_analog_incompat_VHF", ANALOG_INCOMPAT),
						   new Txt2dbSpec("rrc_result_analog_incompat_UHF", ANALOG_INCOMPAT)
						 },
					   new Txt2dbSpec[] 
						 {
						   new Txt2dbSpec("rrc_result_os_incompat_VHF", OS_INCOMPAT),
						   new Txt2dbSpec("rrc_result_os_incompat_UHF", OS_INCOMPAT)
						 }
					 };
		
		/// <summary>
		/// Shared by the VHF and UHF a2a compliance tables. The record ends at position 50.
		/// </summary>
		private static Txt2dbColumn[] COMPL_A2A = new Txt2dbColumn[] 
						 {
						   new Txt2dbColumn(DataTypes.Integer4, "id", IndexTypes.NoDuplicates, 1, 8),
						   new Txt2dbColumn(DataTypes.Integer4, "terrakey", IndexTypes.DuplicatesOK, 9, 8),
						   new Txt2dbColumn(DataTypes.Text, "ch", IndexTypes.None, 17, 3),
						   new Txt2dbColumn(DataTypes.Integer4, "terrakey2", IndexTypes.DuplicatesOK, 20, 8),
						   new Txt2dbColumn(DataTypes.Text, "ch2", IndexTypes.None, 28, 3),
						   new Txt2dbColumn(DataTypes.Byte, "incompat_typ", IndexTypes.None, 31, 1),
						   new Txt2dbColumn(DataTypes.Double, "dist", IndexTypes.None, 32, 7),
						   new Txt2dbColumn(DataTypes.Double, "wfs", IndexTypes.None, 39, 6),
						   new Txt2dbColumn(DataTypes.Double, "nfs", IndexTypes.None, 45, 6)
						 };

		/// <summary>
		/// Extends COMPL_A2A from position 51. Note that coord_s comes after linked_idx in this
		/// layout, unlike the incompat layouts.
		/// </summary>
		private static Txt2dbColumn[] COMPL_D2A = new Txt2dbColumn[] 
						 {
						   new Txt2dbColumn(DataTypes.Integer4, "id", IndexTypes.NoDuplicates, 1, 8),
						   new Txt2dbColumn(DataTypes.Integer4, "terrakey", IndexTypes.DuplicatesOK, 9, 8),
						   new Txt2dbColumn(DataTypes.Text, "ch", IndexTypes.None, 17, 3),
						   new Txt2dbColumn(DataTypes.Integer4, "terrakey2", IndexTypes.DuplicatesOK, 20, 8),
						   new Txt2dbColumn(DataTypes.Text, "ch2", IndexTypes.None, 28, 3),
						   new Txt2dbColumn(DataTypes.Byte, "incompat_typ", IndexTypes.None, 31, 1),
						   new Txt2dbColumn(DataTypes.Double, "dist", IndexTypes.None, 32, 7),
						   new Txt2dbColumn(DataTypes.Double, "wfs", IndexTypes.None, 39, 6),
						   new Txt2dbColumn(DataTypes.Double, "nfs", IndexTypes.None, 45, 6),
						   new Txt2dbColumn(DataTypes.Double, "margin", IndexTypes.None, 51, 7),
						   new Txt2dbColumn(DataTypes.Byte, "coord_g", IndexTypes.None, 58, 1),
						   new Txt2dbColumn(DataTypes.Integer4, "linked_idx", IndexTypes.DuplicatesOK, 59, 7),
						   new Txt2dbColumn(DataTypes.Byte, "coord_s", IndexTypes.None, 66, 1),
						   new Txt2dbColumn(DataTypes.Byte, "conditional_ad", IndexTypes.None, 67, 1)
						 };

		/// <summary>
		/// Compliance specs are only registered in SpecsComplHash here; none of the import paths
		/// below look them up.
		/// </summary>
		private static Txt2dbSpec[][] SpecsCompl = {
					   new Txt2dbSpec[] 
						 {
						   new Txt2dbSpec("rrc_result_d2a_compl_VHF", COMPL_D2A),
						   new Txt2dbSpec("rrc_result_d2a_compl_UHF", COMPL_D2A)
						 },
					   new Txt2dbSpec[] 
						 {
						   new Txt2dbSpec("rrc_result_a2a_compl_VHF", COMPL_A2A),
						   new Txt2dbSpec("rrc_result_a2a_compl_UHF", COMPL_A2A)
						 },
					   new Txt2dbSpec[] 
						 {
						   new Txt2dbSpec("rrc_result_compl_stats_a2", new Txt2dbColumn[] {
							  new Txt2dbColumn(DataTypes.Integer4, "terrakey", IndexTypes.NoDuplicates, 1, 8),
							  new Txt2dbColumn(DataTypes.Integer4, "incompats_from_other_d", IndexTypes.None, 9, 8),
							  new Txt2dbColumn(DataTypes.Integer4, "incompats_from_self_d", IndexTypes.None, 17, 8),
							  new Txt2dbColumn(DataTypes.Integer4, "incompats_from_other_a", IndexTypes.None, 25, 8),
							  new Txt2dbColumn(DataTypes.Integer4, "incompats_from_self_a", IndexTypes.None, 33, 8),
							  new Txt2dbColumn(DataTypes.Integer4, "incompats_from_other_d_undeclared_or_conditional", IndexTypes.None, 41, 8),
							  new Txt2dbColumn(DataTypes.Text, "other_adms_from_d", IndexTypes.None, 49, 200),
							  new Txt2dbColumn(DataTypes.Text, "other_adms_from_d_undeclared_or_conditional", IndexTypes.None, 249, 200)
						 })
						 },
					   new Txt2dbSpec[] 
						 {
						   new Txt2dbSpec("rrc_result_compl_stats_d2", new Txt2dbColumn[] {
							  new Txt2dbColumn(DataTypes.Integer4, "terrakey", IndexTypes.NoDuplicates, 1, 8),
							  new Txt2dbColumn(DataTypes.Integer4, "incompats_to_other_a", IndexTypes.None, 9, 8),
							  new Txt2dbColumn(DataTypes.Integer4, "incompats_to_self_a", IndexTypes.None, 17, 8),
							  new Txt2dbColumn(DataTypes.Integer4, "incompats_to_other_a_undeclared_or_conditional", IndexTypes.None, 25, 8),
							  new Txt2dbColumn(DataTypes.Text, "other_adms", IndexTypes.None, 33, 200),
							  new Txt2dbColumn(DataTypes.Text, "other_adms_undeclared_or_conditional", IndexTypes.None, 233, 200)
						 })
						 }
					 };

		/// <summary>
		/// Administrative declaration spec. Its table is created only when the caller's AD map
		/// contains this name as a key. The two remark fields take 255 characters each, ending at
		/// position 552.
		/// </summary>
		private static Txt2dbSpec[][] SpecsAD = {
					   new Txt2dbSpec[] 
						 {
						   new Txt2dbSpec("rrc_admin_decla", new Txt2dbColumn[] {
							  new Txt2dbColumn(DataTypes.Integer4, "id", IndexTypes.NoDuplicates, 1, 8),
							  new Txt2dbColumn(DataTypes.Integer4, "terrakey1", IndexTypes.DuplicatesOK, 9, 8),
							  new Txt2dbColumn(DataTypes.Text, "adm1", IndexTypes.None, 17, 3),
							  new Txt2dbColumn(DataTypes.Integer4, "partial_type1", IndexTypes.None, 20, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "terrakey2", IndexTypes.DuplicatesOK, 21, 8),
							  new Txt2dbColumn(DataTypes.Text, "adm2", IndexTypes.None, 29, 3),
							  new Txt2dbColumn(DataTypes.Integer4, "partial_type2", IndexTypes.None, 32, 1),
							  new Txt2dbColumn(DataTypes.Integer4, "used", IndexTypes.None, 33, 8),
							  new Txt2dbColumn(DataTypes.Byte, "conditional", IndexTypes.None, 41, 1),
							  new Txt2dbColumn(DataTypes.Byte, "effective", IndexTypes.None, 42, 1),
							  new Txt2dbColumn(DataTypes.Text, "remark1", IndexTypes.None, 43, 255),
							  new Txt2dbColumn(DataTypes.Text, "remark2", IndexTypes.None, 298, 255)
						 })
						 }
					   
					 };

		/// <summary>
		/// Fills the name lookups from the spec arrays. Hashtable.Add throws on a repeated key, so
		/// a spec name that appears twice anywhere in one group makes the type initializer fail,
		/// and with it every use of this class.
		/// </summary>
		static Txt2db()
		{
			// All static field initializers have run before this body, in the order they appear in
			// the source. That order matters: the spec arrays read LINKED_LOOKUP, the AUX_FREQ
			// arrays, ANALOG_INCOMPAT, OS_INCOMPAT and the COMPL arrays while they are being
			// built. Those column arrays must therefore stay declared above the spec arrays, or
			// the specs would receive null. GetLength(0) on a jagged array equals its Length, the
			// number of inner groups.
			for(int i = 0; i < SpecsSynthesis.GetLength(0); i++)
				for(int j = 0; j < SpecsSynthesis[i].Length; j++)
					SpecsSynthesisHash.Add(SpecsSynthesis[i][j].SpecName, SpecsSynthesis[i][j]);
			// The inner grouping is flattened here, because each spec is stored under its
			// SpecName, so a spec in the tenth group is found as directly as one in the first.
			// SpecsAnalysis has ten groups holding sixteen specs, which gives sixteen keys.
			for(int i = 0; i < SpecsAnalysis.GetLength(0); i++)
				for(int j = 0; j < SpecsAnalysis[i].Length; j++)
					SpecsAnalysisHash.Add(SpecsAnalysis[i][j].SpecName, SpecsAnalysis[i][j]);
			// SpecsAD has one group with one spec, so this loop adds exactly one key, the name
			// that an administrative map must use to get a table.
			for(int i = 0; i < SpecsAD.GetLength(0); i++)
				for(int j = 0; j < SpecsAD[i].Length; j++)
					SpecsADHash.Add(SpecsAD[i][j].SpecName, SpecsAD[i][j]);
			// SpecsCompl has four groups holding six specs, so six keys are added. The a2a and d2a
			// pairs each share one column array between their VHF and UHF names.
			for(int i = 0; i < SpecsCompl.GetLength(0); i++)
				for(int j = 0; j < SpecsCompl[i].Length; j++)
					SpecsComplHash.Add(SpecsCompl[i][j].SpecName, SpecsCompl[i][j]);

			// For each MIG type, two passes are made, first with flag false and then with flag
			// true. Each pass adds three tables (linked-to-MIG, terrakey-to-MIG and MIG), so each
			// type contributes 6 entries. The names returned must therefore be distinct across
			// both flags and all types.
			for(int i = 0; i < ResultFileDefs.migTypes.Length; i++)
			{
				// Declared inside the outer loop, so it starts at false again for each MIG type.
				bool flag = false;
				// Exactly two passes. A third pass would run with flag still true, repeat the
				// names from the second pass, and make Hashtable.Add throw.
				for(int j = 0; j < 2; j++)
				{
					// The first two boolean arguments choose which of the three names is built.
					// Only the combinations (true, true), (true, false) and (false, false) are
					// used, and each is tied to one column layout below.
					string tName = ResultFileDefs.GetMIGTableName(ResultFileDefs.migTypes[i], true, true, flag);
					// Add is used here, not the indexer, so a name that GetMIGTableName returns
					// twice throws and fails the whole type initializer. The same LINKED_TO_MIG
					// array is passed for every MIG type and both flags.
					SpecsMIGHash.Add(tName, new Txt2dbSpec(tName,LINKED_TO_MIG));
					tName = ResultFileDefs.GetMIGTableName(ResultFileDefs.migTypes[i], true, false, flag);
					// Pairs the (true, false) name with TERRAKEY_TO_MIG, whose terrakey allows
					// repeats. That record ends at position 15, after 8 plus 7 characters.
					SpecsMIGHash.Add(tName, new Txt2dbSpec(tName,TERRAKEY_TO_MIG));
					tName = ResultFileDefs.GetMIGTableName(ResultFileDefs.migTypes[i], false, false, flag);
					// Pairs the (false, false) name with the MIG layout. Its fields run 1..7,
					// 8..14, 15..24, 25..35 and 36..43, so a full record is 43 characters.
					SpecsMIGHash.Add(tName, new Txt2dbSpec(tName,MIG));
					// Set only after all three adds, so the whole first pass uses false and the
					// whole second pass uses true.
					flag = true;
				}
			}
		}

		#endregion

		/// <summary>
		/// Recreates the tables that have specs, then loads each mapped text file into its table.
		/// The load goes either through the database application's fixed-width import (useAccess)
		/// or through the row-by-row OLE DB path. Text files are deleted only when the import
		/// reports success and deleteTxtFiles is set.
		/// </summary>
		public static bool ImportFiles(string db, string connStr, System.Collections.Hashtable tables2filesAnalysis, System.Collections.Hashtable tables2filesSynthesis, bool useAccess, 
			bool deleteTxtFiles, AbstractStringBuilder sb, Hashtable tables2filesAD, ArrayList tablesInDB, bool showAccess)
		{
			// An empty or null analysis map makes this a no-op that still reports success. No
			// tables are dropped or created and no files are deleted.
			if(tables2filesAnalysis == null || tables2filesAnalysis.Count == 0)
				return true;
			// Any non-null synthesis map counts, even an empty one. With an empty map, both
			// synthesis statistics tables are still dropped and recreated, but no file is paired
			// with them, so they stay empty.
			bool isSynthesis = tables2filesSynthesis != null;

			// Collects every name that should get a fresh table. It is filled from three sources,
			// so it can hold the same name more than once, for example when an administrative map
			// key also names an analysis spec.
			ArrayList specNames = new ArrayList();

			// Every analysis spec is created, whether or not the caller supplies a file for it.
			// Synthesis specs are added only when a synthesis map was passed.
			specNames.AddRange(SpecsAnalysisHash.Keys);

			// Only the lookup's keys are added, not the map's. Both synthesis statistics specs are
			// created whatever files the synthesis map lists.
			if(isSynthesis)
				specNames.AddRange(SpecsSynthesisHash.Keys);

			// AD map keys are added as names. They only lead to a table if they match a registered
			// spec name.
			if(tables2filesAD != null)
				specNames.AddRange(tables2filesAD.Keys);

			// Each name is resolved against the lookups before any statement runs. A name with no
			// spec, such as an administrative key other than rrc_admin_decla or a MIG or
			// compliance table name, is passed over without error.
			foreach(string s in specNames)
			{
				// Lookup order is analysis, then synthesis, then AD. The first match wins, so a
				// name shared by two groups would use the analysis layout.
				Txt2dbSpec spec1 = (Txt2dbSpec) SpecsAnalysisHash[s];

				// The Hashtable indexer returns null for a missing key rather than throwing. That
				// is what lets each fallback here test for null.
				if(spec1 == null)
					spec1 = (Txt2dbSpec) SpecsSynthesisHash[s];

				if(spec1 == null)
					spec1 = (Txt2dbSpec) SpecsADHash[s];

				// tablesInDB is the caller's list and is not updated here. A table created in this
				// loop is therefore still absent from that list afterwards.
				if(spec1 != null)
				{
					// Generated from the same column list that the import reads with. A layout
					// change therefore reaches the table definition and the reader together.
					string[] sqls = spec1.GetCreateTableSQL();

					// An existing table is dropped before it is created again. Rows from a
					// previous import are therefore lost, never appended to.
					if(tablesInDB.Contains(s)) // delete if already in db
						DBUtil.deleteTable(s, connStr, false);
					
					// Each statement runs in array order through DBUtil.createTable, with the same
					// connection string and false flag as the drop above.
					foreach(string sql in sqls)
						DBUtil.createTable(sql, connStr, false);
				}
			}		

			// tables and files are parallel arrays. Entry k of one belongs to entry k of the
			// other. Each map is walked once and writes its key and its value at the same index,
			// so the pairing holds regardless of hashtable ordering.
			string[] tables = new string[tables2filesAnalysis.Count + (isSynthesis? tables2filesSynthesis.Count: 0) + 
				(tables2filesAD != null? tables2filesAD.Count: 0)];
			// Sized like tables. With 16 analysis entries, a synthesis map of 2 and an
			// administrative map of 1, both arrays get 19 slots and k ends at 19. The conditional
			// counts keep a null synthesis or administrative map from being dereferenced.
			string[] files = new string[tables2filesAnalysis.Count + (isSynthesis? tables2filesSynthesis.Count: 0) + 
				(tables2filesAD != null? tables2filesAD.Count: 0)];

			// Shared by the three loops below and never reset. The synthesis entries therefore
			// start at index tables2filesAnalysis.Count, and the administrative entries follow
			// them.
			int k = 0;
			// The same table name may appear in more than one map. It then takes two slots, and
			// its two files are handled as separate entries.
			foreach(string s in tables2filesAnalysis.Keys)
			{
				tables[k] = s;
				// The cast expects string values. Any other value type throws InvalidCastException
				// here, at which point the tables have already been recreated but nothing has been
				// loaded.
				files[k] = (string) tables2filesAnalysis[s];
				k++;
			}
			// isSynthesis is true exactly when the synthesis map is non-null, which matches the
			// slot count reserved above.
			if(isSynthesis)
			{
				foreach(string s in tables2filesSynthesis.Keys)
				{
					tables[k] = s;
					files[k] = (string) tables2filesSynthesis[s];
					k++;
				}
			}
			// The administrative map is tested on its own, because it is independent of
			// isSynthesis and was counted the same way when the arrays were sized.
			if(tables2filesAD != null)
			{
				foreach(string s in tables2filesAD.Keys)
				{
					tables[k] = s;
					files[k] = (string) tables2filesAD[s];
					k++;
				}
			}
			// Starts false, and both branches below overwrite it. It alone decides whether the
			// source files are deleted afterwards.
			bool retValue = false;

			// useAccess selects the path through the database application; otherwise the private
			// overload reads the files itself. db is passed to both paths, while connStr is only
			// used for the table and spec statements.
			if(useAccess)
			{
				// These are the system tables in which the database application keeps saved import
				// specifications. They are created once per database, as tracked by the
				// database path.
				if(hasSystemTables == false || !systemTablesDbs.ContainsKey(db))
				{
					// Holds the column rows of each saved spec. SpecID is a plain int here that
					// refers to the counter SpecID of MSysIMEXSpecs. Start and Width are smallint,
					// so positions and widths must stay within 32767. The largest end position in
					// these layouts is 689.
					string sqlMSysIMEXColumns = "CREATE TABLE MSysIMEXColumns (Attributes int, DataType smallint, FieldName text(64), IndexType byte, SkipColumn bit, SpecID int, Start smallint, Width smallint, CONSTRAINT PrimaryKey PRIMARY KEY (SpecID, FieldName))";
					// Runs before any spec insert below, since those inserts write column rows
					// into this table.
					DBUtil.createTable(sqlMSysIMEXColumns, connStr, false);
					// Holds one row per saved spec. SpecName is the primary key, so two specs with
					// the same name cannot both be stored. SpecID is a counter that the database
					// fills in.
					string sqlMSysIMEXSpecs = "CREATE TABLE MSysIMEXSpecs (DateDelim text(2), DateFourDigitYear bit, DateLeadingZeros bit, DateOrder smallint, DecimalPoint text(2), FieldSeparator text(2), FileType smallint, SpecID counter, SpecName text(64), SpecType byte, StartRow int, TextDelim text(2), TimeDelim text(2), CONSTRAINT PrimaryKey PRIMARY KEY (SpecName) )";
					DBUtil.createTable(sqlMSysIMEXSpecs, connStr, false);
					// Both markers are set together, so after the first run hasSystemTables stays
					// true. From then on the test above is decided by whether db is already a key
					// in systemTablesDbs.
					hasSystemTables = true;
					systemTablesDbs[db] = true;
				}

				// Holds the spec names passed to the module. It is filled from the front through
				// specsIndex, with one entry for each table that has a spec.
				string [] specs = new string[tables.Length];
				int specsIndex = 0;
				// Walks the same tables array that goes to the module, so all spec rows are
				// written before any import runs.
				foreach(string tableName in tables)
				{
					// Uses the same analysis, synthesis, administrative order as the creation
					// loop, so the saved spec matches the layout the table was created from.
					Txt2dbSpec spec = (Txt2dbSpec) SpecsAnalysisHash[tableName];
					if(spec == null)
						spec = (Txt2dbSpec) SpecsSynthesisHash[tableName];
					if(spec == null)
						spec = (Txt2dbSpec) SpecsADHash[tableName];
					if(spec != null)
					{
						// Inserts one spec row. Its SpecID is a counter column, so the row gets a
						// new number assigned by the database.
						string specsInsert = spec.GetSpecSQL();
						// The insert goes through the same helper as the CREATE statements, with
						// the caller's connection string.
						DBUtil.createTable(specsInsert, connStr, false);

						// now get the last ID in inserted into the SpecIDs col'n
						DataProviderForAccess dp = new DataProviderForAccess(new OleDbConnection(connStr));
						// The largest SpecID is taken to be the row just inserted. The column rows
						// below are attached to that id, so no other spec row may be inserted in
						// between.
						int specId = dp.GetScalarNoException("SELECT max(SpecID) FROM MSysIMEXSpecs");

						// update each column spec
						for(int j = 0; j < spec.Cols.Length; j++)
						{
							// One row per column, linked to the spec by SpecID. The table's
							// primary key is (SpecID, FieldName), so field names must be unique
							// within a spec.
							DBUtil.createTable(spec.Cols[j].GetSpecSQL(specId), connStr, false);
						}
						// SpecName equals the lookup key, because the static constructor stores
						// each spec under its own name. This is therefore the same string as
						// tableName.
						specs[specsIndex++] = spec.SpecName;
					}
				}
				// Runs the generated module once per table with the matching spec name and file.
				// The spec name passed is the table name, because GetModuleCode uses the table
				// name as the spec name.
				retValue = DBUtil.RunAccessModuleWithParams2(db, "txt2db", GetModuleCode(), specs, tables, files, sb, showAccess);
			}
			else
				retValue = ImportFiles(db, tables, files);

			// Files are removed only after a successful import, so a failed run leaves its sources
			// in place to retry.
			if(retValue && deleteTxtFiles)
			{
				foreach(string file in files)
					System.IO.File.Delete(file);
			}

			return retValue;
		}

        /// <summary>
        /// Returns the VBA source of a Sub named txt2db, which RunAccessModuleWithParams2 receives
        /// together with the name "txt2db". Every line ends in a newline, so the module text keeps
        /// its line structure. In the TransferText call the escaped pair of quotes becomes an empty
        /// VBA string for the HTML table name argument, which only applies to HTML imports.
        /// </summary>
        private static string GetModuleCode()
         {
			// Generated module source. TransferText is called with the table name as both the spec
			// name and the target table, with no header row. An error is raised again to the
			// caller, so RunAccessModuleWithParams2 reports the failed file and returns false.
			string retValue = "\n Sub txt2db(table_name As String, file_name As String) \n" +
				" On Error GoTo txt2db_Err \n" +
				" \n" +
				"    DoCmd.TransferText acImportFixed, table_name, table_name, file_name, False, \"\" \n" +
				" \n" +
				" \n" +
				" txt2db_Exit:  \n" +
				"  Exit Sub \n" +
				" \n" +
				" txt2db_Err: \n" +
				" Err.Raise Err.Number, , Err.Description \n" +
				" Resume txt2db_Exit \n" +
				" \n" +
				"End Sub \n";
            // The method takes no input, so every call returns the same text.
            return retValue;
        }

		/// <summary>
		/// Row-by-row import over OLE DB. For each table with a spec, an adapter is filled from the
		/// table's query, the file's rows are appended, and the adapter writes them back as
		/// inserts. Returns false if any step throws.
		/// </summary>
		private static bool ImportFiles(string db, string [] tables, string [] files)
		{
			// Built from the db path alone, using the Jet 4.0 OLE DB provider. The connStr that
			// the public ImportFiles used to create the tables is not passed here, so both must
			// reach the same file for the rows to land in the new tables.
			string connStr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + db;
			// One connection object serves every table in turn.
			OleDbConnection conn = new OleDbConnection(connStr);

			// Advances once per entry in tables, and selects the matching entry in
			// files.
			int index = 0;
			// A failure on any table ends the whole loop. Tables written before it keep their
			// rows, because each Update has already run, and later tables get no rows from this
			// run.
			try
			{

				// tables and files arrive from ImportFiles as parallel arrays of equal length.
				foreach(string tableName in tables)
				{
					// Same three-step lookup as in the public ImportFiles, and a name without a
					// spec gets no import here.
					Txt2dbSpec spec = (Txt2dbSpec) SpecsAnalysisHash[tableName];
					if(spec == null)
						spec = (Txt2dbSpec) SpecsSynthesisHash[tableName];
					if(spec == null)
						spec = (Txt2dbSpec) SpecsADHash[tableName];
					if(spec != null)
					{
						// The query text comes from the spec and serves twice: as the select
						// command for Fill, and as the source from which the command builder
						// derives its INSERT. ImportFiles recreated the table just before, so Fill
						// normally brings back the schema and no rows.
						string query = spec.GetUpdateTableSQL();
						// A new DataSet for each table, so rows of one table never reach another.
						DataSet ds = new DataSet();
						// Constraints are not checked while rows are appended. Values that would
						// break a unique column are only rejected by the database during Update.
						ds.EnforceConstraints = false;

						System.Data.IDataAdapter da = null;
						// Declared as IDataAdapter but always created as an OleDbDataAdapter,
						// which is why the calls that follow cast it.
						da = new OleDbDataAdapter();

						((OleDbDataAdapter) da).SelectCommand = new OleDbCommand(query, conn);
			
						// The connection is opened and closed around each table. The finally block
						// closes it again in case an exception left it open.
						conn.Open();
						((OleDbDataAdapter) da).Fill(ds, tableName);

						// Fill into a fresh DataSet under tableName creates that one table, so
						// Tables[0] is the one just filled.
						if(ds != null && ds.Tables.Count > 0)
						{
							// BeginLoadData suspends notifications and index upkeep while many
							// rows are added. EndLoadData restores them.
							ds.Tables[0].BeginLoadData();
							// files[index] is the file paired with tableName, because index counts
							// positions in tables. The columns that Fill produced must carry the
							// spec's field names, since rows are filled by name.
							AppendToDataTableFromFile(files[index], ds.Tables[0], spec.Cols);
							// Reached even when the file held only blank lines, in which case no
							// row was added and the Update below has nothing to send.
							ds.Tables[0].EndLoadData();
				
							// The command builder attaches itself to the adapter and derives the
							// INSERT command from the select query. Without it, Update has no
							// command for the added rows.
							new OleDbCommandBuilder((OleDbDataAdapter) da);
							((OleDbDataAdapter) da).Update(ds, tableName);
							// Marks the rows as unchanged in the DataSet once the adapter has sent
							// them.
							ds.AcceptChanges();
						}
						// On the normal path the connection is closed here, before the next table
						// opens it again. Opening an OleDbConnection that is already open throws,
						// so this close is needed.
						conn.Close();
					}
					// Advanced for every entry, including those with no spec, so files[index]
					// stays paired with tableName.
					index++;
				}
			}
			catch(Exception)
			{
				// The exception itself is dropped, so callers see only false, for example when a
				// file is missing or a number does not parse.
				return false;
			}
			finally
			{
			    // Close on an OleDbConnection that is already closed does nothing, so closing here
			    // after the normal close does no harm.
			    if (conn != null)
				    conn.Close();
			}
			// Also reached when no entry had a spec, in which case nothing was imported.
			return true;
		}

		/// <summary>
		/// Reads a file in the system's default ANSI code page and appends its lines as rows. A
		/// missing file raises an exception instead of importing nothing.
		/// </summary>
		private static void AppendToDataTableFromFile(string fileName, DataTable dt, Txt2dbColumn[] cols)
		{
			// File.Exists also returns false for a null or empty name and when the path cannot be
			// accessed. Those cases end in the same exception below.
			if(System.IO.File.Exists(fileName))
			{
				// Both are declared outside the try, so the finally block can close whichever of
				// them was opened.
				System.IO.FileStream fs = null;
				System.IO.StreamReader sr = null;
				try
				{
					// FileMode.Open requires an existing file. Read access is enough, since the
					// file is never written.
					fs = new FileStream (fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					// This StreamReader constructor still detects a byte order mark. A file that
					// starts with one is therefore decoded by that encoding instead of the default
					// code page.
					sr = new StreamReader(fs, System.Text.Encoding.Default);
					// All parsing happens in AppendToDataTable, and this method only opens the
					// file before it and closes the file after it.
					AppendToDataTable(dt, sr, cols);
				}
				catch(Exception e)
				{
					// The exception goes on to ImportFiles, whose catch turns it into a false
					// result. The finally block has closed the reader and stream by then.
					throw e;
				}
				finally
				{
					// Closing the reader also closes the stream it wraps, so the later close of fs
					// then does nothing.
					if(sr != null)
						sr.Close();
					if(fs != null)
						fs.Close();
				}
			}
			else
			{
				// The message names the path, but the row-by-row ImportFiles drops the exception
				// and returns only false.
				throw new Exception("file doesn't exist: " + fileName);
			}
		}

		/// <summary>
		/// Each non-empty line becomes one row, whose fields are cut out by start and width and
		/// then trimmed.
		/// </summary>
		private static void AppendToDataTable(DataTable dt, System.IO.StreamReader sr, Txt2dbColumn[] cols)
		{
			// Counts the rows appended from this reader.
			int i = 0;
			try
				{
				// Peek returns -1 once the reader is at the end of the stream, so the loop runs
				// until end of file.
				while(sr.Peek() > - 1)
				{
					// ReadLine strips the line terminator, whether \n or \r\n. Positions are
					// therefore counted from the first character, and the length excludes the
					// terminator.
					string s = sr.ReadLine();
					int sLength = s.Length;

					// Blank lines are skipped and produce no row.
					if(sLength <= 0)
						continue;
						
					// NewRow gives a row shaped like the table and holding its column defaults.
					// The row only becomes part of the table at Rows.Add below.
					DataRow row = dt.NewRow();
					// Columns are handled in spec order. The early break below needs that order to
					// also be ascending start order.
					for (int j=0; j < cols.Length; j++)
					{
						string str;
						// Start1Based is 1-based and Substring is 0-based, so terrakey_dig at
						// start 9 is read from index 8.
						int start = cols[j].Start1Based - 1;
						// A line that ends before a column starts leaves that column and all later
						// ones unset, so they get the table default. Columns are listed in
						// ascending start order, so the loop can stop here.
						if(start >= sLength)
							break;
						// Width counts characters, not bytes, because the line has already been
						// decoded into a string.
						int width = cols[j].Width;
						// A column cut off by the end of the line is shortened. For example, with
						// a 60-character line, a column at start 56 (index 55) with width 7 reads
						// 5 characters.
						if(start + width > sLength)
						{
							width = sLength - start;
						}
						// Trim removes leading and trailing whitespace. A right-aligned number
						// such as "   1234" in a 7-character field becomes "1234", and an
						// all-blank field becomes empty.
						str = s.Substring(start, width).Trim();

						// Each of the five DataTypes values has a case. The type decides how the
						// trimmed text is converted and whether a blank field is stored.
						switch(cols[j].DataType)
						{
							// Numeric fields that are blank after trimming are left unset, not
							// stored as zero. Parsing uses the invariant number format.
							case DataTypes.Double: 
								if (str.Length > 0)
								{							
									// With the invariant culture the decimal point is always '.',
									// so "12.5" reads as 12.5 whatever the machine's regional
									// settings. Text that is not a number throws FormatException
									// and ends the import of the file.
									double value = Convert.ToDouble(str, System.Globalization.CultureInfo.InvariantCulture);
									// Assigned by column name, so the DataTable must have a column
									// named exactly like the spec's FieldName, or the indexer
									// throws ArgumentException.
									row[cols[j].FieldName] = value;
								}
								break;
							// Trimmed like the numeric fields, so padding spaces around the text
							// are not stored.
							case DataTypes.Text:
									// Text is always assigned, even when empty, so the stored
									// value is an empty string rather than the column default.
									row[cols[j].FieldName] = str; // if (str.Length > 0) always insert even empty texts, so that no default null is added
								break;
							// Convert.ToInt32 parses with the current culture and accepts only
							// whole numbers. "12.0" throws FormatException, and a value outside
							// the Int32 range throws OverflowException. The widest Integer4 field
							// here has 8 characters, and its largest value, 99999999, fits.
							case DataTypes.Integer4: // integer (long int)			
								if (str.Length > 0)
								{
									int value = Convert.ToInt32(str);
									row[cols[j].FieldName] = value;
								}
								break;
							// No column array in this file declares Integer2, so none of the shown
							// layouts reaches this case. A value outside -32768..32767 makes
							// Convert.ToInt16 throw OverflowException.
							case DataTypes.Integer2: // integer (short int)			
								if (str.Length > 0)
								{
									short value = Convert.ToInt16(str);
									row[cols[j].FieldName] = value;
								}
								break;
							// Byte fields accept only 0..255. Any other value throws and ends the
							// read of the file.
							case DataTypes.Byte:
								// Every Byte column here is one character wide, so any digit 0..9
								// fits, while a non-digit such as '-' or 'x' throws
								// FormatException.
								if (str.Length > 0)
								{
									byte value = Convert.ToByte(str);
									row[cols[j].FieldName] = value;
								}
								break;
                        }
					}
					// Every row is added even when some of its columns were left unset.
					dt.Rows.Add(row);
					// Incremented only after the row has been added, so it equals the number of
					// rows appended.
					i++;
				}
			}
			catch(Exception)
			{
				// A parse or read error ends the loop and is passed on to the caller.
				throw;
			}
		}
	}
}
