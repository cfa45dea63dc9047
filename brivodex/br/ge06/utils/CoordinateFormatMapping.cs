/*
 * Immutable pair of a display label and an integer format code, exposed through two getters.
 */
namespace brivodex.br.ge06.utils
{
	public class CoordinateFormatMapping
	{
		private string displayName;
		private int code;
		public CoordinateFormatMapping(string _displayName, int _code)
		{
			displayName = _displayName;
			code = _code;
		}
		public string DisplayName
		{
			get{return displayName;}
		}
		public int Code
		{
			get{return code;}
		}
	}
}
