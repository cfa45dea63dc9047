/*
 * Buckets positive integer keys into blocks of ten, 1–10 as decade 1 and 11–20 as decade 2, and
 * splits a sorted dictionary into per-decade sorted dictionaries keyed by that block number.
 */
using System.Collections.Generic;

namespace brivodex.br.ge06 {
  public static class DecadeUtil {
    public static int GetDecade(int group) {
      // Group 25 gives 24/10+1 = 3; group 0 also gives decade 1, since integer division truncates
      // toward zero.
      return (group - 1) / 10 + 1;
    }
    public static string GetGroups(int decade) {
      return (decade - 1) * 10 + 1 + "-" + decade * 10;
    }

    public static SortedDictionary<int, SortedDictionary<int, T>> SubdivideByDecade<T>(SortedDictionary<int, T> byNums) {
      SortedDictionary<int, SortedDictionary<int, T>> decades = new SortedDictionary<int, SortedDictionary<int, T>>();
      int decade;
      foreach( KeyValuePair<int, T> kvp in byNums ) {
        decade = GetDecade(kvp.Key);
        SortedDictionary<int, T> dict;
        if( !decades.ContainsKey(decade) ) {
          dict = new SortedDictionary<int, T>();
          decades.Add(decade, dict);
        }
        decades[decade].Add(kvp.Key, kvp.Value);
      }
      return decades;
    }
  }
}
