/*
 * Value pair of a terrakey and its EquivalentNoticeType enum value.
 */
namespace brivodex.br.ge06
{
	public struct TerraKeyAndEqNoticeType
	{
		public int terrakey;
		public EquivalentNoticeType eq_notice_type;
	}
}
