/*
 * Pairs a service-type code with a trigger field strength and a receiver antenna height.
 */
namespace GE06UtilLib
{
	public struct ServiceTypeAndTriggerFieldStrength
	{
		public string ServiceType;
		public double TriggerFieldStrength;
		public double ReceiverAntennaHeigth;
	}
}
