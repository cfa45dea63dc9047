/*
 * Holds one analog contour row as a key, a channel index and four binary shape columns, with
 * properties named after the reader fields. The affected and output subclasses add nothing; as
 * distinct types, each consumer registers its own field list under its own name. The affected
 * consumer registers no rx_shp1_obj or rx_shp2_obj field.
 */
namespace brivodex.br.ge06.sql
{
    public abstract class AnalogContourData
    {
        int _terrakey;
        byte[] _tx_pt_obj;
        byte[] _rx_shp1_obj;
        byte[] _rx_shp2_obj;
        byte[] _rx_shp3_obj;
        int _ch_idx;
        public int terrakey { get { return _terrakey; } set { _terrakey = value; } }
        public byte[] tx_pt_obj { get { return _tx_pt_obj; } set { _tx_pt_obj = value; } }
        public byte[] rx_shp1_obj { get { return _rx_shp1_obj; } set { _rx_shp1_obj = value; } }
        public byte[] rx_shp2_obj { get { return _rx_shp2_obj; } set { _rx_shp2_obj = value; } }
        public byte[] rx_shp3_obj { get { return _rx_shp3_obj; } set { _rx_shp3_obj = value; } }
        public int ch_idx { get { return _ch_idx; } set { _ch_idx = value; } }
    }

    public class AnalogAffectedContourData : AnalogContourData
    {
    }

    public class AnalogOutputContourData : AnalogContourData
    {
    }
}
