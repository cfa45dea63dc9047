/*
 * Contract for refreshing the antenna height, ERP_H and ERP_V values after an update.
 */
namespace brivodex.br.ge06
{
	public interface IRefresherAfterUpdate
	{
		void RefreshAntennaHeigth();
		void RefreshERP_H();
		void RefreshERP_V();
	}

}
