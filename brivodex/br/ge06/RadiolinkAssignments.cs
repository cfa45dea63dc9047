using brivodex.br.ge06.utils;

namespace brivodex.br.ge06
{
	/// <summary>
	/// The linked types (DigitalReq.linkedType, ReqUtil.LINKED_*) as the coverage import of linked
	/// requirements handles them: a single assignment (transmitter and receiving area), a single
	/// allotment (receiving area only), an SFN of an allotment with its assignments (one receiving
	/// area, the other members transmitters), a non-SFN group of an allotment with its assignments
	/// (the allotment's receiving area, an assignment's transmitter) and an SFN of assignments
	/// without an allotment (the members' areas combined, all their transmitters).
	/// </summary>
	public class RadiolinkAssignments
	{
		public const int TERRESTRIAL_TRANSMITTER_RECEIVER_BC = ReqUtil.LINKED_NOT_LINKED_ASSIGNMENT;
		public const int TERRESTRIAL_RECEIVER = ReqUtil.LINKED_NOT_LINKED_ALLOTMENT;
		public const int TERRESTRIAL_TRANSMITTER_RECEIVER_CG = ReqUtil.LINKED_SFN;
		public const int BASE_MOBILE_BC = ReqUtil.LINKED_SFN_NO_ALLOTMENT;
		public const int BASE_MOBILE_CG = ReqUtil.LINKED_NON_SFN;
	}
}
