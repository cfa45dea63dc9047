/*
 * Implements the interface with one private backing field per property, and each accessor reads or
 * writes that field with no checks. Arrays are stored and returned by reference, so a caller that
 * changes an array after setting it, or one it got back, changes what this object holds.
 */
namespace brivodex.br.ge06.prop
{
    public class VariablesSFNImpl : VariablesSFN
    {
        private int _idig_ana;
        private int _num_tx;
        /// <summary>
        /// Every array starts null, so a getter called before its setter returns null.
        /// </summary>
        private float[] _tx_points_rad = null;
        private float[] _erps = null;
        private float[] _effhgts = null;
        private float[] _hrps = null;
        private int _num_hrps;
        private int[] _tx2hrp = null;
        private int[] _ipol_tr_uv = null;
        private float[] _ant_hgts = null;
        private float[] _sites = null;
        private float[] _freqs = null;

        public int idig_ana {
            get { return _idig_ana; }
            set { _idig_ana = value; }
        }

        public int num_tx {
            get { return _num_tx; }
            set { _num_tx = value; }
        }

        public float[] tx_points_rad {
            get { return _tx_points_rad; }
            set { _tx_points_rad = value; }
        }

        public float[] erps {
            get { return _erps; }
            set { _erps = value; }
        }

        public float[] effhgts {
            get { return _effhgts; }
            set { _effhgts = value; }
        }

        public float[] hrps {
            get { return _hrps; }
            set { _hrps = value; }
        }

        /// <summary>
        /// The setter accepts any value, including one that disagrees with the length of hrps.
        /// </summary>
        public int num_hrps {
            get { return _num_hrps; }
            set { _num_hrps = value; }
        }

        public int[] tx2hrp {
            get { return _tx2hrp; }
            set { _tx2hrp = value; }
        }

        public int[] ipol_tr_uv {
            get { return _ipol_tr_uv; }
            set { _ipol_tr_uv = value; }
        }

        public float[] ant_hgts {
            get { return _ant_hgts; }
            set { _ant_hgts = value; }
        }

        public float[] sites {
            get { return _sites; }
            set { _sites = value; }
        }

        /// <summary>
        /// Assigning null here is allowed and clears the stored array.
        /// </summary>
        public float[] freqs {
            get { return _freqs; }
            set { _freqs = value; }
        }
    }
}
