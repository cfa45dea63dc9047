/*
 * Holds the lookup tables and flags that describe requirements or assignments: digital, analog and
 * OS variants share a UHF flag, and PlanInfo pairs a hashtable with a sortable list. IncompatTrace
 * collects paired flags for both sides of a pair and decides whether the pair counts as
 * incompatible.
 */
namespace brivodex.br.ge06
{
	using System.Collections;
	using System.Collections.Generic;

	using SortableList = EMK.Collections.SortableList;

	public abstract class ReqOrAssgnInfo
	{
		public bool isUHF = false;	
	}
	
	public class PlanInfo
	{
		public Hashtable peHash = null;
		public SortableList linkeds = null;
	}
	
	public class DigitalReqInfo : ReqOrAssgnInfo
	{
		public Hashtable[] adminDeclMatrix = null;
		public Dictionary<string, utils.DigitalReq> digLookupByAdmRefId = null;
		public Hashtable sfnLookup = null;
		public Hashtable linkedAllotmentLookup = null;
		public ArrayList terrakeysInOrder = null;
		public Dictionary<int, int> terrakeyToIdxLookup = null;
		public Dictionary<int, int> terrakeyToLinkedIdxLookup = null;
		public Dictionary<int, utils.DigitalReq> digLookupByTerrakey = null;
		public Hashtable allotIdLookupAll = null;
		public Dictionary<int, int>[] linkedIdxToIdx = null;
	}
	
	public class AnalogInfo : ReqOrAssgnInfo
	{
		public Hashtable analogLookupFullByTerrakey = null;
		public Hashtable analogLookupFullByAssignId = null;
	}
	
	public class OSInfo : ReqOrAssgnInfo
	{
		public Dictionary<int, utils.OSReq> osLookupByTerrakey = null;
		public Dictionary<string, utils.OSReq> osLookupByAssignId = null;
		public Dictionary<int, double> freqLookup = null;
	}
	
	public class IncompatTrace
	{
		public bool isCoordG = false;
		public bool isCoordG2 = false;
		
		public bool isDirect = false;
		public bool isDirect2 = false;
		
		public bool isIndirect = false;
		public bool isIndirect2 = false;
		
		public bool isAdmDecla = false;
		public bool isAdmDecla2 = false;
		
		public bool isAdmDeclaIncompat = false;
		public bool isAdmDeclaIncompat2 = false;
		
		public bool isIgnored()
		{
			return !this.isIncompat();
		}
		
		/// <summary>
		/// The pair counts as incompatible when either side is indirect, or either
		/// admin-declared-incompatible flag is set, or a side is direct without a G flag (either
		/// one) or its own admin declaration to cover it. For example, isDirect=true with
		/// everything else false gives true, while adding isCoordG2=true gives false.
		/// </summary>
		public bool isIncompat()
		{
			return	!(
						!isIndirect
					&&	!isIndirect2
					&&	(
							!isDirect
						||	isCoordG
						||	isCoordG2
						||	isAdmDecla
						)
					&&	(
							!isDirect2
						||	isCoordG
						||	isCoordG2
						||	isAdmDecla2
						)
					&&	!isAdmDeclaIncompat	
					&&	!isAdmDeclaIncompat2
					);	
		}	
	}
}
