/*
 * Builds, for each concrete contour type, an ordered list of column descriptors and hands it to
 * BuildFieldsForSQL. The base ReaderConsumer then uses these descriptors to read rows from an
 * IDataReader. Each concrete constructor uses its data type's full name as the key. Only when the
 * lookup under that key yields null does it start a new list with terrakey and call the VHF or UHF
 * appender, which stores the list under that key. AddRow then reads one row into a fresh VHF or
 * UHF data object.
 */
using System.Collections;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Encapsulates contour returned by the web service.
	/// See <c>ReaderConsumer</c> for more details.
    /// This class houses the common concrete methods between VHF and UHF classes.
	/// </summary>
    public abstract class DigitalContourConsumer : ReaderConsumer<DigitalContourData>
    {
        /// <summary>
        /// Appends the nine scalar columns shared with UHF, then one entry each for multi_acs and
        /// multi_avs, built from empty arrays with zero counts. Because the arrays are empty, every
        /// loop below runs zero times, so the VHF list ends with 12 entries: terrakey, nine scalars
        /// and the two array entries.
        /// </summary>
        protected void AppendVHFFields()
        {
            fieldsAndTypes.Add(new FieldsAndTypes("notice_type", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("linked_type", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("tx_pt_obj", "c", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("rx_shps_obj", "c", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("ch_idx_ac", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("ch_idx_av", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("ch_idx_as", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("multi_ac", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("multi_av", "z", 1));

            string[] a = { };
            string[] b = { };
            string[] c = { };

            for (int i = 0; i < a.Length; ++i)
            {
                a[i] = null;
                b[i] = null;
                c[i] = "z";
            }

            fieldsAndTypes.Add(new FieldsAndTypes(a, c, "multi_acs", 0, 0));

            for (int i = 1; i < a.Length; ++i)
            {
                fieldsAndTypes.Add(new FieldsAndTypes());
            }

            fieldsAndTypes.Add(new FieldsAndTypes(b, c, "multi_avs", 0, 0));

            for (int i = 1; i < a.Length; ++i)
            {
                fieldsAndTypes.Add(new FieldsAndTypes());
            }

            // The list is stored under typName before BuildFieldsForSQL runs, so a later
            // constructor finds a non-null entry and skips building it again.
            fieldsAndTypesArrayListsHash[typName] = fieldsAndTypes;
            BuildFieldsForSQL();
        }

        protected void AppendUHFFields()
        {
            fieldsAndTypes.Add(new FieldsAndTypes("notice_type", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("linked_type", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("tx_pt_obj", "c", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("rx_shps_obj", "c", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("ch_idx_ac", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("ch_idx_av", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("ch_idx_as", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("multi_ac", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("multi_av", "z", 1));

            // Each array has 49 slots: a holds multi_ac0 to multi_ac48, b holds multi_av0 to
            // multi_av48, and every type code in c is z.
            string[] a = new string[49];
            string[] b = new string[49];
            string[] c = new string[49];

            for (int i = 0; i < a.Length; ++i)
            {
                a[i] = "multi_ac" + i;
                b[i] = "multi_av" + i;
                c[i] = "z";
            }

            fieldsAndTypes.Add(new FieldsAndTypes(a, c, "multi_acs", 49, 0));

            // The array entry plus these 48 empty descriptors make multi_acs take 49 list entries,
            // matching its 49 names. The same is done for multi_avs, so the UHF list has 1 + 9 +
            // 49 + 49 + 2 = 110 entries.
            for (int i = 1; i < a.Length; ++i)
            {
                fieldsAndTypes.Add(new FieldsAndTypes());
            }

            fieldsAndTypes.Add(new FieldsAndTypes(b, c, "multi_avs", 49, 0));

            for (int i = 1; i < a.Length; ++i)
            {
                fieldsAndTypes.Add(new FieldsAndTypes());
            }

            fieldsAndTypes.Add(new FieldsAndTypes("is_multi_all_ac", "z", 1));
            fieldsAndTypes.Add(new FieldsAndTypes("is_multi_all_av", "z", 1));

            fieldsAndTypesArrayListsHash[typName] = fieldsAndTypes;
            BuildFieldsForSQL();
        }
    }

    /// <summary>
    /// Concrete VHF implementation
    /// </summary>
    public class DigitalContourVHFConsumer : DigitalContourConsumer
    {
        public DigitalContourVHFConsumer()
        {
            typName = new DigitalContourVHFData().GetType().FullName;

            // The list is built only when nothing is stored yet under this type name; otherwise
            // fieldsAndTypes is not assigned here.
            if (fieldsAndTypesArrayListsHash[typName] == null)
            {
                fieldsAndTypes = new ArrayList();
                fieldsAndTypes.Add(new FieldsAndTypes("terrakey", "t", 1));
                AppendVHFFields();
            }
        }

        /// <summary>
        /// A new DigitalContourVHFData is passed on each call, so each row is read into its own
        /// object.
        /// </summary>
        public override void AddRow(IDataReader rdr, int offset)
        {
            AddRow(rdr, new DigitalContourVHFData(), offset);
        }
    }

    /// <summary>
    /// Concrete UHF implementation
    /// </summary>
    public class DigitalContourUHFConsumer : DigitalContourConsumer
    {
        public DigitalContourUHFConsumer()
        {
            typName = new DigitalContourUHFData().GetType().FullName;

            if (fieldsAndTypesArrayListsHash[typName] == null)
            {
                fieldsAndTypes = new ArrayList();
                fieldsAndTypes.Add(new FieldsAndTypes("terrakey", "t", 1));
                AppendUHFFields();
            }
        }

        public override void AddRow(IDataReader rdr, int offset)
        {
            AddRow(rdr, new DigitalContourUHFData(), offset);
        }
    }
}
