/*
 * Untyped coordinate lists for one contour sub-area, plus the path of its image file.
 */
using System.Collections;
using System.IO;

namespace brivodex.br.ge06.utils {
    public class SubAreaInfo {
        public ArrayList latitudes = new ArrayList();
        public ArrayList longitudes = new ArrayList();
        public int contourkey;
        public int pts;

        string dir;
        public string JPEG {
            get {
                // For example, key 42 gives "<dir>/42.jpg", using the platform's separator.
                return Path.Combine(dir, contourkey + ".jpg");
            }
        }


        public SubAreaInfo(string _dir, int _contourkey) {
            dir = _dir;
            contourkey = _contourkey;
        }
    }
}
