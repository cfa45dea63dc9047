/*
 * Holds a row index together with pub_no and terrakey as integers.
 */
namespace brivodex.br.ge06
{
	public struct RowIndexAndPubNumber
	{
		public int index;
        public int pub_no;
        public int terrakey;
	}
}
