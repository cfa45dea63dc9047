/*
 * Builds SQL text through m_sqlQuery, or through a new sqlQueryAnalog or sqlQueryLfmf created with
 * the same server flags and table prefix, and runs it through m_dataRetriever. The retriever fills
 * a reader consumer, and the consumer's Rows become the returned list. Candidate lookups branch on
 * isFinal: the initial form runs one query, while the final form joins the results of several
 * queries. The selected-for-publication lookups run a remarks query and a plain query and merge
 * them by terrakey, with remarks rows taking precedence. Publication queue inserts, reads and
 * deletes go to the live queue table or to its backup name, and Close releases the shared
 * retriever.
 */
using System;
using System.Windows.Forms;

using System.Collections;
using System.Collections.Generic;

using brivodex.br.ge06.utils;
using brivodex.br.ge06.sql;
using sqlQueryProvider;

namespace brivodex.br.ge06.data
{
    /// <summary>
    /// The correct understanding of this class is to think
    /// that it should return a single coherent dataset,
    /// prepared for the calculations: terrakey and all
    /// tables needed in a single answer.
    /// ADO.NET has the Data tables and Data Sets, that can help,
    /// but they are a mess.
    /// </summary>
    public abstract partial class LocalDataProvider : AbstractDataProvider
    {
        /// <summary>
        /// Builds the feature filter with a new sqlQueryAnalog that shares this provider's server
        /// flags and table prefix. The special-section include and exclude filters come from
        /// m_sqlQuery, and all three go to the protected overload, which runs the query.
        /// </summary>
        public override ArrayList GetAnalogPlanOrMIFR(AnalogSelectionParams sp)
        {
            string filter = new sqlQueryAnalog(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, this.m_dataRetriever.TablePrefix).GetAnalogPlanOrMIFRFilter(sp);
            string specSecFilterInclude = m_sqlQuery.GetSpecSecFilterInclude(sp);
            string specSecFilterExclude = m_sqlQuery.GetSpecSecFilterExclude(sp);
            return this.GetAnalogPlanOrMIFR(filter, specSecFilterInclude, specSecFilterExclude);
        }

        
        protected ArrayList GetDigitalPlanCandidatesForInitPub()
        {
            DigitalForPubConsumer consumer = new DigitalForPubConsumer();

            // The builder returns a list of strings rather than one statement, and the retriever
            // fills the same consumer from all of them. The status text passed here must match the
            // one in GetDigitalPlanCandidatesForInitPubTerrakeys, or the terrakey list and the
            // full rows will select different plans.
            List<String> rows = this.m_sqlQuery.GetDigitalPlanCandidatesForInitPub(consumer.FieldsForSQL, "Agreement not required (4.1.2.4 b)");
            m_dataRetriever.FillReaderConsumer(consumer, rows);

            return GenericUtils.GetArrayList(consumer.Rows);
        }

        protected ArrayList GetAnalogPlanCandidatesForInitPub()
        {
            AnalogPlanConsumer consumer = new AnalogPlanConsumer();

            List<String> rows = this.m_sqlQuery.GetAnalogPlanCandidatesForInitPub(consumer.FieldsForSQL);
            m_dataRetriever.FillReaderConsumer(consumer, rows);

            return GenericUtils.GetArrayList(consumer.Rows);
        }

        public override List<int> GetDigitalPlanCandidatesForInitPubTerrakeys()
        {
            // Same candidate query as GetDigitalPlanCandidatesForInitPub, but it selects only
            // t.terrakey, so the result is one int per row returned.
            List<String> rows = this.m_sqlQuery.GetDigitalPlanCandidatesForInitPub("t.terrakey", "Agreement not required (4.1.2.4 b)");
            return m_dataRetriever.FillListOfInt(rows);
        }
    

