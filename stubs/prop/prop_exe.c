/*
 * Stand-in for the GE06 propagation executable prop_mdl_exec_idwm.exe that PropExecutable
 * starts with "<name>.in" (its path comes from the appSettings key "prop_mdl_exec_idwm" of
 * GE06PrepareDB.exe.config; the build compiles this file with gcc into the program's folder).
 * It keeps the executable's file protocol as PropExecutable and PropExeParser read it:
 *   input  "<name>.in": "key = value" lines, arrays as "key(i,j)=value" (methods 2, 4, 5, 6, 7, 8);
 *   output "<name>.out": "ierror = n", the field strengths "fsval(i) = v" (i from 0; for method 7
 *     "fsval(m,a) = v", a = 1..3: field strength, distance, share of the strongest transmitter),
 *     for the contour methods 360 "Distance (km) to Tx at i = v" (method 2) or "... to reference
 *     point at i = v" (4, 5, 8), 360 "Longitude (decimal degrees) of contour point i = v" and 360
 *     "Latitude ...", then "Calculation successfully completed";
 *   exit codes: 0 done, 1 no argument or an error of the calculation (written as ierror, without
 *     the completion line), 10 output file exists, 29 input file does not exist, 30 input or output
 *     can't be opened.
 * Results come from the plain model of prop_model.h; ierror 3 marks a contour cut at its limit,
 * ierror 2 a coordinate out of range (exit 1).
 */
#include <stdio.h>
#include <string.h>
#include <ctype.h>
#include "prop_model.h"

typedef struct { char name[32]; int idx[3]; int nidx; double val; } entry;

static entry *E;
static int NE;

static void parse_line(char *s)
{
	char *eq = strchr(s, '='), *p, *q;
	entry e;
	if (!eq) return;
	*eq = '\0';
	memset(&e, 0, sizeof(e));
	/* key: name with optional (i[,j[,k]]), blanks anywhere */
	for (p = s, q = e.name; *p && *p != '(' && q < e.name + 31; p++)
		if (!isspace((unsigned char)*p)) *q++ = (char)tolower((unsigned char)*p);
	if (*p == '(') {
		p++;
		while (*p && *p != ')' && e.nidx < 3) {
			e.idx[e.nidx++] = (int)strtol(p, &q, 10);
			p = q;
			while (*p && *p != ',' && *p != ')') p++;
			if (*p == ',') p++;
		}
	}
	/* value: the writer's culture may use a decimal comma */
	for (p = eq + 1; *p; p++) if (*p == ',') *p = '.';
	e.val = strtod(eq + 1, 0);
	E = (entry *)realloc(E, sizeof(entry) * (NE + 1));
	E[NE++] = e;
}

static int has(const char *name)
{
	int i;
	for (i = 0; i < NE; i++) if (!strcmp(E[i].name, name)) return 1;
	return 0;
}

static double num(const char *name, double dflt)
{
	int i;
	for (i = 0; i < NE; i++) if (!strcmp(E[i].name, name) && E[i].nidx == 0) return E[i].val;
	return dflt;
}

/* value of name(i[,j[,k]]) (1-based as written), or dflt */
static double at(const char *name, int i, int j, int k, double dflt)
{
	int n;
	for (n = 0; n < NE; n++) {
		entry *e = &E[n];
		if (strcmp(e->name, name)) continue;
		if (e->idx[0] == i && (e->nidx < 2 || e->idx[1] == j) && (e->nidx < 3 || e->idx[2] == k)) return e->val;
	}
	return dflt;
}

/* fills dst[(i-1) + (j-1)*n1] from every name(i,j) in one pass */
static void table2(const char *name, double *dst, int n1, int n2)
{
	int n;
	for (n = 0; n < NE; n++) {
		entry *e = &E[n];
		if (strcmp(e->name, name) || e->idx[0] < 1 || e->idx[0] > n1) continue;
		if (e->nidx == 1 && n2 == 1) dst[e->idx[0] - 1] = e->val;
		else if (e->nidx >= 2 && e->idx[1] >= 1 && e->idx[1] <= n2) dst[(e->idx[0] - 1) + (e->idx[1] - 1) * n1] = e->val;
	}
}

