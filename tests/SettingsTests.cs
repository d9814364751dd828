/*
 * Round-trips settings through AppOptions.SaveFilePath. With no file, LoadSettings gives the
 * defaults; values typed and saved in SettingsForm reach the file, and after the classes are reset
 * a second load restores them. The second test checks that Defaults changes only the window until
 * Save. The constructor and the finally blocks delete the file, so no test sees another's
 * settings.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ClanTreasury2.Tests
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            TestLog.Defaults();
            File.Delete(AppOptions.SaveFilePath);
        }

        private static DataGridViewCell Value(Form form, string field)
        {
            DataGridView grid = (DataGridView)form.Controls["dataGridView_Values"];
            // Single throws if no row, or more than one, has this field name.
            return grid.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[0].Value == field).Cells[1];
        }

        [Fact]
        public void LoadSettings_TakesWhatTheWindowSavedOrElseTheDefaults()
        {
            try
            {
                // Zeroed first, so 34 proves LoadSettings put the defaults in force.
                Price.PriceFishOsetr = 0;
                Program.LoadSettings();
                Assert.Equal(34m, Price.PriceFishOsetr);

                using (SettingsForm form = new SettingsForm())
                {
                    form.Show();
                    // Strings, as a user would type them; Save parses them.
                    Value(form, "PriceFishOsetr").Value = "50";
                    Value(form, "NalogDT").Value = "10";
                    ((CheckBox)form.Controls["checkBox_PrintPrices"]).Checked = false;
                    ((Button)form.Controls["button_Save"]).PerformClick();
                }
                // Resets the classes so the second load must read the file.
                new Settings().SetDefaults();

                Program.LoadSettings();
                Assert.Equal(50m, Price.PriceFishOsetr);
                Assert.Equal(10m, Nalog.NalogDT);
                Assert.False(AppOptions.App_PrintPrices);
                // Not touched in the window, so the default true was saved.
                Assert.True(AppOptions.App_PrintNalogi);
            }
            finally
            {
                File.Delete(AppOptions.SaveFilePath);
            }
        }

        [Fact]
        public void Defaults_ShowsTheDefaultValuesAndOnlySavePutsThemInForce()
        {
            try
            {
                Price.PriceFishOsetr = 99;
                AppOptions.App_PrintPrices = false;
                using (SettingsForm form = new SettingsForm())
                {
                    form.Show();
                    // The grid shows the field's ToString text.
                    Assert.Equal("99", Value(form, "PriceFishOsetr").Value);
                    ((Button)form.Controls["button_Defaults"]).PerformClick();

                    Assert.Equal("34", Value(form, "PriceFishOsetr").Value);
                    Assert.True(((CheckBox)form.Controls["checkBox_PrintPrices"]).Checked);
                    // The window shows defaults while the values in force are unchanged.
                    Assert.Equal(99m, Price.PriceFishOsetr);
                    Assert.False(AppOptions.App_PrintPrices);

                    ((Button)form.Controls["button_Save"]).PerformClick();
                    // Save puts in force what the grid shows.
                    Assert.Equal(34m, Price.PriceFishOsetr);
                    Assert.True(AppOptions.App_PrintPrices);
                }
            }
            finally
            {
                File.Delete(AppOptions.SaveFilePath);
            }
        }
    }
}
