/*
 * Lists saved parameter sets, each a subfolder of the parmsetdir setting that holds an html folder
 * plus datetime.txt, memo.txt and parm.txt, in three list boxes (name, saved time, memo) that
 * share one row index. Choosing a row reveals the load, show, rename and delete buttons. The
 * column buttons rebuild all three lists sorted on one column and flip direction through hidden
 * labels holding "1" or "-1". Loading parses parm.txt into numbered slots, writes them into the
 * application settings, saves them, then rebuilds rootfolder\html from the set's own html copy.
 * Rename and delete report back through the static loadfolderInstance and the hidden sign text
 * box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using WindowsFormsApplication1;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// A dialog form that keeps part of its state in hidden controls. The label selected holds the
    /// chosen folder name, three hidden labels hold one sort direction per column, and four hidden
    /// text boxes carry values to and from the rename dialog. Every list-building routine below
    /// repeats the same scan, read, concatenate, sort and split steps. Only the column order in the
    /// sort key and the walk direction differ, so a change to one copy usually has to be made in
    /// all of them.
    /// </summary>
    public class loadfolder : Form
    {
        /// <summary>
        /// Backing field for loadfolderInstance. It is static, so it is shared by every instance of
        /// this form and holds the last form assigned through the property. rename_btn_Click sets
        /// it before opening the rename dialog, and nothing in this class clears it afterwards, so
        /// it keeps pointing at the form even after that form has closed.
        /// </summary>
        private static loadfolder _loadfolderInstance;

        /// <summary>
        /// Only touched by Dispose, which disposes it when it is not null. InitializeComponent as
        /// written never assigns it, so for this form it stays null and that branch is skipped.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hidden label; it is created and placed by InitializeComponent and is not otherwise read
        /// or written in this class.
        /// </summary>
        private System.Windows.Forms.Label parmlist;
        /// <summary>
        /// The constructor sets this label to an empty string, replacing the placeholder text that
        /// InitializeComponent gives it.
        /// </summary>
        private System.Windows.Forms.Label message;
        /// <summary>
        /// Closes the form without touching settings or folders; the handler is wired in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button Cancel_btn;
        /// <summary>
        /// Borderless, read-only-looking heading at 2.5 times zoom; it has TabStop off so keyboard
        /// focus skips it.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox1;
        /// <summary>
        /// Starts hidden and only becomes visible after a row is selected. OK_btn_Click depends on
        /// this, because it reads SelectedItems[0] without a check.
        /// </summary>
        private System.Windows.Forms.Button OK_btn;
        /// <summary>
        /// Folder-name column. Its items are the bare subfolder names that load, delete, show and
        /// rename turn back into paths under the parameter folder, so the text must stay exactly as
        /// Path.GetFileName returned it.
        /// </summary>
        private System.Windows.Forms.ListBox listBox_name;
        /// <summary>
        /// Hidden label used as a variable. It holds the folder name of the chosen row, is
        /// rewritten by every SelectedIndexChanged handler, and is read by load, delete, show and
        /// the re-selection step after each sort. Until a row is first chosen it still holds the
        /// designer text "selected".
        /// </summary>
        private System.Windows.Forms.Label selected;
        /// <summary>
        /// Column header for the saved time; clicking it re-sorts every column by the datetime.txt
        /// text.
        /// </summary>
        private System.Windows.Forms.Button datetime_btn;
        /// <summary>
        /// Column header for the memo; clicking it re-sorts every column by the memo.txt text.
        /// </summary>
        private System.Windows.Forms.Button memo_btn;
        /// <summary>
        /// Hidden scratch list. OK_btn_Click clears it, adds each long-enough line of parm.txt, and
        /// reads the text back through GetItemText while building the slots.
        /// </summary>
        private System.Windows.Forms.ListBox listBox2;
        /// <summary>
        /// Hidden label holding the date column's sort state as text. When it reads "1", the next
        /// datetime_btn click lists rows in descending order and sets it to "-1". Any other value
        /// gives ascending order and sets it to "1".
        /// </summary>
        private System.Windows.Forms.Label sortflgnitiji;
        /// <summary>
        /// Same toggle as sortflgnitiji, but for the memo column and memo_btn_Click.
        /// </summary>
        private System.Windows.Forms.Label sortflgmemo;
        /// <summary>
        /// Column header for folder names; clicking it re-sorts every column by name.
        /// </summary>
        private System.Windows.Forms.Button name_btn;
        /// <summary>
        /// Same toggle for the name column. It is shared by name_btn_Click and sign_TextChanged, so
        /// a refresh after rename or delete also flips the direction the next name click will use.
        /// </summary>
        private System.Windows.Forms.Label sortflgname;
        /// <summary>
        /// Saved-time column. It is filled in lockstep with listBox_name, so index i in each list
        /// describes the same folder.
        /// </summary>
        private System.Windows.Forms.ListBox listBox_yymmdd;
        /// <summary>
        /// Memo column, filled in the same order as the other two lists.
        /// </summary>
        private System.Windows.Forms.ListBox listBox_memo;
        /// <summary>
        /// Starts hidden; shown together with the other row buttons once a row is selected.
        /// </summary>
        private System.Windows.Forms.Button delete_btn;
        /// <summary>
        /// Starts hidden; shown together with the other row buttons once a row is selected.
        /// </summary>
        private System.Windows.Forms.Button rename_btn;
        /// <summary>
        /// Public hidden text box used as a signal. When its text becomes one of the two values
        /// tested in sign_TextChanged, that handler rebuilds the lists and then clears the box
        /// again.
        /// </summary>
        public System.Windows.Forms.TextBox sign;
        /// <summary>
        /// Public hidden box that rename_btn_Click fills with the selected row's memo before the
        /// rename dialog opens; it is also exposed through memoText.
        /// </summary>
        public System.Windows.Forms.TextBox memo;
        /// <summary>
        /// Public hidden box filled with the selected row's saved-time text before the rename
        /// dialog opens; it is also exposed through datetimeText.
        /// </summary>
        public System.Windows.Forms.TextBox datetime;
        /// <summary>
        /// Public hidden box filled with the selected folder name before the rename dialog opens.
        /// Afterwards rename_btn_Click selects whichever row name equals its text, so a value
        /// written here through textBoxText decides which row ends up selected.
        /// </summary>
        public System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Starts hidden; when shown and clicked it opens the selected set's parm.txt in Notepad.
        /// </summary>
        private System.Windows.Forms.Button disp_btn;

        /// <summary>
        /// Builds the controls and fills the three lists sorted descending by the saved-time text,
        /// the same order datetime_btn_Click gives when its flag reads "1". It then sets every sort
        /// flag to "-1" and hides the row buttons until the user picks a row.
        /// </summary>
        public loadfolder()
        {
            // Must run first: every control field used below is null until InitializeComponent
            // creates it.
            InitializeComponent();

            // The scan below reads parmsetdir; Directory.GetDirectories throws if that folder does
            // not exist, so the form cannot be constructed without it.
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.parmsetdir;

            // Replaces the placeholder text that InitializeComponent gave the message label.
            message.Text = "";

            //サブディレクトリを取得する
            ArrayList dirarray = new ArrayList();
            // Reused as the ReadLine target in both file loops below.
            string dirs;
            ArrayList itemelement = new ArrayList();
            string listBox_yymmdd1, listBox_name1, listBox_memo1;

            // Only the immediate subfolders are examined, not deeper levels. GetDirectories
            // returns full paths, and the order it returns them in does not matter because the
            // rows are sorted later.
            foreach (string path in Directory.GetDirectories(rootfolder))
            {
                // A subfolder is listed only when all four items exist: the html folder,
                // datetime.txt, memo.txt and parm.txt. A folder missing any one of them is ignored
                // rather than shown half-filled.
                if (Directory.Exists(path + "\\html") && File.Exists(path + "\\datetime.txt") && File.Exists(path + "\\memo.txt") && File.Exists(path + "\\parm.txt"))
                {
                    //リスト名称の追加
                    dirarray.Add(path + System.Environment.NewLine);
                }
            }
            // The newline appended when each path was added is removed again here, so every entry
            // ends as a bare full path such as parmsetdir\setA. The later file paths and
            // Path.GetFileName rely on that.
            for (int i = 0; i < dirarray.Count; i++)
            {
                dirarray[i] = dirarray[i].ToString().Replace(System.Environment.NewLine, "");
            }

            // Only listBox_name is cleared. The other two lists are still empty here because
            // InitializeComponent has just created them.
            listBox_name.Items.Clear();
            //メモ欄の取得
            string[] dirarray1 = new string[dirarray.Count];
            // Keeps only the last line of each memo.txt, because every ReadLine overwrites the
            // same slot. An empty file leaves the slot null, and the string concatenation below
            // turns null into an empty field.
            for (int kazu = 0; kazu < dirarray.Count; kazu++)
            {
                // FileShare.ReadWrite lets the read succeed even while another process has the
                // file open for writing.
                using (FileStream fs = new FileStream(dirarray[kazu] + "\\memo.txt", FileMode.Open, FileAccess.Read,
                    FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((dirs = sr.ReadLine()) != null)
                        {
                            dirarray1[kazu] = dirs;
                        }
                    }
                }
            }
            //日時の取得
            string[] dirarray2 = new string[dirarray.Count];
            // Same pattern for datetime.txt: the last line wins, and an empty file leaves a null
            // slot that later becomes an empty leading field in the sort key.
            for (int kazu = 0; kazu < dirarray.Count; kazu++)
            {
                // Opened with the same sharing mode as memo.txt, so a writer holding the file open
                // does not block the listing.
                using (FileStream fs = new FileStream(dirarray[kazu] + "\\datetime.txt", FileMode.Open, FileAccess.Read,
                    FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((dirs = sr.ReadLine()) != null)
                        {
                            int indexpoi = dirs.IndexOf(" ");
                            // Overwritten for every line, so a multi-line datetime.txt contributes
                            // only its final line.
                            dirarray2[kazu] = dirs;
                        }
                    }
                }
            }
            //日時・フォルダ名・メモを連結する
            string[] dirarray3 = new string[dirarray.Count];
            // Builds one sort key per folder as datetime, marker, folder name, marker, memo. For
            // example, saved-time text "T1", folder setA and memo "m" give
            // "T1{}?*?{}setA//?*?//m". Sorting these keys orders rows by datetime first.
            for (int i = 0; i < dirarray.Count; i++)
            {
                // The two marker strings are seven characters each, which is where the +7 offsets
                // in the splitting code come from.
                dirarray3[i] = dirarray2[i] + "{}?*?{}" + System.IO.Path.GetFileName(dirarray[i].ToString()) + "//?*?//" + dirarray1[i];
            }

            // Array.Sort on strings uses the default culture-aware comparison and sorts ascending.
            // Rows with the same datetime text are then ordered by the marker and folder name that
            // follow it.
            Array.Sort(dirarray3);

            //格納するよ    
            for (int i = dirarray.Count - 1; i >= 0; i--)
            {
                // Walking from the last index down adds rows in descending order of the key, so
                // the largest datetime text is listed first.
                string hoge = dirarray3[i].ToString();
                // IndexOf finds the first occurrence of each marker. A datetime or folder name
                // that itself contained a marker string would shift these positions and mis-split
                // the key.
                int start = hoge.IndexOf("{}?*?{}");
                int end = hoge.IndexOf("//?*?//");
                // start is 0 when the datetime field is empty, for example because datetime.txt
                // was empty. The else branch would yield the same three slices in that case: an
                // empty date, the name after the first marker, and the memo after the second.
                if (start == 0)
                {
                    listBox_yymmdd1 = "";
                    // With an empty leading field the name begins right after the first marker at
                    // index 7. For "{}?*?{}setA//?*?//m", end is 11, so the name is Substring(7,
                    // 4), which gives "setA".
                    listBox_name1 = hoge.Substring(7, end - 7);
                    // Everything after the second marker is the memo. For the example above, end +
                    // 7 is 18 and the key length is 19, so the memo is Substring(18, 1), which
                    // gives "m".
                    listBox_memo1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                }
                else
                {
                    // Worked example for "T1{}?*?{}setA//?*?//m": start is 2, so the datetime is
                    // Substring(0, 2), which gives "T1".
                    listBox_yymmdd1 = hoge.Substring(0, start);
                    // Continuing the example, end is 13, so the name is Substring(9, 13 - 9),
                    // which gives "setA". The memo then starts at 20 and runs to the key length of
                    // 21, giving "m".
                    listBox_name1 = hoge.Substring(start + 7, end - (start + 7));
                    listBox_memo1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                }
                // All three lists get exactly one item per folder, in the same order. The
                // SelectedIndexChanged handlers depend on that, because they link the lists purely
                // by index.
                listBox_name.Items.Add(listBox_name1);
                listBox_yymmdd.Items.Add(listBox_yymmdd1);
                listBox_memo.Items.Add(listBox_memo1);
            }
            // All three flags start at "-1", so the first click on any column header lists that
            // column ascending.
            sortflgnitiji.Text = "-1";
            sortflgmemo.Text = "-1";
            sortflgname.Text = "-1";

            // No row is selected yet, so the row-level buttons stay hidden; each
            // SelectedIndexChanged handler shows them again.
            OK_btn.Visible = false;
            disp_btn.Visible = false;
            rename_btn.Visible = false;
            delete_btn.Visible = false;
    
        }

        /// <summary>
        /// Runs the load. It confirms with the user, parses parm.txt into numbered slots, copies
        /// the slots into Settings.Default and saves them. It then deletes and recreates
        /// rootfolder\html, copies each report present in the set's html folder, and closes the
        /// form. Choosing No at the prompt skips everything after the settings snapshot below.
        /// </summary>
        private void OK_btn_Click(object sender, EventArgs e)
        {
            //文字列用のから配列を作成
            string[] file_array = new string[311 + 1];

            // Slot 0 carries the rootfolder value.
            file_array[0] = "//rootfolder=" + WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            file_array[1] = "//exefile=" + WindowsFormsApplication1.Properties.Settings.Default.exefile;
            file_array[2] = "//SASMACRFILE=" + WindowsFormsApplication1.Properties.Settings.Default.SASMACRFILE;
            file_array[3] = "//parmsetdir=" + WindowsFormsApplication1.Properties.Settings.Default.parmsetdir;

            file_array[4] = "//obrazo_cross_data=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_data;
            file_array[5] = "//obrazo_cross_y=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_y;
            file_array[6] = "//obrazo_cross_target=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_target;
            file_array[7] = "//obrazo_cross_x=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_x;
            file_array[8] = "//obrazo_cross_dropx=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_dropx;
            file_array[9] = "//obrazo_cross_outcross=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_outcross;
            file_array[10] = "//obrazo_cross_outfmt=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_outfmt;
            file_array[11] = "//obrazo_cross_outaic=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_outaic;
            file_array[12] = "//obrazo_cross_oaicall=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_oaicall;
            file_array[13] = "//obrazo_cross_crosslvl=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_crosslvl;
            file_array[14] = "//obrazo_cross_crossaic=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_crossaic;
            file_array[15] = "//obrazo_cross_lastcatm=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_lastcatm;
            file_array[16] = "//obrazo_cross_labeldat=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_labeldat;
            file_array[17] = "//obrazo_cross_maxcatn=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_maxcatn;
            file_array[18] = "//obrazo_cross_nomergen=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_nomergen;
            file_array[19] = "//obrazo_cross_print=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_print;
            file_array[20] = "//obrazo_cross_itmunit1=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_itmunit1;
            file_array[21] = "//obrazo_cross_itmunit2=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_itmunit2;
            file_array[22] = "//obrazo_cross_title=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_title;
            file_array[23] = "";
            file_array[24] = "//obrazo_cross_libdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_libdir;
            file_array[25] = "//obrazo_cross_fext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_fext;
            file_array[26] = "//obrazo_cross_lablibdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_lablibdir;
            file_array[27] = "//obrazo_cross_labfext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_labfext;

            file_array[28] = "//obrazo_crosstab_cross=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_cross;
            file_array[29] = "//obrazo_crosstab_fmt=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_fmt;
            file_array[30] = "//obrazo_crosstab_x=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_x;
            file_array[31] = "//obrazo_crosstab_dropx=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_dropx;
            file_array[32] = "//obrazo_crosstab_no=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_no;
            file_array[33] = "//obrazo_crosstab_crosslvl=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_crosslvl;
            file_array[34] = "//obrazo_crosstab_no0=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_no0;
            file_array[35] = "//obrazo_crosstab_title=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_title;
            file_array[36] = "";

            file_array[37] = "//obrazo_crossplot_cross=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_cross;
            file_array[38] = "//obrazo_crossplot_fmt=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_fmt;
            file_array[39] = "//obrazo_crossplot_x=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_x;
            file_array[40] = "//obrazo_crossplot_dropx=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_dropx;
            file_array[41] = "//obrazo_crossplot_no=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_no;
            file_array[42] = "//obrazo_crossplot_crosslvl=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_crosslvl;
            file_array[43] = "//obrazo_crossplot_type=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_type;
            file_array[44] = "//obrazo_crossplot_title=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_title;
            file_array[45] = "";

            file_array[46] = "//obrazo_datasamp_data=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_data;
            file_array[47] = "//obrazo_datasamp_y=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_y;
            file_array[48] = "//obrazo_datasamp_target=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_target;
            file_array[49] = "//obrazo_datasamp_outsamp=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_outsamp;
            file_array[50] = "//obrazo_datasamp_outtest=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_outtest;
            file_array[51] = "//obrazo_datasamp_samprate=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_samprate;
            file_array[52] = "//obrazo_datasamp_maxgrp=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_maxgrp;
            file_array[53] = "//obrazo_datasamp_seed=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_seed;
            file_array[54] = "";
            file_array[55] = "//obrazo_datasamp_libdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_libdir;
            file_array[56] = "//obrazo_datasamp_fext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_fext;

            file_array[57] = "//obrazo_tree_data=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_data;
            file_array[58] = "//obrazo_tree_y=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_y;
            file_array[59] = "//obrazo_tree_target=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_target;
            file_array[60] = "//obrazo_tree_x=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_x;
            file_array[61] = "//obrazo_tree_dropx=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_dropx;
            file_array[62] = "//obrazo_tree_ordinalx=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_ordinalx;
            file_array[63] = "//obrazo_tree_cyclicx=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_cyclicx;
            file_array[64] = "//obrazo_tree_outmodel=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_outmodel;
            file_array[65] = "//obrazo_tree_err_rate=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_err_rate;
            file_array[66] = "//obrazo_tree_splitpts=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_splitpts;
            file_array[67] = "//obrazo_tree_maxlvl=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_maxlvl;
            file_array[68] = "//obrazo_tree_lastcatm=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_lastcatm;
            file_array[69] = "//obrazo_tree_maxcatn=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_maxcatn;
            file_array[70] = "//obrazo_tree_nomergen=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_nomergen;
            file_array[71] = "//obrazo_tree_mincnt=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_mincnt;
            file_array[72] = "";

            file_array[73] = "//obrazo_tree_testdata=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata;
            file_array[74] = "//obrazo_tree_libdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_libdir;
            file_array[75] = "//obrazo_tree_fext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_fext;
            file_array[76] = "//obrazo_tree_testdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdir;
            file_array[77] = "//obrazo_tree_tfext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_tfext;

            file_array[78] = "//obrazo_treetab_model=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_model;
            file_array[79] = "//obrazo_treetab_test=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_test;
            file_array[80] = "//obrazo_treetab_parent=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_parent;
            file_array[81] = "//obrazo_treetab_depth=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_depth;
            file_array[82] = "//obrazo_treetab_outtab=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_outtab;
            file_array[83] = "//obrazo_treetab_labeldat=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_labeldat;
            file_array[84] = "//obrazo_treetab_print=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_print;
            file_array[85] = "//obrazo_treetab_title=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_title;
            file_array[86] = "";

            file_array[87] = "//obrazo_treetab_lablibdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_lablibdir;
            file_array[88] = "//obrazo_treetab_labfext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_labfext;

            file_array[89] = "//obrazo_nodetab_model=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_model;
            file_array[90] = "//obrazo_nodetab_test=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_test;
            file_array[91] = "//obrazo_nodetab_order=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_order;
            file_array[92] = "//obrazo_nodetab_outtab=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_outtab;
            file_array[93] = "//obrazo_nodetab_labeldat=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_labeldat;
            file_array[94] = "//obrazo_nodetab_print=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_print;
            file_array[95] = "//obrazo_nodetab_title=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_title;
            file_array[96] = "";

            file_array[97] = "//obrazo_nodetab_lablibdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_lablibdir;
            file_array[98] = "//obrazo_nodetab_labfext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_labfext;

            file_array[99] = "//obrazo_treescore_model=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_model;
            file_array[100] = "//obrazo_treescore_data=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data;
            file_array[101] = "//obrazo_treescore_outscore=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_outscore;
            file_array[102] = "//obrazo_treescore_pred=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_pred;
            file_array[103] = "//obrazo_treescore_outmodel=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_outmodel;
            file_array[104] = "//obrazo_treescore_y=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_y;
            file_array[105] = "//obrazo_treescore_target=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_target;
            file_array[106] = "//obrazo_treescore_unmatch=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_unmatch;
            file_array[107] = "//obrazo_treescore_outcode=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_outcode;
            file_array[108] = "";

            file_array[109] = "//obrazo_treescore_libdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_libdir;
            file_array[110] = "//obrazo_treescore_fext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_fext;

            file_array[111] = "//obrazo_gainchart_model=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_model;
            file_array[112] = "//obrazo_gainchart_test=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_test;
            file_array[113] = "//obrazo_gainchart_data=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_data;
            file_array[114] = "//obrazo_gainchart_y=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_y;
            file_array[115] = "//obrazo_gainchart_target=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_target;
            file_array[116] = "//obrazo_gainchart_pred=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_pred;
            file_array[117] = "//obrazo_gainchart_type=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_type;
            file_array[118] = "//obrazo_gainchart_TP=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_TP;
            file_array[119] = "//obrazo_gainchart_FP=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_FP;
            file_array[120] = "//obrazo_gainchart_TN=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_TN;
            file_array[121] = "//obrazo_gainchart_FN=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_FN;
            file_array[122] = "//obrazo_gainchart_count=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_count;
            file_array[123] = "";
            
            file_array[124] = "//obrazo_gainchart_title=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_title;
            file_array[125] = "";

            file_array[126] = "//obrazo_gainchart_libdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_libdir;
            file_array[127] = "//obrazo_gainchart_fext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_fext;
            file_array[128] = "//obrazo_gainchart_ytype=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_ytype;
            file_array[129] = "//obrazo_gainchart_gain=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_gain;

            file_array[130] = "//obrazo_compareplot_model=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_model;
            file_array[131] = "//obrazo_compareplot_test=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_test;
            file_array[132] = "//obrazo_compareplot_data=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data;
            file_array[133] = "//obrazo_compareplot_y=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_y;
            file_array[134] = "//obrazo_compareplot_target=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_target;
            file_array[135] = "//obrazo_compareplot_pred=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_pred;
            file_array[136] = "//obrazo_compareplot_groupnode=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupnode;
            file_array[137] = "//obrazo_compareplot_plotobs=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_plotobs;
            file_array[138] = "//obrazo_compareplot_axis=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_axis;
            file_array[139] = "";

            file_array[140] = "//obrazo_compareplot_title=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_title;
            file_array[141] = "";

            file_array[142] = "//obrazo_compareplot_libdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_libdir;
            file_array[143] = "//obrazo_compareplot_fext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_fext;
            file_array[144] = "//obrazo_compareplot_ytype=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_ytype;
            file_array[145] = "//obrazo_compareplot_compare=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_compare;

            file_array[146] = "//obrazo_correcttab_model=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_model;
            file_array[147] = "//obrazo_correcttab_test=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_test;
            file_array[148] = "//obrazo_correcttab_data=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_data;
            file_array[149] = "//obrazo_correcttab_y=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_y;
            file_array[150] = "//obrazo_correcttab_target=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_target;
            file_array[151] = "//obrazo_correcttab_pred=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_pred;
            file_array[152] = "//obrazo_correcttab_count=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_count;
            file_array[153] = "//obrazo_correcttab_cutoff=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_cutoff;
            file_array[154] = "//obrazo_correcttab_title=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_title;
            file_array[155] = "";

            file_array[156] = "//obrazo_correcttab_libdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_libdir;
            file_array[157] = "//obrazo_correcttab_fext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_fext;
            file_array[158] = "//obrazo_correcttab_ytype=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_ytype;
            file_array[159] = "//obrazo_correcttab_correct=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_correct;

            file_array[160] = "//obrazo_treecut_model=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_model;
            file_array[161] = "//obrazo_treecut_outmodel=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_outmodel;
            file_array[162] = "//obrazo_treecut_maxlvl=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_maxlvl;
            file_array[163] = "//obrazo_treecut_cutnode=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_cutnode;
            file_array[164] = "//obrazo_treecut_outtwig=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_outtwig;
            file_array[165] = "";

            file_array[166] = "//obrazo_treecut_labeldat=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_labeldat;
            file_array[167] = "//obrazo_treecut_lablibdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_lablibdir;
            file_array[168] = "//obrazo_treecut_labfext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_labfext;

            file_array[169] = "//obrazo_treeadd_model=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_model;
            file_array[170] = "//obrazo_treeadd_outmodel=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_outmodel;
            file_array[171] = "//obrazo_treeadd_addnode=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_addnode;
            file_array[172] = "//obrazo_treeadd_addtwig=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_addtwig;
            file_array[173] = "";

            file_array[174] = "//obrazo_treeadd_labeldat=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_labeldat;
            file_array[175] = "//obrazo_treeadd_lablibdir=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_lablibdir;
            file_array[176] = "//obrazo_treeadd_labfext=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_labfext;

            file_array[177] = "//obrazo_treescore2_model=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore2_model;
            file_array[178] = "//obrazo_treescore2_pred=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore2_pred;
            file_array[179] = "//obrazo_treescore2_unmatch=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore2_unmatch;
            file_array[180] = "//obrazo_treescore2_outcode=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore2_outcode;
            file_array[181] = "";

            //SAS解析モード追加0627 2013
            file_array[182] = "//obrazo_tree_precat=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_precat;   

            //データ入力モード追加0627 2013
            file_array[183] = "//data_read_inputtype=" + WindowsFormsApplication1.Properties.Settings.Default.data_read_inputtype;
            file_array[184] = "//data_read_csvdata=" + WindowsFormsApplication1.Properties.Settings.Default.data_read_csvdata;
            file_array[185] = "//data_read_sasdata=" + WindowsFormsApplication1.Properties.Settings.Default.data_read_sasdata;
            file_array[186] = "//data_read_checkBox1=" + WindowsFormsApplication1.Properties.Settings.Default.data_read_checkBox1;
            file_array[187] = "//data_read_checkBox2=" + WindowsFormsApplication1.Properties.Settings.Default.data_read_checkBox2;
            file_array[188] = "//data_read_outname=" + WindowsFormsApplication1.Properties.Settings.Default.data_read_outname;
            file_array[189] = "//data_read_libdir=" + WindowsFormsApplication1.Properties.Settings.Default.data_read_libdir;
            file_array[190] = "//data_read_fext=" + WindowsFormsApplication1.Properties.Settings.Default.data_read_fext;

            //フォーマット修正モード追加0627 2013
            file_array[191] = "//format_def_inputtype=" + WindowsFormsApplication1.Properties.Settings.Default.format_def_inputtype;
            file_array[192] = "//format_def_data=" + WindowsFormsApplication1.Properties.Settings.Default.format_def_data;
            file_array[193] = "//format_def_csvdata=" + WindowsFormsApplication1.Properties.Settings.Default.format_def_csvdata;
            file_array[194] = "//format_def_saspgm=" + WindowsFormsApplication1.Properties.Settings.Default.format_def_saspgm;
            file_array[195] = "//format_def_remove_label=" + WindowsFormsApplication1.Properties.Settings.Default.format_def_remove_label;
            file_array[196] = "//format_def_remove_format=" + WindowsFormsApplication1.Properties.Settings.Default.format_def_remove_format;

            //データ変換モード追加0627 2013
            file_array[197] = "//data_conv_data=" + WindowsFormsApplication1.Properties.Settings.Default.data_conv_data;
            file_array[198] = "//data_conv_outdata=" + WindowsFormsApplication1.Properties.Settings.Default.data_conv_outdata;
            file_array[199] = "//data_conv_num_to_char=" + WindowsFormsApplication1.Properties.Settings.Default.data_conv_num_to_char;
            file_array[200] = "//data_conv_char_to_num=" + WindowsFormsApplication1.Properties.Settings.Default.data_conv_char_to_num;
            file_array[201] = "//data_conv_saspgm=" + WindowsFormsApplication1.Properties.Settings.Default.data_conv_saspgm;

            file_array[202] = "//obrazo_tree_ytype=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_ytype;
            file_array[203] = "//obrazo_cross_ytype=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_ytype;
            file_array[204] = "//obrazo_datasamp_ytype=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_ytype;
            

            //データ数10万件以上のときに描画する件数を決めます。 R2.2       
            file_array[205] = "//disp_obs=" + WindowsFormsApplication1.Properties.Settings.Default.disp_obs;

            file_array[206] = "//obrazo_gainchart_groupnode=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_groupnode;
            file_array[207] = "//obrazo_gainchart_pos=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_pos;

            //ロジスティック回帰 モデルファイル作成 R1.3　2013/7/5
            file_array[208] = "//stat_model_data=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_data;
            file_array[209] = "//stat_model_testdata=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_testdata;
            file_array[210] = "//stat_model_y=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_y;
            file_array[211] = "//stat_model_target=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_target;
            file_array[212] = "//stat_model_classx=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_classx;
            file_array[213] = "//stat_model_numx=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_numx;
            file_array[214] = "//stat_model_intselect=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_intselect;
            file_array[215] = "//stat_model_maxiter=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_maxiter;
            file_array[216] = "//stat_model_selection=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_selection;
            file_array[217] = "//stat_model_slentry=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_slentry;
            file_array[218] = "//stat_model_slstay=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_slstay;
            file_array[219] = "//stat_model_ParameterEstimates=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_ParameterEstimates;
            file_array[220] = "//stat_model_outcode=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_outcode;

            //SASマクロバージョンチェック用追加 R2.7         
            file_array[221] = "//version=" + WindowsFormsApplication1.Properties.Settings.Default.version;
            file_array[222] = "//stat_model_ytype=" + WindowsFormsApplication1.Properties.Settings.Default.stat_model_ytype;

            //オプション設定 R2.10
            file_array[223] = "//settei_language=" + WindowsFormsApplication1.Properties.Settings.Default.settei_language;
            file_array[224] = "//settei_graph_language=" + WindowsFormsApplication1.Properties.Settings.Default.settei_graph_language;
            file_array[225] = "//settei_encoding=" + WindowsFormsApplication1.Properties.Settings.Default.settei_encoding;
            file_array[226] = "//settei_dev=" + WindowsFormsApplication1.Properties.Settings.Default.settei_dev;
            file_array[227] = "//settei_aicf=" + WindowsFormsApplication1.Properties.Settings.Default.settei_aicf;
            file_array[228] = "//settei_pctf=" + WindowsFormsApplication1.Properties.Settings.Default.settei_pctf;
            file_array[229] = "//settei_r2f=" + WindowsFormsApplication1.Properties.Settings.Default.settei_r2f;
            file_array[230] = "//settei_meanf=" + WindowsFormsApplication1.Properties.Settings.Default.settei_meanf;
            file_array[231] = "//settei_d_label=" + WindowsFormsApplication1.Properties.Settings.Default.settei_d_label;
            file_array[232] = "//settei_c_label=" + WindowsFormsApplication1.Properties.Settings.Default.settei_c_label;
            file_array[233] = "//settei_dif_label=" + WindowsFormsApplication1.Properties.Settings.Default.settei_dif_label;

            //条件絞込み機能追加 R2.9
            file_array[234] = "//obrazo_compareplot_data_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_hikaku;
            file_array[235] = "//obrazo_compareplot_data_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_value;
            file_array[236] = "//obrazo_compareplot_data_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_var;
            file_array[237] = "//obrazo_compareplot_groupnum=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupnum;
            file_array[238] = "//obrazo_compareplot_groupvar=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupvar;
            file_array[239] = "//obrazo_correcttab_data_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_data_where_hikaku;
            file_array[240] = "//obrazo_correcttab_data_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_data_where_value;
            file_array[241] = "//obrazo_correcttab_data_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_data_where_var;
            file_array[242] = "//obrazo_cross_control=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_control;
            file_array[243] = "//obrazo_cross_control_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_control_where_hikaku;
            file_array[244] = "//obrazo_cross_control_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_control_where_value;
            file_array[245] = "//obrazo_cross_control_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_control_where_var;
            file_array[246] = "//obrazo_cross_data_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_data_where_hikaku;
            file_array[247] = "//obrazo_cross_data_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_data_where_value;
            file_array[248] = "//obrazo_cross_data_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_data_where_var;
            file_array[249] = "//obrazo_crossplot_nolabel=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_nolabel;
            file_array[250] = "//obrazo_crossplot_order=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_order;
            file_array[251] = "//obrazo_crosstab_nolabel=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_nolabel;
            file_array[252] = "//obrazo_crosstab_order=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_order;
            file_array[253] = "//obrazo_datasamp_data_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_data_where_hikaku;
            file_array[254] = "//obrazo_datasamp_data_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_data_where_value;
            file_array[255] = "//obrazo_datasamp_data_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_data_where_var;
            file_array[256] = "//obrazo_gainchart_data_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_data_where_hikaku;
            file_array[257] = "//obrazo_gainchart_data_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_data_where_value;
            file_array[258] = "//obrazo_gainchart_data_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_data_where_var;
            file_array[259] = "//obrazo_gainchart_groupnum=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_groupnum;
            file_array[260] = "//obrazo_gainchart_groupvar=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_groupvar;
            file_array[261] = "//obrazo_nodetab_detail=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_detail;
            file_array[262] = "//obrazo_tree_control=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_control;
            file_array[263] = "//obrazo_tree_control_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_control_where_hikaku;
            file_array[264] = "//obrazo_tree_control_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_control_where_value;
            file_array[265] = "//obrazo_tree_control_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_control_where_var;
            file_array[266] = "//obrazo_tree_cv_fold=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_cv_fold;
            file_array[267] = "//obrazo_tree_cv_seed=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_cv_seed;
            file_array[268] = "//obrazo_tree_data_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_data_where_hikaku;
            file_array[269] = "//obrazo_tree_data_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_data_where_value;
            file_array[270] = "//obrazo_tree_data_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_data_where_var;
            file_array[271] = "//obrazo_tree_testcontrol=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testcontrol;
            file_array[272] = "//obrazo_tree_testcontrol_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testcontrol_where_hikaku;
            file_array[273] = "//obrazo_tree_testcontrol_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testcontrol_where_value;
            file_array[274] = "//obrazo_tree_testcontrol_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testcontrol_where_var;
            file_array[275] = "//obrazo_tree_testdata_CV_flg=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata_CV_flg;
            file_array[276] = "//obrazo_tree_testdata_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata_where_hikaku;
            file_array[277] = "//obrazo_tree_testdata_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata_where_value;
            file_array[278] = "//obrazo_tree_testdata_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata_where_var;
            file_array[279] = "//obrazo_treescore_control=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control;
            file_array[280] = "//obrazo_treescore_control_pred=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control_pred;
            file_array[281] = "//obrazo_treescore_control_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control_where_hikaku;
            file_array[282] = "//obrazo_treescore_control_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control_where_value;
            file_array[283] = "//obrazo_treescore_control_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control_where_var;
            file_array[284] = "//obrazo_treescore_data_pred=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data_pred;
            file_array[285] = "//obrazo_treescore_data_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data_where_hikaku;
            file_array[286] = "//obrazo_treescore_data_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data_where_value;
            file_array[287] = "//obrazo_treescore_data_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data_where_var;
            file_array[288] = "//obrazo_treescore_predtype=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_predtype;
            file_array[289] = "//obrazo_treetab_detail=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_detail;
            file_array[290] = "//obrazo_upliftchart_control=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control;
            file_array[291] = "//obrazo_upliftchart_control_pred=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control_pred;
            file_array[292] = "//obrazo_upliftchart_control_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control_where_hikaku;
            file_array[293] = "//obrazo_upliftchart_control_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control_where_value;
            file_array[294] = "//obrazo_upliftchart_control_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control_where_var;
            file_array[295] = "//obrazo_upliftchart_data=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data;
            file_array[296] = "//obrazo_upliftchart_data_pred=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data_pred;
            file_array[297] = "//obrazo_upliftchart_data_where_hikaku=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data_where_hikaku;
            file_array[298] = "//obrazo_upliftchart_data_where_value=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data_where_value;
            file_array[299] = "//obrazo_upliftchart_data_where_var=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data_where_var;
            file_array[300] = "//obrazo_upliftchart_groupnum=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_groupnum;
            file_array[301] = "//obrazo_upliftchart_groupvar=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_groupvar;
            file_array[302] = "//obrazo_upliftchart_model=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_model;
            file_array[303] = "//obrazo_upliftchart_relative=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_relative;
            file_array[304] = "//obrazo_upliftchart_target=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_target;
            file_array[305] = "//obrazo_upliftchart_test=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_test;
            file_array[306] = "//obrazo_upliftchart_title=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_title;
            file_array[307] = "//obrazo_upliftchart_uplift=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_uplift;
            file_array[308] = "//obrazo_upliftchart_y=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_y;
            file_array[309] = "//obrazo_upliftchart_groupnode=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_groupnode;
            file_array[310] = "//obrazo_gainchart_relative=" + WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_relative;
            // The last slot pairs the prefix '//obrazo_settei_amountf=' with the settei_amountf
            // setting, the same prefix the reader strips for slot 311.
            file_array[311] = "//obrazo_settei_amountf=" + WindowsFormsApplication1.Properties.Settings.Default.settei_amountf;

            // SelectedItems[0] throws when nothing is selected. The visible-only-after-selection
            // OK button is what normally guarantees a row here, and the name is re-read here
            // rather than trusted from earlier.
            selected.Text = listBox_name.SelectedItems[0].ToString();
            // Only Yes continues. Any other answer leaves the settings, the html folder and the
            // form unchanged.
            DialogResult dr = MessageBox.Show(String.Format("{0} をロードしますか？", selected.Text), "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes) //ボタンが押されたとき
            {
                // Built from parmsetdir as it is before the reset further down, so the file comes
                // from the same folder the list was scanned from.
                string fileName = WindowsFormsApplication1.Properties.Settings.Default.parmsetdir + "\\" + selected.Text + "\\parm.txt";
                string[] lines = System.IO.File.ReadAllLines(fileName);
                // Holds one entry per header line of parm.txt. Header number n, counted from 0,
                // lands in slot n, and more than 312 header lines would index past the end and
                // throw.
                string[] w_array = new string[311 + 1];

                // listBox2 is a hidden scratch list; it is emptied before use so items from an
                // earlier load cannot mix in.
                listBox2.Visible = false;
                string s;
                ArrayList itemelement = new ArrayList();

                listBox2.Items.Clear();
                // Starts at -1 so that after the loop it equals the number of physical lines minus
                // one. Blank and continuation lines are counted too, so 312 lines give 311
                // whatever they contain.
                int storecount = -1;
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // parm.txt is decoded as UTF-8 here, unlike memo.txt and datetime.txt, which
                    // use the StreamReader default.
                    using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("utf-8")))
                    {
                        while ((s = sr.ReadLine()) != null)
                        {
                            // Every line is kept, including blank ones, so the loop below and
                            // storecount see the same line sequence.
                            itemelement.Add(s);
                            storecount++;
                        }
                    }
                    // Starts at -1 so the first header line fills slot 0. If a line of two or more
                    // characters appeared before any header, it would try to append to slot -1 and
                    // throw, so parm.txt must begin with a '//' line.
                    int header_c = -1;
                    for (int isp = 0; isp <= storecount; isp++)
                    {
                        // Lines shorter than two characters, such as empty lines, are skipped
                        // entirely. They neither start a slot nor join the previous one, but they
                        // were still counted in storecount.
                        if (itemelement[isp].ToString().Length >= 2)
                        {
                            int headerc = 0;
                            // Only a '//' at the very start of a line opens a new slot; the same
                            // text later in a line does not.
                            if (itemelement[isp].ToString().Substring(0, 2) == "//")
                            {
                                header_c++;
                                headerc = 1;
                            }
                            listBox2.Items.Add(itemelement[isp]);
                            if (headerc == 1)
                            {
                                // A header line starts its slot with its own text, with trailing
                                // spaces removed.
                                w_array[header_c] = listBox2.GetItemText(itemelement[isp]).TrimEnd();
                            }
                            else
                            {
                                // A non-header line is appended to the current slot after a CRLF.
                                // For example, '//obrazo_cross_title=A' followed by 'B' gives the
                                // slot '//obrazo_cross_title=A\r\nB', so a setting can span
                                // several lines.
                                w_array[header_c] = w_array[header_c].TrimEnd() + "\r\n" + listBox2.GetItemText(itemelement[isp]).TrimEnd();
                            }
                        }
                    }
                }

                // Slot 0 is never read, so loading a set never changes rootfolder. String.Replace
                // removes every occurrence of the prefix, so the same prefix text inside a value
                // would also be removed.
                WindowsFormsApplication1.Properties.Settings.Default.exefile = w_array[1].ToString().Replace("//exefile=", "");
                // Reads slot 2; as with every slot, a slot never filled would be null here and the
                // ToString call would throw.
                WindowsFormsApplication1.Properties.Settings.Default.SASMACRFILE = w_array[2].ToString().Replace("//SASMACRFILE=", "");

                // parmsetdir is not taken from slot 3. It is rebuilt as rootfolder plus \parmset,
                // and this is the value the copy step later uses to locate the set's html folder.
                WindowsFormsApplication1.Properties.Settings.Default.parmsetdir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\parmset";

                // From here each setting reads a fixed slot. Slots 0, 3, 23, 36, 45, 54, 72, 86,
                // 96, 108, 123, 125, 139, 141, 155, 165, 173 and 181 are never read, so those
                // header lines are consumed without being applied. Slots 4 to 27 here belong to
                // the cross settings.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_data = w_array[4].ToString().Replace("//obrazo_cross_data=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_y = w_array[5].ToString().Replace("//obrazo_cross_y=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_target = w_array[6].ToString().Replace("//obrazo_cross_target=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_x = w_array[7].ToString().Replace("//obrazo_cross_x=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_dropx = w_array[8].ToString().Replace("//obrazo_cross_dropx=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_outcross = w_array[9].ToString().Replace("//obrazo_cross_outcross=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_outfmt = w_array[10].ToString().Replace("//obrazo_cross_outfmt=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_outaic = w_array[11].ToString().Replace("//obrazo_cross_outaic=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_oaicall = w_array[12].ToString().Replace("//obrazo_cross_oaicall=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_crosslvl = w_array[13].ToString().Replace("//obrazo_cross_crosslvl=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_crossaic = w_array[14].ToString().Replace("//obrazo_cross_crossaic=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_lastcatm = w_array[15].ToString().Replace("//obrazo_cross_lastcatm=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_labeldat = w_array[16].ToString().Replace("//obrazo_cross_labeldat=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_maxcatn = w_array[17].ToString().Replace("//obrazo_cross_maxcatn=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_nomergen = w_array[18].ToString().Replace("//obrazo_cross_nomergen=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_print = w_array[19].ToString().Replace("//obrazo_cross_print=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_itmunit1 = w_array[20].ToString().Replace("//obrazo_cross_itmunit1=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_itmunit2 = w_array[21].ToString().Replace("//obrazo_cross_itmunit2=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_title = w_array[22].ToString().Replace("//obrazo_cross_title=", "");
                // The cross setting group skips slot 23 and continues at slot 24.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_libdir = w_array[24].ToString().Replace("//obrazo_cross_libdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_fext = w_array[25].ToString().Replace("//obrazo_cross_fext=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_lablibdir = w_array[26].ToString().Replace("//obrazo_cross_lablibdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_labfext = w_array[27].ToString().Replace("//obrazo_cross_labfext=", "");

                // Crosstab settings occupy slots 28 to 35; slot 36 is skipped.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_cross = w_array[28].ToString().Replace("//obrazo_crosstab_cross=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_fmt = w_array[29].ToString().Replace("//obrazo_crosstab_fmt=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_x = w_array[30].ToString().Replace("//obrazo_crosstab_x=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_dropx = w_array[31].ToString().Replace("//obrazo_crosstab_dropx=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_no = w_array[32].ToString().Replace("//obrazo_crosstab_no=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_crosslvl = w_array[33].ToString().Replace("//obrazo_crosstab_crosslvl=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_no0 = w_array[34].ToString().Replace("//obrazo_crosstab_no0=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_title = w_array[35].ToString().Replace("//obrazo_crosstab_title=", "");

                // Crossplot settings occupy slots 37 to 44; slot 45 is skipped.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_cross = w_array[37].ToString().Replace("//obrazo_crossplot_cross=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_fmt = w_array[38].ToString().Replace("//obrazo_crossplot_fmt=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_x = w_array[39].ToString().Replace("//obrazo_crossplot_x=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_dropx = w_array[40].ToString().Replace("//obrazo_crossplot_dropx=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_no = w_array[41].ToString().Replace("//obrazo_crossplot_no=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_crosslvl = w_array[42].ToString().Replace("//obrazo_crossplot_crosslvl=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_type = w_array[43].ToString().Replace("//obrazo_crossplot_type=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_title = w_array[44].ToString().Replace("//obrazo_crossplot_title=", "");

                // Datasamp settings occupy slots 46 to 56, with slot 54 skipped between the seed
                // and the libdir entries.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_data = w_array[46].ToString().Replace("//obrazo_datasamp_data=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_y = w_array[47].ToString().Replace("//obrazo_datasamp_y=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_target = w_array[48].ToString().Replace("//obrazo_datasamp_target=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_outsamp = w_array[49].ToString().Replace("//obrazo_datasamp_outsamp=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_outtest = w_array[50].ToString().Replace("//obrazo_datasamp_outtest=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_samprate = w_array[51].ToString().Replace("//obrazo_datasamp_samprate=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_maxgrp = w_array[52].ToString().Replace("//obrazo_datasamp_maxgrp=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_seed = w_array[53].ToString().Replace("//obrazo_datasamp_seed=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_libdir = w_array[55].ToString().Replace("//obrazo_datasamp_libdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_fext = w_array[56].ToString().Replace("//obrazo_datasamp_fext=", "");

                // Tree settings occupy slots 57 to 77, with slot 72 skipped between mincnt and
                // testdata.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_data = w_array[57].ToString().Replace("//obrazo_tree_data=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_y = w_array[58].ToString().Replace("//obrazo_tree_y=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_target = w_array[59].ToString().Replace("//obrazo_tree_target=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_x = w_array[60].ToString().Replace("//obrazo_tree_x=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_dropx = w_array[61].ToString().Replace("//obrazo_tree_dropx=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_ordinalx = w_array[62].ToString().Replace("//obrazo_tree_ordinalx=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_cyclicx = w_array[63].ToString().Replace("//obrazo_tree_cyclicx=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_outmodel = w_array[64].ToString().Replace("//obrazo_tree_outmodel=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_err_rate = w_array[65].ToString().Replace("//obrazo_tree_err_rate=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_splitpts = w_array[66].ToString().Replace("//obrazo_tree_splitpts=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_maxlvl = w_array[67].ToString().Replace("//obrazo_tree_maxlvl=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_lastcatm = w_array[68].ToString().Replace("//obrazo_tree_lastcatm=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_maxcatn = w_array[69].ToString().Replace("//obrazo_tree_maxcatn=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_nomergen = w_array[70].ToString().Replace("//obrazo_tree_nomergen=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_mincnt = w_array[71].ToString().Replace("//obrazo_tree_mincnt=", "");

                // These five tree settings continue at slot 73, after the skipped slot 72.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata = w_array[73].ToString().Replace("//obrazo_tree_testdata=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_libdir = w_array[74].ToString().Replace("//obrazo_tree_libdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_fext = w_array[75].ToString().Replace("//obrazo_tree_fext=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdir = w_array[76].ToString().Replace("//obrazo_tree_testdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_tfext = w_array[77].ToString().Replace("//obrazo_tree_tfext=", "");

                // Treetab settings occupy slots 78 to 88, with slot 86 skipped before the label
                // library entries.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_model = w_array[78].ToString().Replace("//obrazo_treetab_model=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_test = w_array[79].ToString().Replace("//obrazo_treetab_test=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_parent = w_array[80].ToString().Replace("//obrazo_treetab_parent=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_depth = w_array[81].ToString().Replace("//obrazo_treetab_depth=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_outtab = w_array[82].ToString().Replace("//obrazo_treetab_outtab=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_labeldat = w_array[83].ToString().Replace("//obrazo_treetab_labeldat=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_print = w_array[84].ToString().Replace("//obrazo_treetab_print=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_title = w_array[85].ToString().Replace("//obrazo_treetab_title=", "");

                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_lablibdir = w_array[87].ToString().Replace("//obrazo_treetab_lablibdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_labfext = w_array[88].ToString().Replace("//obrazo_treetab_labfext=", "");

                // Nodetab settings occupy slots 89 to 98, with slot 96 skipped before the label
                // library entries.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_model = w_array[89].ToString().Replace("//obrazo_nodetab_model=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_test = w_array[90].ToString().Replace("//obrazo_nodetab_test=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_order = w_array[91].ToString().Replace("//obrazo_nodetab_order=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_outtab = w_array[92].ToString().Replace("//obrazo_nodetab_outtab=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_labeldat = w_array[93].ToString().Replace("//obrazo_nodetab_labeldat=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_print = w_array[94].ToString().Replace("//obrazo_nodetab_print=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_title = w_array[95].ToString().Replace("//obrazo_nodetab_title=", "");

                WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_lablibdir = w_array[97].ToString().Replace("//obrazo_nodetab_lablibdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_labfext = w_array[98].ToString().Replace("//obrazo_nodetab_labfext=", "");

                // Treescore settings occupy slots 99 to 110, with slot 108 skipped before libdir.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_model = w_array[99].ToString().Replace("//obrazo_treescore_model=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data = w_array[100].ToString().Replace("//obrazo_treescore_data=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_outscore = w_array[101].ToString().Replace("//obrazo_treescore_outscore=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_pred = w_array[102].ToString().Replace("//obrazo_treescore_pred=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_outmodel = w_array[103].ToString().Replace("//obrazo_treescore_outmodel=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_y = w_array[104].ToString().Replace("//obrazo_treescore_y=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_target = w_array[105].ToString().Replace("//obrazo_treescore_target=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_unmatch = w_array[106].ToString().Replace("//obrazo_treescore_unmatch=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_outcode = w_array[107].ToString().Replace("//obrazo_treescore_outcode=", "");

                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_libdir = w_array[109].ToString().Replace("//obrazo_treescore_libdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_fext = w_array[110].ToString().Replace("//obrazo_treescore_fext=", "");

                // Gainchart settings occupy slots 111 to 129. Slots 123 and 125 are skipped,
                // around the title in slot 124.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_model = w_array[111].ToString().Replace("//obrazo_gainchart_model=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_test = w_array[112].ToString().Replace("//obrazo_gainchart_test=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_data = w_array[113].ToString().Replace("//obrazo_gainchart_data=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_y = w_array[114].ToString().Replace("//obrazo_gainchart_y=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_target = w_array[115].ToString().Replace("//obrazo_gainchart_target=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_pred = w_array[116].ToString().Replace("//obrazo_gainchart_pred=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_type = w_array[117].ToString().Replace("//obrazo_gainchart_type=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_TP = w_array[118].ToString().Replace("//obrazo_gainchart_TP=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_FP = w_array[119].ToString().Replace("//obrazo_gainchart_FP=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_TN = w_array[120].ToString().Replace("//obrazo_gainchart_TN=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_FN = w_array[121].ToString().Replace("//obrazo_gainchart_FN=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_count = w_array[122].ToString().Replace("//obrazo_gainchart_count=", "");

                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_title = w_array[124].ToString().Replace("//obrazo_gainchart_title=", "");

                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_libdir = w_array[126].ToString().Replace("//obrazo_gainchart_libdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_fext = w_array[127].ToString().Replace("//obrazo_gainchart_fext=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_ytype = w_array[128].ToString().Replace("//obrazo_gainchart_ytype=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_gain = w_array[129].ToString().Replace("//obrazo_gainchart_gain=", "");

                // Compareplot settings occupy slots 130 to 145. Slots 139 and 141 are skipped,
                // around the title in slot 140.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_model = w_array[130].ToString().Replace("//obrazo_compareplot_model=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_test = w_array[131].ToString().Replace("//obrazo_compareplot_test=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data = w_array[132].ToString().Replace("//obrazo_compareplot_data=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_y = w_array[133].ToString().Replace("//obrazo_compareplot_y=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_target = w_array[134].ToString().Replace("//obrazo_compareplot_target=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_pred = w_array[135].ToString().Replace("//obrazo_compareplot_pred=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupnode = w_array[136].ToString().Replace("//obrazo_compareplot_groupnode=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_plotobs = w_array[137].ToString().Replace("//obrazo_compareplot_plotobs=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_axis = w_array[138].ToString().Replace("//obrazo_compareplot_axis=", "");

                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_title = w_array[140].ToString().Replace("//obrazo_compareplot_title=", "");

                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_libdir = w_array[142].ToString().Replace("//obrazo_compareplot_libdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_fext = w_array[143].ToString().Replace("//obrazo_compareplot_fext=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_ytype = w_array[144].ToString().Replace("//obrazo_compareplot_ytype=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_compare = w_array[145].ToString().Replace("//obrazo_compareplot_compare=", "");

                // Correcttab settings occupy slots 146 to 159, with slot 155 skipped after the
                // title.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_model = w_array[146].ToString().Replace("//obrazo_correcttab_model=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_test = w_array[147].ToString().Replace("//obrazo_correcttab_test=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_data = w_array[148].ToString().Replace("//obrazo_correcttab_data=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_y = w_array[149].ToString().Replace("//obrazo_correcttab_y=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_target = w_array[150].ToString().Replace("//obrazo_correcttab_target=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_pred = w_array[151].ToString().Replace("//obrazo_correcttab_pred=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_count = w_array[152].ToString().Replace("//obrazo_correcttab_count=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_cutoff = w_array[153].ToString().Replace("//obrazo_correcttab_cutoff=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_title = w_array[154].ToString().Replace("//obrazo_correcttab_title=", "");

                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_libdir = w_array[156].ToString().Replace("//obrazo_correcttab_libdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_fext = w_array[157].ToString().Replace("//obrazo_correcttab_fext=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_ytype = w_array[158].ToString().Replace("//obrazo_correcttab_ytype=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_correct = w_array[159].ToString().Replace("//obrazo_correcttab_correct=", "");

                // Treecut settings occupy slots 160 to 168, with slot 165 skipped before the label
                // entries.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_model = w_array[160].ToString().Replace("//obrazo_treecut_model=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_outmodel = w_array[161].ToString().Replace("//obrazo_treecut_outmodel=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_maxlvl = w_array[162].ToString().Replace("//obrazo_treecut_maxlvl=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_cutnode = w_array[163].ToString().Replace("//obrazo_treecut_cutnode=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_outtwig = w_array[164].ToString().Replace("//obrazo_treecut_outtwig=", "");

                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_labeldat = w_array[166].ToString().Replace("//obrazo_treecut_labeldat=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_lablibdir = w_array[167].ToString().Replace("//obrazo_treecut_lablibdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treecut_labfext = w_array[168].ToString().Replace("//obrazo_treecut_labfext=", "");

                // Treeadd settings occupy slots 169 to 176, with slot 173 skipped before the label
                // entries.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_model = w_array[169].ToString().Replace("//obrazo_treeadd_model=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_outmodel = w_array[170].ToString().Replace("//obrazo_treeadd_outmodel=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_addnode = w_array[171].ToString().Replace("//obrazo_treeadd_addnode=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_addtwig = w_array[172].ToString().Replace("//obrazo_treeadd_addtwig=", "");

                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_labeldat = w_array[174].ToString().Replace("//obrazo_treeadd_labeldat=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_lablibdir = w_array[175].ToString().Replace("//obrazo_treeadd_lablibdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_labfext = w_array[176].ToString().Replace("//obrazo_treeadd_labfext=", "");

                // Treescore2 settings occupy slots 177 to 180; slot 181 is skipped before slot 182
                // below.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore2_model = w_array[177].ToString().Replace("//obrazo_treescore2_model=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore2_pred = w_array[178].ToString().Replace("//obrazo_treescore2_pred=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore2_unmatch = w_array[179].ToString().Replace("//obrazo_treescore2_unmatch=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore2_outcode = w_array[180].ToString().Replace("//obrazo_treescore2_outcode=", "");

                //SAS解析モード追加0627 2013
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_precat = w_array[182].ToString().Replace("//obrazo_tree_precat=", "");

                //データ入力モード追加0627 2013
                WindowsFormsApplication1.Properties.Settings.Default.data_read_inputtype = w_array[183].ToString().Replace("//data_read_inputtype=", "");
                // The data-read settings run on consecutive slots 183 to 190.
                WindowsFormsApplication1.Properties.Settings.Default.data_read_csvdata = w_array[184].ToString().Replace("//data_read_csvdata=", "");
                WindowsFormsApplication1.Properties.Settings.Default.data_read_sasdata = w_array[185].ToString().Replace("//data_read_sasdata=", "");
                WindowsFormsApplication1.Properties.Settings.Default.data_read_checkBox1 = w_array[186].ToString().Replace("//data_read_checkBox1=", "");
                WindowsFormsApplication1.Properties.Settings.Default.data_read_checkBox2 = w_array[187].ToString().Replace("//data_read_checkBox2=", "");
                WindowsFormsApplication1.Properties.Settings.Default.data_read_outname = w_array[188].ToString().Replace("//data_read_outname=", "");
                WindowsFormsApplication1.Properties.Settings.Default.data_read_libdir = w_array[189].ToString().Replace("//data_read_libdir=", "");
                WindowsFormsApplication1.Properties.Settings.Default.data_read_fext = w_array[190].ToString().Replace("//data_read_fext=", "");

                //フォーマット修正モード追加0627 2013
                WindowsFormsApplication1.Properties.Settings.Default.format_def_inputtype = w_array[191].ToString().Replace("//format_def_inputtype=", "");
                // The format-definition settings run on consecutive slots 191 to 196.
                WindowsFormsApplication1.Properties.Settings.Default.format_def_data = w_array[192].ToString().Replace("//format_def_data=", "");
                WindowsFormsApplication1.Properties.Settings.Default.format_def_csvdata = w_array[193].ToString().Replace("//format_def_csvdata=", "");
                WindowsFormsApplication1.Properties.Settings.Default.format_def_saspgm = w_array[194].ToString().Replace("//format_def_saspgm=", "");
                WindowsFormsApplication1.Properties.Settings.Default.format_def_remove_label = w_array[195].ToString().Replace("//format_def_remove_label=", "");
                WindowsFormsApplication1.Properties.Settings.Default.format_def_remove_format = w_array[196].ToString().Replace("//format_def_remove_format=", "");

                //データ変換モード追加0627 2013
                WindowsFormsApplication1.Properties.Settings.Default.data_conv_data = w_array[197].ToString().Replace("//data_conv_data=", "");
                // The data-conversion settings run on consecutive slots 197 to 201.
                WindowsFormsApplication1.Properties.Settings.Default.data_conv_outdata = w_array[198].ToString().Replace("//data_conv_outdata=", "");
                WindowsFormsApplication1.Properties.Settings.Default.data_conv_num_to_char = w_array[199].ToString().Replace("//data_conv_num_to_char=", "");
                WindowsFormsApplication1.Properties.Settings.Default.data_conv_char_to_num = w_array[200].ToString().Replace("//data_conv_char_to_num=", "");
                WindowsFormsApplication1.Properties.Settings.Default.data_conv_saspgm = w_array[201].ToString().Replace("//data_conv_saspgm=", "");

                // Slots 202 to 204 hold the ytype values for tree, cross and datasamp, in that
                // order.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_ytype = w_array[202].ToString().Replace("//obrazo_tree_ytype=", "");

                WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_ytype = w_array[203].ToString().Replace("//obrazo_cross_ytype=", "");

                WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_ytype = w_array[204].ToString().Replace("//obrazo_datasamp_ytype=", "");

                //データ数10万件以上のときに描画する件数を決めます。 R2.2       
                WindowsFormsApplication1.Properties.Settings.Default.disp_obs = w_array[205].ToString().Replace("//disp_obs=", "");

                // Slots 206 and 207 hold two gainchart settings, read apart from the main
                // gainchart group.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_groupnode = w_array[206].ToString().Replace("//obrazo_gainchart_groupnode=", "");
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_pos = w_array[207].ToString().Replace("//obrazo_gainchart_pos=", "");

                //ロジスティック回帰 モデルファイル作成 R1.3　2013/7/5
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_data = w_array[208].ToString().Replace("//stat_model_data=", "");
                // The stat_model settings run on slots 208 to 220; slot 221 after them holds the
                // version setting.
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_testdata = w_array[209].ToString().Replace("//stat_model_testdata=", "");
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_y = w_array[210].ToString().Replace("//stat_model_y=", "");
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_target = w_array[211].ToString().Replace("//stat_model_target=", "");
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_classx = w_array[212].ToString().Replace("//stat_model_classx=", "");
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_numx = w_array[213].ToString().Replace("//stat_model_numx=", "");
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_intselect = w_array[214].ToString().Replace("//stat_model_intselect=", "");
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_maxiter = w_array[215].ToString().Replace("//stat_model_maxiter=", "");
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_selection = w_array[216].ToString().Replace("//stat_model_selection=", "");
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_slentry = w_array[217].ToString().Replace("//stat_model_slentry=", "");
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_slstay = w_array[218].ToString().Replace("//stat_model_slstay=", "");
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_ParameterEstimates = w_array[219].ToString().Replace("//stat_model_ParameterEstimates=", "");
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_outcode = w_array[220].ToString().Replace("//stat_model_outcode=", "");

                //SASマクロバージョンチェック用追加 R2.7         
                WindowsFormsApplication1.Properties.Settings.Default.version = w_array[221].ToString().Replace("//version=", "");

                // Slot 222 is the last slot read unconditionally. A parm.txt with fewer than 223
                // header lines leaves some slot up to here null, and the ToString call then throws
                // before anything is saved.
                WindowsFormsApplication1.Properties.Settings.Default.stat_model_ytype = w_array[222].ToString().Replace("//stat_model_ytype=", "");

                //オプション設定追加 R2.10
                if (storecount >= 311)
                {
                    // Reached when storecount is at least 311, meaning parm.txt has at least 312
                    // physical lines counting blanks and continuations. For example, 312 lines
                    // give storecount 311 and take this branch, while 311 lines give 310 and take
                    // the defaults. The test counts lines, not header slots.
                    WindowsFormsApplication1.Properties.Settings.Default.settei_language = w_array[223].ToString().Replace("//settei_language=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.settei_graph_language = w_array[224].ToString().Replace("//settei_graph_language=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.settei_encoding = w_array[225].ToString().Replace("//settei_encoding=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.settei_dev = w_array[226].ToString().Replace("//settei_dev=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.settei_aicf = w_array[227].ToString().Replace("//settei_aicf=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.settei_pctf = w_array[228].ToString().Replace("//settei_pctf=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.settei_r2f = w_array[229].ToString().Replace("//settei_r2f=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.settei_meanf = w_array[230].ToString().Replace("//settei_meanf=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.settei_d_label = w_array[231].ToString().Replace("//settei_d_label=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.settei_c_label = w_array[232].ToString().Replace("//settei_c_label=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.settei_dif_label = w_array[233].ToString().Replace("//settei_dif_label=", "");
                    //条件絞込み機能追加 R2.9
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_hikaku = w_array[234].ToString().Replace("//obrazo_compareplot_data_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_value = w_array[235].ToString().Replace("//obrazo_compareplot_data_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_var = w_array[236].ToString().Replace("//obrazo_compareplot_data_where_var=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupnum = w_array[237].ToString().Replace("//obrazo_compareplot_groupnum=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupvar = w_array[238].ToString().Replace("//obrazo_compareplot_groupvar=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_data_where_hikaku = w_array[239].ToString().Replace("//obrazo_correcttab_data_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_data_where_value = w_array[240].ToString().Replace("//obrazo_correcttab_data_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_data_where_var = w_array[241].ToString().Replace("//obrazo_correcttab_data_where_var=", "");
                    // The cross control and filter settings take slots 242 to 248 in this branch.
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_control = w_array[242].ToString().Replace("//obrazo_cross_control=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_control_where_hikaku = w_array[243].ToString().Replace("//obrazo_cross_control_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_control_where_value = w_array[244].ToString().Replace("//obrazo_cross_control_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_control_where_var = w_array[245].ToString().Replace("//obrazo_cross_control_where_var=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_data_where_hikaku = w_array[246].ToString().Replace("//obrazo_cross_data_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_data_where_value = w_array[247].ToString().Replace("//obrazo_cross_data_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_data_where_var = w_array[248].ToString().Replace("//obrazo_cross_data_where_var=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_nolabel = w_array[249].ToString().Replace("//obrazo_crossplot_nolabel=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_order = w_array[250].ToString().Replace("//obrazo_crossplot_order=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_nolabel = w_array[251].ToString().Replace("//obrazo_crosstab_nolabel=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_order = w_array[252].ToString().Replace("//obrazo_crosstab_order=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_data_where_hikaku = w_array[253].ToString().Replace("//obrazo_datasamp_data_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_data_where_value = w_array[254].ToString().Replace("//obrazo_datasamp_data_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_data_where_var = w_array[255].ToString().Replace("//obrazo_datasamp_data_where_var=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_data_where_hikaku = w_array[256].ToString().Replace("//obrazo_gainchart_data_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_data_where_value = w_array[257].ToString().Replace("//obrazo_gainchart_data_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_data_where_var = w_array[258].ToString().Replace("//obrazo_gainchart_data_where_var=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_groupnum = w_array[259].ToString().Replace("//obrazo_gainchart_groupnum=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_groupvar = w_array[260].ToString().Replace("//obrazo_gainchart_groupvar=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_detail = w_array[261].ToString().Replace("//obrazo_nodetab_detail=", "");
                    // The tree control, cross-validation and filter settings take slots 262 to
                    // 278.
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_control = w_array[262].ToString().Replace("//obrazo_tree_control=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_control_where_hikaku = w_array[263].ToString().Replace("//obrazo_tree_control_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_control_where_value = w_array[264].ToString().Replace("//obrazo_tree_control_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_control_where_var = w_array[265].ToString().Replace("//obrazo_tree_control_where_var=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_cv_fold = w_array[266].ToString().Replace("//obrazo_tree_cv_fold=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_cv_seed = w_array[267].ToString().Replace("//obrazo_tree_cv_seed=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_data_where_hikaku = w_array[268].ToString().Replace("//obrazo_tree_data_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_data_where_value = w_array[269].ToString().Replace("//obrazo_tree_data_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_data_where_var = w_array[270].ToString().Replace("//obrazo_tree_data_where_var=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testcontrol = w_array[271].ToString().Replace("//obrazo_tree_testcontrol=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testcontrol_where_hikaku = w_array[272].ToString().Replace("//obrazo_tree_testcontrol_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testcontrol_where_value = w_array[273].ToString().Replace("//obrazo_tree_testcontrol_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testcontrol_where_var = w_array[274].ToString().Replace("//obrazo_tree_testcontrol_where_var=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata_CV_flg = w_array[275].ToString().Replace("//obrazo_tree_testdata_CV_flg=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata_where_hikaku = w_array[276].ToString().Replace("//obrazo_tree_testdata_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata_where_value = w_array[277].ToString().Replace("//obrazo_tree_testdata_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata_where_var = w_array[278].ToString().Replace("//obrazo_tree_testdata_where_var=", "");
                    // The treescore control and data settings take slots 279 to 288.
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control = w_array[279].ToString().Replace("//obrazo_treescore_control=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control_pred = w_array[280].ToString().Replace("//obrazo_treescore_control_pred=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control_where_hikaku = w_array[281].ToString().Replace("//obrazo_treescore_control_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control_where_value = w_array[282].ToString().Replace("//obrazo_treescore_control_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control_where_var = w_array[283].ToString().Replace("//obrazo_treescore_control_where_var=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data_pred = w_array[284].ToString().Replace("//obrazo_treescore_data_pred=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data_where_hikaku = w_array[285].ToString().Replace("//obrazo_treescore_data_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data_where_value = w_array[286].ToString().Replace("//obrazo_treescore_data_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data_where_var = w_array[287].ToString().Replace("//obrazo_treescore_data_where_var=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_predtype = w_array[288].ToString().Replace("//obrazo_treescore_predtype=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_detail = w_array[289].ToString().Replace("//obrazo_treetab_detail=", "");
                    // The upliftchart settings take slots 290 to 309, and gainchart_relative
                    // follows in slot 310.
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control = w_array[290].ToString().Replace("//obrazo_upliftchart_control=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control_pred = w_array[291].ToString().Replace("//obrazo_upliftchart_control_pred=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control_where_hikaku = w_array[292].ToString().Replace("//obrazo_upliftchart_control_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control_where_value = w_array[293].ToString().Replace("//obrazo_upliftchart_control_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control_where_var = w_array[294].ToString().Replace("//obrazo_upliftchart_control_where_var=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data = w_array[295].ToString().Replace("//obrazo_upliftchart_data=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data_pred = w_array[296].ToString().Replace("//obrazo_upliftchart_data_pred=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data_where_hikaku = w_array[297].ToString().Replace("//obrazo_upliftchart_data_where_hikaku=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data_where_value = w_array[298].ToString().Replace("//obrazo_upliftchart_data_where_value=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data_where_var = w_array[299].ToString().Replace("//obrazo_upliftchart_data_where_var=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_groupnum = w_array[300].ToString().Replace("//obrazo_upliftchart_groupnum=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_groupvar = w_array[301].ToString().Replace("//obrazo_upliftchart_groupvar=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_model = w_array[302].ToString().Replace("//obrazo_upliftchart_model=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_relative = w_array[303].ToString().Replace("//obrazo_upliftchart_relative=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_target = w_array[304].ToString().Replace("//obrazo_upliftchart_target=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_test = w_array[305].ToString().Replace("//obrazo_upliftchart_test=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_title = w_array[306].ToString().Replace("//obrazo_upliftchart_title=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_uplift = w_array[307].ToString().Replace("//obrazo_upliftchart_uplift=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_y = w_array[308].ToString().Replace("//obrazo_upliftchart_y=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_groupnode = w_array[309].ToString().Replace("//obrazo_upliftchart_groupnode=", "");
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_relative = w_array[310].ToString().Replace("//obrazo_gainchart_relative=", "");
                    // The slot 311 line carries the prefix '//obrazo_settei_amountf=', not the
                    // setting's own name. Only that exact prefix is stripped, so the line must be
                    // written with it for the value to come out bare.
                    WindowsFormsApplication1.Properties.Settings.Default.settei_amountf = w_array[311].ToString().Replace("//obrazo_settei_amountf=", "");

                }
                else if (storecount < 311)
                {
                    // Shorter files get fixed defaults for every setting the long-file branch
                    // would read. The language, encoding, device and display-format options come
                    // first, followed by the filter and grouping settings.
                    WindowsFormsApplication1.Properties.Settings.Default.settei_language = "JAPANESE";
                    WindowsFormsApplication1.Properties.Settings.Default.settei_graph_language = "ENGLISH";
                    WindowsFormsApplication1.Properties.Settings.Default.settei_encoding = "shift-jis";
                    WindowsFormsApplication1.Properties.Settings.Default.settei_dev = "GIF";
                    WindowsFormsApplication1.Properties.Settings.Default.settei_aicf = "BEST8.";
                    // The numeric display formats default to '7.2' for the percentage format and
                    // '5.3' for the r2f format.
                    WindowsFormsApplication1.Properties.Settings.Default.settei_pctf = "7.2";
                    WindowsFormsApplication1.Properties.Settings.Default.settei_r2f = "5.3";
                    WindowsFormsApplication1.Properties.Settings.Default.settei_meanf = "BEST8.";
                    // The three label settings default to '[D]', '[C]' and '[D]-[C]', matching one
                    // another's bracket style.
                    WindowsFormsApplication1.Properties.Settings.Default.settei_d_label = "[D]";
                    WindowsFormsApplication1.Properties.Settings.Default.settei_c_label = "[C]";
                    WindowsFormsApplication1.Properties.Settings.Default.settei_dif_label = "[D]-[C]";
                    //条件絞込み機能追加 R2.9
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_hikaku = "=";
                    // Each comparison operator defaults to '=', while its variable and value
                    // default to empty strings.
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_var = "";
                    // Group counts default to '10' here and for gainchart and upliftchart below.
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupnum = "10";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupvar = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_data_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_data_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_correcttab_data_where_var = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_control = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_control_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_control_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_control_where_var = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_data_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_data_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_cross_data_where_var = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_nolabel = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_crossplot_order = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_nolabel = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_crosstab_order = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_data_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_data_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_datasamp_data_where_var = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_data_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_data_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_data_where_var = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_groupnum = "10";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_groupvar = "";
                    // The detail and flag switches default to 'N'.
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_nodetab_detail = "N";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_control = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_control_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_control_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_control_where_var = "";
                    // Cross-validation defaults to 5 folds with seed 1.
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_cv_fold = "5";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_cv_seed = "1";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_data_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_data_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_data_where_var = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testcontrol = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testcontrol_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testcontrol_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testcontrol_where_var = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata_CV_flg = "N";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_tree_testdata_where_var = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control_pred = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_control_where_var = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data_pred = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_data_where_var = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treescore_predtype = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_treetab_detail = "N";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control_pred = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control_where_var = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_control = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data_pred = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data_where_hikaku = "=";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data_where_value = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_data_where_var = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_groupnum = "10";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_groupvar = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_model = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_relative = "N";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_target = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_test = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_title = "";
                    // The uplift variable name defaults to '_uplift'.
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_uplift = "_uplift";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_y = "";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_upliftchart_groupnode = "N";
                    WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_relative = "N";
                    // The amount format defaults to 'comma16.'.
                    WindowsFormsApplication1.Properties.Settings.Default.settei_amountf = "comma16.";

                }

                // Persists the loaded values. This happens before the html rebuild, so an
                // exception while copying reports leaves the new settings already saved.
                WindowsFormsApplication1.Properties.Settings.Default.Save();

                // The whole rootfolder\html tree is removed recursively before the set's reports
                // are copied in.
                try
                {
                    // Checking first avoids an exception when the folder is absent.
                    if (Directory.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\" + "html"))
                    {
                        Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\" + "html",true);
                    }
                }
                catch
                {
                    // Any failure to delete lands here. The user is told to remove the folder by
                    // hand, and the load then carries on.
                    MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. " +
                                    "手動で削除してください.", (WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\html")),
                                    "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                // Read again because rootfolder is the base for every folder created below.
                string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

                // Directory.CreateDirectory creates any missing parent folders and succeeds
                // without change when the folder already exists, so these calls also work if the
                // delete above failed.
                DirectoryInfo dint3 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\", rootfolder));
                DirectoryInfo dint4 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\cross\\", rootfolder));
                DirectoryInfo dint5 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\crosstab\\", rootfolder));
                DirectoryInfo dint6 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\crossplot1\\", rootfolder));
                DirectoryInfo dint7 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\crossplot2\\", rootfolder));
                DirectoryInfo dint8 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\tree_treetab\\", rootfolder));
                DirectoryInfo dint9 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\tree_gainchart\\", rootfolder));
                DirectoryInfo dint10 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\tree_compareplot\\", rootfolder));
                DirectoryInfo dint11 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\treetab\\", rootfolder));
                DirectoryInfo dint12 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\nodetab\\", rootfolder));
                DirectoryInfo dint13 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\treescore\\", rootfolder));
                DirectoryInfo dint14 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\gainchart\\", rootfolder));
                DirectoryInfo dint15 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\compareplot\\", rootfolder));
                DirectoryInfo dint16 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\correcttab\\", rootfolder));
                DirectoryInfo dint17 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\treecut\\", rootfolder));
                DirectoryInfo dint18 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\treeadd\\", rootfolder));
                DirectoryInfo dint19 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\treescore2\\", rootfolder));
                // A temp folder is created alongside the report folders, but nothing is copied
                // into it here.
                DirectoryInfo dint20 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\temp\\", rootfolder));
                // The three stat_ folders are created with the rest, before any copying starts.
                DirectoryInfo dint33 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\stat_output\\", rootfolder));
                DirectoryInfo dint34 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\stat_gainchart\\", rootfolder));
                DirectoryInfo dint35 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\stat_compareplot\\", rootfolder));



                // Destination root for every copy below.
                string tosaki_uplift = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\" + "html";
                string base_uplift = WindowsFormsApplication1.Properties.Settings.Default.parmsetdir + "\\" + selected.Text;
                // Each report follows the same pattern: build the destination and source paths,
                // and copy only when the source file exists. File.Copy without an overwrite flag
                // throws IOException if the destination is already present, which happens only if
                // the delete above failed.
                string toCopyFilePath1 = String.Format("{0}\\crosstab\\obrazo_crosstab1.html", tosaki_uplift);
                string target1 = String.Format("{0}\\html\\crosstab\\obrazo_crosstab1.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\crosstab\\obrazo_crosstab1.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }
                // The second crosstab page is copied independently, so either page can be present
                // without the other.
                toCopyFilePath1 = String.Format("{0}\\crosstab\\obrazo_crosstab2.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\crosstab\\obrazo_crosstab2.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\crosstab\\obrazo_crosstab2.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }

                // For the crossplot1 report the HTML and its images travel together: the GIF files
                // are copied only when the HTML page exists.
                toCopyFilePath1 = String.Format("{0}\\crossplot1\\obrazo_crossplot1.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\crossplot1\\obrazo_crossplot1.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\crossplot1\\obrazo_crossplot1.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                    // Copies every .gif directly inside the source subfolder, keeping each file's
                    // name. The folder is known to exist because its HTML file was just found.
                    foreach (string uplift_file in System.IO.Directory.GetFiles(
                        base_uplift + "\\html\\crossplot1", "*.gif"))
                    {
                        string copyFileName = System.IO.Path.GetFileName(uplift_file);
                        System.IO.File.Copy(uplift_file, (String.Format("{0}\\crossplot1\\", tosaki_uplift) + copyFileName));
                    }
                }
                // Same HTML-plus-GIF pattern for crossplot2.
                toCopyFilePath1 = String.Format("{0}\\crossplot2\\obrazo_crossplot2.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\crossplot2\\obrazo_crossplot2.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\crossplot2\\obrazo_crossplot2.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                    foreach (string uplift_file in System.IO.Directory.GetFiles(
                        base_uplift + "\\html\\crossplot2", "*.gif"))
                    {
                        string copyFileName = System.IO.Path.GetFileName(uplift_file);
                        System.IO.File.Copy(uplift_file, (String.Format("{0}\\crossplot2\\", tosaki_uplift) + copyFileName));
                    }
                }
                // The treetab page has no image files, so only the HTML is copied.
                toCopyFilePath1 = String.Format("{0}\\treetab\\obrazo_treetab.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\treetab\\obrazo_treetab.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\treetab\\obrazo_treetab.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }
                // The nodetab page is copied on its own, with no images.
                toCopyFilePath1 = String.Format("{0}\\nodetab\\obrazo_nodetab.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\nodetab\\obrazo_nodetab.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\nodetab\\obrazo_nodetab.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }
                // The gainchart page is copied together with its GIF images.
                toCopyFilePath1 = String.Format("{0}\\gainchart\\obrazo_gainchart.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\gainchart\\obrazo_gainchart.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\gainchart\\obrazo_gainchart.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                    foreach (string uplift_file in System.IO.Directory.GetFiles(
                        base_uplift + "\\html\\gainchart", "*.gif"))
                    {
                        string copyFileName = System.IO.Path.GetFileName(uplift_file);
                        System.IO.File.Copy(uplift_file, (String.Format("{0}\\gainchart\\", tosaki_uplift) + copyFileName));
                    }
                }
                // The compareplot page is copied together with its GIF images.
                toCopyFilePath1 = String.Format("{0}\\compareplot\\obrazo_compareplot.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\compareplot\\obrazo_compareplot.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\compareplot\\obrazo_compareplot.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                    foreach (string uplift_file in System.IO.Directory.GetFiles(
                        base_uplift + "\\html\\compareplot", "*.gif"))
                    {
                        string copyFileName = System.IO.Path.GetFileName(uplift_file);
                        System.IO.File.Copy(uplift_file, (String.Format("{0}\\compareplot\\", tosaki_uplift) + copyFileName));
                    }
                }
                // The cross folder can receive two pages, obrazo_cross.html and
                // obrazo_cross2.html, each copied only if present.
                toCopyFilePath1 = String.Format("{0}\\cross\\obrazo_cross.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\cross\\obrazo_cross.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\cross\\obrazo_cross.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }
                toCopyFilePath1 = String.Format("{0}\\cross\\obrazo_cross2.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\cross\\obrazo_cross2.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\cross\\obrazo_cross2.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }
                // The tree_treetab folder reuses the file name obrazo_treetab.html; the folder,
                // not the file name, tells it apart from the treetab copy.
                toCopyFilePath1 = String.Format("{0}\\tree_treetab\\obrazo_treetab.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\tree_treetab\\obrazo_treetab.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\tree_treetab\\obrazo_treetab.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }
                // The tree_gainchart page is copied with its images, like the plain gainchart.
                toCopyFilePath1 = String.Format("{0}\\tree_gainchart\\obrazo_gainchart.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\tree_gainchart\\obrazo_gainchart.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\tree_gainchart\\obrazo_gainchart.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                    foreach (string uplift_file in System.IO.Directory.GetFiles(
                        base_uplift + "\\html\\tree_gainchart", "*.gif"))
                    {
                        string copyFileName = System.IO.Path.GetFileName(uplift_file);
                        System.IO.File.Copy(uplift_file, (String.Format("{0}\\tree_gainchart\\", tosaki_uplift) + copyFileName));
                    }
                }
                // The tree_compareplot page is copied with its images.
                toCopyFilePath1 = String.Format("{0}\\tree_compareplot\\obrazo_compareplot.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\tree_compareplot\\obrazo_compareplot.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\tree_compareplot\\obrazo_compareplot.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                    foreach (string uplift_file in System.IO.Directory.GetFiles(
                        base_uplift + "\\html\\tree_compareplot", "*.gif"))
                    {
                        string copyFileName = System.IO.Path.GetFileName(uplift_file);
                        System.IO.File.Copy(uplift_file, (String.Format("{0}\\tree_compareplot\\", tosaki_uplift) + copyFileName));
                    }
                }
                // The treeadd and treecut folders both hold a file named obrazo_treetab.html, each
                // copied from its own subfolder.
                toCopyFilePath1 = String.Format("{0}\\treeadd\\obrazo_treetab.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\treeadd\\obrazo_treetab.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\treeadd\\obrazo_treetab.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }
                toCopyFilePath1 = String.Format("{0}\\treecut\\obrazo_treetab.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\treecut\\obrazo_treetab.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\treecut\\obrazo_treetab.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }
                // The treescore folder carries obrazo_outscore.html.
                toCopyFilePath1 = String.Format("{0}\\treescore\\obrazo_outscore.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\treescore\\obrazo_outscore.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\treescore\\obrazo_outscore.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }
                // The treescore2 folder carries obrazo_outcode.html.
                toCopyFilePath1 = String.Format("{0}\\treescore2\\obrazo_outcode.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\treescore2\\obrazo_outcode.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\treescore2\\obrazo_outcode.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }
                // The correcttab page is copied on its own.
                toCopyFilePath1 = String.Format("{0}\\correcttab\\obrazo_correcttab.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\correcttab\\obrazo_correcttab.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\correcttab\\obrazo_correcttab.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }

                // The stat_output page is copied on its own, with no images.
                toCopyFilePath1 = String.Format("{0}\\stat_output\\stat_output.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\stat_output\\stat_output.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\stat_output\\stat_output.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                }

                // The stat_gainchart page is copied together with its GIF images.
                toCopyFilePath1 = String.Format("{0}\\stat_gainchart\\stat_gainchart.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\stat_gainchart\\stat_gainchart.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\stat_gainchart\\stat_gainchart.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                    foreach (string uplift_file in System.IO.Directory.GetFiles(
                       base_uplift + "\\html\\stat_gainchart", "*.gif"))
                    {
                        string copyFileName = System.IO.Path.GetFileName(uplift_file);
                        System.IO.File.Copy(uplift_file, (String.Format("{0}\\stat_gainchart\\", tosaki_uplift) + copyFileName));
                    }
                }

                // The stat_compareplot page is copied together with its GIF images.
                toCopyFilePath1 = String.Format("{0}\\stat_compareplot\\stat_compareplot.html", tosaki_uplift);
                target1 = String.Format("{0}\\html\\stat_compareplot\\stat_compareplot.html", base_uplift);
                if (File.Exists(String.Format("{0}\\html\\stat_compareplot\\stat_compareplot.html", base_uplift)))
                {
                    File.Copy(target1, toCopyFilePath1);
                    foreach (string uplift_file in System.IO.Directory.GetFiles(
                        base_uplift + "\\html\\stat_compareplot", "*.gif"))
                    {
                        string copyFileName = System.IO.Path.GetFileName(uplift_file);
                        System.IO.File.Copy(uplift_file, (String.Format("{0}\\stat_compareplot\\", tosaki_uplift) + copyFileName));
                    }
                }
                // The two uplift folders are created here rather than with the other folders, just
                // before their copy step.
                DirectoryInfo dint21 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\tree_upliftchart\\", rootfolder));
                DirectoryInfo dint22 = Directory.CreateDirectory(String.Format("{0}\\" + "html" + "\\upliftchart\\", rootfolder));
                // The folder was created on the line above, so this check passes whenever that
                // creation succeeded. Both uplift copies therefore run under the same
                // source-exists rules as the other reports.
                if (Directory.Exists(String.Format("{0}\\upliftchart\\", tosaki_uplift)))
                {
                    toCopyFilePath1 = String.Format("{0}\\tree_upliftchart\\obrazo_upliftchart.html", tosaki_uplift);
                    target1 = String.Format("{0}\\html\\tree_upliftchart\\obrazo_upliftchart.html", base_uplift);
                    if (File.Exists(String.Format("{0}\\html\\tree_upliftchart\\obrazo_upliftchart.html", base_uplift)))
                    {
                        File.Copy(target1, toCopyFilePath1);
                        foreach (string uplift_file in System.IO.Directory.GetFiles(
                            base_uplift + "\\html\\tree_upliftchart", "*.gif"))
                        {
                            string copyFileName = System.IO.Path.GetFileName(uplift_file);
                            System.IO.File.Copy(uplift_file, (String.Format("{0}\\tree_upliftchart\\", tosaki_uplift) + copyFileName));
                        }
                    }
                    toCopyFilePath1 = String.Format("{0}\\upliftchart\\obrazo_upliftchart.html", tosaki_uplift);
                    target1 = String.Format("{0}\\html\\upliftchart\\obrazo_upliftchart.html", base_uplift);
                    if (File.Exists(String.Format("{0}\\html\\upliftchart\\obrazo_upliftchart.html", base_uplift)))
                    {
                        File.Copy(target1, toCopyFilePath1);
                        foreach (string uplift_file in System.IO.Directory.GetFiles(
                            base_uplift + "\\html\\upliftchart", "*.gif"))
                        {
                            string copyFileName = System.IO.Path.GetFileName(uplift_file);
                            System.IO.File.Copy(uplift_file, (String.Format("{0}\\upliftchart\\", tosaki_uplift) + copyFileName));
                        }
                    }
                }

                // Reports the set's full path, built from parmsetdir as it was reset during the
                // load.
                MessageBox.Show(String.Format("パラメータ {0} をロードしました", (WindowsFormsApplication1.Properties.Settings.Default.parmsetdir + "\\" + selected.Text)),
                                "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                
                // Disabling the button before closing prevents a second load from the same form.
                OK_btn.Enabled = false;
                // Closing ends the dialog once the load has finished.
                this.Close();

            }

        }

        /// <summary>
        /// Rebuilds every list sorted by the saved-time text. The direction toggles on
        /// sortflgnitiji, and the previously selected folder is selected again if it is still
        /// present. Folders that appeared or vanished since the last scan show up or disappear
        /// here.
        /// </summary>
        private void datetime_btn_Click(object sender, EventArgs e)
        {
            // The buttons are hidden first and shown again only if the earlier selection is found
            // in the rebuilt lists.
            OK_btn.Visible = false;
            disp_btn.Visible = false;
            rename_btn.Visible = false;
            delete_btn.Visible = false;
            // After clearing, no row is selected; the >= 0 guards in the SelectedIndexChanged
            // handlers cover that state.
            listBox_name.Items.Clear();
            listBox_yymmdd.Items.Clear();
            listBox_memo.Items.Clear();

            // Scans parmsetdir, which after a load in another form instance is rootfolder\parmset.
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.parmsetdir;

            //サブディレクトリを取得する
            ArrayList dirarray = new ArrayList();
            string dirs;
            ArrayList itemelement = new ArrayList();
            string listBox_yymmdd1, listBox_name1, listBox_memo1;

            foreach (string path in Directory.GetDirectories(rootfolder))
            {
                // Uses the same four-item rule as the constructor, so this list matches what the
                // constructor would show.
                if (Directory.Exists(path + "\\html") && File.Exists(path + "\\datetime.txt") && File.Exists(path + "\\memo.txt") && File.Exists(path + "\\parm.txt"))
                {
                    //リスト名称の追加
                    dirarray.Add(path + System.Environment.NewLine);
                }
            }
            for (int i = 0; i < dirarray.Count; i++)
            {
                // The newline added above is stripped here, leaving bare paths for the file reads.
                dirarray[i] = dirarray[i].ToString().Replace(System.Environment.NewLine, "");
            }
            //メモ欄の取得
            string[] dirarray1 = new string[dirarray.Count];
            for (int kazu = 0; kazu < dirarray.Count; kazu++)
            {
                using (FileStream fs = new FileStream(dirarray[kazu] + "\\memo.txt", FileMode.Open, FileAccess.Read,
                    FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((dirs = sr.ReadLine()) != null)
                        {
                            // The last line of memo.txt wins, and an empty file gives a null slot.
                            dirarray1[kazu] = dirs;
                        }
                    }
                }
            }
            //日時の取得
            string[] dirarray2 = new string[dirarray.Count];
            for (int kazu = 0; kazu < dirarray.Count; kazu++)
            {
                using (FileStream fs = new FileStream(dirarray[kazu] + "\\datetime.txt", FileMode.Open, FileAccess.Read,
                    FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((dirs = sr.ReadLine()) != null)
                        {
                            int indexpoi = dirs.IndexOf(" ");
                            // The last line of datetime.txt wins, and an empty file gives a null
                            // slot.
                            dirarray2[kazu] = dirs;
                        }
                    }
                }
            }
            //日時・フォルダ名・メモを連結する
            string[] dirarray3 = new string[dirarray.Count];
            for (int i = 0; i < dirarray.Count; i++)
            {
                // The key puts the datetime first, as in the constructor, so sorting orders rows
                // by saved time.
                dirarray3[i] = dirarray2[i] + "{}?*?{}" + System.IO.Path.GetFileName(dirarray[i].ToString()) + "//?*?//" + dirarray1[i];
            }
            // Ascending culture-aware sort; the flag below decides whether the rows are walked
            // forwards or backwards.
            Array.Sort(dirarray3);

            // With the flag at "1" the rows are walked from the end, giving descending order, and
            // the flag becomes "-1". Otherwise they are walked from the start, giving ascending
            // order, and the flag becomes "1". So two clicks in a row reverse each other.
            if (sortflgnitiji.Text == "1")
            {
                for (int i = dirarray.Count - 1; i >= 0; i--)
                {
                    string hoge = dirarray3[i].ToString();
                    int start = hoge.IndexOf("{}?*?{}");
                    int end = hoge.IndexOf("//?*?//");
                    // An empty datetime field puts the first marker at index 0; the name then
                    // starts at index 7.
                    if (start == 0)
                    {
                        listBox_yymmdd1 = "";
                        listBox_name1 = hoge.Substring(7, end - 7);
                        listBox_memo1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                    }
                    else
                    {
                        // Example: for "T1{}?*?{}setA//?*?//m", start is 2, end is 13, the date is
                        // "T1", the name is Substring(9, 4) and gives "setA", and the memo is "m".
                        listBox_yymmdd1 = hoge.Substring(0, start);
                        listBox_name1 = hoge.Substring(start + 7, end - (start + 7));
                        listBox_memo1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                    }

                    // The three lists are filled in the same order so that each index still
                    // describes one folder.
                    listBox_name.Items.Add(listBox_name1);
                    listBox_yymmdd.Items.Add(listBox_yymmdd1);
                    listBox_memo.Items.Add(listBox_memo1);
                }
                sortflgnitiji.Text = "-1";
            }
            else
            {
                // Ascending walk, used whenever the flag is not "1", including its initial "-1".
                for (int i = 0; i < dirarray.Count; i++)
                {
                    string hoge = dirarray3[i].ToString();
                    int start = hoge.IndexOf("{}?*?{}");
                    int end = hoge.IndexOf("//?*?//");
                    if (start == 0)
                    {
                        listBox_yymmdd1 = "";
                        listBox_name1 = hoge.Substring(7, end - 7);
                        listBox_memo1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                    }
                    else
                    {
                        listBox_yymmdd1 = hoge.Substring(0, start);
                        listBox_name1 = hoge.Substring(start + 7, end - (start + 7));
                        listBox_memo1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                    }
                    listBox_name.Items.Add(listBox_name1);
                    listBox_yymmdd.Items.Add(listBox_yymmdd1);
                    listBox_memo.Items.Add(listBox_memo1);
                }
                sortflgnitiji.Text = "1";
            }
            //選択しているやつと同じならば
            for (int i = 0; i < dirarray.Count; i++)
            {
                // Matches by folder name against selected.Text. Setting listBox_name.SelectedIndex
                // fires its handler, which also re-syncs the other lists, rewrites selected.Text
                // and aligns the scroll positions. If the folder was removed, no row matches and
                // the buttons stay hidden.
                if (listBox_name.Items[i].ToString() == selected.Text)
                {
                    this.listBox_name.SelectedIndex = i;
                    this.listBox_yymmdd.SelectedIndex = i;
                    this.listBox_memo.SelectedIndex = i;
                    OK_btn.Visible = true;
                    disp_btn.Visible = true;
                    rename_btn.Visible = true;
                    delete_btn.Visible = true;
                }
                
            }
        }

        /// <summary>
        /// Rebuilds every list sorted by memo text, toggling direction on sortflgmemo, then selects
        /// the previous folder again if it is present. Only the key layout and split order differ
        /// from datetime_btn_Click.
        /// </summary>
        private void memo_btn_Click(object sender, EventArgs e)
        {
            // The buttons are hidden until the earlier selection is found again in the rebuilt
            // lists.
            OK_btn.Visible = false;
            disp_btn.Visible = false;
            rename_btn.Visible = false;
            delete_btn.Visible = false;
            listBox_name.Items.Clear();
            listBox_yymmdd.Items.Clear();
            listBox_memo.Items.Clear();

            // Scans the same parameter folder as the other list builders.
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.parmsetdir;

            //サブディレクトリを取得する
            ArrayList dirarray = new ArrayList();
            string dirs;
            ArrayList itemelement = new ArrayList();
            string listBox_yymmdd1, listBox_name1, listBox_memo1;

            foreach (string path in Directory.GetDirectories(rootfolder))
            {
                // The same four-item rule decides which subfolders become rows.
                if (Directory.Exists(path + "\\html" ) && File.Exists(path + "\\datetime.txt") && File.Exists(path + "\\memo.txt") && File.Exists(path + "\\parm.txt"))
                {

                    //リスト名称の追加
                    dirarray.Add(path + System.Environment.NewLine);
                }
            }
            for (int i = 0; i < dirarray.Count; i++)
            {
                dirarray[i] = dirarray[i].ToString().Replace(System.Environment.NewLine, "");
            }
            //メモ欄の取得
            string[] dirarray1 = new string[dirarray.Count];
            for (int kazu = 0; kazu < dirarray.Count; kazu++)
            {
                using (FileStream fs = new FileStream(dirarray[kazu] + "\\memo.txt", FileMode.Open, FileAccess.Read,
                    FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((dirs = sr.ReadLine()) != null)
                        {
                            // The last line of memo.txt wins; an empty file gives an empty leading
                            // field in the key.
                            dirarray1[kazu] = dirs;
                        }
                    }
                }
            }
            //日時の取得
            string[] dirarray2 = new string[dirarray.Count];
            for (int kazu = 0; kazu < dirarray.Count; kazu++)
            {
                using (FileStream fs = new FileStream(dirarray[kazu] + "\\datetime.txt", FileMode.Open, FileAccess.Read,
                    FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((dirs = sr.ReadLine()) != null)
                        {
                            int indexpoi = dirs.IndexOf(" ");
                            // The last line of datetime.txt wins, and an empty file gives a null
                            // slot.
                            dirarray2[kazu] = dirs;
                        }
                    }
                }
            }
            //メモ・日時・フォルダ名を連結する
            string[] dirarray3 = new string[dirarray.Count];
            for (int i = 0; i < dirarray.Count; i++)
            {
                // The key order here is memo, datetime, folder name. For example, memo "m", time
                // "T1" and folder setA give "m{}?*?{}T1//?*?//setA". A memo containing either
                // marker string would mis-split, because the memo now comes first.
                dirarray3[i] = dirarray1[i] + "{}?*?{}" + dirarray2[i] + "//?*?//" + System.IO.Path.GetFileName(dirarray[i].ToString());
            }
            // Sorts ascending by memo text first; rows with equal memos then order by the datetime
            // that follows.
            Array.Sort(dirarray3);
            // With the flag at "1" the walk is descending and the flag becomes "-1"; otherwise the
            // walk is ascending and the flag becomes "1".
            if (sortflgmemo.Text == "1")
            {
                for (int i = dirarray.Count - 1; i >= 0; i--)
                {
                    string hoge = dirarray3[i].ToString();
                    int start = hoge.IndexOf("{}?*?{}");
                    int end = hoge.IndexOf("//?*?//");
                    // An empty memo puts the first marker at index 0, so the memo is empty and the
                    // datetime starts at index 7.
                    if (start == 0)
                    {
                        listBox_memo1 = "";
                        listBox_yymmdd1 = hoge.Substring(7, end - 7);
                        listBox_name1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                    }
                    else
                    {
                        // Example: for "m{}?*?{}T1//?*?//setA", start is 1 and end is 10. The memo
                        // is Substring(0, 1) and gives "m", the datetime is Substring(8, 2) and
                        // gives "T1", and the name is Substring(17, 4) and gives "setA".
                        listBox_memo1 = hoge.Substring(0, start);
                        listBox_yymmdd1 = hoge.Substring(start + 7, end - (start + 7));
                        listBox_name1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                    }

                    // The decoded fields go back to their own columns, so the three lists stay
                    // aligned by index whatever the sort column.
                    listBox_name.Items.Add(listBox_name1);
                    listBox_yymmdd.Items.Add(listBox_yymmdd1);
                    listBox_memo.Items.Add(listBox_memo1);
                }
                sortflgmemo.Text = "-1";
            }
            else
            {
                // Ascending walk, used whenever the memo flag is not "1".
                for (int i = 0; i < dirarray.Count; i++)
                {
                    string hoge = dirarray3[i].ToString();
                    int start = hoge.IndexOf("{}?*?{}");
                    int end = hoge.IndexOf("//?*?//");
                    if (start == 0)
                    {
                        listBox_memo1 = "";
                        listBox_yymmdd1 = hoge.Substring(7, end - 7);
                        listBox_name1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                    }
                    else
                    {
                        listBox_memo1 = hoge.Substring(0, start);
                        listBox_yymmdd1 = hoge.Substring(start + 7, end - (start + 7));
                        listBox_name1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                    }
                    listBox_name.Items.Add(listBox_name1);
                    listBox_yymmdd.Items.Add(listBox_yymmdd1);
                    listBox_memo.Items.Add(listBox_memo1);
                }
                sortflgmemo.Text = "1";
            }
            for (int i = 0; i < dirarray.Count; i++)
            {
                // Selects the row whose name equals selected.Text again; the SelectedIndexChanged
                // handlers take care of syncing the other lists and restoring the buttons.
                if (listBox_name.Items[i].ToString() == selected.Text)
                {
                    this.listBox_name.SelectedIndex = i;
                    this.listBox_yymmdd.SelectedIndex = i;
                    this.listBox_memo.SelectedIndex = i;
                    OK_btn.Visible = true;
                    disp_btn.Visible = true;
                    rename_btn.Visible = true;
                    delete_btn.Visible = true;
                }
            }
            
        }

        /// <summary>
        /// Closes without loading; settings and folders stay as they were.
        /// </summary>
        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();//自身を終了する
        }

        /// <summary>
        /// Rebuilds every list sorted by folder name, toggling direction on sortflgname, then
        /// selects the previous folder again. Folder names are unique within one directory, so this
        /// sort never has ties.
        /// </summary>
        private void name_btn_Click(object sender, EventArgs e)
        {
            // The buttons are hidden until the earlier selection is matched again.
            OK_btn.Visible = false;
            disp_btn.Visible = false;
            rename_btn.Visible = false;
            delete_btn.Visible = false;
            listBox_name.Items.Clear();
            listBox_yymmdd.Items.Clear();
            listBox_memo.Items.Clear();

            // Scans the same parameter folder as the other list builders.
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.parmsetdir;

            //サブディレクトリを取得する
            ArrayList dirarray = new ArrayList();
            string dirs;
            ArrayList itemelement = new ArrayList();
            string listBox_yymmdd1, listBox_name1, listBox_memo1;

            foreach (string path in Directory.GetDirectories(rootfolder))
            {
                // The same four-item rule decides which subfolders become rows.
                if (Directory.Exists(path + "\\html") && File.Exists(path + "\\datetime.txt") && File.Exists(path + "\\memo.txt") && File.Exists(path + "\\parm.txt"))
                {
                    //リスト名称の追加
                    dirarray.Add(path + System.Environment.NewLine);
                }
            }
            for (int i = 0; i < dirarray.Count; i++)
            {
                dirarray[i] = dirarray[i].ToString().Replace(System.Environment.NewLine, "");
            }
            //メモ欄の取得
            string[] dirarray1 = new string[dirarray.Count];
            for (int kazu = 0; kazu < dirarray.Count; kazu++)
            {
                using (FileStream fs = new FileStream(dirarray[kazu] + "\\memo.txt", FileMode.Open, FileAccess.Read,
                    FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((dirs = sr.ReadLine()) != null)
                        {
                            // The last line of memo.txt wins, and an empty file gives a null slot.
                            dirarray1[kazu] = dirs;
                        }
                    }
                }
            }
            //日時の取得
            string[] dirarray2 = new string[dirarray.Count];
            for (int kazu = 0; kazu < dirarray.Count; kazu++)
            {
                using (FileStream fs = new FileStream(dirarray[kazu] + "\\datetime.txt", FileMode.Open, FileAccess.Read,
                    FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        while ((dirs = sr.ReadLine()) != null)
                        {
                            int indexpoi = dirs.IndexOf(" ");
                            // The last line of datetime.txt wins, and an empty file gives a null
                            // slot.
                            dirarray2[kazu] = dirs;
                        }
                    }
                }
            }
            //フォルダ名・メモ・日時を連結する
            string[] dirarray3 = new string[dirarray.Count];
            for (int i = 0; i < dirarray.Count; i++)
            {
                // The key order is name, memo, datetime. For example, "setA{}?*?{}m//?*?//T1"
                // sorts by the folder name, which can never be empty, so the start == 0 branch is
                // not reached for a real folder.
                dirarray3[i] = System.IO.Path.GetFileName(dirarray[i].ToString()) + "{}?*?{}" + dirarray1[i] + "//?*?//" + dirarray2[i];
            }

            // Ascending culture-aware sort by folder name.
            Array.Sort(dirarray3);

            // With the flag at "1" the walk is descending and the flag becomes "-1"; otherwise the
            // walk is ascending and the flag becomes "1".
            if (sortflgname.Text == "1")
            {
                for (int i = dirarray.Count - 1; i >= 0; i--)
                {
                    string hoge = dirarray3[i].ToString();
                    int start = hoge.IndexOf("{}?*?{}");
                    int end = hoge.IndexOf("//?*?//");
                    if (start == 0)
                    {
                        listBox_name1 = "";
                        listBox_memo1 = hoge.Substring(7, end - 7);
                        listBox_yymmdd1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                    }
                    else
                    {
                        // Example: for "setA{}?*?{}m//?*?//T1", start is 4 and end is 12. The name
                        // is "setA", the memo is Substring(11, 1) and gives "m", and the datetime
                        // is the last two characters, "T1".
                        listBox_name1 = hoge.Substring(0, start);
                        listBox_memo1 = hoge.Substring(start + 7, end - (start + 7));
                        listBox_yymmdd1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                    }

                    listBox_name.Items.Add(listBox_name1);
                    listBox_yymmdd.Items.Add(listBox_yymmdd1);
                    listBox_memo.Items.Add(listBox_memo1);
                }
                sortflgname.Text = "-1";
            }
            else
            {
                // Ascending walk, used whenever the name flag is not "1".
                for (int i = 0; i < dirarray.Count; i++)
                {
                    string hoge = dirarray3[i].ToString();
                    int start = hoge.IndexOf("{}?*?{}");
                    int end = hoge.IndexOf("//?*?//");
                    if (start == 0)
                    {
                        listBox_name1 = "";
                        listBox_memo1 = hoge.Substring(7, end - 7);
                        listBox_yymmdd1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                    }
                    else
                    {
                        listBox_name1 = hoge.Substring(0, start);
                        listBox_memo1 = hoge.Substring(start + 7, end - (start + 7));
                        listBox_yymmdd1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                    }
                    listBox_name.Items.Add(listBox_name1);
                    listBox_yymmdd.Items.Add(listBox_yymmdd1);
                    listBox_memo.Items.Add(listBox_memo1);
                }
                sortflgname.Text = "1";
            }
            for (int i = 0; i < dirarray.Count; i++)
            {
                // Selects the same folder as before the sort; the SelectedIndexChanged handlers
                // restore the buttons and the other lists.
                if (listBox_name.Items[i].ToString() == selected.Text)
                {
                    this.listBox_name.SelectedIndex = i;
                    this.listBox_yymmdd.SelectedIndex = i;
                    this.listBox_memo.SelectedIndex = i;
                    OK_btn.Visible = true;
                    disp_btn.Visible = true;
                    rename_btn.Visible = true;
                    delete_btn.Visible = true;
                }
            }
        }

        /// <summary>
        /// Keeps the three lists on one row. Choosing a date selects the same index in the name and
        /// memo lists, shows the row buttons, records the folder name in selected, and copies this
        /// list's scroll position to the others. The SelectedIndex &gt;= 0 guard skips the cleared
        /// state.
        /// </summary>
        private void listBox_yymmdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_yymmdd.SelectedIndex >= 0)
            {
                // Setting another list's SelectedIndex runs that list's handler, which assigns the
                // same index back. All three handlers then agree and the chain settles.
                this.listBox_name.SelectedIndex = listBox_yymmdd.SelectedIndex;
                this.listBox_memo.SelectedIndex = listBox_yymmdd.SelectedIndex;
                OK_btn.Visible = true;
                disp_btn.Visible = true;
                rename_btn.Visible = true;
                delete_btn.Visible = true;
                // The name is always read from listBox_name, whichever column was clicked, because
                // only that list holds folder names.
                selected.Text = listBox_name.SelectedItems[0].ToString();
                // TopIndex aligns the first visible row, so the columns scroll together and the
                // rows line up visually.
                this.listBox_name.TopIndex = listBox_yymmdd.TopIndex;
                this.listBox_memo.TopIndex = listBox_yymmdd.TopIndex;
            }
        }

        /// <summary>
        /// Mirror of the date handler for a click in the memo column.
        /// </summary>
        private void listBox_memo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_memo.SelectedIndex >= 0)
            {

                // The name and date lists follow the memo list's index.
                this.listBox_name.SelectedIndex = listBox_memo.SelectedIndex;
                this.listBox_yymmdd.SelectedIndex = listBox_memo.SelectedIndex;
                OK_btn.Visible = true;
                disp_btn.Visible = true;
                rename_btn.Visible = true;
                delete_btn.Visible = true;
                // The folder name again comes from listBox_name, the only list holding names.
                selected.Text = listBox_name.SelectedItems[0].ToString();
                this.listBox_name.TopIndex = listBox_memo.TopIndex;
                this.listBox_yymmdd.TopIndex = listBox_memo.TopIndex;
            }
        }
        /// <summary>
        /// Mirror of the date handler for a click in the name column.
        /// </summary>
        private void listBox_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_name.SelectedIndex >= 0)
            {
                // The date and memo lists follow the name list's index.
                this.listBox_yymmdd.SelectedIndex = listBox_name.SelectedIndex;
                this.listBox_memo.SelectedIndex = listBox_name.SelectedIndex;
                OK_btn.Visible = true;
                disp_btn.Visible = true;
                rename_btn.Visible = true;
                delete_btn.Visible = true;
                // Records the chosen folder name for load, delete and show.
                selected.Text = listBox_name.SelectedItems[0].ToString();
                this.listBox_yymmdd.TopIndex = listBox_name.TopIndex;
                this.listBox_memo.TopIndex = listBox_name.TopIndex;
            }
        }

        /// <summary>
        /// Hands the selected row to the rename dialog through the hidden text boxes and the static
        /// instance, waits for the dialog to close, then selects whichever row name matches
        /// textBox1. The list itself is not rebuilt here; that happens in sign_TextChanged if the
        /// sign box receives one of its trigger values.
        /// </summary>
        private void rename_btn_Click(object sender, EventArgs e)
        {
            // Clearing sign first means a trigger value written later produces a real text change,
            // so sign_TextChanged fires.
            sign.Text = "";
            //表示前にくっかいておく

            textBox1.Text = listBox_name.SelectedItems[0].ToString();
            // Like the line above, this reads SelectedItems[0] and needs a selected row, which the
            // rename button's visibility ensures.
            datetime.Text = listBox_yymmdd.SelectedItems[0].ToString();
            memo.Text = listBox_memo.SelectedItems[0].ToString();

            // Publishes this form through the static property before the dialog opens, so code
            // outside this class can reach the public boxes and the Text properties.
            loadfolder.loadfolderInstance = this;

            renamefolder f3 = new renamefolder();
            // ShowDialog is modal, so the rest of this method runs only after the dialog closes.
            // Passing this makes the form the dialog's owner.
            f3.ShowDialog(this);//名前変更画面を表示
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here.
            f3.Dispose();//削除

            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.parmsetdir;

            //サブディレクトリを取得する
            ArrayList dirarray = new ArrayList();
            string dirs;
            ArrayList itemelement = new ArrayList();

            // The entries keep their trailing newline here, because only the count of qualifying
            // folders is used below.
            foreach (string path in Directory.GetDirectories(rootfolder))
            {
                if (Directory.Exists(path + "\\html") && File.Exists(path + "\\datetime.txt") && File.Exists(path + "\\memo.txt") && File.Exists(path + "\\parm.txt"))
                {
                    //リスト名称の追加
                    dirarray.Add(path + System.Environment.NewLine);
                }
            }
            //選択しているやつと同じならば
            for (int i = 0; i < dirarray.Count; i++)
            {
                // The folder count bounds the loop, so the list boxes are expected to hold at
                // least that many rows. The row whose name equals textBox1.Text is selected, which
                // picks up a new name if the dialog wrote one through textBoxText.
                if (listBox_name.Items[i].ToString() == textBox1.Text)
                {
                    this.listBox_name.SelectedIndex = i;
                    this.listBox_yymmdd.SelectedIndex = i;
                    this.listBox_memo.SelectedIndex = i;
                    OK_btn.Visible = true;
                    disp_btn.Visible = true;
                    rename_btn.Visible = true;
                    delete_btn.Visible = true;
                }
            }
        }

        /// <summary>
        /// Static accessor for _loadfolderInstance; it hands out the form most recently assigned in
        /// rename_btn_Click.
        /// </summary>
        public static loadfolder loadfolderInstance
        {
            get
            {
                return _loadfolderInstance;
            }
            set
            {
                _loadfolderInstance = value;
            }
        }

        /// <summary>
        /// Read and write access to the hidden textBox1, which holds the folder name that is
        /// selected again after renaming.
        /// </summary>
        public string textBoxText
        {
            get
            {
                return textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
            }
        }
        /// <summary>
        /// Read and write access to the hidden datetime box, filled from the selected row before
        /// the rename dialog opens.
        /// </summary>
        public string datetimeText
        {
            get
            {
                return datetime.Text;
            }
            set
            {
                datetime.Text = value;
            }
        }
        /// <summary>
        /// Read and write access to the hidden memo box, filled from the selected row before the
        /// rename dialog opens.
        /// </summary>
        public string memoText
        {
            get
            {
                return memo.Text;
            }
            set
            {
                memo.Text = value;
            }
        }
        /// <summary>
        /// Writing the sign box through this property raises TextChanged like any other write, so
        /// setting it to a trigger value refreshes the lists.
        /// </summary>
        public string signText
        {
            get
            {
                return sign.Text;
            }
            set
            {
                sign.Text = value;
            }
        }

        /// <summary>
        /// Refreshes the lists after a rename or delete. Only the two text values tested below
        /// trigger it. It rebuilds by folder name and toggles sortflgname, then clears sign. No row
        /// is selected again, so the row buttons stay hidden until the user picks a row.
        /// </summary>
        private void sign_TextChanged(object sender, EventArgs e)
        {
            // Of the two trigger values, only the second is written in this class, by
            // delete_btn_Click. Any other writer goes through the public sign field or signText.
            if (sign.Text == "変更" || sign.Text == "削除")
            {
                // Hiding the buttons first matters because the rebuilt lists have no selected row.
                OK_btn.Visible = false;
                disp_btn.Visible = false;
                rename_btn.Visible = false;
                delete_btn.Visible = false;
                listBox_name.Items.Clear();
                listBox_yymmdd.Items.Clear();
                listBox_memo.Items.Clear();

                // The rescan picks up the renamed or deleted folder, because the lists are rebuilt
                // from disk rather than edited in place.
                string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.parmsetdir;

                //サブディレクトリを取得する
                ArrayList dirarray = new ArrayList();
                string dirs;
                ArrayList itemelement = new ArrayList();
                string listBox_yymmdd1, listBox_name1, listBox_memo1;

                foreach (string path in Directory.GetDirectories(rootfolder))
                {
                    // The same four-item rule as the other list builders.
                    if (Directory.Exists(path + "\\html") && File.Exists(path + "\\datetime.txt") && File.Exists(path + "\\memo.txt") && File.Exists(path + "\\parm.txt"))
                    {
                        //リスト名称の追加
                        dirarray.Add(path + System.Environment.NewLine);
                    }
                }
                for (int i = 0; i < dirarray.Count; i++)
                {
                    dirarray[i] = dirarray[i].ToString().Replace(System.Environment.NewLine, "");
                }
                //メモ欄の取得
                string[] dirarray1 = new string[dirarray.Count];
                for (int kazu = 0; kazu < dirarray.Count; kazu++)
                {
                    using (FileStream fs = new FileStream(dirarray[kazu] + "\\memo.txt", FileMode.Open, FileAccess.Read,
                        FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            while ((dirs = sr.ReadLine()) != null)
                            {
                                // The last line of memo.txt wins, and an empty file gives a null
                                // slot.
                                dirarray1[kazu] = dirs;
                            }
                        }
                    }
                }
                //日時の取得
                string[] dirarray2 = new string[dirarray.Count];
                for (int kazu = 0; kazu < dirarray.Count; kazu++)
                {
                    using (FileStream fs = new FileStream(dirarray[kazu] + "\\datetime.txt", FileMode.Open, FileAccess.Read,
                        FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            while ((dirs = sr.ReadLine()) != null)
                            {
                                int indexpoi = dirs.IndexOf(" ");
                                // The last line of datetime.txt wins, and an empty file gives a
                                // null slot.
                                dirarray2[kazu] = dirs;
                            }
                        }
                    }
                }
                //フォルダ名・メモ・日時を連結する
                string[] dirarray3 = new string[dirarray.Count];
                for (int i = 0; i < dirarray.Count; i++)
                {
                    // Same name, memo, datetime key as name_btn_Click, so the refreshed list is
                    // ordered by folder name.
                    dirarray3[i] = System.IO.Path.GetFileName(dirarray[i].ToString()) + "{}?*?{}" + dirarray1[i] + "//?*?//" + dirarray2[i];
                }

                // Ascending culture-aware sort by folder name.
                Array.Sort(dirarray3);

                // Shares sortflgname with name_btn_Click. With the flag at "-1" the refresh lists
                // ascending and sets it to "1", so the next refresh or name click lists
                // descending.
                if (sortflgname.Text == "1")
                {
                    for (int i = dirarray.Count - 1; i >= 0; i--)
                    {
                        string hoge = dirarray3[i].ToString();
                        int start = hoge.IndexOf("{}?*?{}");
                        int end = hoge.IndexOf("//?*?//");
                        if (start == 0)
                        {
                            listBox_name1 = "";
                            listBox_memo1 = hoge.Substring(7, end - 7);
                            listBox_yymmdd1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                        }
                        else
                        {
                            // Splits the key back into name, memo and datetime exactly as
                            // name_btn_Click does.
                            listBox_name1 = hoge.Substring(0, start);
                            listBox_memo1 = hoge.Substring(start + 7, end - (start + 7));
                            listBox_yymmdd1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                        }

                        // The three lists are filled in lockstep so that each index still
                        // describes one folder.
                        listBox_name.Items.Add(listBox_name1);
                        listBox_yymmdd.Items.Add(listBox_yymmdd1);
                        listBox_memo.Items.Add(listBox_memo1);
                    }
                    sortflgname.Text = "-1";
                }
                else
                {
                    // Ascending walk, used whenever the name flag is not "1".
                    for (int i = 0; i < dirarray.Count; i++)
                    {
                        string hoge = dirarray3[i].ToString();
                        int start = hoge.IndexOf("{}?*?{}");
                        int end = hoge.IndexOf("//?*?//");
                        if (start == 0)
                        {
                            listBox_name1 = "";
                            listBox_memo1 = hoge.Substring(7, end - 7);
                            listBox_yymmdd1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                        }
                        else
                        {
                            listBox_name1 = hoge.Substring(0, start);
                            listBox_memo1 = hoge.Substring(start + 7, end - (start + 7));
                            listBox_yymmdd1 = hoge.Substring(end + 7, hoge.Length - (end + 7));
                        }
                        listBox_name.Items.Add(listBox_name1);
                        listBox_yymmdd.Items.Add(listBox_yymmdd1);
                        listBox_memo.Items.Add(listBox_memo1);
                    }
                    // Records that the last walk was ascending.
                    sortflgname.Text = "1";
                }
                // Clearing sign fires TextChanged once more, but the empty text fails the trigger
                // test, so the handler returns without rebuilding and does not recurse.
                sign.Text = "";
            }
        }

        /// <summary>
        /// Deletes the selected set's whole folder after confirmation, then signals a list refresh
        /// through the sign box.
        /// </summary>
        private void delete_btn_Click(object sender, EventArgs e)
        {
            // Needs a selected row, as with the other row actions; the delete button is hidden
            // until one exists.
            selected.Text = listBox_name.SelectedItems[0].ToString();
            // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter does not
            // delete.
            DialogResult dr = MessageBox.Show(String.Format("保存パラメータ {0} を削除してよろしいですか？", selected.Text), "確認",MessageBoxButtons.YesNo, 
                MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
                //ターゲットフォルダの削除
            {
                // The path uses the current parmsetdir plus the selected folder name.
                DirectoryInfo di = new DirectoryInfo(WindowsFormsApplication1.Properties.Settings.Default.parmsetdir + "\\" + selected.Text);
                try
                {
                    // Deletes recursively: the html folder, the three text files and anything else
                    // in the folder.
                    di.Delete(true);
                    MessageBox.Show(String.Format("保存パラメータ {0} を削除しました", (WindowsFormsApplication1.Properties.Settings.Default.parmsetdir + "\\" + selected.Text)),
                        "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The success message appears first; setting sign afterwards runs
                    // sign_TextChanged, which rescans the folders so the deleted row disappears.
                    sign.Text = "削除";
                }
                catch (System.IO.IOException ex)
                {
                    MessageBox.Show(String.Format("保存パラメータ {0} を削除できませんでした!" + 
                        "\r\n\r\n" + ex.Message, (WindowsFormsApplication1.Properties.Settings.Default.parmsetdir + "\\" + selected.Text)),
                        "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opens the selected set's parm.txt in Notepad while the file is marked read-only, blocks
        /// until Notepad exits, then clears the flag again.
        /// </summary>
        private void disp_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // The path is built from rootfolder\parmset, not from parmsetdir. The two agree after
            // a load, because OK_btn_Click sets parmsetdir to that value.
            var fi = new FileInfo(rootfolder + "\\parmset\\" + selected.Text + "\\parm.txt");
            // Marking the file read-only means Notepad can display it but cannot save changes over
            // it.
            fi.IsReadOnly = true;
            var path = System.Environment.GetEnvironmentVariable("windir");
            var psi = new ProcessStartInfo();
            // Notepad is started by bare name with UseShellExecute false, so the system's
            // executable search decides which notepad.exe runs.
            psi.FileName = "Notepad";
            // The path is wrapped in quotes so that spaces in folder names reach Notepad as one
            // argument.
            psi.Arguments = String.Format("\"{0}\"", rootfolder + "\\parmset\\" + selected.Text + "\\parm.txt");
            psi.CreateNoWindow = true;
            psi.UseShellExecute = false;
            Process open_sas = Process.Start(psi);
            // Waits on the UI thread, so this form does not respond until Notepad closes. If
            // Process.Start throws instead, nothing below runs and the file keeps its read-only
            // flag.
            open_sas.WaitForExit();
            // Clears the flag once Notepad has closed, so other code can write the file again.
            fi.IsReadOnly = false;
        }

        /// <summary>
        /// Disposes the components container when disposing and the container exists, then lets
        /// Form dispose the controls and the window handle.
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
        /// Creates and places every control, and wires the Click, SelectedIndexChanged and
        /// TextChanged handlers. Several controls are hidden and act as state holders: selected,
        /// the three sortflg labels, listBox2 and the four Info-coloured text boxes. The sign box
        /// gets its Text before its TextChanged handler is attached, so its initial value does not
        /// start a refresh.
        /// </summary>
        private void InitializeComponent()
        {
            this.parmlist = new System.Windows.Forms.Label();
            this.message = new System.Windows.Forms.Label();
            this.Cancel_btn = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.OK_btn = new System.Windows.Forms.Button();
            this.listBox_name = new System.Windows.Forms.ListBox();
            this.selected = new System.Windows.Forms.Label();
            this.datetime_btn = new System.Windows.Forms.Button();
            this.memo_btn = new System.Windows.Forms.Button();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.sortflgnitiji = new System.Windows.Forms.Label();
            this.sortflgmemo = new System.Windows.Forms.Label();
            this.name_btn = new System.Windows.Forms.Button();
            this.sortflgname = new System.Windows.Forms.Label();
            this.listBox_yymmdd = new System.Windows.Forms.ListBox();
            this.listBox_memo = new System.Windows.Forms.ListBox();
            this.delete_btn = new System.Windows.Forms.Button();
            this.rename_btn = new System.Windows.Forms.Button();
            this.sign = new System.Windows.Forms.TextBox();
            this.memo = new System.Windows.Forms.TextBox();
            this.datetime = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.disp_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // parmlist
            // 
            this.parmlist.AutoSize = true;
            this.parmlist.Location = new System.Drawing.Point(340, 54);
            this.parmlist.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.parmlist.Name = "parmlist";
            this.parmlist.Size = new System.Drawing.Size(46, 12);
            this.parmlist.TabIndex = 362;
            this.parmlist.Text = "parmlist";
            this.parmlist.Visible = false;
            // 
            // message
            // 
            this.message.AutoSize = true;
            this.message.Location = new System.Drawing.Point(46, 270);
            this.message.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(50, 12);
            this.message.TabIndex = 7;
            this.message.Text = "message";
            // 
            // Cancel_btn
            // 
            this.Cancel_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Cancel_btn.Location = new System.Drawing.Point(639, 288);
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
            this.richTextBox1.Location = new System.Drawing.Point(281, 10);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(214, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "パラメータのロード";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // OK_btn
            // 
            this.OK_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.OK_btn.Location = new System.Drawing.Point(75, 290);
            this.OK_btn.Margin = new System.Windows.Forms.Padding(2);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new System.Drawing.Size(76, 32);
            this.OK_btn.TabIndex = 8;
            this.OK_btn.Text = "ロード";
            this.OK_btn.UseVisualStyleBackColor = true;
            this.OK_btn.Click += new System.EventHandler(this.OK_btn_Click);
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
            // selected
            // 
            this.selected.AutoSize = true;
            this.selected.Location = new System.Drawing.Point(288, 54);
            this.selected.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.selected.Name = "selected";
            this.selected.Size = new System.Drawing.Size(48, 12);
            this.selected.TabIndex = 365;
            this.selected.Text = "selected";
            this.selected.Visible = false;
            // 
            // datetime_btn
            // 
            this.datetime_btn.Location = new System.Drawing.Point(185, 67);
            this.datetime_btn.Name = "datetime_btn";
            this.datetime_btn.Size = new System.Drawing.Size(109, 21);
            this.datetime_btn.TabIndex = 2;
            this.datetime_btn.Text = "保存日時";
            this.datetime_btn.UseVisualStyleBackColor = true;
            this.datetime_btn.Click += new System.EventHandler(this.datetime_btn_Click);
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
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(690, 268);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(66, 16);
            this.listBox2.TabIndex = 368;
            this.listBox2.Visible = false;
            // 
            // sortflgnitiji
            // 
            this.sortflgnitiji.AutoSize = true;
            this.sortflgnitiji.Location = new System.Drawing.Point(392, 54);
            this.sortflgnitiji.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sortflgnitiji.Name = "sortflgnitiji";
            this.sortflgnitiji.Size = new System.Drawing.Size(60, 12);
            this.sortflgnitiji.TabIndex = 369;
            this.sortflgnitiji.Text = "sortflgnitiji";
            this.sortflgnitiji.Visible = false;
            // 
            // sortflgmemo
            // 
            this.sortflgmemo.AutoSize = true;
            this.sortflgmemo.Location = new System.Drawing.Point(528, 54);
            this.sortflgmemo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sortflgmemo.Name = "sortflgmemo";
            this.sortflgmemo.Size = new System.Drawing.Size(68, 12);
            this.sortflgmemo.TabIndex = 370;
            this.sortflgmemo.Text = "sortflgmemo";
            this.sortflgmemo.Visible = false;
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
            // sortflgname
            // 
            this.sortflgname.AutoSize = true;
            this.sortflgname.Location = new System.Drawing.Point(463, 54);
            this.sortflgname.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sortflgname.Name = "sortflgname";
            this.sortflgname.Size = new System.Drawing.Size(65, 12);
            this.sortflgname.TabIndex = 372;
            this.sortflgname.Text = "sortflgname";
            this.sortflgname.Visible = false;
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
            // delete_btn
            // 
            this.delete_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.delete_btn.Location = new System.Drawing.Point(498, 289);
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
            // sign
            // 
            this.sign.BackColor = System.Drawing.SystemColors.Info;
            this.sign.Location = new System.Drawing.Point(697, 41);
            this.sign.Margin = new System.Windows.Forms.Padding(2);
            this.sign.Name = "sign";
            this.sign.Size = new System.Drawing.Size(65, 19);
            this.sign.TabIndex = 384;
            this.sign.Text = "sign";
            this.sign.Visible = false;
            this.sign.TextChanged += new System.EventHandler(this.sign_TextChanged);
            // 
            // memo
            // 
            this.memo.BackColor = System.Drawing.SystemColors.Info;
            this.memo.Location = new System.Drawing.Point(697, 20);
            this.memo.Margin = new System.Windows.Forms.Padding(2);
            this.memo.Name = "memo";
            this.memo.Size = new System.Drawing.Size(65, 19);
            this.memo.TabIndex = 383;
            this.memo.Text = "memo";
            this.memo.Visible = false;
            // 
            // datetime
            // 
            this.datetime.BackColor = System.Drawing.SystemColors.Info;
            this.datetime.Location = new System.Drawing.Point(628, 20);
            this.datetime.Margin = new System.Windows.Forms.Padding(2);
            this.datetime.Name = "datetime";
            this.datetime.Size = new System.Drawing.Size(65, 19);
            this.datetime.TabIndex = 382;
            this.datetime.Text = "datetime";
            this.datetime.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Info;
            this.textBox1.Location = new System.Drawing.Point(559, 20);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(65, 19);
            this.textBox1.TabIndex = 381;
            this.textBox1.Text = "textBox1";
            this.textBox1.Visible = false;
            // 
            // disp_btn
            // 
            this.disp_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.disp_btn.Location = new System.Drawing.Point(216, 290);
            this.disp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.disp_btn.Name = "disp_btn";
            this.disp_btn.Size = new System.Drawing.Size(76, 32);
            this.disp_btn.TabIndex = 9;
            this.disp_btn.Text = "表示";
            this.disp_btn.UseVisualStyleBackColor = true;
            this.disp_btn.Click += new System.EventHandler(this.disp_btn_Click);
            // 
            // loadfolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(792, 339);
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
            this.Name = "loadfolder";
            this.Text = "パラメータロード 指定画面";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
