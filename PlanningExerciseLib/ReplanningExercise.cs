/*
 * Runs a planning exercise in two stages that share a job folder. The server stage exports the
 * input Access database to ASCII files in its PE folder, copies in config files, and runs run.bat.
 * It then stores schedule rows that split each record range into bins per executable id, and
 * copies the PE folder into a Compatibility_<TestPackageID> folder. A client stage copies that
 * folder into its PEClient folder, runs the configured tool, and keeps copies of two read files
 * tagged with the package and range. The server stage must run first, because a client throws when
 * the compatibility folder is missing; both stages change the process-wide current directory.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Security.Principal;

using brivodex.br.ge06.data;
using brivodex.br.ge06.sql;
using System.Collections.Generic;

namespace PlanningExerciseLib
{
    public class ReplanningExercise
    {
        /// <summary>
        /// Working folder of the current stage: set by the server constructor or by RunClient, made
        /// the current directory before tools run, and the source or target of the file copies.
        /// </summary>
        protected string m_runningDir;
        /// <summary>
        /// Used in the compatibility folder name, in each schedule row and in the names of the
        /// client's output copies.
        /// </summary>
        protected int TestPackageID;

        /// <summary>
        /// Reference to SQL Server Database where the PE is represented during execution
        /// </summary>
        protected DataProviderSQLServerDirect dpTests;
      
        /// <summary>
        /// Later code concatenates folder names to this value. For example, RunClient appends
        /// "PEClient" with no separator, so a trailing backslash is expected there.
        /// </summary>
        protected string baseServiceFolder = "";


        public ReplanningExercise(string FolderNameIn_, int TestPackageID_, DataProviderSQLServerDirect dpTests_)
        {
            this.baseServiceFolder = FolderNameIn_;
            this.TestPackageID = TestPackageID_;
            this.dpTests = dpTests_;
        }

        /// <summary>
        /// The base class supports neither stage; each derived class overrides only its own one.
        /// </summary>
        public virtual int RunServer(List<int> tksOnTop, List<int> tksAtBottom)
        {
            throw new NotSupportedException();
        }
        public virtual int RunClient(int startNo, int stopNo, int myExe)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Read the error returned by the command line
        /// </summary>
        /// <param name="isError">true if error file is selected. false if warning file is selected</param>
        public string readErrorOrWarningMessage(bool isError)
        {
            string res = "", myErrFileName = "";
            StreamReader reader = null;
            string fileInfoName = null; 
            FileInfo errFileInfo = null;

            // The name is myErrFileName plus ".err" or ".war", resolved against the current
            // directory that the stages set.
            fileInfoName = myErrFileName + ((isError) ? ".err" : ".war");
            errFileInfo = new FileInfo(fileInfoName);
            // A missing or zero-length file gives an empty string rather than an exception.
            if (errFileInfo.Exists && errFileInfo.Length > 0)
            {
                reader = new StreamReader(fileInfoName);
                res = reader.ReadToEnd();
                reader.Close();
            }

            return res;
        }

        /// <summary>
        /// A path or command of the planning tools, from the program's settings (appSettings key;
        /// a relative one is taken from the program's folder), or the given default when the key
        /// is not set.
        /// </summary>
        protected static string GetToolSetting(string key, string defaultValue)
        {
            string value = System.Configuration.ConfigurationManager.AppSettings[key];
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }
            return Path.IsPathRooted(value) ? value : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value);
        }

        /// <summary>
        /// Run a process from command line and get the return output. 
        /// 
        /// Command line is visible so that we can check the progress. 
        /// </summary>
        protected int RunProcess(string exename)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = @exename;
            // "tool < file" gives the file as the tool's standard input, which a shell-executed
            // start cannot redirect, so such a tool is started directly.
            string inputFile = null;
            // Only a '<' after the first character counts as a redirection.
            int redirectAt = exename.IndexOf('<');
            if (redirectAt > 0)
            {
                // For example, "..\..\d2duhf.exe < input.dat" gives the tool "..\..\d2duhf.exe"
                // and the input file "input.dat".
                startInfo.FileName = exename.Substring(0, redirectAt).Trim();
                inputFile = exename.Substring(redirectAt + 1).Trim();
            }
            // Redirecting standard input requires UseShellExecute to be false, so the shell is
            // used only when there is no input file.
            startInfo.UseShellExecute = (inputFile == null);
            startInfo.RedirectStandardInput = (inputFile != null);
            startInfo.CreateNoWindow = false;

            Process process = new Process();
            process.StartInfo = startInfo;
            process.Start();
            if (inputFile != null)
            {
                // The whole file is written, and then the stream is closed so the tool sees end of
                // input.
                process.StandardInput.Write(File.ReadAllText(inputFile));
                process.StandardInput.Close();
            }

            // Blocks with no timeout until the tool exits; its exit code is the method's result.
            process.WaitForExit();

            int exitCode = process.ExitCode;

            return exitCode;
        }

        /// <summary>
        /// return the one directory up of the given directory
        /// </summary>
        protected string GetOneDirUp(string srcDir)
        {
            string res = "";
            // Keeps all parts except the last two, each followed by a backslash. "C:\PE\Svc\"
            // splits into C:, PE, Svc and an empty part, giving "C:\PE\". Without the trailing
            // backslash, "C:\PE\Svc" gives "C:\", one level higher.
            string[] parts = srcDir.Split('\\');
            for (int i = 0; i < parts.Length - 2; i++)
            {
                res += parts[i];
                res += "\\";
            }
            return res;
        }

        protected void CopyFiles(string srcDir, string trgDir)
        {
            // Only files directly in srcDir are copied; subfolders are not.
            string[] dirFilesSrc = Directory.GetFiles(srcDir);
            foreach (string myFile in dirFilesSrc)
            {
                // Only the file name is kept, so each file is read from srcDir and written into
                // trgDir under the same name, overwriting any existing file.
                string[] parts = myFile.Split('\\', '/');
                string lastPartFileName = parts[parts.Length - 1];
                File.Copy(srcDir + @"\" + lastPartFileName, trgDir + @"\" + lastPartFileName, true);
            }
        }

        /// <summary>
        /// return the following folder:
        /// 
        ///   base_PE_dir\Compatibility_TestPackageID
        /// </summary>
        protected string GetCompatibilityJobFolder()
        {
            // For example, a baseServiceFolder of "C:\PE\Svc\" with TestPackageID 7 gives
            // "C:\PE\Compatibility_7".
            string res = GetOneDirUp(baseServiceFolder);
            res += "Compatibility_";
            res += this.TestPackageID;
            return res;
        }

    }


    public class ClientJobFiles
    {
        string output_dir;
        string file3, file4;
        string batchFile;

        public ClientJobFiles(string output_dir_, string file3_, string file4_, string batchFile_)
        {
            this.output_dir = output_dir_;
            this.file3 = file3_;
            this.file4 = file4_;
            this.batchFile = batchFile_;
        }
        public string File3 { get { return this.file3; } }
        public string File4 { get { return this.file4; } }
        public string OutputDir { get { return output_dir; } }
        public string BatchFile { get { return batchFile; } }
    }

    /// <summary>
    /// Maps a client executable type name to the folder and file names that the type's run uses.
    /// </summary>
    public static class ClientInfos
    {
        public static Dictionary<string, ClientJobFiles> myDictFiles;

        public static Dictionary<string, ClientJobFiles> GetClientInfosDictionary()
        {
            // The dictionary is built on the first call and shared by all later callers.
            if (myDictFiles == null)
            {
                myDictFiles = new Dictionary<string, ClientJobFiles>();

                myDictFiles.Add("d2dUHF", new ClientJobFiles("Output-d2dUHF", "peuhf_read73.UHF", "peuhf_read74.UHF", "peuhf_d2d_batch.UHF"));
                myDictFiles.Add("d2dVHF", new ClientJobFiles("Output-d2dVHF", "pevhf_read73.VHF", "pevhf_read74.VHF", "pevhf_d2d_batch.VHF"));
                myDictFiles.Add("d2oUHF", new ClientJobFiles("Output-d2oUHF", "peuhf_read83.UHF", "peuhf_read84.UHF", "peuhf_d2o_batch.UHF"));
                myDictFiles.Add("d2oVHF", new ClientJobFiles("Output-d2oVHF", "pevhf_read83.VHF", "pevhf_read84.VHF", "pevhf_d2o_batch.VHF"));
                myDictFiles.Add("o2dUHF", new ClientJobFiles("Output-o2dUHF", "peuhf_read63.UHF", "peuhf_read64.UHF", "peuhf_o2d_batch.UHF"));
                myDictFiles.Add("o2dVHF", new ClientJobFiles("Output-o2dVHF", "pevhf_read63.VHF", "pevhf_read64.VHF", "pevhf_o2d_batch.VHF"));
            }
            return myDictFiles;       
        }
    }


    public class ReplanningExerciseClient : ReplanningExercise 
    {
        Dictionary<string, ClientJobFiles> myDictFiles = new Dictionary<string, ClientJobFiles>();

        /// <summary>
        /// The planning tool a client runs in its folder, with its input (setting
        /// PlanningExercise.ClientCommand).
        /// </summary>
        protected string ClientCommand = GetToolSetting("PlanningExercise.ClientCommand", @"..\..\d2duhf.exe < input.dat");

        public ReplanningExerciseClient(
            string FolderNameIn_,
            int TestPackageID_,
            DataProviderSQLServerDirect dpTests_
            ): base(FolderNameIn_, TestPackageID_, dpTests_)
        {            
        }

        public override int RunClient(int startNo, int stopNo, int myExe)
        { 
            // Relies on baseServiceFolder ending in a separator; the server stage instead uses
            // baseServiceFolder + "\PE".
            m_runningDir = base.baseServiceFolder + "PEClient";

            string postManipulation = GetCompatibilityJobFolder();
            // The compatibility folder is filled by RunServer; without it the client has no inputs
            // and stops with an exception.
            if (Directory.Exists(postManipulation))
            {
                CopyFiles(postManipulation, m_runningDir);
            }
            else
                throw new ApplicationException();

            // myExe is turned into the ExeType value of that number. Its name is the dictionary
            // key, so a value whose name is not among the six keys throws KeyNotFoundException.
            brivodex.br.ge06.utils.ExeType eT = (brivodex.br.ge06.utils.ExeType)Enum.ToObject(typeof(brivodex.br.ge06.utils.ExeType), myExe);
            ClientJobFiles cjf = ClientInfos.GetClientInfosDictionary()[eT.ToString()];

            // For example, File3 "peuhf_read73.UHF" with package 7 and range 1..2 gives
            // "peuhf_read73.UHF_7_1_2".
            string outputFileRead3 = cjf.File3 + "_" + TestPackageID + "_" + startNo + "_" + stopNo;
            string outputFileRead4 = cjf.File4 + "_" + TestPackageID + "_" + startNo + "_" + stopNo;
            string outputBatch = cjf.OutputDir;
            string batchFile = cjf.BatchFile;            

            Directory.SetCurrentDirectory(m_runningDir);
            // The tool runs in m_runningDir, so its relative paths and input file resolve there.
            RunProcess(ClientCommand);

            // File.Copy without overwrite throws if a copy for the same package and range already
            // exists.
            File.Copy(cjf.File3, outputFileRead3);
            File.Copy(cjf.File4, outputFileRead4);

            // Returns -1 once the copies are done, whatever the tool's exit code.
            return -1;
        }
    }


    public class ReplanningExerciseServer : ReplanningExercise
    {
        /// <summary>
        /// The name of the database in input
        /// </summary>
        private string m_DBname;		
	    private string myFullPathDBname;
	
        private DataProviderAccess dpExport;

        protected string ConfigFilesForPE = GetToolSetting("PlanningExercise.ConfigFolder", @"C:\Temp\GE06Examinator\config");

        /// <summary>
        /// myFullPathDBname is the full path of the Access database used both for scheduling counts
        /// and for the ASCII export.
        /// </summary>
        public ReplanningExerciseServer(
            string myFullPathDBname_, 
            string FolderNameIn_, 
            int TestPackageID_, 
            DataProviderSQLServerDirect dpTests_
            ): base(FolderNameIn_, TestPackageID_, dpTests_)
        {
            this.myFullPathDBname = myFullPathDBname_;
            
            string[] parts = myFullPathDBname.Split('\\');
            // The database name is the last backslash-separated segment of the path.
            this.m_DBname = parts[parts.Length - 1];
            this.dpExport = new DataProviderAccess(myFullPathDBname);

            // The server works in the PE subfolder of baseServiceFolder.
            m_runningDir = base.baseServiceFolder + @"\PE";
        }

        private List<GE06compat_tests_schedule_x_refData> PrepareDBTables(int min, int max, int binSize, int exeId)
        {
            // Splits min..max into N consecutive bins of binSize ids, where N is the ceiling of n
            // / binSize. For min 1, max 5 and binSize 2, N is 3, giving [1,2], [3,4] and [5,5].
            // For min 0, max 5 and binSize 3, N is 2, giving [0,2] and [3,5]. If max is below min,
            // n is at most zero and the list is empty.
            int n = max - min + 1;
            double modNum = (double)n / (double)binSize;
            int N = Convert.ToInt32(Math.Floor(modNum));

            if ((double)n / (double)binSize > N)
                N += 1;

            int requestIDsIndexStart = min;
            List<GE06compat_tests_schedule_x_refData> entries = new List<GE06compat_tests_schedule_x_refData>();
            for (int i = 1; i < N + 1; i++)
            {
                GE06compat_tests_schedule_x_refData gTsXr = new GE06compat_tests_schedule_x_refData();
                gTsXr.ExeId = exeId;
                gTsXr.TestPackageId = this.TestPackageID;
                // Each row starts with Status 0, which marks the bin as not yet taken by a client.
                gTsXr.Status = 0;

                int requestIDsIndexStop = requestIDsIndexStart + binSize - 1;
                // The last bin is clipped to max, so it may be shorter than binSize.
                if (requestIDsIndexStop > max)
                    requestIDsIndexStop = max;

                gTsXr.N0 = requestIDsIndexStart;
                gTsXr.N1 = requestIDsIndexStop;                
                entries.Add(gTsXr);

                requestIDsIndexStart = requestIDsIndexStop + 1;
            }

            return entries;
        }
	
        /// <summary>
        /// Propagate the request IDs seen on the input database and drop them into the the EnvResults database
        /// </summary>
        protected void PrepareBatchFiles()
        {
            // compatibility_X table can be written by multiple processes at the same time. Merge updates will be 
            // quarantined by SQL Server. The protocol for avoiding same simulations to be run by multiple clients
            // is the Status column. 
            List<GE06compat_tests_schedule_x_refData> entries = new List<GE06compat_tests_schedule_x_refData>();

            // The two counts come from the two record kinds in the input database, selected by the
            // first argument.
            int d0MisuNum = dpExport.GetNumberOfRecordsForPlanningExercise(true, false);
            int o0MisuNum = dpExport.GetNumberOfRecordsForPlanningExercise(false, false);
            
            if (d0MisuNum > 0)
            {
                // The first record kind is numbered from 1 and binned for executable ids 0, 2 and
                // 4, with bin sizes 2, 2 and 3.
                entries.AddRange(this.PrepareDBTables(1, d0MisuNum, 2, 0));
                entries.AddRange(this.PrepareDBTables(1, d0MisuNum, 2, 2));
                entries.AddRange(this.PrepareDBTables(1, d0MisuNum, 3, 4));
            }
            if (o0MisuNum > 0)
            {
                // The second record kind is numbered from 0 and binned for executable ids 1, 3 and
                // 5.
                entries.AddRange(this.PrepareDBTables(0, o0MisuNum, 2, 1));
                entries.AddRange(this.PrepareDBTables(0, o0MisuNum, 2, 3));
                entries.AddRange(this.PrepareDBTables(0, o0MisuNum, 3, 5));
            }
            
            // All bins are inserted in one call; an empty list results when both counts are zero.
            this.dpTests.InsertGE06compat_tests_scheduleXRefData(entries); 
        }


        public override int RunServer(List<int> tksOnTop, List<int> tksAtBottom)
        {
            // Export, config copy and run.bat all use relative paths, so the current directory has
            // to be the PE folder first.
            Directory.SetCurrentDirectory(m_runningDir);

            ExportToAscii export = new ExportToAscii(this.myFullPathDBname, m_runningDir);
            export.ExportPlanningExerciseFileDigital(tksOnTop, tksAtBottom);
            export.ExportPlanningExerciseFileOS();
            CopyFiles(this.ConfigFilesForPE, m_runningDir);

            // A non-zero code from run.bat is returned at once, before any schedule rows or job
            // folder are created.
            int returnCode = RunProcess("run.bat");
            if (returnCode != 0)
                return returnCode;
            
            // Prepare batch databases
            try
            {
                // Schedule rows are written before the job folder is filled, so clients can see
                // bins before the inputs are copied.
                PrepareBatchFiles();

                // Create directory for Compatibility calc.
                string batch_out = GetCompatibilityJobFolder();
                Directory.CreateDirectory(batch_out);

                if (Directory.Exists(batch_out))
                {
                    // copy input read 2 to output folder
                    CopyFiles(m_runningDir, batch_out);
                }

                return 0;
            }
            catch (Exception)
            {
                // Only failures inside this try block become -1; exceptions from the export or the
                // config copy reach the caller.
                return -1;
            }
        }
    }
}
