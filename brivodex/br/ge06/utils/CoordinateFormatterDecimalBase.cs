/*
 * Renders an angle as a decimal-degree number with six decimals. It is either signed or, when
 * hasNSEW is set, a magnitude followed by a hemisphere letter. The part-based overload first folds
 * degrees, minutes and seconds into decimal degrees.
 */
using System;
using System.Text;

namespace brivodex.br.ge06.utils
{
	internal class CoordinateFormatterDecimalBase : CoordinateFormatterBase, CoordinateFormatter
	{
		protected bool hasNSEW;
		protected int code;

		public CoordinateFormatterDecimalBase(int _code, bool _hasNSEW)
		{
			code = _code;
			hasNSEW = _hasNSEW;
		}

		#region CoordinateFormatter Members

		public string FormatCoordinate(double dec, bool isLongitude)
		{
			if (hasNSEW)
			{
				double pos;
				if (isLongitude)
				{
					// Only strictly positive values get E. Zero takes the else branch, so 0 prints
					// as "0.000000 W", or "0.000000 S" for a latitude.
					if (dec>0)
					{
						StringBuilder sb = new StringBuilder();
						sb.Append(dec.ToString(DECIMAL_PRECISION));
						sb.Append(' ');
						sb.Append('E');
						return sb.ToString();
					} 
					else
					{
						pos = 0-dec;
						StringBuilder sb = new StringBuilder();
						sb.Append(pos.ToString(DECIMAL_PRECISION));
						sb.Append(' ');
						sb.Append('W');
						return sb.ToString();
					}
				}
				else
				{
					if (dec>0)
					{
						StringBuilder sb = new StringBuilder();
						sb.Append(dec.ToString(DECIMAL_PRECISION));
						sb.Append(' ');
						sb.Append('N');
						return sb.ToString();
					} 
					else
					{
						pos = 0-dec;
						StringBuilder sb = new StringBuilder();
						sb.Append(pos.ToString(DECIMAL_PRECISION));
						sb.Append(' ');
						sb.Append('S');
						return sb.ToString();
					}
				}

			}
			else 
			{
				return dec.ToString(DECIMAL_PRECISION);
			}
		}
		public string FormatCoordinate(int d, string nsew, int m, int s, bool isLongitude)
		{
			double coord = d;
			// Example: d=10, m=30, s=36 gives 10 + 0.5 + 0.01 = 10.51.
			coord += ((double)m)/60d;
			coord+= ((double)s)/3600d;
			if (hasNSEW)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append(coord.ToString(DECIMAL_PRECISION));
				sb.Append(' ');
				// The caller's nsew string is appended as given and is not checked against
				// isLongitude.
				sb.Append(nsew);
				return sb.ToString();

			} 
			else
			{
				// Any nsew not starting with N for a latitude or E for a longitude is treated as
				// negative, so 10.51 with "W" prints "-10.510000".
				if ((!isLongitude && nsew.StartsWith("N")) || (isLongitude && nsew.StartsWith("E")))
				{
					return coord.ToString(DECIMAL_PRECISION);
				} 
				else
				{
					coord = 0-coord;
					return coord.ToString(DECIMAL_PRECISION);
				}

			}
		}
		#endregion
	}
}
