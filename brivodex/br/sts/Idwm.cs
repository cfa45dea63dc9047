/*
 * Wraps routines from the native idwm32d.dll in static C# methods. Each public wrapper narrows
 * double coordinates to float, passes scalars by reference as the native signatures require,
 * allocates fixed-size output buffers and copies back only the part the native side reports as
 * filled. Many wrappers first call WDBUNIT(), which initialises the native database once per
 * process behind a static flag. GEOPRMS() follows the same once-only pattern and runs WDBUNIT
 * itself. The area helpers chain GEOCIA (coordinates to country codes), GEOCTYA (country code to
 * administration code) and a few fixed code substitutions into a sorted list without duplicates,
 * while the contour helpers combine point-in-polygon tests with line-crossing calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

/*
NOTE: the tables of the world database must be initialised (WDBUNIT) before
the database functions are used.
*/
namespace brivodex.br.sts {
/**
 * This class consists exclusively of static methods that call the
 * functions of IDWM32d.dll
 */

public class Idwm {
    
    /// <summary>
    /// Every DllImport in the class binds to this one library name, so changing it redirects all
    /// native calls at once.
    /// </summary>
    private const String DLL_NAME = "idwm32d.dll";
    /// <summary>
    /// Set once the native database initialisation has run. It is static, so every caller shares it
    /// for the life of the process, and nothing resets it.
    /// </summary>
    private static bool isWDBUNIT = false;
    /// <summary>
    /// Set only after GEOPRMS has run without an error code. It stays false after a failure, so a
    /// later call tries again.
    /// </summary>
    private static bool isGEOPRMS = false;
    /******************************************************************************/
    /*                                                                            */
    /*C     GET DATE INFORMATION FROM IDWM32D.DLL                                 */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void IDWM(out int n);
    
    
    
/******************************************************************************/
/*                                                                            */
/*C     DATA BASE UNIT OF THE WDB I/O INTERFACE ROUTINES.                     */
/******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void WDBUNIT(out int lun1);
    
    
    

/******************************************************************************/
/*                                                                            */
/*C     GEOGRAPHIC REGION OF A POINT
                INPUT PARAMETER:    REAL  :     RLONG     
                                    REAL  :     RLAT      
                                
                RETURN PARAMETER:   INTEGER:    IRGN    GEOGRAPHIC REGION CODE         */
/******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEORGN(ref float rlong, ref float rlat, out int irgn);
    
    
    
/******************************************************************************/
/*                                                                            */
/*C     COUNTRY IN WHICH THE POINT IS LYING.
                INPUT PARAMETER:    REAL :     RLON       
                                    REAL :     RLAT       
                                    
                RETURN PARAMETER:   CHARACTER*(3):  CTY       COUNTRY CODE                    */
/******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOPLC(ref float rlon, ref float rlat, StringBuilder cty);


    
    
    /******************************************************************************/
    /*                                                                            */
    /*C     COUNTRY IN WHICH THE POINT IS LYING.
                    INPUT PARAMETER:    REAL :     RLON
                                        REAL :     RLAT
                    
                    RETURN PARAMETER:   CHARACTER*(3):  CTY       COUNTRY CODE */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOPLC2(ref float rlon, ref float rlat, StringBuilder cty);
    
    
    /// <summary>
    /// The country results come back packed into ctyv, with maxcty passed by reference beside it.
    /// As with the other imports, scalar inputs go by reference because the native signatures take
    /// pointers.
    /// </summary>
    [DllImport(DLL_NAME)]
    private static extern void GEOEEL(ref float satlon, ref float rmese, ref int maxcty, out int lstcty, StringBuilder ctyv, out int irest);
    
    
    
    /// <summary>
    /// [In][Out] makes the marshaller copy crdarr to the native side and back again, so any values
    /// the routine writes into it appear in the caller's array.
    /// </summary>
    [DllImport(DLL_NAME)]
    private static extern void GEORDXX(ref int itype, [In] [Out] float[] crdarr, ref int nr);
    
