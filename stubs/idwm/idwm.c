/*
 * Stand-in for the native world-map library idwm32d.dll that Idwm.cs calls through P/Invoke
 * (mapped for Mono by <dllmap> in GE06PrepareDB.exe.config to libidwm32d.so, built by gcc from
 * the project file). It exports the entry points behind Idwm's wrappers, with their Fortran-style
 * by-reference arguments. Geometry is computed for real on a sphere (sphere.h): distance and
 * azimuth, destination point, point in polygon, interpolation, line crossings, nearest point,
 * window. The country at a point (GEOPLC, GEOPLC2) comes from the country outlines of a plain
 * text file named by the environment variable GE06_IDWM_COUNTRIES, read on each call: one
 * outline a line, a country code then the outline's points as longitude latitude pairs in
 * degrees ("F 2 48 3 48 3 49"); lines starting with # are skipped. The first outline holding
 * the point gives the code; none, or no file, gives an empty code (sea). What else needs the
 * world map's own data (countries in an area, administration of a country) answers "unknown".
 * GEOMAP draws a map window; here it draws nothing.
 */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "sphere.h"

#define IDWM_STANDIN_DATE 20261213

void IDWM(int *n) { *n = IDWM_STANDIN_DATE; }

void WDBUNIT(int *lun) { *lun = 0; }

void GEOPRMS(int *zone, int *ierror) { (void)zone; *ierror = 0; }

/* Country at a point (radians) from the outlines file; CTY gets at most 3 characters. */
void GEOPLC(float *rlon, float *rlat, char *cty)
{
	const char *path = getenv("GE06_IDWM_COUNTRIES");
	FILE *f = path ? fopen(path, "r") : NULL;
	char *line = NULL, *tok, *end;
	size_t cap = 0;
	float *crd = NULL;
	cty[0] = '\0';
	while (f && !cty[0] && getline(&line, &cap, f) > 0) {
		char code[4] = "";
		int n = 0;
		crd = (float *)realloc(crd, sizeof(float) * (strlen(line) / 2 + 1));
		tok = strtok(line, " \t\r\n");
		if (!tok || tok[0] == '#') continue;
		strncat(code, tok, 3);
		while ((tok = strtok(NULL, " \t\r\n")) != NULL) {
			double v = strtod(tok, &end);
			if (*end) break;
			crd[n++] = (float)(v * SPH_PI / 180.0);
		}
		if (n >= 6 && sph_point_in_ring(*rlon, *rlat, crd, n / 2)) strcpy(cty, code);
	}
	free(line);
	free(crd);
	if (f) fclose(f);
}

void GEOPLC2(float *rlon, float *rlat, char *cty) { GEOPLC(rlon, rlat, cty); }

/* Countries intersecting a polygon: none known. */
void GEOCIA(float *crd, int *num, int *numIgnore, const char *ignore, int *maxcty,
	int *nocty, char *ctycod, int *irest)
{
	(void)crd; (void)num; (void)numIgnore; (void)ignore; (void)maxcty;
	*nocty = 0;
	*irest = 0;
	ctycod[0] = '\0';
}

/* Administration of a country: unknown. */
void GEOCTYA(const char *cty, char *adm) { (void)cty; adm[0] = '\0'; }

void GEOMAP(int *ival, float *array, int *irange) { (void)ival; (void)array; (void)irange; }

void GEOPPDA(float *rlon1, float *rlat1, float *rlon2, float *rlat2, float *rdist, float *razim)
{
	double d, a;
	sph_dist_azim(*rlon1, *rlat1, *rlon2, *rlat2, &d, &a);
	*rdist = (float)d;
	*razim = (float)a;
}

void GEODSTR(float *rlon1, float *rlat1, float *rlon2, float *rlat2, float *rdist)
{
	double d, a;
	sph_dist_azim(*rlon1, *rlat1, *rlon2, *rlat2, &d, &a);
	*rdist = (float)d;
}

void GEOPDAP(float *rlon1, float *rlat1, float *rdist, float *razim, float *rlon2, float *rlat2)
{
	double lon, lat;
	sph_destination(*rlon1, *rlat1, *rdist, *razim, &lon, &lat);
	*rlon2 = (float)lon;
	*rlat2 = (float)lat;
}

/* Points along the great circle from the first to the second point of CRD_ARR, spaced at most
 * DIST_MIN km apart, end points included; as many as MAX_NUM_CRD allows. */
void GEOAXP(int *ihow, float *distMin, int *maxNumCrd, float *crd, int *numCrd)
{
	double lon1 = crd[0], lat1 = crd[1], lon2 = crd[2], lat2 = crd[3], d, az;
	int steps, i, max = *maxNumCrd;
	(void)ihow;
	sph_dist_azim(lon1, lat1, lon2, lat2, &d, &az);
	steps = (*distMin > 0) ? (int)ceil(d / *distMin) : 1;
	if (steps < 1) steps = 1;
	if (steps + 1 > max) steps = max - 1;
	for (i = 0; i <= steps; i++) {
		double lon, lat;
		if (i == steps) { lon = lon2; lat = lat2; }
		else sph_destination(lon1, lat1, d * i / steps, az, &lon, &lat);
		crd[2 * i] = (float)lon;
		crd[2 * i + 1] = (float)lat;
	}
	*numCrd = steps + 1;
}

