/*
 * Drives an external propagation executable through files. For each calculation method (2, 4, 5,
 * 6, 7 and 8), a PrepareInputFileN writes a text file of "key = value" lines under a base name
 * from GE06UtilLib.RandomName, and RunProcess starts the executable on it and blocks until it
 * exits. A PropExeParser built for the same method then reads the resulting .out file into an
 * ExeResultsForCoord. The CalculateForMethodN methods run these three steps in that order, and
 * parsing only starts after RunProcess has turned any nonzero exit code or a missing output file
 * into an ApplicationException. Array arguments are flat and column-major, with one-based indices
 * in the written keys, and the logging field is the only static state.
 */
using System;

using System.Runtime.InteropServices;

using brivodex.br.ge06.prop;

namespace brivodex.br.ge06.prop
{
    public static class PropExecutable
    {

        /// <summary>
        /// Written as the "trace = " line at the top of every input file; nothing in this class
        /// assigns it, so every file carries trace = 0.
        /// </summary>
        static int logging=0;

        /// <summary>
        /// The executable: the appSettings key "prop_mdl_exec_idwm" of the program's own .config
        /// file (a relative path is taken from the program's folder); without it, the bare name.
        /// </summary>
        public static string ExePath
        {
            get
            {
                // OpenExeConfiguration opens the .config that sits next to the assembly file
                // containing this class, so the key is looked up there and not in the host
                // process's configuration.
                string asm = typeof(PropExecutable).Assembly.Location;
                System.Configuration.KeyValueConfigurationElement setting =
                    System.Configuration.ConfigurationManager.OpenExeConfiguration(asm).AppSettings.Settings["prop_mdl_exec_idwm"];
                // Without the key, or with an empty value, the unqualified name is returned and
                // Process.Start is left to locate it.
                if (setting == null || setting.Value.Length == 0) return "prop_mdl_exec_idwm.exe";
                // Path.Combine returns the second argument unchanged when it is rooted, so an
                // absolute path in the config is used as is; a relative value such as
                // "sub\run.exe" becomes the assembly folder plus "sub\run.exe".
                return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(asm), setting.Value);
            }
        }

        /// <summary>
        /// fileName is a base name without extension. The executable reads fileName + ".in" and is
        /// expected to write fileName + ".out", both resolved against the current working
        /// directory. The executable is the one ExePath names.
        /// </summary>
        public static void RunProcess(string fileName)
        {

            // A fixed one-second pause precedes every run and adds to the duration of each
            // CalculateForMethodN call.
            System.Threading.Thread.Sleep(1000);
            System.Diagnostics.Process exeProcess = new System.Diagnostics.Process();
            // Only the input file name is passed as the argument string; the output name is not
            // passed at all, so the executable has to form it itself.
            exeProcess = System.Diagnostics.Process.Start(ExePath, fileName + ".in");


            // Polls every two seconds, so a call can return up to about two seconds after the
            // executable ends; there is no time limit, and the loop ends only when the process
            // exits.
            while (!exeProcess.HasExited)
            {
                System.Threading.Thread.Sleep(2000);
            }


            // ExitCode is read only after HasExited became true, which is when the exit code is
            // available.
            int exitCode = exeProcess.ExitCode;

            // Codes 10, 29, 30 and 1 get specific messages; any other nonzero code falls through
            // to the generic exception, e.g. exit code 2 gives "Unkown error code: 2". The output
            // file is not read on any failure path.
            if (exitCode != 0)
            {


                if (exitCode == 10)
                {
                    // Per this message, the executable refuses to replace an existing .out file,
                    // so reusing a base name whose output is still present fails here.
                    throw new ApplicationException("Output file exists already");

                }
                if (exitCode == 29)
                {
                    throw new ApplicationException("Input file does not exist");
                }
                if (exitCode == 30)
                {
                    throw new ApplicationException("Could not open input file (in read only mode) or the output file (in write mode)");
                }
                if (exitCode == 1)
                {
                    throw new ApplicationException("Executable was started without any argument or a specific error was generated either by the \texecutable or the calculation itself that could be identified in the output file.");
                }



                throw new ApplicationException("Unkown error code: " + exitCode);

            }

            // A zero exit code is not enough on its own: the .out file must also exist, or the run
            // is reported as failed and no parser is created.
            if (!System.IO.File.Exists(fileName + ".out")) throw new ApplicationException("output file does not exist");
        
        }