        public override ArrayList GetDigitalPlanCandidatesForPub(Boolean isFinal)
        {
            // True selects the final-publication set, which joins several queries. False selects
            // the initial set, which comes from a single query.
            if (isFinal)
            {
                return this.GetDigitalPlanCandidatesForFinalPub();
            }
            else
            {
                return this.GetDigitalPlanCandidatesForInitPub();
            }
        }

        public override ArrayList GetAnalogPlanCandidatesForPub(Boolean isFinal)
        {
            // Same split as the digital version. The analog final set joins only the slow-track
            // and suppress queries.
            if (isFinal)
            {
                return this.GetAnalogPlanCandidatesForFinalPub();
            }
            else
            {
                return this.GetAnalogPlanCandidatesForInitPub();
            }
        }

        /// <summary>
        /// The slow-track, fast-track and suppress queries run in that order, and their rows are
        /// appended without de-duplication. A terrakey returned by two of the queries therefore
        /// appears twice in the list. A new consumer is created before each query, so each AddRange
        /// takes only that query's rows.
        /// </summary>
        protected ArrayList GetDigitalPlanCandidatesForFinalPub()
        {
            DigitalForPubConsumer consumer = new DigitalForPubConsumer();
            //add the candidates SlowTrack
            String sql = this.m_sqlQuery.GetDigitalPlanCandidatesForFinalPubSlowTrack(consumer.FieldsForSQL);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            ArrayList list = GenericUtils.GetArrayList(consumer.Rows);
            
            //FastTrack
            consumer = new DigitalForPubConsumer();
            sql = this.m_sqlQuery.GetDigitalPlanCandidatesForFinalPubFastTrack(consumer.FieldsForSQL);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            list.AddRange(GenericUtils.GetArrayList(consumer.Rows));

            //add suppress
            consumer = new DigitalForPubConsumer();
            sql = this.m_sqlQuery.GetDigitalPlanCandidatesForFinalPubSuppress(consumer.FieldsForSQL);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            list.AddRange(GenericUtils.GetArrayList(consumer.Rows));

            return list;
        }

        /// <summary>
        /// Unlike the digital path, there is no fast-track query here. The result is slow-track
        /// rows followed by suppress rows, with no de-duplication.
        /// </summary>
        protected ArrayList GetAnalogPlanCandidatesForFinalPub()
        {
            AnalogPlanConsumer consumer = new AnalogPlanConsumer();
            //add the candidates SlowTrack
            String sql = this.m_sqlQuery.GetAnalogPlanCandidatesForFinalPubSlowTrack(consumer.FieldsForSQL);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            ArrayList list = GenericUtils.GetArrayList(consumer.Rows);

            //add suppress
            consumer = new AnalogPlanConsumer();
            // get candidates for suppress with fields to build the notices
            String sqlSuppress = this.m_sqlQuery.GetAnalogPlanCandidatesForFinalPubSuppress(consumer.FieldsForSQL);
            m_dataRetriever.FillReaderConsumer(consumer, sqlSuppress);
            list.AddRange(GenericUtils.GetArrayList(consumer.Rows));

            return list;
        }

        public override List<int> GetDigitalPlanCandidatesForFinalPubSlowTrackTerrakeys()
        {
            // Terrakey-only form of the slow-track query. The fast-track and suppress variants
            // below are separate lists, and callers must combine them if they need the full final
            // set.
            String sql = this.m_sqlQuery.GetDigitalPlanCandidatesForFinalPubSlowTrack("t.terrakey");
            return m_dataRetriever.FillListOfInt(sql);
        }

        public override List<int> GetDigitalPlanCandidatesForFinalPubFastTrackTerrakeys()
        {
            String sqlFastTrack = this.m_sqlQuery.GetDigitalPlanCandidatesForFinalPubFastTrack("t.terrakey");
            return m_dataRetriever.FillListOfInt(sqlFastTrack);
        }

