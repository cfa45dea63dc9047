/*
 * Stores and removes GE06 exam results in the database reached through m_dataRetriever, and reads
 * allotment contour points back out. InsertCommonExamResultsAndUpdateStage writes status rows,
 * gives the notice group one new group key, stamps that key on the reference point,
 * administrations and contours, and allocates fresh key ranges for geometric and FS contours
 * before inserting their points. DeleteCoordExamResults and DeleteConformityExamResults each open
 * a transaction, resolve terrakeys to group keys through GetGroupKeys, and call
 * DeleteCommonExamResults, which removes child rows before the rows their subqueries depend on.
 * They commit at the end and roll back if anything throws first. The GetContourData overloads
 * split flat point rows into one list per contourkey.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.data
{
    public abstract partial class LocalDataProvider:AbstractDataProvider
    {
        /// <summary>
        /// Returns the group key given to the new notice group, or -1 when there is no reference
        /// point; in that case only the stage update and the status rows are written. Art4 and
        /// coordination data take keys from MAGIC_GROUPKEY_ART4 upward. Plain conformity data
        /// counts up from the highest key below that boundary, or from 1, and also honours the
        /// stored next_* keys when HasNextGroupkey is set. The same allocation is repeated for the
        /// notice group key, the geom contour keys and the FS contour keys, each against its own
        /// table.
        /// </summary>
        protected int InsertCommonExamResultsAndUpdateStage(GE06ExamStageAndResultsData data, string stage, string tableForConcernedOS)
        {
            //insert into fmtv_status
            List<int> terrakeys = new List<int>(data.CommonResults.NoticesInGroup.Count);
            foreach (NoticeGroupData noticeGrpData in data.CommonResults.NoticesInGroup)
            {
                terrakeys.Add(noticeGrpData.terrakey);
            }
            // The stage update and the status insert run before any validation, so they have
            // already happened when the method returns -1 or throws further down.
            UpdateStage(terrakeys, stage);
            m_dataRetriever.Insert(m_sqlQuery.m_fmtv_status, GenericUtils.GetArrayList<FmtvStatusData>(data.stati));

            /////////get ge06_ref_pt groupkey /////////////////////////////////////////////////////////
            if (data.CommonResults.RefPtData == null)
            {
                // Returns before any key allocation, so no notice group, contour or next_* row is
                // written.
                return -1;
            }

            int newGroupkey = 0;
            {
                ///////////// get next_groupkey
                int nextGroupkeyFromTable = 0;
                // Stays 0 when HasNextGroupkey is false, so the Math.Max calls below fall back to
                // the key derived from the table itself.
                if (HasNextGroupkey)
                {
                    nextGroupkeyFromTable = m_dataRetriever.GetScalarNoException("SELECT max(next_groupkey) FROM " + m_sqlQuery.m_next_groupkey);
                }
                string terrakeySQLArr = DBUtil.GetCommaDelimitedStr(terrakeys);
                {
                    // Refuses a second notice group row for any terrakey that already has one;
                    // GetGroupKeys on the delete path depends on each terrakey mapping to one
                    // group.
                    int countBefore = m_dataRetriever.GetScalar("SELECT count(*) FROM " + m_sqlQuery.m_ge06_notice_group
                                                                            + " WHERE terrakey IN (" + terrakeySQLArr + ")");
                    if (countBefore > 0)
                    {
                        throw new ApplicationException("Database not updated. There is already one of this terrakey in the ge06_notice_group: " + terrakeySQLArr);
                    }
                }
                {
                    // Used only to learn whether the table has any rows, so that max(groupkey) has
                    // something to return.
                    int countBefore = m_dataRetriever.GetScalar("SELECT count(*) FROM " + m_sqlQuery.m_ge06_notice_group);
                    if (data is ConformityExamArt4StageAndResultsData || data is CoordExamStageAndResultsData)
                    {
                        ///////////// in the art 4. case does not expect to have the same groupkey for more than one noticeGroup
                        if (countBefore > 0)
                        {
                            int maxGroupkeyInArt4Range = m_dataRetriever.GetScalar("SELECT max(groupkey) FROM " + m_sqlQuery.m_ge06_notice_group);
                            // Example: if the highest existing key lies below MAGIC_GROUPKEY_ART4,
                            // the new key is MAGIC_GROUPKEY_ART4 itself; if it is
                            // MAGIC_GROUPKEY_ART4 + 3, the new key is MAGIC_GROUPKEY_ART4 + 4.
                            if (maxGroupkeyInArt4Range < MAGIC_GROUPKEY_ART4)
                            {
                                newGroupkey = MAGIC_GROUPKEY_ART4;
                            }
                            else
                            {
                                newGroupkey = maxGroupkeyInArt4Range + 1;
                            }
                        }
                        else
                        {
                            newGroupkey = MAGIC_GROUPKEY_ART4;
                        }
                    }
                    else if (data is ConformityExamStageAndResultsData)
                    {
                        if (countBefore > 0)
                        {
                            try
                            {
                                // Only keys below the Art4 boundary count here, so Art4 and
                                // coordination groups never push conformity keys upward. Example:
                                // a highest key of 12 below the boundary with a stored
                                // next_groupkey of 20 gives 20; with a stored 5 it gives 13.
                                int maxGroupkeyBelowArt4Range = m_dataRetriever.GetScalar("SELECT max(groupkey) FROM " + m_sqlQuery.m_ge06_notice_group + " WHERE groupkey < " + MAGIC_GROUPKEY_ART4);
                                newGroupkey = Math.Max(maxGroupkeyBelowArt4Range + 1, nextGroupkeyFromTable);
                            }
                            catch (NoScalarFoundException)
                            {//hmmm no valid maxgroupkey found 
                                // Reached when no row lies below the Art4 boundary, so the
                                // numbering starts at 1 or at the stored next key, whichever is
                                // larger.
                                newGroupkey = Math.Max(1, nextGroupkeyFromTable);
                            }
                        }
                        else
                        {
                            newGroupkey = Math.Max(1, nextGroupkeyFromTable);
                        }
                        // Replaces the single next_groupkey row with newGroupkey + 1, so the next
                        // conformity insert starts after this one. Only this branch moves the
                        // stored counter; the Art4 branch leaves it as it is.
                        if (HasNextGroupkey)
                        {
                            m_dataRetriever.Execute("DELETE FROM " + m_sqlQuery.m_next_groupkey);
                            Ge06NextGroupkeyData Ge06NextGroupkeyDatum = new Ge06NextGroupkeyData();
                            Ge06NextGroupkeyDatum.next_groupkey = newGroupkey + 1;
                            Ge06NextGroupkeyDatum.d_updated = DateTime.Now;
                            m_dataRetriever.Insert(m_sqlQuery.m_next_groupkey, new Ge06NextGroupkeyData[] { Ge06NextGroupkeyDatum });
                        }
                    }
                    else
                    {
                        // Any other result type is rejected. By this point the stage and status
                        // rows are already written.
                        throw new NotImplementedException();
                    }
                }
                //////// set groupkey
                foreach (NoticeGroupData noticeGrpData in data.CommonResults.NoticesInGroup)
                {
                    // Every notice in the group shares the one key, which is what the groupkey IN
                    // (...) deletes rely on later.
                    noticeGrpData.groupkey = newGroupkey;
                }
                m_dataRetriever.Insert(m_sqlQuery.m_ge06_notice_group, GenericUtils.GetArrayList<NoticeGroupData>(data.CommonResults.NoticesInGroup));

                //////// groupkey
                {
                    data.CommonResults.RefPtData.groupkey = newGroupkey;
                    // Insert takes a list, so the single reference point is wrapped in a
                    // one-element ArrayList.
                    ArrayList list = new ArrayList(1);
                    list.Add(data.CommonResults.RefPtData);
                    m_dataRetriever.Insert(m_sqlQuery.m_ge06_ref_pt, list);
                }
                //////// admins
                foreach (AdmIn1000Data adm in data.CommonResults.AdmsIn1000)
                {
                    adm.groupkey = newGroupkey;
                }
                m_dataRetriever.Insert(m_sqlQuery.m_ge06_adm_in_1000, GenericUtils.GetArrayList<AdmIn1000Data>(data.CommonResults.AdmsIn1000));

                //////////// save contourkeys
                int nextContourkeyFromTable = 0;
                if (HasNextGroupkey)
                {
                    // Contour keys follow their own stored counter, which is still gated by
                    // HasNextGroupkey.
                    nextContourkeyFromTable = m_dataRetriever.GetScalarNoException("SELECT max(next_geom_contourkey) FROM " + m_sqlQuery.m_next_geom_contourkey);
                }
                int firstContourkey = 0;
                {
                    int countBefore = m_dataRetriever.GetScalar("SELECT count(*) FROM " + m_sqlQuery.m_ge06_geom_contour);
                    // The same boundary scheme as for group keys, this time applied to
                    // geom_contourkey, with MAGIC_GROUPKEY_ART4 again as the dividing value.
                    if (data is ConformityExamArt4StageAndResultsData || data is CoordExamStageAndResultsData)
                    {
                        ///////////// in the art 4. case does not expect to have the same groupkey for more than one noticeGroup
                        if (countBefore > 0)
                        {
                            int maxContourkeyInArt4Range = m_dataRetriever.GetScalar("SELECT max(geom_contourkey) FROM " + m_sqlQuery.m_ge06_geom_contour);
                            if (maxContourkeyInArt4Range < MAGIC_GROUPKEY_ART4)
                            {
                                firstContourkey = MAGIC_GROUPKEY_ART4;
                            }
                            else
                            {
                                firstContourkey = maxContourkeyInArt4Range + 1;
                            }
                        }
                        else
                        {
                            firstContourkey = MAGIC_GROUPKEY_ART4;
                        }
                    }
                    else if (data is ConformityExamStageAndResultsData)
                    {
                        if (countBefore > 0)
                        {
                            try
                            {
                                int maxContourkeyBelowArt4Range = m_dataRetriever.GetScalar("SELECT max(geom_contourkey) FROM " + m_sqlQuery.m_ge06_geom_contour + " WHERE geom_contourkey < " + MAGIC_GROUPKEY_ART4);
                                // Example: a highest below-boundary contour key of 40 with a
                                // stored next key of 35 gives a first key of 41.
                                firstContourkey = Math.Max(maxContourkeyBelowArt4Range + 1, nextContourkeyFromTable);
                            }
                            catch // This is not perfect, but postgres does not provide a way for max on empty table
                            {
                                // Reached when the below-boundary max query yields no value, as
                                // the existing comment notes for an empty result.
                                firstContourkey = Math.Max(1, nextContourkeyFromTable);
                            }
                        }
                        else
                        {
                            firstContourkey = Math.Max(1, nextContourkeyFromTable);
                        }
                        if (HasNextGroupkey)
                        {
                            m_dataRetriever.Execute("DELETE FROM " + m_sqlQuery.m_next_geom_contourkey);
                            Ge06NextGeomContourkeyData nextDatum = new Ge06NextGeomContourkeyData();
                            // Reserves one key for each contour. Example: a first key of 100 with
                            // 3 contours uses keys 100, 101 and 102 and stores 103.
                            nextDatum.next_geom_contourkey = firstContourkey + data.CommonResults.GeomContours.Count;
                            nextDatum.d_updated = DateTime.Now;
                            m_dataRetriever.Insert(m_sqlQuery.m_next_geom_contourkey, new Ge06NextGeomContourkeyData[] { nextDatum });
                        }
                    }
                    else
                    {
                        throw new NotImplementedException();
                    }
                }
                {
                    // Contours get consecutive keys starting at firstContourkey, in list order,
                    // and each point copies its contour's key so the point rows reference their
                    // contour row.
                    int actualContourkey = firstContourkey;
                    foreach (GeomContourPtFullData geomContData in data.CommonResults.GeomContours)
                    {
                        geomContData.geoC.geom_contourkey = actualContourkey;
                        foreach (GeomContourPtData ptData in geomContData.ContourPts)
                        {
                            ptData.geom_contourkey = actualContourkey;
                        }
                        actualContourkey++;
                    }

                    ArrayList contourList = new ArrayList(data.CommonResults.GeomContours.Count);
                    foreach (GeomContourPtFullData geomContData in data.CommonResults.GeomContours)
                    {
                        // The group key goes on the contour row only; the point rows are linked to
                        // it through geom_contourkey.
                        geomContData.geoC.groupkey = newGroupkey;
                        contourList.Add(geomContData.geoC);
                    }
                    m_dataRetriever.Insert(m_sqlQuery.m_ge06_geom_contour, contourList);

                    // 360 points per contour is only a capacity guess; the ArrayList grows if a
                    // contour has more.
                    ArrayList ptList = new ArrayList(data.CommonResults.GeomContours.Count * 360);
                    foreach (GeomContourPtFullData geomContData in data.CommonResults.GeomContours)
                    {
                        ptList.AddRange(geomContData.ContourPts);
                    }
                    // Points are inserted after their contour rows.
                    m_dataRetriever.Insert(m_sqlQuery.m_ge06_geom_contour_pt, ptList);
                }
                {
                    int nextFsContourkeyFromTable = 0;
                    if (HasNextGroupkey)
                    {
                        nextFsContourkeyFromTable = m_dataRetriever.GetScalarNoException("SELECT max(next_fs_contourkey) FROM " + m_sqlQuery.m_next_fs_contourkey);
                    }

                    int firstFsContourkey = 0;
                    {
                        int countBefore = m_dataRetriever.GetScalar("SELECT count(*) FROM " + m_sqlQuery.m_ge06_fs_contour);
                        // FS contour keys use the same boundary scheme against the fs_contour
                        // table and their own stored counter.
                        if (data is ConformityExamArt4StageAndResultsData || data is CoordExamStageAndResultsData)
                        {
                            ///////////// in the art 4. case does not expect to have the same groupkey for more than one noticeGroup
                            if (countBefore > 0)
                            {
                                int maxContourkeyInArt4Range = m_dataRetriever.GetScalar("SELECT max(fs_contourkey) FROM " + m_sqlQuery.m_ge06_fs_contour);
                                if (maxContourkeyInArt4Range < MAGIC_GROUPKEY_ART4)
                                {
                                    firstFsContourkey = MAGIC_GROUPKEY_ART4;
                                }
                                else
                                {
                                    firstFsContourkey = maxContourkeyInArt4Range + 1;
                                }
                            }
                            else
                            {
                                firstFsContourkey = MAGIC_GROUPKEY_ART4;
                            }
                        }
                        else if (data is ConformityExamStageAndResultsData)
                        {
                            if (countBefore > 0)
                            {
                                try
                                {
                                    int maxContourkeyBelowArt4Range = m_dataRetriever.GetScalar("SELECT max(fs_contourkey) FROM " + m_sqlQuery.m_ge06_fs_contour + " WHERE fs_contourkey < " + MAGIC_GROUPKEY_ART4);
                                    // Example: with a highest below-boundary key of 8 and a stored
                                    // next key of 0, the first FS contour key is 9.
                                    firstFsContourkey = Math.Max(maxContourkeyBelowArt4Range + 1, nextFsContourkeyFromTable);
                                }
                                catch // This is not perfect, but postgres does not provide a way for max on empty table
                                {
                                    firstFsContourkey = Math.Max(1, nextFsContourkeyFromTable);
                                }
                            }
                            else
                            {
                                firstFsContourkey = Math.Max(1, nextFsContourkeyFromTable);
                            }
                            if (HasNextGroupkey)
                            {
                                m_dataRetriever.Execute("DELETE FROM " + m_sqlQuery.m_next_fs_contourkey);
                                Ge06NextFsContourkeyData nextDatum = new Ge06NextFsContourkeyData();
                                // Reserves one key for each FS contour, in the same way as for
                                // geom contours.
                                nextDatum.next_fs_contourkey = firstFsContourkey + data.CommonResults.FSContours.Count;
                                nextDatum.d_updated = DateTime.Now;
                                m_dataRetriever.Insert(m_sqlQuery.m_next_fs_contourkey, new Ge06NextFsContourkeyData[] { nextDatum });
                            }
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                    {
                        int actualContourkey = firstFsContourkey;
                        foreach (FSContourPtFullData fsContData in data.CommonResults.FSContours)
                        {
                            // The FS contour key is stamped on the contour, on each of its points,
                            // and on its concerned OS rows, if there are any.
                            fsContData.fsC.fs_contourkey = actualContourkey;
                            foreach (FSContourPtData ptData in fsContData.ContourPts)
                            {
                                ptData.fs_contourkey = actualContourkey;
                            }
                            // ConcernedOS may be null; such contours simply add no OS rows.
                            if (fsContData.ConcernedOS != null)
                            {
                                foreach (ConcernedOSData osData in fsContData.ConcernedOS)
                                {
                                    osData.fs_contourkey = actualContourkey;
                                }
                            }
                            actualContourkey++;
                        }
                        ArrayList contourList = new ArrayList(data.CommonResults.FSContours.Count);
                        foreach (FSContourPtFullData fsContData in data.CommonResults.FSContours)
                        {
                            fsContData.fsC.groupkey = newGroupkey;
                            contourList.Add(fsContData.fsC);
                        }
                        // FS contour rows are written before their points and OS rows.
                        m_dataRetriever.Insert(m_sqlQuery.m_ge06_fs_contour, contourList);
                    }
                    {
                        ArrayList ptList = new ArrayList(data.CommonResults.FSContours.Count * 360);
                        foreach (FSContourPtFullData fsContData in data.CommonResults.FSContours)
                        {
                            ptList.AddRange(fsContData.ContourPts);
                        }
                        // FS points go to the table named ge06_fs_contour_pt.
                        m_dataRetriever.Insert(m_sqlQuery.ge06_fs_contour_pt, ptList);
                    }
                    {
                        ArrayList osList = new ArrayList();
                        foreach (FSContourPtFullData fsContData in data.CommonResults.FSContours)
                        {
                            if (fsContData.ConcernedOS != null)
                            {
                                osList.AddRange(fsContData.ConcernedOS);
                            }
                        }
                        // The caller chooses the table for the concerned OS rows, so different
                        // exam types can store them separately.
                        m_dataRetriever.Insert(tableForConcernedOS, osList);
                        return newGroupkey;
                    }
                }

            }
        }
        /// <summary>
        /// Does nothing for a null or empty list. Duplicate terrakeys are dropped before the SQL
        /// list is built.
        /// </summary>
        public override void DeleteCoordExamResults(List<FmtvStatusData> stata)
        {
            if (stata == null || stata.Count == 0)
            {
                return;
            }
            List<int> terrakeys = new List<int>();
            foreach (FmtvStatusData statusDatum in stata)
            {
                if (!terrakeys.Contains(statusDatum.terrakey))
                {
                    terrakeys.Add(statusDatum.terrakey);
                }
            }
            string terrakeySQLArr = DBUtil.GetCommaDelimitedStr(terrakeys);
            // OK is set only after the commit, so the finally block rolls back on any exception
            // and the exception still reaches the caller.
            bool OK = false;
            try
            {
                m_dataRetriever.StartTransaction();
                // Runs inside the transaction; the NotImplementedException from GetGroupKeys
                // triggers the rollback.
                List<int> groupkeys = GetGroupKeys(terrakeys);
                string groupkeyArr = DBUtil.GetCommaDelimitedStr(groupkeys);
                if (groupkeys.Count > 0)
                {
                    {
                        // Affected broadcaster rows are removed here by group key, before
                        // DeleteCommonExamResults deletes the notice group rows that hold those
                        // keys.
                        String sqlAffOS = "DELETE FROM " + m_sqlQuery.m_ge06_adm_affected_broad
                                                                + " WHERE groupkey IN (" + groupkeyArr + ")";
                        m_dataRetriever.Execute(sqlAffOS);
                    }
                }
                // The coordination path always resets the stage to VALIDATED and clears the
                // affected OS table.
                DeleteCommonExamResults(VALIDATED, groupkeys, stata, m_sqlQuery.m_ge06_affected_os);
                {
                    string sql = "DELETE FROM " + m_sqlQuery.m_fmtv_coord
                    + " WHERE terrakey IN (" + terrakeySQLArr + ") AND coord_st = 'COORD REQUIRED' AND (coord_prov = '4.1.2.2' OR coord_prov = '4.1.2.3')";
                    m_dataRetriever.Execute(sql);
                }
                m_dataRetriever.CommitTransaction();
                OK = true;
            }
            finally
            {
                if (!OK)
                {
                    m_dataRetriever.RollBackTransaction();
                }
            }
        }
        /// <summary>
        /// isArt4 chooses the stage to restore (VALIDATED for Art4, INIT_PUB otherwise). Only the
        /// non-Art4 path also clears the finding rows. Null or empty input returns without opening
        /// a transaction.
        /// </summary>
        public override void DeleteConformityExamResults(List<FmtvStatusData> stata, bool isArt4)
        {
            if (stata == null || stata.Count == 0)
            {
                return;
            }
            List<int> terrakeys = new List<int>();
            foreach (FmtvStatusData statusDatum in stata)
            {
                if (!terrakeys.Contains(statusDatum.terrakey))
                {
                    terrakeys.Add(statusDatum.terrakey);
                }
            }
            string terrakeySQLArr = DBUtil.GetCommaDelimitedStr(terrakeys);
            bool OK = false;
            try
            {
                m_dataRetriever.StartTransaction();
                List<int> groupkeys = GetGroupKeys(terrakeys);
                string groupkeyArr = DBUtil.GetCommaDelimitedStr(groupkeys);
                if (groupkeys.Count > 0)
                {
                    {
                        // Conformity calculation points are removed by group key while the notice
                        // group rows still exist.
                        String sqlConfCalc = "DELETE FROM " + m_sqlQuery.m_ge06_conformity_calc_pt
                                                                + " WHERE groupkey IN (" + groupkeyArr + ")";
                        m_dataRetriever.Execute(sqlConfCalc);
                    }
                }
                DeleteCommonExamResults(isArt4 ? VALIDATED : INIT_PUB, groupkeys, stata, m_sqlQuery.m_ge06_conformity_potentially_affected_os);
                if (!isArt4)
                {
                    // The reference rows are deleted before the finding rows themselves; both are
                    // selected by terrakey, not by group key.
                    m_dataRetriever.Execute("DELETE FROM " + m_sqlQuery.m_rrc_fmtv_fdg_ref + " WHERE terrakey IN (" + terrakeySQLArr + ")");
                    m_dataRetriever.Execute("DELETE FROM " + m_sqlQuery.m_rrc_fmtv_fdg + " WHERE terrakey IN (" + terrakeySQLArr + ")");
                }
                m_dataRetriever.CommitTransaction();
                OK = true;
            }
            finally
            {
                if (!OK)
                {
                    m_dataRetriever.RollBackTransaction();
                }
            }
        }

        /////// DB util routines:

        private List<int> GetGroupKeys(List<int> terrakeys)
        {
            // Throws when the whole notice group table has more rows than the count-distinct query
            // returns. The check covers every row in the table, not only the given terrakeys.
            // After that it returns one group key for each matching notice group row, so several
            // terrakeys sharing a group give repeated keys in the list.
            List<int> groupkeys = null;
            string terrakeySQLArr = DBUtil.GetCommaDelimitedStr(terrakeys);
            string sqlCountBefore = "SELECT count(*) FROM " + m_sqlQuery.m_ge06_notice_group;
            string sqlCountDistinct = m_sqlQuery.GetSelectCountDistinctForGroupkey();

            int dif = m_dataRetriever.GetScalar(sqlCountBefore) - m_dataRetriever.GetScalar(sqlCountDistinct);
            if (dif > 0)
            {
                throw new NotImplementedException(" not ready for same terrakey in different groupkey");
            }

            /////// get groupkeys for terrakeys
            string sql = " SELECT groupkey FROM " + m_sqlQuery.m_ge06_notice_group + " WHERE terrakey IN (" + terrakeySQLArr + ")";
            groupkeys = m_dataRetriever.FillListOfInt(sql);
            return groupkeys;
        }


        /// <summary>
        /// Resets the stage and deletes the status rows, then deletes each group's rows from child
        /// to parent. Affected OS rows and FS points go before fs_contour, and geom points before
        /// geom_contour, because their subqueries find rows through the contour tables. With no
        /// group keys, only the stage, status and remark steps run.
        /// </summary>
        protected void DeleteCommonExamResults(string stage, List<int> groupkeys, List<FmtvStatusData> stata, String tableAffectedOS)
        {
            /////////////////////////////////////////////////
            List<int> terrakeys = new List<int>(stata.Count);
            foreach (FmtvStatusData statusDatum in stata)
            {
                if (!terrakeys.Contains(statusDatum.terrakey))
                {
                    terrakeys.Add(statusDatum.terrakey);
                }
            }
            UpdateStage(terrakeys, stage);
            // Deletes the status rows that match the given stata objects, including duplicate
            // terrakeys that the terrakey list above dropped.
            m_dataRetriever.Delete(m_sqlQuery.m_fmtv_status, GenericUtils.GetArrayList<FmtvStatusData>(stata));

            string groupkeyArr = DBUtil.GetCommaDelimitedStr(groupkeys);
            {
                /////////////////////////////FS_CONT_PT_OS
                if (groupkeys.Count > 0)
                {
                    {
                        // Must run before fs_contour is emptied, because the subquery finds the OS
                        // rows through it.
                        string sql = "DELETE FROM " + tableAffectedOS
                                            + " WHERE fs_contourkey IN (SELECT fs_contourkey FROM " + m_sqlQuery.m_ge06_fs_contour + " WHERE groupkey IN (" + groupkeyArr + "))";
                        m_dataRetriever.Execute(sql);
                    }
                }
                /////////////////////////////////FS_ATTRIBUTE
                if (groupkeys.Count > 0)
                {
                    {
                        string sql = "DELETE FROM " + m_sqlQuery.ge06_fs_contour_pt
                                                + " WHERE fs_contourkey IN (SELECT fs_contourkey FROM " + m_sqlQuery.m_ge06_fs_contour + " WHERE groupkey IN (" + groupkeyArr + "))";
                        m_dataRetriever.Execute(sql);
                    }
                    {
                        //////////////////////////FS_CONTOUR
                        string sql = "DELETE FROM " + m_sqlQuery.m_ge06_fs_contour
                                    + " WHERE groupkey IN (" + groupkeyArr + ")";
                        m_dataRetriever.Execute(sql);
                    }
                }
                /////////////////////////////////AREA_ATTRIBUTE
                if (groupkeys.Count > 0)
                {
                    { 
                        string sql = "DELETE FROM " + m_sqlQuery.m_ge06_geom_contour_pt
                            + " WHERE geom_contourkey IN (SELECT geom_contourkey FROM " + m_sqlQuery.m_ge06_geom_contour + " WHERE groupkey IN (" + groupkeyArr + "))";
                        m_dataRetriever.Execute(sql);
                    }
                    { 
                        string sql = "DELETE FROM " + m_sqlQuery.m_ge06_geom_contour
                        + " WHERE groupkey IN (" + groupkeyArr + ")";
                        m_dataRetriever.Execute(sql);
                    }
                }
                //////////////////////////REFERENCE
                if (groupkeys.Count > 0)
                {
                    string sql = "DELETE FROM " + m_sqlQuery.m_ge06_ref_pt
                                  + " WHERE groupkey IN (" + groupkeyArr + ")";
                    m_dataRetriever.Execute(sql);
                }
                //////////////////////////ADMINISTRATION
                if (groupkeys.Count > 0)
                {
                    string sql = "DELETE FROM " + m_sqlQuery.m_ge06_adm_in_1000 + " WHERE groupkey IN (" + groupkeyArr + ")";
                    m_dataRetriever.Execute(sql);
                }
                //////////////////////////NOTICE
                if (groupkeys.Count > 0)
                {
                    // Notice group rows go last among the group-keyed tables, since the later
                    // lookups by GetGroupKeys read group keys from them.
                    string sql = "DELETE FROM " + m_sqlQuery.m_ge06_notice_group
                                  + " WHERE groupkey IN (" + groupkeyArr + ")";
                    m_dataRetriever.Execute(sql);
                }
                //////////////////////////BROADCASTER - DONE IN COORD EXAM BEFORE DELETING THE NOTICE GROUP
                //////////////////////////////////////////////////////////////////////////
                string terrakeySQLArr = DBUtil.GetCommaDelimitedStr(terrakeys);
                {///////////// DELETE FMTV_REMARKS FINDINGS AND PROCESS ACCORDING TO THE RMK_TYPE
                    // Only these four remark types are removed; any other remarks for the same
                    // terrakeys stay.
                    string sql = "DELETE FROM " + m_sqlQuery.m_rrc_fmtv_rmks + " WHERE terrakey IN (" + terrakeySQLArr + ") " +
                        "AND (rmk_type = 'FINDING' OR rmk_type = 'GE06Process' or rmk_type = 'GE06_4124b' or rmk_type = 'UnfvrblReasn')";
                    m_dataRetriever.Execute(sql);
                }
            }
        }


        //////////
        public override List<List<ContourPtData>> GetContourData(DigitalPlanData dpd)
        {
            // Notice types ending in "1" or "TB2" are rejected, as are a missing allotment key and
            // the case with neither sub-areas nor a geo area. Every ArgumentException here carries
            // no message.
            if (dpd.notice_typ.EndsWith("1") || dpd.notice_typ.EndsWith("TB2"))
            {
                throw new ArgumentException();
            }
            if (dpd.allotkey_noNull.Length == 0)
            {
                throw new ArgumentException();
            }
            if (dpd.nb_sub_areas_noNull.Length == 0 && dpd.allot_geo_area.Length == 0)
            {
                throw new ArgumentException();
            }
            // Sub-areas win: when nb_sub_areas_noNull is non-empty, points are read by
            // dpd.allotkey even if allot_geo_area is also set.
            if (dpd.nb_sub_areas_noNull.Length > 0)
            {
                return GetContourData(dpd.allotkey);
            }
            else
            {
                return GetContourData(dpd.allot_geo_area);
            }
        }
        /// <summary>
        /// Starts a new list each time contourkey changes from the previous row, so it relies on
        /// rows with the same contourkey arriving next to each other. Example: keys 5, 5, 7 give
        /// [[5, 5], [7]]. No rows give an empty result.
        /// </summary>
        private List<List<ContourPtData>> GetContourData(int allotkey)
        {
            // get all contourkey for the same allotkey...
            List<ContourPtData> data = new List<ContourPtData>();
            List<List<ContourPtData>> ret = new List<List<ContourPtData>>();
            ContourPtConsumer consumer = new ContourPtConsumer();
            string query = m_sqlQuery.GetContourPtsFromAllotkey(consumer.FieldsForSQL, allotkey);
            m_dataRetriever.FillReaderConsumer(consumer, query);
            data = consumer.Rows;
            int currentContourkey = 0;
            List<ContourPtData> list = null;
            foreach (ContourPtData l_contData in data)
            {
                if (l_contData.contourkey != currentContourkey)
                {
                    if (list != null)
                    {
                        ret.Add(list);
                    }
                    list = new List<ContourPtData>();
                    currentContourkey = l_contData.contourkey;
                }
                list.Add(l_contData);
            }
            // The last open list is added here, because the loop only adds a list when the next
            // contour starts.
            if (list != null)
            {
                ret.Add(list);
            }
            return ret;
        }

        /// <summary>
        /// Uses the same adjacency grouping as the allotkey overload, but selects its points by an
        /// explicit list of contour keys.
        /// </summary>
        private List<List<ContourPtData>> GetContourData(List<int> contourkeys)
        {
            List<ContourPtData> data = new List<ContourPtData>();
            List<List<ContourPtData>> ret = new List<List<ContourPtData>>();
            ContourPtConsumer consumer = new ContourPtConsumer();
            string query = m_sqlQuery.GetContourPtsFromContourkeys(consumer.FieldsForSQL, contourkeys);
            m_dataRetriever.FillReaderConsumer(consumer, query);
            data = consumer.Rows;
            int currentContourkey = 0;
            List<ContourPtData> list = null;
            foreach (ContourPtData l_contData in data)
            {
                if (l_contData.contourkey != currentContourkey)
                {
                    if (list != null)
                    {
                        ret.Add(list);
                    }
                    list = new List<ContourPtData>();
                    currentContourkey = l_contData.contourkey;
                }
                list.Add(l_contData);
            }
            if (list != null)
            {
                ret.Add(list);
            }
            return ret;
        }
        /// <summary>
        /// Expects a single border contour: every row must share the first row's contourkey. The
        /// rows are returned as the one list in the result.
        /// </summary>
        private List<List<ContourPtData>> GetContourData(string allot_geo_area)
        {
            List<ContourPtData> data = new List<ContourPtData>();
            List<List<ContourPtData>> ret = new List<List<ContourPtData>>();
            ContourPtConsumer consumer = new ContourPtConsumer();
            string query = m_sqlQuery.GetContourPtsFromGeoArea(consumer.FieldsForSQL, allot_geo_area);
            m_dataRetriever.FillReaderConsumer(consumer, query);
            data = consumer.Rows;

            int currentContourkey = data[0].contourkey;
            foreach (ContourPtData l_contData in data)
            {
                if (l_contData.contourkey != currentContourkey)
                {
                    throw new NotImplementedException( " not ready for multiple subarea border contour " );
                }
            }
            ret.Add(data);
            return ret;
        }

        /// <summary>
        /// Returns the row only when the query yields exactly one; zero rows or several rows both
        /// give null.
        /// </summary>
        public override BakRrcAllotmentData GetAllotmentData(int terrakey)
        {
            BakRrcAllotmentConsumer consumer = new BakRrcAllotmentConsumer();
            string query = m_sqlQuery.retrieveQueryDigitalAllotmentAllot(consumer.FieldsForSQL, terrakey);
            m_dataRetriever.FillReaderConsumer(consumer, query);
            if (consumer.Rows.Count == 1)
            {
                return consumer.Rows[0];
            }
            return null;
        }

    }
}
