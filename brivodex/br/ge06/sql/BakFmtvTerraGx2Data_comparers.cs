/*
 * Supplies IComparer classes that order BakFmtvTerraGx2Data objects by a single field each, in
 * ascending or descending form, for use with untyped sorts such as ArrayList.Sort. Each Compare
 * casts both arguments straight to BakFmtvTerraGx2Data, so a list holding any other type makes the
 * sort throw InvalidCastException. The plan_entry, ref_plan_cfg, spect_mask and freq_block
 * comparers check for null first. Ascending puts null first and descending puts it last, which
 * makes each DESC comparer the exact mirror of its ASC partner. freq_max is compared directly with
 * no null check.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql{

	// Sort ASC Specific classes
	public class BakFmtvTerraGx2Data_freq_max_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			// The order is whatever freq_max's own CompareTo defines; this class adds nothing to
			// it.
			return ((BakFmtvTerraGx2Data) x).freq_max.CompareTo(((BakFmtvTerraGx2Data) y).freq_max);
		}
	}

	// Sort DESC Specific classes
	public class BakFmtvTerraGx2Data_freq_max_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			// Negating the ascending result reverses the order: if x.freq_max is smaller,
			// CompareTo is negative, this returns a positive value, and x sorts after y.
			return -( ((BakFmtvTerraGx2Data) x).freq_max.CompareTo(((BakFmtvTerraGx2Data) y).freq_max) );
		}
	}

	// Sort ASC Specific classes
	public class BakFmtvTerraGx2Data_plan_entry_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakFmtvTerraGx2Data tx = (BakFmtvTerraGx2Data) x;
			BakFmtvTerraGx2Data ty = (BakFmtvTerraGx2Data) y;
			// Two nulls count as equal; otherwise a lone null sorts first, e.g. x null and y set
			// returns -1, so null entries lead an ascending list.
			if(tx.plan_entry == null && ty.plan_entry == null) return 0;
			if(tx.plan_entry == null) return -1;
			if(ty.plan_entry == null) return 1;
			// Only reached when both values are non-null, so CompareTo is never called on a null
			// reference here.
			return tx.plan_entry.CompareTo(ty.plan_entry);
		}
	}

	// Sort DESC Specific classes
	public class BakFmtvTerraGx2Data_plan_entry_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakFmtvTerraGx2Data tx = (BakFmtvTerraGx2Data) x;
			BakFmtvTerraGx2Data ty = (BakFmtvTerraGx2Data) y;
			if(tx.plan_entry == null && ty.plan_entry == null) return 0;
			// Both the null signs and the final comparison are flipped, so nulls trail in
			// descending order: x null and y set returns 1 and x goes after y.
			if(tx.plan_entry == null) return 1;
			if(ty.plan_entry == null) return -1;
			return -( tx.plan_entry.CompareTo(ty.plan_entry) );
		}
	}

	// Sort ASC Specific classes
	public class BakFmtvTerraGx2Data_ref_plan_cfg_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakFmtvTerraGx2Data tx = (BakFmtvTerraGx2Data) x;
			BakFmtvTerraGx2Data ty = (BakFmtvTerraGx2Data) y;
			if(tx.ref_plan_cfg == null && ty.ref_plan_cfg == null) return 0;
			if(tx.ref_plan_cfg == null) return -1;
			if(ty.ref_plan_cfg == null) return 1;
			// With both sides set, the field's own CompareTo decides, e.g. equal values give 0 and
			// keep no defined relative order under an unstable sort.
			return tx.ref_plan_cfg.CompareTo(ty.ref_plan_cfg);
		}
	}

	// Sort DESC Specific classes
	public class BakFmtvTerraGx2Data_ref_plan_cfg_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakFmtvTerraGx2Data tx = (BakFmtvTerraGx2Data) x;
			BakFmtvTerraGx2Data ty = (BakFmtvTerraGx2Data) y;
			if(tx.ref_plan_cfg == null && ty.ref_plan_cfg == null) return 0;
			if(tx.ref_plan_cfg == null) return 1;
			if(ty.ref_plan_cfg == null) return -1;
			return -( tx.ref_plan_cfg.CompareTo(ty.ref_plan_cfg) );
		}
	}

	// Sort ASC Specific classes
	public class BakFmtvTerraGx2Data_spect_mask_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakFmtvTerraGx2Data tx = (BakFmtvTerraGx2Data) x;
			BakFmtvTerraGx2Data ty = (BakFmtvTerraGx2Data) y;
			if(tx.spect_mask == null && ty.spect_mask == null) return 0;
			if(tx.spect_mask == null) return -1;
			if(ty.spect_mask == null) return 1;
			return tx.spect_mask.CompareTo(ty.spect_mask);
		}
	}

	// Sort DESC Specific classes
	public class BakFmtvTerraGx2Data_spect_mask_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakFmtvTerraGx2Data tx = (BakFmtvTerraGx2Data) x;
			BakFmtvTerraGx2Data ty = (BakFmtvTerraGx2Data) y;
			if(tx.spect_mask == null && ty.spect_mask == null) return 0;
			if(tx.spect_mask == null) return 1;
			if(ty.spect_mask == null) return -1;
			return -( tx.spect_mask.CompareTo(ty.spect_mask) );
		}
	}

	// Sort ASC Specific classes
	public class BakFmtvTerraGx2Data_freq_block_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakFmtvTerraGx2Data tx = (BakFmtvTerraGx2Data) x;
			BakFmtvTerraGx2Data ty = (BakFmtvTerraGx2Data) y;
			if(tx.freq_block == null && ty.freq_block == null) return 0;
			if(tx.freq_block == null) return -1;
			if(ty.freq_block == null) return 1;
			return tx.freq_block.CompareTo(ty.freq_block);
		}
	}

	// Sort DESC Specific classes
	public class BakFmtvTerraGx2Data_freq_block_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakFmtvTerraGx2Data tx = (BakFmtvTerraGx2Data) x;
			BakFmtvTerraGx2Data ty = (BakFmtvTerraGx2Data) y;
			if(tx.freq_block == null && ty.freq_block == null) return 0;
			if(tx.freq_block == null) return 1;
			if(ty.freq_block == null) return -1;
			return -( tx.freq_block.CompareTo(ty.freq_block) );
		}
	}

}
