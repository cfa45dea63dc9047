/*
 * Holds one schedule row with nine database values plus two display strings, and registers named
 * comparers so lists of these rows can be sorted by field name. The static constructor stores a
 * Hashtable under this type's full name in GenericComparer.comparersByType. Each key in that table
 * is a field name, bare or prefixed with + or -, mapped to one of the comparer classes below. Each
 * of those classes casts both arguments to this type and compares a single property.
 */
using System;
using System.Collections;
using System.Data.Common;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
public class GE06compat_tests_schedule_x_refData {

   // Construtores
   public GE06compat_tests_schedule_x_refData() { }

   /// <summary>
   /// Assigns every field exactly as given and derives nothing, so Id_noNull and T0_noNull are not
   /// computed from Id and T0 here; a caller must pass matching values, for example Id 42 with
   /// "42". The row consumer uses the parameterless constructor and the property setters instead.
   /// </summary>
   public GE06compat_tests_schedule_x_refData(int __Id, string __Id_noNull, int __TestPackageId, int __ExeId, int __N0, int __N1, DateTime __T0, string __T0_noNull, int __Delta_T, int __Status, string __ProcessName) {
      _Id = __Id;
      _Id_noNull = __Id_noNull;
      _TestPackageId = __TestPackageId;
      _ExeId = __ExeId;
      _N0 = __N0;
      _N1 = __N1;
      _T0 = __T0;
      _T0_noNull = __T0_noNull;
      _Delta_T = __Delta_T;
      _Status = __Status;
      _ProcessName = __ProcessName;
   }

   /// <summary>
   /// A lookup in comparersByType under this type's name finds nothing until this constructor has
   /// run, and the runtime runs it only once, on first use of the type, such as creating the first
   /// instance.
   /// </summary>
   static GE06compat_tests_schedule_x_refData() {
      Hashtable comparersNamed = new Hashtable();
      GenericComparer.comparersByType["brivodex.br.ge06.sql.GE06compat_tests_schedule_x_refData"] = comparersNamed;
      GE06compat_tests_schedule_x_refData protoInstance = new GE06compat_tests_schedule_x_refData();
      // The prototype instance only supplies GetType().BaseType, which is System.Object here, so
      // entries are copied only if a table was registered under "System.Object".
      Hashtable baseComparers = (Hashtable) GenericComparer.comparersByType[protoInstance.GetType().BaseType.FullName];
      if (baseComparers != null) {
         // Base entries are copied before this type's own entries are added, so for a key defined
         // in both places the comparer set below wins.
         IDictionaryEnumerator baseEnum = baseComparers.GetEnumerator();
         while (baseEnum.MoveNext()) {
            comparersNamed[baseEnum.Key] = baseEnum.Value;
         }
      }    
// Each field gets three keys: the bare name and the + form map to an ascending comparer, and the -
// form maps to a descending one. For example, "-T0" puts the latest T0 first, while "T0" and "+T0"
// put the earliest first. Adding a field needs its property, both comparer classes and all three
// keys.
comparersNamed["Id"] = new GE06compat_tests_schedule_x_refData_Id_ASC_Comparer();
comparersNamed["+Id"] = new GE06compat_tests_schedule_x_refData_Id_ASC_Comparer();
comparersNamed["-Id"] = new GE06compat_tests_schedule_x_refData_Id_DESC_Comparer();
comparersNamed["TestPackageId"] = new GE06compat_tests_schedule_x_refData_TestPackageId_ASC_Comparer();
comparersNamed["+TestPackageId"] = new GE06compat_tests_schedule_x_refData_TestPackageId_ASC_Comparer();
comparersNamed["-TestPackageId"] = new GE06compat_tests_schedule_x_refData_TestPackageId_DESC_Comparer();
comparersNamed["ExeId"] = new GE06compat_tests_schedule_x_refData_ExeId_ASC_Comparer();
comparersNamed["+ExeId"] = new GE06compat_tests_schedule_x_refData_ExeId_ASC_Comparer();
comparersNamed["-ExeId"] = new GE06compat_tests_schedule_x_refData_ExeId_DESC_Comparer();
comparersNamed["N0"] = new GE06compat_tests_schedule_x_refData_N0_ASC_Comparer();
comparersNamed["+N0"] = new GE06compat_tests_schedule_x_refData_N0_ASC_Comparer();
comparersNamed["-N0"] = new GE06compat_tests_schedule_x_refData_N0_DESC_Comparer();
comparersNamed["N1"] = new GE06compat_tests_schedule_x_refData_N1_ASC_Comparer();
comparersNamed["+N1"] = new GE06compat_tests_schedule_x_refData_N1_ASC_Comparer();
comparersNamed["-N1"] = new GE06compat_tests_schedule_x_refData_N1_DESC_Comparer();
comparersNamed["T0"] = new GE06compat_tests_schedule_x_refData_T0_ASC_Comparer();
comparersNamed["+T0"] = new GE06compat_tests_schedule_x_refData_T0_ASC_Comparer();
comparersNamed["-T0"] = new GE06compat_tests_schedule_x_refData_T0_DESC_Comparer();
comparersNamed["Delta_T"] = new GE06compat_tests_schedule_x_refData_Delta_T_ASC_Comparer();
comparersNamed["+Delta_T"] = new GE06compat_tests_schedule_x_refData_Delta_T_ASC_Comparer();
comparersNamed["-Delta_T"] = new GE06compat_tests_schedule_x_refData_Delta_T_DESC_Comparer();
comparersNamed["Status"] = new GE06compat_tests_schedule_x_refData_Status_ASC_Comparer();
comparersNamed["+Status"] = new GE06compat_tests_schedule_x_refData_Status_ASC_Comparer();
comparersNamed["-Status"] = new GE06compat_tests_schedule_x_refData_Status_DESC_Comparer();
comparersNamed["ProcessName"] = new GE06compat_tests_schedule_x_refData_ProcessName_ASC_Comparer();
comparersNamed["+ProcessName"] = new GE06compat_tests_schedule_x_refData_ProcessName_ASC_Comparer();
comparersNamed["-ProcessName"] = new GE06compat_tests_schedule_x_refData_ProcessName_DESC_Comparer();
   }

