/*
 * Maps channel indices to colours from a 63-entry full palette and an 18-entry simple palette,
 * each available as a System.Drawing.Color, as its known-colour name and as an OLE uint. Every
 * lookup adds a per-instance rotation offset, which shiftColors and unShiftColors move for the
 * full palette, the Simple variants move for the short one, and resetColors sets back to 0. The
 * constructor fills the static arrays, so one instance must exist before any lookup. The band flag
 * picks the wrap limit and the multi-channel colour index: 49 for UHF, 62 for VHF.
 */
using System;
using System.Drawing;

namespace brivodex.br.ge06.utils
{
	public class ChannelColors
	{
		/// <summary>
		/// Sizes both simple arrays and is the modulus for simple-palette offsets.
		/// </summary>
		private static int NUM_SIMPLE_COLORS = 18;
		private static Color[] COLORS = new Color[63];
		private static Color[] SIMPLE_COLORS = new Color[NUM_SIMPLE_COLORS];
		/// <summary>
		/// Serves twice: as the index of the multi-channel colour and as the highest value the
		/// full-palette offset reaches for that band.
		/// </summary>
		private static int UHF_MULTI_COLOR = 49;
		private static int VHF_MULTI_COLOR = 62;

		/// <summary>
		/// These arrays are static, so every new instance refills them. UINT_COLORS always holds
		/// the whole palette, whatever the band of the instance.
		/// </summary>
		private static uint[] UINT_COLORS;
		private static uint[] SIMPLE_UINT_COLORS;

		/// <summary>
		/// Computed once when the type initializes, unlike the palettes, so it is usable before any
		/// instance exists.
		/// </summary>
		public static uint BLACK = Convert.ToUInt32(ColorTranslator.ToOle(Color.Black));

		private bool isUHF;
		/// <summary>
		/// Starts at 0; the full and simple palettes share this one offset.
		/// </summary>
		private int shiftIndex;

		public ChannelColors( bool _isUHF )
		{
			this.isUHF = _isUHF;

			SIMPLE_COLORS[0] = Color.BlueViolet;
			SIMPLE_COLORS[1] = Color.BurlyWood;
			SIMPLE_COLORS[2] = Color.CornflowerBlue;
			SIMPLE_COLORS[3] = Color.Goldenrod;
			SIMPLE_COLORS[4] = Color.RoyalBlue;
			SIMPLE_COLORS[5] = Color.Green;
			SIMPLE_COLORS[6] = Color.Magenta;
			SIMPLE_COLORS[7] = Color.Orange;
			SIMPLE_COLORS[8] = Color.Violet;
			SIMPLE_COLORS[9] = Color.Red;
			SIMPLE_COLORS[10] = Color.CadetBlue;
			SIMPLE_COLORS[11] = Color.DarkGoldenrod;
			SIMPLE_COLORS[12] = Color.Cyan;
			SIMPLE_COLORS[13] = Color.Aquamarine;
			SIMPLE_COLORS[14] = Color.Crimson;
			SIMPLE_COLORS[15] = Color.Coral;
			SIMPLE_COLORS[16] = Color.DarkSlateBlue;
			SIMPLE_COLORS[17] = Color.DeepPink;

			COLORS[0]  = Color.AliceBlue;
			COLORS[1]  = Color.BlueViolet;
			COLORS[2]  = Color.Brown;
			COLORS[3]  = Color.BurlyWood;
			COLORS[4]  = Color.Chartreuse;
			COLORS[5]  = Color.Chocolate;
			COLORS[6]  = Color.Coral;
			COLORS[7]  = Color.CornflowerBlue;
			COLORS[8]  = Color.Crimson;
			COLORS[9]  = Color.Cyan;
			COLORS[10]  = Color.Goldenrod;
			COLORS[11]  = Color.Gray;
			COLORS[12]  = Color.Green;
			COLORS[13]  = Color.Khaki;
			COLORS[14]  = Color.Magenta;
			COLORS[15]  = Color.RoyalBlue;
			COLORS[16]  = Color.Orange;
			COLORS[17]  = Color.Orchid;
			COLORS[18]  = Color.Red;
			COLORS[19]  = Color.Salmon;
			COLORS[20]  = Color.Firebrick;
			COLORS[21]  = Color.ForestGreen;
			COLORS[22] = Color.Fuchsia;
			COLORS[23] = Color.Gold;
			COLORS[24] = Color.GreenYellow;
			COLORS[25] = Color.SteelBlue;
			COLORS[26] = Color.HotPink;
			COLORS[27] = Color.Indigo;
			COLORS[28] = Color.Yellow;
			COLORS[29] = Color.LawnGreen;
			COLORS[30] = Color.Lime;
			COLORS[31] = Color.LimeGreen;
			COLORS[32] = Color.Maroon;
			COLORS[33] = Color.DarkOrange;
			COLORS[34] = Color.Navy;
			COLORS[35] = Color.Olive;
			COLORS[36] = Color.OrangeRed;
			COLORS[37] = Color.PeachPuff;
			COLORS[38] = Color.Pink;
			COLORS[39] = Color.Plum;
			COLORS[40] = Color.Purple;
			COLORS[41] = Color.SaddleBrown;
			COLORS[42] = Color.SandyBrown;
			COLORS[43] = Color.SeaGreen;
			COLORS[44] = Color.Sienna;
			COLORS[45] = Color.Tan;
			COLORS[46] = Color.Tomato;
			COLORS[47] = Color.Turquoise;
			COLORS[48] = Color.Violet;
			COLORS[49] = Color.SpringGreen;
			COLORS[50] = Color.AliceBlue;
			COLORS[51] = Color.Orange;
			COLORS[52] = Color.Orchid;
			COLORS[53] = Color.Red;
			COLORS[54] = Color.Salmon;
			COLORS[55] = Color.Firebrick;
			COLORS[56] = Color.ForestGreen;
			COLORS[57] = Color.Fuchsia;
			COLORS[58] = Color.Gold;
			COLORS[59] = Color.GreenYellow;
			COLORS[60] = Color.SteelBlue;
			COLORS[61] = Color.HotPink;
			COLORS[62] = Color.Blue;
	
			// Every entry is converted, so instances of either band can share the array; UHF uses
			// 50 entries and VHF uses 63.
			UINT_COLORS = new uint[ COLORS.Length ];
			// ColorTranslator.ToOle packs a named colour as 0x00BBGGRR, which is non-negative, so
			// the uint conversion keeps the value.
			for( int i = 0; i < COLORS.Length; i++ ) 
				UINT_COLORS[i] = Convert.ToUInt32(ColorTranslator.ToOle( COLORS[i] ));
			SIMPLE_UINT_COLORS = new uint[NUM_SIMPLE_COLORS];
			for( int i = 0; i < NUM_SIMPLE_COLORS; i++ ) 
				SIMPLE_UINT_COLORS[i] = Convert.ToUInt32(ColorTranslator.ToOle( SIMPLE_COLORS[i] ));
		}

