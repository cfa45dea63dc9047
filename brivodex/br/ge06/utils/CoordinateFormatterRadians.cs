/*
 * Converts degrees to radians and prints them with six decimals, so 180 becomes "3.141593".
 */
using System;

namespace brivodex.br.ge06.utils
{
	public class CoordinateFormatterRadians : CoordinateFormatterBase, CoordinateFormatter
	{
		public string FormatCoordinate(double dec, bool isLongitude)
		{
			double coord = dec * Math.PI / 180d;
			return coord.ToString(DECIMAL_PRECISION);
		}

		public string FormatCoordinate(int d, string nsew, int m, int s, bool isLongitude)
		{
			double coord = d;
			coord += ((double)m)/60d;
			coord+= ((double)s)/3600d;
			coord = coord * Math.PI / 180d;
			// The decimal overload keeps the input's sign, but this one takes the sign from nsew:
			// negative unless it starts with N for a latitude or E for a longitude.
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
}
