/*
 * Holds application-wide settings as static fields. A fixed save-file path and the running
 * assembly's version are set once; five boolean flags stay false until other code sets them.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace ClanTreasury2
{
    class AppOptions
    {
        public static readonly string SaveFilePath;
        public static readonly string AppVersion;
        public static bool App_ShowZastavka;
        public static bool App_FirstAndLastDate;
        public static bool App_FirstAndLastLogDate;
        public static bool App_PrintPrices;
        public static bool App_PrintNalogi;


        /// <summary>
        /// Runs once before the class is first used. AppVersion is the executing assembly's version
        /// as text.
        /// </summary>
        static AppOptions()
        {
            SaveFilePath = @"C:\settings02.ct";
            Assembly assembly = Assembly.GetExecutingAssembly();
            AppVersion = assembly.GetName().Version.ToString();
            

        }



    }
}