        /// <summary>
        /// Writes the method 5 input: reference point, trigger level, a 360-row con1000 table, then
        /// blocks sized by num_tx_ and num_hrps_. Required lengths: con1000_deg 720 (column 2 from
        /// index 360), tx_points_deg and erps_ 2*num_tx_, effhgts_ 36*num_tx_, hrps_ 72*num_hrps_,
        /// and tx2hrp_, ipol_tr_uv_, ant_hgts_ and sites_ num_tx_ each. A shorter array throws
        /// IndexOutOfRangeException partway through writing.
        /// </summary>
        public static void PrepareInputFile5(string inputFileName, double rplng_deg, double rplat_deg, double fs_trig_, float[] con1000_deg, float[] tx_points_deg, int num_tx_, float[] erps_, float[] effhgts_, int nprt_, float[] hrps_, int num_hrps_, int[] tx2hrp_, int[] ipol_tr_uv_, float[] ant_hgts_, float[] sites_, int iaereo_, int iscoord_, float xpol_, float freq_, float rxanthgt_, int rxtype_)
        {

            // The false argument truncates any existing file. Numbers are turned into text with
            // the invariant culture, so the decimal separator in the file is always a point.
            System.IO.TextWriter exeIn = new System.IO.StreamWriter(inputFileName, false);
            // The culture is saved before the switch so that the finally block can put it back
            // even when an index is out of range.
            System.Globalization.CultureInfo savedCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
            // Key names and their order are what the executable reads for method 5; they are not
            // the same in every method, e.g. ipol_tr_u, ant_hgt and site_hgt here against
            // ipol_tr_uv, ant_hgts and sites in method 7.
            exeIn.WriteLine("trace = " + logging);
            exeIn.WriteLine("method = " + 5);
            exeIn.WriteLine("rplng = " + rplng_deg);
            exeIn.WriteLine("rplat = " + rplat_deg);
            exeIn.WriteLine("fs_trig = " + fs_trig_);

            // Row k of con1000 pairs index k-1 with index 359+k: row 1 uses elements 0 and 360,
            // and row 360 uses elements 359 and 719.
            for (int i = 0; i < 360; i++)
            {
                int k=i+1;
                exeIn.WriteLine("con1000(" + k + ",1)=" + con1000_deg[i]);

                exeIn.WriteLine("con1000(" + k + ",2)=" + con1000_deg[360 + i]);
            }

            exeIn.WriteLine("num_tx = " + num_tx_);

            // Column 1 is read at index k and column 2 at index k+num_tx_; with num_tx_ = 3,
            // transmitter 2 uses elements 1 and 4. The erps block below uses the same split.
            for (int k = 0; k < num_tx_; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" tx_points( " + jj + ",1) = " + tx_points_deg[k]); //- txlng


                exeIn.WriteLine(" tx_points( " + jj + ",2) = " + tx_points_deg[k + num_tx_]); //-txlat

            }


            for (int k = 0; k < num_tx_; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" erps( " + jj + ",1) = " + erps_[k]);

