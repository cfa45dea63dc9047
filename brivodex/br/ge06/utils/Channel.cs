/*
 * Holds a channel's full name and its compressed channel index. The constructor sets both
 * together, and both are exposed as read-write properties.
 */
using System;
using System.Xml.Serialization;

namespace brivodex.br.ge06.utils
{
    public class Channel
    {
        private String fullName;
        /// <summary>
        /// The backing field for CompressedChIdx.
        /// </summary>
        private int chIdx;

        public Channel(String fullName, int chIdx)
        {
            FullName = fullName;
            CompressedChIdx = chIdx;				
        }

        public String FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }

        public int CompressedChIdx
        {
            get { return chIdx; }
            set { chIdx = value; }
        }
    }

}
