/*
 * Gives a concrete data provider a base to derive from, so that it satisfies DataProvider while
 * overriding only the operations it actually supports. Every member is public and virtual. Only
 * two complete normally in the base: the ReadOnly property reports true, and GetNoticesInReviewQ
 * returns null. Every other member throws, most of them a plain Exception with a fixed message and
 * a few of them NotImplementedException. The only state is six protected string constants naming
 * stored procedures, and no member of this base class reads them. No call order is required, but a
 * call to any other member succeeds only when the runtime instance overrides it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using brivodex.br.ge06.utils;
using brivodex.br.ge06.sql;


namespace brivodex.br.ge06.data
{
    /// <summary>
    /// The class is abstract yet declares no abstract members, so the compiler never makes a
    /// derived class override anything. A missing override shows up only at run time, as an
    /// exception raised when that member is first called. A catch for NotImplementedException will
    /// not catch the plain Exception thrown by most members here, while catch (Exception) catches
    /// both kinds.
    /// </summary>
    public abstract class AbstractDataProvider : DataProvider
    {
        /// <summary>
        /// These are protected const fields, so C# copies their values into every derived class at
        /// compile time. A derived class in another assembly keeps the old text until it is
        /// recompiled. This one and storedProcedureAllot pair with retrieveDigitalAssignDetails and
        /// retrieveDigitalAllotDetails by wording only, since nothing in the base connects them.
        /// </summary>
        protected const string storedProcedure = "dbo.getDigitalAssignDetailsDataSet";
        /// <summary>
        /// The only difference from the constant above is the Allotment wording. The value is a
        /// schema-qualified procedure name intended to be passed as command text by a derived
        /// class.
        /// </summary>
        protected const string storedProcedureAllot = "dbo.getDigitalAllotmentDetailsDataSet";
        /// <summary>
        /// These three constants name one procedure each, and their wording matches
        /// GetOSDetails11Or12, GetOSDetails13 and GetOSDetails14. Those methods still throw in the
        /// base regardless of the constants.
        /// </summary>
        protected const string storedProcedure11or12 = "dbo.getOS11or12";
        /// <summary>
        /// This constant follows the same dbo-qualified pattern as storedProcedure11or12 and lines
        /// up with GetOSDetails13.
        /// </summary>
        protected const string storedProcedure13 = "dbo.getOS13";
        /// <summary>
        /// This constant follows the same dbo-qualified pattern and lines up with GetOSDetails14.
        /// </summary>
        protected const string storedProcedure14 = "dbo.getOS14";
        /// <summary>
        /// Unlike the five constants above, this one has no dbo. prefix, so SQL Server resolves the
        /// name against the executing connection's default schema. Its naming style also differs:
        /// upper case with underscores, where the others are camel case.
        /// </summary>
        protected const string SP_GET_COORD_EXAM_RESULTS = "GetCoordExamResultsNew";


        /// <summary>
        /// This method takes the same AnalogSelectionParams type as GetAnalogPlanOrMIFR and
        /// ExportMDBForAnalog. The base never returns a count, not even zero, so a caller cannot
        /// read an empty section from it.
        /// </summary>
        public virtual int GetNumberOfRecordsForSpecialSection(AnalogSelectionParams sp)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// The return type is written fully qualified, but it is the same DataSet type the using
        /// System.Data directive exposes to the rest of the class. The terrakey is an int, as in
        /// retrieveOSDetails and retrieveAnalogDetails.
        /// </summary>
        public virtual System.Data.DataSet retrieveLfMfDetails(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        

        

        /// <summary>
        /// The directory and the file name arrive separately, together with a test package id and
        /// the notices to export. The base throws before any file-system access, so by default no
        /// file, full or partial, is ever created.
        /// </summary>
        public virtual void ExportMDBArt4TestNoticesWithRelated(string dir, string fileName, int TestPackageId, List<NoticeData> AllNotices)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This method returns a DataTable. GetSummaryTableForWebNoticesUnderTreatement takes the
        /// same WebSelectionParamFilter type but returns a DataSet. The two are independent virtual
        /// members, so overriding one leaves the other throwing.
        /// </summary>
        public virtual DataTable GetCoordSummaryCtrlTable(WebSelectionParamFilter webSelectionParam)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        

        /// <summary>
        /// The base never inspects Adm, AdmAllotId or tksNotice, so a null or empty list is not
        /// rejected here. Any argument checks belong in the overriding class.
        /// </summary>
        public virtual void CopyRrcRmksForConverted(string Adm, string AdmAllotId, List<int> tksNotice)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Close throws too. Code that always closes its provider, for example in a finally block,
        /// therefore raises unless Close is overridden. An exception thrown from finally replaces
        /// any exception already propagating, so the earlier error would be lost.
        /// </summary>
        public virtual void Close()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This method shares its parameter shape (coord_status, adm, terrakeys) with
        /// RetrieveNoticesForWhichCoordStatusMustBeOverridden, but one returns CoordData records
        /// and the other plain int keys. Each must be overridden separately.
        /// </summary>
        public virtual List<CoordData> GetDigitalCoordToBeDeleted(string coord_status, string adm, List<int> terrakeys)
        {
            throw new Exception("The method or operation is not implemented.");   
        }
        /// <summary>
        /// This method takes the same WebSelectionParamFilter type as GetCoordSummaryCtrlTable but
        /// returns a whole DataSet instead of a single table.
        /// </summary>
        public virtual DataSet GetSummaryTableForWebNoticesUnderTreatement(WebSelectionParamFilter webSelPar)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This is a write operation. While it throws in the base, ReadOnly still reports true. A
        /// derived provider that implements writes keeps the two consistent only if it also
        /// overrides ReadOnly.
        /// </summary>
        public virtual void UpdatePubHist(List<PubHistData> pubHistData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method and the next two are all keyed by an adm_ref_id string. This one takes only
        /// the reference id and returns a table. Nothing in the base checks the string for null or
        /// empty.
        /// </summary>
        public virtual DataTable GetTerRaKeyAndIntent(string adm_ref_id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method narrows the same adm_ref_id lookup with adm and an integer category. It
        /// returns a DataTable, so an override can report several matching keys as several rows.
        /// </summary>
        public virtual DataTable retrieveTerrakeyFromAdmRefID(string adm_ref_id, string adm, int category)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        
        /// <summary>
        /// The filter arrives as a single string that the base neither parses nor escapes.
        /// GetDigitalPlan and GetOSPlan(string) take their filters the same way.
        /// </summary>
        public virtual DataTable GetOSFeaturesForWeb(string filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This method is keyed by the sfn_id string alone. retrieveSFNInfo takes an SFN id plus a
        /// fragment and returns a DataSet instead of a DataTable.
        /// </summary>
        public virtual DataTable GetSFNMembers(string sfn_id)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// DictionaryEntry is a struct, so even an override cannot return null. A "no match" result
        /// has to be signalled through the entry's Key and Value, for example a default entry whose
        /// Key is null.
        /// </summary>
        public virtual DictionaryEntry GetTerraKeyRelatedTargetPlanEntry(string plan_adm_ref_id)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This variant is keyed by an int terrakey, whereas the method above takes a
        /// plan_adm_ref_id string. Both return the same DictionaryEntry shape, so the struct rule
        /// applies here as well.
        /// </summary>
        public virtual DictionaryEntry GetTerraKeyRelatedTargetPlanEntryGE06A(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Execute a given store procedure with or without parameters.
        /// store procedure must have rather 0 input, output parameters 
        /// or only 1 input parameter of string type.
        /// </summary>
        /// <param name="procedureName">name of the store procedure</param>
        public virtual void executeStoredProcedure(string procedureName)
        {
            // The method returns void, so any result set the procedure produces cannot reach the
            // caller through this signature. executeStoredProcedureForGE06TestDB and
            // executeStoredProcedureForGE06WebPub return a DataSet instead.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Retrieves the details of the given terrakey.
        /// </summary>
        /// <returns>dataSet which holds result</returns>
        public virtual DataSet retrieveOSDetails(int terrakey)
        {
            // This method, GetOSDetails11Or12, GetOSDetails13 and GetOSDetails14 are separate
            // members keyed by the same int. Overriding one does not route calls to the others.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Retrieves the details of the given terrakey.
        /// </summary>
        /// <returns>dataSet which holds result</returns>
        public virtual DataSet retrieveAnalogDetails(int terrakey)
        {
            // This method has the same shape as retrieveOSDetails. An override that returns null
            // instead of an empty DataSet pushes the null check onto every caller.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Both arguments are strings and pass through unchecked in the base. fragment has no
        /// counterpart in retrieveSFNInfo's sibling members.
        /// </summary>
        public virtual DataSet retrieveSFNInfo(string sfnID, string fragment)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This method and retrieveDigitalAllotDetails are keyed by an int terrakey and return a
        /// DataSet. Their wording matches the storedProcedure and storedProcedureAllot constants.
        /// </summary>
        public virtual DataSet retrieveDigitalAssignDetails(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the allotment counterpart of the method above. Both throw until a derived class
        /// overrides them individually.
        /// </summary>
        public virtual DataSet retrieveDigitalAllotDetails(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The lookup key is only the associated allotment id string. The overload-like sibling
        /// below adds adm, so the two can give different matches for the same id.
        /// </summary>
        public virtual DataSet retrieveTerRaKeyDataSet(string assoc_allot_id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The adm argument comes first, then the same assoc_allot_id. The method name differs from
        /// the one above, so this is not a C# overload and must be overridden on its own.
        /// </summary>
        public virtual DataSet retrieveTerRaKeyDataSetFromAdmAllotId(string adm, string assoc_allot_id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method and retrieveResultStatistics2ByAdm take the same single adm string. They are
        /// independent members, and the base throws for both.
        /// </summary>
        public virtual DataSet retrieveResultStatisticsByAdm(string adm)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This is the second statistics variant for one adm. Its only link to the method above is
        /// the shared parameter.
        /// </summary>
        public virtual DataSet retrieveResultStatistics2ByAdm(string adm)
        {
            throw new Exception("The method or operation is not implemented.");
        }



        /// <summary>
        /// The input is a ctry string. The method name indicates a match on sub-area, but the base
        /// applies no filter of its own.
        /// </summary>
        public virtual DataSet retrieveRequirementWithSameSubAreaAsBorder(string ctry)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// second condition for terrakeys are all from assgn table.
        /// so it suffice to chek whether contourkey belongs to assgn table.
        /// but add ctry condition for bug fix
        /// </summary>
        /// <param name="contourkey"></param>
        /// <returns></returns>
        public virtual DataSet retrieveRequirementWithSameSubAreaAsContour(int contourkey)
        {
            // The key is a single int contourkey. The comparison logic lives entirely in the
            // override, since the base throws for any value, including zero.
            throw new Exception("The method or operation is not implemented.");
        }

        //get admin ref id from digital plans table.
        public virtual ArrayList retrieveAdminRefIdList()
        {
            // The method returns an untyped ArrayList whose elements are object. Callers must cast
            // each one, and the element type is decided only by the overriding class.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method will get the respective terrakey and frequency range
        /// for a given administration and admin reference id
        /// </summary>
        /// <param name="adm">Administration from which the query should be generated</param>
        /// <param name="admRefId">Administrative reference id from which the query should be generated</param>
        /// <param name="out_fr">Frequency range which will contain the corresponding values for this adm ref id</param>
        public virtual int GetTerrakeyAndFreqRangeFromAdmRefIdForDigital(string adm, string admRefId,
            FreqRange out_fr)
        {
            // out_fr is passed by value, without out or ref, so an override cannot hand the caller
            // a new object. If FreqRange is a class, the override can fill the caller's instance
            // in place. If FreqRange is a struct, changes never reach the caller. The key goes
            // back through the int return value.
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This method will return the number corresponding to a given BR/ific number id
        /// </summary>
        public virtual int GetBRIFICNumber()
        {
            // The method takes no arguments, so the number it returns depends only on the
            // override's own state or queries. GetBRIFICNumberBestGuessForGE75 is a separate
            // member with the same signature shape.
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// The pair (adm, adm_ref_id) is the key. The base never answers false, so callers get
        /// either an override's answer or an exception.
        /// </summary>
        public virtual bool IsDigitalPlanEntry(string adm, string adm_ref_id)
        {
            throw new Exception("The method or operation is not implemented.");
        }
          /// <summary>
	/// Method will return a data set having the query details.
        /// This method should be used only for SELECT queries
	/// </summary>
        /// <param name="query">Query that needs to be run on the DB</param>
        /// <returns>data set containing the dataset result</returns>
        public virtual DataSet GetDataSet(string query)
        {
            // GetDataTable takes the same kind of query string but returns a bare DataTable. Both
            // throw in the base, so neither can stand in for the other by default.
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This method and its two siblings below share one signature shape, an int Terrakey
        /// returning a DataSet. Each must be overridden independently.
        /// </summary>
        public virtual DataSet GetOSDetails11Or12(int Terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This variant pairs by name with storedProcedure13. It has the same int-to-DataSet shape
        /// as GetOSDetails11Or12.
        /// </summary>
        public virtual DataSet GetOSDetails13(int Terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This variant pairs by name with storedProcedure14, under the same shape.
        /// </summary>
        public virtual DataSet GetOSDetails14(int Terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This overload takes a query string. The other overload of the same name takes a list of
        /// adms and a receipt date, and the two resolve at compile time by argument types.
        /// </summary>
        public virtual DataTable GetPotentiallyAffectedOSInAdms(string query)
        {
            throw new Exception("The method or operation is not implemented.");
        }



        






        /// <summary>
        /// This method is filtered by a raw string. GetDigitalPlanOrMIFR returns the same
        /// List&lt;DigitalPlanData&gt; type but takes DigitalSelectionParams.
        /// </summary>
        public virtual List<DigitalPlanData> GetDigitalPlan(string filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetOSPlan has three overloads: a filter string, OSSelectionParams, and a list of
        /// terrakeys. All return an untyped ArrayList, while GetOSPlanFull returns a typed
        /// List&lt;OSData&gt;.
        /// </summary>
        public virtual ArrayList GetOSPlan(string filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method is paired with RemoveFromPubQueue, which takes the same
        /// List&lt;PubQueueData&gt; type, and with RemoveAllFromPubQueue, which clears by the
        /// isFinal flag instead of by rows.
        /// </summary>
        public virtual void InsertIntoPubQueue(List<PubQueueData> rows)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This getter completes normally in the base and reports true. A provider derived from
        /// this class therefore counts as read-only unless it overrides the getter.
        /// </summary>
        public virtual bool ReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// The result maps an int key to a list of int keys. Nothing in the signature requires the
        /// lists to be non-empty or the keys to be unique across lists.
        /// </summary>
        public virtual Dictionary<int, List<int>> GetNoticesToBeDeletedWithOneMonthEarlyWarning()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This is the first of several candidate queries returning plain int keys. The related
        /// GetDigitalPlanCandidatesForPub returns full records in an ArrayList and takes an isFinal
        /// flag.
        /// </summary>
        public virtual List<int> GetDigitalPlanCandidatesForInitPubTerrakeys()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The isFinal flag picks between candidate sets. The keys-only methods that follow split
        /// the final case further into slow-track, fast-track and suppress lists.
        /// </summary>
        public virtual ArrayList GetDigitalPlanCandidatesForPub(bool isFinal)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method, its fast-track sibling and its suppress sibling each take no arguments. An
        /// overlap between their lists is neither prevented nor detected here.
        /// </summary>
        public virtual List<int> GetDigitalPlanCandidatesForFinalPubSlowTrackTerrakeys()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the fast-track counterpart of the slow-track list above, with the same
        /// no-argument, List&lt;int&gt; shape.
        /// </summary>
        public virtual List<int> GetDigitalPlanCandidatesForFinalPubFastTrackTerrakeys()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the third member of the final-publication trio, overridden independently of the
        /// other two.
        /// </summary>
        public virtual List<int> GetDigitalPlanCandidatesForFinalPubSuppressTerrakeys()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method has an overload without isFinal at GetDigitalPlanSelectedForPub().
        /// Overriding one overload does not redirect calls made to the other.
        /// </summary>
        public virtual ArrayList GetDigitalPlanSelectedForPub(bool isFinal)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the keys-only form of the method above. A caller that needs both records and
        /// keys from one override must call both members.
        /// </summary>
        public virtual List<int> GetDigitalPlanSelectedForPubTerrakeys(bool isFinal)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the parameterless overload, kept separate from the bool one. C# picks it at
        /// compile time whenever no argument is given.
        /// </summary>
        public virtual ArrayList GetDigitalPlanSelectedForPub()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the parameterless keys-only form, matching the overload above.
        /// </summary>
        public virtual List<int> GetDigitalPlanSelectedForPubTerrakeys()
        {
            throw new Exception("The method or operation is not implemented.");
        }





        /// <summary>
        /// This call takes no filter at all. The three methods below narrow the same kind of int
        /// list with an isPublic flag.
        /// </summary>
        public virtual List<int> GetDigitalPlanAllTerrakeys()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method, GetDigitalPlanEntriesTerrakeys and GetDigitalPlanRecordedTerrakeys all take
        /// one isPublic flag and return int keys, but under different names, so each is overridden
        /// separately.
        /// </summary>
        public virtual List<int> GetDigitalPlanNoticesTerrakeys(bool isPublic)
        {
            throw new Exception("The method or operation is not implemented.");
        }
	

        /// <summary>
        /// This method has the same shape as its neighbours, a bool in and a List&lt;int&gt; out.
        /// </summary>
        public virtual List<int> GetDigitalPlanEntriesTerrakeys(bool isPublic)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This is the third isPublic list. The base gives no ordering or uniqueness guarantee for
        /// any of them.
        /// </summary>
        public virtual List<int> GetDigitalPlanRecordedTerrakeys(bool isPublic)
        {
            throw new Exception("The method or operation is not implemented.");
        }



        /// <summary>
        /// The whole queue is cleared by the isFinal flag, with no rows named. RemoveFromPubQueue
        /// below removes only the rows it is given.
        /// </summary>
        public virtual void RemoveAllFromPubQueue(bool isFinal)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the row-wise counterpart of InsertIntoPubQueue, taking the same
        /// List&lt;PubQueueData&gt; type.
        /// </summary>
        public virtual void RemoveFromPubQueue(List<PubQueueData> rows)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method takes no arguments, unlike the two GetDigitalPlanSelectedForPub overloads.
        /// It returns an untyped ArrayList.
        /// </summary>
        public virtual ArrayList GetDigitalPlanSelectedForPubDoc()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This overload, like the GetDigitalAntDiag pair below, has a string filter form and an
        /// int terrakey form. C# resolves them by argument type, so an integer literal always
        /// reaches the int overload.
        /// </summary>
        public virtual List<AntHgtData> GetDigitalAntHgt(string filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the filter-string form of the antenna diagram lookup.
        /// </summary>
        public virtual List<AntDiagData> GetDigitalAntDiag(string filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the single-terrakey form of the antenna height lookup.
        /// </summary>
        public virtual List<AntHgtData> GetDigitalAntHgt(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the single-terrakey form of the antenna diagram lookup.
        /// </summary>
        public virtual List<AntDiagData> GetDigitalAntDiag(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method and GetDigitalCoordRequiredForPubDoc take no arguments. The analog and OS
        /// families further down have the same pair of names.
        /// </summary>
        public virtual List<CoordData> GetDigitalCoordNotifiedForPubDoc()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the "required" half of the digital pair. Both halves return
        /// List&lt;CoordData&gt;.
        /// </summary>
        public virtual List<CoordData> GetDigitalCoordRequiredForPubDoc()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method is paired with UnAssignCirc. It takes a DebugInfo, a preview flag, a circ
        /// number, a GE06 special-section number and a publication DateTime, and the base uses none
        /// of them.
        /// </summary>
        public virtual void AssignCirc(DebugInfo di, bool isPreview, int circ, int specSecGE06, DateTime pubDate)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method takes no arguments, so nothing tells it which circ to undo. That has to come
        /// from the override's own state or data.
        /// </summary>
        public virtual void UnAssignCirc()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The lookup is keyed by circ plus a pub_prefix string. GetSpecSecGE06LNumber below takes
        /// circ alone.
        /// </summary>
        public virtual int GetSpecSecNumber(int circ, string pub_prefix)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method has a single int key, circ. It is a separate member from GetSpecSecNumber,
        /// so the two can be overridden to agree or not.
        /// </summary>
        public virtual int GetSpecSecGE06LNumber(int circ)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method and the A and L variants below return typed data for one special-section
        /// number. Each family uses its own data type.
        /// </summary>
        public virtual List<SpecSecGE06DData> GetSpecSecGE06DData(int specSec)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the A-family counterpart, returning List&lt;SpecSecGE06AData&gt;.
        /// </summary>
        public virtual List<SpecSecGE06AData> GetSpecSecGE06AData(int specSec)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the L-family counterpart, returning List&lt;SpecSecGE06LData&gt;.
        /// </summary>
        public virtual List<SpecSecGE06LData> GetSpecSecGE06LData(int specSec)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The "Affected" variants take only specSec. The "Affecting" variants also take an adm
        /// string. All of them return List&lt;SpecSecAffectingData&gt;.
        /// </summary>
        public virtual List<SpecSecAffectingData> GetSpecSecGE06DAffectedData(int specSec)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the D-family affecting query. Here adm narrows the same specSec.
        /// </summary>
        public virtual List<SpecSecAffectingData> GetSpecSecGE06DAffectingData(int specSec, string adm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the A-family affected query, taking specSec only.
        /// </summary>
        public virtual List<SpecSecAffectingData> GetSpecSecGE06AAffectedData(int specSec)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the A-family affecting query, taking specSec and adm.
        /// </summary>
        public virtual List<SpecSecAffectingData> GetSpecSecGE06AAffectingData(int specSec, string adm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the L-family affected query, taking specSec only.
        /// </summary>
        public virtual List<SpecSecAffectingData> GetSpecSecGE06LAffectedData(int specSec)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the L-family affecting query, taking specSec and adm.
        /// </summary>
        public virtual List<SpecSecAffectingData> GetSpecSecGE06LAffectingData(int specSec, string adm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Each family has two overloads: affectedAdm alone, or affectedAdm plus affectingAdm. Both
        /// strings pass through the base unchecked.
        /// </summary>
        public virtual List<int> GetSpecSecGE06DAffectingTerrakeys(int specSec, string affectedAdm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the three-argument D overload, chosen at compile time when affectingAdm is
        /// supplied.
        /// </summary>
        public virtual List<int> GetSpecSecGE06DAffectingTerrakeys(int specSec, string affectedAdm, string affectingAdm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the two-argument A overload.
        /// </summary>
        public virtual List<int> GetSpecSecGE06AAffectingTerrakeys(int specSec, string affectedAdm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the three-argument A overload.
        /// </summary>
        public virtual List<int> GetSpecSecGE06AAffectingTerrakeys(int specSec, string affectedAdm, string affectingAdm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the two-argument L overload.
        /// </summary>
        public virtual List<int> GetSpecSecGE06LAffectingTerrakeys(int specSec, string affectedAdm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the three-argument L overload.
        /// </summary>
        public virtual List<int> GetSpecSecGE06LAffectingTerrakeys(int specSec, string affectedAdm, string affectingAdm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The D, A and L families each have three overloads: specSec; specSec and adm; specSec,
        /// adm and pub_part. The ByPart methods further down take specSec and pub_part without adm.
        /// </summary>
        public virtual List<int> GetSpecSecGE06DTerrakeys(int specSec)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the D overload that adds adm.
        /// </summary>
        public virtual List<int> GetSpecSecGE06DTerrakeys(int specSec, string adm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the D overload that adds both adm and pub_part.
        /// </summary>
        public virtual List<int> GetSpecSecGE06DTerrakeys(int specSec, string adm, string pub_part)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the A overload with specSec only.
        /// </summary>
        public virtual List<int> GetSpecSecGE06ATerrakeys(int specSec)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the A overload that adds adm.
        /// </summary>
        public virtual List<int> GetSpecSecGE06ATerrakeys(int specSec, string adm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the A overload that adds adm and pub_part.
        /// </summary>
        public virtual List<int> GetSpecSecGE06ATerrakeys(int specSec, string adm, string pub_part)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the L overload with specSec only.
        /// </summary>
        public virtual List<int> GetSpecSecGE06LTerrakeys(int specSec)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the L overload that adds adm.
        /// </summary>
        public virtual List<int> GetSpecSecGE06LTerrakeys(int specSec, string adm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the L overload that adds adm and pub_part.
        /// </summary>
        public virtual List<int> GetSpecSecGE06LTerrakeys(int specSec, string adm, string pub_part)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method is named ByPart because it drops adm. Its signature (int, string) would
        /// clash with the adm overload of GetSpecSecGE06DTerrakeys if it had the same name.
        /// </summary>
        public virtual List<int> GetSpecSecGE06DTerrakeysByPart(int specSec, string pub_part)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the A-family ByPart variant.
        /// </summary>
        public virtual List<int> GetSpecSecGE06ATerrakeysByPart(int specSec, string pub_part)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the L-family ByPart variant.
        /// </summary>
        public virtual List<int> GetSpecSecGE06LTerrakeysByPart(int specSec, string pub_part)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method and GetFxmCoord share one signature, an int terrakey returning
        /// List&lt;CoordData&gt;.
        /// </summary>
        public virtual List<CoordData> GetDigitalCoord(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This is the Fxm counterpart of GetDigitalCoord.
        /// </summary>
        public virtual List<CoordData> GetFxmCoord(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method and GetFxmRemarks both return List&lt;FmtvRemarksData&gt; for one terrakey.
        /// </summary>
        public virtual List<FmtvRemarksData> GetFmtvRemarks(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This is the Fxm counterpart of GetFmtvRemarks.
        /// </summary>
        public virtual List<FmtvRemarksData> GetFxmRemarks(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method, GetCoordExamResults (DataSet) and GetCoordExamResultsData (typed) are keyed
        /// by the same terrakey. Their names match the SP_GET_COORD_EXAM_RESULTS constant.
        /// </summary>
        public virtual bool HasCoordExamResults(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method and GetFdgRefs, plus their OS variants, come in data/reference pairs keyed
        /// by terrakey.
        /// </summary>
        public virtual List<FmtvFdgData> GetFdgs(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method returns reference rows, as List&lt;FmtvFdgRefData&gt;.
        /// </summary>
        public virtual List<FmtvFdgRefData> GetFdgRefs(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the OS variant of GetFdgs, with the same return type.
        /// </summary>
        public virtual List<FmtvFdgData> GetFdgsOS(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the OS variant of GetFdgRefs.
        /// </summary>
        public virtual List<FmtvFdgRefData> GetFdgRefsOS(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the DataSet form of the coord exam results. GetCoordExamResultsData returns a
        /// typed object for the same key.
        /// </summary>
        public virtual DataSet GetCoordExamResults(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        
        /// <summary>
        /// This method and IsAssnCircDone both answer a yes/no question for one circ number. The
        /// base never returns false for either.
        /// </summary>
        public virtual bool IsPostPubDone(int circ)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the assignment-circ status check, keyed by circ.
        /// </summary>
        public virtual bool IsAssnCircDone(int circ)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method is paired with UnUpdatePlan and takes the same DebugInfo and preview flag as
        /// AssignCirc.
        /// </summary>
        public virtual void UpdatePlan(DebugInfo di, bool isPreview)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// Like UnAssignCirc, this method takes no arguments, so the override must work out from
        /// its own data what to reverse.
        /// </summary>
        public virtual void UnUpdatePlan()
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method takes the same parameters as GetDigitalCoordToBeDeleted but returns only int
        /// keys.
        /// </summary>
        public virtual List<int> RetrieveNoticesForWhichCoordStatusMustBeOverridden(string coord_status, string adm, List<int> terrakeys)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// pub_no and pub_part are both strings. The sibling below adds a filter string between
        /// them.
        /// </summary>
        public virtual List<string> RetrieveSubmittingAdmsForNoticesInCoordForGivenSS(string pub_no, string pub_part)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// The filter is a raw string placed between pub_no and pub_part, so argument order matters
        /// when calling.
        /// </summary>
        public virtual List<string> RetrieveAdmsCoordRequiredForNoticesInCoordForGivenSS(string pub_no,
            string filter, string pub_part)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method writes log rows. UpgradeCoordInfo and the deletion methods further down also
        /// accept List&lt;GE06logData&gt;.
        /// </summary>
        public virtual void InsertGE06LogData(List<GE06logData> ge06logData)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// The method takes four lists (coords to delete, coords to add, remarks, logs) and the
        /// base ignores them all. How they are applied together is up to the override.
        /// </summary>
        public virtual void UpgradeCoordInfo(List<CoordData> coordDataToBeDeleted, List<CoordData> coordDataToBeAdded,
            List<FmtvRemarksData> fmtvRmks, List<GE06logData> ge06logData)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This is the same four lists as UpgradeCoordInfo, preceded by tkeys and followed by an
        /// expiry DateTime.
        /// </summary>
        public virtual void UpgradeCoordInfoAndSetExpiryDate(List<int> tkeys, List<CoordData> coordDataToBeDeleted, List<CoordData> coordDataToBeAdded,
            List<FmtvRemarksData> fmtvRmks, List<GE06logData> ge06logData, DateTime dExpiry)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method returns the non-Art4 result type. GetConformityExamArt4Results returns
        /// ConformityExamArt4ResultsData.
        /// </summary>
        public virtual ConformityExamResultsData GetConformityExamResults(int Terrakey)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This is the Art4 counterpart, keyed by the same Terrakey.
        /// </summary>
        public virtual ConformityExamArt4ResultsData GetConformityExamArt4Results(int Terrakey)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method takes a combined stage-and-results object plus a reason string. The non-Art4
        /// insert below has the same shape.
        /// </summary>
        public virtual void InsertConformityExamArt4Results(ConformityExamArt4StageAndResultsData data, string conformityReason)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This is the non-Art4 insert. DeleteConformityExamResults handles both kinds through its
        /// isArt4 flag.
        /// </summary>
        public virtual void InsertConformityExamResults(ConformityExamStageAndResultsData data, string conformityReason)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// One delete serves both result kinds, chosen by isArt4. DeleteCoordExamResults takes the
        /// same List&lt;FmtvStatusData&gt; type.
        /// </summary>
        public virtual void DeleteConformityExamResults(List<FmtvStatusData> stata, bool isArt4)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// GetPubHistWithDateOS has the same signature for the OS data.
        /// </summary>
        public virtual List<PubHistWithDateData> GetPubHistWithDate(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This is the typed form of the coord exam results for one Terrakey.
        /// </summary>
        public virtual CoordExamResultsData GetCoordExamResultsData(int Terrakey)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// The result is a list of point lists, one inner list per contour, taken from a single
        /// DigitalPlanData.
        /// </summary>
        public virtual List<List<ContourPtData>> GetContourData(DigitalPlanData d)
        {
            throw new Exception("The method or operation is not implemented.");   
        }


        /// <summary>
        /// This method takes DigitalSelectionParams. GetOSPlan and GetAnalogPlanOrMIFR take their
        /// own selection types.
        /// </summary>
        public virtual List<DigitalPlanData> GetDigitalPlanOrMIFR(DigitalSelectionParams sp)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This is the OSSelectionParams overload of GetOSPlan, returning an untyped ArrayList.
        /// </summary>
        public virtual ArrayList GetOSPlan(OSSelectionParams sp)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method returns an ArrayList for the analog selection, unlike the typed list
        /// returned by the digital counterpart.
        /// </summary>
        public virtual ArrayList GetAnalogPlanOrMIFR(AnalogSelectionParams sp)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        // for get the next SpecSec GE06R/O/A/D... number.
        public virtual int GetNextSpecSecNumberGE06()
        {
            // The method takes no input, so the next number depends only on the override's data.
            // GetMaxSpecSecFromPubQueue is separate and keyed by prefix.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// The prefix string picks which numbers count. The base returns no maximum, not even zero,
        /// for an empty queue.
        /// </summary>
        public virtual int GetMaxSpecSecFromPubQueue(string prefix)
        {
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method has the same query-string input as GetDataSet but returns a single table.
        /// </summary>
        public virtual DataTable GetDataTable(string query)
        {
            throw new Exception("The method or operation is not implemented.");   
        }


        /// <summary>
        /// This is the terrakey-list overload of GetOSPlan. An empty or null list is never checked
        /// in the base.
        /// </summary>
        public virtual ArrayList GetOSPlan(List<int> tks)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This method returns a typed List&lt;OSData&gt; for the same OSSelectionParams that
        /// GetOSPlan takes.
        /// </summary>
        public virtual List<OSData> GetOSPlanFull(OSSelectionParams sp)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method takes the same List&lt;FmtvStatusData&gt; as DeleteConformityExamResults but
        /// has no isArt4 flag.
        /// </summary>
        public virtual void DeleteCoordExamResults(List<FmtvStatusData> stata)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method will update the plan entries for the given terrakeys to a new 
        /// stage given by the parameter
        /// </summary>
        /// <param name="tks"></param>
        /// <param name="newStage"></param>
        public virtual void UpdateStageForWaitingReviewQ(List<int> tks, string newStage)
        {
            // Every key in tks moves to the single newStage string. The base neither checks the
            // list nor validates the stage value.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will update the target data for administrative modifications to assign
        /// </summary>
        /// <param name="NewCoord"></param>
        /// <param name="fmtvRmksData"></param>
        /// <param name="assgnData"></param>
        /// <param name="site_name"></param>
        /// <param name="terrakey"></param>
        public virtual void UpdateTargetDataForAdministrativeAmendmentsAssign(List<CoordData> NewCoord, List<FmtvRemarksData> fmtvRmksData,
            BakFmtvTerraGxData assgnData, string site_name, int terrakey)
        {
            // This method takes the same BakFmtvTerraGxData type as the allotment variant below.
            // It differs only in taking a site_name string where that one takes allot_name.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will update the target data for administrative modifications to allot
        /// </summary>
        /// <param name="NewCoord"></param>
        /// <param name="fmtvRmksData"></param>
        /// <param name="assgnData"></param>
        /// <param name="allot_name"></param>
        /// <param name="terrakey"></param>
        public virtual void UpdateTargetDataForAdministrativeAmendmentsAllot(List<CoordData> NewCoord, List<FmtvRemarksData> fmtvRmksData,
            BakFmtvTerraGxData assgnData, string allot_name, int terrakey)
        {
            // This is the allotment form, with the same argument order as the assignment form.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will update the ge06_maestro entry for a given guid
        /// </summary>
        /// <param name="ge06MaestroData"></param>
        public virtual void UpdateGE06MaestroData(GE06MaestroData ge06MaestroData)
        {
            // This method is paired with InsertGE06MaestroData, which takes the same
            // GE06MaestroData type. Choosing insert or update is left to the caller.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will insert into ge06_maestro table.
        /// </summary>
        /// <param name="ge06MaestroData"></param>
        public virtual void InsertGE06MaestroData(GE06MaestroData ge06MaestroData)
        {
            // This method inserts a GE06MaestroData. A duplicate guid is not checked here.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will return data which are in the maestro table with a status that 
        /// indicates that PT needs to still work on it.  
        /// the desired status is "IN PROCESS" or "ERROR"
        /// </summary>
        /// <returns></returns>
        public virtual List<GE06MaestroData> GetInProcessGE06MaestroData()
        {
            // This method, GetPendingGE06MaestroData and GetGE06MaestroData(guid) are three
            // separate reads. The first two take no arguments.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will return data which are in the maestro table with a status that 
        /// indicates that the material is yet to be processed by PT.  
        /// the desired status is "PENDING"
        /// </summary>
        /// <returns></returns>
        public virtual List<GE06MaestroData> GetPendingGE06MaestroData()
        {
            // Pending rows are returned as a list. An empty queue is reported only by an override.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will return data which are in the maestro table with the guid 
        /// passed as a query parameter
        /// </summary>
        /// <returns></returns>
        public virtual GE06MaestroData GetGE06MaestroData(string guid)
        {
            // This is the single-row read by guid string. Whether an override returns null on no
            // match is up to that override.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// A method to update the fmtv_terra common data across the board!
        /// This is triggered from the GE06 Post Pub Clean Up process
        /// </summary>
        /// <param name="commonData"></param>
        public virtual void UpdateDigitalPlanCommonData(BakFmtvTerraGxData commonData)
        {
            // This method is paired with GetDigitalPlanCommonData. Both use BakFmtvTerraGxData, so
            // an override can read, change and write back the same object type.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// Method to return the common attributes of a digital plan entry which need to be updated
        /// </summary>
        /// <returns></returns>
        public virtual BakFmtvTerraGxData GetDigitalPlanCommonData(int terrakey)
        {
            // This is the read half of the common-data pair, keyed by terrakey.
            throw new Exception("The method or operation is not implemented.");   
        }

        public virtual void InsertCoordExamResults(CoordExamStageAndResultsData data)
        {
            // This method takes a CoordExamStageAndResultsData. DeleteCoordExamResults removes by
            // List<FmtvStatusData>.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will export the data to the MDB for BRIFIC
        /// the bulk of the db operations will take place in this method.
        /// </summary>
        /// <param name="dir">location where mdb has to be saved</param>
        /// <param name="mdb">name of the mdb</param>
        /// <param name="isSilent">flag to indicate whether the export to mdb should be
        /// done without user intervention and without autmoatically launching the external
        /// application</param>
        public virtual void ExportMDBForBRIFIC(string dir, string mdb, bool isSilent)
        {
            // This void overload takes a file name and an isSilent flag. The bool overload below
            // reports through an AbstractStringBuilder instead.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will export the data to the MDB for BRIFIC
        /// the bulk of the db operations will take place in this method.
        /// </summary>
        /// <param name="dir">location where mdb has to be saved</param>
        /// <param name="sb">exporting result message that raise exception</param>
        /// <returns>successfully created or not</returns>
        public virtual bool ExportMDBForBRIFIC(string dir, AbstractStringBuilder sb)
        {
            // In the base this overload never returns false: failure shows up as an exception, and
            // sb is left untouched.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will export the data to the MDB for TPR-PC
        /// the bulk of the db operations will take place in this method.
        /// </summary>
        /// <param name="dir">location where mdb has to be saved</param>
        /// <param name="mdb">name of the mdb</param>
        public virtual void ExportMDBForTPR(string dir, string mdb)
        {
            // This method takes a directory and a database name only, with no selection
            // parameters.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will export the data to the MDB given the selection
        /// parameters. the bulk of the db operations will take place in this method.
        /// </summary>
        /// <param name="dir">location where mdb has to be saved</param>
        /// <param name="mdb">name of the mdb</param>
        /// <param name="sp">selection parameters</param>
        public virtual void ExportMDBForDigital(string dir, string mdb,
            DigitalSelectionParams sp)
        {
            // This method takes DigitalSelectionParams, as GetDigitalPlanOrMIFR does, along with
            // the target dir and mdb.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will export the data to the MDB given the selection
        /// parameters. the bulk of the db operations will take place in this method.
        /// </summary>
        /// <param name="dir">location where mdb has to be saved</param>
        /// <param name="mdb">name of the mdb</param>
        /// <param name="sp">selection parameters</param>
        public virtual void ExportMDBForLeroy(string dir, string mdb,
            DigitalSelectionParams sp)
        {
            // This method has the same signature as ExportMDBForDigital but is a separate member
            // that must be overridden on its own.
            throw new Exception("The method or operation is not implemented.");   
        }

        /// <summary>
        /// This method will export the data to the MDB given the selection
        /// parameters. the bulk of the db operations will take place in this method.
        /// </summary>
        /// <param name="dir">location where mdb has to be saved</param>
        /// <param name="sp">selection parameters</param>
        /// <param name="append">if set true, then append to existing file otherwise create new one</param>
        /// <param name="destTablesAndSpecs">dictionary of destation tables and their specs</param>
        public virtual void ExportMDBForSpecSec(string dir,
            DigitalSelectionParams sp, bool includeArt5, bool append,
            Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs,
            List<string> queriesForRelatedInPlan, object sqlQueryProvider)
        {
            // sqlQueryProvider is typed object, matching the object returned by
            // GetSqlQueryProvider. includeArt5 and append are flags, and destTablesAndSpecs maps
            // table names to ITxt2dbSpec2.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method and its analog and OS siblings each take one isArt5 flag and return
        /// special-section numbers as ints.
        /// </summary>
        public virtual List<int> GetAvailableSpecialSectionsDigital(bool isArt5)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the analog form of the available-section list.
        /// </summary>
        public virtual List<int> GetAvailableSpecialSectionsAnalog(bool isArt5)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the OS form of the available-section list.
        /// </summary>
        public virtual List<int> GetAvailableSpecialSectionsOS(bool isArt5)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method will export the data to the MDB.
        /// the bulk of the db operations will take place in this method.
        /// </summary>
        /// <param name="dir">location where mdb has to be saved</param>
        /// <param name="mdb">name of the mdb</param>
        public virtual void ExportMDBForProcessing(string dir, string mdb)
        {
            // This method takes a directory and a database name only, with the same shape as
            // ExportMDBForTPR.
            throw new Exception("The method or operation is not implemented.");
        }




        /// <summary>
        /// terrakey and TestPackageId arrive as strings, not ints, and the base never converts or
        /// checks them.
        /// </summary>
        public virtual DataSet executeStoredProcedureForGE06TestDB(string procedureName, string terrakey, string TestPackageId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// terrakey, ss_no and brific_no are all strings. The method returns a DataSet, unlike
        /// executeStoredProcedure.
        /// </summary>
        public virtual DataSet executeStoredProcedureForGE06WebPub(string procedureName, string terrakey, string ss_no, 
            string brific_no)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The result maps a string to an int count, as in BulkImport.
        /// </summary>
        public virtual Dictionary<string, int> BulkImportAllTablesFromProd()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method takes one database name and returns the same string-to-int map as
        /// BulkImportAllTablesFromProd.
        /// </summary>
        public virtual Dictionary<string, int> BulkImport(string msAccessDBName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method returns int keys for one sfnID string. An empty list and an exception are
        /// different outcomes for a caller.
        /// </summary>
        public virtual List<int> DeleteRelatedArt4NoticeFromConformityReviewQIfNecessary(string sfnID)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This is the list form of DeleteArt4Notice. It takes one list of keys and one list of
        /// logs.
        /// </summary>
        public virtual void DeleteArt4Notices(List<int> terrakey, List<GE06logData> ge06logData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the single-notice form, with one key and one log row.
        /// </summary>
        public virtual void DeleteArt4Notice(int terrakey, GE06logData ge06logData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Each key gets the same d1 date. The logs list is passed alongside the keys.
        /// </summary>
        public virtual void UpdateD1For30DaysPeriod(DateTime d1, List<int> terrakey, 
            List<GE06logData> ge06logData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The isOK flag covers both outcomes here. UpdateDatabaseAfterCoordCheckOK and
        /// UpdateDatabaseAfterCoordCheckFails split them into two separate members.
        /// </summary>
        public virtual void UpdateDatabaseAfterCoordCheck(bool isOK, bool isAfter40Days, List<int> terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The result groups strings by DateTime key. The shape allows several strings per date.
        /// </summary>
        public virtual Dictionary<DateTime, List<string>> GetAssignmentsInConformityReviewQFor30days()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// The result maps strings to bools. An override decides the meaning of any key it leaves
        /// out.
        /// </summary>
        public virtual Dictionary<string, bool> GetAuthorizedUsedForWebUpdates()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This method returns a TerRaKeyAndNoticeType for one adm_ref_id. Compare
        /// GetTerRaKeyAndIntent, which returns a table.
        /// </summary>
        public virtual TerRaKeyAndNoticeType GetTerRaKeyAndNoticeTypeFromAdmRefID(string adm_ref_id)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        

        /// <summary>
        /// This is the success-only variant, keeping the isAfter40Days flag of the combined method.
        /// </summary>
        public virtual void UpdateDatabaseAfterCoordCheckOK(bool isAfter40Days, List<int> terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This is the failure-only variant, with no flag.
        /// </summary>
        public virtual void UpdateDatabaseAfterCoordCheckFails(List<int> terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Three key lists arrive together. The base puts no rule on their overlap.
        /// </summary>
        public virtual void SendNoticesInCoordCheckReviewQ(List<int> terrakeyAmend,
            List<int> terrakeyTB3, List<int> terrakeysCoordToBeLeftInCoordObjections)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// RemovePubRequest is a flag alongside the keys and logs. Both lists pass through
        /// unchecked.
        /// </summary>
        public virtual void RemoveNoticesFromCoordCheckReviewQ(List<int> terrakey,
            List<GE06logData> ge06logData, bool RemovePubRequest)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method handles one terrakey plus the isToBePutInPartB flag.
        /// </summary>
        public virtual void UpdateDatabaseForModificationWhichDoesNotRequireCoordExam(int terrakey, bool isToBePutInPartB)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method and its three siblings each return a DataTable for one terrakey. The SFN web
        /// variant adds an int target.
        /// </summary>
        public virtual DataTable RetrieveNoticeDataSet(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This method returns related allotment rows for one terrakey.
        /// </summary>
        public virtual DataTable RetrieveRelatedAllotmentNoticesDataSet(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This method returns related assignment rows for one terrakey.
        /// </summary>
        public virtual DataTable RetrieveRelatedAssignmentNoticesDataSet(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This is the SFN variant, with an extra int target argument.
        /// </summary>
        public virtual DataTable RetrieveRelatedSFNNoticesDataSetForWeb(int terrakey, int target)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        

        /// <summary>
        /// Adm, AssocAllotSfnId and AdmAllotId are strings, and no check is made here on any of
        /// them.
        /// </summary>
        public virtual void updateDBWithAllotSFNIdIfNecessary(string Adm, string AssocAllotSfnId, 
            string AdmAllotId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the read half of the SS log. UpdateGE06SSLogData takes the same BroadcastingPlan
        /// argument.
        /// </summary>
        public virtual GE06SSLogData GetGE06SSLogData(string ss_no, 
            string brific_no, BroadcastingPlan broadcastingPlan)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method writes back a GE06SSLogData for the given BroadcastingPlan.
        /// </summary>
        public virtual void UpdateGE06SSLogData(GE06SSLogData ge06SSLogData, BroadcastingPlan broadcastingPlan)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// The insert takes no BroadcastingPlan, unlike the read and the update.
        /// </summary>
        public virtual void InsertGE06SSLogData(GE06SSLogData ge06SSLogData)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// The isCoordCompleted flag picks which set of strings is returned for the notice.
        /// </summary>
        public virtual List<string> RetrieveCoordFromNotice(int terrakey, bool isCoordCompleted)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// C# lets a method that throws leave its out parameters unassigned. A caller of the base
        /// therefore never sees coordRequired, coordCompleted, objectionBy or isForReviewQ, because
        /// the call never returns.
        /// </summary>
        public virtual bool isCoordCheckOK(int terrakey, out List<string> coordRequired, 
            out List<string> coordCompleted, out List<string> objectionBy, out bool isForReviewQ)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This method takes a list of ints and returns strings. Duplicate keys are not collapsed
        /// here.
        /// </summary>
        public virtual List<string> GetAdmsFromOSTerrakeys(List<int> tkeysList)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This overload takes an adm list and a dateOfReceipt. The string overload above takes a
        /// query.
        /// </summary>
        public virtual DataTable GetPotentiallyAffectedOSInAdms(List<string> admWithin1000Km,
            DateTime dateOfReceipt)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method takes a country list with no date, unlike the adm overload above.
        /// </summary>
        public virtual DataTable GetPotentiallyAffectedOSInCountries(List<string> countriesWithin1000Km)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method takes no arguments and returns one table.
        /// </summary>
        public virtual DataTable RetrieveNoticesForCoordExamDataSet()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the only method in the base that returns a value instead of throwing, and that
        /// value is null. Code that enumerates the result without a null check gets a
        /// NullReferenceException.
        /// </summary>
        public virtual List<FmtvStatusData> GetNoticesInReviewQ(string sfn_id)
        {
            return null;
        }

        /// <summary>
        /// This method and RetrieveTB5NoticesDataSet take no arguments and return tables.
        /// </summary>
        public virtual DataTable RetrieveAmendmentNoticesDataSet()
        {
            throw new Exception("The method or operation is not implemented.");
        }



        /// <summary>
        /// This method has the same shape as RetrieveAmendmentNoticesDataSet.
        /// </summary>
        public virtual DataTable RetrieveTB5NoticesDataSet()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// There are three Art5 forms: no arguments, Bulk, and one that takes d_rcv. Each is
        /// overridden separately.
        /// </summary>
        public virtual DataTable RetrieveNoticesForConformityExamArt5DataSet()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the Bulk Art5 form, with no arguments.
        /// </summary>
        public virtual DataTable RetrieveNoticesForConformityExamArt5BulkDataSet()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This is the d_rcv overload, chosen when a DateTime is passed.
        /// </summary>
        public virtual DataTable RetrieveNoticesForConformityExamArt5DataSet(DateTime d_rcv)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the Art4 form, with no arguments.
        /// </summary>
        public virtual DataTable RetrieveNoticesForConformityExamArt4DataSet()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The is40days flag picks the set. Compare the isAfter40Days flag in the coord-check
        /// updates.
        /// </summary>
        public virtual DataTable RetrieveNoticesForCoordCheckDataSet(bool is40days)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// The lookup key is adm, sfn_id and d_rcv. The conformity Art5 counterpart has the same
        /// parameters.
        /// </summary>
        public virtual DataTable RetrieveRelatedNoticesAlreadyInDBForCoordExamDataSet(string adm, 
            string sfn_id, DateTime d_rcv)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method returns an EquivalentNoticeType for one terrakey.
        /// </summary>
        public virtual EquivalentNoticeType GetEquivalentNoticeType(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method gives a bool for one terrakey, and the base never returns false.
        /// </summary>
        public virtual bool IsInConformityReviewQ(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method has the same parameters as the coord-exam variant above.
        /// </summary>
        public virtual DataTable RetrieveRelatedNoticesAlreadyInDBForConformityExamArt5DataSet(string adm,
             string sfn_id, DateTime d_rcv)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The Art4 form uses adm_allot_id in place of sfn_id and takes no date.
        /// </summary>
        public virtual DataTable RetrieveRelatedNoticesAlreadyInDBForConformityExamArt4DataSet(string adm,
             string adm_allot_id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The key is adm, adm_ref_id and d_rcv.
        /// </summary>
        public virtual DataTable RetrieveNoticesByAdmRefIdRecordedInPlanDataSet(string adm,
             string adm_ref_id, DateTime d_rcv)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual ArrayList GetAnalogPlanSelectedForPub()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the keys-only analog selection.
        /// </summary>
        public virtual List<int> GetAnalogPlanSelectedForPubTerrakeys()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method and GetDigitalPlanPublishedDoc take one specSec and return an ArrayList.
        /// </summary>
        public virtual ArrayList GetAnalogPlanPublishedDoc(int specSec)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the digital counterpart of GetAnalogPlanPublishedDoc.
        /// </summary>
        public virtual ArrayList GetDigitalPlanPublishedDoc(int specSec)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the analog pair, with the same shape as the digital and OS pairs.
        /// </summary>
        public virtual List<CoordData> GetAnalogCoordNotifiedForPubDoc()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the "required" half of the analog pair.
        /// </summary>
        public virtual List<CoordData> GetAnalogCoordRequiredForPubDoc()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This method matches ExportMDBForSpecSec but has no queriesForRelatedInPlan and no
        /// sqlQueryProvider.
        /// </summary>
        public virtual void ExportMDBForSpecSecAnalog(string dir,
            AnalogSelectionParams dsp, bool includeArt5, 
            bool append, Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// isForCoord and isForArt5 are separate flags. RetrieveNoticeDataSetLinkedToAllot has the
        /// same pair.
        /// </summary>
        public virtual DataTable RetrieveNoticeDataSetSFN(string adm, 
            string sfn, DateTime d_rcv, bool isForCoord, bool isForArt5)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method takes adm and sfn only, with no date or flags.
        /// </summary>
        public virtual DataTable RetrieveAllNoticesDataSetSFNForCoordCheck(string adm, 
            string sfn)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method uses allotRefId where RetrieveNoticeDataSetSFN uses sfn.
        /// </summary>
        public virtual DataTable RetrieveNoticeDataSetLinkedToAllot(string adm, 
            string allotRefId, DateTime d_rcv, bool isForCoord, bool isForArt5)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The second argument is named sfn, but the method name says adm ref id.
        /// </summary>
        public virtual DataTable RetrieveNoticeDataSetAdmRefId(string adm,
            string sfn, DateTime d_rcv)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This method will export the data to the MDB given the selection
        /// parameters. the bulk of the db operations will take place in this method.
        /// </summary>
        /// <param name="dir">location where mdb has to be saved</param>
        /// <param name="mdb">name of the mdb</param>
        /// <param name="sp">selection parameters</param>
        public virtual void ExportMDBForAnalog(string dir, string mdb,
            AnalogSelectionParams sp)
        {
            // This method takes AnalogSelectionParams, as GetAnalogPlanOrMIFR does.
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// This is the OS pair, with the same shape as the digital and analog pairs.
        /// </summary>
        public virtual List<CoordData> GetOSCoordNotifiedForPubDoc()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This is the "required" half of the OS pair.
        /// </summary>
        public virtual List<CoordData> GetOSCoordRequiredForPubDoc()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method takes no arguments and returns an int.
        /// </summary>
        public virtual int GetSSToBeExported()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method returns a bool with no user argument.
        /// </summary>
        public virtual bool IsAuthorizedUserForAssignCirc()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method takes no arguments and returns List&lt;BakRrcRmksData&gt;.
        /// </summary>
        public virtual List<BakRrcRmksData> GetAllPlanRmks()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method is keyed by allotkey, not terrakey.
        /// </summary>
        public virtual List<BakRrcSubAreaData> GetSubAreaData(int allotkey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method returns a single BakRrcAllotmentData for one terrakey.
        /// </summary>
        public virtual BakRrcAllotmentData GetAllotmentData(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// There are two overloads: by terrakey, or by adm, ctry and a list of contour id strings.
        /// </summary>
        public virtual List<BakRrcContourData> GetAllotmentContourData(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This overload takes string keys plus a list of contourIds.
        /// </summary>
        public virtual List<BakRrcContourData> GetAllotmentContourData(string adm,
            string ctry, List<string> contourIds)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method and the next two return OS side lists for one terrakey.
        /// </summary>
        public virtual List<OSOpAgcyData> GetOSOpAgcy(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method returns List&lt;OSNatSrvData&gt; for one terrakey.
        /// </summary>
        public virtual List<OSNatSrvData> GetOSNatSrv(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");       
        }

        /// <summary>
        /// This method returns List&lt;OSSystemTypeData&gt; for one terrakey.
        /// </summary>
        public virtual List<OSSystemTypeData> GetOSSystemType(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the OS counterpart of GetPubHistWithDate.
        /// </summary>
        public virtual List<PubHistWithDateData> GetPubHistWithDateOS(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method returns List&lt;OSRxTxAntGeoPtData&gt; for one terrakey.
        /// </summary>
        public virtual List<OSRxTxAntGeoPtData> GetOSG13RxData(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is an existence check, and the base never returns false.
        /// </summary>
        public virtual bool HasTerrakey(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// The method returns object, which ExportMDBForSpecSec takes back as sqlQueryProvider.
        /// Callers must cast it.
        /// </summary>
        public virtual object GetSqlQueryProvider()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void ExportMDBForGE75(string dir, string mdb)
        {
            // This member and the next two throw NotImplementedException instead of a plain
            // Exception, so a catch filtered on that type behaves differently here.
            throw new NotImplementedException();
        }

        /// <summary>
        /// This overload adds the isArt5 flag. C# picks it by argument count.
        /// </summary>
        public virtual void ExportMDBForGE75(string dir, string mdb, bool isArt5)
        {
            throw new NotImplementedException();
        }

        public virtual void ExportMDBForSpecSecLfMf(string dir, AnalogSelectionParams sp, bool includeArt5, bool append,
            Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs)
        {
            // This method takes the same analog selection type as ExportMDBForSpecSecAnalog. It
            // also throws NotImplementedException.
            throw new NotImplementedException();
        }

        public virtual void ExportMDBForSpecSecOS(string dir, OSSelectionParams sp,
            Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs)
        {
            // This method takes OSSelectionParams and a table-spec dictionary only, with no append
            // flag.
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual GE75Stats GetGE75Stats()
        {
            // This method returns a GE75Stats with no arguments.
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual int GetConformityFindingCount(bool isArt5, bool isFav)
        {
            // This method and GetConformityFindingTerrakeys share the isArt5 and isFav flags. The
            // first returns a count and the second returns keys.
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual List<int> GetConformityFindingTerrakeys(bool isArt5, bool isFav)
        {
            // This is the keys form of the finding query.
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void ExportMDBForDigitalBackwardCompatible(string dir,
            string mdb, string adm, bool isArt5, bool isArt4AndArt5, 
            bool includeAnalog, bool includeResults, bool includeRmks, bool include_C7_F7)
        {
            // Seven bool flags follow dir, mdb and adm. The calls are positional, so the argument
            // order matters.
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void StoreNoticeDatas(List<NoticeData> dd)
        {
            // This method stores a list of NoticeData, and the base never touches it.
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual NoticeRrcRmksData GetNoticeRrcRmks(int terrakey)
        {
            // This method and the four getters below read the notice parts of one terrakey, each
            // with its own type.
            throw new Exception("The method or operation is not implemented.");
        }
        public virtual List<NoticeFmtvAntDiagData> GetNoticeFmtvAntDiag(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public virtual List<NoticeFmtvAntHgtData> GetNoticeFmtvAntHgt(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public virtual NoticeFmtvTerraData GetNoticeFmtvTerra(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public virtual NoticeFmtvOpPrdData GetNoticeFmtvOpPrd(int terrakey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// facs is filled in by the override, not returned, so the caller must pass an existing
        /// dictionary.
        /// </summary>
        public virtual void PopulateFreqAndCoords(bool isNotice, bool isArt5, 
            string adm, bool isGE06DRelated, 
            Dictionary<FreqAndCoord, List<int>> facs)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method also fills a caller-owned dictionary, here mapping strings to ints.
        /// </summary>
        public virtual void PopulateAdmRefIdLookup(bool isNotice, bool isArt5, 
            string adm, bool isGE06DRelated, 
            Dictionary<string, int> admRefIds)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method has a no-argument overload and an adm overload.
        /// </summary>
        public virtual DataTable RetrieveNoticesForConformityExamArt5AllDataSet()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the adm overload.
        /// </summary>
        public virtual DataTable RetrieveNoticesForConformityExamArt5AllDataSet(string adm)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method fills a caller-owned dictionary keyed by int, selected by isCoordCompleted.
        /// </summary>
        public virtual void PopulateFmtvCoordLookup(bool isCoordCompleted, 
            Dictionary<int, List<string>> coords)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method fills a caller-owned dictionary of int to bool, selected by isConformity.
        /// </summary>
        public virtual void PopulateFmtvFdgLookup(bool isConformity,
            Dictionary<int, bool> fdgs)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the analog form of GetDigitalPlanCandidatesForPub.
        /// </summary>
        public virtual ArrayList GetAnalogPlanCandidatesForPub(bool isFinal)
        {
            throw new Exception("The method or operation is not implemented.");            
        }

        /// <summary>
        /// This is the isFinal overload of GetAnalogPlanSelectedForPub.
        /// </summary>
        public virtual ArrayList GetAnalogPlanSelectedForPub(bool isFinal)
        {
            throw new Exception("The method or operation is not implemented.");            
        }

        /// <summary>
        /// There are two overloads: adms alone, or adms with a list of FreqRangeStr.
        /// </summary>
        public virtual DataTable RetrieveNoticesForPlanningExerciseDataSet(List<string> adms)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method returns one point per key. The allotment form returns a list of lists.
        /// </summary>
        public virtual List<GeoPoint> GetDigitalAssignmentPoints(List<int> tks)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method returns one point list per key.
        /// </summary>
        public virtual List<List<GeoPoint>> GetDigitalAllotmentPoints(List<int> tks)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This overload adds frequency ranges.
        /// </summary>
        public virtual DataTable RetrieveNoticesForPlanningExerciseDataSet(List<string> adms, 
            List<FreqRangeStr> freqs)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void ExportMDBForOS(string dir, string mdb,
            OSSelectionParams sp)
        {
            // This method takes OSSelectionParams along with dir and mdb.
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void GenerateFilesForGE75(string dir, bool toBackward, int circ, bool unixStyle)
        {
            // toBackward, circ and unixStyle arrive as plain values and are passed through
            // unchecked.
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual int GetBRIFICNumberBestGuessForGE75()
        {
            // This method has the same shape as GetBRIFICNumber.
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual ArrayList GetDigitalCompatibility(string filter, bool isUHF)
        {
            // This method and the six below take a filter and an isUHF flag, and all of them throw
            // NotImplementedException.
            throw new NotImplementedException();
        }

        public virtual ArrayList GetD2OCompatibility(string filter, bool isUHF)
        {
            // This is the D2O variant.
            throw new NotImplementedException();
        }

        public virtual ArrayList GetO2DCompatibility(string filter, bool isUHF)
        {
            // This is the O2D variant.
            throw new NotImplementedException();
        }

        public virtual DigitalOutputAndContourDatas GetDigitalOutput(string filter, bool isUHF)
        {
            // This method returns DigitalOutputAndContourDatas.
            throw new NotImplementedException();
        }

        public virtual DigitalAnalysisAndContourDatas GetDigitalAffected(string filter, bool isUHF)
        {
            // This method and GetDigitalInterferers share the DigitalAnalysisAndContourDatas
            // return type.
            throw new NotImplementedException();
        }

        public virtual DigitalAnalysisAndContourDatas GetDigitalInterferers(string filter, bool isUHF)
        {
            // This is the interferer form.
            throw new NotImplementedException();
        }

        public virtual List<OSOutputData> GetOSInterfOrAffected(string filter, bool isUHF)
        {
            // This is the OS output list, and it also throws NotImplementedException.
            throw new NotImplementedException();
        }
    }
}
