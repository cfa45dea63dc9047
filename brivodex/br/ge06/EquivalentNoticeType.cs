/*
 * Four notice types valued 1 to 4, with aliases; 0 marks unsupported.
 */
namespace brivodex.br.ge06
{
	public enum EquivalentNoticeType{T11=1, T12=2, T13=3, T14=4,
		unsupportedNoticeType = 0, eNoticeType_11 = T11, eNoticeType_12 = T12, eNoticeType_13 = T13, eNoticeType_14 = T14}	
}
