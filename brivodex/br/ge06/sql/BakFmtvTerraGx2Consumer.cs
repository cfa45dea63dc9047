/*
 * Maps 40 database columns into BakFmtvTerraGx2Data objects for the ReaderConsumer base.
 * FieldsForSQL supplies the column list, aliased t, to splice into a SELECT; FieldCount tells the
 * caller how many reader columns that list occupies; AddRow then reads one row, starting at a
 * caller-given offset, and appends the filled object to the inherited rows collection. The three
 * must stay in step: column i of the list is read at index i+offset, so adding, removing or
 * reordering a column means editing the list, the count and AddRow together.
 */
using System;
using brivodex.br.ge06.utils;
using System.Data;
namespace brivodex.br.ge06.sql
{
	public class BakFmtvTerraGx2Consumer:ReaderConsumer<BakFmtvTerraGx2Data>
	{

    

        /// <summary>
        /// The leading and trailing spaces let the list be concatenated straight into a SELECT;
        /// every column carries the alias t, so the query must name its table t.
        /// </summary>
        public override string FieldsForSQL
        {
            get
            {
			return " t.terrakey " +
					", t.intent " +
					", t.fragment " +
					", t.assgn_id " +
					", t.notice_typ " +
					", t.adm " +
					", t.ctry " +
					", t.d_adm_ntc " +
					", t.d_rcv " +
					", t.d_expiry " +
					", t.region " +
					", t.freq_assgn " +
					", t.tv_chan " +
					", t.offset_khz " +
					", t.bdwdth " +
					", t.erp_dbw " +
					", t.erp_kw " +
					", t.polar " +
					", t.d_recog " +
					", t.src_notice " +
					", t.d_updated " +
					", t.src_update " +
					", t.stage " +
					", t.mod_type " +
					", t.is_notice " +
					", t.is_public " +
					", t.is_digital " +
					", t.target " +
					", t.freq_min " +
					", t.freq_max " +
					", t.plan_entry " +
					", t.ref_plan_cfg " +
					", t.sfn_id " +
					", t.spect_mask " +
					", t.freq_block " +
					", t.adm_ref_id " +
					", t.amend_type " +
					", t.is_pub_req " +
					", t.d_pub_req " +
					", t.prov ";
			}
        }

        /// <summary>
        /// Equals the 40 names in FieldsForSQL and the indexes 0 to 39 read by AddRow.
        /// </summary>
        public override int FieldCount
        {
            get {return 40;}
        }

        
        
