/*
 * Holds one test-package statistics row with a selection flag and five database values, and
 * registers named comparers for sorting lists of such rows. The static constructor stores a
 * Hashtable under the type's full name in GenericComparer.comparersByType. It first copies any
 * base-type entries, then adds three keys per property: the bare name and a + form for ascending,
 * and a - form for descending. The comparer classes below cast both arguments to TestDBStatsData
 * and compare a single property.
 */
using System;
using System.Collections;
using System.Data.Common;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
public class TestDBStatsData: ISelectFlaggable {

   // Construtores
   public TestDBStatsData() { }

   /// <summary>
   /// The only way to set sel_flag at construction; the row consumer uses the parameterless
   /// constructor, which leaves sel_flag false.
   /// </summary>
   public TestDBStatsData(bool __sel_flag, int __TestPackageId, string __adm, DateTime __d_rcv, int __NoNotices, string __Visible) {
      _sel_flag = __sel_flag;
      _TestPackageId = __TestPackageId;
      _adm = __adm;
      _d_rcv = __d_rcv;
      _NoNotices = __NoNotices;
      _Visible = __Visible;
   }

   /// <summary>
   /// Runs once, on first use of the type; until then comparersByType has no entry under this name.
   /// The class derives directly from System.Object, so base entries come only from a table
   /// registered under "System.Object".
   /// </summary>
   static TestDBStatsData() {
      Hashtable comparersNamed = new Hashtable();
      GenericComparer.comparersByType["brivodex.br.ge06.sql.TestDBStatsData"] = comparersNamed;
      TestDBStatsData protoInstance = new TestDBStatsData();
      Hashtable baseComparers = (Hashtable) GenericComparer.comparersByType[protoInstance.GetType().BaseType.FullName];
      if (baseComparers != null) {
         IDictionaryEnumerator baseEnum = baseComparers.GetEnumerator();
         while (baseEnum.MoveNext()) {
            comparersNamed[baseEnum.Key] = baseEnum.Value;
         }
      }    
// sel_flag is registered like the data fields, so sorting by "-sel_flag" brings true values first.
comparersNamed["sel_flag"] = new TestDBStatsData_sel_flag_ASC_Comparer();
comparersNamed["+sel_flag"] = new TestDBStatsData_sel_flag_ASC_Comparer();
comparersNamed["-sel_flag"] = new TestDBStatsData_sel_flag_DESC_Comparer();
comparersNamed["TestPackageId"] = new TestDBStatsData_TestPackageId_ASC_Comparer();
comparersNamed["+TestPackageId"] = new TestDBStatsData_TestPackageId_ASC_Comparer();
comparersNamed["-TestPackageId"] = new TestDBStatsData_TestPackageId_DESC_Comparer();
comparersNamed["adm"] = new TestDBStatsData_adm_ASC_Comparer();
comparersNamed["+adm"] = new TestDBStatsData_adm_ASC_Comparer();
comparersNamed["-adm"] = new TestDBStatsData_adm_DESC_Comparer();
comparersNamed["d_rcv"] = new TestDBStatsData_d_rcv_ASC_Comparer();
comparersNamed["+d_rcv"] = new TestDBStatsData_d_rcv_ASC_Comparer();
comparersNamed["-d_rcv"] = new TestDBStatsData_d_rcv_DESC_Comparer();
comparersNamed["NoNotices"] = new TestDBStatsData_NoNotices_ASC_Comparer();
comparersNamed["+NoNotices"] = new TestDBStatsData_NoNotices_ASC_Comparer();
comparersNamed["-NoNotices"] = new TestDBStatsData_NoNotices_DESC_Comparer();
comparersNamed["Visible"] = new TestDBStatsData_Visible_ASC_Comparer();
comparersNamed["+Visible"] = new TestDBStatsData_Visible_ASC_Comparer();
comparersNamed["-Visible"] = new TestDBStatsData_Visible_DESC_Comparer();
   }

   /// <summary>
   /// Not read from the database; false unless set through the property or the full constructor.
   /// </summary>
   protected bool _sel_flag;
   public bool sel_flag { 
      get { return _sel_flag; }
      set {_sel_flag = value; }
   }

   protected int _TestPackageId;
   public int TestPackageId { 
      get { return _TestPackageId; }
      set {_TestPackageId = value; }
   }

