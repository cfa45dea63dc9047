/*
 * Keeps a hard-coded table of BRIFIC entries, each with a number and two dates. It answers lookups
 * by number and finds the next entry whose publication or meeting date is still ahead of the
 * current time. A static constructor fills the table keyed by number, then walks it in ascending
 * key order. The walk checks that each entry's meeting is not after its publication and that circ
 * values and both date series never go down, and it builds two date-keyed indexes and a list of
 * circ values. All state is static and built once; the public methods only read it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Entries exist only in the static constructor, so extending coverage means adding lines
	/// there; when every listed date has passed, the "next" queries throw instead of returning an
	/// entry.
	/// </summary>
	public class BRIFICUtil
	{
		/// <summary>
		/// Primary table, keyed by the number that GetInfo receives. A SortedDictionary enumerates
		/// Values in ascending key order, and the order checks in the constructor rely on that.
		/// </summary>
		private static SortedDictionary<int, BRIFICInfo> brificInfos = new SortedDictionary<int, BRIFICInfo>();
		/// <summary>
		/// Index by meeting date. SortedList keeps its keys ascending, so GetNextForMeeting can
		/// stop at the first future key, and Add throws if two entries share a meeting date.
		/// </summary>
		private static SortedList<DateTime, BRIFICInfo> brificInfosByMeetingDate = new SortedList<DateTime, BRIFICInfo>();
		/// <summary>
		/// Index by publication date, kept in the same ascending order and with the same
		/// duplicate-key rule, for GetNextForPub.
		/// </summary>
		private static SortedList<DateTime, BRIFICInfo> brificInfosByPubDate = new SortedList<DateTime, BRIFICInfo>();
		/// <summary>
		/// Circ values of all entries, largest first, because every entry after the first is
		/// inserted at index 0.
		/// </summary>
		private static List<int> circs = new List<int>();
		private static List<int> specSecs = new List<int>();

		/// <summary>
		/// Runs once, before the class is first used; any exception thrown here reaches callers as
		/// a TypeInitializationException and leaves the class unusable for the rest of the process.
		/// </summary>
		static BRIFICUtil()
		{
			int ID;
			// With this format provider each date string is read day first, so "09.01.2007"
			// becomes 9 January 2007 at midnight.
			DateTimeFormatInfo dfi = new DateTimeFormatInfo();
			dfi.ShortDatePattern = "dd.MM.yyyy";

			// Each ID is both the dictionary key and the first constructor argument, and Add
			// throws ArgumentException on a repeated ID. New entries must keep both dates rising
			// with the ID, or the checks after the list throw.
			ID = 2567;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("18.04.2006", dfi), DateTime.Parse("03.04.2006", dfi)));
			ID = 2584;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("12.12.2006", dfi), DateTime.Parse("30.11.2006", dfi)));
			ID = 2585;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("09.01.2007", dfi), DateTime.Parse("14.12.2006", dfi)));
			ID = 2586;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("23.01.2007", dfi), DateTime.Parse("11.01.2007", dfi)));
			ID = 2587;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("06.02.2007", dfi), DateTime.Parse("25.01.2007", dfi)));
			ID = 2588;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("20.02.2007", dfi), DateTime.Parse("08.02.2007", dfi)));
			ID = 2589;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("06.03.2007", dfi), DateTime.Parse("22.02.2007", dfi)));
			ID = 2590;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("20.03.2007", dfi), DateTime.Parse("08.03.2007", dfi)));
			ID = 2591;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("03.04.2007", dfi), DateTime.Parse("22.03.2007", dfi)));
			ID = 2592;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("17.04.2007", dfi), DateTime.Parse("05.04.2007", dfi)));
			ID = 2593;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("01.05.2007", dfi), DateTime.Parse("19.04.2007", dfi)));
			ID = 2594;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("15.05.2007", dfi), DateTime.Parse("03.05.2007", dfi)));
			ID = 2595;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("29.05.2007", dfi), DateTime.Parse("17.05.2007", dfi)));
			ID = 2596;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("12.06.2007", dfi), DateTime.Parse("31.05.2007", dfi)));
			ID = 2597;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("26.06.2007", dfi), DateTime.Parse("14.06.2007", dfi)));
			ID = 2598;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("10.07.2007", dfi), DateTime.Parse("28.06.2007", dfi)));
			ID = 2599;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("24.07.2007", dfi), DateTime.Parse("12.07.2007", dfi)));
			ID = 2600;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("07.08.2007", dfi), DateTime.Parse("26.07.2007", dfi)));
			ID = 2601;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("21.08.2007", dfi), DateTime.Parse("09.08.2007", dfi)));
			ID = 2602;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("04.09.2007", dfi), DateTime.Parse("23.08.2007", dfi)));
			ID = 2603;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("18.09.2007", dfi), DateTime.Parse("06.09.2007", dfi)));
			ID = 2604;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("02.10.2007", dfi), DateTime.Parse("20.09.2007", dfi)));
			ID = 2605;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("16.10.2007", dfi), DateTime.Parse("04.10.2007", dfi)));
			ID = 2606;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("30.10.2007", dfi), DateTime.Parse("18.10.2007", dfi)));
			ID = 2607;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("13.11.2007", dfi), DateTime.Parse("01.11.2007", dfi)));
			ID = 2608;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("27.11.2007", dfi), DateTime.Parse("15.11.2007", dfi)));
			ID = 2609;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("11.12.2007", dfi), DateTime.Parse("29.11.2007", dfi)));
			ID = 2610;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("08.01.2008", dfi), DateTime.Parse("13.12.2007", dfi)));
			ID = 2611;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("22.01.2008", dfi), DateTime.Parse("10.01.2008", dfi)));
			ID = 2612;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("05.02.2008", dfi), DateTime.Parse("24.01.2008", dfi)));
			ID = 2613;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("19.02.2008", dfi), DateTime.Parse("07.02.2008", dfi)));
			ID = 2614;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("04.03.2008", dfi), DateTime.Parse("21.02.2008", dfi)));
			ID = 2615;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("18.03.2008", dfi), DateTime.Parse("06.03.2008", dfi)));
			ID = 2616;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("01.04.2008", dfi), DateTime.Parse("20.03.2008", dfi)));
			ID = 2617;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("15.04.2008", dfi), DateTime.Parse("03.04.2008", dfi)));
			ID = 2618;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("29.04.2008", dfi), DateTime.Parse("17.04.2008", dfi)));
			ID = 2619;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("13.05.2008", dfi), DateTime.Parse("01.05.2008", dfi)));
			ID = 2620;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("27.05.2008", dfi), DateTime.Parse("15.05.2008", dfi)));
			ID = 2621;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("10.06.2008", dfi), DateTime.Parse("29.05.2008", dfi)));
			ID = 2622;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("24.06.2008", dfi), DateTime.Parse("12.06.2008", dfi)));
			ID = 2623;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("08.07.2008", dfi), DateTime.Parse("26.06.2008", dfi)));
			ID = 2624;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("22.07.2008", dfi), DateTime.Parse("10.07.2008", dfi)));
			ID = 2625;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("05.08.2008", dfi), DateTime.Parse("27.07.2008", dfi)));
			ID = 2626;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("19.08.2008", dfi), DateTime.Parse("07.08.2008", dfi)));
			ID = 2627;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("02.09.2008", dfi), DateTime.Parse("21.08.2008", dfi)));
			ID = 2628;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("16.09.2008", dfi), DateTime.Parse("04.09.2008", dfi)));
			ID = 2629;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("30.09.2008", dfi), DateTime.Parse("18.09.2008", dfi)));
			ID = 2630;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("14.10.2008", dfi), DateTime.Parse("02.10.2008", dfi)));
			ID = 2631;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("28.10.2008", dfi), DateTime.Parse("16.10.2008", dfi)));
			ID = 2632;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("11.11.2008", dfi), DateTime.Parse("30.10.2008", dfi)));
			ID = 2633;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("25.11.2008", dfi), DateTime.Parse("13.11.2008", dfi)));
			ID = 2634;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("09.12.2008", dfi), DateTime.Parse("27.11.2008", dfi)));
			ID = 2635;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("13.01.2009", dfi), DateTime.Parse("11.12.2008", dfi)));
			ID = 2636;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("27.01.2009", dfi), DateTime.Parse("15.01.2009", dfi)));
			ID = 2637;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("10.02.2009", dfi), DateTime.Parse("29.01.2009", dfi)));
			ID = 2638;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("24.02.2009", dfi), DateTime.Parse("12.02.2009", dfi)));
			ID = 2639;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("10.03.2009", dfi), DateTime.Parse("26.02.2009", dfi)));
			ID = 2640;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("24.03.2009", dfi), DateTime.Parse("12.03.2009", dfi)));
			ID = 2641;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("07.04.2009", dfi), DateTime.Parse("26.03.2009", dfi)));
			ID = 2642;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("21.04.2009", dfi), DateTime.Parse("09.04.2009", dfi)));
			ID = 2643;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("05.05.2009", dfi), DateTime.Parse("23.04.2009", dfi)));
			ID = 2644;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("19.05.2009", dfi), DateTime.Parse("07.05.2009", dfi)));
			ID = 2645;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("02.06.2009", dfi), DateTime.Parse("21.05.2009", dfi)));
			ID = 2646;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("16.06.2009", dfi), DateTime.Parse("04.06.2009", dfi)));
			ID = 2647;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("30.06.2009", dfi), DateTime.Parse("18.06.2009", dfi)));
			ID = 2648;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("14.07.2009", dfi), DateTime.Parse("02.07.2009", dfi)));
			ID = 2649;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("28.07.2009", dfi), DateTime.Parse("16.07.2009", dfi)));
			ID = 2650;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("11.08.2009", dfi), DateTime.Parse("30.07.2009", dfi)));
			ID = 2651;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("25.08.2009", dfi), DateTime.Parse("13.08.2009", dfi)));
			ID = 2652;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("08.09.2009", dfi), DateTime.Parse("27.08.2009", dfi)));
			ID = 2653;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("22.09.2009", dfi), DateTime.Parse("10.09.2009", dfi)));
			ID = 2654;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("06.10.2009", dfi), DateTime.Parse("24.09.2009", dfi)));
			ID = 2655;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("20.10.2009", dfi), DateTime.Parse("08.10.2009", dfi)));
			ID = 2656;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("03.11.2009", dfi), DateTime.Parse("22.10.2009", dfi)));
			ID = 2657;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("17.11.2009", dfi), DateTime.Parse("05.11.2009", dfi)));
			ID = 2658;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("01.12.2009", dfi), DateTime.Parse("19.11.2009", dfi)));
			ID = 2659;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("15.12.2009", dfi), DateTime.Parse("03.12.2009", dfi)));
			ID = 2660;
			brificInfos.Add(ID, new BRIFICInfo(ID, DateTime.Parse("12.01.2010", dfi), DateTime.Parse("17.12.2009", dfi)));


			// Values arrive in ascending key order, so each check compares an entry only with what
			// was accepted before it.
			foreach (BRIFICInfo info in brificInfos.Values)
			{
				// Rejects an entry whose meeting date is later than its published date; equal
				// dates pass.
				if (info.meeting.CompareTo(info.published) > 0)
				{
					throw new Exception("BRIFIC " + info.circ + " is published before the meeting");
				}
				// circs[0] holds the circ value of the previous entry, so a falling circ value
				// throws; an equal one passes.
				if (circs.Count > 0 && info.circ < circs[0])
				{
					throw new Exception("BRIFIC " + info.circ + " is out of circ order");
				}
				// Keys[Count - 1] is the latest meeting date accepted so far. An earlier date
				// throws here, while an equal date passes this check but makes the Add below throw
				// ArgumentException for the duplicate key.
				if (brificInfosByMeetingDate.Count > 0 && info.meeting.CompareTo(brificInfosByMeetingDate.Keys[brificInfosByMeetingDate.Count - 1]) < 0)
				{
					throw new Exception("BRIFIC " + info.circ + " is out of meeting order");
				}
				// Same rule for publication dates, using the last key of the publication index.
				if (brificInfosByPubDate.Count > 0 && info.published.CompareTo(brificInfosByPubDate.Keys[brificInfosByPubDate.Count - 1]) < 0)
				{
					throw new Exception("BRIFIC " + info.circ + " is out of published order");
				}
				// The first value is appended and every later one goes to the front. With circ
				// values 2567, 2584 and 2585 taken in that order, the list reads 2585, 2584, 2567.
				if (circs.Count == 0)
				{
					circs.Add(info.circ);
				}
				else
				{
					circs.Insert(0, info.circ);
				}
				brificInfosByMeetingDate.Add(info.meeting, info);
				brificInfosByPubDate.Add(info.published, info);
			}
		}

		public static List<int> Circs
		{
			get
			{
				// Returns a new list with all elements, so callers can sort or edit it without
				// changing the internal list; it arrives largest first.
				return circs.GetRange(0, circs.Count);
			}
		}

		public static BRIFICInfo GetInfo(int number)
		{
			// An unknown number is not in the hard-coded table, so the method throws
			// ApplicationException rather than returning null.
			if (brificInfos.ContainsKey(number))
			{
				return brificInfos[number];
			}
			else
			{
				throw new ApplicationException("BRIFICInfo needs to be updated");
			}
		}

		/// <summary>
		/// Scans publication dates from earliest to latest and returns the first one strictly later
		/// than the local current time. Dates were parsed at midnight, so an entry's own day
		/// already counts as past: at 09:00 on 12.01.2010, the entry keyed 12.01.2010 00:00 is
		/// skipped. Throws once every date has passed.
		/// </summary>
		public static BRIFICInfo GetNextForPub()
		{
			foreach (KeyValuePair<DateTime, BRIFICInfo> entry in brificInfosByPubDate)
			{
				if (entry.Key.CompareTo(DateTime.Now) > 0)
				{
					return entry.Value;
				}
			}
			throw new ApplicationException("BRIFICInfo needs to be updated");
		}

		/// <summary>
		/// Same scan over meeting dates, with the same strict comparison and the same exception
		/// when no meeting lies ahead.
		/// </summary>
		public static BRIFICInfo GetNextForMeeting()
		{
			foreach (KeyValuePair<DateTime, BRIFICInfo> entry in brificInfosByMeetingDate)
			{
				if (entry.Key.CompareTo(DateTime.Now) > 0)
				{
					return entry.Value;
				}
			}
			throw new ApplicationException("BRIFICInfo needs to be updated");
		}
	}
}