    /******************************************************************************/
    /*                                                                            */
    /*C     GEOGRAPHIC LOCATION WHICH MAY BE REACHED FROM A 
                            GIVEN POINT WITH KNOWN DIRECTION AND DISTANCE                       */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOPDAP(ref float RLON1, ref float RLAT1, ref float RDIST, ref float RAZIM, out float RLON2, out float RLAT2);
    
    
    
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    public static extern void GEODWD(ref float RLONLL, ref float RLATLL, ref float RLONUR, ref float RLATUR, ref float DENS, ref int NRCTY, String CTYVEK);
    
    
    
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    public static extern void GEODCW(ref float RLONLL, ref float RLATLL, ref float RLONUR, ref float RLATUR, ref float DENS, String CTY);
    
    
   
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    public static extern void GEOLIW(ref int ITYPE, [In][Out] float[] CRD_ARR, ref int MAX_NUM_CRD, out int LINE_ID, out int NUM_CRD, StringBuilder BCILR, out bool NOMORE);
    
    
    
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    public static extern void GEOCIW(ref int ITYPE, [In][Out] float[] CRD_ARR, ref int MAX_NUM_CRD, out int NUM_CRD, StringBuilder ION, out bool NOMORE);
    

    
    /******************************************************************************/
    /*                                                                            */
    /*C     GREAT CIRCLE DIRECTION AND DISTANCE BETWEEN TWO POINTS                */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOPPDA(ref float rlon1, ref float rlat1, ref float rlon2, ref float rlat2, out float rdist, out float razim);
    
    
    
    /******************************************************************************/
    /*                                                                            */
    /*C     DISTANCE ALONG A GREAT CIRCLE BETWEEN TWO POINTS                      */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEODSTR(ref float rlon1, ref float rlat1, ref float rlon2, ref float rlat2, out float rdist);
    
    
    /******************************************************************************/
    /*                                                                            */
    /*C     GET INTERPOLATED POINTS BETWEEN 2 GIVEN POINTS
                    INTEGER : IHOW         SWITCH TO SELECT
                    REAL    : DIST_MIN     DISTANCE BETWEEN 2 INTERPOLATED POINTS
                    INTEGER : MAX_NUM_CRD  CONTAINER SIZE
                    REAL    : CRD_ARR      ARRAY WITH PAIRS OF POINTS
                    INTEGER : NUM_CRD      RETURNED NUMBER OF POINTS                  */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOAXP(ref int IHOW, ref float DIST_MIN, ref int MAX_NUM_CRD, [In][Out] float[] CRD_ARR, out int NUM_CRD);
    
    
    
    /******************************************************************************/
    /*                                                                            */
    /*C     INTERSECT 2 GIVEN LINES WITH EACH OTHER                               */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOC2L([In] float[] CRDLN1, ref int NRPNT1, [In] float[] CRDLN2, ref int NRPNT2, ref int C180, ref int IEND, [In] [Out] float[] CROSVEK, ref int MAXCROS, out int CROSS, out int IREST);
    
    /******************************************************************************/
    /*                                                                            */
    /*C     INTERSECT 2 GIVEN LINES WITH EACH OTHER
                    RETURNED:
                    INTEGER: CROSS   NO OF INTERSECTIONS
                    REAL   : CROSVEK INTERSECTION POINTS AS PAIRS
                    INTEGER: IREST   > 0 SOME INTERSECTIONS NOT RETURNED          */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOC2LT([In] float[] CRDLN1, ref int NRPNT1, [In] float[] CRDLN2, ref int NRPNT2, ref int C180, ref int IEND, [In] [Out] float[] CROSVEK, ref int MAXCROS, out int CROSS, out int IREST, [Out] int[] IPOSV2);
    
    
    /******************************************************************************/
    /*                                                                            */
    /*C        INTERSECTION OF A RAYLINE WITH POLITICAL BOUNDARIES                */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOALC3(ref float RLON, ref float RLAT, ref float RRANGE, ref float RAZIM, ref int IWC, ref int MAXCROS, [In] [Out] float[] CROSVEK, [In] [Out] float[] RDIST, [Out] StringBuilder CTYVEK, out int CROSS, out int IREST);
    
    /******************************************************************************/
    /*                                                                            */
    /*C     TEST IF PNT IS INSIDE THE GIVEN AREA                                  */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern bool GEOPIA2([In] float[] POINT, [In] float[] CRD_ARR, ref int NUM_CRD);
    /// <summary>
    /// Same parameters as GEOPIA2. By default the bool return is marshalled as a four-byte Win32
    /// BOOL, where any non-zero value reads as true.
    /// </summary>
    [DllImport(DLL_NAME)]
    private static extern bool GEOPIA2M([In] float[] POINT, [In] float[] CRD_ARR, ref int NUM_CRD);
    
    
    /******************************************************************************/
    /*                                                                            */
    /*C     COUNTRIES THAT INTERSECT WITH A POLYGON.
              INPUT PARAMETERS: 
                REAL|ARR :                                 COORD ARRAY POLYGON
                INTEGER :                                  NUMBER OF COORDINATES
                INTEGER :                                  NO OF IGNORE CTYS         
                CHARACTER-STRING :                         IGNORE CTY AS COMPACT STRING VALUE      
                INTEGER :                                  MAXCTY RETURN ARRAY SIZE
                 
              RETURN PARAMETERS: 
                INTEGER  :                                NO OF CTY INTERSECTION
                CHAR.*(3)|ARR(MAXCTY):                    RETURN CTY LIST 
                                                                                           */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOCIA([In] float[] CRD_ARR, ref int NUM_CRD, ref int NUM_IGNORE_CTY, String IGNORE_CTY, ref int MAXCTY, out int NOCTY, StringBuilder CTYCOD, out int IREST);
    
    
    
