/*
 * Holds a four-field key (terrakey, pub_no, pub_prefix, pub_part) with a total order and matching
 * value equality, so instances can be sorted or used as hash keys.
 */
using System;

namespace brivodex.br.ge06 {
	public class PubHistForCompare: IComparable<PubHistForCompare>	{
		private int pub_no;
		private int terrakey;
		private string pub_prefix;
		private string pub_part;
		private bool _hasHashCode;
		private int _hashCode;

		public PubHistForCompare(int _terrakey,int _pub_no,string _pub_prefix,string _pub_part) {
			terrakey = _terrakey;
			pub_no = _pub_no;
			pub_prefix = _pub_prefix;
			pub_part = _pub_part;
		}
		public int Terrakey {
			get { return terrakey; }
		}
		public int PubNo {
			get { return pub_no; }
		}
		public string PubPrefix {
			get { return pub_prefix; }
		}
		public string PubPart {
			get { return pub_part; }
		}
		/// <summary>
		/// Compares terrakey first; each later field only breaks a tie, e.g. (1,5,"A","x") sorts
		/// before (1,6,"A","a") because pub_no decides.
		/// </summary>
		public int CompareTo(PubHistForCompare other) {
			int result = terrakey.CompareTo(other.terrakey);
			if (result == 0) {
				result = pub_no.CompareTo(other.pub_no);
				if (result == 0) {
					result = pub_prefix.CompareTo(other.pub_prefix);
					if (result == 0) {
						result = pub_part.CompareTo(other.pub_part);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Computed once and cached, which holds because every field is set only in the
		/// constructor.
		/// </summary>
		public override int GetHashCode() {
			if (!_hasHashCode) {
				_hashCode = 23;
				_hashCode = utils.HashCodeUtil.hash(_hashCode, terrakey.GetHashCode());
				_hashCode = utils.HashCodeUtil.hash(_hashCode, pub_no.GetHashCode());
				_hashCode = utils.HashCodeUtil.hash(_hashCode, pub_prefix.GetHashCode());
				_hashCode = utils.HashCodeUtil.hash(_hashCode, pub_part.GetHashCode());
				_hasHashCode = true;
			}
			return _hashCode;
		}
		/// <summary>
		/// Equality means CompareTo returns zero, so it agrees with the ordering; null or other
		/// types give false.
		/// </summary>
		public override bool Equals(object obj) {
			if (obj is PubHistForCompare) {
				PubHistForCompare other = (PubHistForCompare)obj;
				return this.CompareTo(other) == 0;
			}
			return false;
		}
	}
}
