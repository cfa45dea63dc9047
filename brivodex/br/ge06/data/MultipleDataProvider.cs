/*
 * Combines several DataProvider instances behind the AbstractDataProvider interface so callers can
 * query them as one source. Most overrides pass a method name and an argument array to a
 * reflection helper. That helper invokes the same-named method on each provider and merges the
 * answers: the first non-null result, one merged DataTable, a concatenated list, or a sorted
 * distinct list. Terrakey-specific lookups go only to the provider that holds the terrakey, which
 * is found once and cached in tkToDp. When storeExamResultsInMemory is set, exam results inserted
 * through this class are kept in terrakey-keyed dictionaries, and these override or extend what
 * the providers return. Two static methods build an mdb file from text files exported by digital,
 * analogue and OS providers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Iesi.Collections.Generic;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.data
{
    /// <summary>
    /// The order of dps matters. Single-object lookups return the first non-null answer, and
    /// terrakey routing caches the first provider that reports the terrakey.
    /// </summary>
    public class MultipleDataProvider : AbstractDataProvider
    {
        /// <summary>
        /// Underlying providers, queried in list order. When this class is passed as the digital
        /// provider to ExportMDBForSpecSec, only children at indexes 0 and 1 are probed, and a
        /// count above two throws.
        /// </summary>
        public List<DataProvider> dps;
        /// <summary>
        /// Only the three-argument constructor sets this. When false, readers ignore the in-memory
        /// dictionaries and the insert and conformity-finding methods throw
        /// NotImplementedException.
        /// </summary>
        protected bool storeExamResultsInMemory;
        /// <summary>
        /// Keyed by terrakey. GetCoordExamResultsData and HasCoordExamResults check it before
        /// asking any provider.
        /// </summary>
        protected Dictionary<int, CoordExamResultsData> coordExamResultsInMemory = new Dictionary<int, CoordExamResultsData>();
        /// <summary>
        /// Art5 conformity results with one entry per distinct terrakey of an inserted status list,
        /// so several keys can point to the same results object.
        /// </summary>
        protected Dictionary<int, ConformityExamResultsData> art5ConformityExamResultsInMemory = new Dictionary<int, ConformityExamResultsData>();
        /// <summary>
        /// Art4 conformity results, filled the same way as the art5 dictionary: one key per
        /// distinct status terrakey, all sharing one results object.
        /// </summary>
        protected Dictionary<int, ConformityExamArt4ResultsData> art4ConformityExamResultsInMemory = new Dictionary<int, ConformityExamArt4ResultsData>();
        /// <summary>
        /// Findings lists per terrakey, appended to on each InsertConformityExamResults call.
        /// GetFdgs, GetConformityFindingTerrakeys and PopulateFmtvFdgLookup read them.
        /// </summary>
        protected Dictionary<int, List<FmtvFdgData>> fdgsInMemory = new Dictionary<int, List<FmtvFdgData>>();
        /// <summary>
        /// Finding-reference lists per terrakey, appended to by InsertConformityExamResults and
        /// returned as-is by GetFdgRefs.
        /// </summary>
        protected Dictionary<int, List<FmtvFdgRefData>> fdgRefsInMemory = new Dictionary<int, List<FmtvFdgRefData>>();
        /// <summary>
        /// Remark lists per terrakey, filled by both insert methods and by InsertConformityReason.
        /// GetFmtvRemarks appends them to what the owning provider returns.
        /// </summary>
        protected Dictionary<int, List<FmtvRemarksData>> fmtvRmksInMemory = new Dictionary<int, List<FmtvRemarksData>>();
        /// <summary>
        /// Maps a terrakey to the first provider whose HasTerrakey returned true.
        /// GetDataProviderForTerrakey fills it lazily and nothing in this class removes entries, so
        /// a terrakey's provider is fixed after its first successful lookup.
        /// </summary>
        public Dictionary<int, DataProvider> tkToDp = new Dictionary<int, DataProvider>();
        public MultipleDataProvider(DataProvider dp1, DataProvider dp2) : base()
        {
            // Capacity two, matching the two providers added next.
            dps = new List<DataProvider>(2);
            dps.Add(dp1); dps.Add(dp2);
        }
        public MultipleDataProvider(List<DataProvider> _dps) : base()
        {
            // Keeps the caller's list object rather than a copy, so later changes to that list
            // change which providers are queried.
            dps = _dps;
        }
        public MultipleDataProvider(List<DataProvider> _dps, bool _storeExamResultsInMemory) : base()
        {
            dps = _dps;
            storeExamResultsInMemory = _storeExamResultsInMemory;
        }
        public override BakFmtvTerraGxData GetDigitalPlanCommonData(int terrakey)
        {
            // Providers are tried in dps order and the first non-null object wins; providers after
            // it are not called at all.
            return GetSingleObjectFromMethod<BakFmtvTerraGxData>("GetDigitalPlanCommonData", new object[1] { terrakey });
        }
        public override DataTable RetrieveNoticeDataSet(int terrakey)
        {
            // All providers are asked, and rows from later tables are merged into the first
            // non-null table.
            return GetDataTableFromMethod("RetrieveNoticeDataSet", new object[1] { terrakey });
        }
        public override List<string> RetrieveCoordFromNotice(int terrakey, bool isCoordCompleted)
        {
            // Unlike GetListFromMethod, lists from different providers are not combined; only the
            // first non-null list is returned.
            return GetSingleObjectFromMethod<List<string>>("RetrieveCoordFromNotice", new object[2] { terrakey,isCoordCompleted });
        }
        public override DataTable RetrieveNoticeDataSetLinkedToAllot(string adm, string allotRefId, DateTime d_rcv, bool isForCoord, bool isForArt5)
        {
            // Reflection binds by the runtime types and order of these values, so the array must
            // match the provider method's parameter list exactly.
            return GetDataTableFromMethod("RetrieveNoticeDataSetLinkedToAllot", new object[] { adm, allotRefId, d_rcv, isForCoord, isForArt5 });
        }

        #region Conformity Methods
        public override DataTable RetrieveNoticesForConformityExamArt5BulkDataSet()
        {
            return GetDataTableFromMethod("RetrieveNoticesForConformityExamArt5BulkDataSet", new object[0]);
        }

        public override DataTable RetrieveNoticesForConformityExamArt5DataSet()
        {
            // An empty argument array makes reflection pick the parameterless overload, and the
            // DateTime overload below is reached by passing one DateTime.
            return GetDataTableFromMethod("RetrieveNoticesForConformityExamArt5DataSet", new object[0]);
        }

        public override DataTable RetrieveNoticesForConformityExamArt5DataSet(DateTime d_rcv)
        {
            return GetDataTableFromMethod("RetrieveNoticesForConformityExamArt5DataSet", new object[] { d_rcv });
        }

        public override DataTable RetrieveRelatedNoticesAlreadyInDBForConformityExamArt5DataSet(string adm, string sfn_id, DateTime d_rcv)
        {
            return GetDataTableFromMethod("RetrieveRelatedNoticesAlreadyInDBForConformityExamArt5DataSet", new object[] { adm, sfn_id, d_rcv });
        }

        public override DataTable RetrieveNoticesByAdmRefIdRecordedInPlanDataSet(string adm, string adm_ref_id, DateTime d_rcv)
        {
            return GetDataTableFromMethod("RetrieveNoticesByAdmRefIdRecordedInPlanDataSet", new object[] { adm, adm_ref_id, d_rcv });
        }

        #endregion
        public override DataTable RetrieveNoticesForConformityExamArt4DataSet()
        {
            return GetDataTableFromMethod("RetrieveNoticesForConformityExamArt4DataSet", new object[0]);
        }

        public override DataTable RetrieveRelatedNoticesAlreadyInDBForConformityExamArt4DataSet(string adm, string adm_allot_id)
        {
            return GetDataTableFromMethod("RetrieveRelatedNoticesAlreadyInDBForConformityExamArt4DataSet", new object[] {adm, adm_allot_id });
        }
        public override DataSet retrieveDigitalAssignDetails(int terrakey)
        {
            // Only the provider holding the terrakey is asked. When none holds it, the result is
            // null, the default for DataSet.
            return GetSingleObjectFromMethodIfHasTerrakey<DataSet>("retrieveDigitalAssignDetails", new object[] { terrakey }, terrakey);
        }
        public override DataSet retrieveDigitalAllotDetails(int terrakey)
        {
            return GetSingleObjectFromMethodIfHasTerrakey<DataSet>("retrieveDigitalAllotDetails", new object[] { terrakey }, terrakey);
        }
        public override List<DigitalPlanData> GetDigitalPlan(String filter)
        {
            // Lists from every provider are concatenated in dps order, with duplicates kept. An
            // empty list, not null, is returned when nothing is found.
            return GetListFromMethod<DigitalPlanData>("GetDigitalPlan", new object[] { filter });
        }
        public override List<Int32> GetAvailableSpecialSectionsDigital(bool isArt5)
        {
            // The numbers pass through a sorted set, so a value reported by two providers appears
            // once and the result is ascending. For example, {5,3} and {3,7} give [3,5,7].
            return GetDistinctListFromMethod<Int32>("GetAvailableSpecialSectionsDigital", new object[] { isArt5 });
        }

        public override List<List<ContourPtData>> GetContourData(DigitalPlanData d)
        {
            // Routing reads d.terrakey before any provider is called, so d must not be null.
            return GetSingleObjectFromMethodIfHasTerrakey<List<List<ContourPtData>>>("GetContourData", new object[] { d }, d.terrakey);
        }
        public override List<BakRrcContourData> GetAllotmentContourData(int terrakey)
        {
            return GetSingleObjectFromMethodIfHasTerrakey<List<BakRrcContourData>>("GetAllotmentContourData", new object[] { terrakey }, terrakey);
        }

        public override List<BakRrcContourData> GetAllotmentContourData(string adm, string ctry, List<string> contourIds)
        {
            // This overload has no terrakey to route on, so every provider is asked and their
            // lists concatenated.
            return GetListFromMethod<BakRrcContourData>("GetAllotmentContourData", new object[] { adm, ctry, contourIds });
        }

        public override List<PubHistWithDateData> GetPubHistWithDate(int terrakey)
        {
            return GetSingleObjectFromMethodIfHasTerrakey<List<PubHistWithDateData>>("GetPubHistWithDate", new object[] { terrakey }, terrakey);
        }

        public override List<FmtvRemarksData> GetFmtvRemarks(int terrakey)
        {
            // Provider remarks come first, then any in-memory remarks for the same terrakey are
            // appended.
            List<FmtvRemarksData> l = GetSingleObjectFromMethodIfHasTerrakey<List<FmtvRemarksData>>("GetFmtvRemarks", new object[] { terrakey }, terrakey);
            if (storeExamResultsInMemory && fmtvRmksInMemory.ContainsKey(terrakey))
            {
                // When no provider holds the terrakey, the stored in-memory list object itself is
                // returned. Otherwise the provider's list is extended in place with the stored
                // items.
                if (l == null) l = fmtvRmksInMemory[terrakey];
                else l.AddRange(fmtvRmksInMemory[terrakey]);
            }
            return l;
        }
        public override void Close()
        {
            // Closes each provider in dps order.
            foreach (DataProvider dp in dps)
                dp.Close();
        }
        public override Int32 GetBRIFICNumber()
        {
            // Returns the highest number reported by any provider. Because max starts at 0, an
            // empty dps list or providers all reporting 0 or less yield 0; for example, 17 and 18
            // give 18.
            Int32 max = 0, n;
            foreach (DataProvider dp in dps)
            {
                n = dp.GetBRIFICNumber();
                if (n > max) max = n;
            }
            return max;
        }
        public override Int32 GetSpecSecNumber(Int32 circ, String pub_prefix)
        {
            // Same maximum rule as GetBRIFICNumber: -1 and -1 give 0, while -1 and 12 give 12.
            Int32 max = 0, n;
            foreach (DataProvider dp in dps)
            {
                n = dp.GetSpecSecNumber(circ, pub_prefix);
                if (n > max) max = n;
            }
            return max;
        }
        public override List<DigitalPlanData> GetDigitalPlanOrMIFR(DigitalSelectionParams sp)
        {
            return GetListFromMethod<DigitalPlanData>("GetDigitalPlanOrMIFR", new object[] { sp });
        }
        public override Boolean IsPostPubDone(Int32 circ)
        {
            // The first provider's answer is the reference, and any later different answer throws.
            // So true from one provider and false from another raise ApplicationException, and an
            // empty dps list returns false.
            Boolean b = false, first = true, done;
            foreach (DataProvider dp in dps)
            {
                done = dp.IsPostPubDone(circ);
                if (first) { b = done; first = false; }
                else if (b != done) throw new ApplicationException("databases are not at the same pub_status");
            }
            return b;
        }
        public override Boolean IsAssnCircDone(Int32 circ)
        {
            // Same agreement rule as IsPostPubDone, applied to the assignment circular status.
            Boolean b = false, first = true, done;
            foreach (DataProvider dp in dps)
            {
                done = dp.IsAssnCircDone(circ);
                if (first) { b = done; first = false; }
                else if (b != done) throw new ApplicationException("databases are not at the same pub_status");
            }
            return b;
        }
        /// <summary>
        /// Builds the special-section mdb. The digital and analogue providers must share one BRIFIC
        /// number and both have assignment circular done but post-publication not done. Each
        /// exporter adds text-file specs to one shared txts dictionary, and those specs are then
        /// imported into mdb in a single call. A composite digital provider is narrowed to the
        /// child that holds the relevant data.
        /// </summary>
        public static void ExportMDBForSpecSec(String dir, String mdb,Boolean includeArt5, DataProvider dpD, DataProvider dpA)
        {
            Int32 circ = dpD.GetBRIFICNumber();
            if (circ != dpA.GetBRIFICNumber()) throw new ApplicationException("not at same BRIFIC number");
            // Stage rule, checked per provider: IsAssnCircDone must be true and IsPostPubDone
            // false, otherwise the method throws.
            if (!dpD.IsAssnCircDone(circ) || dpD.IsPostPubDone(circ)) throw new ApplicationException("digital not at correct publication stage");
            if (!dpA.IsAssnCircDone(circ) || dpA.IsPostPubDone(circ)) throw new ApplicationException("analogue not at correct publication stage");
     
            // -1 remains the value on the includeArt5 path, which selects by circ instead of a
            // special-section number.
            Int32 specSec = -1;
            if (!includeArt5)
            {
                specSec = dpD.GetSpecSecNumber(circ, "GE06");
                // Falls back to the analogue provider when the digital one reports -1.
                if (specSec == -1) specSec = dpA.GetSpecSecNumber(circ, "GE06");
            }
            // Both selections start from an empty AdmGeo and are limited to public notices in
            // special sections. The branches below add fragments and publication numbers.
            DigitalSelectionParams spD = new DigitalSelectionParams(new AdmGeo());
            spD.IsNotice = true;
            spD.IsPublic = true;
            spD.IsSpecSecOnly = true;
            AnalogSelectionParams spA = new AnalogSelectionParams(new AdmGeo());
            spA.IsNotice = true;
            spA.IsPublic = true;
            spA.IsSpecSecOnly = true;

            if (includeArt5)
            {
                // The Art5 path selects the NTFD_RR fragment for the current circ on both the
                // digital and the analogue side.
                spD.IsMIFR = true;
                spD.Fragments.Add("NTFD_RR");
                spD.PubNumbers.Add(circ);
                spA.IsMIFR = true;
                spA.Fragments.Add("NTFD_RR");
                spA.PubNumbers.Add(circ);
                // Shared by every export call below. Each export records its files here, and the
                // collected values drive the final import.
                Dictionary<String, ITxt2dbSpec2> txts = new Dictionary<String, ITxt2dbSpec2>();


                if (dpD is MultipleDataProvider)
                {
                    // Probe selection with only IsMIFR and the fragment set, used to learn which
                    // child holds any such notices.
                    DigitalSelectionParams sp = new DigitalSelectionParams(new AdmGeo());
                    sp.IsMIFR = true;
                    sp.Fragments.Add("NTFD_RR");

                    MultipleDataProvider mDPD = (MultipleDataProvider)dpD;
                    // Only indexes 0 and 1 are probed, so more than two children are rejected
                    // here.
                    if (mDPD.dps.Count > 2) throw new NotImplementedException(" not yet ready for 3 data providers");
                    Boolean isFirstD = mDPD.dps[0].GetDigitalPlanOrMIFR(sp).Count > 0;
                    Boolean isSecondD = mDPD.dps[1].GetDigitalPlanOrMIFR(sp).Count > 0;
                    DataProvider dpDRoot = null;
                    DataProvider dpDGE06D = null;
                    // Exactly one child may hold the data. That child becomes the root exporter
                    // and the other child is exported second; both or neither throws.
                    if (isFirstD && isSecondD)
                    {
                        throw new NotImplementedException(" not yet ready for 2 digital MIFR data providers");
                    }
                    else if (isSecondD)
                    {
                        dpDRoot = mDPD.dps[1];
                        dpDGE06D = mDPD.dps[0] ; 
                    }
                    else if (isFirstD)
                    {
                        dpDRoot = mDPD.dps[0];
                        dpDGE06D = mDPD.dps[1];
                    }
                    else
                    {
                        throw new NotImplementedException(" no digital MIFR data provider found");
                    }
                    List<String> reusedTables = new List<String>();
                    // The root exports the selected notices using the other child's SQL query
                    // provider. The second call passes no selection. Both calls share txts and
                    // reusedTables, so the second export sees the entries the first recorded; the
                    // root must run first.
                    dpDRoot.ExportMDBForSpecSec(dir, spD, true, false, txts, reusedTables, dpDGE06D.GetSqlQueryProvider());
                    dpDGE06D.ExportMDBForSpecSec(dir, null, false, true, txts, reusedTables, null);
                }
                else
                {
                    // A single digital provider plays both roles in the same two-call sequence,
                    // with its own SQL query provider.
                    List<String> reusedTables = new List<string>();
                    dpD.ExportMDBForSpecSec(dir, spD, true, false, txts, reusedTables, dpD.GetSqlQueryProvider());
                    dpD.ExportMDBForSpecSec(dir, null, false, true, txts, reusedTables, null);

                }
                // The analogue export adds its files to the same txts after the digital ones.
                dpA.ExportMDBForSpecSecAnalog(dir, spA, includeArt5, true, txts);
                // All collected specs are imported into mdb in one call. A false return throws
                // with the messages the importer wrote into sb2.
                List<ITxt2dbSpec2> impSpecs = GenericUtils.GetGenericList<String, ITxt2dbSpec2>(txts.Values);
                AbstractStringBuilder sb2 = new StringBuilderStringBuilder();
                if (!Txt2db2.SimpleImportFiles(mdb, impSpecs, sb2, true, false, true)) throw new ApplicationException(sb2.ToString());
            }
            else
            {
                // Plan path: find the one child that holds GE06D data, with the same
                // both-or-neither rules as the Art5 path.
                DataProvider dp = null;
                if (dpD is MultipleDataProvider)
                {
                    DigitalSelectionParams sp = new DigitalSelectionParams(new AdmGeo());
                    sp.Fragments.Add("GE06D");


                    MultipleDataProvider mDPD = (MultipleDataProvider)dpD;
                    if (mDPD.dps.Count > 2) throw new NotImplementedException(" not yet ready for 3 data providers");
                    Boolean isFirst = mDPD.dps[0].GetDigitalPlanOrMIFR(sp).Count > 0;
                    Boolean isSecond = mDPD.dps[1].GetDigitalPlanOrMIFR(sp).Count > 0;
                    if (isFirst && isSecond)
                    {
                        throw new NotImplementedException(" not yet ready for 2 digital Plan data providers");
                    }
                    else if (isSecond)
                    {
                        dp = mDPD.dps[1];
                    }
                    else if (isFirst)
                    {
                        dp = mDPD.dps[0];
                    }
                    else
                    {
                        throw new NotImplementedException(" no digital Plan data provider found");
                    }
                }
                else dp = dpD;
                // Both selections are limited to the special-section number found above. If it
                // stayed -1, that value is what goes into PubNumbers.
                spD.Fragments.Add("GE06D");
                spD.PubNumbers.Add(specSec);
                spA.Fragments.Add("GE06A");
                spA.PubNumbers.Add(specSec);
                Dictionary<String, ITxt2dbSpec2> txts = new Dictionary<String, ITxt2dbSpec2>();
                // Only one digital export runs here, with a fresh reusedTables list.
                dp.ExportMDBForSpecSec(dir, spD, false, false, txts, new List<String>(), dp.GetSqlQueryProvider());
                dpA.ExportMDBForSpecSecAnalog(dir, spA, false, true, txts);
                List<ITxt2dbSpec2> impSpecs = GenericUtils.GetGenericList<String, ITxt2dbSpec2>(txts.Values);
                AbstractStringBuilder sb2 = new StringBuilderStringBuilder();
                // Same import step as the Art5 path, with the same error handling.
                if (!Txt2db2.SimpleImportFiles(mdb, impSpecs, sb2, true, false, true)) throw new ApplicationException(sb2.ToString());
            }
        }
        /// <summary>
        /// Stops at the first provider returning non-null, so later providers are not called.
        /// Returns null when all return null or dps is empty, and the cast throws
        /// InvalidCastException if the object is not a T.
        /// </summary>
        private T GetSingleObjectFromMethod<T>(String method, object[] args) where T : class
        {
            foreach (DataProvider dp in dps)
            {
                // InvokeMember looks up the method on dp's runtime type and chooses overloads from
                // the runtime types of args. Exceptions thrown inside the target arrive wrapped in
                // TargetInvocationException.
                Object o = dp.GetType().InvokeMember(method, System.Reflection.BindingFlags.InvokeMethod, null, dp, args);
                if (o != null)
                {
                    return (T)o;
                }
            }
            return null;
        }
        /// <summary>
        /// Makes at most one call, to the provider that holds terrakey. When none holds it,
        /// default(T) is returned: null for reference types and false for Boolean, which is what
        /// HasCoordExamResults then returns.
        /// </summary>
        private T GetSingleObjectFromMethodIfHasTerrakey<T>(String method, object[] args, int terrakey)
        {
            DataProvider dp = GetDataProviderForTerrakey(terrakey);
            if (dp != null)
            {
                Object o = dp.GetType().InvokeMember(method, System.Reflection.BindingFlags.InvokeMethod, null, dp, args);
                return (T)o;
            }
            else return default(T);

        }

        /// <summary>
        /// Checks the cache first, then asks providers in dps order, caching and returning the
        /// first that answers HasTerrakey true. A miss returns null and is not cached, so a later
        /// call asks every provider again.
        /// </summary>
        private DataProvider GetDataProviderForTerrakey(int terrakey)
        {
            if (tkToDp.ContainsKey(terrakey)) return tkToDp[terrakey];
            foreach (DataProvider dp in dps)
            {
                if (dp.HasTerrakey(terrakey))
                {
                    tkToDp.Add(terrakey, dp);
                    return dp;
                }
            }
            return null;
        }
        /// <summary>
        /// The first non-null table is kept as the result object and later tables are merged into
        /// it. DataTable.Merge updates rows with matching primary keys when a key is defined, and
        /// otherwise appends. Returns null when no provider returns a table.
        /// </summary>
        private DataTable GetDataTableFromMethod(String method, object[] args)
        {
            DataTable dt = null;
            foreach (DataProvider dp in dps)
            {
                Object o = dp.GetType().InvokeMember(method,
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    dp,
                    args);
                if (o != null)
                {
                    if (dt == null) dt = (DataTable)o;
                    else dt.Merge((DataTable)o);
                }
            }
            return dt;
        }
        /// <summary>
        /// Null results are skipped and non-null ones must be List&lt;T&gt;, or the cast throws.
        /// The result is never null.
        /// </summary>
        private List<T> GetListFromMethod<T>(String method, object[] args)
        {
            List<T> l = new List<T>();
            foreach (DataProvider dp in dps)
            {
                Object o = dp.GetType().InvokeMember(method,
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    dp,
                    args);
                if (o != null)
                {
                    l.AddRange((List<T>)o);
                }
            }
            return l;
        }
        /// <summary>
        /// Items go into an Iesi SortedSet, which drops duplicates and orders them by T's
        /// comparison, then are copied into a new List. T therefore needs a natural ordering.
        /// </summary>
        private List<T> GetDistinctListFromMethod<T>(String method, object[] args)
        {
            List<T> l = new List<T>();
            Iesi.Collections.Generic.SortedSet<T> ss = new Iesi.Collections.Generic.SortedSet<T>();
            foreach (DataProvider dp in dps)
            {
                Object o = dp.GetType().InvokeMember(method,
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    dp,
                    args);
                if (o != null)
                {
                    ss.AddAll((List<T>)o);
                }
            }
            l.AddRange(ss);
            return l;
        }
        public override CoordExamResultsData GetCoordExamResultsData(int terrakey)
        {
            // With storage on, an in-memory result takes precedence and the providers are not
            // asked.
            if (storeExamResultsInMemory && coordExamResultsInMemory.ContainsKey(terrakey))
                return coordExamResultsInMemory[terrakey];
            return GetSingleObjectFromMethodIfHasTerrakey<CoordExamResultsData>("GetCoordExamResultsData", new object[] { terrakey }, terrakey);
        }
        public override ConformityExamResultsData GetConformityExamResults(int terrakey)
        {
            if (storeExamResultsInMemory && art5ConformityExamResultsInMemory.ContainsKey(terrakey))
                return art5ConformityExamResultsInMemory[terrakey];
            return GetSingleObjectFromMethodIfHasTerrakey<ConformityExamResultsData>("GetConformityExamResults", new object[] { terrakey }, terrakey);
        }
        public override ConformityExamArt4ResultsData GetConformityExamArt4Results(int terrakey)
        {
            if (storeExamResultsInMemory && art4ConformityExamResultsInMemory.ContainsKey(terrakey))
                return art4ConformityExamResultsInMemory[terrakey];
            return GetSingleObjectFromMethodIfHasTerrakey<ConformityExamArt4ResultsData>("GetConformityExamArt4Results", new object[] { terrakey }, terrakey);
        }
        public override bool HasCoordExamResults(int terrakey)
        {
            // True if any in-memory result exists for the terrakey: coordination, art5 or art4.
            // Otherwise the owning provider answers, and the result is false when no provider
            // holds the terrakey.
            if (storeExamResultsInMemory &&
                    (coordExamResultsInMemory.ContainsKey(terrakey) ||
                        art5ConformityExamResultsInMemory.ContainsKey(terrakey) ||
                        art4ConformityExamResultsInMemory.ContainsKey(terrakey)))
                return true;

            return GetSingleObjectFromMethodIfHasTerrakey<Boolean>("HasCoordExamResults", new object[] { terrakey }, terrakey);
        }
        public override List<FmtvFdgData> GetFdgs(int terrakey)
        {
            // Unlike GetFmtvRemarks, an in-memory list replaces the provider's answer instead of
            // being appended to it.
            if (storeExamResultsInMemory && fdgsInMemory.ContainsKey(terrakey))
                return fdgsInMemory[terrakey];
            return GetSingleObjectFromMethodIfHasTerrakey<List<FmtvFdgData>>("GetFdgs", new object[] { terrakey }, terrakey);

        }
        public override List<FmtvFdgRefData> GetFdgRefs(int terrakey)
        {
            if (storeExamResultsInMemory && fdgRefsInMemory.ContainsKey(terrakey))
                return fdgRefsInMemory[terrakey];
            return GetSingleObjectFromMethodIfHasTerrakey<List<FmtvFdgRefData>>("GetFdgRefs", new object[] { terrakey }, terrakey);
        }
        public override List<CoordData> GetDigitalCoord(int terrakey)
        {
            return GetSingleObjectFromMethodIfHasTerrakey<List<CoordData>>("GetDigitalCoord", new object[] { terrakey }, terrakey);
        }

        public override int GetConformityFindingCount(bool isArt5, bool isFav)
        {
            // Counts the terrakeys returned below, so the same storage requirement and repetition
            // rules apply.
            return GetConformityFindingTerrakeys(isArt5, isFav).Count;
        }
        /// <summary>
        /// Reads only in-memory results, so it throws unless storage is on. The art5 case reads
        /// findings; the art4 case reads stored results and their remarks.
        /// </summary>
        public override List<int> GetConformityFindingTerrakeys(bool isArt5, bool isFav)
        {
            if (!storeExamResultsInMemory) throw new NotImplementedException();
            List<int> tks = new List<int>();
            if (isArt5)
            {
                foreach (List<FmtvFdgData> fdgs in fdgsInMemory.Values)
                {
                    foreach (FmtvFdgData fdg in fdgs)
                    {
                        // Favourable means is_favorbl equals exactly "TRUE"; any other value, null
                        // included, counts as unfavourable. Each matching finding adds its
                        // terrakey, so two matching findings for one terrakey list it twice.
                        if ((isFav && fdg.is_favorbl == "TRUE") ||
                            (!isFav && fdg.is_favorbl != "TRUE"))
                        {
                            tks.Add(fdg.terrakey);
                        }
                    }
                }
            }
            else
            {
                foreach (ConformityExamArt4ResultsData e in art4ConformityExamResultsInMemory.Values)
                {
                    // A result counts as unfavourable as soon as one of its own remarks has type
                    // UnfvrblReasn; the scan stops at that remark.
                    Boolean bHasUnfavourableRemark = false;
                    foreach (FmtvRemarksData fdg in e.FdgRmks)
                    {
                        if (fdg.rmk_type == "UnfvrblReasn")
                        {
                            bHasUnfavourableRemark = true;
                            break;
                        }
                    }
                    if ((isFav && !bHasUnfavourableRemark) ||
                       (!isFav && bHasUnfavourableRemark != false))
                    {
                        // Several terrakeys can share one results object, so a group may be
                        // visited more than once. The Contains check keeps each terrakey to a
                        // single entry.
                        foreach (NoticeGroupData g in e.NoticesInGroup)
                        {
                            if (!tks.Contains(g.terrakey)) tks.Add(g.terrakey);
                        }
                    }
                }
            }
            return tks;
        }

        /// <summary>
        /// Stores art4 results in memory in four steps. It collects distinct status terrakeys,
        /// appends result remarks per terrakey, and adds one reason remark per collected terrakey.
        /// Only when RefPtData is set does it then map each terrakey to the shared results object.
        /// </summary>
        public override void InsertConformityExamArt4Results(ConformityExamArt4StageAndResultsData data, string conformityReason)
        {
            if (!storeExamResultsInMemory) throw new NotImplementedException();
            // Distinct terrakeys in first-seen order. This list drives both the reason remarks and
            // the results keys.
            List<int> tks = new List<int>();
            foreach (FmtvStatusData d in data.stati)
                if (!tks.Contains(d.terrakey)) tks.Add(d.terrakey);
            foreach (FmtvRemarksData fdg in data.Results.FdgRmks)
            {
                if (fmtvRmksInMemory.ContainsKey(fdg.terrakey))
                    fmtvRmksInMemory[fdg.terrakey].Add(fdg);
                else
                {
                    List<FmtvRemarksData> lst = new List<FmtvRemarksData>();
                    lst.Add(fdg);
                    fmtvRmksInMemory.Add(fdg.terrakey, lst);
                }
            }
            InsertConformityReason(tks, conformityReason);
            // Without RefPtData, remarks and reasons are still stored but no results entry is
            // added, so GetConformityExamArt4Results falls back to the providers.
            if (data.Results.RefPtData == null) return;
            // Dictionary.Add throws ArgumentException for a terrakey that already has results, and
            // by then the remarks from this call are already stored.
            foreach (int i in tks)
                art4ConformityExamResultsInMemory.Add(i, data.Results);
        }

        /// <summary>
        /// Art5 counterpart of the art4 insert. It also stores findings and finding references per
        /// terrakey before adding the reason remarks and, when RefPtData is set, the results.
        /// </summary>
        public override void InsertConformityExamResults(ConformityExamStageAndResultsData data, string conformityReason)
        {
            if (!storeExamResultsInMemory) throw new NotImplementedException();
            List<int> tks = new List<int>();
            foreach (FmtvStatusData d in data.stati)
                if (!tks.Contains(d.terrakey)) tks.Add(d.terrakey);
            // A finding is filed under its own terrakey, which need not be one of the status
            // terrakeys collected above.
            foreach (FmtvFdgData fdg in data.Results.Fdgs)
            {
                if (fdgsInMemory.ContainsKey(fdg.terrakey))
                    fdgsInMemory[fdg.terrakey].Add(fdg);
                else
                {
                    List<FmtvFdgData> lst = new List<FmtvFdgData>();
                    lst.Add(fdg);
                    fdgsInMemory.Add(fdg.terrakey, lst);
                }
            }
            foreach (FmtvFdgRefData fdgRef in data.Results.FdgRefs)
            {
                if (fdgRefsInMemory.ContainsKey(fdgRef.terrakey))
                    fdgRefsInMemory[fdgRef.terrakey].Add(fdgRef);
                else
                {
                    List<FmtvFdgRefData> lst = new List<FmtvFdgRefData>();
                    lst.Add(fdgRef);
                    fdgRefsInMemory.Add(fdgRef.terrakey, lst);
                }
            }
            foreach (FmtvRemarksData fdg in data.Results.FdgRmks)
            {
                if (fmtvRmksInMemory.ContainsKey(fdg.terrakey))
                    fmtvRmksInMemory[fdg.terrakey].Add(fdg);
                else
                {
                    List<FmtvRemarksData> lst = new List<FmtvRemarksData>();
                    lst.Add(fdg);
                    fmtvRmksInMemory.Add(fdg.terrakey, lst);
                }
            }
            InsertConformityReason(tks, conformityReason);
            // Same rule as the art4 insert: no RefPtData means no results entry, and the providers
            // keep answering GetConformityExamResults.
            if (data.Results.RefPtData == null) return;
            // A terrakey already holding art5 results makes Add throw, after the findings,
            // references and remarks from this call have been stored.
            foreach (int i in tks)
                art5ConformityExamResultsInMemory.Add(i, data.Results);
        }
        /// <summary>
        /// Adds one remark per terrakey with type UnfvrblReasn, sequence number 1 and the given
        /// text. A null reason adds nothing. GetFmtvRemarks later returns these remarks.
        /// </summary>
        protected void InsertConformityReason(List<int> tks, string reason)
        {
            if (!storeExamResultsInMemory) throw new NotImplementedException();
            if (reason == null) return;
            foreach (int i in tks)
            {
                FmtvRemarksData fdg = new FmtvRemarksData();
                fdg.terrakey = i;
                fdg.rmk_type = "UnfvrblReasn";
                fdg.rmk_seq_no = 1;
                fdg.rmk_text = reason;
                if (fmtvRmksInMemory.ContainsKey(fdg.terrakey))
                    fmtvRmksInMemory[fdg.terrakey].Add(fdg);
                else
                {
                    List<FmtvRemarksData> lst = new List<FmtvRemarksData>();
                    lst.Add(fdg);
                    fmtvRmksInMemory.Add(fdg.terrakey, lst);
                }
            }
        }
        public override void InsertCoordExamResults(CoordExamStageAndResultsData data)
        {
            if (!storeExamResultsInMemory) throw new NotImplementedException();
            throw new NotImplementedException();
        }
        public override void DeleteConformityExamResults(List<FmtvStatusData> stata, Boolean isArt4)
        {
            if (!storeExamResultsInMemory) throw new NotImplementedException();
        }
        public override void DeleteCoordExamResults(List<FmtvStatusData> stata)
        {
            if (!storeExamResultsInMemory) throw new NotImplementedException();
        }

        public override List<AntHgtData> GetDigitalAntHgt(int terrakey)
        {
            return GetSingleObjectFromMethodIfHasTerrakey<List<AntHgtData>>("GetDigitalAntHgt", new object[] { terrakey }, terrakey);
        }

        public override List<AntDiagData> GetDigitalAntDiag(int terrakey)
        {
            return GetSingleObjectFromMethodIfHasTerrakey<List<AntDiagData>>("GetDigitalAntDiag", new object[] { terrakey }, terrakey);
        }

        public override void updateDBWithAllotSFNIdIfNecessary(string Adm, string AssocAllotSfnId, string AdmAllotId)
        {
            //Do Nothing!!
        }

        /// <summary>
        /// Copies the first RRC remark row of the recorded allotment identified by Adm and
        /// AdmAllotId onto each assignment in tksNotice. The new rows are inserted into the
        /// database of the provider that holds the first assignment. A null or empty tksNotice does
        /// nothing.
        /// </summary>
        public override void CopyRrcRmksForConverted(string Adm, string AdmAllotId, List<int> tksNotice)
        {
            if (tksNotice == null || tksNotice.Count == 0) return;
            // we assume allot is in a digital plan which stores allots in G + RRC
            // we also assume this routine is only called for results of a query already
            // done on the digital plan (thus GetDigitalPlanOrMIFR should be fast)

            List<BakRrcRmksData> inserts = new List<BakRrcRmksData>();

            // Selects recorded GE06D entries of Adm with the given reference id, and the first
            // match across providers is taken as the allotment.
            DigitalSelectionParams sp = new DigitalSelectionParams(new AdmGeo());
            sp.Fragments.Add("GE06D");
            sp.AdmInclude.Add(Adm);
            sp.AdmRefId = AdmAllotId;
            sp.Intents.Add("RECORDED");
            DigitalPlanData allotment = null;
            List<DigitalPlanData> ds = GetDigitalPlanOrMIFR(sp);
            if (ds == null || ds.Count == 0)
                throw new ApplicationException("cannot find allotment for converted assignment tk: " + tksNotice[0]);
            allotment = ds[0];
            // The allotment's provider is cast to LocalDataProvider because its table name and
            // data retriever are read directly; another provider type makes the cast throw.
            DataProvider dp = GetDataProviderForTerrakey(allotment.terrakey);
            BakRrcRmksConsumer cons = new BakRrcRmksConsumer();
            // The query is built by concatenating the table name and the integer terrakey, and
            // reads all remark rows of that allotment.
            String sql = "SELECT " + cons.FieldsForSQL + " FROM " + ((LocalDataProvider)dp).m_sqlQuery.m_rrc_rrc_rmks + " t WHERE t.terrakey = " + allotment.terrakey;
            IGenericDataProvider re = ((LocalDataProvider)dp).m_dataRetriever;
            re.FillReaderConsumer(cons, sql);
            // No remark rows means there is nothing to copy, so it returns without inserting.
            if (cons.Rows == null || cons.Rows.Count == 0) return;
            List<BakRrcRmksData> remarks = cons.Rows;
            DataProvider dp2 = null;
            foreach (int loop in tksNotice)
            {
                // The provider is resolved from the first assignment and reused for the rest, so
                // every assignment is read from and inserted into that one provider. Taking index
                // 0 throws if the filtered plan query returns nothing.
                if (dp2 == null) dp2 = GetDataProviderForTerrakey(loop);
                if (dp2 == null) throw new ApplicationException("cannot find assignment in any database: " + loop);
                DigitalPlanData assignment = dp2.GetDigitalPlan(" WHERE t.terrakey = " + loop)[0];
                // Each assignment must match the allotment: the same adm, and an assoc_allot_id
                // equal to the allotment's adm_ref_id. A mismatch throws before anything is
                // inserted.
                if (allotment.adm != assignment.adm || allotment.adm_ref_id != assignment.assoc_allot_id)
                    throw new ApplicationException("mismatched allot and assign");
                BakRrcRmksData brrd = new BakRrcRmksData();
                // Only the three remark fields of the first remark row are copied.
                brrd.remark_1 = remarks[0].remark_1;
                brrd.remark_2 = remarks[0].remark_2;
                brrd.remark_3 = remarks[0].remark_3;
                brrd.terrakey = assignment.terrakey;
                inserts.Add(brrd);
            }
            IGenericDataProvider re2 = ((LocalDataProvider)dp2).m_dataRetriever;
            // One batch insert of all new rows into the rrc remarks table of the assignments'
            // provider.
            re2.Insert(((LocalDataProvider)dp2).m_sqlQuery.m_rrc_rrc_rmks, inserts);
        }

        /// <summary>
        /// Routed to the single provider holding the terrakey, like the other per-notice getters
        /// here.
        /// </summary>
        public override BakRrcAllotmentData GetAllotmentData(int terrakey)
        {
            return GetSingleObjectFromMethodIfHasTerrakey<BakRrcAllotmentData>("GetAllotmentData", new object[] { terrakey }, terrakey);
        }
        public override List<BakRrcSubAreaData> GetSubAreaData(int terrakey)
        {
            // Although it takes a terrakey, this asks every provider and concatenates the lists
            // instead of routing.
            return GetListFromMethod<BakRrcSubAreaData>("GetSubAreaData", new object[] { terrakey });
        }

        public override NoticeRrcRmksData GetNoticeRrcRmks(int terrakey)
        {
            return GetSingleObjectFromMethodIfHasTerrakey<NoticeRrcRmksData>("GetNoticeRrcRmks", new object[] { terrakey }, terrakey);
        }

        public override List<NoticeFmtvAntDiagData> GetNoticeFmtvAntDiag(int terrakey)
        {
            return GetSingleObjectFromMethodIfHasTerrakey<List<NoticeFmtvAntDiagData>>("GetNoticeFmtvAntDiag", new object[] { terrakey }, terrakey);
        }
        public override List<NoticeFmtvAntHgtData> GetNoticeFmtvAntHgt(int terrakey)
        {
            return GetSingleObjectFromMethodIfHasTerrakey<List<NoticeFmtvAntHgtData>>("GetNoticeFmtvAntHgt", new object[] { terrakey }, terrakey);
        }
        public override NoticeFmtvTerraData GetNoticeFmtvTerra(int terrakey)
        {
            return GetSingleObjectFromMethodIfHasTerrakey<NoticeFmtvTerraData>("GetNoticeFmtvTerra", new object[] { terrakey }, terrakey);
        }
        public override NoticeFmtvOpPrdData GetNoticeFmtvOpPrd(int terrakey)
        {
            return GetSingleObjectFromMethodIfHasTerrakey<NoticeFmtvOpPrdData>("GetNoticeFmtvOpPrd", new object[] { terrakey }, terrakey);
        }

        public override void PopulateFreqAndCoords(bool isNotice, bool isArt5, string adm, bool isGE06DRelated, Dictionary<FreqAndCoord, List<int>> facs)
        {
            // Every provider adds to the one shared dictionary, in dps order.
            foreach (DataProvider dp in dps)
            {
                dp.PopulateFreqAndCoords(isNotice, isArt5, adm, isGE06DRelated, facs);
            }
        }

        public override void PopulateAdmRefIdLookup(bool isNotice, bool isArt5, string adm, bool isGE06DRelated, Dictionary<string, int> admRefIds)
        {
            // Same shared-dictionary pattern as PopulateFreqAndCoords, filling the reference-id
            // lookup.
            foreach (DataProvider dp in dps)
            {
                dp.PopulateAdmRefIdLookup(isNotice, isArt5, adm, isGE06DRelated, admRefIds);
            }
        }
        public override DataTable RetrieveNoticesForConformityExamArt5AllDataSet()
        {
            return GetDataTableFromMethod("RetrieveNoticesForConformityExamArt5AllDataSet", new object[0]);
        }
        public override DataTable RetrieveNoticesForConformityExamArt5AllDataSet(string adm)
        {
            return GetDataTableFromMethod("RetrieveNoticesForConformityExamArt5AllDataSet", new object[] { adm});
        }
        public override void PopulateFmtvCoordLookup(bool isCoordCompleted, Dictionary<int, List<string>> coords)
        {
            foreach (DataProvider dp in dps)
            {
                // Same shared-dictionary pattern, filling the coordination lookup from each
                // provider.
                dp.PopulateFmtvCoordLookup(isCoordCompleted, coords);
            }
        }
        /// <summary>
        /// Database findings are added first. An in-memory CONFORM PLAN finding then replaces any
        /// entry already present for its terrakey, and the last such finding in memory wins.
        /// </summary>
        public override void PopulateFmtvFdgLookup(bool isConformity, Dictionary<int, bool> fdgs)
        {
            foreach (DataProvider dp in dps)
            {
                dp.PopulateFmtvFdgLookup(isConformity, fdgs);
            }
            // In-memory findings are applied after the providers, so they overwrite database
            // entries for the same terrakey.
            if (storeExamResultsInMemory)
            {
                foreach (KeyValuePair<int, List<FmtvFdgData>> kvp in fdgsInMemory)
                {
                    foreach (FmtvFdgData data in kvp.Value)
                    {
                        // For non-conformity lookups this throws as soon as any in-memory finding
                        // exists. With an empty fdgsInMemory, only the provider results are
                        // returned.
                        if (!isConformity) throw new NotImplementedException(" waiting for the other shoe to drop ");
                        if (data.fdg_type == "CONFORM PLAN")
                            fdgs[kvp.Key] = data.is_favorbl == "TRUE";
                    }
                }
            }
        }

        /// <summary>
        /// Exports digital notices and OS data into one mdb. Both providers must be
        /// LocalDataProvider, since the casts below require it, and their exports share one txts
        /// dictionary that is imported at the end.
        /// </summary>
        public static void ExportMDBForDigitalAndOS(String dir, String mdb,
           DataProvider dpD, DigitalSelectionParams sp,
           DataProvider dpOS, OSSelectionParams sp2, Boolean exportRrcRmks)
        {
            Dictionary<String, ITxt2dbSpec2> txts = new Dictionary<String, ITxt2dbSpec2>();
            ((LocalDataProvider)dpD)._ExportMDBForDigital(dir, mdb, sp, txts);
            ((LocalDataProvider)dpOS)._ExportMDBForOS(dir, mdb, sp2, true, txts);
            // FileMode.Truncate needs the file to exist and throws FileNotFoundException
            // otherwise. The rrc_rmks spec stays in txts, so the import still processes the
            // now-empty file.
            if (!exportRrcRmks && txts.ContainsKey("rrc_rmks") )
            {
                // write an empty file to .\rrc_rmks.txt
                // the first problem is that MDBs are too restrictive on allowed field lengths
                // the second problem is that putting a huge number of exception may spam ge06
                // thus we can live with no RRC remarks (and the curly bracketted remarks already set !)
                FileStream fs = new FileStream(Path.Combine(dir, "rrc_rmks.txt") , FileMode.Truncate, FileAccess.Write);
                fs.Close();          
            }
            // Collects every spec from both exports for the single import below, which throws with
            // the importer's messages on failure.
            List<ITxt2dbSpec2> impSpecs = GenericUtils.GetGenericList<String, ITxt2dbSpec2>(txts.Values);
            AbstractStringBuilder sb2 = new StringBuilderStringBuilder();
            if (!Txt2db2.SimpleImportFiles(mdb, impSpecs, sb2, true, true, true)) throw new ApplicationException(sb2.ToString());
        

        }
    }
}
