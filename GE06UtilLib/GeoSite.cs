/*
 * Represents a location that is a point, a list of points, a circle or a named zone, as chosen by
 * m_geoType, and compares two such locations. isIdentical reads only the field that matches the
 * type and hands point and circle comparisons to GeoPoint.IsIdentical and Circle.isIdentical.
 */
using System;
using System.Collections.Generic;
using brivodex.br.ge06.utils;

namespace GE06UtilLib
{
    public class GeoSite
    {
        /// <summary>
        /// Chooses which of m_multiPoint, m_zone, m_geoPoint or m_circle isIdentical reads. A new
        /// GeoSite holds 0 here, which names no GeoType.
        /// </summary>
        public GeoType m_geoType;
		/// <summary>
		/// geoKey takes no part in isIdentical.
		/// </summary>
		public int geoKey;
        public List<GeoPoint> m_multiPoint;         //------------ the lat/lon of each point
        public string m_zone;
        public GeoPoint m_geoPoint;
        public Circle m_circle;

        public GeoSite()
        {
        }

        /// <summary>
        /// The switch is on the argument's type. Each case checks that this instance has the same
        /// type before reading this instance's matching field.
        /// </summary>
        public bool isIdentical(GeoSite geoSite)
        {
            // Starts true, so an argument whose type matches no case, such as the default 0,
            // counts as identical to any site.
            bool result = true;
            switch (geoSite.m_geoType)
            { 
                case GeoType.POINT:
                    #region condition 1
                    GeoPoint geoPointX = geoSite.m_geoPoint;
                    if (this.m_geoType != GeoType.POINT)
                    {
                        result = false;
                    }
                    else if (!geoPointX.IsIdentical(this.m_geoPoint))
                    {
                        result = false;
                    }
                    #endregion
                    break;
                case GeoType.MULTIPOINT:
                    #region condition 2
                    List<GeoPoint> multiPointX = geoSite.m_multiPoint;
                    // Points compare pairwise in order, so the same points in a different order
                    // are not identical. The Count test comes first, so the loop never indexes
                    // past the shorter list.
                    if (this.m_geoType != GeoType.MULTIPOINT || multiPointX.Count != this.m_multiPoint.Count)
                    {
                        result = false;
                    }
                    else
                    {
                        for (int i = 0; i < multiPointX.Count; i++)
                        {
                            GeoPoint multiPointXTmp = multiPointX[i];
                            GeoPoint thisMultiPointTmp = this.m_multiPoint[i];

                            if (!multiPointXTmp.IsIdentical(thisMultiPointTmp))
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                    #endregion
                    break;
                case GeoType.CIRCLE:
                    #region condition 3
                    Circle circleX = geoSite.m_circle;
                    if (this.m_geoType != GeoType.CIRCLE || !circleX.isIdentical(this.m_circle))
                    {
                        result = false;
                    }
                    #endregion
                    break;
                case GeoType.ZONE:
                    #region condition 4
                    string zoneX = geoSite.m_zone.Trim();
                    // When this site is not a zone, its side becomes null, and a trimmed string
                    // never equals null, so the result is false. Both sides are trimmed, so "Z1 "
                    // matches "Z1". A null m_zone on either zone site throws.
                    string zone = this.m_geoType == GeoType.ZONE ? this.m_zone.Trim() : null;
                    if (zoneX != zone)
                    {
                        result = false;
                    }
                    #endregion
                    break;
            }
            return result;
        }

    }
}