        public override List<int> GetDigitalPlanCandidatesForFinalPubSuppressTerrakeys()
        {
            String sql = this.m_sqlQuery.GetDigitalPlanCandidatesForFinalPubSuppress("t.terrakey");
            return m_dataRetriever.FillListOfInt(sql);
        }

       
	    public override ArrayList GetDigitalPlanSelectedForPub(Boolean isFinal)
	    {
            // isFinal is boxed into object so that it can share the generic helper with the
            // parameterless overload, which passes null instead.
            return this._GetDigitalPlanSelectedForPub<DigitalNoticeInPubQueueConsumer, NoticeInPubQueueData, DigitalNoticeInPubQueueHavingRmksConsumer>(isFinal);
	    }

        public override ArrayList GetDigitalPlanSelectedForPub()
        {
            // Passes null rather than a bool. The query builders receive that null unchanged, so
            // the selection depends on how they treat a missing flag.
            return this._GetDigitalPlanSelectedForPub<DigitalNoticeInPubQueueConsumer, NoticeInPubQueueData, DigitalNoticeInPubQueueHavingRmksConsumer>(null);
        }

        public override ArrayList GetAnalogPlanSelectedForPub()
        {
            return this._GetAnalogPlanSelectedForPub<AnalogNoticeInPubQueueConsumer, NoticeInPubQueueData, AnalogNoticeInPubQueueHavingRmksConsumer>(null);
        }

        public override ArrayList GetAnalogPlanSelectedForPub(Boolean isFinal)
        {
            return this._GetAnalogPlanSelectedForPub<AnalogNoticeInPubQueueConsumer, NoticeInPubQueueData, AnalogNoticeInPubQueueHavingRmksConsumer>(isFinal);
        }

        /// <summary>
        /// The same consumer type fills both the remarks query and the plain query. With
        /// published-document rows, a remarks row replaces the plain row that has the same
        /// terrakey.
        /// </summary>
        public override ArrayList GetDigitalPlanSelectedForPubDoc()
        {
            return this._GetDigitalPlanSelectedForPub<DigitalNoticeInPublishedDocConsumer, NoticeInPublishedDocData, DigitalNoticeInPublishedDocConsumer>(null);
        }

        /// <summary>
        /// Runs the remarks query first and keys its rows by terrakey, then runs the plain query.
        /// If the remarks query returned nothing, the plain rows are returned unchanged. Otherwise
        /// the plain rows are keyed by terrakey and each remarks row overwrites or adds its entry.
        /// Example: remarks rows {5, 9} and plain rows {3, 5} give 3 (plain), 5 (remarks) and 9
        /// (remarks).
        /// </summary>
        protected ArrayList _GetDigitalPlanSelectedForPub<TConsumerParent, TData, TConsumerDerived>(object isFinal) 
            where TConsumerParent : IReaderConsumer<TData>, IReaderConsumer, new()
            where TData : class, ITerrakeyable
            where TConsumerDerived : IReaderConsumer<TData>, IReaderConsumer, new()
        {
            Dictionary<Int32, TData> auxTerrakey = new Dictionary<Int32, TData>();
            Dictionary<Int32, TData> _finalTerrakeys = new Dictionary<Int32, TData>();
            
            // consumer derived from the parent to insert remarks
            TConsumerDerived serviceRemarks = new TConsumerDerived();

            String sql = m_sqlQuery.GetDigitalPlanSelectedForPubHavingRmks(serviceRemarks.FieldsForSQL, isFinal);
            m_dataRetriever.FillReaderConsumer(serviceRemarks, sql);

            // Dictionary with the remarks
            foreach (TData data in serviceRemarks.Rows)
            {
                // Dictionary.Add throws ArgumentException if the remarks query returns the same
                // terrakey twice.
                auxTerrakey.Add(data.terrakey, data);
            }

            // returning the remaining ones 
            TConsumerParent service = new TConsumerParent();
            sql = this.m_sqlQuery.GetDigitalPlanSelectedForPub(service.FieldsForSQL, isFinal);
            m_dataRetriever.FillReaderConsumer(service, sql);

            // if remarks is empty, do not continue the merge process and returns the non remarked rows
            if (auxTerrakey.Count <= 0)
            {
                // This early return also means duplicate terrakeys in the plain rows are passed
                // through when there are no remarks. When remarks exist, those duplicates make the
                // Add below throw.
                return GenericUtils.GetArrayList(service.Rows);
            }

            // adding the remaining ones to the final dictionary
            foreach (TData data in service.Rows)
            {
                _finalTerrakeys.Add(data.terrakey, data);
            }

            // replacing the merged terrakey in the final dictionary
            foreach (KeyValuePair<Int32, TData> kvp in auxTerrakey)
            {
                // The indexer is used so that a remarks-only terrakey, one absent from the plain
                // query, is inserted instead of causing an exception.
                _finalTerrakeys[kvp.Key] = kvp.Value;
            }

            // The list capacity is set from the merged count, which is plain rows plus
            // remarks-only terrakeys.
            List<TData> table = new List<TData>(_finalTerrakeys.Count);
            table.AddRange(_finalTerrakeys.Values);

            return GenericUtils.GetArrayList(table);
        }

