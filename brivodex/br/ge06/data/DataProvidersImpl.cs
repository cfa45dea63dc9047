/*
 * Holds four DataProvider references for callers to fill in, each behind a get/set property with
 * its own private field; it implements DataProviders and runs no logic itself, so whatever is
 * assigned is returned unchanged.
 */
using System.Data.SqlClient;

namespace brivodex.br.ge06.data
{
	public class DataProvidersImpl : DataProviders
	{
	        private DataProvider _dpD;
        
	        /// <summary>
	        /// The setter takes any value, including null, without checks, and the getter hands
	        /// back exactly what was last stored.
	        /// </summary>
	        public DataProvider dpD {
        	    get {
        	        return _dpD;
        	    }
        	    set {
        	        _dpD = value;
        	    }
        	}
        
        	private DataProvider _dpA;
        
	        public DataProvider dpA {
        	    get {
        	        return _dpA;
        	    }
        	    set {
        	        _dpA = value;
        	    }
        	}
        
        	private DataProvider _dpOS;
        
	        public DataProvider dpOS {
        	    get {
        	        return _dpOS;
        	    }
        	    set {
        	        _dpOS = value;
        	    }
        	}
        
        	private DataProvider _dpLFMF;
        
	        public DataProvider dpLFMF {
        	    get {
        	        return _dpLFMF;
        	    }
        	    set {
        	        _dpLFMF = value;
        	    }
        	}
        
	        /// <summary>
	        /// The constructor assigns nothing, so all four properties read as null until a caller
	        /// sets them.
	        /// </summary>
	        public DataProvidersImpl() {
	        }
	}
}
