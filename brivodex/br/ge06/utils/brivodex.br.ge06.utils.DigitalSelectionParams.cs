/*
 * Adds to the analog selection parameters lists of reference networks and RPCs, plus SFN and Prov
 * strings. The Has* properties report whether each list or the SFN string holds anything.
 */
using System;

using System.Collections;


namespace brivodex.br.ge06.utils
{
	public class DigitalSelectionParams : AnalogSelectionParams
	{

        protected ArrayList refNetwork = new ArrayList();
        protected ArrayList rpc = new ArrayList();
		protected string sfn = "";
		protected string prov = "";

        public DigitalSelectionParams(AdmGeoBase _agb)
            : base(_agb)
        {
		}

		public ArrayList RefNetworks
		{
			get
			{
				return refNetwork;
			}
			set
			{
				refNetwork = value;
			}
		}

        public ArrayList RPCs
		{
			get
			{
				return rpc;
			}
			set
			{
				rpc = value;
			}
		}

		public bool HasRPCs
		{
			get
			{
				return rpc != null && rpc.Count > 0;
			}
		}

		public bool HasRefNetworks
		{
			get
			{
				return refNetwork != null && refNetwork.Count > 0;
			}
		}

		public bool HasSFN
		{
			get
			{
				// An SFN made only of spaces counts as absent.
				return sfn != null && sfn.Trim().Length > 0;
			}
		}

		public string SFN
		{
			get
			{
				return sfn;
			}
			set
			{
				// A null assignment is ignored, and the previous value is kept.
				if (value != null)
				{
					sfn = value;
				}
			}
		}

		public string Prov
		{
			get
			{
				return prov;
			}
			set
			{
				prov = value;
			}
		}

		public override bool IsValid()
		{
            // Adds no checks of its own, so the result is the analog result.
            bool firstPart = base.IsValid();
			return firstPart && sb.Length == 0;
		}
	}
}