        public override ArrayList GetDigitalPlanPublishedDoc(Int32 specSec)
        {
            // getting planned data
            DigitalNoticeInPublishedDocConsumer consumer = new DigitalNoticeInPublishedDocConsumer();
            String sql = m_sqlQuery.GetDigitalPlanPublishedDoc(consumer.FieldsForSQL, specSec);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            ArrayList plannedData = GenericUtils.GetArrayList(consumer.Rows);

            return plannedData;
        }

        /// <summary>
        /// Analog counterpart of the digital merge, with the same order, early return and duplicate
        /// rules. Only the two query builders called differ.
        /// </summary>
        protected ArrayList _GetAnalogPlanSelectedForPub<TConsumerParent, TData, TConsumerDerived>(object isFinal) 
            where TConsumerParent : IReaderConsumer<TData>, IReaderConsumer, new()
            where TData : class, ITerrakeyable
            where TConsumerDerived : IReaderConsumer<TData>, IReaderConsumer, new()
        {
            Dictionary<Int32, TData> auxTerrakey = new Dictionary<Int32, TData>();
            Dictionary<Int32, TData> _finalTerrakeys = new Dictionary<Int32, TData>();

            // consumer derived from the parent to insert remarks
            TConsumerDerived serviceRemarks = new TConsumerDerived();
            String sql = m_sqlQuery.GetAnalogPlanSelectedForPubHavingRmks(serviceRemarks.FieldsForSQL, isFinal);
            m_dataRetriever.FillReaderConsumer(serviceRemarks, sql);

            // Dictionary with the remarks
            foreach (TData data in serviceRemarks.Rows)
            {
                auxTerrakey.Add(data.terrakey, data);
            }

            // returning the remaining ones 
            TConsumerParent service = new TConsumerParent();
            sql = this.m_sqlQuery.GetAnalogPlanSelectedForPub(service.FieldsForSQL, isFinal);
            m_dataRetriever.FillReaderConsumer(service, sql);

            // if remarks is empty, do not continue the merge process and returns the non remarked rows
            if (auxTerrakey.Count <= 0)
            {
                return GenericUtils.GetArrayList(service.Rows);
            }

            // adding the remaining ones to the final dictionary
            foreach (TData data in service.Rows)
            {
                _finalTerrakeys.Add(data.terrakey, data);
            }

            // replacing the merged terrakey in the final dictionary
            foreach (KeyValuePair<Int32, TData> kvp in auxTerrakey)
            {
                _finalTerrakeys[kvp.Key] = kvp.Value;
            }

            List<TData> table = new List<TData>(_finalTerrakeys.Count);
            table.AddRange(_finalTerrakeys.Values);

            return GenericUtils.GetArrayList(table);
        }