    /******************************************************************************/
    /*                                                                            */
    /*C        Administration Code of Country
                        INPUT PARAMETERS    : CHARACTER*(3):                CTY CODE
                        RETURN PARAMETERS   : CHARACTER*(3):   ADM   ADMINISTRATION CODE 
                                                                                           */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOCTYA(String CTY, StringBuilder ADM);
    
    
    
    /******************************************************************************/
    /*                                                                            */
    /*C        Coordinate Window of a Region given by COORD vertices     
                                                                                           */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOWND([In] float[] CRD_ARR, ref int NUM_CRD, [In] [Out] float[] WND);
    
    
    
    /******************************************************************************/
    /*                                                                            */
    /*C        Nearest Point in & Distance to Coordinate Set
                            INPUT PARAMETERS    REAL    RLON, RLAT
                                                REAL|ARR|(WND) AS RETURNED BY GEOWND
                                                INTEGER NUM_CRD   
                                                REAL|ARRAY(2N) COORDS
                            RETURN PARAMETERS: 
                                REAL  :             RLONNR,RLATNR
                                REAL  :             RDIST
                                REAL  :             RAZIM                                    */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    //NUM_CRD needs to be sent as a pointer to a num
    private static extern void GEODTA3(ref float RLON, ref float RLAT, [In] float[] WND, ref int NUM_CRD, [In] float[] CRD_ARR, out float RLONNR, out float RLATNR, out float RDIST, out float RAZIM);
    
    
    /******************************************************************************/
    /*C     SET SYSTEM PARAMETERS                                                 */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOPRMS(ref int zone, out int ierror);
    
    
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    public static extern void GEOPRML(ref int ITYPE, [In] float[] WND, ref int MAX_NUM_CRD, [In][Out] float[] CRD_ARR, out int NUM_CRD, out int IREST, out bool NOMORE);
    
    
    /******************************************************************************/
    /*     COORDINATES OF CROSSPOINTS OF DEFINED-LENGTH GREAT CIRCLE LINE WITH GIVEN COORD-LINE */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOCGLCO(ref float RLON, ref float RLAT, ref float RDIST, 
                                        ref float RAZIM, [In] float[] CRDLN, 
                                        ref int NUMPNT, ref int MAXCROS, [Out] float[] CROSVEK, 
                                        out int CROSS, out int IREST, [Out] int[] IPOSV);
    
    
    /******************************************************************************/
    /*                                                                            */
    /*C      Generates Map
                GEOMAP(IVAL,ARRAY,IRANGE)   <-- IVAL = 1 ; ARRAY = CENTRE, IRANGE = RADIUS 
                GEOMAP(IVAL,ARRAY,IRANGE)   <-- IVAL = 2 ; ARRAY = WINDOW, IRANGE = 0
                                                                                           */
    /******************************************************************************/
    /*IDWM32d.proj*/
    [DllImport(DLL_NAME)]
    private static extern void GEOMAP(ref int IVAL, [In] float[] ARRAY, ref int IRANGE);
    
    #region METHODS //generally convert ref to double, convert strings

    //#########################################################
    public static void GetIDWMDate(out int n)
    {
        // Pass-through with no database initialisation; n is whatever integer the native routine
        // writes.
        IDWM(out n);
    }


    


    /// <summary>
    /// Public parameterless overload that guards the private native WDBUNIT(out int). Most wrappers
    /// below call it first, and after the first call each repeat costs only the flag test.
    /// </summary>
    public static void WDBUNIT()
    {
        if (isWDBUNIT) {return;}        
        int ioerror = 0;
        // The returned status is not inspected. The flag below is set whatever the status holds,
        // so each later call returns at once at the guard.
        WDBUNIT(out ioerror);
        isWDBUNIT = true;
    }

    
    
    /// <summary>
    /// Both public entry points share one implementation. The boolean selects the native routine
    /// and decides whether the database is initialised first.
    /// </summary>
    public static String GEOPLC(double _rlon, double _rlat) {
        return _GEOPLCX(_rlon, _rlat, false);
    }
    public static String GEOPLC2(double _rlon, double _rlat) {
        return _GEOPLCX(_rlon, _rlat, true);
    }

