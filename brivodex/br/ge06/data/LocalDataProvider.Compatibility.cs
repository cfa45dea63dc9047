/*
 * Runs the compatibility and analysis queries for LocalDataProvider. Each method builds one or two
 * reader consumers and asks m_sqlQuery for SQL built from the consumers' field lists and the
 * caller's filter. It then has m_dataRetriever fill those consumers and returns their rows. The
 * UHF flag picks the consumer subtype and also goes to the query builder, so the selected fields
 * and the query match the same band. The OS method is the exception: its query is built without a
 * field list from the consumer.
 */
#region Using directives

using System.Collections.Generic;
using System.Collections;

using Iesi.Collections.Generic;

using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using sqlQueryProvider;
using System.Windows.Forms;

#endregion

namespace brivodex.br.ge06.data
{
    public abstract partial class LocalDataProvider : AbstractDataProvider
    {
        #region Methods
        public override ArrayList GetDigitalCompatibility(string filter, bool isUHF)
        {
            // The two branches differ only in the consumer type; each one hands that consumer's
            // FieldsForSQL to the query, so the columns read back match what that consumer
            // expects.
            if (isUHF)
            {
                D2DCompatibilityUHFConsumer reader = new D2DCompatibilityUHFConsumer();
                string Query = m_sqlQuery.retrieveQueryDigitalCompatibility(
                    reader.FieldsForSQL, filter, isUHF);
                m_dataRetriever.FillReaderConsumer(reader, Query);

                // The ArrayList constructor copies the consumer's rows into a new list, so changes
                // to the returned list do not affect reader.Rows.
                return new ArrayList(reader.Rows);
            }
            else
            {
                D2DCompatibilityVHFConsumer reader = new D2DCompatibilityVHFConsumer();
                string Query = m_sqlQuery.retrieveQueryDigitalCompatibility(
                    reader.FieldsForSQL, filter, isUHF);
                m_dataRetriever.FillReaderConsumer(reader, Query);

                return new ArrayList(reader.Rows);
            }
        }

        public override ArrayList GetD2OCompatibility(string filter, bool isUHF)
        {
            D2OCompatibilityConsumer reader = new D2OCompatibilityConsumer();
            string Query = m_sqlQuery.retrieveQueryD2OCompatibility(
                reader.FieldsForSQL, filter, isUHF);
            m_dataRetriever.FillReaderConsumer(reader, Query);

            return new ArrayList(reader.Rows);
        }

        public override ArrayList GetO2DCompatibility(string filter, bool isUHF)
        {
            O2DCompatibilityConsumer reader = new O2DCompatibilityConsumer();
            string Query = m_sqlQuery.retrieveQueryO2DCompatibility(
                reader.FieldsForSQL, filter, isUHF);
            m_dataRetriever.FillReaderConsumer(reader, Query);

            return new ArrayList(reader.Rows);
        }

        public override DigitalOutputAndContourDatas GetDigitalOutput(string filter, bool isUHF)
        {
            DigitalOutputConsumer reader1 = new DigitalOutputConsumer();
            // The casts to DigitalContourConsumer give both arms of the conditional the same type,
            // which the conditional operator requires.
            DigitalContourConsumer reader2 = (!isUHF) ? (DigitalContourConsumer)new DigitalContourVHFConsumer() :
                (DigitalContourConsumer)new DigitalContourUHFConsumer();

            // Merging both consumers' fields lets one query supply the output rows and the contour
            // rows together.
            string Query = m_sqlQuery.retrieveQueryDigitalFeaturesForOutput(
                ReaderConsumer.MergeFieldsForSQL(reader1, reader2), filter, "", isUHF, true);

            // One query fills both consumers, so output data and contour data come from the same
            // result set.
            m_dataRetriever.FillReaderConsumer(reader1, reader2, Query);

            return new DigitalOutputAndContourDatas(reader1.Rows, reader2.Rows);
        }

        public override DigitalAnalysisAndContourDatas GetDigitalAffected(string filter, bool isUHF)
        {
            ReaderConsumer<DigitalAnalysisData> reader1 = (!isUHF) ? (ReaderConsumer<DigitalAnalysisData>)new DigitalAffectedVHFConsumer() :
                (ReaderConsumer<DigitalAnalysisData>)new DigitalAffectedUHFConsumer();
            DigitalContourConsumer reader2 = (!isUHF) ? (DigitalContourConsumer)new DigitalAffectedContourVHFConsumer() :
                (DigitalContourConsumer)new DigitalAffectedContourUHFConsumer();

            string Query = m_sqlQuery.retrieveDigitalAffectedQuery(
                ReaderConsumer.MergeFieldsForSQL(reader1, reader2), filter, isUHF);
            m_dataRetriever.FillReaderConsumer(reader1, reader2, Query);

            return new DigitalAnalysisAndContourDatas(reader1.Rows, reader2.Rows);
        }

        public override DigitalAnalysisAndContourDatas GetDigitalInterferers(string filter, bool isUHF)
        {
            ReaderConsumer<DigitalAnalysisData> reader1 = (!isUHF) ? (ReaderConsumer<DigitalAnalysisData>)new DigitalInterferersVHFConsumer() :
                (ReaderConsumer<DigitalAnalysisData>)new DigitalInterferersUHFConsumer();
            DigitalContourConsumer reader2 = (!isUHF) ? (DigitalContourConsumer)new DigitalInterferersContourVHFConsumer() :
                (DigitalContourConsumer)new DigitalInterferersContourUHFConsumer();

            string Query = m_sqlQuery.retrieveDigitalInterferersQuery(
                ReaderConsumer.MergeFieldsForSQL(reader1, reader2), filter, isUHF);
            m_dataRetriever.FillReaderConsumer(reader1, reader2, Query);

            return new DigitalAnalysisAndContourDatas(reader1.Rows, reader2.Rows);
        }

        /// <summary>
        /// Unlike the other methods, this passes no field list to the query builder, and it returns
        /// the consumer's own Rows list, not a copy.
        /// </summary>
        public override List<OSOutputData> GetOSInterfOrAffected(string filter, bool isUHF)
        {
            OSOutputConsumer reader = new OSOutputConsumer();

            string Query = m_sqlQuery.retrieveOSInterfOrAffectedQuery(filter, isUHF);
            m_dataRetriever.FillReaderConsumer(reader, Query);

            return reader.Rows;
        }
        #endregion
    }
}
