/*
 * Reads the text output file of an external run line by line and copies its numbers into one
 * ExeResultsForCoord: an error code, fsval values, 360 distances and 360 contour points. Each
 * recognised line has the form "label = value". Its label carries a 0-based index, or a 1-based
 * measure,azimuth pair, which must match a running counter, so values must appear in order. The
 * method number given to the constructor fixes the fsval array size, the distance label prefix and
 * which counts are checked at the end. Both constructors call Init, and ParseForCoordExam is the
 * only public parsing entry.
 */
using System;
using System.IO;


namespace brivodex.br.ge06.prop
{
    public class PropExeParser
    {
        /// <summary>
        /// The result object is filled in place. A second ParseForCoordExam call on the same
        /// instance overwrites its arrays, and keeps the earlier ierror if the new file has no
        /// ierror line.
        /// </summary>
        public ExeResultsForCoord exeResultsForCoord = new ExeResultsForCoord();
        /// <summary>
        /// Expected number of fsval entries per azimuth block; the one-argument constructor sets
        /// 360.
        /// </summary>
        private int countFsValues;
        private int method;
        /// <summary>
        /// Prefix removed from distance labels for method 2; the next field serves methods 4, 5 and
        /// 8.
        /// </summary>
        private string matchingMethod2 = "Distance (km) to Tx at";
        private string matchingMethod4_5_8 = "Distance (km) to reference point at";
        
        /// <summary>
        /// Holds the chosen prefix; for any other method it stays empty.
        /// </summary>
        private string matching = "";

        public PropExeParser(int method)
        {
            Init(method,360);
        }
        
        public PropExeParser(int method, int countFsValues)
        {
            Init(method,countFsValues);
        }

        /// <summary>
        /// Allocates the result arrays and picks the distance prefix. contourpts_deg holds
        /// longitudes at 0..359 and latitudes at 360..719. For method 7, fsvals gets three blocks
        /// of countFsValues, one per azimuth.
        /// </summary>
        protected void Init(int _method, int _countFsValues)
        {
            method = _method;
            countFsValues = _countFsValues;
            exeResultsForCoord.contourpts_deg = new float[720];
            exeResultsForCoord.distances = new float[360];
            if (method == 7)
                exeResultsForCoord.fsvals = new float[countFsValues*3];
            else
                exeResultsForCoord.fsvals = new float[countFsValues];
            // ierror starts at Int32.MaxValue, so a file without an ierror line leaves that marker
            // in the result.
            exeResultsForCoord.ierror = Int32.MaxValue;
            if (method == 2)
                matching = matchingMethod2;
            else if (method == 4 || method == 5 || method == 8)
                matching = matchingMethod4_5_8;
        }

        /// <summary>
        /// Takes a line already split at the first '=', such as "fsval(12) = 3.5". The value is
        /// parsed with invariant culture and the text between '(' and ')' is the index. The value
        /// is stored only if that index equals the expected counter; otherwise the parse fails.
        /// </summary>
        private void ParseFsLine(string[] parts, int index)
        {
            //store value
            float val = (float)Convert.ToDouble(parts[1], System.Globalization.CultureInfo.InvariantCulture);
            //store index
            string strIndex = parts[0].Split(new Char[] { '(' }, 2)[1].Trim().TrimEnd(new Char[] { ')' });
            
            if (index == Convert.ToInt32(strIndex))
                exeResultsForCoord.fsvals[index] = val;
            else
                throw new ApplicationException("Problem in parsing");
        }

