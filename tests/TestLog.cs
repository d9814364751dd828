using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

// All of the program's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClanTreasury2.Tests
{
    static class TestLog
    {
        /// <summary>
        /// One line of each kind that AnalizeAll handles, newest first, as the log runs; then an
        /// elixir with an unknown name, a money line with no amount and a line of no known kind.
        /// </summary>
        public static readonly string[] AllKinds =
        {
            "13.05.2008 22:05 Непонятная запись",
            "13.05.2008 22:00 покупка в лавке Жареный Карп",
            "13.05.2008 21:50 Выдано из казны клана Arkan Эликсир Странный гос 1 шт",
            "13.05.2008 21:45 Выдано из казны клана Arkan много дт",
            "12.05.2008 21:40 Сдано в казну клана Boris Стул гос 1 шт",
            "12.05.2008 21:35 Выдано из казны клана Arkan Орб Голема гос 1 шт",
            "12.05.2008 21:31 Сдано в казну клана Boris Письмо гос 1 шт",
            "12.05.2008 21:30 Выдано из казны клана Boris Письмо гос 1 шт",
            "",
            "12.05.2008 21:25 Получено в казну клана Boris 200,00 дт",
            "12.05.2008 21:20 Выдано из казны клана Arkan 1.000,00 дт",
            "12.05.2008 21:15 Сдано в казну клана Arkan Вяленый Ерш гос 1 шт",
            "12.05.2008 21:12 Выдано из казны клана Arkan Жареный Карп",
            "11.05.2008 21:10 Выдано из казны клана Arkan Эликсир Белый День гос 1 шт",
        };

        /// <summary>
        /// Default prices and taxes in force, and number formats that don't depend on the machine.
        /// </summary>
        public static void Defaults()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            new Settings().SetDefaults();
        }

        /// <summary>Writes the lines to a temporary log in the log's Windows-1251.</summary>
        public static string Write(params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines, Encoding.GetEncoding(1251));
            return path;
        }

        public static MainForm Open(params string[] lines)
        {
            MainForm form = new MainForm();
            form.OpenLog(Write(lines));
            return form;
        }
    }
}
