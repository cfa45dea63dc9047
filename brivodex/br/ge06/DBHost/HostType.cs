namespace brivodex.br.ge06.DBHost
{
	/// <summary>
	/// The database hosts a retriever can be opened on. sqlServerDataRetriever maps a value to a
	/// SQL Server host and catalog, IngresDataRetriever to an Ingres database and table prefix,
	/// util.GetHostTypeFromConfig to the platform of the configuration file.
	/// An alias member names the host that the code reaches under that name: PROD, PFIC,
	/// HOST_BRASILIA and Ingres_Desktop_3 are read from the production Ingres database, BETA is
	/// the beta catalog of SQL Server, Prod the production catalog of SQL Server.
	/// </summary>
	public enum HostType
	{
		Invalid,
		DEV,
		A06ROC,
		Stage,
		Preview,

		// SQL Server hosts
		prilatro2,
		prilatro3,
		prilatro_tathy,
		prilatro_sdsu,
		prilatro_sdsu_habsburgo,
		test2,

		// Ingres hosts
		DevMFX1,
		DevMFX2,
		BetaMFX1,
		BetaMFX2,
		BetaTEROC,
		ProdMFX1,
		ProdMFX2,
		ProdMM,
		DevSHADOW,
		BetaSHADOW,
		ProdSHADOW,
		DevSHADOW2,
		BetaSHADOW2,
		ProdSHADOW2,
		DevDBV_SHADOW,
		BetaDBV_SHADOW,
		ProdDBV_SHADOW,

		PROD = ProdMFX1,
		PFIC = ProdMFX1,
		HOST_BRASILIA = ProdMFX1,
		Ingres_Desktop_3 = ProdMFX1,
		BETA = prilatro2,
		Prod = prilatro3,
	}
}
