/*
 * Stores user preferences as small files in the user's isolated storage: line-based text for
 * strings, numbers, lists, colours and dialog results, and raw bytes for user-protected strings.
 * Typed readers and writers all go through four private helpers that open a named file in the one
 * shared store; readers return null, an empty list or the caller's default when the file is
 * absent. Opening any file for writing first removes its entry from a shared save-mark table,
 * which forms can check via IsMustSave. Protected strings are UTF-16 encoded, encrypted with the
 * Windows data protection API for the current user, and stored as bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;
using brivodex.br.ge06.control;

namespace brivodex.br.ge06.utils
{
    /// <summary>
    /// This class provides my preference (or property) file useage. 
    /// </summary>
    public class PreferencesUtil
    {
        public const String ANALOGUE_REF_SIT_MAPPING = "ANALOGUE_REF_SIT_MAPPING.txt";
        public const String ANALOGUE_REF_SIT_WITH_SYNTHESIS_MAPPING = "ANALOGUE_REF_SIT_WITH_SYNTH_MAPPING.txt";
        public const String OS_REF_SIT_MAPPING = "OS_REF_SIT_MAPPING.txt";

        private const String COORD_FORMAT_PREFERENCE = "COORD_FORMAT_PREFERENCE.txt";

        /// <summary>
        /// Cap on the most-recently-used list length, counting the newly added item.
        /// </summary>
        private const int MRU_COUNT = 20;

        /// <summary>
        /// Left offset in pixels, public for callers; nothing in this class uses it.
        /// </summary>
        public const int FORM_OFFSET_LEFT = 20;
        public const int FORM_OFFSET_TOP = 20;

        public const string GROUP_NEW_COL_WIDTH = "GROUP_NEW_COL_WIDTH.txt";
        public const string GROUP_NEW_COL_WIDTH_ART4 = "GROUP_NEW_COL_WIDTH_ART4.txt";
        public const string GROUP_NEW_COL_WIDTH_ART5 = "GROUP_NEW_COL_WIDTH_ART5.txt";

        public const string GROUP_ALREADY_IN_DB_COL_WIDTH = "GROUP_ALREADY_IN_DB_COL_WIDTH.txt";

        /// <summary>
        /// Extra entropy passed to both ProtectedData.Protect and Unprotect; data protected with
        /// one value can only be unprotected with the same value.
        /// </summary>
        private static byte[] s_aditionalEntropy = { 1, 2, 3, 4, 5 };

        /// <summary>
        /// Isolated Storage
        /// </summary>
        private static IsolatedStorageFile isoStore;
        /// <summary>
        /// Chooses the store once for the whole process. If getting the store throws, only the
        /// stack trace is shown and isoStore is left unset.
        /// </summary>
        static PreferencesUtil()
        {
            try
            {
                // ActivationContext is non-null only for manifest-activated (ClickOnce)
                // applications, which get an application-scoped store; otherwise the store is
                // scoped to user and assembly.
                if (System.AppDomain.CurrentDomain.ActivationContext == null)
                {
                    isoStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
                }
                else
                {
                    isoStore = IsolatedStorageFile.GetUserStoreForApplication();
                }
            }
            catch (Exception se)
            {
                MessageBox.Show(se.StackTrace);
            }
        }

        /// <summary>
        /// FileMode.Create truncates any existing file, so every write replaces the whole
        /// preference rather than appending.
        /// </summary>
        private static StreamWriter GetStreamWriter(String fileName)
        {
            // Writing a preference counts as saving it, so its save mark is cleared before the
            // file is even opened.
            UnMarkForSaving(fileName);
            StreamWriter sw = null;
            sw = new StreamWriter(new IsolatedStorageFileStream(fileName, FileMode.Create, isoStore));
            return sw;
        }
        private static BinaryWriter GetBinaryWriter(String fileName)
        {
            // Same save-mark clearing and truncating behaviour as GetStreamWriter, for raw bytes.
            UnMarkForSaving(fileName);
            BinaryWriter sw = null;
            sw = new BinaryWriter(new IsolatedStorageFileStream(fileName, FileMode.Create, isoStore));
            return sw;
        }

        private static StreamReader GetStreamReader(String fileName)
        {
            // GetFileNames takes a search pattern, so the loop keeps only an exact name match; a
            // missing file yields null instead of an exception.
            String[] names = isoStore.GetFileNames(fileName);
            foreach (String s in names)
            {
                if (s.Equals(fileName))
                {
                    return new StreamReader(new IsolatedStorageFileStream(fileName, FileMode.Open,
                            isoStore));
                }
            }
            return null;
        }
        /// <summary>
        /// Mirrors GetStreamReader for binary data and likewise returns null when the file does not
        /// exist.
        /// </summary>
        private static BinaryReader GetBinaryReader(String fileName)
        {
            String[] names = isoStore.GetFileNames(fileName);
            foreach (String s in names)
            {
                if (s.Equals(fileName))
                {
                    return new BinaryReader(new IsolatedStorageFileStream(fileName, FileMode.Open,
                            isoStore));
                }               
            }
            return null;
        }

        /// <summary>
        /// Unlike ReadList, never returns null: a missing file gives an empty list.
        /// </summary>
        public static List<String> ReadMRUList(String fileName)
        {
            List<String> retList = ReadList(fileName);
            if (retList == null) return new List<String>();
            return retList;
        }
        ////////////////////////
        //     ArrayList      //
        ////////////////////////
        public static ArrayList ReadArrayList(String fileName)
        {
            ArrayList retList = null;
            StreamReader reader = GetStreamReader(fileName);
            if (reader != null)
            {
                try
                {
                    retList = new ArrayList();
                    // Peek returns -1 at end of stream, so the loop reads every line; each line is
                    // trimmed, so leading and trailing blanks are not preserved.
                    while (reader.Peek() >= 0)
                    {
                        String line = reader.ReadLine();
                        retList.Add(line.Trim());
                    }
                }
                finally
                {
                    reader.Close();
                }
            }
            return retList;
        }

        /// <summary>
        /// Returns null when the file does not exist and an empty list when it exists but is empty,
        /// letting callers tell the two apart.
        /// </summary>
        public static List<String> ReadList(String fileName)
        {
            List < String> retList = null;
            StreamReader reader = GetStreamReader(fileName);
            if (reader != null)
            {
                try
                {
                    retList = new List<String>();
                    while (reader.Peek() >= 0)
                    {
                        String line = reader.ReadLine();
                        retList.Add(line.Trim());
                    }
                }
                finally
                {
                    reader.Close();
                }
            }
            return retList;
        }


        public static List<int> ReadIntList(String fileName)
        {
            List<int> retList = null;
            StreamReader reader = GetStreamReader(fileName);
            if (reader != null)
            {
                try
                {
                    retList = new List<int>();
                    while (reader.Peek() >= 0)
                    {
                        String line = reader.ReadLine();
                        try
                        {
                            retList.Add(int.Parse(line.Trim()));
                        }
                        catch 
                        {
                            // Any line that is not an integer, including a blank one, makes the
                            // whole list null; the finally block still closes the reader.
                            return null;
                        }
                    }
                }
                finally
                {
                    reader.Close();
                }
            }
            return retList;
        }

        public static void WriteArrayList(String fileName, ArrayList list)
        {
            StreamWriter sw = GetStreamWriter(fileName);
            if (sw != null)
            {
                try
                {
                    // Each element is cast to String, so the list may hold only strings.
                    foreach (String s in list)
                    {
                        sw.WriteLine(s);
                    }
                }
                finally
                {
                    sw.Close(); //close the writer
                }
            }
        }

        public static void WriteList(String fileName, List<String> list)
        {
            StreamWriter sw = GetStreamWriter(fileName);
            if (sw != null)
            {
                try
                {
                    foreach (String s in list)
                    {
                        sw.WriteLine(s);
                    }
                }
                finally
                {
                    sw.Close(); //close the writer
                }
            }
        }

        public static void WriteIntList(String fileName, List<int> list)
        {
            StreamWriter sw = GetStreamWriter(fileName);
            if (sw != null)
            {
                try
                {
                    foreach (int i in list)
                    {
                        sw.WriteLine(i);
                    }
                }
                finally
                {
                    sw.Close(); //close the writer
                }
            }
        }
        // only keeps up to the last 20
        public static void WriteMRUList(String fileName, String mruItem)
        {
            List<String> writeList = new List<string>();
            writeList.Add(mruItem) ;
            int count = 1;
            List<String> exist = ReadList(fileName);
            if (exist != null)
            {
                // count starts at 1 for mruItem, so at most MRU_COUNT - 1 old entries are kept.
                for (int i = 0; i < exist.Count && count < MRU_COUNT; i++)
                {
                    if (!writeList.Contains(exist[i]))
                    {
                        writeList.Add(exist[i]);
                        count++;
                    }
                }
            }
            WriteList(fileName, writeList);
        }

        ////////////////////////
        //       String       //
        ////////////////////////
        public static String ReadMultiLineString(String fileName)
        {
            String retStr = null;
            StreamReader reader = GetStreamReader(fileName);
            if (reader != null)
            {
                try
                {
                    while (reader.Peek() >= 0)
                    {
                        String line = reader.ReadLine();
                        // Lines are joined with no separator, so "ab" and "cd" on two lines read
                        // back as "abcd"; string concatenation onto null starts from an empty
                        // string.
                        retStr += line;
                    }
                }
                finally
                {
                    reader.Close();
                }
            }

            // TrimEnd(null) strips trailing white space only; null is returned when the file is
            // missing.
            if (retStr != null) retStr = retStr.TrimEnd(null);
            return retStr;
        }

        public static String ReadString(String fileName)
        {
            String retStr = null;
            StreamReader reader = GetStreamReader(fileName);
            if (reader != null)
            {
                try
                {
                    // Only the first line is read; later lines are ignored.
                    if (reader.Peek() >= 0)
                    {
                        retStr = reader.ReadLine();
                    }
                }
                finally
                {
                    reader.Close();
                }
            }
            if (retStr != null) retStr = retStr.TrimEnd(null);
            return retStr;
        }

        public static String ReadProtectedStringForUser(String fileName)
        {
            return DecryptForUser(fileName);
        }

        public static void WriteProtectedStringForUser(String fileName, String content)
        {
            EncryptForUser(content, fileName);
        }

        public static bool ReadBool(String fileName, bool dflt)
        {
            String str = ReadString(fileName);
            if (str == null) return dflt;
            // Matches the text WriteBool produces ("True" or "False"); any other content reads as
            // false, and only a missing file returns dflt.
            return str.StartsWith("True");
        }

        public static void WriteBool(String fileName, bool val)
        {
            WriteString(fileName, "" + val);
        }

        public static void WriteString(String fileName, String str)
        {
            StreamWriter sw = GetStreamWriter(fileName);
            if (sw != null)
            {
                try
                {
                    sw.WriteLine(str);
                }
                finally
                {
                    sw.Close(); //close the writer
                }
            }
        }

        public static int ReadInt(String fileName, int dflt)
        {
            int value = dflt;
            StreamReader reader = GetStreamReader(fileName);
            bool gotValue = false;
            if (reader != null)
            {
                try
                {
                    // gotValue stops the loop after the first line whether or not it parses; a bad
                    // first line leaves value at dflt.
                    while (reader.Peek() >= 0 && !gotValue)
                    {
                        String line = reader.ReadLine();
                        gotValue = true;
                        try
                        {
                            value = int.Parse(line.Trim());
                        }
                        catch (Exception e)
                        {
                            e.ToString();
                        }
                    }
                }
                finally
                {
                    reader.Close();
                }
            }
            return value;
        }

        public static void WriteInt(String fileName, int val)
        {
            StreamWriter sw = GetStreamWriter(fileName);
            if (sw != null)
            {
                try
                {
                    sw.WriteLine("" + val);
                }
                finally
                {
                    sw.Close(); //close the writer
                }
            }
        }


         /// <summary>
         /// Each line is expected as a string, a space, then an integer. Lines with no space or a
         /// non-integer second token are skipped, and only the first two space-separated tokens are
         /// used, so a Str containing a space will not round-trip.
         /// </summary>
         public static ArrayList ReadStringIntList(String fileName)
        {
            ArrayList retList = null;
            ArrayList list = ReadArrayList(fileName);
            if (list != null)
            {
                retList = new ArrayList();
                foreach (String s in list)
                {
                    String[] subs = s.Split(' ');
                    try
                    {
                        retList.Add(new StringInt(subs[0], int.Parse(subs[1])));
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                    }
                }
            }
            return retList;
        }

        public static void WriteStringIntList(String fileName, ArrayList list)
        {
            ArrayList wlist = new ArrayList();
            foreach (StringInt i in list)
            {
                // char plus string concatenation yields "Str Int", the form ReadStringIntList
                // splits on a space.
                wlist.Add(i.Str + ' ' + i.Int);
            }
            WriteArrayList(fileName, wlist);
        }


        public static Color ReadColor(String file, Color deflt)
        {
            List<int> list = ReadIntList(file);
            // Needs exactly four integers in A, R, G, B order, as WriteColor writes them; a
            // missing file, bad line or wrong count returns deflt. FromArgb throws if a value is
            // outside 0 to 255.
            if (list == null || list.Count != 4) return deflt;
            return Color.FromArgb(list[0], list[1],
                    list[2], list[3]);
        }

        public static void WriteColor(String file, Color clr)
        {
            List<int> list = new List<int>(4);
            list.Add(clr.A);
            list.Add(clr.R);
            list.Add(clr.G);
            list.Add(clr.B);
            WriteIntList(file, list);
        }

        /// <summary>
        /// Maps a preference file name to the PreferenceSaver that marked it; one saver per name, a
        /// later mark replacing an earlier one.
        /// </summary>
        private static Hashtable markedForSave = new Hashtable();

        /// <summary>
        /// Tells a preference which form is saving it, for form closing events
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="obj"></param>
        public static void MarkForSaving(String fileName, PreferenceSaver obj)
        {
            // Indexer assignment adds or overwrites, so marking the same name twice does not
            // throw.
            markedForSave[fileName] = obj;
        }

        /// <summary>
        /// Used to unmark a preference when it's saved
        /// </summary>
        /// <param name="fileName"></param>
        public static void UnMarkForSaving(String fileName)
        {
            // Removing a name that is not present does nothing.
            markedForSave.Remove(fileName);
        }
        /// <summary>
        /// True only when the file is still marked and the mark belongs to obj (by Equals); any
        /// write to the file in between clears the mark. Hashtable returns null for a missing key,
        /// which reads as false.
        /// </summary>
        public static bool IsMustSave(String fileName, PreferenceSaver obj)
        {
            PreferenceSaver pSaver = (PreferenceSaver)markedForSave[fileName];
            if (pSaver == null || !pSaver.Equals(obj)) return false;
            return true;
        }

        /// <summary>
        /// Looks up a "db|dir" line in the mapping file named by mappingType and returns the text
        /// after the first '|' for the first line whose database part equals dbStr exactly. Null
        /// when the file is missing, empty or has no match.
        /// </summary>
        public static String GetRefSitDirForDB(String dbStr, String mappingType)
        {
            ArrayList mappings = ReadArrayList(mappingType);
            if (mappings == null || mappings.Count == 0) return null;
            foreach (String mapping in mappings)
            {
                String[] subs = mapping.Split('|');
                if (subs[0].Equals(dbStr)) return subs[1];
            }
            return null;
        }

        /// <summary>
        /// Rewrites the whole mapping file: the first "db|dir" line for dbStr is replaced, or a new
        /// line is appended. Example: existing "X|D1" with dbStr X and refSitDir D2 becomes "X|D2".
        /// </summary>
        public static void SetRefSitDirForDB(String dbStr, String refSitDir, String mappingType)
        {
            ArrayList mappings = ReadArrayList(mappingType);
            if (mappings == null || mappings.Count == 0)
            {
                mappings = new ArrayList();
            }
            bool exsited = false;
            //replace if exists
            for (int i=0; i<mappings.Count; i++)
            {
                String mapping = (String)mappings[i];
                // Blank lines are passed over but kept in the rewritten file.
                if (mapping.Length == 0) continue;
                String[] subs = mapping.Split('|');
                if (subs[0].Equals(dbStr))
                {
                    exsited = true;
                    mappings[i] = dbStr + "|" + refSitDir;
                    break;
                }
            }
            //add to the mapping
            if (!exsited) mappings.Add(dbStr + "|" + refSitDir);
            WriteArrayList(mappingType, mappings);
        }


        /// <summary>
        /// Accepts only the eight names written by WriteDialogResult, case-sensitive; missing,
        /// empty or "None" gives DialogResult.None and any other text throws ArgumentException.
        /// </summary>
        public static DialogResult ReadDialogResult(String file)
        {
            String str = ReadString(file);
            if (str == null || str.Length == 0 || str.Equals("None"))
                return DialogResult.None;
            if (str.Equals("OK"))
                return DialogResult.OK;
            if (str.Equals("No"))
                return DialogResult.No;
            if (str.Equals("Yes"))
                return DialogResult.Yes;
            if (str.Equals("Cancel"))
                return DialogResult.Cancel;
            if (str.Equals("Abort"))
                return DialogResult.Abort;
            if (str.Equals("Ignore"))
                return DialogResult.Ignore;
            if (str.Equals("Retry"))
                return DialogResult.Retry;
            throw new ArgumentException("unknown dialogresult: " + str);
        }

        /// <summary>
        /// Stores the enum as its name so ReadDialogResult can map it back; values outside the
        /// eight listed cases throw before anything is written.
        /// </summary>
        public static void WriteDialogResult(String file, DialogResult dr)
        {
            String str = null;
            switch (dr)
            {
                case DialogResult.None: 
                    str = "None";break;
                case DialogResult.OK:
                    str = "OK"; break;
                case DialogResult.No:
                    str = "No"; break;
                case DialogResult.Yes:
                    str = "Yes"; break;
                case DialogResult.Cancel:
                    str = "Cancel"; break;
                case DialogResult.Abort:
                    str = "Abort"; break;
                case DialogResult.Ignore:
                    str = "Ignore"; break;
                case DialogResult.Retry:
                    str = "Retry"; break;
                default:
                    throw new ArgumentException("unknown dialogresult: " + dr);
            }
            WriteString(file, str);
        }

        private static void EncryptForUser(String content, String destFile)
        {
            // Data to protect. Convert a string to a byte[] 
            char[] cs = content.ToCharArray();
            // Two bytes per UTF-16 code unit, low byte first, so "A" (0x0041) becomes 0x41, 0x00;
            // DecryptForUser reverses exactly this layout.
            byte[] bytes = new byte[cs.Length * 2];
            int j;
            for (j = 0; j < cs.Length; j++)
            {
                bytes[2 * j] = (byte)(cs[j] & 0xff);
                bytes[2 * j + 1] = (byte)(cs[j] >> 8);
            }

            // Encrypt the data and store the result in a new byte array.
            // The original data remains unchanged (DataProtectionScope.CurrentUser).
            byte[] encryptedDataCurrentUser = ProtectedData.Protect(bytes, s_aditionalEntropy, DataProtectionScope.CurrentUser);

            // Only the encrypted bytes are stored; entropy and scope must match when reading back.
            WriteByteArray(destFile, encryptedDataCurrentUser);
        }
        /// <summary>
        /// Truncates and rewrites the file with the raw bytes, with no length prefix.
        /// </summary>
        public static void WriteByteArray(String file, byte[] bytes)
        {
            BinaryWriter sw = GetBinaryWriter(file);
            if (sw != null)
            {
                try
                {
                    sw.Write(bytes);
                }
                finally
                {
                    sw.Close(); //close the writer
                }
            }
        }

        /// <summary>
        /// Returns null when the file is missing or empty. Only the Windows user who wrote the data
        /// can unprotect it; otherwise Unprotect throws a CryptographicException.
        /// </summary>
        private static String DecryptForUser(String srcFile)
        {
            byte[] encryptedDataCurrentUser = ReadByteArray(srcFile);
            if (encryptedDataCurrentUser == null || encryptedDataCurrentUser.Length == 0)
                return null;
            // Decrypt the data in memory.
            byte[] bytes = ProtectedData.Unprotect(encryptedDataCurrentUser, s_aditionalEntropy, DataProtectionScope.CurrentUser);

            // convert the byte[] back to string
            char[] cs = new char[bytes.Length / 2];
            for (int i = 0; i < cs.Length; i++)
            {
                ushort s = bytes[2 * i];
                // Recombines low and high bytes in the order EncryptForUser wrote them.
                s |= (ushort)(bytes[2 * i + 1] << 8);
                cs[i] = (char)s;
            }
            return new String(cs);
        }
        /// <summary>
        /// first byte is leading byte.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static byte[] ReadByteArray(String file)
        {
            // Starts empty, so a missing file returns an empty array, not null.
            byte[] retArray = new byte[0];
            BinaryReader reader = GetBinaryReader(file);
            if (reader != null)
            {
                try
                {
                    // Reads in blocks of up to 1000 bytes until ReadBytes returns none; each block
                    // grows the result by copying the old bytes and then the new ones, so a
                    // 2500-byte file goes through arrays of 1000, 2000 and 2500 bytes.
                    byte[] tmpBytes = reader.ReadBytes(1000);
                    while (tmpBytes.Length > 0)
                    {
                        int oldlength = retArray.Length;
                        byte[] oldArray = retArray;
                        retArray = new byte[oldlength + tmpBytes.Length];
                        for (int j = 0; j < oldlength; j++)
                        {
                            retArray[j] = oldArray[j];
                        }
                        for (int j = oldlength; j < oldlength + tmpBytes.Length; j++)
                        {
                            retArray[j] = tmpBytes[j - oldlength];
                        }
                        tmpBytes = reader.ReadBytes(1000);
                    }
                }
                finally
                {
                    reader.Close();
                }
            }

            return retArray;
        }

    }
}
