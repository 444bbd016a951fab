using System.Windows.Forms;

namespace GeosyntheticsDesign
{
    /// <summary>
    /// State shared between the main window and MainCalc.
    /// </summary>
    class Common
    {
        /// <summary>
        /// The program's folder; the networks are read from ANN below it and Results.txt is
        /// written into it.
        /// </summary>
        public static string executivePath = Application.StartupPath;
        /// <summary>
        /// Inputs of the unreinforced and of the reinforced structure, in the networks' order:
        /// HMA thickness, HMA modulus, base thickness, base modulus, subgrade thickness and
        /// subgrade modulus.
        /// </summary>
        public static double[] inputU;
        public static double[] inputG;
        /// <summary>
        /// The picked structure: geogrid or geotextile at the bottom or the middle of the base.
        /// </summary>
        public static bool GGB;
        public static bool GGM;
        public static bool GTB;
        public static bool GTM;
    }
}