static void crossings(const float *l1, int n1, const float *l2, int n2, float *crosvek, int maxcros,
	int *cross, int *irest, int *iposv2)
{
	int i, j, found = 0, rest = 0;
	for (i = 0; i + 1 < n1; i++)
		for (j = 0; j + 1 < n2; j++) {
			double x, y, ox = l1[2 * i];
			/* longitudes of both lines taken relative to the first point of the segment */
			if (sph_segments_cross(0, l1[2 * i + 1], sph_wrap_lon(l1[2 * i + 2] - ox), l1[2 * i + 3],
					sph_wrap_lon(l2[2 * j] - ox), l2[2 * j + 1], sph_wrap_lon(l2[2 * j + 2] - ox), l2[2 * j + 3], &x, &y)) {
				if (found < maxcros) {
					crosvek[2 * found] = (float)sph_wrap_lon(x + ox);
					crosvek[2 * found + 1] = (float)y;
					if (iposv2) iposv2[found] = j + 1;
					found++;
				} else rest++;
			}
		}
	*cross = found;
	*irest = rest;
}

void GEOC2L(float *l1, int *n1, float *l2, int *n2, int *c180, int *iend, float *crosvek, int *maxcros,
	int *cross, int *irest)
{
	(void)c180; (void)iend;
	crossings(l1, *n1, l2, *n2, crosvek, *maxcros, cross, irest, 0);
}

void GEOC2LT(float *l1, int *n1, float *l2, int *n2, int *c180, int *iend, float *crosvek, int *maxcros,
	int *cross, int *irest, int *iposv2)
{
	(void)c180; (void)iend;
	crossings(l1, *n1, l2, *n2, crosvek, *maxcros, cross, irest, iposv2);
}

int GEOPIA2(float *point, float *crd, int *numCrd) { return sph_point_in_ring(point[0], point[1], crd, *numCrd); }

int GEOPIA2M(float *point, float *crd, int *numCrd) { return sph_point_in_ring(point[0], point[1], crd, *numCrd); }

/* Window of a coordinate set: lon min, lat min, lon max, lat max. */
void GEOWND(float *crd, int *numCrd, float *wnd)
{
	int i;
	wnd[0] = wnd[2] = crd[0];
	wnd[1] = wnd[3] = crd[1];
	for (i = 1; i < *numCrd; i++) {
		if (crd[2 * i] < wnd[0]) wnd[0] = crd[2 * i];
		if (crd[2 * i] > wnd[2]) wnd[2] = crd[2 * i];
		if (crd[2 * i + 1] < wnd[1]) wnd[1] = crd[2 * i + 1];
		if (crd[2 * i + 1] > wnd[3]) wnd[3] = crd[2 * i + 1];
	}
}

/* Nearest point of the coordinate line to (RLON, RLAT), searched along each segment, with its
 * distance (km) and the azimuth (deg) from the point to it. */
void GEODTA3(float *rlon, float *rlat, float *wnd, int *numCrd, float *crd,
	float *lonnr, float *latnr, float *rdist, float *razim)
{
	int i, k, n = *numCrd;
	double best = -1, bl = crd[0], bt = crd[1], d, a;
	(void)wnd;
	for (i = 0; i < n; i++) {
		int j = (i + 1 < n) ? i + 1 : i;
		double sd, saz;
		sph_dist_azim(crd[2 * i], crd[2 * i + 1], crd[2 * j], crd[2 * j + 1], &sd, &saz);
		for (k = 0; k <= 100; k++) {
			double lon, lat;
			sph_destination(crd[2 * i], crd[2 * i + 1], sd * k / 100.0, saz, &lon, &lat);
			sph_dist_azim(*rlon, *rlat, lon, lat, &d, &a);
			if (best < 0 || d < best) { best = d; bl = lon; bt = lat; }
			if (j == i) break;
		}
	}
	sph_dist_azim(*rlon, *rlat, bl, bt, &d, &a);
	*lonnr = (float)bl;
	*latnr = (float)bt;
	*rdist = (float)d;
	*razim = (float)a;
}

/* Crossings of the great-circle line of length RDIST km from (RLON, RLAT) along RAZIM with the
 * given coordinate line; the great circle is followed in steps of at most 1 km. */
void GEOCGLCO(float *rlon, float *rlat, float *rdist, float *razim, float *crdln, int *numpnt,
	int *maxcros, float *crosvek, int *cross, int *irest, int *iposv)
{
	int steps = (int)ceil(*rdist), i;
	float *gc;
	if (steps < 1) steps = 1;
	gc = (float *)malloc(sizeof(float) * 2 * (steps + 1));
	for (i = 0; i <= steps; i++) {
		double lon, lat;
		sph_destination(*rlon, *rlat, (double)*rdist * i / steps, *razim, &lon, &lat);
		gc[2 * i] = (float)lon;
		gc[2 * i + 1] = (float)lat;
	}
	crossings(crdln, *numpnt, gc, steps + 1, crosvek, *maxcros, cross, irest, 0);
	free(gc);
	/* the position reported is the segment of the coordinate line that is crossed */
	for (i = 0; i < *cross; i++) {
		int j;
		double x = crosvek[2 * i], y = crosvek[2 * i + 1];
		iposv[i] = 0;
		for (j = 0; j + 1 < *numpnt; j++) {
			double minx = fmin(crdln[2 * j], crdln[2 * j + 2]), maxx = fmax(crdln[2 * j], crdln[2 * j + 2]);
			double miny = fmin(crdln[2 * j + 1], crdln[2 * j + 3]), maxy = fmax(crdln[2 * j + 1], crdln[2 * j + 3]);
			if (x >= minx - 1e-6 && x <= maxx + 1e-6 && y >= miny - 1e-6 && y <= maxy + 1e-6) { iposv[i] = j + 1; break; }
		}
	}
}
