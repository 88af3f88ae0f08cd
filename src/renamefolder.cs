/*
 * Edits a saved parameter set: it can rename the set's folder under Settings.Default.parmsetdir
 * and rewrite the memo.txt inside it. The constructor loads the name and memo from the shared
 * loadfolder instance and saves copies in initname and initmemo. Every later handler compares
 * against those copies. The two text-change handlers decide when OK is visible, and the name
 * handler also checks the name. OK asks for confirmation, moves the folder and/or writes the memo,
 * and then writes the result back to the loadfolder instance before closing.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using WindowsFormsApplication1.Properties;

namespace WindowsFormsApplication1
{
    public partial class renamefolder : Form
    {
        public renamefolder()
        {
            InitializeComponent();
            // Fields are filled from the shared loadfolder instance, so that instance must already
            // hold its values before this form is created.
            textBox1.Text = loadfolder.loadfolderInstance.textBoxText;
            datetime.Text = loadfolder.loadfolderInstance.datetimeText;
            memo.Text = loadfolder.loadfolderInstance.memoText;
            sign.Text = loadfolder.loadfolderInstance.signText;

            // These copies are the baseline for every "changed?" test. They must be taken after
            // the fields are loaded and are never updated afterwards.
            initname.Text = textBox1.Text;
            initmemo.Text = memo.Text;

            // Clears the warning area so it starts empty.
            message.Text = "";
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Trimming keeps leading and trailing spaces out of the folder-name checks that
            // follow.
            textBox1.Text = textBox1.Text.Trim();
            // There are three cases: a non-empty new name gets checked, an unchanged name leaves
            // OK to depend on the memo, and an empty name hides OK.
            if (textBox1.Text != "" && textBox1.Text != initname.Text)
            {
                char[] invalidChars = Path.GetInvalidFileNameChars();
                if (textBox1.Text.IndexOfAny(invalidChars) >= 0)
                {
                    message.Text = "名前に使用できない文字が使われています! 名前を変更してください";
                    textBox1.BackColor = Color.Red;
                    OK_btn.Visible = false;
                }
                else
                {
                    // The flag becomes '1' when any existing subfolder of parmsetdir has exactly
                    // the typed name. The string comparison is ordinal.
                    char same = '0';
                        foreach (string file in Directory.GetDirectories(Settings.Default.parmsetdir))
                        {
                            var sameName = Path.GetFileName(file);
                            var nameTrim = textBox1.Text;
                            if (sameName == nameTrim)
                            {
                                same = '1';
                            }
                        }

                    // If a duplicate name is found, it is reported before the length check runs.
                    if (textBox1.Text != initname.Text && same=='1')
                    {
                        message.Text = "既存の名前と重複しています! 名前を変更してください";
                        textBox1.BackColor = Color.Red;
                        OK_btn.Visible = false;
                    }
                    else if (Encoding.GetEncoding("Shift_JIS").GetByteCount(textBox1.Text) > 40)
                    {
                        // The limit counts Shift_JIS bytes, not characters. For example, 20
                        // full-width kana take 40 bytes and pass, while 21 take 42 and fail. ASCII
                        // letters take one byte each.
                        message.Text = "名前の長さは40バイト以下に設定してください";
                        textBox1.BackColor = Color.Red;
                        OK_btn.Visible = false;
                    }
                    else
                    {
                        // A name that passes every check clears the warning, restores the white
                        // background and shows OK.
                        message.Text = "";
                        textBox1.BackColor = System.Drawing.Color.White;
                        OK_btn.Visible = true;
                    }
                }
            }
            else if (textBox1.Text != "" && textBox1.Text == initname.Text)
            {
                // With the name back at its starting value, OK depends only on whether the memo
                // differs from its starting value.
                if(memo.Text != initmemo.Text)
                {
                    OK_btn.Visible = true;
                }
                else
                {
                    OK_btn.Visible = false;
                }
            }
            else
            {
                OK_btn.Visible = false;
            }
        }
        private void OK_btn_Click(object sender, EventArgs e)
        {
            // The branch is chosen by comparing the current name and memo with their starting
            // values. If neither changed, the click does nothing.
            if (textBox1.Text != initname.Text && memo.Text != initmemo.Text)
            {
                if (MessageBox.Show(string.Format("保存パラメータの名前を {0} から {1} に変更し、メモ内容を変更してよろしいですか？", initname.Text, textBox1.Text),
                    "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    //名前変更
                    string MotoDir = Settings.Default.parmsetdir + "\\" + initname.Text;
                    // Both paths are built by joining parmsetdir and the folder name with a
                    // backslash.
                    string AtoDir = Settings.Default.parmsetdir + "\\" + textBox1.Text;
                    try
                    {
                        System.IO.Directory.Move(MotoDir, AtoDir);
                    }
                    catch (Exception ex)
                    {
                        //変更できないときはエラーメッセージボックス
                        MessageBox.Show(string.Format("保存パラメータの名前を {0} から {1} に変更できませんでした!\r\n\r\n{2}", initname.Text, textBox1.Text, ex.Message), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // If the move fails, the memo is not written, nothing is sent back to
                        // loadfolder, and the dialog stays open.
                        return;
                    }

                    //メモ編集保存
                    StreamWriter sw = new StreamWriter(Settings.Default.parmsetdir + "\\" + textBox1.Text + "\\memo.txt");
                    // The memo is written after the move, so the path uses the new folder name.
                    // StreamWriter replaces any existing memo.txt, and WriteLine adds a trailing
                    // line break.
                    sw.WriteLine(memo.Text);
                    sw.Close();

                    MessageBox.Show(string.Format("保存パラメータの名前を {0} から {1} に変更し、メモ内容を変更しました.", initname.Text, textBox1.Text), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The marker "変更" and the final name are passed back through the shared
                    // loadfolder instance.
                    loadfolder.loadfolderInstance.signText = "変更";
                    loadfolder.loadfolderInstance.textBoxText = textBox1.Text;

                    OK_btn.Visible = false;
                    Close();
                }
            }
            else if(textBox1.Text != initname.Text && memo.Text == initmemo.Text)
            {            
                if (MessageBox.Show(string.Format("保存パラメータの名前を {0} から {1} に変更してよろしいですか？", initname.Text, textBox1.Text),
                   "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                   == DialogResult.Yes)
                {//名前変更
                    string MotoDir = Settings.Default.parmsetdir + "\\" + initname.Text;
                    string AtoDir = Settings.Default.parmsetdir + "\\" + textBox1.Text;
                    try
                    {
                        // This does the same move as the combined branch above, but leaves
                        // memo.txt untouched.
                        System.IO.Directory.Move(MotoDir, AtoDir);
                    }
                    catch (Exception ex)
                    {
                        //変更できないときはエラーメッセージボックス
                        MessageBox.Show(string.Format("保存パラメータの名前を {0} から {1} に変更できませんでした!\r\n\r\n{2}", initname.Text, textBox1.Text, ex.Message), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On failure the dialog stays open with the new name still entered, so the
                        // user can retry.
                        return;
                    }

                    MessageBox.Show(string.Format("保存パラメータの名前を {0} から {1} に変更しました", initname.Text, textBox1.Text), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
 
                     loadfolder.loadfolderInstance.signText = "変更";
                     loadfolder.loadfolderInstance.textBoxText = textBox1.Text;


                    OK_btn.Visible = false;
                    Close();
                }
            }
            else if(textBox1.Text == initname.Text && memo.Text != initmemo.Text)
            {
                    if (MessageBox.Show(string.Format("{0} の メモ内容を変更してよろしいですか？", initname.Text),
                    "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                      == DialogResult.Yes)
                {
                    //メモ編集保存
                    StreamWriter sw = new StreamWriter(Settings.Default.parmsetdir + "\\" + initname.Text + "\\memo.txt");
                    // The name did not change, so the memo goes into the existing folder.
                    sw.WriteLine(memo.Text);
                    sw.Close();


                    MessageBox.Show(string.Format("{0} の メモ内容を変更しました", initname.Text), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    loadfolder.loadfolderInstance.signText = "変更";
                    // The name sent back here equals the starting name.
                    loadfolder.loadfolderInstance.textBoxText = textBox1.Text;

                    OK_btn.Visible = false;
                    Close();

                }
            }
        }

        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            // Cancel only closes the form. Nothing is written to disk or to the loadfolder
            // instance.
            Close();
        }

        private void memo_TextChanged(object sender, EventArgs e)
        {
            // A red background means the name handler rejected the new name, so OK stays hidden
            // for it. An unchanged name counts as valid even while red.
            if (textBox1.Text != "" && memo.Text != initmemo.Text && (textBox1.BackColor != Color.Red || textBox1.Text == initname.Text))
            {
                textBox1.BackColor = System.Drawing.Color.White;
                textBox1.BackColor = System.Drawing.Color.White;
                OK_btn.Visible = true;
            }
            else
            {
                // OK is hidden here when the name is empty, the memo matches its starting value,
                // or a changed name is marked red.
                OK_btn.Visible = false;
            }
        }
    }
}
