/*
 * Keeps one process-wide coordinate formatter and maps integer codes to formatter instances.
 * Setting CurrentCode builds the matching formatter through GetFormatter(int) and stores it, then
 * stores the code. GetFormatter() returns the formatter from the last code set, and it starts out
 * as the code 2 formatter.
 */
namespace brivodex.br.ge06.utils {
    public class CoordinateFormatterFactory {

        private static CoordinateFormatter currentFormatter = new CoordinateFormatterDDMMSS(2, true, true, true);
        private static int currentCode = 2;

        public static int CurrentCode {
            get {
                return CoordinateFormatterFactory.currentCode;
            }
            set {
                // For an unknown code the formatter falls back to the code 2 one, but currentCode
                // still keeps the value that was given.
                CoordinateFormatterFactory.currentFormatter = CoordinateFormatterFactory.GetFormatter(value);
                CoordinateFormatterFactory.currentCode = value;
            }
        }

        public static CoordinateFormatter GetFormatter() {
            return currentFormatter;
        }

        /// <summary>
        /// Pairs 1/2, 3/4, 8/9 and 10/11 build CoordinateFormatterDDMMSS instances that differ only
        /// in the first flag; 5 and 6 build decimal formatters with the flag true or false, and 7
        /// builds a radians formatter.
        /// </summary>
        public static CoordinateFormatter GetFormatter(int code) {
            switch (code) {
                case 2:
                    return new CoordinateFormatterDDMMSS(code, true, true, true);
                case 1:
                    return new CoordinateFormatterDDMMSS(code, false, true, true);
                case 9:
                    return new CoordinateFormatterDDMMSS(code, true, true, false);
                case 8:
                    return new CoordinateFormatterDDMMSS(code, false, true, false);
                case 4:
                    return new CoordinateFormatterDDMMSS(code, true, false, true);
                case 3:
                    return new CoordinateFormatterDDMMSS(code, false, false, true);
                case 11:
                    return new CoordinateFormatterDDMMSS(code, true, false, false);
                case 10:
                    return new CoordinateFormatterDDMMSS(code, false, false, false);
                case 5:
                    return new CoordinateFormatterDecimalBase(code, true);
                case 6:
                    return new CoordinateFormatterDecimalBase(code, false);
                case 7:
                    return new CoordinateFormatterRadians();
                // Any other code yields the code 2 formatter.
                default:
                    return new CoordinateFormatterDDMMSS(2, true, true, true);
            }
        }
    }
}
