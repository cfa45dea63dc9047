/*
 * Base for classes that read rows from an IDataReader into typed objects. A subclass either
 * overrides AddRow to read columns by hand, or calls the protected AddRow. That method walks a
 * list of FieldsAndTypes entries, registered per type name in a static table, and sets each target
 * property by reflection. BuildFieldsForSQL turns the same list into select text cached under
 * typName. Both rely on the list for typName being present; a missing entry makes the Count call
 * throw.
 */
using System;

using System.Data;
using System.Text;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;

namespace brivodex.br.ge06.utils 
{

	public class ReaderConsumer<T> : IReaderConsumer<T>
	{
		/// <summary>
		/// Static fields of a generic class are separate for each T, so these tables are shared
		/// only among consumers of the same element type.
		/// </summary>
		protected static Hashtable fieldsForSQLHash = new Hashtable();
		protected static Hashtable fieldsAndTypesArrayListsHash = new Hashtable();

		public List<T> Rows
		{
			get
			{
				return rows;
			}
		}

		public string DataTypeName
		{
			get
			{
				return typName;
			}
		}
		public virtual string FieldsForSQL
		{
			get
			{
				return (string)fieldsForSQLHash[typName];
			}
		}



		protected List<T> rows = new List<T>();

		protected string typName = "";

		protected ArrayList fieldsAndTypes;

		protected CoordinateFormatter cf;

		public ReaderConsumer()
		{
			cf = CoordinateFormatterFactory.GetFormatter();
		}

		/// <summary>
		/// Skips placeholders and writes "alias.field" for a simple entry, or one such pair per
		/// column for a complex one, separated by commas. Two simple entries t.adm and t.ctry give
		/// " t.adm, t.ctry ".
		/// </summary>
		protected void BuildFieldsForSQL()
		{
			ArrayList fieldsAndTypes = (ArrayList)fieldsAndTypesArrayListsHash[typName];
			StringBuilder sb = new StringBuilder();
			bool first = true;
			for (int i = 0; i < fieldsAndTypes.Count; i++)
			{
				FieldsAndTypes fat = (FieldsAndTypes)fieldsAndTypes[i];
				if (!fat.IsPlaceholder)
				{
					if (first)
					{
						first = false;
					}
					else
					{
						sb.Append(",");
					}

					if (fat.IsSimple)
					{
						sb.Append(" ");
						sb.Append(fat.TableAlias);
						sb.Append(".");
						sb.Append(fat.ShortFieldDB);
					}
					else // complex
					{
						for (int j = 0; j < fat.ShortFieldDBs.Length; j++)
						{
							if (j > 0)
							{
								sb.Append(",");
							}
							sb.Append(" ");
							sb.Append(fat.TableAliases[j]);
							sb.Append(".");
							sb.Append(fat.ShortFieldDBs[j]);
						}
					}
				}
			}
			sb.Append(" ");
			fieldsForSQLHash[typName] = sb.ToString();
		}

		public static string[] INCOMPAT_TYP_STR = new string[]{"Interference","Tx inside","Overlap"};

		/// <summary>
		/// Bit flags that are combined in an entry's Flags value.
		/// </summary>
		public const int FLAG_SIMPLE = 1;
		public const int FLAG_NULLABLE = 2;
		public const int FLAG_STRING_OR_NEXT = 4;
		public const int FLAG_PLACEHOLDER = 8;
		public const int FLAG_BITMAP = 16;
		public const int FLAG_BYTE_TO_YESNO = 32;
		public const int FLAG_INCOMPAT_TYP = 64;
		public const int FLAG_DOUBLE = 128;
		public const int FLAG_TRIM = 256;

		public virtual int FieldCount
		{
			get 
			{
				ArrayList fieldsAndTypes = (ArrayList)fieldsAndTypesArrayListsHash[typName];
				return fieldsAndTypes.Count;
			}
		}

		protected object GetSimpleValueAndTrim(IDataReader rdr, int idx)
		{
			object o = rdr.GetValue(idx);
			if (IsNull(o))
			{
				return null;
			}
			if (o is string)
			{
				return ((string)o).Trim();
			}
			return o;
		}
		protected object GetSimpleValue(IDataReader rdr, int idx)
		{
			object o = rdr.GetValue(idx);
			if (IsNull(o))
			{
				return null;
			}
			return o;
		}

		protected object[] GetDoubleValue(IDataReader rdr, int idx, double defDouble)
		{
			object o = rdr.GetValue(idx);
			if (IsNull(o))
			{
				return new object[]{defDouble, ""};
			}
			// Returns the value and its text; a null column gives the default and an empty string.
			return new object[]{(double) o, "" + (double) o};
		}

		protected object GetByteToYesNo(IDataReader rdr, int idx)
		{
			object o = rdr.GetValue(idx);

