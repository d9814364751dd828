/*
 * Searches a text file, read line by line as Windows-1251, for lines in the categories ticked on
 * the form, then shows those lines with a count. UpdateInfo supplies the path and clears the old
 * result. The search fills buffer, which feeds both the result box and the copy button. The
 * checkboxes' shared handler only restyles them; the search reads their Checked state at the
 * moment it runs.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ClanTreasury2 {
  internal class AnalizeObject : Form {
    /// <summary>
    /// Matched lines of the last search, each ended by CRLF; emptied by UpdateInfo and at the start
    /// of each search.
    /// </summary>
    private string buffer = "";
    private Button button_Close;

    private Button button_Copy;

    private Button button_Search;

    private CheckBox checkBox_Eliki;

    private CheckBox checkBox_Fish;

    private CheckBox checkBox_Mebel;

    private CheckBox checkBox_Money;

    private CheckBox checkBox_Orbi;

    private CheckBox checkBox_Other;

    private CheckBox checkBox_Pisma;
    private IContainer components;
    private string filepath;
    private Label label1;

    private Label label_NumOfFoundStrings;

    private StreamReader sreader;

    private TextBox textBox_Result;

    public AnalizeObject() {
      InitializeComponent();
      filepath = "";
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// checkBox_Money starts checked and bold here because its Checked is set before the shared
    /// handler is attached, so the handler never runs for that first state.
    /// </summary>
    private void InitializeComponent() {
      label1 = new Label();
      checkBox_Eliki = new CheckBox();
      checkBox_Fish = new CheckBox();
      checkBox_Money = new CheckBox();
      checkBox_Orbi = new CheckBox();
      checkBox_Pisma = new CheckBox();
      checkBox_Mebel = new CheckBox();
      textBox_Result = new TextBox();
      button_Search = new Button();
      button_Copy = new Button();
      button_Close = new Button();
      label_NumOfFoundStrings = new Label();
      checkBox_Other = new CheckBox();
      SuspendLayout();
      label1.AutoSize = true;
      label1.Location = new Point(12, 9);
      label1.Name = "label1";
      label1.Size = new Size(156, 13);
      label1.TabIndex = 0;
      label1.Text = "Искать строки, содержащие:";
      checkBox_Eliki.AutoSize = true;
      checkBox_Eliki.Location = new Point(335, 34);
      checkBox_Eliki.Name = "checkBox_Eliki";
      checkBox_Eliki.Size = new Size(77, 17);
      checkBox_Eliki.TabIndex = 1;
      checkBox_Eliki.Text = "Эликсиры";
      checkBox_Eliki.UseVisualStyleBackColor = true;
      checkBox_Eliki.CheckedChanged += checkBox_CheckedChanged;
      checkBox_Fish.AutoSize = true;
      checkBox_Fish.Location = new Point(429, 34);
      checkBox_Fish.Name = "checkBox_Fish";
      checkBox_Fish.Size = new Size(52, 17);
      checkBox_Fish.TabIndex = 2;
      checkBox_Fish.Text = "Рыбу";
      checkBox_Fish.UseVisualStyleBackColor = true;
      checkBox_Fish.CheckedChanged += checkBox_CheckedChanged;
      checkBox_Money.AutoSize = true;
      checkBox_Money.Checked = true;
      checkBox_Money.CheckState = CheckState.Checked;
      checkBox_Money.Font = new Font("Microsoft Sans Serif",
                                     8.25F,
                                     FontStyle.Bold,
                                     GraphicsUnit.Point,
                                     204);
      checkBox_Money.Location = new Point(12, 34);
      checkBox_Money.Name = "checkBox_Money";
      checkBox_Money.Size = new Size(70, 17);
      checkBox_Money.TabIndex = 3;
      checkBox_Money.Text = "Деньги";
      checkBox_Money.UseVisualStyleBackColor = true;
      checkBox_Money.CheckedChanged += checkBox_CheckedChanged;
      checkBox_Orbi.AutoSize = true;
      checkBox_Orbi.Location = new Point(99, 34);
      checkBox_Orbi.Name = "checkBox_Orbi";
      checkBox_Orbi.Size = new Size(54, 17);
      checkBox_Orbi.TabIndex = 4;
      checkBox_Orbi.Text = "Орбы";
      checkBox_Orbi.UseVisualStyleBackColor = true;
      checkBox_Orbi.CheckedChanged += checkBox_CheckedChanged;
      checkBox_Pisma.AutoSize = true;
      checkBox_Pisma.Location = new Point(170, 34);
      checkBox_Pisma.Name = "checkBox_Pisma";
      checkBox_Pisma.Size = new Size(66, 17);
      checkBox_Pisma.TabIndex = 5;
      checkBox_Pisma.Text = "Письма";
      checkBox_Pisma.UseVisualStyleBackColor = true;
      checkBox_Pisma.CheckedChanged += checkBox_CheckedChanged;
      checkBox_Mebel.AutoSize = true;
      checkBox_Mebel.Location = new Point(253, 34);
      checkBox_Mebel.Name = "checkBox_Mebel";
      checkBox_Mebel.Size = new Size(65, 17);
      checkBox_Mebel.TabIndex = 6;
      checkBox_Mebel.Text = "Мебель";
      checkBox_Mebel.UseVisualStyleBackColor = true;
      checkBox_Mebel.CheckedChanged += checkBox_CheckedChanged;
      textBox_Result.BackColor = SystemColors.Window;
      textBox_Result.Location = new Point(12, 62);
      textBox_Result.Multiline = true;
      textBox_Result.Name = "textBox_Result";
      textBox_Result.ReadOnly = true;
      textBox_Result.ScrollBars = ScrollBars.Both;
      textBox_Result.Size = new Size(652, 170);
      textBox_Result.TabIndex = 7;
      button_Search.Location = new Point(607, 30);
      button_Search.Name = "button_Search";
      button_Search.Size = new Size(57, 23);
      button_Search.TabIndex = 8;
      button_Search.Text = "Искать";
      button_Search.UseVisualStyleBackColor = true;
      button_Search.Click += button_Search_Click;
      button_Copy.Location = new Point(12, 238);
      button_Copy.Name = "button_Copy";
      button_Copy.Size = new Size(170, 23);
      button_Copy.TabIndex = 10;
      button_Copy.Text = "Скопировать в буфер";
      button_Copy.UseVisualStyleBackColor = true;
      button_Copy.Click += button_Copy_Click;
      button_Close.Location = new Point(188, 238);
      button_Close.Name = "button_Close";
      button_Close.Size = new Size(75, 23);
      button_Close.TabIndex = 11;
      button_Close.Text = "Закрыть";
      button_Close.UseVisualStyleBackColor = true;
      button_Close.Click += button_Close_Click;
      label_NumOfFoundStrings.AutoSize = true;
      label_NumOfFoundStrings.Location = new Point(321, 243);
      label_NumOfFoundStrings.Name = "label_NumOfFoundStrings";
      label_NumOfFoundStrings.Size = new Size(49, 13);
      label_NumOfFoundStrings.TabIndex = 12;
      label_NumOfFoundStrings.Text = "              ";
      checkBox_Other.AutoSize = true;
      checkBox_Other.Location = new Point(498, 34);
      checkBox_Other.Name = "checkBox_Other";
      checkBox_Other.Size = new Size(81, 17);
      checkBox_Other.TabIndex = 13;
      checkBox_Other.Text = "Остальное";
      checkBox_Other.UseVisualStyleBackColor = true;
      checkBox_Other.CheckedChanged += checkBox_CheckedChanged;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(676, 273);
      Controls.Add(checkBox_Other);
      Controls.Add(label_NumOfFoundStrings);
      Controls.Add(button_Close);
      Controls.Add(button_Copy);
      Controls.Add(button_Search);
      Controls.Add(textBox_Result);
      Controls.Add(checkBox_Mebel);
      Controls.Add(checkBox_Pisma);
      Controls.Add(checkBox_Orbi);
      Controls.Add(checkBox_Money);
      Controls.Add(checkBox_Fish);
      Controls.Add(checkBox_Eliki);
      Controls.Add(label1);
      FormBorderStyle = FormBorderStyle.Fixed3D;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "AnalizeObject";
      ShowIcon = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Анализ по предметам";
      ResumeLayout(false);
      PerformLayout();
    }

    /// <summary>
    /// Must run before a search: the path starts empty, and StreamReader throws ArgumentException
    /// for an empty path.
    /// </summary>
    public void UpdateInfo(string Filepath) {
      filepath = Filepath;
      textBox_Result.Text = "";
      label_NumOfFoundStrings.Text = "";
      buffer = "";
    }

    private void button_Search_Click(object sender, System.EventArgs e) {
      buffer = "";
      textBox_Result.Text = "";
      sreader = new StreamReader(filepath, Encoding.GetEncoding(1251));
      var num = 0;
      while (true) {
        string str = sreader.ReadLine();
        if (str == null) break;

        if (str.Length < 1) continue;

        // In this else-if chain a line is counted once, under the first checked category it
        // matches. IndexOf > 0 needs the keyword after the first character, so a line that begins
        // with one (index 0) is not matched.
        if (checkBox_Eliki.Checked && str.IndexOf("Эликсир") > 0) {
          ++num;
          buffer = buffer + str + "\r\n";
        } else if (checkBox_Fish.Checked
                   && (str.IndexOf("Карп") > 0
                       || str.IndexOf("Щука") > 0
                       || str.IndexOf("Сом") > 0
                       || str.IndexOf("Ерш") > 0
                       || str.IndexOf("Плотва") > 0
                       || str.IndexOf("Карась") > 0
                       || str.IndexOf("Осетр") > 0)) {
          ++num;
          buffer = buffer + str + "\r\n";
        } else if (checkBox_Money.Checked && str.IndexOf("гос ") == -1 && str.IndexOf("казн") > 0) {
          ++num;
          buffer = buffer + str + "\r\n";
        } else if (checkBox_Orbi.Checked && str.IndexOf("Орб") > 0) {
          ++num;
          buffer = buffer + str + "\r\n";
        } else if (checkBox_Pisma.Checked && str.IndexOf("Письмо") > 0) {
          ++num;
          buffer = buffer + str + "\r\n";
        } else if (checkBox_Mebel.Checked
                   && (str.IndexOf("Стол") > 0
                       || str.IndexOf("Кровать") > 0
                       || str.IndexOf("Кресло") > 0
                       || str.IndexOf("Стул") > 0
                       || str.IndexOf("Лавка") > 0)) {
          ++num;
          buffer = buffer + str + "\r\n";
        } else if (checkBox_Other.Checked
                   && str.IndexOf("Эликсир") <= 0
                   && str.IndexOf("Карп") <= 0
                   && str.IndexOf("Щука") <= 0
                   && str.IndexOf("Сом") <= 0
                   && str.IndexOf("Ерш") <= 0
                   && str.IndexOf("Плотва") <= 0
                   && str.IndexOf("Карась") <= 0
                   && str.IndexOf("Осетр") <= 0
                   && (str.IndexOf("гос ") != -1 || str.IndexOf("казн") <= 0)
                   && str.IndexOf("Орб") <= 0
                   && str.IndexOf("Письмо") <= 0
                   && str.IndexOf("Стол") <= 0
                   && str.IndexOf("Кровать") <= 0
                   && str.IndexOf("Кресло") <= 0
                   && str.IndexOf("Стул") <= 0
                   && str.IndexOf("Лавка") <= 0) {
          // Reached only when every category test above fails, whether or not those boxes are
          // checked: with just this box ticked, a fish line is still left out, while a line
          // starting with a keyword counts as not containing it.
          ++num;
          buffer = buffer + str + "\r\n";
        }
      }

      textBox_Result.Text = buffer;
      label_NumOfFoundStrings.Text = "Найденных строк: " + num;
      sreader.Close();
    }

    private void button_Copy_Click(object sender, System.EventArgs e) {
      // Clipboard.SetText throws on an empty string, so a space is added; with no matches the
      // clipboard gets a single space.
      Clipboard.SetText(buffer + " ");
    }

    private void button_Close_Click(object sender, System.EventArgs e) {
      Close();
    }

    /// <summary>
    /// Shared handler for all category checkboxes: it shows a checked box in bold. A new Font is
    /// built from the current one each time, and the box's own previous Font is disposed; one
    /// that it inherits from the window stays.
    /// </summary>
    private void checkBox_CheckedChanged(object sender, System.EventArgs e) {
      var checkBox = (CheckBox)sender;
      var previousFont = checkBox.Font;
      if (checkBox.Checked)
        checkBox.Font = new Font(checkBox.Font, FontStyle.Bold);
      else
        checkBox.Font = new Font(checkBox.Font, FontStyle.Regular);
      if (previousFont != Font) previousFont.Dispose();
    }
  }
}
