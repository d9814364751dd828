/*
 * Drives MainForm through TestLog.Open, which returns a form with the sample log open. The first
 * test checks the list order, the info label, the shared member list, a member's report, and that
 * a second OpenLog replaces members, text and Kazna totals instead of adding to them. The second
 * test opens the items window, searches one category, then checks that OpenLog clears the window
 * and that a new search covers only the new log. Controls are found by their Name, so renaming one
 * breaks these tests.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ClanTreasury2.Tests
{
    public class MainFormTests
    {
        public MainFormTests()
        {
            TestLog.Defaults();
        }

        [Fact]
        public void OpenLog_ListsSortedMembersWithReportsAndASecondLogReplacesTheFirst()
        {
            using (MainForm form = TestLog.Open(TestLog.AllKinds))
            {
                ListBox members = (ListBox)form.Controls["listBox_Pers"];
                Assert.Equal(new object[] { "Arkan", "Boris" }, members.Items.Cast<object>());
                Assert.StartsWith("Строк: 13, обработано: 10, не обработано: 3,", form.Controls["label_Info"].Text);
                // The same list object, not a copy.
                Assert.Same(AnalizeAll.PersList, Report.PersList);

                // Setting SelectedIndex raises SelectedIndexChanged at once, so the text box is
                // already filled.
                members.SelectedIndex = 1;
                string text = form.Controls["textBox_Report"].Text;
                Assert.StartsWith("***** Персонаж: Boris *****", text);
                Assert.Contains("Положил в казну: 1 шт", text);
                Assert.Contains("Казна должна персонажу: 202.50 дт", text);

                // TestLog.Write gives a path to a file holding just this line.
                form.OpenLog(TestLog.Write("14.05.2008 10:00 Выдано из казны клана Carl 5,00 дт"));
                Assert.Equal(new object[] { "Carl" }, members.Items.Cast<object>());
                // The shown report is reset by OpenLog, not kept from the first log.
                Assert.Equal("", form.Controls["textBox_Report"].Text);
                Assert.Equal(5m, Kazna.vidanoDT);
                // Zero, not 200: the first log's totals are gone.
                Assert.Equal(0m, Kazna.poluchenoDT);
                Assert.Equal("14.05.2008", Kazna.firsttime);
                Assert.Equal("14.05.2008", Kazna.lasttime);
            }
        }

        [Fact]
        public void ItemsWindow_FindsTheLinesOfACheckedCategoryInTheOpenLog()
        {
            using (MainForm form = TestLog.Open(TestLog.AllKinds))
            {
                form.Show();
                ((Button)form.Controls["button_Objects"]).PerformClick();
                // The items window is the first owned form because it is shown with the main form
                // as owner.
                Form items = form.OwnedForms[0];
                ((CheckBox)items.Controls["checkBox_Money"]).Checked = false;
                ((CheckBox)items.Controls["checkBox_Fish"]).Checked = true;
                ((Button)items.Controls["button_Search"]).PerformClick();

                Assert.Equal(TestLog.AllKinds[1] + "\r\n" + TestLog.AllKinds[11] + "\r\n" + TestLog.AllKinds[12] + "\r\n",
                    items.Controls["textBox_Result"].Text);
                Assert.Equal("Найденных строк: 3", items.Controls["label_NumOfFoundStrings"].Text);

                // Opening another log points the open items window at it.
                form.OpenLog(TestLog.Write("14.05.2008 10:00 Сдано в казну клана Carl Копченый Осетр гос 1 шт"));
                Assert.Equal("", items.Controls["textBox_Result"].Text);
                ((Button)items.Controls["button_Search"]).PerformClick();
                // Only the single line of the new file is found.
                Assert.Equal("Найденных строк: 1", items.Controls["label_NumOfFoundStrings"].Text);
            }
        }
    }
}
