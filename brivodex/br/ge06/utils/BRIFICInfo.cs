/*
 * Holds a circ number with its publication and meeting dates, plus dates 40 and 75 days after
 * publication.
 */
using System;

namespace brivodex.br.ge06.utils
{
	public class BRIFICInfo
	{
		public DateTime published;
		public DateTime meeting;
		public DateTime date40;
		public DateTime date75;
		public int circ;
		public BRIFICInfo(int _circ, DateTime _published, DateTime _meeting)
		{
			circ = _circ;
			published = _published;
			date40 = _published.AddDays(40);
			date75 = _published.AddDays(75);
			meeting = _meeting;
		}
	}
}
