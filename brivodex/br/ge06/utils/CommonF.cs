/*
 * Distance and bearing calculations on a sphere of radius rad, with longitude and latitude given
 * in degrees. xycalc turns each point into a unit vector, and distan turns two such vectors into
 * an arc length. sepang and sepangAB take that distance and derive bearings, either from a
 * spherical triangle or, for small east-west offsets, from a flat approximation. nucord goes the
 * other way, from a start point, bearing and distance to an end point.
 */
using System;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.utils
{
	public class CommonF
	{
		/// <summary>
		/// Returns the arc length between two unit vectors. While abs(prod) &lt;= 0.9995, it uses
		/// Acos of the dot product; nearer to 1, Acos loses precision, so the chord length is used
		/// instead. The squared chord is floored at 1e-14, so identical points give rad*1e-7 rather
		/// than zero.
		/// </summary>
		private static double distan(double x1,double y1,double z1,double x2,double y2,double z2)
		{
			double rad=6370.14477;
			double prod=x1 * x2 + y1 * y2 + z1 * z2;
			if (Math.Abs(prod) <= 0.9995)
			{
				prod=Math.Acos(prod);
				return(prod * rad);
			}
			else
			{
				double dx=x1 - x2;
				double dy=y1 - y2;
				double dz=z1 - z2;
				double res=dx * dx + dy * dy + dz * dz;
				if (res <= Math.Pow(10.0,-14.0))
					res=Math.Pow(10.0,-14.0);
				return(rad*Math.Sqrt(res));
			}
		}

		/// <summary>
		/// Returns {bearing A to B, bearing B to A} in degrees from north, where ph is longitude
		/// and th is latitude. dist*sin(dsin) estimates the east-west part of the separation. At 50
		/// or more, the triangle with the pole is solved by sphtan; below that, a plane
		/// approximation is used.
		/// </summary>
		private static double[] sepang(double ph1,double th1,double dist,double ph2,double th2)
		{
			// added check for adjacent points
			double conv=0.1745329252E-01;
			double conv1=0.5729577951E+02;
			double rad=6370.14477;
			double dth1=Math.Abs(th1-th2);
			if (dth1 < 0.1E-06)
				dth1=0.1E-06;
			double cos1=Math.Abs(ph1-ph2) * Math.Cos(Math.Max(th1,th2) * conv);
			double dsin=Math.Atan(cos1/dth1);
			if (dist * Math.Sin(dsin) >= 50.0)
			{
				if (Math.Abs(ph1-ph2) >= 0.1E-03)
				{
					double angle=dist/rad;
					double th11=(90.0-th1) * conv;
					double th22=(90.0-th2) * conv;
					double[] answ=sphtan(angle,th11,th22);
					double A=answ[0];
					double B=answ[1];
					A*=conv1;
					B*=conv1;
					if (Math.Abs(ph1-ph2) <= 180.0)
					{
						if (ph1 <= ph2)
							return new double[]{A, 360.0-B};
						else
							return new double[]{360.0-A, B};
					}
					else
					{
						if (ph2 <= ph1)
							return new double[]{A, 360.0-B};
						else
							return new double[]{360.0-A, B};
					}
				}
				else
				{
					// Nearly equal longitudes (under 1e-4 degrees) give 180 toward the lower point
					// and 360 toward the higher one. Equal latitudes give 180 from A to B and 360
					// from B to A.
					double ab=360.0;
					double bc=360.0;
					if (th1 >= th2)
						ab=180.0;
					if (th1 < th2)
						bc=180.0;
					return new double[]{ab,bc};
				}
			}
			else
			{
				double dth2=Math.Abs(th2-th1);
				if (dth2 < Math.Pow(10.0,-8.0))
					dth2=Math.Pow(10.0,-8.0);
				// Taking atan of dce times the cosine of latitude gives the angle off the
				// meridian. For example, B 0.1 degree east and north of A on the equator gives ab
				// of about 45 and bc of 225.
				double dce=Math.Abs((ph2-ph1)/dth2);
				if (ph2 >= ph1)
				{
					if (th2 >= th1)
					{
						double ab=conv1 * Math.Atan(dce * Math.Cos(th2 * conv));
						double bc=180.0+conv1 * Math.Atan(dce * Math.Cos(th1 * conv));
						return new double[]{ab,bc};
					}
					else
					{
						double ab=180.0-conv1 * Math.Atan(dce * Math.Cos(th2 * conv));
						double bc=360-conv1 * Math.Atan(dce * Math.Cos(th1 * conv));
						return new double[]{ab,bc};
					}
				}
				else
				{
					if (th2 >= th1)
					{
						double ab=360-conv1 * Math.Atan(dce * Math.Cos(th2 * conv));
						double bc=180-conv1 * Math.Atan(dce * Math.Cos(th1 * conv));
						return new double[]{ab,bc};
					}
					else
					{
						double ab=180.0+conv1 * Math.Atan(dce * Math.Cos(th2 * conv));
						double bc=conv1 * Math.Atan(dce * Math.Cos(th1 * conv));
						return new double[]{ab,bc};
					}
				}
			}
		}

		/// <summary>
		/// Follows the same branches as sepang but returns only its first value, the bearing from A
		/// to B.
		/// </summary>
		private static double sepangAB(double ph1,double th1,double dist,double ph2,double th2)
		{
			// added check for adjacent points
			double conv=0.1745329252E-01;
			double conv1=0.5729577951E+02;
			double rad=6370.14477;
			double dth1=Math.Abs(th1-th2);
			if (dth1 < 0.1E-06)
				dth1=0.1E-06;
			double cos1=Math.Abs(ph1-ph2) * Math.Cos(Math.Max(th1,th2) * conv);
			double dsin=Math.Atan(cos1/dth1);
			if (dist * Math.Sin(dsin) >= 50.0)
			{
				if (Math.Abs(ph1-ph2) >= 0.1E-03)
				{
					double angle=dist/rad;
					double th11=(90.0-th1) * conv;
					double th22=(90.0-th2) * conv;
					double[] answ=sphtan(angle,th11,th22);
					double A=answ[0];
					A*=conv1;
					if (Math.Abs(ph1-ph2) <= 180.0)
					{
						if (ph1 <= ph2)
							return A;
						else
							return 360.0-A;
					}
					else
					{
						if (ph2 <= ph1)
							return A;
						else
							return 360.0-A;
					}
				}
				else
				{
					double ab=360.0;
					if (th1 >= th2)
						ab=180.0;
					return ab;
				}
			}
			else
			{
				double dth2=Math.Abs(th2-th1);
				if (dth2 < Math.Pow(10.0,-8.0))
					dth2=Math.Pow(10.0,-8.0);
				double dce=Math.Abs((ph2-ph1)/dth2);
				if (ph2 >= ph1)
				{
					if (th2 >= th1)
					{
						return conv1 * Math.Atan(dce * Math.Cos(th2 * conv));
					}
					else
					{
						return 180.0 - conv1 * Math.Atan(dce * Math.Cos(th2 * conv));
					}
				}
				else
				{
					if (th2 >= th1)
					{
						return 360-conv1 * Math.Atan(dce * Math.Cos(th2 * conv));
					}
					else
					{
						return 180.0+conv1 * Math.Atan(dce * Math.Cos(th2 * conv));
					}
				}
			}
		}


		/// <summary>
		/// Applies the spherical half-angle formula to sides a, b and c in radians. top1 is the
		/// angle opposite c and top2 the angle opposite b, so with sepang's arguments they are the
		/// angles at A and at B. The sines of (s-b) and (s-c) are floored at 1e-10 to avoid
		/// dividing by zero.
		/// </summary>
		private static double[] sphtan(double a,double b,double c)
		{
			double coe=(a + b + c) / 2.0;
			double d32=Math.Abs(Math.Sin(coe-a)/Math.Sin(coe));
			double d42=Math.Abs(Math.Sin(coe-b));
			double d52=Math.Abs(Math.Sin(coe-c));
			if (d42 < Math.Pow(10.0,-10.0))
				d42=Math.Pow(10.0,-10.0);
			if (d52 < Math.Pow(10.0,-10.0))
				d52=Math.Pow(10.0,-10.0);
			double d22=Math.Sqrt(d32 * d42/d52);
			double d62=Math.Sqrt(d32 * d52/d42);
			double top1=2.0 * Math.Atan(d22);
			double top2=2.0 * Math.Atan(d62);
			return new double[]{top1, top2};
		}

		/// <summary>
		/// Converts degrees to a unit vector. For example, (0, 0) gives {1, 0, 0}, and latitude 90
		/// gives about {0, 0, 1}.
		/// </summary>
		private static double[] xycalc(double phi,double theta)
		{
			double conv=0.1745329252E-01;
			double ph=phi * conv;
			double th1=theta * conv;
			double dth2=Math.Cos(th1);
			double d1sin=Math.Sin(th1);
			double dcph=Math.Cos(ph);
			double dsph=Math.Sin(ph);
			double distx=dth2 * dcph;
			double disty=dth2 * dsph;
			double distz=d1sin;
			return new double[]{distx, disty, distz};
		}

		/// <summary>
		/// Moves from (ph, th) along bearing c for distance disp and returns {newph, newth}; c is
		/// wrapped into 0..360 by a single step. Bearings within 0.001 of 0 or 180 move along the
		/// meridian, so disp 111.18 at c = 0 raises th by about 1 degree.
		/// </summary>
		private static double[] nucord(double c,double disp,double ph,double th)
		{
			double newth=0,newph=0;
			double conv=0.1745329252E-01;
			double conv1=0.5729577951E+02;
			double rad=6370.14477;

			if (c < 0.0)
				c=c+360.0;
			if (c > 360.0)
				c=c-360.0;
			if (c > 179.999 && c < 180.001)
			{
				newph=ph;
				newth=th-disp/rad * conv1;
				return new double[]{newph, newth};
			}
			if (c < 0.001 || c > 359.999)
			{
				newph=ph;
				newth=th+disp/rad * conv1;
				return new double[]{newph, newth};
			}
			else
			{
				double dnsin=Math.Sin(c * conv);
				double absin=Math.Abs(dnsin);
				// A small east-west displacement takes a plane step, with longitude scaled by
				// 1/cos of the new latitude. Larger ones use the spherical law of cosines below.
				if (disp * absin < 50.0)
				{
					double ex=disp/rad*conv1;
					newth=th+ex*Math.Cos(c * conv);
					newph=ph+ex*Math.Sin(c * conv)/Math.Cos(newth * conv);
					return new double[]{newph, newth};
				}
				else
				{
					//inicio
					double a=disp/rad;
					double B=(90.0-th)*conv;
					double cosa=Math.Cos(a);
					double cosB=Math.Cos(B);
					double cosc=Math.Cos(c*conv);

					double sina=Math.Sin(a);
					double sinB=Math.Sin(B);
					double sinc=Math.Sin(c*conv);

					// Cosines are clamped to [-1, 1] because rounding can push them just outside
					// that range, and Acos would then return NaN.
					double cosb=cosa*cosB+sina*sinB*cosc;
					if (cosb >= 1.0)
						cosb=1.0;
					if (cosb <= -1.0)
						cosb = -1.0;

					double dlatitude=Math.Acos(cosb);
					double A=Math.Sin(dlatitude);
					dlatitude*=conv1;
					double cosA=(cosa-cosB*cosb)/(sinB*A);

					if (cosA >= 1.0)
						cosA=1.0;
					if (cosA <= -1.0)
						cosA=-1.0;			
					
					double dlongitude=Math.Acos(cosA)*conv1;

					newth=90.0-dlatitude;
					if (c <= 180.0)
						newph=ph+dlongitude;
 
					if (c > 180.0)
						newph=ph-dlongitude;

					//fim
					return new double[]{newph, newth};
				} // the point is not in the arc of big-circle between A and B 
			} // the point is not near the poles 
		}
 
		#region distance and bearing methods.
		/// <summary>
		/// bearingBA is always 0 here, so GetDistanceAndBearings is the method that fills in the
		/// reverse bearing.
		/// </summary>
		[Obsolete("use UtilsGIS")]
		public static DistanceAndBearing GetDistanceAndBearing(double longA,double latA,double longB,double latB)
		{
			DistanceAndBearing ret=new DistanceAndBearing();
			double[] xy1=xycalc(longA,latA);
			double[] xy2=xycalc(longB,latB);
			ret.dist=distan(xy1[0],xy1[1],xy1[2],xy2[0],xy2[1],xy2[2]);
			ret.bearingAB=sepangAB(longA,latA,ret.dist,longB,latB);
			ret.bearingBA=0;
			return ret;
		}

		[Obsolete("use UtilsGIS")]
		public static DistanceAndBearing GetDistanceAndBearings(double longA,double latA,double longB,double latB)
		{
			DistanceAndBearing ret=new DistanceAndBearing();
			double[] xy1=xycalc(longA,latA);
			double[] xy2=xycalc(longB,latB);
			ret.dist=distan(xy1[0],xy1[1],xy1[2],xy2[0],xy2[1],xy2[2]);
			double[] result=sepang(longA,latA,ret.dist,longB,latB); 
			ret.bearingAB=result[0];
			ret.bearingBA=result[1];
			return ret;
		}
		[Obsolete("use UtilsGIS")]
		public static double GetDistance(double longA, double latA, double longB, double latB)
		{
			double[] xy1=xycalc(longA,latA);
			double[] xy2=xycalc(longB,latB);
			return distan(xy1[0],xy1[1],xy1[2],xy2[0],xy2[1],xy2[2]);
		}
		#endregion
		#region other methods.
		// Compare two bearings
		public static double DiffAzm(double _calculated,int expected)
		{
			// Returns the smaller angle between two bearings, from 0 to 180. A value of 360 counts
			// as 0, and anything else outside [0, 360) throws. For example, 350 and 10 give a diff
			// of 340, which is returned as 20.
			double calc=_calculated;
			// Fix wrapping
			if (_calculated==360)
				calc=0;

			// Check validity of bearings
			if (calc<0 || calc>=360)
				throw new System.ArgumentException();
			if (expected<0 || expected>=360)
				throw new System.ArgumentException();

			// Compare
			double diff=Math.Abs(calc-expected);
			return diff>180?360-diff:diff;
		}
		#endregion
	}
}
