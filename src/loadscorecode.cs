/*
 * Lists the saved score codes found under the configured root folder's scorecode directory, and
 * either loads one or manages them, depending on the mode character passed to the constructor. A
 * subfolder qualifies only when it holds seven required files. Each qualifying folder becomes one
 * row spread across three parallel list boxes (name, datetime text, memo), kept aligned by index
 * and by scroll position. Every listing rebuilds from disk, sorts by joining the three fields into
 * one string, and splits it back. Hidden labels hold the mode, the selected name, a change sign
 * and the per-column sort direction, which the handlers share.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class loadscorecode : Form
    {
        /// <summary>
        /// Backing field for the static instance property; it is only assigned in the rename
        /// handler, right before the rename dialog opens.
        /// </summary>
        static loadscorecode _loadscorecodeInstance;
        /// <summary>
        /// Static handle to the current form so another form can reach it while its own dialog is
        /// open; it still refers to the last form assigned, even after that form closes.
        /// </summary>
        public static loadscorecode loadscorecodeInstance
        {
            get { return _loadscorecodeInstance; }
            set { _loadscorecodeInstance = value; }
        }

        // sign textboxのプロパティを定義する
        public string textBoxText
        {
            // Exposes the hidden name box so code outside this form can read or change it; the
            // rename handler fills it with the selected name before opening the rename dialog.
            get { return this.textBox1.Text; }
            set { this.textBox1.Text = value; }
        }
        /// <summary>
        /// Exposes the datetime text box, which the rename handler fills from the selected row's
        /// datetime column.
        /// </summary>
        public string datetimeText
        {
            get { return this.datetime.Text; }
            set { this.datetime.Text = value; }
        }
        /// <summary>
        /// Exposes the memo text box, which the rename handler fills from the selected row's memo
        /// column.
        /// </summary>
        public string memoText
        {
            get { return this.memo.Text; }
            set { this.memo.Text = value; }
        }
        /// <summary>
        /// Exposes the sign label. Setting it to 変更 or 削除 from anywhere triggers sign_TextChanged,
        /// which reloads all three lists.
        /// </summary>
        public string signText
        {
            get { return this.sign.Text; }
            set { this.sign.Text = value; }
        }
        
        /// <summary>
        /// Builds the form in one of two modes and fills the lists sorted by datetime text,
        /// newest-looking text first. Passing 'D' gives management mode, and any other character
        /// gives load mode.
        /// </summary>
        public loadscorecode(char chk)
        {
            InitializeComponent();

            // The mode is stored as "D" or "L" in chk1, and every handler that shows buttons
            // checks that label. In D mode the reset button is hidden; in L mode the delete button
            // is hidden.
            if (chk == 'D')
            {
                richTextBox1.Text = "スコアコードの管理";
                this.chk1.Text = "D";
                this.reset_btn.Visible = false;
            }
            else
            {
                richTextBox1.Text = "スコアコードのロード";
                this.chk1.Text = "L";
                this.delete_btn.Visible = false;
            }
            
            // Directory.GetDirectories throws DirectoryNotFoundException if this folder does not
            // exist, so the form cannot open without a scorecode directory under the root folder.
            string targetDirectory = Properties.Settings.Default.rootfolder + @"\scorecode";
            
            message.Text = "";

            ArrayList al = new ArrayList();

            //指定したディレクトリ内のディレクトリを取得する
            string SearchPath = targetDirectory + @"\";
            foreach (string pathList in Directory.GetDirectories(@"" + SearchPath))
            {
                {
		            // A folder is listed only if all seven files exist: one named exactly like the
		            // folder itself (for a folder named abc, the file abc\abc), plus varlist,
		            // datetime, memo, y, ytype and target text files. A folder missing any of them
		            // is skipped silently.
		            if (File.Exists(pathList + @"\" + System.IO.Path.GetFileName(pathList.ToString())) &&File.Exists(pathList+@"\varlist.txt") && File.Exists(pathList+@"\datetime.txt") && File.Exists(pathList+@"\memo.txt") && File.Exists(pathList+@"\y.txt") && File.Exists(pathList+@"\ytype.txt") && File.Exists(pathList+@"\target.txt"))
			        {
                        // The path is stored with a trailing newline, and the loop below strips it
                        // again, so each entry ends up as the bare folder path.
                        al.Add(pathList + Environment.NewLine);
                    }
                }
            }

            //改行削除
            for (int i2 = 0; i2 < al.Count; i2++)
            {
                al[i2] = al[i2].ToString().Replace(System.Environment.NewLine, "");
                
            }

            // ss, ss2 and the folder list share indexes, so entry i of each belongs to the same
            // folder.
            string[] ss = new string[al.Count];

            listBox_name.Items.Clear();
            ss = new string[al.Count];

            string strTmp = "";

            for (int i = 0; i < al.Count; i++)
            {
                // Only the last line of memo.txt is kept, because each read overwrites ss[i]. An
                // empty file leaves ss[i] null, and null joins into the sort string as an empty
                // field. FileShare.ReadWrite lets the read succeed while another handle has the
                // file open for writing.
                using (FileStream fs = new FileStream(al[i] + @"\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((strTmp = sr.ReadLine()) != null)
                        {
                            ss[i] = strTmp;
                        }
                    }
                }
            }

            string[] ss2 = new string[al.Count];

            for (int i = 0; i < al.Count; i++)
            {
                // As with the memo, only the last line of datetime.txt survives into ss2[i].
                using (FileStream fs = new FileStream(al[i] + @"\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((strTmp = sr.ReadLine()) != null)
                        {
                            int kugiri = strTmp.IndexOf(" ");
                            ss2[i] = strTmp;
                        }
                    }
                }
            }


            string[] ss3 = new string[al.Count];

            for (int i = 0; i < al.Count; i++)
            {
                // The datetime text goes first so it becomes the sort key. For datetime D, folder
                // abc and memo m, the string is D{}?*?{}abc//?*?//m. Equal datetime texts then
                // fall back to the folder name, then the memo.
                ss3[i] = ss2[i] + "{}?*?{}" + System.IO.Path.GetFileName(al[i].ToString()) + "//?*?//" + ss[i];
            }

            // Array.Sort on strings uses the default culture-sensitive comparison. The datetime
            // column is therefore ordered as text, not as parsed dates.
            Array.Sort(ss3);

            

            // Walking the ascending array backwards fills the lists in descending order of the
            // datetime text.
            for (int i = (al.Count - 1); i >= 0; i--)
            {

                String a = ss3[i].ToString();
                // Both separators are seven characters long, which is where the constant 7 below
                // comes from. The split takes the first occurrence of each, so the three fields
                // are recovered correctly only when none of them contains either separator.
                int index = a.IndexOf("{}?*?{}");
                int index2 = a.IndexOf("//?*?//");
                string strA = "";
                string strB = "";
                string strC = "";
                // An empty first field puts the first separator at index 0. Both branches give the
                // same result for that case. Example: D{}?*?{}abc//?*?//m has index 1 and index2
                // 11, giving strA D, strB Substring(8, 3) = abc, and strC Substring(18, 1) = m.
                if (index == 0)
                {
                    //blankに変更
                    strA = "";
                    strB = a.Substring(7, index2 - 7);
                    strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                }
                else
                {
                    strA = a.Substring(0, index);
                    strB = a.Substring(index + 7, index2 - (index + 7));
                    strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                }

                // Rows are added to all three boxes in the same pass, which keeps index i pointing
                // at the same folder in each.
                listBox_name.Items.Add(strB);

                //B.日時
                listBox_yymmdd.Items.Add(strA);

                //C.メモ
                listBox_memo.Items.Add(strC);

            }

            // A flag of -1 means the next click on that column's button sorts ascending and flips
            // the flag to 1; a flag of 1 gives descending and flips it back.
            sortflgnitiji.Text = "-1";
            sortflgmemo.Text = "-1";
            sortflgname.Text = "-1";

            // ボタン非表示

            OK_btn.Visible = false;
            // Action buttons stay hidden until a row is selected, because their handlers read the
            // first selected item without checking for one.
            disp_btn.Visible = false;
            rename_btn.Visible = false;
            delete_btn.Visible = false;
        }

        //復元
        private void OK_btn_Click(object sender, EventArgs e)
        {

            // OK is visible only in L mode and only after a selection, so SelectedItems[0] exists
            // here.
            this.selected.Text = this.listBox_name.SelectedItems[0].ToString();

            if (MessageBox.Show(string.Format(@"{0}" + " をロードしますか？", this.selected.Text), "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The chosen folder name is persisted in the user settings as selected_item1 and
                // saved right away. The form then closes, leaving it to the caller to read that
                // setting.
                Properties.Settings.Default.selected_item1 = this.selected.Text;
                Properties.Settings.Default.Save();
                this.Close();
            }
        }

        //表示
        private void disp_btn_Click(object sender, EventArgs e)
        {
            // Opens the selected score code's main file, the file named like its folder, in a
            // Browse window. The name comes from the selected label, which the selection handlers
            // keep current.
            String rootfolder = Properties.Settings.Default.rootfolder;

            if (MessageBox.Show(string.Format(@"{0}" + " を表示しますか？", this.selected.Text), "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                FileInfo fi;
                fi = new System.IO.FileInfo(@"" + rootfolder + @"\scorecode\" + this.selected.Text + @"\" + this.selected.Text);
                // The file is marked read-only while Browse has it and unmarked after. With
                // ShowDialog that lasts until the window closes. Show returns at once, so in the
                // modeless branch the flag is cleared right after the window opens.
                fi.IsReadOnly = true;

                Browse sh = new Browse("表示", Properties.Settings.Default.rootfolder + @"\scorecode\" + this.selected.Text + @"\" + this.selected.Text);

                // A setting value of Y takes the modeless path, owned by whichever form is active;
                // any other value shows the window modally and disposes it when it closes.
                if ((Properties.Settings.Default.disp_modal).ToString() == "Y")
                {
                    sh.Owner = ActiveForm;  // 現在アクティブになっているフォーム
                    sh.Show();
                }
                else
                {
                    sh.ShowDialog();
                    sh.Dispose();
                }

                fi.IsReadOnly = false;
            }
        }


        //------------------
        //リネーム
        //------------------
        private void rename_btn_Click(object sender, EventArgs e)
        {
            // The sign is cleared first so that setting it to 変更 during the rename dialog is a
            // real text change and raises sign_TextChanged.
            this.sign.Text = "";
            // The selected row's three columns are copied into the hidden boxes that the public
            // properties expose. The static instance is then pointed at this form so the rename
            // dialog can reach those properties.
            this.textBox1.Text = this.listBox_name.SelectedItems[0].ToString();
            this.datetime.Text = this.listBox_yymmdd.SelectedItems[0].ToString();
            this.memo.Text = this.listBox_memo.SelectedItems[0].ToString();

            loadscorecodeInstance = this;
            renamescorecode ncs = new renamescorecode();
            // ここで変更サインをセットする(sign.text="変更")
            ncs.ShowDialog(this);
            ncs.Dispose();

            // The qualifying folders are scanned again only to get their current count. The list
            // contents themselves come from the reload that sign_TextChanged performed.
            string targetDirectory = Properties.Settings.Default.rootfolder + @"\scorecode";
            ArrayList al = new ArrayList();

            //指定したディレクトリ内のディレクトリを取得する
            string SearchPath = targetDirectory + @"\";
            foreach (string pathList in Directory.GetDirectories(@"" + SearchPath))
            {
                {
                    if (File.Exists(pathList + @"\" + System.IO.Path.GetFileName(pathList.ToString())) &&
                        File.Exists(pathList + @"\varlist.txt") && File.Exists(pathList + @"\datetime.txt") && File.Exists(pathList + @"\memo.txt") && File.Exists(pathList + @"\y.txt") && File.Exists(pathList + @"\ytype.txt") && File.Exists(pathList + @"\target.txt"))
                    {
                        al.Add(pathList + Environment.NewLine);
                    }
                }
            }

            // Looks for the row whose name equals textBox1 as it stands after the dialog, then
            // selects it in all three boxes and restores the mode's buttons. The loop indexes
            // listBox_name up to the folder count, so it relies on the list holding at least that
            // many rows.
            for (int i2 = 0; i2 < al.Count; i2++)
            {
                if (listBox_name.Items[i2].ToString() == this.textBox1.Text)
                {
                    listBox_name.SelectedIndex = i2;
                    listBox_yymmdd.SelectedIndex = i2;
                    listBox_memo.SelectedIndex = i2;

                    if (this.chk1.Text == "D")
                    {
                        OK_btn.Visible = false;
                        rename_btn.Visible = true;
                        delete_btn.Visible = true;
                    }
                    else
                    {
                        OK_btn.Visible = true;
                        rename_btn.Visible = false;
                        delete_btn.Visible = false;
                    }
                    disp_btn.Visible = true;
                }
            }

        }

        //---------------
        //削除ボタン
        //---------------
        private void delete_btn_Click(object sender, EventArgs e)
        {
            // Delete is visible only in D mode after a selection, so SelectedItems[0] exists.
            this.selected.Text = this.listBox_name.SelectedItems[0].ToString();

            // Button2 makes No the default, so pressing Enter on the prompt does not delete.
            if (MessageBox.Show(string.Format(@"保存スコアコード {0} を削除してよろしいですか？", this.selected.Text), "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                //１）フォルダを削除する
                DirectoryInfo di;

                string scorecodepath = Properties.Settings.Default.rootfolder + @"\scorecode\" + this.selected.Text;

                di = new DirectoryInfo(scorecodepath);

                try
                {
                    // Delete(true) removes the folder recursively, including every file in it.
                    di.Delete(true);
                    MessageBox.Show(string.Format(@"保存スコアコード {0} を削除しました", scorecodepath), "お知らせ",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Setting the sign to 削除 raises sign_TextChanged, which reloads the lists by
                    // name and hides the action buttons. The deleted name stays in the selected
                    // label but matches no row.
                    this.sign.Text = "削除";
                }
                catch (IOException ex)
                {
                    // Only IOException is caught and reported. Any other exception from Delete
                    // propagates out of the handler.
                    MessageBox.Show(string.Format(@"保存スコアコード {0} を削除できませんでした!" + Environment.NewLine + Environment.NewLine + ex.Message, scorecodepath), "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //CancelButtonが押された際の動作
        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            // Closes without touching selected_item1, so the previously saved choice is left as it
            // was.
            this.Close();
        }

        //名前 ボタン
        private void name_btn_Click(object sender, EventArgs e)
        {
            // Every re-sort starts by hiding the buttons and emptying the lists; the selection is
            // restored at the end if its name is still listed.
            OK_btn.Visible = false;
            disp_btn.Visible = false;
            rename_btn.Visible = false;
            delete_btn.Visible = false;
            listBox_name.Items.Clear();
            listBox_yymmdd.Items.Clear();
            listBox_memo.Items.Clear();

            string targetDirectory = Properties.Settings.Default.rootfolder + @"\scorecode";

            ArrayList al = new ArrayList();

            //指定したディレクトリ内のディレクトリを取得する
            string SearchPath = targetDirectory + @"\";
            foreach (string pathList in Directory.GetDirectories(@"" + SearchPath))
            {
                {
                    if (File.Exists(pathList + @"\" + System.IO.Path.GetFileName(pathList.ToString())) &&
                        File.Exists(pathList + @"\varlist.txt") && File.Exists(pathList + @"\datetime.txt") && File.Exists(pathList + @"\memo.txt") && File.Exists(pathList + @"\y.txt") && File.Exists(pathList + @"\ytype.txt") && File.Exists(pathList + @"\target.txt"))
                    {
                        //改行付
                        al.Add(pathList + Environment.NewLine);
                    }
                }
            }

            //改行削除
            for (int i2 = 0; i2 < al.Count; i2++)
            {
                al[i2] = al[i2].ToString().Replace(System.Environment.NewLine, "");
            }

            string[] ss = new string[al.Count];

            listBox_name.Items.Clear();
            ss = new string[al.Count];

            string strTmp = "";

            for (int i = 0; i < al.Count; i++)
            {
                using (FileStream fs = new FileStream(al[i] + @"\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((strTmp = sr.ReadLine()) != null)
                        {
                            ss[i] = strTmp;
                        }
                    }
                }
            }

            string[] ss2 = new string[al.Count];

            for (int i = 0; i < al.Count; i++)
            {
                using (FileStream fs = new FileStream(al[i] + @"\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((strTmp = sr.ReadLine()) != null)
                        {
                            int kugiri = strTmp.IndexOf(" ");
                            ss2[i] = strTmp;
                        }
                    }
                }
            }


            string[] ss3 = new string[al.Count];

            for (int i = 0; i < al.Count; i++)
            {
                // The folder name goes first so it becomes the sort key. Here strA is the name,
                // strB the memo and strC the datetime, which is why the Add calls below reorder
                // them.
                ss3[i] = System.IO.Path.GetFileName(al[i].ToString()) + "{}?*?{}" + ss[i] + "//?*?//" + ss2[i];
            }

            Array.Sort(ss3);

            // The direction alternates on each click: with the flag at -1 (the initial value) this
            // click sorts ascending and sets it to 1; the next click walks backwards for
            // descending and resets it to -1.
            if (sortflgname.Text == "1")
            {
                for (int i = (al.Count - 1); i >= 0; i--)
                {

                    String a = ss3[i].ToString();
                    int index = a.IndexOf("{}?*?{}");
                    int index2 = a.IndexOf("//?*?//");
                    string strA = "";
                    string strB = "";
                    string strC = "";
                    // The same two-branch split as in the constructor. An empty first field yields
                    // the same result from either branch.
                    if (index == 0)
                    {
                        //blankに変更
                        strA = "";
                        strB = a.Substring(7, index2 - 7);
                        strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                    }
                    else
                    {
                        strA = a.Substring(0, index);
                        strB = a.Substring(index + 7, index2 - (index + 7));
                        strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                    }

                    listBox_name.Items.Add(strA);

                    //B.日時
                    listBox_yymmdd.Items.Add(strC);

                    //C.メモ
                    listBox_memo.Items.Add(strB);

                }
                sortflgname.Text = "-1";
            }
            else
            {
                for (int i = 0; i < al.Count; i++)
                {

                    String a = ss3[i].ToString();
                    int index = a.IndexOf("{}?*?{}");
                    int index2 = a.IndexOf("//?*?//");
                    string strA = "";
                    string strB = "";
                    string strC = "";
                    if (index == 0)
                    {
                        //blankに変更
                        strA = "";
                        strB = a.Substring(7, index2 - 7);
                        strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                    }
                    else
                    {
                        strA = a.Substring(0, index);
                        strB = a.Substring(index + 7, index2 - (index + 7));
                        strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                    }
                    listBox_name.Items.Add(strA);
                    listBox_yymmdd.Items.Add(strC);
                    listBox_memo.Items.Add(strB);

                }
                sortflgname.Text = "1";
            }

            // Re-selects the previously selected name at its new position. Setting SelectedIndex
            // on each box keeps the three columns pointing at one folder.
            for (int i2 = 0; i2 < al.Count; i2++)
            {
                if (listBox_name.Items[i2].ToString() == this.selected.Text)
                {
                    listBox_name.SelectedIndex = i2;
                    listBox_yymmdd.SelectedIndex = i2;
                    listBox_memo.SelectedIndex = i2;

                    if (this.chk1.Text == "D")
                    {
                        OK_btn.Visible = false;
                        rename_btn.Visible = true;
                        delete_btn.Visible = true;
                    }
                    else
                    {
                        OK_btn.Visible = true;
                        rename_btn.Visible = false;
                        delete_btn.Visible = false;
                    }
                    disp_btn.Visible = true;
                }
            }

        }

        //日時　ボタン
        private void datetime_btn_Click(object sender, EventArgs e)
        {
            // Re-sorts by the datetime text, using the same composite layout as the constructor:
            // datetime, then name, then memo.
            OK_btn.Visible = false;
            disp_btn.Visible = false;
            rename_btn.Visible = false;
            delete_btn.Visible = false;
            listBox_name.Items.Clear();
            listBox_yymmdd.Items.Clear();
            listBox_memo.Items.Clear();

            string targetDirectory = Properties.Settings.Default.rootfolder + @"\scorecode";

            ArrayList al = new ArrayList();

            //指定したディレクトリ内のディレクトリを取得する
            string SearchPath = targetDirectory + @"\";
            foreach (string pathList in Directory.GetDirectories(@"" + SearchPath))
            {
                {
                    if (File.Exists(pathList + @"\" + System.IO.Path.GetFileName(pathList.ToString())) &&
                        File.Exists(pathList + @"\varlist.txt") && File.Exists(pathList + @"\datetime.txt") && File.Exists(pathList + @"\memo.txt") && File.Exists(pathList + @"\y.txt") && File.Exists(pathList + @"\ytype.txt") && File.Exists(pathList + @"\target.txt"))
                    {
                        al.Add(pathList + Environment.NewLine);
                    }
                }
            }

            //改行削除
            for (int i2 = 0; i2 < al.Count; i2++)
            {
                al[i2] = al[i2].ToString().Replace(System.Environment.NewLine, "");
            }

            string[] ss = new string[al.Count];

            listBox_name.Items.Clear();
            ss = new string[al.Count];

            string strTmp = "";

            for (int i = 0; i < al.Count; i++)
            {
                using (FileStream fs = new FileStream(al[i] + @"\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((strTmp = sr.ReadLine()) != null)
                        {
                            ss[i] = strTmp;
                        }
                    }
                }
            }

            string[] ss2 = new string[al.Count];

            for (int i = 0; i < al.Count; i++)
            {
                using (FileStream fs = new FileStream(al[i] + @"\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((strTmp = sr.ReadLine()) != null)
                        {
                            int kugiri = strTmp.IndexOf(" ");
                            ss2[i] = strTmp;
                        }
                    }
                }
            }


            string[] ss3 = new string[al.Count];

            for (int i = 0; i < al.Count; i++)
            {
                ss3[i] = ss2[i] + "{}?*?{}" + System.IO.Path.GetFileName(al[i].ToString()) + "//?*?//" + ss[i];
            }

            Array.Sort(ss3);

            // The flag starts at -1, so the first click gives ascending order, the opposite of the
            // constructor's descending listing. Each later click alternates.
            if (sortflgnitiji.Text == "1")
            {
                for (int i = (al.Count - 1); i >= 0; i--)
                {

                    String a = ss3[i].ToString();
                    int index = a.IndexOf("{}?*?{}");
                    int index2 = a.IndexOf("//?*?//");
                    string strA = "";
                    string strB = "";
                    string strC = "";
                    if (index == 0)
                    {
                        //blankに変更
                        strA = "";
                        strB = a.Substring(7, index2 - 7);
                        strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                    }
                    else
                    {
                        strA = a.Substring(0, index);
                        strB = a.Substring(index + 7, index2 - (index + 7));
                        strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                    }

                    // strB is the folder name here because the datetime was placed first in the
                    // composite string.
                    listBox_name.Items.Add(strB);
                    listBox_yymmdd.Items.Add(strA);
                    listBox_memo.Items.Add(strC);

                }
                sortflgnitiji.Text = "-1";
            }
            else
            {
                for (int i = 0; i < al.Count; i++)
                {

                    String a = ss3[i].ToString();
                    int index = a.IndexOf("{}?*?{}");
                    int index2 = a.IndexOf("//?*?//");
                    string strA = "";
                    string strB = "";
                    string strC = "";
                    if (index == 0)
                    {
                        //blankに変更
                        strA = "";
                        strB = a.Substring(7, index2 - 7);
                        strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                    }
                    else
                    {
                        strA = a.Substring(0, index);
                        strB = a.Substring(index + 7, index2 - (index + 7));
                        strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                    }
                    listBox_name.Items.Add(strB);
                    listBox_yymmdd.Items.Add(strA);
                    listBox_memo.Items.Add(strC);

                }
                sortflgnitiji.Text = "1";
            }

            for (int i2 = 0; i2 < al.Count; i2++)
            {
                if (listBox_name.Items[i2].ToString() == this.selected.Text)
                {
                    listBox_name.SelectedIndex = i2;
                    listBox_yymmdd.SelectedIndex = i2;
                    listBox_memo.SelectedIndex = i2;

                    if (this.chk1.Text == "D")
                    {
                        OK_btn.Visible = false;
                        rename_btn.Visible = true;
                        delete_btn.Visible = true;
                    }
                    else
                    {
                        OK_btn.Visible = true;
                        rename_btn.Visible = false;
                        delete_btn.Visible = false;
                    }
                    disp_btn.Visible = true;
                }
            }

        }

        //メモ　ボタン
        private void memo_btn_Click(object sender, EventArgs e)
        {
            // Re-sorts by memo text, with ties broken by datetime text and then by folder name.
            OK_btn.Visible = false;
            disp_btn.Visible = false;
            rename_btn.Visible = false;
            delete_btn.Visible = false;
            listBox_name.Items.Clear();
            listBox_yymmdd.Items.Clear();
            listBox_memo.Items.Clear();

            string targetDirectory = Properties.Settings.Default.rootfolder + @"\scorecode";

            ArrayList al = new ArrayList();

            //指定したディレクトリ内のディレクトリを取得する
            string SearchPath = targetDirectory + @"\";
            foreach (string pathList in Directory.GetDirectories(@"" + SearchPath))
            {
                {
                    if (File.Exists(pathList + @"\" + System.IO.Path.GetFileName(pathList.ToString())) &&
                        File.Exists(pathList + @"\varlist.txt") && File.Exists(pathList + @"\datetime.txt") && File.Exists(pathList + @"\memo.txt") && File.Exists(pathList + @"\y.txt") && File.Exists(pathList + @"\ytype.txt") && File.Exists(pathList + @"\target.txt"))
                    {
                        al.Add(pathList + Environment.NewLine);
                    }
                }
            }

            //改行削除
            for (int i2 = 0; i2 < al.Count; i2++)
            {
                al[i2] = al[i2].ToString().Replace(System.Environment.NewLine, "");
            }

            string[] ss = new string[al.Count];

            //メモを対象にソート
            listBox_name.Items.Clear();
            ss = new string[al.Count];

            string strTmp = "";

            for (int i = 0; i < al.Count; i++)
            {
                using (FileStream fs = new FileStream(al[i] + @"\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((strTmp = sr.ReadLine()) != null)
                        {
                            ss[i] = strTmp;
                        }
                    }
                }
            }

            string[] ss2 = new string[al.Count];

            for (int i = 0; i < al.Count; i++)
            {
                using (FileStream fs = new FileStream(al[i] + @"\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((strTmp = sr.ReadLine()) != null)
                        {
                            int kugiri = strTmp.IndexOf(" ");
                            ss2[i] = strTmp;
                        }
                    }
                }
            }


            string[] ss3 = new string[al.Count];

            for (int i = 0; i < al.Count; i++)
            {
                // The memo goes first, so strA is the memo, strB the datetime and strC the folder
                // name. An empty memo puts the first separator at index 0, which is the case the
                // index == 0 branch handles.
                ss3[i] = ss[i] + "{}?*?{}" + ss2[i] + "//?*?//" + System.IO.Path.GetFileName(al[i].ToString());
            }

            Array.Sort(ss3);

            // Uses the same alternating rule as the other columns: the flag at -1 gives ascending
            // now and 1 gives descending.
            if (sortflgmemo.Text == "1")
            {
                for (int i = (al.Count - 1); i >= 0; i--)
                {

                    String a = ss3[i].ToString();
                    int index = a.IndexOf("{}?*?{}");
                    int index2 = a.IndexOf("//?*?//");
                    string strA = "";
                    string strB = "";
                    string strC = "";
                    if (index == 0)
                    {
                        //blankに変更
                        strA = "";
                        strB = a.Substring(7, index2 - 7);
                        strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                    }
                    else
                    {
                        strA = a.Substring(0, index);
                        strB = a.Substring(index + 7, index2 - (index + 7));
                        strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                    }

                    listBox_name.Items.Add(strC);
                    listBox_yymmdd.Items.Add(strB);
                    listBox_memo.Items.Add(strA);

                }
                sortflgmemo.Text = "-1";
            }
            else
            {
                for (int i = 0; i < al.Count; i++)
                {

                    String a = ss3[i].ToString();
                    int index = a.IndexOf("{}?*?{}");
                    int index2 = a.IndexOf("//?*?//");
                    string strA = "";
                    string strB = "";
                    string strC = "";
                    if (index == 0)
                    {
                        //blankに変更
                        strA = "";
                        strB = a.Substring(7, index2 - 7);
                        strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                    }
                    else
                    {
                        strA = a.Substring(0, index);
                        strB = a.Substring(index + 7, index2 - (index + 7));
                        strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                    }
                    listBox_name.Items.Add(strC);
                    listBox_yymmdd.Items.Add(strB);
                    listBox_memo.Items.Add(strA);

                }
                // Each column keeps its own flag, so sorting by memo does not change the direction
                // the name or datetime buttons will use next.
                sortflgmemo.Text = "1";
            }

            for (int i2 = 0; i2 < al.Count; i2++)
            {
                if (listBox_name.Items[i2].ToString() == this.selected.Text)
                {
                    listBox_name.SelectedIndex = i2;
                    listBox_yymmdd.SelectedIndex = i2;
                    listBox_memo.SelectedIndex = i2;

                    if (this.chk1.Text == "D")
                    {
                        OK_btn.Visible = false;
                        rename_btn.Visible = true;
                        delete_btn.Visible = true;
                    }
                    else
                    {
                        OK_btn.Visible = true;
                        rename_btn.Visible = false;
                        delete_btn.Visible = false;
                    }
                    disp_btn.Visible = true;
                }
            }

        }

        /// <summary>
        /// A SelectedIndexChanged of -1 occurs when the lists are cleared, and the guard ignores it
        /// so no buttons reappear during a reload.
        /// </summary>
        private void listBox_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listBox_name.SelectedIndex >= 0)
            {
                // Mirrors the index into the other two boxes so one folder is highlighted across
                // all columns. Their own handlers then run with the same index.
                listBox_yymmdd.SelectedIndex = listBox_name.SelectedIndex;
                listBox_memo.SelectedIndex = listBox_name.SelectedIndex;


                // D mode offers rename and delete; L mode offers only OK. Display is available in
                // both.
                if (this.chk1.Text == "D")
                {
                    OK_btn.Visible = false;
                    rename_btn.Visible = true;
                    delete_btn.Visible = true;
                }
                else
                {
                    OK_btn.Visible = true;
                    rename_btn.Visible = false;
                    delete_btn.Visible = false;
                }
                disp_btn.Visible = true;

                // The selected label is what OK, Display, Delete and the re-sort handlers use to
                // find the folder, so it must be refreshed on every selection.
                this.selected.Text = this.listBox_name.SelectedItems[0].ToString();

                // Copying TopIndex keeps the three boxes scrolled to the same rows so the columns
                // stay visually aligned.
                listBox_yymmdd.TopIndex = listBox_name.TopIndex;
                listBox_memo.TopIndex = listBox_name.TopIndex;
            }

        }

        /// <summary>
        /// Same synchronisation as the name box, driven by a click in the datetime column.
        /// </summary>
        private void listBox_yymmdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listBox_yymmdd.SelectedIndex >= 0)
            {
                listBox_name.SelectedIndex = listBox_yymmdd.SelectedIndex;
                listBox_memo.SelectedIndex = listBox_yymmdd.SelectedIndex;

                if (this.chk1.Text == "D")
                {
                    OK_btn.Visible = false;
                    rename_btn.Visible = true;
                    delete_btn.Visible = true;
                }
                else
                {
                    OK_btn.Visible = true;
                    rename_btn.Visible = false;
                    delete_btn.Visible = false;
                }
                disp_btn.Visible = true;

                // The name is always read from listBox_name, which has just been set to the same
                // index, never from the datetime column.
                this.selected.Text = this.listBox_name.SelectedItems[0].ToString();

                listBox_name.TopIndex = listBox_yymmdd.TopIndex;
                listBox_memo.TopIndex = listBox_yymmdd.TopIndex;
            }
        }

        /// <summary>
        /// Same synchronisation, driven by a click in the memo column.
        /// </summary>
        private void listBox_memo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listBox_memo.SelectedIndex >= 0)
            {
                listBox_name.SelectedIndex = listBox_memo.SelectedIndex;
                listBox_yymmdd.SelectedIndex = listBox_memo.SelectedIndex;

                if (this.chk1.Text == "D")
                {
                    OK_btn.Visible = false;
                    rename_btn.Visible = true;
                    delete_btn.Visible = true;
                }
                else
                {
                    OK_btn.Visible = true;
                    rename_btn.Visible = false;
                    delete_btn.Visible = false;
                }
                disp_btn.Visible = true;

                // Again the selected name comes from the name column, which the lines above have
                // already aligned.
                this.selected.Text = this.listBox_name.SelectedItems[0].ToString();

                listBox_name.TopIndex = listBox_memo.TopIndex;
                listBox_yymmdd.TopIndex =listBox_memo.TopIndex;
            }

        }

        //----------------------
        //「変更」「削除」をセットしたら一覧を読み直す
        //----------------------
        private void sign_TextChanged(object sender, EventArgs e)
        {
            // Only the values 変更 and 削除 trigger a reload, so clearing the sign at the end, or in
            // the rename handler, does nothing.
            if (this.sign.Text == "変更" || this.sign.Text == "削除")
            {
                OK_btn.Visible = false;
                disp_btn.Visible = false;
                rename_btn.Visible = false;
                delete_btn.Visible = false;
                listBox_name.Items.Clear();
                listBox_yymmdd.Items.Clear();
                listBox_memo.Items.Clear();

                string targetDirectory = Properties.Settings.Default.rootfolder + @"\scorecode";

                ArrayList al = new ArrayList();

                //指定したディレクトリ内のディレクトリを取得する
                string SearchPath = targetDirectory + @"\";
                foreach (string pathList in Directory.GetDirectories(@"" + SearchPath))
                {
                    {
                        if (File.Exists(pathList + @"\" + System.IO.Path.GetFileName(pathList.ToString())) &&
                            File.Exists(pathList + @"\varlist.txt") && File.Exists(pathList + @"\datetime.txt") && File.Exists(pathList + @"\memo.txt") && File.Exists(pathList + @"\y.txt") && File.Exists(pathList + @"\ytype.txt") && File.Exists(pathList + @"\target.txt"))
                        {
                            al.Add(pathList + Environment.NewLine);
                        }
                    }
                }

                //改行削除
                for (int i2 = 0; i2 < al.Count; i2++)
                {
                    al[i2] = al[i2].ToString().Replace(System.Environment.NewLine, "");
                }

                string[] ss = new string[al.Count];

                listBox_name.Items.Clear();
                ss = new string[al.Count];

                string strTmp = "";

                for (int i = 0; i < al.Count; i++)
                {
                    using (FileStream fs = new FileStream(al[i] + @"\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            while ((strTmp = sr.ReadLine()) != null)
                            {
                                ss[i] = strTmp;
                            }
                        }
                    }
                }

                string[] ss2 = new string[al.Count];

                for (int i = 0; i < al.Count; i++)
                {
                    using (FileStream fs = new FileStream(al[i] + @"\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            while ((strTmp = sr.ReadLine()) != null)
                            {
                                int kugiri = strTmp.IndexOf(" ");
                                ss2[i] = strTmp;
                            }
                        }
                    }
                }


                string[] ss3 = new string[al.Count];

                for (int i = 0; i < al.Count; i++)
                {
                    // Reloads sorted by folder name, with the same composite layout as the name
                    // button.
                    ss3[i] = System.IO.Path.GetFileName(al[i].ToString()) + "{}?*?{}" + ss[i] + "//?*?//" + ss2[i];
                }

                Array.Sort(ss3);

                // This reload shares and flips the name flag, so each rename or delete alternates
                // the name order, and the name button's next click continues from the new flag
                // value.
                if (sortflgname.Text == "1")
                {
                    for (int i = (al.Count - 1); i >= 0; i--)
                    {

                        String a = ss3[i].ToString();
                        int index = a.IndexOf("{}?*?{}");
                        int index2 = a.IndexOf("//?*?//");
                        string strA = "";
                        string strB = "";
                        string strC = "";
                        if (index == 0)
                        {
                            //blankに変更
                            strA = "";
                            strB = a.Substring(7, index2 - 7);
                            strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                        }
                        else
                        {
                            strA = a.Substring(0, index);
                            strB = a.Substring(index + 7, index2 - (index + 7));
                            strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                        }

                        listBox_name.Items.Add(strA);

                        //B.日時
                        listBox_yymmdd.Items.Add(strC);

                        //C.メモ
                        listBox_memo.Items.Add(strB);

                    }
                    sortflgname.Text = "-1";
                }
                else
                {
                    for (int i = 0; i < al.Count; i++)
                    {

                        String a = ss3[i].ToString();
                        int index = a.IndexOf("{}?*?{}");
                        int index2 = a.IndexOf("//?*?//");
                        string strA = "";
                        string strB = "";
                        string strC = "";
                        if (index == 0)
                        {
                            //blankに変更
                            strA = "";
                            strB = a.Substring(7, index2 - 7);
                            strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                        }
                        else
                        {
                            strA = a.Substring(0, index);
                            strB = a.Substring(index + 7, index2 - (index + 7));
                            strC = a.Substring(index2 + 7, a.Length - (index2 + 7));
                        }
                        listBox_name.Items.Add(strA);
                        listBox_yymmdd.Items.Add(strC);
                        listBox_memo.Items.Add(strB);

                    }
                    sortflgname.Text = "1";
                }
                // Resetting the sign to an empty string re-raises this event, which the check
                // above ignores. It also lets the next 変更 or 削除 count as a change and reload
                // again.
                this.sign.Text = "";

            }
        }

        //-------------------
        //reset
        //-------------------
        private void reset_btn_Click(object sender, EventArgs e)
        {

            // Reset is shown only in L mode. The prompt shows the currently saved selected_item1,
            // not the row selected in the list.
            if (MessageBox.Show(string.Format(@"現在の入力値 {0} を空白値にリセットしますか？", Properties.Settings.Default.selected_item1), "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The selected label is cleared and that empty value is saved as selected_item1,
                // so a caller reading the setting sees no score code chosen.
                this.selected.Text = "";
                Properties.Settings.Default.selected_item1 = this.selected.Text;
                Properties.Settings.Default.Save();
                this.Close();
            }
        }
    }
}
