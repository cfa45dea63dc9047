/*
 * Builds degree-minute or degree-minute-second text, from either a decimal angle or separate
 * parts, using three flags. One flag puts a hemisphere letter at the end instead of a minus sign,
 * one adds °, ' and " markers, and one includes seconds. Both overloads share one layout, so a
 * change to one should be made in the other too.
 */
using System;
using System.Text;

namespace brivodex.br.ge06.utils
{
	internal class CoordinateFormatterDDMMSS : CoordinateFormatterBase, CoordinateFormatter
	{
		protected int code;
		protected bool hasSymbols;
		protected bool hasNSEW;
		protected bool hasSecs;

		public CoordinateFormatterDDMMSS(int _code, bool _hasNSEW, bool _hasSymbols, bool _hasSecs)
		{
			code = _code;
			hasSymbols = _hasSymbols;
			hasNSEW = _hasNSEW;
			hasSecs = _hasSecs;
		}
		#region CoordinateFormatter Members

		public string FormatCoordinate(double dec, bool isLongitude)
		{
			DegNSEW d = new DegNSEW(dec, isLongitude);
			StringBuilder sb = new StringBuilder();
			if (!hasNSEW)
			{
				if (d.sign<0)
				{
					sb.Append('-');
				}
			}
			// Longitudes pad degrees to three digits and latitudes to two, so 5 gives "005" or
			// "05".
			sb.Append((isLongitude)?d.deg.ToString("D3"):d.deg.ToString("D2"));
			if (hasSymbols)
			{
				sb.Append('°');
			}
			sb.Append(d.min.ToString("D2"));
			if (hasSymbols)
			{
				sb.Append('\'');
			}
			if (hasSecs)
			{
				sb.Append(d.sec.ToString("D2"));
				if (hasSymbols)
				{
					sb.Append('"');
				}
			}
			if (hasNSEW)
			{
				sb.Append(' ');
			}
			if (hasNSEW)
			{
				sb.Append(d.nsew);
			}
			return sb.ToString();

		}
		public string FormatCoordinate(int d, string nsew, int m, int s, bool isLongitude)
		{
			StringBuilder sb = new StringBuilder();
			if (!hasNSEW)
			{
				// Only a W longitude or an S latitude gets a minus sign. Example: d=5, m=3, s=7,
				// nsew "S" for a latitude, with symbols and seconds on, gives "-05°03'07"".
				if ((isLongitude && nsew.StartsWith("W")) || (!isLongitude && nsew.StartsWith("S")))
				{
					sb.Append('-');
				}
			}
			sb.Append((isLongitude)?d.ToString("D3"):d.ToString("D2"));
			if (hasSymbols)
			{
				sb.Append('°');
			}
			sb.Append(m.ToString("D2"));
			if (hasSymbols)
			{
				sb.Append('\'');
			}
			if (hasSecs)
			{
				sb.Append(s.ToString("D2"));
				if (hasSymbols)
				{
					sb.Append('"');
				}
			}
			if (hasNSEW)
			{
				sb.Append(' ');
			}
			if (hasNSEW)
			{
				sb.Append(nsew);
			}
			return sb.ToString();
		}
		#endregion
	}
}