                exeIn.WriteLine(" erps( " + jj + ",2) = " + erps_[k + num_tx_]); 

            }


            // The transmitter is the fast index in effhgts_: value (j+1,k+1) sits at k*num_tx_+j.
            // With num_tx_ = 3, effhgts(2,1) is element 1 and effhgts(2,2) is element 4.
            for (int j = 0; j < num_tx_; j++)
            {
                for (int k = 0; k < 36; k++)
                {
                    int ii_east = j + 1;
                    int ii_north = k + 1;

                    exeIn.WriteLine("effhgts(" + ii_east + "," + ii_north + ") = " + effhgts_[k * num_tx_ + j]);
                }
            }

            // The parameter nprt_ is written under the key nrpt.
            exeIn.WriteLine("nrpt = " + nprt_);

            exeIn.WriteLine("num_hrps = " + num_hrps_);


            // hrps_ holds two blocks of 36*num_hrps_ values with the pattern index fastest, and
            // column 2 starts at 36*num_hrps_. With num_hrps_ = 2, hrps(2,3,1) is element 1+2*2 =
            // 5 and hrps(2,3,2) is element 72+4+1 = 77.
            for (int j = 0; j < num_hrps_; j++)
            {
                for (int k = 0; k < 36; k++)
                {
                    int ii_north = k + 1;
                    int ii_east = j + 1;
                    exeIn.WriteLine("hrps(" + ii_east + "," + ii_north + ",1)=" + hrps_[j + num_hrps_ * k]);
                    exeIn.WriteLine("hrps(" + ii_east + "," + ii_north + ",2)=" + hrps_[36 * num_hrps_ + k * num_hrps_ + j]);
                }
            }


            // This block and the three after it write one value per transmitter, each as column 1
            // of a num_tx_ by 1 array.
            for (int k = 0; k < num_tx_; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" tx2hrp( " + jj + ",1) = " + tx2hrp_[k]); 

            }


            for (int k = 0; k < num_tx_; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" ipol_tr_u( " + jj + ",1) = " + ipol_tr_uv_[k]); 

            }


            for (int k = 0; k < num_tx_; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" ant_hgt( " + jj + ",1) = " + ant_hgts_[k]);

            }



            for (int k = 0; k < num_tx_; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" site_hgt( " + jj + ",1) = " + sites_[k]);

            }

            exeIn.WriteLine("iaereo = " + iaereo_);
            exeIn.WriteLine("iscoord = " + iscoord_);
            exeIn.WriteLine("xpol = " + xpol_);
            exeIn.WriteLine("freq = " + freq_);
            exeIn.WriteLine("rxanthgt = " + rxanthgt_);
            exeIn.WriteLine("rxtype = " + rxtype_);
            }
            finally
            {
                // Restores the caller's culture; only the writes inside the try run under the
                // invariant culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = savedCulture;
            }






        
            // Closing flushes the buffered lines to disk; the file has to be complete before
            // RunProcess hands it to the executable.
            exeIn.Close();
        
        
        }

        /// <summary>
        /// Writes the method 7 input, which has a list of calculation points instead of a trigger
        /// level and a con1000 table. calc_points_deg is split in half, with the first half as
        /// column 1 and the second half as column 2. With 6 values there are 3 points and
        /// calc_pts(2,2) is element 4; with an odd length, the last value is never written.
        /// Per-transmitter arrays have the same sizes and layouts as in PrepareInputFile5 but are
        /// written in another order.
        /// </summary>
        public static void PrepareInputFile7(string inputFileName, double rplng_deg, double rplat_deg, float[] calc_points_deg, float[] tx_points_deg, int num_tx_, float[] erps_, float[] effhgts_, int nprt_, float[] hrps_, int num_hrps_, int[] tx2hrp_, int[] ipol_tr_uv_, float[] ant_hgts_, float[] sites_, int iaereo_, int iscoord_, float xpol_, float freq_, float rxanthgt_, int rxtype_)
        {

            System.IO.TextWriter exeIn = new System.IO.StreamWriter(inputFileName, false);
            System.Globalization.CultureInfo savedCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
            exeIn.WriteLine("trace = " + logging);
            exeIn.WriteLine("method = " + 7);
            exeIn.WriteLine("rplng = " + rplng_deg);
            exeIn.WriteLine("rplat = " + rplat_deg);
            // The second plus is a unary plus on Length/2. The count written equals the number of
            // calc_pts rows that follow and the count later given to the parser.
            exeIn.WriteLine("num_calc_pts = " + +calc_points_deg.Length/2);

            for (int k = 0; k < calc_points_deg.Length/2; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine("calc_pts("  + jj + ",1)=" + calc_points_deg[k]);


                exeIn.WriteLine("calc_pts(" + jj + ",2)=" + calc_points_deg[calc_points_deg.Length/2 + k]);

            }


            // Unlike method 5, the effhgts block comes right after num_tx here, and tx_points and
            // erps follow the hrps, tx2hrp and ipol_tr_uv blocks.
            exeIn.WriteLine("num_tx = " + num_tx_);

          
            {
                for (int j = 0; j < num_tx_; j++)
                {
                    int ii_east = j + 1;

                    for (int k = 0; k < 36; k++)
                    {
                        int ii_north = k + 1;

                        exeIn.WriteLine("effhgts(" + ii_east + "," + ii_north + ") = " + effhgts_[k * num_tx_ + j]);


                    }

                }

            }

            exeIn.WriteLine("num_hrps = " + num_hrps_);


            for (int j = 0; j < num_hrps_; j++)
            {
                for (int k = 0; k < 36; k++)
                {
                    int ii_north = k + 1;
                    int ii_east = j + 1;
                    exeIn.WriteLine("hrps(" + ii_east + "," + ii_north + ",1)=" + hrps_[j + num_hrps_ * k]);
                    exeIn.WriteLine("hrps(" + ii_east + "," + ii_north + ",2)=" + hrps_[36 * num_hrps_ + k * num_hrps_ + j]);
                }
            }


            for (int k = 0; k < num_tx_; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" tx2hrp( " + jj + ",1) = " + tx2hrp_[k]); 

            }


            for (int k = 0; k < num_tx_; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" ipol_tr_uv( " + jj + ",1) = " + ipol_tr_uv_[k]);

            }


            for (int k = 0; k < num_tx_; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" tx_points( " + jj + ",1) = " + tx_points_deg[k]); //- txlng


                exeIn.WriteLine(" tx_points( " + jj + ",2) = " + tx_points_deg[k + num_tx_]); //-txlat

            }


            for (int k = 0; k < num_tx_; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" erps( " + jj + ",1) = " + erps_[k]);

                exeIn.WriteLine(" erps( " + jj + ",2) = " + erps_[k + num_tx_]);

            }



            for (int k = 0; k < num_tx_; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" ant_hgts( " + jj + ",1) = " + ant_hgts_[k]);

            }



            for (int k = 0; k < num_tx_; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" sites( " + jj + ",1) = " + sites_[k]);

            }

            
            // The trailing scalars follow in a different order than in method 5, with nrpt last.
            exeIn.WriteLine("xpol = " + xpol_);
            exeIn.WriteLine("freq = " + freq_);
            exeIn.WriteLine("rxanthgt = " + rxanthgt_);
            exeIn.WriteLine("rxtype = " + rxtype_);
            exeIn.WriteLine("iaereo = " + iaereo_);
            exeIn.WriteLine("iscoord = " + iscoord_);
            exeIn.WriteLine("nrpt = " + nprt_);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = savedCulture;
            }






        
            // Flushes and closes the file before the caller starts the executable.
            exeIn.Close();
        
        
        }


        /// <summary>
        /// Runs the method 5 chain under one base name: the input is written as name.in, the
        /// executable is expected to produce name.out, and a method 5 parser reads it. Exceptions
        /// from writing, running or parsing propagate to the caller unchanged.
        /// </summary>
        public static ExeResultsForCoord CalculateForMethod5(double rplng_deg, double rplat_deg, double fs_trig_, float[] con1000_deg, float[] tx_points_deg, int num_tx_, float[] erps_, float[] effhgts_, int nprt_, float[] hrps_, int num_hrps_, int[] tx2hrp_, int[] ipol_tr_uv_, float[] ant_hgts_, float[] sites_, int iaereo_, int iscoord_, float xpol_, float freq_, float rxanthgt_, int rxtype_)
        {

            // The same base name has to reach all three steps, because PrepareInputFile5,
            // RunProcess and the parser each form the .in or .out name from it.
            string fileName = GE06UtilLib.RandomName.GetFileName();

            PrepareInputFile5(fileName + ".in", rplng_deg,  rplat_deg,  fs_trig_,   con1000_deg, tx_points_deg,   num_tx_,  erps_,  effhgts_,  nprt_,  hrps_,  num_hrps_,  tx2hrp_,  ipol_tr_uv_,  ant_hgts_,  sites_,  iaereo_,  iscoord_, xpol_,  freq_,  rxanthgt_,  rxtype_);
            RunProcess(fileName);
            PropExeParser parser = new PropExeParser(5);

            ExeResultsForCoord ret = parser.ParseForCoordExam(fileName + ".out");



            return ret;

        }

        /// <summary>
        /// Same chain for method 7. The parser also gets the number of calculation points,
        /// calc_points_deg.Length/2, which is the num_calc_pts value written into the input.
        /// </summary>
        public static ExeResultsForCoord CalculateForMethod7(double rplng_deg, double rplat_deg, float[] calc_points_deg, float[] tx_points_deg, int num_tx_, float[] erps_, float[] effhgts_, int nprt_, float[] hrps_, int num_hrps_, int[] tx2hrp_, int[] ipol_tr_uv_, float[] ant_hgts_, float[] sites_, int iaereo_, int iscoord_, float xpol_, float freq_, float rxanthgt_, int rxtype_)
        {

            string fileName = GE06UtilLib.RandomName.GetFileName();

            PrepareInputFile7(fileName + ".in", rplng_deg,  rplat_deg,  calc_points_deg,tx_points_deg,   num_tx_,  erps_,  effhgts_,  nprt_,  hrps_,  num_hrps_,  tx2hrp_,  ipol_tr_uv_,  ant_hgts_,  sites_,  iaereo_,  iscoord_, xpol_,  freq_,  rxanthgt_,  rxtype_);
            RunProcess(fileName);
            PropExeParser parser = new PropExeParser(7,calc_points_deg.Length/2);

            ExeResultsForCoord ret = parser.ParseForCoordExam(fileName + ".out");



            return ret;

        }

        /// <summary>
        /// Method 4 chain: passes the reference point, the con1000 table and the subarea outlines
        /// to PrepareInputFile4, then parses with a method 4 parser. Instead of per-transmitter
        /// arrays, it takes single netnum_tr_u_, rpcnum_tr_u_ and ipol_tr_u_ values.
        /// </summary>
        public static ExeResultsForCoord CalculateForMethod4(float rplng_deg,
            float rplat_deg,
            /* fs_trig = electrical field strenght limit for
               the list of message produced in output file    */
            float fs_trig,    //dBuV/m
            /* con1000 matrix of conditional resistence values     */
            [In]float[] con1000_deg,                              //Ohm
            /* NumbSubarea = number of subareas defined            */
            int NumbSubarea,
            /* num_points = number of points (equals to the maximum
               count of points in the subareas)                    */
            [In]int[] num_points,
            /* subareas = latitudes and longitudes defining the
               subareas                                            */
            [In]float[] subareas,
            int nprt_,
            short netnum_tr_u_,
            short rpcnum_tr_u_,
            int ipol_tr_u_,
            int aereo,
            float xpol,
            float freq,
            float rxanthgt,
            int rxtype)
      
        {

            string fileName = GE06UtilLib.RandomName.GetFileName();

            PrepareInputFile4(fileName + ".in", rplng_deg,
             rplat_deg,fs_trig,con1000_deg,NumbSubarea,num_points,subareas,
             nprt_,netnum_tr_u_,rpcnum_tr_u_,
             ipol_tr_u_,aereo,
             xpol,freq,rxanthgt,rxtype);

            RunProcess(fileName);

            PropExeParser parser = new PropExeParser(4);

            ExeResultsForCoord ret = parser.ParseForCoordExam(fileName + ".out");



            return ret;

        }



        /// <summary>
        /// Method 6 pairs the calculation point list of method 7 with the subareas of method 4.
        /// Like method 7, its parser receives the point count, calc_points_deg.Length/2.
        /// </summary>
        public static ExeResultsForCoord CalculateForMethod6(float rplng_deg,
            float rplat_deg,
            [In]float[] calc_points_deg,                           //deg
            /* NumbSubarea = number of subareas defined            */
            int NumbSubarea,
            /* num_points = number of points (equals to the maximum
               count of points in the subareas)                    */
            [In]int[] num_points,
            /* subareas = latitudes and longitudes defining the
               subareas                                            */
            [In]float[] subareas,
            int nprt_,
            short netnum_tr_u_,
            short rpcnum_tr_u_,
            int ipol_tr_u_,
            int aereo,
            float xpol,
            float freq,
            float rxanthgt,
            int rxtype)

        {

            string fileName = GE06UtilLib.RandomName.GetFileName();

            PrepareInputFile6(fileName + ".in", rplng_deg,
             rplat_deg,calc_points_deg,NumbSubarea,num_points,subareas,
             nprt_,netnum_tr_u_,rpcnum_tr_u_,
             ipol_tr_u_,aereo,
             xpol,freq,rxanthgt,rxtype);

            RunProcess(fileName);

            PropExeParser parser = new PropExeParser(6,calc_points_deg.Length/2);

            ExeResultsForCoord ret = parser.ParseForCoordExam(fileName + ".out");



            return ret;

        }


           /// <summary>
           /// Method 2 describes one transmitter by its own position (txlng/txlat) instead of a
           /// reference point, with a two-value erp, 36 effective heights and a two-column hrp. The
           /// result is read by a method 2 parser.
           /// </summary>
           public static ExeResultsForCoord CalculateForMethod2(float txlng_deg,
            float txlat_deg,
            /* fs_trig = electrical field strenght limit for
               the list of message produced in output file    */
            float fs_trig,                     //dBuV/m
            /* erp = effective radiated power according to the directivity diagram
            of antenna              */
            [In]float[] erp,                                      //dBk
            /* effhgts = effective antenna heights               */
            [In]float[] effhgts,                                  //Meters
            /* nprt_ = electromagnetic profile interval          */
            int nprt_,                                           //Meters
            /* hrp = horizontal pattern of antenna               */
            [In]float[] hrp,
            /* ipol_tr_u_ = polarization                         */
            int ipol_tr_u_,
            float ant_hgt,
            float site,
            int aereo,
            float xpol,
            float freq,
            float rxanthgt,
            int rxtype,
            int idig_ana,
            float tcaAng,
            float percLoc

           )

        {

            string fileName = GE06UtilLib.RandomName.GetFileName();

            PrepareInputFile2(fileName + ".in", txlng_deg, txlat_deg, fs_trig,erp, effhgts, nprt_, hrp, ipol_tr_u_, ant_hgt, site, aereo, xpol, freq, rxanthgt, rxtype, idig_ana ,tcaAng, percLoc);
            RunProcess(fileName);

            PropExeParser parser = new PropExeParser(2);

            ExeResultsForCoord ret = parser.ParseForCoordExam(fileName + ".out");



            return ret;

        }




           /// <summary>
           /// Method 8 chain: reference point, the con1000 and sevarea tables, two ERP values and a
           /// height above ground. It is parsed by a method 8 parser without a point count.
           /// </summary>
           public static ExeResultsForCoord CalculateForMethod8(float rplng_deg,
         float rplat_deg,
         /* fs_trig = electrical field strenght limit for
            the list of message produced in output file    */
         float fs_trig,                     //dBuV/m
         [In]float[] con1000,
         [In]float[] sevarea,
         [In]float[] a_erp,
         float hgt_agl,
         int nprt_,
         /* ipol_tr_u_ = polarization                         */
         int ipol_tr_u_,
         int iaereo,
         float xpol,
         float freq,
         float rxanthgt,
         int rxtype,
         int idig_ana,
         float perlLoc

        )

        {

            string fileName = GE06UtilLib.RandomName.GetFileName();

            PrepareInputFile8(fileName + ".in", rplng_deg, rplat_deg, fs_trig,con1000, sevarea, a_erp, hgt_agl, nprt_, ipol_tr_u_, iaereo, xpol, freq, rxanthgt, rxtype, idig_ana, perlLoc);
            RunProcess(fileName);

            PropExeParser parser = new PropExeParser(8);

            ExeResultsForCoord ret = parser.ParseForCoordExam(fileName + ".out");



            return ret;

        }

        /// <summary>
        /// Writes the method 8 input. con1000 needs 720 values as in method 5. sevarea is read at
        /// indices 0 to 359 for column 1 and 361 to 720 for column 2, so it needs at least 721
        /// values. a_erp needs at least 2 values.
        /// </summary>
        public static void PrepareInputFile8(string inputFileName, float rplng_deg,
           float rplat_deg,
        /* fs_trig = electrical field strenght limit for
           the list of message produced in output file    */
        float fs_trig,                     //dBuV/m
        [In]float[] con1000,
        [In]float[] sevarea,
        [In]float[] a_erp,
        float hgt_agl,
        int nprt_,
        /* ipol_tr_u_ = polarization                         */
        int ipol_tr_u_,
        int iaereo,
        float xpol,
        float freq,
        float rxanthgt,
        int rxtype,
        int idig_ana,
        float perlLoc

       )
        {


            System.IO.TextWriter exeIn = new System.IO.StreamWriter(inputFileName, false);
            System.Globalization.CultureInfo savedCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
            exeIn.WriteLine("trace = " + logging);
            exeIn.WriteLine("method = " + 8);
            exeIn.WriteLine("rplng = " + rplng_deg);
            exeIn.WriteLine("rplat = " + rplat_deg);
            exeIn.WriteLine("fs_trig = " + fs_trig);

            for (int i = 0; i < 360; i++)
            {
                int k = i + 1;
                exeIn.WriteLine("con1000(" + k + ",1)=" + con1000[i]);

                exeIn.WriteLine("con1000(" + k + ",2)=" + con1000[360 + i]);
            }

            for (int i = 0; i < 360; i++)
            {
                int k = i + 1;
                exeIn.WriteLine("sev_area(" + k + ",1)=" + sevarea[i]);

                exeIn.WriteLine("sev_area(" + k + ",2)=" + sevarea[361 + i]);
            }


            // Key spellings in this block, such as the_erps, hgt_agl, iaero, idig_ana and percLoc,
            // belong to method 8 and are written exactly as they appear, including the extra
            // spaces.
            exeIn.WriteLine("the_erps(1)=" + a_erp[0]);
            exeIn.WriteLine("the_erps(2)=" + a_erp[1]);
            exeIn.WriteLine("hgt_agl  = " + hgt_agl);
            exeIn.WriteLine("nrpt = " + nprt_);
            exeIn.WriteLine("ipol_tr_u = " + ipol_tr_u_);
            exeIn.WriteLine("iaero  = " + iaereo);
            exeIn.WriteLine("xpol = " + xpol);
            exeIn.WriteLine("freq = " + freq);
            exeIn.WriteLine("rxanthgt = " + rxanthgt);
            exeIn.WriteLine("rxtype = " + rxtype);
            exeIn.WriteLine("idig_ana  = " + idig_ana);
            exeIn.WriteLine("percLoc  = " + perlLoc);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = savedCulture;
            }

            exeIn.Close();

            
        }

     







        /// <summary>
        /// Writes the method 4 input: con1000 as in method 5, followed by subarea outlines.
        /// num_points needs NumbSubarea entries, and subarea k lists num_points[k] points.
        /// </summary>
        public static void PrepareInputFile4(string inputFileName, float rplng_deg,
            float rplat_deg,
            /* fs_trig = electrical field strenght limit for
               the list of message produced in output file    */
            float fs_trig,    //dBuV/m
            /* con1000 matrix of conditional resistence values     */
            [In]float[] con1000_deg,                              //Ohm
            /* NumbSubarea = number of subareas defined            */
            int NumbSubarea,
            /* num_points = number of points (equals to the maximum
               count of points in the subareas)                    */
            [In]int[] num_points,
            /* subareas = latitudes and longitudes defining the
               subareas                                            */
            [In]float[] subareas,
            int nprt_,
            short netnum_tr_u_,
            short rpcnum_tr_u_,
            int ipol_tr_u_,
            int aereo,
            float xpol,
            float freq,
            float rxanthgt,
            int rxtype
            )

        {


            System.IO.TextWriter exeIn = new System.IO.StreamWriter(inputFileName, false);
            System.Globalization.CultureInfo savedCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
            exeIn.WriteLine("trace = " + logging);
            exeIn.WriteLine("method = " + 4);
            exeIn.WriteLine("rplng = " + rplng_deg);
            exeIn.WriteLine("rplat = " + rplat_deg);
            exeIn.WriteLine("fs_trig = " + fs_trig);

            for (int i = 0; i < 360; i++)
            {
                int k=i+1;
                exeIn.WriteLine("con1000(" + k + ",1)=" + con1000_deg[i]);

                exeIn.WriteLine("con1000(" + k + ",2)=" + con1000_deg[360 + i]);
            }


            exeIn.WriteLine("num_subareas = " + NumbSubarea);

            for (int k = 0; k < NumbSubarea; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" num_points( " + jj + ") = " + num_points[k]);

            }


            // subareas uses the subarea as the fast index with stride 9, and column 2 starts at
            // 900, which gives 9 subarea slots by 100 point slots per column. Subarea 2, point 3
            // reads elements 1+2*9 = 19 and 919. The key puts the subarea first: subareas(2,3,1).
            for (int k = 0; k < NumbSubarea; k++)
            {
                for (int j = 0; j < num_points[k]; j++)
                {
                    int ii_east = j + 1;
                    int ii_north = k + 1;

                    exeIn.WriteLine("subareas(" + ii_north + "," + ii_east + ",1)=" + subareas[k + j * 9]);
                    exeIn.WriteLine("subareas(" + ii_north + "," + ii_east + ",2)=" + subareas[900 + k + j * 9]);
                }
            }

            // These scalars are single values for the whole run, in place of the per-transmitter
            // arrays of methods 5 and 7.
            exeIn.WriteLine("nrpt = " + nprt_);
            exeIn.WriteLine("netnum_tr_u = " + netnum_tr_u_);
            exeIn.WriteLine("rpcnum_tr_u = " + rpcnum_tr_u_);
            exeIn.WriteLine("ipol_tr_u = " + ipol_tr_u_);
            exeIn.WriteLine("iaereo = " + aereo);
            exeIn.WriteLine("xpol = " + xpol);
            exeIn.WriteLine("freq = " + freq);
            exeIn.WriteLine("rxanthgt = " + rxanthgt);
            exeIn.WriteLine("rxtype = " + rxtype);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = savedCulture;
            }



            exeIn.Close();
        }







        /// <summary>
        /// Writes the method 6 input: the calc_pts list as in PrepareInputFile7, then the
        /// num_points and subareas blocks and the scalars as in PrepareInputFile4. There is no
        /// fs_trig or con1000.
        /// </summary>
        public static void PrepareInputFile6(string inputFileName, float rplng_deg,
            float rplat_deg,
            [In]float[] calc_points_deg,                           //deg
            /* NumbSubarea = number of subareas defined            */
            int NumbSubarea,
            /* num_points = number of points (equals to the maximum
               count of points in the subareas)                    */
            [In]int[] num_points,
            /* subareas = latitudes and longitudes defining the
               subareas                                            */
            [In]float[] subareas,
            int nprt_,
            short netnum_tr_u_,
            short rpcnum_tr_u_,
            int ipol_tr_u_,
            int aereo,
            float xpol,
            float freq,
            float rxanthgt,
            int rxtype
            )

        {


            System.IO.TextWriter exeIn = new System.IO.StreamWriter(inputFileName, false);
            System.Globalization.CultureInfo savedCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
            exeIn.WriteLine("trace = " + logging);
            exeIn.WriteLine("method = " + 6);
            exeIn.WriteLine("rplng = " + rplng_deg);
            exeIn.WriteLine("rplat = " + rplat_deg);

            exeIn.WriteLine("num_calc_pts = " + +calc_points_deg.Length / 2);

            for (int k = 0; k < calc_points_deg.Length / 2; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine("calc_pts(" + jj + ",1)=" + calc_points_deg[k]);


                exeIn.WriteLine("calc_pts(" + jj + ",2)=" + calc_points_deg[calc_points_deg.Length / 2 + k]);

            }



            exeIn.WriteLine("num_subareas = " + NumbSubarea);

            for (int k = 0; k < NumbSubarea; k++)
            {
                int jj = k + 1;

                exeIn.WriteLine(" num_points( " + jj + ") = " + num_points[k]);

            }


            // Uses the same 9-slot stride and column 2 offset of 900 as PrepareInputFile4.
            for (int k = 0; k < NumbSubarea; k++)
            {
                for (int j = 0; j < num_points[k]; j++)
                {
                    int ii_east = j + 1;
                    int ii_north = k + 1;

                    exeIn.WriteLine("subareas(" + ii_north + "," + ii_east + ",1)=" + subareas[k + j * 9]);
                    exeIn.WriteLine("subareas(" + ii_north + "," + ii_east + ",2)=" + subareas[900 + k + j * 9]);
                }
            }

            exeIn.WriteLine("nrpt = " + nprt_);
            exeIn.WriteLine("netnum_tr_u = " + netnum_tr_u_);
            exeIn.WriteLine("rpcnum_tr_u = " + rpcnum_tr_u_);
            exeIn.WriteLine("ipol_tr_u = " + ipol_tr_u_);
            exeIn.WriteLine("iaereo = " + aereo);
            exeIn.WriteLine("xpol = " + xpol);
            exeIn.WriteLine("freq = " + freq);
            exeIn.WriteLine("rxanthgt = " + rxanthgt);
            exeIn.WriteLine("rxtype = " + rxtype);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = savedCulture;
            }



            exeIn.Close();
        }
        
        
        
        
        
        /// <summary>
        /// Writes the method 2 input for one transmitter. erp needs 2 values and effhgts needs 36.
        /// hrp needs 72, with column 2 from index 36, so row 1 pairs elements 0 and 36.
        /// </summary>
        public static void PrepareInputFile2(string inputFileName, float txlng_deg,
            float txlat_deg,
            float fs_trig,
            [In]float[] erp,
            [In]float[] effhgts,
            int nprt_,
            [In]float[] hrp,
            int ipol_tr_u_,
            float ant_hgt,
            float site,
            int aereo,
            float xpol,
            float freq,
            float rxanthgt,
            int rxtype,
            int idig_ana,
            float tcaAng,
            float percLoc
        )
        {

        System.IO.TextWriter exeIn = new System.IO.StreamWriter(inputFileName, false);
        System.Globalization.CultureInfo savedCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        try
        {
        exeIn.WriteLine("trace = " + logging);
        exeIn.WriteLine("method = " + 2);
        // Method 2 writes txlng and txlat where the other methods write rplng and rplat.
        exeIn.WriteLine("txlng = " + txlng_deg);
        exeIn.WriteLine("txlat = " + txlat_deg);
        exeIn.WriteLine("fs_trig = " + fs_trig);
        exeIn.WriteLine("erp(1) = " + erp[0]);
        exeIn.WriteLine("erp(2) = " + erp[1]);

        for (int i = 0; i < 36; i++)
        {
            int k = i + 1;
            exeIn.WriteLine("effhgts(" + k + ") = " + effhgts[i]);
        }
        exeIn.WriteLine("nrpt = " + nprt_);
        for (int i = 0; i < 36; i++)
        {
            int k = i + 1;
            exeIn.WriteLine("hrp(" + k + ",1)=" + hrp[i]);

            exeIn.WriteLine("hrp(" + k + ",2)=" + hrp[36 + i]);
        }

        exeIn.WriteLine("ipol_tr_u = " + ipol_tr_u_);
        exeIn.WriteLine("ant_hgt = " + ant_hgt);
        // The site parameter is written under the key site_alt.
        exeIn.WriteLine("site_alt = " + site);
        exeIn.WriteLine("iaereo = " + aereo);
        exeIn.WriteLine("xpol = " + xpol);
        exeIn.WriteLine("freq = " + freq);
        exeIn.WriteLine("rxanthgt = " + rxanthgt);
        exeIn.WriteLine("rxtype = " + rxtype);

        // The last three keys, idig_ana, tcaAng and percLoc, appear in method 2 only; method 8
        // writes idig_ana and percLoc but not tcaAng.
        exeIn.WriteLine("idig_ana = " + idig_ana);
        exeIn.WriteLine("tcaAng = " + tcaAng);
        exeIn.WriteLine("percLoc = " + percLoc);
        }
        finally
        {
            // Restores the caller's culture after the writes, whether they completed or threw.
            System.Threading.Thread.CurrentThread.CurrentCulture = savedCulture;
        }



   

            // Flushes and closes the file so that it is complete when RunProcess starts the
            // executable.
            exeIn.Close();
            }


    }




    



}