        public override ArrayList GetAnalogPlanPublishedDoc(Int32 specSec)
        {
            AnalogNoticeInPublishedDocConsumer consumer = new AnalogNoticeInPublishedDocConsumer();
            String sql = m_sqlQuery.GetAnalogPlanPublishedDoc( consumer.FieldsForSQL, specSec);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            ArrayList data = GenericUtils.GetArrayList(consumer.Rows);

            return data;
        }

        public override List<int> GetDigitalPlanSelectedForPubTerrakeys(Boolean isFinal)
        {
            // A bool flag is passed through boxed. The parameterless overloads below pass null.
            return this._GetDigitalPlanSelectedForPubTerrakeys(isFinal);
        }

        public override List<int> GetDigitalPlanSelectedForPubTerrakeys()
        {
            return this._GetDigitalPlanSelectedForPubTerrakeys(null);
        }

        public override List<int> GetAnalogPlanSelectedForPubTerrakeys()
        {
            return this._GetAnalogPlanSelectedForPubTerrakeys(null);
        }

        protected List<Int32> _GetDigitalPlanSelectedForPubTerrakeys(object isFinal)
        {
            List<Int32> list = new List<Int32>();
            // TerrakeyConsumer serves as both consumer types, so the merge still runs by terrakey.
            // The result has one entry per merged row in dictionary value order, or the raw plain
            // rows when there are no remarks.
            ArrayList service = this._GetDigitalPlanSelectedForPub<TerrakeyConsumer, TerrakeyData, TerrakeyConsumer>(isFinal);

            foreach (TerrakeyData data in service)
            {
                list.Add(data.terrakey);
            }

            return list;
        }

        protected List<Int32> _GetAnalogPlanSelectedForPubTerrakeys(object isFinal)
        {
            List<Int32> list = new List<Int32>();
            // Same as the digital terrakey helper, but built on the analog merge.
            ArrayList service = this._GetAnalogPlanSelectedForPub<TerrakeyConsumer, TerrakeyData, TerrakeyConsumer>(isFinal);

            foreach (TerrakeyData data in service)
            {
                list.Add(data.terrakey);
            }

            return list;
        }

        public override List<int> GetDigitalPlanRecordedTerrakeys(bool isPublic)
        {
            // The WHERE clause is concatenated from the provider's TRUE, FALSE and RECORDED
            // constants. It keeps non-notice rows whose intent is RECORDED, and isPublic chooses
            // the is_public value. HasPlanRemarks and HasAuxShape are passed to the builder
            // unchanged.
            String sqlFeatures = m_sqlQuery.retrieveQueryDigitalFeatures("t.terrakey", " WHERE t.is_notice = '" + FALSE + "' AND t.intent='" + RECORDED + "' AND t.is_public = '" + (isPublic ? TRUE : FALSE) + "' ", HasPlanRemarks, HasAuxShape);
            return m_dataRetriever.FillListOfInt(sqlFeatures);
        }

        public override List<int> GetDigitalPlanNoticesTerrakeys(bool isPublic)
        {
            // Unlike the recorded query, this one filters only on is_notice and is_public, so
            // notices of any intent are returned.
            String sqlFeatures = m_sqlQuery.retrieveQueryDigitalFeatures("t.terrakey", " WHERE t.is_notice = '" + TRUE + "' AND t.is_public = '" + (isPublic ? TRUE : FALSE) + "' ", HasPlanRemarks, HasAuxShape);
            return m_dataRetriever.FillListOfInt(sqlFeatures);
        }

        /// <summary>
        /// Used for system calculations and to map all the terrakeys in the system.
        /// </summary>
        /// <returns></returns>
        public override List<int> GetDigitalPlanAllTerrakeys()
        {
            // A single-space filter adds no WHERE condition, so every digital feature the
            // builder's query covers is returned.
            String sql = m_sqlQuery.retrieveQueryDigitalFeatures("t.terrakey", " ", HasPlanRemarks, HasAuxShape);
            return m_dataRetriever.FillListOfInt(sql);
        }

