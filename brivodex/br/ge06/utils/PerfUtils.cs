/*
 * Builds a CSV timing report for a class that keeps per-method call counts and total seconds in
 * public static fields named COUNT_<method> and SECS_<method>. GetPerfInfo reads those fields by
 * reflection from the runtime type of the object it is given and pairs them by method name in one
 * PerfStats each. It then groups method names by total seconds so the rows can be written slowest
 * first. Only static fields declared on that type itself are read, because the binding flags omit
 * FlattenHierarchy.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Data;

namespace brivodex.br.ge06.utils
{
    /// <summary>
    /// read the metadata stored by all the class's methods marked with:
    /// <code>
    ///    static public long COUNT_UpdateDbLink = 0;
    ///    static public double SECS_UpdateDbLink = 0.0;
    /// </code>
    /// eg:
    /// <code>
    ///        static private long COUNT_TestLink = 0;
    ///        static private double SECS_TestLink = 0;
    ///
    ///        public Status TestLink(out IDbConnection conn)
    ///        {
    ///            double start = Environment.TickCount / 1000.0;
    ///            try
    ///            {
    ///                return _TestLink(out conn);
    ///            }
    ///            finally
    ///            {
    ///                double secs = Environment.TickCount / 1000.0 - start;
    ///                COUNT_TestLink++;
    ///                SECS_TestLink += secs;
    ///            }
    ///        }
    /// </code>
    /// </summary>
    public class PerfUtils
    {
        public static string GetPerfInfo(object o)
        {
            // key = method name, value = #calls & total seconds
            Dictionary<string, PerfStats> method2Stats = new Dictionary<string, PerfStats>();
            // Keyed by total seconds so that iteration follows time. The inner sorted dictionary
            // groups methods with identical totals and orders them by name.
            SortedDictionary<double, SortedDictionary<string, int>> reversedMethod2Stats = new SortedDictionary<double, SortedDictionary<string, int>>();

            Type type = o.GetType();
            {
                FieldInfo[] fieldInfos = type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField);
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    if (fieldInfo.Name.StartsWith("COUNT_"))
                    {
                        // The COUNT_ field must be declared long and the SECS_ field double,
                        // because the unboxing casts below throw for any other type.
                        string methodName = fieldInfo.Name.Substring("COUNT_".Length);
                        // fieldInfo.GetValue(null) does not work on MONO
                        long count = (long)type.InvokeMember(fieldInfo.Name, BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField, null, o, new object[] { });
                        if (method2Stats.ContainsKey(methodName))
                            method2Stats[methodName].Count = count;
                        else
                        {
                            PerfStats stats = new PerfStats();
                            stats.Count = count;
                            method2Stats.Add(methodName, stats);
                        }
                    }
                    if (fieldInfo.Name.StartsWith("SECS_"))
                    {
                        string methodName = fieldInfo.Name.Substring("SECS_".Length);
                        double secs = (double)type.InvokeMember(fieldInfo.Name, BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField, null, o, new object[] { });
                        if (method2Stats.ContainsKey(methodName))
                            method2Stats[methodName].Secs = secs;
                        else
                        {
                            PerfStats stats = new PerfStats();
                            stats.Secs = secs;
                            method2Stats.Add(methodName, stats);
                        }
                        // Only SECS_ fields enter this map, so a method with a COUNT_ field but no
                        // SECS_ field never appears in the report.
                        if (reversedMethod2Stats.ContainsKey(secs))
                            reversedMethod2Stats[secs].Add(methodName, 0);
                        else
                        {
                            SortedDictionary<string, int> sorted = new SortedDictionary<string, int>();
                            sorted.Add(methodName, 0);
                            reversedMethod2Stats.Add(secs, sorted);
                        }
                    }
                }

                StringBuilder sb = new StringBuilder();
                // Every cell is quoted, so a number that the current culture formats with a comma
                // as decimal separator still stays in one CSV cell.
                sb.AppendLine("\"Method Name\",\"Time in Method\",\"Called\",\"Average in Method\"");
                {
                    List<SortedDictionary<string, int>> l2 = GenericUtils.GetGenericList<double, SortedDictionary<string, int>>(reversedMethod2Stats.Values);
                    // Values come out in ascending order of seconds, and reversing puts the most
                    // time-consuming methods first.
                    l2.Reverse();
                    double total_secs = 0;
                    long total_count = 0;
                    foreach (SortedDictionary<string, int> secs2methodname in l2)
                    {
                        foreach (string methodName in secs2methodname.Keys)
                        {
                            sb.Append("\"");
                            sb.Append(methodName);
                            sb.Append("\",\"");
                            sb.Append(method2Stats[methodName].Secs);
                            total_secs += method2Stats[methodName].Secs;
                            sb.Append("\",\"");
                            sb.Append(method2Stats[methodName].Count);
                            total_count += method2Stats[methodName].Count;
                            sb.Append("\",\"");
                            // A method with a count of zero reports an average of 0 rather than
                            // dividing by zero.
                            if (method2Stats[methodName].Count > 0)
                                sb.Append(method2Stats[methodName].Secs / method2Stats[methodName].Count);
                            else
                                sb.Append(0.0);
                            sb.AppendLine("\"");
                        }
                    }
                    // Worked example: SECS_A 2.0 with COUNT_A 4, and SECS_B 5.0 with COUNT_B 1,
                    // give rows B (5, 1, 5) then A (2, 4, 0.5), and a total of 7 seconds over 5
                    // calls with an average of 1.4.
                    if (total_count > 0)
                        sb.AppendLine("\"Total\",\"" + total_secs + "\",\"" + total_count + "\",\"" + (total_secs / total_count) + "\"");
                    else
                        sb.AppendLine("\"Total\",\"0\",\"0\",\"0\"");
                }
                return sb.ToString();
            }
        }
    }

    /// <summary>
    /// Both fields start at zero until the matching COUNT_ or SECS_ field is read, in whichever
    /// order the fields come.
    /// </summary>
    class PerfStats
    {
        public long Count;
        public double Secs;
    }
}