    static String _GEOPLCX(double _rlon, double _rlat, bool isGEOPLC2)
    {
        // Only the GEOPLC path runs WDBUNIT here; the GEOPLC2 path calls its native routine
        // without it.
        if (!isGEOPLC2) { WDBUNIT(); }
        int len = 3;

        // The native routine writes the country code into this buffer, which is sized for three
        // characters.
        StringBuilder cty = new StringBuilder(len);
        float rlon = (float)_rlon;
        float rlat = (float)_rlat;


        if (isGEOPLC2)
            GEOPLC2(ref rlon, ref rlat, cty);
        else
            GEOPLC(ref rlon, ref rlat, cty);


        // The cleanup keeps at most three characters and then trims padding. For example, a buffer
        // of "AB " becomes "AB", and one of "ABCD" becomes "ABC".
        String ctyString = cty.ToString();
        if (ctyString.Length > len) {
            ctyString = ctyString.Substring(0, len);
        }
        ctyString = ctyString.Trim();

        //we have to ensure that the string is A-Z or space.
        if (ctyString == "") {
            // An empty or all-blank result becomes a single space, so callers always receive a
            // non-empty string.
            ctyString = " ";
        }
        else if (ctyString.Length < len) {
            // Only shortened codes are checked, and only their first character. "1" becomes " "
            // and "AB" stays as it is, while a full three-character result is returned with no
            // character check.
            if (ctyString[0] < 'A' || ctyString[0] > 'Z') {
                ctyString = " ";
            }
        }

        return ctyString;
    }

    /// <summary>
    /// Inputs are narrowed from double to float because the native signature takes float, so they
    /// keep about seven significant digits. For example, a longitude of 12.3456789 is sent as
    /// roughly 12.345679.
    /// </summary>
    public static void GEOPDAP(double _rlon1, double _rlat1, 
                        double _rdist, double _razim, 
                        out double _rlon2, out double _rlat2) {
        float rlon1 = (float)_rlon1;
        float rlat1 = (float)_rlat1;
        float rdist = (float)_rdist;
        float razim = (float)_razim;
        float rlon2;
        float rlat2;

        GEOPDAP(ref rlon1, ref rlat1, 
                ref rdist, ref razim, 
                out rlon2, out rlat2);

        // Widening float to double is exact, so the returned values carry only the float rounding
        // from the native side.
        _rlon2 = rlon2;
        _rlat2 = rlat2;
    }

    /// <summary>
    /// Same narrowing and widening as GEOPDAP. Distance and azimuth both come from one native call.
    /// </summary>
    public static void GEOPPDA(double _rlon1, double _rlat1, 
                                double _rlon2, double _rlat2, 
                                out double _rdist, out double _razim) {
        float rlon1 = (float)_rlon1;
        float rlat1 = (float)_rlat1;
        float rlon2 = (float)_rlon2;
        float rlat2 = (float)_rlat2;
        float rdist;
        float razim;

        GEOPPDA(ref rlon1, ref rlat1, 
                ref rlon2, ref rlat2, 
                out rdist, out razim);
        _rdist = rdist;
        _razim = razim;
    }


    /// <summary>
    /// Returns the single distance the native routine writes, widened to double. No database
    /// initialisation is done here.
    /// </summary>
    public static double GEODSTR(double _rlon1, double _rlat1, 
                                  double _rlon2, double _rlat2) {
        float rlon1 = (float)_rlon1;
        float rlat1 = (float)_rlat1;
        float rlon2 = (float)_rlon2;
        float rlat2 = (float)_rlat2;
        float rdist;
        
        GEODSTR(ref rlon1, ref rlat1, 
                ref rlon2, ref rlat2, 
                out rdist);
        
        return rdist;
    }