        protected ArrayList GetAnalogPlanOrMIFR(String filter, String specSecFilterInclude, String specSecFilterExclude)
        {
            // The filter and both special-section filters are inserted into the analog feature
            // query exactly as the caller supplies them.
            AnalogPlanConsumer consumer = new AnalogPlanConsumer();

            String sqlFeatures = m_sqlQuery.retrieveQueryAnalogFeatures(consumer.FieldsForSQL,
                                                                        filter,
                                                                        specSecFilterInclude,
                                                                        specSecFilterExclude);
            m_dataRetriever.FillReaderConsumer(consumer, sqlFeatures);
            return GenericUtils.GetArrayList(consumer.Rows);
        }


        public override int GetNumberOfRecordsForSpecialSection(AnalogSelectionParams sp)
        {
            sqlQuery query = null;
            String filter = "";
            // Special section LF/MF
            if (sp.Fragments.Contains("GE75") || sp.Fragments.Contains("RJ81"))
            {
                // A fragment list containing GE75 or RJ81 switches to the LF/MF query builder and
                // its plan filter. Any other list uses the analog plan-or-MIFR filter.
                query = new sqlQueryLfmf(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, this.m_dataRetriever.TablePrefix);
                filter = ((sqlQueryLfmf)query).GetLfMfPlanFilter(sp);
            }
            else
            {
                query = new sqlQueryProvider.sqlQueryAnalog(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, this.m_dataRetriever.TablePrefix);
                filter = ((sqlQueryAnalog)query).GetAnalogPlanOrMIFRFilter(sp);
            }

            // The include and exclude filters always come from m_sqlQuery, whichever builder was
            // chosen above.
            String specSecFilterInclude = m_sqlQuery.GetSpecSecFilterInclude(sp);
            String specSecFilterExclude = m_sqlQuery.GetSpecSecFilterExclude(sp);

            // Selecting only t.terrakey keeps the rows small, since only their number is used.
            String sql = query.retrieveQueryAnalogFeatures("t.terrakey",
                                                           filter,
                                                           specSecFilterInclude,
                                                           specSecFilterExclude);

            // The number of rows returned by the query is the record count for the section.
            return m_dataRetriever.FillListOfInt(sql).Count;
        }

        public override ArrayList GetOSPlan(String filter)
        {
            OSPlanConsumer consumer = new OSPlanConsumer();
            // The caller's filter is inserted into the query text as given. The false argument is
            // passed to the builder unchanged.
            String sqlFeatures = m_sqlQuery.retrieveQueryOSFeatures(consumer.FieldsForSQL, filter, false);
            m_dataRetriever.FillReaderConsumer(consumer, sqlFeatures);
            return GenericUtils.GetArrayList(consumer.Rows);
        }

        public override ArrayList GetOSPlan(List<int> tks)
        {
          
            // The terrakeys are joined into an IN list. For example, [3, 8] produces " WHERE
            // t.terrakey IN (3,8)" if DBUtil joins the values with commas alone.
            String filter = " WHERE t.terrakey IN (" + DBUtil.GetCommaDelimitedStr(tks) + ")";
            return GetOSPlan(filter);
        }
       
        public override void Close()
        {
            // A provider whose retriever was never set can still be closed without error.
            if (m_dataRetriever != null)
            {
                m_dataRetriever.Close();
            }

        }

  
        public override void InsertIntoPubQueue(List<PubQueueData> rows)
        {
            // The public entry point always writes to the live queue table, never to the backup.
            this.InsertIntoPubQueue(rows, false);
        }

        protected void InsertIntoPubQueue(List<PubQueueData> rows, Boolean isBackup)
        {
            // The backup table name is derived from the live queue name through GetBak.
            String pubQueue = isBackup ? m_sqlQuery.GetBak(m_sqlQuery.m_pub_queue) : m_sqlQuery.m_pub_queue;

            // The rows are copied into an ArrayList because the retriever's Insert takes that
            // type.
            ArrayList data = new ArrayList(rows.Count);
            data.AddRange(rows);

            m_dataRetriever.Insert(pubQueue, data);
        }

