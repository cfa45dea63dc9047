/*
 * Lists the named reformatting styles a column can take, as one enum. The code shown gives them no
 * behavior, so each member is just a distinct value.
 */
namespace brivodex.br.ge06 {
    public enum ColumnReformatStyle {
        None,
        Int32As1,
        Int32As5,
        Int32As7,
        Int32As8,
        Int32As8PaddedTo2,
        Int32As8PaddedTo3,
        Int32As8PaddedTo4,
        DoubleAs2_0,
        DoubleAs3_0,
        DoubleAs5_1,
        DoubleAs8_2,
        DoubleAs8_3,
        DoubleAs8_4,
        DoubleAs10_5,
        DoubleAs10_6,
        DoubleAs15_7e,
        DoubleAs15_7e_recalculateDegDecimal,
        DoubleAs15_7e_recalculateRdn,
        // the styles of the LF/MF upload files (002 LocalDataProvider.16)
        INT, INT_PAD, INT_OR_NULL, INT_ON_ZERO, LONG, M1, DEG3, LFMF_TERRAKEY, LFMF_DATE,
        DOUBLE, DEC, EXP, PREC_2, PREC_14_8, LAT, ANGLE, GAIN,
        /// <summary>
        /// NONE shares None's underlying value, so both names parse to the same style and compare
        /// equal.
        /// </summary>
        NONE = None
    }
}