    /// <summary>
    /// Returns a flat lon/lat array holding the two endpoints plus any points the native routine
    /// places between them.
    /// </summary>
    public static float[] GEOAXP_SPHERICAL(double _rlon1, double _rlat1, double _rlon2, double _rlat2,
                                           int _MAX_NUM_CRD, double _DIST_MIN) {
        // The buffer must hold the two endpoints (four floats) written below, so a count below two
        // is rejected before any allocation.
        if (_MAX_NUM_CRD < 2) { throw new System.ArgumentException(); }

        // The buffer is sized for MAX_NUM_CRD pairs and passed with [In][Out], so the native code
        // fills it in place. For example, MAX_NUM_CRD 50 gives 100 floats.
        float[] CRD_ARR = new float[2 * _MAX_NUM_CRD];
        CRD_ARR[0] = (float)_rlon1;
        CRD_ARR[1] = (float)_rlat1;
        CRD_ARR[2] = (float)_rlon2;
        CRD_ARR[3] = (float)_rlat2;
        float DIST_MIN = (float)_DIST_MIN;
        int MAX_NUM_CRD = _MAX_NUM_CRD;
        // IHOW is fixed to 1 for every call through this wrapper, and DIST_MIN is passed through
        // unchanged.
        int IHOW = 1;
        int NUM_CRD = 2;
        GEOAXP(ref IHOW, ref DIST_MIN,
                ref MAX_NUM_CRD, CRD_ARR, out NUM_CRD);
        // Only the filled part is copied. If the native code reports 12 points, the result has 24
        // floats in lon, lat order.
        float[] result = new float[NUM_CRD * 2];
        for (int i = 0; i < NUM_CRD * 2; i++) {
            result[i] = CRD_ARR[i];
        }

        return result;
    }

    /// <summary>
    /// Finds the crossing points of two polylines given as flat lon/lat arrays. The point count is
    /// Length / 2, so an odd-length array drops its last value.
    /// </summary>
    public static float[] GEOC2L(float[] line1, float[] line2) {

        int NRPNT1 = line1.Length / 2;
        int NRPNT2 = line2.Length / 2;

        // Room is reserved for 20 crossing points (40 floats). C180 = 1 and IEND = 0 are fixed
        // flags on every call.
        int MAXCROS = 20;
        float[] CROSVEK = new float[MAXCROS * 2];

        int CROSS;
        int IREST;

        int C180 = 1;
        int IEND = 0;

        GEOC2L(line1, ref NRPNT1, line2, ref NRPNT2, ref C180, ref IEND, 
                CROSVEK, ref MAXCROS, out CROSS, out IREST);

        // The result holds CROSS pairs copied from the front of CROSVEK. IREST is received but not
        // read, and an empty array means the native call reported zero crossings.
        float[] result = new float[CROSS * 2];
        for (int i = 0; i < CROSS * 2; i++) {
            result[i] = CROSVEK[i];
        }
        return result;
    }

    /// <summary>
    /// Same call shape as GEOC2L, plus IPOSV2, an output array the native routine fills. IPOSV2 is
    /// left out of the result, which holds only the CROSS crossing pairs.
    /// </summary>
    public static float[] GEOC2LT(float[] line1, float[] line2) {
        int NRPNT1 = line1.Length / 2;
        int NRPNT2 = line2.Length / 2;

        int MAXCROS = 20;
        float[] CROSVEK = new float[MAXCROS * 2];
        int[] IPOSV2 = new int[MAXCROS * 2];

        int CROSS;
        int IREST;


        int C180 = 1;
        int IEND = 0;

        GEOC2LT(line1, ref NRPNT1, line2, ref NRPNT2, ref C180, ref IEND, CROSVEK, ref MAXCROS, out CROSS, out IREST, IPOSV2);
        float[] result = new float[CROSS * 2];
        for (int i = 0; i < CROSS * 2; i++) {
            result[i] = CROSVEK[i];
        }

        return result;
    }

    /// <summary>
    /// Packs the point into a two-float array and passes the contour's pair count. The contour is
    /// used as given, with no closing vertex added.
    /// </summary>
    public static bool GEOPIA2(double rlon, double rlat, float[] contour) {
        float[] point = new float[2];
        point[0] = (float)rlon;
        point[1] = (float)rlat;
        int NUM_CRD = contour.Length / 2;
        return GEOPIA2(point, contour, ref NUM_CRD);
    }
    /// <summary>
    /// Packs the point exactly as GEOPIA2 does; only the native test that is called differs.
    /// </summary>
    public static bool GEOPIA2M(double rlon, double rlat, float[] contour) {
        float[] point = new float[2];
        point[0] = (float)rlon;
        point[1] = (float)rlat;
        int NUM_CRD = contour.Length / 2;
        return GEOPIA2M(point, contour, ref NUM_CRD);
    }
    

