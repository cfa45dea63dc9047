/*
 * Wraps a native propagation library so that managed callers can pass radians, doubles, lists and
 * GeoPoint values. Each public method converts its inputs to float degrees and flat float arrays
 * of fixed shapes. Most of those arrays are laid out as a block of 360 longitudes followed by a
 * block of 360 latitudes. The method then calls at most one native entry point and converts the
 * returned buffers back into radians, doubles and GeoPoint lists. The only shared state is the
 * static logging flag, which is passed by reference to most native calls. getDistance and
 * getFieldStrength throw on selected error codes, GetIntersectionFromRefPtToContour throws on
 * positive codes, and the remaining methods return ierror unchecked for the caller to test.
 */
using System;
using System.Collections.Generic;
using GE06UtilLib;

using brivodex.br.ge06.prop;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.prop
{
	

    /// <summary>  This class just passes on method calls directly to the DLL
    /// 
    /// </summary>
	public class PropDirect
	{
        /// <summary>
        /// Every DllImport below binds to this one library name, so the library is located by the
        /// runtime's normal loader search when the first imported function is called, not when the
        /// class is loaded.
        /// </summary>
        private const string DLL_NAME = "prop_mdl_dll_idwm.dll";
		
		/// <summary>
		/// Shared by every instance of every call and passed by reference to the native routines,
		/// so any value the native side writes back is seen by all later calls in the process; it
		/// starts at 0.
		/// </summary>
		private static int logging = 0;

        /// <summary>
        /// Calls a DLL function to get the version string of the DLL
        /// </summary>
        [System.Runtime.InteropServices.DllImport(DLL_NAME, EntryPoint = "version")]
        private static extern void version(System.Text.StringBuilder date);

		/// <summary>  Calls PROPMAIN in the propagation DLL</summary>
        [System.Runtime.InteropServices.DllImport(DLL_NAME, EntryPoint = "PROPMAIN")]
        private static extern void PROPMAIN(
			ref Int32 indicator,
			ref Single TxLong_deg,  // input
			ref Single TxLat_deg,   // input
			ref Single RxLong_deg,  // input // in and output
			ref Single RxLat_deg,   // input // in and output
			out Single azi,
			out Single dist,
			ref Single TriggerFieldStrength,
			ref Int32 number,
			ref Single antHeightAgl,
			ref Int32 idig_ana,
			ref Single hteff,
			ref Single erp,
			ref Single freq,
			ref Single time,
			out Single sigma,
			ref Single percLoc,
			ref Single tcaAng,
			ref Single antHeightAsl,
			out Single CalcFieldStrength,
			out Single percLocValue,
			out Single tcaRx,
			ref Single rxanthgt,
			ref int rxtype,
			out Int32 ierror,
			ref Int32 logging);

        /// <summary>
        /// Calls a DLL function to get a single value from a DTM
        /// </summary>
        [System.Runtime.InteropServices.DllImport(DLL_NAME, EntryPoint = "GETNUI4")]
        private static extern void GETNUI4
        (
            ref Single rplng_deg,
            ref Single rplat_deg,
            ref Single lngrx_deg,
            ref Single latrx_deg,
            ref Int32 nprt_,
            ref Int16 netnum_tr_u_,
            ref Int16 rpcnum_tr_u_,
            ref Int32 ipol_tr_u_,
            out Single CalcFieldStrength_,
            ref Int32 iaereo,
            ref Single xpol,
            ref Single freq,
            ref Single rxanthgt,
            ref int rxtype,
            out int ierror,
            ref int logging
        );

        /// <summary>
        /// Calls a DLL function to get multiple values from a DTM
        /// </summary>
        [System.Runtime.InteropServices.DllImport(DLL_NAME, EntryPoint = "GETNUI8")]
        private static extern void GETNUI8
        (
            ref Single rplng_deg,
            ref Single rplat_deg,
            [System.Runtime.InteropServices.In()] Single[] calc_points,
            ref Int32 num_calc_pts,
            ref Int32 NumbSubarea,
            [System.Runtime.InteropServices.In()] Int32[] num_points,
            [System.Runtime.InteropServices.In()] float[] subareas,
            ref Int32 nprt_,
            ref Int16 netnum_tr_u_,
            ref Int16 rpcnum_tr_u_,
            ref Int32 ipol_tr_u_,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] float[] CalcFieldStrengths_,
            ref Int32 iaereo,
            ref Single xpol,
            ref Single freq,
            ref Single rxanthgt,
            ref int rxtype,
		    out Int32 ierror,
		    ref Int32 logging
        );

       /// <summary>
       /// Calls a DLL function based on 'getNUI' that gives caculates
       /// the fsv values for the given contour points that are within the
       /// service area.
       /// </summary>
        [System.Runtime.InteropServices.DllImport(DLL_NAME, EntryPoint = "TXOPS_AREA")]
        private static extern void TXOPS_AREA
        (
            ref Single rplng_deg,
            ref Single rplat_deg,
            ref Single fs_trig,
            [System.Runtime.InteropServices.In()] Single[] con1000, // dim = 720
            [System.Runtime.InteropServices.In()] Single[] sevarea, // dim = 722
            [System.Runtime.InteropServices.In()] Single[] a_erp, // dim = 2
            ref Single hgt_agl,
            ref Int32 nprt_,
            ref Int32 ipol_tr_u_,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] fsvals, // dim = 360
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] distances, // dim = 360
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] contourpts, // dim = 720
            ref Int32 iaereo,
            ref Single xpol,
            ref Single freq,
            ref Single rxanthgt,
            ref Int32 rxtype,
            ref Int32 idig_ana_,
            ref Single perlLoc,
            out Int32 ierror,
            ref Int32 logging
        );


        /// <summary>
        /// Calls a DLL function to calculate the contour for a Single Assignment
        /// </summary>
        [System.Runtime.InteropServices.DllImport(DLL_NAME, EntryPoint = "SINGLEASGN")]
        private static extern void SINGLEASGN
        (
            ref Single txlng_deg,
            ref Single txlat_deg,
            ref Single fs_trig,
            [System.Runtime.InteropServices.In()] float[] erp, // double dim(0:1)
            [System.Runtime.InteropServices.In()] float[] effhgts,
            ref Int32 nprt_,
            [System.Runtime.InteropServices.In()] float[] hrp,
            ref Int32 ipol_tr_u_,
            ref float ant_hgt,
            ref float site,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] float[] CalcFieldStrengths,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] float[] CalcDistances,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] float[] CoordContour,
            ref Int32 aereo,
            ref float xpol,
            ref float freq,
            ref float rxanthgt,
            ref int rxtype,
            ref Int32 idig_ana_,
            ref float tcaAng,
            ref float percLoc,
		    ref Int32 azmStart,
		    ref Int32 azmStop,
            out Int32 ierror,
            ref Int32 logging
	   );

        /// <summary>
        /// Calls a DLL function to get a list of values from a DTM
        /// </summary>
        [System.Runtime.InteropServices.DllImport(DLL_NAME, EntryPoint = "GETNUI5")]
        private static extern void GETNUI5
        (
            ref Single rplng_deg,
            ref Single rplat_deg,
            ref Single fs_trig,
            [System.Runtime.InteropServices.In()] Single[] con1000_deg,
            ref Int32 NumbSubarea,
            [System.Runtime.InteropServices.In()] Int32[] num_points,
            [System.Runtime.InteropServices.In()] float[] subareas,
            ref Int32 nprt_,
            ref Int16 netnum_tr_u_,
            ref Int16 rpcnum_tr_u_,
            ref Int32 ipol_tr_u_,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] CalcFieldStrengths,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] CalcDistances,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] CoordContour,
            ref Int32 aereo,
            ref Single xpol,
            ref Single freq,
            ref Single rxanthgt,
            ref int rxtype,
		    ref Int32 azmStart,
		    ref Int32 azmStop,
            out Int32 ierror,
            ref Int32 logging
        );

        /// <summary>  Calculates the intersection of two straight lines
        /// Straight lines are defined as 2 points (Reference Point + 1 point from contour)
        /// 
        /// </summary>
        [System.Runtime.InteropServices.DllImport(DLL_NAME, EntryPoint = "LINES_INTERSECT")]
        private static extern void LINES_INTERSECT
        (
            ref Single lon_dec,
            ref Single lat_dec,
            ref Single radial,
            ref Int32 num_points,
            [System.Runtime.InteropServices.In()] float[] points_dec, // double (1:2,1:num_points)
            out Int32 num_crosspts,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] float[] crosspts_dec, // double (1:2,1:signed num_crosspts)
            ref Int32 max_crosspoints,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Int32[] segments, // [dim()] int :: crosspts ! only valid until 20th crosspoint
            out Int32 ierror
        );

        /// <summary>  Calls a Dll function based on 'getNUI' that calculates
        /// the fsv contour for 6 km resolution.
        /// 
        /// </summary>
        [System.Runtime.InteropServices.DllImport(DLL_NAME, EntryPoint = "GETNUI6")]
        private static extern void GETNUI6
        (
            ref Single rplng_deg,
            ref Single rplat_deg,
            ref Single fs_trig,
            [System.Runtime.InteropServices.In()] Single[] con100_deg, // float(1:2,1:360)
            [System.Runtime.InteropServices.In()] Single[] tx_points_deg,// float(1:2,1:signed num_tx)
            ref Int32 num_tx, // 1 <= num_tx <= 8
            [System.Runtime.InteropServices.In()] Single[] erps, // float(1:2,1:signed num_tx)
            [System.Runtime.InteropServices.In()] Single[] effhgts, // float(1:2,1:36)
            ref Int32 nprt,
            [System.Runtime.InteropServices.In()] Single[] hrps, // dim = num_hrps
            ref Int32 num_hrps,
            [System.Runtime.InteropServices.In()] Int32[] tx2hrp,
            [System.Runtime.InteropServices.In()] Int32[] ipol_tr_uv,
            [System.Runtime.InteropServices.In()] Single[] ant_hgts,
            [System.Runtime.InteropServices.In()] Single[] sites,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] fsvals,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] distances,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] contourpts_deg, // 1:2,1:signed360
            ref Int32 iaereo,
            ref Int32 iscoord,
            ref Single xpol,
            ref Single freq,
            ref Single rxanthgt,
            ref int rxtype,
            out Int32 ierror,
            ref Int32 logging
        );

        /// <summary>  Calls a Dll function based on 'getNUI' that calculates
        /// the fsv contour for multiple (36, one for each angle) assignments.
        /// 
        /// </summary>
        [System.Runtime.InteropServices.DllImport(DLL_NAME, EntryPoint = "GETNUI7")]
        private static extern void GETNUI7
        (
            ref Single rplng_deg,
            ref Single rplat_deg,
            ref Single fs_trig,
            [System.Runtime.InteropServices.In()] Single[] con100_deg, // float(1:2,1:360)
            [System.Runtime.InteropServices.In()] Single[] tx_points_deg,// float(1:2,1:signed num_tx)
            ref Int32 num_tx, // 1 <= num_tx <= 8
            [System.Runtime.InteropServices.In()] Single[] erps, // float(1:2,1:signed num_tx)
            [System.Runtime.InteropServices.In()] Single[] effhgts, // float(1:2,1:36)
            ref Int32 nprt,
            [System.Runtime.InteropServices.In()] Single[] hrps, // dim = num_hrps
            ref Int32 num_hrps,
            [System.Runtime.InteropServices.In()] Int32[] tx2hrp,
            [System.Runtime.InteropServices.In()] Int32[] ipol_tr_uv,
            [System.Runtime.InteropServices.In()] Single[] ant_hgts,
            [System.Runtime.InteropServices.In()] Single[] sites,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] fsvals,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] distances,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] contourpts_deg, // 1:2,1:signed360
            ref Int32 iaereo,
            ref Int32 iscoord,
            ref Single xpol,
            [System.Runtime.InteropServices.In()] Single[] freqs,
            [System.Runtime.InteropServices.In()] Single[] cor_fact,
            ref Single rxanthgt,
            ref int rxtype,
            ref Int32 azmStart,
            ref Int32 azmStop,
            out Int32 ierror,
            ref Int32 logging
        );

        /// <summary>  Calls a Dll function based on 'getNUI' that calculates the fsv values for points.
        /// 
        /// </summary>
        [System.Runtime.InteropServices.DllImport(DLL_NAME, EntryPoint = "GETNUI9")]
        private static extern void GETNUI9
        (
            ref Single rplng_deg,
            ref Single rplat_deg,
            [System.Runtime.InteropServices.In()] Single[] tx_points, // float(1:2,1:signed num_tx)
            ref Int32 num_tx,// 1 <= num_tx <= 8
            [System.Runtime.InteropServices.In()] Single[] calc_points, // dim(1:2,1:N)
            ref Int32 num_calc_pts, // how many calc_points to calculate contour
            [System.Runtime.InteropServices.In()] Single[] erps, // float(1:2,1:signed num_tx)
            [System.Runtime.InteropServices.In()] Single[] effhgts, // float(1:2,1:36)
            ref Int32 nprt,
            [System.Runtime.InteropServices.In()] Single[] hrps, // dim = num_hrps
            ref Int32 num_hrps,
            [System.Runtime.InteropServices.In()] Int32[] tx2hrp,
            [System.Runtime.InteropServices.In()] Int32[] ipol_tr_uv,
            [System.Runtime.InteropServices.In()] Single[] ant_hgts,
            [System.Runtime.InteropServices.In()] Single[] sites,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] Single[] fsvals, // [1..,1..3] of real*4 ! index 3 is 1:5 [fsv,distance,cweight, hor_crit index,vert_crit index]
            ref Int32 iaereo,
            ref Int32 iscoord,
            ref Single xpol,
            [System.Runtime.InteropServices.In()] Single[] freqs,
            [System.Runtime.InteropServices.In()] Single[] cor_fact,
            ref Single rxanthgt,
            ref int rxtype,
            out Int32 ierror,
            ref Int32 logging
        );

        public static String GetVersion()
		{	
			// The builder is created with capacity 7 and handed to the native version routine as a
			// writable character buffer; the returned string is whatever text that routine leaves
			// in it.
			System.Text.StringBuilder versionText = new System.Text.StringBuilder(7);
            version(versionText);
			return versionText.ToString();
		}

		/// <summary>
		/// Runs PROPMAIN with the transmitter fixed and the receiver coordinates starting at zero,
		/// then reports the receiver position that PROPMAIN writes back as Rx_, converted to
		/// radians. azi_ is only an input here; unlike getFieldStrength, no azimuth is handed back.
		/// </summary>
		public static void  getDistance(int indicator_, GeoPoint Tx_, out GeoPoint Rx_, double azi_, out double dist_, double TriggerFieldStrength_, int number_, double antHeightAgl_, int idig_ana_, double hteff_, double erp_, double freq_, double time_, out double sigma_, double percLoc_, double tcaAng_, double antHeightAsl_, out double CalcFieldStrength_, out double percLocValue_, out double tcaRx_, double rxanthgt_, RxMode rxtype_  ,out int ierror_)
		{
            Int32 indicator = indicator_;
			// GeoPoint longitude and latitude are in radians and PROPMAIN takes degrees, so each
			// is multiplied by 180/π; for example 0.5 rad becomes about 28.65°.
			float TxLong  = (float) (Tx_.longitude * (180/Math.PI));
			float TxLat   = (float) (Tx_.latitude * (180/Math.PI));
            // Both receiver coordinates start at 0 because this method has no receiver input;
            // PROPMAIN fills them in through the by-reference parameters.
            float RxLong = 0.0f;
            float RxLat = 0.0f;
			// A fresh GeoPoint is assigned up front because Rx_ is an out parameter and must be
			// definitely assigned on every path that returns normally.
			Rx_ = new GeoPoint();
			float azi  = (float) azi_;
			float dist = 0.0f;
			float TriggerFieldStrength  = (float) TriggerFieldStrength_;
			Int32 number = number_;
			float antHeightAgl = (float) antHeightAgl_;
			int idig_ana = idig_ana_;
			float hteff = (float) hteff_;
			float erp = (float) erp_;
			float freq = (float) freq_;
			float time = (float) time_;
			float sigma = 0.0f;
			float percLoc = (float) percLoc_;
			float tcaAng = (float) tcaAng_;
			float antHeightAsl  = (float) antHeightAsl_;
			float CalcFieldStrength = 0.0f;
			float percLocValue = 0.0f;
			float tcaRx = 0.0f;
			float rxanthgt = (float) rxanthgt_;
			// RxMode is passed across as its underlying integer value, so the numeric values of
			// the enum members must match what the native routine expects.
			int rxtype = (int) rxtype_;

			Int32 ierror = 0;
			try{
				PROPMAIN( 
					ref indicator, 
			    	ref TxLong, 
			    	ref TxLat, 
					ref RxLong,
					ref RxLat,
					out azi,
					out dist,
					ref TriggerFieldStrength,
					ref number,
					ref antHeightAgl,
					ref idig_ana,
					ref hteff,
					ref erp,
					ref freq,
					ref time,
					out sigma,
				    ref percLoc,
				    ref tcaAng,
				    ref antHeightAsl,
				    out CalcFieldStrength,
				    out percLocValue,
			    	out tcaRx,
			    	ref rxanthgt,
				    ref rxtype,
			    	out ierror,
                    ref logging);
                // Converts the degrees written back by PROPMAIN into radians; for example 45°
                // becomes about 0.7854 rad.
                Rx_.longitude = (float)RxLong * (Math.PI / 180.0);
                Rx_.latitude = (float)RxLat * (Math.PI / 180.0);
				// All out values are copied before the error check, so when the native code
				// returns the tolerated code 3 the caller still receives the computed distance,
				// sigma and field strength together with ierror_.
				dist_ = dist;
				sigma_ = sigma;
				CalcFieldStrength_ = CalcFieldStrength;
				percLocValue_ = percLocValue;
				tcaRx_ = tcaRx;
				ierror_ = ierror;
		  	
				// Any nonzero code other than 3 raises an exception whose message lists every
				// input and output value in degrees, one per line. Code 3 returns normally with
				// ierror_ set to 3, so callers have to test ierror_ themselves to see it.
				if (ierror!=0){
                    if(ierror!= 3)
                    { 
					    String message = "Prop.getDistance Error code: "+ ierror;
					    message+=Environment.NewLine;
					    message+= "indicatorIN: "+indicator_+" ";
					    message+=Environment.NewLine;
					    message+= "indicator: "+indicator+" ";
					    message+=Environment.NewLine;
					    message+= "TxLong: "+TxLong+" ";
					    message+=Environment.NewLine;
					    message+= "TxLat: "+TxLat+" ";
					    message+=Environment.NewLine;
					    message+= "RxLong: "+RxLong+" ";
					    message+=Environment.NewLine;
					    message+= "RxLat: "+RxLat+" ";
					    message+=Environment.NewLine;
					    message+= "azi: "+azi+" ";
					    message+=Environment.NewLine;
					    message+= "dist: "+dist+" ";
					    message+=Environment.NewLine;
					    message+= "TriggerFieldStrength: "+TriggerFieldStrength+" ";
					    message+=Environment.NewLine;
					    message+= "number: "+number+" ";
					    message+=Environment.NewLine;
					    message+= "antHeightAgl: "+antHeightAgl+" ";
					    message+=Environment.NewLine;
					    message+= "idig_ana: "+idig_ana+" ";
					    message+=Environment.NewLine;
					    message+= "hteff: "+hteff+" ";
					    message+=Environment.NewLine;
					    message+= "erp: "+erp+" ";
					    message+=Environment.NewLine;
					    message+= "freq: "+freq+" ";
					    message+=Environment.NewLine;
					    message+= "time: "+time+" ";
					    message+=Environment.NewLine;
					    message+= "sigma: "+sigma+" ";
					    message+=Environment.NewLine;
					    message+= "percLoc: "+percLoc+" ";
					    message+=Environment.NewLine;
					    message+= "tcaAng: "+tcaAng+" ";
					    message+=Environment.NewLine;
					    message+= "antHeightAsl: "+antHeightAsl+" ";
					    message+=Environment.NewLine;
					    message+= "CalcFieldStrength: "+CalcFieldStrength+" ";
					    message+=Environment.NewLine;
					    message+= "percLocValue: "+percLocValue+" ";
					    message+=Environment.NewLine;
					    message+= "tcaRx: "+tcaRx+" ";
					    message+=Environment.NewLine;
					    message+= "rxanthgt: "+rxanthgt+" ";
					    message+=Environment.NewLine;
					    message+= "rxtype: "+rxtype+" ";
					    message+=Environment.NewLine;
					    message+= "ierror: "+ierror+" ";
					    throw new Exception(message);
                    }
				}
			}
			catch(Exception err)
			{
				// Every exception, whether it comes from the native call or from the error check
				// above, leaves through this handler to the caller; nothing is swallowed.
				throw err;
			}
		}

        /// <summary>
        /// Like getDistance, this calls PROPMAIN, but here both ends are fixed. It converts Tx_ and
        /// Rx_ from radians to degrees and returns azimuth, distance, sigma, field strength,
        /// percLocValue and tcaRx without handing back a receiver position.
        /// </summary>
        public static void getFieldStrength(int indicator_, GeoPoint Tx_, GeoPoint Rx_, out double azi_, out double dist_, double TriggerFieldStrength_, int number_, double antHeightAgl_, int idig_ana_, double hteff_, double erp_, double freq_, double time_, out double sigma_, double percLoc_, double tcaAng_, double antHeightAsl_, out double CalcFieldStrength_, out double percLocValue_, out double tcaRx_, double rxanthgt_, RxMode rxtype_, out int ierror_)
        {
            Int32 indicator = indicator_;
            float TxLong = (float)(Tx_.longitude * (180 / Math.PI));
            float TxLat = (float)(Tx_.latitude * (180 / Math.PI));
            // Here the receiver coordinates are real inputs, whereas getDistance starts them at
            // zero.
            float RxLong = (float)(Rx_.longitude * (180 / Math.PI));
            float RxLat = (float)(Rx_.latitude * (180 / Math.PI));
            float azi = 0.0f;
            float dist = 0.0f;
            float TriggerFieldStrength = (float)TriggerFieldStrength_;
            Int32 number = number_;
            float antHeightAgl = (float)antHeightAgl_;
            int idig_ana = idig_ana_;
            float hteff = (float)hteff_;
            float erp = (float)erp_;
            float freq = (float)freq_;
            float time = (float)time_;
            float sigma = 0.0f;
            float percLoc = (float)percLoc_;
            float tcaAng = (float)tcaAng_;
            float antHeightAsl = (float)antHeightAsl_;
            float CalcFieldStrength = 0.0f;
            float percLocValue = 0.0f;
            float tcaRx = 0.0f;
            float rxanthgt = (float)rxanthgt_;
            int rxtype = (int) rxtype_;

            Int32 ierror = 0;

            try
            {
                PROPMAIN(
                    ref indicator,
                    ref TxLong,
                    ref TxLat,
                    ref RxLong,
                    ref RxLat,
                    out azi,
                    out dist,
                    ref TriggerFieldStrength,
                    ref number,
                    ref antHeightAgl,
                    ref idig_ana,
                    ref hteff,
                    ref erp,
                    ref freq,
                    ref time,
                    out sigma,
                    ref percLoc,
                    ref tcaAng,
                    ref antHeightAsl,
                    out CalcFieldStrength,
                    out percLocValue,
                    out tcaRx,
                    ref rxanthgt,
                    ref rxtype,
                    out ierror,
                    ref logging);
                // Out values are assigned before the error check so that on a tolerated code the
                // caller still gets the results alongside ierror_.
                dist_ = dist;
                azi_ = azi;
                sigma_ = sigma;
                CalcFieldStrength_ = CalcFieldStrength;
                percLocValue_ = percLocValue;
                tcaRx_ = tcaRx;
                ierror_ = ierror;

                if (ierror != 0)
                {
                    // The exception is skipped only when ierror is 3 and indicator_ is not 2. For
                    // example, ierror 3 with indicator_ 1 returns normally, ierror 3 with
                    // indicator_ 2 throws, and any other nonzero code throws for every indicator.
                    if( !(ierror == 3
                          && indicator_ != 2) )
                    {
                        String message = "Prop.FieldStrength Error code: " + ierror;
                        // The receiver coordinates are recomputed from Rx_ so the message can show
                        // the values passed in next to RxLong and RxLat, which PROPMAIN may have
                        // overwritten through their by-reference parameters.
                        float RxLonIn = (float)(Rx_.longitude * (180 / Math.PI));
                        float RxLatIn = (float)(Rx_.latitude * (180 / Math.PI));
                        message += "RXLonIN: " + RxLonIn + " ";
                        message += Environment.NewLine;
                        message += "RXLatOUT: " + RxLatIn + " ";
                        message += Environment.NewLine;
                        message += Environment.NewLine;
                        message += "indicatorIN: " + indicator_ + " ";
                        message += Environment.NewLine;
                        message += "indicator: " + indicator + " ";
                        message += Environment.NewLine;
                        message += "TxLong: " + TxLong + " ";
                        message += Environment.NewLine;
                        message += "TxLat: " + TxLat + " ";
                        message += Environment.NewLine;
                        message += "RxLong: " + RxLong + " ";
                        message += Environment.NewLine;
                        message += "RxLat: " + RxLat + " ";
                        message += Environment.NewLine;
                        message += "azi: " + azi + " ";
                        message += Environment.NewLine;
                        message += "dist: " + dist + " ";
                        message += Environment.NewLine;
                        message += "TriggerFieldStrength: " + TriggerFieldStrength + " ";
                        message += Environment.NewLine;
                        message += "number: " + number + " ";
                        message += Environment.NewLine;
                        message += "antHeightAgl: " + antHeightAgl + " ";
                        message += Environment.NewLine;
                        message += "idig_ana: " + idig_ana + " ";
                        message += Environment.NewLine;
                        message += "hteff: " + hteff + " ";
                        message += Environment.NewLine;
                        message += "erp: " + erp + " ";
                        message += Environment.NewLine;
                        message += "freq: " + freq + " ";
                        message += Environment.NewLine;
                        message += "time: " + time + " ";
                        message += Environment.NewLine;
                        message += "sigma: " + sigma + " ";
                        message += Environment.NewLine;
                        message += "percLoc: " + percLoc + " ";
                        message += Environment.NewLine;
                        message += "tcaAng: " + tcaAng + " ";
                        message += Environment.NewLine;
                        message += "antHeightAsl: " + antHeightAsl + " ";
                        message += Environment.NewLine;
                        message += "CalcFieldStrength: " + CalcFieldStrength + " ";
                        message += Environment.NewLine;
                        message += "percLocValue: " + percLocValue + " ";
                        message += Environment.NewLine;
                        message += "tcaRx: " + tcaRx + " ";
                        message += Environment.NewLine;
                        message += "rxanthgt: " + rxanthgt + " ";
                        message += Environment.NewLine;
                        message += "rxtype: " + rxtype + " ";
                        message += Environment.NewLine;
                        message += "ierror: " + ierror + " ";
                        throw new Exception(message);
                    }
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }




        /// <summary> Calls GETNUI4 to calculate the field strength at a single point
        /// </summary>
        public static void getNui4(GeoPoint TestPoint_, 
                                    GeoPoint CalcPoint_,
                                    Int32 nprt_,
                                    Int16 netnum_tr_u_,
                                    Int16 rpcnum_tr_u_,
                                    Polarization polar, out double CalcFieldStrength, Int32 aereo_, double xpol_, double freq_, double rxanthgt_, RxMode rxtype_, out int ierror_)
        {
            // Both points are converted from radians to degrees for GETNUI4; the polarization enum
            // is passed as its integer value.
            float TestLong = (float)(TestPoint_.longitude * (180 / Math.PI));
            float TestLat = (float)(TestPoint_.latitude * (180 / Math.PI));
            float CompLong = (float)(CalcPoint_.longitude * (180 / Math.PI));
            float CompLat = (float)(CalcPoint_.latitude * (180 / Math.PI));
            float freq = (float)freq_;
            float CalcFieldStrength2 = 0.0f;
            float xpol = (float)xpol_;
            int ipol_tr_u = (int)polar;
            float rxanthgt = (float)rxanthgt_;
            int rxtype = (int)rxtype_;

            Int32 ierror = 0;
            Int32 aereo = aereo_;
           
            GETNUI4(ref TestLong, ref TestLat, ref CompLong, ref CompLat,
                     ref nprt_, ref netnum_tr_u_, ref rpcnum_tr_u_, ref ipol_tr_u,
                     out CalcFieldStrength2, ref aereo, ref xpol, ref freq,
                     ref rxanthgt, ref rxtype, out ierror, ref logging);

            CalcFieldStrength = CalcFieldStrength2;

            // No error check is made here; a nonzero native code reaches the caller only through
            // ierror_, and CalcFieldStrength holds whatever GETNUI4 wrote.
            ierror_ = ierror;

        }

        /// <summary>
        /// Computes one field strength for each entry of CalcPoints_ through GETNUI8, in the same
        /// order. The reference point arrives in radians, while the calculation points and subarea
        /// vertices are read through their degree properties.
        /// </summary>
        public static List<double> getNui8(double rplng_rad, double rplat_rad, List<GeoPoint> CalcPoints_,
                                    Int32 NumbSubarea_,
                                    List<Int32> num_points_,
                                    List<List<GeoPoint>> subareas_,
                                    Int32 nprt_,
                                    Int16 netnum_tr_u_,
                                    Int16 rpcnum_tr_u_,
                                    Polarization polar,
                                    Int32 aereo_,
                                    double xpol_,
                                    double freq_,
                                    double rxanthgt_,
                                    RxMode rxtype_,
                                    out int ierror_)
        {
            // Only the reference point arrives as raw radians here, so it alone needs the 180/π
            // factor.
            float RepPntLong = (float)(rplng_rad * (180.0 / Math.PI));
            float RepPntLat = (float)(rplat_rad * (180.0 / Math.PI));

            var num_calc_pts = CalcPoints_.Count;

            // The points are packed as all longitudes first, then all latitudes. For example,
            // three points give [lon0, lon1, lon2, lat0, lat1, lat2], and point i's latitude sits
            // at i + num_calc_pts.
            float[] calc_points_DEG = new float[2 * num_calc_pts];
            int i = 0;
            foreach (var item in CalcPoints_)
            {
                calc_points_DEG[i] = (float)item.Longitude_DEG;
                calc_points_DEG[i + num_calc_pts] = (float)item.Latitude_DEG;
                i++;
            }
            float freq = (float)freq_;

            float[] CalcFieldStrengths = new float[num_calc_pts];
            float xpol = (float)xpol_;
            int ipol_tr_u = (int)polar;
            float rxanthgt = (float)rxanthgt_;
            int rxtype = (int)rxtype_;

            Int32 ierror = 0;
            Int32 aereo = aereo_;
            int NumbSubarea = NumbSubarea_;
            // Fixed buffers for at most 9 subareas. Longitudes occupy indices 0 to 899 and
            // latitudes 900 to 1799, which leaves room for up to 100 vertices per subarea. Slots
            // for unused subareas stay zero.
            int[] num_points = new int[9];
            float[] subareas = new float[1800];
            // Both num_points_ and subareas_ must hold at least NumbSubarea entries, and each
            // subarea list at least as many points as its count, or the indexers throw.
            for (int area = 0; area < NumbSubarea; area++)
            {
                num_points[area] = num_points_[area];

                List<GeoPoint> pts = subareas_[area];
                // Vertices of all subareas are interleaved with stride 9. For example, vertex 5 of
                // subarea 2 has its longitude at index 2 + 5·9 = 47 and its latitude at 900 + 47 =
                // 947.
                for (int p = 0; p < num_points[area]; p++)
                {
                    subareas[area + p * 9] = (float)pts[p].Longitude_DEG;
                    subareas[900 + area + p * 9] = (float)pts[p].Latitude_DEG;
                }
            }
            // CalcFieldStrengths is passed as an in/out array, so GETNUI8 writes results straight
            // into the managed buffer allocated above with one slot per calculation point.
            GETNUI8(ref RepPntLong, ref RepPntLat, calc_points_DEG, ref num_calc_pts,
                     ref NumbSubarea, num_points, subareas,
                     ref nprt_, ref netnum_tr_u_, ref rpcnum_tr_u_, ref ipol_tr_u,
                     CalcFieldStrengths, ref aereo, ref xpol, ref freq,
                     ref rxanthgt, ref rxtype, out ierror, ref logging);
            // Results are widened to double in point order. Negative infinity is used for every
            // point only when the buffer is missing or its length differs from the point count.
            List<double> r = new List<double>(num_calc_pts);
            if (CalcFieldStrengths != null && CalcFieldStrengths.Length == num_calc_pts) {
                for (int k = 0; k < num_calc_pts; ++k)
                {
                    r.Add((double)CalcFieldStrengths[k]);
                }
            } else {
                for (int k = 0; k < num_calc_pts; ++k)
                {
                    r.Add(Double.NegativeInfinity);
                }
            }
            // The native error code is handed back without inspection; the list is returned even
            // when ierror is nonzero.
            ierror_ = ierror;

            return r;
        } //getNUI8()

        /// <summary>  This method calculates the contour of the trigger signal level
        /// for Operational TX area.
        /// </summary>
        public static void CalculateForOPSTxOrRxInArea(GeoPoint ReferencePoint_,
                                                double tfs_,
                                                List<GeoPoint> ThousKmContour_,
                                                List<GeoPoint> ServiceArea_,
                                                double erp_V_,
                                                double erp_H_,
                                                double hgt_agl_,
                                                int nprt_,
                                                Polarization polar_,
                                                out List<GeoPoint> CoordContour_,
                                                Int32 aereo_,
                                                double xpol_,
                                                double freq_,
                                                double rxanthgt_,
                                                RxMode rxtype_,
                                                int idig_ana_,
                                                double percLoc_,
                                                out Int32 ierror_)
        {


            // con1000 holds 360 longitudes at 0 to 359 followed by 360 latitudes at 360 to 719,
            // all in degrees.
            float[] con1000 = new float[720];
            // sevarea is two entries longer than con1000: latitudes start at 361 rather than 360,
            // so index 360 and index 721 are never written and stay 0.
            float[] sevarea = new float[722];
            int i;
            // Both ThousKmContour_ and ServiceArea_ must contain at least 360 points; only the
            // first 360 of each are read.
            for (i = 0; i < 360; i++)
            {
                con1000[i] = (float)(ThousKmContour_[i].Longitude_DEG);
                con1000[i + 360] = (float)(ThousKmContour_[i].Latitude_DEG);
                sevarea[i] = (float)(ServiceArea_[i].Longitude_DEG);
                // For example, service-area point 10 puts its longitude at index 10 and its
                // latitude at 10 + 361 = 371.
                sevarea[i + 361] = (float)(ServiceArea_[i].Latitude_DEG);
            }


            // The two power values are passed as a two-element array, with index 0 taken from
            // erp_V_ and index 1 from erp_H_.
            float[] a_erp = new float[2];
            a_erp[0] = (float)erp_V_;
            a_erp[1] = (float)erp_H_;
            float RepPntLong = (float)(ReferencePoint_.Longitude_DEG);
            float RepPntLat = (float)(ReferencePoint_.Latitude_DEG);
            float tfs = (float)tfs_;
            float xpol = (float)xpol_;
            int polarisation = (int)polar_;
            float hgt_agl = (float)hgt_agl_;
            int aereo = aereo_;
            float freq = (float)freq_;
            float rxanthgt = (float)rxanthgt_;
            int rxtype = (int)rxtype_;
            int idig_ana = idig_ana_;
            float percLoc = (float)percLoc_;

            Int32 ierror = 0;
            float[] fsvals = new float[360];
            float[] distances = new float[360];
            float[] contourpts = new float[720];


            // TXOPS_AREA fills fsvals, distances and contourpts in place; the output contour uses
            // the same 360-longitudes-then-360-latitudes layout as con1000.
            TXOPS_AREA(ref RepPntLong, ref RepPntLat, ref tfs, con1000, sevarea, a_erp, ref hgt_agl, ref nprt_,
                       ref polarisation, fsvals, distances, contourpts, ref aereo, ref xpol, ref freq,
                       ref rxanthgt, ref rxtype, ref idig_ana, ref percLoc, out ierror, ref logging);
            // ierror_ is set but not checked; the contour below is built from whatever the buffers
            // hold, so a failed call still yields 360 points.
            ierror_ = ierror;
            // Each output point is built from contour entry i and entry i + 360, converted back to
            // radians, and tagged with the distance and field strength at the same index i.
            CoordContour_ = new List<GeoPoint>();
            for (i = 0; i < 360; i++)
            {
                // GetValue returns object, so each element is unboxed to float before the
                // conversion from degrees to radians.
                GeoPoint point2add = new GeoPoint((float)contourpts.GetValue(i) * (Math.PI / 180.0),
                                (float)contourpts.GetValue(i + 360) * (Math.PI / 180.0));
                point2add.distance = (float)distances.GetValue(i);
                point2add.fieldStrength = (float)fsvals.GetValue(i);
                CoordContour_.Add(point2add);
            }

        } // CalculateForOPSTxOrRxInArea()


        /// <summary> This method creates the 360 point contour derived from a Single Assignment.
        /// This method also adds the corresondending FSV and Distance values.
        /// </summary>
        public static void CalculateContourForSingleAssignment(GeoPoint TX_rad,
            double tfs,
            double erp_max_v,
            double erp_max_h,
            SortedDictionary<int, int> effhgts_hash,
            int timePerc,
            SortedDictionary<int, double> atten_v,
            SortedDictionary<int, double> atten_h,
            double ant_hgt_, double site_, int iaereo_, double xpol_, int i_pol_tr_u_, int idig_ana_,
            double freq_, double rxanthgt_, int rxtype_,
            double tcaAng_, double percLoc_,
            int _azmStart, int _azmStop,
            out List<GeoPoint> coordContour,
            out int ierror)
        {
            // SINGLEASGN takes the start and stop azimuths by reference, so they are copied into
            // locals; any value written back by the native side does not reach the caller.
            int azmStart = _azmStart;
            int azmStop = _azmStop;
            // Output buffers cover 360 azimuth slots, and CoordContour holds 360 longitudes
            // followed by 360 latitudes.
            float[] CalcFieldStrengths = new float[360];
            float[] CalcDistances = new float[360];
            float[] CoordContour = new float[720];

            float[] erp = new float[2];
            // Negative infinity, used here for an absent power value, is replaced by -99.9 before
            // crossing to the native side. For example, erp_max_v = -∞ gives erp[0] = -99.9, and
            // any finite value is passed through as a float.
            erp[0] = erp_max_v != Double.NegativeInfinity ? (float)erp_max_v : -99.9f;
            erp[1] = erp_max_h != Double.NegativeInfinity ? (float)erp_max_h : -99.9f;

            float[] effhgts = new float[36];
            // Reads the dictionary at keys 0, 10, 20, ..., 350, one entry per 10° step. A missing
            // key throws KeyNotFoundException from the SortedDictionary indexer.
            for( int i = 0; i < 36; i++ ) effhgts[i] = effhgts_hash[i*10];

            // The 72-element array holds 36 values from atten_v followed by 36 from atten_h, each
            // read at keys 0, 10, ..., 350. When either dictionary is null, its half is filled
            // with zeros.
            float[] atten = new float[72];
            int cnt = 0;
            for( int i = 0; i < 36; i++ ) {
                if( atten_v != null ) {
                    atten[cnt++] = (float) atten_v[i*10];
                } else {
                    atten[cnt++] = 0.0f;
                }
            }
            // cnt continues from 36 here, so the second set of values lands in positions 36 to 71.
            for( int i = 0; i < 36; i++ ) {
                if( atten_h != null ) {
                    atten[cnt++] = (float) atten_h[i*10];
                } else {
                    atten[cnt++] = 0.0f;
                }
            }

            float TxLong2 = (float)TX_rad.Longitude_DEG;
            float TxLat2 = (float)TX_rad.Latitude_DEG;
            float tfs2    = (float)tfs;
            int i_pol_tr_u = i_pol_tr_u_;
            float ant_hgt = (float)ant_hgt_;
            float site    = (float)site_;
            float xpol    = (float)xpol_;
            float freq    = (float)freq_;
            float rxanthgt = (float)rxanthgt_;
            float tcaAng = (float)tcaAng_;
            float percLoc = (float)percLoc_;

            // The argument order decides meaning on the native side: timePerc goes in the slot the
            // import names nprt_, and the 72-value atten array goes in the slot named hrp.
            // iaereo_, rxtype_ and idig_ana_ are passed by reference as the method's own
            // parameters.
            SINGLEASGN(ref TxLong2, ref TxLat2, ref tfs2, erp, effhgts, ref timePerc, atten,
                        ref i_pol_tr_u, ref ant_hgt, ref site, CalcFieldStrengths, CalcDistances,
                        CoordContour, ref iaereo_, ref xpol, ref freq,
                        ref rxanthgt, ref rxtype_, ref idig_ana_, ref tcaAng, ref percLoc, ref azmStart, ref azmStop,
                        out ierror, ref logging);
            // As with the other contour methods, entry i and entry i + 360 become one point in
            // radians, carrying the distance and field strength at index i. ierror is returned
            // through the out parameter without a check.
            coordContour = new List<GeoPoint>();
            for (int i = 0; i < 360; i++)
            {
                var gp2add = new GeoPoint((float)CoordContour.GetValue(i) * (Math.PI / 180.0),
                                (float)CoordContour.GetValue(i + 360) * (Math.PI / 180.0));
                gp2add.distance = (float)CalcDistances.GetValue(i);
                gp2add.fieldStrength = (float)CalcFieldStrengths.GetValue(i);
                coordContour.Add(gp2add);
            }
        } // CalculateContourForSingleAssignment()



        /// <summary>  This method calculates the contour of the trigger signal level.
        /// 
        /// </summary>
        public static void getNui5(GeoPoint ReferencePoint_, double TFS_, List<GeoPoint> Contour1000Km_, Int32 NumbSubarea_, List<Int32> num_points_, List<List<GeoPoint>> subareas_,
                                Int32 nprt_, Int16 netnum_tr_u_, Int16 rpcnum_tr_u_, Polarization polar_,
                                out List<double> CalcFieldStrengths_, out List<double> CalcDistances_, 
                                out List<GeoPoint> CoordContour_, Int32 aereo_, double xpol_, double freq_, 
                                double rxanthgt_, RxMode rxtype_,
                                Int32 _azmStart, Int32 _azmStop, out Int32 ierror_)
        {
            // Copies of the azimuth limits are passed by reference to GETNUI5 so the native side
            // cannot change the caller's values.
            int azmStart = _azmStart;
            int azmStop = _azmStop;
            // Reference point and contour points are taken from the raw radian fields and
            // converted here, whereas getNui8 reads the degree properties.
            float rplng_deg = (float)(ReferencePoint_.longitude * (180.0 / Math.PI));
            float rplat_deg = (float)(ReferencePoint_.latitude * (180.0 / Math.PI));
            float fs_trig = (float)TFS_;
            float freq = (float)freq_;
            float xpol = (float)xpol_;
            int ipol_tr_u = (int)polar_;
            float rxanthgt = (float)rxanthgt_;
            int rxtype = (int)rxtype_;

            int aereo = aereo_;
            Int32 NumbSubarea = NumbSubarea_;
            int i;
            // Same fixed subarea layout as getNui8: at most 9 subareas, stride 9, longitudes in 0
            // to 899 and latitudes offset by 900.
            int[] num_points = new int[9];
            float[] subareas = new float[1800];
            float[] CalcFieldStrengths = new float[360];
            float[] CalcDistances = new float[360];
            float[] CoordContour = new float[720];
            // Contour1000Km_ must contain at least 360 points; its longitudes fill indices 0 to
            // 359 and its latitudes 360 to 719.
            float[] con1000_deg = new float[2 * 360];
            for (i = 0; i < 360; i++)
            {
                con1000_deg[i] = (float)(Contour1000Km_[i].longitude * (180.0 / Math.PI));
                con1000_deg[360 + i] = (float)(Contour1000Km_[i].latitude * (180.0 / Math.PI));
            }
            int area;
            // For example, subarea 0 with 3 vertices writes longitudes at indices 0, 9 and 18 and
            // latitudes at 900, 909 and 918.
            for (area = 0; area < NumbSubarea; area++)
            {
                num_points[area] = num_points_[area];

                List<GeoPoint> pts = subareas_[area];
                for (int p = 0; p < num_points[area]; p++)
                {
                    subareas[area + p * 9] = (float)(pts[p].longitude * (180.0 / Math.PI));
                    subareas[900 + area + p * 9] = (float)(pts[p].latitude * (180.0 / Math.PI));
                }
            }
            Int32 ierror = 0;
            // GETNUI5 writes 360 field strengths, 360 distances and a 720-entry contour in place,
            // using the longitude-block-then-latitude-block layout.
            GETNUI5(ref rplng_deg, ref rplat_deg, ref fs_trig, con1000_deg, ref NumbSubarea, num_points, subareas,
                     ref nprt_, ref netnum_tr_u_, ref rpcnum_tr_u_, ref ipol_tr_u,
                    CalcFieldStrengths, CalcDistances, CoordContour, ref aereo,
                    ref xpol, ref freq, ref rxanthgt, ref rxtype, 
                    ref azmStart, ref azmStop, out ierror, ref logging);
            // Unlike the single-assignment contour, this method returns field strengths and
            // distances as separate lists parallel to the contour points rather than attaching
            // them to each GeoPoint.
            CalcFieldStrengths_ = new List<double>();
            CalcDistances_ = new List<double>();
            CoordContour_ = new List<GeoPoint>();
            for (i = 0; i < 360; i++)
            {
                CalcFieldStrengths_.Add((double)CalcFieldStrengths[i]);
                CalcDistances_.Add((double)CalcDistances[i]);
                // Contour entry i and entry i + 360 are converted from degrees back to radians to
                // form point i.
                GeoPoint point2add = new GeoPoint(CoordContour[i] * (Math.PI / 180.0),
                                CoordContour[i + 360] * (Math.PI / 180.0));
                CoordContour_.Add(point2add);
            }
            // The native code is returned as is; the three lists are built and returned even when
            // ierror is nonzero.
            ierror_ = ierror;
        } // getNUI5()

        /// <summary>  Calculates the intersection of a straight line originating
        /// from the reference point and a countour.
        ///
        /// </summary>
        ///
        /// <param name="lon_ref_pt_rdn">
        /// The longitude of the origin of the straight line
        /// </param>
        /// <param name="lat_ref_pt_rdn">
        /// The latitude of the origin of the straight line
        /// </param>
        /// <param name="contour_rdn">
        /// The contour to calculate the intersection of
        /// </param>
        /// <param name="azm_deg">
        /// Angle for the straight line
        /// </param>
        public static float[] GetIntersectionFromRefPtToContour(double lon_ref_pt_rdn,
                                            double lat_ref_pt_rdn,
                                            float[] contour_rdn,
                                            int azm_deg)
        {
            // Input parameters
            float lon_dec = (float)(lon_ref_pt_rdn * 180.0 / Math.PI);
            // The reference point and every contour element are converted from radians to degrees,
            // element by element, because LINES_INTERSECT works in degrees.
            float lat_dec = (float)(lat_ref_pt_rdn * 180.0 / Math.PI);
            // The contour is copied rather than converted in place, so the caller's array stays in
            // radians.
            float[] contour_dec = new float[contour_rdn.Length];
            int i;
            for (i = 0; i < contour_rdn.Length; i++)
            {
                contour_dec[i] = (float)(contour_rdn[i] * 180.0 / Math.PI);
            }

            // The call to LINES_INTERSECT
            int num_points = contour_rdn.Length / 2;
            // Up to 20 crossing points are collected. crosspts_dec holds two floats per crossing
            // and segments holds one int per crossing; the point count passed in is half the
            // contour length, for example 720 floats give 360 points.
            int max_crosspoints = 20;

            float[] crosspts_dec = new float[max_crosspoints * 2];
            int[] segments = new int[max_crosspoints];
            int num_crosspts;
            float radial = (float)azm_deg;

            // out param
            int ierror;
            LINES_INTERSECT(ref lon_dec,
                             ref lat_dec,
                             ref radial,
                             ref num_points,
                            contour_dec,
                             out num_crosspts,
                             crosspts_dec,
                             ref max_crosspoints,
                             segments,
                             out ierror);

            // Only positive codes raise an exception; zero and negative codes fall through and
            // return the crossing points.
            if (ierror > 0)
            {
                throw new Exception("LINES_INTERSECT ierror: " + ierror);
            }

            // Put Cross Pts in radians
            float[] CrossPointsRads = new float[num_crosspts * 2];
            // Only the first num_crosspts pairs are converted back to radians, so the returned
            // array has exactly 2 × num_crosspts entries and is empty when there is no crossing.
            for (int x = 0; x < num_crosspts * 2; x++)
            {
                CrossPointsRads[x] = (float)(crosspts_dec[x] * Math.PI / 180.0);
            }

            // The segments buffer filled by LINES_INTERSECT is not returned; callers get only the
            // crossing coordinates.
            return CrossPointsRads;
        } // GetIntersectionFromRefPTToContour()


        /// <summary>  This method generates the contour from multiple (36, one for each angle) assignment.
        /// 
        /// </summary>
        public static void CalculateContourForSFNAssgnments(double rplng_rad, double rplat_rad, double fs_trig_,
                                    float[] con1000_rad, float[] tx_points_rad, int num_tx_, float[] erps_,
                                    float[] effhgts_, int nprt_, float[] hrps_, int num_hrps_, int[] tx2hrp_, int[] ipol_tr_uv_,
                                    float[] ant_hgts_, float[] sites_,
                                    out List<float> fsvals_, out List<float> distances_, out float[] contourpts_rad,
                                    int iaereo_, int iscoord_, float xpol_, float[] freqs_, float[] cor_fact, float rxanthgt_, int rxtype_,
                                    int _azmStart, int _azmStop,
                                    out Int32 ierror_, bool doStepping )
        {
            // Azimuth limits are copied into locals that GETNUI7 receives by reference, leaving
            // the caller's arguments unchanged.
            int azmStart = _azmStart;
            int azmStop = _azmStop;
        
            float RepPntLong = (float)(rplng_rad * (180.0 / Math.PI));
            float RepPntLat = (float)(rplat_rad * (180.0 / Math.PI));
            float fs_trig = (float)fs_trig_;
            float[] con100_deg = new float[360 * 2];
            int i;
            // con1000_rad must hold at least 720 floats; each is converted from radians to degrees
            // individually, with no reordering, so the caller's layout is passed through
            // unchanged.
            for (i = 0; i < 360 * 2; i++)
            {
                con100_deg.SetValue((float)(((float)con1000_rad.GetValue(i)) * (180.0 / Math.PI)), i);
            }
            int num_tx = num_tx_;
            // Only the transmitter positions and the reference contour are converted to degrees.
            // erps_, effhgts_, hrps_, ant_hgts_, sites_, freqs_ and cor_fact go to the native side
            // exactly as given.
            float[] tx_points_deg = new float[num_tx * 2];
            for (i = 0; i < num_tx * 2; i++)
            {
                tx_points_deg.SetValue((float)(((float)tx_points_rad.GetValue(i)) * (180.0 / Math.PI)), i);
            }
            int nprt = nprt_;
            int num_hrps = num_hrps_;
            int iaereo = iaereo_;
            int iscoord = iscoord_;
            float xpol = xpol_;
            float rxanthgt = rxanthgt_;
            int rxtype = rxtype_;

            Int32 ierror = 0;
            float[] fsvals = new float[360];
            float[] distances = new float[360];
            float[] contourpts = new float[2 * 360];


            // doStepping selects the native routine. Only true is handled, calling GETNUI7 with
            // the azimuth limits and per-transmitter frequencies.
            if (doStepping)
            {
                GETNUI7(ref RepPntLong, ref RepPntLat, ref fs_trig, con100_deg, tx_points_deg,
                         ref num_tx, erps_, effhgts_, ref nprt, hrps_, ref num_hrps, tx2hrp_, ipol_tr_uv_,
                         ant_hgts_, sites_, fsvals, distances, contourpts, ref iaereo, ref iscoord, ref xpol,
                         freqs_, cor_fact, ref rxanthgt, ref rxtype, ref azmStart, ref azmStop, out ierror, ref logging);
            }
            else
            {
                // With doStepping false, the method throws before any output is built, so none of
                // the out values are usable.
                throw new NotImplementedException("GETNUI6 is not to be used");
            }

            // Field strengths and distances are returned as float lists of 360 entries, one per
            // azimuth slot in the order GETNUI7 wrote them.
            distances_ = new List<float>();
            fsvals_ = new List<float>();
            for (i = 0; i < 360; i++)
            {
                fsvals_.Add((float)fsvals.GetValue(i));
                distances_.Add((float)distances.GetValue(i));
            }
            // The contour is returned as a flat 720-float array in radians, keeping the native
            // element order rather than building GeoPoint objects.
            contourpts_rad = new float[2 * 360];
            for (i = 0; i < 2 * 360; i++)
            {
                contourpts_rad.SetValue((float)((float)contourpts.GetValue(i) * (Math.PI / 180.0)), i);
            }
            // ierror_ is set last and never checked here; the outputs are filled whatever the
            // native code returned.
            ierror_ = ierror;
        } //CalculateContourForSFNAssgnments()


        /// <summary>  This method generates a FSV value for the given list of calc_points.
        /// 
        /// </summary>
        public static void CalculateForSFNAssignments(double rplng_rad, double rplat_rad,
                                                        float[] tx_points_rad, Int32 num_tx_,
                                                        float[] calc_points_rad, Int32 num_calc_points_,
                                                        float[] erps_, float[] effhgts_, Int32 nprt_,
                                                        float[] hrps_, Int32 num_hrps_,
                                                        Int32[] tx2hrp_, Int32[] ipol_tr_uv_,
                                                        float[] ant_hgts_, float[] sites_,
                                                        out List<FieldStrength> fsvals_,
                                                        Int32 iaereo_, Int32 iscoord_,
                                                        float xpol_, float[] freqs_, float[] cor_fact,
                                                        float rxanthgt_, int rxtype_, out Int32 ierror_)
        {
            // Computes field strength results for num_calc_points_ arbitrary points through
            // GETNUI9, using the same transmitter description arrays as the contour method.
            float RepPntLong = (float)(rplng_rad * (180.0 / Math.PI));
            float RepPntLat = (float)(rplat_rad * (180.0 / Math.PI));
            Int32 num_tx = num_tx_;
            // tx_points_rad must hold at least 2 × num_tx_ floats; each is converted to degrees in
            // place of index, preserving the caller's layout.
            float[] tx_points_deg = new float[num_tx * 2];
            Int32 i;
            for (i = 0; i < num_tx * 2; i++)
            {
                tx_points_deg.SetValue((float)(((float)tx_points_rad.GetValue(i)) * (180.0 / Math.PI)), i);
            }
            Int32 num_calc_points = num_calc_points_;
            // calc_points_rad must hold at least 2 × num_calc_points_ floats, converted element by
            // element in the same way.
            float[] calc_points_deg = new float[num_calc_points * 2];
            for (i = 0; i < num_calc_points * 2; i++)
            {
                calc_points_deg.SetValue((float)(((float)calc_points_rad.GetValue(i)) * (180.0 / Math.PI)), i);
            }
            Int32 nprt = nprt_;
            Int32 num_hrps = num_hrps_;
            Int32 iaereo = iaereo_;
            Int32 iscoord = iscoord_;
            float xpol = xpol_;
            float rxanthgt = rxanthgt_;
            int rxtype = rxtype_;
            Int32 ierror = 0;
            // The result buffer holds three blocks of num_calc_points floats each. Block 0 starts
            // at index 0, block 1 at num_calc_points and block 2 at 2 × num_calc_points.
            float[] fsvals = new float[num_calc_points * 3];

            // GETNUI9 writes into fsvals in place; the transmitter description arrays are passed
            // through unconverted.
            GETNUI9(ref RepPntLong, ref RepPntLat, 
                     tx_points_deg, ref num_tx, calc_points_deg, ref num_calc_points,
                     erps_, effhgts_, ref nprt, 
                     hrps_, ref num_hrps, tx2hrp_, ipol_tr_uv_,
                     ant_hgts_, sites_, fsvals, 
                     ref iaereo, ref iscoord, ref xpol,
                     freqs_, cor_fact, ref rxanthgt, ref rxtype, out ierror, ref logging);

            // Each FieldStrength takes its three constructor arguments from blocks 2, 1 and 0 in
            // that order. For example, with 4 points, point 1 reads indices 9, 5 and 1.
            fsvals_ = new List<FieldStrength>();
            for (i = 0; i < num_calc_points; i++)
            {
                // GetValue returns object, so each element is unboxed to float and then widened to
                // double.
                fsvals_.Add(new FieldStrength((double)(float)fsvals.GetValue( 2 * num_calc_points + i),
                                    (double)(float)fsvals.GetValue( 1 * num_calc_points + i),
                                    (double)(float)fsvals.GetValue( 0 * num_calc_points + i)));
            }

            // The native code is returned without a check, and the list is filled even when ierror
            // is nonzero.
            ierror_ = ierror;

        } //CalculateForSFNAssignment()


        /// <summary>
        /// Returns the seconds elapsed since oldTicks, measured against the local clock
        /// DateTime.Now.
        /// </summary>
        private static double Secs(long oldTicks)
        {
            long dt = DateTime.Now.Ticks - oldTicks;
            // A DateTime tick is 100 ns, so dividing by 10,000,000 gives seconds; for example a
            // difference of 25,000,000 ticks yields 2.5.
            return ((double)dt) / 10000000.0;
        }
        
    } // PropDirect

}
