/*
 * Stand-in support for the GE06 propagation engine (prop_mdl_dll_idwm.dll and
 * prop_mdl_exec_idwm.exe, called by PropDirect and PropExecutable), which can't be had.
 * A plain model computed from the input, not the GE06 curves:
 *   - field strength of a transmitter in free space, E (dBuV/m) = 106.9 + e.r.p. (dBkW) - 20 log10 d (km),
 *     with the e.r.p. of a polarisation lowered by the antenna attenuation (dB, 36 values at 10 degree
 *     steps) towards the point; the polarisations and the transmitters of a set add by power;
 *   - an allotment (sub-areas, or a reference point) radiates a reference e.r.p. of 0 dBkW, a service
 *     area its given e.r.p., from the nearest boundary point (1 km inside the area);
 *   - a trigger contour is, along each of the 360 radials from the reference point, the farthest point
 *     (1 km steps) where the field strength still reaches the trigger, no farther than the limit of the
 *     radial (the 1000 km contour's point, or 1000 km); error code 3 when a radial is cut at its limit.
 * Geometry on the sphere of sphere.h; the engine's interfaces take degrees.
 */
#ifndef GE06_STANDIN_PROP_MODEL_H
#define GE06_STANDIN_PROP_MODEL_H

#include <math.h>
#include <stdlib.h>
#include "../idwm/sphere.h"

#define PM_REF_ERP_DBKW 0.0
#define PM_MISSING_ERP -99.0
#define PM_MAX_KM 1000.0
#define PM_DEG (SPH_PI / 180.0)

typedef struct {
	double lon, lat;       /* degrees */
	double erp[2];         /* dBkW, vertical then horizontal; below PM_MISSING_ERP: not radiated */
	double att[2][36];     /* attenuation (dB) per polarisation at 0, 10, ... 350 degrees */
} pm_tx;

typedef struct {
	int n;
	double *lon, *lat;     /* degrees */
	double erp;            /* dBkW radiated from the nearest boundary point */
} pm_area;

typedef struct {
	int ntx;
	pm_tx *tx;
	int nareas;
	pm_area *areas;
	int has_ref;           /* the reference point itself radiates the reference e.r.p. */
	double ref_lon, ref_lat;
} pm_sources;

static inline double pm_free_space(double erp_dbkw, double d_km)
{
	if (d_km < 0.01) d_km = 0.01;
	return 106.9 + erp_dbkw - 20.0 * log10(d_km);
}

static inline double pm_dist_deg(double lon1, double lat1, double lon2, double lat2, double *azim)
{
	double d, a;
	sph_dist_azim(lon1 * PM_DEG, lat1 * PM_DEG, lon2 * PM_DEG, lat2 * PM_DEG, &d, &a);
	if (azim) *azim = a;
	return d;
}

static inline void pm_dest_deg(double lon, double lat, double d, double az, double *lon2, double *lat2)
{
	double x, y;
	sph_destination(lon * PM_DEG, lat * PM_DEG, d, az, &x, &y);
	*lon2 = x / PM_DEG;
	*lat2 = y / PM_DEG;
}

static inline double pm_tx_field(const pm_tx *t, double lon, double lat)
{
	double az, d = pm_dist_deg(t->lon, t->lat, lon, lat, &az), sum = 0;
	int p, k = ((int)floor(az / 10.0 + 0.5)) % 36;
	for (p = 0; p < 2; p++)
		if (t->erp[p] >= PM_MISSING_ERP) sum += pow(10.0, pm_free_space(t->erp[p] - t->att[p][k], d) / 10.0);
	return sum > 0 ? 10.0 * log10(sum) : -999.0;
}

static inline double pm_area_dist(const pm_area *a, double lon, double lat)
{
	int i, j, inside = 0;
	double best = -1;
	for (i = 0, j = a->n - 1; i < a->n; j = i++) {
		double d = pm_dist_deg(lon, lat, a->lon[i], a->lat[i], 0);
		if (best < 0 || d < best) best = d;
		if ((a->lat[i] > lat) != (a->lat[j] > lat) &&
			lon < (a->lon[j] - a->lon[i]) * (lat - a->lat[i]) / (a->lat[j] - a->lat[i]) + a->lon[i]) inside = !inside;
	}
	if (inside || best < 1.0) best = 1.0;
	return best;
}

/* Field strength (dBuV/m) of the whole source set at a point; *strongest gets the share (0..1) of
 * the strongest source in the summed power when asked for. */
static inline double pm_field(const pm_sources *s, double lon, double lat, double *strongest)
{
	double sum = 0, mx = 0, p;
	int i;
	for (i = 0; i < s->ntx; i++) {
		p = pow(10.0, pm_tx_field(&s->tx[i], lon, lat) / 10.0);
		sum += p; if (p > mx) mx = p;
	}
	for (i = 0; i < s->nareas; i++) {
		if (s->areas[i].n <= 0) continue;
		p = pow(10.0, pm_free_space(s->areas[i].erp, pm_area_dist(&s->areas[i], lon, lat)) / 10.0);
		sum += p; if (p > mx) mx = p;
	}
	if (s->has_ref) {
		p = pow(10.0, pm_free_space(PM_REF_ERP_DBKW, pm_dist_deg(s->ref_lon, s->ref_lat, lon, lat, 0)) / 10.0);
		sum += p; if (p > mx) mx = p;
	}
	if (strongest) *strongest = sum > 0 ? mx / sum : 0;
	return sum > 0 ? 10.0 * log10(sum) : -999.0;
}

/* Trigger contour around (ref_lon, ref_lat): for radial i (azimuth i degrees, or the azimuth of
 * limit point i when limits are given) the farthest point, no farther than the limit, where the
 * field strength reaches fs_trig. Fills fs[360], dist[360], lon[360], lat[360]; returns 3 if a
 * radial was cut at its limit, else 0. */
static inline int pm_contour(const pm_sources *s, double ref_lon, double ref_lat, double fs_trig,
	const double *lim_lon, const double *lim_lat, float *fs, float *dist, float *lon, float *lat)
{
	int i, ierror = 0;
	for (i = 0; i < 360; i++) {
		double az = i, limit = PM_MAX_KM, d, x = ref_lon, y = ref_lat, e;
		if (lim_lon) limit = pm_dist_deg(ref_lon, ref_lat, lim_lon[i], lim_lat[i], &az);
		for (d = limit; d > 0; d -= 1.0) {
			pm_dest_deg(ref_lon, ref_lat, d, az, &x, &y);
			if (pm_field(s, x, y, 0) >= fs_trig) break;
		}
		if (d <= 0) { d = 0; x = ref_lon; y = ref_lat; }
		else if (d == limit) ierror = 3;
		e = pm_field(s, x, y, 0);
		fs[i] = (float)e;
		dist[i] = (float)d;
		lon[i] = (float)x;
		lat[i] = (float)y;
	}
	return ierror;
}

#endif
