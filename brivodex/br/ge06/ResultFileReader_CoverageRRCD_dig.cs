/*
 * Reads coverage result files into DigitalServiceArea records, one per header line, each carrying
 * the contour points listed beneath it. GetServiceAreas opens every listed file in turn and hands
 * its reader to GetServiceAreasForAdmGeo. That method walks the lines, parses fixed-column headers
 * and then consumes exactly the number of point lines each header announces. Each header's
 * terrakey must exist in the supplied lookup, and the request found there decides whether a
 * subarea digit is read.
 */
using System;
using System.IO;
using System.Collections.Generic;
using brivodex.br.ge06.utils;
using System.Text;
using Iesi.Collections;

namespace brivodex.br.ge06
{

    public class ResultFileReader_CoverageRRCD_dig
    {
        public static List<DigitalServiceArea> GetServiceAreas(String[] sourceFiles, Dictionary<int, DigitalReq> digLookupByTerrakey, bool isUHF)
        {
            List<DigitalServiceArea> list = new List<DigitalServiceArea>();

            // A null file array yields an empty list rather than an error.
            if (sourceFiles != null)
            {
                foreach (String file in sourceFiles)
                {
                    FileStream fs;
                    StreamReader sr;
                    fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                    sr = new StreamReader(fs, System.Text.Encoding.Default);
                    list.AddRange(ResultFileReader_CoverageRRCD_dig.GetServiceAreasForAdmGeo(sr, digLookupByTerrakey, isUHF));
                    sr.Close();
                    fs.Close();
                }
            }

            return list;
        }

        /// <summary>
        /// Header lines are those longer than 20 characters whose first character and character at
        /// index 20 are both non-blank. The coordinate lines are consumed by the inner loop, so
        /// they are never tested as headers. A header needs at least 47 characters, since the point
        /// count is read from index 42.
        /// </summary>
        private static List<DigitalServiceArea> GetServiceAreasForAdmGeo(StreamReader sr, Dictionary<int, DigitalReq> digLookupByTerrakey, bool isUHF)
        {
            List<DigitalServiceArea> list = new List<DigitalServiceArea>();
            while (sr.Peek() > -1)
            {
                String line = sr.ReadLine();
                if (line.Length > 20 && !line.StartsWith(" "))
                {
                    String rest = line.Substring(20);
                    if (!rest.StartsWith(" "))
                    {
                        DigitalServiceArea area = new DigitalServiceArea();
                        String part = line.Substring(6, 9).Trim();
                        int terrakey = int.Parse(part);
                        area.terrakey = terrakey;
                        // An unknown terrakey aborts the whole read, and the message names the
                        // band as u or v.
                        if (!digLookupByTerrakey.ContainsKey(terrakey))
                        {
                            throw new Exception("ResultFileReader_CoverageRRCD_dig_" + (isUHF ? "u" : "v") + ": cannot find DigitalReq for terrakey: " + terrakey);
                        }
                        DigitalReq req = digLookupByTerrakey[terrakey];
                        part = line.Substring(16, 3).Trim();
                        area.chStr = part;
                        int subarea = 0;
                        area.subarea = -1;
                        // Only these two notice types carry a subarea: the single character at
                        // index 39, the last of the 20 read from index 20, with a blank meaning 0.
                        // Every other type keeps the -1 set just above.
                        if (req.notice_typ_code == ReqUtil.NOTICE_TYPE_DS2 || req.notice_typ_code == ReqUtil.NOTICE_TYPE_DT2)
                        {
                            String subareaStr = line.Substring(20, 20);
                            String tmp = subareaStr.Substring(19);
                            if (!tmp.Equals(" "))
                            {
                                subarea = int.Parse(tmp);
                            }
                            area.subarea = subarea;
                        }

                        part = line.Substring(42, 5).Trim();
                        int number = int.Parse(part);
                        // Example: a count of 3 allocates a 3 by 2 array and consumes the next 3
                        // lines; if the file ends earlier, the unread rows stay 0.
                        area.shp_coords = new double[number, 2];
                        int i = 0;
                        while (sr.Peek() > -1 && i < number)
                        {
                            line = sr.ReadLine();
                            part = line.Substring(9, 9).Trim();
                            // Longitude is read from index 9 and latitude from index 18, each 9
                            // characters wide, with invariant culture so a dot is the decimal
                            // separator whatever the machine's locale.
                            double shp_coords_lon = double.Parse(part, System.Globalization.CultureInfo.InvariantCulture);
                            area.shp_coords[i, 0] = shp_coords_lon;
                            part = line.Substring(18, 9).Trim();
                            double shp_coords_lat = double.Parse(part, System.Globalization.CultureInfo.InvariantCulture);
                            area.shp_coords[i, 1] = shp_coords_lat;
                            i++;
                        }
                        list.Add(area);
                    }
                }
            }
            return list;
        }
    }

    public class DigitalServiceArea
    {
        public int terrakey;

        public String chStr;

        /// <summary>
        /// Row i is the i-th point; column 0 holds longitude and column 1 latitude.
        /// </summary>
        public double[,] shp_coords;
        public int subarea = -1; /* set to -1 to indicate N/A */
    }

} //end of brivodex.br.ge06