        /// <summary>
        /// Offset shifts every index so this block can sit anywhere in the reader's row: with
        /// offset 5, terrakey comes from column 5 and prov from column 44. Columns read without an
        /// IsNull check are cast directly, so a database null there makes the cast throw.
        /// </summary>
        public override void AddRow(IDataReader rdr,int offset){
			BakFmtvTerraGx2Data rowdata = new BakFmtvTerraGx2Data();
			rowdata.terrakey = (int) rdr.GetValue(0+offset);
			rowdata.intent   = ( (string)rdr.GetValue(1+offset)).Trim();
			rowdata.fragment   = ( (string)rdr.GetValue(2+offset)).Trim();
			rowdata.assgn_id   = ( (string)rdr.GetValue(3+offset)).Trim();
			rowdata.notice_typ   = ( (string)rdr.GetValue(4+offset)).Trim();
			rowdata.adm   = ( (string)rdr.GetValue(5+offset)).Trim();
			rowdata.ctry   = ( (string)rdr.GetValue(6+offset)).Trim();
			// Nullable date columns follow one pattern: a present value is stored and also
			// formatted with ToShortDateString, which uses the current culture; a null stores
			// default(DateTime), which is DateTime.MinValue, and an empty _noNull string.
			object fld7;//d_adm_ntc;
			fld7=rdr.GetValue(7+offset);
			if (!IsNull(fld7)){
				rowdata.d_adm_ntc=(System.DateTime) fld7;
				rowdata.d_adm_ntc_noNull=rowdata.d_adm_ntc.ToShortDateString();
			}else {
				rowdata.d_adm_ntc = new DateTime();
				rowdata.d_adm_ntc_noNull="";
			}
			rowdata.d_rcv = (System.DateTime) rdr.GetValue(8+offset);
			object fld9;//d_expiry;
			fld9=rdr.GetValue(9+offset);
			if (!IsNull(fld9)){
				rowdata.d_expiry=(System.DateTime)fld9;
				rowdata.d_expiry_noNull=rowdata.d_expiry.ToShortDateString();
			}else {
				rowdata.d_expiry = new DateTime();
				rowdata.d_expiry_noNull="";
			}
			rowdata.region   = ( (string)rdr.GetValue(10+offset)).Trim();
			rowdata.freq_assgn = (double) rdr.GetValue(11+offset);
			// Nullable string columns are trimmed when present; on null the field is not assigned
			// and keeps whatever value BakFmtvTerraGx2Data gives it at construction.
			object fld12;//tv_chan;
			fld12=rdr.GetValue(12+offset);
			if (!IsNull(fld12)){
				rowdata.tv_chan=((string) fld12).Trim();
			}
			object fld13;//offset_khz;
			fld13=rdr.GetValue(13+offset);
			if (!IsNull(fld13)){
				rowdata.offset_khz=(double)fld13;
				rowdata.offset_khz_noNull=rowdata.offset_khz.ToString();
			}else {
				// A null stores 0 in offset_khz, so only an empty offset_khz_noNull tells a
				// missing value apart from a real 0, which formats as "0".
				rowdata.offset_khz = 0;
				rowdata.offset_khz_noNull="";
			}
			rowdata.bdwdth = (double) rdr.GetValue(14+offset);
			rowdata.erp_dbw = (double) rdr.GetValue(15+offset);
			rowdata.erp_kw = (double) rdr.GetValue(16+offset);
			object fld17;//polar;
			fld17=rdr.GetValue(17+offset);
			if (!IsNull(fld17)){
				rowdata.polar=((string) fld17).Trim();
			}
			object fld18;//d_recog;
			fld18=rdr.GetValue(18+offset);
			if (!IsNull(fld18)){
				rowdata.d_recog=(System.DateTime)fld18;
				rowdata.d_recog_noNull=rowdata.d_recog.ToShortDateString();
			}else {
				rowdata.d_recog = new DateTime();
				rowdata.d_recog_noNull="";
			}
			object fld19;//src_notice;
			fld19=rdr.GetValue(19+offset);
			if (!IsNull(fld19)){
				rowdata.src_notice=((string) fld19).Trim();
			}
			object fld20;//d_updated;
			fld20=rdr.GetValue(20+offset);
			if (!IsNull(fld20)){
				rowdata.d_updated=(System.DateTime)fld20;
				rowdata.d_updated_noNull=rowdata.d_updated.ToShortDateString();
			}else {
				rowdata.d_updated = new DateTime();
				rowdata.d_updated_noNull="";
			}
			object fld21;//src_update;
			fld21=rdr.GetValue(21+offset);
			if (!IsNull(fld21)){
				rowdata.src_update=((string) fld21).Trim();
			}
			rowdata.stage   = ( (string)rdr.GetValue(22+offset)).Trim();
			object fld23;//mod_type;
			fld23=rdr.GetValue(23+offset);
			if (!IsNull(fld23)){
				rowdata.mod_type=((string) fld23).Trim();
			}
			rowdata.is_notice   = ( (string)rdr.GetValue(24+offset)).Trim();
			rowdata.is_public   = ( (string)rdr.GetValue(25+offset)).Trim();
			rowdata.is_digital   = ( (string)rdr.GetValue(26+offset)).Trim();
			object fld27;//target;
			fld27=rdr.GetValue(27+offset);
			if (!IsNull(fld27)){
				rowdata.target=(int)fld27;
				rowdata.target_noNull=rowdata.target.ToString();
			}else {
				// int.MinValue marks a null target in the int field, and target_noNull is empty in
				// that case.
				rowdata.target = int.MinValue;
				rowdata.target_noNull="";
			}
			rowdata.freq_min = (double) rdr.GetValue(28+offset);
			rowdata.freq_max = (double) rdr.GetValue(29+offset);
			rowdata.plan_entry   = ( (string)rdr.GetValue(30+offset)).Trim();
			object fld31;//ref_plan_cfg;
			fld31=rdr.GetValue(31+offset);
			if (!IsNull(fld31)){
				rowdata.ref_plan_cfg=((string) fld31).Trim();
			}
			object fld32;//sfn_id;
			fld32=rdr.GetValue(32+offset);
			if (!IsNull(fld32)){
				rowdata.sfn_id=((string) fld32).Trim();
			}
			object fld33;//spect_mask;
			fld33=rdr.GetValue(33+offset);
			if (!IsNull(fld33)){
				rowdata.spect_mask=((string) fld33).Trim();
			}
			object fld34;//freq_block;
			fld34=rdr.GetValue(34+offset);
			if (!IsNull(fld34)){
				rowdata.freq_block=((string) fld34).Trim();
			}
			rowdata.adm_ref_id   = ( (string)rdr.GetValue(35+offset)).Trim();
			rowdata.amend_type   = ( (string)rdr.GetValue(36+offset)).Trim();
			object fld37;//is_pub_req;
			fld37=rdr.GetValue(37+offset);
			if (!IsNull(fld37)){
				rowdata.is_pub_req=((string) fld37).Trim();
			}
			object fld38;//d_pub_req;
			fld38=rdr.GetValue(38+offset);
			if (!IsNull(fld38)){
				rowdata.d_pub_req=(System.DateTime)fld38;
				rowdata.d_pub_req_noNull=rowdata.d_pub_req.ToShortDateString();
			}else {
				rowdata.d_pub_req = new DateTime();
				rowdata.d_pub_req_noNull="";
			}
			object fld39;//prov;
			fld39=rdr.GetValue(39+offset);
			if (!IsNull(fld39)){
				rowdata.prov=((string) fld39).Trim();
			}
			// The row is appended only after every column has been read, so a failing cast leaves
			// rows without a partial record.
			rows.Add(rowdata);
		}
    }
}
