/*
 * Writes database rows to fixed-width text files and loads such files into an Access database
 * through its import/export spec tables. DiscoverSpecs turns a provider's column metadata into a
 * Txt2dbSpec2 of typed column writers. An instance then takes rows through Init, repeated AddRow
 * calls and DeInit, and each column pads its value to its own width. SimpleImportFiles writes
 * MSysIMEXSpecs and MSysIMEXColumns rows for the specs to text files, optionally creates tables,
 * compacts the database, runs a VBA import module and compares file line counts with table row
 * counts. All writers share the cached space arrays and the widths, type codes and null handling
 * from Txt2dbColumn2.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using brivodex.br.ge06.data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06
{
    public class Txt2db2:IReaderConsumer
    {
        public delegate void CustomDump(IGenericDataProvider idr, string query, string fileName);

        /// <summary>
        /// Fills _SPACES[1..255] with space arrays of matching length. _SPACES is already allocated
        /// here, because static field initializers run before the static constructor body. Entry 0
        /// stays null.
        /// </summary>
        static Txt2db2()
        {
            for (int i=1;i<256;i++)
            {
                char[] chars = new char[i];
                for (int j=0;j<i;j++)
                {
                    chars[j] = ' ';
                }
                _SPACES[i] = chars;
            }
            hasSystemTables = false;
        }
        /// <summary>
        /// Cache of padding arrays indexed by length, so _SPACES[7] is seven spaces. Lengths 1 to
        /// 255 are built up front, and longer ones are built lazily by SPACES up to index 32000.
        /// </summary>
        public static char[][] _SPACES = new char[32001][]; //we have the array index 1-based, [0] will be empty
        /// <summary>
        /// The numeric values are the DataType codes written into the spec rows and into CREATE
        /// TABLE type choices. Memo is an alias of LongString, so both are 0. Single, Double, Date
        /// and Text are pinned to 6, 7, 8 and 10, which leaves 5 and 9 without a member.
        /// </summary>
        public enum DataTypes { LongString, Bool, Byte, Integer2, Integer4, Single=6, Double=7, Date = 8, Text=10, Memo = LongString };
        /// <summary>
        /// Only None (0) is written, as the IndexType of every column row built in Txt2dbColumn2.
        /// </summary>
        public enum IndexTypes { None, DuplicatesOK, NoDuplicates };
        /// <summary>
        /// Returns a cached array of i spaces. Lengths below 256 come straight from the prefilled
        /// cache; 0 gives the null entry. A longer length is built once and stored, so later calls
        /// reuse it. A length past the end of the 32001-entry array raises an exception.
        /// </summary>
        public static char[] SPACES(int i)
        {
            if (i < 256 || _SPACES[i] != null)
            {
                return _SPACES[i];
            }

            if (i > _SPACES.GetLength(0)-1)
            {
                throw new ApplicationException();
            }

            char[] chars = new char[i];
            for (int j = 0; j < i; j++)
            {
                chars[j] = ' ';
            }
            _SPACES[i] = chars;
            return chars;
        }
        /// <summary>
        /// Padded with a trailing space so that both boolean literals are exactly five characters,
        /// matching the Bool column width.
        /// </summary>
        public static char[] CHARS_TRUE = new char[] { 'T', 'R', 'U', 'E', ' ' };
        public static char[] CHARS_FALSE = new char[] { 'F', 'A', 'L', 'S', 'E' };

        /// <summary>
        /// Column layout for the file this instance writes. Its SpecName also names the output
        /// file.
        /// </summary>
        private Txt2dbSpec2 spec;
        private FileStream filew;
        private StreamWriter sw;
        private string dir;
        private bool useVerticalSeparator;
        private bool append;
        /// <summary>
        /// Switches column writers to their upload layout, which adds NULL markers, tab separators
        /// and 80-character long strings. Nothing in this class assigns it, so it stays false
        /// unless a derived class sets it.
        /// </summary>
        protected bool forUpload;
        private bool isTimeIgnored;

        /// <summary>
        /// Indexes the spec's columns by FieldName into colsDict. Two columns with the same
        /// FieldName make Dictionary.Add throw.
        /// </summary>
        public Txt2db2(string _dir, Txt2dbSpec2 _spec, bool _useVerticalSeparator, bool _append, bool _isTimeIgnored)
        {
            this.spec = _spec;
            this.dir = _dir;
            this.useVerticalSeparator = _useVerticalSeparator;
            this.append = _append;
            this.isTimeIgnored = _isTimeIgnored;
            foreach (Txt2dbColumn2 tc in this.spec.Cols)
            {
                this.colsDict.Add(tc.FieldName, tc);
            }
        }
        #region IReaderConsumer Members
        /// <summary>
        /// Initialized before the constructor body runs, so the constructor can fill it.
        /// </summary>
        private Dictionary<string, Txt2dbColumn2> colsDict = new Dictionary<string, Txt2dbColumn2>();
        /// <summary>
        /// Opens the output file "&lt;dir&gt;/&lt;escaped spec name&gt;.txt". Append mode continues
        /// an existing file and otherwise creates a new one. Without append, an existing file is
        /// truncated and a missing one is created. Writing uses Encoding.Default. Init must run
        /// before AddRow, which writes through sw.
        /// </summary>
        public void Init()
        {
            string tn_file = spec.SpecName;
            string fname = Path.Combine(dir, ResultFileReader.EscapeTableNameForFileSystem(tn_file) + ".txt");
            bool fileExists = File.Exists(fname) ;
            if (this.append && fileExists != false)
            {
                this.filew = new
                    FileStream(fname, FileMode.Append, FileAccess.Write);
            }
            else if (!this.append && fileExists != false)
            {
                this.filew = new
                    FileStream(fname, FileMode.Truncate, FileAccess.Write);
            }
            else if (this.append && !fileExists)
            {
                this.filew = new
                    FileStream(fname, FileMode.CreateNew, FileAccess.Write);
            }
            else
            {
                this.filew = new
                    FileStream(fname, FileMode.Create, FileAccess.Write);
            }
            this.sw = new StreamWriter(this.filew, System.Text.Encoding.Default);
        }

        /// <summary>
        /// offset is not used. Each row goes through the static overload with this instance's
        /// columns and flags.
        /// </summary>
        public void AddRow(System.Data.IDataReader rdr, int offset)
        {
            AddRow(rdr, spec.Cols, sw, this.useVerticalSeparator, this.forUpload);
        }

        /// <summary>
        /// Writes one line. Reader field i is handed to cols[i], so the reader's column order must
        /// match the spec. With useVerticalSeparator a '|' starts the line and follows every field.
        /// forUpload puts a tab between fields. Example: two Integer4 columns (width 11) holding 42
        /// and DBNull, with separators and no upload, give "|" plus nine spaces and "42|" followed
        /// by eleven spaces and "|".
        /// </summary>
        public static void AddRow(System.Data.IDataReader rdr, Txt2dbColumn2[] cols, StreamWriter sw, bool useVerticalSeparator, bool forUpload)
        {
            if (useVerticalSeparator)
            {
                sw.Write('|');
            }

            for (int i = 0; i < cols.Length; i++)
            {
                if (forUpload && i > 0)
                {
                    sw.Write('\t');
                }
                object o = rdr[i];
                cols[i].WriteToStream(sw, o, forUpload);

                if (useVerticalSeparator)
                {
                    sw.Write('|');
                }
            }
            sw.WriteLine();
        }
        /// <summary>
        /// A '\n' becomes a space so that a value keeps to one line of the fixed-width file. A '\r'
        /// anywhere raises an exception instead.
        /// </summary>
        public static object RemoveNewLines(string p)
        {
            if (p.IndexOf('\r') > -1)
            {
                throw new ApplicationException("need to support carriage return in long text");
            }
            if (p.IndexOf('\n') > -1)
            {
                return p.Replace('\n', ' ');
            }
            return p;
        }
        /// <summary>
        /// Closes the writer before its stream and nulls both, so a second call from the finalizer
        /// does nothing.
        /// </summary>
        public void DeInit()
        {
            if (sw != null)
            {
                sw.Close();
                sw = null;
            }
            if (this.filew != null)
            {
                this.filew.Close();
                this.filew = null;
            }
        }
        ~Txt2db2()
        {
            DeInit();
        }

        /// <summary>
        /// Builds one spec per source table, keyed by table name. A repeated name makes Add throw.
        /// String columns take their width from CharacterMaximumLength. BLOB and INT64 columns, or
        /// an unknown type, stop the whole discovery with NotImplementedException. Primary key
        /// fields and index column lists are attached after the columns are built.
        /// </summary>
        public static Dictionary<string, Txt2dbSpec2> DiscoverSpecs(IGenericDataProvider gdp, List<string> tableNamesInSource, bool isTimeIgnored)
        {
            Dictionary<string, Txt2dbSpec2> specsSearchable = new Dictionary<string, Txt2dbSpec2>();
            for (int i = 0; i < tableNamesInSource.Count; i++)
            {
                List<ColumnInfo> colsI = gdp.GetColumnInfos(tableNamesInSource[i]);
                List<string> pks = gdp.GetPrimaryKey (tableNamesInSource[i]);

                List<IndexInfo> idxs = gdp.GetIndices (tableNamesInSource[i], false);

                Txt2dbColumn2[] cols = new Txt2dbColumn2[colsI.Count];
                for (int j = 0; j < colsI.Count; j++)
                {
                    switch (colsI[j].DataType)
                    {
                        case ColumnInfo.MyDbType.Double:
                            cols[j] = new Txt2dbDoubleColumn2(colsI[j].ColumnName, colsI[j].Nullable);
                            break;
                        case ColumnInfo.MyDbType.String:
                            // A NOT NULL string column outside the primary key is still declared
                            // nullable for the Access table, so GetCreateTableSQL leaves out NOT
                            // NULL. Nullable itself keeps the source value.
                            bool nullableForImportIntoAccess = colsI[j].Nullable;
                            if (!colsI[j].Nullable && colsI[j].PositionInPK == -1)
                            {
                                nullableForImportIntoAccess = true;
                            }
                            cols[j] = new Txt2dbStringColumn2(colsI[j].ColumnName, colsI[j].Nullable, nullableForImportIntoAccess, (int)colsI[j].CharacterMaximumLength);
                            break;
                        case ColumnInfo.MyDbType.Date:
                            cols[j] = new Txt2dbDateColumn2(colsI[j].ColumnName, colsI[j].Nullable, isTimeIgnored);
                            break;
                        case ColumnInfo.MyDbType.Blob:
                            throw new NotImplementedException("cannot handle BLOB");
                        case ColumnInfo.MyDbType.Int32:
                            cols[j] = new Txt2dbInteger4Column2(colsI[j].ColumnName, colsI[j].Nullable);
                            break;
                        case ColumnInfo.MyDbType.Int16:
                            cols[j] = new Txt2dbInteger2Column2(colsI[j].ColumnName, colsI[j].Nullable);
                            break;
                        case ColumnInfo.MyDbType.Int64:
                            throw new NotImplementedException("cannot handle INT64");
                        case ColumnInfo.MyDbType.Byte:
                            cols[j] = new Txt2dbByteColumn2(colsI[j].ColumnName, colsI[j].Nullable);
                            break;
                        case ColumnInfo.MyDbType.Single:
                            cols[j] = new Txt2dbSingleColumn2(colsI[j].ColumnName, colsI[j].Nullable);
                            break;
                        case ColumnInfo.MyDbType.Bool:
                            cols[j] = new Txt2dbBoolColumn2(colsI[j].ColumnName, colsI[j].Nullable);
                            break;
                        case ColumnInfo.MyDbType.LongString:
                            // Long strings are always nullable for import, whatever the source
                            // says.
                            cols[j] = new Txt2dbLongStringColumn2(colsI[j].ColumnName, colsI[j].Nullable, true);
                            break;
                        default:
                            throw new NotImplementedException("what?");
                    }
                }
                Txt2dbSpec2 spec = new Txt2dbSpec2(tableNamesInSource[i], cols);
                specsSearchable.Add(tableNamesInSource[i], spec);
                spec.pkFields = pks;
                foreach (IndexInfo _ii in idxs)
                {
                    // Each index's column list goes into the unique or the non-unique list of the
                    // spec according to IndexInfo.Unique.
                    if (_ii.Unique)
                    {
                        spec.indicesUnique.Add(_ii.ColNames);
                    }
                    else
                    {
                        spec.indicesNonUnique.Add(_ii.ColNames);
                    }
                }
            }
            return specsSearchable;
        }

        public static bool hasSystemTables = false;
        /// <summary>
        /// Hands the specs on without the space-for-null handling of the other overload.
        /// </summary>
        public static bool SimpleImportFiles(string db, List<ITxt2dbSpec2> _specs, AbstractStringBuilder sb, bool showAccess, bool doubleCheckCounts, bool shouldCreateTables)
        {
            List<ITxt2dbSpec2Additional> specs = GenericUtils.GetGenericList<ITxt2dbSpec2Additional>(_specs);

            return SimpleImportFiles(db, specs, sb, showAccess, doubleCheckCounts, shouldCreateTables);
        }
        /// <summary>
        /// When the extra list is given, every string column in _specs becomes non-nullable with an
        /// empty default, so its table is created with NOT NULL DEFAULT "". The foreach casts each
        /// element of _specs to Txt2dbSpec2, so here all of them must be that type. The extra specs
        /// are appended after the main ones, and their own columns are not changed.
        /// </summary>
        public static bool SimpleImportFiles(string db, List<ITxt2dbSpec2> _specs, AbstractStringBuilder sb, bool showAccess, bool doubleCheckCounts, bool shouldCreateTables, List<ITxt2dbSpec2Additional> _specsAdditionalForSpaceInsteadOfNull)
        {
            if (_specsAdditionalForSpaceInsteadOfNull != null)
            {
                foreach (Txt2dbSpec2 s3 in _specs)
                {
                    foreach (Txt2dbColumn2 tc in s3.Cols)
                    {
                        if (tc is Txt2dbStringColumn2)
                        {
                            Txt2dbStringColumn2 scol = (Txt2dbStringColumn2)tc;
                            scol.Nullable = false;
                            scol.NullableForImportIntoAccess = false;
                            scol.DefaultValue = "";
                        }
                    }
                }
            }

            List<ITxt2dbSpec2Additional> specs = GenericUtils.GetGenericList<ITxt2dbSpec2Additional>(_specs);
            if (_specsAdditionalForSpaceInsteadOfNull != null)
            {
                specs.AddRange(_specsAdditionalForSpaceInsteadOfNull);
            }
            return SimpleImportFiles(db, specs, sb, showAccess, doubleCheckCounts, shouldCreateTables);
        }
        /// <summary>
        /// The order of work matters. The spec and column text files are written and the tables
        /// created while the connection is open. The connection is then closed so the database can
        /// be compacted, and the VBA module imports the files. On success a fresh connection
        /// compares counts. Returns false when the module fails or any table's row count differs
        /// from the line count of its files.
        /// </summary>
        private static bool SimpleImportFiles(string db, List<ITxt2dbSpec2Additional> specs, AbstractStringBuilder sb, bool showAccess, bool doubleCheckCounts, bool shouldCreateTables)
        {
            string folder = Path.GetDirectoryName(db);

            string conStr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + db + ";User Id=admin;Password=;";
            IGenericDataProvider gdp = new DataProviderForAccess(new System.Data.OleDb.OleDbConnection(conStr));
            bool passed = false;

            string[] tableNamesCSV = new string[specs.Count];
            string[] tableNamesDB = new string[specs.Count];
            string[] fileNames = new string[specs.Count];

            // New spec ids continue after the highest SpecID in the system table, so existing
            // specs keep their ids. A result below 3 is treated as not having read the table and
            // stops the import.
            int startingID = gdp.GetScalarNoException("SELECT max(SpecID) FROM MSysIMEXSpecs") + 1;
            if (startingID < 3)
            {
                throw new ApplicationException("cannot obtain SpecID");
            }
            int cnt = 0;
            FileStream fsq = null;
            FileStream fsr = null;
            StreamWriter swq = null;
            StreamWriter swr = null;
            // Both spec files sit next to the database and are rewritten from scratch on every
            // run.
            string qFile = Path.Combine(folder, "MSysIMEXSpecs.txt");
            string rFile = Path.Combine(folder, "MSysIMEXColumns.txt");
            try
            {
                if (File.Exists(qFile))
                {
                    fsq = new FileStream(qFile, FileMode.Truncate, FileAccess.Write);
                }
                else 
                {    
                    fsq = File.Create(qFile);
                }
                swq = new StreamWriter(fsq, Encoding.Default);

                if (File.Exists(rFile))
                {
                    fsr = new FileStream(rFile, FileMode.Truncate, FileAccess.Write);
                }
                else
                {    
                    fsr = File.Create(rFile);
                }
                swr = new StreamWriter(fsr, Encoding.Default);
                
                // Each spec gets its own id, startingID + cnt. Tables are created only for
                // Txt2dbSpec2 and only when shouldCreateTables is set. A spec that is neither
                // Txt2dbSpec2 nor Txt2dbSpec2Additional stops the run.
                foreach (ITxt2dbSpec2Additional s in specs)
                {
                    // create table where needed
                    if (shouldCreateTables && s is Txt2dbSpec2)
                    {
                        Txt2dbSpec2 s2 = (Txt2dbSpec2)s;
                        List<string> createTableSQLs = s2.GetCreateTableSQL();
                        foreach (string ctq in createTableSQLs)
                        {
                            gdp.Execute(ctq);
                        }
                    }
                    int SpecID = startingID + cnt;
                    swq.WriteLine(s.GetSpecCSV(SpecID));
                    Txt2dbColumn2[] cols = null;
                    if (s is Txt2dbSpec2)
                    {
                        cols = ((Txt2dbSpec2)s).Cols;
                    }
                    else if (s is Txt2dbSpec2Additional)
                    {
                        cols = ((Txt2dbSpec2Additional)s).Cols;
                    }
                    else
                    {
                        throw new ApplicationException();
                    }
                    // Start positions are 1-based and advance by each column's width. Example:
                    // Integer4 (11), Integer2 (6) and Byte (4) columns start at 1, 12 and 18.
                    int ifld = 1;
                    for (int ii = 0; ii < cols.Length; ii++)
                    {
                        swr.WriteLine(cols[ii].GetSpecCSV(SpecID, ifld));
                        ifld += cols[ii].Width;
                    }
                    tableNamesCSV[cnt] = s.TableName + s.FileExtension;
                    tableNamesDB[cnt] = s.TableName;
                    // A data file that does not exist is created empty, so the later duplicate
                    // removal, line count and import find a file for every spec.
                    fileNames[cnt] = Path.Combine(folder, s.TableName) + s.FileExtension;
                    if (!File.Exists(fileNames[cnt])) 
                    {
                        FileStream fsf = null;
                        try
                        {
                            fsf = System.IO.File.Create(fileNames[cnt]);
                        }
                        finally
                        {
                            if (fsf != null) fsf.Close();
                        }
                    }
                    cnt++;
                }
            }
            finally
            {
                if (swq != null)
                {
                    swq.Close();
                }
                if (fsq != null)
                {
                    fsq.Close();
                }
                if (swr != null)
                {
                    swr.Close();
                }
                if (fsr != null)
                {
                    fsr.Close();
                }
            }
            gdp.Close();
            gdp = null;
            // The connection is closed first so the database file can be compacted.
            DBUtil.CompactAndRepair(folder, db);

            // Duplicate lines are removed only when counts are not double-checked.
            if (!doubleCheckCounts)
            {
                foreach (string f in fileNames)
                {
                    // to make sure no spurious rows exist
                    ResultFileRewriter.RemoveDuplicateLines(f);
                }
            }
            
            // All three arrays keep the same order, with the two system tables at index 0 and 1
            // and then one entry per spec. tableNames uses the name with its file extension,
            // tableNamesForCount the bare table name, and args the full file paths, so index k
            // refers to the same import in each.
            var tableNames = new string[tableNamesCSV.Length + 2];
            tableNames[0] = "MSysIMEXSpecs"; tableNames[1] = "MSysIMEXColumns";
            tableNamesCSV.CopyTo(tableNames, 2);
            var tableNamesForCount = new string[tableNamesDB.Length + 2];
            tableNamesForCount[0] = "MSysIMEXSpecs"; tableNamesForCount[1] = "MSysIMEXColumns";
            tableNamesDB.CopyTo(tableNamesForCount, 2);

            var args = new string[fileNames.Length + 2];
            args[0] = qFile; args[1] = rFile;
            fileNames.CopyTo(args, 2);

            passed = DBUtil.RunAccessModuleWithParams2(db, "txt2db", Txt2db2.GetModuleCode(), tableNames, tableNamesForCount, args, sb, showAccess);

            if (passed)
            {
                gdp = new DataProviderForAccess(new System.Data.OleDb.OleDbConnection(conStr));
                Dictionary<string, int> sourceCounts = new Dictionary<string,int>();
                Dictionary<string, int> targetCounts = new Dictionary<string,int>();
                // Line counts are summed per table, because several files can load into one table.
                // The row count of a table is queried once, on its first appearance. Example: two
                // files with 100 and 50 lines for table T need 150 rows in T. Each mismatch is
                // appended to sb on its own line.
                for (int i = 0; i < tableNamesDB.Length; i++)
                {
                    int lnc = ResultFileReader.CountLines(fileNames[i]);
                    if (sourceCounts.ContainsKey(tableNamesDB[i]))
                    {
                        sourceCounts[tableNamesDB[i]] += lnc; // multiple parts may apply to the same export from Oracle db table
                    }
                    else
                    {
                        sourceCounts.Add(tableNamesDB[i], lnc);
                    }                    
                    if (!targetCounts.ContainsKey(tableNamesDB[i]))
                    {
                        int cnt2 = gdp.GetScalarNoException("SELECT count(*) FROM " + gdp.GetDelimiterOpening() + tableNamesDB[i] + gdp.GetDelimiterClosing());
                        targetCounts.Add(tableNamesDB[i], cnt2);
                    }
                }
                foreach (string k in targetCounts.Keys)
                {
                    if ((sourceCounts[k] != targetCounts[k]))
                    {
                        sb.Append (k + ": different counts after import (before: " + sourceCounts[k] + "; after: " + targetCounts[k] + ")");
                        sb.Append(Environment.NewLine);
                        passed = false;
                    }
                }
                gdp.Close();
                gdp = null;
            }
            return passed;
        }
        private static string GetModuleCode()
        {
            // VBA run inside Access. It imports one fixed-width file with the named spec and no
            // header row. An error is raised again to the caller (RunAccessModuleWithParams2).
            return @"
 Sub txt2db(spec_name As String, table_name As String, file_name As String) 
 On Error GoTo txt2db_Err 
 
    DoCmd.TransferText acImportFixed, spec_name, table_name, file_name, False, """" 
 
 
 txt2db_Exit:  
  Exit Sub 
 
 txt2db_Err: 
 Err.Raise Err.Number, , Err.Description 
 Resume txt2db_Exit 
 
End Sub 
";
        }
        #endregion



        #region IReaderConsumer Members


        public string FieldsForSQL
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public int FieldCount
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion
    }

    /// <summary>
    /// Base of the per-type writers. It holds the field name, the fixed width, the Access type code
    /// and two nullability flags. Nullable describes the source, and NullableForImportIntoAccess
    /// decides NOT NULL in GetCreateTableSQL.
    /// </summary>
    public abstract class Txt2dbColumn2
    {
        public int Width { get { return width; } }
        public string FieldName;
        protected int width;
        public bool NullableForImportIntoAccess;
        public bool Nullable;
        public readonly Type Type;
        public readonly DbType DbType;
        public Txt2db2.DataTypes DataType = Txt2db2.DataTypes.Text;
        /// <summary>
        /// Must write exactly the column's width characters per value, so that the Start offsets
        /// computed in SimpleImportFiles stay aligned.
        /// </summary>
        public abstract void WriteToStream(System.IO.TextWriter sw, object val, bool forUpload);
        /// <summary>
        /// SetWidth is virtual and runs before the derived constructor body. Types that set their
        /// own width override it with an empty body and assign width afterwards.
        /// </summary>
        protected Txt2dbColumn2(Type _Type, DbType _DbType, Txt2db2.DataTypes _DataType, string _FieldName, bool _nullable, bool _nullableForImportIntoAccess)
        {
            this.Type = _Type;
            this.DbType = _DbType;
            this.DataType = _DataType;
            this.FieldName = _FieldName;
            this.Nullable = _nullable;
            this.NullableForImportIntoAccess = _nullableForImportIntoAccess;
            this.SetWidth();
        }
        /// <summary>
        /// The widths fit the longest text of each type: "-2147483648" is 11 characters and
        /// "-32768" is 6. Any DataType not listed raises an exception, so every other column class
        /// must override this method.
        /// </summary>
        protected virtual void SetWidth()
        {
            switch (this.DataType)
            {
                case Txt2db2.DataTypes.Byte:
                    this.width = 4;
                    break;
                case Txt2db2.DataTypes.Integer4:
                    this.width = 11;
                    break;
                case Txt2db2.DataTypes.Integer2:
                    this.width = 6;
                    break;
                default:
                    throw new ApplicationException(" what width?");
            }
        }
        /// <summary>
        /// Treats both a CLR null and DBNull.Value as a missing value.
        /// </summary>
        public virtual bool IsEquivalentToNull(object o)
        {
            return (o == null || o == DBNull.Value);
        }
        /// <summary>
        /// Builds an INSERT for one MSysIMEXColumns row. Attributes and SkipColumn are 0, IndexType
        /// is None, and Start is the 1-based offset in the line.
        /// </summary>
        public string GetSpecSQL(int SpecID, int Start1Based)
        {
            string sql = "INSERT INTO MSysIMEXColumns  (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width)  Values (0, {0}, '{1}', {2}, 0, {3}, {4}, {5})";
            return string.Format(sql, (int)this.DataType, this.FieldName, (int)Txt2db2.IndexTypes.None, SpecID, Start1Based, this.Width);
        }

        /// <summary>
        /// Formats the same column row as a fixed-width line for MSysIMEXColumns.txt. It has a
        /// padded leading 0, DataType left-aligned in 10, FieldName in 64, IndexType and SkipColumn
        /// as single digits, and SpecID, Start and Width in 20, 10 and 10. Example: Integer2 "Qty"
        /// with SpecID 5 and Start 12 gives "3" padded to 10, "Qty" padded to 64, "00", "5" padded
        /// to 20, "12" and "6" each padded to 10.
        /// </summary>
        public string GetSpecCSV(int SpecID, int Start1Based)
        {
            string csv = "0                   {0,-10}{1,-64}{2}0{3,-20}{4,-10}{5,-10}";
            return string.Format(csv, (int)this.DataType, this.FieldName, (int)Txt2db2.IndexTypes.None, SpecID, Start1Based, this.Width);
        }
        /// <summary>
        /// The primary key (SpecID, FieldName) allows each field name only once per spec.
        /// </summary>
        public const string SYSTEM_TABLE_SQL_CREATE = @"CREATE TABLE MSysIMEXColumns (Attributes int, DataType smallint, FieldName text(64), IndexType byte, SkipColumn bit, SpecID int, Start smallint, Width smallint, CONSTRAINT PrimaryKey PRIMARY KEY (SpecID, FieldName))";
        /// <summary>
        /// Returns one column definition fragment, such as "[Qty]  int  NOT NULL ". Only Text uses
        /// the width, as text(width). NOT NULL is added when NullableForImportIntoAccess is false.
        /// </summary>
        public virtual string GetCreateTableSQL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('[');
            sb.Append(this.FieldName);
            sb.Append(']');
            sb.Append(" ");
            switch (this.DataType)
            {
                case Txt2db2.DataTypes.Bool:
                    sb.Append(" bit ");
                    break;
                case Txt2db2.DataTypes.Date:
                    sb.Append(" datetime ");
                    break;
                case Txt2db2.DataTypes.Double:
                    sb.Append(" double ");
                    break;
                case Txt2db2.DataTypes.Single:
                    sb.Append(" single ");
                    break;
                case Txt2db2.DataTypes.Integer4:
                    sb.Append(" int ");
                    break;
                case Txt2db2.DataTypes.Byte:
                    sb.Append(" tinyint ");
                    break;
                case Txt2db2.DataTypes.Integer2:
                    sb.Append(" smallint ");
                    break;
                case Txt2db2.DataTypes.Text:
                    sb.Append(" text(");
                    sb.Append(Width);
                    sb.Append(") WITH COMPRESSION ");
                    break;
                case Txt2db2.DataTypes.LongString:
                    sb.Append(" memo WITH COMPRESSION ");
                    break;
                default:
                    throw new ApplicationException(" what DB type?");
            }
            if (!this.NullableForImportIntoAccess)
            {
                sb.Append(" NOT NULL ");
            }
            return sb.ToString();
        }
    }

    public class Txt2dbInteger4Column2 : Txt2dbColumn2
    {
        public Txt2dbInteger4Column2(string name, bool nullable)
            : base(typeof(int), System.Data.DbType.Int32, Txt2db2.DataTypes.Integer4, name, nullable, nullable)
        {
        }

        /// <summary>
        /// A missing value becomes width spaces, or with forUpload the 8-character "]^NULL^["
        /// marker plus width-8 spaces. A number is right-aligned, so 42 becomes nine spaces and
        /// "42". Text longer than the width is written without padding.
        /// </summary>
        public override void WriteToStream(System.IO.TextWriter sw, object val, bool forUpload)
        {
            if (this.IsEquivalentToNull(val))
            {
                if (forUpload)
                {
                    sw.Write("]^NULL^[");
                    if (this.width > 8)
                    {
                        sw.Write(Txt2db2.SPACES(this.width - 8));
                    }
                }
                else
                {
                    sw.Write(Txt2db2.SPACES(width));
                }
                return;
            }
            string s = val + "";
            int ir = this.width - s.Length;
            if (ir > 0)
            {
                sw.Write(Txt2db2.SPACES(ir));
            }
            sw.Write(s);
        }
    }

    public class Txt2dbInteger2Column2 : Txt2dbColumn2
    {
        public Txt2dbInteger2Column2(string name, bool nullable)
            : base(typeof(short), System.Data.DbType.Int16, Txt2db2.DataTypes.Integer2, name, nullable, nullable)
        {
        }

        /// <summary>
        /// Null handling and right alignment follow the Integer4 writer, here within 6 characters.
        /// With forUpload a null writes only the 8-character marker, because the width is not above
        /// 8.
        /// </summary>
        public override void WriteToStream(System.IO.TextWriter sw, object val, bool forUpload)
        {
            if (this.IsEquivalentToNull(val))
            {
                if (forUpload)
                {
                    sw.Write("]^NULL^[");
                    if (this.width > 8)
                    {
                        sw.Write(Txt2db2.SPACES(this.width - 8));
                    }
                }
                else
                {
                    sw.Write(Txt2db2.SPACES(width));
                }
                return;
            }
            string s = val + "";
            int ir = this.width - s.Length;
            if (ir > 0)
            {
                sw.Write(Txt2db2.SPACES(ir));
            }
            sw.Write(s);
        }
    }

    public class Txt2dbByteColumn2 : Txt2dbColumn2
    {
        public Txt2dbByteColumn2(string name, bool nullable)
            : base(typeof(byte), System.Data.DbType.Byte, Txt2db2.DataTypes.Byte, name, nullable, nullable)
        {
        }

        /// <summary>
        /// Null handling and right alignment follow the Integer4 writer, within 4 characters. With
        /// forUpload a null writes only the 8-character marker.
        /// </summary>
        public override void WriteToStream(System.IO.TextWriter sw, object val, bool forUpload)
        {
            if (this.IsEquivalentToNull(val))
            {
                if (forUpload)
                {
                    sw.Write("]^NULL^[");
                    if (this.width > 8)
                    {
                        sw.Write(Txt2db2.SPACES(this.width - 8));
                    }
                }
                else
                {
                    sw.Write(Txt2db2.SPACES(width));
                }
                return;
            }
            string s = val + "";
            int ir = this.width - s.Length;
            if (ir > 0)
            {
                sw.Write(Txt2db2.SPACES(ir));
            }
            sw.Write(s);
        }
    }

    public class Txt2dbDoubleColumn2 : Txt2dbColumn2
    {
        /// <summary>
        /// Width is fixed at 30 after the base constructor runs. The empty SetWidth override keeps
        /// the base from throwing for Double.
        /// </summary>
        public Txt2dbDoubleColumn2(string _FieldName, bool _nullable)
            : base(typeof(Double), System.Data.DbType.Double, Txt2db2.DataTypes.Double, _FieldName, _nullable, _nullable)
        {
            this.width = 30;
        }

        protected override void SetWidth()
        {
        }

        public override bool IsEquivalentToNull(object o)
        {
            return base.IsEquivalentToNull(o);

        }
        /// <summary>
        /// Formats with "R" (round-trip) in the current culture and right-aligns in 30 characters.
        /// Example: 0.1 becomes 27 spaces and "0.1". A null follows the integer writers, so with
        /// forUpload it writes the marker and 22 spaces.
        /// </summary>
        public override void WriteToStream(System.IO.TextWriter sw, object val, bool forUpload)
        {
            if (this.IsEquivalentToNull(val))
            {
                if (forUpload)
                {
                    sw.Write("]^NULL^[");
                    if (this.width > 8)
                    {
                        sw.Write(Txt2db2.SPACES(this.width - 8));
                    }
                }
                else
                {
                    sw.Write(Txt2db2.SPACES(width));
                }
                return;
            }
            string s = string.Format("{0:R}", val);
            int ir = this.width - s.Length;
            if (ir > 0)
            {
                sw.Write(Txt2db2.SPACES(ir));
            }
            sw.Write(s);
        }
    }

    public class Txt2dbSingleColumn2 : Txt2dbColumn2
    {
        /// <summary>
        /// Width is fixed at 30 in the same way as the Double column.
        /// </summary>
        public Txt2dbSingleColumn2(string _FieldName, bool _nullable)
            : base(typeof(Single), System.Data.DbType.Single, Txt2db2.DataTypes.Single, _FieldName, _nullable, _nullable)
        {
            this.width = 30;
        }

        protected override void SetWidth()
        {
        }

        public override bool IsEquivalentToNull(object o)
        {
            return base.IsEquivalentToNull(o);

        }
        /// <summary>
        /// Uses the same round-trip formatting and right alignment in 30 characters as the Double
        /// writer.
        /// </summary>
        public override void WriteToStream(System.IO.TextWriter sw, object val, bool forUpload)
        {
            if (this.IsEquivalentToNull(val))
            {
                if (forUpload)
                {
                    sw.Write("]^NULL^[");
                    if (this.width > 8)
                    {
                        sw.Write(Txt2db2.SPACES(this.width - 8));
                    }
                }
                else
                {
                    sw.Write(Txt2db2.SPACES(width));
                }
                return;
            }
            string s = string.Format("{0:R}", val);
            int ir = this.width - s.Length;
            if (ir > 0)
            {
                sw.Write(Txt2db2.SPACES(ir));
            }
            sw.Write(s);
        }
    }

    public class Txt2dbStringColumn2 : Txt2dbColumn2
    {
        /// <summary>
        /// Width comes from the caller. In DiscoverSpecs it is the source column's maximum
        /// character length.
        /// </summary>
        public Txt2dbStringColumn2(string _FieldName, bool _nullable, bool _nullableForImportIntoAccess, int _width)
            : base(typeof (string), System.Data.DbType.String, Txt2db2.DataTypes.Text, _FieldName, _nullable, _nullableForImportIntoAccess)
        {
            this.width = _width;
        }
        public Txt2dbStringColumn2(string _FieldName, bool _nullable, bool _nullableForImportIntoAccess, int _width, string _defaultValue)
            : base(typeof(string), System.Data.DbType.String, Txt2db2.DataTypes.Text, _FieldName, _nullable, _nullableForImportIntoAccess)
        {
            this.width = _width;
            this.defaultValue = _defaultValue;
        }
        /// <summary>
        /// Starts as "", so GetCreateTableSQL adds DEFAULT "" unless the value is set to null.
        /// </summary>
        protected string defaultValue = "";
        public string DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        protected override void SetWidth()
        {
        }
        
        /// <summary>
        /// Appends a DEFAULT clause with the value in double quotes to the base fragment. Example:
        /// `[Name]  text(20) WITH COMPRESSION  NOT NULL  DEFAULT ""`.
        /// </summary>
        public override string GetCreateTableSQL ()
        {
            if (this.DefaultValue == null)
            {
                return base.GetCreateTableSQL();
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(base.GetCreateTableSQL());
                sb.Append(" DEFAULT \"" + this.DefaultValue + "\"");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Left-aligns the value and pads on the right to the width. A null writes width spaces,
        /// whatever forUpload says. The value must be a string, because its length is taken through
        /// a cast.
        /// </summary>
        public override void WriteToStream(System.IO.TextWriter sw, object val, bool forUpload)
        {
            if (this.IsEquivalentToNull(val))
            {
                sw.Write(Txt2db2.SPACES(this.width));
            }
            else
            {
                sw.Write(val);
                int ir = this.width - ((string)val).Length;
                if (ir > 0)
                {
                    sw.Write(Txt2db2.SPACES(ir));
                }
            }
        }
    }

    public class Txt2dbLongStringColumn2 : Txt2dbColumn2
    {
        /// <summary>
        /// width is never assigned for this column, so it stays 0. In SimpleImportFiles the spec
        /// row shows Width 0, and the next column's Start does not advance.
        /// </summary>
        public Txt2dbLongStringColumn2(string _FieldName, bool _nullable, bool _nullableForImportIntoAccess)
            : base(typeof(LongString), System.Data.DbType.String, Txt2db2.DataTypes.LongString, _FieldName, _nullable, _nullableForImportIntoAccess)
        {
        }

        protected override void SetWidth()
        {
        }

        /// <summary>
        /// With forUpload, values use an 80-character field: a null is 80 spaces, a value is padded
        /// to 80, and a value containing '\n' raises an exception. Without forUpload a null writes
        /// nothing, and a value is written after RemoveNewLines without any padding.
        /// </summary>
        public override void WriteToStream(System.IO.TextWriter sw, object val, bool forUpload)
        {
            if (GenericDataUtils.IsNull(val))
            {
                if (forUpload)
                {
                    sw.Write(Txt2db2.SPACES(80));
                }
            }
            else
            {
                if (forUpload)
                {
                    if (((string)val).Contains("\n"))
                    {
                        throw new System.ApplicationException("cannot upload longstring value");
                    }
                    sw.Write(val);
                    int ir = 80 - ((string)val).Length;
                    if (ir > 0)
                    {
                        sw.Write(Txt2db2.SPACES(ir));
                    }
                }
                else
                {
                    sw.Write(Txt2db2.RemoveNewLines((string)val));
                }
            }
        }
    }

    public class Txt2dbBoolColumn2 : Txt2dbColumn2
    {
        public Txt2dbBoolColumn2(string _FieldName, bool _nullable)
            : base(typeof(bool), System.Data.DbType.Boolean, Txt2db2.DataTypes.Bool, _FieldName, _nullable, _nullable)
        {
        }

        /// <summary>
        /// Five characters hold "TRUE " or "FALSE".
        /// </summary>
        protected override void SetWidth()
        {
            this.width = 5;
        }

        /// <summary>
        /// The upload layout is not handled, so forUpload raises an exception before the value is
        /// looked at. A null writes five spaces. Any other value is cast to bool and written as one
        /// of the two five-character literals.
        /// </summary>
        public override void WriteToStream(System.IO.TextWriter sw, object val, bool forUpload)
        {
            if (forUpload)
            {
                throw new System.ApplicationException("TBD");
            }
            //check value for null
            if (this.IsEquivalentToNull(val))
            {
                sw.Write(Txt2db2.SPACES(this.width));
                return;
            }
            if ((bool)val)
            {
                sw.Write(Txt2db2.CHARS_TRUE);
            }
            else
            {
                sw.Write(Txt2db2.CHARS_FALSE);
            }
        }
    }
}