   /// <summary>
   /// adm and Visible are trimmed by the consumer, so leading or trailing spaces in the column do
   /// not affect the string comparers.
   /// </summary>
   protected string _adm;
   public string adm { 
      get { return _adm; }
      set {_adm = value; }
   }

   protected DateTime _d_rcv;
   public DateTime d_rcv { 
      get { return _d_rcv; }
      set {_d_rcv = value; }
   }

   protected int _NoNotices;
   public int NoNotices { 
      get { return _NoNotices; }
      set {_NoNotices = value; }
   }

   protected string _Visible;
   public string Visible { 
      get { return _Visible; }
      set {_Visible = value; }
   }
}

/// <summary>
/// Boolean.CompareTo orders false before true, so ascending puts unselected rows first.
/// </summary>
public class TestDBStatsData_sel_flag_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return ((TestDBStatsData) x).sel_flag.CompareTo(((TestDBStatsData) y).sel_flag);
   }
}

public class TestDBStatsData_sel_flag_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return - ((TestDBStatsData) x).sel_flag.CompareTo(((TestDBStatsData) y).sel_flag);
   }
}

public class TestDBStatsData_TestPackageId_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return ((TestDBStatsData) x).TestPackageId.CompareTo(((TestDBStatsData) y).TestPackageId);
   }
}

public class TestDBStatsData_TestPackageId_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return - ((TestDBStatsData) x).TestPackageId.CompareTo(((TestDBStatsData) y).TestPackageId);
   }
}

/// <summary>
/// Nulls sort first and two nulls compare equal; other values use the culture-sensitive
/// String.CompareTo. For example, null, "b", "a" becomes null, "a", "b".
/// </summary>
public class TestDBStatsData_adm_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      TestDBStatsData a = (TestDBStatsData) x;
      TestDBStatsData b = (TestDBStatsData) y;
      if ((a.adm == null) && (b.adm == null))
         return 0;
      if (a.adm == null)
         return -1;
      if (b.adm == null)
         return 1;
      return a.adm.CompareTo(b.adm);
   }
}

/// <summary>
/// Exact reverse of the ascending form, nulls included: "b", "a", null.
/// </summary>
public class TestDBStatsData_adm_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      TestDBStatsData a = (TestDBStatsData) x;
      TestDBStatsData b = (TestDBStatsData) y;
      if ((a.adm == null) && (b.adm == null))
         return 0;
      if (a.adm == null)
         return 1;
      if (b.adm == null)
         return -1;
      return - a.adm.CompareTo(b.adm);
   }
}

/// <summary>
/// d_rcv is a non-nullable DateTime, so no null check is needed; DateTime.CompareTo compares ticks
/// only.
/// </summary>
public class TestDBStatsData_d_rcv_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      TestDBStatsData a = (TestDBStatsData) x;
      TestDBStatsData b = (TestDBStatsData) y;
      return a.d_rcv.CompareTo(b.d_rcv);
   }
}

public class TestDBStatsData_d_rcv_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      TestDBStatsData a = (TestDBStatsData) x;
      TestDBStatsData b = (TestDBStatsData) y;
      return - a.d_rcv.CompareTo(b.d_rcv);
   }
}

/// <summary>
/// Ascending by notice count; the descending form below negates this result.
/// </summary>
public class TestDBStatsData_NoNotices_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return ((TestDBStatsData) x).NoNotices.CompareTo(((TestDBStatsData) y).NoNotices);
   }
}

public class TestDBStatsData_NoNotices_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return - ((TestDBStatsData) x).NoNotices.CompareTo(((TestDBStatsData) y).NoNotices);
   }
}

/// <summary>
/// Same null rules as adm: null first here and last in the descending form below.
/// </summary>
public class TestDBStatsData_Visible_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      TestDBStatsData a = (TestDBStatsData) x;
      TestDBStatsData b = (TestDBStatsData) y;
      if ((a.Visible == null) && (b.Visible == null))
         return 0;
      if (a.Visible == null)
         return -1;
      if (b.Visible == null)
         return 1;
      return a.Visible.CompareTo(b.Visible);
   }
}

public class TestDBStatsData_Visible_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      TestDBStatsData a = (TestDBStatsData) x;
      TestDBStatsData b = (TestDBStatsData) y;
      if ((a.Visible == null) && (b.Visible == null))
         return 0;
      if (a.Visible == null)
         return 1;
      if (b.Visible == null)
         return -1;
      return - a.Visible.CompareTo(b.Visible);
   }
}

}
