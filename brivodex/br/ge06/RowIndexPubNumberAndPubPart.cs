/*
 * Holds a row index, pub_no and terrakey integers, plus a pub_part string.
 */
namespace brivodex.br.ge06
{
	public struct RowIndexPubNumberAndPubPart
	{
		public int index;
        public int pub_no;
        public string pub_part;
        public int terrakey;
    }
}
