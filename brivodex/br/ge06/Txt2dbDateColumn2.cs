using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Ingres.Client;
using Iesi.Collections.Generic;


namespace brivodex.br.ge06
{
	/// <summary>
	/// Date column writer
	/// </summary>
	public class Txt2dbDateColumn2 : Txt2dbColumn2
	{
		protected bool isTimeIgnored;

		/// <summary>
		/// Width is fixed by the time flag, 10 for "dd.mm.yyyy" and 19 for "dd.mm.yyyy hh:mm:ss";
		/// SetWidth is left empty so nothing else overrides this.
		/// </summary>
		public Txt2dbDateColumn2(string _FieldName, bool _nullable, bool _isTimeIgnored)
			: base(typeof(DateTime), System.Data.DbType.DateTime, Txt2db2.DataTypes.Date, _FieldName, _nullable, _nullable) {
			isTimeIgnored = _isTimeIgnored;

			if (isTimeIgnored) 
				width = 10;
			else
				width = 19;
		}

		protected override void SetWidth()
		{
		}

		/// <summary>
		/// DateTime of zero ticks, i.e. 01.01.0001 00:00:00, is written out the same as a null.
		/// </summary>
		protected DateTime EQUIVALENT_TO_NULL = new DateTime(0);

		public override bool IsEquivalentToNull(object o)
		{
			if (base.IsEquivalentToNull(o))
				return true;

			// Only reached when the base check says the value is not null, so the cast assumes a
			// DateTime.
			return ((DateTime)o).Equals(EQUIVALENT_TO_NULL);
		}

		public override void WriteToStream(System.IO.TextWriter sw, object val, bool forUpload) {

			if (IsEquivalentToNull(val)) {
				if (forUpload) {
					// The null marker is 8 characters; the rest of the column width is padded with
					// spaces so later columns keep their positions.
					sw.Write("]^NULL^[");
					if (width > 8)
						sw.Write(Txt2db2.SPACES(width - 8));
				}
				else
					sw.Write(Txt2db2.SPACES(width));
				return;
			}

			DateTime d = (DateTime)val;

			// Upload format pads month and day but not the year, so a year below 1000 gives fewer
			// than 10 characters and shifts later columns.
			if (forUpload) { // YYYY.MM.DD
				sw.Write(d.Year);
				sw.Write('.');
				if (d.Month < 10) sw.Write('0');
				sw.Write(d.Month);
				sw.Write('.');
				if (d.Day < 10) sw.Write('0');
				sw.Write(d.Day);
				if (width > 10)
					sw.Write(Txt2db2.SPACES(width - 10));
			}
			else {  // dd.mm.yyyy or dd.mm.yyyy hh:mm:ss
				// Workaround: previously we wrote in the format MM/DD/YYYY because this format works 
				// in sql server regardless of what the user set the regional settings. But with ingres
				// it turned out to be a problem:
				//   Can't convert "12/26/2013" to a date value. No default found; so NULL substituted 
				//   We need to change the format to DD.MM.YYYY.
				if (d.Day < 10) sw.Write('0');
				sw.Write(d.Day);
				sw.Write('.');
				if (d.Month < 10) sw.Write('0');
				sw.Write(d.Month);
				sw.Write('.');
				sw.Write(d.Year);

				// then write the time
				if (width > 10) {   // time is not ignored
					sw.Write(' ');
					if (d.Hour < 10) sw.Write('0');
					sw.Write(d.Hour);
					sw.Write(':');
					if (d.Minute < 10) sw.Write('0');
					sw.Write(d.Minute);
					sw.Write(':');
					if (d.Second < 10) sw.Write('0');
					sw.Write(d.Second);
				}
			}
		}
	}
}