static int bad_coord(double lon, double lat) { return !(lon >= -180 && lon <= 180 && lat >= -90 && lat <= 90); }

/* transmitters of methods 5 and 7: tx_points(t,1/2), erps(t,1/2), hrps(pattern,radial,1/2), tx2hrp(t,1) */
static pm_tx *read_txs(int ntx)
{
	pm_tx *t = (pm_tx *)calloc(ntx > 0 ? ntx : 1, sizeof(pm_tx));
	int i, k, p, nh = (int)num("num_hrps", 0);
	for (i = 0; i < ntx; i++) {
		int h = (int)at("tx2hrp", i + 1, 1, 0, 0);
		t[i].lon = at("tx_points", i + 1, 1, 0, 0);
		t[i].lat = at("tx_points", i + 1, 2, 0, 0);
		t[i].erp[0] = at("erps", i + 1, 1, 0, PM_MISSING_ERP - 1);
		t[i].erp[1] = at("erps", i + 1, 2, 0, PM_MISSING_ERP - 1);
		if (h >= 1 && h <= nh)
			for (p = 0; p < 2; p++)
				for (k = 0; k < 36; k++) t[i].att[p][k] = at("hrps", h, k + 1, p + 1, 0);
	}
	return t;
}

/* sub-areas of methods 4 and 6: num_subareas, num_points(a), subareas(a,p,1/2) */
static pm_area *read_areas(int *nareas)
{
	int na = (int)num("num_subareas", 0), a;
	pm_area *r = (pm_area *)calloc(na > 0 ? na : 1, sizeof(pm_area));
	for (a = 0; a < na; a++) {
		int np = (int)at("num_points", a + 1, 0, 0, 0);
		double *lon = (double *)calloc(np + 1, sizeof(double)), *lat = (double *)calloc(np + 1, sizeof(double));
		int n;
		for (n = 0; n < NE; n++) {
			entry *e = &E[n];
			if (strcmp(e->name, "subareas") || e->idx[0] != a + 1 || e->idx[1] < 1 || e->idx[1] > np) continue;
			if (e->idx[2] == 1) lon[e->idx[1] - 1] = e->val; else lat[e->idx[1] - 1] = e->val;
		}
		r[a].n = np; r[a].lon = lon; r[a].lat = lat; r[a].erp = PM_REF_ERP_DBKW;
	}
	*nareas = na;
	return r;
}

static void write_contour(FILE *out, int method, const float *fs, const float *dist, const float *lon, const float *lat)
{
	int i;
	for (i = 0; i < 360; i++) fprintf(out, "fsval(%d) = %.3f\n", i, fs[i]);
	for (i = 0; i < 360; i++)
		fprintf(out, "Distance (km) to %s at %d = %.3f\n", method == 2 ? "Tx" : "reference point", i, dist[i]);
	for (i = 0; i < 360; i++) fprintf(out, "Longitude (decimal degrees) of contour point %d = %.6f\n", i, lon[i]);
	for (i = 0; i < 360; i++) fprintf(out, "Latitude (decimal degrees) of contour point %d = %.6f\n", i, lat[i]);
}

