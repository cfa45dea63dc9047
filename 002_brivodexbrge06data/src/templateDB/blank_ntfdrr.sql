-- templateDB\blank_ntfdrr.mdb: the empty target of LocalDataProvider.ExportMDBForDigitalBackwardCompatible
-- (002 LocalDataProvider.11.cs) for Art5 (NTFD_RR) alone: as blank_ge06.sql without the allotment/contour tables.
-- The build makes the SQLite file: sqlite3 blank_ntfdrr.mdb < blank_ntfdrr.sql
-- The import specs: MSysIMEXSpecs/MSysIMEXColumns as the Access text import reads them. Specs 1 and 2
-- describe the fixed-width lines that Txt2db2.SimpleImportFiles writes into MSysIMEXSpecs.txt
-- (Txt2dbSpec2Util.GetSpecCSV) and MSysIMEXColumns.txt (Txt2dbColumn2.GetSpecCSV); the specs of the
-- exported tables are added by the export itself (SpecID numbered on from the highest one).
CREATE TABLE MSysIMEXSpecs (DateDelim TEXT(2), DateFourDigitYear BIT, DateLeadingZeros BIT, DateOrder SMALLINT, DecimalPoint TEXT(2), FieldSeparator TEXT(2), FileType SMALLINT, SpecID INTEGER PRIMARY KEY, SpecName TEXT(64), SpecType BYTE, StartRow INTEGER, TextDelim TEXT(2), TimeDelim TEXT(2));
CREATE TABLE MSysIMEXColumns (Attributes INTEGER, DataType SMALLINT, FieldName TEXT(64), IndexType BYTE, SkipColumn BIT, SpecID INTEGER, Start SMALLINT, Width SMALLINT, PRIMARY KEY (SpecID, FieldName));
INSERT INTO MSysIMEXSpecs (DateDelim, DateFourDigitYear, DateLeadingZeros, DateOrder, DecimalPoint, FieldSeparator, FileType, SpecID, SpecName, SpecType, StartRow, TextDelim, TimeDelim) VALUES ('.', -1, -1, 0, '.', NULL, 1252, 1, 'MSysIMEXSpecs', 2, 0, NULL, ':');
INSERT INTO MSysIMEXSpecs (DateDelim, DateFourDigitYear, DateLeadingZeros, DateOrder, DecimalPoint, FieldSeparator, FileType, SpecID, SpecName, SpecType, StartRow, TextDelim, TimeDelim) VALUES ('.', -1, -1, 0, '.', NULL, 1252, 2, 'MSysIMEXColumns', 2, 0, NULL, ':');
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 10, 'DateDelim', 0, 0, 1, 1, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 1, 'DateFourDigitYear', 0, 0, 1, 2, 3);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 1, 'DateLeadingZeros', 0, 0, 1, 5, 2);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 3, 'DateOrder', 0, 0, 1, 7, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 10, 'DecimalPoint', 0, 0, 1, 17, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 3, 'FileType', 0, 0, 1, 21, 4);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 10, 'SpecName', 0, 0, 1, 31, 64);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 2, 'SpecType', 0, 0, 1, 95, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 4, 'StartRow', 0, 0, 1, 96, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 10, 'TimeDelim', 0, 0, 1, 118, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 4, 'Attributes', 0, 0, 2, 1, 20);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 3, 'DataType', 0, 0, 2, 21, 10);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 10, 'FieldName', 0, 0, 2, 31, 64);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 2, 'IndexType', 0, 0, 2, 95, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 1, 'SkipColumn', 0, 0, 2, 96, 1);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 4, 'SpecID', 0, 0, 2, 97, 20);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 3, 'Start', 0, 0, 2, 117, 10);
INSERT INTO MSysIMEXColumns (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width) VALUES (0, 3, 'Width', 0, 0, 2, 127, 10);