    /// <summary>
    /// Lists the trimmed three-character codes the native GEOCIA call returns for the polygon in
    /// CRD_ARR, with no codes ignored.
    /// </summary>
    public static List<String> GetCtriesInArea(float[] CRD_ARR)
    {
        WDBUNIT();

        // The codes come back packed end to end at three characters each, so 300 codes need a
        // 900-character buffer.
        int MAXCTY = 300;
        StringBuilder CTYCOD = new StringBuilder(MAXCTY * 3);

        int NUM_IGNORE_CTY = 0;
        int NUM_CRD = CRD_ARR.Length / 2;

        int NOCTY;
        int IREST;

            // NUM_IGNORE_CTY is 0 and the ignore string is empty, so nothing is filtered out.
            // MAXCTY is passed by reference, and IREST is received but not read.
            GEOCIA(CRD_ARR, ref NUM_CRD, ref NUM_IGNORE_CTY, "", ref MAXCTY, out NOCTY, CTYCOD, out IREST);
            
            
        List<String> resultList = new List<String>(NOCTY);
        for (int x = 0; x < NOCTY; x++)
        {
            // Entry x starts at offset 3x. With NOCTY 2 and a buffer "AB CDE", x = 0 gives "AB"
            // and x = 1 gives "CDE". Blank entries are skipped, so the list can be shorter than
            // NOCTY.
            String ctyX = CTYCOD.ToString(3 * x, 3).Trim();
            if (ctyX.Length > 0)
                resultList.Add(ctyX);
        }

        return resultList;
    }

    /// <summary>
    /// Adds adm to _result in place unless it equals admToExclude or is already present, then
    /// returns the same list. A null admToExclude excludes nothing. Both comparisons are ordinal
    /// and case-sensitive, so with exclusion "ABC", adding "abc" succeeds.
    /// </summary>
    public static List<String> addDistinctAdmtoList(List<String> _result, String admToExclude, String adm) {
        if (admToExclude == null || admToExclude != adm) {
            if (!_result.Contains(adm)) {
                _result.Add(adm);
            }
        }
        
        return _result;
    }

    /// <summary>
    /// These four overloads differ only in isForOS and in whether an exclusion code is passed.
    /// Their WDBUNIT call repeats the one inside GetAdmsInAreaForExam, and the static flag makes
    /// the repeat return at once.
    /// </summary>
    public static List<String> GetAdmsInAreaForOS(float[] CRD_ARR, String admToExclude) {
        WDBUNIT();
        return GetAdmsInAreaForExam(CRD_ARR, admToExclude, true);
    }
    public static List<String> GetAdmsInAreaForOS(float[] CRD_ARR) {
        WDBUNIT();
        return GetAdmsInAreaForExam(CRD_ARR, true);
    }
    public static List<String> GetAdmsInAreaForBroadcastingOr1000Km(float[] CRD_ARR, String admToExclude) {
        WDBUNIT();
        return GetAdmsInAreaForExam(CRD_ARR, admToExclude, false);
    }
    public static List<String> GetAdmsInAreaForBroadcastingOr1000Km(float[] CRD_ARR) {
        WDBUNIT();
        return GetAdmsInAreaForExam(CRD_ARR, false);
    }

    /// <summary>
    /// Maps a single country code to its administration list with no area lookup. AOE gives MRC,
    /// XGZ gives PSE, XWB gives both PSE and ISR, and any other code gives the GEOCTYA result.
    /// </summary>
    public static List<String> GetAdmsForOSExam(String ctry) {
        WDBUNIT();
        List<String> resultList = new List<String>();
        // The lookup runs for every code, but its value is used only in the final branch.
        String adm = GEOCTYA(ctry);
        if (ctry == "AOE")
            resultList.Add("MRC");                
        else if (ctry == "XGZ")
            resultList.Add("PSE");
        else if (ctry == "XWB")
        {
            //both of these in case our point is on country overlap line
            resultList.Add("PSE");
            resultList.Add("ISR");
        }
        else
            resultList.Add(adm);

        return resultList;
    }
    /// <summary>
    /// Convenience overload with no exclusion code; a null exclusion lets every administration
    /// through.
    /// </summary>
    public static List<String> GetAdmsInAreaForExam(float[] CRD_ARR, bool isForOS) {
        return GetAdmsInAreaForExam(CRD_ARR, null, isForOS);
    }
    /// <summary>
    /// Chains GetCtriesInArea and GEOCTYA. Each country found in the polygon is mapped to an
    /// administration code, with the same fixed substitutions as GetAdmsForOSExam, and added
    /// through addDistinctAdmtoList, which drops duplicates and the excluded code.
    /// </summary>
    public static List<String> GetAdmsInAreaForExam(float[] CRD_ARR, String admToExclude, bool isForOS) {
        WDBUNIT();
        List<String> resultList = new List<String>();
        List<String> ctries = GetCtriesInArea(CRD_ARR);
        for (int i = 0; i < ctries.Count; i++) {
            String ctryX = ctries[i];
            String adm = GEOCTYA(ctryX);
            if (ctryX == "AOE")
                resultList = addDistinctAdmtoList(resultList, admToExclude, "MRC");                

            else if (ctryX == "XGZ")
                resultList = addDistinctAdmtoList(resultList, admToExclude, "PSE");
            else if (ctryX == "XWB")
            {
                //both of these in case our point is on country overlap line
                resultList = addDistinctAdmtoList(resultList, admToExclude, "PSE");
                // Here the second code depends on isForOS: ISR when true, XYZ when false. For
                // example, countries [XWB] with isForOS false and admToExclude PSE yield only
                // [XYZ].
                resultList = addDistinctAdmtoList(resultList, admToExclude, isForOS ? "ISR" : "XYZ");
            }
            else
                resultList = addDistinctAdmtoList(resultList, admToExclude, adm);

        }
        // Sorting with the default string comparer makes the output order independent of the order
        // in which the countries came back.
        resultList.Sort();
        return resultList;
    }