        /// <summary>
        /// For method 7 labels such as "fsval(2,3)", the first number is the 1-based measure and
        /// the second the 1-based azimuth. Lines must come azimuth-fastest, so the expected running
        /// number is (measure-1)*3+(azimuth-1). Storage instead groups by azimuth, at
        /// (measure-1)+(azimuth-1)*countFsValues. Example with countFsValues 10: "fsval(2,3)" must
        /// be running number 5 and lands in fsvals[21].
        /// </summary>
        private void ParseFsLineForAssignmentConformity(string[] parts, int runningNumber)
        {
            //store value
            float val = (float)Convert.ToDouble(parts[1], System.Globalization.CultureInfo.InvariantCulture);
            //store index
            string strIndex = parts[0].Split(new Char[] { '(' }, 2)[1].Trim().TrimEnd(new Char[] { ')' });
            parts = strIndex.Split(new Char[] { ',' });
            int measure = Convert.ToInt32(parts[0]);
            int azimuth = Convert.ToInt32(parts[1]);
            
            if (runningNumber == (measure-1)*3 + (azimuth-1))
                exeResultsForCoord.fsvals[(measure-1) + (azimuth-1)*countFsValues] = val;
            else
                throw new ApplicationException("Problem in parsing");
        }

        /// <summary>
        /// Strips the distance prefix from the label, and what remains must be the expected 0-based
        /// index. For example, "Distance (km) to Tx at 7" with index 7 fills distances[7].
        /// </summary>
        private void ParseDistanceLine(string[] parts, int index)
        {
            //store value
            float val = (float)Convert.ToDouble(parts[1], System.Globalization.CultureInfo.InvariantCulture);
            //store index
            string strIndex = parts[0].Replace(matching,"").Trim();
            
            if (index == Convert.ToInt32(strIndex))
                exeResultsForCoord.distances[index] = val;
            else
                throw new ApplicationException("Problem in parsing");
        }

        /// <summary>
        /// Longitudes go to the first half of contourpts_deg, at the contour point index.
        /// </summary>
        private void ParseLonLine(string[] parts, int index)
        {
            //store value
            float val = (float)Convert.ToDouble(parts[1], System.Globalization.CultureInfo.InvariantCulture);
            //store index
            string strIndex = parts[0].Replace("Longitude (decimal degrees) of contour point", "").Trim();
            
            if (index == Convert.ToInt32(strIndex))
                exeResultsForCoord.contourpts_deg[index] = val;
            else
                throw new ApplicationException("Problem in parsing");
        }

        private void ParseLatLine(string[] parts, int index)
        {
            //store value
            float val = (float)Convert.ToDouble(parts[1], System.Globalization.CultureInfo.InvariantCulture);
            //store index
            string strIndex = parts[0].Replace("Latitude (decimal degrees) of contour point", "").Trim();
            
            if (index == Convert.ToInt32(strIndex))
            {
                // Latitudes are offset by 360, so point i has its longitude at i and its latitude
                // at i+360.
                exeResultsForCoord.contourpts_deg[index + 360] = val;
            }
            else
                throw new ApplicationException("Problem in parsing");
        }
        
