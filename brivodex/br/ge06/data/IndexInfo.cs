/*
 * Models a table index as its ordered column names plus a unique flag, with PKInfo as the
 * primary-key case, fixed as unique. Equality, hashing, ordering and ToString all work from
 * ColNamesStr (the columns joined with semicolons) together with Unique. The index Name plays no
 * part, so two indexes with different names but the same columns and flag compare equal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.data
{
    /// <summary>
    /// IndexInfo has a readonly Name property and arraylist of strings, where each string
    /// is the name of a column this index belongs to, and a flag "unique".
    /// </summary>
    public class IndexInfo : IComparable<IndexInfo>, IComparable
    {
        protected int _hashCode;
        protected bool _hasHashCode;

        public readonly string Name;
        public List<string> ColNames = new List<string>();
        protected bool _unique;
        private string colNamesStr;
        /// <summary>
        /// The string is built on first read and then kept, so columns added to ColNames afterwards
        /// are not reflected; fill the list before anything compares, hashes or prints the index. A
        /// null entry ends the join, e.g. ["a", null, "b"] gives "a".
        /// </summary>
        public string ColNamesStr
        {
            get
            {
                if (colNamesStr == null)
                {
                    StringBuilder sb = new StringBuilder();
                    bool bFirst = true;
                    foreach (string colName in ColNames)
                    {
                        if (colName == null)
                            break;
                        if (bFirst)
                            bFirst = false;
                        else
                            sb.Append(";");
                        sb.Append(colName);
                    }
                    colNamesStr = sb.ToString();
                }
                return colNamesStr;
            }
        }
        public virtual bool Unique
        {
            get { return _unique; }
            set { _unique = value; }
        }

        public IndexInfo(string name)
        {
            Name = name;
        }

        #region IComparable Members implementation & Equals

        /// <summary>
        /// Anything that is not an IndexInfo, null included, throws ArgumentException instead of
        /// returning false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is IndexInfo))
                throw new ArgumentException();
            IndexInfo oth = (IndexInfo)obj;
            return this.ColNamesStr.Equals(oth.ColNamesStr) && this.Unique == oth.Unique;
        }
        /// <summary>
        /// Built from the same two inputs as Equals, so equal indexes hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            if (!_hasHashCode)
            {
                _hashCode = 23;
                _hashCode = HashCodeUtil.hash(_hashCode, ColNamesStr.GetHashCode());
                _hashCode = HashCodeUtil.hash(_hashCode, Unique.GetHashCode());
            }
            return _hashCode;
        }
        public int CompareTo(IndexInfo ii)
        {
            // Orders by the joined column string first, e.g. "a;b" before "b", and only on a tie
            // by Unique, where false sorts before true.
            int ret = ColNamesStr.CompareTo(ii.ColNamesStr);
            if (ret == 0) ret = Unique.CompareTo(ii.Unique);
            return ret;
        }
        public int CompareTo(Object _ii)
        {
            if (_ii is IndexInfo)
            {
                return (this.CompareTo((IndexInfo)_ii));
            }
            throw new ArgumentException("type mismatch");
        }

        #endregion

        public override string ToString()
        {
            return ColNamesStr + (Unique ? " (UNIQUE)" : "");
        }
    }

 
    /// <summary>
    /// PKInfo is a unique IndexInfo whose column names
    /// make up the primary key.
    /// </summary>
    public class PKInfo : IndexInfo, IComparable<PKInfo>, IComparable
    {
        /// <summary>
        /// Name is fixed to "PK", and _unique is set directly because the overridden Unique setter
        /// throws.
        /// </summary>
        public PKInfo() : base("PK") { _unique = true; }

        #region IComparable Members implementation

        public int CompareTo(PKInfo ii)
        {
            int ret = ColNamesStr.CompareTo(ii.ColNamesStr);
            if (ret == 0) ret = Unique.CompareTo(ii.Unique);
            return ret;
        }

        public override bool Unique
        {
            get { return base.Unique; }
            set
            {
                throw new ArgumentException();
            }
        }
        #endregion
    }
}
