/*
 * Static tests that sort notice type codes into three groups, each returning true only when the
 * string exactly and case-sensitively equals one of its fixed codes, and false for null or any
 * other value; the constructor only passes its argument to the base constructor.
 */
using System;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.utils
{
	public class OSSelectionParams : SelectionParams
	{
		public OSSelectionParams(AdmGeoBase _agb) : base(_agb) {}

		public static bool IsEquivalentG11G12(string noticeType)
		{
			return ("1A1".Equals(noticeType) ||
							"T11".Equals(noticeType) ||
							"T12".Equals(noticeType) ||
							"G11".Equals(noticeType) ||
							"G12".Equals(noticeType));
		}
		public static bool IsEquivalentG13(string noticeType)
		{
			return ("1B1".Equals(noticeType) ||
							"T13".Equals(noticeType) ||
							"G13".Equals(noticeType));
		}

		public static bool IsEquivalentG14(string noticeType)
		{
			return ("1C1".Equals(noticeType) ||
							"T14".Equals(noticeType) ||
							"G14".Equals(noticeType));
		}
	}
}
