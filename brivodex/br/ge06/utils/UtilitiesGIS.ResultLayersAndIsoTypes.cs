/*
 * Builds the attribute schemas and the Tx display style for vector layers that hold digital
 * results, and declares two plain data holders. FormatLayerDigitalResults is the shared core: it
 * adds a fixed sequence of one- to eight-character string columns, and the isUHF flag decides
 * which numbered IsMultiAc and IsMultiAv columns exist. FormatLayerDigitalResultsRx and
 * FormatLayerDigitalResultsTx both call it before anything else, then diverge: Rx hands the layer
 * to the class's FormatLayer, while Tx sets outline, fill and marker parameters itself.
 * LinkedForIso and IsoArea only carry public fields and hold no logic.
 */
using System;
using System.Runtime.CompilerServices;
using RunTimeSettings;
using System.Windows.Forms;
using System.IO;
using TatukGIS.NDK;

namespace brivodex.br.ge06.utils
{
    public partial class UtilitiesGIS
    {
        /// <summary>
        /// Adds every attribute column in a fixed sequence and returns nothing; it does not check
        /// whether a field already exists, so running it twice on the same layer repeats every
        /// AddField call. Worked count: with isUHF true the layer gets 8 leading fields plus 50
        /// IsMultiAc and 50 IsMultiAv columns, 108 in all; with isUHF false it gets 8 plus 69 and
        /// 69, 146 in all.
        /// </summary>
        private static void FormatLayerDigitalResults(TatukGIS.NDK.TGIS_LayerVector newLayer, bool isUHF)
        {            
            // Every column is a String, with the third argument as its width and zero decimals;
            // Terrakey is the only one eight characters wide.
            newLayer.AddField("Terrakey", TatukGIS.NDK.TGIS_FieldType.String, 8, 0);
            newLayer.AddField("LinkedType", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            // The three ChIdx columns are two characters wide, so each holds at most a two-digit
            // value written as text.
            newLayer.AddField("ChIdxAc", TatukGIS.NDK.TGIS_FieldType.String, 2, 0);
            newLayer.AddField("ChIdxAs", TatukGIS.NDK.TGIS_FieldType.String, 2, 0);
            newLayer.AddField("ChIdxAv", TatukGIS.NDK.TGIS_FieldType.String, 2, 0);
            // These two summary flags are added for both isUHF values, before the numbered
            // per-index columns.
            newLayer.AddField("IsMultiAc", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("NoticeType", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);

            // Only the UHF schema gets an "All" column and indices 0 and 1, so in UHF mode the
            // numbered IsMultiAc columns start at 0.
            if (isUHF)
            {
                newLayer.AddField("IsMultiAcAll", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc0", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc1", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            }                

            // Indices 2 through 48 are common to both modes, 47 columns. Code that writes these
            // flags must use the same isUHF value as the schema, because the low and high indices
            // exist in only one mode.
            newLayer.AddField("IsMultiAc2", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc3", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc4", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc5", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc6", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc7", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc8", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc9", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc10", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc11", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc12", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc13", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc14", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc15", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc16", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc17", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc18", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc19", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc20", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc21", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc22", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc23", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc24", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc25", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc26", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc27", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc28", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc29", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc30", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc31", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc32", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc33", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc34", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc35", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc36", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc37", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc38", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc39", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc40", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc41", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc42", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc43", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc44", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc45", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc46", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc47", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAc48", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);

            // Only the non-UHF schema gets indices 49 through 70, 22 more columns, so with isUHF
            // false the IsMultiAc block runs 2..70 (69 columns) and has no "All", 0 or 1.
            if (!isUHF)
            {
                newLayer.AddField("IsMultiAc49", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc50", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc51", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc52", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc53", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc54", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc55", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc56", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc57", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc58", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc59", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc60", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc61", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc62", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc63", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc64", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc65", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc66", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc67", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc68", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc69", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAc70", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            }

            // The IsMultiAv block follows the IsMultiAc block and repeats its pattern exactly: UHF
            // adds "All", 0 and 1 here.
            if (isUHF)
            {
                newLayer.AddField("IsMultiAvAll", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv0", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv1", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            }               

            // As with IsMultiAc, indices 2 through 48 exist in both modes; keep the two blocks'
            // ranges in step when changing either one.
            newLayer.AddField("IsMultiAv2", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv3", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv4", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv5", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv6", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv7", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv8", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv9", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv10", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv11", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv12", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv13", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv14", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv15", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv16", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv17", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv18", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv19", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv20", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv21", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv22", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv23", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv24", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv25", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv26", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv27", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv28", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv29", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv30", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv31", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv32", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv33", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv34", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv35", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv36", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv37", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv38", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv39", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv40", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv41", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv42", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv43", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv44", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv45", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv46", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv47", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            newLayer.AddField("IsMultiAv48", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);

            // Non-UHF layers get IsMultiAv49..IsMultiAv70, matching IsMultiAc49..IsMultiAc70
            // above.
            if (!isUHF)
            {
                newLayer.AddField("IsMultiAv49", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv50", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv51", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv52", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv53", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv54", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv55", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv56", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv57", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv58", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv59", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv60", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv61", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv62", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv63", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv64", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv65", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv66", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv67", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv68", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv69", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
                newLayer.AddField("IsMultiAv70", TatukGIS.NDK.TGIS_FieldType.String, 1, 0);
            }
        }        

        /// <summary>
        /// Prepares a receiver-side results layer: the columns first, then the class's shared
        /// FormatLayer. Unlike the Tx variant it sets no styling of its own here.
        /// </summary>
        public static void FormatLayerDigitalResultsRx(TatukGIS.NDK.TGIS_LayerVector newLayer, 
        bool isUHF)
        {                       
            // The fields are added before FormatLayer runs, so FormatLayer receives the layer with
            // its full schema.
            FormatLayerDigitalResults(newLayer, isUHF);
            FormatLayer(newLayer);
        }

        /// <summary>
        /// Prepares a transmitter-side results layer: the same columns as Rx, followed by explicit
        /// outline, fill and marker settings instead of a call to FormatLayer. The path argument is
        /// the base folder from which the marker bitmap is loaded.
        /// </summary>
        public static void FormatLayerDigitalResultsTx(TatukGIS.NDK.TGIS_LayerVector llTx, 
        bool isUHF, string path)
        {            
            // Adds the schema first; the styling below touches only llTx.Params and does not
            // depend on the fields.
            FormatLayerDigitalResults(llTx, isUHF);

            // Holds the layer's Params section in a local so the settings below are written
            // through it.
            TGIS_ParamsSectionVector tgis_ParamsSectionVector = llTx.Params;
            // Area outlines are drawn with a solid pen OUTLINE_WIDTH wide, in the colour that
            // TGIS_Utils.GIS_RENDER_COLOR returns.
            tgis_ParamsSectionVector.Area.OutlineStyle = TGIS_PenStyle.Solid;
            tgis_ParamsSectionVector.Area.OutlineWidth = OUTLINE_WIDTH;
            tgis_ParamsSectionVector.Area.OutlineColor = TatukGIS.NDK.TGIS_Utils.GIS_RENDER_COLOR();

            // The outline brush pattern is Clear while the area fill pattern is Solid.
            tgis_ParamsSectionVector.Area.OutlinePattern = TGIS_BrushStyle.Clear;
            tgis_ParamsSectionVector.Area.Pattern = TGIS_BrushStyle.Solid;

            // The marker size is set to the fixed value -14.
            tgis_ParamsSectionVector.Marker.Size = -14;

            // A new TGIS_SymbolList is created on each call just to prepare the marker symbol.
            TGIS_SymbolList tgis_SymbolList = new TGIS_SymbolList();
            // Path.Combine puts path in front of the relative name "files\x_14_blue.bmp"; with an
            // empty path the result is just that relative name, so it is resolved against the
            // current directory. The backslash is written into the literal, so the subfolder
            // separator does not adapt to the platform.
            tgis_ParamsSectionVector.Marker.Symbol = tgis_SymbolList.Prepare(Path.Combine(path, @"files\x_14_blue.bmp"));
            // Black marker colour with a Clear marker pattern; the displayed marker comes from the
            // prepared bitmap symbol set above.
            tgis_ParamsSectionVector.Marker.Color = System.Drawing.Color.Black;
            tgis_ParamsSectionVector.Marker.Pattern = TGIS_BrushStyle.Clear;
        }
    }    

    /// <summary>
    /// Plain holder with two public fields, no constructor and no checks; a new instance has isDAB
    /// false and shps null until a caller assigns them.
    /// </summary>
    public class LinkedForIso
    {
        /// <summary>
        /// Boolean flag the caller sets; nothing in this class reads it.
        /// </summary>
        public bool isDAB;
        /// <summary>
        /// Byte array is stored by reference, so the holder and whoever assigned the array share
        /// one buffer.
        /// </summary>
        public byte[] shps;
    }

    /// <summary>
    /// Plain holder with four public fields and no behaviour; defaults are false, null, 0 and null
    /// until a caller assigns them.
    /// </summary>
    public class IsoArea
    {
        /// <summary>
        /// Same role as LinkedForIso.isDAB; this class does not tie the two together.
        /// </summary>
        public bool isDAB;        
        /// <summary>
        /// Stored as a string with no format check here.
        /// </summary>
        public string geo;
        /// <summary>
        /// Integer count with no range check, so zero or negative values are accepted as assigned.
        /// </summary>
        public int layersCount;
        /// <summary>
        /// Byte array held by reference, shared with whoever assigned it, as in LinkedForIso.
        /// </summary>
        public byte[] shps;
    }
}
