/*
 * Tells a ReaderConsumer which reader fields make up each kind of analog contour row, and which
 * data class each row fills. Each concrete consumer sets typName to its data class's full name and
 * builds a field list only when none is registered under that name. Output contours list
 * rx_shp1_obj and rx_shp2_obj first, then AppendFields adds the four fields both kinds share.
 */
using System.Collections;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
    public abstract class AnalogContourConsumer : ReaderConsumer<AnalogContourData>
    {
        /// <summary>
        /// Must run after fieldsAndTypes holds any subclass-specific fields, because it appends the
        /// shared ones, registers the list under typName and then calls BuildFieldsForSQL.
        /// </summary>
        protected void AppendFields()
        {
            fieldsAndTypes.Add(new FieldsAndTypes("terrakey", "t", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("tx_pt_obj", "c", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("rx_shp3_obj", "c", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("ch_idx", "c", 1));

            fieldsAndTypesArrayListsHash[typName] = fieldsAndTypes;

            BuildFieldsForSQL();
        }
    }

    public class AnalogAffectedContourConsumer : AnalogContourConsumer
    {
        public AnalogAffectedContourConsumer()
        {
            typName = new AnalogAffectedContourData().GetType().FullName;

            if (fieldsAndTypesArrayListsHash[typName] == null)
            {
                fieldsAndTypes = new ArrayList(); // happens once per process
                AppendFields();
            }
        }

        public override void AddRow(IDataReader rdr, int offset)
        {
            AddRow(rdr, new AnalogAffectedContourData(), offset);
        }
    }

    public class AnalogOutputContourConsumer : AnalogContourConsumer
    {
        public AnalogOutputContourConsumer()
        {
            typName = new AnalogOutputContourData().GetType().FullName;

            if (fieldsAndTypesArrayListsHash[typName] == null)
            {
                fieldsAndTypes = new ArrayList(); // happens once per process
                fieldsAndTypes.Add(new FieldsAndTypes("rx_shp1_obj", "c", 1));
                fieldsAndTypes.Add(new FieldsAndTypes("rx_shp2_obj", "c", 1));
                AppendFields();
            }
        }

        public override void AddRow(IDataReader rdr, int offset)
        {
            AddRow(rdr, new AnalogOutputContourData(), offset);
        }
    }
}
