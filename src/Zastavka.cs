/*
 * Shows the name and AppOptions.AppVersion; its timer, running from construction, ticks once after
 * 2000 ms and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClanTreasury2
{
    /// <summary>
    /// Splash screen shown at start while AppOptions.App_ShowZastavka is on. It closes itself
    /// after about two seconds.
    /// </summary>
    internal class Zastavka : Form
    {
        private Label label_Name;
        private Timer timer_Close;

        public Zastavka()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            label_Name = new Label();
            timer_Close = new Timer();
            SuspendLayout();
            label_Name.Dock = DockStyle.Fill;
            label_Name.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, 204);
            label_Name.Name = "label_Name";
            label_Name.Text = "Казна клана\r\nверсия " + AppOptions.AppVersion;
            label_Name.TextAlign = ContentAlignment.MiddleCenter;
            timer_Close.Enabled = true;
            timer_Close.Interval = 2000;
            timer_Close.Tick += new EventHandler(timer_Close_Tick);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(320, 140);
            Controls.Add(label_Name);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            Name = "Zastavka";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }

        private void timer_Close_Tick(object sender, EventArgs e)
        {
            // Stopped first so no second tick fires while the form closes.
            timer_Close.Stop();
            Close();
        }
    }
}
