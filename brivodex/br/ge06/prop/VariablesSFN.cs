/*
 * Declares a read-write contract of three integers and nine arrays, with no rule in the contract
 * linking a count to an array length.
 */
namespace brivodex.br.ge06.prop
{

    public interface VariablesSFN
    {

        int idig_ana
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing here ties num_tx or num_hrps to an array's length, so keeping them in step falls
        /// to whoever sets them.
        /// </summary>
        int num_tx
        {
            get;
            set;
        }

        float[] tx_points_rad
        {
            get;
            set;
        }

        float[] erps
        {
            get;
            set;
        }

        float[] effhgts
        {
            get;
            set;
        }

        float[] hrps
        {
            get;
            set;
        }

        int num_hrps
        {
            get;
            set;
        }

        int[] tx2hrp
        {
            get;
            set;
        }

        int[] ipol_tr_uv
        {
            get;
            set;
        }

        float[] ant_hgts
        {
            get;
            set;
        }

        float[] sites
        {
            get;
            set;
        }

        float[] freqs
        {
            get;
            set;
        }

    }
}
