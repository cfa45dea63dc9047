/*
 * Holds a shared set of codes, filled once by the static constructor, and per-instance tables that
 * map code strings to integer indices. IsAdm checks a code against the shared set. IsCtry,
 * GetAdmIdx and GetGeoIdx read the instance tables admIdxs and geoIdxs, which start empty, so
 * index lookups return -1 until something such as a derived class fills them. Every lookup trims
 * its argument first, so surrounding spaces do not matter, but matching stays case-sensitive.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace brivodex.br.ge06.utils
{
	public abstract class AdmGeoBase
  {
    /// <summary>
    /// Shared by every instance and subclass; IsAdm tests only whether a key is present, and the
    /// stored 0 values are never read here.
    /// </summary>
    protected static Hashtable allAdms; 
  
  	/// <summary>
  	/// Runs once, before the type is first used. Hashtable.Add throws on a duplicate key, so
  	/// listing a code twice would make type initialization fail and leave the class unusable.
  	/// </summary>
  	static AdmGeoBase() {
      allAdms = new Hashtable();
      allAdms.Add("MLT", 0);
      allAdms.Add("GEO", 0);
      allAdms.Add("MLI", 0);
      allAdms.Add("KWT", 0);
      allAdms.Add("BUL", 0);
      allAdms.Add("LIE", 0);
      allAdms.Add("SRL", 0);
      allAdms.Add("TGO", 0);
      allAdms.Add("GHA", 0);
      allAdms.Add("COM", 0);
      allAdms.Add("NMB", 0);
      allAdms.Add("TUR", 0);
      allAdms.Add("BDI", 0);
      allAdms.Add("CVA", 0);
      allAdms.Add("LBN", 0);
      allAdms.Add("MCO", 0);
      allAdms.Add("NOR", 0);
      allAdms.Add("TUN", 0);
      allAdms.Add("LTU", 0);
      allAdms.Add("KGZ", 0);
      allAdms.Add("ALG", 0);
      allAdms.Add("LBY", 0);
      allAdms.Add("ETH", 0);
      allAdms.Add("ALB", 0);
      allAdms.Add("MKD", 0);
      allAdms.Add("DNK", 0);
      allAdms.Add("SEN", 0);
      allAdms.Add("BEL", 0);
      allAdms.Add("EST", 0);
      allAdms.Add("BEN", 0);
      allAdms.Add("CTI", 0);
      allAdms.Add("LVA", 0);
      allAdms.Add("LUX", 0);
      allAdms.Add("CME", 0);
      allAdms.Add("QAT", 0);
      allAdms.Add("GNB", 0);
      allAdms.Add("GNE", 0);
      allAdms.Add("S", 0);
      allAdms.Add("YEM", 0);
      allAdms.Add("ROU", 0);
      allAdms.Add("CAF", 0);
      allAdms.Add("IRL", 0);
      allAdms.Add("DJI", 0);
      allAdms.Add("IRN", 0);
      allAdms.Add("IRQ", 0);
      allAdms.Add("AND", 0);
      allAdms.Add("HNG", 0);
      allAdms.Add("D", 0);
      allAdms.Add("BHR", 0);
      allAdms.Add("UAE", 0);
      allAdms.Add("CZE", 0);
      allAdms.Add("MWI", 0);
      allAdms.Add("KEN", 0);
      allAdms.Add("AFS", 0);
      allAdms.Add("SYR", 0);
      allAdms.Add("TJK", 0);
      allAdms.Add("COG", 0);
      allAdms.Add("COD", 0);
      allAdms.Add("HOL", 0);
      allAdms.Add("AUT", 0);
      allAdms.Add("RUS", 0);
      allAdms.Add("CYP", 0);
      allAdms.Add("MOZ", 0);
      allAdms.Add("SVN", 0);
      allAdms.Add("MRC", 0);
      allAdms.Add("SVK", 0);
      allAdms.Add("GAB", 0);
      allAdms.Add("UGA", 0);
      allAdms.Add("RRW", 0);
      allAdms.Add("TKM", 0);
      allAdms.Add("NIG", 0);
      allAdms.Add("JOR", 0);
      allAdms.Add("UKR", 0);
      allAdms.Add("NGR", 0);
      allAdms.Add("ZMB", 0);
      allAdms.Add("TZA", 0);
      allAdms.Add("SOM", 0);
      allAdms.Add("HRV", 0);
      allAdms.Add("BIH", 0);
      allAdms.Add("TCD", 0);
      allAdms.Add("OMA", 0);
      allAdms.Add("PSE", 0);
      allAdms.Add("AZE", 0);
      allAdms.Add("I", 0);
      allAdms.Add("MDA", 0);
      allAdms.Add("ISR", 0);
      allAdms.Add("STP", 0);
      allAdms.Add("F", 0);
      allAdms.Add("G", 0);
      allAdms.Add("ARM", 0);
      allAdms.Add("E", 0);
      allAdms.Add("GUI", 0);
      allAdms.Add("MTN", 0);
      allAdms.Add("SDN", 0);
      allAdms.Add("UZB", 0);
      allAdms.Add("AGL", 0);
      allAdms.Add("MAU", 0);
      allAdms.Add("CPV", 0);
      allAdms.Add("SWZ", 0);
      allAdms.Add("BOT", 0);
      allAdms.Add("SUI", 0);
      allAdms.Add("ARS", 0);
      allAdms.Add("BFA", 0);
      allAdms.Add("ZWE", 0);
      allAdms.Add("KAZ", 0);
      allAdms.Add("GRC", 0);
      allAdms.Add("FIN", 0);
      allAdms.Add("EGY", 0);
      allAdms.Add("GMB", 0);
      allAdms.Add("POL", 0);
      allAdms.Add("LBR", 0);
      allAdms.Add("LSO", 0);
      allAdms.Add("MDG", 0);
      allAdms.Add("SMR", 0);
      allAdms.Add("ERI", 0);
      allAdms.Add("POR", 0);
      allAdms.Add("BLR", 0);
      allAdms.Add("SEY", 0);
      allAdms.Add("ISL", 0);
      allAdms.Add("XYZ", 0);
      allAdms.Add("SRB", 0);
      allAdms.Add("MNE", 0);
      allAdms.Add("XZZ", 0);
    }

    public string[] ADMS;
    public ArrayList ADMS_LIST;
    public string[] GEOS;
    public ArrayList GEOS_LIST;
    public string[] ALL_GEO;
    public string[] ALL_ADM_ANALOG_OS;

    /// <summary>
    /// Both tables map trimmed codes to boxed ints; the getters below unbox with (int), so any
    /// value stored here must be an int.
    /// </summary>
    protected Hashtable admIdxs = new Hashtable();
    protected Hashtable geoIdxs = new Hashtable();



    public AdmGeoBase() {
    }

    /// <summary>
    /// Looks only at allAdms, never at the instance tables. A null argument throws on Trim; an
    /// unknown key makes the Hashtable indexer return null, which gives false.
    /// </summary>
    public static bool IsAdm(string adm) {
      object o = allAdms[adm.Trim()];
      return !(o == null);
    }

    /// <summary>
    /// Goes through GetGeoIdx, so the same trimming applies.
    /// </summary>
    public bool IsCtry(string ctry) {
      if (GetGeoIdx(ctry) == -1) return false;
      else return true;
    }

    /// <summary>
    /// Returns -1 for an unknown code, because the Hashtable indexer returns null instead of
    /// throwing.
    /// </summary>
    public int GetAdmIdx(string adm) {
      object o = admIdxs[adm.Trim()];
      if (o == null) return -1;
      else return (int) o;
    }

    public int GetGeoIdx(string geo) {
      object o = geoIdxs[geo.Trim()];
      if (o == null) return -1;
      else return (int) o;
    }

    public int GetMaxAdmIdx() {
      return admIdxs.Count;
    }

    /// <summary>
    /// One more than the entry count, unlike GetMaxAdmIdx: with 5 entries in each table,
    /// GetMaxAdmIdx returns 5 and this returns 6.
    /// </summary>
    public int GetMaxGeoIdx() {
      return geoIdxs.Count + 1;
    }
  } 
}     
