/*
 * Stand-in for the GE06 propagation DLL prop_mdl_dll_idwm.dll that PropDirect calls through
 * P/Invoke (mapped for Mono by <dllmap> in GE06PrepareDB.exe.config to libprop_mdl_dll_idwm.so,
 * built by gcc from the project file). It exports the entry points PropDirect calls (GETNUI6 is
 * never called: PropDirect refuses that path), with their by-reference arguments and the array
 * layouts PropDirect fills, and answers with the plain model of prop_model.h computed from the
 * input. Error codes in ierror: 0 done, 2 a coordinate out of range (nothing computed),
 * 3 a distance or contour reached the model's limit (values computed up to it).
 */
#include <string.h>
#include "prop_model.h"

#define PM_VERSION "SI-1.0"

static int bad_coord(double lon, double lat) { return !(lon >= -180 && lon <= 180 && lat >= -90 && lat <= 90); }

static void set_erp(pm_tx *t, double v, double h)
{
	memset(t, 0, sizeof(*t));
	t->erp[0] = v;
	t->erp[1] = h;
}

/* hrps laid out as PropExecutable writes them: pattern j, radial k, polarisation p at
 * j + num_hrps * k + 36 * num_hrps * p; tx2hrp is 1-based. */
static void set_hrp(pm_tx *t, const float *hrps, int num_hrps, int tx2hrp)
{
	int p, k, j = tx2hrp - 1;
	if (!hrps || j < 0 || j >= num_hrps) return;
	for (p = 0; p < 2; p++)
		for (k = 0; k < 36; k++) t->att[p][k] = hrps[j + num_hrps * k + 36 * num_hrps * p];
}

/* Transmitters of an SFN set: tx_points and erps as (1:2, 1:num_tx), i.e. pairs per transmitter. */
static pm_tx *sfn_txs(const float *tx_points, int num_tx, const float *erps, const float *hrps, int num_hrps,
	const int *tx2hrp)
{
	pm_tx *t = (pm_tx *)calloc(num_tx > 0 ? num_tx : 1, sizeof(pm_tx));
	int i;
	for (i = 0; i < num_tx; i++) {
		set_erp(&t[i], erps[2 * i], erps[2 * i + 1]);
		t[i].lon = tx_points[2 * i];
		t[i].lat = tx_points[2 * i + 1];
		set_hrp(&t[i], hrps, num_hrps, tx2hrp ? tx2hrp[i] : 0);
	}
	return t;
}

/* Sub-areas laid out as PropDirect fills them: 9 areas of up to 100 points, longitude of point p
 * of area a at a + 9p, latitude at 900 + a + 9p. */
static pm_area *subareas_of(int numbSubarea, const int *num_points, const float *subareas)
{
	pm_area *a = (pm_area *)calloc(9, sizeof(pm_area));
	int i, p;
	for (i = 0; i < numbSubarea && i < 9; i++) {
		a[i].n = num_points[i] > 100 ? 100 : num_points[i];
		a[i].lon = (double *)calloc(a[i].n + 1, sizeof(double));
		a[i].lat = (double *)calloc(a[i].n + 1, sizeof(double));
		a[i].erp = PM_REF_ERP_DBKW;
		for (p = 0; p < a[i].n; p++) {
			a[i].lon[p] = subareas[i + 9 * p];
			a[i].lat[p] = subareas[900 + i + 9 * p];
		}
	}
	return a;
}

static void free_areas(pm_area *a, int n)
{
	int i;
	for (i = 0; i < n; i++) { free(a[i].lon); free(a[i].lat); }
	free(a);
}

/* Splits a 360-point contour given as 720 floats, either in two blocks or in pairs. */
static void split_contour(const float *c, int paired, double *lon, double *lat)
{
	int i;
	for (i = 0; i < 360; i++) {
		lon[i] = paired ? c[2 * i] : c[i];
		lat[i] = paired ? c[2 * i + 1] : c[360 + i];
	}
}

static void join_contour(const float *lon, const float *lat, int paired, float *c)
{
	int i;
	for (i = 0; i < 360; i++) {
		if (paired) { c[2 * i] = lon[i]; c[2 * i + 1] = lat[i]; }
		else { c[i] = lon[i]; c[360 + i] = lat[i]; }
	}
}

void version(char *date) { strcpy(date, PM_VERSION); }

