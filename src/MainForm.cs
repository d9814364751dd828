/*
 * Opens a log the user picks, clears the Kazna totals and the member list, runs AnalizeAll over
 * the file and lists the sorted members by nickname. Choosing a member, or pressing the Kazna or
 * unrecognised-lines button, stores a text-building delegate in shownReport and shows its result.
 * After the settings dialog closes, the stored delegate runs again, so the text reflects the new
 * prices. Save and the items button stay disabled until a log has been opened. The items window is
 * created once and reused, and opening another log repoints it at the new file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ClanTreasury2
{
    /// <summary>
    /// Main window: opens a treasury log, lists its members with their reports, saves the report
    /// and opens the items window on the same log.
    /// </summary>
    internal class MainForm : Form
    {
        private Button button_Open;
        private Button button_Kazna;
        private Button button_Other;
        private ComboBox comboBox_ReportType;
        private Button button_Save;
        private Button button_Objects;
        private Button button_Settings;
        private Label label_Info;
        private ListBox listBox_Pers;
        private TextBox textBox_Report;

        private string filepath;
        private AnalizeObject analizeObject;
        // Builds the text that the report box shows, so that it can be built again with new prices.
        private Func<string> shownReport;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            button_Open = new Button();
            button_Kazna = new Button();
            button_Other = new Button();
            comboBox_ReportType = new ComboBox();
            button_Save = new Button();
            button_Objects = new Button();
            button_Settings = new Button();
            label_Info = new Label();
            listBox_Pers = new ListBox();
            textBox_Report = new TextBox();
            SuspendLayout();
            button_Open.Location = new Point(12, 12);
            button_Open.Name = "button_Open";
            button_Open.Size = new Size(110, 23);
            button_Open.TabIndex = 0;
            button_Open.Text = "Открыть лог...";
            button_Open.Click += new EventHandler(button_Open_Click);
            button_Kazna.Location = new Point(128, 12);
            button_Kazna.Name = "button_Kazna";
            button_Kazna.Size = new Size(75, 23);
            button_Kazna.TabIndex = 1;
            button_Kazna.Text = "Казна";
            button_Kazna.Click += new EventHandler(button_Kazna_Click);
            button_Other.Location = new Point(209, 12);
            button_Other.Name = "button_Other";
            button_Other.Size = new Size(150, 23);
            button_Other.TabIndex = 2;
            button_Other.Text = "Нераспознанные строки";
            button_Other.Click += new EventHandler(button_Other_Click);
            comboBox_ReportType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_ReportType.Items.AddRange(new object[] { "Полный отчет", "Краткий отчет", "Самый краткий отчет" });
            comboBox_ReportType.Location = new Point(365, 13);
            comboBox_ReportType.Name = "comboBox_ReportType";
            comboBox_ReportType.Size = new Size(140, 21);
            comboBox_ReportType.TabIndex = 3;
            comboBox_ReportType.SelectedIndex = 0;
            button_Save.Enabled = false;
            button_Save.Location = new Point(511, 12);
            button_Save.Name = "button_Save";
            button_Save.Size = new Size(120, 23);
            button_Save.TabIndex = 4;
            button_Save.Text = "Сохранить отчет...";
            button_Save.Click += new EventHandler(button_Save_Click);
            button_Objects.Enabled = false;
            button_Objects.Location = new Point(637, 12);
            button_Objects.Name = "button_Objects";
            button_Objects.Size = new Size(135, 23);
            button_Objects.TabIndex = 5;
            button_Objects.Text = "Анализ по предметам";
            button_Objects.Click += new EventHandler(button_Objects_Click);
            button_Settings.Location = new Point(778, 12);
            button_Settings.Name = "button_Settings";
            button_Settings.Size = new Size(75, 23);
            button_Settings.TabIndex = 9;
            button_Settings.Text = "Настройки";
            button_Settings.Click += new EventHandler(button_Settings_Click);
            label_Info.AutoSize = true;
            label_Info.Location = new Point(12, 44);
            label_Info.Name = "label_Info";
            label_Info.Size = new Size(120, 13);
            label_Info.TabIndex = 6;
            label_Info.Text = "Лог не открыт";
            listBox_Pers.Location = new Point(12, 66);
            listBox_Pers.Name = "listBox_Pers";
            listBox_Pers.Size = new Size(170, 485);
            listBox_Pers.TabIndex = 7;
            listBox_Pers.SelectedIndexChanged += new EventHandler(listBox_Pers_SelectedIndexChanged);
            textBox_Report.BackColor = SystemColors.Window;
            textBox_Report.Location = new Point(188, 66);
            textBox_Report.Multiline = true;
            textBox_Report.Name = "textBox_Report";
            textBox_Report.ReadOnly = true;
            textBox_Report.ScrollBars = ScrollBars.Both;
            textBox_Report.Size = new Size(665, 485);
            textBox_Report.TabIndex = 8;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(865, 563);
            Controls.Add(button_Settings);
            Controls.Add(textBox_Report);
            Controls.Add(listBox_Pers);
            Controls.Add(label_Info);
            Controls.Add(button_Objects);
            Controls.Add(button_Save);
            Controls.Add(comboBox_ReportType);
            Controls.Add(button_Other);
            Controls.Add(button_Kazna);
            Controls.Add(button_Open);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Казна клана " + AppOptions.AppVersion;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Analyses the log as a new period: the totals of an earlier log are cleared, not added to.
        /// </summary>
        public void OpenLog(string Filepath)
        {
            Kazna.Clear();
            Kazna.firsttime = "undefined";
            Kazna.lasttime = "undefined";
            // A new list rather than Clear, because Report still holds the old list until it is
            // handed this one after analysis.
            AnalizeAll.PersList = new ArrayList();

            Benchmark.Start();
            AnalizeAll.Analize(Filepath);
            Benchmark.Stop();

            // The list box index is passed straight to Report, so the list must be sorted before
            // Report gets it and before the list box is filled.
            AnalizeAll.PersList.Sort();
            Report.PersList = AnalizeAll.PersList;
            filepath = Filepath;

            label_Info.Text = "Строк: " + AnalizeAll.Str_counter + ", обработано: " + AnalizeAll.Str_handled +
                ", не обработано: " + AnalizeAll.Str_nothandled + ", время анализа: " + Benchmark.Time + " с";
            listBox_Pers.Items.Clear();
            foreach (Pers pers in AnalizeAll.PersList)
            {
                listBox_Pers.Items.Add(pers.NickName);
            }
            // Dropped so the settings dialog can't rebuild a report for the previous log, whose
            // member index may not exist any more.
            shownReport = null;
            textBox_Report.Text = "";
            button_Save.Enabled = true;
            button_Objects.Enabled = true;

            // A window the user closed is disposed; only a live one is updated, and a new one gets
            // the path when it is created.
            if ((analizeObject != null) && !analizeObject.IsDisposed)
            {
                analizeObject.UpdateInfo(filepath);
            }
        }

        private void button_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Логи казны (*.txt)|*.txt|Все файлы (*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenLog(dialog.FileName);
            }
        }

        private void listBox_Pers_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = listBox_Pers.SelectedIndex;
            // ClearSelected in the other buttons raises this event with -1; the guard keeps their
            // report on screen.
            if (i >= 0)
            {
                // The lambda captures i, so a rebuild after the settings dialog uses the same
                // member.
                ShowReport(() => Report.BuildPersReport(i) + "\r\n\r\n" + Report.BuildPersMoneyReport(i));
            }
        }

        private void button_Kazna_Click(object sender, EventArgs e)
        {
            // Clearing the selection lets the same member be picked again later and still raise
            // SelectedIndexChanged.
            listBox_Pers.ClearSelected();
            ShowReport(Report.BuildKaznaReport);
        }

        private void button_Other_Click(object sender, EventArgs e)
        {
            listBox_Pers.ClearSelected();
            // A lambda, so Strange_strings is read each time the text is rebuilt.
            ShowReport(() => AnalizeAll.Strange_strings);
        }

        private void ShowReport(Func<string> report)
        {
            shownReport = report;
            textBox_Report.Text = report();
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Текстовые файлы (*.txt)|*.txt";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // The list items are in the order of Report.ReportType: Full, Short, Shortest.
                Report.Type = (Report.ReportType)comboBox_ReportType.SelectedIndex;
                Report.SaveReport(dialog.FileName);
            }
        }

        private void button_Objects_Click(object sender, EventArgs e)
        {
            // Show(this) makes the main form its owner, so the window stays above it.
            if ((analizeObject == null) || analizeObject.IsDisposed)
            {
                analizeObject = new AnalizeObject();
                analizeObject.UpdateInfo(filepath);
            }
            analizeObject.Show(this);
            analizeObject.Activate();
        }

        private void button_Settings_Click(object sender, EventArgs e)
        {
            new SettingsForm().ShowDialog(this);
            // This runs whether the dialog was saved or cancelled; after a cancel the prices are
            // unchanged, so the text comes out the same.
            if (shownReport != null)
            {
                ShowReport(shownReport);
            }
        }
    }
}
