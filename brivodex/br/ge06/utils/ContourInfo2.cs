/*
 * Same role as ContourInfo, but keys and names are stored as keys of SortedDictionary instances
 * whose int values are never read here. Name, key and joined names are computed on first request
 * and cached. CompareTo orders by the smallest name, then by the joined key string.
 */
using System;
using Iesi.Collections;
using System.Text;
using System.Collections.Generic;


namespace brivodex.br.ge06.utils
{
    public class ContourInfo2 : IComparable
    {
        public SortedDictionary<int, int> contourkeys = new System.Collections.Generic.SortedDictionary<int,int>(); //hack: assumes contourkeys are all different (unique) for all contourkeys in the program
        public SortedDictionary<string, int> names = new System.Collections.Generic.SortedDictionary<string,int>(); //same hack here
        public string adm;
        public string pdf_name;
        public int pdf_page;

        private string key;
        public string name;
        public string namesStr;

        public string GetName()
        {
            // Takes only the first dictionary key, which is the smallest in the default ordering.
            // It stays null while names is empty.
            if (name == null)
            {
                foreach (string acName in names.Keys)
                {
                    name = acName;
                    break;
                }
            }
            return name;
        }

        public string GetKey()
        {
            // Builds the key once, for example keys 7 and 15 give "7_15". Keys added after the
            // first call are not included.
            if (key == null)
            {
                StringBuilder kBld = new StringBuilder();
                Boolean first = true;

                // SortedDictionary enumerates keys in ascending order, so the same set of keys
                // always produces the same string.
                foreach (int ckey in contourkeys.Keys)
                {
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
                        kBld.Append("_");
                    }
                    kBld.Append(ckey);
                }
                key = kBld.ToString();
            }
            return key;
        }

        public string GetNames()
        {
            // Joins every name with ", " in sorted order and caches the result.
            if (namesStr == null)
            {
                StringBuilder sbld = new StringBuilder();
                bool first = true;
                foreach (string acName in names.Keys)
                {
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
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
        /// Throws ArgumentException when the argument is not a ContourInfo2. Both sides need at
        /// least one name. The key tie-break compares strings, so "100" sorts before "20".
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is ContourInfo2))
            {
                throw new ArgumentException();
            }
            int result = this.GetName().CompareTo(((ContourInfo2)obj).GetName());
            if (result == 0)
            {
                result = this.GetKey().CompareTo(((ContourInfo2)obj).GetKey());
            }
            return result;
        }

        #endregion
    }
}
