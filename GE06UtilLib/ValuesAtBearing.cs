/*
 * Groups horizontal, vertical and total ERP with an effective antenna height.
 */
namespace GE06UtilLib
{
	public struct ValuesAtBearing
	{
		public double erpH;
		public double erpV;
		public double erp;
		public int EffAntHeigth;
	}
}