CREATE TABLE fmtv_terra (terrakey INTEGER, intent TEXT(50), mod_type TEXT(50), fragment TEXT(50), assgn_id TEXT(50), adm_ref_id TEXT(50), plan_adm_ref_id TEXT(50), notice_typ TEXT(50), adm TEXT(50), ctry TEXT(50), call_sign TEXT(50), stn_id TEXT(50), addr_code TEXT(50), op_agcy TEXT(50), d_adm_ntc DATETIME, d_inuse DATETIME, d_rcv DATETIME, d_expiry DATETIME, prov TEXT(50), region TEXT(50), freq_assgn DOUBLE, freq_vcarr DOUBLE, freq_scarr DOUBLE, tv_chan TEXT(50), freq_stabl TEXT(50), oset_v_12 INTEGER, oset_v_khz DOUBLE, oset_s_12 INTEGER, oset_s_khz DOUBLE, offset_khz DOUBLE, stn_cls TEXT(50), tran_sys TEXT(50), color TEXT(50), emi_cls TEXT(50), bdwdth DOUBLE, hgt_agl DOUBLE, eff_hgtmax INTEGER, erp_dbw DOUBLE, erp_kw DOUBLE, erp_h_dbw DOUBLE, erp_h_kw DOUBLE, erp_v_dbw DOUBLE, erp_v_kw DOUBLE, erp_beam_tilt_dbw DOUBLE, beam_tilt_angle DOUBLE, polar TEXT(50), ant_dir TEXT(50), azm_max_e DOUBLE, pwr_ratio DOUBLE, site_name TEXT(50), long_deg INTEGER, long_ew TEXT(50), long_min INTEGER, long_sec INTEGER, lat_deg INTEGER, lat_ns TEXT(50), lat_min INTEGER, lat_sec INTEGER, long_dec DOUBLE, lat_dec DOUBLE, long_rdn DOUBLE, lat_rdn DOUBLE, site_alt INTEGER, eu_ref DOUBLE, eu DOUBLE, fdg_observ TEXT(50), d_recog DATETIME, src_notice TEXT(50), d_updated DATETIME, src_update TEXT(50), stage TEXT(50), amend_type TEXT(50), is_notice TEXT(50), is_public TEXT(50), is_resub TEXT(50), is_digital TEXT(50), is_pub_req TEXT(50), d_pub_req DATETIME, target INTEGER, plan_entry TEXT(50), assgn_code TEXT(50), are_rmk_conds_met TEXT(50), has_signed_commitment TEXT(50), sfn_id TEXT(50), assoc_allot_id TEXT(50), assoc_allot_sfn_id TEXT(50), spect_mask TEXT(50), rx_mode TEXT(50), ref_plan_cfg TEXT(50), freq_block TEXT(50), pwr_dens DOUBLE, pwr_dens_reference TEXT(50), freq_min DOUBLE, freq_max DOUBLE);
CREATE TABLE fmtv_status (terrakey INTEGER, status_typ TEXT(50), status TEXT(50), d_status_eff DATETIME);
CREATE TABLE fmtv_fdg_act (terrakey INTEGER, fdg_act TEXT(50), d_fdg_act DATETIME);
CREATE TABLE fmtv_fdg_ref (terrakey INTEGER, fdg_ref TEXT(50));
CREATE TABLE fmtv_fdg (terrakey INTEGER, fdg_type TEXT(50), fdg_status TEXT(50), is_favorbl TEXT(50), d_updated DATETIME, src_fdg TEXT(50));
CREATE TABLE fmtv_op_prd (terrakey INTEGER, op_hh_fr TEXT(4), op_hh_to TEXT(4));
CREATE TABLE fmtv_target (terrakey INTEGER, target INTEGER, action TEXT(50));
CREATE TABLE fmtv_coord (terrakey INTEGER, adm TEXT(50), coord_prov TEXT(50), coord_st TEXT(50), src_status TEXT(50), d_coord_st DATETIME, decl_affct TEXT(50));
CREATE TABLE fmtv_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), addendum INTEGER, corrigendum INTEGER);
CREATE TABLE fmtv_ant_diag (terrakey INTEGER, azm DOUBLE, polar TEXT(50), attn DOUBLE);
CREATE TABLE fmtv_ant_hgt (terrakey INTEGER, azm DOUBLE, eff_hgt INTEGER);
CREATE TABLE fmtv_rmks (terrakey INTEGER, rmk_type TEXT(12), rmk_seq_no INTEGER, rmk_code TEXT(12), rmk_text TEXT(80));
CREATE TABLE rrc_aux_contour_shape (terrakey INTEGER, contourkey INTEGER, long_min_rdn DOUBLE, long_max_rdn DOUBLE, lat_min_rdn DOUBLE, lat_max_rdn DOUBLE);
CREATE TABLE circ (circ_no INTEGER, d_pub DATETIME, pub_status TEXT(50), src_update TEXT(50), d_updated DATETIME);
CREATE TABLE pub (pub_no INTEGER, pub_prefix TEXT(50), circ_no INTEGER, addendum INTEGER, corrigendum INTEGER);
CREATE TABLE pub_current_circ (circ_no INTEGER, d_pub DATETIME);
CREATE TABLE pub_totals (pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), no_publish INTEGER, addendum INTEGER, corrigendum INTEGER);
