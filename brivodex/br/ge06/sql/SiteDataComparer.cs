/*
 * Supplies one IComparer per sortable field of NoticeFmtvTerraData, mostly in ascending and
 * descending pairs, in the non-generic form that Array.Sort and ArrayList.Sort accept. Each
 * Compare casts both arguments to NoticeFmtvTerraData and compares a single field with that
 * field's own CompareTo. A descending class negates the ascending result. Fields tested against
 * null get explicit checks that put null before any value when ascending and after any value when
 * descending. The classes hold no fields, so one instance can be reused across sorts.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{

/// <summary>
/// Descending by offset_khz. For offsets 5 and 10, CompareTo gives a negative value and the
/// negation a positive one, so the record with 10 sorts first.
/// </summary>
public class NoticeFmtvTerraData_offset_khz_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        // Both arguments are cast without a type check, so each must be a NoticeFmtvTerraData; any
        // other object type makes the cast throw InvalidCastException.
        return(-( ((NoticeFmtvTerraData)x).offset_khz.CompareTo(((NoticeFmtvTerraData)y).offset_khz) ));
    }
}





/// <summary>
/// Ascending by stn_cls with null ranked lowest, so records without a value gather at the start of
/// the sorted list.
/// </summary>
public class NoticeFmtvTerraData_stn_cls_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        // Two nulls count as equal, so Compare(a, b) and Compare(b, a) both give 0 and the order
        // stays consistent.
        if (_x.stn_cls == null && _y.stn_cls == null) return(0);
        // The both-null case has already returned, so here only x is null. It gets -1 and precedes
        // y, and CompareTo is never called on a null receiver.
        if (_x.stn_cls == null) return(-1);
        if (_y.stn_cls == null) return(1);
        // Reached only when both values are non-null, so calling CompareTo on _x.stn_cls is valid.
        return( _x.stn_cls.CompareTo(_y.stn_cls) );
    }
}




/// <summary>
/// Descending by stn_cls. The null checks are mirrored as well as the final result negated, so null
/// records land at the end instead of the start.
/// </summary>
public class NoticeFmtvTerraData_stn_cls_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.stn_cls == null && _y.stn_cls == null) return(0);
        // A null x returns 1 rather than -1 because in descending order null follows every value.
        // With x null and y set, y sorts before x.
        if (_x.stn_cls == null) return(1);
        if (_y.stn_cls == null) return(-1);
        // Negation flips the order of two non-null values, while equal values still give 0.
        return(-( _x.stn_cls.CompareTo(_y.stn_cls) ));
    }
}





/// <summary>
/// Same null-first ascending pattern as stn_cls, applied to tran_sys.
/// </summary>
public class NoticeFmtvTerraData_tran_sys_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.tran_sys == null && _y.tran_sys == null) return(0);
        if (_x.tran_sys == null) return(-1);
        if (_y.tran_sys == null) return(1);
        return( _x.tran_sys.CompareTo(_y.tran_sys) );
    }
}




/// <summary>
/// tran_sys descending, with null sorted last by the mirrored checks.
/// </summary>
public class NoticeFmtvTerraData_tran_sys_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.tran_sys == null && _y.tran_sys == null) return(0);
        if (_x.tran_sys == null) return(1);
        if (_y.tran_sys == null) return(-1);
        return(-( _x.tran_sys.CompareTo(_y.tran_sys) ));
    }
}





/// <summary>
/// color ascending. The null checks run before CompareTo, so a list that mixes set and unset colors
/// sorts with the unset ones first.
/// </summary>
public class NoticeFmtvTerraData_color_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.color == null && _y.color == null) return(0);
        if (_x.color == null) return(-1);
        if (_y.color == null) return(1);
        return( _x.color.CompareTo(_y.color) );
    }
}




/// <summary>
/// color descending, with unset colors last.
/// </summary>
public class NoticeFmtvTerraData_color_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.color == null && _y.color == null) return(0);
        if (_x.color == null) return(1);
        if (_y.color == null) return(-1);
        return(-( _x.color.CompareTo(_y.color) ));
    }
}





/// <summary>
/// emi_cls ascending with null first.
/// </summary>
public class NoticeFmtvTerraData_emi_cls_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.emi_cls == null && _y.emi_cls == null) return(0);
        if (_x.emi_cls == null) return(-1);
        if (_y.emi_cls == null) return(1);
        return( _x.emi_cls.CompareTo(_y.emi_cls) );
    }
}




/// <summary>
/// emi_cls descending with null last.
/// </summary>
public class NoticeFmtvTerraData_emi_cls_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.emi_cls == null && _y.emi_cls == null) return(0);
        if (_x.emi_cls == null) return(1);
        if (_y.emi_cls == null) return(-1);
        return(-( _x.emi_cls.CompareTo(_y.emi_cls) ));
    }
}





/// <summary>
/// bdwdth is compared directly with no null check, unlike the fields handled above; its own
/// CompareTo defines the ascending order.
/// </summary>
public class NoticeFmtvTerraData_bdwdth_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        // Equal bdwdth values return 0, so the relative order of such records depends on the sort
        // that uses this comparer.
        return(  ((NoticeFmtvTerraData)x).bdwdth.CompareTo(((NoticeFmtvTerraData)y).bdwdth) );
    }
}




/// <summary>
/// Largest bdwdth first, by negating the ascending result.
/// </summary>
public class NoticeFmtvTerraData_bdwdth_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).bdwdth.CompareTo(((NoticeFmtvTerraData)y).bdwdth) ));
    }
}





/// <summary>
/// Ascending by hgt_agl through a direct CompareTo.
/// </summary>
public class NoticeFmtvTerraData_hgt_agl_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).hgt_agl.CompareTo(((NoticeFmtvTerraData)y).hgt_agl) );
    }
}




/// <summary>
/// Descending by hgt_agl: for heights 30 and 50 the result is positive, so 50 comes first.
/// </summary>
public class NoticeFmtvTerraData_hgt_agl_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).hgt_agl.CompareTo(((NoticeFmtvTerraData)y).hgt_agl) ));
    }
}





/// <summary>
/// Ascending by eff_hgtmax.
/// </summary>
public class NoticeFmtvTerraData_eff_hgtmax_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).eff_hgtmax.CompareTo(((NoticeFmtvTerraData)y).eff_hgtmax) );
    }
}




/// <summary>
/// Descending by eff_hgtmax.
/// </summary>
public class NoticeFmtvTerraData_eff_hgtmax_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).eff_hgtmax.CompareTo(((NoticeFmtvTerraData)y).eff_hgtmax) ));
    }
}





/// <summary>
/// Ascending by erp_dbw. It is a separate field from erp_kw, and each comparer reads only its own
/// field.
/// </summary>
public class NoticeFmtvTerraData_erp_dbw_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).erp_dbw.CompareTo(((NoticeFmtvTerraData)y).erp_dbw) );
    }
}




/// <summary>
/// Descending by erp_dbw.
/// </summary>
public class NoticeFmtvTerraData_erp_dbw_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).erp_dbw.CompareTo(((NoticeFmtvTerraData)y).erp_dbw) ));
    }
}





/// <summary>
/// Ascending by erp_kw.
/// </summary>
public class NoticeFmtvTerraData_erp_kw_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).erp_kw.CompareTo(((NoticeFmtvTerraData)y).erp_kw) );
    }
}




/// <summary>
/// Descending by erp_kw.
/// </summary>
public class NoticeFmtvTerraData_erp_kw_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).erp_kw.CompareTo(((NoticeFmtvTerraData)y).erp_kw) ));
    }
}





/// <summary>
/// Ascending by erp_h_dbw.
/// </summary>
public class NoticeFmtvTerraData_erp_h_dbw_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).erp_h_dbw.CompareTo(((NoticeFmtvTerraData)y).erp_h_dbw) );
    }
}




/// <summary>
/// Descending by erp_h_dbw.
/// </summary>
public class NoticeFmtvTerraData_erp_h_dbw_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).erp_h_dbw.CompareTo(((NoticeFmtvTerraData)y).erp_h_dbw) ));
    }
}





/// <summary>
/// Ascending by erp_h_kw.
/// </summary>
public class NoticeFmtvTerraData_erp_h_kw_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).erp_h_kw.CompareTo(((NoticeFmtvTerraData)y).erp_h_kw) );
    }
}




/// <summary>
/// Descending by erp_h_kw.
/// </summary>
public class NoticeFmtvTerraData_erp_h_kw_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).erp_h_kw.CompareTo(((NoticeFmtvTerraData)y).erp_h_kw) ));
    }
}





/// <summary>
/// Ascending by erp_v_dbw.
/// </summary>
public class NoticeFmtvTerraData_erp_v_dbw_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).erp_v_dbw.CompareTo(((NoticeFmtvTerraData)y).erp_v_dbw) );
    }
}




/// <summary>
/// Descending by erp_v_dbw.
/// </summary>
public class NoticeFmtvTerraData_erp_v_dbw_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).erp_v_dbw.CompareTo(((NoticeFmtvTerraData)y).erp_v_dbw) ));
    }
}





/// <summary>
/// Ascending by erp_v_kw.
/// </summary>
public class NoticeFmtvTerraData_erp_v_kw_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).erp_v_kw.CompareTo(((NoticeFmtvTerraData)y).erp_v_kw) );
    }
}




/// <summary>
/// Descending by erp_v_kw.
/// </summary>
public class NoticeFmtvTerraData_erp_v_kw_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).erp_v_kw.CompareTo(((NoticeFmtvTerraData)y).erp_v_kw) ));
    }
}





/// <summary>
/// Ascending by erp_beam_tilt_dbw.
/// </summary>
public class NoticeFmtvTerraData_erp_beam_tilt_dbw_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).erp_beam_tilt_dbw.CompareTo(((NoticeFmtvTerraData)y).erp_beam_tilt_dbw) );
    }
}




/// <summary>
/// Descending by erp_beam_tilt_dbw.
/// </summary>
public class NoticeFmtvTerraData_erp_beam_tilt_dbw_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).erp_beam_tilt_dbw.CompareTo(((NoticeFmtvTerraData)y).erp_beam_tilt_dbw) ));
    }
}





/// <summary>
/// Ascending by beam_tilt_angle.
/// </summary>
public class NoticeFmtvTerraData_beam_tilt_angle_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).beam_tilt_angle.CompareTo(((NoticeFmtvTerraData)y).beam_tilt_angle) );
    }
}




/// <summary>
/// Descending by beam_tilt_angle.
/// </summary>
public class NoticeFmtvTerraData_beam_tilt_angle_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).beam_tilt_angle.CompareTo(((NoticeFmtvTerraData)y).beam_tilt_angle) ));
    }
}






/// <summary>
/// polar ascending, with records whose polar is null placed before all others.
/// </summary>
public class NoticeFmtvTerraData_polar_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.polar == null && _y.polar == null) return(0);
        if (_x.polar == null) return(-1);
        if (_y.polar == null) return(1);
        return( _x.polar.CompareTo(_y.polar) );
    }
}




/// <summary>
/// polar descending, with null polar values placed after all others.
/// </summary>
public class NoticeFmtvTerraData_polar_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.polar == null && _y.polar == null) return(0);
        if (_x.polar == null) return(1);
        if (_y.polar == null) return(-1);
        return(-( _x.polar.CompareTo(_y.polar) ));
    }
}





/// <summary>
/// ant_dir ascending with null first. Two records that both lack ant_dir compare as equal.
/// </summary>
public class NoticeFmtvTerraData_ant_dir_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.ant_dir == null && _y.ant_dir == null) return(0);
        if (_x.ant_dir == null) return(-1);
        if (_y.ant_dir == null) return(1);
        return( _x.ant_dir.CompareTo(_y.ant_dir) );
    }
}




/// <summary>
/// ant_dir descending with null last.
/// </summary>
public class NoticeFmtvTerraData_ant_dir_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.ant_dir == null && _y.ant_dir == null) return(0);
        if (_x.ant_dir == null) return(1);
        if (_y.ant_dir == null) return(-1);
        return(-( _x.ant_dir.CompareTo(_y.ant_dir) ));
    }
}





/// <summary>
/// Ascending by azm_max_e.
/// </summary>
public class NoticeFmtvTerraData_azm_max_e_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).azm_max_e.CompareTo(((NoticeFmtvTerraData)y).azm_max_e) );
    }
}




/// <summary>
/// Descending by azm_max_e.
/// </summary>
public class NoticeFmtvTerraData_azm_max_e_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).azm_max_e.CompareTo(((NoticeFmtvTerraData)y).azm_max_e) ));
    }
}





/// <summary>
/// Ascending by pwr_ratio.
/// </summary>
public class NoticeFmtvTerraData_pwr_ratio_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).pwr_ratio.CompareTo(((NoticeFmtvTerraData)y).pwr_ratio) );
    }
}




/// <summary>
/// Descending by pwr_ratio.
/// </summary>
public class NoticeFmtvTerraData_pwr_ratio_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).pwr_ratio.CompareTo(((NoticeFmtvTerraData)y).pwr_ratio) ));
    }
}





/// <summary>
/// site_name ascending. Records without a name come first, then named ones in the order given by
/// the field's CompareTo.
/// </summary>
public class NoticeFmtvTerraData_site_name_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.site_name == null && _y.site_name == null) return(0);
        if (_x.site_name == null) return(-1);
        if (_y.site_name == null) return(1);
        return( _x.site_name.CompareTo(_y.site_name) );
    }
}




/// <summary>
/// site_name descending; unnamed records come after all named ones.
/// </summary>
public class NoticeFmtvTerraData_site_name_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.site_name == null && _y.site_name == null) return(0);
        if (_x.site_name == null) return(1);
        if (_y.site_name == null) return(-1);
        return(-( _x.site_name.CompareTo(_y.site_name) ));
    }
}





/// <summary>
/// Compares long_deg only, so records with equal degrees tie at 0 whatever their long_min and
/// long_sec are.
/// </summary>
public class NoticeFmtvTerraData_long_deg_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).long_deg.CompareTo(((NoticeFmtvTerraData)y).long_deg) );
    }
}




/// <summary>
/// Descending by long_deg, with the same degree-only ties.
/// </summary>
public class NoticeFmtvTerraData_long_deg_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).long_deg.CompareTo(((NoticeFmtvTerraData)y).long_deg) ));
    }
}







/// <summary>
/// long_ew ascending with null first. This orders only by the hemisphere field, not by the numeric
/// longitude.
/// </summary>
public class NoticeFmtvTerraData_long_ew_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.long_ew == null && _y.long_ew == null) return(0);
        if (_x.long_ew == null) return(-1);
        if (_y.long_ew == null) return(1);
        return( _x.long_ew.CompareTo(_y.long_ew) );
    }
}




/// <summary>
/// long_ew descending with null last.
/// </summary>
public class NoticeFmtvTerraData_long_ew_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.long_ew == null && _y.long_ew == null) return(0);
        if (_x.long_ew == null) return(1);
        if (_y.long_ew == null) return(-1);
        return(-( _x.long_ew.CompareTo(_y.long_ew) ));
    }
}





/// <summary>
/// Ascending by long_min alone, without regard to degrees.
/// </summary>
public class NoticeFmtvTerraData_long_min_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).long_min.CompareTo(((NoticeFmtvTerraData)y).long_min) );
    }
}




/// <summary>
/// Descending by long_min.
/// </summary>
public class NoticeFmtvTerraData_long_min_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).long_min.CompareTo(((NoticeFmtvTerraData)y).long_min) ));
    }
}





/// <summary>
/// Ascending by long_sec alone.
/// </summary>
public class NoticeFmtvTerraData_long_sec_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).long_sec.CompareTo(((NoticeFmtvTerraData)y).long_sec) );
    }
}




/// <summary>
/// Descending by long_sec.
/// </summary>
public class NoticeFmtvTerraData_long_sec_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).long_sec.CompareTo(((NoticeFmtvTerraData)y).long_sec) ));
    }
}





/// <summary>
/// Compares lat_deg only; records with equal degrees tie regardless of minutes and seconds.
/// </summary>
public class NoticeFmtvTerraData_lat_deg_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).lat_deg.CompareTo(((NoticeFmtvTerraData)y).lat_deg) );
    }
}




/// <summary>
/// Descending by lat_deg.
/// </summary>
public class NoticeFmtvTerraData_lat_deg_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).lat_deg.CompareTo(((NoticeFmtvTerraData)y).lat_deg) ));
    }
}







/// <summary>
/// lat_ns ascending with null first. This orders only by the hemisphere field.
/// </summary>
public class NoticeFmtvTerraData_lat_ns_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.lat_ns == null && _y.lat_ns == null) return(0);
        if (_x.lat_ns == null) return(-1);
        if (_y.lat_ns == null) return(1);
        return( _x.lat_ns.CompareTo(_y.lat_ns) );
    }
}




/// <summary>
/// lat_ns descending with null last.
/// </summary>
public class NoticeFmtvTerraData_lat_ns_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.lat_ns == null && _y.lat_ns == null) return(0);
        if (_x.lat_ns == null) return(1);
        if (_y.lat_ns == null) return(-1);
        return(-( _x.lat_ns.CompareTo(_y.lat_ns) ));
    }
}





/// <summary>
/// Ascending by lat_min alone.
/// </summary>
public class NoticeFmtvTerraData_lat_min_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).lat_min.CompareTo(((NoticeFmtvTerraData)y).lat_min) );
    }
}




/// <summary>
/// Descending by lat_min.
/// </summary>
public class NoticeFmtvTerraData_lat_min_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).lat_min.CompareTo(((NoticeFmtvTerraData)y).lat_min) ));
    }
}





/// <summary>
/// Ascending by lat_sec alone.
/// </summary>
public class NoticeFmtvTerraData_lat_sec_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).lat_sec.CompareTo(((NoticeFmtvTerraData)y).lat_sec) );
    }
}




/// <summary>
/// Descending by lat_sec.
/// </summary>
public class NoticeFmtvTerraData_lat_sec_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).lat_sec.CompareTo(((NoticeFmtvTerraData)y).lat_sec) ));
    }
}





/// <summary>
/// Ascending by long_dec, one field holding the whole value rather than separate degree, minute and
/// second parts.
/// </summary>
public class NoticeFmtvTerraData_long_dec_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).long_dec.CompareTo(((NoticeFmtvTerraData)y).long_dec) );
    }
}




/// <summary>
/// Descending by long_dec.
/// </summary>
public class NoticeFmtvTerraData_long_dec_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).long_dec.CompareTo(((NoticeFmtvTerraData)y).long_dec) ));
    }
}





/// <summary>
/// Ascending by lat_dec.
/// </summary>
public class NoticeFmtvTerraData_lat_dec_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).lat_dec.CompareTo(((NoticeFmtvTerraData)y).lat_dec) );
    }
}




/// <summary>
/// Descending by lat_dec.
/// </summary>
public class NoticeFmtvTerraData_lat_dec_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).lat_dec.CompareTo(((NoticeFmtvTerraData)y).lat_dec) ));
    }
}





/// <summary>
/// Ascending by long_rdn.
/// </summary>
public class NoticeFmtvTerraData_long_rdn_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).long_rdn.CompareTo(((NoticeFmtvTerraData)y).long_rdn) );
    }
}




/// <summary>
/// Descending by long_rdn.
/// </summary>
public class NoticeFmtvTerraData_long_rdn_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).long_rdn.CompareTo(((NoticeFmtvTerraData)y).long_rdn) ));
    }
}





/// <summary>
/// Ascending by lat_rdn.
/// </summary>
public class NoticeFmtvTerraData_lat_rdn_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).lat_rdn.CompareTo(((NoticeFmtvTerraData)y).lat_rdn) );
    }
}




/// <summary>
/// Descending by lat_rdn.
/// </summary>
public class NoticeFmtvTerraData_lat_rdn_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).lat_rdn.CompareTo(((NoticeFmtvTerraData)y).lat_rdn) ));
    }
}





/// <summary>
/// Ascending by site_alt.
/// </summary>
public class NoticeFmtvTerraData_site_alt_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).site_alt.CompareTo(((NoticeFmtvTerraData)y).site_alt) );
    }
}




/// <summary>
/// Descending by site_alt: for altitudes 100 and 400 the negated result is positive, so 400 sorts
/// first.
/// </summary>
public class NoticeFmtvTerraData_site_alt_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).site_alt.CompareTo(((NoticeFmtvTerraData)y).site_alt) ));
    }
}





/// <summary>
/// Ascending by eu_ref.
/// </summary>
public class NoticeFmtvTerraData_eu_ref_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).eu_ref.CompareTo(((NoticeFmtvTerraData)y).eu_ref) );
    }
}




/// <summary>
/// Descending by eu_ref.
/// </summary>
public class NoticeFmtvTerraData_eu_ref_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).eu_ref.CompareTo(((NoticeFmtvTerraData)y).eu_ref) ));
    }
}





/// <summary>
/// Ascending by eu. It reads a different field from eu_ref.
/// </summary>
public class NoticeFmtvTerraData_eu_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(  ((NoticeFmtvTerraData)x).eu.CompareTo(((NoticeFmtvTerraData)y).eu) );
    }
}




/// <summary>
/// Descending by eu.
/// </summary>
public class NoticeFmtvTerraData_eu_DESC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        return(-( ((NoticeFmtvTerraData)x).eu.CompareTo(((NoticeFmtvTerraData)y).eu) ));
    }
}






/// <summary>
/// fdg_observ ascending, with null values first and non-null ones ordered by the field's CompareTo.
/// This file defines only the ascending comparer for this field.
/// </summary>
public class NoticeFmtvTerraData_fdg_observ_ASC_Comparer : IComparer
{
    public int Compare( object x, object y )
    {
        NoticeFmtvTerraData _x = (NoticeFmtvTerraData)x;
        NoticeFmtvTerraData _y = (NoticeFmtvTerraData)y;
        if (_x.fdg_observ == null && _y.fdg_observ == null) return(0);
        if (_x.fdg_observ == null) return(-1);
        if (_y.fdg_observ == null) return(1);
        return( _x.fdg_observ.CompareTo(_y.fdg_observ) );
    }
}


} // namespace brivodex.br.ge06.sql