        protected List<PubQueueData> GetPubQueue(Boolean isBackup)
        {
            PubQueueConsumer consumer = new PubQueueConsumer();

            String sql = m_sqlQuery.GetPubQueue(consumer.FieldsForSQL, isBackup);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            // The untyped consumer rows are copied into a typed list, sized to the row count.
            List<PubQueueData> pubQueueContent = new List<PubQueueData>(consumer.Rows.Count);

            foreach (PubQueueData entry in consumer.Rows)
            {
                pubQueueContent.Add(entry);
            }

            return pubQueueContent;
        }

        public override void RemoveAllFromPubQueue(Boolean isFinal)
        {
            // The public form never clears the backup queue.
            this.RemoveAllFromPubQueue(isFinal, false);
        }

        protected void RemoveAllFromPubQueue(object isFinal,Boolean isBackup)
        {
            // isFinal is object here, so it reaches the query builder boxed, as in the selection
            // helpers.
            String sql = m_sqlQuery.RemoveAllFromPubQueue(isFinal, isBackup);
            this.m_dataRetriever.Execute(sql);
        }

        public override void RemoveFromPubQueue(List<PubQueueData> rows)
        {
            // Deletion always targets the live queue table. No backup variant is provided.
            String pubQueue = m_sqlQuery.m_pub_queue;

            ArrayList data = new ArrayList(rows.Count);
            data.AddRange(rows);

            // Which rows the retriever removes depends on the PubQueueData values passed in.
            m_dataRetriever.Delete(pubQueue, data);
        }

        public override List<AntHgtData> GetDigitalAntHgt(String filter)
        {
            AntHgtConsumer consumer = new AntHgtConsumer();
            // The filter string is inserted into the query text as given, so the caller supplies
            // the leading WHERE.
            String sql = m_sqlQuery.GetDigitalAntHgt(consumer.FieldsForSQL, filter);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            return consumer.Rows;
        }

        public override List<AntDiagData> GetDigitalAntDiag(String filter)
        {
            AntDiagConsumer consumer = new AntDiagConsumer();
            String sql = m_sqlQuery.GetDigitalAntDiag(consumer.FieldsForSQL, filter);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            return consumer.Rows;
        }

        public override List<AntHgtData> GetDigitalAntHgt(int terrakey)
        {
            AntHgtConsumer consumer = new AntHgtConsumer();
            // Builds the filter from the terrakey. For example, 42 gives " where t.terrakey = 42".
            String sql = this.m_sqlQuery.GetDigitalAntHgt(consumer.FieldsForSQL, " where t.terrakey = " + terrakey);
            this.m_dataRetriever.FillReaderConsumer(consumer, sql);

            return consumer.Rows;
        }

        public override List<AntDiagData> GetDigitalAntDiag(int terrakey)
        {
            AntDiagConsumer consumer = new AntDiagConsumer();
            // Same single-terrakey filter as the antenna-height lookup.
            String sql = this.m_sqlQuery.GetDigitalAntDiag(consumer.FieldsForSQL, " where t.terrakey = " + terrakey);
            this.m_dataRetriever.FillReaderConsumer(consumer, sql);

            return consumer.Rows;
        }

        public override List<CoordData> GetDigitalCoord(int terrakey)
        {
            String filter = " WHERE t.terrakey = " + terrakey;
            // get the coordinates for the digital with coordinate_change
            CoordConsumer consumer = new CoordConsumer();
            // The coordinates come from the published-document query, which the comment above ties
            // to coordinate_change, rather than from a general coordinate query.
            String sql = this.m_sqlQuery.GetDigitalCoordForPubDoc(consumer.FieldsForSQL, filter);
            this.m_dataRetriever.FillReaderConsumer(consumer, sql);

            return consumer.Rows;
        }
    }
}
