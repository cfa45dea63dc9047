/*
 * Holds a ModType plus dictionaries of changed parameters grouped as major, minor and
 * administrative, each with a separate verbose dictionary; ModificationType adds conformity major
 * and minor groups. Callers fill the dictionaries through read-only properties that return the
 * live instances. ChangedParametersForDisplay merges the non-verbose groups into a new dictionary
 * in a fixed priority order. ModType starts as TBDetermined and is changed only through its
 * setter.
 */
using System.Collections.Generic;

namespace GE06UtilLib
{
    public class PreExamResultType
    {
        protected ModType m_ModType;
        
        /// <summary>
        /// The constructor creates every dictionary, so these properties return non-null instances
        /// unless a subclass reassigns a protected field.
        /// </summary>
        protected Dictionary<string, string> m_ChangedParametersForMajor;
        protected Dictionary<string, string> m_ChangedParametersForMinor;
        /// <summary>
        /// The administrative fields are private, unlike the major and minor ones, so subclasses
        /// reach them only through the properties.
        /// </summary>
        Dictionary<string, string> m_ChangedParametersForAdministrative;
        protected Dictionary<string, string> m_ChangedParametersForMajorVerbose;
        protected Dictionary<string, string> m_ChangedParametersForMinorVerbose;
        Dictionary<string, string> m_ChangedParametersForAdministrativeVerbose;

        public PreExamResultType()
        {
            
            m_ChangedParametersForMajor = new Dictionary<string, string>();
            m_ChangedParametersForMinor = new Dictionary<string, string>();
            m_ChangedParametersForAdministrative = new Dictionary<string, string>();
            m_ChangedParametersForMajorVerbose = new Dictionary<string, string>();
            m_ChangedParametersForMinorVerbose = new Dictionary<string, string>();
            m_ChangedParametersForAdministrativeVerbose = new Dictionary<string, string>();

            m_ModType = ModType.TBDetermined;
        }

        public ModType ModType
        {
            get { return m_ModType; }
            set { m_ModType = value; }
        }

        /// <summary>
        /// There is no setter: callers add to and remove from the returned dictionary itself.
        /// </summary>
        public Dictionary<string, string> ChangedParametersForMajor
        {
            get { return m_ChangedParametersForMajor; }
        }
        
        public Dictionary<string, string> ChangedParametersForMinor
        {
            get { return m_ChangedParametersForMinor; }
        }
        
        public Dictionary<string, string> ChangedParametersForAdministrative
        {
            get { return m_ChangedParametersForAdministrative; }
        }
        
        public Dictionary<string, string> ChangedParametersForMajorVerbose
        {
            get { return m_ChangedParametersForMajorVerbose; }
        }

        public Dictionary<string, string> ChangedParametersForMinorVerbose
        {
            get { return m_ChangedParametersForMinorVerbose; }
        }

        public Dictionary<string, string> ChangedParametersForAdministrativeVerbose
        {
            get { return m_ChangedParametersForAdministrativeVerbose; }
        }

        /// <summary>
        /// Builds a new dictionary on each read, taking major first, then minor, then
        /// administrative, and keeping the first value seen for a key. Example: key "Power" in
        /// major as "A" and in minor as "B" shows "A". Editing the result leaves the source
        /// dictionaries unchanged.
        /// </summary>
        public virtual Dictionary<string, string> ChangedParametersForDisplay
        {
            get
            {
                Dictionary<string, string> retDic = new Dictionary<string, string>();

                foreach (KeyValuePair<string, string> kvp in ChangedParametersForMajor)
                {
                    if (!retDic.ContainsKey(kvp.Key))
                    {
                        retDic.Add(kvp.Key, kvp.Value);
                    }
                }
                foreach (KeyValuePair<string, string> kvp in ChangedParametersForMinor)
                {
                    if (!retDic.ContainsKey(kvp.Key))
                    {
                        retDic.Add(kvp.Key, kvp.Value);
                    }
                }
                foreach (KeyValuePair<string, string> kvp in ChangedParametersForAdministrative)
                {
                    if (!retDic.ContainsKey(kvp.Key))
                    {
                        retDic.Add(kvp.Key, kvp.Value);
                    }
                }

                return retDic;
            }
        }
    }

    /// <summary>
    /// Adds conformity major and minor groups, each with a verbose twin, alongside the base groups.
    /// </summary>
    public class ModificationType : PreExamResultType
    {
        Dictionary<string, string> m_ChangedParametersForConformity_Major;
        Dictionary<string, string> m_ChangedParametersForConformity_Minor;
        Dictionary<string, string> m_ChangedParametersForConformity_MajorVerbose;
        Dictionary<string, string> m_ChangedParametersForConformity_MinorVerbose;

        public ModificationType()
            : base()
        {
            m_ChangedParametersForConformity_Major = new Dictionary<string, string>();
            m_ChangedParametersForConformity_Minor = new Dictionary<string, string>();
            m_ChangedParametersForConformity_MajorVerbose = new Dictionary<string, string>();
            m_ChangedParametersForConformity_MinorVerbose = new Dictionary<string, string>();
        }

        public Dictionary<string, string> ChangedParametersForConformity_Major
        {
            get { return m_ChangedParametersForConformity_Major; }
        }

        public Dictionary<string, string> ChangedParametersForConformity_Minor
        {
            get { return m_ChangedParametersForConformity_Minor; }
        }

        public Dictionary<string, string> ChangedParametersForConformity_MajorVerbose
        {
            get { return m_ChangedParametersForConformity_MajorVerbose; }
        }

        public Dictionary<string, string> ChangedParametersForConformity_MinorVerbose
        {
            get { return m_ChangedParametersForConformity_MinorVerbose; }
        }


        public override Dictionary<string, string> ChangedParametersForDisplay
        {
            get
            {
                // Starts from the base merge, which is already a new dictionary, then appends
                // conformity major and then minor. A key already present in major, minor or
                // administrative keeps the base value, and the verbose conformity dictionaries are
                // not merged.
                Dictionary<string, string> retDic = base.ChangedParametersForDisplay;

                foreach (KeyValuePair<string, string> kvp in ChangedParametersForConformity_Major)
                {
                    if (!retDic.ContainsKey(kvp.Key))
                    {
                        retDic.Add(kvp.Key, kvp.Value);
                    }
                }
                foreach (KeyValuePair<string, string> kvp in ChangedParametersForConformity_Minor)
                {
                    if (!retDic.ContainsKey(kvp.Key))
                    {
                        retDic.Add(kvp.Key, kvp.Value);
                    }
                }

                return retDic;
            }
        }
    }
}
