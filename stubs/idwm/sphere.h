/*
 * Stand-in support: great-circle geometry on a sphere of radius 6373 km (the radius of the
 * project's managed ports, util.GEOPDAP and UtilsGIS). Angles in radians, distances in km,
 * azimuths in degrees clockwise from north. Shared by the world-map library stand-in (idwm.c)
 * and the propagation engine stand-ins (../prop).
 */
#ifndef GE06_STANDIN_SPHERE_H
#define GE06_STANDIN_SPHERE_H

#include <math.h>

#define SPH_RADIUS_KM 6373.0
#define SPH_PI 3.14159265358979323846

static inline double sph_wrap_lon(double lon)
{
	while (lon > SPH_PI) lon -= 2 * SPH_PI;
	while (lon < -SPH_PI) lon += 2 * SPH_PI;
	return lon;
}

/* Great-circle distance (km) and initial azimuth (deg, [0,360)) from point 1 to point 2. */
static inline void sph_dist_azim(double lon1, double lat1, double lon2, double lat2, double *dist, double *azim)
{
	double dlon = lon2 - lon1;
	double s = sin((lat2 - lat1) / 2), t = sin(dlon / 2);
	double h = s * s + cos(lat1) * cos(lat2) * t * t;
	double az;
	if (h > 1) h = 1;
	*dist = 2 * asin(sqrt(h)) * SPH_RADIUS_KM;
	az = atan2(sin(dlon) * cos(lat2), cos(lat1) * sin(lat2) - sin(lat1) * cos(lat2) * cos(dlon));
	az = az * 180.0 / SPH_PI;
	if (az < 0) az += 360.0;
	if (az >= 360.0) az -= 360.0;
	*azim = az;
}

/* Point reached from (lon1, lat1) after dist km along the initial azimuth azim (deg). */
static inline void sph_destination(double lon1, double lat1, double dist, double azim, double *lon2, double *lat2)
{
	double d = dist / SPH_RADIUS_KM, a = azim * SPH_PI / 180.0;
	double sl = sin(lat1) * cos(d) + cos(lat1) * sin(d) * cos(a);
	if (sl > 1) sl = 1;
	if (sl < -1) sl = -1;
	*lat2 = asin(sl);
	*lon2 = sph_wrap_lon(lon1 + atan2(sin(a) * sin(d) * cos(lat1), cos(d) - sin(lat1) * sl));
}

/* Even-odd test of a point against a closed ring of n interleaved lon,lat pairs; longitudes are
 * taken relative to the point so that a ring across the 180 degree meridian is handled. */
static inline int sph_point_in_ring(double lon, double lat, const float *crd, int n)
{
	int i, j, inside = 0;
	for (i = 0, j = n - 1; i < n; j = i++) {
		double xi = sph_wrap_lon(crd[2 * i] - lon), yi = crd[2 * i + 1];
		double xj = sph_wrap_lon(crd[2 * j] - lon), yj = crd[2 * j + 1];
		if ((yi > lat) != (yj > lat)) {
			double x = xi + (lat - yi) * (xj - xi) / (yj - yi);
			if (x > 0) inside = !inside;
		}
	}
	return inside;
}

/* Crossing of segments p1-p2 and q1-q2 in the lon/lat plane; returns 1 and the point if they cross. */
static inline int sph_segments_cross(double p1x, double p1y, double p2x, double p2y,
	double q1x, double q1y, double q2x, double q2y, double *x, double *y)
{
	double rx = p2x - p1x, ry = p2y - p1y, sx = q2x - q1x, sy = q2y - q1y;
	double den = rx * sy - ry * sx, t, u;
	if (fabs(den) < 1e-15) return 0;
	t = ((q1x - p1x) * sy - (q1y - p1y) * sx) / den;
	u = ((q1x - p1x) * ry - (q1y - p1y) * rx) / den;
	if (t < 0 || t > 1 || u < 0 || u > 1) return 0;
	*x = p1x + t * rx;
	*y = p1y + t * ry;
	return 1;
}

#endif
