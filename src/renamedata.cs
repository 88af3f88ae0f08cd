/*
 * A dialog that renames one saved item under a subfolder of the configured root folder and edits
 * its memo. The constructor copies the current values into the controls and keeps the starting
 * name and memo in hidden labels. The two TextChanged handlers compare each edit with those labels
 * and show the OK button only for a valid change. OK_btn_Click renames the item's data file and
 * then its folder, writes memo.txt, and passes the final name to the done callback before closing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// データの名前変更・メモ変更画面 (renamemodel のデータ版)。renamecross も同じ画面を使う
    /// </summary>
    public class renamedata : Form
    {
        private string folder;          // rootfolder の下の data または cross
        private Action<string> done;    // 変更後の名前をロード画面に返す

        private Label label1;
        private Label label2;
        private Label label3;
        private Label message;
        private Label initname;
        private Label initmemo;
        private TextBox textBox1;
        private TextBox datetime;
        private TextBox memo;
        private TextBox sign;
        private Button OK_btn;
        private Button Cancel_btn;
        private RichTextBox richTextBox1;

        /// <summary>
        /// Takes every field from loaddata.loaddataInstance; after a successful change the callback
        /// sets its signText to 変更 and stores the new name in its textBoxText.
        /// </summary>
        public renamedata()
            : this("data", "データ", loaddata.loaddataInstance.textBoxText, loaddata.loaddataInstance.datetimeText,
                   loaddata.loaddataInstance.memoText, loaddata.loaddataInstance.signText,
                   name => { loaddata.loaddataInstance.signText = "変更"; loaddata.loaddataInstance.textBoxText = name; })
        {
        }

        protected renamedata(string folder, string kind, string name, string datetimeText, string memoText, string signText, Action<string> done)
        {
            this.folder = folder;
            this.done = done;
            // InitializeComponent builds the form name from folder, so folder must be assigned
            // before this call.
            InitializeComponent(kind);
            //指定データの情報を表示する
            textBox1.Text = name;
            datetime.Text = datetimeText;
            memo.Text = memoText;
            sign.Text = signText;

            // Assigning textBox1.Text and memo.Text above already fired both TextChanged handlers
            // while initname and initmemo were still empty, so the baseline is recorded only now
            // and message and OK_btn are reset after it.
            initname.Text = textBox1.Text;
            initmemo.Text = memo.Text;
            message.Text = "";
            OK_btn.Visible = false;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Assigning a different value raises TextChanged again, so the checks below run on the
            // trimmed text.
            textBox1.Text = textBox1.Text.Trim();//前後の半角全角空白を除去

            if (textBox1.Text != "" && textBox1.Text != initname.Text)
            {
                if (textBox1.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    message.Text = "名前に使用できない文字が使われています! 名前を変更してください";
                    textBox1.BackColor = Color.Red;
                    OK_btn.Visible = false;
                    return;
                }
                // The duplicate test compares folder names with exact, case-sensitive string
                // equality against the subfolders of rootfolder\folder.
                foreach (string dirPath in Directory.GetDirectories(Properties.Settings.Default.rootfolder + "\\" + folder))
                {
                    if (Path.GetFileName(dirPath) == textBox1.Text) //同じ名前のフォルダがあるなら
                    {
                        message.Text = "既存の名前と重複しています! 名前を変更してください";
                        textBox1.BackColor = Color.Red;
                        OK_btn.Visible = false;
                        return;
                    }
                }
                // The limit is 40 bytes in Shift_JIS: 40 ASCII characters or 20 full-width
                // characters pass, while 21 full-width characters (42 bytes) fail.
                if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(textBox1.Text) > 40)//UTF-16からShiftJISに変換したバイト数
                {
                    message.Text = "名前の長さは40バイト以下に設定してください";
                    textBox1.BackColor = Color.Red;
                    OK_btn.Visible = false;
                    return;
                }
                message.Text = "";
                textBox1.BackColor = Color.White;
                OK_btn.Visible = true;
            }
            else
            {
                // With the name empty or unchanged, OK shows only when the name is non-empty and
                // the memo differs from its starting value.
                OK_btn.Visible = textBox1.Text != "" && memo.Text != initmemo.Text;
            }
        }

        private void memo_TextChanged(object sender, EventArgs e)
        {
            // A memo edit enables OK only if the name is non-empty, is either unchanged or has
            // passed validation (message empty), and at least one of name and memo differs from
            // its start.
            OK_btn.Visible = textBox1.Text != "" && (textBox1.Text == initname.Text || message.Text == "") && (memo.Text != initmemo.Text || textBox1.Text != initname.Text);
        }

        private void OK_btn_Click(object sender, EventArgs e)
        {
            string rootFolder = Properties.Settings.Default.rootfolder + "\\" + folder;
            bool newname = textBox1.Text != initname.Text;
            bool newmemo = memo.Text != initmemo.Text;
            string what = newname && newmemo ? string.Format("名前を {0} から {1} に変更し、メモ内容を変更", initname.Text, textBox1.Text)
                        : newname ? string.Format("名前を {0} から {1} に変更", initname.Text, textBox1.Text)
                        : string.Format("{0} の メモ内容を変更", initname.Text);

            if (MessageBox.Show(what + "してよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (newname)
            {
                //名前の変更 (できないときはファイル名を元に戻してエラーメッセージボックス)
                string src = rootFolder + @"\" + initname.Text + @"\" + initname.Text + Properties.Settings.Default.datatype;
                string dest = rootFolder + @"\" + initname.Text + @"\" + textBox1.Text + Properties.Settings.Default.datatype;
                try
                {
                    File.Move(src, dest);
                    Directory.Move(rootFolder + @"\" + initname.Text, rootFolder + @"\" + textBox1.Text);
                }
                catch (Exception ex)
                {
                    // If File.Move succeeded but Directory.Move failed, src is gone and the file
                    // is renamed back; if File.Move itself failed, src is still there and nothing
                    // is undone.
                    if (!File.Exists(src)) File.Move(dest, src);
                    MessageBox.Show(what + "できませんでした!\r\n\r\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (newmemo)
            {
                //メモ書き込み
                StreamWriter sw = new StreamWriter(rootFolder + @"\" + textBox1.Text + @"\" + "memo.txt");
                sw.WriteLine(memo.Text);
                sw.Close();
            }
            MessageBox.Show(what + "しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // done receives the final name only after the rename and memo steps have both
            // finished.
            done(textBox1.Text);
            OK_btn.Visible = false;
            Close();
        }

        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent(string kind)
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.message = new Label();
            this.initname = new Label();
            this.initmemo = new Label();
            this.textBox1 = new TextBox();
            this.datetime = new TextBox();
            this.memo = new TextBox();
            this.sign = new TextBox();
            this.OK_btn = new Button();
            this.Cancel_btn = new Button();
            this.richTextBox1 = new RichTextBox();
            this.richTextBox1.Location = new Point(92, 18);
            this.richTextBox1.Size = new Size(247, 39);
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Text = kind + "の名前変更";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 69);
            this.label1.Text = "名前";
            this.textBox1.Location = new Point(20, 84);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(168, 19);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(254, 69);
            this.label3.Text = "日時";
            this.datetime.Location = new Point(256, 84);
            this.datetime.ReadOnly = true;
            this.datetime.Size = new Size(138, 19);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(16, 111);
            this.label2.Text = "必要であればメモを書き込んでください";
            this.memo.Location = new Point(20, 126);
            this.memo.Multiline = true;
            this.memo.Name = "memo";
            this.memo.Size = new Size(375, 47);
            this.message.AutoSize = true;
            this.message.Location = new Point(16, 176);
            this.message.Name = "message";
            this.sign.Visible = false;
            this.initname.Visible = false;
            this.initmemo.Visible = false;
            this.OK_btn.Location = new Point(93, 199);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new Size(76, 32);
            this.OK_btn.Text = "変更";
            this.Cancel_btn.Location = new Point(263, 199);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new Size(76, 32);
            this.Cancel_btn.Text = "戻る";
            this.Controls.AddRange(new Control[] { this.richTextBox1, this.label1, this.textBox1, this.label3, this.datetime, this.label2,
                this.memo, this.message, this.sign, this.initname, this.initmemo, this.OK_btn, this.Cancel_btn });
            this.ClientSize = new Size(436, 248);
            this.Name = "rename" + folder;
            this.Text = kind + "リネーム 指定画面";
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.memo.TextChanged += new EventHandler(this.memo_TextChanged);
            this.OK_btn.Click += new EventHandler(this.OK_btn_Click);
            this.Cancel_btn.Click += new EventHandler(this.Cancel_btn_Click);
        }
    }
}
