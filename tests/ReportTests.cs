/*
 * Saves each ReportType of the sample log to a file and checks key lines. A second test checks
 * that the price and tax tables follow the AppOptions print flags. Save sets Report.Type before
 * writing, as the main window's save button does.
 */
using System.IO;
using Xunit;

namespace ClanTreasury2.Tests
{
    public class ReportTests
    {
        public ReportTests()
        {
            TestLog.Defaults();
        }

        private static string Save(Report.ReportType type)
        {
            // GetTempFileName creates an empty file, which SaveReport then writes into.
            string path = Path.GetTempFileName();
            Report.Type = type;
            Report.SaveReport(path);
            return File.ReadAllText(path);
        }

        [Fact]
        public void SaveReport_WritesEachKindWithTheMembersDebts()
        {
            using (TestLog.Open(TestLog.AllKinds))
            {
                string full = Save(Report.ReportType.Full);
                // Each member block in the full report starts with its number and a line of "=".
                Assert.Contains("1=================================\r\n***** Персонаж: Arkan *****", full);
                Assert.Contains("Белый день (усталость -20%): 1 шт", full);
                Assert.Contains("Брал орб голема: 1 раз(а)", full);
                Assert.Contains("Общий долг в казну: 1159.08 дт", full);
                Assert.Contains("Казна должна персонажу: 202.50 дт", full);
                Assert.Contains("Расчеты произведены по ценам:", full);
                Assert.Contains("Использованы налоги:", full);
                Assert.Contains("   из казны выдано: 1000 дт", full);
                // The full report ends with the unhandled lines.
                Assert.EndsWith(AnalizeAll.Strange_strings, full);

                string brief = Save(Report.ReportType.Short);
                // The short report gives category sentences instead of item lines.
                Assert.Contains("Брал из казны усталки, рыбу, орбы.\r\nЛожил в казну рыбу.", brief);
                Assert.Contains("Ложил в казну мебель.\r\nПередавал письма.", brief);
                Assert.DoesNotContain("Белый день", brief);

                string shortest = Save(Report.ReportType.Shortest);
                // In the shortest report, numbers are padded to two digits, and each member's line
                // starts on a new line.
                Assert.Contains("\r\n01. Arkan: Общий долг в казну: 1159.08 дт", shortest);
                Assert.EndsWith("\r\n02. Boris: Казна должна персонажу: 202.50 дт", shortest);
            }
        }

        [Fact]
        public void SaveReport_LeavesOutThePriceAndTaxTablesWhenTheOptionsAreOff()
        {
            // Set after the constructor's Defaults and before writing, when they are read.
            AppOptions.App_PrintPrices = false;
            AppOptions.App_PrintNalogi = false;
            using (TestLog.Open(TestLog.AllKinds))
            {
                string full = Save(Report.ReportType.Full);
                Assert.DoesNotContain("Расчеты произведены по ценам:", full);
                Assert.DoesNotContain("Использованы налоги:", full);
            }
        }
    }
}
