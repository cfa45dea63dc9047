/*
 * Fills the lookup tables inherited from AdmGeoBase with fixed one- and three-letter codes, all
 * inside the constructor. Two plain arrays, ALL_GEO and ALL_ADM_ANALOG_OS, list codes in
 * alphabetical order, while admIdxs and geoIdxs map each code to a 1-based integer index. Each
 * dictionary is then turned into a reverse array (ADMS, GEOS) where the index selects the code,
 * plus a list (ADMS_LIST, GEOS_LIST) of the same codes. A dictionary must be fully filled before
 * its reverse array is sized from its Count, so each fill-then-invert pair runs in that order.
 */
using System.Collections;
using Ingres.Client;

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Summary description for AdmGeo.
	/// </summary>
	public class AdmGeo: AdmGeoBase
	{
		/// <summary>
		/// Each new instance assigns fresh arrays and lists to six fields and adds entries to
		/// admIdxs and geoIdxs, so two instances hold equal content in separate arrays; nothing is
		/// read from outside the literals below.
		/// </summary>
		public AdmGeo()			
		{
			// ALL_GEO is the wider alphabetical set: besides the codes it shares with
			// ALL_ADM_ANALOG_OS it also holds AOE, ASC, AZR, CNR, FRO, MDR, MYT, REU, SEY, SHN,
			// TRC, XGZ and XWB, and it lacks PSE. Codes are kept in alphabetical order within each
			// letter group.
			ALL_GEO = new string[]{
									  "AFS",
					
									  "AGL",
									  "ALB",
									  "ALG",
									  "AND",
									  "AOE",
									  "ARM",
									  "ARS",
									  "ASC",
									  "AUT",
									  "AZE",
									  "AZR",

									  "BDI",
									  "BEL",
									  "BEN",
									  "BFA",
									  "BHR",
									  "BIH",
									  "BLR",
									  "BOT",
									  "BUL",

									  "CAF",
									  "CME",
									  "CNR",
									  "COD",
									  "COG",
									  "COM",
									  "CPV",
									  "CTI",
									  "CVA",
									  "CYP",
									  "CZE",

									  "D",
									  "DJI",
									  "DNK",

									  "E",
									  "EGY",
									  "ERI",
									  "EST",
									  "ETH",

									  "F",
									  "FIN",
									  "FRO",

									  "G",
									  "GAB",
									  "GEO",
									  "GHA",
									  "GIB",
									  "GMB",
									  "GNB",
									  "GNE",
									  "GRC",
									  "GUI",

									  "HNG",
									  "HOL",
									  "HRV",

									  "I",
									  "IRL",
									  "IRN",
									  "IRQ",
									  "ISL",
									  "ISR",

									  "JOR",

									  "KAZ",
									  "KEN",
									  "KGZ",
									  "KWT",

									  "LBN",
									  "LBR",
									  "LBY",
									  "LIE",
									  "LSO",
									  "LTU",
									  "LUX",
									  "LVA",

									  "MAU",
									  "MCO",
									  "MDA",
									  "MDG",
									  "MDR",
									  "MKD",
									  "MLI",
									  "MLT",
									  "MNE",
									  "MOZ",
									  "MRC",
									  "MTN",
									  "MWI",
									  "MYT",

									  "NGR",
									  "NIG",
									  "NMB",
									  "NOR",

									  "OMA",

									  "POL",
									  "POR",

									  "QAT",

									  "REU",
									  "ROU",
									  "RRW",
									  "RUS",

									  "S",
									  "SDN",
									  "SEN",
									  "SEY",
									  "SHN",
									  "SMR",
									  "SOM",
									  "SRB",
									  "SRL",
									  "STP",
									  "SUI",
									  "SVK",
									  "SVN",
									  "SWZ",
									  "SYR",
									  
									  "TCD",
									  "TGO",
									  "TJK",
									  "TKM",
									  "TRC",
									  "TUN",
									  "TUR",
									  "TZA",
									  
									  "UAE",
									  "UGA",
									  "UKR",
									  "UZB",

									  "XGZ",
									  "XWB",

									  "YEM",

									  "ZMB",
									  "ZWE"
								  };


			// Differs from ALL_GEO only by the codes noted there, with PSE placed between POR and
			// QAT. Nothing in this constructor checks these arrays against the index tables, so
			// each list has to be edited on its own.
			ALL_ADM_ANALOG_OS = new string[]{
												"AFS",
					
												"AGL",
												"ALB",
												"ALG",
												"AND",
												"ARM",
												"ARS",
												"AUT",
												"AZE",

												"BDI",
												"BEL",
												"BEN",
												"BFA",
												"BHR",
												"BIH",
												"BLR",
												"BOT",
												"BUL",

												"CAF",
												"CME",
												"COD",
												"COG",
												"COM",
												"CPV",
												"CTI",
												"CVA",
												"CYP",
												"CZE",

												"D",
												"DJI",
												"DNK",

												"E",
												"EGY",
												"ERI",
												"EST",
												"ETH",

												"F",
												"FIN",

												"G",
												"GAB",
												"GEO",
												"GHA",
												"GIB",
												"GMB",
												"GNB",
												"GNE",
												"GRC",
												"GUI",

												"HNG",
												"HOL",
												"HRV",

												"I",
												"IRL",
												"IRN",
												"IRQ",
												"ISL",
												"ISR",

												"JOR",

												"KAZ",
												"KEN",
												"KGZ",
												"KWT",

												"LBN",
												"LBR",
												"LBY",
												"LIE",
												"LSO",
												"LTU",
												"LUX",
												"LVA",

												"MAU",
												"MCO",
												"MDA",
												"MDG",
												"MKD",
												"MLI",
												"MLT",
												"MNE",
												"MOZ",
												"MRC",
												"MTN",
												"MWI",

												"NGR",
												"NIG",
												"NMB",
												"NOR",

												"OMA",

												"POL",
												"POR",

												"PSE",
												"QAT",

												"ROU",
												"RRW",
												"RUS",

												"S",
												"SDN",
												"SEN",
												"SMR",
												"SOM",
												"SRB",
												"SRL",
												"STP",
												"SUI",
												"SVK",
												"SVN",
												"SWZ",
												"SYR",
										
												"TCD",
												"TGO",
												"TJK",
												"TKM",
												"TUN",
												"TUR",
												"TZA",
										
												"UAE",
												"UGA",
												"UKR",
												"UZB",

												"YEM",

												"ZMB",
												"ZWE"
											};

			// admIdxs maps a code to a position that starts at 1 and rises by one, with no gaps,
			// up to 123; the order is not alphabetical, so a code's number can only be found here.
			// Values must stay contiguous from 1 because the loop below writes ADMS[(int)e.Value]
			// into an array sized Count+1: skipping a number leaves a null slot and pushes the
			// highest index out of range. Keys must be unique, since IDictionary.Add rejects a key
			// already present.
			admIdxs.Add("MLT",1);
            admIdxs.Add("GEO",2);
            admIdxs.Add("MLI",3);
            admIdxs.Add("KWT",4);
            admIdxs.Add("BUL",5);
            admIdxs.Add("LIE",6);
            admIdxs.Add("SRL",7);
            admIdxs.Add("TGO",8);
            admIdxs.Add("GHA",9);
            admIdxs.Add("COM",10);
            admIdxs.Add("NMB",11);
            admIdxs.Add("TUR",12);
            admIdxs.Add("BDI",13);
            admIdxs.Add("CVA",14);
            admIdxs.Add("LBN",15);
            admIdxs.Add("MCO",16);
            admIdxs.Add("NOR",17);
            admIdxs.Add("TUN",18);
            admIdxs.Add("LTU",19);
            admIdxs.Add("KGZ",20);
            admIdxs.Add("ALG",21);
            admIdxs.Add("LBY",22);
            admIdxs.Add("ETH",23);
            admIdxs.Add("ALB",24);
            admIdxs.Add("MKD",25);
            admIdxs.Add("SRB",26);
            admIdxs.Add("DNK",27);
            admIdxs.Add("SEN",28);
            admIdxs.Add("BEL",29);
            admIdxs.Add("EST",30);
            admIdxs.Add("BEN",31);
            admIdxs.Add("CTI",32);
            admIdxs.Add("LVA",33);
            admIdxs.Add("LUX",34);
            admIdxs.Add("CME",35);
            admIdxs.Add("QAT",36);
            admIdxs.Add("GNB",37);
            admIdxs.Add("GNE",38);
            admIdxs.Add("S",39);
            admIdxs.Add("YEM",40);
            admIdxs.Add("ROU",41);
            admIdxs.Add("CAF",42);
            admIdxs.Add("IRL",43);
            admIdxs.Add("DJI",44);
            admIdxs.Add("IRN",45);
            admIdxs.Add("IRQ",46);
            admIdxs.Add("AND",47);
            admIdxs.Add("HNG",48);
            admIdxs.Add("D",49);
            admIdxs.Add("BHR",50);
            admIdxs.Add("UAE",51);
            admIdxs.Add("CZE",52);
            admIdxs.Add("MWI",53);
            admIdxs.Add("KEN",54);
            admIdxs.Add("AFS",55);
            admIdxs.Add("SYR",56);
            admIdxs.Add("TJK",57);
            admIdxs.Add("COG",58);
            admIdxs.Add("COD",59);
            admIdxs.Add("HOL",60);
            admIdxs.Add("AUT",61);
            admIdxs.Add("RUS",62);
            admIdxs.Add("CYP",63);
            admIdxs.Add("MOZ",64);
            admIdxs.Add("SVN",65);
            admIdxs.Add("MRC",66);
            admIdxs.Add("SVK",67);
            admIdxs.Add("GAB",68);
            admIdxs.Add("UGA",69);
            admIdxs.Add("RRW",70);
            admIdxs.Add("TKM",71);
            admIdxs.Add("NIG",72);
            admIdxs.Add("JOR",73);
            admIdxs.Add("UKR",74);
            admIdxs.Add("NGR",75);
            admIdxs.Add("ZMB",76);
            admIdxs.Add("TZA",77);
            admIdxs.Add("SOM",78);
            admIdxs.Add("HRV",79);
            admIdxs.Add("BIH",80);
            admIdxs.Add("TCD",81);
            admIdxs.Add("OMA",82);
            // PSE has an admin index (83) but no geo index, while codes such as AZR and XWB have a
            // geo index but no admin index.
            admIdxs.Add("PSE",83);
            admIdxs.Add("AZE",84);
            admIdxs.Add("I",85);
            admIdxs.Add("MDA",86);
            admIdxs.Add("ISR",87);
            admIdxs.Add("STP",88);
            admIdxs.Add("F",89);
            admIdxs.Add("G",90);
            admIdxs.Add("ARM",91);
            admIdxs.Add("E",92);
            admIdxs.Add("GUI",93);
            admIdxs.Add("MTN",94);
            admIdxs.Add("SDN",95);
            admIdxs.Add("UZB",96);
            admIdxs.Add("AGL",97);
            admIdxs.Add("MAU",98);
            admIdxs.Add("CPV",99);
            admIdxs.Add("SWZ",100);
            admIdxs.Add("BOT",101);
            admIdxs.Add("SUI",102);
            admIdxs.Add("ARS",103);
            admIdxs.Add("BFA",104);
            admIdxs.Add("ZWE",105);
            admIdxs.Add("KAZ",106);
            admIdxs.Add("GRC",107);
            admIdxs.Add("FIN",108);
            admIdxs.Add("EGY",109);
            admIdxs.Add("GMB",110);
            admIdxs.Add("POL",111);
            admIdxs.Add("LBR",112);
            admIdxs.Add("LSO",113);
            admIdxs.Add("MDG",114);
            admIdxs.Add("SMR",115);
            admIdxs.Add("ERI",116);
            admIdxs.Add("POR",117);
            admIdxs.Add("BLR",118);
            admIdxs.Add("SEY",119);
            admIdxs.Add("ISL",120);
			admIdxs.Add("XYZ",121);        
            admIdxs.Add("MNE",122);
            admIdxs.Add("XZZ",123);


			// The length is Count+1 so the 1-based indices fit directly: with 123 entries ADMS has
			// 124 slots, ADMS[1] is "MLT", ADMS[123] is "XZZ", and ADMS[0] stays null.
			ADMS = new string[admIdxs.Count+1];
			// The list is created anew here, so after the loop it carries exactly the keys of
			// admIdxs.
			this.ADMS_LIST = new ArrayList();


			// Visits every entry once; ADMS_LIST receives keys in the dictionary's enumeration
			// order, which need not match index order, so use ADMS when order by index matters.
			foreach (DictionaryEntry e in admIdxs)
			{
				// The cast unboxes the value as int, which works because every Add above passes an
				// int literal; a value stored as long or string would throw InvalidCastException
				// here.
				ADMS[(int)e.Value] = (string) e.Key;		
				// ADMS_LIST ends up with the same codes as ADMS minus the empty slot 0, so its
				// Count equals admIdxs.Count rather than ADMS.Length.
				this.ADMS_LIST.Add(e.Key);
			}

			// geoIdxs follows the same scheme with its own numbering, 1 to 133. The first four
			// codes share numbers with admIdxs, but later ones drift: TUN is 18 in admIdxs and 24
			// here, and DNK moves from 27 to 110. An index from one table must never be used to
			// look up the other.
			geoIdxs.Add("MLT",1);
            geoIdxs.Add("GEO",2);
            geoIdxs.Add("MLI",3);
            geoIdxs.Add("KWT",4);
            geoIdxs.Add("AZR",5);
            geoIdxs.Add("LIE",6);
            geoIdxs.Add("SRL",7);
            geoIdxs.Add("TGO",8);
            geoIdxs.Add("GHA",9);
            geoIdxs.Add("MWI",10);
            geoIdxs.Add("NMB",11);
            geoIdxs.Add("TUR",12);
            geoIdxs.Add("BDI",13);
            geoIdxs.Add("CVA",14);
            geoIdxs.Add("XWB",15);
            geoIdxs.Add("LBN",16);
            geoIdxs.Add("MCO",17);
            geoIdxs.Add("NOR",18);
            geoIdxs.Add("CNR",19);
            geoIdxs.Add("LTU",20);
            geoIdxs.Add("KGZ",21);
            geoIdxs.Add("ALG",22);
            geoIdxs.Add("LBY",23);
            geoIdxs.Add("TUN",24);
            geoIdxs.Add("ETH",25);
            geoIdxs.Add("ALB",26);
            geoIdxs.Add("MKD",27);
            geoIdxs.Add("SUI",28);
            geoIdxs.Add("SRB",29);
            geoIdxs.Add("FRO",30);
            geoIdxs.Add("UGA",31);
            geoIdxs.Add("MDR",32);
            geoIdxs.Add("SEN",33);
            geoIdxs.Add("BEL",34);
            geoIdxs.Add("LVA",35);
            geoIdxs.Add("BEN",36);
            geoIdxs.Add("CTI",37);
            geoIdxs.Add("LUX",38);
            geoIdxs.Add("CME",39);
            geoIdxs.Add("QAT",40);
            geoIdxs.Add("GNB",41);
            geoIdxs.Add("SDN",42);
            geoIdxs.Add("GNE",43);
            geoIdxs.Add("S",44);
            geoIdxs.Add("YEM",45);
            geoIdxs.Add("MOZ",46);
            geoIdxs.Add("ROU",47);
            geoIdxs.Add("CAF",48);
            geoIdxs.Add("IRL",49);
            geoIdxs.Add("EST",50);
            geoIdxs.Add("IRN",51);
            geoIdxs.Add("IRQ",52);
            geoIdxs.Add("ASC",53);
            geoIdxs.Add("AND",54);
            geoIdxs.Add("HNG",55);
            geoIdxs.Add("D",56);
            geoIdxs.Add("BHR",57);
            geoIdxs.Add("UAE",58);
            geoIdxs.Add("CZE",59);
            geoIdxs.Add("KEN",60);
            geoIdxs.Add("GIB",61);
            geoIdxs.Add("AFS",62);
            geoIdxs.Add("SYR",63);
            geoIdxs.Add("TJK",64);
            geoIdxs.Add("COG",65);
            geoIdxs.Add("COD",66);
            geoIdxs.Add("HOL",67);
            geoIdxs.Add("AUT",68);
            geoIdxs.Add("RUS",69);
            geoIdxs.Add("CYP",70);
            geoIdxs.Add("COM",71);
            geoIdxs.Add("SVN",72);
            geoIdxs.Add("MRC",73);
            geoIdxs.Add("SVK",74);
            geoIdxs.Add("GAB",75);
            geoIdxs.Add("DJI",76);
            geoIdxs.Add("RRW",77);
            geoIdxs.Add("TKM",78);
            geoIdxs.Add("NIG",79);
            geoIdxs.Add("JOR",80);
            geoIdxs.Add("UKR",81);
            geoIdxs.Add("NGR",82);
            geoIdxs.Add("ZMB",83);
            geoIdxs.Add("TZA",84);
            geoIdxs.Add("SOM",85);
            geoIdxs.Add("HRV",86);
            geoIdxs.Add("BIH",87);
            geoIdxs.Add("TCD",88);
            geoIdxs.Add("OMA",89);
            geoIdxs.Add("AZE",90);
            geoIdxs.Add("I",91);
            geoIdxs.Add("MDA",92);
            geoIdxs.Add("ISR",93);
            geoIdxs.Add("STP",94);
            geoIdxs.Add("F",95);
            geoIdxs.Add("G",96);
            geoIdxs.Add("ARM",97);
            geoIdxs.Add("E",98);
            geoIdxs.Add("AOE",99);
            geoIdxs.Add("BOT",100);
            geoIdxs.Add("GUI",101);
            geoIdxs.Add("MTN",102);
            geoIdxs.Add("TRC",103);
            geoIdxs.Add("REU",104);
            geoIdxs.Add("UZB",105);
            geoIdxs.Add("AGL",106);
            geoIdxs.Add("MAU",107);
            geoIdxs.Add("CPV",108);
            geoIdxs.Add("SWZ",109);
            geoIdxs.Add("DNK",110);
            geoIdxs.Add("MYT",111);
            geoIdxs.Add("ARS",112);
            geoIdxs.Add("BFA",113);
            geoIdxs.Add("ZWE",114);
            geoIdxs.Add("KAZ",115);
            geoIdxs.Add("GRC",116);
            geoIdxs.Add("FIN",117);
            geoIdxs.Add("EGY",118);
            geoIdxs.Add("GMB",119);
            geoIdxs.Add("POL",120);
            geoIdxs.Add("BUL",121);
            geoIdxs.Add("LBR",122);
            geoIdxs.Add("XGZ",123);
            geoIdxs.Add("LSO",124);
            geoIdxs.Add("MDG",125);
            geoIdxs.Add("SMR",126);
            geoIdxs.Add("ERI",127);
            geoIdxs.Add("POR",128);
            geoIdxs.Add("BLR",129);
            geoIdxs.Add("SHN",130);
            geoIdxs.Add("SEY",131);
            geoIdxs.Add("ISL",132);
			geoIdxs.Add("MNE",133);

			// Sized like ADMS: 133 entries give 134 slots, GEOS[133] is "MNE" and GEOS[0] stays
			// null.
			GEOS = new string[geoIdxs.Count+1];
			this.GEOS_LIST = new ArrayList();


			// Same reverse fill as for admIdxs, with the same need for int values and contiguous
			// indices; if two codes shared a number, GEOS would keep whichever was enumerated
			// later while GEOS_LIST would hold both.
			foreach (DictionaryEntry e in geoIdxs)
			{
				GEOS[(int)e.Value] = (string) e.Key;
				this.GEOS_LIST.Add(e.Key);
			}						
		}		
		
	} // class AdmGeo
} // namespace brivodex.br.ge06.utils