   /// <summary>
   /// Display text for Id: the consumer sets it to Id.ToString(), or to an empty string when the
   /// column is null; it is null on a default-constructed instance.
   /// </summary>
   protected string _Id_noNull;
   public string Id_noNull { 
      get { return _Id_noNull; }
      set {_Id_noNull = value; }
   }

   /// <summary>
   /// Defaults to int.MinValue, the same value the consumer stores for a null Id. A
   /// default-constructed row and a null-Id row therefore look alike, and both sort before any real
   /// Id in ascending order.
   /// </summary>
   protected int _Id = int.MinValue;
   public int Id { 
      get { return _Id; }
      set {_Id = value; }
   }

   protected int _TestPackageId;
   public int TestPackageId { 
      get { return _TestPackageId; }
      set {_TestPackageId = value; }
   }

   protected int _ExeId;
   public int ExeId { 
      get { return _ExeId; }
      set {_ExeId = value; }
   }

   protected int _N0;
   public int N0 { 
      get { return _N0; }
      set {_N0 = value; }
   }

   protected int _N1;
   public int N1 { 
      get { return _N1; }
      set {_N1 = value; }
   }

   /// <summary>
   /// Date-only text from ToShortDateString, which follows the current culture and drops the time
   /// of day; empty when the column is null.
   /// </summary>
   protected string _T0_noNull;
   public string T0_noNull { 
      get { return _T0_noNull; }
      set {_T0_noNull = value; }
   }

   /// <summary>
   /// A null T0 is stored as new DateTime(), which equals DateTime.MinValue, so such rows sort
   /// first ascending and last descending.
   /// </summary>
   protected DateTime _T0;
   public DateTime T0 { 
      get { return _T0; }
      set {_T0 = value; }
   }

   protected int _Delta_T;
   public int Delta_T { 
      get { return _Delta_T; }
      set {_Delta_T = value; }
   }

   protected int _Status;
   public int Status { 
      get { return _Status; }
      set {_Status = value; }
   }

   /// <summary>
   /// The only compared property that can hold null, which is why its comparers check for null
   /// before calling CompareTo.
   /// </summary>
   protected string _ProcessName;
   public string ProcessName { 
      get { return _ProcessName; }
      set {_ProcessName = value; }
   }
}

/// <summary>
/// Ascending by Id with Int32.CompareTo. Both arguments must be instances of this row type, or the
/// cast throws InvalidCastException; a null argument throws NullReferenceException when Id is read.
/// </summary>
public class GE06compat_tests_schedule_x_refData_Id_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return ((GE06compat_tests_schedule_x_refData) x).Id.CompareTo(((GE06compat_tests_schedule_x_refData) y).Id);
   }
}

/// <summary>
/// Negating the ascending result reverses the order: Ids 3 and 7 compare negative ascending and
/// positive here, so 7 comes first.
/// </summary>
public class GE06compat_tests_schedule_x_refData_Id_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return - ((GE06compat_tests_schedule_x_refData) x).Id.CompareTo(((GE06compat_tests_schedule_x_refData) y).Id);
   }
}

public class GE06compat_tests_schedule_x_refData_TestPackageId_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return ((GE06compat_tests_schedule_x_refData) x).TestPackageId.CompareTo(((GE06compat_tests_schedule_x_refData) y).TestPackageId);
   }
}

