-- templateDB\blank_ntfdrr.mdb: the empty target of LocalDataProvider.ExportMDBForDigitalBackwardCompatible
-- (LocalDataProvider.ExportDigitalBackwardCompatible.cs) for Art5 (NTFD_RR) alone: as blank_ge06.sql without the allotment/contour tables.
-- The build makes the SQLite file: cat import_specs.sql blank_ntfdrr.sql | sqlite3 blank_ntfdrr.mdb
-- The import specs come first, from import_specs.sql.

CREATE TABLE fmtv_terra (terrakey INTEGER, intent TEXT(50), mod_type TEXT(50), fragment TEXT(50), assgn_id TEXT(50), adm_ref_id TEXT(50), plan_adm_ref_id TEXT(50), notice_typ TEXT(50), adm TEXT(50), ctry TEXT(50), call_sign TEXT(50), stn_id TEXT(50), addr_code TEXT(50), op_agcy TEXT(50), d_adm_ntc DATETIME, d_inuse DATETIME, d_rcv DATETIME, d_expiry DATETIME, prov TEXT(50), region TEXT(50), freq_assgn DOUBLE, freq_vcarr DOUBLE, freq_scarr DOUBLE, tv_chan TEXT(50), freq_stabl TEXT(50), oset_v_12 INTEGER, oset_v_khz DOUBLE, oset_s_12 INTEGER, oset_s_khz DOUBLE, offset_khz DOUBLE, stn_cls TEXT(50), tran_sys TEXT(50), color TEXT(50), emi_cls TEXT(50), bdwdth DOUBLE, hgt_agl DOUBLE, eff_hgtmax INTEGER, erp_dbw DOUBLE, erp_kw DOUBLE, erp_h_dbw DOUBLE, erp_h_kw DOUBLE, erp_v_dbw DOUBLE, erp_v_kw DOUBLE, erp_beam_tilt_dbw DOUBLE, beam_tilt_angle DOUBLE, polar TEXT(50), ant_dir TEXT(50), azm_max_e DOUBLE, pwr_ratio DOUBLE, site_name TEXT(50), long_deg INTEGER, long_ew TEXT(50), long_min INTEGER, long_sec INTEGER, lat_deg INTEGER, lat_ns TEXT(50), lat_min INTEGER, lat_sec INTEGER, long_dec DOUBLE, lat_dec DOUBLE, long_rdn DOUBLE, lat_rdn DOUBLE, site_alt INTEGER, eu_ref DOUBLE, eu DOUBLE, fdg_observ TEXT(50), d_recog DATETIME, src_notice TEXT(50), d_updated DATETIME, src_update TEXT(50), stage TEXT(50), amend_type TEXT(50), is_notice TEXT(50), is_public TEXT(50), is_resub TEXT(50), is_digital TEXT(50), is_pub_req TEXT(50), d_pub_req DATETIME, target INTEGER, plan_entry TEXT(50), assgn_code TEXT(50), are_rmk_conds_met TEXT(50), has_signed_commitment TEXT(50), sfn_id TEXT(50), assoc_allot_id TEXT(50), assoc_allot_sfn_id TEXT(50), spect_mask TEXT(50), rx_mode TEXT(50), ref_plan_cfg TEXT(50), freq_block TEXT(50), pwr_dens DOUBLE, pwr_dens_reference TEXT(50), freq_min DOUBLE, freq_max DOUBLE);
CREATE TABLE fmtv_status (terrakey INTEGER, status_typ TEXT(50), status TEXT(50), d_status_eff DATETIME);
CREATE TABLE fmtv_fdg_act (terrakey INTEGER, fdg_act TEXT(50), d_fdg_act DATETIME);
CREATE TABLE fmtv_fdg_ref (terrakey INTEGER, fdg_ref TEXT(50));
CREATE TABLE fmtv_fdg (terrakey INTEGER, fdg_type TEXT(50), fdg_status TEXT(50), is_favorbl TEXT(50), d_updated DATETIME, src_fdg TEXT(50));
CREATE TABLE fmtv_op_prd (terrakey INTEGER, op_hh_fr INTEGER, op_hh_to INTEGER);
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