    /// <summary>
    /// Pads the country code with trailing spaces to three characters before the call, so "AB" is
    /// sent as "AB ". A null code throws at the Length check.
    /// </summary>
    public static String GEOCTYA(String ctry) {
        WDBUNIT();

        while (ctry.Length < 3) { ctry = ctry + " "; }
        // The native routine writes the administration code into this buffer, which is sized for
        // three characters.
        StringBuilder admSb = new StringBuilder(3);

        GEOCTYA(ctry, admSb);

        // The result is trimmed, cut to three characters if longer and trimmed again, so a blank
        // buffer yields an empty string.
        String adm = admSb.ToString().Trim();
        if (adm.Length > 3) {
            adm = adm.Substring(0, 3);
        }
        adm = adm.Trim();

        return adm;
    }

    /// <summary>
    /// Makes two native calls in a fixed order. GEOWND first computes a four-float window from the
    /// coordinates. GEODTA3 then takes that window with the same coordinates and count and writes
    /// the nearest point, distance and azimuth, which are widened to double.
    /// </summary>
    public static void GEODTA3_MOD(double _RLON, double _RLAT, float[] _CRD_ARR,
                         out double _RLONNR, out double _RLATNR, out double _RDIST, out double _RAZIM) {
        WDBUNIT();
        
        float RLON = (float)_RLON;
        float RLAT = (float)_RLAT;
        int NUM_CRD = _CRD_ARR.Length / 2;
        float RLONNR;
        float RLATNR;
        float RDIST;
        float RAZIM;

        // WND must be filled before GEODTA3 runs, because it is passed straight into that call.
        float[] WND = new float[4];
        GEOWND(_CRD_ARR, ref NUM_CRD, WND);

        GEODTA3(ref RLON, ref RLAT, WND, ref NUM_CRD, _CRD_ARR,
                out RLONNR, out RLATNR, out RDIST, out RAZIM);

        _RAZIM = RAZIM;
        _RDIST = RDIST;
        _RLONNR = RLONNR;
        _RLATNR = RLATNR;


    }