public class GE06compat_tests_schedule_x_refData_TestPackageId_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return - ((GE06compat_tests_schedule_x_refData) x).TestPackageId.CompareTo(((GE06compat_tests_schedule_x_refData) y).TestPackageId);
   }
}

public class GE06compat_tests_schedule_x_refData_ExeId_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return ((GE06compat_tests_schedule_x_refData) x).ExeId.CompareTo(((GE06compat_tests_schedule_x_refData) y).ExeId);
   }
}

public class GE06compat_tests_schedule_x_refData_ExeId_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return - ((GE06compat_tests_schedule_x_refData) x).ExeId.CompareTo(((GE06compat_tests_schedule_x_refData) y).ExeId);
   }
}

public class GE06compat_tests_schedule_x_refData_N0_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return ((GE06compat_tests_schedule_x_refData) x).N0.CompareTo(((GE06compat_tests_schedule_x_refData) y).N0);
   }
}

public class GE06compat_tests_schedule_x_refData_N0_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return - ((GE06compat_tests_schedule_x_refData) x).N0.CompareTo(((GE06compat_tests_schedule_x_refData) y).N0);
   }
}

public class GE06compat_tests_schedule_x_refData_N1_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return ((GE06compat_tests_schedule_x_refData) x).N1.CompareTo(((GE06compat_tests_schedule_x_refData) y).N1);
   }
}

public class GE06compat_tests_schedule_x_refData_N1_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return - ((GE06compat_tests_schedule_x_refData) x).N1.CompareTo(((GE06compat_tests_schedule_x_refData) y).N1);
   }
}

/// <summary>
/// DateTime.CompareTo compares ticks only and ignores Kind, so a UTC value and a local value with
/// equal ticks compare as equal.
/// </summary>
public class GE06compat_tests_schedule_x_refData_T0_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      GE06compat_tests_schedule_x_refData a = (GE06compat_tests_schedule_x_refData) x;
      GE06compat_tests_schedule_x_refData b = (GE06compat_tests_schedule_x_refData) y;
      return a.T0.CompareTo(b.T0);
   }
}

public class GE06compat_tests_schedule_x_refData_T0_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      GE06compat_tests_schedule_x_refData a = (GE06compat_tests_schedule_x_refData) x;
      GE06compat_tests_schedule_x_refData b = (GE06compat_tests_schedule_x_refData) y;
      return - a.T0.CompareTo(b.T0);
   }
}

public class GE06compat_tests_schedule_x_refData_Delta_T_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return ((GE06compat_tests_schedule_x_refData) x).Delta_T.CompareTo(((GE06compat_tests_schedule_x_refData) y).Delta_T);
   }
}

public class GE06compat_tests_schedule_x_refData_Delta_T_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return - ((GE06compat_tests_schedule_x_refData) x).Delta_T.CompareTo(((GE06compat_tests_schedule_x_refData) y).Delta_T);
   }
}

public class GE06compat_tests_schedule_x_refData_Status_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return ((GE06compat_tests_schedule_x_refData) x).Status.CompareTo(((GE06compat_tests_schedule_x_refData) y).Status);
   }
}

public class GE06compat_tests_schedule_x_refData_Status_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      return - ((GE06compat_tests_schedule_x_refData) x).Status.CompareTo(((GE06compat_tests_schedule_x_refData) y).Status);
   }
}

/// <summary>
/// A null ProcessName sorts before any string, and two nulls compare equal. Non-null values use
/// String.CompareTo, which compares under the current culture. For example, null, "b", "a" sorts to
/// null, "a", "b".
/// </summary>
public class GE06compat_tests_schedule_x_refData_ProcessName_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      GE06compat_tests_schedule_x_refData a = (GE06compat_tests_schedule_x_refData) x;
      GE06compat_tests_schedule_x_refData b = (GE06compat_tests_schedule_x_refData) y;
      if ((a.ProcessName == null) && (b.ProcessName == null))
         return 0;
      if (a.ProcessName == null)
         return -1;
      if (b.ProcessName == null)
         return 1;
      return a.ProcessName.CompareTo(b.ProcessName);
   }
}

/// <summary>
/// Reverses the ascending comparer, nulls included, so nulls come last: "b", "a", null.
/// </summary>
public class GE06compat_tests_schedule_x_refData_ProcessName_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      GE06compat_tests_schedule_x_refData a = (GE06compat_tests_schedule_x_refData) x;
      GE06compat_tests_schedule_x_refData b = (GE06compat_tests_schedule_x_refData) y;
      if ((a.ProcessName == null) && (b.ProcessName == null))
         return 0;
      if (a.ProcessName == null)
         return 1;
      if (b.ProcessName == null)
         return -1;
      return - a.ProcessName.CompareTo(b.ProcessName);
   }
}

}
