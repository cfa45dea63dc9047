/*
 * Represents a point on a sphere of radius 6373 km, with longitude and latitude held in radians.
 * Cartesian X, Y and Z are derived from these angles on first read and then cached. Factory
 * methods build points from degrees, radians or a Cartesian vector, and CrossProduct returns its
 * vector result as a GeoPoint through fromCartesian.
 */
using System;
namespace brivodex.br.ge06.utils
{
	[Serializable]
	public class GeoPoint
	{
		//Mean Earth radius in km
		public const double radius = 6373.0;
		public const double rad = Math.PI / 180;
		/// <summary>
		/// NegativeInfinity marks a value as not yet computed. Each getter fills its value once
		/// from the angles as they are at that moment, so later changes to longitude or latitude
		/// are not reflected.
		/// </summary>
		private double x = Double.NegativeInfinity;
		private double y = Double.NegativeInfinity;
		private double z = Double.NegativeInfinity;

		public string adm;
		public string adm2;
		public double distance;
		public double longitude;
		public double latitude;

		protected double longitude_DEG;
		protected double latitude_DEG;

		public double fieldStrength;

		public double X 
		{
			get {
				if (Double.IsInfinity(x))
				{
					x = radius * Math.Cos(latitude) * Math.Cos(longitude);
				}
				return x;
			}
		}
		public double Y 
		{
			get {
				if (Double.IsInfinity(y))
				{
					y = radius * Math.Cos(latitude) * Math.Sin(longitude);
				}
				return y;
			}
		}
		public double Z 
		{
			get {
				if (Double.IsInfinity(z))
				{
					z = radius * Math.Sin(latitude);
				}
				return z;
			}
		}

		public double Longitude_DEG
		{
			get{return longitude / rad;}
		}
		public double Latitude_DEG
		{
			get{return latitude / rad;}
		}

		
		public bool IsIdentical(GeoPoint geoPoint) 
		{
			bool isIdentical=false;
			if ((geoPoint.longitude == longitude) && (geoPoint.latitude == latitude)) 
			{
				isIdentical = true;
			}
			return isIdentical;
		}
		public bool DoesNotDifferByMoreThanThreeDigit (GeoPoint geoPoint) 
		{
			bool doesDiffer=false;
			double diffLong = Math.Abs(geoPoint.longitude-longitude);
			double diffLat = Math.Abs(geoPoint.latitude-latitude);
			// Returns true when both differences are under 0.0001 radians (about 0.0057 degrees),
			// so true means the points are close.
			if (diffLong < 0.0001 && diffLat < 0.0001)
			{
				doesDiffer = true;
			}
			return doesDiffer;
		}

		public static GeoPoint fromDegrees(double _longDeg, double _latDeg) 
		{
			return new GeoPoint(_longDeg*Math.PI/180, _latDeg*Math.PI/180);
		}
		public static GeoPoint fromRadians(double _longRdn, double _latRdn)
		{
			return new GeoPoint(_longRdn, _latRdn);
		}
		public static GeoPoint fromCartesian(double _x, double _y, double _z) 
		{
			double latRdn = Math.Atan2(_z, Math.Sqrt(_x*_x + _y*_y));
			double longRdn = Math.Atan2(_y, _x);
			GeoPoint geoPoint = fromRadians(longRdn, latRdn);
			// Keeping the given components means X, Y and Z return them unscaled, so CartesianNorm
			// gives the input vector's length rather than the radius.
			geoPoint.x = _x;
			geoPoint.y = _y;
			geoPoint.z = _z;
			return geoPoint;
		}
		
		public double CartesianNorm 
		{
			get {
				return Math.Sqrt(X*X + Y*Y + Z*Z);
			}
		}
		public GeoPoint()
		{
		}
		public GeoPoint(double _long, double _lat) 
		{
			longitude = _long;
			latitude = _lat;
		}
		public Array getPointArrayForIDWM()
		{
			Array retour;
			retour = Array.CreateInstance(typeof(float),2);
			retour.SetValue((float) longitude, 0);
			retour.SetValue((float) latitude, 1);
			return retour;
		}
		public GeoPoint getPointInDegrees()
		{
			GeoPoint gp = new GeoPoint();
			// The copy's fields hold degrees, so the radian-based X, Y, Z and _DEG properties do
			// not apply to it. Apart from the angles, only fieldStrength is copied.
			gp.latitude= latitude/rad;
			gp.longitude = longitude/rad;
			gp.fieldStrength = fieldStrength;
			return gp;
		}
		public static GeoPoint CrossProduct(GeoPoint p1, GeoPoint p2) 
		{
			// These are the components of the cross product of the two unit position vectors,
			// written as sums and differences of angles. Example: (lon 0, lat 0) and (lon π/2, lat
			// 0) give (0, 0, 1). The vector's length is the sine of the angle between the points.
			double _x = -Math.Sin(p1.latitude - p2.latitude) * Math.Sin((p1.longitude + p2.longitude)/2.0) * Math.Cos((p1.longitude - p2.longitude)/2.0) +
				Math.Sin(p1.latitude + p2.latitude) * Math.Cos((p1.longitude + p2.longitude)/2.0) * Math.Sin((p1.longitude - p2.longitude)/2.0);
			double _y = Math.Sin(p1.latitude - p2.latitude) * Math.Cos((p1.longitude + p2.longitude)/2) * Math.Cos((p1.longitude - p2.longitude)/2) +
				Math.Sin(p1.latitude + p2.latitude) * Math.Sin((p1.longitude + p2.longitude)/2) * Math.Sin((p1.longitude - p2.longitude)/2);
			double _z = -Math.Cos(p1.latitude) * Math.Cos(p2.latitude) * Math.Sin(p1.longitude - p2.longitude);

			return GeoPoint.fromCartesian(_x, _y, _z);
		}
		
		
	}
}
