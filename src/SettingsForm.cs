/*
 * Edits the public static fields of Price and Nalog through reflection. ShowValues puts one grid
 * row per field and keeps the field's FieldInfo in the row's Tag; Save writes the parsed values
 * back through those tags. It then copies the check boxes to AppOptions and serialises a Settings
 * snapshot with BinaryFormatter. Rows can't be added or deleted, so row order and tags stay
 * matched. Cancel closes through DialogResult.Cancel and changes nothing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ClanTreasury2
{
    /// <summary>
    /// Settings window: every price and tax in one grid, the display options as check boxes.
    /// Saving puts the values in force and writes them to AppOptions.SaveFilePath.
    /// </summary>
    internal class SettingsForm : Form
    {
        private DataGridView dataGridView_Values;
        private CheckBox checkBox_ShowZastavka;
        private CheckBox checkBox_FirstAndLastDate;
        private CheckBox checkBox_FirstAndLastLogDate;
        private CheckBox checkBox_PrintPrices;
        private CheckBox checkBox_PrintNalogi;
        private Button button_Save;
        private Button button_Defaults;
        private Button button_Cancel;

        public SettingsForm()
        {
            InitializeComponent();
            ShowValues();
        }

        private void InitializeComponent()
        {
            dataGridView_Values = new DataGridView();
            checkBox_ShowZastavka = new CheckBox();
            checkBox_FirstAndLastDate = new CheckBox();
            checkBox_FirstAndLastLogDate = new CheckBox();
            checkBox_PrintPrices = new CheckBox();
            checkBox_PrintNalogi = new CheckBox();
            button_Save = new Button();
            button_Defaults = new Button();
            button_Cancel = new Button();
            SuspendLayout();
            dataGridView_Values.AllowUserToAddRows = false;
            dataGridView_Values.AllowUserToDeleteRows = false;
            dataGridView_Values.Columns.Add("Name", "Параметр");
            dataGridView_Values.Columns.Add("Value", "Значение");
            dataGridView_Values.Columns[0].ReadOnly = true;
            dataGridView_Values.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView_Values.Location = new Point(12, 12);
            dataGridView_Values.Name = "dataGridView_Values";
            dataGridView_Values.RowHeadersVisible = false;
            dataGridView_Values.Size = new Size(360, 380);
            dataGridView_Values.TabIndex = 0;
            checkBox_ShowZastavka.AutoSize = true;
            checkBox_ShowZastavka.Location = new Point(12, 400);
            checkBox_ShowZastavka.Name = "checkBox_ShowZastavka";
            checkBox_ShowZastavka.TabIndex = 1;
            checkBox_ShowZastavka.Text = "Показывать заставку при запуске";
            checkBox_FirstAndLastDate.AutoSize = true;
            checkBox_FirstAndLastDate.Location = new Point(12, 423);
            checkBox_FirstAndLastDate.Name = "checkBox_FirstAndLastDate";
            checkBox_FirstAndLastDate.TabIndex = 2;
            checkBox_FirstAndLastDate.Text = "Показывать в отчете период персонажа в логе";
            checkBox_FirstAndLastLogDate.AutoSize = true;
            checkBox_FirstAndLastLogDate.Location = new Point(12, 446);
            checkBox_FirstAndLastLogDate.Name = "checkBox_FirstAndLastLogDate";
            checkBox_FirstAndLastLogDate.TabIndex = 3;
            checkBox_FirstAndLastLogDate.Text = "Показывать в отчете период лога казны";
            checkBox_PrintPrices.AutoSize = true;
            checkBox_PrintPrices.Location = new Point(12, 469);
            checkBox_PrintPrices.Name = "checkBox_PrintPrices";
            checkBox_PrintPrices.TabIndex = 4;
            checkBox_PrintPrices.Text = "Печатать в отчете цены";
            checkBox_PrintNalogi.AutoSize = true;
            checkBox_PrintNalogi.Location = new Point(12, 492);
            checkBox_PrintNalogi.Name = "checkBox_PrintNalogi";
            checkBox_PrintNalogi.TabIndex = 5;
            checkBox_PrintNalogi.Text = "Печатать в отчете налоги";
            button_Save.Location = new Point(12, 522);
            button_Save.Name = "button_Save";
            button_Save.Size = new Size(100, 23);
            button_Save.TabIndex = 6;
            button_Save.Text = "Сохранить";
            button_Save.Click += new EventHandler(button_Save_Click);
            button_Defaults.Location = new Point(118, 522);
            button_Defaults.Name = "button_Defaults";
            button_Defaults.Size = new Size(110, 23);
            button_Defaults.TabIndex = 7;
            button_Defaults.Text = "По умолчанию";
            button_Defaults.Click += new EventHandler(button_Defaults_Click);
            button_Cancel.DialogResult = DialogResult.Cancel;
            button_Cancel.Location = new Point(272, 522);
            button_Cancel.Name = "button_Cancel";
            button_Cancel.Size = new Size(100, 23);
            button_Cancel.TabIndex = 8;
            button_Cancel.Text = "Отмена";
            AcceptButton = button_Save;
            CancelButton = button_Cancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 557);
            Controls.Add(button_Cancel);
            Controls.Add(button_Defaults);
            Controls.Add(button_Save);
            Controls.Add(checkBox_PrintNalogi);
            Controls.Add(checkBox_PrintPrices);
            Controls.Add(checkBox_FirstAndLastLogDate);
            Controls.Add(checkBox_FirstAndLastDate);
            Controls.Add(checkBox_ShowZastavka);
            Controls.Add(dataGridView_Values);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingsForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Настройки";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Fills the grid with every public static field of Price and Nalog, and the check boxes
        /// with the AppOptions flags, as they are in force now.
        /// </summary>
        private void ShowValues()
        {
            // Cleared because the Defaults button fills the same grid again.
            dataGridView_Values.Rows.Clear();
            foreach (Type type in new Type[] { typeof(Price), typeof(Nalog) })
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    int i = dataGridView_Values.Rows.Add(field.Name, field.GetValue(null).ToString());
                    // The row, not its name text, carries the field, so Save needs no lookup by
                    // name.
                    dataGridView_Values.Rows[i].Tag = field;
                }
            }
            checkBox_ShowZastavka.Checked = AppOptions.App_ShowZastavka;
            checkBox_FirstAndLastDate.Checked = AppOptions.App_FirstAndLastDate;
            checkBox_FirstAndLastLogDate.Checked = AppOptions.App_FirstAndLastLogDate;
            checkBox_PrintPrices.Checked = AppOptions.App_PrintPrices;
            checkBox_PrintNalogi.Checked = AppOptions.App_PrintNalogi;
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode; without it, the last value typed would be read as
            // the old one.
            dataGridView_Values.EndEdit();
            // Every value is read before any is put in force, so a wrong one changes nothing.
            decimal[] values = new decimal[dataGridView_Values.Rows.Count];
            for (int i = 0; i < values.Length; i++)
            {
                // Convert.ToString gives "" for an empty cell, which fails to parse; parsing
                // follows the current culture's decimal separator.
                if (!decimal.TryParse(Convert.ToString(dataGridView_Values.Rows[i].Cells[1].Value), out values[i]))
                {
                    // The form stays open with the values as typed, so the user can correct the
                    // row named by its column-0 text.
                    MessageBox.Show("Неверное значение: " + dataGridView_Values.Rows[i].Cells[0].Value, Text);
                    return;
                }
            }
            for (int i = 0; i < values.Length; i++)
            {
                ((FieldInfo)dataGridView_Values.Rows[i].Tag).SetValue(null, values[i]);
            }
            AppOptions.App_ShowZastavka = checkBox_ShowZastavka.Checked;
            AppOptions.App_FirstAndLastDate = checkBox_FirstAndLastDate.Checked;
            AppOptions.App_FirstAndLastLogDate = checkBox_FirstAndLastLogDate.Checked;
            AppOptions.App_PrintPrices = checkBox_PrintPrices.Checked;
            AppOptions.App_PrintNalogi = checkBox_PrintNalogi.Checked;

            // The snapshot is taken from the classes after they were set, so the file holds
            // exactly what is now in force.
            Settings settings = new Settings();
            settings.GetValuesFromClasses();
            FileStream fs = new FileStream(AppOptions.SaveFilePath, FileMode.Create);
            new BinaryFormatter().Serialize(fs, settings);
            fs.Close();
            // On a form shown with ShowDialog, this closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void button_Defaults_Click(object sender, EventArgs e)
        {
            // Only shows the defaults: what is in force stays until "Сохранить".
            Settings inForce = new Settings();
            // ShowValues reads the classes, so the defaults are put in force briefly and this
            // earlier snapshot is restored afterwards.
            inForce.GetValuesFromClasses();
            new Settings().SetDefaults();
            ShowValues();
            inForce.SetClassPrice();
            inForce.SetClassNalogi();
            inForce.SetClassAppOptions();
        }
    }
}
