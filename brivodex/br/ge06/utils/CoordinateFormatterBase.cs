/*
 * Defines the numeric codes 1 to 11 and display labels for each coordinate text format, the shared
 * six-decimal precision, and a static list pairing every label with its code. The concrete
 * formatters inherit from this class to reach these constants. The list is filled in the static
 * constructor, which runs before the class is first used, so readers of coordFormats always see
 * all eleven entries.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.utils
{
	public class CoordinateFormatterBase
	{
		public const string COORD_FORMAT_PREFERENCE = "COORD_FORMAT_PREFERENCE2.txt"; 
		public const int SIGNED_DEG_MIN_SEC = 1;
		public const string SIGNED_DEG_MIN_SEC_STR = "Signed Deg-Min-Sec";
		public const int UNSIGNED_DEG_MIN_SEC = 2;
		public const string UNSIGNED_DEG_MIN_SEC_STR = "Unsigned Deg-Min-Sec";
		public const int SIGNED_DDMMSS = 3;
		public const string SIGNED_DDMMSS_STR = "Signed DDMMSS";
		public const int UNSIGNED_DDMMSS = 4;
		public const string UNSIGNED_DDMMSS_STR = "Unsigned DDMMSS";
		public const int UNSIGNED_DECIMAL = 5;
		public const string UNSIGNED_DECIMAL_STR = "Unsigned Decimal";
		public const int SIGNED_DECIMAL = 6;
		public const string SIGNED_DECIMAL_STR = "Signed Decimal";
		public const int SIGNED_RADIAN = 7;
		public const string SIGNED_RADIAN_STR = "Signed Radians";
		public const int SIGNED_DEG_MIN = 8;
		public const string SIGNED_DEG_MIN_STR = "Signed Deg-Min";
		public const int UNSIGNED_DEG_MIN = 9;
		public const string UNSIGNED_DEG_MIN_STR = "Unsigned Deg-Min";
		public const int SIGNED_DDMM = 10;
		public const string SIGNED_DDMM_STR = "Signed DDMM";
		public const int UNSIGNED_DDMM = 11;
		public const string UNSIGNED_DDMM_STR = "Unsigned DDMM";
		/// <summary>
		/// Standard fixed-point format with six decimals: 12.5 becomes "12.500000".
		/// </summary>
		protected const string DECIMAL_PRECISION = "F6";
		
		/// <summary>
		/// Holds CoordinateFormatMapping objects as untyped entries, so readers must cast them. The
		/// field is public and writable, so any caller can reorder or replace the list.
		/// </summary>
		public static ArrayList coordFormats;
		static CoordinateFormatterBase()
		{
			coordFormats = new ArrayList();
			// The list puts each style's unsigned entry before its signed one, which differs from
			// numeric code order (2, 1, 9, 8, ...). Code that looks up a format must match on
			// Code, not on position.
			coordFormats.Add(new CoordinateFormatMapping(UNSIGNED_DEG_MIN_SEC_STR, UNSIGNED_DEG_MIN_SEC));
			coordFormats.Add(new CoordinateFormatMapping(SIGNED_DEG_MIN_SEC_STR, SIGNED_DEG_MIN_SEC));
			coordFormats.Add(new CoordinateFormatMapping(UNSIGNED_DEG_MIN_STR, UNSIGNED_DEG_MIN));
			coordFormats.Add(new CoordinateFormatMapping(SIGNED_DEG_MIN_STR, SIGNED_DEG_MIN));
			coordFormats.Add(new CoordinateFormatMapping(UNSIGNED_DDMMSS_STR, UNSIGNED_DDMMSS));
			coordFormats.Add(new CoordinateFormatMapping(SIGNED_DDMMSS_STR, SIGNED_DDMMSS));
			coordFormats.Add(new CoordinateFormatMapping(UNSIGNED_DDMM_STR, UNSIGNED_DDMM));
			coordFormats.Add(new CoordinateFormatMapping(SIGNED_DDMM_STR, SIGNED_DDMM));
			coordFormats.Add(new CoordinateFormatMapping(UNSIGNED_DECIMAL_STR, UNSIGNED_DECIMAL));
			coordFormats.Add(new CoordinateFormatMapping(SIGNED_DECIMAL_STR, SIGNED_DECIMAL));
			coordFormats.Add(new CoordinateFormatMapping(SIGNED_RADIAN_STR, SIGNED_RADIAN));
		}
	}
}