		public Color getLegendColorForChannelIndex( int index ) {
			return COLORS[ shiftColorIndex(index) ];
		}
		public Color getSimpleLegendColorForChannelIndex( int index ) {
			return SIMPLE_COLORS[ shiftSimpleColorIndex(index) ];
		}

		public uint getColorForChannelIndex( int index ) {
			return UINT_COLORS[ shiftColorIndex(index) ];
		}
		public uint getSimpleColorForChannelIndex( int index ) {
			return SIMPLE_UINT_COLORS[ shiftSimpleColorIndex(index) ];
		}

		/// <summary>
		/// The multi index also goes through the shift, so this colour rotates too: UHF with offset
		/// 1 gives 49+1 = 50, above 49, wrapping to index 1, BlueViolet.
		/// </summary>
		public Color getLegendColorForChannelMulti() {
			return getLegendColorForChannelIndex( (isUHF? UHF_MULTI_COLOR : VHF_MULTI_COLOR) );
		}

		public uint getColorForChannelMulti() {
			return getColorForChannelIndex( (isUHF? UHF_MULTI_COLOR : VHF_MULTI_COLOR) );
		}

		private int shiftColorIndex( int index ) {
			// Wraps by subtracting the band limit: UHF index 10 with offset 45 sums to 55, above
			// 49, and yields 6; a sum of exactly 50 yields 1.
			if( (index + this.shiftIndex) > (isUHF? UHF_MULTI_COLOR : VHF_MULTI_COLOR) )
				return index + shiftIndex - (isUHF? UHF_MULTI_COLOR : VHF_MULTI_COLOR);
			return index + this.shiftIndex;
		}
		private int shiftSimpleColorIndex( int index ) {
			// Plain modulo: index 5 with offset 15 gives 20 % 18 = 2.
			return (index + this.shiftIndex) % NUM_SIMPLE_COLORS;
		}

		public void shiftColors() {
			// Cycles the offset from 0 up to the band limit inclusive, so UHF has 50 positions and
			// VHF 63.
			if( shiftIndex == (isUHF? UHF_MULTI_COLOR : VHF_MULTI_COLOR) )
				shiftIndex = 0;
			else
				shiftIndex++;
		}
		public void shiftSimpleColors() {
			// Shares shiftIndex with the full palette, so the modulo brings any offset back into
			// 0–17.
			shiftIndex++;
			shiftIndex %= NUM_SIMPLE_COLORS;
		}

		public void unShiftColors() {
			if( shiftIndex == 0 )
				shiftIndex = isUHF? UHF_MULTI_COLOR : VHF_MULTI_COLOR;
			else
				shiftIndex--;
		}

		public void unShiftSimpleColors() {
			if( shiftIndex == 0 )
				shiftIndex = NUM_SIMPLE_COLORS - 1;
			else
				shiftIndex--;
		}

		public void resetColors() {
			shiftIndex = 0;
		}

		public string getColorNameForChannelIndex( int index ) {
			// Gives the KnownColor enum name, e.g. "CornflowerBlue" for palette index 7.
			return COLORS[ shiftColorIndex(index) ].ToKnownColor().ToString();
		}
		public string getSimpleColorNameForChannelIndex( int index ) {
			return SIMPLE_COLORS[ shiftSimpleColorIndex(index) ].ToKnownColor().ToString();
		}
		public int getMultiColorIndex() {
			return isUHF ? UHF_MULTI_COLOR : VHF_MULTI_COLOR;
		}
	}
}
