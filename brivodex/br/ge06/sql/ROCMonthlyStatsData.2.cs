/*
 * Comparers that sort ROCMonthlyStatsData objects by one of four properties, each in an ascending
 * and a descending form. d_rcv_oldest and d_pub_request_earliest are compared with their own
 * CompareTo and no null check. assgn_id_oldest and assgn_id_earliest are checked for null first.
 * Each Compare casts both arguments to ROCMonthlyStatsData, so any other object type throws
 * InvalidCastException.
 */
using System;
namespace brivodex.br.ge06.sql {

public class ROCMonthlyStatsData_d_rcv_oldest_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
      ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
      return a.d_rcv_oldest.CompareTo(b.d_rcv_oldest);
   }
}

/// <summary>
/// Negating CompareTo reverses the order, so the greatest d_rcv_oldest comes first.
/// </summary>
public class ROCMonthlyStatsData_d_rcv_oldest_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
      ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
      return - a.d_rcv_oldest.CompareTo(b.d_rcv_oldest);
   }
}

/// <summary>
/// Two nulls compare equal and a single null sorts first; otherwise the values' own CompareTo
/// decides. For values v1 less than v2, the ascending order is null, v1, v2.
/// </summary>
public class ROCMonthlyStatsData_assgn_id_oldest_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
      ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
      if ((a.assgn_id_oldest == null) && (b.assgn_id_oldest == null))
         return 0;
      if (a.assgn_id_oldest == null)
         return -1;
      if (b.assgn_id_oldest == null)
         return 1;
      return a.assgn_id_oldest.CompareTo(b.assgn_id_oldest);
   }
}

/// <summary>
/// Mirror of the ascending form: a null sorts last and non-null results are negated, giving v2, v1,
/// null.
/// </summary>
public class ROCMonthlyStatsData_assgn_id_oldest_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
      ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
      if ((a.assgn_id_oldest == null) && (b.assgn_id_oldest == null))
         return 0;
      if (a.assgn_id_oldest == null)
         return 1;
      if (b.assgn_id_oldest == null)
         return -1;
      return - a.assgn_id_oldest.CompareTo(b.assgn_id_oldest);
   }
}

public class ROCMonthlyStatsData_d_pub_request_earliest_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
      ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
      return a.d_pub_request_earliest.CompareTo(b.d_pub_request_earliest);
   }
}

/// <summary>
/// Negating CompareTo reverses the order, so the greatest d_pub_request_earliest comes first.
/// </summary>
public class ROCMonthlyStatsData_d_pub_request_earliest_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
      ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
      return - a.d_pub_request_earliest.CompareTo(b.d_pub_request_earliest);
   }
}

/// <summary>
/// Same null rules as the assgn_id_oldest pair: a null sorts first here and last in the descending
/// form below.
/// </summary>
public class ROCMonthlyStatsData_assgn_id_earliest_ASC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
      ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
      if ((a.assgn_id_earliest == null) && (b.assgn_id_earliest == null))
         return 0;
      if (a.assgn_id_earliest == null)
         return -1;
      if (b.assgn_id_earliest == null)
         return 1;
      return a.assgn_id_earliest.CompareTo(b.assgn_id_earliest);
   }
}

public class ROCMonthlyStatsData_assgn_id_earliest_DESC_Comparer : System.Collections.IComparer {
   public int Compare(Object x, Object y) {
      ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
      ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
      if ((a.assgn_id_earliest == null) && (b.assgn_id_earliest == null))
         return 0;
      if (a.assgn_id_earliest == null)
         return 1;
      if (b.assgn_id_earliest == null)
         return -1;
      return - a.assgn_id_earliest.CompareTo(b.assgn_id_earliest);
   }
}

} 
