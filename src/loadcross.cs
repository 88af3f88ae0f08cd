/*
 * Lists saved cross-analysis result folders found under the configured root folder's cross
 * subfolder and lets the user pick one to load, view, rename or delete. The constructor, each sort
 * button and sign_TextChanged repeat one pipeline: scan qualifying subfolders, read each folder's
 * memo.txt and datetime.txt, join date, name and memo into one string per folder with two marker
 * strings, sort those strings, split them again and fill three parallel list boxes row by row. The
 * three list boxes must keep the same count and order, because every selection handler copies one
 * index to the other two and aligns their scroll positions. Hidden text controls carry state
 * between handlers: chk1 holds the mode, selected holds the chosen folder name, the sortflg
 * controls hold each column's next sort direction, and sign requests a rebuild. A confirmed pick
 * leaves this form through the selected_item1 setting.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

namespace WindowsFormsApplication1
{
    public partial class loadcross : Form
    {
        /// <summary>
        /// Static handle to a loadcross form, assigned by rename_btn_Click right before the rename
        /// dialog is shown; being static, it is shared by every loadcross instance.
        /// </summary>
        static loadcross _loadcrossInstance;

        public static loadcross loadcrossInstance
        {
            get { return _loadcrossInstance; }
            set { _loadcrossInstance = value; }
        }

        /// <summary>
        /// These four properties expose the text of controls on this form to any code holding
        /// loadcrossInstance; rename_btn_Click fills textBox1, datetime and memo and clears sign
        /// before that handle is published.
        /// </summary>
        public string textBoxText
        {
            get { return this.textBox1.Text; }
            set { this.textBox1.Text = value; }
        }

        public string datetimeText
        {
            get { return this.datetime.Text; }
            set { this.datetime.Text = value; }
        }

        public string memoText
        {
            get { return this.memo.Text; }
            set { this.memo.Text = value; }
        }

        /// <summary>
        /// Setting signText to "変更" or "削除" raises sign_TextChanged, which rebuilds the lists from
        /// disk.
        /// </summary>
        public string signText
        {
            get { return this.sign.Text; }
            set { this.sign.Text = value; }
        }

        /// <summary>
        /// chk 'D' opens management mode (view, rename, delete); any other character opens load
        /// mode (load, view, reset). The mode is kept in chk1.Text as "D" or "L" so later handlers
        /// can pick which buttons to show.
        /// </summary>
        public loadcross(char chk)
        {
            InitializeComponent();

            //これが管理画面か？
            if (chk == 'D')
            {
                //ヘルプ情報
                this.richTextBox1.Text = "クロス分析結果の管理";
                // Management mode hides the reset button and load mode hides the delete button; no
                // later code in this form shows reset again, and every load-mode branch keeps
                // delete hidden.
                this.chk1.Text = "D";

                //入力初期化ボタンの無効
                reset_btn.Visible = false;
            }
            else
            {
                //ヘルプ情報
                this.richTextBox1.Text = "クロス分析結果のロード";
                this.chk1.Text = "L";

                //削除ボタンの無効
                delete_btn.Visible = false;
            }

            // Directory.GetDirectories throws DirectoryNotFoundException if this folder does not
            // exist, so the form cannot be built without it.
            String downloadFolder = Properties.Settings.Default.rootfolder + "\\cross";

            this.message.Text = "";

            //フォルダのファイル数を計測
            ArrayList array1 = new ArrayList();
            string line2 = "";
            ArrayList ff0 = new ArrayList();
            // GetDirectories returns only the direct subfolders of the cross folder, not nested
            // ones.
            foreach (string dir in System.IO.Directory.GetDirectories(downloadFolder))
            {
                // A folder qualifies only if all nine files exist: a data file named after the
                // folder itself, plus _aic, _aicall and _fmt data files, all with the datatype
                // suffix from settings, and the five text files varlist, datetime, memo, ytype and
                // item_no. A folder missing any one of them is left out without notice.
                if (System.IO.File.Exists(dir + "\\" + System.IO.Path.GetFileName(dir.ToString()) + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_aic" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_aicall" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_fmt" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\varlist.txt") && System.IO.File.Exists(dir + "\\datetime.txt") && System.IO.File.Exists(dir + "\\memo.txt") && System.IO.File.Exists(dir + "\\ytype.txt") && System.IO.File.Exists(dir + "\\item_no.txt"))
                {
                    array1.Add(dir + System.Environment.NewLine);
                }
            }

            //改行コードを除く
            for (int i = 0; i < array1.Count; i++)
            {
                // Removes the NewLine added during the scan, so array1 ends up holding bare full
                // folder paths in GetDirectories order.
                array1[i] = array1[i].ToString().Replace(System.Environment.NewLine, "");
            }

            listBox_name.Items.Clear();

            //ファイルからメモ配列を取得
            string[] memostr;
            // memostr[i] and createdatestr[i] line up with array1[i]; these shared indexes are
            // what tie each memo and date to its folder until they are joined.
            memostr = new string[array1.Count];

            for (int i = 0; i < array1.Count; i++)
            {
                // FileShare.ReadWrite does not block other readers or writers of memo.txt while it
                // is read here.
                using (FileStream fs3 = new FileStream(array1[i] + "\\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr3 = new StreamReader(fs3))
                {
                    // Each line overwrites the previous one, so only the last line of memo.txt is
                    // kept; an empty file leaves the entry null, which the later string
                    // concatenation treats as empty text.
                    while ((line2 = sr3.ReadLine()) != null)
                    {
                        memostr[i] = line2.ToString();
                    }
                }
            }

            //ファイルから作成日時配列を取得
            string[] createdatestr;
            createdatestr = new string[array1.Count];
            for (int i = 0; i < array1.Count; i++)
            {
                using (FileStream fs3 = new FileStream(array1[i] + "\\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr3 = new StreamReader(fs3))
                {
                    // Same last-line rule as the memo: the final line of datetime.txt becomes the
                    // date text shown for the folder.
                    while ((line2 = sr3.ReadLine()) != null)
                    {
                        int i1 = line2.IndexOf(" ");
                        createdatestr[i] = line2.ToString();
                    }
                }
            }

            //文字列結合
            string[] ff;
            ff = new string[array1.Count];

            for (int i = 0; i < array1.Count; i++)
            {
                // Packs date, folder name and memo into one string with two 7-character markers,
                // so sorting ff orders rows by date text first; date D, folder N and memo M give
                // "D{}?*?{}N//?*?//M".
                ff[i] = createdatestr[i] + "{}?*?{}" + System.IO.Path.GetFileName(array1[i].ToString()) + "//?*?//" + memostr[i];
            }

            //配列の作成日時でソート
            Array.Sort(ff);

            // Array.Sort has put ff in ascending order of the joined text, which is ascending date
            // order only as far as the stored date strings compare in time order; walking from the
            // last index down lists the latest entries first.
            string memoo;
            string fname;
            string datet;
            //作成日時の新しい順に表示
            for (int j = array1.Count - 1; j >= 0; j--)
            {
                // Splits a joined row back into its fields. With s1 = "A{}?*?{}B//?*?//C" (length
                // 17), ij1 = 1 and ij3 = 9, so the else branch gives datet = Substring(0, 1) =
                // "A", fname = Substring(8, 1) = "B" and memoo = Substring(16, 1) = "C". The split
                // assumes neither marker occurs inside a field's text.
                string s1 = ff[j].ToString();
                int ij1 = s1.IndexOf("{}?*?{}");
                int ij3 = s1.IndexOf("//?*?//");
                // ij1 is 0 only when the first field is empty; this branch then yields an empty
                // date and takes the name from just after the first marker, the same result the
                // else branch would give.
                if (ij1 == 0)
                {
                    datet = "";
                    fname = s1.Substring(7, ij3 - 7);
                    memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                }
                else
                {
                    datet = s1.Substring(0, ij1);
                    fname = s1.Substring(ij1 + 7, ij3 - (ij1 + 7));
                    memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                }

                // Rows go into all three list boxes together, so index k in each refers to the
                // same folder.
                listBox_name.Items.Add(fname);
                listBox_yymmdd.Items.Add(datet);
                listBox_memo.Items.Add(memoo);
            }

            // Each hidden sortflg control holds "1" or "-1": a sort button seeing "1" lists its
            // column descending and stores "-1", otherwise ascending and stores "1". Starting at
            // "-1" makes the first click on any column sort ascending.
            this.sortflgnitiji.Text = "-1";
            this.sortflgmemo.Text = "-1";
            this.sortflgname.Text = "-1";

            // Action buttons stay hidden until a row is selected; the selection handlers then show
            // the set matching the mode in chk1.
            this.OK_btn.Visible = false;
            this.disp_btn.Visible = false;
            this.rename_btn.Visible = false;
            this.delete_btn.Visible = false;
        }
        /// <summary>
        /// The OK button is shown only after a row is selected, so SelectedItems[0] exists. After a
        /// Yes, the folder name is written to the selected_item1 setting and the settings are saved
        /// before the form closes, so the pick persists past this form; No changes nothing.
        /// </summary>
        private void OK_btn_Click(object sender, EventArgs e)
        {
            //選択されたファイル名
            selected.Text = listBox_name.SelectedItems[0].ToString();

            String downloadFolder = Properties.Settings.Default.rootfolder + "\\cross";
            string message1 = string.Format("{0} をロードしますか？", this.selected.Text); DialogResult result = System.Windows.Forms.MessageBox.Show(message1, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                Properties.Settings.Default.selected_item1 = selected.Text;
                Properties.Settings.Default.Save();
                this.Close();
            }
        }

        /// <summary>
        /// After a Yes, passes the path text "cross\\" plus the selected name, the bare name and
        /// the flag "N" to sas_tools.Sasdisp; it relies on selected.Text having been set by a
        /// selection handler.
        /// </summary>
        private void disp_btn_Click(object sender, EventArgs e)
        {
            string message1 = "保存クロス分析結果データを表示しますか？";
            DialogResult result = System.Windows.Forms.MessageBox.Show(message1, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                sas_tools class1 = new sas_tools();

                class1.Sasdisp("cross\\" + selected.Text, selected.Text, "N");
            }
        }

        /// <summary>
        /// Copies the selected row into textBox1, datetime and memo and clears sign, so the rename
        /// dialog starts from the current values and any later write to sign counts as a change.
        /// </summary>
        private void rename_btn_Click(object sender, EventArgs e)
        {
            sign.Text = "";
            // SelectedItems[0] needs a selected row; the rename button is shown only after one is
            // selected.
            textBox1.Text = listBox_name.SelectedItems[0].ToString();
            datetime.Text = listBox_yymmdd.SelectedItems[0].ToString();
            memo.Text = listBox_memo.SelectedItems[0].ToString();

            // Publishes this form through the static property before the dialog opens, giving the
            // dialog access to the four text properties above.
            loadcrossInstance = this;

            renamecross rewin = new renamecross();

            // ShowDialog blocks until renamecross closes; a fresh dialog is created per click and
            // disposed once it returns.
            rewin.ShowDialog(this);

            rewin.Dispose();

            // If the dialog set sign to "変更", sign_TextChanged has already rebuilt the lists by
            // now. The fresh scan below supplies only the loop bound, so listBox_name is expected
            // to hold at least that many rows.
            String downloadFolder = Properties.Settings.Default.rootfolder + "\\cross";

            //フォルダのファイル数を計測
            ArrayList array1 = new ArrayList();
            ArrayList ff0 = new ArrayList();
            foreach (string dir in System.IO.Directory.GetDirectories(downloadFolder))
            {
                if (System.IO.File.Exists(dir + "\\" + System.IO.Path.GetFileName(dir.ToString()) + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_aic" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_aicall" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_fmt" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\varlist.txt") && System.IO.File.Exists(dir + "\\datetime.txt") && System.IO.File.Exists(dir + "\\memo.txt") && System.IO.File.Exists(dir + "\\ytype.txt") && System.IO.File.Exists(dir + "\\item_no.txt"))
                {
                    array1.Add(dir + System.Environment.NewLine);
                }
            }

            for (int i = 0; i < array1.Count; i++)
            {
                // Looks for the row whose name equals textBox1.Text, the name as left after the
                // dialog, and selects it in all three lists.
                if (listBox_name.Items[i].ToString() == textBox1.Text)
                {
                    // When the index changes, this raises listBox_name_SelectedIndexChanged, which
                    // also updates selected.Text to the matched name.
                    listBox_name.SelectedIndex = i;
                    listBox_yymmdd.SelectedIndex = i;
                    listBox_memo.SelectedIndex = i;

                    // chk1 "D" shows view, rename and delete; any other value shows OK and view,
                    // the same split the selection handlers use.
                    if (chk1.Text == "D")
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

        private void delete_btn_Click(object sender, EventArgs e)
        {
            // selected.Text is refreshed from listBox_name before it is used for the confirm text
            // and the delete path.
            selected.Text = listBox_name.SelectedItems[0].ToString();
            string message = string.Format("保存クロス分析結果 {0} を削除してよろしいですか？", this.selected.Text);
            // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter does not
            // delete.
            DialogResult result = System.Windows.Forms.MessageBox.Show(message, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                // The path is built as the scans build it: rootfolder, then "\\cross\\", then the
                // folder name.
                var directoryInfo = new DirectoryInfo(Properties.Settings.Default.rootfolder + "\\cross\\" + selected.Text);

                try
                {
                    // Delete(true) removes the folder together with every file and subfolder
                    // inside it.
                    directoryInfo.Delete(true);

                    string message1 = string.Format("保存クロス分析結果 {0} を削除しました", Properties.Settings.Default.rootfolder + "\\cross\\" + selected.Text);
                    System.Windows.Forms.MessageBox.Show(message1, "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Writing "削除" into sign raises sign_TextChanged, which rebuilds the lists
                    // from disk so the removed folder disappears; this runs only after a
                    // successful delete.
                    sign.Text = "削除";
                }
                catch (IOException ex)
                {
                    // An IOException, such as a file still open elsewhere, shows its message and
                    // leaves the lists as they were; other exception types are not caught here.
                    string message1 = string.Format("保存クロス分析結果 {0} を削除できませんでした!\r\n\r\n" + ex.Message, Properties.Settings.Default.rootfolder + "\\cross\\" + selected.Text);
                    System.Windows.Forms.MessageBox.Show(message1, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //ファイル名でソートする
        private void name_btn_Click(object sender, EventArgs e)
        {
            // Buttons are hidden and the lists cleared first, because Items.Clear drops the
            // selection and the rebuild starts with no row chosen.
            this.OK_btn.Visible = false;
            this.disp_btn.Visible = false;
            this.rename_btn.Visible = false;
            this.delete_btn.Visible = false;

            this.listBox_name.Items.Clear();
            this.listBox_yymmdd.Items.Clear();
            this.listBox_memo.Items.Clear();

            String downloadFolder = Properties.Settings.Default.rootfolder + "\\cross";

            //フォルダのファイル数を計測
            ArrayList array1 = new ArrayList();
            string line2 = "";
            ArrayList ff0 = new ArrayList();
            // Same nine-file check as the constructor, so the same folders appear.
            foreach (string dir in System.IO.Directory.GetDirectories(downloadFolder))
            {
                if (System.IO.File.Exists(dir + "\\" + System.IO.Path.GetFileName(dir.ToString()) + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_aic" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_aicall" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_fmt" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\varlist.txt") && System.IO.File.Exists(dir + "\\datetime.txt") && System.IO.File.Exists(dir + "\\memo.txt") && System.IO.File.Exists(dir + "\\ytype.txt") && System.IO.File.Exists(dir + "\\item_no.txt"))
                {
                    array1.Add(dir + System.Environment.NewLine);
                }
            }

            //改行コードを除く
            for (int i = 0; i < array1.Count; i++)
            {
                array1[i] = array1[i].ToString().Replace(System.Environment.NewLine, "");
            }

            //ファイルからメモ配列を取得
            string[] memostr;
            memostr = new string[array1.Count];

            // Same last-line reading of memo.txt and then datetime.txt as in the constructor.
            for (int i = 0; i < array1.Count; i++)
            {
                using (FileStream fs3 = new FileStream(array1[i] + "\\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr3 = new StreamReader(fs3))
                {
                    while ((line2 = sr3.ReadLine()) != null)
                    {
                        memostr[i] = line2.ToString();
                    }
                }
            }

            //ファイルから作成日時配列を取得
            string[] createdatestr;
            createdatestr = new string[array1.Count];
            for (int i = 0; i < array1.Count; i++)
            {
                using (FileStream fs3 = new FileStream(array1[i] + "\\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr3 = new StreamReader(fs3))
                {
                    while ((line2 = sr3.ReadLine()) != null)
                    {
                        int i1 = line2.IndexOf(" ");
                        createdatestr[i] = line2.ToString();
                    }
                }
            }

            //文字列結合
            string[] ff;
            ff = new string[array1.Count];

            for (int i = 0; i < array1.Count; i++)
            {
                // Puts the folder name first so the sort orders by name; rows here are laid out as
                // name, memo, date.
                ff[i] = System.IO.Path.GetFileName(array1[i].ToString()) + "{}?*?{}" + memostr[i] + "//?*?//" + createdatestr[i];
            }
            //配列の名前でソート
            Array.Sort(ff);

            // The split below keeps the date-first variable names: with this layout datet receives
            // the folder name, fname the memo and memoo the date, which is why datet goes to
            // listBox_name, memoo to listBox_yymmdd and fname to listBox_memo.
            string datet;
            string memoo;
            string fname;

            //名前順の場合
            if (this.sortflgname.Text == "1")
            {
                // Flag "1" means the last name sort was ascending, so this pass walks backwards
                // for descending order and stores "-1".
                for (int j = array1.Count - 1; j >= 0; j--)
                {
                    string s1 = ff[j].ToString();
                    int ij1 = s1.IndexOf("{}?*?{}");
                    int ij3 = s1.IndexOf("//?*?//");
                    if (ij1 == 0)
                    {
                        datet = "";
                        fname = s1.Substring(7, ij3 - 7);
                        memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                    }
                    else
                    {
                        datet = s1.Substring(0, ij1);
                        fname = s1.Substring(ij1 + 7, ij3 - (ij1 + 7));
                        memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                    }
                    listBox_name.Items.Add(datet);
                    listBox_yymmdd.Items.Add(memoo);
                    listBox_memo.Items.Add(fname);
                }
                this.sortflgname.Text = "-1";
            }
            else
            {
                // Any other flag value, including the initial "-1", gives ascending order and
                // stores "1" for the next click. The other columns' flags are left alone, so each
                // column keeps its own direction.
                for (int j = 0; j < array1.Count; j++)
                {
                    string s1 = ff[j].ToString();
                    int ij1 = s1.IndexOf("{}?*?{}");
                    int ij3 = s1.IndexOf("//?*?//");
                    if (ij1 == 0)
                    {
                        datet = "";
                        fname = s1.Substring(7, ij3 - 7);
                        memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                    }
                    else
                    {
                        datet = s1.Substring(0, ij1);
                        fname = s1.Substring(ij1 + 7, ij3 - (ij1 + 7));
                        memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                    }
                    listBox_name.Items.Add(datet);
                    listBox_yymmdd.Items.Add(memoo);
                    listBox_memo.Items.Add(fname);
                }
                this.sortflgname.Text = "1";
            }

            //前回選択値の操作
            for (int i = 0; i < array1.Count; i++)
            {
                // Reselects the previously chosen folder, found by its name in selected.Text, at
                // its new index; with no match nothing is selected and the action buttons stay
                // hidden.
                if (listBox_name.Items[i].ToString() == this.selected.Text)
                {
                    listBox_name.SelectedIndex = i;
                    listBox_yymmdd.SelectedIndex = i;
                    listBox_memo.SelectedIndex = i;

                    if (chk1.Text == "D")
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

        //日付でソートする
        private void datetime_btn_Click(object sender, EventArgs e)
        {
            // Same rebuild as the constructor with the date-first layout, but the direction
            // follows sortflgnitiji instead of always being latest first.
            this.OK_btn.Visible = false;
            this.disp_btn.Visible = false;
            this.rename_btn.Visible = false;
            this.delete_btn.Visible = false;

            this.listBox_name.Items.Clear();
            this.listBox_yymmdd.Items.Clear();
            this.listBox_memo.Items.Clear();

            String downloadFolder = Properties.Settings.Default.rootfolder + "\\cross";

            //フォルダのファイル数を計測
            ArrayList array1 = new ArrayList();
            string line2 = "";
            ArrayList ff0 = new ArrayList();
            // Same nine-file check, followed by the same memo and date reading.
            foreach (string dir in System.IO.Directory.GetDirectories(downloadFolder))
            {
                if (System.IO.File.Exists(dir + "\\" + System.IO.Path.GetFileName(dir.ToString()) + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_aic" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_aicall" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_fmt" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\varlist.txt") && System.IO.File.Exists(dir + "\\datetime.txt") && System.IO.File.Exists(dir + "\\memo.txt") && System.IO.File.Exists(dir + "\\ytype.txt") && System.IO.File.Exists(dir + "\\item_no.txt"))
                {
                    array1.Add(dir + System.Environment.NewLine);
                }
            }

            //改行コードを除く
            for (int i = 0; i < array1.Count; i++)
            {
                array1[i] = array1[i].ToString().Replace(System.Environment.NewLine, "");
            }

            //ファイルからメモ配列を取得
            string[] memostr;
            memostr = new string[array1.Count];

            for (int i = 0; i < array1.Count; i++)
            {
                using (FileStream fs3 = new FileStream(array1[i] + "\\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr3 = new StreamReader(fs3))
                {
                    while ((line2 = sr3.ReadLine()) != null)
                    {
                        memostr[i] = line2.ToString();
                    }
                }
            }

            //ファイルから作成日時配列を取得
            string[] createdatestr;
            createdatestr = new string[array1.Count];
            for (int i = 0; i < array1.Count; i++)
            {
                using (FileStream fs3 = new FileStream(array1[i] + "\\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr3 = new StreamReader(fs3))
                {
                    while ((line2 = sr3.ReadLine()) != null)
                    {
                        int i1 = line2.IndexOf(" ");
                        createdatestr[i] = line2.ToString();
                    }
                }
            }

            //文字列結合
            string[] ff;
            ff = new string[array1.Count];

            for (int i = 0; i < array1.Count; i++)
            {
                // Date-first join, identical to the constructor's, so the split below maps fields
                // to columns directly.
                ff[i] = createdatestr[i] + "{}?*?{}" + System.IO.Path.GetFileName(array1[i].ToString()) + "//?*?//" + memostr[i];
            }

            //配列の作成日時でソート
            Array.Sort(ff);

            string memoo;
            string fname1;
            string datet;

            //作成日時順の場合
            if (this.sortflgnitiji.Text == "1")
            {
                // Descending when the flag is "1". Because the constructor leaves this flag at
                // "-1", the first click here turns the latest-first startup order into earliest
                // first.
                for (int j = array1.Count - 1; j >= 0; j--)
                {
                    string s1 = ff[j].ToString();
                    int ij1 = s1.IndexOf("{}?*?{}");
                    int ij3 = s1.IndexOf("//?*?//");
                    if (ij1 == 0)
                    {
                        datet = "";
                        fname1 = s1.Substring(7, ij3 - 7);
                        memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                    }
                    else
                    {
                        datet = s1.Substring(0, ij1);
                        fname1 = s1.Substring(ij1 + 7, ij3 - (ij1 + 7));
                        memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                    }
                    listBox_name.Items.Add(fname1);
                    listBox_yymmdd.Items.Add(datet);
                    listBox_memo.Items.Add(memoo);
                }
                this.sortflgnitiji.Text = "-1";
            }
            else
            {
                // Otherwise ascending by date text, storing "1" so the next click reverses it.
                for (int j = 0; j < array1.Count; j++)
                {
                    string s1 = ff[j].ToString();
                    int ij1 = s1.IndexOf("{}?*?{}");
                    int ij3 = s1.IndexOf("//?*?//");
                    if (ij1 == 0)
                    {
                        datet = "";
                        fname1 = s1.Substring(7, ij3 - 7);
                        memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                    }
                    else
                    {
                        datet = s1.Substring(0, ij1);
                        fname1 = s1.Substring(ij1 + 7, ij3 - (ij1 + 7));
                        memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                    }
                    listBox_name.Items.Add(fname1);
                    listBox_yymmdd.Items.Add(datet);
                    listBox_memo.Items.Add(memoo);
                }
                this.sortflgnitiji.Text = "1";
            }

            //前回選択値の操作
            for (int i = 0; i < array1.Count; i++)
            {
                // Same reselection by name as in name_btn_Click, keeping the chosen folder
                // highlighted after the reorder.
                if (listBox_name.Items[i].ToString() == this.selected.Text)
                {
                    listBox_name.SelectedIndex = i;
                    listBox_yymmdd.SelectedIndex = i;
                    listBox_memo.SelectedIndex = i;

                    if (chk1.Text == "D")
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
        /// Sorts rows by memo text, toggling sortflgmemo the same way the other sort buttons toggle
        /// their own flags.
        /// </summary>
        private void memo_btn_Click(object sender, EventArgs e)
        {
            this.OK_btn.Visible = false;
            this.disp_btn.Visible = false;
            this.rename_btn.Visible = false;
            this.delete_btn.Visible = false;

            this.listBox_name.Items.Clear();
            this.listBox_yymmdd.Items.Clear();
            this.listBox_memo.Items.Clear();

            String downloadFolder = Properties.Settings.Default.rootfolder + "\\cross";

            //フォルダのファイル数を計測
            ArrayList array1 = new ArrayList();
            string line2 = "";
            ArrayList ff0 = new ArrayList();
            // Same nine-file check and file reading as the other rebuilds.
            foreach (string dir in System.IO.Directory.GetDirectories(downloadFolder))
            {
                if (System.IO.File.Exists(dir + "\\" + System.IO.Path.GetFileName(dir.ToString()) + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_aic" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_aicall" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_fmt" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\varlist.txt") && System.IO.File.Exists(dir + "\\datetime.txt") && System.IO.File.Exists(dir + "\\memo.txt") && System.IO.File.Exists(dir + "\\ytype.txt") && System.IO.File.Exists(dir + "\\item_no.txt"))
                {
                    array1.Add(dir + System.Environment.NewLine);
                }
            }

            //改行コードを除く
            for (int i = 0; i < array1.Count; i++)
            {
                array1[i] = array1[i].ToString().Replace(System.Environment.NewLine, "");
            }

            //ファイルからメモ配列を取得
            string[] memostr;
            memostr = new string[array1.Count];

            for (int i = 0; i < array1.Count; i++)
            {
                using (FileStream fs3 = new FileStream(array1[i] + "\\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr3 = new StreamReader(fs3))
                {
                    while ((line2 = sr3.ReadLine()) != null)
                    {
                        memostr[i] = line2.ToString();
                    }
                }
            }

            //ファイルから作成日時配列を取得
            string[] createdatestr;
            createdatestr = new string[array1.Count];
            for (int i = 0; i < array1.Count; i++)
            {
                using (FileStream fs3 = new FileStream(array1[i] + "\\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr3 = new StreamReader(fs3))
                {
                    while ((line2 = sr3.ReadLine()) != null)
                    {
                        int i1 = line2.IndexOf(" ");
                        createdatestr[i] = line2.ToString();
                    }
                }
            }

            //文字列結合
            string[] ff;
            ff = new string[array1.Count];

            for (int i = 0; i < array1.Count; i++)
            {
                // Memo first, then date, then folder name, so the sort groups rows by memo and
                // orders rows with equal memo by their date text.
                ff[i] = memostr[i] + "{}?*?{}" + createdatestr[i] + "//?*?//" + System.IO.Path.GetFileName(array1[i].ToString());
            }

            //配列のメモでソート
            Array.Sort(ff);

            // With this layout datet holds the memo, fname1 the date and memoo the folder name,
            // hence memoo going to listBox_name, fname1 to listBox_yymmdd and datet to
            // listBox_memo; an empty memo takes the ij1 == 0 branch and still lands as empty text.
            string datet;
            string memoo;
            string fname1;

            //メモ順の場合
            if (this.sortflgmemo.Text == "1")
            {
                // Descending by memo when sortflgmemo is "1", then the flag is stored as "-1".
                for (int j = array1.Count - 1; j >= 0; j--)
                {
                    string s1 = ff[j].ToString();
                    int ij1 = s1.IndexOf("{}?*?{}");
                    int ij3 = s1.IndexOf("//?*?//");
                    if (ij1 == 0)
                    {
                        datet = "";
                        fname1 = s1.Substring(7, ij3 - 7);
                        memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                    }
                    else
                    {
                        datet = s1.Substring(0, ij1);
                        fname1 = s1.Substring(ij1 + 7, ij3 - (ij1 + 7));
                        memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                    }

                    listBox_name.Items.Add(memoo);
                    listBox_yymmdd.Items.Add(fname1);
                    listBox_memo.Items.Add(datet);
                }
                this.sortflgmemo.Text = "-1";
            }
            else
            {
                // Ascending by memo for any other flag value, then the flag is stored as "1".
                for (int j = 0; j < array1.Count; j++)
                {
                    string s1 = ff[j].ToString();
                    int ij1 = s1.IndexOf("{}?*?{}");
                    int ij3 = s1.IndexOf("//?*?//");
                    if (ij1 == 0)
                    {
                        datet = "";
                        fname1 = s1.Substring(7, ij3 - 7);
                        memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                    }
                    else
                    {
                        datet = s1.Substring(0, ij1);
                        fname1 = s1.Substring(ij1 + 7, ij3 - (ij1 + 7));
                        memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                    }
                    listBox_name.Items.Add(memoo);
                    listBox_yymmdd.Items.Add(fname1);
                    listBox_memo.Items.Add(datet);
                }
                this.sortflgmemo.Text = "1";
            }

            //前回選択値の操作
            for (int i = 0; i < array1.Count; i++)
            {
                // Reselects the folder named in selected.Text, matching on listBox_name, which
                // holds folder names in every sort mode.
                if (listBox_name.Items[i].ToString() == this.selected.Text)
                {
                    listBox_name.SelectedIndex = i;
                    listBox_yymmdd.SelectedIndex = i;
                    listBox_memo.SelectedIndex = i;

                    if (chk1.Text == "D")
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
        /// Copies this list's index to the other two and shows the mode's buttons. Setting their
        /// SelectedIndex raises their own handlers, which copy the same index back; since it no
        /// longer changes, no further event fires and the chain stops.
        /// </summary>
        private void listBox_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, for example after Items.Clear during a
            // rebuild; that case copies nothing and leaves the buttons as they are.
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
                //選択中のファイル名を格納する
                selected.Text = listBox_name.SelectedItems[0].ToString();

                // Aligns the scroll position of the other lists with this one so rows stay side by
                // side.
                listBox_yymmdd.TopIndex = listBox_name.TopIndex;
                listBox_memo.TopIndex = listBox_name.TopIndex;
            }
        }

        /// <summary>
        /// Mirror of listBox_name_SelectedIndexChanged for the date column.
        /// </summary>
        private void listBox_yymmdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_yymmdd.SelectedIndex >= 0)
            {
                listBox_name.SelectedIndex = listBox_yymmdd.SelectedIndex;
                listBox_memo.SelectedIndex = listBox_yymmdd.SelectedIndex;

                if (chk1.Text == "D")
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
                //選択中のファイル名を格納する
                selected.Text = listBox_name.SelectedItems[0].ToString();

                listBox_name.TopIndex = listBox_yymmdd.TopIndex;
                listBox_memo.TopIndex = listBox_yymmdd.TopIndex;
            }
        }

        /// <summary>
        /// Mirror for the memo column; the folder name for selected.Text again comes from
        /// listBox_name after its index is synced.
        /// </summary>
        private void listBox_memo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_memo.SelectedIndex >= 0)
            {
                listBox_name.SelectedIndex = listBox_memo.SelectedIndex;
                listBox_yymmdd.SelectedIndex = listBox_memo.SelectedIndex;

                if (chk1.Text == "D")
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
                //選択中のファイル名を格納する
                selected.Text = listBox_name.SelectedItems[0].ToString();

                listBox_name.TopIndex = listBox_memo.TopIndex;
                listBox_yymmdd.TopIndex = listBox_memo.TopIndex;
            }
        }

        /// <summary>
        /// Acts as a refresh signal: when sign becomes "変更" or "削除", the lists are rebuilt from
        /// disk in name order with the same layout and field mapping as name_btn_Click. No row is
        /// reselected afterwards, so the action buttons stay hidden until the user picks a row.
        /// </summary>
        private void sign_TextChanged(object sender, EventArgs e)
        {
            if (sign.Text == "変更" || sign.Text == "削除")
            {
                this.OK_btn.Visible = false;
                this.disp_btn.Visible = false;
                this.rename_btn.Visible = false;
                this.delete_btn.Visible = false;

                this.listBox_name.Items.Clear();
                this.listBox_yymmdd.Items.Clear();
                this.listBox_memo.Items.Clear();

                String downloadFolder = Properties.Settings.Default.rootfolder + "\\cross";

                //フォルダのファイル数を計測
                ArrayList array1 = new ArrayList();
                string line2 = "";
                ArrayList ff0 = new ArrayList();
                // Same nine-file check and reading of memo.txt and datetime.txt as the other
                // rebuilds, so a renamed or removed folder shows its current state.
                foreach (string dir in System.IO.Directory.GetDirectories(downloadFolder))
                {
                    if (System.IO.File.Exists(dir + "\\" + System.IO.Path.GetFileName(dir.ToString()) + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_aic" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_aicall" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\_fmt" + Properties.Settings.Default.datatype) && System.IO.File.Exists(dir + "\\varlist.txt") && System.IO.File.Exists(dir + "\\datetime.txt") && System.IO.File.Exists(dir + "\\memo.txt") && System.IO.File.Exists(dir + "\\ytype.txt") && System.IO.File.Exists(dir + "\\item_no.txt"))
                    {
                        array1.Add(dir + System.Environment.NewLine);
                    }
                }

                //改行コードを除く
                for (int i = 0; i < array1.Count; i++)
                {
                    array1[i] = array1[i].ToString().Replace(System.Environment.NewLine, "");
                }

                //ファイルからメモ配列を取得
                string[] memostr;
                memostr = new string[array1.Count];

                for (int i = 0; i < array1.Count; i++)
                {
                    using (FileStream fs3 = new FileStream(array1[i] + "\\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr3 = new StreamReader(fs3))
                    {
                        while ((line2 = sr3.ReadLine()) != null)
                        {
                            memostr[i] = line2.ToString();
                        }
                    }
                }

                //ファイルから作成日時配列を取得
                string[] createdatestr;
                createdatestr = new string[array1.Count];
                for (int i = 0; i < array1.Count; i++)
                {
                    using (FileStream fs3 = new FileStream(array1[i] + "\\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr3 = new StreamReader(fs3))
                    {
                        while ((line2 = sr3.ReadLine()) != null)
                        {
                            int i1 = line2.IndexOf(" ");
                            createdatestr[i] = line2.ToString();
                        }
                    }
                }

                //文字列結合
                string[] ff;
                ff = new string[array1.Count];

                for (int i = 0; i < array1.Count; i++)
                {
                    // Name-first join, the same as name_btn_Click, so the refresh orders rows by
                    // folder name.
                    ff[i] = System.IO.Path.GetFileName(array1[i].ToString()) + "{}?*?{}" + memostr[i] + "//?*?//" + createdatestr[i];
                }

                //配列の名前でソート
                Array.Sort(ff);

                string datet;
                string memoo;
                string fname;

                //名前順の場合
                if (this.sortflgname.Text == "1")
                {
                    // sortflgname is read and flipped here too, so each refresh reverses the name
                    // order relative to the one before, and a later name button click continues
                    // from that state.
                    for (int j = array1.Count - 1; j >= 0; j--)
                    {
                        string s1 = ff[j].ToString();
                        int ij1 = s1.IndexOf("{}?*?{}");
                        int ij3 = s1.IndexOf("//?*?//");
                        if (ij1 == 0)
                        {
                            datet = "";
                            fname = s1.Substring(7, ij3 - 7);
                            memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                        }
                        else
                        {
                            datet = s1.Substring(0, ij1);
                            fname = s1.Substring(ij1 + 7, ij3 - (ij1 + 7));
                            memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                        }
                        listBox_name.Items.Add(datet);
                        listBox_yymmdd.Items.Add(memoo);
                        listBox_memo.Items.Add(fname);
                    }
                    this.sortflgname.Text = "-1";
                }
                else
                {
                    for (int j = 0; j < array1.Count; j++)
                    {
                        string s1 = ff[j].ToString();
                        int ij1 = s1.IndexOf("{}?*?{}");
                        int ij3 = s1.IndexOf("//?*?//");
                        if (ij1 == 0)
                        {
                            datet = "";
                            fname = s1.Substring(7, ij3 - 7);
                            memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                        }
                        else
                        {
                            datet = s1.Substring(0, ij1);
                            fname = s1.Substring(ij1 + 7, ij3 - (ij1 + 7));
                            memoo = s1.Substring(ij3 + 7, s1.Length - (ij3 + 7));
                        }
                        listBox_name.Items.Add(datet);
                        listBox_yymmdd.Items.Add(memoo);
                        listBox_memo.Items.Add(fname);
                    }
                    this.sortflgname.Text = "1";
                }

                // Clearing sign raises this handler again, but empty text fails the check, so the
                // rebuild runs once; it also lets the same signal value be written later and still
                // count as a change.
                sign.Text = "";
            }
        }
        /// <summary>
        /// Reachable only in load mode. After a Yes, empties selected.Text and the selected_item1
        /// setting, saves the settings and closes, so the stored pick is cleared rather than
        /// replaced.
        /// </summary>
        private void reset_btn_Click(object sender, EventArgs e)
        {
            // The prompt quotes the value currently saved in settings, not the row highlighted in
            // the lists.
            string message1 = string.Format("現在の入力値 {0} を空白値にリセットしますか？", Properties.Settings.Default.selected_item1);
            DialogResult result = System.Windows.Forms.MessageBox.Show(message1, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                selected.Text = "";
                Properties.Settings.Default.selected_item1 = selected.Text;
                Properties.Settings.Default.Save();
                this.Close();
            }
        }
    }
}
