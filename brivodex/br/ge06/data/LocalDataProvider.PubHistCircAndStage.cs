/*
 * Reads coordination, remark and publication-history rows by terrakey, and assigns or unassigns a
 * circular number together with its GE06 special section. The list readers build a SQL string,
 * often through m_sqlQuery, hand it to m_dataRetriever.FillReaderConsumer with a consumer that
 * also supplies the select list, and return the rows that consumer collected. AssignCirc and
 * UnAssignCirc both group the queued notices by pub_part and check their pub_no before writing
 * anything. Each then writes its tables inside one transaction that is rolled back if a step
 * throws before the commit. Terra field changes pass through the UpdateStringField overloads into
 * UpdateTerraField, which reads rows in batches, changes them by reflection and writes them back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using brivodex.br.ge06.data;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;


namespace brivodex.br.ge06.data
{
    public abstract partial class LocalDataProvider : AbstractDataProvider
    {
        /// <summary>
        /// Uses the same query builder as GetOSCoordNotifiedForPubDoc, but narrows it by a single
        /// terrakey rather than by fragment and coordination status.
        /// </summary>
        public override List<CoordData> GetFxmCoord(int terrakey)
        {
            // The int is appended as decimal text; for example, terrakey 1234 gives " WHERE
            // t.terrakey = 1234".
            var whereFilter = " WHERE t.terrakey = " + terrakey;
            var consumer = new CoordConsumer();
            // The consumer's FieldsForSQL becomes the select list, and the same consumer then
            // reads the rows of the result.
            string sql = m_sqlQuery.GetOSCoordForPubDoc(consumer.FieldsForSQL, whereFilter);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            return consumer.Rows;
        }

        /// <summary>
        /// Two flags pick one of three consumers. HasFmtvRmkSeqNo is also passed to the query
        /// builder in every branch, so the SQL and the consumer change together.
        /// </summary>
        public override List<FmtvRemarksData> GetFmtvRemarks(int terrakey)
        {
            var whereFilter = " WHERE t.terrakey = " + terrakey;

            if (this.HasFmtvRmkSeqNo)
            {
                // The short flag is read only when HasFmtvRmkSeqNo is true; otherwise it has no
                // effect.
                if (HasFmtvRmkSeqNoAsShort)
                {
                    var consumer = new FmtvRemarksWithShortSeqNoConsumer();
                    string sql = m_sqlQuery.GetFmtvRemarks(consumer.FieldsForSQL, whereFilter, HasFmtvRmkSeqNo);
                    m_dataRetriever.FillReaderConsumer(consumer, sql);
                    return consumer.Rows;
                }
                else
                {
                    var consumer = new FmtvRemarksConsumer();
                    string sql = m_sqlQuery.GetFmtvRemarks(consumer.FieldsForSQL, whereFilter, HasFmtvRmkSeqNo);
                    m_dataRetriever.FillReaderConsumer(consumer, sql);
                    return consumer.Rows;
                }
            }
            else
            {
                // Chosen whenever HasFmtvRmkSeqNo is false, whatever HasFmtvRmkSeqNoAsShort holds;
                // the builder then receives false.
                var consumer = new FmtvRemarksFixedSeqNoConsumer();
                string sql = m_sqlQuery.GetFmtvRemarks(consumer.FieldsForSQL, whereFilter, HasFmtvRmkSeqNo);
                m_dataRetriever.FillReaderConsumer(consumer, sql);
                return consumer.Rows;
            }
        }

        /// <summary>
        /// Unlike GetFmtvRemarks, this method ignores both sequence-number flags, always uses
        /// FmtvRemarksConsumer and writes its SQL here instead of in the builder.
        /// </summary>
        public override List<FmtvRemarksData> GetFxmRemarks(int terrakey)
        {
            var whereFilter = " WHERE t.terrakey = " + terrakey;
            var consumer = new FmtvRemarksConsumer();
            // Rows come back grouped by rmk_type and, within each type, in rmk_seq_no order.
            string sql = "SELECT "+consumer.FieldsForSQL+" FROM "+m_sqlQuery.m_fxm_rmks+" t "+whereFilter + " ORDER BY t.rmk_type, t.rmk_seq_no ";
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            return consumer.Rows;
        }


        public override List<PubHistWithDateData> GetPubHistWithDate(int terrakey)
        {
            // consumer.Rows is passed through GenericUtils.GetGenericList to produce the typed
            // list that is returned.
            var consumer = new PubHistWithDateConsumer();
            string sql = m_sqlQuery.GetPubHistWithDate(consumer.FieldsForSQL, terrakey);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            return GenericUtils.GetGenericList<PubHistWithDateData>(consumer.Rows);       
        }


        public override List<PubHistWithDateData> GetPubHistWithDateOS(int terrakey)
        {
            // Same consumer and conversion as GetPubHistWithDate; only the query builder differs.
            var consumer = new PubHistWithDateConsumer();
            string sql = m_sqlQuery.GetPubHistWithDateOS(consumer.FieldsForSQL, terrakey);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            return GenericUtils.GetGenericList<PubHistWithDateData>(consumer.Rows);
        }


        private List<PubHistData> GetPubHist(List<int> terrakeys)
        {
            // Reads from the main table by passing fromBak as false.
            return GetPubHist(terrakeys, false);
        }


        private List<PubHistData> GetPubHist(List<int> terrakeys, bool fromBak)
        {
            // Runs one query per key and appends the results in the order of terrakeys. An empty
            // list returns an empty result, and a repeated key adds its rows twice.
            List<PubHistData> datas = new List<PubHistData>();

            foreach (int terrakey in terrakeys)
            {
                // A fresh consumer for each key means each AddRange takes only the rows read for
                // that key.
                var consumer = new PubHistConsumer();
                string sql = m_sqlQuery.GetPubHist(consumer.FieldsForSQL, terrakey, fromBak);
                m_dataRetriever.FillReaderConsumer(consumer, sql);
                datas.AddRange(consumer.Rows);
            }

            return datas;
        }


        public override List<CoordData> GetDigitalCoordNotifiedForPubDoc()
        {
            // The six coordination readers share one pattern. They differ by fragment literal, by
            // coord_st ('COORD COMPLETED' or 'COORD REQUIRED'), and by builder (digital, analog or
            // OS). The required variants add a decl_affct condition.
            string whereFilter = " WHERE t.fragment = 'GE06D' AND t.is_public = 'TRUE' AND c.coord_st = 'COORD COMPLETED' ";
            var consumer = new CoordConsumer();
            string sql = m_sqlQuery.GetDigitalCoordForPubDoc(consumer.FieldsForSQL, whereFilter);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            return consumer.Rows;
            
        }


        public override List<CoordData> GetDigitalCoordRequiredForPubDoc()
        {
            string whereFilter = " WHERE "
                + " t.fragment = 'GE06D' AND t.is_public = 'TRUE' "
                + "AND c.coord_st = 'COORD REQUIRED' AND c.decl_affct = 'PRILATRO' ";
            var consumer = new CoordConsumer();
            string sql = m_sqlQuery.GetDigitalCoordForPubDoc(consumer.FieldsForSQL, whereFilter);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            return consumer.Rows;
        }


        public override List<CoordData> GetAnalogCoordNotifiedForPubDoc()
        {
            string whereFilter = " WHERE t.fragment = 'GE06A' AND t.is_public = 'TRUE' AND c.coord_st = 'COORD COMPLETED' ";
            var consumer = new CoordConsumer();
            string sql = m_sqlQuery.GetAnalogCoordForPubDoc(consumer.FieldsForSQL, whereFilter);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            return consumer.Rows;
        }


        public override List<CoordData> GetAnalogCoordRequiredForPubDoc()
        {
            string whereFilter = " WHERE "
                + " t.fragment = 'GE06A' AND t.is_public = 'TRUE' "
                + "AND c.coord_st = 'COORD REQUIRED' AND c.decl_affct = 'PRILATRO' ";
            var consumer = new CoordConsumer();
            string sql = m_sqlQuery.GetAnalogCoordForPubDoc(consumer.FieldsForSQL, whereFilter);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            return consumer.Rows;
        }


        public override List<CoordData> GetOSCoordNotifiedForPubDoc()
        {
            // Unlike the digital and analog readers, the GE06L filters have no is_public
            // condition, so non-public rows are included as well.
            string whereFilter = " WHERE t.fragment = 'GE06L'  AND c.coord_st = 'COORD COMPLETED' ";
            var consumer = new CoordConsumer();
            string sql = m_sqlQuery.GetOSCoordForPubDoc(consumer.FieldsForSQL, whereFilter);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            return consumer.Rows;
        }


        public override List<CoordData> GetOSCoordRequiredForPubDoc()
        {
            string whereFilter = " WHERE "
                + " t.fragment = 'GE06L'  AND c.coord_st = 'COORD REQUIRED' AND c.decl_affct = 'PRILATRO' ";
            var consumer = new CoordConsumer();
            string sql = m_sqlQuery.GetOSCoordForPubDoc(consumer.FieldsForSQL, whereFilter);
            m_dataRetriever.FillReaderConsumer(consumer, sql);
            return consumer.Rows;
        }


        public override int GetSSToBeExported()
        {
            // Looks for a circ row with pub_status 'ASSIGN CIRC'. The two comparisons keep a
            // getdate() - d_updated difference in the half-open range [0, 1), so a d_updated later
            // than now is left out.
            string query = "select circ_no from " + m_sqlQuery.m_circ
                + " where pub_status = 'ASSIGN CIRC' " 
                + " and ((getdate() - d_updated) <1 and (getdate() - d_updated) >=0 )";

            int circ = -1;
            try
            {
                // circ is reused: after the second query it holds the pub_no of that circ, and
                // that value is what the method returns.
                circ = m_dataRetriever.GetScalar(query);
                query = "select pub_no from " + m_sqlQuery.m_pub + " where circ_no = '" + circ + "'";
                circ = m_dataRetriever.GetScalar(query);
            }
            catch (NoScalarFoundException)
            {
                // A missing circ row or a missing pub row both give -1.
                circ = -1;
            }
            return circ;
        }


        public override void AssignCirc(DebugInfo di, bool isPreview, int circ, int specSecGE06, DateTime pubDate)
        {            
            // Despite its name, this holds ticks (100 ns units). It times the whole call,
            // including a preview.
            long seconds = DateTime.Now.Ticks;

            int currentBRIFICNum = GetBRIFICNumber();
            // circ must be strictly above the current number; for example, with current 5, a circ
            // of 5 is rejected and 6 is accepted.
            if (currentBRIFICNum >= circ) throw new ApplicationException("This BRIFIC Number or a higher number has already been assigned");

            // check spec sec GE06
            if (specSecGE06 > 0)
            {
                // Only reached when specSecGE06 is positive; zero or less skips this check
                // entirely.
                int maxSpecSecGE06 = -1;
                try
                {
                    // This is the maximum over all GE06 pub rows. A missing result counts as -1,
                    // so any positive section number then passes.
                    maxSpecSecGE06 = m_dataRetriever.GetScalar("SELECT max(pub_no) FROM " + m_sqlQuery.m_pub + " WHERE pub_prefix = 'GE06' ");
                }
                catch (NoScalarFoundException) {maxSpecSecGE06 = -1;}
                // For example, with max 12, a specSecGE06 of 12 is rejected and 13 is accepted.
                if (maxSpecSecGE06 >= specSecGE06) throw new ApplicationException("This GE06 Special Section Number or a higher number has already been assigned");
            }

            List<NoticeInPubQueueData> A1list = new List<NoticeInPubQueueData>();
            List<NoticeInPubQueueData> B1list = new List<NoticeInPubQueueData>();
            List<NoticeInPubQueueData> C1list = new List<NoticeInPubQueueData>();

            List<NoticeInPubQueueData> allRows = new List<NoticeInPubQueueData>();

            List<int> terrakeys = new List<int>();
 
            // Every queued row must carry pub_no equal to specSecGE06 and a pub_part of A1, B1 or
            // C1. Any other row throws before the transaction starts, so nothing is written.
            ArrayList dataSource1 = GetDigitalPlanSelectedForPub();
            foreach (NoticeInPubQueueData data1 in dataSource1)
            {
                if (data1.pub_no != specSecGE06) throw new ApplicationException(" pub_no mismatch ");
                if (data1.pub_part == "A1") A1list.Add(data1);
                else if (data1.pub_part == "B1") B1list.Add(data1);
                else if (data1.pub_part == "C1") C1list.Add(data1);
                else throw new ApplicationException(" cannot handle pub_part: " + data1.pub_part);

                // Duplicates are kept here; UpdateIsPublic later reads them through an IN list.
                terrakeys.Add(data1.terrakey);
                allRows.Add(data1);
            }

            // Fill confirmation dialog info
            di.AssignCircInfo.A1 = A1list.Count;
            // These counts are set before the preview check, so a preview reports the same numbers
            // a real run writes to pub_totals.
            di.AssignCircInfo.B1 = B1list.Count;
            di.AssignCircInfo.C1 = C1list.Count;

            // With no queued rows, the circ and current-circ rows are still written, but the pub,
            // totals and is_public steps get empty lists or are skipped.
            bool toUpdate = allRows.Count > 0;

            if (!isPreview)
            {
                // All the changes in data as well as database should be atomic.
                bool success = false;
                try
                {
                    // From this point to the commit, any exception leaves success false, and the
                    // finally block rolls back every insert and update below.
                    m_dataRetriever.StartTransaction();

                    CircData circData = new CircData();
                    circData.circ_no = circ;
                    circData.d_pub = pubDate;
                    circData.d_updated = DateTime.Now;
                    circData.src_update = Environment.UserName;
                    circData.pub_status = ASSIGN_CIRC;
                    ArrayList circs = new ArrayList();
                    circs.Add(circData);
                    // The circ row is stamped with the current time and the OS user name.
                    m_dataRetriever.Insert(m_sqlQuery.m_circ, circs);

                    string query = "DELETE FROM " + m_sqlQuery.m_pub_current_circ;
                    // Emptying the table first leaves it holding just the row inserted next.
                    m_dataRetriever.Execute(query);

                    PubCurrentCircData pubCurrentCircData = new PubCurrentCircData();
                    pubCurrentCircData.circ_no = circ;
                    pubCurrentCircData.d_pub = pubDate;
                    ArrayList pubCurrentCircs = new ArrayList();
                    pubCurrentCircs.Add(pubCurrentCircData);
                    m_dataRetriever.Insert(m_sqlQuery.m_pub_current_circ, pubCurrentCircs);

                    ArrayList pubs = new ArrayList();
                    if (toUpdate)
                    {
                        PubData pubData = new PubData();
                        pubData.circ_no = circ;
                        pubData.pub_no = specSecGE06;
                        pubData.pub_prefix = "GE06";
                        pubs.Add(pubData);
                    }
                    // Insert is called even when pubs is empty, which happens when there are no
                    // queued rows.
                    m_dataRetriever.Insert(m_sqlQuery.m_pub, pubs);

                    ArrayList pubHist = new ArrayList();
                    // Writes one history row per queued notice. All of them share the section
                    // number and GE06 prefix; only pub_part and terrakey vary.
                    foreach (NoticeInPubQueueData row in allRows)
                    {
                        PubHistData pubHistData = new PubHistData();
                        pubHistData.pub_no = specSecGE06;
                        pubHistData.pub_part = row.pub_part;
                        pubHistData.pub_prefix = "GE06";
                        pubHistData.terrakey = row.terrakey;
                        pubHist.Add(pubHistData);
                    }
                    m_dataRetriever.Insert(m_sqlQuery.m_fmtv_pub_hist, pubHist);

                    // One totals row per non-empty part; for example, 3 A1, 0 B1 and 2 C1 rows
                    // give two rows, A1 = 3 and C1 = 2.
                    ArrayList pubTotals = new ArrayList();
                    if (toUpdate)
                    {
                        if (A1list.Count > 0)
                        {
                            PubTotalsData pubTotalsData = new PubTotalsData();
                            pubTotalsData.pub_no = specSecGE06;
                            pubTotalsData.pub_prefix = "GE06";
                            pubTotalsData.pub_part = "A1";
                            pubTotalsData.no_publish = A1list.Count;
                            pubTotals.Add(pubTotalsData);
                        }
                        if (B1list.Count > 0)
                        {
                            PubTotalsData pubTotalsData = new PubTotalsData();
                            pubTotalsData.pub_no = specSecGE06;
                            pubTotalsData.pub_prefix = "GE06";
                            pubTotalsData.pub_part = "B1";
                            pubTotalsData.no_publish = B1list.Count;
                            pubTotals.Add(pubTotalsData);
                        }
                        if (C1list.Count > 0)
                        {
                            PubTotalsData pubTotalsData = new PubTotalsData();
                            pubTotalsData.pub_no = specSecGE06;
                            pubTotalsData.pub_prefix = "GE06";
                            pubTotalsData.pub_part = "C1";
                            pubTotalsData.no_publish = C1list.Count;
                            pubTotals.Add(pubTotalsData);
                        }
                    }
                    m_dataRetriever.Insert(m_sqlQuery.m_pub_totals, pubTotals);

                    if (toUpdate)
                    {
                        // Turns is_public from FALSE to TRUE. Keys whose is_public holds any other
                        // value are not written.
                        UpdateIsPublic(terrakeys, true);
                    }

                    m_dataRetriever.CommitTransaction();
                    success = true;
                }
                finally
                {
                    // On failure the transaction is rolled back here and the exception still
                    // propagates to the caller.
                    if (!success) m_dataRetriever.RollBackTransaction();
                }

            } // if ( !isPreview ) 

            seconds = DateTime.Now.Ticks - seconds;
            // Dividing ticks by 10,000,000 gives whole seconds, dropping the fraction.
            long secs = seconds / (10 * 1000 * 1000);
            // Formats the time as m:ss with a zero-padded seconds part; for example, 125 s gives
            // "2:05" and 4500 s gives "75:00".
            String elapsedTime = "" + (secs / 60) + ":" + ((secs % 60 >= 10) ? "" : "0") + (secs % 60);
            di.AssignCircInfo.ElapsedTime = elapsedTime;

            return;
        }


        /*
         * Atomic update of a particular field in FMTV_Terra_GX for a list of terrakeys
         */
        private void UpdateIsPublic(List<int> tks, bool isPublic)
        {
            string isPublicTrue = isPublic ? TRUE : FALSE;
            string isPublicFalse = isPublic ? FALSE : TRUE;

            // The field is changed only where it holds the opposite constant. With isPublic true,
            // FALSE becomes TRUE, and rows already TRUE are neither changed nor restamped.
            UpdateStringField<BakFmtvTerraGxConsumer, BakFmtvTerraGxData>(tks, "is_public", isPublicFalse, isPublicTrue);
        }


        /*
         * Atomic update of "stage" in FMTV_Terra_GX for a list of terrakeys (if corresponding "stage" = oldStage)
         */
        private void UpdateStage(List<int> tks, string oldStage, string newStage)
        {
            // Only rows whose stage equals oldStage are changed; the match is an exact,
            // case-sensitive string comparison.
            UpdateStringField<BakFmtvTerraGxConsumer, BakFmtvTerraGxData>(tks, "stage", oldStage, newStage);
        }


        /*
        * Atomic update of "stage" in FMTV_Terra_GX for a terrakey
        */
        private void UpdateStage(int tk, string newStage)
        {
            var newArray = new List<int>(1);
            newArray.Add(tk);
            // A null oldStr sets the stage on the row whatever stage it currently holds.
            UpdateStringField<BakFmtvTerraGxConsumer, BakFmtvTerraGxData>(newArray, "stage", null, newStage);
        }


        /*
         * Atomic update of "stage" in FMTV_Terra_GX for a list of terrakeys
         */
        public override void UpdateStageForWaitingReviewQ(List<int> tks, string newStage)
        {
            // Sets the stage for every key in the list, whatever stage each currently holds.
            UpdateStage(tks, newStage);
        }


        /*
         * Atomic update of "stage" in FMTV_Terra_GX for a list of terrakeys
         */
        private void UpdateStage(List<int> tks, string newStage)
        {
            // A null oldStr makes the update unconditional for every row read.
            UpdateStringField<BakFmtvTerraGxConsumer, BakFmtvTerraGxData>(tks, "stage", null, newStage);
        }


        /*
         * Atomic update of "prov" in FMTV_Terra_GX for a list of terrakeys
         */
        public void UpdateProvisionForTesting(List<int> tks)
        {
            // Writes prov = "TESTING" on every listed row and stamps d_updated.
            UpdateStringField<BakFmtvTerraGxConsumer, BakFmtvTerraGxData>(tks, "prov", null, "TESTING");
        }


        /*
         * "Touch" fmtv_terra_gx because some other table (but not fmtv_terra_gx) for these terrkeys have been updated
         */
        private void TouchFmtvTerra(List<int> tks)
        {
            // A null field skips the value change, so each row is written back with only d_updated
            // refreshed.
            UpdateStringField<BakFmtvTerraGxConsumer, BakFmtvTerraGxData>(tks, null, null, null);
        }


        private void UpdateStringField<TConsumer, TData>(int tk, string field, string newStr)
            where TConsumer : IReaderConsumer<TData>, new()
        {
            // Wraps the single key in a list and passes a null old value, so the field is always
            // overwritten.
            var newArray = new List<int>(1);
            newArray.Add(tk);
            UpdateStringField<TConsumer, TData>(newArray, field, null, newStr);
        }

        private void UpdateStringField<TConsumer, TData>(int tk, string field, string oldStr, string newStr)
            where TConsumer : IReaderConsumer<TData>, new()
        {            
            // Wraps the single key in a list and keeps the conditional old value.
            List<int> tks = new List<int>(1);
            tks.Add(tk);
            UpdateStringField<TConsumer, TData>(tks, field, oldStr, newStr);
        }


        private void UpdateStringField<TConsumer, TData>(List<int> tks, string field, string newStr)
            where TConsumer : IReaderConsumer<TData>, new()
        {
            // List form with no condition: every row read gets newStr.
            UpdateStringField<TConsumer, TData>(tks, field, null, newStr);
        }


        /// <summary>
        /// Atomic update of one string field in FMTV_Terra_GX for a list of terrakeys: the rows are
        /// read with the consumer, the field is set to newStr where it holds oldStr (whatever it
        /// holds when oldStr is null), d_updated is stamped and the changed rows are written back.
        /// A null field only stamps d_updated (a "touch").
        /// </summary>
        private void UpdateStringField<TConsumer, TData>(List<int> tks, string field, string oldStr, string newStr)
            where TConsumer : IReaderConsumer<TData>, new()
        {
            // Passes the strings through as objects; the old-value comparison therefore uses
            // string.Equals, which is exact and case-sensitive.
            UpdateTerraField<TConsumer, TData>(tks, field, oldStr, newStr);
        }


        /// <summary>
        /// Atomic update of one date field in FMTV_Terra_GX for a list of terrakeys; d_updated is
        /// stamped too. A default(DateTime) is written as NULL.
        /// </summary>
        private void UpdateDateField<TConsumer, TData>(List<int> tks, string field, DateTime newDate)
            where TConsumer : IReaderConsumer<TData>, new()
        {
            // With oldValue null, every row read receives newDate, whatever date it held before.
            UpdateTerraField<TConsumer, TData>(tks, field, null, newDate);
        }


        /// <summary>
        /// Reads the rows of tks (in IN lists of at most BATCH_SIZE_FOR_SELECT_IN keys, passed as
        /// parameters), sets field to newValue on the rows whose field equals oldValue (all rows
        /// when oldValue is null), stamps d_updated and updates those rows by their primary key.
        /// </summary>
        private void UpdateTerraField<TConsumer, TData>(List<int> tks, string field, object oldValue, object newValue)
            where TConsumer : IReaderConsumer<TData>, new()
        {
            // A null or empty list returns before any command or connection is used.
            if (tks == null || tks.Count == 0)
            {
                return;
            }
            // The table is always m_rrc_fmtv_terra, whatever TData is. field must be the exact,
            // case-sensitive name of a public property of TData.
            string table = m_sqlQuery.m_rrc_fmtv_terra;
            System.Reflection.PropertyInfo piField = (field == null) ? null : typeof(TData).GetProperty(field);
            // When TData has no d_updated property, rows are written back without a timestamp.
            System.Reflection.PropertyInfo piUpdated = typeof(TData).GetProperty("d_updated");
            // Splits the keys into batches; for example, a batch size of 500 runs 1200 keys as
            // 500, 500 and 200.
            for (int start = 0; start < tks.Count; start += BATCH_SIZE_FOR_SELECT_IN)
            {
                // Math.Min keeps the last range inside the list.
                List<int> batch = tks.GetRange(start, Math.Min(BATCH_SIZE_FOR_SELECT_IN, tks.Count - start));
                TConsumer consumer = new TConsumer();
                System.Data.Common.DbCommand cmd = m_dataRetriever.NewCommand("");
                List<string> marks = new List<string>();
                foreach (int tk in batch)
                {
                    System.Data.Common.DbParameter p = cmd.CreateParameter();
                    // marks.Count is read before marks.Add, so the parameter name and its
                    // placeholder share the same index: tk0, tk1 and so on.
                    p.ParameterName = m_dataRetriever.GetParameterName("tk" + marks.Count);
                    p.Value = tk;
                    cmd.Parameters.Add(p);
                    marks.Add(m_dataRetriever.GetParameterPlaceholder("tk" + marks.Count));
                }
                // A key repeated within a batch appears twice in the IN list but matches its row
                // only once. A key split across batches is read and written once per batch.
                cmd.CommandText = "SELECT " + consumer.FieldsForSQL + " FROM " + table + " t WHERE t.terrakey IN (" + String.Join(",", marks.ToArray()) + ")";
                // The connection is opened only if it was closed, and closed afterwards only in
                // that case, so a caller's open connection is left open.
                bool open = cmd.Connection.State == System.Data.ConnectionState.Open;
                if (!open) cmd.Connection.Open();
                try
                {
                    using (System.Data.Common.DbDataReader rdr = cmd.ExecuteReader())
                        while (rdr.Read()) consumer.AddRow(rdr, 0);
                }
                finally
                {
                    if (!open) cmd.Connection.Close();
                }
                List<TData> changed = new List<TData>();
                foreach (TData row in consumer.Rows)
                {
                    if (field != null)
                    {
                        // A row whose current value differs from oldValue, including a null
                        // current value, is skipped entirely: it is neither changed nor stamped
                        // nor written.
                        if (oldValue != null && !oldValue.Equals(piField.GetValue(row, null)))
                        {
                            continue;
                        }
                        piField.SetValue(row, newValue, null);
                    }
                    if (piUpdated != null)
                    {
                        // Each row gets the local time at the moment it is processed, so rows in
                        // one call can differ slightly.
                        piUpdated.SetValue(row, DateTime.Now, null);
                    }
                    changed.Add(row);
                }
                // Update runs once per batch, even when no row in that batch qualified.
                m_dataRetriever.Update(table, changed);
            }
        }


        /// <summary>
        /// Reverses the latest assignment. It deletes the current circ row, points the current circ
        /// back to the previous number, and removes the pub, history and totals rows of the current
        /// GE06 section. It then clears is_public for queued keys that the previous-publication
        /// query does not return. This method has no preview mode.
        /// </summary>
        public override void UnAssignCirc()
        {
            int currentBRIFICNum = GetBRIFICNumber();
            // For example, a current number of 101 restores 100, using the published date that
            // BRIFICUtil gives for 100.
            int prevBRIFICNum = currentBRIFICNum - 1;
            BRIFICInfo info = BRIFICUtil.GetInfo(prevBRIFICNum);
            DateTime prev_pub_date = info.published;

            int currentSpecSecGE06 = -1;
            try
            {
                // A missing section gives -1; line checks below then decide whether that is
                // allowed.
                currentSpecSecGE06 = m_dataRetriever.GetScalar("SELECT pub_no FROM " + m_sqlQuery.m_pub + " WHERE circ_no = " + currentBRIFICNum + " AND pub_prefix = 'GE06' ");
            }
            catch (NoScalarFoundException) { currentSpecSecGE06 = -1; }

            List<NoticeInPubQueueData> A1list = new List<NoticeInPubQueueData>();
            List<NoticeInPubQueueData> B1list = new List<NoticeInPubQueueData>();
            List<NoticeInPubQueueData> C1list = new List<NoticeInPubQueueData>();

            List<NoticeInPubQueueData> allRows = new List<NoticeInPubQueueData>();

            List<int> terrakeys = new List<int>();

            ArrayList dataSource1 = GetDigitalPlanSelectedForPub();
            foreach (NoticeInPubQueueData data1 in dataSource1)
            {
                // Every queued row must belong to the section found above; otherwise the method
                // throws before any write.
                if (data1.pub_no != currentSpecSecGE06) throw new ApplicationException(" pub_no mismatch ");
                if (data1.pub_part == "A1") A1list.Add(data1);
                else if (data1.pub_part == "B1") B1list.Add(data1);
                else if (data1.pub_part == "C1") C1list.Add(data1);
                else throw new ApplicationException(" cannot handle pub_part: " + data1.pub_part);

                terrakeys.Add(data1.terrakey);
                allRows.Add(data1);
            }

            bool toUpdate = allRows.Count > 0;
            // Rows whose pub_no is -1 pass the mismatch check when no section was found; this line
            // stops them.
            if (toUpdate && currentSpecSecGE06 < 0) throw new ApplicationException(" spec sec GE06 has not been assigned??? ");

            bool success = false;
            try
            {
                m_dataRetriever.StartTransaction();

                // Only the circ row of the current number is removed; older circ rows remain.
                string query = "DELETE FROM " + m_sqlQuery.m_circ + " WHERE circ_no = " + currentBRIFICNum;
                m_dataRetriever.Execute(query);

                query = "DELETE FROM " + m_sqlQuery.m_pub_current_circ;
                m_dataRetriever.Execute(query);

                PubCurrentCircData pubCurrentCircData = new PubCurrentCircData();
                pubCurrentCircData.circ_no = prevBRIFICNum;
                pubCurrentCircData.d_pub = prev_pub_date;
                ArrayList pubCurrentCircs = new ArrayList();
                pubCurrentCircs.Add(pubCurrentCircData);
                m_dataRetriever.Insert(m_sqlQuery.m_pub_current_circ, pubCurrentCircs);

                ArrayList pubs = new ArrayList();
                if (toUpdate)
                {
                    PubData pubData = new PubData();
                    pubData.circ_no = currentBRIFICNum;
                    pubData.pub_no = currentSpecSecGE06;
                    pubData.pub_prefix = "GE06";
                    pubs.Add(pubData);
                }
                // pubs is empty when no rows were queued, and Delete is still called with it.
                m_dataRetriever.Delete(m_sqlQuery.m_pub, pubs);

                // This deletes by pub_no and the GE06 prefix, with no circular filter. When
                // currentSpecSecGE06 is -1, the filter is pub_no = -1.
                query = "DELETE FROM " + m_sqlQuery.m_fmtv_pub_hist + " WHERE pub_no = " + currentSpecSecGE06 + " AND pub_prefix = 'GE06' ";
                m_dataRetriever.Execute(query);

                query = "DELETE FROM " + m_sqlQuery.m_pub_totals + " WHERE pub_no = " + currentSpecSecGE06 + " AND pub_prefix = 'GE06' ";
                m_dataRetriever.Execute(query);

                if (toUpdate)
                {
                    // Keys returned by this query stay public. Only queued keys absent from it
                    // become non-public; for example, queued {5, 7, 9} with a result of {7} clears
                    // 5 and 9.
                    string getPreviouslyPublishedTerrakeys = m_sqlQuery.GetPreviouslyPublishedTerrakeys("GE06", currentSpecSecGE06);
                    List<int> newTKs = m_dataRetriever.FillListOfInt(getPreviouslyPublishedTerrakeys);
                    // The sorted set also drops duplicate keys, so tmp holds each key once in
                    // ascending order.
                    Iesi.Collections.SortedSet diff = new Iesi.Collections.SortedSet(terrakeys);
                    diff.RemoveAll(newTKs);

                    List<int> tmp = new List<int>();
                    foreach (int tk in diff)
                    {
                        tmp.Add(tk);
                    }
                    // Flips only TRUE values to FALSE; keys holding anything else are not written.
                    UpdateIsPublic(tmp, false);
                }

                m_dataRetriever.CommitTransaction();
                success = true;
            }
            finally
            {
                if (!success) m_dataRetriever.RollBackTransaction();
            }

        } // UnAssignCirc()


        public override int GetNextSpecSecNumberGE06()
        {
            // Get largest pubNo in pub_queue where M/C/L is specSec and GE06
            string query86 = m_sqlQuery.GetMaxSpecSecFromPubQueue("GE06");
            // The queue maximum is returned as it stands, not plus one; for example, a queue
            // maximum of 14 returns 14.
            int num = 0;
            try
            {
                num = m_dataRetriever.GetScalar(query86);
            }
            catch (NoScalarFoundException) { num = -1; }

            // Any negative queue value, including the -1 for no result, falls back to pub_totals.
            // A value of 0 skips pub_totals and is raised to 1 below.
            if (num < 0)
            {
                // Get largest pubNo in pub_totals where M/C/L is specSec and GE06
                query86 = m_sqlQuery.GetMaxSpecSecFromPubTotals("GE06");
                try
                {
                    // Adds one to the totals maximum; for example, 13 gives 14. When no totals row
                    // exists, num keeps its negative value.
                    num = m_dataRetriever.GetScalar(query86) + 1;
                }
                catch (NoScalarFoundException) {}
            }

            // Floors the result at 1, so empty queue and totals tables return 1.
            if (num < 1) num = 1;
            return num;
        }


        public override int GetMaxSpecSecFromPubQueue(string prefix)
        {
            try
            {
                string query = m_sqlQuery.GetMaxSpecSecFromPubQueue(prefix);
                // Unlike GetNextSpecSecNumberGE06, the maximum is returned without a fallback, and
                // a missing result gives -1.
                return m_dataRetriever.GetScalar(query);
            }
            catch (NoScalarFoundException)
            {
                return -1;
            }
        }


        /// <summary>
        /// Get spec sec number
        /// </summary>
        public override int GetSpecSecNumber(int circ, string pub_prefix)
        {
            string query = m_sqlQuery.GetSpecSecNumber(circ, pub_prefix);            
            try
            {
                // A missing section for this circ and prefix gives -1.
                return m_dataRetriever.GetScalar(query);
            }
            catch (NoScalarFoundException)
            {
                return -1;
            }
        }


        public override int GetSpecSecGE06LNumber(int circ)
        {
            string query = m_sqlQuery.CurrentSpecSecGE06LNumber(circ);
            try
            {
                // Same -1 convention as GetSpecSecNumber, but using a GE06L-specific query.
                return m_dataRetriever.GetScalar(query);
            }
            catch (NoScalarFoundException)
            {
                return -1;
            }
        }


        public override List<SpecSecGE06DData> GetSpecSecGE06DData(int specSec)
        {            
            string murl = m_sqlQuery.GetSpecSecGE06DData(specSec);
            // Passes three column-and-label pairs, part_a1/A1, part_b1/B1 and part_c1/C1, together
            // with the query to CompileSpecSecData.
            return CompileSpecSecData<SpecSecGE06DData>(murl, "part_a1", "A1", "part_b1", "B1", "part_c1", "C1");
        }


        public override List<SpecSecGE06AData> GetSpecSecGE06AData(int specSec)
        {
            string murl = m_sqlQuery.GetSpecSecGE06AData(specSec);
            // Same as the D variant, but with the 2-suffixed columns and labels A2, B2 and C2.
            return CompileSpecSecData<SpecSecGE06AData>(murl, "part_a2", "A2", "part_b2", "B2", "part_c2", "C2");
        }
    }
}
