/*
 * Four row consumers, each turning reader rows into one DigitalContourData subclass through the
 * base class DigitalContourConsumer. Each constructor records the full type name of its row class
 * and, only when fieldsAndTypesArrayListsHash has no entry under that name, builds a new field
 * list: a terrakey column first, then the VHF or UHF fields the base appends. Affected consumers
 * read the key from terrakey_dig, interferer consumers from terrakey_dig2; both use alias t, flag
 * 1 (IsSimple) and store into the terrakey property.
 */
using System.Data;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Summary description for DigitalAffectedContourVHFConsumer.
	/// </summary>
	public class DigitalAffectedContourVHFConsumer : DigitalContourConsumer
	{
		public DigitalAffectedContourVHFConsumer()
		{
			typName = new DigitalAffectedContourVHFData().GetType().FullName;
			if (fieldsAndTypesArrayListsHash[typName] == null)
			{
				fieldsAndTypes = new ArrayList();
				fieldsAndTypes.Add(new utils.FieldsAndTypes("terrakey_dig", "t", 1, "terrakey"));
				AppendVHFFields();
			}
		}
		/// <summary>
		/// Passes a new row object of this consumer's own class to the base AddRow, with the reader
		/// and column offset.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset)
		{
			this.AddRow(rdr, new DigitalAffectedContourVHFData(), offset);
		}
	}

	public class DigitalAffectedContourUHFConsumer : DigitalContourConsumer
	{
		public DigitalAffectedContourUHFConsumer()
		{			
			typName = new DigitalAffectedContourUHFData().GetType().FullName;
			if (fieldsAndTypesArrayListsHash[typName] == null)
			{
				fieldsAndTypes = new ArrayList();
				fieldsAndTypes.Add(new utils.FieldsAndTypes("terrakey_dig", "t", 1, "terrakey"));
				AppendUHFFields();
			}
		}
		public override void AddRow(IDataReader rdr, int offset)
		{
			this.AddRow(rdr, new DigitalAffectedContourUHFData(), offset);
		}
	}

	public class DigitalInterferersContourVHFConsumer : DigitalContourConsumer
	{
		public DigitalInterferersContourVHFConsumer()
		{
			typName = new DigitalInterferersContourVHFData().GetType().FullName;
			if (fieldsAndTypesArrayListsHash[typName] == null)
			{
				fieldsAndTypes = new ArrayList();
				fieldsAndTypes.Add(new utils.FieldsAndTypes("terrakey_dig2", "t", 1, "terrakey"));
				AppendVHFFields();
			}
		}
		public override void AddRow(IDataReader rdr, int offset)
		{
			this.AddRow(rdr, new DigitalInterferersContourVHFData(), offset);
		}
	}

	public class DigitalInterferersContourUHFConsumer : DigitalContourConsumer
	{
		public DigitalInterferersContourUHFConsumer()
		{			
			typName = new DigitalInterferersContourUHFData().GetType().FullName;
			if (fieldsAndTypesArrayListsHash[typName] == null)
			{
				fieldsAndTypes = new ArrayList();
				fieldsAndTypes.Add(new utils.FieldsAndTypes("terrakey_dig2", "t", 1, "terrakey"));
				AppendUHFFields();
			}
		}
		public override void AddRow(IDataReader rdr, int offset)
		{
			this.AddRow(rdr, new DigitalInterferersContourUHFData(), offset);
		}
	}
}
