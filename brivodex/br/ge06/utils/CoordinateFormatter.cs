/*
 * Contract for turning a coordinate, decimal or degree-minute-second, into text.
 */
namespace brivodex.br.ge06.utils
{
	public interface CoordinateFormatter
	{
		string FormatCoordinate(double dec, bool isLongitude);
		string FormatCoordinate(int d, string nsew, int m, int s, bool isLongitude);
	}
}
