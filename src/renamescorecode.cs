/*
 * A Windows Forms dialog that renames a saved score-code entry, rewrites its memo, or does both.
 * The constructor copies the name, date/time, memo and sign text from the shared loadscorecode
 * instance and keeps the starting name and memo in hidden labels. Both TextChanged handlers
 * compare against those labels to decide whether the OK button is shown, and the name handler also
 * validates the new name. On confirmation, OK renames the inner file, then its folder, then writes
 * memo.txt, and writes a sign value and the new name back to the shared instance before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public class renamescorecode : Form
    {
        private IContainer components;
        /// <summary>
        /// Hidden label holding the memo as loaded; it is the baseline for detecting a memo edit.
        /// </summary>
        private Label initmemo;
        public TextBox newtextBox1;
        /// <summary>
        /// Hidden box filled from the shared instance's signText.
        /// </summary>
        public TextBox sign;
        /// <summary>
        /// Hidden label holding the name as loaded; it is the baseline for detecting a rename and
        /// the source of every old path in OK_btn_Click.
        /// </summary>
        private Label initname;
        private TextBox datetime;
        private Label label3;
        public TextBox textBox1;
        private TextBox memo;
        private Label label2;
        private Label parmlist;
        /// <summary>
        /// Shows the current validation error, or is empty when the name is acceptable.
        /// </summary>
        private Label message;
        private Button Cancel_btn;
        private RichTextBox richTextBox1;
        private Label label1;
        /// <summary>
        /// Its visibility is the only gate on committing; it is hidden whenever the name is invalid
        /// or nothing has changed.
        /// </summary>
        private Button OK_btn;

        public renamescorecode()
        {
            InitializeComponent();
            textBox1.Text = loadscorecode.loadscorecodeInstance.textBoxText;
            datetime.Text = loadscorecode.loadscorecodeInstance.datetimeText;
            memo.Text = loadscorecode.loadscorecodeInstance.memoText;
            sign.Text = loadscorecode.loadscorecodeInstance.signText;

            // The baselines are taken only after the boxes are filled, so that an untouched dialog
            // counts as unchanged.
            initname.Text = textBox1.Text;
            initmemo.Text = memo.Text;

            // The assignments above already raised the TextChanged handlers while the hidden
            // labels still held their designer text, so anything they wrote here is cleared.
            message.Text = "";
        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Validation runs only for a non-empty name that differs from the original.
            if (textBox1.Text != "" && textBox1.Text != initname.Text)
            {
                // The name becomes both a file name and a folder name, so it is checked against
                // the characters Windows forbids in file names.
                char[] Eng_file_str = Path.GetInvalidFileNameChars();
                if (textBox1.Text.IndexOfAny(Eng_file_str) >= 0)
                {
                    message.Text = "名前に使用できない文字が使われています! 名前を変更してください";
                    textBox1.BackColor = Color.Red;
                    OK_btn.Visible = false;
                    return;
                }

                // Acts as a flag: '1' once a sibling folder has exactly the typed name.
                char new_file_exist = '0';
                // Each saved entry is a folder under the configured root folder's scorecode
                // directory, so the folder names are the set of taken names.
                string str_folder = Properties.Settings.Default.rootfolder + "\\" + "scorecode";
                string[] New_Direcories = System.IO.Directory.GetDirectories(str_folder);
                foreach (string foldername in New_Direcories)
                {
                    string filename = Path.GetFileName(foldername);
                    if (filename == textBox1.Text)
                    {
                        new_file_exist = '1';
                    }
                }
                if (textBox1.Text != initname.Text && new_file_exist == '1')
                {
                    message.Text = "既存の名前と重複しています! 名前を変更してください";
                    textBox1.BackColor = Color.Red;
                    OK_btn.Visible = false;
                    return;
                }
                // Shift_JIS takes 1 byte per ASCII character and 2 per full-width character. So 40
                // ASCII letters or 20 kana pass, while 41 letters or 21 kana (42 bytes) fail.
                if (Encoding.GetEncoding("Shift_JIS").GetByteCount(textBox1.Text) > 40)
                {
                    message.Text = "名前の長さは40バイト以下に設定してください";
                    textBox1.BackColor = Color.Red;
                    OK_btn.Visible = false;
                    return;
                }
                else
                {
                    message.Text = "";
                    textBox1.BackColor = Color.White;
                    OK_btn.Visible = true;
                    return;
                }
            }
            // With the name unchanged, OK is offered only when the memo differs from the original;
            // an empty or unchanged name hides it.
            if (textBox1.Text != "" && textBox1.Text == initname.Text && memo.Text != initmemo.Text)
            {
                OK_btn.Visible = true;
                return;
            }
            OK_btn.Visible = false;
            return;
        }
        /// <summary>
        /// Chooses one of three branches by which of name and memo changed; if neither changed,
        /// nothing happens. Each entry is laid out as scorecode\&lt;name&gt;\&lt;name&gt; plus
        /// scorecode\&lt;name&gt;\memo.txt.
        /// </summary>
        private void OK_btn_Click(object sender, EventArgs e)
        {
            string str_folder = Properties.Settings.Default.rootfolder + "\\" + "scorecode";

            string oldpathDelFile;
            string newpathDelFile;

            if (textBox1.Text != initname.Text && memo.Text != initmemo.Text)
            {
                if (MessageBox.Show(string.Format("保存スコアコードファイル名を {0} から {1} に変更し、メモ内容を変更してよろしいですか？", initname.Text, textBox1.Text), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //元保存スコアコード内のファイル名を　↓--変更後--┐に変更
                    try
                    {
                        // The file is renamed inside the old folder first, and the folder second.
                        // For example, scorecode\A\A becomes scorecode\A\B, then scorecode\B\B.
                        oldpathDelFile = str_folder + "\\" + initname.Text + "\\" + initname.Text;
                        newpathDelFile = str_folder + "\\" + initname.Text + "\\" + textBox1.Text;
                        System.IO.File.Move(oldpathDelFile, newpathDelFile);

                        //元保存スコアコード名を　　　　  　  　　　 └ --変更後-- ┐に変更
                        oldpathDelFile = str_folder + "\\" + initname.Text;
                        newpathDelFile = str_folder + "\\" + textBox1.Text;
                        System.IO.Directory.Move(oldpathDelFile, newpathDelFile);
                    }
                    catch (Exception ex)
                    {
                        //変更できないときはファイル名を元に戻してエラーメッセージボックス
                        oldpathDelFile = str_folder + "\\" + initname.Text + "\\" + initname.Text;
                        // If the file move succeeded but the folder move failed, the file is moved
                        // back so the old folder again holds its old-named file. If the file move
                        // itself failed, the old file still exists and nothing is undone.
                        if (!File.Exists(oldpathDelFile)) System.IO.File.Move(str_folder + "\\" + initname.Text + "\\" + textBox1.Text, oldpathDelFile);
                        MessageBox.Show(string.Format("保存スコアコードファイル名を {0} から {1} に変更できませんでした!\r\n\r\n{2}", initname.Text, textBox1.Text, ex.Message), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //一時的に元保存スコアコードのメモを  　　        └ --変更後-- ┐に変更。
                    StreamWriter writer = new StreamWriter(str_folder + "\\" + textBox1.Text + "\\memo.txt");
                    // Overwrites memo.txt in the renamed folder; WriteLine adds a trailing line
                    // break.
                    writer.WriteLine(memo.Text);
                    writer.Close();

                    MessageBox.Show(string.Format("保存スコアコードファイル名を {0} から {1} に変更し、メモ内容を変更しました.", initname.Text, textBox1.Text), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The sign value and new name written to the shared instance are how the
                    // caller learns that a change was made.
                    loadscorecode.loadscorecodeInstance.signText = "変更";
                    loadscorecode.loadscorecodeInstance.textBoxText = textBox1.Text;
                    OK_btn.Visible = false;
                    this.Close();
                }
            }
            else if (textBox1.Text != initname.Text && memo.Text == initmemo.Text)
            {
                // The same two-step rename and rollback as above, but with no memo write.
                if (MessageBox.Show(string.Format("保存スコアコードファイル名を {0} から {1} に変更してよろしいですか？", initname.Text, textBox1.Text), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //元保存スコアコード内のファイル名を　　        　　　　└ --変更後-- ┐に変更
                    try
                    {
                        oldpathDelFile = str_folder + "\\" + initname.Text + "\\" + initname.Text;
                        newpathDelFile = str_folder + "\\" + initname.Text + "\\" + textBox1.Text;
                        System.IO.File.Move(oldpathDelFile, newpathDelFile);

                        //元保存スコアコード名を  　　　　└ --変更後-- ┐に変更
                        oldpathDelFile = str_folder + "\\" + initname.Text;
                        newpathDelFile = str_folder + "\\" + textBox1.Text;
                        System.IO.Directory.Move(oldpathDelFile, newpathDelFile);
                    }
                    catch (Exception ex)
                    {
                        //変更できないときはファイル名を元に戻してエラーメッセージボックス
                        oldpathDelFile = str_folder + "\\" + initname.Text + "\\" + initname.Text;
                        if (!File.Exists(oldpathDelFile)) System.IO.File.Move(str_folder + "\\" + initname.Text + "\\" + textBox1.Text, oldpathDelFile);
                        MessageBox.Show(string.Format("保存スコアコードファイル名を {0} から {1} に変更できませんでした!\r\n\r\n{2}", initname.Text, textBox1.Text, ex.Message), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    MessageBox.Show(string.Format("保存スコアコードファイル名を {0} から {1} に変更しました", initname.Text, textBox1.Text), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    loadscorecode.loadscorecodeInstance.signText = "変更";
                    loadscorecode.loadscorecodeInstance.textBoxText = textBox1.Text;
                    OK_btn.Visible = false;
                    this.Close();
                }
            }
            else if (textBox1.Text == initname.Text && memo.Text != initmemo.Text)
            {
                // Memo-only change: the folder keeps its name, so memo.txt is written under the
                // original name.
                if (MessageBox.Show(string.Format("{0} の メモ内容を変更してよろしいですか？", initname.Text), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //一時的に元保存スコアコードのメモを  　　        └ --変更後-- ┐に変更。
                    StreamWriter writer = new StreamWriter(str_folder + "\\" + initname.Text + "\\memo.txt");
                    writer.WriteLine(memo.Text);
                    writer.Close();

                    MessageBox.Show(string.Format("{0} の メモ内容を変更しました", initname.Text), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    loadscorecode.loadscorecodeInstance.signText = "変更";
                    loadscorecode.loadscorecodeInstance.textBoxText = textBox1.Text;
                    OK_btn.Visible = false;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Closes without touching the disk or the shared instance.
        /// </summary>
        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void memo_TextChanged(object sender, EventArgs e)
        {
            // A red name box that differs from the original means the name failed validation, so a
            // memo edit must not re-enable OK.
            if (textBox1.BackColor == Color.Red && textBox1.Text != initname.Text)
            {
                OK_btn.Visible = false;
                return;
            }
            // A memo that differs from the original, with a non-empty name, enables OK and resets
            // the name box colour.
            if (textBox1.Text != "" && memo.Text != initmemo.Text)
            {
                textBox1.BackColor = Color.White;
                textBox1.BackColor = Color.White;
                OK_btn.Visible = true;
                return;
            }
            OK_btn.Visible = false;
        }

        /// <summary>
        /// Disposes the container only when called from Dispose(), then lets Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the two TextChanged handlers and both button
        /// Click handlers. Controls with Visible false (initname, initmemo, sign, newtextBox1,
        /// parmlist) are never shown to the user.
        /// </summary>
        private void InitializeComponent()
        {
            this.initmemo = new Label();
            this.newtextBox1 = new TextBox();
            this.sign = new TextBox();
            this.initname = new Label();
            this.datetime = new TextBox();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.memo = new TextBox();
            this.label2 = new Label();
            this.parmlist = new Label();
            this.message = new Label();
            this.Cancel_btn = new Button();
            this.richTextBox1 = new RichTextBox();
            this.label1 = new Label();
            this.OK_btn = new Button();
            this.SuspendLayout();
            // 
            // initmemo
            // 
            this.initmemo.AutoSize = true;
            this.initmemo.Location = new Point(377, 23);
            this.initmemo.Margin = new Padding(2, 0, 2, 0);
            this.initmemo.Name = "initmemo";
            this.initmemo.Size = new Size(51, 12);
            this.initmemo.TabIndex = 483;
            this.initmemo.Text = "initmemo";
            this.initmemo.Visible = false;
            // 
            // newtextBox1
            // 
            this.newtextBox1.BackColor = SystemColors.Info;
            this.newtextBox1.Location = new Point(338, 205);
            this.newtextBox1.Margin = new Padding(2);
            this.newtextBox1.Name = "newtextBox1";
            this.newtextBox1.Size = new Size(76, 19);
            this.newtextBox1.TabIndex = 482;
            this.newtextBox1.Text = "newtextBox1";
            this.newtextBox1.Visible = false;
            // 
            // sign
            // 
            this.sign.BackColor = SystemColors.Info;
            this.sign.Location = new Point(309, 183);
            this.sign.Margin = new Padding(2);
            this.sign.Name = "sign";
            this.sign.Size = new Size(65, 19);
            this.sign.TabIndex = 481;
            this.sign.Text = "sign";
            this.sign.Visible = false;
            // 
            // initname
            // 
            this.initname.AutoSize = true;
            this.initname.Location = new Point(368, 8);
            this.initname.Margin = new Padding(2, 0, 2, 0);
            this.initname.Name = "initname";
            this.initname.Size = new Size(48, 12);
            this.initname.TabIndex = 480;
            this.initname.Text = "initname";
            this.initname.Visible = false;
            // 
            // datetime
            // 
            this.datetime.BackColor = SystemColors.Control;
            this.datetime.Location = new Point(250, 90);
            this.datetime.Margin = new Padding(2);
            this.datetime.Name = "datetime";
            this.datetime.ReadOnly = true;
            this.datetime.Size = new Size(138, 19);
            this.datetime.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(248, 74);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "日時";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = SystemColors.Window;
            this.textBox1.Location = new Point(14, 90);
            this.textBox1.Margin = new Padding(2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(168, 19);
            this.textBox1.TabIndex = 2;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // memo
            // 
            this.memo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.memo.BackColor = SystemColors.Window;
            this.memo.Location = new Point(14, 132);
            this.memo.Margin = new Padding(2);
            this.memo.Multiline = true;
            this.memo.Name = "memo";
            this.memo.ScrollBars = ScrollBars.Vertical;
            this.memo.Size = new Size(375, 47);
            this.memo.TabIndex = 6;
            this.memo.Text = "memo";
            this.memo.TextChanged += new EventHandler(this.memo_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 117);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(182, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "必要であればメモを書き込んでください";
            // 
            // parmlist
            // 
            this.parmlist.AutoSize = true;
            this.parmlist.Location = new Point(377, 66);
            this.parmlist.Margin = new Padding(2, 0, 2, 0);
            this.parmlist.Name = "parmlist";
            this.parmlist.Size = new Size(46, 12);
            this.parmlist.TabIndex = 474;
            this.parmlist.Text = "parmlist";
            this.parmlist.Visible = false;
            // 
            // message
            // 
            this.message.AutoSize = true;
            this.message.Location = new Point(10, 180);
            this.message.Margin = new Padding(2, 0, 2, 0);
            this.message.Name = "message";
            this.message.Size = new Size(50, 12);
            this.message.TabIndex = 7;
            this.message.Text = "message";
            // 
            // Cancel_btn
            // 
            this.Cancel_btn.Anchor = AnchorStyles.Bottom;
            this.Cancel_btn.Location = new Point(257, 205);
            this.Cancel_btn.Margin = new Padding(2);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new Size(76, 32);
            this.Cancel_btn.TabIndex = 9;
            this.Cancel_btn.Text = "戻る";
            this.Cancel_btn.UseVisualStyleBackColor = true;
            this.Cancel_btn.Click += new EventHandler(this.Cancel_btn_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = SystemColors.Control;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.ForeColor = Color.Black;
            this.richTextBox1.Location = new Point(28, 23);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new Size(370, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "スコアコードファイルの名前変更";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 74);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "名前";
            // 
            // OK_btn
            // 
            this.OK_btn.Anchor = AnchorStyles.Bottom;
            this.OK_btn.Location = new Point(87, 205);
            this.OK_btn.Margin = new Padding(2);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new Size(76, 32);
            this.OK_btn.TabIndex = 8;
            this.OK_btn.Text = "変更";
            this.OK_btn.UseVisualStyleBackColor = true;
            this.OK_btn.Click += new EventHandler(this.OK_btn_Click);
            // 
            // renamescorecode
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(436, 245);
            this.Controls.Add(this.initmemo);
            this.Controls.Add(this.newtextBox1);
            this.Controls.Add(this.sign);
            this.Controls.Add(this.initname);
            this.Controls.Add(this.datetime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.memo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.parmlist);
            this.Controls.Add(this.message);
            this.Controls.Add(this.Cancel_btn);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OK_btn);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(2);
            this.Name = "renamescorecode";
            this.Text = "スコアコードリネーム 指定画面";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
