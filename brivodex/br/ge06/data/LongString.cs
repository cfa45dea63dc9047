/*
 * Wraps a string so that ColumnInfo can map the Ingres type LongString to LONGVARCHAR.
 */
namespace brivodex.br.ge06.data
{
	public class LongString
	{
		private string _value;
		public LongString(string _v)
		{
			this._value = _v;
		}
		public override string ToString()
		{
			return _value;
		}
	}
}
