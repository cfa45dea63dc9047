namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Summary description for GeoTypeWS.
	/// </summary>
	public enum GeoTypeWS : int
	{
		/// <summary>
		/// The values start at 1, and 0 means no geometry type.
		/// </summary>
		POINT = 1, MULTIPOINT = 2, CIRCLE = 3, ZONE = 4
	}
}
