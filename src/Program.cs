/*
 * Starts the application: makes sure a tempfiles directory exists under the system temp path, then
 * runs MainForm. It also holds process-wide static settings shared across forms, and a helper that
 * strips forbidden characters from file names.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace MBoxToPST
{
    static class Program
    {
        public static string SpecialFolder = Path.GetTempPath();
        public static string thunderbirdLocation=string.Empty;
        private static System.Text.StringBuilder SB = new System.Text.StringBuilder();

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // CreateDirectory succeeds when the folder already exists, so repeated launches do not
            // fail here.
            Directory.CreateDirectory(SpecialFolder + @"\tempfiles");
            Application.Run(new MainForm());
            
        }

        public static string FileType = "eml";

        /// <summary>
        /// Removes invalid characters instead of replacing them, so "a:b?.eml" becomes "ab.eml". A
        /// null name makes Replace throw, and the catch then returns null unchanged.
        /// </summary>
        public static string returnValidFileName(string filename)
        {
            try
            {
                string invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                foreach (char c in invalidChars)
                {
                    filename = filename.Replace(c.ToString(), "");
                }

                return filename;
            }
            catch
            {
                return filename;
            }
        }
    }
}
