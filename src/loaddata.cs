/*
 * Lists the data sets found under the rootfolder setting's data folder in three side-by-side lists
 * (name, creation time, memo) and lets the user load, display, rename, delete or reset a
 * selection, depending on the mode character given at construction. Every listing path works the
 * same way. It scans the subfolders and keeps those holding the four required files, reads
 * memo.txt and datetime.txt, joins each row into one delimited string, sorts the strings and
 * splits them back into the lists. Hidden labels and text boxes carry state between handlers: chk1
 * holds the mode, the sortflg labels hold the sort direction for each column, selected holds the
 * chosen name, and sign is a signal whose change to 変更 or 削除 reloads the lists. The three lists
 * are filled together, so a row index means the same data set in each.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Security.Permissions;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Each row stands for one data-set folder. The selection, rename and reselection code all
    /// apply one index to the three list boxes, so they must always hold the same number of items
    /// in the same order.
    /// </summary>
    public class loaddata : Form
    {
        /// <summary>
        /// Set in rename_btn_Click just before the rename dialog opens, so that code without a
        /// reference to this instance can reach it and its public text properties; this file never
        /// clears it.
        /// </summary>
        private static loaddata _loaddataInstance;    // インスタンスフィールド

        public static loaddata loaddataInstance
        {
            get { return _loaddataInstance; }
            set { _loaddataInstance = value; }
        }

        public string textBoxText // このダイアログの textBox1 コントロールへのアクセスを許可する
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }
        /// <summary>
        /// Like textBoxText, these expose the hidden datetime, memo and sign boxes; writing 変更 or
        /// 削除 through signText fires sign_TextChanged, which reloads the lists.
        /// </summary>
        public string datetimeText
        {
            get { return datetime.Text; }
            set { datetime.Text = value; }
        }
        public string memoText
        {
            get { return memo.Text; }
            set { memo.Text = value; }
        }

        public string signText
        {
            get { return sign.Text; }
            set { sign.Text = value; }
        }

        /// <summary>
        /// chk 'D' opens the management view (display, rename, delete) and any other character
        /// opens the load view (load, display, reset); the mode is copied into chk1 for later
        /// handlers. The data folder must exist, because Directory.GetDirectories throws when it is
        /// missing.
        /// </summary>
        public loaddata(char chk)
        {
            InitializeComponent();
            if (chk == 'D')
            {
                this.richTextBox1.Text = "データの管理";
                this.chk1.Text = "D";
                // delete_btn and reset_btn sit at the same spot, so each mode hides the one it
                // does not use; delete_btn is hidden again at the end and appears only once a row
                // is selected in 'D' mode.
                this.reset_btn.Visible = false;
            }
            else
            {
                this.richTextBox1.Text = "データのロード";
                this.chk1.Text = "L";
                this.delete_btn.Visible = false;
            }

            // Each data set lives in its own subfolder of rootfolder\data.
            string dirlist = Properties.Settings.Default.rootfolder + "\\data";
            this.message.Text = "";

            ////**************************************************************
            ////メモ帳ファイル内容を読む
            ////リストボックスにデータの名称を入れる

            //存在確認用
            ArrayList dn = new ArrayList();

            string line = "";      //一行読み込み変数
            //存在チェック
            foreach (var k2 in System.IO.Directory.GetDirectories(dirlist))
            {
                // A subfolder counts as a data set only if it holds a file named after the folder
                // followed by the datatype setting, plus varlist.txt, datetime.txt and memo.txt;
                // folder abc needs abc plus that suffix.
                if (System.IO.File.Exists(k2 + "\\" + System.IO.Path.GetFileName(k2.ToString()) + Properties.Settings.Default.datatype) &&
                    System.IO.File.Exists(k2 + "\\" + "varlist.txt") &&
                    System.IO.File.Exists(k2 + "\\" + "datetime.txt") &&
                    System.IO.File.Exists(k2 + "\\" + "memo.txt"))
                {
                    dn.Add(k2 + System.Environment.NewLine); //string型で入った
                }

            }

            // Removes the newline appended while collecting, leaving dn as bare folder paths that
            // the loops below extend into file paths.
            for (int i = 0; i < dn.Count; i++)
            {
                dn[i] = dn[i].ToString().Replace(System.Environment.NewLine, "");
            }

            //名称を格納
            this.listBox_name.Items.Clear();
            // metk[i] and dtp[i] line up with dn[i], so the three values of a row share an index.
            string[] metk = new string[dn.Count];

            for (int i = 0; i < dn.Count; i++)
            {
                // FileShare.ReadWrite lets the file be read while another handle has it open for
                // writing.
                using (FileStream fsr = new FileStream(dn[i] + "\\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader srr = new StreamReader(fsr))
                {
                    // The loop keeps the last line read. A multi-line memo.txt contributes only
                    // its final line, and an empty one leaves metk[i] null, which the
                    // concatenation below treats as an empty string.
                    while ((line = srr.ReadLine()) != null)
                    {
                        metk[i] = line;  //1行しかないけど、例外処理にしておく
                    }
                }
            }

            string[] dtp = new string[dn.Count];
            for (int i = 0; i < dn.Count; i++)
            {
                // Open the file to read from.
                using (FileStream fsr = new FileStream(dn[i] + "\\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader srr = new StreamReader(fsr))
                {

                    // Same rule for datetime.txt: the last line wins and an empty file gives null.
                    while ((line = srr.ReadLine()) != null)
                    {
                        line.IndexOf(" ");
                        dtp[i] = line;
                    }
                }
            }

            string[] strlst = new string[dn.Count];
            for (int i = 0; i < dn.Count; i++)
            {
                // Builds datetime{}?*?{}name//?*?//memo. Both separators are seven characters
                // long, which is where every +7 and -7 in the parsing comes from. Putting the
                // datetime first makes it the sort key, with name and then memo breaking ties.
                strlst[i] = dtp[i] + "{}?*?{}" + System.IO.Path.GetFileName(dn[i].ToString()) + "//?*?//" + metk[i];

            }
            // Array.Sort uses the default culture-aware string comparison, so datetime text orders
            // chronologically only if its format sorts that way as text.
            Array.Sort(strlst);


            // Walking from the last index fills the lists in descending order of the sort key.
            for (int i = dn.Count - 1; i >= 0; i--)
            {
                string wk1 = strlst[i].ToString();
                // Only the first occurrence of each separator is found, so parsing relies on no
                // field containing either separator text.
                int k1 = wk1.IndexOf("{}?*?{}");
                int k2 = wk1.IndexOf("//?*?//");

                string wk_memo = "";
                string wk_sdt = "";
                string wk_nm = "";
                // k1 == 0 means the datetime field was empty, for example from an empty
                // datetime.txt.
                if (k1 == 0)
                {
                    wk_sdt = "";
                    wk_nm = wk1.Substring(7, k2 - 7);
                    wk_memo = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                }
                else
                {
                    // For t{}?*?{}abc//?*?//m, k1 = 1 and k2 = 11. That gives datetime t, name
                    // Substring(8, 3) = abc and memo Substring(18, 1) = m.
                    wk_sdt = wk1.Substring(0, k1);
                    wk_nm = wk1.Substring(wk_sdt.Length + 7, k2 - (k1 + 7));
                    wk_memo = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                }

                // Adding to all three lists in the same pass keeps their indexes aligned.
                listBox_name.Items.Add(wk_nm);
                listBox_yymmdd.Items.Add(wk_sdt);
                listBox_memo.Items.Add(wk_memo);
            }

            //**************************************************************

            this.sortflgnitiji.Text = "-1";
            // Every sort flag starts at -1, which makes the next click on that column header list
            // it ascending. The initial descending datetime listing leaves sortflgnitiji at -1, so
            // the first datetime click switches to ascending.
            this.sortflgmemo.Text = "-1";
            this.sortflgname.Text = "-1";
            // Action buttons stay hidden until a row is selected; the selection handlers then
            // reveal the set that matches chk1.
            this.OK_btn.Visible = false;
            this.disp_btn.Visible = false;
            this.rename_btn.Visible = false;
            this.delete_btn.Visible = false;

        }


        /// <summary>
        /// Confirms, then stores the selected name in the selected_item1 setting and saves the
        /// settings before closing, so the choice outlives this dialog. OK_btn is made visible only
        /// in code that also selects a row, so SelectedItems[0] has an item here.
        /// </summary>
        private void OK_btn_Click(object sender, EventArgs e)
        {
            this.selected.Text = this.listBox_name.SelectedItems[0].ToString();

            if (MessageBox.Show(String.Format("{0} をロードしますか？", this.selected.Text),
"確認",
MessageBoxButtons.YesNo,
MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Properties.Settings.Default.selected_item1 = this.selected.Text;
                Properties.Settings.Default.Save();
                //サブ画面を閉じる
                Close();
            }

        }

        /// <summary>
        /// The prompt depends on the disp_obs setting: MAX asks about showing all rows, and any
        /// other value is shown as the number of leading rows.
        /// </summary>
        private void disp_btn_Click(object sender, EventArgs e)
        {
            //選択したデータの詳細を表示
            DialogResult result1;
            if (Properties.Settings.Default.disp_obs == "MAX")
            {
                result1 = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？",
                  "確認",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question);
            }
            else
            {
                result1 = MessageBox.Show(String.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", Properties.Settings.Default.disp_obs),
                  "確認",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question);
            }

            //「はい」が押されたとき
            if (result1 == DialogResult.Yes)
            {
                //処理
                sas_tools objclass = new sas_tools();
                // Passes the folder relative to the root, the name and the flag Y; selected.Text
                // must already hold the name, which the selection handlers set.
                objclass.Sasdisp("data" + "\\" + this.selected.Text, this.selected.Text, "Y");
            }

        }

        /// <summary>
        /// Copies the selected row into the hidden name, datetime and memo boxes and publishes this
        /// form through loaddataInstance before showing renamedata modally. The dialog can then
        /// read and write those values through the public properties. Clearing sign first makes any
        /// later write of 変更 a real change, so TextChanged fires.
        /// </summary>
        private void rename_btn_Click(object sender, EventArgs e)
        {
            this.sign.Text = "";
            this.textBox1.Text = this.listBox_name.SelectedItems[0].ToString();
            this.datetime.Text = this.listBox_yymmdd.SelectedItems[0].ToString();
            this.memo.Text = this.listBox_memo.SelectedItems[0].ToString();

            loaddataInstance = this;
            renamedata fr = new WindowsFormsApplication1.renamedata();
            // ShowDialog blocks until the dialog closes; a form shown modally is not disposed on
            // close, hence the explicit Dispose.
            fr.ShowDialog(this);
            fr.Dispose();


            //一部読み込み
            string dirlist = Properties.Settings.Default.rootfolder + "\\data";

            //存在確認用
            ArrayList dn = new ArrayList();
            //存在チェック
            foreach (var k2 in System.IO.Directory.GetDirectories(dirlist))
            {
                // The folder scan is repeated only to get the current row count for the
                // reselection loop below; no files are read here.
                if (System.IO.File.Exists(k2 + "\\" + System.IO.Path.GetFileName(k2.ToString()) + Properties.Settings.Default.datatype) &&
                    System.IO.File.Exists(k2 + "\\" + "varlist.txt") &&
                    System.IO.File.Exists(k2 + "\\" + "datetime.txt") &&
                    System.IO.File.Exists(k2 + "\\" + "memo.txt"))
                {
                    dn.Add(k2 + System.Environment.NewLine); //string型で入った
                }

            }

            // Reselects the row whose name equals textBox1.Text, which holds the new name if the
            // dialog wrote one back, and restores the buttons for the mode. If no name matches,
            // selection and buttons are left as they are.
            for (int i = 0; i < dn.Count; i++)
            {
                if (this.listBox_name.Items[i].ToString() == this.textBox1.Text)
                {
                    listBox_name.SelectedIndex = i;
                    listBox_yymmdd.SelectedIndex = i;
                    listBox_memo.SelectedIndex = i;
                    if (this.chk1.Text == "D")
                    {
                        this.OK_btn.Visible = false;
                        this.disp_btn.Visible = true;
                        this.rename_btn.Visible = true;
                        this.delete_btn.Visible = true;
                    }
                    else
                    {
                        this.OK_btn.Visible = true;
                        this.disp_btn.Visible = true;
                        this.rename_btn.Visible = false;
                        this.delete_btn.Visible = false;
                    }
                }
            }

        }

        /// <summary>
        /// Asks with No as the default button, then removes the folder rootfolder\data\&lt;name&gt;
        /// with everything in it. Only IOException is caught and reported; other exceptions from
        /// Delete, such as UnauthorizedAccessException on a permission failure, propagate out of
        /// the handler.
        /// </summary>
        private void delete_btn_Click(object sender, EventArgs e)
        {
            //選択したデータフォルダを削除
            this.selected.Text = this.listBox_name.SelectedItems[0].ToString();
            DialogResult result1;
            result1 = MessageBox.Show(String.Format("保存データ {0} を削除してよろしいですか？", this.selected.Text),
            "確認",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2);

            //「はい」が押されたとき
            if (result1 == DialogResult.Yes)
            {
                //処理
                //指定したフォルダの情報を持つDirectoryInfoインスタンスを生成
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Properties.Settings.Default.rootfolder + "\\data\\" + this.selected.Text);
                //消去。フォルダ内の全てを消す場合は、Trueを指定（この例では指定）
                try
                {
                    // Delete(true) removes subfolders and files recursively; without true a
                    // non-empty folder makes it throw.
                    di.Delete(true);
                    //削除を知らせるメッセージボックスを表示
                    MessageBox.Show(String.Format("保存データ {0} を削除しました", Properties.Settings.Default.rootfolder + "\\data\\" + this.selected.Text),
                          "お知らせ",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Information);
                    // Writing 削除 fires sign_TextChanged, which clears and reloads the lists so the
                    // deleted row disappears.
                    this.sign.Text = "削除";
                }
                catch (System.IO.IOException ex)
                {
                    //削除できないときはエラーメッセージボックス
                    MessageBox.Show(String.Format("保存データ {0} を削除できませんでした!\r\n\r\n" + ex.Message,
                        Properties.Settings.Default.rootfolder + "\\data\\" + this.selected.Text),
                          "エラー",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Closes without touching the selected_item1 setting.
        /// </summary>
        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rebuilds the lists sorted by folder name, alternating direction on each click through
        /// sortflgname. The buttons are hidden and the lists cleared first; afterwards the name
        /// held in selected.Text is looked up again so the selection survives the reorder.
        /// </summary>
        private void name_btn_Click(object sender, EventArgs e)
        {
            //**************************************************************
            //メモ帳ファイル内容を読む
            //リストボックスにデータの名称を入れる
            //名称でソートする


            this.OK_btn.Visible = false;
            this.disp_btn.Visible = false;
            this.rename_btn.Visible = false;
            this.delete_btn.Visible = false;

            //一旦クリアして
            this.listBox_name.Items.Clear();
            this.listBox_yymmdd.Items.Clear();
            this.listBox_memo.Items.Clear();

            string dirlist = Properties.Settings.Default.rootfolder + "\\data";

            //存在確認用
            ArrayList dn = new ArrayList();

            string line = "";      //一行読み込み変数
            //存在チェック
            foreach (var k2 in System.IO.Directory.GetDirectories(dirlist))
            {
                if (System.IO.File.Exists(k2 + "\\" + System.IO.Path.GetFileName(k2.ToString()) + Properties.Settings.Default.datatype) &&
                    System.IO.File.Exists(k2 + "\\" + "varlist.txt") &&
                    System.IO.File.Exists(k2 + "\\" + "datetime.txt") &&
                    System.IO.File.Exists(k2 + "\\" + "memo.txt"))
                {
                    dn.Add(k2 + System.Environment.NewLine); //string型で入った
                }

            }

            for (int i = 0; i < dn.Count; i++)
            {
                dn[i] = dn[i].ToString().Replace(System.Environment.NewLine, "");
            }

            string[] metk = new string[dn.Count];
            for (int i = 0; i < dn.Count; i++)
            {
                using (FileStream fsr = new FileStream(dn[i] + "\\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader srr = new StreamReader(fsr))
                {
                    while ((line = srr.ReadLine()) != null)
                    {
                        metk[i] = line;  //1行しかないけど、例外処理にしておく
                    }
                }
            }

            string[] dtp = new string[dn.Count];
            for (int i = 0; i < dn.Count; i++)
            {
                // Open the file to read from.
                using (FileStream fsr = new FileStream(dn[i] + "\\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader srr = new StreamReader(fsr))
                {

                    while ((line = srr.ReadLine()) != null)
                    {
                        line.IndexOf(" ");
                        dtp[i] = line;
                    }
                }
            }

            string[] strlst = new string[dn.Count];
            for (int i = 0; i < dn.Count; i++)
            {
                // Name comes first, so it is the sort key, with memo and then datetime as
                // tie-breakers. The field order differs from the constructor's, so the parsing
                // below extracts name, memo and datetime in that order.
                strlst[i] = System.IO.Path.GetFileName(dn[i].ToString()) + "{}?*?{}" + metk[i] + "//?*?//" + dtp[i];
            }
            // Always sorted ascending; the flag below decides whether the array is read forward or
            // backward.
            Array.Sort(strlst);


            // With the flag at -1 from the constructor, the first click takes the else branch
            // (ascending, flag becomes 1), and the next click lists descending and sets it back to
            // -1.
            if (sortflgname.Text == "1")
            {
                for (int i = dn.Count - 1; i >= 0; i--)
                {
                    string wk1 = strlst[i].ToString();
                    int k1 = wk1.IndexOf("{}?*?{}");
                    int k2 = wk1.IndexOf("//?*?//");

                    string wk_memo = "";
                    string wk_sdt = "";
                    string wk_nm = "";
                    // k1 == 0 marks an empty name field.
                    if (k1 == 0)
                    {
                        wk_nm = "";
                        wk_memo = wk1.Substring(7, k2 - 7);
                        wk_sdt = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                    }
                    else
                    {
                        wk_nm = wk1.Substring(0, k1);
                        wk_memo = wk1.Substring(k1 + 7, k2 - (k1 + 7));
                        wk_sdt = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                    }

                    listBox_name.Items.Add(wk_nm);
                    listBox_yymmdd.Items.Add(wk_sdt);
                    listBox_memo.Items.Add(wk_memo);
                }

                this.sortflgname.Text = "-1";
            }
            else
            {
                for (int i = 0; i < dn.Count; i++)
                {
                    string wk1 = strlst[i].ToString();
                    int k1 = wk1.IndexOf("{}?*?{}");
                    int k2 = wk1.IndexOf("//?*?//");

                    string wk_memo = "";
                    string wk_sdt = "";
                    string wk_nm = "";
                    if (k1 == 0)
                    {
                        wk_nm = "";
                        wk_memo = wk1.Substring(7, k2 - 7);
                        wk_sdt = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                    }
                    else
                    {
                        wk_nm = wk1.Substring(0, k1);
                        wk_memo = wk1.Substring(k1 + 7, k2 - (k1 + 7));
                        wk_sdt = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                    }

                    listBox_name.Items.Add(wk_nm);
                    listBox_yymmdd.Items.Add(wk_sdt);
                    listBox_memo.Items.Add(wk_memo);
                }

                this.sortflgname.Text = "1";
            }

            // The loop bound dn.Count equals the number of items just added. Setting SelectedIndex
            // on listBox_name also fires its handler, which aligns the other two lists.
            for (int i = 0; i < dn.Count; i++)
            {
                if (listBox_name.Items[i].ToString() == selected.Text)
                {
                    listBox_name.SelectedIndex = i;
                    listBox_yymmdd.SelectedIndex = i;
                    listBox_memo.SelectedIndex = i;
                    if (this.chk1.Text == "D")
                    {
                        this.OK_btn.Visible = false;
                        this.disp_btn.Visible = true;
                        this.rename_btn.Visible = true;
                        this.delete_btn.Visible = true;
                    }
                    else
                    {
                        this.OK_btn.Visible = true;
                        this.disp_btn.Visible = true;
                        this.rename_btn.Visible = false;
                        this.delete_btn.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same rebuild as name_btn, keyed on the datetime text with name and memo as tie-breakers
        /// and the direction toggled by sortflgnitiji.
        /// </summary>
        private void datetime_btn_Click(object sender, EventArgs e)
        {
            //**************************************************************
            //メモ帳ファイル内容を読む
            //リストボックスにデータの名称を入れる
            this.OK_btn.Visible = false;
            this.disp_btn.Visible = false;
            this.rename_btn.Visible = false;
            this.delete_btn.Visible = false;

            //一旦クリアして
            this.listBox_name.Items.Clear();
            this.listBox_yymmdd.Items.Clear();
            this.listBox_memo.Items.Clear();

            string dirlist = Properties.Settings.Default.rootfolder + "\\data";

            //存在確認用
            ArrayList dn = new ArrayList();
            string line = "";      //一行読み込み変数
            //存在チェック
            foreach (var k2 in System.IO.Directory.GetDirectories(dirlist))
            {
                if (System.IO.File.Exists(k2 + "\\" + System.IO.Path.GetFileName(k2.ToString()) + Properties.Settings.Default.datatype) &&
                    System.IO.File.Exists(k2 + "\\" + "varlist.txt") &&
                    System.IO.File.Exists(k2 + "\\" + "datetime.txt") &&
                    System.IO.File.Exists(k2 + "\\" + "memo.txt"))
                {
                    dn.Add(k2 + System.Environment.NewLine); //string型で入った
                }

            }

            for (int i = 0; i < dn.Count; i++)
            {
                dn[i] = dn[i].ToString().Replace(System.Environment.NewLine, "");
            }

            string[] metk = new string[dn.Count];
            for (int i = 0; i < dn.Count; i++)
            {
                using (FileStream fsr = new FileStream(dn[i] + "\\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader srr = new StreamReader(fsr))
                {
                    while ((line = srr.ReadLine()) != null)
                    {
                        metk[i] = line;  //1行しかないけど、例外処理にしておく
                    }
                }
            }

            string[] dtp = new string[dn.Count];
            for (int i = 0; i < dn.Count; i++)
            {
                // Open the file to read from.
                using (FileStream fsr = new FileStream(dn[i] + "\\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader srr = new StreamReader(fsr))
                {

                    while ((line = srr.ReadLine()) != null)
                    {
                        line.IndexOf(" ");
                        dtp[i] = line;
                    }
                }
            }

            //作成日でソート
            string[] strlst = new string[dn.Count];
            for (int i = 0; i < dn.Count; i++)
            {
                // Same datetime-first layout as the constructor, so the same parsing applies.
                strlst[i] = dtp[i] + "{}?*?{}" + System.IO.Path.GetFileName(dn[i].ToString()) + "//?*?//" + metk[i];

            }
            Array.Sort(strlst);

            // The constructor already listed descending but left this flag at -1, so the first
            // click here shows ascending.
            if (sortflgnitiji.Text == "1")
            {
                for (int i = dn.Count - 1; i >= 0; i--)
                {
                    string wk1 = strlst[i].ToString();
                    int k1 = wk1.IndexOf("{}?*?{}");
                    int k2 = wk1.IndexOf("//?*?//");
                    
                    string wk_memo = "";
                    string wk_sdt = "";
                    string wk_nm = "";
                    if (k1 == 0)
                    {
                        wk_sdt = "";
                        wk_nm = wk1.Substring(7, k2 - 7);
                        wk_memo = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                    }
                    else
                    {
                        wk_sdt = wk1.Substring(0, k1);
                        wk_nm = wk1.Substring(wk_sdt.Length + 7, k2 - (k1 + 7));
                        wk_memo = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                    }

                    listBox_name.Items.Add(wk_nm);
                    listBox_yymmdd.Items.Add(wk_sdt);
                    listBox_memo.Items.Add(wk_memo);
                }

                this.sortflgnitiji.Text = "-1";

            }
            else
            {

                for (int i = 0; i < dn.Count; i++)
                {
                    string wk1 = strlst[i].ToString();
                    int k1 = wk1.IndexOf("{}?*?{}");
                    int k2 = wk1.IndexOf("//?*?//");

                    string wk_memo = "";
                    string wk_sdt = "";
                    string wk_nm = "";
                    if (k1 == 0)
                    {
                        wk_sdt = "";
                        wk_nm = wk1.Substring(7, k2 - 7);
                        wk_memo = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                    }
                    else
                    {
                        wk_sdt = wk1.Substring(0, k1);
                        wk_nm = wk1.Substring(wk_sdt.Length + 7, k2 - (k1 + 7));
                        wk_memo = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                    }

                    listBox_name.Items.Add(wk_nm);
                    listBox_yymmdd.Items.Add(wk_sdt);
                    listBox_memo.Items.Add(wk_memo);
                }

                this.sortflgnitiji.Text = "1";

            }

            for (int i = 0; i < dn.Count; i++)
            {
                if (listBox_name.Items[i].ToString() == selected.Text)
                {
                    listBox_name.SelectedIndex = i;
                    listBox_yymmdd.SelectedIndex = i;
                    listBox_memo.SelectedIndex = i;
                    if (this.chk1.Text == "D")
                    {
                        this.OK_btn.Visible = false;
                        this.disp_btn.Visible = true;
                        this.rename_btn.Visible = true;
                        this.delete_btn.Visible = true;
                    }
                    else
                    {
                        this.OK_btn.Visible = true;
                        this.disp_btn.Visible = true;
                        this.rename_btn.Visible = false;
                        this.delete_btn.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same rebuild keyed on memo text, then datetime, then name, with the direction toggled by
        /// sortflgmemo.
        /// </summary>
        private void memo_btn_Click(object sender, EventArgs e)
        {
            //**************************************************************
            //メモ帳ファイル内容を読む
            //リストボックスにデータの名称を入れる
            this.OK_btn.Visible = false;
            this.disp_btn.Visible = false;
            this.rename_btn.Visible = false;
            this.delete_btn.Visible = false;

            //一旦クリアして
            this.listBox_name.Items.Clear();
            this.listBox_yymmdd.Items.Clear();
            this.listBox_memo.Items.Clear();

            string dirlist = Properties.Settings.Default.rootfolder + "\\data";

            //存在確認用
            ArrayList dn = new ArrayList();

            string line = "";      //一行読み込み変数
            //存在チェック
            foreach (var k2 in System.IO.Directory.GetDirectories(dirlist))
            {
                if (System.IO.File.Exists(k2 + "\\" + System.IO.Path.GetFileName(k2.ToString()) + Properties.Settings.Default.datatype) &&
                    System.IO.File.Exists(k2 + "\\" + "varlist.txt") &&
                    System.IO.File.Exists(k2 + "\\" + "datetime.txt") &&
                    System.IO.File.Exists(k2 + "\\" + "memo.txt"))
                {
                    dn.Add(k2 + System.Environment.NewLine); //string型で入った
                }

            }

            for (int i = 0; i < dn.Count; i++)
            {
                dn[i] = dn[i].ToString().Replace(System.Environment.NewLine, "");
            }

            string[] metk = new string[dn.Count];
            for (int i = 0; i < dn.Count; i++)
            {
                using (FileStream fsr = new FileStream(dn[i] + "\\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader srr = new StreamReader(fsr))
                {
                    while ((line = srr.ReadLine()) != null)
                    {
                        metk[i] = line;  //1行しかないけど、例外処理にしておく
                    }
                }
            }


            string[] dtp = new string[dn.Count];
            for (int i = 0; i < dn.Count; i++)
            {
                // Open the file to read from.
                using (FileStream fsr = new FileStream(dn[i] + "\\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader srr = new StreamReader(fsr))
                {

                    while ((line = srr.ReadLine()) != null)
                    {
                        line.IndexOf(" ");
                        dtp[i] = line;
                    }
                }
            }

            string[] strlst = new string[dn.Count];
            for (int i = 0; i < dn.Count; i++)
            {
                // Layout is memo{}?*?{}datetime//?*?//name; an empty memo.txt puts the first
                // separator at index 0, which the k1 == 0 branch handles.
                strlst[i] = metk[i] + "{}?*?{}" + dtp[i] + "//?*?//" + System.IO.Path.GetFileName(dn[i].ToString());
            }
            Array.Sort(strlst);

            if (sortflgmemo.Text == "1")
            {
                for (int i = dn.Count - 1; i >= 0; i--)
                {
                    string wk1 = strlst[i].ToString();
                    int k1 = wk1.IndexOf("{}?*?{}");
                    int k2 = wk1.IndexOf("//?*?//");

                    string wk_memo = "";
                    string wk_sdt = "";
                    string wk_nm = "";
                    if (k1 == 0)
                    {
                        wk_memo = "";
                        wk_sdt = wk1.Substring(7, k2 - 7);
                        wk_nm = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                    }
                    else
                    {
                        wk_memo = wk1.Substring(0, k1);
                        // For m{}?*?{}t//?*?//abc, k1 = 1 and k2 = 9. That gives memo m, datetime
                        // Substring(8, 1) = t and name Substring(16, 3) = abc.
                        wk_sdt = wk1.Substring(wk_memo.Length + 7, k2 - (k1 + 7));
                        wk_nm = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                    }

                    listBox_name.Items.Add(wk_nm);
                    listBox_yymmdd.Items.Add(wk_sdt);
                    listBox_memo.Items.Add(wk_memo);
                }

                this.sortflgmemo.Text = "-1";
            }
            else
            {
                for (int i = 0; i < dn.Count; i++)
                {
                    string wk1 = strlst[i].ToString();
                    int k1 = wk1.IndexOf("{}?*?{}");
                    int k2 = wk1.IndexOf("//?*?//");

                    string wk_memo = "";
                    string wk_sdt = "";
                    string wk_nm = "";
                    if (k1 == 0)
                    {
                        wk_memo = "";
                        wk_sdt = wk1.Substring(7, k2 - 7);
                        wk_nm = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                    }
                    else
                    {
                        wk_memo = wk1.Substring(0, k1);
                        wk_sdt = wk1.Substring(wk_memo.Length + 7, k2 - (k1 + 7));
                        wk_nm = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                    }

                    listBox_name.Items.Add(wk_nm);
                    listBox_yymmdd.Items.Add(wk_sdt);
                    listBox_memo.Items.Add(wk_memo);
                }

                this.sortflgmemo.Text = "1";
            }

            // Reselects the previously chosen name after the reorder, as name_btn does.
            for (int i = 0; i < dn.Count; i++)
            {
                if (listBox_name.Items[i].ToString() == selected.Text)
                {
                    listBox_name.SelectedIndex = i;
                    listBox_yymmdd.SelectedIndex = i;
                    listBox_memo.SelectedIndex = i;
                    if (this.chk1.Text == "D")
                    {
                        this.OK_btn.Visible = false;
                        this.disp_btn.Visible = true;
                        this.rename_btn.Visible = true;
                        this.delete_btn.Visible = true;
                    }
                    else
                    {
                        this.OK_btn.Visible = true;
                        this.disp_btn.Visible = true;
                        this.rename_btn.Visible = false;
                        this.delete_btn.Visible = false;
                    }
                }

            }
        }

        /// <summary>
        /// Mirrors the index into the other two lists, shows the buttons for the mode and records
        /// the name in selected.Text. The &gt;= 0 guard skips the -1 reported while the lists are
        /// cleared.
        /// </summary>
        private void listBox_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_name.SelectedIndex >= 0)
            {
                listBox_yymmdd.SelectedIndex = listBox_name.SelectedIndex;
                listBox_memo.SelectedIndex = listBox_name.SelectedIndex;
                if (this.chk1.Text == "D")
                {
                    this.OK_btn.Visible = false;
                    this.disp_btn.Visible = true;
                    this.rename_btn.Visible = true;
                    this.delete_btn.Visible = true;
                }
                else
                {
                    this.OK_btn.Visible = true;
                    this.disp_btn.Visible = true;
                    this.rename_btn.Visible = false;
                    this.delete_btn.Visible = false;
                }
                this.selected.Text = this.listBox_name.SelectedItems[0].ToString();

                //他のリストボックスも選択行を表示させるようにした
                this.listBox_yymmdd.TopIndex = this.listBox_name.TopIndex;
                this.listBox_memo.TopIndex = this.listBox_name.TopIndex;

            }
        }

        /// <summary>
        /// Same as the name list's handler, driven from the datetime list. The name is still read
        /// from listBox_name, which already holds the same index after the first assignment.
        /// </summary>
        private void listBox_yymmdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_yymmdd.SelectedIndex >= 0)
            {
                listBox_name.SelectedIndex = listBox_yymmdd.SelectedIndex;
                listBox_memo.SelectedIndex = listBox_yymmdd.SelectedIndex;
                if (this.chk1.Text == "D")
                {
                    this.OK_btn.Visible = false;
                    this.disp_btn.Visible = true;
                    this.rename_btn.Visible = true;
                    this.delete_btn.Visible = true;
                }
                else
                {
                    this.OK_btn.Visible = true;
                    this.disp_btn.Visible = true;
                    this.rename_btn.Visible = false;
                    this.delete_btn.Visible = false;
                }
                this.selected.Text = this.listBox_name.SelectedItems[0].ToString();


                //他のリストボックスも選択行を表示させるようにした
                this.listBox_name.TopIndex = this.listBox_yymmdd.TopIndex;
                this.listBox_memo.TopIndex = this.listBox_yymmdd.TopIndex;

            }
        }

        /// <summary>
        /// Same as the name list's handler, driven from the memo list.
        /// </summary>
        private void listBox_memo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_memo.SelectedIndex >= 0)
            {

                listBox_name.SelectedIndex = listBox_memo.SelectedIndex;
                listBox_yymmdd.SelectedIndex = listBox_memo.SelectedIndex;
                if (this.chk1.Text == "D")
                {
                    this.OK_btn.Visible = false;
                    this.disp_btn.Visible = true;
                    this.rename_btn.Visible = true;
                    this.delete_btn.Visible = true;
                }
                else
                {
                    this.OK_btn.Visible = true;
                    this.disp_btn.Visible = true;
                    this.rename_btn.Visible = false;
                    this.delete_btn.Visible = false;
                }
                this.selected.Text = this.listBox_name.SelectedItems[0].ToString();

                //他のリストボックスも選択行を表示させるようにした
                this.listBox_name.TopIndex = this.listBox_memo.TopIndex;
                this.listBox_yymmdd.TopIndex = this.listBox_memo.TopIndex;

            }
        }


        /// <summary>
        /// Acts as a reload signal, and only the values 変更 and 削除 do anything. The lists are
        /// rebuilt in name order with the same toggle as name_btn, so the direction and sortflgname
        /// both flip. No row is reselected, so the action buttons stay hidden until the user picks
        /// one.
        /// </summary>
        private void sign_TextChanged(object sender, EventArgs e)
        {
            if (this.sign.Text == "変更" || this.sign.Text == "削除")
            {
                this.OK_btn.Visible = false;
                this.disp_btn.Visible = false;
                this.rename_btn.Visible = false;
                this.delete_btn.Visible = false;

                //一旦クリアして
                this.listBox_name.Items.Clear();
                this.listBox_yymmdd.Items.Clear();
                this.listBox_memo.Items.Clear();

                string dirlist = Properties.Settings.Default.rootfolder + "\\data";

                //存在確認用
                ArrayList dn = new ArrayList();

                string line = "";      //一行読み込み変数
                //存在チェック
                foreach (var k2 in System.IO.Directory.GetDirectories(dirlist))
                {
                    if (System.IO.File.Exists(k2 + "\\" + System.IO.Path.GetFileName(k2.ToString()) + Properties.Settings.Default.datatype) &&
                        System.IO.File.Exists(k2 + "\\" + "varlist.txt") &&
                        System.IO.File.Exists(k2 + "\\" + "datetime.txt") &&
                        System.IO.File.Exists(k2 + "\\" + "memo.txt"))
                    {
                        dn.Add(k2 + System.Environment.NewLine); //string型で入った
                    }

                }


                for (int i = 0; i < dn.Count; i++)
                {
                    dn[i] = dn[i].ToString().Replace(System.Environment.NewLine, "");
                }

                string[] metk = new string[dn.Count];
                for (int i = 0; i < dn.Count; i++)
                {
                    using (FileStream fsr = new FileStream(dn[i] + "\\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader srr = new StreamReader(fsr))
                    {
                        while ((line = srr.ReadLine()) != null)
                        {
                            metk[i] = line;  //1行しかないけど、例外処理にしておく
                        }
                    }
                }

                string[] dtp = new string[dn.Count];
                for (int i = 0; i < dn.Count; i++)
                {
                    // Open the file to read from.
                    using (FileStream fsr = new FileStream(dn[i] + "\\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader srr = new StreamReader(fsr))
                    {

                        while ((line = srr.ReadLine()) != null)
                        {
                            line.IndexOf(" ");
                            dtp[i] = line;
                        }
                    }
                }


                string[] strlst = new string[dn.Count];
                for (int i = 0; i < dn.Count; i++)
                {
                    strlst[i] = System.IO.Path.GetFileName(dn[i].ToString()) + "{}?*?{}" + metk[i] + "//?*?//" + dtp[i];
                }
                Array.Sort(strlst);

                if (this.sortflgname.Text == "1")
                {
                    for (int i = dn.Count - 1; i >= 0; i--)
                    {
                        string wk1 = strlst[i].ToString();
                        int k1 = wk1.IndexOf("{}?*?{}");
                        int k2 = wk1.IndexOf("//?*?//");

                        string wk_memo = "";
                        string wk_sdt = "";
                        string wk_nm = "";
                        if (k1 == 0)
                        {
                            wk_nm = "";
                            wk_memo = wk1.Substring(7, k2 - 7);
                            wk_sdt = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                        }
                        else
                        {
                            wk_nm = wk1.Substring(0, k1);
                            wk_memo = wk1.Substring(k1 + 7, k2 - (k1 + 7));
                            wk_sdt = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                        }

                        listBox_name.Items.Add(wk_nm);
                        listBox_yymmdd.Items.Add(wk_sdt);
                        listBox_memo.Items.Add(wk_memo);
                    }

                    this.sortflgname.Text = "-1";
                }
                else
                {
                    for (int i = 0; i < dn.Count; i++)
                    {
                        string wk1 = strlst[i].ToString();
                        int k1 = wk1.IndexOf("{}?*?{}");
                        int k2 = wk1.IndexOf("//?*?//");

                        string wk_memo = "";
                        string wk_sdt = "";
                        string wk_nm = "";
                        if (k1 == 0)
                        {
                            wk_nm = "";
                            wk_memo = wk1.Substring(7, k2 - 7);
                            wk_sdt = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                        }
                        else
                        {
                            wk_nm = wk1.Substring(0, k1);
                            wk_memo = wk1.Substring(k1 + 7, k2 - (k1 + 7));
                            wk_sdt = wk1.Substring(k2 + 7, wk1.Length - (k2 + 7));
                        }

                        listBox_name.Items.Add(wk_nm);
                        listBox_yymmdd.Items.Add(wk_sdt);
                        listBox_memo.Items.Add(wk_memo);
                    }

                    this.sortflgname.Text = "1";
                }

                // Resetting sign to empty fires this handler again, which falls through. It also
                // lets the next 変更 or 削除 register as a change.
                this.sign.Text = "";

            }

        }

        /// <summary>
        /// After confirmation, sets the selected_item1 setting to an empty string, saves it and
        /// closes; the prompt shows the value being cleared.
        /// </summary>
        private void reset_btn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(String.Format("現在の入力値 {0} を空白値にリセットしますか？", Properties.Settings.Default.selected_item1),
"確認",
MessageBoxButtons.YesNo,
MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.selected.Text = "";
                Properties.Settings.Default.selected_item1 = this.selected.Text;
                Properties.Settings.Default.Save();
                //サブ画面を閉じる
                Close();
            }
        }

        /// <summary>
        /// Container for designer components, disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the components only on an explicit dispose (disposing true), then lets the base
        /// Form release its own resources.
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
        /// Creates and lays out the controls and wires the click, selection and sign TextChanged
        /// handlers. Several controls are created hidden (sign, memo, datetime, textBox1, the
        /// sortflg labels, selected, parmlist, chk1 and listBox2) and serve as state holders rather
        /// than visible UI. delete_btn and reset_btn share one location, which is why the
        /// constructor leaves at most one of them showing.
        /// </summary>
        private void InitializeComponent()
        {
            this.disp_btn = new System.Windows.Forms.Button();
            this.sign = new System.Windows.Forms.TextBox();
            this.memo = new System.Windows.Forms.TextBox();
            this.datetime = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.delete_btn = new System.Windows.Forms.Button();
            this.rename_btn = new System.Windows.Forms.Button();
            this.listBox_name = new System.Windows.Forms.ListBox();
            this.listBox_memo = new System.Windows.Forms.ListBox();
            this.listBox_yymmdd = new System.Windows.Forms.ListBox();
            this.sortflgname = new System.Windows.Forms.Label();
            this.name_btn = new System.Windows.Forms.Button();
            this.sortflgmemo = new System.Windows.Forms.Label();
            this.sortflgnitiji = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.memo_btn = new System.Windows.Forms.Button();
            this.datetime_btn = new System.Windows.Forms.Button();
            this.selected = new System.Windows.Forms.Label();
            this.parmlist = new System.Windows.Forms.Label();
            this.message = new System.Windows.Forms.Label();
            this.Cancel_btn = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.OK_btn = new System.Windows.Forms.Button();
            this.chk1 = new System.Windows.Forms.Label();
            this.reset_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // disp_btn
            // 
            this.disp_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.disp_btn.Location = new System.Drawing.Point(217, 292);
            this.disp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.disp_btn.Name = "disp_btn";
            this.disp_btn.Size = new System.Drawing.Size(76, 32);
            this.disp_btn.TabIndex = 9;
            this.disp_btn.Text = "表示";
            this.disp_btn.UseVisualStyleBackColor = true;
            this.disp_btn.Click += new System.EventHandler(this.disp_btn_Click);
            // 
            // sign
            // 
            this.sign.BackColor = System.Drawing.SystemColors.Info;
            this.sign.Location = new System.Drawing.Point(699, 42);
            this.sign.Margin = new System.Windows.Forms.Padding(2);
            this.sign.Name = "sign";
            this.sign.Size = new System.Drawing.Size(65, 19);
            this.sign.TabIndex = 430;
            this.sign.Text = "sign";
            this.sign.Visible = false;
            this.sign.TextChanged += new System.EventHandler(this.sign_TextChanged);
            // 
            // memo
            // 
            this.memo.BackColor = System.Drawing.SystemColors.Info;
            this.memo.Location = new System.Drawing.Point(699, 21);
            this.memo.Margin = new System.Windows.Forms.Padding(2);
            this.memo.Name = "memo";
            this.memo.Size = new System.Drawing.Size(65, 19);
            this.memo.TabIndex = 429;
            this.memo.Text = "memo";
            this.memo.Visible = false;
            // 
            // datetime
            // 
            this.datetime.BackColor = System.Drawing.SystemColors.Info;
            this.datetime.Location = new System.Drawing.Point(630, 21);
            this.datetime.Margin = new System.Windows.Forms.Padding(2);
            this.datetime.Name = "datetime";
            this.datetime.Size = new System.Drawing.Size(65, 19);
            this.datetime.TabIndex = 428;
            this.datetime.Text = "datetime";
            this.datetime.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Info;
            this.textBox1.Location = new System.Drawing.Point(561, 21);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(65, 19);
            this.textBox1.TabIndex = 427;
            this.textBox1.Text = "textBox1";
            this.textBox1.Visible = false;
            // 
            // delete_btn
            // 
            this.delete_btn.Location = new System.Drawing.Point(497, 290);
            this.delete_btn.Margin = new System.Windows.Forms.Padding(2);
            this.delete_btn.Name = "delete_btn";
            this.delete_btn.Size = new System.Drawing.Size(76, 32);
            this.delete_btn.TabIndex = 11;
            this.delete_btn.Text = "削除";
            this.delete_btn.UseVisualStyleBackColor = true;
            this.delete_btn.Click += new System.EventHandler(this.delete_btn_Click);
            // 
            // rename_btn
            // 
            this.rename_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.rename_btn.Location = new System.Drawing.Point(357, 290);
            this.rename_btn.Margin = new System.Windows.Forms.Padding(2);
            this.rename_btn.Name = "rename_btn";
            this.rename_btn.Size = new System.Drawing.Size(76, 32);
            this.rename_btn.TabIndex = 10;
            this.rename_btn.Text = "名前の変更";
            this.rename_btn.UseVisualStyleBackColor = true;
            this.rename_btn.Click += new System.EventHandler(this.rename_btn_Click);
            // 
            // listBox_name
            // 
            this.listBox_name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBox_name.FormattingEnabled = true;
            this.listBox_name.HorizontalScrollbar = true;
            this.listBox_name.ItemHeight = 12;
            this.listBox_name.Location = new System.Drawing.Point(12, 88);
            this.listBox_name.Margin = new System.Windows.Forms.Padding(2);
            this.listBox_name.Name = "listBox_name";
            this.listBox_name.Size = new System.Drawing.Size(175, 172);
            this.listBox_name.TabIndex = 4;
            this.listBox_name.SelectedIndexChanged += new System.EventHandler(this.listBox_name_SelectedIndexChanged);
            // 
            // listBox_memo
            // 
            this.listBox_memo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox_memo.FormattingEnabled = true;
            this.listBox_memo.HorizontalScrollbar = true;
            this.listBox_memo.ItemHeight = 12;
            this.listBox_memo.Location = new System.Drawing.Point(292, 88);
            this.listBox_memo.Margin = new System.Windows.Forms.Padding(2);
            this.listBox_memo.Name = "listBox_memo";
            this.listBox_memo.Size = new System.Drawing.Size(488, 172);
            this.listBox_memo.TabIndex = 6;
            this.listBox_memo.SelectedIndexChanged += new System.EventHandler(this.listBox_memo_SelectedIndexChanged);
            // 
            // listBox_yymmdd
            // 
            this.listBox_yymmdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBox_yymmdd.FormattingEnabled = true;
            this.listBox_yymmdd.HorizontalScrollbar = true;
            this.listBox_yymmdd.ItemHeight = 12;
            this.listBox_yymmdd.Location = new System.Drawing.Point(185, 88);
            this.listBox_yymmdd.Margin = new System.Windows.Forms.Padding(2);
            this.listBox_yymmdd.Name = "listBox_yymmdd";
            this.listBox_yymmdd.Size = new System.Drawing.Size(109, 172);
            this.listBox_yymmdd.TabIndex = 5;
            this.listBox_yymmdd.SelectedIndexChanged += new System.EventHandler(this.listBox_yymmdd_SelectedIndexChanged);
            // 
            // sortflgname
            // 
            this.sortflgname.AutoSize = true;
            this.sortflgname.Location = new System.Drawing.Point(465, 55);
            this.sortflgname.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sortflgname.Name = "sortflgname";
            this.sortflgname.Size = new System.Drawing.Size(65, 12);
            this.sortflgname.TabIndex = 422;
            this.sortflgname.Text = "sortflgname";
            this.sortflgname.Visible = false;
            // 
            // name_btn
            // 
            this.name_btn.Location = new System.Drawing.Point(12, 67);
            this.name_btn.Name = "name_btn";
            this.name_btn.Size = new System.Drawing.Size(175, 21);
            this.name_btn.TabIndex = 1;
            this.name_btn.Text = "名前";
            this.name_btn.UseVisualStyleBackColor = true;
            this.name_btn.Click += new System.EventHandler(this.name_btn_Click);
            // 
            // sortflgmemo
            // 
            this.sortflgmemo.AutoSize = true;
            this.sortflgmemo.Location = new System.Drawing.Point(530, 55);
            this.sortflgmemo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sortflgmemo.Name = "sortflgmemo";
            this.sortflgmemo.Size = new System.Drawing.Size(68, 12);
            this.sortflgmemo.TabIndex = 420;
            this.sortflgmemo.Text = "sortflgmemo";
            this.sortflgmemo.Visible = false;
            // 
            // sortflgnitiji
            // 
            this.sortflgnitiji.AutoSize = true;
            this.sortflgnitiji.Location = new System.Drawing.Point(394, 55);
            this.sortflgnitiji.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sortflgnitiji.Name = "sortflgnitiji";
            this.sortflgnitiji.Size = new System.Drawing.Size(60, 12);
            this.sortflgnitiji.TabIndex = 419;
            this.sortflgnitiji.Text = "sortflgnitiji";
            this.sortflgnitiji.Visible = false;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(692, 269);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(66, 16);
            this.listBox2.TabIndex = 418;
            this.listBox2.Visible = false;
            // 
            // memo_btn
            // 
            this.memo_btn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memo_btn.Location = new System.Drawing.Point(292, 67);
            this.memo_btn.Name = "memo_btn";
            this.memo_btn.Size = new System.Drawing.Size(488, 21);
            this.memo_btn.TabIndex = 3;
            this.memo_btn.Text = "メモ";
            this.memo_btn.UseVisualStyleBackColor = true;
            this.memo_btn.Click += new System.EventHandler(this.memo_btn_Click);
            // 
            // datetime_btn
            // 
            this.datetime_btn.Location = new System.Drawing.Point(185, 67);
            this.datetime_btn.Name = "datetime_btn";
            this.datetime_btn.Size = new System.Drawing.Size(109, 21);
            this.datetime_btn.TabIndex = 2;
            this.datetime_btn.Text = "作成日時";
            this.datetime_btn.UseVisualStyleBackColor = true;
            this.datetime_btn.Click += new System.EventHandler(this.datetime_btn_Click);
            // 
            // selected
            // 
            this.selected.AutoSize = true;
            this.selected.Location = new System.Drawing.Point(290, 55);
            this.selected.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.selected.Name = "selected";
            this.selected.Size = new System.Drawing.Size(48, 12);
            this.selected.TabIndex = 415;
            this.selected.Text = "selected";
            this.selected.Visible = false;
            // 
            // parmlist
            // 
            this.parmlist.AutoSize = true;
            this.parmlist.Location = new System.Drawing.Point(342, 55);
            this.parmlist.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.parmlist.Name = "parmlist";
            this.parmlist.Size = new System.Drawing.Size(46, 12);
            this.parmlist.TabIndex = 413;
            this.parmlist.Text = "parmlist";
            this.parmlist.Visible = false;
            // 
            // message
            // 
            this.message.AutoSize = true;
            this.message.Location = new System.Drawing.Point(48, 271);
            this.message.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(50, 12);
            this.message.TabIndex = 7;
            this.message.Text = "message";
            // 
            // Cancel_btn
            // 
            this.Cancel_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Cancel_btn.Location = new System.Drawing.Point(637, 290);
            this.Cancel_btn.Margin = new System.Windows.Forms.Padding(2);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new System.Drawing.Size(76, 32);
            this.Cancel_btn.TabIndex = 12;
            this.Cancel_btn.Text = "戻る";
            this.Cancel_btn.UseVisualStyleBackColor = true;
            this.Cancel_btn.Click += new System.EventHandler(this.Cancel_btn_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(284, 10);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(214, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "データのロード";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // OK_btn
            // 
            this.OK_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.OK_btn.Location = new System.Drawing.Point(77, 290);
            this.OK_btn.Margin = new System.Windows.Forms.Padding(2);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new System.Drawing.Size(76, 32);
            this.OK_btn.TabIndex = 8;
            this.OK_btn.Text = "ロード";
            this.OK_btn.UseVisualStyleBackColor = true;
            this.OK_btn.Click += new System.EventHandler(this.OK_btn_Click);
            // 
            // chk1
            // 
            this.chk1.AutoSize = true;
            this.chk1.Location = new System.Drawing.Point(628, 47);
            this.chk1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(29, 12);
            this.chk1.TabIndex = 432;
            this.chk1.Text = "chk1";
            this.chk1.Visible = false;
            // 
            // reset_btn
            // 
            this.reset_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.reset_btn.Location = new System.Drawing.Point(497, 290);
            this.reset_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reset_btn.Name = "reset_btn";
            this.reset_btn.Size = new System.Drawing.Size(76, 32);
            this.reset_btn.TabIndex = 433;
            this.reset_btn.Text = "入力リセット";
            this.reset_btn.UseVisualStyleBackColor = true;
            this.reset_btn.Click += new System.EventHandler(this.reset_btn_Click);
            // 
            // loaddata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(792, 333);
            this.Controls.Add(this.reset_btn);
            this.Controls.Add(this.chk1);
            this.Controls.Add(this.disp_btn);
            this.Controls.Add(this.sign);
            this.Controls.Add(this.memo);
            this.Controls.Add(this.datetime);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.delete_btn);
            this.Controls.Add(this.rename_btn);
            this.Controls.Add(this.listBox_name);
            this.Controls.Add(this.listBox_memo);
            this.Controls.Add(this.listBox_yymmdd);
            this.Controls.Add(this.sortflgname);
            this.Controls.Add(this.name_btn);
            this.Controls.Add(this.sortflgmemo);
            this.Controls.Add(this.sortflgnitiji);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.memo_btn);
            this.Controls.Add(this.datetime_btn);
            this.Controls.Add(this.selected);
            this.Controls.Add(this.parmlist);
            this.Controls.Add(this.message);
            this.Controls.Add(this.Cancel_btn);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.OK_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "loaddata";
            this.Text = "データロード 指定画面";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button disp_btn;
        /// <summary>
        /// Public hidden text boxes that back signText, memoText, datetimeText and textBoxText,
        /// exchanging values with the rename dialog.
        /// </summary>
        public System.Windows.Forms.TextBox sign;
        public System.Windows.Forms.TextBox memo;
        public System.Windows.Forms.TextBox datetime;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button delete_btn;
        private System.Windows.Forms.Button rename_btn;
        /// <summary>
        /// The three lists are filled row by row together and must stay the same length and order.
        /// </summary>
        private System.Windows.Forms.ListBox listBox_name;
        private System.Windows.Forms.ListBox listBox_memo;
        private System.Windows.Forms.ListBox listBox_yymmdd;
        /// <summary>
        /// Sort direction flags stored as label text, 1 or -1, one for each column header button.
        /// </summary>
        private System.Windows.Forms.Label sortflgname;
        private System.Windows.Forms.Button name_btn;
        private System.Windows.Forms.Label sortflgmemo;
        private System.Windows.Forms.Label sortflgnitiji;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Button memo_btn;
        private System.Windows.Forms.Button datetime_btn;
        /// <summary>
        /// Holds the currently selected data-set name, used by load, display and delete and by the
        /// reselection after a sort.
        /// </summary>
        private System.Windows.Forms.Label selected;
        private System.Windows.Forms.Label parmlist;
        private System.Windows.Forms.Label message;
        private System.Windows.Forms.Button Cancel_btn;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button OK_btn;
        /// <summary>
        /// Holds the mode set in the constructor, D or L, which decides which action buttons a
        /// selection reveals.
        /// </summary>
        private System.Windows.Forms.Label chk1;
        private System.Windows.Forms.Button reset_btn;
    }
}
