/*
 * Writes one fixed-width line per terrakey found in either the required or the notified admin
 * strings, in ascending terrakey order through a SortedSet. The terrakey is right-aligned in 11
 * characters, then comes the required text padded to 255, then the notified text. A string longer
 * than 255 characters throws ApplicationException.
 */
namespace brivodex.br.ge06
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	using SortedSet=Iesi.Collections.SortedSet;


	public class ResultFileWriterOSCoord : ResultFileWriter
	{
		protected Dictionary<int, string> required = null;
		protected Dictionary<int, string> notified = null;
		public ResultFileWriterOSCoord
											( Dictionary<int, string> _required
											, Dictionary<int, string> _notified
											)
			:base()
		{
			this.required = _required;
			this.notified = _notified;
		}	
		
		protected override void Write(StreamWriter sw)
		{
			SortedSet terrakeys = new SortedSet();
			terrakeys.AddAll(required.Keys);
			terrakeys.AddAll(notified.Keys);
			foreach (int tk in terrakeys)
			{
				if (required.ContainsKey(tk) && notified.ContainsKey(tk))
				{
					if (required[tk].Length > 255 || notified[tk].Length > 255)
						throw new ApplicationException("too many adms to fit into database field");
					// Only the required column is padded, so the notified text always starts at
					// character 266.
					sw.WriteLine("{0,11}{1,-255}{2}", tk, required[tk], notified[tk]);
				}
				else if (required.ContainsKey(tk))
				{
					if (required[tk].Length > 255)
						throw new ApplicationException("too many adms to fit into database field");
					// Required-only rows stop after the required text, without padding.
					sw.WriteLine("{0,11}{1}", tk, required[tk]);
				}
				else if (notified.ContainsKey(tk))
				{
					if (notified[tk].Length > 255)
						throw new ApplicationException("too many adms to fit into database field");
					// Notified-only rows write 255 spaces in place of the required column to keep
					// the notified offset.
					sw.WriteLine("{0,11}{1,-255}{2}", tk, "", notified[tk]);
				}
			}
		}
	}
}
