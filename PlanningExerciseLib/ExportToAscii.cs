/*
 * Reads station data from an Access database over a Jet OLE DB connection and writes it as
 * fixed-width text files into the destination directory. Every field passes through the format
 * helpers at the end of the class, which turn nulls into empty text and right-pad it to a set
 * width, throwing if a value is too long. prepareOSFilesForAnalysis runs the provider queries that
 * fill its working tables, then writes tOS_rrc.txt only for terrakeys that have GE06L system-type
 * rows, ending each line with up to two system types. ExportPlanningExerciseFileDigital writes
 * five tReq files, and its first step rebuilds the tks_filtred, tks_for_planning and rrc_filtred
 * tables before the other files are produced. The OleDb connection field is shared and is opened
 * only around each adapter update.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Collections.Generic;
using brivodex.br.ge06.data;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;

namespace PlanningExerciseLib
{
	/// <summary>
    /// Exports MS Access data to fixed-format text files.
	/// </summary>
	public class ExportToAscii
	{
		/// <summary>
		/// Supplies the SQL text for the export steps; every query it returns is run through
		/// m_dataRetriever.
		/// </summary>
		private PlanningExerciseSqlQueryProvider myQueryProvider;
		/// <summary>
		/// Runs the select and scalar queries against the same database file that the connection
		/// string names.
		/// </summary>
		private msAccessDataRetriever m_dataRetriever;
		/// <summary>
		/// Passed to DBUtil for the table drop, create and insert statements.
		/// </summary>
		private String m_connectionString;
		/// <summary>
		/// Created but not opened here; prepareReqDataFileAndFiltredContourTable opens and closes
		/// it around each adapter fill and update.
		/// </summary>
		private OleDbConnection m_Connection;
		private String m_destDir;
		/// <summary>
		/// Fills each of the nine contour-key slots in a tReq data line that has no key, matching
		/// the 11-character width of a written key.
		/// </summary>
		private String elevenSpaces = "           ";
		/// <summary>
		/// Maps a trimmed system_type code to its ServiceTypeMap; filled by buildServiceTypeHash
		/// each time prepareServiceTypeHashMap runs.
		/// </summary>
		private Hashtable serviceTypeHash;

		/// <summary>
        /// Creates a new instance of a class that export MS Access data to FF pattern.
		/// </summary>
		/// <param name="fullPathDB">Full path of MS Access database.</param>
		/// <param name="destDir">Full path of output dir (where the data will be stored)</param>
		public ExportToAscii(String fullPathDB, String destDir)
		{		
			myQueryProvider = new PlanningExerciseSqlQueryProvider();
			m_destDir = destDir;			
			String thePath = fullPathDB;
			m_connectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + thePath;
			m_Connection = new OleDbConnection(m_connectionString);
			m_dataRetriever = new msAccessDataRetriever(thePath);
		}

		/// <summary>
        /// This method prepare the data into external files for FF software analysis.
		/// </summary>
		/// <param name="filter">Filter that describes what do you want to export (ex: " where fxm_terra.notice_typ like 'GE06D%' and fxm_geo_ctry = 'BRA' "). </param>
		public void prepareOSFilesForAnalysis(String filter)
		{
			// Drops any leftover copies of the three working tables; tOS_fixed_format is read back
			// after the provider queries below have run.
			DBUtil.deleteTable("tT11_T12_fixed_format", m_connectionString, false);
			DBUtil.deleteTable("tT13_T14_fixed_format", m_connectionString, false);
			DBUtil.deleteTable("tOS_fixed_format", m_connectionString, false);

		    // True when at least one GE06L record in fxm_terra has a non-null target; the flag is
		    // passed to both the T11/T12 and the T13/T14 queries.
		    bool isGe06L = m_dataRetriever.GetScalar("select count(*) from fxm_terra where notice_typ = 'GE06L' and target is not null") > 0;

			// Each assignment to allRecords replaces the one before it, so only the last select's
			// rows reach the output file.
			String query = myQueryProvider.retrieveOST11T12DataQuery(filter, isGe06L);
			DataTable allRecords = m_dataRetriever.GetDataTable(query);
			
			query = myQueryProvider.retrieveOST13T14DataQuery(filter, isGe06L);
			allRecords = m_dataRetriever.GetDataTable(query);

			query = myQueryProvider.retrieveOSFixedFormatQuery();
			allRecords = m_dataRetriever.GetDataTable(query);

			query = myQueryProvider.retrieveOSFixedFormat2Query();
			allRecords = m_dataRetriever.GetDataTable(query);

			// The ordering by terrakey sets the line order of tOS_rrc.txt.
			query = "select * from tOS_fixed_format order by terrakey";
			allRecords = m_dataRetriever.GetDataTable(query);


			int linesInserted = allRecords.Rows.Count;
			
			// Stays empty when no GE06L system-type rows exist; every record then fails the
			// ContainsKey test and the file is created with no lines.
			Hashtable ht_sys = new Hashtable();

			// Sorting by terrakey is required because prepareServiceTypeHashMap groups consecutive
			// rows; if one key's rows were split, Hashtable.Add would throw on the repeated key.
			query = "SELECT t.terrakey, t.system_type "+ 
			    " FROM fxm_system_type AS t INNER JOIN fxm_terra AS h ON t.terrakey = h.terrakey  "+
			    " WHERE h.fragment = 'GE06L' ORDER BY t.terrakey";
			DataTable dt1 = m_dataRetriever.GetDataTable(query);
			int dt1_count = dt1.Rows.Count;
			// prepareServiceTypeHashMap reads row 0 before it checks anything, so it is called
			// only when rows exist.
			if(dt1_count > 0){
				ht_sys = prepareServiceTypeHashMap(dt1);
			}

			String filenameOS = "tOS_rrc.txt";
			// Opened with append false, so an existing tOS_rrc.txt is overwritten;
			// Encoding.Default writes in the system's default code page.
			StreamWriter outFileOS = new StreamWriter(Path.Combine(m_destDir, filenameOS), false, Encoding.Default);
			for (int i = 0; i < linesInserted; i++)
			{
				StringBuilder newLineOS = new StringBuilder();
				DataRow tmpRow = allRecords.Rows[i];				
				// The keys in ht_sys are boxed ints from the same kind of cast, so Hashtable
				// lookups match by value.
				int terrakey = (int)tmpRow["terrakey"];
				// Records whose terrakey has no GE06L system-type row are skipped entirely.
				if(ht_sys.ContainsKey(terrakey)) {
					// Fields follow one another with no separators. For example, terrakey 12345
					// becomes "12345" followed by six spaces.
					newLineOS.Append(this.formatIntObject(terrakey,11));
					newLineOS.Append(this.formatStringObject( tmpRow["adm"],3) );
					newLineOS.Append(this.formatStringObject( tmpRow["fxm_geo_ctry"],3) );
					newLineOS.Append(this.formatStringObject( tmpRow["notice_typ"],3) );
					newLineOS.Append(this.formatStringObject( tmpRow["stn_cls"],2) );
					newLineOS.Append(this.formatStringObject( tmpRow["stn_type"],2) );
					newLineOS.Append(this.formatStringObject( tmpRow["assgn_id"],9) );
					newLineOS.Append(this.formatStringObject( tmpRow["fxm_geo_site_name"],30) );
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_lat_deg"],11) );
					newLineOS.Append(this.formatStringObject( tmpRow["fxm_geo_pt_lat_ns"],1) );
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_lat_min"],11) );
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_lat_sec"],11) );
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_long_deg"],11) );
					newLineOS.Append(this.formatStringObject( tmpRow["fxm_geo_pt_long_ew"],1) );
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_long_min"],11) );
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_long_sec"],11) );
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_site_alt"],11) );			
					// Six decimals in 20 characters, for example 98.5 becomes "98.500000" followed
					// by eleven spaces.
					newLineOS.Append(this.formatDoubleObject(tmpRow["freq_assgn"],20,6));
					newLineOS.Append(this.formatDoubleObject(tmpRow["bdwdth"],22,2) );
					newLineOS.Append(this.formatStringObject( tmpRow["bdwdth_cde"],4));
					newLineOS.Append(this.formatStringObject(tmpRow["emi_cls"], 5) );
					newLineOS.Append(this.formatIntObject(tmpRow["ant_key"],11) );
					newLineOS.Append(this.formatStringObject( tmpRow["pwr_eiv"],1) );
					newLineOS.Append(this.formatDoubleObject(tmpRow["gain_max"],20,2));
					newLineOS.Append(this.formatDoubleObject(tmpRow["pwr_dbw"],20,2) );
					newLineOS.Append(this.formatDoubleObject(tmpRow["hgt_agl"],22,2));
					newLineOS.Append(this.formatStringObject( tmpRow["polar"],2));
					newLineOS.Append(this.formatDoubleObject(tmpRow["azm_max_e"],20,2));
					// Convert.ToInt16 rounds to the nearest integer with ties to even, so 44.5
					// becomes 44 and 45.5 becomes 46; values outside the Int16 range throw
					// OverflowException.
					newLineOS.Append(this.formatDoubleToIntObject(tmpRow["azm_fr"],22));
					newLineOS.Append(this.formatDoubleToIntObject(tmpRow["azm_to"],22));
					newLineOS.Append(this.formatStringObject(tmpRow["ant_dir"],2));
					newLineOS.Append(this.formatDoubleObject(tmpRow["elev"], 22, 2));
					newLineOS.Append(this.formatDoubleObject(tmpRow["bmwdth"], 20, 2) );
					newLineOS.Append(this.formatStringObject( tmpRow["geo_type"],12) );
					newLineOS.Append(this.formatStringObject(tmpRow["fxm_geo_zone_id"],20));
					newLineOS.Append(this.formatDoubleObject(tmpRow["fxm_geo_radius"], 22, 2) );
					newLineOS.Append(this.formatIntObject(tmpRow["geo_key"],11) );
					newLineOS.Append(this.formatIntObject(tmpRow["geo_pt"],11) );
					newLineOS.Append(this.formatStringObject( tmpRow["fxm_geo_1_ctry"],3) );
					newLineOS.Append(this.formatStringObject(tmpRow["fxm_geo_1_site_name"],30));
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_1_lat_deg"],11) );
					newLineOS.Append(this.formatStringObject(tmpRow["fxm_geo_pt_1_lat_ns"],1));
					newLineOS.Append(this.formatIntObject( tmpRow["fxm_geo_pt_1_lat_min"],11));
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_1_lat_sec"],11));					
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_1_long_deg"],11));
					newLineOS.Append(this.formatStringObject(tmpRow["fxm_geo_pt_1_long_ew"],1));
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_1_long_min"],11));
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_1_long_sec"],11));
					newLineOS.Append(this.formatIntObject(tmpRow["fxm_geo_pt_1_site_alt"],11));					
					newLineOS.Append(this.formatStringObject(tmpRow["fxm_geo_1_zone_id"],20));
					newLineOS.Append(this.formatDoubleObject(tmpRow["fxm_geo_1_radius"], 22, 2));
					// Dates use the current culture's short date pattern, so the day and month
					// order depends on the machine running the export.
					newLineOS.Append(this.formatDateObject(tmpRow["d_recog"],20));
					newLineOS.Append(this.formatDateObject(tmpRow["d_inuse"], 20) );

					// The line ends with a 6-character pair of system types. If a terrakey has
					// more than two system types, only the first two are written here.
					ArrayList systemsList = (ArrayList)ht_sys[terrakey];
					// The count can be lower than the number of database rows, because codes
					// missing from serviceTypeHash are dropped by orderServiceType; it can even be
					// zero.
					int systemsInArray = systemsList.Count;
					String sys = "";
					if(systemsInArray == 1){
						sys = (String)systemsList[0];
						newLineOS.Append(this.formatStringObject(sys, 3) );
						// Three spaces stand in for the absent second system type so that pwr_ant
						// stays in the same column.
						newLineOS.Append("   ");						
					} else if(systemsInArray >= 2){
						sys = (String)systemsList[0];
                        newLineOS.Append(this.formatStringObject(sys, 3));
						sys = (String)systemsList[1];
                        newLineOS.Append(this.formatStringObject(sys, 3));
					} else {
						// Reached when none of the key's codes were found in serviceTypeHash.
						newLineOS.Append("      ");
					}
					newLineOS.Append(this.formatDoubleObject(tmpRow["pwr_ant"], 20, 2) );
					// Write(object) writes the builder's ToString text, and each record ends with
					// Environment.NewLine.
					outFileOS.Write(newLineOS);
					outFileOS.Write(Environment.NewLine);
				}
			}
			// Close flushes the buffered text to disk.
			outFileOS.Close();
		}

		/// <summary>
		/// Each entry is keyed on a code as it appears in fxm_system_type after trailing whitespace
		/// is trimmed; orderServiceType later reads with_respect_to and system_type_for_calc from
		/// the stored object. Hashtable.Add throws ArgumentException on a repeated key, so each
		/// code can be listed only once.
		/// </summary>
		private void buildServiceTypeHash(){
			this.serviceTypeHash = new Hashtable();
			this.serviceTypeHash.Add("AA", new ServiceTypeMap("AA","AA","R"));
			this.serviceTypeHash.Add("AA2", new ServiceTypeMap("AA2","AA2","T"));
			this.serviceTypeHash.Add("AA8", new ServiceTypeMap("AA8","AA8","T"));
			this.serviceTypeHash.Add("AB", new ServiceTypeMap("AB","AB","T"));
			this.serviceTypeHash.Add("AL", new ServiceTypeMap("AL","AL","R"));
			this.serviceTypeHash.Add("BA", new ServiceTypeMap("BA","BA","T"));
			this.serviceTypeHash.Add("BC", new ServiceTypeMap("BC","BC","T"));
			this.serviceTypeHash.Add("BD", new ServiceTypeMap("BD","BD","T"));
			this.serviceTypeHash.Add("CA", new ServiceTypeMap("CA","CA","R"));
			this.serviceTypeHash.Add("DA", new ServiceTypeMap("DA","DA","R"));
			this.serviceTypeHash.Add("DB", new ServiceTypeMap("DB","DB","R"));
			this.serviceTypeHash.Add("FF", new ServiceTypeMap("FF","FF","T"));
			this.serviceTypeHash.Add("FH", new ServiceTypeMap("FH","FH","T"));
			this.serviceTypeHash.Add("FK", new ServiceTypeMap("FK","FK","T"));
			this.serviceTypeHash.Add("FK7", new ServiceTypeMap("FK7","FK7","T"));
			this.serviceTypeHash.Add("FK8", new ServiceTypeMap("FK8","FK8","T"));
			this.serviceTypeHash.Add("IA", new ServiceTypeMap("IA","IA","R"));
			this.serviceTypeHash.Add("M1", new ServiceTypeMap("M1","M1","R"));
			this.serviceTypeHash.Add("M2", new ServiceTypeMap("M2","M2","R"));
			this.serviceTypeHash.Add("MA", new ServiceTypeMap("MA","MA","R"));
			this.serviceTypeHash.Add("ME", new ServiceTypeMap("ME","ME","R"));
			this.serviceTypeHash.Add("MF", new ServiceTypeMap("MF","MF","R"));
			this.serviceTypeHash.Add("MG", new ServiceTypeMap("MG","MG","R"));
			this.serviceTypeHash.Add("MI", new ServiceTypeMap("MI","MI","R"));
			this.serviceTypeHash.Add("MJ", new ServiceTypeMap("MJ","MJ","R"));
			this.serviceTypeHash.Add("MK", new ServiceTypeMap("MK","MK","R"));
			this.serviceTypeHash.Add("ML", new ServiceTypeMap("ML","ML","R"));
			this.serviceTypeHash.Add("MQ", new ServiceTypeMap("MQ","MQ","R"));
			this.serviceTypeHash.Add("MT", new ServiceTypeMap("MT","MT","R"));
			this.serviceTypeHash.Add("MU", new ServiceTypeMap("MU","MU","R"));
			this.serviceTypeHash.Add("NA", new ServiceTypeMap("NA","NA","T"));
			this.serviceTypeHash.Add("NB", new ServiceTypeMap("NB","NB","T"));
			this.serviceTypeHash.Add("NB7", new ServiceTypeMap("NB7","NB","T"));
			this.serviceTypeHash.Add("NB8", new ServiceTypeMap("NB8","NB8","T"));
			this.serviceTypeHash.Add("NR7", new ServiceTypeMap("NR7","NR","T"));
			this.serviceTypeHash.Add("NR8", new ServiceTypeMap("NR8","NR","T"));
			this.serviceTypeHash.Add("NS7", new ServiceTypeMap("NS7","NS","T"));
			this.serviceTypeHash.Add("NS8", new ServiceTypeMap("NS8","NS","T"));
			this.serviceTypeHash.Add("NT7", new ServiceTypeMap("NT7","NT","T"));
			this.serviceTypeHash.Add("NT8", new ServiceTypeMap("NT8","NT","T"));
			this.serviceTypeHash.Add("NV", new ServiceTypeMap("NV","NV","T"));
			this.serviceTypeHash.Add("NX", new ServiceTypeMap("NX","NX","T"));
			this.serviceTypeHash.Add("NY", new ServiceTypeMap("NY","NY","T"));
			this.serviceTypeHash.Add("NZ", new ServiceTypeMap("NZ","NZ","T"));
			this.serviceTypeHash.Add("R1", new ServiceTypeMap("R1","R1","R"));
			this.serviceTypeHash.Add("R3", new ServiceTypeMap("R3","R3","R"));
			this.serviceTypeHash.Add("R4", new ServiceTypeMap("R4","R4","R"));
			this.serviceTypeHash.Add("RA", new ServiceTypeMap("RA","RA","R"));
			this.serviceTypeHash.Add("XA", new ServiceTypeMap("XA","XA","R"));
			this.serviceTypeHash.Add("XA8", new ServiceTypeMap("XA8","XA8","T"));
			this.serviceTypeHash.Add("XB", new ServiceTypeMap("XB","XB","R"));
			this.serviceTypeHash.Add("XB8", new ServiceTypeMap("XB8","XB8","T"));
			this.serviceTypeHash.Add("XE", new ServiceTypeMap("XE","XE","R"));
			this.serviceTypeHash.Add("XG", new ServiceTypeMap("XG","XG","T"));
			this.serviceTypeHash.Add("XM", new ServiceTypeMap("XM","XM","R"));
			this.serviceTypeHash.Add("YA", new ServiceTypeMap("YA","YA","R"));
			this.serviceTypeHash.Add("YB", new ServiceTypeMap("YB","YB","R"));
			this.serviceTypeHash.Add("YC", new ServiceTypeMap("YC","YC","R"));
			this.serviceTypeHash.Add("YD", new ServiceTypeMap("YD","YD","R"));
			this.serviceTypeHash.Add("YE", new ServiceTypeMap("YE","YE","R"));
			this.serviceTypeHash.Add("YF", new ServiceTypeMap("YF","YF","R"));
			this.serviceTypeHash.Add("YG", new ServiceTypeMap("YG","YG","R"));
			this.serviceTypeHash.Add("YH", new ServiceTypeMap("YH","YH","R"));
			this.serviceTypeHash.Add("YT", new ServiceTypeMap("YT","YT","R"));
			this.serviceTypeHash.Add("YW", new ServiceTypeMap("YW","YW","R"));
			this.serviceTypeHash.Add("YY", new ServiceTypeMap("YY","YY","R"));
			this.serviceTypeHash.Add("YZ", new ServiceTypeMap("YZ","YZ","R"));
			

		}
		
		/// <summary>
		/// datatable dt1 contains terrakey and system_type
		/// </summary>
		/// <param name="dt1"></param>
		/// <returns></returns>
		private Hashtable prepareServiceTypeHashMap(DataTable dt1)
		{
			// Rebuilt on every call, so each call starts from the same fixed table.
			this.buildServiceTypeHash();
			Hashtable returnedHashtable = new Hashtable();
			int rowNum = dt1.Rows.Count;
			
			// Row 0 seeds the first group before the loop starts, so dt1 must hold at least one
			// row.
			int terrakey = (int)dt1.Rows[0]["terrakey"];
			// TrimEnd with an empty array trims trailing whitespace, so a padded "AA " finds key
			// "AA". An unknown code yields null, which is still added and later skipped by
			// orderServiceType.
			String sys_type = ((String)dt1.Rows[0]["system_type"]).TrimEnd(new char[0]);
			ServiceTypeMap stm = (ServiceTypeMap)serviceTypeHash[sys_type];
			ArrayList arraylist = new ArrayList();
			arraylist.Add(stm);
			int tmpTerrakey = 0;
			// Collects rows while the terrakey is unchanged. For example, rows (5,AA), (5,AB),
			// (7,YA) give key 5 a two-entry list inside the loop, while key 7 is added after it.
			for(int i=1; i<rowNum; i++){
				tmpTerrakey = (int)dt1.Rows[i]["terrakey"];
				if(terrakey == tmpTerrakey){
					sys_type = ((String)dt1.Rows[i]["system_type"]).TrimEnd(new char[0]);
					stm = (ServiceTypeMap)serviceTypeHash[sys_type];
					arraylist.Add(stm);
					
				} else {
				    //place first the systems with respect to TV (T on with_respect_to);
                    returnedHashtable.Add(terrakey, orderServiceType(arraylist));
					// The current row opens the next group. A terrakey that came back after a
					// different one would reach Add a second time and throw.
					terrakey = tmpTerrakey;
					arraylist = new ArrayList();
					sys_type = ((String)dt1.Rows[i]["system_type"]).TrimEnd(new char[0]);
					stm = (ServiceTypeMap)serviceTypeHash[sys_type];
					arraylist.Add(stm);
				}	
			}
			// The final group is stored only here, since the loop adds a group only when the key
			// changes.
			returnedHashtable.Add(terrakey, orderServiceType(arraylist));
			return returnedHashtable;
		}

		/// <summary>
		/// Returns the system_type_for_calc strings with every with_respect_to "T" entry inserted
		/// at index 0, so those entries come first in reverse order. For example, AA(R), AB(T),
		/// BA(T) becomes BA, AB, AA.
		/// </summary>
		private ArrayList orderServiceType(ArrayList al)
		{
			ArrayList backAl = new ArrayList();
			int listSize = al.Count;
			for(int i=0; i<listSize; i++){
				// Null entries come from codes missing from serviceTypeHash; skipping them is why
				// the returned list can be shorter than the input.
				if(al[i] == null) continue;
				String wrrRespTo = ((ServiceTypeMap)al[i]).with_respect_to;
				if(wrrRespTo == "T"){
					backAl.Insert(0,((ServiceTypeMap)al[i]).system_type_for_calc);
				} else {
					backAl.Add(((ServiceTypeMap)al[i]).system_type_for_calc);
				}
			}
			return backAl;
		}

		/// <summary>
        /// This method prepare the data into external files (tReq_xxx) for FF software analysis.
		/// </summary>
		public void ExportPlanningExerciseFileDigital(List<int> tksOnTop, List<int> tksAtBottom)
		{
			// The filter is built from tksOnTop only, so it decides which terrakeys appear in the
			// coord-status file.
			String digitalFilter = brivodex.br.ge06.util.prepareFilterInts(tksOnTop);
			String filter = " WHERE fmtv_terra.terrakey IN " + digitalFilter;
			//prepare tReq_data_rrc
			String filenameDig = "tReq_data_rrc.txt";
			// The first call truncates the data file and recreates tks_for_planning and
			// rrc_filtred. The second call appends to both, so the bottom list's lines follow the
			// top list's lines.
			prepareReqDataFileAndFiltredContourTable(tksOnTop, filenameDig, false);
			if(tksAtBottom.Count > 0)
			{
				// Each call throws ApplicationException if the number of lines it wrote differs
				// from the size of its list.
				prepareReqDataFileAndFiltredContourTable(tksAtBottom, filenameDig, true);
			}

			//prepare tReq_contourpts_rrc
			filenameDig = "tReq_contourpts_rrc.txt";
			// The contour-point, antenna-diagram and antenna-height files take their provider
			// queries without arguments and run only after both data calls.
			prepareReqContourptsFile(filenameDig);

			//prepare tReq_Coord_status_rrc
			filenameDig = "tReq_Coord_status_rrc.txt";
			prepareReqCoordStatusFile(filenameDig,filter);
				

			//prepare tReq_ant_diag_rrc
			filenameDig = "tReq_ant_diag_rrc.txt";
			prepareReqAntDiagFile(filenameDig);


			//prepare tReq_ant_hgt_rrc
			filenameDig = "tReq_ant_hgt_rrc.txt";
			prepareReqAntHgtFile(filenameDig);
		}

		public void ExportPlanningExerciseFileOS()
		{
			//OS - tOS_rrc
			this.prepareOSFilesForAnalysis("");	
		}


		/// <summary>
		/// This method writes the data to ant_diag file.
		/// </summary>
		/// <param name="file">Full pathname of ant_diag file..</param>
		/// <param name="query"> The query that retrieves data from MS Access.</param>
		private void prepareAntDiagFile(String file, String query)
		{			
			// Each line is terrakey (11), azm (22, two decimals), polar (1) and attn (12, one
			// decimal), for 46 characters before the newline.
			StreamWriter outFile = new StreamWriter(Path.Combine(m_destDir, file), false, Encoding.Default);
			DataTable allRecords = m_dataRetriever.GetDataTable(query);
			int linesInserted = allRecords.Rows.Count;
			for (int i = 0; i < linesInserted; i++)
			{
				StringBuilder newLine = new StringBuilder();
				DataRow tmpRow = allRecords.Rows[i];

				newLine.Append(this.formatIntObject(tmpRow["terrakey"],11) );
				newLine.Append(this.formatDoubleObject(tmpRow["azm"],22,2));
				newLine.Append(this.formatStringObject(tmpRow["polar"],1));
				newLine.Append(this.formatDoubleObject(tmpRow["attn"],12,1) );

				outFile.Write(newLine);
				outFile.Write(Environment.NewLine);
			}	
			outFile.Close();
		}

		/// <summary>
        /// This method prepares tReq_ant_diag.txt, used by FF software in analysis.
		/// </summary>
		/// <param name="file"></param>
		private void prepareReqAntDiagFile(String file)
		{
			String query = myQueryProvider.retrieveReqAntDiagQuery();
			prepareAntDiagFile(file, query);
		}

		/// <summary>
		/// This method writes the data to ant_hgt file.
		/// </summary>
		/// <param name="file">Full pathname of ant_hgt file.</param>
		/// <param name="query">The query that retrieves data from MS Access.</param>
		private void prepareAntHgtFile(String file, String query)
		{
			// Each line is terrakey (11), azm (22, two decimals) and eff_hgt (11), for 44
			// characters before the newline.
			StreamWriter outFile = new StreamWriter(Path.Combine(m_destDir, file), false, Encoding.Default);
			DataTable allRecords = m_dataRetriever.GetDataTable(query);
			int linesInserted = allRecords.Rows.Count;
			for (int i = 0; i < linesInserted; i++)
			{
				StringBuilder newLine = new StringBuilder();
				DataRow tmpRow = allRecords.Rows[i];	
				
				newLine.Append(this.formatIntObject(tmpRow["terrakey"],11));
				newLine.Append(this.formatDoubleObject(tmpRow["azm"],22,2));
				newLine.Append(this.formatIntObject(tmpRow["eff_hgt"],11));

				outFile.Write(newLine);
				outFile.Write(Environment.NewLine);
			}	
			outFile.Close();
		}

		/// <summary>
        /// This method prepares tReq_ant_hgt.txt, used by FF software in analysis.
		/// </summary>
		/// <param name="file"></param>
		private void prepareReqAntHgtFile(String file)
		{
			String query = myQueryProvider.retrieveReqAntHgtQuery();
			prepareAntHgtFile(file, query);
		}

		/// <summary>
		/// This method writes the data to contourpts file.
		/// </summary>
		/// <param name="file">Full pathname of contourpts file.</param>
      
		private void prepareReqContourptsFile(String file)
		{
			// Each line holds ten fields totalling 90 characters. Longitude comes before latitude
			// here, the reverse of the tOS_rrc.txt layout.
			StreamWriter outFile = new StreamWriter(Path.Combine(m_destDir, file), false, Encoding.Default);
			String query = myQueryProvider.retrieveReqContourptsQuery();
			DataTable allRecords = m_dataRetriever.GetDataTable(query);
			int linesInserted = allRecords.Rows.Count;
			for (int i = 0; i < linesInserted; i++)
			{
				StringBuilder newLine = new StringBuilder();
				DataRow tmpRow = allRecords.Rows[i];	
				newLine.Append(this.formatIntObject(tmpRow["contourkey"],11));
				newLine.Append(this.formatIntObject(tmpRow["test_pt"],11));
				newLine.Append(this.formatIntObject(tmpRow["long_deg"],11));
				newLine.Append(this.formatStringObject(tmpRow["long_ew"],1));
				newLine.Append(this.formatIntObject(tmpRow["long_min"],11));
				newLine.Append(this.formatIntObject(tmpRow["long_sec"],11));
				newLine.Append(this.formatIntObject(tmpRow["lat_deg"],11));
				newLine.Append(this.formatStringObject(tmpRow["lat_ns"],1));
				newLine.Append(this.formatIntObject(tmpRow["lat_min"],11));
				newLine.Append(this.formatIntObject(tmpRow["lat_sec"],11));			
				outFile.Write(newLine);
				outFile.Write(Environment.NewLine);
			}
			outFile.Close();
		}

		/// <summary>
		/// This method writes the data to coord_status file.
		/// </summary>
		/// <param name="file">Full pathname of coord_status file.</param>
		/// <param name="filter">The filter that selects data to be exported.</param>
		private void prepareReqCoordStatusFile(String file, String filter)
		{
			StreamWriter outFile = new StreamWriter(Path.Combine(m_destDir, file), false, Encoding.Default);
			String query = myQueryProvider.retrieveReqCoordSelfQuery(filter);
			// The whole file is built in memory by prepareCoordStringBuilder and then written in
			// one call.
			outFile.Write(this.prepareCoordStringBuilder(query,"SELF"));

			outFile.Close();
		}

		/// <summary>
		/// Each line is terrakey (11) and adm (3), then a space and the unpadded category, so
		/// "SELF" gives 19 characters before the newline.
		/// </summary>
		private StringBuilder prepareCoordStringBuilder(String query, String category)
		{
			DataTable allRecords = m_dataRetriever.GetDataTable(query);
			int linesInserted = allRecords.Rows.Count;
			StringBuilder returnedStringBuilder = new StringBuilder();
			for (int i = 0; i < linesInserted; i++)
			{
				DataRow tmpRow = allRecords.Rows[i];				
				returnedStringBuilder.Append(this.formatIntObject(tmpRow["terrakey"],11));
				returnedStringBuilder.Append(this.formatStringObject(tmpRow["adm"],3));
				returnedStringBuilder.Append(" " + category);
				returnedStringBuilder.Append(Environment.NewLine);
			}
			return returnedStringBuilder;
		}

		private void prepareReqDataFileAndFiltredContourTable(List<int> tks, String file, bool append)
		{
			long terrakey;
			// Counts the lines actually written; it is compared with tks.Count after the try
			// block.
			int br = 0;
			try
			{
				// All of rrc_sub_area is loaded once and then scanned for each output row by
				// getContourKeysFromSubAreaDataTable.
				String sql_rrc_sub_area = "SELECT rrc_sub_area.allotkey, rrc_sub_area.contourkey FROM rrc_sub_area";
				DataTable rrcSubArea = m_dataRetriever.GetDataTable(sql_rrc_sub_area);

				// With append false an existing file is truncated; with append true the new lines
				// go after the existing ones.
				StreamWriter outFile = new StreamWriter(Path.Combine(m_destDir, file), append, Encoding.Default);
				String sql;
			 
				// Only the first call drops these two tables, so rows from a second call add to
				// what the first call stored.
				if(!append)
				{
					sql = "CREATE TABLE rrc_filtred (terrakey long, allotkey long, contourkey long ) ";
					DBUtil.deleteTable("rrc_filtred", m_connectionString, false);
					DBUtil.createTable(sql, m_connectionString, false);


					sql = "CREATE TABLE tks_for_planning (terrakey long) ";
					DBUtil.deleteTable("tks_for_planning", m_connectionString, false);
					DBUtil.createTable(sql, m_connectionString, false);
					
				}

				DataSet data_set = new DataSet("newDs");
				// tks_filtred is rebuilt on every call, so it holds only the current list when the
				// INSERT below runs.
				String sqlCreate = "CREATE TABLE tks_filtred (terrakey long) ";
				DBUtil.deleteTable("tks_filtred", m_connectionString, false);
				DBUtil.createTable(sqlCreate, m_connectionString, false);


				OleDbDataAdapter da = new OleDbDataAdapter();
				// "WHERE 0=1" returns no rows but gives the adapter the table's schema, so Fill
				// creates an empty DataTable with a terrakey column.
				da.SelectCommand =  new System.Data.OleDb.OleDbCommand("SELECT terrakey from tks_filtred WHERE 0=1", m_Connection);
				m_Connection.Open();
				da.Fill(data_set,"tks_filtred");
				DataTable data_Table = data_set.Tables["tks_filtred"];
				// Each list element becomes its own row, so a terrakey listed twice is stored
				// twice.
				foreach(int tkey in tks)
				{
					DataRow newRow = data_Table.NewRow();
					newRow["terrakey"] = tkey;
					data_Table.Rows.Add(newRow);
				}
				
				// The command builder generates the INSERT that Update uses to send the added
				// rows; Update needs it even though the variable is never read.
				OleDbCommandBuilder builder = new OleDbCommandBuilder(da);
				da.Update(data_set, "tks_filtred");
				m_Connection.Close();

				//-------------- tks_for_planning

				da = new OleDbDataAdapter();
				da.SelectCommand =  new System.Data.OleDb.OleDbCommand("SELECT terrakey from tks_for_planning WHERE 0=1", m_Connection);
				m_Connection.Open();
				// The same DataSet now also holds a second table, named tks_for_planning.
				da.Fill(data_set,"tks_for_planning");
				data_Table = data_set.Tables["tks_for_planning"];
				foreach(int tkey in tks)
				{
					DataRow newRow = data_Table.NewRow();
					newRow["terrakey"] = tkey;
					data_Table.Rows.Add(newRow);
				}
				
				builder = new OleDbCommandBuilder(da);
				da.Update(data_set, "tks_for_planning");
				m_Connection.Close();

				//------------

				sql = "INSERT INTO rrc_filtred (terrakey, allotkey, contourkey) " +
					"SELECT tks_filtred.terrakey, rrc_allotment.allotkey, rrc_sub_area.contourkey " +
					"FROM (tks_filtred LEFT JOIN rrc_allotment ON tks_filtred.terrakey = rrc_allotment.terrakey) "+
					"LEFT JOIN rrc_sub_area ON rrc_allotment.allotkey = rrc_sub_area.allotkey";

				// The LEFT JOINs keep every terrakey in tks_filtred, even one without an
				// allotment, whose allotkey and contourkey are then null; an allotment with
				// several sub-areas gives one row per contour.
				DBUtil.createTable(sql, m_connectionString, false);
				
				
				String query = myQueryProvider.retrieveReqDataQuery();
				// Every row of this result is written and counted in br, so the check after the
				// try fails unless the query returns exactly tks.Count rows.
				DataTable allRecords = m_dataRetriever.GetDataTable(query);
				int linesInserted = allRecords.Rows.Count;
				for (int i = 0; i < linesInserted; i++)
				{
					StringBuilder newLine = new StringBuilder();
					DataRow tmpRow = allRecords.Rows[i];
					terrakey = (int)tmpRow["terrakey"];						
					ArrayList contourkeys = new ArrayList();
					//Getting the subareas associated with this allotment
					if(!GenericDataUtils.IsNull(tmpRow["allotkey"])){						
						long allotkey = (int)tmpRow["allotkey"];
						contourkeys = getContourKeysFromSubAreaDataTable(rrcSubArea, allotkey);
					}
					newLine.Append(this.formatIntObject(tmpRow["terrakey"],11));
					newLine.Append(this.formatStringObject(tmpRow["intent"],8));
					newLine.Append(this.formatStringObject(tmpRow["fragment"],8));
					newLine.Append(this.formatStringObject(tmpRow["assgn_id"],9));
					newLine.Append(this.formatStringObject(tmpRow["adm_ref_id"],20));
					
					// The value is padded to 3 characters and a leading G becomes D, so "GT1"
					// turns into "DT1". The replaced value also decides below whether freq_block
					// or channel is written.
					String noticeType = formatStringObject(tmpRow["notice_typ"], 3);
					if (noticeType.StartsWith("G")) {
						noticeType = "D" + noticeType.Substring(1);
					}
					newLine.Append(noticeType );
					
					newLine.Append(this.formatStringObject(tmpRow["adm"],3));
					newLine.Append(this.formatStringObject(tmpRow["ctry"],3));
					// Uses the current culture's short date pattern in 12 characters.
					newLine.Append(this.formatDateObject(tmpRow["d_adm_ntc"],12));					
					newLine.Append(this.formatStringObject(tmpRow["stn_cls"],2));					
					newLine.Append(this.formatDoubleObject(tmpRow["hgt_agl"],22,2));
					newLine.Append(this.formatIntObject(tmpRow["eff_hgtmax"],11));					
					newLine.Append(this.formatDoubleObject(tmpRow["erp_h_dbw"],12,1));
					newLine.Append(this.formatDoubleObject(tmpRow["erp_v_dbw"],12,1));					
					newLine.Append(this.formatStringObject(tmpRow["polar"],2));
					newLine.Append(this.formatStringObject(tmpRow["ant_dir"],2));					
					newLine.Append(this.formatStringObject(tmpRow["site_name"],30));					
					newLine.Append(this.formatIntObject(tmpRow["long_deg"],11));
					newLine.Append(this.formatStringObject(tmpRow["long_ew"],1));
					newLine.Append(this.formatIntObject(tmpRow["long_min"],11));
					newLine.Append(this.formatIntObject(tmpRow["long_sec"],11));					
					newLine.Append(this.formatIntObject(tmpRow["lat_deg"],11));
					newLine.Append(this.formatStringObject(tmpRow["lat_ns"],1));
					newLine.Append(this.formatIntObject(tmpRow["lat_min"],11));
					newLine.Append(this.formatIntObject(tmpRow["lat_sec"],11));		
					newLine.Append(this.formatIntObject(tmpRow["site_alt"],11));		
					newLine.Append(this.formatDateObject(tmpRow["d_updated"],12));
					newLine.Append(this.formatStringObject(tmpRow["src_update"],20));
					newLine.Append(this.formatStringObject(tmpRow["sys_var"],2));
					//ref_plan_cfg - PATROCINADA
					bool isPatrocinada = !GenericDataUtils.IsNullOrZeroLengthOrSpacesString(tmpRow["ref_plan_cfg"]);
					String ref_plan_cfg = isPatrocinada ? "" : "8K" ;
					newLine.Append(this.formatStringObject(ref_plan_cfg, 2));
					//spare3
					String spare3 = isPatrocinada ? "" : "32" ;
					newLine.Append(this.formatStringObject(spare3, 2));
					// A blank rx_mode becomes one space; otherwise GetOldRxMode's result is
					// appended unpadded, so its length shifts every later column.
					if(GenericDataUtils.IsNullOrZeroLengthOrSpacesString(tmpRow["rx_mode"])) {
						newLine.Append(" ");
					} else {
						newLine.Append(ReqUtil.GetOldRxMode((String)tmpRow["rx_mode"]));
					}
					newLine.Append(this.formatStringObject(tmpRow["ref_plan_cfg"],4));					
					newLine.Append(this.formatStringObject(tmpRow["typ_ref_netwk"],3));
					//sfn_id and cell_nb
					bool hasSfn_id = !GenericDataUtils.IsNullOrZeroLengthOrSpacesString(tmpRow["sfn_id"]);
					newLine.Append(this.formatStringObject(tmpRow["sfn_id"],30));
					// Boxed as int so that the (int) cast in formatIntObject succeeds. The value
					// is 0 when sfn_id is present, and null (eleven spaces) when it is not.
					Object cell_nb = hasSfn_id ? (Object)0 : null;
					newLine.Append(this.formatIntObject(cell_nb,11));
					
					newLine.Append(this.formatStringObject(tmpRow["adm_allot_id"],20));
					newLine.Append(this.formatStringObject(tmpRow["spect_mask"],1));

					// Notice types starting with DS, counted after the G-to-D change, write
					// freq_block; all others write channel.
					if(noticeType.StartsWith("DS"))
						newLine.Append(this.formatStringFreqOrBlockObject(tmpRow["freq_block"],60));
					else
						newLine.Append(this.formatStringFreqOrBlockObject(tmpRow["channel"],60));

					newLine.Append(this.formatDoubleObject(tmpRow["conv_freq_assgn"],22,2));
					newLine.Append(this.formatIntObject(tmpRow["conv_long_deg"],11));
					newLine.Append(this.formatStringObject(tmpRow["conv_long_ew"],1));
					newLine.Append(this.formatIntObject(tmpRow["conv_long_min"],11));
					newLine.Append(this.formatIntObject(tmpRow["conv_long_sec"],11));					
					newLine.Append(this.formatIntObject(tmpRow["conv_lat_deg"],11));
					newLine.Append(this.formatStringObject(tmpRow["conv_lat_ns"],1));
					newLine.Append(this.formatIntObject(tmpRow["conv_lat_min"],11));
					newLine.Append(this.formatIntObject(tmpRow["conv_lat_sec"],11));					
					newLine.Append(this.formatStringObject(tmpRow["email_addr"],50));
					newLine.Append(this.formatIntObject(tmpRow["allotkey"],11));
					newLine.Append(this.formatStringObject(tmpRow["allot_name"],30));
					newLine.Append(this.formatStringObject(tmpRow["geo_area"],3));					
					newLine.Append(this.formatIntObject(tmpRow["nb_sub_areas"],11));
					// Adds nine 11-character slots; a list with more than nine keys makes the line
					// longer, because the padding loop then runs zero times.
					String contourkeyString = this.retrieveContourkeyString(contourkeys);
					newLine.Append(contourkeyString);

					outFile.Write(newLine);
					outFile.Write(Environment.NewLine);
					// Incremented only after a line is fully written.
					br++;
				}
				outFile.Close();

			}
			catch(OleDbException)
			{
			}
			catch(Exception)
			{
			}
			finally
			{
				// Closes the shared connection if an exception left it open between Open and
				// Close.
				if(m_Connection != null)
					if(m_Connection.State != ConnectionState.Closed)
						m_Connection.Close();
			}
			// An exception inside the try ends the loop early, so br falls short and this check
			// throws instead.
			if(br != tks.Count)
				throw new ApplicationException("mismatch in number of exported lines");

		}

		/// <summary>
		/// Linear scan of every sub-area row for each call; an allotkey below zero returns an empty
		/// list.
		/// </summary>
		private ArrayList getContourKeysFromSubAreaDataTable(DataTable m_dt1, long _allotkey)
		{
			ArrayList contourkeys = new ArrayList();
			if(_allotkey > -1)
			{
				for(int i=0;i<m_dt1.Rows.Count; i++)
				{
					DataRow dr = m_dt1.Rows[i];
					// The int from the row is widened to long for the comparison with _allotkey.
					int allotkey = (int)dr["allotkey"];
					int contourkey = (int)dr["contourkey"];
					if(allotkey == _allotkey)
					{
						contourkeys.Add(contourkey);
					}
				}
			}
			return contourkeys;
		}

		/// <summary>
		/// For example, keys 101 and 202 give "101" and "202", each padded to 11, followed by seven
		/// blank slots, for 99 characters in all.
		/// </summary>
		private String retrieveContourkeyString(ArrayList m_contourkeys)
		{
			StringBuilder returnedString = new StringBuilder();
			int listSize = m_contourkeys.Count;
			for(int i=0;i<listSize;i++)
			{
				returnedString.Append(this.formatString(m_contourkeys[i].ToString(),11));
			}
			for(int i=0;i<(9-listSize);i++)
			{
				returnedString.Append(this.elevenSpaces);
			}
			return returnedString.ToString();
		}

		/// <summary>
		/// Left-aligns the value and pads it with spaces to exactly the given length; "AB" with
		/// length 3 becomes "AB ".
		/// </summary>
		private String formatString(String field, int length)
		{
			int size = field.Length;
			if(size > length)
			{
				// A value longer than its width throws, which aborts the whole line and the method
				// writing it.
				throw new System.ArgumentException();
			}
			else
			{
				while(field.Length != length)
				{
					field = field + " ";
				}
			}
			return field;
		}

		private String formatDateObject(Object field, int length)
		{
			String tmpString;
			// The field must be a boxed DateTime, and the text follows the current culture's short
			// date pattern.
			tmpString = (brivodex.br.ge06.data.GenericDataUtils.IsNull(field))?"":((System.DateTime)field).ToShortDateString();
			return formatString( tmpString, length);
		}

		private String formatStringObject(Object field, int length)
		{
			// A non-string value throws InvalidCastException.
			String tmpString = (brivodex.br.ge06.data.GenericDataUtils.IsNull(field))?"":(String)field;
			return formatString( tmpString, length);
		}

		/// <summary>
		/// Same as formatStringObject, except that leading whitespace is removed before padding.
		/// </summary>
		private String formatStringTVChanObject(Object field, int length)
		{
			String tmpString = (brivodex.br.ge06.data.GenericDataUtils.IsNull(field))?"":(String)field;
			tmpString = tmpString.TrimStart();
			return formatString( tmpString, length);
		}

		/// <summary>
		/// Upper-cases the value and replaces any value containing UHF with "UHF", or else any
		/// containing VHF with "VHF"; for example, "uhf 21" becomes "UHF". UHF is checked first.
		/// </summary>
		private String formatStringFreqOrBlockObject(Object field, int length)
		{
			String tmpString = (brivodex.br.ge06.data.GenericDataUtils.IsNull(field))?"":(String)field;
			tmpString = tmpString.ToUpper();
			if(tmpString.IndexOf("UHF")>-1)
				tmpString = "UHF";
			else
				if(tmpString.IndexOf("VHF")>-1)
					tmpString = "VHF";
			return formatString( tmpString, length);
		}

		private String formatIntObject(Object field, int length)
		{
			// The unboxing cast requires a boxed Int32; a short or long value throws
			// InvalidCastException.
			String tmpString = (brivodex.br.ge06.data.GenericDataUtils.IsNull(field))?"":((int)field).ToString();
			return formatString( tmpString, length);
		}

		private String formatDoubleToIntObject(Object field, int length)
		{
			// The field must be a boxed double; the rounding follows Convert.ToInt16, as traced in
			// the azm_fr note above.
			String tmpString = (brivodex.br.ge06.data.GenericDataUtils.IsNull(field))?"":Convert.ToInt16((double)field).ToString();
			return formatString( tmpString, length);
		}
		

		/// <summary>
		/// Formats with signDigit fixed decimals and at least one integer digit. For example,
		/// signDigit 2 gives the pattern "#0.00", so 0.5 becomes "0.50" and -3.456 becomes "-3.46".
		/// The decimal separator is always a point, whatever the current culture.
		/// </summary>
		private String formatDoubleObject(Object field, int length, int signDigit)
		{
			String format = "#0.";
			for(int i=0; i<signDigit; i++)
				format += "0";

			// The field must be a boxed double. For example, -3.456 with width 22 gives "-3.46"
			// followed by 17 spaces.
			String tmpString = (brivodex.br.ge06.data.GenericDataUtils.IsNull(field))?"":((double)(field)).ToString(format, System.Globalization.CultureInfo.InvariantCulture);
			return formatString( tmpString, length);
		}
	}
}
