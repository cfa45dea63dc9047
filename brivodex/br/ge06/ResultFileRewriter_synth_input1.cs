using System;
using System.IO;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;
using Ingres.Client;
using Iesi.Collections.Generic;


namespace brivodex.br.ge06
{
	public class ResultFileRewriter_synth_input1 : ResultFileRewriter
	{
		int max;

		protected static char[] BLANK = new char[] { ' ' };

		public ResultFileRewriter_synth_input1(int maxLinkedIdx, bool _isUHF) : base(_isUHF) {
			max = maxLinkedIdx;
		}

		protected override int ReadAndRewrite(StreamReader sr, StreamWriter sw) {
			string line = "";

			// The index is right-aligned in 7 characters to match the record prefix, e.g. max 42
			// becomes "     42".
			string maxStr = String.Format("{0,7}", max);

			bool isCorrectRecordType = false;
			bool bracelet = false;


			// Lines are skipped until the first one starting with record type 1; from then on
			// every line is copied, including the one matching maxStr, and reading stops after it.
			while ((line = sr.ReadLine()) != null && !bracelet) {
				if (!isCorrectRecordType) {
					if (!line.StartsWith("      1")) // Note we need to remove f2/f3 diffraction line. But for UHF band we can keep that, still 
						// in record type 1!!
						continue;
					else
						isCorrectRecordType = true;

				}

				// Matching the text prefix instead of comparing numbers means reading stops only
				// on a line whose index field equals max exactly.
				if (line.StartsWith(maxStr))   // do NOT use if (i >= max), because this fails when max is non-integer. This WILL happen when max is
					// the highest index of synthetic (non-real) res-WITHOUT a neighbor with index higher than it. Then max is e.g. 2200 + 1/3.
					bracelet = true;

				// the first 7 chars are: The index of interface this record, 1 for Serv A, etc.; the next 1 is indicator whether this interface is planned or not:
				// planned / unplannd/ predicted; the next 49 are radioid
				// Then we need the "radio record only" 

				if (isUHF)   // the 28th char is the index pointing to radio ID; we use 49 chars
					sw.WriteLine(line.Substring(28, 49));
				else
					sw.WriteLine(line.Substring(11, 70));
			}


			// Always returns 0, whatever number of lines was copied.
			return 0;
		}
	}
}