int main(int argc, char **argv)
{
	char outName[4096], line[1024];
	FILE *in, *out;
	int method, ierror = 0, i, n;
	size_t len;
	pm_sources s;
	float fs[360], dist[360], lon[360], lat[360];

	if (argc < 2) return 1;
	in = fopen(argv[1], "r");
	if (!in) {
		FILE *probe = fopen(argv[1], "rb");
		if (probe) { fclose(probe); return 30; }
		return 29;
	}
	len = strlen(argv[1]);
	if (len > 3 && !strcmp(argv[1] + len - 3, ".in")) len -= 3;
	if (len + 5 > sizeof(outName)) { fclose(in); return 30; }
	memcpy(outName, argv[1], len);
	strcpy(outName + len, ".out");
	if ((out = fopen(outName, "r")) != 0) { fclose(out); fclose(in); return 10; }
	while (fgets(line, sizeof(line), in)) parse_line(line);
	fclose(in);
	out = fopen(outName, "w");
	if (!out) return 30;

	method = (int)num("method", 0);
	memset(&s, 0, sizeof(s));
	fprintf(out, "prop_mdl_exec_idwm stand-in version SI-1.0, method %d\n", method);

	if (method == 2) {
		double txlng = num("txlng", 0), txlat = num("txlat", 0);
		pm_tx t;
		if (bad_coord(txlng, txlat)) ierror = 2;
		else {
			memset(&t, 0, sizeof(t));
			t.lon = txlng; t.lat = txlat;
			t.erp[0] = at("erp", 1, 0, 0, PM_MISSING_ERP - 1);
			t.erp[1] = at("erp", 2, 0, 0, PM_MISSING_ERP - 1);
			for (i = 0; i < 36; i++) { t.att[0][i] = at("hrp", i + 1, 1, 0, 0); t.att[1][i] = at("hrp", i + 1, 2, 0, 0); }
			s.ntx = 1; s.tx = &t;
			ierror = pm_contour(&s, txlng, txlat, num("fs_trig", 0), 0, 0, fs, dist, lon, lat);
		}
		fprintf(out, "ierror = %d\n", ierror);
		if (ierror != 2) write_contour(out, method, fs, dist, lon, lat);
	} else if (method == 4 || method == 5 || method == 8) {
		double rplng = num("rplng", 0), rplat = num("rplat", 0), c[720], lims[720];
		pm_area sev;
		memset(c, 0, sizeof(c));
		table2("con1000", c, 360, 2);
		if (bad_coord(rplng, rplat) || !has("con1000")) ierror = 2;
		else {
			if (method == 5) { s.ntx = (int)num("num_tx", 0); s.tx = read_txs(s.ntx); }
			else if (method == 4) s.areas = read_areas(&s.nareas);
			else {
				double e1 = at("the_erps", 1, 0, 0, PM_MISSING_ERP), e2 = at("the_erps", 2, 0, 0, PM_MISSING_ERP);
				memset(lims, 0, sizeof(lims));
				table2("sev_area", lims, 360, 2);
				sev.n = 360; sev.lon = lims; sev.lat = lims + 360; sev.erp = e1 > e2 ? e1 : e2;
				s.nareas = 1; s.areas = &sev;
			}
			if (method == 4 && s.nareas == 0) { s.has_ref = 1; s.ref_lon = rplng; s.ref_lat = rplat; }
			ierror = pm_contour(&s, rplng, rplat, num("fs_trig", 0), c, c + 360, fs, dist, lon, lat);
		}
		fprintf(out, "ierror = %d\n", ierror);
		if (ierror != 2) write_contour(out, method, fs, dist, lon, lat);
	} else if (method == 6 || method == 7) {
		n = (int)num("num_calc_pts", 0);
		if (method == 6) s.areas = read_areas(&s.nareas);
		else { s.ntx = (int)num("num_tx", 0); s.tx = read_txs(s.ntx); }
		if (method == 6 && s.nareas == 0) { s.has_ref = 1; s.ref_lon = num("rplng", 0); s.ref_lat = num("rplat", 0); }
		for (i = 0; i < n; i++)
			if (bad_coord(at("calc_pts", i + 1, 1, 0, 0), at("calc_pts", i + 1, 2, 0, 0))) ierror = 2;
		fprintf(out, "ierror = %d\n", ierror);
		for (i = 0; ierror != 2 && i < n; i++) {
			double x = at("calc_pts", i + 1, 1, 0, 0), y = at("calc_pts", i + 1, 2, 0, 0), share = 0, near = -1, f;
			int t;
			f = pm_field(&s, x, y, &share);
			if (method == 6) { fprintf(out, "fsval(%d) = %.3f\n", i, f); continue; }
			for (t = 0; t < s.ntx; t++) {
				double d = pm_dist_deg(s.tx[t].lon, s.tx[t].lat, x, y, 0);
				if (near < 0 || d < near) near = d;
			}
			fprintf(out, "fsval(%d,1) = %.3f\nfsval(%d,2) = %.3f\nfsval(%d,3) = %.4f\n", i + 1, f, i + 1, near, i + 1, share);
		}
	} else {
		ierror = 1;
		fprintf(out, "ierror = %d\n", ierror);
	}

	if (ierror == 0 || ierror == 3) fprintf(out, "Calculation successfully completed\n");
	fclose(out);
	return (ierror == 0 || ierror == 3) ? 0 : 1;
}