void PROPMAIN(int *indicator, float *txLong, float *txLat, float *rxLong, float *rxLat,
	float *azi, float *dist, float *trigger, int *number, float *antHeightAgl, int *idig_ana,
	float *hteff, float *erp, float *freq, float *time, float *sigma, float *percLoc, float *tcaAng,
	float *antHeightAsl, float *calcFS, float *percLocValue, float *tcaRx, float *rxanthgt, int *rxtype,
	int *ierror, int *logging)
{
	pm_sources s;
	pm_tx t;
	double d, a;
	(void)number; (void)antHeightAgl; (void)idig_ana; (void)hteff; (void)freq; (void)time;
	(void)antHeightAsl; (void)rxanthgt; (void)rxtype; (void)logging;
	*ierror = 0;
	*sigma = 0.0f;                 /* free space: no location variability */
	*percLocValue = *percLoc;
	*tcaRx = *tcaAng;
	set_erp(&t, *erp, PM_MISSING_ERP - 1);
	t.lon = *txLong;
	t.lat = *txLat;
	memset(&s, 0, sizeof(s));
	s.ntx = 1;
	s.tx = &t;
	if (*indicator == 2) {
		/* distance mode: the receive point on azimuth azi where the field strength falls to the trigger */
		double x, y;
		if (bad_coord(*txLong, *txLat)) { *ierror = 2; return; }
		a = *azi;
		d = pow(10.0, (106.9 + *erp - *trigger) / 20.0);
		if (d > PM_MAX_KM) { d = PM_MAX_KM; *ierror = 3; }
		pm_dest_deg(*txLong, *txLat, d, a, &x, &y);
		*rxLong = (float)x;
		*rxLat = (float)y;
		*dist = (float)d;
		*calcFS = (float)pm_field(&s, x, y, 0);
		return;
	}
	if (bad_coord(*txLong, *txLat) || bad_coord(*rxLong, *rxLat)) { *ierror = 2; return; }
	d = pm_dist_deg(*txLong, *txLat, *rxLong, *rxLat, &a);
	*azi = (float)a;
	*dist = (float)d;
	*calcFS = (float)pm_field(&s, *rxLong, *rxLat, 0);
	if (d > PM_MAX_KM) *ierror = 3;
}

void GETNUI4(float *rplng, float *rplat, float *lngrx, float *latrx, int *nprt, short *netnum,
	short *rpcnum, int *ipol, float *calcFS, int *iaereo, float *xpol, float *freq, float *rxanthgt,
	int *rxtype, int *ierror, int *logging)
{
	pm_sources s;
	(void)nprt; (void)netnum; (void)rpcnum; (void)ipol; (void)iaereo; (void)xpol; (void)freq;
	(void)rxanthgt; (void)rxtype; (void)logging;
	if (bad_coord(*rplng, *rplat) || bad_coord(*lngrx, *latrx)) { *ierror = 2; *calcFS = -999.0f; return; }
	memset(&s, 0, sizeof(s));
	s.has_ref = 1;
	s.ref_lon = *rplng;
	s.ref_lat = *rplat;
	*calcFS = (float)pm_field(&s, *lngrx, *latrx, 0);
	*ierror = pm_dist_deg(*rplng, *rplat, *lngrx, *latrx, 0) > PM_MAX_KM ? 3 : 0;
}

void GETNUI8(float *rplng, float *rplat, float *calc_points, int *num_calc_pts, int *numbSubarea,
	int *num_points, float *subareas, int *nprt, short *netnum, short *rpcnum, int *ipol,
	float *fs, int *iaereo, float *xpol, float *freq, float *rxanthgt, int *rxtype, int *ierror, int *logging)
{
	pm_sources s;
	int i, n = *num_calc_pts;
	(void)nprt; (void)netnum; (void)rpcnum; (void)ipol; (void)iaereo; (void)xpol; (void)freq;
	(void)rxanthgt; (void)rxtype; (void)logging;
	memset(&s, 0, sizeof(s));
	s.nareas = *numbSubarea > 9 ? 9 : *numbSubarea;
	s.areas = subareas_of(s.nareas, num_points, subareas);
	if (s.nareas == 0) { s.has_ref = 1; s.ref_lon = *rplng; s.ref_lat = *rplat; }
	*ierror = 0;
	/* calculation points: all longitudes, then all latitudes */
	for (i = 0; i < n; i++) {
		if (bad_coord(calc_points[i], calc_points[n + i])) { *ierror = 2; fs[i] = -999.0f; continue; }
		fs[i] = (float)pm_field(&s, calc_points[i], calc_points[n + i], 0);
	}
	free_areas(s.areas, 9);
}

