using System;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class loadmodel : Form
    {
        /// <summary>
        /// Backing field for loadmodelInstance; rename_btn_Click assigns this form to it just
        /// before opening the rename dialog, and the public setter lets other code replace it.
        /// </summary>
        static loadmodel _loadmodelInstance;
        /// <summary>
        /// Mode character from the constructor, read only by modelFilter; 'U' and 'O' narrow the
        /// listing and any other value lets every directory through. It must be assigned before the
        /// first directory scan in the constructor.
        /// </summary>
        private char chkmode;
        public static loadmodel loadmodelInstance
        {
            get { return _loadmodelInstance; }
            set { _loadmodelInstance = value; }
        }
        /// <summary>
        /// Exposes textBox1, which rename_btn_Click fills with the selected name before the dialog
        /// and reads back afterwards to pick the row to reselect, so a value written here while the
        /// dialog is open decides which row ends up selected.
        /// </summary>
        public String textBoxText
        {
            get { return this.textBox1.Text; }
            set { this.textBox1.Text = value; }
        }
        /// <summary>
        /// Exposes the date-time text box that rename_btn_Click fills from the selected row of
        /// listBox_yymmdd.
        /// </summary>
        public String datetimeText
        {
            get { return this.datetime.Text; }
            set { this.datetime.Text = value; }
        }

        /// <summary>
        /// Exposes the memo text box that rename_btn_Click fills from the selected row of
        /// listBox_memo.
        /// </summary>
        public String memoText
        {
            get { return this.memo.Text; }
            set { this.memo.Text = value; }
        }

        /// <summary>
        /// Writing 変更 or 削除 through this property fires sign_TextChanged, which reloads all three
        /// lists sorted by name.
        /// </summary>
        public String signText
        {
            get { return this.sign.Text; }
            set { this.sign.Text = value; }
        }

        /// <summary>
        /// The mode character picks the screen: 'D' gives the management view with delete and no
        /// reset, while every other value, including 'U' and 'O', gives the load view. chk1 records
        /// "D" or "L" because the button handlers test that control, not chkmode.
        /// </summary>
        public loadmodel(char chk)
        {
            InitializeComponent();
            chkmode = chk;
            if (chk == 'D')
            {
                richTextBox1.Text = "モデルの管理";
                chk1.Text = "D";
                reset_btn.Visible = false;
            }
            else
            {
                richTextBox1.Text = "モデルのロード";
                chk1.Text = "L";
                delete_btn.Visible = false;
            }

            // The root folder comes from application settings; Directory.GetDirectories throws if
            // the treemodel folder is missing, and nothing in the constructor catches it.
            String rootfolder = Properties.Settings.Default.rootfolder;

            String dname = rootfolder + "\\treemodel";

            message.Text = "";

            // 以下作業
            System.Collections.ArrayList arrAmachList = new System.Collections.ArrayList();
            String str1, datetimestr, namestr, memostr;
            System.Collections.ArrayList aryFile1 = new System.Collections.ArrayList();

            // modelFilter runs first and relies on chkmode, which was set above; the remaining
            // directories must then pass the file check below.
            var dirEntries = Array.FindAll<String>(System.IO.Directory.GetDirectories(dname), modelFilter);

            foreach (var tmpfilename in dirEntries)
            {
                // A model directory counts only when all eight files exist. The first file is
                // named after the directory itself plus the datatype suffix from settings, so a
                // directory m1 needs m1 followed by that suffix, alongside the seven fixed .txt
                // files.
                if (System.IO.File.Exists(tmpfilename + "\\" + System.IO.Path.GetFileName(tmpfilename.ToString()) + Properties.Settings.Default.datatype) &&
                    System.IO.File.Exists(tmpfilename + "\\varlist.txt") &&
                    System.IO.File.Exists(tmpfilename + "\\datetime.txt") &&
                    System.IO.File.Exists(tmpfilename + "\\memo.txt") &&
                     System.IO.File.Exists(tmpfilename + "\\y.txt") &&
                    System.IO.File.Exists(tmpfilename + "\\ytype.txt") &&
                    System.IO.File.Exists(tmpfilename + "\\target.txt") &&
                    System.IO.File.Exists(tmpfilename + "\\depth.txt") )
                {
                    arrAmachList.Add(tmpfilename + Environment.NewLine);
                }
            }
            // Removes the newline added to each entry, leaving the bare directory path that the
            // file reads and GetFileName below depend on.
            for (int i = 0; i < arrAmachList.Count; i++)
            {
                arrAmachList[i] = arrAmachList[i].ToString().Replace(System.Environment.NewLine, "");
            }

            // Only the name list is cleared here; the date-time and memo lists are filled without
            // clearing.
            listBox_name.Items.Clear();
            // Memo text per model, index-aligned with arrAmachList.
            String[] strArypath1 = new String[arrAmachList.Count];
            for (int i = 0; i < arrAmachList.Count; i++)
            {

                using (System.IO.FileStream fs = new System.IO.FileStream(arrAmachList[i] + "\\memo.txt",
                System.IO.FileMode.Open,
                System.IO.FileAccess.Read,
                System.IO.FileShare.ReadWrite))
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                {
                    // Each pass overwrites the slot, so only the last line of memo.txt survives;
                    // an empty file leaves the slot null, and the string concatenation below
                    // treats null as empty.
                    while ((str1 = sr.ReadLine()) != null)
                    {
                        strArypath1[i] = str1;
                    }
                }
            }
            String[] strArydatetime = new String[arrAmachList.Count];
            for (int i = 0; i < arrAmachList.Count; i++)
            {

                // FileShare.ReadWrite lets the file open even while another handle has it open for
                // writing.
                using (System.IO.FileStream fs = new System.IO.FileStream(arrAmachList[i] + "\\datetime.txt",
                System.IO.FileMode.Open,
                System.IO.FileAccess.Read,
                System.IO.FileShare.ReadWrite))
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                {
                    // As with the memo, only the last line of datetime.txt is kept, and an empty
                    // file leaves null.
                    while ((str1 = sr.ReadLine()) != null)
                    {
                        str1.IndexOf(" ");
                        strArydatetime[i] = str1;
                    }
                }
            }

            String[] strAxxx = new String[arrAmachList.Count];
            for (int i = 0; i < arrAmachList.Count; i++)
            {
                // Joins date-time, directory name and memo with the two seven-character markers,
                // so sorting the strings orders models by date-time text, then by name, then by
                // memo. Example: date-time t1, name m1 and memo x give "t1{}?*?{}m1//?*?//x".
                strAxxx[i] = strArydatetime[i] + "{}?*?{}" + System.IO.Path.GetFileName(arrAmachList[i].ToString()) + "//?*?//" + strArypath1[i];
            }
            // Array.Sort on strings uses the current culture's default comparison, so the order
            // follows the date-time text as written, not a parsed date.
            Array.Sort(strAxxx);

            // Walking the sorted array backwards fills the lists in descending order. This matches
            // the "-1" flag set below, so the first date-time button click switches to ascending.
            for (int i = arrAmachList.Count - 1; i >= 0; i--)
            {
                String tmpAmachRow = strAxxx[i].ToString();

                int pos;
                int pos1;
                // Both markers are seven characters long, which is where every 7 below comes from.
                // IndexOf returns the first match, so the split assumes no marker text appears
                // earlier in the string. Tracing "t1{}?*?{}m1//?*?//x" (length 19): pos is 2 and
                // pos1 is 11, giving date-time Substring(0,2)="t1", name Substring(9,2)="m1" and
                // memo Substring(18,1)="x".
                pos = tmpAmachRow.IndexOf("{}?*?{}");
                pos1 = tmpAmachRow.IndexOf("//?*?//");
                // pos is 0 when the date-time text is empty; this branch produces the same values
                // the general branch would, because Substring(0,0) is empty.
                if (pos == 0)
                {
                    datetimestr = "";
                    namestr = tmpAmachRow.Substring(7, pos1 - 7);
                    memostr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                }
                else
                {
                    datetimestr = tmpAmachRow.Substring(0, pos);
                    namestr = tmpAmachRow.Substring(pos + 7, pos1 - (pos + 7));
                    memostr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                }

                // Adding to all three lists in one step keeps row i of each box on the same model,
                // and the selection handlers depend on that.
                listBox_name.Items.Add(namestr);
                listBox_yymmdd.Items.Add(datetimestr);
                listBox_memo.Items.Add(memostr);
            }

            // Each flag holds "1" or "-1"; "-1" means the next click on that column's button sorts
            // ascending and sets the flag to "1", and "1" means descending and back to "-1".
            sortflgnitiji.Text = "-1";
            sortflgmemo.Text = "-1";
            sortflgname.Text = "-1";

            //変更・削除・OK ボタンのenaleを変更
            OK_btn.Visible = false;
            disp_btn.Visible = false;
            rename_btn.Visible = false;
            delete_btn.Visible = false;
        }


        /// <summary>
        /// Directory predicate for Array.FindAll. Outside 'U' and 'O' it accepts everything. In
        /// those modes it needs ytype.txt, and a directory without that file is rejected before any
        /// read.
        /// </summary>
        private bool modelFilter(String tmpfilename)
        {
            if (chkmode != 'U' && chkmode != 'O') return true;
            if (!System.IO.File.Exists(tmpfilename + "\\ytype.txt")) return false;
            String ytype;
            using (System.IO.StreamReader cs = new System.IO.StreamReader(tmpfilename + "\\ytype.txt",
                System.Text.Encoding.GetEncoding("utf-8")))
            {
                // Trim and the CRLF removal make a file holding "C" followed by a line break
                // compare equal to "C".
                ytype = cs.ReadToEnd().Trim().Replace("\r\n", "");
            }
            bool hasControl = System.IO.File.Exists(tmpfilename + "\\control.txt");
            // 'U' keeps only directories that contain control.txt. 'O' keeps only directories
            // without control.txt whose ytype text is exactly "C". For example, a directory with
            // control.txt and ytype C passes in 'U' but not in 'O'.
            return (chkmode == 'U' && hasControl) || (chkmode == 'O' && !hasControl && ytype == "C");
        }

        /// <summary>
        /// Visible only in the load view after a selection, so SelectedItems[0] has a row to read.
        /// </summary>
        private void OK_btn_Click(object sender, EventArgs e)
        {

            selected.Text = listBox_name.SelectedItems[0].ToString();

            // Nothing changes unless the user answers Yes; a No keeps the form open with the
            // selection intact.
            if (MessageBox.Show(String.Format("{0} をロードしますか？", selected.Text)
                     , "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
    == DialogResult.Yes)
            {
                //ロードするモデルを保存
                Properties.Settings.Default.selected_item1 = selected.Text;
                // Save persists selected_item1 in the application settings so the choice outlives
                // this form, then the form closes.
                Properties.Settings.Default.Save();
                Close();
            }
        }
        /// <summary>
        /// Works on selected.Text, the name recorded by the most recent selection handler, not on a
        /// fresh read of the list box.
        /// </summary>
        private void disp_btn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("モデルデータを表示しますか？", "確認",
    MessageBoxButtons.YesNo, MessageBoxIcon.Question)
       == DialogResult.Yes)
            {
                // Passes the model's path relative to the root ("treemodel\\" plus the name), the
                // name itself and "Y" to sas_tools.Sasdisp.
                sas_tools cs = new sas_tools();
                cs.Sasdisp("treemodel\\" + selected.Text, selected.Text, "Y");
            }
        }

        private void rename_btn_Click(object sender, EventArgs e)
        {
            
            // Clearing sign first ensures that a later write of 変更 or 削除 is an actual text change,
            // so TextChanged fires even when the previous value was the same marker. Setting it to
            // empty fires the handler too, but that handler ignores empty text.
            sign.Text = "";
            // Copies the selected row of each list into the text boxes exposed by the public
            // properties, so the values are reachable while the dialog is open.
            textBox1.Text = listBox_name.SelectedItems[0].ToString();
            datetime.Text = listBox_yymmdd.SelectedItems[0].ToString();
            memo.Text = listBox_memo.SelectedItems[0].ToString();

            // Publishes this form through the static property while the modal dialog runs.
            loadmodelInstance = this;
            renamemodel newmodelform = new renamemodel();

            // ShowDialog blocks until the dialog closes. A form shown this way is not disposed on
            // close, so Dispose is called explicitly.
            newmodelform.ShowDialog(this);
            newmodelform.Dispose();


            String rootfolder = Properties.Settings.Default.rootfolder;

            String dname = rootfolder + "\\treemodel";


            // 以下作業
            System.Collections.ArrayList arrAmachList = new System.Collections.ArrayList();
            System.Collections.ArrayList aryFile1 = new System.Collections.ArrayList();

            // This rescan applies no modelFilter, and below it is used only for its count, which
            // bounds the reselection loop over listBox_name.
            var dirEntries = System.IO.Directory.GetDirectories(dname);

            //ファイルかあるか
            foreach (var tmpfilename in dirEntries)
            {
                if (System.IO.File.Exists(tmpfilename + "\\" + System.IO.Path.GetFileName(tmpfilename.ToString()) + Properties.Settings.Default.datatype) &&
                    System.IO.File.Exists(tmpfilename + "\\varlist.txt") &&
                    System.IO.File.Exists(tmpfilename + "\\datetime.txt") &&
                    System.IO.File.Exists(tmpfilename + "\\memo.txt") &&
                     System.IO.File.Exists(tmpfilename + "\\y.txt") &&
                    System.IO.File.Exists(tmpfilename + "\\ytype.txt") &&
                    System.IO.File.Exists(tmpfilename + "\\target.txt") &&
                    System.IO.File.Exists(tmpfilename + "\\depth.txt"))
                {
                    arrAmachList.Add(tmpfilename + Environment.NewLine);
                }
            }

            // Reselects the row whose name matches textBox1.Text, which may have been rewritten
            // during the dialog, and shows the buttons for the current view: display, rename and
            // delete when chk1 is "D", OK and display otherwise.
            for (int i = 0; i < arrAmachList.Count; i++)
            {
                if (listBox_name.Items[i].ToString() == textBox1.Text)
                {
                    listBox_name.SelectedIndex = i;
                    listBox_yymmdd.SelectedIndex = i;
                    listBox_memo.SelectedIndex = i;

                    if (chk1.Text == "D")
                    {
                        OK_btn.Visible = false;
                        disp_btn.Visible = true;
                        rename_btn.Visible = true;
                        delete_btn.Visible = true;

                    }
                    else
                    {
                        OK_btn.Visible = true;
                        disp_btn.Visible = true;
                        rename_btn.Visible = false;
                        delete_btn.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Reads the name from the current selection; the button is hidden until a row is selected.
        /// </summary>
        private void delete_btn_Click(object sender, EventArgs e)
        {
            selected.Text = listBox_name.SelectedItems[0].ToString();

            // Button2 makes No the default answer, so pressing Enter does not delete.
            if (MessageBox.Show(String.Format("保存モデル {0} を削除してよろしいですか？", selected.Text), "確認",
                        MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {

                // The directory path is built from the root setting and the selected name, the
                // same layout the listing scans.
                var di = new System.IO.DirectoryInfo(Properties.Settings.Default.rootfolder + "\\treemodel\\" + selected.Text);

                try
                {
                    // Recursive delete removes the model directory along with all its files and
                    // subdirectories.
                    di.Delete(true);
                    MessageBox.Show(String.Format("保存モデル {0} を削除しました", Properties.Settings.Default.rootfolder + "\\treemodel\\" + selected.Text), "お知らせ",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    // Setting the sign fires sign_TextChanged right away, which clears and reloads
                    // the lists by name and then resets the sign to empty.
                    sign.Text = "削除";
                }
                catch (System.IO.IOException ex)
                {
                    // Only IOException is caught and reported; other exception types from Delete
                    // propagate out of the handler, and the sign is not set, so the list is not
                    // reloaded.
                    MessageBox.Show(String.Format("保存モデル {0} を削除できませんでした!\r\n\r\n" + ex.Message, Properties.Settings.Default.rootfolder + "\\treemodel\\" + selected.Text), "エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }
        /* Cancelボタンクリックイベント */
        private void Cancel_btn_Click(object sender, EventArgs e)
        {
                // Closing without touching settings leaves selected_item1 as it was.
                Close();
        }

        /* ロード画面起動時に表示される一覧を名前順に並び替え */
        private void name_btn_Click(object sender, EventArgs e)
        {

            // Hides the action buttons while the lists are rebuilt; they reappear only if the
            // previously selected name is found again.
            OK_btn.Visible = false;
            disp_btn.Visible = false;
            rename_btn.Visible = false;
            delete_btn.Visible = false;

            String rootfolder = Properties.Settings.Default.rootfolder;

            String dname = rootfolder + "\\treemodel";

            // Clearing all three boxes first keeps their row indexes aligned after the reload.
            listBox_name.Items.Clear();
            listBox_yymmdd.Items.Clear();
            listBox_memo.Items.Clear();

            // 以下作業
            System.Collections.ArrayList arrAmachList = new System.Collections.ArrayList();
            String str1, datetimestr, namestr, memostr;
            System.Collections.ArrayList aryFile1 = new System.Collections.ArrayList();

            // Uses the same modelFilter and the same eight-file check as the constructor, so this
            // view shows the same set of models.
            var dirEntries = Array.FindAll<String>(System.IO.Directory.GetDirectories(dname), modelFilter);

            foreach (var tmpfilename in dirEntries)
            {
                if (System.IO.File.Exists(tmpfilename + "\\" + System.IO.Path.GetFileName(tmpfilename.ToString()) + Properties.Settings.Default.datatype) &&
                                   System.IO.File.Exists(tmpfilename + "\\varlist.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\datetime.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\memo.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\y.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\ytype.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\target.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\depth.txt"))
                {
                    arrAmachList.Add(tmpfilename + Environment.NewLine);
                }
            }

            for (int i = 0; i < arrAmachList.Count; i++)
            {
                arrAmachList[i] = arrAmachList[i].ToString().Replace(System.Environment.NewLine, "");
            }

            // Memo and date-time are read exactly as in the constructor, keeping only the last
            // line of each file.
            String[] strArypath1 = new String[arrAmachList.Count];
            for (int i = 0; i < arrAmachList.Count; i++)
            {

                using (System.IO.FileStream fs = new System.IO.FileStream(arrAmachList[i] + "\\memo.txt",
                System.IO.FileMode.Open,
                System.IO.FileAccess.Read,
                System.IO.FileShare.ReadWrite))
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                {
                    while ((str1 = sr.ReadLine()) != null)
                    {
                        strArypath1[i] = str1;
                    }
                }
            }
            String[] strArydatetime = new String[arrAmachList.Count];
            for (int i = 0; i < arrAmachList.Count; i++)
            {

                using (System.IO.FileStream fs = new System.IO.FileStream(arrAmachList[i] + "\\datetime.txt",
                System.IO.FileMode.Open,
                System.IO.FileAccess.Read,
                System.IO.FileShare.ReadWrite))
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                {
                    while ((str1 = sr.ReadLine()) != null)
                    {
                        str1.IndexOf(" ");
                        strArydatetime[i] = str1;
                    }
                }
            }

            String[] strAxxx = new String[arrAmachList.Count];
            for (int i = 0; i < arrAmachList.Count; i++)
            {
                // The name comes first, so sorting orders by directory name, then memo, then
                // date-time. Example: m1 with memo x and date-time t1 gives "m1{}?*?{}x//?*?//t1",
                // which splits into name "m1", memo "x" and date-time "t1".
                strAxxx[i] = System.IO.Path.GetFileName(arrAmachList[i].ToString()) + "{}?*?{}" + strArypath1[i] + "//?*?//" + strArydatetime[i];
            }
            Array.Sort(strAxxx);
            // "1" means the last name sort was ascending, so this one walks backwards for
            // descending and sets the flag to "-1"; any other value gives ascending and sets "1".
            if (sortflgname.Text == "1")
            {
                for (int i = arrAmachList.Count - 1; i >=0; i--)
                {
                    String tmpAmachRow = strAxxx[i].ToString();

                    int pos;
                    int pos1;
                    pos = tmpAmachRow.IndexOf("{}?*?{}");
                    pos1 = tmpAmachRow.IndexOf("//?*?//");
                    // pos is 0 only when the leading name is empty; both branches yield the same
                    // fields.
                    if (pos == 0)
                    {
                        namestr = "";
                        memostr = tmpAmachRow.Substring(7, pos1 - 7);
                        datetimestr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                    }
                    else
                    {
                        namestr = tmpAmachRow.Substring(0, pos);
                        memostr = tmpAmachRow.Substring(pos + 7, pos1 - (pos + 7));
                        datetimestr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                    }

                    listBox_name.Items.Add(namestr);
                    listBox_yymmdd.Items.Add(datetimestr);
                    listBox_memo.Items.Add(memostr);
                }
                sortflgname.Text = "-1";
            }
            else
            {
                for (int i = 0; i < arrAmachList.Count; i++)
                {
                    String tmpAmachRow = strAxxx[i].ToString();

                    int pos;
                    int pos1;
                    pos = tmpAmachRow.IndexOf("{}?*?{}");
                    pos1 = tmpAmachRow.IndexOf("//?*?//");
                    if (pos == 0)
                    {
                        namestr = "";
                        memostr = tmpAmachRow.Substring(7, pos1 - 7);
                        datetimestr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                    }
                    else
                    {
                        namestr = tmpAmachRow.Substring(0, pos);
                        memostr = tmpAmachRow.Substring(pos + 7, pos1 - (pos + 7));
                        datetimestr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                    }

                    listBox_name.Items.Add(namestr);
                    listBox_yymmdd.Items.Add(datetimestr);
                    listBox_memo.Items.Add(memostr);
                }
                sortflgname.Text = "1";
            }

            // Reselects the row whose name equals selected.Text and shows the buttons for the
            // current view. If that model is no longer listed, nothing is selected and the buttons
            // stay hidden.
            for (int i = 0; i < arrAmachList.Count; i++)
            {
                if (listBox_name.Items[i].ToString() == selected.Text)
                {
                    listBox_name.SelectedIndex = i;
                    listBox_yymmdd.SelectedIndex = i;
                    listBox_memo.SelectedIndex = i;
                    if (chk1.Text == "D")
                    {
                        OK_btn.Visible = false;
                        disp_btn.Visible = true;
                        rename_btn.Visible = true;
                        delete_btn.Visible = true;

                    }
                    else
                    {
                        OK_btn.Visible = true;
                        disp_btn.Visible = true;
                        rename_btn.Visible = false;
                        delete_btn.Visible = false;
                    }
                }
            }
        }
        /* ロード画面起動時に表示される一覧を日時順に並び替え */
        private void datetime_btn_Click(object sender, EventArgs e)
        {
            // Rebuilds the lists exactly as the constructor does, then orders them by the
            // date-time text according to the sortflgnitiji toggle.
            OK_btn.Visible = false;
            disp_btn.Visible = false;
            rename_btn.Visible = false;
            delete_btn.Visible = false;

            String rootfolder = Properties.Settings.Default.rootfolder;

            String dname = rootfolder + "\\treemodel";

            listBox_name.Items.Clear();
            listBox_yymmdd.Items.Clear();
            listBox_memo.Items.Clear();

            // 以下作業
            System.Collections.ArrayList arrAmachList = new System.Collections.ArrayList();
            String str1, datetimestr, namestr, memostr;
            System.Collections.ArrayList aryFile1 = new System.Collections.ArrayList();

            // Filtering and the file check match the constructor and the other column sorts.
            var dirEntries = Array.FindAll<String>(System.IO.Directory.GetDirectories(dname), modelFilter);

            foreach (var tmpfilename in dirEntries)
            {
                if (System.IO.File.Exists(tmpfilename + "\\" + System.IO.Path.GetFileName(tmpfilename.ToString()) + Properties.Settings.Default.datatype) &&
                                   System.IO.File.Exists(tmpfilename + "\\varlist.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\datetime.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\memo.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\y.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\ytype.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\target.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\depth.txt"))
                {
                    arrAmachList.Add(tmpfilename + Environment.NewLine);
                }
            }

            for (int i = 0; i < arrAmachList.Count; i++)
            {
                arrAmachList[i] = arrAmachList[i].ToString().Replace(System.Environment.NewLine, "");
            }

            String[] strArypath1 = new String[arrAmachList.Count];
            for (int i = 0; i < arrAmachList.Count; i++)
            {

                using (System.IO.FileStream fs = new System.IO.FileStream(arrAmachList[i] + "\\memo.txt",
                System.IO.FileMode.Open,
                System.IO.FileAccess.Read,
                System.IO.FileShare.ReadWrite))
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                {
                    while ((str1 = sr.ReadLine()) != null)
                    {
                        strArypath1[i] = str1;
                    }
                }
            }
            String[] strArydatetime = new String[arrAmachList.Count];
            for (int i = 0; i < arrAmachList.Count; i++)
            {

                using (System.IO.FileStream fs = new System.IO.FileStream(arrAmachList[i] + "\\datetime.txt",
                System.IO.FileMode.Open,
                System.IO.FileAccess.Read,
                System.IO.FileShare.ReadWrite))
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                {
                    while ((str1 = sr.ReadLine()) != null)
                    {
                        str1.IndexOf(" ");
                        strArydatetime[i] = str1;
                    }
                }
            }

            String[] strAxxx = new String[arrAmachList.Count];
            for (int i = 0; i < arrAmachList.Count; i++)
            {
                // Same date-time-first layout as the constructor, so the two produce identical
                // sorted arrays.
                strAxxx[i] = strArydatetime[i] + "{}?*?{}" + System.IO.Path.GetFileName(arrAmachList[i].ToString()) + "//?*?//" + strArypath1[i];
            }
            Array.Sort(strAxxx);

            // The constructor showed descending order and left the flag at "-1", so the first
            // click here shows ascending and sets "1", and the next click goes back to descending.
            if (sortflgnitiji.Text == "1")
            {

                for (int i = arrAmachList.Count-1; i >= 0; i--)
                {
                    String tmpAmachrow = strAxxx[i].ToString();
                    
                        int pos;
                        int pos1;
                    pos = tmpAmachrow.IndexOf("{}?*?{}");
                    pos1 = tmpAmachrow.IndexOf("//?*?//");
                    // An empty datetime.txt gives pos 0, and the row shows an empty date-time with
                    // the name and memo intact.
                    if (pos == 0)
                    {
                        datetimestr = "";
                        namestr = tmpAmachrow.Substring(7, pos1 - 7);
                        memostr = tmpAmachrow.Substring(pos1 + 7, tmpAmachrow.Length - (pos1+7));
                    }
                    else
                    {
                        datetimestr = tmpAmachrow.Substring(0, pos);
                        namestr = tmpAmachrow.Substring(pos + 7, pos1 - (pos + 7));
                        memostr = tmpAmachrow.Substring(pos1 + 7, tmpAmachrow.Length - (pos1 + 7));
                    }

                    listBox_name.Items.Add(namestr);
                    listBox_yymmdd.Items.Add(datetimestr);
                    listBox_memo.Items.Add(memostr);
                }
                sortflgnitiji.Text = "-1";
            }
            else
            {
                for (int i = 0; i < arrAmachList.Count; i++)
                {
                    String tmpAmachrow = strAxxx[i].ToString();

                    int pos;
                    int pos1;
                    pos = tmpAmachrow.IndexOf("{}?*?{}");
                    pos1 = tmpAmachrow.IndexOf("//?*?//");
                    if (pos == 0)
                    {
                        datetimestr = "";
                        namestr = tmpAmachrow.Substring(7, pos1 - 7);
                        memostr = tmpAmachrow.Substring(pos1 + 7, tmpAmachrow.Length - (pos1 + 7));
                    }
                    else
                    {
                        datetimestr = tmpAmachrow.Substring(0, pos);
                        namestr = tmpAmachrow.Substring(pos + 7, pos1 - (pos + 7));
                        memostr = tmpAmachrow.Substring(pos1 + 7, tmpAmachrow.Length - (pos1 + 7));
                    }

                    listBox_name.Items.Add(namestr);
                    listBox_yymmdd.Items.Add(datetimestr);
                    listBox_memo.Items.Add(memostr);
                }
                sortflgnitiji.Text = "1";
            }

            // Restores the selection by name after the re-sort, since row indexes have changed.
            for (int i = 0; i < arrAmachList.Count; i++)
            {
                if (listBox_name.Items[i].ToString() == selected.Text)
                {
                    listBox_name.SelectedIndex = i;
                    listBox_yymmdd.SelectedIndex = i;
                    listBox_memo.SelectedIndex = i;
                    if (chk1.Text == "D")
                    {
                        OK_btn.Visible = false;
                        disp_btn.Visible = true;
                        rename_btn.Visible = true;
                        delete_btn.Visible = true;

                    }
                    else
                    {
                        OK_btn.Visible = true;
                        disp_btn.Visible = true;
                        rename_btn.Visible = false;
                        delete_btn.Visible = false;
                    }
                }
            }
        }
        /* ロード画面起動時に表示される一覧をメモ順に並び替え */
        private void memo_btn_Click(object sender, EventArgs e)
        {

            // Rebuilds the lists and orders them by memo text according to the sortflgmemo toggle.
            OK_btn.Visible = false;
            disp_btn.Visible = false;
            rename_btn.Visible = false;
            delete_btn.Visible = false;

            String rootfolder = Properties.Settings.Default.rootfolder;

            String dname = rootfolder + "\\treemodel";

            listBox_name.Items.Clear();
            listBox_yymmdd.Items.Clear();
            listBox_memo.Items.Clear();

            System.Collections.ArrayList arrAmachList = new System.Collections.ArrayList();
            String str1, datetimestr, namestr, memostr;
            System.Collections.ArrayList aryFile1 = new System.Collections.ArrayList();

            var dirEntries = Array.FindAll<String>(System.IO.Directory.GetDirectories(dname), modelFilter);

            foreach (var tmpfilename in dirEntries)
            {
                if (System.IO.File.Exists(tmpfilename + "\\" + System.IO.Path.GetFileName(tmpfilename.ToString()) + Properties.Settings.Default.datatype) &&
                                   System.IO.File.Exists(tmpfilename + "\\varlist.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\datetime.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\memo.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\y.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\ytype.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\target.txt") &&
                                   System.IO.File.Exists(tmpfilename + "\\depth.txt"))
                {
                    arrAmachList.Add(tmpfilename + Environment.NewLine);
                }
            }

    
            for (int i = 0; i < arrAmachList.Count; i++)
            {
                arrAmachList[i] = arrAmachList[i].ToString().Replace(System.Environment.NewLine, "");
            }

            String[] strArypath1 = new String[arrAmachList.Count];
            for (int i = 0; i < arrAmachList.Count; i++)
            {

                using (System.IO.FileStream fs = new System.IO.FileStream(arrAmachList[i] + "\\memo.txt",
                System.IO.FileMode.Open,
                System.IO.FileAccess.Read,
                System.IO.FileShare.ReadWrite))
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                {
                    while ((str1 = sr.ReadLine()) != null)
                    {
                        strArypath1[i] = str1;
                    }
                }
            }
            String[] strArydatetime = new String[arrAmachList.Count];
            for (int i = 0; i < arrAmachList.Count; i++)
            {

                using (System.IO.FileStream fs = new System.IO.FileStream(arrAmachList[i] + "\\datetime.txt",
                System.IO.FileMode.Open,
                System.IO.FileAccess.Read,
                System.IO.FileShare.ReadWrite))
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                {
                    while ((str1 = sr.ReadLine()) != null)
                    {
                        str1.IndexOf(" ");
                        strArydatetime[i] = str1;
                    }
                }
            }

            String[] strAxxx = new String[arrAmachList.Count];
            for (int i = 0; i < arrAmachList.Count; i++)
            {
                // The memo leads, followed by date-time and name, so the sort orders by memo
                // first. Example: memo x, date-time t1 and name m1 give "x{}?*?{}t1//?*?//m1".
                strAxxx[i] = strArypath1[i] + "{}?*?{}" + strArydatetime[i] + "//?*?//" + System.IO.Path.GetFileName(arrAmachList[i].ToString());
            }
            Array.Sort(strAxxx);

            // "1" means the last memo sort was ascending, so this pass walks backwards and resets
            // the flag to "-1".
            if (sortflgmemo.Text == "1")
            {

                for (int i = arrAmachList.Count-1; i >= 0; i--)
                {
                    String tmpAmachRow = strAxxx[i].ToString();

                    int pos;
                    int pos1;
                    pos = tmpAmachRow.IndexOf("{}?*?{}");
                    pos1 = tmpAmachRow.IndexOf("//?*?//");
                    // A model with an empty memo.txt starts with the marker, so pos is 0; that row
                    // gets an empty memo, while the date-time and name come from the two later
                    // segments.
                    if (pos == 0)
                    {
                        memostr = "";
                        datetimestr = tmpAmachRow.Substring(7, pos1 - 7);
                        namestr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                    }
                    else
                    {
                        // Tracing "x{}?*?{}t1//?*?//m1" (length 19): pos is 1 and pos1 is 10,
                        // giving memo Substring(0,1)="x", date-time Substring(8,2)="t1" and name
                        // Substring(17,2)="m1".
                        memostr = tmpAmachRow.Substring(0, pos);
                        datetimestr = tmpAmachRow.Substring(pos + 7, pos1 - (pos + 7));
                        namestr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                    }

                    listBox_name.Items.Add(namestr);
                    listBox_yymmdd.Items.Add(datetimestr);
                    listBox_memo.Items.Add(memostr);
                }
                sortflgmemo.Text = "-1";
            }
            else
            {
                for (int i = 0; i < arrAmachList.Count; i++)
                {
                    String tmpAmachRow = strAxxx[i].ToString();

                    int pos;
                    int pos1;
                    pos = tmpAmachRow.IndexOf("{}?*?{}");
                    pos1 = tmpAmachRow.IndexOf("//?*?//");
                    if (pos == 0)
                    {
                        memostr = "";
                        datetimestr = tmpAmachRow.Substring(7, pos1 - 7);
                        namestr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1+7));
                    }
                    else
                    {
                        memostr = tmpAmachRow.Substring(0, pos);
                        datetimestr = tmpAmachRow.Substring(pos + 7, pos1 - (pos + 7));
                        namestr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                    }

                    listBox_name.Items.Add(namestr);
                    listBox_yymmdd.Items.Add(datetimestr);
                    listBox_memo.Items.Add(memostr);
                }
                sortflgmemo.Text = "1";
            }

            // Same reselection by selected.Text as the other sorts.
            for (int i = 0; i < arrAmachList.Count; i++)
            {
                if (listBox_name.Items[i].ToString() == selected.Text)
                {
                    listBox_name.SelectedIndex = i;
                    listBox_yymmdd.SelectedIndex = i;
                    listBox_memo.SelectedIndex = i;
                    if (chk1.Text == "D")
                    {
                        OK_btn.Visible = false;
                        disp_btn.Visible = true;
                        rename_btn.Visible = true;
                        delete_btn.Visible = true;

                    }
                    else
                    {
                        OK_btn.Visible = true;
                        disp_btn.Visible = true;
                        rename_btn.Visible = false;
                        delete_btn.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// The &gt;= 0 guard skips the -1 index a box reports when it has no selection, for example
        /// after Items.Clear.
        /// </summary>
        private void listBox_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_name.SelectedIndex >= 0)
            {
                // Setting the other two boxes' indexes runs their own handlers, which set this
                // same index back, keeping all three rows on one model.
                listBox_yymmdd.SelectedIndex = listBox_name.SelectedIndex;
                listBox_memo.SelectedIndex = listBox_name.SelectedIndex;

                if (chk1.Text == "D")
                {
                    OK_btn.Visible = false;
                    disp_btn.Visible = true;
                    rename_btn.Visible = true;
                    delete_btn.Visible = true;

                }
                else
                {
                    OK_btn.Visible = true;
                    disp_btn.Visible = true;
                    rename_btn.Visible = false;
                    delete_btn.Visible = false;
                }

                // Records the chosen name, which the OK, display and delete buttons and the
                // post-sort reselection read.
                selected.Text = listBox_name.SelectedItems[0].ToString();

                // Copies the scroll position so the three columns show the same rows.
                listBox_yymmdd.TopIndex = listBox_name.TopIndex;
                listBox_memo.TopIndex = listBox_name.TopIndex;
            }
        }

        /// <summary>
        /// Mirrors listBox_name_SelectedIndexChanged with the date-time list as the source.
        /// </summary>
        private void listBox_yymmdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (listBox_yymmdd.SelectedIndex >= 0)
            {
                listBox_name.SelectedIndex = listBox_yymmdd.SelectedIndex;
                listBox_memo.SelectedIndex = listBox_yymmdd.SelectedIndex;

                if (chk1.Text == "D")
                {
                    OK_btn.Visible = false;
                    disp_btn.Visible = true;
                    rename_btn.Visible = true;
                    delete_btn.Visible = true;

                }
                else
                {
                    OK_btn.Visible = true;
                    disp_btn.Visible = true;
                    rename_btn.Visible = false;
                    delete_btn.Visible = false;
                }

                // The name is always read from listBox_name, which was just moved to the same
                // index.
                selected.Text = listBox_name.SelectedItems[0].ToString();

                listBox_name.TopIndex = listBox_yymmdd.TopIndex;
                listBox_memo.TopIndex = listBox_yymmdd.TopIndex;
            }
        }

        /// <summary>
        /// Mirrors the other selection handlers with the memo list as the source.
        /// </summary>
        private void listBox_memo_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (listBox_memo.SelectedIndex >= 0)
            {
                listBox_name.SelectedIndex = listBox_memo.SelectedIndex;
                listBox_yymmdd.SelectedIndex = listBox_memo.SelectedIndex;

                if (chk1.Text == "D")
                {
                    OK_btn.Visible = false;
                    disp_btn.Visible = true;
                    rename_btn.Visible = true;
                    delete_btn.Visible = true;

                }
                else
                {
                    OK_btn.Visible = true;
                    disp_btn.Visible = true;
                    rename_btn.Visible = false;
                    delete_btn.Visible = false;
                }

                selected.Text = listBox_name.SelectedItems[0].ToString();

                // Aligns the name and date-time columns' scroll position with the memo column.
                listBox_name.TopIndex = listBox_memo.TopIndex;
                listBox_yymmdd.TopIndex = listBox_memo.TopIndex;
            }
        }

        /// <summary>
        /// Runs whenever the sign text changes, but acts only on 変更 (written through signText) or
        /// 削除 (written by delete_btn_Click); the empty value it writes at the end re-enters this
        /// handler and does nothing.
        /// </summary>
        private void sign_TextChanged(object sender, EventArgs e)
        {

             if (sign.Text == "変更" || sign.Text ==  "削除")
            {
                // Buttons are hidden because no row is reselected after this reload.
                OK_btn.Visible = false;
                disp_btn.Visible = false;
                rename_btn.Visible = false;
                delete_btn.Visible = false;

                String rootfolder = Properties.Settings.Default.rootfolder;

                String dname = rootfolder + "\\treemodel";

                listBox_name.Items.Clear();
                listBox_yymmdd.Items.Clear();
                listBox_memo.Items.Clear();

                // 以下作業
                System.Collections.ArrayList arrAmachList = new System.Collections.ArrayList();
                String str1, datetimestr, namestr, memostr;
                System.Collections.ArrayList aryFile1 = new System.Collections.ArrayList();

                // No modelFilter here, so in 'U' or 'O' mode the reloaded list can include models
                // the constructor and column sorts leave out.
                var dirEntries = System.IO.Directory.GetDirectories(dname);

                foreach (var tmpfilename in dirEntries)
                {
                    if (System.IO.File.Exists(tmpfilename + "\\" + System.IO.Path.GetFileName(tmpfilename.ToString()) + Properties.Settings.Default.datatype) &&
                        System.IO.File.Exists(tmpfilename + "\\varlist.txt") &&
                        System.IO.File.Exists(tmpfilename + "\\datetime.txt") &&
                        System.IO.File.Exists(tmpfilename + "\\memo.txt") &&
                    System.IO.File.Exists(tmpfilename + "\\y.txt") &&
                        System.IO.File.Exists(tmpfilename + "\\ytype.txt") &&
                        System.IO.File.Exists(tmpfilename + "\\target.txt") &&
                        System.IO.File.Exists(tmpfilename + "\\depth.txt"))
                    {
                        arrAmachList.Add(tmpfilename + Environment.NewLine);
                    }
                }

                for (int i = 0; i < arrAmachList.Count; i++)
                {
                    arrAmachList[i] = arrAmachList[i].ToString().Replace(System.Environment.NewLine, "");
                }

                String[] strArypath1 = new String[arrAmachList.Count];
                for (int i = 0; i < arrAmachList.Count; i++)
                {

                    using (System.IO.FileStream fs = new System.IO.FileStream(arrAmachList[i] + "\\memo.txt",
                    System.IO.FileMode.Open,
                    System.IO.FileAccess.Read,
                    System.IO.FileShare.ReadWrite))
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                    {
                        while ((str1 = sr.ReadLine()) != null)
                        {
                            strArypath1[i] = str1;
                        }
                    }
                }
                String[] strArydatetime = new String[arrAmachList.Count];
                for (int i = 0; i < arrAmachList.Count; i++)
                {

                    using (System.IO.FileStream fs = new System.IO.FileStream(arrAmachList[i] + "\\datetime.txt",
                    System.IO.FileMode.Open,
                    System.IO.FileAccess.Read,
                    System.IO.FileShare.ReadWrite))
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                    {
                        while ((str1 = sr.ReadLine()) != null)
                        {
                            str1.IndexOf(" ");
                            strArydatetime[i] = str1;
                        }
                    }
                }
                // Same name-first layout as name_btn_Click.
                String[] strAxxx = new String[arrAmachList.Count];
                for (int i = 0; i < arrAmachList.Count; i++)
                {
                    strAxxx[i] = System.IO.Path.GetFileName(arrAmachList[i].ToString()) + "{}?*?{}" + strArypath1[i] + "//?*?//" + strArydatetime[i];
                }
                Array.Sort(strAxxx);

                // Shares sortflgname with the name button, so each refresh also flips the order
                // the next name click will use.
                if (sortflgname.Text == "1")
                {
                    for (int i = arrAmachList.Count - 1; i >= 0; i--)
                    {
                        String tmpAmachRow = strAxxx[i].ToString();

                        int pos;
                        int pos1;
                        pos = tmpAmachRow.IndexOf("{}?*?{}");
                        pos1 = tmpAmachRow.IndexOf("//?*?//");
                        if (pos == 0)
                        {
                            namestr = "";
                            memostr = tmpAmachRow.Substring(7, pos1 - 7);
                            datetimestr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                        }
                        else
                        {
                            namestr = tmpAmachRow.Substring(0, pos);
                            memostr = tmpAmachRow.Substring(pos + 7, pos1 - (pos + 7));
                            datetimestr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                        }

                        listBox_name.Items.Add(namestr);
                        listBox_yymmdd.Items.Add(datetimestr);
                        listBox_memo.Items.Add(memostr);
                    }
                    sortflgname.Text = "-1";
                }
                else {
                    for (int i = 0; i < arrAmachList.Count; i++)
                    {
                        String tmpAmachRow = strAxxx[i].ToString();

                        int pos;
                        int pos1;
                        pos = tmpAmachRow.IndexOf("{}?*?{}");
                        pos1 = tmpAmachRow.IndexOf("//?*?//");
                        if (pos == 0)
                        {
                            namestr = "";
                            memostr = tmpAmachRow.Substring(7, pos1 - 7);
                            datetimestr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                        }
                        else
                        {
                            namestr = tmpAmachRow.Substring(0, pos);
                            memostr = tmpAmachRow.Substring(pos + 7, pos1 - (pos + 7));
                            datetimestr = tmpAmachRow.Substring(pos1 + 7, tmpAmachRow.Length - (pos1 + 7));
                        }

                        listBox_name.Items.Add(namestr);
                        listBox_yymmdd.Items.Add(datetimestr);
                        listBox_memo.Items.Add(memostr);
                    }
                    sortflgname.Text = "1";
                }

                // Resetting the sign lets the next write of the same marker register as a change
                // and trigger another reload.
                sign.Text = "";
            }
        }
        /*リセットボタンが押された時にすべての条件(入力値など)をリセットさせるコード*/
        private void reset_btn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(String.Format("現在の入力値 {0} を空白値にリセットしますか？", Properties.Settings.Default.selected_item1), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==  DialogResult.Yes)
            {
                //入力値をリセットして空白値に戻す
                selected.Text = "";
                Properties.Settings.Default.selected_item1 = selected.Text;
                Properties.Settings.Default.Save();
                Close();
            }
        }
    }
}