    /// <summary>
    /// True when the boundaries cross or when one contour lies wholly inside the other. A
    /// boundary-crossing test alone returns false for full containment, so a vertex of each contour
    /// is first tested against the other.
    /// </summary>
    public static bool DoContoursIntersectOrAreOneInsideTheOther(float[] contour1, float[] contour2) {
        // Only the first vertex of each contour is tested. Each array needs at least two values,
        // or the indexing throws.
        float cLon1 = contour1[0];
        float cLat1 = contour1[1];

        if (GEOPIA2(cLon1, cLat1, contour2)) {
            return true;
        }
        float cLon2 = contour2[0];
        float cLat2 = contour2[1];

        if (GEOPIA2(cLon2, cLat2, contour1)) {
            return true;
        }

        // Reached only when neither first vertex lies inside the other contour. The point tests
        // above run first and return early when they succeed.
        if (DoContoursIntersect(contour1, contour2)) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Any crossing point reported by GEOC2L counts as an intersection; the crossing coordinates
    /// themselves are discarded.
    /// </summary>
    public static bool DoContoursIntersect(float[] contour1, float[] contour2) {
        float[] overlaps = GEOC2L(contour1, contour2);
        return overlaps.Length > 0;
    }

    /// <summary>
    /// Returns no_points vertices as lon, lat pairs, each reached from one centre at one distance
    /// with the azimuth stepped per vertex.
    /// </summary>
    public static float[] CalculateCircle(int no_points, double _rlon, double _rlat, double _rdist) {
        float[] circle = new float[no_points * 2];
        // Integer division sets the step. 36 points give 10 degrees, so azimuths run from 0 to
        // 350. 7 points give 51, so azimuths run from 0 to 306. Zero points throw
        // DivideByZeroException.
        int ang = 360 / no_points;
        float RLON = (float)_rlon;
        float RLAT = (float)_rlat;
        float dist = (float)_rdist;
        for (int n = 0; n < no_points; n++) {
            float rlon; float rlat;
            float azim = n * ang;
            // Each vertex is one GEOPDAP call from the same centre and distance. No database
            // initialisation is done in this method.
            GEOPDAP(ref RLON, ref RLAT, ref dist, ref azim,
                    out rlon, out rlat);
            circle[2 * n] = rlon;
            circle[2 * n + 1] = rlat;
        }
        return circle;
    }

    /// <summary>
    /// Runs once per process. It returns at once after a success and initialises the database
    /// before the native call. On failure it throws ApplicationException carrying the error code
    /// and leaves the flag false, so a later call tries again.
    /// </summary>
    public static void GEOPRMS() {
        if (isGEOPRMS)  {
            return; 
        }
        WDBUNIT();

        // zone is passed as the fixed value 4 on every call.
        int zone = 4;
        int ierror = 0;
        GEOPRMS(ref zone, out ierror);
        if (ierror != 0) throw new System.ApplicationException("GEOPRMS ierror = " + ierror);

        isGEOPRMS = true;
    }

    /// <summary>
    /// Converts elapsed DateTime ticks to seconds. A tick is 100 nanoseconds, so 25,000,000 ticks
    /// give 2.5.
    /// </summary>
    private static double Secs(long oldTicks) {
        long ms = DateTime.Now.Ticks - oldTicks;
        return ms / 1e7;
    }

    /// <summary>
    /// Returns, as a flat lon/lat array, the crossing points between the line defined by the start
    /// point, distance and azimuth and the polyline line1.
    /// </summary>
    public static float[] GEOCGLCO(double _rplonRdn, double _rplatRdn, double _dist, double _azm, float[] line1) {
        int NUMPNT = line1.Length / 2;

        // The start coordinates are rounded to seven decimal places in double before being
        // narrowed to float.
        float RLON = (float)System.Math.Round(_rplonRdn, 7);
        float RLAT = (float)System.Math.Round(_rplatRdn, 7);
        float RDIST = (float)_dist;
        float RAZIM = (float)_azm;

        // At most 20 crossings fit. IPOSVEK gets one integer slot per crossing and is not
        // returned.
        int MAXCROS = 20;
        float[] CROSVEK = new float[MAXCROS * 2];

        int[] IPOSVEK = new int[MAXCROS];
        int CROSS = 0;
        int IREST = 0;

        GEOCGLCO(ref RLON, ref RLAT, ref RDIST, ref RAZIM, line1, 
                ref NUMPNT, ref MAXCROS, CROSVEK, 
                out CROSS, out IREST, IPOSVEK);
        // A non-zero IREST raises an exception instead of returning a partial list, so this
        // wrapper never returns a result when IREST is set.
        if (IREST != 0) { 
            throw new System.Exception("need to increase MAXCROS"); 
        }
        float[] result = new float[CROSS * 2];
        for (int i = 0; i < CROSS * 2; i++) {
            result[i] = CROSVEK[i];
        }

        return result;
    }

    /// <summary>
    /// Mode 1 sends a centre and an integer radius. Only the first two of the four array slots are
    /// set; the other two stay zero.
    /// </summary>
    public static void GEOMAP(double rLon, double rLat, int radius){
        WDBUNIT();

        int IVAL = 1;
        float[] ARRAY = new float[4];
        ARRAY[0] = (float)rLon;
        ARRAY[1] = (float)rLat;
        int IRANGE = radius;

        GEOMAP(ref IVAL, ARRAY, ref IRANGE);
    }

    /// <summary>
    /// Mode 2 sends a window with IRANGE 0. The array order lonMin, latMin, lonMax, latMax differs
    /// from the parameter order lonMin, lonMax, latMin, latMax.
    /// </summary>
    public static void GEOMAP(double rLonMin, double rLonMax, double rLatMin, double rLatMax){
        WDBUNIT();

        int IVAL = 2;
        float[] ARRAY = new float[4];
        ARRAY[0] = (float)rLonMin;
        ARRAY[1] = (float)rLatMin;
        ARRAY[2] = (float)rLonMax;
        ARRAY[3] = (float)rLatMax;
        int IRANGE = 0;
        GEOMAP(ref IVAL, ARRAY, ref IRANGE);
    }
    #endregion
}



}
