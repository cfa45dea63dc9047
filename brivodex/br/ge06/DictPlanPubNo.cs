/*
 * Holds a dictionary keyed by BroadcastingPlan with int values, plus one DateTime.
 */
using System;

	namespace brivodex.br.ge06
{
	public struct DictPlanPubNo
	{
		public System.Collections.Generic.Dictionary< utils.BroadcastingPlan,int> dictPlanPubNo;
		public DateTime d_pub;
	}
}