void TXOPS_AREA(float *rplng, float *rplat, float *fs_trig, float *con1000, float *sevarea, float *a_erp,
	float *hgt_agl, int *nprt, int *ipol, float *fsvals, float *distances, float *contourpts,
	int *iaereo, float *xpol, float *freq, float *rxanthgt, int *rxtype, int *idig_ana, float *percLoc,
	int *ierror, int *logging)
{
	pm_sources s;
	pm_area area;
	double lon[360], lat[360], alon[360], alat[360];
	float clon[360], clat[360];
	int i;
	(void)hgt_agl; (void)nprt; (void)ipol; (void)iaereo; (void)xpol; (void)freq; (void)rxanthgt;
	(void)rxtype; (void)idig_ana; (void)percLoc; (void)logging;
	if (bad_coord(*rplng, *rplat)) { *ierror = 2; return; }
	split_contour(con1000, 0, lon, lat);
	/* service area: longitudes at 0..359, latitudes at 361..720 */
	for (i = 0; i < 360; i++) { alon[i] = sevarea[i]; alat[i] = sevarea[361 + i]; }
	area.n = 360;
	area.lon = alon;
	area.lat = alat;
	area.erp = a_erp[0] > a_erp[1] ? a_erp[0] : a_erp[1];
	memset(&s, 0, sizeof(s));
	s.nareas = 1;
	s.areas = &area;
	*ierror = pm_contour(&s, *rplng, *rplat, *fs_trig, lon, lat, fsvals, distances, clon, clat);
	join_contour(clon, clat, 0, contourpts);
}

void SINGLEASGN(float *txlng, float *txlat, float *fs_trig, float *erp, float *effhgts, int *nprt,
	float *hrp, int *ipol, float *ant_hgt, float *site, float *fsvals, float *distances, float *contour,
	int *aereo, float *xpol, float *freq, float *rxanthgt, int *rxtype, int *idig_ana, float *tcaAng,
	float *percLoc, int *azmStart, int *azmStop, int *ierror, int *logging)
{
	pm_sources s;
	pm_tx t;
	float clon[360], clat[360];
	int k;
	(void)effhgts; (void)nprt; (void)ipol; (void)ant_hgt; (void)site; (void)aereo; (void)xpol; (void)freq;
	(void)rxanthgt; (void)rxtype; (void)idig_ana; (void)tcaAng; (void)percLoc; (void)azmStart; (void)azmStop;
	(void)logging;
	if (bad_coord(*txlng, *txlat)) { *ierror = 2; return; }
	set_erp(&t, erp[0], erp[1]);
	t.lon = *txlng;
	t.lat = *txlat;
	/* attenuation: 36 vertical values, then 36 horizontal */
	for (k = 0; k < 36; k++) { t.att[0][k] = hrp[k]; t.att[1][k] = hrp[36 + k]; }
	memset(&s, 0, sizeof(s));
	s.ntx = 1;
	s.tx = &t;
	*ierror = pm_contour(&s, *txlng, *txlat, *fs_trig, 0, 0, fsvals, distances, clon, clat);
	join_contour(clon, clat, 0, contour);
}

void GETNUI5(float *rplng, float *rplat, float *fs_trig, float *con1000, int *numbSubarea, int *num_points,
	float *subareas, int *nprt, short *netnum, short *rpcnum, int *ipol, float *fsvals, float *distances,
	float *contour, int *aereo, float *xpol, float *freq, float *rxanthgt, int *rxtype, int *azmStart,
	int *azmStop, int *ierror, int *logging)
{
	pm_sources s;
	double lon[360], lat[360];
	float clon[360], clat[360];
	(void)nprt; (void)netnum; (void)rpcnum; (void)ipol; (void)aereo; (void)xpol; (void)freq;
	(void)rxanthgt; (void)rxtype; (void)azmStart; (void)azmStop; (void)logging;
	if (bad_coord(*rplng, *rplat)) { *ierror = 2; return; }
	split_contour(con1000, 0, lon, lat);
	memset(&s, 0, sizeof(s));
	s.nareas = *numbSubarea > 9 ? 9 : *numbSubarea;
	s.areas = subareas_of(s.nareas, num_points, subareas);
	if (s.nareas == 0) { s.has_ref = 1; s.ref_lon = *rplng; s.ref_lat = *rplat; }
	*ierror = pm_contour(&s, *rplng, *rplat, *fs_trig, lon, lat, fsvals, distances, clon, clat);
	join_contour(clon, clat, 0, contour);
	free_areas(s.areas, 9);
}

/* Crossings of the line from (lon, lat) along the radial (deg), followed for 1000 km in 1 km steps,
 * with the contour given as (1:2, 1:num_points) and closed from its last point to its first. */
