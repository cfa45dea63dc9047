/*
 * Reader consumer for SpecSecGE06LData that asks for no columns: its field list is empty and its
 * field count is zero.
 */
using System.Data; 
using brivodex.br.ge06.utils;



namespace brivodex.br.ge06.sql
{
    public class SpecSecGE06LConsumer: ReaderConsumer<SpecSecGE06LData>
    {

        public override string FieldsForSQL
        {
            get { return ""; }
        }
    
        public override int FieldCount
        {
            get { return 0; }
        }

        #region class methods:

        public override void AddRow(IDataReader rdr, int offset)
        {
            // The reader and offset are not used, so every row added here keeps default values.
            SpecSecGE06LData inst = new SpecSecGE06LData();
            rows.Add(inst);
        }
        #endregion
    }
}
