/*
 * Groups one or more contour keys and names together with the page data of a document. GetName,
 * GetKey and GetNames each build their result on first call and cache it in a field. Keys or names
 * added after that first call are not reflected. CompareTo orders instances by first name, then by
 * joined key, so they can be kept in sorted collections.
 */
using System;
using System.Collections;
using Iesi.Collections;
using System.Text;


namespace brivodex.br.ge06.utils {
    public class ContourInfo : IComparable {
        public SortedSet contourkeys = new SortedSet();
        public SortedSet names = new SortedSet();
        public string adm;
        public string pdf_name;
        public int pdf_page;

        private string key;
        public string name;
        public string namesStr;

        /// <summary>
        /// Returns the first name in the set's sort order. It returns null while names is empty,
        /// and a later call tries again.
        /// </summary>
        public string GetName() {
            if(name == null) {
                IEnumerator namesEnu = names.GetEnumerator();
                if(namesEnu.MoveNext()) {
                    name = (string)namesEnu.Current;
                }
            }
            return name;
        }

        /// <summary>
        /// Joins the keys in ascending order with "_", for example {3, 12} gives "3_12". The
        /// elements must be boxed ints or the cast throws InvalidCastException.
        /// </summary>
        public string GetKey() {
            if (key == null) {
                StringBuilder kBld = new StringBuilder();
                Boolean first = true;

                IEnumerator keysEnu = contourkeys.GetEnumerator();
                while (keysEnu.MoveNext()) {
                    int ckey = (int)keysEnu.Current;

                    if (first) {
                        first = false;
                    }
                    else {
                        kBld.Append("_");
                    }
                    kBld.Append(ckey);
                }
                key = kBld.ToString();
            }
            return key;
        }

        /// <summary>
        /// Joins every name in sorted order with ", ", for example {"East", "North"} gives "East,
        /// North".
        /// </summary>
        public string GetNames() {
            if (namesStr == null) {
                StringBuilder sbld = new StringBuilder();
                bool first = true;
                IEnumerator nEnu = names.GetEnumerator();

                
                while (nEnu.MoveNext()) {
                    string acName = (string)nEnu.Current;
                    if(first) {
                        first = false;
                    }
                    else {
                        sbld.Append(", ");
                    }
                    sbld.Append(acName);
                }                
                namesStr = sbld.ToString();
            }
            return namesStr;
        }

        #region IComparable Members

        /// <summary>
        /// Both objects need a non-null GetName(), that is, at least one name each. The keys are
        /// compared as strings, not numbers, so "12_40" sorts before "3".
        /// </summary>
        public int CompareTo(object obj) {
            if(! (obj is ContourInfo) ) {
                throw new ArgumentException();
            }
            int result = this.GetName().CompareTo(((ContourInfo)obj).GetName());
            if(result == 0) {
                result = this.GetKey().CompareTo(((ContourInfo)obj).GetKey());
            }
            return result;
        }

        #endregion
    }
}
