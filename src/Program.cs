using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ClanTreasury2
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoadSettings();
            if (AppOptions.App_ShowZastavka)
            {
                Application.Run(new Zastavka());
            }
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Puts the saved settings in force, or the defaults when no settings file exists yet.
        /// Price and Nalog stay at zero until this runs.
        /// </summary>
        public static void LoadSettings()
        {
            if (File.Exists(AppOptions.SaveFilePath))
            {
                FileStream fs = new FileStream(AppOptions.SaveFilePath, FileMode.Open, FileAccess.Read);
                Settings settings = (Settings)new BinaryFormatter().Deserialize(fs);
                fs.Close();
                settings.SetClassPrice();
                settings.SetClassNalogi();
                settings.SetClassAppOptions();
            }
            else
            {
                new Settings().SetDefaults();
            }
        }
    }
}