        /// <summary>
        /// Dispatches each line by keyword, then checks the counts and the completion line. Any
        /// mismatch raises ApplicationException.
        /// </summary>
        public ExeResultsForCoord ParseForCoordExam(string outputFileName)
        {
            StreamReader sr = new StreamReader(outputFileName);
            string s;
            // These flags mark the first line of each section so that its counter is reset once;
            // later lines of the same kind keep counting.
            bool fsvals = true;
            bool distances = true;
            bool lons = true;
            bool lats = true;
            // index is shared. It counts fsval lines and is reset at the first Distance line to
            // count distances, so its value at a section start tells how many lines the previous
            // section had.
            int index = 0;
            int indexLon = 0;
            int indexLat = 0;
            bool calcOk = false;
            int runningNumberForAssigConform = 0; // measure1-azimuth1 measure1-azimuth2 measure1-azimuth3 measure2-azimuth1 ... measure2-azimuth3
            try
            {
            while ((s = sr.ReadLine()) != null)   //parse line by line
            {
                // Any line containing "version" is skipped whole, even if it also holds a keyword.
                if (!s.Contains("version"))
                {
                    // The keyword tests run in this order, so a line matching several keywords is
                    // handled only by the first one.
                    String[] splitted;
                    //STEP-1 look for error
                    if (s.Contains("ierror"))
                    {
                        // The error code is the text after the first '='.
                        splitted = s.Split(new Char[]{'='},2);
                        exeResultsForCoord.ierror = Convert.ToInt32(splitted[1].Trim());
                    }
                    //STEP-2 look for fsval
                    else if (s.Contains("fsval"))
                    {
                        splitted = s.Split(new Char[] { '=' }, 2);
                        if (method == 7)
                        {
                            if (fsvals)
                            {
                                runningNumberForAssigConform = 0;
                                index = 0;
                                fsvals = false;
                            }
                            ParseFsLineForAssignmentConformity(splitted, runningNumberForAssigConform);
                            runningNumberForAssigConform++;
                        }
                        else
                        {
                            if (fsvals)
                            {
                                index = 0;
                                fsvals = false;
                            }
                            ParseFsLine(splitted, index);
                            index++;
                        }
                    }
                    //STEP-3 look for distance
                    else if (s.Contains("Distance"))
                    {
                        splitted = s.Split(new Char[] { '=' }, 2);
                        if (distances)
                        {
                            // The first Distance line requires index to be exactly 360, i.e. 360
                            // fsval lines counted through ParseFsLine.
                            if (index != 360)
                                throw new ApplicationException("Problem in parsing");
                            index = 0;
                            distances = false;
                        }
                        ParseDistanceLine(splitted, index);
                        index++;
                    }
                    //STEP-4 look for longitude
                    else if (s.Contains("Longitude"))
                    {
                        splitted = s.Split(new Char[] { '=' }, 2);
                        if (lons)
                        {
                            // Likewise, the first Longitude line requires index to be 360,
                            // normally the 360 distance lines just counted.
                            if (index != 360)
                                throw new ApplicationException("Problem in parsing");
                            indexLon = 0;
                            lons = false;
                        }
                        ParseLonLine(splitted, indexLon);
                        indexLon++;
                    }
                    //STEP-5 get lat value
                    else if (s.Contains("Latitude"))
                    {
                        splitted = s.Split(new Char[] { '=' }, 2);
                        // Latitudes have no entry check; their count is checked after reading.
                        if (lats)
                        {
                            indexLat = 0;
                            lats = false;
                        }
                        ParseLatLine(splitted, indexLat);
                        indexLat++;
                    }
                    //STEP-6 get successfully completed value
                    else if (s.Contains("Calculation successfully completed"))
                    {
                        calcOk = true;
                    }

                }
            }//while
            }
            finally
            {
                // Runs also when a parse step throws, so the file is closed before the exception
                // leaves.
                sr.Close();
            }

        //Common checkings for all methods
            
            if (method == 4 || method == 5 || method == 2 || method == 8)
            {
                // For methods 2, 4, 5 and 8, exactly 360 longitudes and 360 latitudes are
                // required.
                if (indexLon != 360)
                    throw new ApplicationException("Problem in parsing");
                if (indexLat != 360)
                    throw new ApplicationException("Problem in parsing");
            }
            else if (method == 6)
            {
                // For method 6, index must equal countFsValues; it counts fsval lines unless
                // Distance lines reset it.
                if (index != countFsValues)
                    throw new ApplicationException("Problem in parsing");
            }
            else if (method == 7)
            {
                // Method 7 must have read three lines per measure, e.g. 30 for countFsValues 10.
                // Other method numbers get no count check.
                if (3*countFsValues != runningNumberForAssigConform)
                    throw new ApplicationException("Problem in parsing");
            }
            
        //checking completion
            if (!calcOk)
                throw new ApplicationException("Calculation not completed successfully");

            // Returns the object held in exeResultsForCoord itself.
            return exeResultsForCoord;
        }//function
    }//class
}//namespace
