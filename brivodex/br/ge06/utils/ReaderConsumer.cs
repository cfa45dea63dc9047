/*
 * Two helpers for row objects filled from queries. MergeFieldsForSQL joins two consumers' field
 * lists with a comma between them. GenericComparer orders rows by a list of field strings: at
 * construction it looks up registered comparers by the row type's full name, walking up the base
 * types; if none is found it compares public properties through reflection, otherwise it calls the
 * registered comparer for each field in turn.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Summary description for ReaderConsumer.
	/// </summary>
	public class ReaderConsumer
	{
		public static string MergeFieldsForSQL<T1, T2>(ReaderConsumer<T1> dc, ReaderConsumer<T2> dc2)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(dc.FieldsForSQL);
			sb.Append(", ");
			sb.Append(dc2.FieldsForSQL);
			return sb.ToString();
		}
	}

	public class GenericComparer : IComparer
	{
		/// <summary>
		/// Public and static, so registrations affect every comparer built afterwards; each entry
		/// maps a type's full name to a Hashtable from field string to IComparer.
		/// </summary>
		public static Hashtable comparersByType = new Hashtable();
		private Hashtable props = new Hashtable();
		private ArrayList fields;

		private Type typ;
		private System.Collections.IComparer[] comparers;
		private bool useReflection = true;

		public GenericComparer(Type _typ, ArrayList _fields)
		{
			fields = _fields;
			Init(_typ);
		}

		private void Init(Type _typ)
		{
			typ = _typ;
			Type curType = typ;
			object t = new object();
			Hashtable h = (Hashtable)comparersByType[curType.FullName];
			// Stops at System.Object; e.g. for a DigitalAffectedContourVHFData with nothing
			// registered it tries that name, then DigitalContourData, then Object.
			while (h == null && !curType.Equals(t.GetType()))
			{
				curType = curType.BaseType;
				h = (Hashtable)comparersByType[curType.FullName];
			}

			if (h == null)
			{
				useReflection = true;
				// Only property names and types are cached here; values are read afresh on each
				// comparison.
				System.Reflection.PropertyInfo[] pi = typ.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
				foreach (System.Reflection.PropertyInfo p in pi)
				{
					props.Add(p.Name, p.PropertyType);
				}
				return;
			}

			useReflection = false;
			comparers = new System.Collections.IComparer[fields.Count];
			for (int p = 0; p < fields.Count; p++)
			{
				// Registered comparers are looked up by the raw field string; the row classes register
				// "f", "+f" and "-f". A field with no comparer gives a null entry, which Compare skips.
				comparers[p] = (System.Collections.IComparer)h[(string)fields[p]];
			}
		}

		public int Compare(object x, object y)
		{
			int rez = 0;
			if (useReflection)
			{
				for (int i = 0; i < fields.Count && rez == 0; i++)
				{
					string fld = (string)fields[i];
					int sign = 1;
					// A leading '-' reverses that field's order and '+' is dropped; fields are
					// tried in order until one differs.
					if (fld.StartsWith("-"))
					{
						sign = -1;
						fld = fld.Substring(1);
					}
					else if (fld.StartsWith("+"))
					{
						fld = fld.Substring(1);
					}
					rez = Compare(x, y, fld);
					rez *= sign;
				}
			}
			else
			{
				for (int i = 0; i < comparers.Length && rez == 0; i++)
				{
					if (comparers[i] == null)
					{
						continue;
					}
					rez = comparers[i].Compare(x, y);
				}
			}

			return rez;
		}

		private int Compare(object x, object y, string field)
		{
			object ot = props[field];
			// Unknown property names compare as equal, so they never decide the order.
			if (ot == null)
			{
				return 0;
			}
			Type pi = (Type)ot;

			if (pi.FullName.Equals("System.String"))
			{
				string o = (string)typ.InvokeMember(field, System.Reflection.BindingFlags.GetProperty, null, x, new object[] {});
				string n = (string)typ.InvokeMember(field, System.Reflection.BindingFlags.GetProperty, null, y, new object[] {});
				bool oe = o == null || o.Length == 0;
				bool ne = n == null || n.Length == 0;
				// Null and empty strings count as equal and sort before any non-empty string.
				if (oe)
				{
					if (ne) return 0;
				}
				if (oe) return -1;
				if (ne) return 1;
				return o.CompareTo(n);
			}
			else if (pi.FullName.Equals("System.Double"))
			{
				double o = (double)typ.InvokeMember(field, System.Reflection.BindingFlags.GetProperty, null, x, new object[] {});
				double n = (double)typ.InvokeMember(field, System.Reflection.BindingFlags.GetProperty, null, y, new object[] {});
				return o.CompareTo(n);
			}
			else if (pi.FullName.Equals("System.Boolean"))
			{
				bool o = (bool)typ.InvokeMember(field, System.Reflection.BindingFlags.GetProperty, null, x, new object[] {});
				bool n = (bool)typ.InvokeMember(field, System.Reflection.BindingFlags.GetProperty, null, y, new object[] {});
				return o.CompareTo(n);
			}
			// Only string, double and bool properties are compared; any other type, int included,
			// returns 0.
			return 0;
		}
	}
}
