using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
    public class BakFmtvTerraGxConsumer : ReaderConsumer<BakFmtvTerraGxData>
    {
        /// <summary>
        /// Every column is qualified by the alias t, so the query this list goes into must name its
        /// table t; each name's position here is the ordinal AddRow reads it from.
        /// </summary>
        public override string FieldsForSQL
        {
            get 
            { 
                return " t.terrakey ,  t.assgn_id ,  t.adm_ref_id ,  t.notice_typ ,  t.intent ,  t.d_rcv ,  t.d_recog ,  t.d_updated ,  t.src_update ,  t.stage ,  t.mod_type ,  t.amend_type ,  t.is_notice ,  t.is_public ,  t.target ,  t.sfn_id ,  t.is_pub_req ,  t.d_pub_req ,  t.prov ";
            }
        }
        /// <summary>
        /// Must equal the 19 names in FieldsForSQL, which is also the highest ordinal AddRow reads,
        /// 18, plus one.
        /// </summary>
        public override int FieldCount
        {
            get 
            {
                return 19;
            }
        }
    /// <summary>
    /// Each column is read at offset plus its position in FieldsForSQL; with offset 5, terrakey
    /// comes from ordinal 5 and prov from ordinal 23. Columns read without a null check are cast
    /// directly, so a database null in any of them makes the cast throw and no row is added.
    /// </summary>
    public override void AddRow(IDataReader rdr, int offset)
    {
      BakFmtvTerraGxData row = new BakFmtvTerraGxData();
        row.terrakey = (System.Int32)rdr.GetValue(0 + offset);
        row.assgn_id = ((string)rdr.GetValue(1 + offset)).Trim();
        row.adm_ref_id = ((string)rdr.GetValue(2 + offset)).Trim();
        row.notice_typ = ((string)rdr.GetValue(3 + offset)).Trim();
        row.intent = ((string)rdr.GetValue(4 + offset)).Trim();
        row.d_rcv = (System.DateTime)rdr.GetValue(5 + offset);
        //d_recog is a nullable or read-nullable date-type column 
        object objd_recog = rdr.GetValue(6 + offset);
        // A null date becomes DateTime.MinValue with empty text; otherwise the text is the short
        // date in the current culture's format.
        if (ReaderConsumer<BakFmtvTerraGxData>.IsNull(objd_recog))
        {
            row.d_recog = DateTime.MinValue;
            row.d_recog_noNull = "";
        }
        else
        {
            row.d_recog = (System.DateTime)objd_recog;
            row.d_recog_noNull = row.d_recog.ToShortDateString();
        }
        //d_updated is a nullable or read-nullable date-type column 
        object objd_updated = rdr.GetValue(7 + offset);
        if (ReaderConsumer<BakFmtvTerraGxData>.IsNull(objd_updated))
        {
            row.d_updated = DateTime.MinValue;
            row.d_updated_noNull = "";
        }
        else
        {
            row.d_updated = (System.DateTime)objd_updated;
            row.d_updated_noNull = row.d_updated.ToShortDateString();
        }
        row.src_update = ((string)rdr.GetValue(8 + offset)).Trim();
        row.stage = ((string)rdr.GetValue(9 + offset)).Trim();
        //mod_type is a nullable or read-nullable char-type column 
        object objmod_type = rdr.GetValue(10 + offset);
        // When null, mod_type is not assigned and keeps whatever value the new object starts with;
        // the same holds for sfn_id, is_pub_req and prov below.
        if (!ReaderConsumer<BakFmtvTerraGxData>.IsNull(objmod_type))
        {
            row.mod_type = ((string)objmod_type).Trim();
        }
        row.amend_type = ((string)rdr.GetValue(11 + offset)).Trim();
        row.is_notice = ((string)rdr.GetValue(12 + offset)).Trim();
        row.is_public = ((string)rdr.GetValue(13 + offset)).Trim();
        //target is a nullable or read-nullable int-type column 
        object objtarget = rdr.GetValue(14 + offset);
        // int.MinValue stands for a null target, so callers must test for it or use target_noNull,
        // which is empty in that case.
        if ( ReaderConsumer<BakFmtvTerraGxData>.IsNull(objtarget) )
        {
            row.target = int.MinValue;
            row.target_noNull = "";
        }
        else
        {
            row.target = (System.Int32)objtarget;
            row.target_noNull = row.target.ToString();
        }
        //sfn_id is a nullable or read-nullable char-type column 
        object objsfn_id = rdr.GetValue(15 + offset);
        if (!ReaderConsumer<BakFmtvTerraGxData>.IsNull(objsfn_id))
        {
            row.sfn_id = ((string)objsfn_id).Trim();
        }
        //is_pub_req is a nullable or read-nullable char-type column 
        object objis_pub_req = rdr.GetValue(16 + offset);
        if (!ReaderConsumer<BakFmtvTerraGxData>.IsNull(objis_pub_req))
        {
            row.is_pub_req = ((string)objis_pub_req).Trim();
        }
        //d_pub_req is a nullable or read-nullable date-type column 
        object objd_pub_req = rdr.GetValue(17 + offset);
        if (ReaderConsumer<BakFmtvTerraGxData>.IsNull(objd_pub_req))
        {
            row.d_pub_req = DateTime.MinValue;
            row.d_pub_req_noNull = "";
        }
        else
        {
            row.d_pub_req = (System.DateTime)objd_pub_req;
            row.d_pub_req_noNull = row.d_pub_req.ToShortDateString();
        }
        //prov is a nullable or read-nullable char-type column 
        object objprov = rdr.GetValue(18 + offset);
        if (!ReaderConsumer<BakFmtvTerraGxData>.IsNull(objprov))
        {
            row.prov = ((string)objprov).Trim();
        }
      // The row is appended only after every column has been read, so a failed cast leaves rows
      // unchanged.
      rows.Add(row);
    }
  }
}