void LINES_INTERSECT(float *lon, float *lat, float *radial, int *num_points, float *points, int *num_crosspts,
	float *crosspts, int *max_crosspoints, int *segments, int *ierror)
{
	int n = *num_points, i, j, found = 0, steps = (int)PM_MAX_KM;
	double px, py, qx, qy, x, y;
	*ierror = 0;
	if (bad_coord(*lon, *lat)) { *num_crosspts = 0; *ierror = 2; return; }
	px = *lon; py = *lat;
	for (i = 1; i <= steps; i++) {
		pm_dest_deg(*lon, *lat, i, *radial, &qx, &qy);
		for (j = 0; j < n; j++) {
			int k = (j + 1) % n;
			if (sph_segments_cross(px, py, qx, qy, points[2 * j], points[2 * j + 1], points[2 * k], points[2 * k + 1], &x, &y)) {
				if (found < *max_crosspoints) {
					crosspts[2 * found] = (float)x;
					crosspts[2 * found + 1] = (float)y;
					segments[found] = j + 1;
					found++;
				}
			}
		}
		px = qx; py = qy;
	}
	*num_crosspts = found;
}

void GETNUI7(float *rplng, float *rplat, float *fs_trig, float *con100, float *tx_points, int *num_tx,
	float *erps, float *effhgts, int *nprt, float *hrps, int *num_hrps, int *tx2hrp, int *ipol_tr_uv,
	float *ant_hgts, float *sites, float *fsvals, float *distances, float *contourpts, int *iaereo, int *iscoord,
	float *xpol, float *freqs, float *cor_fact, float *rxanthgt, int *rxtype, int *azmStart, int *azmStop,
	int *ierror, int *logging)
{
	pm_sources s;
	double lon[360], lat[360];
	float clon[360], clat[360];
	(void)effhgts; (void)nprt; (void)ipol_tr_uv; (void)ant_hgts; (void)sites; (void)iaereo; (void)iscoord;
	(void)xpol; (void)freqs; (void)cor_fact; (void)rxanthgt; (void)rxtype; (void)azmStart; (void)azmStop;
	(void)logging;
	if (bad_coord(*rplng, *rplat)) { *ierror = 2; return; }
	split_contour(con100, 1, lon, lat);
	memset(&s, 0, sizeof(s));
	s.ntx = *num_tx;
	s.tx = sfn_txs(tx_points, *num_tx, erps, hrps, *num_hrps, tx2hrp);
	*ierror = pm_contour(&s, *rplng, *rplat, *fs_trig, lon, lat, fsvals, distances, clon, clat);
	join_contour(clon, clat, 1, contourpts);
	free(s.tx);
}

/* Field strength of an SFN set at points given as (1:2, 1:N); fsvals holds three blocks of N:
 * field strength, distance (km) to the nearest transmitter, share of the strongest transmitter. */
void GETNUI9(float *rplng, float *rplat, float *tx_points, int *num_tx, float *calc_points, int *num_calc_pts,
	float *erps, float *effhgts, int *nprt, float *hrps, int *num_hrps, int *tx2hrp, int *ipol_tr_uv,
	float *ant_hgts, float *sites, float *fsvals, int *iaereo, int *iscoord, float *xpol, float *freqs,
	float *cor_fact, float *rxanthgt, int *rxtype, int *ierror, int *logging)
{
	pm_sources s;
	int i, t, n = *num_calc_pts;
	(void)effhgts; (void)nprt; (void)ipol_tr_uv; (void)ant_hgts; (void)sites; (void)iaereo; (void)iscoord;
	(void)xpol; (void)freqs; (void)cor_fact; (void)rxanthgt; (void)rxtype; (void)logging;
	*ierror = 0;
	if (bad_coord(*rplng, *rplat)) { *ierror = 2; return; }
	memset(&s, 0, sizeof(s));
	s.ntx = *num_tx;
	s.tx = sfn_txs(tx_points, *num_tx, erps, hrps, *num_hrps, tx2hrp);
	for (i = 0; i < n; i++) {
		double x = calc_points[2 * i], y = calc_points[2 * i + 1], share = 0, near = -1;
		if (bad_coord(x, y)) { *ierror = 2; continue; }
		for (t = 0; t < s.ntx; t++) {
			double d = pm_dist_deg(s.tx[t].lon, s.tx[t].lat, x, y, 0);
			if (near < 0 || d < near) near = d;
		}
		fsvals[i] = (float)pm_field(&s, x, y, &share);
		fsvals[n + i] = (float)near;
		fsvals[2 * n + i] = (float)share;
		if (near > PM_MAX_KM) *ierror = 3;
	}
	free(s.tx);
}
