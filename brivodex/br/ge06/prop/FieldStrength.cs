/*
 * Stores horizontal, vertical and unpolarized double values, where a component below -98.9 reads
 * as unset. The static factories fill one or two components and leave the rest at the
 * constructor's negative infinity, while the public constructor sets all three.
 */
namespace brivodex.br.ge06.prop
{
    public class FieldStrength {
        /// <summary>
        /// The threshold sits below zero, so -98.9 counts as set while -99 or negative infinity
        /// does not.
        /// </summary>
        public bool IsSetU {
            get {
                return this.Unpolarized >= -98.9;
            }
        }
        public bool IsSetH {
            get {
                return this.Horizontal >= -98.9;
            }
        }

        public bool IsSetV {
            get {
                return this.Vertical >= -98.9;
            }
        }

        public double Horizontal, Vertical, Unpolarized;

        /// <summary>
        /// Negative infinity makes each unset component fail its IsSet check and never trip
        /// IsOutOfRange.
        /// </summary>
        protected FieldStrength() {
            this.Horizontal = Vertical = Unpolarized = double.NegativeInfinity;
        }

        public static FieldStrength fromU(double _U) {
            FieldStrength fs = new FieldStrength();
            fs.Unpolarized = _U;
            return fs;
        }

        public static FieldStrength fromH(double _H) {
            FieldStrength fs = new FieldStrength();
            fs.Horizontal = _H;
            return fs;
        }

        public static FieldStrength fromV(double _V) {
            FieldStrength fs = new FieldStrength();
            fs.Vertical = _V;
            return fs;
        }

        public static FieldStrength FromHorizontalVertical(double _H, double _V) {
            FieldStrength fs = new FieldStrength();
            fs.Horizontal = _H;
            fs.Vertical = _V;
            return fs;
        }

        public FieldStrength(double _U, double _H, double _V) {
            this.Unpolarized = _U;
            this.Horizontal = _H;
            this.Vertical = _V;
        }

        public bool IsOutOfRange
        {
            get {
                // Both bounds are exclusive, so -100.5 is flagged while -100, -101 and negative
                // infinity are not.
                if ((Unpolarized > -101 && Unpolarized < -100) || (Horizontal > -101 && Horizontal < -100) || (Vertical > -101 && Vertical < -100)) {
                    return true;
                }
                else {
                    return false;
                }
            }
        }
  }
}