			// Some drivers return byte columns as int, so both types are accepted; 0 gives "No"
			// and any other byte gives "Yes".
			byte b = 0;
			if (o is int) 
			{
				b = (byte) (int) o;
			}
			else
			{
				b = (byte) o;
			}
			if (b <= 0)
			{
				return "No";
			}
			return "Yes";
		}

		protected object GetIncompatTyp(IDataReader rdr, int idx)
		{
			object o = rdr.GetValue(idx);

			byte b = 0;
			if (o is int) 
			{
				b = (byte) (int) o;
			}
			else
			{
				b = (byte) o;
			}
			// The results match INCOMPAT_TYP_STR in order: 0, 1, then any other byte.
			if (b == 0) 
			{
				return "Interference";
			}
			else if (b == 1)
			{
				return "Tx inside";
			}
			return "Overlap";
		}

		protected object GetStringOrNext(IDataReader rdr, int start_idx, int count)
		{
			// Returns the first non-null value of count consecutive columns, or "" when all of
			// them are null.
			for (int j = start_idx; j < start_idx + count; j++)
			{
				object o = rdr.GetValue(j);
				if (!IsNull(o))
				{
					return o;
				}
			}
			return "";
		}

		protected object GetBitmap(IDataReader rdr, int start_idx, int size, int offset)
		{
			byte[] data = new byte[size];

			// Reads size minus offset columns into the array starting at index offset, leaving the
			// first offset bytes at 0. With size 4 and offset 1, three columns fill bytes 1 to 3.
			for (int j = start_idx; j < start_idx + size - offset; j++)
			{
				object o = rdr.GetValue(j);

				// .NET 2 driver has byte fields returned as int
				if (o is int)
				{
					data[j-start_idx+offset] = (byte) (int) o;
				}
				else
				{
					data[j-start_idx+offset] = (byte) o;
				}
			}

			return data;
		}


		public virtual void AddRow(IDataReader rdr, int offset)
		{
			// Subclasses must override this, as AnalogOutputConsumer does.
			throw new InvalidOperationException("must override");
		}

		// _offset is the idx of the first column to read. It is FieldsCount
		// for additional re-reads from the same set
		protected void AddRow(IDataReader rdr, T target, int _offset)
		{
			int offset = _offset;

			// The list is looked up once and then cached on the instance.
			if (fieldsAndTypes == null)
			{
				fieldsAndTypes = (ArrayList)fieldsAndTypesArrayListsHash[typName];
			}
			for (int i = 0; i < fieldsAndTypes.Count; i++)
			{
				FieldsAndTypes fat = (FieldsAndTypes)fieldsAndTypes[i];			
				if (!fat.IsPlaceholder)
				{
					object val = null;
					object dblNoNull = "";

					// IsSimple is checked before any flag. Among the flags, the first matching
					// test decides, in the order string-or-next, bitmap, yes/no, incompat, double.
					if (fat.IsSimple)
					{
						if (fat.IsTrim)
						{
							val = GetSimpleValueAndTrim(rdr, offset);
						}
						else
						{
							val = GetSimpleValue(rdr, offset);
						}
					}
					else if ((fat.Flags & FLAG_STRING_OR_NEXT) > 0)
					{
						val = GetStringOrNext(rdr, offset, fat.ShortFieldDBs.Length);
					}
					else if ((fat.Flags & FLAG_BITMAP) > 0)
					{
						val = GetBitmap(rdr, offset, fat.BitmapSize, fat.BitmapOffset);
					}
					else if ((fat.Flags & FLAG_BYTE_TO_YESNO) > 0)
					{
						val = GetByteToYesNo(rdr, offset);
					}
					else if ((fat.Flags & FLAG_INCOMPAT_TYP) > 0)
					{
						val = GetIncompatTyp(rdr, offset);
					}
					else if (fat.IsDouble)
					{
						object[] _val = GetDoubleValue(rdr, offset, fat.DefaultDouble);
						val = _val[0];
						dblNoNull = _val[1];
					}

					// A null value leaves the property at its default. For nullable entries, the
					// "_noNull" companion receives the double's text, or "" for other kinds.
					if (val != null)
					{
						target.GetType().InvokeMember(fat.PropertyName, BindingFlags.SetProperty, null, target, new object[]{val});
						if (fat.IsNullable)
						{
							target.GetType().InvokeMember(fat.PropertyName + "_noNull", BindingFlags.SetProperty, null, target, new object[]{dblNoNull});
						}
					}
				}
				// The offset advances by one for every entry, placeholders included.
				offset++;
			}

            rows.Add(target);
		}

        public static string StripNoNull(string a)
        {
            // For example, "erp_noNull" becomes "erp"; other names are returned unchanged.
            if (a.EndsWith("_noNull"))
            {
                return a.Substring(0, a.Length - "_noNull".Length);
            }
            else
            {
                return a;
            }
        }

		public static bool IsNull(object a)
		{
			// Treats both a null reference and DBNull.Value as missing.
			return a == null || a == DBNull.Value;
		}

	}
}
