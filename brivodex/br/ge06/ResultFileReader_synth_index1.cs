/*
 * Reads fixed-width text files found in a directory by a search pattern, in which each data row
 * comes after the first line starting with "START". Rows shorter than 34 characters are skipped. A
 * row holds an index in columns 0-6, a reference in 8-27, a three-character type code in 29-31, a
 * terrakey in 64-71 and a linked index in 81-87. PrepareTerrakeyToIdxLookup builds the
 * terrakey-to-index map that PrepareSynthIndexLookup then checks against, so it has to run first.
 * FixLinkedIdxs uses the linked-index column to reorder a caller's LinkedReq array in place.
 */
using System.Collections;
using System.Data;
using brivodex.br.ge06.utils;
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace brivodex.br.ge06
{
    public class ResultFileReader_synth_index1 : ResultFileReader
    {
        /// <summary>
        /// Keyed by type code followed by the trimmed reference, as built in
        /// PrepareSynthIndexLookup; each value is the DigitalReq whose terrakey the file row must
        /// repeat.
        /// </summary>
        private Hashtable digitalLookup;

        public ResultFileReader_synth_index1(Hashtable digital)
        {
            digitalLookup = digital;
        }

        /// <summary>
        /// Requires exactly one matching file and throws for none or several. The returned array is
        /// sized Count + 1 and indexed directly by the file's index column, so an index above Count
        /// throws IndexOutOfRangeException, and slots that no row names stay null.
        /// </summary>
        public DigitalReq[] PrepareSynthIndexLookup(String dir, String filter, Hashtable terrakeyToIdxLookup)
        {
            String[] files = Directory.GetFiles(dir, filter);
            DigitalReq[] result = new DigitalReq[terrakeyToIdxLookup.Count + 1];
            if (files.Length == 1)
            {
                FileStream fsIn = new FileStream(files[0], FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fsIn, Encoding.Default);
                result = PrepareSynthIndexLookup(sr, terrakeyToIdxLookup);
                sr.Close();
                fsIn.Close();
            }
            else if (files.Length > 1)
                throw new Exception("More than one " + filter + " file in directory");
            else
                throw new Exception("Missing " + filter + " file in directory");
            return result;
        }
        private DigitalReq[] PrepareSynthIndexLookup(StreamReader sr, Hashtable terrakeyToIdxLookup)
        {
            DigitalReq[] result = new DigitalReq[terrakeyToIdxLookup.Count + 1];
            bool foundSTART = false;
            while (sr.Peek() > -1)
            {
                String line = sr.ReadLine();
                // The START line itself is consumed by the continue, so parsing begins on the line
                // after it.
                if (!foundSTART)
                {
                    if (line.StartsWith("START"))
                        foundSTART = true;
                    continue;
                }
                // Lines shorter than 34 characters are skipped, but later reads use columns 64
                // to 71, so a line between 34 and 72 characters long fails in Substring.
                if (line.Length < 34)
                    continue;
                String synthIdxStr = line.Substring(0, 7).Trim();
                int synthIdx = int.Parse(synthIdxStr);
                String syntFileTypeCode = line.Substring(29, 3);
                // The type code goes first: code "ABC" with reference "  123   " gives the key
                // "ABC123".
                String synthAdmRefNoStr = syntFileTypeCode + line.Substring(8, 20).Trim();
                DigitalReq dr = null;
                Object drObj = digitalLookup[synthAdmRefNoStr];
                if (drObj == null)
                    throw new Exception("ResultFileReader_synth_index1: Cannot find terrakey for adm_ref_id: " + synthAdmRefNoStr);
                dr = (DigitalReq)drObj;
                String renamedRegTerrakeyStr = line.Substring(64, 8).Trim();
                int renamedTerrakey = int.Parse(renamedRegTerrakeyStr);
                // The file's terrakey must equal the one already held by the DigitalReq found for
                // this reference.
                if (renamedTerrakey != dr.terrakey)
                    throw new Exception("ResultFileReader_synth_index1: Terrakey mismatch for adm_ref_id: " + synthAdmRefNoStr);
                // Check that terrakeyToIdxLookup[terrakey] equals idx
                if (synthIdx != (int)terrakeyToIdxLookup[renamedTerrakey])
                    throw new Exception("ResultFileReader_synth_index1: Terrakey Idx mismatch between Dana and Lee for adm_ref_id: " + synthAdmRefNoStr);
                // A repeated index overwrites the earlier row's entry without an error.
                result[synthIdx] = dr;
            }
            return result;
        }
        public override void TestRoundTrip(DataSet ds, StreamWriter sw)
        {
        }

        /// <summary>
        /// Besides returning terrakey to index, this appends every terrakey to terrakeysInOrder in
        /// file order, keeping whatever the list already held.
        /// </summary>
        public static Hashtable PrepareTerrakeyToIdxLookup(String dir, String filter, ArrayList terrakeysInOrder)
        {
            Hashtable result = null;
            String[] files = Directory.GetFiles(dir, filter);
            if (files.Length == 1)
            {
                FileStream fsIn = new FileStream(files[0], FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fsIn, Encoding.Default);
                result = PrepareTerrakeyToIdxLookup(sr, terrakeysInOrder);
                sr.Close();
                fsIn.Close();
            }
            else if (files.Length > 1)
                throw new Exception("More than one " + filter + " file in directory");
            else
                throw new Exception("Missing " + filter + " file in directory");
            return result;
        }
        private static Hashtable PrepareTerrakeyToIdxLookup(StreamReader sr, ArrayList terrakeysInOrder)
        {
            Hashtable idxByThhdName = new Hashtable();
            bool foundSTART = false;
            while (sr.Peek() > -1)
            {
                String line = sr.ReadLine();
                if (!foundSTART)
                {
                    if (line.StartsWith("START"))
                        foundSTART = true;
                    continue;
                }
                if (line.Length < 34)
                    continue;
                String synthIdxStr = line.Substring(0, 7).Trim();
                int synthIdx = int.Parse(synthIdxStr);
               
                String renamedTerrakeyStr = line.Substring(64, 8).Trim();
                int renamedTerrakey = int.Parse(renamedTerrakeyStr);
                // Hashtable.Add throws ArgumentException on a repeated terrakey, which happens
                // before the list append, so the list never receives it twice.
                idxByThhdName.Add(renamedTerrakey, synthIdx);
                terrakeysInOrder.Add(renamedTerrakey);
            }
            return idxByThhdName;
        }

        /// <summary>
        /// Builds the same kind of map as PrepareTerrakeyToIdxLookup, but its value is the linked
        /// index from columns 81-87.
        /// </summary>
        private static Hashtable PrepareTerrakeyToLinkedIdxLookup(String dir, String filter)
        {
            Hashtable result = null;
            String[] files = Directory.GetFiles(dir, filter);
            if (files.Length == 1)
            {
                FileStream fsIn = new FileStream(files[0], FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fsIn, Encoding.Default);
                result = PrepareTerrakeyToLinkedIdxLookup(sr);
                sr.Close();
                fsIn.Close();
            }
            else if (files.Length > 1)
                throw new Exception("More than one " + filter + " file in directory");
            else
                throw new Exception("Missing " + filter + " file in directory");
            return result;
        }
        private static Hashtable PrepareTerrakeyToLinkedIdxLookup(StreamReader sr)
        {
            Hashtable idxByThhdName = new Hashtable();
            bool foundSTART = false;
            while (sr.Peek() > -1)
            {
                String line = sr.ReadLine();
                if (!foundSTART)
                {
                    if (line.StartsWith("START"))
                        foundSTART = true;
                    continue;
                }
                if (line.Length < 34)
                    continue;

                String renamedTerrakeyStr = line.Substring(64, 8).Trim();
                int renamedTerrakey = int.Parse(renamedTerrakeyStr);
                String linkedIdxStr = line.Substring(81, 7).Trim();
                int linkedIdx = int.Parse(linkedIdxStr);
                idxByThhdName.Add(renamedTerrakey, linkedIdx);
            }
            return idxByThhdName;
        }

        /// <summary>
        /// Returns false without touching anything when no file matches, and throws when several
        /// match. Otherwise it returns true only after rebuilding lqs in place, so the caller's own
        /// array sees the new layout.
        /// </summary>
        public static bool FixLinkedIdxs(LinkedReq[] lqs, Dictionary<int, DigitalReq> dqsByTkHash, String dir, String filter)
        {
            String[] files = Directory.GetFiles(dir, filter);
            if (files.Length < 1)
            {
                return false;
            }
            if (files.Length > 1)
            {
                throw new ArgumentException("too many files");
            }
            //else files.Length==1
            Hashtable terrakeyToIdxLookup = PrepareTerrakeyToLinkedIdxLookup(dir, filter);
            bool needFix = false;
            // Stops at the first mismatch. Only DigitalReqs visited before that point are checked
            // for a missing linked index, and a later one without an entry fails in the unboxing
            // cast during the rebuild.
            foreach (DigitalReq dq in dqsByTkHash.Values)
            {
                Object synthIdx = terrakeyToIdxLookup[dq.terrakey];
                if (synthIdx == null)
                {
                    throw new ApplicationException("terrakey with no linked idx: " + dq.terrakey);
                }
                if ((int)synthIdx != dq.linkedIdx)
                {
                    needFix = true;
                    break;
                }
            }

            if (needFix)
            {
                // The snapshot is needed because lqs is cleared and refilled, while lookups still
                // use the old positions.
                LinkedReq[] oldLqs = new LinkedReq[lqs.Length];
                lqs.CopyTo(oldLqs, 0);
                for (int i = 0; i < lqs.Length; i++)
                {
                    lqs[i] = null;
                }
                foreach (DigitalReq dq in dqsByTkHash.Values)
                {
                    int synthIdx = (int)terrakeyToIdxLookup[dq.terrakey];
                    // When two DigitalReqs map to the same new index, the first one's LinkedReq
                    // keeps the slot and the second only has its linkedIdx updated. Example:
                    // linkedIdx 3 and file value 5 move oldLqs[3] to lqs[5], set its idx to 5 and
                    // set dq.linkedIdx to 5. Old entries that no DigitalReq points at are dropped.
                    if (lqs[synthIdx] == null)
                    {
                        LinkedReq oldLq = oldLqs[dq.linkedIdx];
                        oldLq.idx = synthIdx;
                        lqs[synthIdx] = oldLq;
                    }
                    dq.linkedIdx = synthIdx;
                }
            }
            return needFix;
        }
    }
}
