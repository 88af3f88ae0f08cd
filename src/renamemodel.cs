/*
 * Runs a dialog that renames a saved model, edits its memo, or does both. The constructor reads
 * the current model's name, date, memo and sign from the shared loadmodel.loadmodelInstance, and
 * keeps the starting name and memo in initname and initmemo. The two TextChanged handlers compare
 * the fields against those starting values, check a changed name against the folders under
 * rootfolder\treemodel, and show OK_btn only when there is something valid to save. OK_btn_Click
 * renames the model's data file and folder, rewrites memo.txt, then writes the new name and a "変更"
 * sign back to the shared instance and closes.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.IO;


namespace WindowsFormsApplication1
{
    public partial class renamemodel : Form
    {
        /// <summary>
        /// Fills the dialog from the model currently held on loadmodel.loadmodelInstance, so that
        /// instance must already hold the selected model's values.
        /// </summary>
        public renamemodel()

        {
            // Creates the controls; the assignments below would hit null controls if they ran
            // before it.
            InitializeComponent();
            //指定モデルの情報を表示する
            textBox1.Text=loadmodel.loadmodelInstance.textBoxText;
            datetime.Text=loadmodel.loadmodelInstance.datetimeText;
            memo.Text=loadmodel.loadmodelInstance.memoText;
            sign.Text=loadmodel.loadmodelInstance.signText;

            // These captured starting values are the baseline that every handler below compares
            // against to decide whether the name, the memo, or both changed.
            initname.Text = textBox1.Text;
            initmemo.Text = memo.Text;
            message.Text ="";

        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            textBox1.Text = textBox1.Text.Trim();//前後の半角全角空白を除去



            // Only a non-empty name that differs from the original goes through the checks, in
            // this order: invalid characters, duplicate folder, byte length. The first failure
            // turns the box red, hides OK and returns.
            if (textBox1.Text != "" && (textBox1.Text != initname.Text))
            {

                char[] invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
                if (textBox1.Text.IndexOfAny(invalidFileNameChars) >= 0)
                {
                    message.Text = "名前に使用できない文字が使われています! 名前を変更してください";
                    textBox1.BackColor = Color.Red;
                    OK_btn.Visible = false;
                    return;
                }

                //保存用モデルの場合
                char newfoldernameflag1 = '0';
                // Each subfolder of rootfolder\treemodel is one saved model, and the name is
                // matched with case-sensitive string equality against each folder name.
                string[] dirs = System.IO.Directory.GetDirectories(Properties.Settings.Default.rootfolder + "\\treemodel");
                foreach (string dirPath in dirs)
                { 
                    if (System.IO.Path.GetFileName(dirPath) == textBox1.Text ) //treemodelに同じ名前のフォルダがあるなら
                    {
                        newfoldernameflag1 = '1';

                    }
                }
                if (textBox1.Text != initname.Text && newfoldernameflag1 == '1')//名前変更があり新規名前の保存モデルが既に存在する場合
                {
                    message.Text = "既存の名前と重複しています! 名前を変更してください";
                    textBox1.BackColor = Color.Red;
                    OK_btn.Visible = false;
                    return;
                }
                else if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(textBox1.Text ) > 40)//UTF-16からShiftJISに変換したバイト数
                {
                    message.Text = "名前の長さは40バイト以下に設定してください";
                    textBox1.BackColor = Color.Red;
                    OK_btn.Visible = false;
                    return;

                }

                else
                {
                    // All checks passed, so any earlier error state is cleared and OK is shown.
                    message.Text = "";
                    textBox1.BackColor = Color.White;
                    OK_btn.Visible = true;
                }

            }

            else if (textBox1.Text != "" && textBox1.Text == initname.Text && memo.Text != initmemo.Text)
            {
                OK_btn.Visible = true;
            }
            else
            {
                // The name is empty, or neither the name nor the memo has changed, so there is
                // nothing to save.
                OK_btn.Visible = false;
            }
        }
        /// <summary>
        /// Picks one of three branches by which of the name and memo differ from the starting
        /// values. Each branch asks Yes/No first; answering No changes nothing and leaves the
        /// dialog open.
        /// </summary>
        private void OK_btn_Click(object sender, EventArgs e)
        {
            //保存用モデルの場合
            string TreeRootFolder = Properties.Settings.Default.rootfolder + "\\treemodel";

            if (textBox1.Text != initname.Text && memo.Text != initmemo.Text) //名前変更もメモ内容の変更もある場合
            {
                DialogResult result = MessageBox.Show(string.Format("保存モデルの名前を {0} から {1} に変更し、メモ内容を変更してよろしいですか？", initname.Text, textBox1.Text),
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    //名前の変更
                    string srcpath = TreeRootFolder + @"\" + initname.Text + @"\" + initname.Text + Properties.Settings.Default.datatype; // 変更前のフルパスファイル名
                    string destpath = TreeRootFolder + @"\" + initname.Text + @"\" + textBox1.Text + Properties.Settings.Default.datatype;// 変更後のフルパスファイル名
                    try
                    {
                        File.Move(srcpath, destpath);//名前変更

                        srcpath = TreeRootFolder + @"\" + initname.Text;
                        destpath = TreeRootFolder + @"\" + textBox1.Text;
                        System.IO.Directory.Move(srcpath, destpath);//モデルデータフォルダ名前変更
                    }
                    catch (Exception ex)
                    {
                        //変更できないときはファイル名を元に戻してエラーメッセージボックス
                        srcpath = TreeRootFolder + @"\" + initname.Text + @"\" + initname.Text + Properties.Settings.Default.datatype;
                        // If the folder move failed after the file move, the old file name no
                        // longer exists, so the file is moved back inside the old folder. If the
                        // file move itself failed, the old file is still there and nothing is
                        // moved.
                        if (!File.Exists(srcpath)) File.Move(TreeRootFolder + @"\" + initname.Text + @"\" + textBox1.Text + Properties.Settings.Default.datatype, srcpath);
                        MessageBox.Show(string.Format("保存モデルの名前を {0} から {1} に変更できませんでした!\r\n\r\n{2}", initname.Text, textBox1.Text, ex.Message),
                                                         "エラー",
                                                         MessageBoxButtons.OK,
                                                         MessageBoxIcon.Error);
                        return;
                    }

                    //メモ書き込み
                    StreamWriter sw = new StreamWriter(TreeRootFolder + @"\" + textBox1.Text + @"\" + "memo.txt");
                    sw.WriteLine(memo.Text);
                    sw.Close();

                    MessageBox.Show(string.Format("保存モデルの名前を {0} から {1} に変更し、メモ内容を変更しました.", initname.Text, textBox1.Text),
                                                         "お知らせ",
                                                         MessageBoxButtons.OK,
                                                         MessageBoxIcon.Asterisk);

                    // Overwrites the shared instance's sign and name, replacing the values this
                    // dialog was opened with.
                    loadmodel.loadmodelInstance.signText = "変更";
                    loadmodel.loadmodelInstance.textBoxText = textBox1.Text;
                    OK_btn.Visible = false;
                    Close();

                }
            }
            else if (textBox1.Text != initname.Text && memo.Text == initmemo.Text) //名前変更のみの場合
            {
                // Name-only branch: the same rename and rollback as above, without writing
                // memo.txt.
                DialogResult result = MessageBox.Show(string.Format("保存モデルの名前を {0} から {1} に変更してよろしいですか？",  initname.Text, textBox1.Text),
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    //名前の変更
                    string srcpath = TreeRootFolder + @"\" + initname.Text + @"\" + initname.Text + Properties.Settings.Default.datatype; // 変更前のフルパスファイル名
                    string destpath = TreeRootFolder + @"\" + initname.Text + @"\" + textBox1.Text + Properties.Settings.Default.datatype;// 変更後のフルパスファイル名
                    try
                    {
                        File.Move(srcpath, destpath);//名前変更

                        srcpath = TreeRootFolder + @"\" + initname.Text;
                        destpath = TreeRootFolder + @"\" + textBox1.Text;
                        System.IO.Directory.Move(srcpath, destpath);//モデルデータフォルダ名前変更
                    }
                    catch (Exception ex)
                    {
                        //変更できないときはファイル名を元に戻してエラーメッセージボックス
                        srcpath = TreeRootFolder + @"\" + initname.Text + @"\" + initname.Text + Properties.Settings.Default.datatype;
                        if (!File.Exists(srcpath)) File.Move(TreeRootFolder + @"\" + initname.Text + @"\" + textBox1.Text + Properties.Settings.Default.datatype, srcpath);
                        MessageBox.Show(string.Format("保存モデルの名前を {0} から {1} に変更できませんでした!\r\n\r\n{2}", initname.Text, textBox1.Text, ex.Message),
                                                         "エラー",
                                                         MessageBoxButtons.OK,
                                                         MessageBoxIcon.Error);
                        return;
                    }

                    MessageBox.Show(string.Format("保存モデルの名前を {0} から {1} に変更しました", initname.Text, textBox1.Text),
                                             "お知らせ",
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Asterisk);
                    // Publishes the new name through the shared instance, as in the branch above.
                    loadmodel.loadmodelInstance.signText = "変更";
                    loadmodel.loadmodelInstance.textBoxText = textBox1.Text;
                    OK_btn.Visible = false;
                    Close();
                }
            }

            else if (textBox1.Text == initname.Text && memo.Text != initmemo.Text)//メモ内容変更のみの場合
            {
                // Memo-only branch: no folder is moved, so memo.txt is rewritten under the
                // original name's folder.
                DialogResult result = MessageBox.Show(string.Format("{0} の メモ内容を変更してよろしいですか？",  initname.Text),
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {

                    StreamWriter sw = new StreamWriter(TreeRootFolder + @"\" + initname.Text + @"\" + "memo.txt");
                    sw.WriteLine(memo.Text);
                    sw.Close();


                    MessageBox.Show(string.Format("{0} の メモ内容を変更しました", initname.Text),
                                                         "お知らせ",
                                                         MessageBoxButtons.OK,
                                                         MessageBoxIcon.Asterisk);
                    // textBox1 still equals the original name here, so only the sign effectively
                    // changes.
                    loadmodel.loadmodelInstance.signText = "変更";
                    loadmodel.loadmodelInstance.textBoxText = textBox1.Text;
                    OK_btn.Visible = false;
                    Close();

                }

            }


        }
        /// <summary>
        /// Closes without touching any file or the shared instance.
        /// </summary>
        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows OK when the name is non-empty, the memo differs from the original, and the name
        /// either is unchanged or is not marked red by textBox1_TextChanged. For example, if a new
        /// name was rejected as a duplicate, editing the memo keeps OK hidden until the name is
        /// fixed or restored.
        /// </summary>
        private void memo_TextChanged(object sender, EventArgs e)
        {
            if (textBox1.Text!="" && memo.Text != initmemo.Text && (textBox1.BackColor != Color.Red || textBox1.Text == initname.Text))
            {
                textBox1.BackColor = Color.White;
                textBox1.BackColor = Color.White;
                OK_btn.Visible = true;
            }
            else
            {
                OK_btn.Visible = false;
            }
            
        }
    }
}
