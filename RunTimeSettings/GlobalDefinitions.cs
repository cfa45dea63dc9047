/*
 * Keeps process-wide settings in static fields: a string prefix, an internal flag and the UI
 * language state. LanguageSetting.localize must run before resources or cultureInfo are read,
 * since both start null. DB is a plain record of seven values.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Reflection;

namespace RunTimeSettings
{
    public class PEConst
    {
        public static string prefix = "";
    }

    public class DB
    {
        public int Circ;
        public int SpecSecGE06;
        public int SpecSecGE06L;
        public bool IsDigital;
        public bool IsDigital2630;
        public bool IsAnalog;
        public bool IsReplanning;

        public DB() {}
        public DB(int _Circ, int _SpecSecGE06, int _SpecSecGE06L, bool _IsDigital, bool _IsDigital2630, bool _IsAnalog, bool _IsReplanning)
        {
            Circ = _Circ;
            SpecSecGE06 = _SpecSecGE06;
            SpecSecGE06L = _SpecSecGE06L;
            IsDigital = _IsDigital;
            IsDigital2630 = _IsDigital2630;
            IsAnalog = _IsAnalog;
            IsReplanning = _IsReplanning;
        }
        /// <summary>
        /// Copies all seven int and bool fields, so the new object shares no state with old.
        /// </summary>
        public DB(DB old)
        {
            Circ = old.Circ;
            SpecSecGE06 = old.SpecSecGE06;
            SpecSecGE06L = old.SpecSecGE06L;
            IsDigital = old.IsDigital;
            IsDigital2630 = old.IsDigital2630;
            IsAnalog = old.IsAnalog;
            IsReplanning = old.IsReplanning;
        }
    }

    public class AppSetting
    {
        public static bool IsInternalPRILATRO = false;
    }


    public class LanguageSetting
    {
        public const string LANGUAGE_FILE = "language.txt";

        public static string languageCode = "";

        public static ResourceManager resources = null;

        public static CultureInfo cultureInfo = null;

        /// <summary>
        /// Only codes starting with "ar", such as "ar" or "ar-SA", give Yes; the default empty code
        /// gives No.
        /// </summary>
        public static RightToLeft rightToLeft
        {
            get
            {
                if (languageCode.StartsWith("ar"))
                {
                    return RightToLeft.Yes;
                }
                return RightToLeft.No;
            }
        }

        /// <summary>
        /// Reads three keys built from the label's Name: a label named "lblTitle" reads
        /// "lblTitle.Text", "lblTitle.Size" and "lblTitle.Location".
        /// </summary>
        public static void localizeLabel(Label lbl, ResourceManager resources)
        {
            string name = lbl.Name;
            lbl.Text = resources.GetString(name + ".Text");
            lbl.Size = (Size)resources.GetObject(name + ".Size");
            lbl.Location = (Point)resources.GetObject(name + ".Location");
        }

        /// <summary>
        /// Sets languageCode first, so rightToLeft follows the new language. Only the calling
        /// thread's UI culture changes.
        /// </summary>
        public static void localize(string langCode)
        {
            languageCode = langCode;
            resources = new ResourceManager("RunTimeSettings.RunTimeSetting", Assembly.GetExecutingAssembly());
            cultureInfo = new CultureInfo(languageCode);
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }

    }
}
