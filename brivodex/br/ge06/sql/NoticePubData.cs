using brivodex.br.ge06.utils;
using System.Collections;

namespace brivodex.br.ge06.sql {
	/// <summary>
	/// Holds one publication reference: pub_no, pub_prefix, circ_no, addendum and corrigendum. The
	/// first time the type is used, it registers name-keyed ascending and descending comparers for
	/// all five fields in GenericComparer's shared table under its full type name, so callers can
	/// sort lists by strings such as "-circ_no". NoticePubConsumer fills rows through the setters,
	/// and the five-argument constructor sets every field at once.
	/// </summary>
	public class NoticePubData : IBackUpable {
		protected int _pub_no;
		/// <summary>
		/// This stays null until it is set; the consumer always stores a trimmed string here.
		/// </summary>
		protected string _pub_prefix;
		protected int _circ_no;
		/// <summary>
		/// Addendum and corrigendum start at int.MinValue, so with the parameterless constructor an
		/// unset value sorts before every real number in ascending order.
		/// </summary>
		protected int _addendum = int.MinValue;
		protected int _corrigendum = int.MinValue;


		
		public NoticePubData() {
		}
		public NoticePubData(int __pub_no, string __pub_prefix, int __circ_no, int __addendum, int __corrigendum) {
			_pub_no		 = __pub_no;		
			_pub_prefix		 = __pub_prefix;		
			_circ_no		 = __circ_no;		
			_addendum		 = __addendum;		
			_corrigendum		 = __corrigendum;		
		}


		/// <summary>
		/// This runs once, before the first instance is created or a static member is used; callers
		/// that look up "brivodex.br.ge06.sql.NoticePubData" earlier find no comparers.
		/// </summary>
		static NoticePubData(){
			Hashtable localComparers = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticePubData"] = localComparers;		
			NoticePubData tmpInstance = new NoticePubData();
			// The base type is System.Object even though the class implements IBackUpable, so only
			// comparers stored under "System.Object" are copied first, and the keys below override
			// any matches.
			Hashtable ownerComparers = (Hashtable)GenericComparer.comparersByType[tmpInstance.GetType().BaseType.FullName];
			if(ownerComparers != null) {
				IDictionaryEnumerator enu = ownerComparers.GetEnumerator();
				while(enu.MoveNext()){
					localComparers[enu.Key] = enu.Value;
				}
			}

			// Five fields times three keys gives fifteen entries: the bare name and "+name" sort
			// ascending, and "-name" sorts descending.
			localComparers["pub_no"] = new NoticePubData_pub_no_ASC_Comparer();
			localComparers["+pub_no"] = new NoticePubData_pub_no_ASC_Comparer();
			localComparers["-pub_no"] = new NoticePubData_pub_no_DESC_Comparer();
			localComparers["pub_prefix"] = new NoticePubData_pub_prefix_ASC_Comparer();
			localComparers["+pub_prefix"] = new NoticePubData_pub_prefix_ASC_Comparer();
			localComparers["-pub_prefix"] = new NoticePubData_pub_prefix_DESC_Comparer();
			localComparers["circ_no"] = new NoticePubData_circ_no_ASC_Comparer();
			localComparers["+circ_no"] = new NoticePubData_circ_no_ASC_Comparer();
			localComparers["-circ_no"] = new NoticePubData_circ_no_DESC_Comparer();
			localComparers["addendum"] = new NoticePubData_addendum_ASC_Comparer();
			localComparers["+addendum"] = new NoticePubData_addendum_ASC_Comparer();
			localComparers["-addendum"] = new NoticePubData_addendum_DESC_Comparer();
			localComparers["corrigendum"] = new NoticePubData_corrigendum_ASC_Comparer();
			localComparers["+corrigendum"] = new NoticePubData_corrigendum_ASC_Comparer();
			localComparers["-corrigendum"] = new NoticePubData_corrigendum_DESC_Comparer();
		}
		
		
		 
		
		 
		 

		public int pub_no {
			get {
                return _pub_no;
			}

			set {
                _pub_no = value;
			}
		} 
		public string pub_prefix {
			get {
                return _pub_prefix;
			}

			set {
                _pub_prefix = value;
			}
		} 
		public int circ_no {
			get {
                return _circ_no;
			}

			set {
                _circ_no = value;
			}
		} 
		public int addendum {
			get {
                return _addendum;
			}

			set {
                _addendum = value;
			}
		} 
		public int corrigendum {
			get {
                return _corrigendum;
			}

			set {
                _corrigendum = value;
			}
		} 
	}
}
