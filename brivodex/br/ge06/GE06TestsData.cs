using System;
using System.Collections.Generic;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06
{
    public class SpecialSectionPortalData
    {
        public int SpecialSectionNo;
        public string plan;
        public int NoNotices;
        public string pub_part;
        public bool isAffected;
    }

    /// <summary>
    /// This class is used for passing data related to tests schedules.
    /// </summary>
    public class GE06TestsAllData
    {
        public List<Ge06TestsSchedule_X_RefData> ge06TestsSchedule_X_RefData;
        public Ge06TestsScheduleData ge06TestsScheduleData;
    }

    /// <summary>
    /// This class is used for passing data related to ROC monthly stats.
    /// </summary>
    public class ROCMonthlyStatsDataWithDate
    {
        /// <summary>
        /// ROC_X_MonthlyStatsData
        /// </summary>
        public ROC_X_MonthlyStatsData rOC_X_MonthlyStatsData;

        /// <summary>
        /// Called ROCMonthlyStatsDataList in the web service definition.
        /// </summary>
        public List<ROCMonthlyStatsData> rOCMonthlyStatsDataList;
    }

    /// <summary>
    /// This class is used for passing data related to GE75 stats.
    /// </summary>
    public class GE75Stats
    {
        public int totalPlan;

        public int totalMIFR;
    }

    /// <summary>
    /// This class is used for storing frequency and corresponding coordinates.
    /// Helps generating a set of unique frequency and coordinate pairs.
    /// </summary>
    public class FreqAndCoord
    {
        /// <summary>
        /// Frequency in Hz
        /// </summary>
        public double Freq;

        /// <summary>
        /// True indicates the notice is either NTF or ART15_16
        /// </summary>
        public bool IsNotice;

        /// <summary>
        /// Longitude (X) in Decimal
        /// </summary>
        public string Lon;

        /// <summary>
        /// Latitude (Y) in Decimal
        /// </summary>
        public string Lat;

        /// <summary>
        /// IFIC adm (e.g. Z5EXA)
        /// </summary>
        public string Adm;

        /// <summary>
        /// True indicates that the frequency was due to art5 request
        /// </summary>
        public bool IsArt5;

        protected int _hashCode;
        protected bool _hasHashCode = false;

        public FreqAndCoord(double _Freq, bool _IsNotice, string _Lon, string _Lat, string _Adm, bool _IsArt5)
        {
            this.Freq = _Freq;
            this.IsNotice = _IsNotice;
            this.Lon = _Lon;
            this.Lat = _Lat;
            this.Adm = _Adm;
            this.IsArt5 = _IsArt5;
        }

        /// <summary>
        /// The hash is computed once and cached, so the six fields must not change after it is
        /// first read, or the object is lost inside a hash set.
        /// </summary>
        public override int GetHashCode()
        {
            // _hasHashCode is never set to true here, so the hash is rebuilt on every call; the
            // result is the same each time.
            if (!_hasHashCode)
            {
                _hashCode = HashCodeUtil.SEED;
                _hashCode = HashCodeUtil.hash(_hashCode, this.Freq.GetHashCode());
                _hashCode = HashCodeUtil.hash(_hashCode, this.IsNotice.GetHashCode());
                _hashCode = HashCodeUtil.hash(_hashCode, this.IsArt5.GetHashCode());
                // Adm, Lon and Lat must not be null, or GetHashCode throws a
                // NullReferenceException; Equals itself accepts nulls.
                _hashCode = HashCodeUtil.hash(_hashCode, this.Adm.GetHashCode());
                _hashCode = HashCodeUtil.hash(_hashCode, this.Lon.GetHashCode());
                _hashCode = HashCodeUtil.hash(_hashCode, this.Lat.GetHashCode());
            }
            return _hashCode;
        }

        /// <summary>
        /// Equality covers all six fields, matching GetHashCode, so that a set of FreqAndCoord
        /// keeps unique frequency and coordinate pairs.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is FreqAndCoord)
            {
                FreqAndCoord o = (FreqAndCoord)obj;

                // Lat and Lon are compared as strings, so the same position written in two
                // different ways counts as two distinct entries.
                return
                    o.Adm == this.Adm &&
                    o.Freq == this.Freq &&
                    o.IsArt5 == this.IsArt5 &&
                    o.IsNotice == this.IsNotice &&
                    o.Lat == this.Lat &&
                    o.Lon == this.Lon;
            }

            return false;
        }
    }

    /// <summary>
    /// Identity rests only on Str; two instances with different Int values but the same Str are
    /// equal and collapse into one entry in a set.
    /// </summary>
    public class StringInt
    {
        public string Str;
        public int Int;

        public StringInt(string _str, int _int)
        {
            this.Str = _str;
            this.Int = _int;
        }

        public override bool Equals(Object o)
        {
            // Str must not be null, or Equals and GetHashCode throw.
            return (o is StringInt && ((StringInt)o).Str.Equals(this.Str));
        }

        public override int GetHashCode()
        {
            return Str.GetHashCode();
        }
    }
}
