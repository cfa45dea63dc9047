/*
 * Describes how one property of a row object maps to one or more database columns and their table
 * aliases, with a bit-flag word saying how the value is treated. Constructors fill a single column
 * and alias, or parallel arrays of them; the double overload also sets bit 128 and a default, and
 * the bitmap overload sets Flags to exactly 16 with a size and offset. Equality compares flags,
 * bitmap settings, property name and columns.
 */
using System;

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Summary description for FieldsAndTypes.
	/// </summary>
	public class FieldsAndTypes
	{
		public string PropertyName;
		public string[] ShortFieldDBs;
		public string[] TableAliases;
		public int Flags;
		public int BitmapSize;
		public int BitmapOffset;
		public double DefaultDouble;

		/// <summary>
		/// Returns only the first column; throws when ShortFieldDBs is null, as it is after the
		/// parameterless constructor.
		/// </summary>
		public string ShortFieldDB
		{
			get
			{
				return ShortFieldDBs[0];
			}
		}
		public string TableAlias
		{
			get
			{
				return TableAliases[0];
			}
		}
		public bool IsSimple
		{
			get
			{
				return (Flags & 1) > 0;
			}
		}
		public bool IsTrim
		{
			get
			{
				return (Flags & 256) > 0;
			}
		}
		public bool IsNullable
		{
			get
			{
				return (Flags & 2) > 0;
			}
		}
		public bool IsPlaceholder
		{
			get
			{
				return (Flags & 8) > 0;
			}
		}
		public bool IsDouble
		{
			get { return (Flags & 128) > 0; }
		}

		public FieldsAndTypes()
		{
			// 9 is bits 1 and 8, so a default instance is both IsSimple and IsPlaceholder.
			Flags = 9;
		}
		public FieldsAndTypes(string _shortFieldDB, string _tableAlias, int _flags)
		{
			PropertyName = _shortFieldDB;
			ShortFieldDBs = new string[]{_shortFieldDB};
			TableAliases = new string[]{_tableAlias};
			Flags = _flags;
		}
		public FieldsAndTypes(string _shortFieldDB, string _tableAlias, int _flags, double defDouble)
		{
			PropertyName = _shortFieldDB;
			ShortFieldDBs = new string[]{_shortFieldDB};
			TableAliases = new string[]{_tableAlias};
			// Bit 128 is ORed into whatever the caller passed, so IsDouble always holds here; e.g.
			// flags 1 become 129.
			Flags = _flags | 128;
			DefaultDouble = defDouble;
		}
		public FieldsAndTypes(string _shortFieldDB, string _tableAlias, int _flags, string _propertyName)
		{
			PropertyName = _propertyName;
			ShortFieldDBs = new string[]{_shortFieldDB};
			TableAliases = new string[]{_tableAlias};
			Flags = _flags;
		}
		public FieldsAndTypes(string[] _shortFieldDBs, string[] _tableAliases, int _flags, string _propertyName)
		{
			PropertyName = _propertyName;
			ShortFieldDBs = _shortFieldDBs;
			TableAliases = _tableAliases;
			Flags = _flags;
		}
		public FieldsAndTypes(string[] _shortFieldDBs, string[] _tableAliases, string _propertyName, int _bitmapSize, int _bitmapOffset)
		{
			BitmapSize = _bitmapSize;
			BitmapOffset = _bitmapOffset;
			Flags = 16;
			PropertyName = _propertyName;
			ShortFieldDBs = _shortFieldDBs;
			TableAliases = _tableAliases;
		}

		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is FieldsAndTypes)) return false;

			FieldsAndTypes right = (FieldsAndTypes)obj;

			// Any two placeholders are equal whatever their other fields hold.
			if (this.IsPlaceholder && right.IsPlaceholder) return true;

			bool match = this.Flags == right.Flags &&
						this.BitmapOffset == right.BitmapOffset &&
						this.BitmapSize == right.BitmapSize &&
						this.PropertyName != null &&
						right.PropertyName != null &&
						this.PropertyName.Equals(right.PropertyName);
			
			if (match)
			{
				// With a first column present, only the first column and alias are compared, never
				// the rest of the arrays.
				if (this.ShortFieldDB != null)
				{
					return right.ShortFieldDB != null &&
						this.ShortFieldDB.Equals(right.ShortFieldDB) &&
						this.TableAlias.Equals(right.TableAlias);
				}
				match = right.ShortFieldDBs != null &&
					ShortFieldDBs.Length == right.ShortFieldDBs.Length;
				if (match)
					for (int i = 0; i < ShortFieldDBs.Length && match != false; i++)
						match = this.ShortFieldDBs[i].Equals(right.ShortFieldDBs[i]) &&
								this.TableAliases[i].Equals(right.TableAliases[i]);
			}

			return match;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}
