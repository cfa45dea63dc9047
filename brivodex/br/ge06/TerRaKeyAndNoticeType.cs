/*
 * Plain value pair of an integer terrakey and a string notice type.
 */
namespace brivodex.br.ge06
{
	public struct TerRaKeyAndNoticeType
	{
		public int terrakey;
		public string noticeType;
	}
}
