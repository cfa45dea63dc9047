using System.Collections.Generic;

namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// Encapsulates generic notice data
    /// </summary>
    public class NoticeData
    {
        protected string _Adm;
        protected string _NoticeType;
        protected string _Fragment;
        protected string _Intent;
        protected string _AdmRefId;
        protected string _PlanAdmRefId;
        protected string _TrgAdmRefId;
        protected double _TrgFreqAssgn;
        protected string _TrgLong;
        protected string _TrgLat;

        /// <summary>
        /// like Q5EXA
        /// </summary>
        public string Adm
        {
            get { return this._Adm; }
            set { this._Adm = value; }
        }

        public string NoticeType
        {
            get { return this._NoticeType; }
            set { this._NoticeType = value; }
        }

        public string Fragment
        {
            get { return this._Fragment; }
            set { this._Fragment = value; }
        }

        public string Intent
        {
            get { return this._Intent; }
            set { this._Intent = value; }
        }

        /// <summary>
        /// See the PRILATRO/TSB definitions
        /// </summary>
        public string AdmRefId
        {
            get { return this._AdmRefId; }
            set { this._AdmRefId = value; }
        }

        /// <summary>
        /// See the PRILATRO/TSB definitions
        /// </summary>
        public string PlanAdmRefId
        {
            get { return this._PlanAdmRefId; }
            set { this._PlanAdmRefId = value; }
        }

        /// <summary>
        /// See the PRILATRO/TSB definitions
        /// </summary>
        public string TrgAdmRefId
        {
            get { return this._TrgAdmRefId; }
            set { this._TrgAdmRefId = value; }
        }

        /// <summary>
        /// Raw frequency data in Hz
        /// </summary>
        public double TrgFreqAssgn
        {
            get { return this._TrgFreqAssgn; }
            set { this._TrgFreqAssgn = value; }
        }

        /// <summary>
        /// String format: xxxE or xxxW
        /// </summary>
        public string TrgLong
        {
            get { return this._TrgLong; }
            set { this._TrgLong = value; }
        }

        /// <summary>
        /// String format: xxxN or xxxS
        /// </summary>
        public string TrgLat
        {
            get { return this._TrgLat; }
            set { this._TrgLat = value; }
        }

        public NoticeData()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="d"></param>
        public NoticeData(NoticeData d)
        {
            // Copies through the getters; string fields share references with the source.
            _Adm = d.Adm;
            _NoticeType = d.NoticeType;
            _Fragment = d.Fragment;
            _Intent = d.Intent;
            _AdmRefId = d.AdmRefId;
            _PlanAdmRefId = d.PlanAdmRefId;
            _TrgAdmRefId = d.TrgAdmRefId;
            _TrgFreqAssgn = d.TrgFreqAssgn;
            _TrgLong = d.TrgLong;
            _TrgLat = d.TrgLat;
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendLine("NoticeType: " + NoticeType);
            sb.AppendLine("Fragment: " + Fragment);
            sb.AppendLine("Intent: " + Intent);
            sb.AppendLine("AdmRefId: " + AdmRefId);
            sb.AppendLine("PlanAdmRefId: " + PlanAdmRefId);
            sb.AppendLine("TrgAdmRefId: " + TrgAdmRefId);
            sb.AppendLine("TrgFreqAssgn: " + TrgFreqAssgn);
            sb.AppendLine("TrgLong: " + TrgLong);
            sb.AppendLine("TrgLat: " + TrgLat);

            return sb.ToString();
        }
    }

    /// <summary>
    /// Encapsulates generic notice data along with foreign key-related child tables.
    /// FmtvPubHistData tables are included as well and found in prilaTro V3.1 databases;
    /// however, this is not a normal table and may not be found in A/M databases.
    /// Only used for V-HF services.
    /// </summary>
    public class NoticeFmtvData : NoticeData
    {
        public NoticeFmtvTerraData FmtvTerraData;
        public List<NoticeFmtvAntDiagData> FmtvAntDiagDatas;
        public List<NoticeFmtvAntHgtData> FmtvAntHgtDatas;
        public List<NoticeFmtvStatusData> FmtvStatusDatas;
        public NoticeFmtvTargetData FmtvTargetData;
        public List<NoticeFmtvCoordData> FmtvCoordDatas;
        public NoticeFmtvOpPrdData FmtvOpPrdData;
        public List<NoticeFmtvRmksData> FmtvRmksDatas;
        public List<NoticeFmtvPubHistData> FmtvPubHistDatas;
        public NoticeRrcRmksData RrcRmksData;

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="d"></param>
        public NoticeFmtvData(NoticeData d) : base(d)
        {
        }
    }

    /// <summary>
    /// Encapsulates generic notice data along with foreign key-related child tables.
    /// FmtvPubHistData tables are included as well and found in prilaTro V3.1 databases;
    /// however, this is not a normal table and may not be found in A/M databases.
    /// Only used for V-HF services.
    /// </summary>
    public class NoticeFmtvAllotData : NoticeData
    {
        public NoticeFmtvTerraData FmtvTerraData;
        public List<NoticeFmtvStatusData> FmtvStatusDatas;
        public NoticeFmtvTargetData FmtvTargetData;
        public List<NoticeFmtvCoordData> FmtvCoordDatas;
        public List<NoticeFmtvRmksData> FmtvRmksDatas;
        public List<NoticeFmtvPubHistData> FmtvPubHistDatas;
        public NoticeRrcRmksData RrcRmksData;
        public NoticeRrcAllotmentData RrcAllotmentData;
        public List<NoticeRrcSubAreaData> RrcSubAreaDatas;

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="d"></param>
        public NoticeFmtvAllotData(NoticeData d)
            : base(d)
        {
        }
    }
}
