using System.Collections.Generic;

namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// Encapsulates one {@code DigitalOutputData} (Analog, Digital V-HF and UHF) and
    /// one {@code DigitalContourData} (Analog, Digital V-HF and UHF) record
    /// </summary>
    public class DigitalOutputAndContourDatas
    {
        public List<DigitalOutputData> DigitalOutputDatas;
        public List<DigitalContourData> DigitalContourDatas;

        /// <summary>
        /// Stores both lists by reference; no copy is made.
        /// </summary>
        public DigitalOutputAndContourDatas(List<DigitalOutputData> _DigitalOutputDatas, List<DigitalContourData> _DigitalContourDatas)
        {
            this.DigitalOutputDatas = _DigitalOutputDatas;
            this.DigitalContourDatas = _DigitalContourDatas;
        }
    }

    /// <summary>
    /// Encapsulates one {@code DigitalAnalysisData} (Analog, Digital V-HF and UHF) and
    /// one {@code DigitalContourData} (Analog, Digital V-HF and UHF) record
    /// </summary>
    public class DigitalAnalysisAndContourDatas
    {
        public List<DigitalAnalysisData> DigitalAnalysisDatas;
        public List<DigitalContourData> DigitalContourDatas;

        /// <summary>
        /// Stores both lists by reference; no copy is made.
        /// </summary>
        public DigitalAnalysisAndContourDatas(List<DigitalAnalysisData> _DigitalAnalysisDatas, List<DigitalContourData> _DigitalContourDatas)
        {
            this.DigitalAnalysisDatas = _DigitalAnalysisDatas;
            this.DigitalContourDatas = _DigitalContourDatas;
        }
    }
}
