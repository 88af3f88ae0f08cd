/*
 * Handles the choice of the analysis root folder on the settei form. A chosen folder is checked
 * against the exe type recorded in its version.txt, against a single-byte path rule and against a
 * fixed layout of 15 entries; after confirmation the full directory tree, incpgm.sas and the path
 * text boxes are set up. If the root holds parmset\_LASTSAVE_, its parm.txt is read by position
 * into every setting and its saved HTML results are copied back; otherwise defaults are written.
 * Finally submit.bat is regenerated, which runs incpgm.sas and so whatever pgm.sas holds, and the
 * form's enabled states and colours are refreshed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
    public partial class settei : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every click, including when the dialog is cancelled: only the folder block
        /// depends on OK, while the version step, the status refresh and the colour pass at the end
        /// always run unless one of the two version refusals returns early.
        /// </summary>
        private void rootfolder_btn_Click(object sender, System.EventArgs e)
        {
            // The dialog opens at the current root; the chosen folder is then read from
            // dlgFolderOpen.SelectedPath throughout and is copied into rootdir.Text only after the
            // user answers Yes.
            dlgFolderOpen.SelectedPath = rootdir.Text;
            dlgFolderOpen.Description = "選択してください";
            // On Cancel the whole folder block is skipped and erflg keeps whatever value it had
            // before, which the version step below still tests.
            DialogResult r = dlgFolderOpen.ShowDialog();
            if (r == DialogResult.OK)
            {
                // The exe and folder pairing is checked only when the exe file exists and the
                // chosen folder already holds version.txt. That file is produced by the SAS step
                // near the end of this method, which writes sysver into it, so a folder never run
                // through that step skips this check.
                if (File.Exists(exe_loc.Text) && File.Exists(dlgFolderOpen.SelectedPath + "\\version.txt"))
                {
                    // version.txt is read whole as UTF-8 and closed before parsing; Trim removes
                    // surrounding whitespace and the line end written after the value.
                    StreamReader sr = new StreamReader(dlgFolderOpen.SelectedPath + "\\version.txt",
                    Encoding.GetEncoding("utf-8"));
                    string outversion = sr.ReadToEnd();
                    sr.Close();
                    double version_num = outversion.Trim() != "" ? Convert.ToDouble(outversion.Trim()) : double.NaN;

                    // Worked case: version.txt holds 9.4 and the exe path ends in wps.exe (ToUpper
                    // makes the suffix test case-insensitive), so 9.4 > 8 refuses the folder. The
                    // return also skips the version step, the status refresh and the colour pass
                    // below.
                    if (version_num > 8 && exe_loc.Text.ToUpper().EndsWith("WPS.EXE"))
                    {
                        System.Windows.Forms.MessageBox.Show("\r\n" + "設定しようとしている分析ディレクトリ " + dlgFolderOpen.SelectedPath + " は SAS で分析することを想定しています。WPS で分析するディレクトリを作成するには、設定をすべてリセットしてから指定してください。指定を取り消します。",
                        "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                    else if (version_num <= 8 && exe_loc.Text.ToUpper().EndsWith("SAS.EXE"))
                    {
                        // The mirror case: a value of 8 or below with an exe path ending in
                        // SAS.EXE is refused the same way, and again nothing after the return
                        // runs.
                        System.Windows.Forms.MessageBox.Show("\r\n" + "設定しようとしている分析ディレクトリ " + dlgFolderOpen.SelectedPath + " WPS で分析することを想定しています。SAS で分析するディレクトリを作成するには、設定をすべてリセットしてから指定してください。指定を取り消します。",
                        "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                }

                // While exe_loc is shown in red, all folder processing is skipped and only the
                // code after this block runs.
                if (exe_loc.BackColor != System.Drawing.Color.Red)
                {
                    // Shift_JIS encodes ASCII in one byte and full-width characters in two, so the
                    // byte count equals the character count only for an all-single-byte path.
                    // C:\work has 7 characters and 7 bytes and passes; a path with two full-width
                    // characters has two more bytes than characters and is refused.
                    if (Encoding.GetEncoding("Shift_JIS").GetByteCount(dlgFolderOpen.SelectedPath) != dlgFolderOpen.SelectedPath.Length)
                    {
                        System.Windows.Forms.MessageBox.Show(dlgFolderOpen.SelectedPath + "\r\n" + "すべて半角のパス名を指定してください",
                        "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    }
                    else
                    {
                        // file_num counts every top-level file and folder of the chosen folder;
                        // file_num_ok counts only those whose full path equals one of the 15
                        // expected names, 2 files and 13 folders.
                        int file_num = 0;
                        int file_num_ok = 0;
                        // GetFiles with * lists only files directly in the folder and
                        // GetDirectories only its immediate subfolders; nothing deeper is
                        // inspected.
                        foreach (string str in Directory.GetFiles(dlgFolderOpen.SelectedPath, "*"))
                        {
                            file_num++;
                            // Each full path is compared with SelectedPath plus one separator plus
                            // the name, by exact case-sensitive string equality; incpgm.sas and
                            // submit.bat are the two required files.
                            if (str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "incpgm.sas" || str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "submit.bat")
                            {
                                file_num_ok++;
                            }
                        }
                        foreach (string str in Directory.GetDirectories(dlgFolderOpen.SelectedPath, "*"))
                        {
                            file_num++;
                            // The 13 required folders: cross, data, html, nodetab_data, parmset,
                            // scorecode, treemodel, statmodel, treetab_data, compare_data,
                            // correct_data, sample and gain_data. uplift_data is created by this
                            // method but is not among them, so its presence or absence does not
                            // affect the check.
                            if (str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "cross" || str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "data" || str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "html" ||
                            str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "nodetab_data" || str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "parmset" || str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "scorecode" ||
                            str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "treemodel" || str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "statmodel" ||
                            str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "treetab_data" || str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "compare_data" ||
                            str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "correct_data" || str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "sample" ||
                            str == dlgFolderOpen.SelectedPath + Path.DirectorySeparatorChar + "gain_data")
                            {
                                file_num_ok++;
                            }
                        }
                        // Accepted are an empty folder (file_num 0) or one where all 15 expected
                        // entries exist; extra entries such as version.txt, pgm.sas or uplift_data
                        // are allowed. Example: the 15 entries plus uplift_data give file_num 16
                        // and file_num_ok 15 and pass; a folder with one unrelated file gives 1
                        // and 0 and is refused.
                        if (file_num != 0 && file_num_ok != 15)
                        {
                            System.Windows.Forms.MessageBox.Show("選択した " + dlgFolderOpen.SelectedPath + "\r\n" + "は分析ディレクトリに設定できません!",
                            "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                            // erflg 1 blocks the version step after this block; rootdir and all
                            // settings keep their previous values because nothing has been changed
                            // yet.
                            erflg.Text = "1";
                        }
                        else
                        {
                            // statmodel is one of the 15 required names, so it can only be missing
                            // here when the folder was empty; its stat html folders are created
                            // together with it, before the confirmation question below.
                            if (!Directory.Exists(dlgFolderOpen.SelectedPath + "\\statmodel"))
                            {
                                Directory.CreateDirectory(dlgFolderOpen.SelectedPath + "\\statmodel\\");
                                Directory.CreateDirectory(dlgFolderOpen.SelectedPath + "\\html\\stat_output\\");
                                Directory.CreateDirectory(dlgFolderOpen.SelectedPath + "\\html\\stat_gainchart\\");
                                Directory.CreateDirectory(dlgFolderOpen.SelectedPath + "\\html\\stat_compareplot\\");
                            }
                            // erflg 0 marks the folder as acceptable for the version step further
                            // down, whatever the user answers next.
                            erflg.Text = "0";
                            DialogResult dr;
                            dr = System.Windows.Forms.MessageBox.Show(dlgFolderOpen.SelectedPath + "\r\n" + "を分析ディレクトリに設定してよろしいですか？",
                            "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                            // Everything from here to the end of the folder block runs only on
                            // Yes; on No, rootdir and the settings keep their old values.
                            if (dr == DialogResult.Yes)
                            {
                                // Directory.CreateDirectory does nothing for a folder that already
                                // exists and creates missing parents, so this block both completes
                                // an existing layout and builds a fresh one.
                                rootdir.Text = dlgFolderOpen.SelectedPath;
                                Directory.CreateDirectory(string.Format("{0}\\data\\", rootdir.Text));
                                // html gets the same 22 subfolders that are rebuilt when a
                                // _LASTSAVE_ set is loaded further down; the two lists must stay
                                // identical for the copies there to find their targets.
                                Directory.CreateDirectory(string.Format("{0}\\html\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\cross\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\crosstab\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\crossplot1\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\crossplot2\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\tree_treetab\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\tree_gainchart\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\tree_compareplot\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\treetab\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\nodetab\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\treescore\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\gainchart\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\compareplot\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\correcttab\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\treecut\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\treeadd\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\treescore2\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\temp\\", rootdir.Text));
                                // With data and html above, this run creates all 13 folder names
                                // required by the layout check, and uplift_data at the end makes a
                                // 14th top-level folder.
                                Directory.CreateDirectory(string.Format("{0}\\cross\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\treemodel\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\statmodel\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\scorecode\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\treetab_data\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\nodetab_data\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\compare_data\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\correct_data\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\gain_data\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\parmset\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\sample\\", rootdir.Text));
                                // stat追加
                                Directory.CreateDirectory(string.Format("{0}\\html\\stat_output\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\stat_gainchart\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\stat_compareplot\\", rootdir.Text));
                                // stat追加
                                // uplift追加
                                Directory.CreateDirectory(string.Format("{0}\\html\\tree_upliftchart\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\html\\upliftchart\\", rootdir.Text));
                                Directory.CreateDirectory(string.Format("{0}\\uplift_data\\", rootdir.Text));
                                // uplift追加
                                datadir.Text = string.Format("{0}\\data", rootdir.Text);
                                pgm_sas.Text = string.Format("{0}\\pgm.sas", rootdir.Text);
                                submit_bat.Text = string.Format("{0}\\submit.bat", rootdir.Text);
                                htmldir.Text = string.Format("{0}\\html", rootdir.Text);
                                crossdir.Text = string.Format("{0}\\cross", rootdir.Text);
                                treemodeldir.Text = string.Format("{0}\\treemodel", rootdir.Text);
                                statmodeldir.Text = string.Format("{0}\\statmodel", rootdir.Text);
                                scorecodedir.Text = string.Format("{0}\\scorecode", rootdir.Text);
                                treetabdir.Text = string.Format("{0}\\treetab_data", rootdir.Text);
                                nodetabdir.Text = string.Format("{0}\\nodetab_data", rootdir.Text);
                                comparedir.Text = string.Format("{0}\\compare_data", rootdir.Text);
                                correctdir.Text = string.Format("{0}\\correct_data", rootdir.Text);
                                gaindir.Text = string.Format("{0}\\gain_data", rootdir.Text);
                                // uplift追加
                                upliftdir.Text = string.Format("{0}\\uplift_data", rootdir.Text);
                                // uplift追加
                                parmsetdir.Text = string.Format("{0}\\parmset", rootdir.Text);
                                sampledir.Text = string.Format("{0}\\sample", rootdir.Text);
                                // incpgm.sas holds one SAS line: a filename statement pointing at
                                // pgm.sas with a 3,000,000-byte logical record length, then %inc
                                // of it with source2, which echoes the included lines to the log.
                                // Running incpgm.sas therefore runs whatever pgm.sas holds at that
                                // moment. For root C:\work the line reads filename pgm
                                // "C:\work\pgm.sas" lrecl=3000000;%inc pgm/source2;
                                string program = string.Format("filename pgm \"{0}\\pgm.sas\" lrecl=3000000;" + "%inc pgm/source2;", rootdir.Text);
                                // StreamWriter creates or overwrites incpgm.sas, writing UTF-8
                                // without a byte order mark.
                                StreamWriter sw2 = new StreamWriter(string.Format("{0}\\incpgm.sas", rootdir.Text));
                                sw2.WriteLine(program);
                                sw2.Close();
                                // ルートディレクトリを書きこみ
                                string json = rootdir.Text;
                                Properties.Settings.Default.rootfolder = json;
                                Properties.Settings.Default.parmsetdir = parmsetdir.Text;
                                Properties.Settings.Default.Save();

                                // elist renders each setting as a //key=value line in 312 slots, 0
                                // to 311. Slot i here carries the same key as filelist[i] and the
                                // prefix stripped from it when parm.txt is read below, so a new
                                // setting needs the same slot number in both arrays and in the
                                // Replace call. Concatenating a null setting yields just //key=,
                                // since + treats null as empty.
                                string[] elist = new string[312];
                                // Slots 0 to 3 hold root, exe, macro file and parmset path. On
                                // reading, slots 1 and 2 are restored, while slots 0 and 3 are
                                // ignored and recomputed from the folder just chosen.
                                elist[0] = "//rootfolder=" + Properties.Settings.Default.rootfolder;
                                elist[1] = "//exefile=" + Properties.Settings.Default.exefile;
                                elist[2] = "//SASMACRFILE=" + Properties.Settings.Default.SASMACRFILE;
                                elist[3] = "//parmsetdir=" + Properties.Settings.Default.parmsetdir;
                                // Slots 4 to 22 hold the nineteen cross settings, from data
                                // through title, in the order the reader assigns them from
                                // filelist[4] to filelist[22].
                                elist[4] = "//obrazo_cross_data=" + Properties.Settings.Default.obrazo_cross_data;
                                elist[5] = "//obrazo_cross_y=" + Properties.Settings.Default.obrazo_cross_y;
                                elist[6] = "//obrazo_cross_target=" + Properties.Settings.Default.obrazo_cross_target;
                                elist[7] = "//obrazo_cross_x=" + Properties.Settings.Default.obrazo_cross_x;
                                elist[8] = "//obrazo_cross_dropx=" + Properties.Settings.Default.obrazo_cross_dropx;
                                elist[9] = "//obrazo_cross_outcross=" + Properties.Settings.Default.obrazo_cross_outcross;
                                elist[10] = "//obrazo_cross_outfmt=" + Properties.Settings.Default.obrazo_cross_outfmt;
                                elist[11] = "//obrazo_cross_outaic=" + Properties.Settings.Default.obrazo_cross_outaic;
                                elist[12] = "//obrazo_cross_oaicall=" + Properties.Settings.Default.obrazo_cross_oaicall;
                                elist[13] = "//obrazo_cross_crosslvl=" + Properties.Settings.Default.obrazo_cross_crosslvl;
                                elist[14] = "//obrazo_cross_crossaic=" + Properties.Settings.Default.obrazo_cross_crossaic;
                                elist[15] = "//obrazo_cross_lastcatm=" + Properties.Settings.Default.obrazo_cross_lastcatm;
                                elist[16] = "//obrazo_cross_labeldat=" + Properties.Settings.Default.obrazo_cross_labeldat;
                                elist[17] = "//obrazo_cross_maxcatn=" + Properties.Settings.Default.obrazo_cross_maxcatn;
                                elist[18] = "//obrazo_cross_nomergen=" + Properties.Settings.Default.obrazo_cross_nomergen;
                                elist[19] = "//obrazo_cross_print=" + Properties.Settings.Default.obrazo_cross_print;
                                elist[20] = "//obrazo_cross_itmunit1=" + Properties.Settings.Default.obrazo_cross_itmunit1;
                                elist[21] = "//obrazo_cross_itmunit2=" + Properties.Settings.Default.obrazo_cross_itmunit2;
                                elist[22] = "//obrazo_cross_title=" + Properties.Settings.Default.obrazo_cross_title;
                                // Slot 23 is blank, and the reader never assigns anything from
                                // filelist[23], so whatever parm.txt holds at its 24th // line is
                                // ignored. The other blank slots behave the same: 36, 45, 54, 72,
                                // 86, 96, 108, 123, 125, 139, 141, 155, 165, 173 and 181.
                                elist[23] = "";
                                // Slots 24 to 27 are the cross library and label locations
                                // (libdir, fext, lablibdir, labfext), then 28 to 35 the crosstab
                                // settings from cross through title.
                                elist[24] = "//obrazo_cross_libdir=" + Properties.Settings.Default.obrazo_cross_libdir;
                                elist[25] = "//obrazo_cross_fext=" + Properties.Settings.Default.obrazo_cross_fext;
                                elist[26] = "//obrazo_cross_lablibdir=" + Properties.Settings.Default.obrazo_cross_lablibdir;
                                elist[27] = "//obrazo_cross_labfext=" + Properties.Settings.Default.obrazo_cross_labfext;
                                elist[28] = "//obrazo_crosstab_cross=" + Properties.Settings.Default.obrazo_crosstab_cross;
                                elist[29] = "//obrazo_crosstab_fmt=" + Properties.Settings.Default.obrazo_crosstab_fmt;
                                elist[30] = "//obrazo_crosstab_x=" + Properties.Settings.Default.obrazo_crosstab_x;
                                elist[31] = "//obrazo_crosstab_dropx=" + Properties.Settings.Default.obrazo_crosstab_dropx;
                                elist[32] = "//obrazo_crosstab_no=" + Properties.Settings.Default.obrazo_crosstab_no;
                                elist[33] = "//obrazo_crosstab_crosslvl=" + Properties.Settings.Default.obrazo_crosstab_crosslvl;
                                elist[34] = "//obrazo_crosstab_no0=" + Properties.Settings.Default.obrazo_crosstab_no0;
                                elist[35] = "//obrazo_crosstab_title=" + Properties.Settings.Default.obrazo_crosstab_title;
                                elist[36] = "";
                                // Slots 37 to 44 are the crossplot settings, after blank slot 36;
                                // they share the fmt, x, dropx, no and crosslvl keys of crosstab
                                // but add type.
                                elist[37] = "//obrazo_crossplot_cross=" + Properties.Settings.Default.obrazo_crossplot_cross;
                                elist[38] = "//obrazo_crossplot_fmt=" + Properties.Settings.Default.obrazo_crossplot_fmt;
                                elist[39] = "//obrazo_crossplot_x=" + Properties.Settings.Default.obrazo_crossplot_x;
                                elist[40] = "//obrazo_crossplot_dropx=" + Properties.Settings.Default.obrazo_crossplot_dropx;
                                elist[41] = "//obrazo_crossplot_no=" + Properties.Settings.Default.obrazo_crossplot_no;
                                elist[42] = "//obrazo_crossplot_crosslvl=" + Properties.Settings.Default.obrazo_crossplot_crosslvl;
                                elist[43] = "//obrazo_crossplot_type=" + Properties.Settings.Default.obrazo_crossplot_type;
                                elist[44] = "//obrazo_crossplot_title=" + Properties.Settings.Default.obrazo_crossplot_title;
                                elist[45] = "";
                                // Slots 46 to 53 are the datasamp settings from data through seed;
                                // blank slot 54 separates them from datasamp libdir and fext at 55
                                // and 56.
                                elist[46] = "//obrazo_datasamp_data=" + Properties.Settings.Default.obrazo_datasamp_data;
                                elist[47] = "//obrazo_datasamp_y=" + Properties.Settings.Default.obrazo_datasamp_y;
                                elist[48] = "//obrazo_datasamp_target=" + Properties.Settings.Default.obrazo_datasamp_target;
                                elist[49] = "//obrazo_datasamp_outsamp=" + Properties.Settings.Default.obrazo_datasamp_outsamp;
                                elist[50] = "//obrazo_datasamp_outtest=" + Properties.Settings.Default.obrazo_datasamp_outtest;
                                elist[51] = "//obrazo_datasamp_samprate=" + Properties.Settings.Default.obrazo_datasamp_samprate;
                                elist[52] = "//obrazo_datasamp_maxgrp=" + Properties.Settings.Default.obrazo_datasamp_maxgrp;
                                elist[53] = "//obrazo_datasamp_seed=" + Properties.Settings.Default.obrazo_datasamp_seed;
                                elist[54] = "";
                                elist[55] = "//obrazo_datasamp_libdir=" + Properties.Settings.Default.obrazo_datasamp_libdir;
                                elist[56] = "//obrazo_datasamp_fext=" + Properties.Settings.Default.obrazo_datasamp_fext;
                                // Slots 57 to 71 are the fifteen tree settings from data through
                                // mincnt.
                                elist[57] = "//obrazo_tree_data=" + Properties.Settings.Default.obrazo_tree_data;
                                elist[58] = "//obrazo_tree_y=" + Properties.Settings.Default.obrazo_tree_y;
                                elist[59] = "//obrazo_tree_target=" + Properties.Settings.Default.obrazo_tree_target;
                                elist[60] = "//obrazo_tree_x=" + Properties.Settings.Default.obrazo_tree_x;
                                elist[61] = "//obrazo_tree_dropx=" + Properties.Settings.Default.obrazo_tree_dropx;
                                elist[62] = "//obrazo_tree_ordinalx=" + Properties.Settings.Default.obrazo_tree_ordinalx;
                                elist[63] = "//obrazo_tree_cyclicx=" + Properties.Settings.Default.obrazo_tree_cyclicx;
                                elist[64] = "//obrazo_tree_outmodel=" + Properties.Settings.Default.obrazo_tree_outmodel;
                                elist[65] = "//obrazo_tree_err_rate=" + Properties.Settings.Default.obrazo_tree_err_rate;
                                elist[66] = "//obrazo_tree_splitpts=" + Properties.Settings.Default.obrazo_tree_splitpts;
                                elist[67] = "//obrazo_tree_maxlvl=" + Properties.Settings.Default.obrazo_tree_maxlvl;
                                elist[68] = "//obrazo_tree_lastcatm=" + Properties.Settings.Default.obrazo_tree_lastcatm;
                                elist[69] = "//obrazo_tree_maxcatn=" + Properties.Settings.Default.obrazo_tree_maxcatn;
                                elist[70] = "//obrazo_tree_nomergen=" + Properties.Settings.Default.obrazo_tree_nomergen;
                                elist[71] = "//obrazo_tree_mincnt=" + Properties.Settings.Default.obrazo_tree_mincnt;
                                elist[72] = "";
                                // After blank slot 72, slots 73 to 77 hold the tree test data name
                                // and the library, test directory and extension fields.
                                elist[73] = "//obrazo_tree_testdata=" + Properties.Settings.Default.obrazo_tree_testdata;
                                elist[74] = "//obrazo_tree_libdir=" + Properties.Settings.Default.obrazo_tree_libdir;
                                elist[75] = "//obrazo_tree_fext=" + Properties.Settings.Default.obrazo_tree_fext;
                                elist[76] = "//obrazo_tree_testdir=" + Properties.Settings.Default.obrazo_tree_testdir;
                                elist[77] = "//obrazo_tree_tfext=" + Properties.Settings.Default.obrazo_tree_tfext;
                                // Slots 78 to 85 are treetab from model through title, then 87 and
                                // 88 its label library and extension after blank slot 86.
                                elist[78] = "//obrazo_treetab_model=" + Properties.Settings.Default.obrazo_treetab_model;
                                elist[79] = "//obrazo_treetab_test=" + Properties.Settings.Default.obrazo_treetab_test;
                                elist[80] = "//obrazo_treetab_parent=" + Properties.Settings.Default.obrazo_treetab_parent;
                                elist[81] = "//obrazo_treetab_depth=" + Properties.Settings.Default.obrazo_treetab_depth;
                                elist[82] = "//obrazo_treetab_outtab=" + Properties.Settings.Default.obrazo_treetab_outtab;
                                elist[83] = "//obrazo_treetab_labeldat=" + Properties.Settings.Default.obrazo_treetab_labeldat;
                                elist[84] = "//obrazo_treetab_print=" + Properties.Settings.Default.obrazo_treetab_print;
                                elist[85] = "//obrazo_treetab_title=" + Properties.Settings.Default.obrazo_treetab_title;
                                elist[86] = "";
                                elist[87] = "//obrazo_treetab_lablibdir=" + Properties.Settings.Default.obrazo_treetab_lablibdir;
                                elist[88] = "//obrazo_treetab_labfext=" + Properties.Settings.Default.obrazo_treetab_labfext;
                                // Slots 89 to 95 are nodetab from model through title, then 97 and
                                // 98 its label library and extension after blank slot 96.
                                elist[89] = "//obrazo_nodetab_model=" + Properties.Settings.Default.obrazo_nodetab_model;
                                elist[90] = "//obrazo_nodetab_test=" + Properties.Settings.Default.obrazo_nodetab_test;
                                elist[91] = "//obrazo_nodetab_order=" + Properties.Settings.Default.obrazo_nodetab_order;
                                elist[92] = "//obrazo_nodetab_outtab=" + Properties.Settings.Default.obrazo_nodetab_outtab;
                                elist[93] = "//obrazo_nodetab_labeldat=" + Properties.Settings.Default.obrazo_nodetab_labeldat;
                                elist[94] = "//obrazo_nodetab_print=" + Properties.Settings.Default.obrazo_nodetab_print;
                                elist[95] = "//obrazo_nodetab_title=" + Properties.Settings.Default.obrazo_nodetab_title;
                                elist[96] = "";
                                elist[97] = "//obrazo_nodetab_lablibdir=" + Properties.Settings.Default.obrazo_nodetab_lablibdir;
                                elist[98] = "//obrazo_nodetab_labfext=" + Properties.Settings.Default.obrazo_nodetab_labfext;
                                // Slots 99 to 107 are treescore from model through outcode, then
                                // 109 and 110 its library and extension after blank slot 108.
                                elist[99] = "//obrazo_treescore_model=" + Properties.Settings.Default.obrazo_treescore_model;
                                elist[100] = "//obrazo_treescore_data=" + Properties.Settings.Default.obrazo_treescore_data;
                                elist[101] = "//obrazo_treescore_outscore=" + Properties.Settings.Default.obrazo_treescore_outscore;
                                elist[102] = "//obrazo_treescore_pred=" + Properties.Settings.Default.obrazo_treescore_pred;
                                elist[103] = "//obrazo_treescore_outmodel=" + Properties.Settings.Default.obrazo_treescore_outmodel;
                                elist[104] = "//obrazo_treescore_y=" + Properties.Settings.Default.obrazo_treescore_y;
                                elist[105] = "//obrazo_treescore_target=" + Properties.Settings.Default.obrazo_treescore_target;
                                elist[106] = "//obrazo_treescore_unmatch=" + Properties.Settings.Default.obrazo_treescore_unmatch;
                                elist[107] = "//obrazo_treescore_outcode=" + Properties.Settings.Default.obrazo_treescore_outcode;
                                elist[108] = "";
                                elist[109] = "//obrazo_treescore_libdir=" + Properties.Settings.Default.obrazo_treescore_libdir;
                                elist[110] = "//obrazo_treescore_fext=" + Properties.Settings.Default.obrazo_treescore_fext;
                                // Slots 111 to 122 are gainchart from model through count,
                                // including the TP, FP, TN and FN weights at 118 to 121.
                                elist[111] = "//obrazo_gainchart_model=" + Properties.Settings.Default.obrazo_gainchart_model;
                                elist[112] = "//obrazo_gainchart_test=" + Properties.Settings.Default.obrazo_gainchart_test;
                                elist[113] = "//obrazo_gainchart_data=" + Properties.Settings.Default.obrazo_gainchart_data;
                                elist[114] = "//obrazo_gainchart_y=" + Properties.Settings.Default.obrazo_gainchart_y;
                                elist[115] = "//obrazo_gainchart_target=" + Properties.Settings.Default.obrazo_gainchart_target;
                                elist[116] = "//obrazo_gainchart_pred=" + Properties.Settings.Default.obrazo_gainchart_pred;
                                elist[117] = "//obrazo_gainchart_type=" + Properties.Settings.Default.obrazo_gainchart_type;
                                elist[118] = "//obrazo_gainchart_TP=" + Properties.Settings.Default.obrazo_gainchart_TP;
                                elist[119] = "//obrazo_gainchart_FP=" + Properties.Settings.Default.obrazo_gainchart_FP;
                                elist[120] = "//obrazo_gainchart_TN=" + Properties.Settings.Default.obrazo_gainchart_TN;
                                elist[121] = "//obrazo_gainchart_FN=" + Properties.Settings.Default.obrazo_gainchart_FN;
                                elist[122] = "//obrazo_gainchart_count=" + Properties.Settings.Default.obrazo_gainchart_count;
                                // gainchart title sits alone at 124 between blank slots 123 and
                                // 125; libdir, fext, ytype and gain follow at 126 to 129.
                                elist[123] = "";
                                elist[124] = "//obrazo_gainchart_title=" + Properties.Settings.Default.obrazo_gainchart_title;
                                elist[125] = "";
                                elist[126] = "//obrazo_gainchart_libdir=" + Properties.Settings.Default.obrazo_gainchart_libdir;
                                elist[127] = "//obrazo_gainchart_fext=" + Properties.Settings.Default.obrazo_gainchart_fext;
                                elist[128] = "//obrazo_gainchart_ytype=" + Properties.Settings.Default.obrazo_gainchart_ytype;
                                elist[129] = "//obrazo_gainchart_gain=" + Properties.Settings.Default.obrazo_gainchart_gain;
                                // Slots 130 to 138 are compareplot from model through axis; title
                                // at 140 sits between blank slots 139 and 141, then libdir, fext,
                                // ytype and compare at 142 to 145.
                                elist[130] = "//obrazo_compareplot_model=" + Properties.Settings.Default.obrazo_compareplot_model;
                                elist[131] = "//obrazo_compareplot_test=" + Properties.Settings.Default.obrazo_compareplot_test;
                                elist[132] = "//obrazo_compareplot_data=" + Properties.Settings.Default.obrazo_compareplot_data;
                                elist[133] = "//obrazo_compareplot_y=" + Properties.Settings.Default.obrazo_compareplot_y;
                                elist[134] = "//obrazo_compareplot_target=" + Properties.Settings.Default.obrazo_compareplot_target;
                                elist[135] = "//obrazo_compareplot_pred=" + Properties.Settings.Default.obrazo_compareplot_pred;
                                elist[136] = "//obrazo_compareplot_groupnode=" + Properties.Settings.Default.obrazo_compareplot_groupnode;
                                elist[137] = "//obrazo_compareplot_plotobs=" + Properties.Settings.Default.obrazo_compareplot_plotobs;
                                elist[138] = "//obrazo_compareplot_axis=" + Properties.Settings.Default.obrazo_compareplot_axis;
                                elist[139] = "";
                                elist[140] = "//obrazo_compareplot_title=" + Properties.Settings.Default.obrazo_compareplot_title;
                                elist[141] = "";
                                elist[142] = "//obrazo_compareplot_libdir=" + Properties.Settings.Default.obrazo_compareplot_libdir;
                                elist[143] = "//obrazo_compareplot_fext=" + Properties.Settings.Default.obrazo_compareplot_fext;
                                elist[144] = "//obrazo_compareplot_ytype=" + Properties.Settings.Default.obrazo_compareplot_ytype;
                                elist[145] = "//obrazo_compareplot_compare=" + Properties.Settings.Default.obrazo_compareplot_compare;
                                // Slots 146 to 154 are correcttab from model through title; after
                                // blank slot 155 come libdir, fext, ytype and correct at 156 to
                                // 159.
                                elist[146] = "//obrazo_correcttab_model=" + Properties.Settings.Default.obrazo_correcttab_model;
                                elist[147] = "//obrazo_correcttab_test=" + Properties.Settings.Default.obrazo_correcttab_test;
                                elist[148] = "//obrazo_correcttab_data=" + Properties.Settings.Default.obrazo_correcttab_data;
                                elist[149] = "//obrazo_correcttab_y=" + Properties.Settings.Default.obrazo_correcttab_y;
                                elist[150] = "//obrazo_correcttab_target=" + Properties.Settings.Default.obrazo_correcttab_target;
                                elist[151] = "//obrazo_correcttab_pred=" + Properties.Settings.Default.obrazo_correcttab_pred;
                                elist[152] = "//obrazo_correcttab_count=" + Properties.Settings.Default.obrazo_correcttab_count;
                                elist[153] = "//obrazo_correcttab_cutoff=" + Properties.Settings.Default.obrazo_correcttab_cutoff;
                                elist[154] = "//obrazo_correcttab_title=" + Properties.Settings.Default.obrazo_correcttab_title;
                                elist[155] = "";
                                elist[156] = "//obrazo_correcttab_libdir=" + Properties.Settings.Default.obrazo_correcttab_libdir;
                                elist[157] = "//obrazo_correcttab_fext=" + Properties.Settings.Default.obrazo_correcttab_fext;
                                elist[158] = "//obrazo_correcttab_ytype=" + Properties.Settings.Default.obrazo_correcttab_ytype;
                                elist[159] = "//obrazo_correcttab_correct=" + Properties.Settings.Default.obrazo_correcttab_correct;
                                // Slots 160 to 164 are treecut, with its label fields at 166 to
                                // 168; treeadd follows at 169 to 172 with label fields at 174 to
                                // 176.
                                elist[160] = "//obrazo_treecut_model=" + Properties.Settings.Default.obrazo_treecut_model;
                                elist[161] = "//obrazo_treecut_outmodel=" + Properties.Settings.Default.obrazo_treecut_outmodel;
                                elist[162] = "//obrazo_treecut_maxlvl=" + Properties.Settings.Default.obrazo_treecut_maxlvl;
                                elist[163] = "//obrazo_treecut_cutnode=" + Properties.Settings.Default.obrazo_treecut_cutnode;
                                elist[164] = "//obrazo_treecut_outtwig=" + Properties.Settings.Default.obrazo_treecut_outtwig;
                                elist[165] = "";
                                elist[166] = "//obrazo_treecut_labeldat=" + Properties.Settings.Default.obrazo_treecut_labeldat;
                                elist[167] = "//obrazo_treecut_lablibdir=" + Properties.Settings.Default.obrazo_treecut_lablibdir;
                                elist[168] = "//obrazo_treecut_labfext=" + Properties.Settings.Default.obrazo_treecut_labfext;
                                elist[169] = "//obrazo_treeadd_model=" + Properties.Settings.Default.obrazo_treeadd_model;
                                elist[170] = "//obrazo_treeadd_outmodel=" + Properties.Settings.Default.obrazo_treeadd_outmodel;
                                elist[171] = "//obrazo_treeadd_addnode=" + Properties.Settings.Default.obrazo_treeadd_addnode;
                                elist[172] = "//obrazo_treeadd_addtwig=" + Properties.Settings.Default.obrazo_treeadd_addtwig;
                                elist[173] = "";
                                elist[174] = "//obrazo_treeadd_labeldat=" + Properties.Settings.Default.obrazo_treeadd_labeldat;
                                elist[175] = "//obrazo_treeadd_lablibdir=" + Properties.Settings.Default.obrazo_treeadd_lablibdir;
                                elist[176] = "//obrazo_treeadd_labfext=" + Properties.Settings.Default.obrazo_treeadd_labfext;
                                // Slots 177 to 180 are treescore2; blank slot 181 ends the blocks
                                // separated by blank slots, and from 182 on every slot carries a
                                // key.
                                elist[177] = "//obrazo_treescore2_model=" + Properties.Settings.Default.obrazo_treescore2_model;
                                elist[178] = "//obrazo_treescore2_pred=" + Properties.Settings.Default.obrazo_treescore2_pred;
                                elist[179] = "//obrazo_treescore2_unmatch=" + Properties.Settings.Default.obrazo_treescore2_unmatch;
                                elist[180] = "//obrazo_treescore2_outcode=" + Properties.Settings.Default.obrazo_treescore2_outcode;
                                elist[181] = "";
                                // Slots 182 to 207 are single fields not grouped by screen: tree
                                // precat, the data_read, format_def and data_conv fields, three
                                // ytype fields, disp_obs and two gainchart flags.
                                elist[182] = "//obrazo_tree_precat=" + Properties.Settings.Default.obrazo_tree_precat;
                                elist[183] = "//data_read_inputtype=" + Properties.Settings.Default.data_read_inputtype;
                                elist[184] = "//data_read_csvdata=" + Properties.Settings.Default.data_read_csvdata;
                                elist[185] = "//data_read_sasdata=" + Properties.Settings.Default.data_read_sasdata;
                                elist[186] = "//data_read_checkBox1=" + Properties.Settings.Default.data_read_checkBox1;
                                elist[187] = "//data_read_checkBox2=" + Properties.Settings.Default.data_read_checkBox2;
                                elist[188] = "//data_read_outname=" + Properties.Settings.Default.data_read_outname;
                                elist[189] = "//data_read_libdir=" + Properties.Settings.Default.data_read_libdir;
                                elist[190] = "//data_read_fext=" + Properties.Settings.Default.data_read_fext;
                                elist[191] = "//format_def_inputtype=" + Properties.Settings.Default.format_def_inputtype;
                                elist[192] = "//format_def_data=" + Properties.Settings.Default.format_def_data;
                                elist[193] = "//format_def_csvdata=" + Properties.Settings.Default.format_def_csvdata;
                                elist[194] = "//format_def_saspgm=" + Properties.Settings.Default.format_def_saspgm;
                                elist[195] = "//format_def_remove_label=" + Properties.Settings.Default.format_def_remove_label;
                                elist[196] = "//format_def_remove_format=" + Properties.Settings.Default.format_def_remove_format;
                                elist[197] = "//data_conv_data=" + Properties.Settings.Default.data_conv_data;
                                elist[198] = "//data_conv_outdata=" + Properties.Settings.Default.data_conv_outdata;
                                elist[199] = "//data_conv_num_to_char=" + Properties.Settings.Default.data_conv_num_to_char;
                                elist[200] = "//data_conv_char_to_num=" + Properties.Settings.Default.data_conv_char_to_num;
                                elist[201] = "//data_conv_saspgm=" + Properties.Settings.Default.data_conv_saspgm;
                                // Slots 202 to 204 carry ytype for tree, cross and datasamp, apart
                                // from the other ytype fields of gainchart, compareplot and
                                // correcttab at 128, 144 and 158.
                                elist[202] = "//obrazo_tree_ytype=" + Properties.Settings.Default.obrazo_tree_ytype;
                                elist[203] = "//obrazo_cross_ytype=" + Properties.Settings.Default.obrazo_cross_ytype;
                                elist[204] = "//obrazo_datasamp_ytype=" + Properties.Settings.Default.obrazo_datasamp_ytype;
                                elist[205] = "//disp_obs=" + Properties.Settings.Default.disp_obs;
                                elist[206] = "//obrazo_gainchart_groupnode=" + Properties.Settings.Default.obrazo_gainchart_groupnode;
                                elist[207] = "//obrazo_gainchart_pos=" + Properties.Settings.Default.obrazo_gainchart_pos;
                                // stat追加
                                elist[208] = "//stat_model_data=" + Properties.Settings.Default.stat_model_data;
                                elist[209] = "//stat_model_testdata=" + Properties.Settings.Default.stat_model_testdata;
                                elist[210] = "//stat_model_y=" + Properties.Settings.Default.stat_model_y;
                                elist[211] = "//stat_model_target=" + Properties.Settings.Default.stat_model_target;
                                elist[212] = "//stat_model_classx=" + Properties.Settings.Default.stat_model_classx;
                                elist[213] = "//stat_model_numx=" + Properties.Settings.Default.stat_model_numx;
                                elist[214] = "//stat_model_intselect=" + Properties.Settings.Default.stat_model_intselect;
                                elist[215] = "//stat_model_maxiter=" + Properties.Settings.Default.stat_model_maxiter;
                                elist[216] = "//stat_model_selection=" + Properties.Settings.Default.stat_model_selection;
                                elist[217] = "//stat_model_slentry=" + Properties.Settings.Default.stat_model_slentry;
                                elist[218] = "//stat_model_slstay=" + Properties.Settings.Default.stat_model_slstay;
                                elist[219] = "//stat_model_ParameterEstimates=" + Properties.Settings.Default.stat_model_ParameterEstimates;
                                elist[220] = "//stat_model_outcode=" + Properties.Settings.Default.stat_model_outcode;
                                // version is stored as a setting in slot 221 and restored from
                                // parm.txt like any other value; it is separate from the
                                // version.txt file checked at the top of this method.
                                elist[221] = "//version=" + Properties.Settings.Default.version;
                                elist[222] = "//stat_model_ytype=" + Properties.Settings.Default.stat_model_ytype;
                                // stat追加

                                elist[223] = "//settei_language=" + Properties.Settings.Default.settei_language;
                                elist[224] = "//settei_graph_language=" + Properties.Settings.Default.settei_graph_language;
                                elist[225] = "//settei_encoding=" + Properties.Settings.Default.settei_encoding;
                                elist[226] = "//settei_dev=" + Properties.Settings.Default.settei_dev;
                                elist[227] = "//settei_aicf=" + Properties.Settings.Default.settei_aicf;
                                elist[228] = "//settei_pctf=" + Properties.Settings.Default.settei_pctf;
                                elist[229] = "//settei_r2f=" + Properties.Settings.Default.settei_r2f;
                                elist[230] = "//settei_meanf=" + Properties.Settings.Default.settei_meanf;
                                elist[231] = "//settei_d_label=" + Properties.Settings.Default.settei_d_label;
                                elist[232] = "//settei_c_label=" + Properties.Settings.Default.settei_c_label;
                                elist[233] = "//settei_dif_label=" + Properties.Settings.Default.settei_dif_label;
                                // Slots 234 to 278 carry where filters as triples of hikaku, value
                                // and var, plus groupnum and groupvar for compareplot and
                                // gainchart and control dataset names for cross and tree.
                                elist[234] = "//obrazo_compareplot_data_where_hikaku=" + Properties.Settings.Default.obrazo_compareplot_data_where_hikaku;
                                elist[235] = "//obrazo_compareplot_data_where_value=" + Properties.Settings.Default.obrazo_compareplot_data_where_value;
                                elist[236] = "//obrazo_compareplot_data_where_var=" + Properties.Settings.Default.obrazo_compareplot_data_where_var;
                                elist[237] = "//obrazo_compareplot_groupnum=" + Properties.Settings.Default.obrazo_compareplot_groupnum;
                                elist[238] = "//obrazo_compareplot_groupvar=" + Properties.Settings.Default.obrazo_compareplot_groupvar;
                                elist[239] = "//obrazo_correcttab_data_where_hikaku=" + Properties.Settings.Default.obrazo_correcttab_data_where_hikaku;
                                elist[240] = "//obrazo_correcttab_data_where_value=" + Properties.Settings.Default.obrazo_correcttab_data_where_value;
                                elist[241] = "//obrazo_correcttab_data_where_var=" + Properties.Settings.Default.obrazo_correcttab_data_where_var;
                                elist[242] = "//obrazo_cross_control=" + Properties.Settings.Default.obrazo_cross_control;
                                elist[243] = "//obrazo_cross_control_where_hikaku=" + Properties.Settings.Default.obrazo_cross_control_where_hikaku;
                                elist[244] = "//obrazo_cross_control_where_value=" + Properties.Settings.Default.obrazo_cross_control_where_value;
                                elist[245] = "//obrazo_cross_control_where_var=" + Properties.Settings.Default.obrazo_cross_control_where_var;
                                elist[246] = "//obrazo_cross_data_where_hikaku=" + Properties.Settings.Default.obrazo_cross_data_where_hikaku;
                                elist[247] = "//obrazo_cross_data_where_value=" + Properties.Settings.Default.obrazo_cross_data_where_value;
                                elist[248] = "//obrazo_cross_data_where_var=" + Properties.Settings.Default.obrazo_cross_data_where_var;
                                elist[249] = "//obrazo_crossplot_nolabel=" + Properties.Settings.Default.obrazo_crossplot_nolabel;
                                elist[250] = "//obrazo_crossplot_order=" + Properties.Settings.Default.obrazo_crossplot_order;
                                elist[251] = "//obrazo_crosstab_nolabel=" + Properties.Settings.Default.obrazo_crosstab_nolabel;
                                elist[252] = "//obrazo_crosstab_order=" + Properties.Settings.Default.obrazo_crosstab_order;
                                elist[253] = "//obrazo_datasamp_data_where_hikaku=" + Properties.Settings.Default.obrazo_datasamp_data_where_hikaku;
                                elist[254] = "//obrazo_datasamp_data_where_value=" + Properties.Settings.Default.obrazo_datasamp_data_where_value;
                                elist[255] = "//obrazo_datasamp_data_where_var=" + Properties.Settings.Default.obrazo_datasamp_data_where_var;
                                elist[256] = "//obrazo_gainchart_data_where_hikaku=" + Properties.Settings.Default.obrazo_gainchart_data_where_hikaku;
                                elist[257] = "//obrazo_gainchart_data_where_value=" + Properties.Settings.Default.obrazo_gainchart_data_where_value;
                                elist[258] = "//obrazo_gainchart_data_where_var=" + Properties.Settings.Default.obrazo_gainchart_data_where_var;
                                elist[259] = "//obrazo_gainchart_groupnum=" + Properties.Settings.Default.obrazo_gainchart_groupnum;
                                elist[260] = "//obrazo_gainchart_groupvar=" + Properties.Settings.Default.obrazo_gainchart_groupvar;
                                elist[261] = "//obrazo_nodetab_detail=" + Properties.Settings.Default.obrazo_nodetab_detail;
                                // Slots 262 to 278 are the tree control, cross-check and test data
                                // filter fields, including cv_fold and cv_seed at 266 and 267.
                                elist[262] = "//obrazo_tree_control=" + Properties.Settings.Default.obrazo_tree_control;
                                elist[263] = "//obrazo_tree_control_where_hikaku=" + Properties.Settings.Default.obrazo_tree_control_where_hikaku;
                                elist[264] = "//obrazo_tree_control_where_value=" + Properties.Settings.Default.obrazo_tree_control_where_value;
                                elist[265] = "//obrazo_tree_control_where_var=" + Properties.Settings.Default.obrazo_tree_control_where_var;
                                elist[266] = "//obrazo_tree_cv_fold=" + Properties.Settings.Default.obrazo_tree_cv_fold;
                                elist[267] = "//obrazo_tree_cv_seed=" + Properties.Settings.Default.obrazo_tree_cv_seed;
                                elist[268] = "//obrazo_tree_data_where_hikaku=" + Properties.Settings.Default.obrazo_tree_data_where_hikaku;
                                elist[269] = "//obrazo_tree_data_where_value=" + Properties.Settings.Default.obrazo_tree_data_where_value;
                                elist[270] = "//obrazo_tree_data_where_var=" + Properties.Settings.Default.obrazo_tree_data_where_var;
                                elist[271] = "//obrazo_tree_testcontrol=" + Properties.Settings.Default.obrazo_tree_testcontrol;
                                elist[272] = "//obrazo_tree_testcontrol_where_hikaku=" + Properties.Settings.Default.obrazo_tree_testcontrol_where_hikaku;
                                elist[273] = "//obrazo_tree_testcontrol_where_value=" + Properties.Settings.Default.obrazo_tree_testcontrol_where_value;
                                elist[274] = "//obrazo_tree_testcontrol_where_var=" + Properties.Settings.Default.obrazo_tree_testcontrol_where_var;
                                elist[275] = "//obrazo_tree_testdata_CV_flg=" + Properties.Settings.Default.obrazo_tree_testdata_CV_flg;
                                elist[276] = "//obrazo_tree_testdata_where_hikaku=" + Properties.Settings.Default.obrazo_tree_testdata_where_hikaku;
                                elist[277] = "//obrazo_tree_testdata_where_value=" + Properties.Settings.Default.obrazo_tree_testdata_where_value;
                                elist[278] = "//obrazo_tree_testdata_where_var=" + Properties.Settings.Default.obrazo_tree_testdata_where_var;
                                // Slots 279 to 288 are the treescore control and data fields with
                                // their pred names and where triples, followed by predtype at 288
                                // and treetab detail at 289.
                                elist[279] = "//obrazo_treescore_control=" + Properties.Settings.Default.obrazo_treescore_control;
                                elist[280] = "//obrazo_treescore_control_pred=" + Properties.Settings.Default.obrazo_treescore_control_pred;
                                elist[281] = "//obrazo_treescore_control_where_hikaku=" + Properties.Settings.Default.obrazo_treescore_control_where_hikaku;
                                elist[282] = "//obrazo_treescore_control_where_value=" + Properties.Settings.Default.obrazo_treescore_control_where_value;
                                elist[283] = "//obrazo_treescore_control_where_var=" + Properties.Settings.Default.obrazo_treescore_control_where_var;
                                elist[284] = "//obrazo_treescore_data_pred=" + Properties.Settings.Default.obrazo_treescore_data_pred;
                                elist[285] = "//obrazo_treescore_data_where_hikaku=" + Properties.Settings.Default.obrazo_treescore_data_where_hikaku;
                                elist[286] = "//obrazo_treescore_data_where_value=" + Properties.Settings.Default.obrazo_treescore_data_where_value;
                                elist[287] = "//obrazo_treescore_data_where_var=" + Properties.Settings.Default.obrazo_treescore_data_where_var;
                                elist[288] = "//obrazo_treescore_predtype=" + Properties.Settings.Default.obrazo_treescore_predtype;
                                elist[289] = "//obrazo_treetab_detail=" + Properties.Settings.Default.obrazo_treetab_detail;
                                // Slots 290 to 309 are the uplift chart settings, ending with
                                // groupnode at 309; gainchart relative follows at 310.
                                elist[290] = "//obrazo_upliftchart_control=" + Properties.Settings.Default.obrazo_upliftchart_control;
                                elist[291] = "//obrazo_upliftchart_control_pred=" + Properties.Settings.Default.obrazo_upliftchart_control_pred;
                                elist[292] = "//obrazo_upliftchart_control_where_hikaku=" + Properties.Settings.Default.obrazo_upliftchart_control_where_hikaku;
                                elist[293] = "//obrazo_upliftchart_control_where_value=" + Properties.Settings.Default.obrazo_upliftchart_control_where_value;
                                elist[294] = "//obrazo_upliftchart_control_where_var=" + Properties.Settings.Default.obrazo_upliftchart_control_where_var;
                                elist[295] = "//obrazo_upliftchart_data=" + Properties.Settings.Default.obrazo_upliftchart_data;
                                elist[296] = "//obrazo_upliftchart_data_pred=" + Properties.Settings.Default.obrazo_upliftchart_data_pred;
                                elist[297] = "//obrazo_upliftchart_data_where_hikaku=" + Properties.Settings.Default.obrazo_upliftchart_data_where_hikaku;
                                elist[298] = "//obrazo_upliftchart_data_where_value=" + Properties.Settings.Default.obrazo_upliftchart_data_where_value;
                                elist[299] = "//obrazo_upliftchart_data_where_var=" + Properties.Settings.Default.obrazo_upliftchart_data_where_var;
                                elist[300] = "//obrazo_upliftchart_groupnum=" + Properties.Settings.Default.obrazo_upliftchart_groupnum;
                                elist[301] = "//obrazo_upliftchart_groupvar=" + Properties.Settings.Default.obrazo_upliftchart_groupvar;
                                elist[302] = "//obrazo_upliftchart_model=" + Properties.Settings.Default.obrazo_upliftchart_model;
                                elist[303] = "//obrazo_upliftchart_relative=" + Properties.Settings.Default.obrazo_upliftchart_relative;
                                elist[304] = "//obrazo_upliftchart_target=" + Properties.Settings.Default.obrazo_upliftchart_target;
                                elist[305] = "//obrazo_upliftchart_test=" + Properties.Settings.Default.obrazo_upliftchart_test;
                                elist[306] = "//obrazo_upliftchart_title=" + Properties.Settings.Default.obrazo_upliftchart_title;
                                elist[307] = "//obrazo_upliftchart_uplift=" + Properties.Settings.Default.obrazo_upliftchart_uplift;
                                elist[308] = "//obrazo_upliftchart_y=" + Properties.Settings.Default.obrazo_upliftchart_y;
                                elist[309] = "//obrazo_upliftchart_groupnode=" + Properties.Settings.Default.obrazo_upliftchart_groupnode;
                                elist[310] = "//obrazo_gainchart_relative=" + Properties.Settings.Default.obrazo_gainchart_relative;
                                // Slot 311's key is //obrazo_settei_amountf= although the setting
                                // is settei_amountf; the reader's default and stripped prefix use
                                // that same key, so the three must change together.
                                elist[311] = "//obrazo_settei_amountf=" + Properties.Settings.Default.settei_amountf;

                                // selected names the _LASTSAVE_ parameter set inside the new root;
                                // its presence decides between restoring that saved state and
                                // writing defaults.
                                selected.Text = rootdir.Text + "\\parmset\\_LASTSAVE_";

                                if (Directory.Exists(selected.Text))
                                {
                                    // filelist is the positional buffer: slot n receives the
                                    // (n+1)-th line of parm.txt that starts with //, with any
                                    // following lines that do not start with // appended to it.
                                    string[] filelist = new string[312];
                                    // listBox2 is hidden and cleared, then receives every line of
                                    // two or more characters; for a plain string GetItemText
                                    // returns the line text itself.
                                    listBox2.Visible = false;
                                    string buff = "";
                                    ArrayList a = new ArrayList();
                                    // ListBox2のアイテムをクリアする
                                    listBox2.Items.Clear();

                                    // varnum ends at the line count minus one, the last valid
                                    // index into a; an empty file leaves it at -1 and the parse
                                    // loop does not run.
                                    int varnum = -1;
                                    // parm.txt is opened read-only with FileShare.ReadWrite, so
                                    // another handle open for writing does not block the read; a
                                    // missing parm.txt throws FileNotFoundException, which is not
                                    // caught here.
                                    using (FileStream fs3 = new FileStream(selected.Text + "\\parm.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                    using (StreamReader sr3 = new StreamReader(fs3, Encoding.GetEncoding("utf-8")))
                                    {
                                        while ((buff = sr3.ReadLine()) != null)
                                        {
                                            a.Add(buff);
                                            varnum++;
                                        }
                                        // Slots 0 to 222 start empty, so a slot the file does not
                                        // reach reads as empty, and stripping the prefix from it
                                        // yields an empty setting.
                                        for (int i = 0; i <= 222; i++)
                                        {
                                            filelist[i] = "";
                                        }
                                        // Slots 223 to 311 start with default //key=value lines
                                        // whose values match the reset branch below, so a shorter
                                        // file still yields defaults here. For example, with 250
                                        // // lines in parm.txt, slots 0 to 249 come from the file
                                        // and 250 to 311 keep these defaults.
                                        filelist[223] = "//settei_language=JAPANESE";
                                        filelist[224] = "//settei_graph_language=ENGLISH";
                                        filelist[225] = "//settei_encoding=shift-jis";
                                        filelist[226] = "//settei_dev=GIF";
                                        filelist[227] = "//settei_aicf=BEST8.";
                                        filelist[228] = "//settei_pctf=7.2";
                                        filelist[229] = "//settei_r2f=5.3";
                                        filelist[230] = "//settei_meanf=BEST8.";
                                        filelist[231] = "//settei_d_label=[D]";
                                        filelist[232] = "//settei_c_label=[C]";
                                        filelist[233] = "//settei_dif_label=[D]-[C]";
                                        // A where_hikaku default ends in ==: the first = closes
                                        // the key, so stripping the prefix leaves = as the stored
                                        // comparison value.
                                        filelist[234] = "//obrazo_compareplot_data_where_hikaku==";
                                        filelist[235] = "//obrazo_compareplot_data_where_value=";
                                        filelist[236] = "//obrazo_compareplot_data_where_var=";
                                        // groupnum defaults to 10 for compareplot, and the same 10
                                        // is used for gainchart and upliftchart below.
                                        filelist[237] = "//obrazo_compareplot_groupnum=10";
                                        filelist[238] = "//obrazo_compareplot_groupvar=";
                                        filelist[239] = "//obrazo_correcttab_data_where_hikaku==";
                                        filelist[240] = "//obrazo_correcttab_data_where_value=";
                                        filelist[241] = "//obrazo_correcttab_data_where_var=";
                                        filelist[242] = "//obrazo_cross_control=";
                                        filelist[243] = "//obrazo_cross_control_where_hikaku==";
                                        filelist[244] = "//obrazo_cross_control_where_value=";
                                        filelist[245] = "//obrazo_cross_control_where_var=";
                                        filelist[246] = "//obrazo_cross_data_where_hikaku==";
                                        filelist[247] = "//obrazo_cross_data_where_value=";
                                        filelist[248] = "//obrazo_cross_data_where_var=";
                                        filelist[249] = "//obrazo_crossplot_nolabel=";
                                        filelist[250] = "//obrazo_crossplot_order=";
                                        filelist[251] = "//obrazo_crosstab_nolabel=";
                                        filelist[252] = "//obrazo_crosstab_order=";
                                        filelist[253] = "//obrazo_datasamp_data_where_hikaku==";
                                        filelist[254] = "//obrazo_datasamp_data_where_value=";
                                        filelist[255] = "//obrazo_datasamp_data_where_var=";
                                        filelist[256] = "//obrazo_gainchart_data_where_hikaku==";
                                        filelist[257] = "//obrazo_gainchart_data_where_value=";
                                        filelist[258] = "//obrazo_gainchart_data_where_var=";
                                        filelist[259] = "//obrazo_gainchart_groupnum=10";
                                        filelist[260] = "//obrazo_gainchart_groupvar=";
                                        // nodetab detail, tree testdata CV flag, treetab detail
                                        // and the relative and groupnode flags all default to N.
                                        filelist[261] = "//obrazo_nodetab_detail=N";
                                        filelist[262] = "//obrazo_tree_control=";
                                        filelist[263] = "//obrazo_tree_control_where_hikaku==";
                                        filelist[264] = "//obrazo_tree_control_where_value=";
                                        filelist[265] = "//obrazo_tree_control_where_var=";
                                        // cv_fold and cv_seed default to 5 and 1, the same values
                                        // the reset branch assigns.
                                        filelist[266] = "//obrazo_tree_cv_fold=5";
                                        filelist[267] = "//obrazo_tree_cv_seed=1";
                                        filelist[268] = "//obrazo_tree_data_where_hikaku==";
                                        filelist[269] = "//obrazo_tree_data_where_value=";
                                        filelist[270] = "//obrazo_tree_data_where_var=";
                                        filelist[271] = "//obrazo_tree_testcontrol=";
                                        filelist[272] = "//obrazo_tree_testcontrol_where_hikaku==";
                                        filelist[273] = "//obrazo_tree_testcontrol_where_value=";
                                        filelist[274] = "//obrazo_tree_testcontrol_where_var=";
                                        filelist[275] = "//obrazo_tree_testdata_CV_flg=N";
                                        filelist[276] = "//obrazo_tree_testdata_where_hikaku==";
                                        filelist[277] = "//obrazo_tree_testdata_where_value=";
                                        filelist[278] = "//obrazo_tree_testdata_where_var=";
                                        filelist[279] = "//obrazo_treescore_control=";
                                        filelist[280] = "//obrazo_treescore_control_pred=";
                                        filelist[281] = "//obrazo_treescore_control_where_hikaku==";
                                        filelist[282] = "//obrazo_treescore_control_where_value=";
                                        filelist[283] = "//obrazo_treescore_control_where_var=";
                                        filelist[284] = "//obrazo_treescore_data_pred=";
                                        filelist[285] = "//obrazo_treescore_data_where_hikaku==";
                                        filelist[286] = "//obrazo_treescore_data_where_value=";
                                        filelist[287] = "//obrazo_treescore_data_where_var=";
                                        filelist[288] = "//obrazo_treescore_predtype=";
                                        filelist[289] = "//obrazo_treetab_detail=N";
                                        filelist[290] = "//obrazo_upliftchart_control=";
                                        filelist[291] = "//obrazo_upliftchart_control_pred=";
                                        filelist[292] = "//obrazo_upliftchart_control_where_hikaku==";
                                        filelist[293] = "//obrazo_upliftchart_control_where_value=";
                                        filelist[294] = "//obrazo_upliftchart_control_where_var=";
                                        filelist[295] = "//obrazo_upliftchart_data=";
                                        filelist[296] = "//obrazo_upliftchart_data_pred=";
                                        filelist[297] = "//obrazo_upliftchart_data_where_hikaku==";
                                        filelist[298] = "//obrazo_upliftchart_data_where_value=";
                                        filelist[299] = "//obrazo_upliftchart_data_where_var=";
                                        filelist[300] = "//obrazo_upliftchart_groupnum=10";
                                        filelist[301] = "//obrazo_upliftchart_groupvar=";
                                        filelist[302] = "//obrazo_upliftchart_model=";
                                        filelist[303] = "//obrazo_upliftchart_relative=N";
                                        filelist[304] = "//obrazo_upliftchart_target=";
                                        filelist[305] = "//obrazo_upliftchart_test=";
                                        filelist[306] = "//obrazo_upliftchart_title=";
                                        // The uplift output name defaults to _uplift, the same
                                        // value the reset branch assigns.
                                        filelist[307] = "//obrazo_upliftchart_uplift=_uplift";
                                        filelist[308] = "//obrazo_upliftchart_y=";
                                        filelist[309] = "//obrazo_upliftchart_groupnode=N";
                                        filelist[310] = "//obrazo_gainchart_relative=N";
                                        // Slot 311 defaults to comma16. under the same
                                        // obrazo_settei_amountf key that elist uses.
                                        filelist[311] = "//obrazo_settei_amountf=comma16.";

                                        // filenum starts at -1 so the first // line lands in slot
                                        // 0. Lines shorter than two characters, blank lines
                                        // included, are skipped entirely: they neither open nor
                                        // extend a slot and do not shift later slots.
                                        int filenum = -1;
                                        for (int i = 0; i <= varnum; i++)
                                        {
                                            if (a[i].ToString().Length >= 2)
                                            {
                                                int optionflg = 0;
                                                // A line starting with // opens the next slot; any
                                                // other line continues the current one. The file
                                                // must begin with a // line, because a continuation
                                                // while filenum is still -1 would index
                                                // filelist[-1], and more than 312 // lines would run
                                                // past the last slot.
                                                if (a[i].ToString().Substring(0, 2) == "//")
                                                {
                                                    filenum++;
                                                    optionflg = 1;
                                                }
                                                listBox2.Items.Add(a[i]);
                                                if (optionflg == 1)
                                                {
                                                    // TrimEnd drops trailing whitespace, so
                                                    // //obrazo_cross_y=AGE followed by spaces is stored
                                                    // as //obrazo_cross_y=AGE.
                                                    filelist[filenum] = listBox2.GetItemText(a[i]).TrimEnd();
                                                }
                                                else
                                                {
                                                    // Continuation lines are joined with CRLF:
                                                    // //obrazo_cross_title=Sales followed by a line Q1
                                                    // gives Sales\r\nQ1 once the prefix is stripped.
                                                    filelist[filenum] = filelist[filenum].TrimEnd() + "\r\n" + listBox2.GetItemText(a[i]).TrimEnd();
                                                }
                                            }
                                        }
                                    }

                                    // Slot 1 holds the exefile line. When neither WPS.EXE nor
                                    // SAS.EXE appears in it, compared in upper case, the exe and
                                    // macro displays revert to the not-set placeholder in yellow.
                                    int lowerflg = filelist[1].ToString().ToUpper().IndexOf("WPS.EXE");
                                    int upperflg = filelist[1].ToString().ToUpper().IndexOf("SAS.EXE");
                                    if (lowerflg < 0 && upperflg < 0)
                                    {
                                        exe_loc_btn.Text = "exeファイル設定";
                                        exe_loc.Text = "まだ設定されていません";
                                        exe_loc.BackColor = System.Drawing.Color.Yellow;
                                        SASMACR.Text = "まだ設定されていません";
                                        SASMACR.BackColor = System.Drawing.Color.Yellow;
                                    }
                                    // Root and parmset path come from the folder just chosen, not
                                    // from slots 0 and 3, so a parameter set carried over from
                                    // another root still points at the new root.
                                    Properties.Settings.Default.rootfolder = json;
                                    // Each setting takes its slot's line minus the //key= prefix.
                                    // Replace removes every occurrence of that prefix, so the
                                    // value remains; if the slot holds a line with another key,
                                    // nothing is removed and the whole line, key included, becomes
                                    // the setting. Example: slot 5 holding //obrazo_cross_y=AGE
                                    // gives AGE.
                                    Properties.Settings.Default.exefile = filelist[1].ToString().Replace("//exefile=", "");
                                    // The macro file is restored from slot 2 as written, without
                                    // checking that it exists; the status refresh at the end shows
                                    // it only when the file exists.
                                    Properties.Settings.Default.SASMACRFILE = filelist[2].ToString().Replace("//SASMACRFILE=", "");
                                    Properties.Settings.Default.parmsetdir = json + "\\parmset";

                                    // Slots 4 to 22 fill the cross settings. Slots the file does
                                    // not reach give empty strings, not the reset defaults, so
                                    // obrazo_cross_crosslvl becomes empty rather than 1.
                                    Properties.Settings.Default.obrazo_cross_data = filelist[4].ToString().Replace("//obrazo_cross_data=", "");
                                    Properties.Settings.Default.obrazo_cross_y = filelist[5].ToString().Replace("//obrazo_cross_y=", "");
                                    Properties.Settings.Default.obrazo_cross_target = filelist[6].ToString().Replace("//obrazo_cross_target=", "");
                                    Properties.Settings.Default.obrazo_cross_x = filelist[7].ToString().Replace("//obrazo_cross_x=", "");
                                    Properties.Settings.Default.obrazo_cross_dropx = filelist[8].ToString().Replace("//obrazo_cross_dropx=", "");
                                    Properties.Settings.Default.obrazo_cross_outcross = filelist[9].ToString().Replace("//obrazo_cross_outcross=", "");
                                    Properties.Settings.Default.obrazo_cross_outfmt = filelist[10].ToString().Replace("//obrazo_cross_outfmt=", "");
                                    Properties.Settings.Default.obrazo_cross_outaic = filelist[11].ToString().Replace("//obrazo_cross_outaic=", "");
                                    Properties.Settings.Default.obrazo_cross_oaicall = filelist[12].ToString().Replace("//obrazo_cross_oaicall=", "");
                                    Properties.Settings.Default.obrazo_cross_crosslvl = filelist[13].ToString().Replace("//obrazo_cross_crosslvl=", "");
                                    Properties.Settings.Default.obrazo_cross_crossaic = filelist[14].ToString().Replace("//obrazo_cross_crossaic=", "");
                                    Properties.Settings.Default.obrazo_cross_lastcatm = filelist[15].ToString().Replace("//obrazo_cross_lastcatm=", "");
                                    Properties.Settings.Default.obrazo_cross_labeldat = filelist[16].ToString().Replace("//obrazo_cross_labeldat=", "");
                                    Properties.Settings.Default.obrazo_cross_maxcatn = filelist[17].ToString().Replace("//obrazo_cross_maxcatn=", "");
                                    Properties.Settings.Default.obrazo_cross_nomergen = filelist[18].ToString().Replace("//obrazo_cross_nomergen=", "");
                                    Properties.Settings.Default.obrazo_cross_print = filelist[19].ToString().Replace("//obrazo_cross_print=", "");
                                    Properties.Settings.Default.obrazo_cross_itmunit1 = filelist[20].ToString().Replace("//obrazo_cross_itmunit1=", "");
                                    Properties.Settings.Default.obrazo_cross_itmunit2 = filelist[21].ToString().Replace("//obrazo_cross_itmunit2=", "");
                                    Properties.Settings.Default.obrazo_cross_title = filelist[22].ToString().Replace("//obrazo_cross_title=", "");

                                    // filelist[23] is skipped, so the cross library fields come
                                    // from slots 24 to 27.
                                    Properties.Settings.Default.obrazo_cross_libdir = filelist[24].ToString().Replace("//obrazo_cross_libdir=", "");
                                    Properties.Settings.Default.obrazo_cross_fext = filelist[25].ToString().Replace("//obrazo_cross_fext=", "");
                                    Properties.Settings.Default.obrazo_cross_lablibdir = filelist[26].ToString().Replace("//obrazo_cross_lablibdir=", "");
                                    Properties.Settings.Default.obrazo_cross_labfext = filelist[27].ToString().Replace("//obrazo_cross_labfext=", "");
                                    // crosstab takes slots 28 to 35; a multi-line title arrives
                                    // here with its CRLF joins intact.
                                    Properties.Settings.Default.obrazo_crosstab_cross = filelist[28].ToString().Replace("//obrazo_crosstab_cross=", "");
                                    Properties.Settings.Default.obrazo_crosstab_fmt = filelist[29].ToString().Replace("//obrazo_crosstab_fmt=", "");
                                    Properties.Settings.Default.obrazo_crosstab_x = filelist[30].ToString().Replace("//obrazo_crosstab_x=", "");
                                    Properties.Settings.Default.obrazo_crosstab_dropx = filelist[31].ToString().Replace("//obrazo_crosstab_dropx=", "");
                                    Properties.Settings.Default.obrazo_crosstab_no = filelist[32].ToString().Replace("//obrazo_crosstab_no=", "");
                                    Properties.Settings.Default.obrazo_crosstab_crosslvl = filelist[33].ToString().Replace("//obrazo_crosstab_crosslvl=", "");
                                    Properties.Settings.Default.obrazo_crosstab_no0 = filelist[34].ToString().Replace("//obrazo_crosstab_no0=", "");
                                    Properties.Settings.Default.obrazo_crosstab_title = filelist[35].ToString().Replace("//obrazo_crosstab_title=", "");
                                    // crossplot takes slots 37 to 44, skipping slot 36.
                                    Properties.Settings.Default.obrazo_crossplot_cross = filelist[37].ToString().Replace("//obrazo_crossplot_cross=", "");
                                    Properties.Settings.Default.obrazo_crossplot_fmt = filelist[38].ToString().Replace("//obrazo_crossplot_fmt=", "");
                                    Properties.Settings.Default.obrazo_crossplot_x = filelist[39].ToString().Replace("//obrazo_crossplot_x=", "");
                                    Properties.Settings.Default.obrazo_crossplot_dropx = filelist[40].ToString().Replace("//obrazo_crossplot_dropx=", "");
                                    Properties.Settings.Default.obrazo_crossplot_no = filelist[41].ToString().Replace("//obrazo_crossplot_no=", "");
                                    Properties.Settings.Default.obrazo_crossplot_crosslvl = filelist[42].ToString().Replace("//obrazo_crossplot_crosslvl=", "");
                                    Properties.Settings.Default.obrazo_crossplot_type = filelist[43].ToString().Replace("//obrazo_crossplot_type=", "");
                                    Properties.Settings.Default.obrazo_crossplot_title = filelist[44].ToString().Replace("//obrazo_crossplot_title=", "");

                                    // datasamp takes slots 46 to 53 and, skipping 54, its library
                                    // fields from 55 and 56; a missing samprate is stored empty
                                    // rather than as the 0.5 default.
                                    Properties.Settings.Default.obrazo_datasamp_data = filelist[46].ToString().Replace("//obrazo_datasamp_data=", "");
                                    Properties.Settings.Default.obrazo_datasamp_y = filelist[47].ToString().Replace("//obrazo_datasamp_y=", "");
                                    Properties.Settings.Default.obrazo_datasamp_target = filelist[48].ToString().Replace("//obrazo_datasamp_target=", "");
                                    Properties.Settings.Default.obrazo_datasamp_outsamp = filelist[49].ToString().Replace("//obrazo_datasamp_outsamp=", "");
                                    Properties.Settings.Default.obrazo_datasamp_outtest = filelist[50].ToString().Replace("//obrazo_datasamp_outtest=", "");
                                    Properties.Settings.Default.obrazo_datasamp_samprate = filelist[51].ToString().Replace("//obrazo_datasamp_samprate=", "");
                                    Properties.Settings.Default.obrazo_datasamp_maxgrp = filelist[52].ToString().Replace("//obrazo_datasamp_maxgrp=", "");
                                    Properties.Settings.Default.obrazo_datasamp_seed = filelist[53].ToString().Replace("//obrazo_datasamp_seed=", "");
                                    Properties.Settings.Default.obrazo_datasamp_libdir = filelist[55].ToString().Replace("//obrazo_datasamp_libdir=", "");
                                    Properties.Settings.Default.obrazo_datasamp_fext = filelist[56].ToString().Replace("//obrazo_datasamp_fext=", "");
                                    // tree takes slots 57 to 71; slot 72 is skipped before the
                                    // test data fields at 73 to 77.
                                    Properties.Settings.Default.obrazo_tree_data = filelist[57].ToString().Replace("//obrazo_tree_data=", "");
                                    Properties.Settings.Default.obrazo_tree_y = filelist[58].ToString().Replace("//obrazo_tree_y=", "");
                                    Properties.Settings.Default.obrazo_tree_target = filelist[59].ToString().Replace("//obrazo_tree_target=", "");
                                    Properties.Settings.Default.obrazo_tree_x = filelist[60].ToString().Replace("//obrazo_tree_x=", "");
                                    Properties.Settings.Default.obrazo_tree_dropx = filelist[61].ToString().Replace("//obrazo_tree_dropx=", "");
                                    Properties.Settings.Default.obrazo_tree_ordinalx = filelist[62].ToString().Replace("//obrazo_tree_ordinalx=", "");
                                    Properties.Settings.Default.obrazo_tree_cyclicx = filelist[63].ToString().Replace("//obrazo_tree_cyclicx=", "");
                                    Properties.Settings.Default.obrazo_tree_outmodel = filelist[64].ToString().Replace("//obrazo_tree_outmodel=", "");
                                    Properties.Settings.Default.obrazo_tree_err_rate = filelist[65].ToString().Replace("//obrazo_tree_err_rate=", "");
                                    Properties.Settings.Default.obrazo_tree_splitpts = filelist[66].ToString().Replace("//obrazo_tree_splitpts=", "");
                                    Properties.Settings.Default.obrazo_tree_maxlvl = filelist[67].ToString().Replace("//obrazo_tree_maxlvl=", "");
                                    Properties.Settings.Default.obrazo_tree_lastcatm = filelist[68].ToString().Replace("//obrazo_tree_lastcatm=", "");
                                    Properties.Settings.Default.obrazo_tree_maxcatn = filelist[69].ToString().Replace("//obrazo_tree_maxcatn=", "");
                                    Properties.Settings.Default.obrazo_tree_nomergen = filelist[70].ToString().Replace("//obrazo_tree_nomergen=", "");
                                    Properties.Settings.Default.obrazo_tree_mincnt = filelist[71].ToString().Replace("//obrazo_tree_mincnt=", "");

                                    Properties.Settings.Default.obrazo_tree_testdata = filelist[73].ToString().Replace("//obrazo_tree_testdata=", "");
                                    Properties.Settings.Default.obrazo_tree_libdir = filelist[74].ToString().Replace("//obrazo_tree_libdir=", "");
                                    Properties.Settings.Default.obrazo_tree_fext = filelist[75].ToString().Replace("//obrazo_tree_fext=", "");
                                    Properties.Settings.Default.obrazo_tree_testdir = filelist[76].ToString().Replace("//obrazo_tree_testdir=", "");
                                    Properties.Settings.Default.obrazo_tree_tfext = filelist[77].ToString().Replace("//obrazo_tree_tfext=", "");
                                    // treetab takes slots 78 to 85; slot 86 is skipped before its
                                    // label fields.
                                    Properties.Settings.Default.obrazo_treetab_model = filelist[78].ToString().Replace("//obrazo_treetab_model=", "");
                                    Properties.Settings.Default.obrazo_treetab_test = filelist[79].ToString().Replace("//obrazo_treetab_test=", "");
                                    Properties.Settings.Default.obrazo_treetab_parent = filelist[80].ToString().Replace("//obrazo_treetab_parent=", "");
                                    Properties.Settings.Default.obrazo_treetab_depth = filelist[81].ToString().Replace("//obrazo_treetab_depth=", "");
                                    Properties.Settings.Default.obrazo_treetab_outtab = filelist[82].ToString().Replace("//obrazo_treetab_outtab=", "");
                                    Properties.Settings.Default.obrazo_treetab_labeldat = filelist[83].ToString().Replace("//obrazo_treetab_labeldat=", "");
                                    Properties.Settings.Default.obrazo_treetab_print = filelist[84].ToString().Replace("//obrazo_treetab_print=", "");
                                    Properties.Settings.Default.obrazo_treetab_title = filelist[85].ToString().Replace("//obrazo_treetab_title=", "");

                                    Properties.Settings.Default.obrazo_treetab_lablibdir = filelist[87].ToString().Replace("//obrazo_treetab_lablibdir=", "");
                                    Properties.Settings.Default.obrazo_treetab_labfext = filelist[88].ToString().Replace("//obrazo_treetab_labfext=", "");
                                    // nodetab takes slots 89 to 95; slot 96 is skipped before its
                                    // label fields at 97 and 98.
                                    Properties.Settings.Default.obrazo_nodetab_model = filelist[89].ToString().Replace("//obrazo_nodetab_model=", "");
                                    Properties.Settings.Default.obrazo_nodetab_test = filelist[90].ToString().Replace("//obrazo_nodetab_test=", "");
                                    Properties.Settings.Default.obrazo_nodetab_order = filelist[91].ToString().Replace("//obrazo_nodetab_order=", "");
                                    Properties.Settings.Default.obrazo_nodetab_outtab = filelist[92].ToString().Replace("//obrazo_nodetab_outtab=", "");
                                    Properties.Settings.Default.obrazo_nodetab_labeldat = filelist[93].ToString().Replace("//obrazo_nodetab_labeldat=", "");
                                    Properties.Settings.Default.obrazo_nodetab_print = filelist[94].ToString().Replace("//obrazo_nodetab_print=", "");
                                    Properties.Settings.Default.obrazo_nodetab_title = filelist[95].ToString().Replace("//obrazo_nodetab_title=", "");

                                    Properties.Settings.Default.obrazo_nodetab_lablibdir = filelist[97].ToString().Replace("//obrazo_nodetab_lablibdir=", "");
                                    Properties.Settings.Default.obrazo_nodetab_labfext = filelist[98].ToString().Replace("//obrazo_nodetab_labfext=", "");
                                    // treescore takes slots 99 to 107; slot 108 is skipped before
                                    // libdir and fext at 109 and 110.
                                    Properties.Settings.Default.obrazo_treescore_model = filelist[99].ToString().Replace("//obrazo_treescore_model=", "");
                                    Properties.Settings.Default.obrazo_treescore_data = filelist[100].ToString().Replace("//obrazo_treescore_data=", "");
                                    Properties.Settings.Default.obrazo_treescore_outscore = filelist[101].ToString().Replace("//obrazo_treescore_outscore=", "");
                                    Properties.Settings.Default.obrazo_treescore_pred = filelist[102].ToString().Replace("//obrazo_treescore_pred=", "");
                                    Properties.Settings.Default.obrazo_treescore_outmodel = filelist[103].ToString().Replace("//obrazo_treescore_outmodel=", "");
                                    Properties.Settings.Default.obrazo_treescore_y = filelist[104].ToString().Replace("//obrazo_treescore_y=", "");
                                    Properties.Settings.Default.obrazo_treescore_target = filelist[105].ToString().Replace("//obrazo_treescore_target=", "");
                                    Properties.Settings.Default.obrazo_treescore_unmatch = filelist[106].ToString().Replace("//obrazo_treescore_unmatch=", "");
                                    Properties.Settings.Default.obrazo_treescore_outcode = filelist[107].ToString().Replace("//obrazo_treescore_outcode=", "");

                                    Properties.Settings.Default.obrazo_treescore_libdir = filelist[109].ToString().Replace("//obrazo_treescore_libdir=", "");
                                    Properties.Settings.Default.obrazo_treescore_fext = filelist[110].ToString().Replace("//obrazo_treescore_fext=", "");
                                    // gainchart takes slots 111 to 122. The TP, FP, TN and FN
                                    // weights arrive as strings from slots 118 to 121 and are not
                                    // validated as numbers.
                                    Properties.Settings.Default.obrazo_gainchart_model = filelist[111].ToString().Replace("//obrazo_gainchart_model=", "");
                                    Properties.Settings.Default.obrazo_gainchart_test = filelist[112].ToString().Replace("//obrazo_gainchart_test=", "");
                                    Properties.Settings.Default.obrazo_gainchart_data = filelist[113].ToString().Replace("//obrazo_gainchart_data=", "");
                                    Properties.Settings.Default.obrazo_gainchart_y = filelist[114].ToString().Replace("//obrazo_gainchart_y=", "");
                                    Properties.Settings.Default.obrazo_gainchart_target = filelist[115].ToString().Replace("//obrazo_gainchart_target=", "");
                                    Properties.Settings.Default.obrazo_gainchart_pred = filelist[116].ToString().Replace("//obrazo_gainchart_pred=", "");
                                    Properties.Settings.Default.obrazo_gainchart_type = filelist[117].ToString().Replace("//obrazo_gainchart_type=", "");
                                    Properties.Settings.Default.obrazo_gainchart_TP = filelist[118].ToString().Replace("//obrazo_gainchart_TP=", "");
                                    Properties.Settings.Default.obrazo_gainchart_FP = filelist[119].ToString().Replace("//obrazo_gainchart_FP=", "");
                                    Properties.Settings.Default.obrazo_gainchart_TN = filelist[120].ToString().Replace("//obrazo_gainchart_TN=", "");
                                    Properties.Settings.Default.obrazo_gainchart_FN = filelist[121].ToString().Replace("//obrazo_gainchart_FN=", "");
                                    Properties.Settings.Default.obrazo_gainchart_count = filelist[122].ToString().Replace("//obrazo_gainchart_count=", "");

                                    // gainchart title comes from slot 124 alone; slots 123 and 125
                                    // around it are never read.
                                    Properties.Settings.Default.obrazo_gainchart_title = filelist[124].ToString().Replace("//obrazo_gainchart_title=", "");

                                    Properties.Settings.Default.obrazo_gainchart_libdir = filelist[126].ToString().Replace("//obrazo_gainchart_libdir=", "");
                                    Properties.Settings.Default.obrazo_gainchart_fext = filelist[127].ToString().Replace("//obrazo_gainchart_fext=", "");
                                    Properties.Settings.Default.obrazo_gainchart_ytype = filelist[128].ToString().Replace("//obrazo_gainchart_ytype=", "");
                                    Properties.Settings.Default.obrazo_gainchart_gain = filelist[129].ToString().Replace("//obrazo_gainchart_gain=", "");
                                    // compareplot takes slots 130 to 138, title from 140, and
                                    // libdir to compare from 142 to 145; slots 139 and 141 are
                                    // skipped.
                                    Properties.Settings.Default.obrazo_compareplot_model = filelist[130].ToString().Replace("//obrazo_compareplot_model=", "");
                                    Properties.Settings.Default.obrazo_compareplot_test = filelist[131].ToString().Replace("//obrazo_compareplot_test=", "");
                                    Properties.Settings.Default.obrazo_compareplot_data = filelist[132].ToString().Replace("//obrazo_compareplot_data=", "");
                                    Properties.Settings.Default.obrazo_compareplot_y = filelist[133].ToString().Replace("//obrazo_compareplot_y=", "");
                                    Properties.Settings.Default.obrazo_compareplot_target = filelist[134].ToString().Replace("//obrazo_compareplot_target=", "");
                                    Properties.Settings.Default.obrazo_compareplot_pred = filelist[135].ToString().Replace("//obrazo_compareplot_pred=", "");
                                    Properties.Settings.Default.obrazo_compareplot_groupnode = filelist[136].ToString().Replace("//obrazo_compareplot_groupnode=", "");
                                    Properties.Settings.Default.obrazo_compareplot_plotobs = filelist[137].ToString().Replace("//obrazo_compareplot_plotobs=", "");
                                    Properties.Settings.Default.obrazo_compareplot_axis = filelist[138].ToString().Replace("//obrazo_compareplot_axis=", "");

                                    Properties.Settings.Default.obrazo_compareplot_title = filelist[140].ToString().Replace("//obrazo_compareplot_title=", "");

                                    Properties.Settings.Default.obrazo_compareplot_libdir = filelist[142].ToString().Replace("//obrazo_compareplot_libdir=", "");
                                    Properties.Settings.Default.obrazo_compareplot_fext = filelist[143].ToString().Replace("//obrazo_compareplot_fext=", "");
                                    Properties.Settings.Default.obrazo_compareplot_ytype = filelist[144].ToString().Replace("//obrazo_compareplot_ytype=", "");
                                    Properties.Settings.Default.obrazo_compareplot_compare = filelist[145].ToString().Replace("//obrazo_compareplot_compare=", "");
                                    // correcttab takes slots 146 to 154 and, skipping 155, libdir
                                    // to correct from 156 to 159.
                                    Properties.Settings.Default.obrazo_correcttab_model = filelist[146].ToString().Replace("//obrazo_correcttab_model=", "");
                                    Properties.Settings.Default.obrazo_correcttab_test = filelist[147].ToString().Replace("//obrazo_correcttab_test=", "");
                                    Properties.Settings.Default.obrazo_correcttab_data = filelist[148].ToString().Replace("//obrazo_correcttab_data=", "");
                                    Properties.Settings.Default.obrazo_correcttab_y = filelist[149].ToString().Replace("//obrazo_correcttab_y=", "");
                                    Properties.Settings.Default.obrazo_correcttab_target = filelist[150].ToString().Replace("//obrazo_correcttab_target=", "");
                                    Properties.Settings.Default.obrazo_correcttab_pred = filelist[151].ToString().Replace("//obrazo_correcttab_pred=", "");
                                    Properties.Settings.Default.obrazo_correcttab_count = filelist[152].ToString().Replace("//obrazo_correcttab_count=", "");
                                    Properties.Settings.Default.obrazo_correcttab_cutoff = filelist[153].ToString().Replace("//obrazo_correcttab_cutoff=", "");
                                    Properties.Settings.Default.obrazo_correcttab_title = filelist[154].ToString().Replace("//obrazo_correcttab_title=", "");

                                    Properties.Settings.Default.obrazo_correcttab_libdir = filelist[156].ToString().Replace("//obrazo_correcttab_libdir=", "");
                                    Properties.Settings.Default.obrazo_correcttab_fext = filelist[157].ToString().Replace("//obrazo_correcttab_fext=", "");
                                    Properties.Settings.Default.obrazo_correcttab_ytype = filelist[158].ToString().Replace("//obrazo_correcttab_ytype=", "");
                                    Properties.Settings.Default.obrazo_correcttab_correct = filelist[159].ToString().Replace("//obrazo_correcttab_correct=", "");
                                    // treecut takes slots 160 to 164 and, skipping 165, its label
                                    // fields from 166 to 168.
                                    Properties.Settings.Default.obrazo_treecut_model = filelist[160].ToString().Replace("//obrazo_treecut_model=", "");
                                    Properties.Settings.Default.obrazo_treecut_outmodel = filelist[161].ToString().Replace("//obrazo_treecut_outmodel=", "");
                                    Properties.Settings.Default.obrazo_treecut_maxlvl = filelist[162].ToString().Replace("//obrazo_treecut_maxlvl=", "");
                                    Properties.Settings.Default.obrazo_treecut_cutnode = filelist[163].ToString().Replace("//obrazo_treecut_cutnode=", "");
                                    Properties.Settings.Default.obrazo_treecut_outtwig = filelist[164].ToString().Replace("//obrazo_treecut_outtwig=", "");

                                    Properties.Settings.Default.obrazo_treecut_labeldat = filelist[166].ToString().Replace("//obrazo_treecut_labeldat=", "");
                                    Properties.Settings.Default.obrazo_treecut_lablibdir = filelist[167].ToString().Replace("//obrazo_treecut_lablibdir=", "");
                                    Properties.Settings.Default.obrazo_treecut_labfext = filelist[168].ToString().Replace("//obrazo_treecut_labfext=", "");
                                    // treeadd takes slots 169 to 172 and, skipping 173, its label
                                    // fields from 174 to 176.
                                    Properties.Settings.Default.obrazo_treeadd_model = filelist[169].ToString().Replace("//obrazo_treeadd_model=", "");
                                    Properties.Settings.Default.obrazo_treeadd_outmodel = filelist[170].ToString().Replace("//obrazo_treeadd_outmodel=", "");
                                    Properties.Settings.Default.obrazo_treeadd_addnode = filelist[171].ToString().Replace("//obrazo_treeadd_addnode=", "");
                                    Properties.Settings.Default.obrazo_treeadd_addtwig = filelist[172].ToString().Replace("//obrazo_treeadd_addtwig=", "");

                                    Properties.Settings.Default.obrazo_treeadd_labeldat = filelist[174].ToString().Replace("//obrazo_treeadd_labeldat=", "");
                                    Properties.Settings.Default.obrazo_treeadd_lablibdir = filelist[175].ToString().Replace("//obrazo_treeadd_lablibdir=", "");
                                    Properties.Settings.Default.obrazo_treeadd_labfext = filelist[176].ToString().Replace("//obrazo_treeadd_labfext=", "");
                                    // treescore2 takes slots 177 to 180; slot 181 is the last slot
                                    // never read.
                                    Properties.Settings.Default.obrazo_treescore2_model = filelist[177].ToString().Replace("//obrazo_treescore2_model=", "");
                                    Properties.Settings.Default.obrazo_treescore2_pred = filelist[178].ToString().Replace("//obrazo_treescore2_pred=", "");
                                    Properties.Settings.Default.obrazo_treescore2_unmatch = filelist[179].ToString().Replace("//obrazo_treescore2_unmatch=", "");
                                    Properties.Settings.Default.obrazo_treescore2_outcode = filelist[180].ToString().Replace("//obrazo_treescore2_outcode=", "");

                                    // From slot 182 on every slot is read, in the same order elist
                                    // writes it: precat, then data_read at 183 to 190.
                                    Properties.Settings.Default.obrazo_tree_precat = filelist[182].ToString().Replace("//obrazo_tree_precat=", "");
                                    Properties.Settings.Default.data_read_inputtype = filelist[183].ToString().Replace("//data_read_inputtype=", "");
                                    Properties.Settings.Default.data_read_csvdata = filelist[184].ToString().Replace("//data_read_csvdata=", "");
                                    Properties.Settings.Default.data_read_sasdata = filelist[185].ToString().Replace("//data_read_sasdata=", "");
                                    // The checkbox states are kept as text such as false, the same
                                    // strings the reset branch writes, not as booleans.
                                    Properties.Settings.Default.data_read_checkBox1 = filelist[186].ToString().Replace("//data_read_checkBox1=", "");
                                    Properties.Settings.Default.data_read_checkBox2 = filelist[187].ToString().Replace("//data_read_checkBox2=", "");
                                    Properties.Settings.Default.data_read_outname = filelist[188].ToString().Replace("//data_read_outname=", "");
                                    Properties.Settings.Default.data_read_libdir = filelist[189].ToString().Replace("//data_read_libdir=", "");
                                    Properties.Settings.Default.data_read_fext = filelist[190].ToString().Replace("//data_read_fext=", "");
                                    // format_def takes slots 191 to 196 and data_conv 197 to 201.
                                    Properties.Settings.Default.format_def_inputtype = filelist[191].ToString().Replace("//format_def_inputtype=", "");
                                    Properties.Settings.Default.format_def_data = filelist[192].ToString().Replace("//format_def_data=", "");
                                    Properties.Settings.Default.format_def_csvdata = filelist[193].ToString().Replace("//format_def_csvdata=", "");
                                    Properties.Settings.Default.format_def_saspgm = filelist[194].ToString().Replace("//format_def_saspgm=", "");
                                    Properties.Settings.Default.format_def_remove_label = filelist[195].ToString().Replace("//format_def_remove_label=", "");
                                    Properties.Settings.Default.format_def_remove_format = filelist[196].ToString().Replace("//format_def_remove_format=", "");
                                    Properties.Settings.Default.data_conv_data = filelist[197].ToString().Replace("//data_conv_data=", "");
                                    Properties.Settings.Default.data_conv_outdata = filelist[198].ToString().Replace("//data_conv_outdata=", "");
                                    Properties.Settings.Default.data_conv_num_to_char = filelist[199].ToString().Replace("//data_conv_num_to_char=", "");
                                    Properties.Settings.Default.data_conv_char_to_num = filelist[200].ToString().Replace("//data_conv_char_to_num=", "");
                                    Properties.Settings.Default.data_conv_saspgm = filelist[201].ToString().Replace("//data_conv_saspgm=", "");
                                    // The three ytype settings come from slots 202 to 204,
                                    // disp_obs from 205 and the gainchart groupnode and pos flags
                                    // from 206 and 207.
                                    Properties.Settings.Default.obrazo_tree_ytype = filelist[202].ToString().Replace("//obrazo_tree_ytype=", "");
                                    Properties.Settings.Default.obrazo_cross_ytype = filelist[203].ToString().Replace("//obrazo_cross_ytype=", "");
                                    Properties.Settings.Default.obrazo_datasamp_ytype = filelist[204].ToString().Replace("//obrazo_datasamp_ytype=", "");
                                    Properties.Settings.Default.disp_obs = filelist[205].ToString().Replace("//disp_obs=", "");
                                    Properties.Settings.Default.obrazo_gainchart_groupnode = filelist[206].ToString().Replace("//obrazo_gainchart_groupnode=", "");
                                    Properties.Settings.Default.obrazo_gainchart_pos = filelist[207].ToString().Replace("//obrazo_gainchart_pos=", "");
                                    // stat追加

                                    Properties.Settings.Default.stat_model_data = filelist[208].ToString().Replace("//stat_model_data=", "");
                                    // stat model settings come from slots 208 to 220; a parm.txt
                                    // with fewer // lines leaves them empty because these slots
                                    // start blank.
                                    Properties.Settings.Default.stat_model_testdata = filelist[209].ToString().Replace("//stat_model_testdata=", "");
                                    Properties.Settings.Default.stat_model_y = filelist[210].ToString().Replace("//stat_model_y=", "");
                                    Properties.Settings.Default.stat_model_target = filelist[211].ToString().Replace("//stat_model_target=", "");
                                    Properties.Settings.Default.stat_model_classx = filelist[212].ToString().Replace("//stat_model_classx=", "");
                                    Properties.Settings.Default.stat_model_numx = filelist[213].ToString().Replace("//stat_model_numx=", "");
                                    Properties.Settings.Default.stat_model_intselect = filelist[214].ToString().Replace("//stat_model_intselect=", "");
                                    Properties.Settings.Default.stat_model_maxiter = filelist[215].ToString().Replace("//stat_model_maxiter=", "");
                                    Properties.Settings.Default.stat_model_selection = filelist[216].ToString().Replace("//stat_model_selection=", "");
                                    Properties.Settings.Default.stat_model_slentry = filelist[217].ToString().Replace("//stat_model_slentry=", "");
                                    Properties.Settings.Default.stat_model_slstay = filelist[218].ToString().Replace("//stat_model_slstay=", "");
                                    Properties.Settings.Default.stat_model_ParameterEstimates = filelist[219].ToString().Replace("//stat_model_ParameterEstimates=", "");
                                    Properties.Settings.Default.stat_model_outcode = filelist[220].ToString().Replace("//stat_model_outcode=", "");
                                    // The version setting is restored from slot 221 like any other
                                    // value.
                                    Properties.Settings.Default.version = filelist[221].ToString().Replace("//version=", "");
                                    Properties.Settings.Default.stat_model_ytype = filelist[222].ToString().Replace("//stat_model_ytype=", "");
                                    // stat追加

                                    Properties.Settings.Default.settei_language = filelist[223].ToString().Replace("//settei_language=", "");
                                    // From here on the slots were pre-filled, so a parm.txt too
                                    // short to reach them still gives the defaults: language
                                    // JAPANESE, graph language ENGLISH, encoding shift-jis and so
                                    // on.
                                    Properties.Settings.Default.settei_graph_language = filelist[224].ToString().Replace("//settei_graph_language=", "");
                                    // settei_encoding ends up in the -encoding argument of
                                    // submit.bat, which is written after this load.
                                    Properties.Settings.Default.settei_encoding = filelist[225].ToString().Replace("//settei_encoding=", "");
                                    Properties.Settings.Default.settei_dev = filelist[226].ToString().Replace("//settei_dev=", "");
                                    Properties.Settings.Default.settei_aicf = filelist[227].ToString().Replace("//settei_aicf=", "");
                                    Properties.Settings.Default.settei_pctf = filelist[228].ToString().Replace("//settei_pctf=", "");
                                    Properties.Settings.Default.settei_r2f = filelist[229].ToString().Replace("//settei_r2f=", "");
                                    Properties.Settings.Default.settei_meanf = filelist[230].ToString().Replace("//settei_meanf=", "");
                                    Properties.Settings.Default.settei_d_label = filelist[231].ToString().Replace("//settei_d_label=", "");
                                    Properties.Settings.Default.settei_c_label = filelist[232].ToString().Replace("//settei_c_label=", "");
                                    Properties.Settings.Default.settei_dif_label = filelist[233].ToString().Replace("//settei_dif_label=", "");
                                    // The where triples, group settings and control names from
                                    // slots 234 to 278 follow; for a short file, each hikaku
                                    // becomes = and each value and var empty, from the pre-filled
                                    // defaults.
                                    Properties.Settings.Default.obrazo_compareplot_data_where_hikaku = filelist[234].ToString().Replace("//obrazo_compareplot_data_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_compareplot_data_where_value = filelist[235].ToString().Replace("//obrazo_compareplot_data_where_value=", "");
                                    Properties.Settings.Default.obrazo_compareplot_data_where_var = filelist[236].ToString().Replace("//obrazo_compareplot_data_where_var=", "");
                                    Properties.Settings.Default.obrazo_compareplot_groupnum = filelist[237].ToString().Replace("//obrazo_compareplot_groupnum=", "");
                                    Properties.Settings.Default.obrazo_compareplot_groupvar = filelist[238].ToString().Replace("//obrazo_compareplot_groupvar=", "");
                                    Properties.Settings.Default.obrazo_correcttab_data_where_hikaku = filelist[239].ToString().Replace("//obrazo_correcttab_data_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_correcttab_data_where_value = filelist[240].ToString().Replace("//obrazo_correcttab_data_where_value=", "");
                                    Properties.Settings.Default.obrazo_correcttab_data_where_var = filelist[241].ToString().Replace("//obrazo_correcttab_data_where_var=", "");
                                    Properties.Settings.Default.obrazo_cross_control = filelist[242].ToString().Replace("//obrazo_cross_control=", "");
                                    Properties.Settings.Default.obrazo_cross_control_where_hikaku = filelist[243].ToString().Replace("//obrazo_cross_control_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_cross_control_where_value = filelist[244].ToString().Replace("//obrazo_cross_control_where_value=", "");
                                    Properties.Settings.Default.obrazo_cross_control_where_var = filelist[245].ToString().Replace("//obrazo_cross_control_where_var=", "");
                                    Properties.Settings.Default.obrazo_cross_data_where_hikaku = filelist[246].ToString().Replace("//obrazo_cross_data_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_cross_data_where_value = filelist[247].ToString().Replace("//obrazo_cross_data_where_value=", "");
                                    Properties.Settings.Default.obrazo_cross_data_where_var = filelist[248].ToString().Replace("//obrazo_cross_data_where_var=", "");
                                    Properties.Settings.Default.obrazo_crossplot_nolabel = filelist[249].ToString().Replace("//obrazo_crossplot_nolabel=", "");
                                    Properties.Settings.Default.obrazo_crossplot_order = filelist[250].ToString().Replace("//obrazo_crossplot_order=", "");
                                    Properties.Settings.Default.obrazo_crosstab_nolabel = filelist[251].ToString().Replace("//obrazo_crosstab_nolabel=", "");
                                    Properties.Settings.Default.obrazo_crosstab_order = filelist[252].ToString().Replace("//obrazo_crosstab_order=", "");
                                    Properties.Settings.Default.obrazo_datasamp_data_where_hikaku = filelist[253].ToString().Replace("//obrazo_datasamp_data_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_datasamp_data_where_value = filelist[254].ToString().Replace("//obrazo_datasamp_data_where_value=", "");
                                    Properties.Settings.Default.obrazo_datasamp_data_where_var = filelist[255].ToString().Replace("//obrazo_datasamp_data_where_var=", "");
                                    Properties.Settings.Default.obrazo_gainchart_data_where_hikaku = filelist[256].ToString().Replace("//obrazo_gainchart_data_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_gainchart_data_where_value = filelist[257].ToString().Replace("//obrazo_gainchart_data_where_value=", "");
                                    Properties.Settings.Default.obrazo_gainchart_data_where_var = filelist[258].ToString().Replace("//obrazo_gainchart_data_where_var=", "");
                                    Properties.Settings.Default.obrazo_gainchart_groupnum = filelist[259].ToString().Replace("//obrazo_gainchart_groupnum=", "");
                                    Properties.Settings.Default.obrazo_gainchart_groupvar = filelist[260].ToString().Replace("//obrazo_gainchart_groupvar=", "");
                                    Properties.Settings.Default.obrazo_nodetab_detail = filelist[261].ToString().Replace("//obrazo_nodetab_detail=", "");
                                    // Tree control and test data filters take slots 262 to 278,
                                    // including cv_fold and cv_seed from 266 and 267.
                                    Properties.Settings.Default.obrazo_tree_control = filelist[262].ToString().Replace("//obrazo_tree_control=", "");
                                    Properties.Settings.Default.obrazo_tree_control_where_hikaku = filelist[263].ToString().Replace("//obrazo_tree_control_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_tree_control_where_value = filelist[264].ToString().Replace("//obrazo_tree_control_where_value=", "");
                                    Properties.Settings.Default.obrazo_tree_control_where_var = filelist[265].ToString().Replace("//obrazo_tree_control_where_var=", "");
                                    Properties.Settings.Default.obrazo_tree_cv_fold = filelist[266].ToString().Replace("//obrazo_tree_cv_fold=", "");
                                    Properties.Settings.Default.obrazo_tree_cv_seed = filelist[267].ToString().Replace("//obrazo_tree_cv_seed=", "");
                                    Properties.Settings.Default.obrazo_tree_data_where_hikaku = filelist[268].ToString().Replace("//obrazo_tree_data_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_tree_data_where_value = filelist[269].ToString().Replace("//obrazo_tree_data_where_value=", "");
                                    Properties.Settings.Default.obrazo_tree_data_where_var = filelist[270].ToString().Replace("//obrazo_tree_data_where_var=", "");
                                    Properties.Settings.Default.obrazo_tree_testcontrol = filelist[271].ToString().Replace("//obrazo_tree_testcontrol=", "");
                                    Properties.Settings.Default.obrazo_tree_testcontrol_where_hikaku = filelist[272].ToString().Replace("//obrazo_tree_testcontrol_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_tree_testcontrol_where_value = filelist[273].ToString().Replace("//obrazo_tree_testcontrol_where_value=", "");
                                    Properties.Settings.Default.obrazo_tree_testcontrol_where_var = filelist[274].ToString().Replace("//obrazo_tree_testcontrol_where_var=", "");
                                    Properties.Settings.Default.obrazo_tree_testdata_CV_flg = filelist[275].ToString().Replace("//obrazo_tree_testdata_CV_flg=", "");
                                    Properties.Settings.Default.obrazo_tree_testdata_where_hikaku = filelist[276].ToString().Replace("//obrazo_tree_testdata_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_tree_testdata_where_value = filelist[277].ToString().Replace("//obrazo_tree_testdata_where_value=", "");
                                    Properties.Settings.Default.obrazo_tree_testdata_where_var = filelist[278].ToString().Replace("//obrazo_tree_testdata_where_var=", "");
                                    // treescore control and data filters take slots 279 to 288,
                                    // treetab detail slot 289.
                                    Properties.Settings.Default.obrazo_treescore_control = filelist[279].ToString().Replace("//obrazo_treescore_control=", "");
                                    Properties.Settings.Default.obrazo_treescore_control_pred = filelist[280].ToString().Replace("//obrazo_treescore_control_pred=", "");
                                    Properties.Settings.Default.obrazo_treescore_control_where_hikaku = filelist[281].ToString().Replace("//obrazo_treescore_control_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_treescore_control_where_value = filelist[282].ToString().Replace("//obrazo_treescore_control_where_value=", "");
                                    Properties.Settings.Default.obrazo_treescore_control_where_var = filelist[283].ToString().Replace("//obrazo_treescore_control_where_var=", "");
                                    Properties.Settings.Default.obrazo_treescore_data_pred = filelist[284].ToString().Replace("//obrazo_treescore_data_pred=", "");
                                    Properties.Settings.Default.obrazo_treescore_data_where_hikaku = filelist[285].ToString().Replace("//obrazo_treescore_data_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_treescore_data_where_value = filelist[286].ToString().Replace("//obrazo_treescore_data_where_value=", "");
                                    Properties.Settings.Default.obrazo_treescore_data_where_var = filelist[287].ToString().Replace("//obrazo_treescore_data_where_var=", "");
                                    Properties.Settings.Default.obrazo_treescore_predtype = filelist[288].ToString().Replace("//obrazo_treescore_predtype=", "");
                                    Properties.Settings.Default.obrazo_treetab_detail = filelist[289].ToString().Replace("//obrazo_treetab_detail=", "");
                                    // Uplift chart settings take slots 290 to 309.
                                    Properties.Settings.Default.obrazo_upliftchart_control = filelist[290].ToString().Replace("//obrazo_upliftchart_control=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_control_pred = filelist[291].ToString().Replace("//obrazo_upliftchart_control_pred=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_control_where_hikaku = filelist[292].ToString().Replace("//obrazo_upliftchart_control_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_control_where_value = filelist[293].ToString().Replace("//obrazo_upliftchart_control_where_value=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_control_where_var = filelist[294].ToString().Replace("//obrazo_upliftchart_control_where_var=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_data = filelist[295].ToString().Replace("//obrazo_upliftchart_data=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_data_pred = filelist[296].ToString().Replace("//obrazo_upliftchart_data_pred=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_data_where_hikaku = filelist[297].ToString().Replace("//obrazo_upliftchart_data_where_hikaku=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_data_where_value = filelist[298].ToString().Replace("//obrazo_upliftchart_data_where_value=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_data_where_var = filelist[299].ToString().Replace("//obrazo_upliftchart_data_where_var=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_groupnum = filelist[300].ToString().Replace("//obrazo_upliftchart_groupnum=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_groupvar = filelist[301].ToString().Replace("//obrazo_upliftchart_groupvar=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_model = filelist[302].ToString().Replace("//obrazo_upliftchart_model=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_relative = filelist[303].ToString().Replace("//obrazo_upliftchart_relative=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_target = filelist[304].ToString().Replace("//obrazo_upliftchart_target=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_test = filelist[305].ToString().Replace("//obrazo_upliftchart_test=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_title = filelist[306].ToString().Replace("//obrazo_upliftchart_title=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_uplift = filelist[307].ToString().Replace("//obrazo_upliftchart_uplift=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_y = filelist[308].ToString().Replace("//obrazo_upliftchart_y=", "");
                                    Properties.Settings.Default.obrazo_upliftchart_groupnode = filelist[309].ToString().Replace("//obrazo_upliftchart_groupnode=", "");
                                    // gainchart relative comes from slot 310.
                                    Properties.Settings.Default.obrazo_gainchart_relative = filelist[310].ToString().Replace("//obrazo_gainchart_relative=", "");
                                    // Slot 311 is stripped with the obrazo_settei_amountf prefix,
                                    // matching its key in elist and in the default line.
                                    Properties.Settings.Default.settei_amountf = filelist[311].ToString().Replace("//obrazo_settei_amountf=", "");

                                    // Saving persists all restored values; only afterwards is the
                                    // html tree touched, so a failure while copying leaves the
                                    // settings already restored.
                                    Properties.Settings.Default.Save();

                                    // html is deleted recursively so the copies below do not meet
                                    // existing files; File.Copy without the overwrite flag throws
                                    // when the destination exists. If deletion fails, the message
                                    // asks for manual removal and processing continues.
                                    try
                                    {
                                        if (Directory.Exists(Properties.Settings.Default.rootfolder + "\\html"))
                                        {
                                            Directory.Delete(Properties.Settings.Default.rootfolder + "\\html", true);
                                        }
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\html")
                                        , "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                                    }

                                    // The html tree is rebuilt with the same 22 subfolders created
                                    // on Yes above, so each copy below finds its target folder.
                                    string roott = Properties.Settings.Default.rootfolder;
                                    Directory.CreateDirectory(string.Format("{0}\\html\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\cross\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\crosstab\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\crossplot1\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\crossplot2\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\tree_treetab\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\tree_gainchart\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\tree_compareplot\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\treetab\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\nodetab\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\treescore\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\gainchart\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\compareplot\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\correcttab\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\treecut\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\treeadd\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\treescore2\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\temp\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\stat_output\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\stat_gainchart\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\stat_compareplot\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\tree_upliftchart\\", roott));
                                    Directory.CreateDirectory(string.Format("{0}\\html\\upliftchart\\", roott));
                                    // save (lastsave)をhtmlディレクトリに出力
                                    string resultdir = Properties.Settings.Default.rootfolder + "\\html";
                                    string resdir = string.Format("{0}\\crosstab\\obrazo_crosstab1.html", resultdir);
                                    // The two crosstab pages are copied independently, so either
                                    // may be restored without the other.
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\crosstab\\obrazo_crosstab1.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\crosstab\\obrazo_crosstab1.html", selected.Text), resdir);
                                    }
                                    resdir = string.Format("{0}\\crosstab\\obrazo_crosstab2.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\crosstab\\obrazo_crosstab2.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\crosstab\\obrazo_crosstab2.html", selected.Text), resdir);
                                    }
                                    // For the chart pages, every *.gif in the same saved subfolder
                                    // is copied along with the html, and only when the html file
                                    // exists; other file types there are left behind.
                                    resdir = string.Format("{0}\\crossplot1\\obrazo_crossplot1.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\crossplot1\\obrazo_crossplot1.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\crossplot1\\obrazo_crossplot1.html", selected.Text), resdir);
                                        // GIFs keep their file names; the saved subfolder must
                                        // exist, which it does once its html file was found.
                                        foreach (string fileName in Directory.GetFiles(selected.Text + "\\html\\crossplot1",
                                           "*.gif"))
                                        {
                                            string restname = Path.GetFileName(fileName);
                                            File.Copy(fileName, string.Format("{0}\\crossplot1\\", resultdir) + restname);
                                        }
                                    }
                                    // crossplot2 repeats the crossplot1 pattern: the page and its
                                    // *.gif files.
                                    resdir = string.Format("{0}\\crossplot2\\obrazo_crossplot2.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\crossplot2\\obrazo_crossplot2.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\crossplot2\\obrazo_crossplot2.html", selected.Text), resdir);
                                        foreach (string fileName in Directory.GetFiles(selected.Text + "\\html\\crossplot2",
                                           "*.gif"))
                                        {
                                            string restname = Path.GetFileName(fileName);
                                            File.Copy(fileName, string.Format("{0}\\crossplot2\\", resultdir) + restname);
                                        }
                                    }
                                    // The treetab and nodetab pages are copied without images.
                                    resdir = string.Format("{0}\\treetab\\obrazo_treetab.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\treetab\\obrazo_treetab.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\treetab\\obrazo_treetab.html", selected.Text), resdir);
                                    }
                                    resdir = string.Format("{0}\\nodetab\\obrazo_nodetab.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\nodetab\\obrazo_nodetab.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\nodetab\\obrazo_nodetab.html", selected.Text), resdir);
                                    }
                                    // gainchart restores its page and *.gif files into
                                    // html\gainchart.
                                    resdir = string.Format("{0}\\gainchart\\obrazo_gainchart.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\gainchart\\obrazo_gainchart.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\gainchart\\obrazo_gainchart.html", selected.Text), resdir);
                                        foreach (string fileName in Directory.GetFiles(selected.Text + "\\html\\gainchart",
                                           "*.gif"))
                                        {
                                            string restname = Path.GetFileName(fileName);
                                            File.Copy(fileName, string.Format("{0}\\gainchart\\", resultdir) + restname);
                                        }
                                    }
                                    // uplift追加
                                    resdir = string.Format("{0}\\upliftchart\\obrazo_upliftchart.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\upliftchart\\obrazo_upliftchart.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\upliftchart\\obrazo_upliftchart.html", selected.Text), resdir);
                                        foreach (string fileName in Directory.GetFiles(selected.Text + "\\html\\upliftchart",
                                           "*.gif"))
                                        {
                                            string restname = Path.GetFileName(fileName);
                                            File.Copy(fileName, string.Format("{0}\\upliftchart\\", resultdir) + restname);
                                        }
                                    }
                                    // uplift追加
                                    resdir = string.Format("{0}\\compareplot\\obrazo_compareplot.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\compareplot\\obrazo_compareplot.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\compareplot\\obrazo_compareplot.html", selected.Text), resdir);
                                        foreach (string fileName in Directory.GetFiles(selected.Text + "\\html\\compareplot",
                                           "*.gif"))
                                        {
                                            string restname = Path.GetFileName(fileName);
                                            File.Copy(fileName, string.Format("{0}\\compareplot\\", resultdir) + restname);
                                        }
                                    }
                                    // The cross folder has two pages, obrazo_cross.html and
                                    // obrazo_cross2.html, each copied only if present.
                                    resdir = string.Format("{0}\\cross\\obrazo_cross.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\cross\\obrazo_cross.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\cross\\obrazo_cross.html", selected.Text), resdir);
                                    }
                                    resdir = string.Format("{0}\\cross\\obrazo_cross2.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\cross\\obrazo_cross2.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\cross\\obrazo_cross2.html", selected.Text), resdir);
                                    }
                                    // The tree_ prefixed folders hold the same page names as their
                                    // plain counterparts, obrazo_treetab.html here, so each copy
                                    // keeps its own subfolder.
                                    resdir = string.Format("{0}\\tree_treetab\\obrazo_treetab.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\tree_treetab\\obrazo_treetab.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\tree_treetab\\obrazo_treetab.html", selected.Text), resdir);
                                    }
                                    // tree_gainchart restores obrazo_gainchart.html and its *.gif
                                    // files.
                                    resdir = string.Format("{0}\\tree_gainchart\\obrazo_gainchart.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\tree_gainchart\\obrazo_gainchart.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\tree_gainchart\\obrazo_gainchart.html", selected.Text), resdir);
                                        foreach (string fileName in Directory.GetFiles(selected.Text + "\\html\\tree_gainchart",
                                           "*.gif"))
                                        {
                                            string restname = Path.GetFileName(fileName);
                                            File.Copy(fileName, string.Format("{0}\\tree_gainchart\\", resultdir) + restname);
                                        }
                                    }
                                    // uplift追加
                                    resdir = string.Format("{0}\\tree_upliftchart\\obrazo_upliftchart.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\tree_upliftchart\\obrazo_upliftchart.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\tree_upliftchart\\obrazo_upliftchart.html", selected.Text), resdir);
                                        foreach (string fileName in Directory.GetFiles(selected.Text + "\\html\\tree_upliftchart",
                                           "*.gif"))
                                        {
                                            string restname = Path.GetFileName(fileName);
                                            File.Copy(fileName, string.Format("{0}\\tree_upliftchart\\", resultdir) + restname);
                                        }
                                    }
                                    // uplift追加
                                    resdir = string.Format("{0}\\tree_compareplot\\obrazo_compareplot.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\tree_compareplot\\obrazo_compareplot.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\tree_compareplot\\obrazo_compareplot.html", selected.Text), resdir);
                                        foreach (string fileName in Directory.GetFiles(selected.Text + "\\html\\tree_compareplot",
                                           "*.gif"))
                                        {
                                            string restname = Path.GetFileName(fileName);
                                            File.Copy(fileName, string.Format("{0}\\tree_compareplot\\", resultdir) + restname);
                                        }
                                    }
                                    // treeadd and treecut each hold a page named
                                    // obrazo_treetab.html; they are copied into their own
                                    // subfolders.
                                    resdir = string.Format("{0}\\treeadd\\obrazo_treetab.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\treeadd\\obrazo_treetab.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\treeadd\\obrazo_treetab.html", selected.Text), resdir);
                                    }
                                    resdir = string.Format("{0}\\treecut\\obrazo_treetab.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\treecut\\obrazo_treetab.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\treecut\\obrazo_treetab.html", selected.Text), resdir);
                                    }
                                    // treescore restores obrazo_outscore.html and treescore2
                                    // obrazo_outcode.html, neither with images.
                                    resdir = string.Format("{0}\\treescore\\obrazo_outscore.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\treescore\\obrazo_outscore.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\treescore\\obrazo_outscore.html", selected.Text), resdir);
                                    }
                                    resdir = string.Format("{0}\\treescore2\\obrazo_outcode.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\treescore2\\obrazo_outcode.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\treescore2\\obrazo_outcode.html", selected.Text), resdir);
                                    }
                                    // Each data button shows only when its folder has any entry,
                                    // file or subfolder. All these folders were created on Yes
                                    // above, so GetFileSystemEntries does not meet a missing
                                    // folder.
                                    if (Directory.GetFileSystemEntries(json + "\\data\\").Length != 0)
                                    {
                                        dataset_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        dataset_data_btn.Visible = false;
                                    }
                                    // html already holds the 22 rebuilt subfolders at this point,
                                    // so this test is always true and html_data_btn is always
                                    // shown after a load.
                                    if (Directory.GetFileSystemEntries(json + "\\html\\").Length != 0)
                                    {
                                        html_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        html_data_btn.Visible = false;
                                    }
                                    if (Directory.GetFileSystemEntries(json + "\\cross\\").Length != 0)
                                    {
                                        cross_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        cross_data_btn.Visible = false;
                                    }
                                    if (Directory.GetFileSystemEntries(json + "\\treemodel\\").Length != 0)
                                    {
                                        treemodel_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        treemodel_data_btn.Visible = false;
                                    }
                                    if (Directory.GetFileSystemEntries(json + "\\statmodel\\").Length != 0)
                                    {
                                        statmodel_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        statmodel_data_btn.Visible = false;
                                    }
                                    if (Directory.GetFileSystemEntries(json + "\\scorecode\\").Length != 0)
                                    {
                                        scorecode_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        scorecode_data_btn.Visible = false;
                                    }
                                    if (Directory.GetFileSystemEntries(json + "\\treetab_data\\").Length != 0)
                                    {
                                        treetab_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        treetab_data_btn.Visible = false;
                                    }
                                    if (Directory.GetFileSystemEntries(json + "\\nodetab_data\\").Length != 0)
                                    {
                                        nodetab_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        nodetab_data_btn.Visible = false;
                                    }
                                    if (Directory.GetFileSystemEntries(json + "\\gain_data\\").Length != 0)
                                    {
                                        gainchart_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        gainchart_data_btn.Visible = false;
                                    }
                                    // uplift_data has its own button although it is not part of
                                    // the 15-name layout check.
                                    if (Directory.GetFileSystemEntries(json + "\\uplift_data\\").Length != 0)
                                    {
                                        upliftchart_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        upliftchart_data_btn.Visible = false;
                                    }
                                    if (Directory.GetFileSystemEntries(json + "\\compare_data\\").Length != 0)
                                    {
                                        compareplot_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        compareplot_data_btn.Visible = false;
                                    }
                                    if (Directory.GetFileSystemEntries(json + "\\correct_data\\").Length != 0)
                                    {
                                        correcttab_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        correcttab_data_btn.Visible = false;
                                    }
                                    // parmset always holds at least _LASTSAVE_ on this path, so
                                    // parmset_data_btn is always shown here.
                                    if (Directory.GetFileSystemEntries(json + "\\parmset\\").Length != 0)
                                    {
                                        parmset_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        parmset_data_btn.Visible = false;
                                    }
                                    if (Directory.GetFileSystemEntries(json + "\\sample\\").Length != 0)
                                    {
                                        sample_data_btn.Visible = true;
                                    }
                                    else
                                    {
                                        sample_data_btn.Visible = false;
                                    }
                                    // stat_output
                                    resdir = string.Format("{0}\\stat_output\\stat_output.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\stat_output\\stat_output.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\stat_output\\stat_output.html", selected.Text), resdir);
                                    }
                                    // stat_gainchart and stat_compareplot restore their pages and
                                    // *.gif files the same way as the other charts.
                                    resdir = string.Format("{0}\\stat_gainchart\\stat_gainchart.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\stat_gainchart\\stat_gainchart.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\stat_gainchart\\stat_gainchart.html", selected.Text), resdir);
                                        foreach (string fileName in Directory.GetFiles(selected.Text + "\\html\\stat_gainchart",
                                           "*.gif"))
                                        {
                                            string restname = Path.GetFileName(fileName);
                                            File.Copy(fileName, string.Format("{0}\\stat_gainchart\\", resultdir) + restname);
                                        }
                                    }
                                    resdir = string.Format("{0}\\stat_compareplot\\stat_compareplot.html", resultdir);
                                    if (System.IO.File.Exists(string.Format("{0}\\html\\stat_compareplot\\stat_compareplot.html", selected.Text)))
                                    {
                                        System.IO.File.Copy(string.Format("{0}\\html\\stat_compareplot\\stat_compareplot.html", selected.Text), resdir);
                                        foreach (string fileName in Directory.GetFiles(selected.Text + "\\html\\stat_compareplot",
                                           "*.gif"))
                                        {
                                            string restname = Path.GetFileName(fileName);
                                            File.Copy(fileName, string.Format("{0}\\stat_compareplot\\", resultdir) + restname);
                                        }
                                    }
                                    // save (lastsave)をhtmlディレクトリに出力

                                    System.Windows.Forms.MessageBox.Show(string.Format("{0} に保存してあった _LASTSAVE_ パラメータセットをロードしました", selected.Text)
                                    , "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                }
                                else
                                {
                                    // Without _LASTSAVE_, every data button is hidden without
                                    // looking at the folders, and the analysis settings below get
                                    // fixed defaults. exefile, SASMACRFILE, rootfolder and
                                    // parmsetdir keep the values saved above.
                                    dataset_data_btn.Visible = false;
                                    html_data_btn.Visible = false;
                                    cross_data_btn.Visible = false;
                                    treemodel_data_btn.Visible = false;
                                    statmodel_data_btn.Visible = false;
                                    scorecode_data_btn.Visible = false;
                                    treetab_data_btn.Visible = false;
                                    nodetab_data_btn.Visible = false;
                                    gainchart_data_btn.Visible = false;
                                    upliftchart_data_btn.Visible = false;
                                    compareplot_data_btn.Visible = false;
                                    correcttab_data_btn.Visible = false;
                                    parmset_data_btn.Visible = false;
                                    sample_data_btn.Visible = false;
                                    // cross defaults: empty data and variable names, output names
                                    // _cross, _fmt, _aic and _aicall, crosslvl 1, lastcatm N,
                                    // maxcatn 1000, print N and itmunit1 and itmunit2 of 100 and
                                    // 10.
                                    Properties.Settings.Default.obrazo_cross_data = "";
                                    Properties.Settings.Default.obrazo_cross_y = "";
                                    Properties.Settings.Default.obrazo_cross_target = "";
                                    Properties.Settings.Default.obrazo_cross_x = "";
                                    Properties.Settings.Default.obrazo_cross_dropx = "";
                                    Properties.Settings.Default.obrazo_cross_outcross = "_cross";
                                    Properties.Settings.Default.obrazo_cross_outfmt = "_fmt";
                                    Properties.Settings.Default.obrazo_cross_outaic = "_aic";
                                    Properties.Settings.Default.obrazo_cross_oaicall = "_aicall";
                                    Properties.Settings.Default.obrazo_cross_crosslvl = "1";
                                    Properties.Settings.Default.obrazo_cross_crossaic = "";
                                    Properties.Settings.Default.obrazo_cross_lastcatm = "N";
                                    // &data, &y and &_max_lvl are stored as literal text with the
                                    // ampersand, which in SAS marks a macro variable reference.
                                    Properties.Settings.Default.obrazo_cross_labeldat = "&data";
                                    Properties.Settings.Default.obrazo_cross_maxcatn = "1000";
                                    Properties.Settings.Default.obrazo_cross_nomergen = "STURGES";
                                    Properties.Settings.Default.obrazo_cross_print = "N";
                                    Properties.Settings.Default.obrazo_cross_itmunit1 = "100";
                                    Properties.Settings.Default.obrazo_cross_itmunit2 = "10";
                                    Properties.Settings.Default.obrazo_cross_title = "";
                                    Properties.Settings.Default.obrazo_cross_libdir = "";
                                    Properties.Settings.Default.obrazo_cross_fext = "";
                                    Properties.Settings.Default.obrazo_cross_lablibdir = "";
                                    Properties.Settings.Default.obrazo_cross_labfext = "";
                                    // crosstab and crossplot share the _fmt format name and
                                    // crosslvl 1; crosstab no0 defaults to Y.
                                    Properties.Settings.Default.obrazo_crosstab_cross = "";
                                    Properties.Settings.Default.obrazo_crosstab_fmt = "_fmt";
                                    Properties.Settings.Default.obrazo_crosstab_x = "";
                                    Properties.Settings.Default.obrazo_crosstab_dropx = "";
                                    Properties.Settings.Default.obrazo_crosstab_no = "";
                                    Properties.Settings.Default.obrazo_crosstab_crosslvl = "1";
                                    Properties.Settings.Default.obrazo_crosstab_no0 = "Y";
                                    Properties.Settings.Default.obrazo_crosstab_title = "";
                                    Properties.Settings.Default.obrazo_crossplot_cross = "";
                                    Properties.Settings.Default.obrazo_crossplot_fmt = "_fmt";
                                    Properties.Settings.Default.obrazo_crossplot_x = "";
                                    Properties.Settings.Default.obrazo_crossplot_dropx = "";
                                    Properties.Settings.Default.obrazo_crossplot_no = "";
                                    Properties.Settings.Default.obrazo_crossplot_crosslvl = "1";
                                    Properties.Settings.Default.obrazo_crossplot_type = "";
                                    Properties.Settings.Default.obrazo_crossplot_title = "";
                                    // datasamp defaults: samprate 0.5, maxgrp 100 and seed 1, with
                                    // all dataset names empty.
                                    Properties.Settings.Default.obrazo_datasamp_data = "";
                                    Properties.Settings.Default.obrazo_datasamp_y = "";
                                    Properties.Settings.Default.obrazo_datasamp_target = "";
                                    Properties.Settings.Default.obrazo_datasamp_outsamp = "";
                                    Properties.Settings.Default.obrazo_datasamp_outtest = "";
                                    Properties.Settings.Default.obrazo_datasamp_samprate = "0.5";
                                    Properties.Settings.Default.obrazo_datasamp_maxgrp = "100";
                                    Properties.Settings.Default.obrazo_datasamp_seed = "1";
                                    Properties.Settings.Default.obrazo_datasamp_libdir = "";
                                    Properties.Settings.Default.obrazo_datasamp_fext = "";
                                    // tree defaults: dropx &y, output _tree, err_rate 0.1,
                                    // splitpts 2, maxlvl 5, lastcatm N, maxcatn 1000, nomergen
                                    // STURGES and mincnt AUTO.
                                    Properties.Settings.Default.obrazo_tree_data = "";
                                    Properties.Settings.Default.obrazo_tree_y = "";
                                    Properties.Settings.Default.obrazo_tree_target = "";
                                    Properties.Settings.Default.obrazo_tree_x = "";
                                    Properties.Settings.Default.obrazo_tree_dropx = "&y";
                                    Properties.Settings.Default.obrazo_tree_ordinalx = "";
                                    Properties.Settings.Default.obrazo_tree_cyclicx = "";
                                    Properties.Settings.Default.obrazo_tree_outmodel = "_tree";
                                    Properties.Settings.Default.obrazo_tree_err_rate = "0.1";
                                    Properties.Settings.Default.obrazo_tree_splitpts = "2";
                                    Properties.Settings.Default.obrazo_tree_maxlvl = "5";
                                    Properties.Settings.Default.obrazo_tree_lastcatm = "N";
                                    Properties.Settings.Default.obrazo_tree_maxcatn = "1000";
                                    Properties.Settings.Default.obrazo_tree_nomergen = "STURGES";
                                    Properties.Settings.Default.obrazo_tree_mincnt = "AUTO";
                                    Properties.Settings.Default.obrazo_tree_testdata = "";
                                    Properties.Settings.Default.obrazo_tree_libdir = "";
                                    Properties.Settings.Default.obrazo_tree_fext = "";
                                    Properties.Settings.Default.obrazo_tree_testdir = "";
                                    Properties.Settings.Default.obrazo_tree_tfext = "";
                                    // treetab defaults to parent N, depth &_max_lvl, output
                                    // _treetab and print Y.
                                    Properties.Settings.Default.obrazo_treetab_model = "";
                                    Properties.Settings.Default.obrazo_treetab_test = "";
                                    Properties.Settings.Default.obrazo_treetab_parent = "N";
                                    Properties.Settings.Default.obrazo_treetab_depth = "&_max_lvl";
                                    Properties.Settings.Default.obrazo_treetab_outtab = "_treetab";
                                    Properties.Settings.Default.obrazo_treetab_labeldat = "";
                                    Properties.Settings.Default.obrazo_treetab_print = "Y";
                                    Properties.Settings.Default.obrazo_treetab_title = "";
                                    Properties.Settings.Default.obrazo_treetab_lablibdir = "";
                                    Properties.Settings.Default.obrazo_treetab_labfext = "";
                                    // nodetab defaults to ascending order, output _nodetab and
                                    // print Y.
                                    Properties.Settings.Default.obrazo_nodetab_model = "";
                                    Properties.Settings.Default.obrazo_nodetab_test = "";
                                    Properties.Settings.Default.obrazo_nodetab_order = "ascending";
                                    Properties.Settings.Default.obrazo_nodetab_outtab = "_nodetab";
                                    Properties.Settings.Default.obrazo_nodetab_labeldat = "";
                                    Properties.Settings.Default.obrazo_nodetab_print = "Y";
                                    Properties.Settings.Default.obrazo_nodetab_title = "";
                                    Properties.Settings.Default.obrazo_nodetab_lablibdir = "";
                                    Properties.Settings.Default.obrazo_nodetab_labfext = "";
                                    // treescore defaults: output _treescore, unmatch MISSING and
                                    // code output _score_sas_code; treescore2 below uses the same
                                    // unmatch and code names.
                                    Properties.Settings.Default.obrazo_treescore_model = "";
                                    Properties.Settings.Default.obrazo_treescore_data = "";
                                    Properties.Settings.Default.obrazo_treescore_outscore = "_treescore";
                                    Properties.Settings.Default.obrazo_treescore_pred = "";
                                    Properties.Settings.Default.obrazo_treescore_outmodel = "";
                                    Properties.Settings.Default.obrazo_treescore_y = "";
                                    Properties.Settings.Default.obrazo_treescore_target = "";
                                    Properties.Settings.Default.obrazo_treescore_unmatch = "MISSING";
                                    Properties.Settings.Default.obrazo_treescore_outcode = "_score_sas_code";
                                    Properties.Settings.Default.obrazo_treescore_libdir = "";
                                    Properties.Settings.Default.obrazo_treescore_fext = "";
                                    // gainchart defaults: pred _CONF, type GAIN, weights TP 1, FP
                                    // -1, TN 1, FN -1 and count 1.
                                    Properties.Settings.Default.obrazo_gainchart_model = "";
                                    Properties.Settings.Default.obrazo_gainchart_test = "";
                                    Properties.Settings.Default.obrazo_gainchart_data = "";
                                    Properties.Settings.Default.obrazo_gainchart_y = "";
                                    Properties.Settings.Default.obrazo_gainchart_target = "";
                                    Properties.Settings.Default.obrazo_gainchart_pred = "_CONF";
                                    Properties.Settings.Default.obrazo_gainchart_type = "GAIN";
                                    Properties.Settings.Default.obrazo_gainchart_TP = "1";
                                    Properties.Settings.Default.obrazo_gainchart_FP = "-1";
                                    Properties.Settings.Default.obrazo_gainchart_TN = "1";
                                    Properties.Settings.Default.obrazo_gainchart_FN = "-1";
                                    Properties.Settings.Default.obrazo_gainchart_count = "1";
                                    Properties.Settings.Default.obrazo_gainchart_title = "";
                                    Properties.Settings.Default.obrazo_gainchart_libdir = "";
                                    Properties.Settings.Default.obrazo_gainchart_fext = "";
                                    Properties.Settings.Default.obrazo_gainchart_ytype = "";
                                    Properties.Settings.Default.obrazo_gainchart_gain = "";
                                    // compareplot defaults: groupnode N, plotobs 2000 and output
                                    // _compare.
                                    Properties.Settings.Default.obrazo_compareplot_model = "";
                                    Properties.Settings.Default.obrazo_compareplot_test = "";
                                    Properties.Settings.Default.obrazo_compareplot_data = "";
                                    Properties.Settings.Default.obrazo_compareplot_y = "";
                                    Properties.Settings.Default.obrazo_compareplot_target = "";
                                    Properties.Settings.Default.obrazo_compareplot_pred = "";
                                    Properties.Settings.Default.obrazo_compareplot_groupnode = "N";
                                    Properties.Settings.Default.obrazo_compareplot_plotobs = "2000";
                                    Properties.Settings.Default.obrazo_compareplot_axis = "";
                                    Properties.Settings.Default.obrazo_compareplot_title = "";
                                    Properties.Settings.Default.obrazo_compareplot_libdir = "";
                                    Properties.Settings.Default.obrazo_compareplot_fext = "";
                                    Properties.Settings.Default.obrazo_compareplot_ytype = "";
                                    Properties.Settings.Default.obrazo_compareplot_compare = "_compare";
                                    // correcttab defaults: pred _CONF, count 1, cutoff 0.5 and
                                    // output _correct.
                                    Properties.Settings.Default.obrazo_correcttab_model = "";
                                    Properties.Settings.Default.obrazo_correcttab_test = "";
                                    Properties.Settings.Default.obrazo_correcttab_data = "";
                                    Properties.Settings.Default.obrazo_correcttab_y = "";
                                    Properties.Settings.Default.obrazo_correcttab_target = "";
                                    Properties.Settings.Default.obrazo_correcttab_pred = "_CONF";
                                    Properties.Settings.Default.obrazo_correcttab_count = "1";
                                    Properties.Settings.Default.obrazo_correcttab_cutoff = "0.5";
                                    Properties.Settings.Default.obrazo_correcttab_title = "";
                                    Properties.Settings.Default.obrazo_correcttab_libdir = "";
                                    Properties.Settings.Default.obrazo_correcttab_fext = "";
                                    Properties.Settings.Default.obrazo_correcttab_ytype = "";
                                    Properties.Settings.Default.obrazo_correcttab_correct = "_correct";
                                    // treecut and treeadd have no defaults beyond empty strings.
                                    Properties.Settings.Default.obrazo_treecut_model = "";
                                    Properties.Settings.Default.obrazo_treecut_outmodel = "";
                                    Properties.Settings.Default.obrazo_treecut_maxlvl = "";
                                    Properties.Settings.Default.obrazo_treecut_cutnode = "";
                                    Properties.Settings.Default.obrazo_treecut_outtwig = "";
                                    Properties.Settings.Default.obrazo_treecut_labeldat = "";
                                    Properties.Settings.Default.obrazo_treecut_lablibdir = "";
                                    Properties.Settings.Default.obrazo_treecut_labfext = "";
                                    Properties.Settings.Default.obrazo_treeadd_model = "";
                                    Properties.Settings.Default.obrazo_treeadd_outmodel = "";
                                    Properties.Settings.Default.obrazo_treeadd_addnode = "";
                                    Properties.Settings.Default.obrazo_treeadd_addtwig = "";
                                    Properties.Settings.Default.obrazo_treeadd_labeldat = "";
                                    Properties.Settings.Default.obrazo_treeadd_lablibdir = "";
                                    Properties.Settings.Default.obrazo_treeadd_labfext = "";
                                    Properties.Settings.Default.obrazo_treescore2_model = "";
                                    Properties.Settings.Default.obrazo_treescore2_pred = "";
                                    Properties.Settings.Default.obrazo_treescore2_unmatch = "MISSING";
                                    Properties.Settings.Default.obrazo_treescore2_outcode = "_score_sas_code";
                                    // tree precat defaults to Y.
                                    Properties.Settings.Default.obrazo_tree_precat = "Y";
                                    // data_read and format_def both default to csvdata input, with
                                    // their checkbox and removal flags as the text false.
                                    Properties.Settings.Default.data_read_inputtype = "csvdata";
                                    Properties.Settings.Default.data_read_csvdata = "";
                                    Properties.Settings.Default.data_read_sasdata = "";
                                    Properties.Settings.Default.data_read_checkBox1 = "false";
                                    Properties.Settings.Default.data_read_checkBox2 = "false";
                                    Properties.Settings.Default.data_read_outname = "";
                                    Properties.Settings.Default.data_read_libdir = "";
                                    Properties.Settings.Default.data_read_fext = "";
                                    Properties.Settings.Default.format_def_inputtype = "csvdata";
                                    Properties.Settings.Default.format_def_data = "";
                                    Properties.Settings.Default.format_def_csvdata = "";
                                    Properties.Settings.Default.format_def_saspgm = "";
                                    Properties.Settings.Default.format_def_remove_label = "false";
                                    Properties.Settings.Default.format_def_remove_format = "false";
                                    // data_conv fields and the three ytype fields start empty.
                                    Properties.Settings.Default.data_conv_data = "";
                                    Properties.Settings.Default.data_conv_outdata = "";
                                    Properties.Settings.Default.data_conv_num_to_char = "";
                                    Properties.Settings.Default.data_conv_char_to_num = "";
                                    Properties.Settings.Default.data_conv_saspgm = "";
                                    Properties.Settings.Default.obrazo_tree_ytype = "";
                                    Properties.Settings.Default.obrazo_cross_ytype = "";
                                    Properties.Settings.Default.obrazo_datasamp_ytype = "";
                                    // disp_obs defaults to 10, gainchart groupnode to N and pos to
                                    // Y.
                                    Properties.Settings.Default.disp_obs = "10";
                                    Properties.Settings.Default.obrazo_gainchart_groupnode = "N";
                                    Properties.Settings.Default.obrazo_gainchart_pos = "Y";
                                    // stat追加
                                    Properties.Settings.Default.stat_model_data = "";
                                    // stat model defaults: intselect Y, maxiter 1000, selection
                                    // NONE, slentry and slstay 0.15, and output names
                                    // _stat_model_parameters and _stat_model_outcode.
                                    Properties.Settings.Default.stat_model_testdata = "";
                                    Properties.Settings.Default.stat_model_y = "";
                                    Properties.Settings.Default.stat_model_target = "";
                                    Properties.Settings.Default.stat_model_classx = "";
                                    Properties.Settings.Default.stat_model_numx = "";
                                    Properties.Settings.Default.stat_model_intselect = "Y";
                                    Properties.Settings.Default.stat_model_maxiter = "1000";
                                    Properties.Settings.Default.stat_model_selection = "NONE";
                                    Properties.Settings.Default.stat_model_slentry = "0.15";
                                    Properties.Settings.Default.stat_model_slstay = "0.15";
                                    Properties.Settings.Default.stat_model_ParameterEstimates = "_stat_model_parameters";
                                    Properties.Settings.Default.stat_model_outcode = "_stat_model_outcode";
                                    // stat追加
                                    Properties.Settings.Default.settei_language = "JAPANESE";
                                    // From settei_language on, these values equal the default
                                    // lines pre-filled into filelist slots 223 to 311 above; the
                                    // two lists must change together.
                                    Properties.Settings.Default.settei_graph_language = "ENGLISH";
                                    Properties.Settings.Default.settei_encoding = "shift-jis";
                                    Properties.Settings.Default.settei_dev = "GIF";
                                    Properties.Settings.Default.settei_aicf = "BEST8.";
                                    Properties.Settings.Default.settei_pctf = "7.2";
                                    Properties.Settings.Default.settei_r2f = "5.3";
                                    Properties.Settings.Default.settei_meanf = "BEST8.";
                                    Properties.Settings.Default.settei_d_label = "[D]";
                                    Properties.Settings.Default.settei_c_label = "[C]";
                                    Properties.Settings.Default.settei_dif_label = "[D]-[C]";
                                    // Every where_hikaku defaults to = with empty value and var.
                                    Properties.Settings.Default.obrazo_compareplot_data_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_compareplot_data_where_value = "";
                                    Properties.Settings.Default.obrazo_compareplot_data_where_var = "";
                                    Properties.Settings.Default.obrazo_compareplot_groupnum = "10";
                                    Properties.Settings.Default.obrazo_compareplot_groupvar = "";
                                    Properties.Settings.Default.obrazo_correcttab_data_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_correcttab_data_where_value = "";
                                    Properties.Settings.Default.obrazo_correcttab_data_where_var = "";
                                    Properties.Settings.Default.obrazo_cross_control = "";
                                    Properties.Settings.Default.obrazo_cross_control_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_cross_control_where_value = "";
                                    Properties.Settings.Default.obrazo_cross_control_where_var = "";
                                    Properties.Settings.Default.obrazo_cross_data_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_cross_data_where_value = "";
                                    Properties.Settings.Default.obrazo_cross_data_where_var = "";
                                    Properties.Settings.Default.obrazo_crossplot_nolabel = "";
                                    Properties.Settings.Default.obrazo_crossplot_order = "";
                                    Properties.Settings.Default.obrazo_crosstab_nolabel = "";
                                    Properties.Settings.Default.obrazo_crosstab_order = "";
                                    Properties.Settings.Default.obrazo_datasamp_data_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_datasamp_data_where_value = "";
                                    Properties.Settings.Default.obrazo_datasamp_data_where_var = "";
                                    Properties.Settings.Default.obrazo_gainchart_data_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_gainchart_data_where_value = "";
                                    Properties.Settings.Default.obrazo_gainchart_data_where_var = "";
                                    Properties.Settings.Default.obrazo_gainchart_groupnum = "10";
                                    Properties.Settings.Default.obrazo_gainchart_groupvar = "";
                                    Properties.Settings.Default.obrazo_nodetab_detail = "N";
                                    Properties.Settings.Default.obrazo_tree_control = "";
                                    Properties.Settings.Default.obrazo_tree_control_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_tree_control_where_value = "";
                                    Properties.Settings.Default.obrazo_tree_control_where_var = "";
                                    // cv_fold 5, cv_seed 1 and testdata CV flag N match the
                                    // reader's pre-filled defaults.
                                    Properties.Settings.Default.obrazo_tree_cv_fold = "5";
                                    Properties.Settings.Default.obrazo_tree_cv_seed = "1";
                                    Properties.Settings.Default.obrazo_tree_data_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_tree_data_where_value = "";
                                    Properties.Settings.Default.obrazo_tree_data_where_var = "";
                                    Properties.Settings.Default.obrazo_tree_testcontrol = "";
                                    Properties.Settings.Default.obrazo_tree_testcontrol_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_tree_testcontrol_where_value = "";
                                    Properties.Settings.Default.obrazo_tree_testcontrol_where_var = "";
                                    Properties.Settings.Default.obrazo_tree_testdata_CV_flg = "N";
                                    Properties.Settings.Default.obrazo_tree_testdata_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_tree_testdata_where_value = "";
                                    Properties.Settings.Default.obrazo_tree_testdata_where_var = "";
                                    Properties.Settings.Default.obrazo_treescore_control = "";
                                    Properties.Settings.Default.obrazo_treescore_control_pred = "";
                                    Properties.Settings.Default.obrazo_treescore_control_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_treescore_control_where_value = "";
                                    Properties.Settings.Default.obrazo_treescore_control_where_var = "";
                                    Properties.Settings.Default.obrazo_treescore_data_pred = "";
                                    Properties.Settings.Default.obrazo_treescore_data_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_treescore_data_where_value = "";
                                    Properties.Settings.Default.obrazo_treescore_data_where_var = "";
                                    Properties.Settings.Default.obrazo_treescore_predtype = "";
                                    Properties.Settings.Default.obrazo_treetab_detail = "N";
                                    // Uplift chart defaults: groupnum 10, relative N, output
                                    // _uplift and groupnode N.
                                    Properties.Settings.Default.obrazo_upliftchart_control = "";
                                    Properties.Settings.Default.obrazo_upliftchart_control_pred = "";
                                    Properties.Settings.Default.obrazo_upliftchart_control_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_upliftchart_control_where_value = "";
                                    Properties.Settings.Default.obrazo_upliftchart_control_where_var = "";
                                    Properties.Settings.Default.obrazo_upliftchart_control = "";
                                    Properties.Settings.Default.obrazo_upliftchart_data_pred = "";
                                    Properties.Settings.Default.obrazo_upliftchart_data_where_hikaku = "=";
                                    Properties.Settings.Default.obrazo_upliftchart_data_where_value = "";
                                    Properties.Settings.Default.obrazo_upliftchart_data_where_var = "";
                                    Properties.Settings.Default.obrazo_upliftchart_groupnum = "10";
                                    Properties.Settings.Default.obrazo_upliftchart_groupvar = "";
                                    Properties.Settings.Default.obrazo_upliftchart_model = "";
                                    Properties.Settings.Default.obrazo_upliftchart_relative = "N";
                                    Properties.Settings.Default.obrazo_upliftchart_target = "";
                                    Properties.Settings.Default.obrazo_upliftchart_test = "";
                                    Properties.Settings.Default.obrazo_upliftchart_title = "";
                                    Properties.Settings.Default.obrazo_upliftchart_uplift = "_uplift";
                                    Properties.Settings.Default.obrazo_upliftchart_y = "";
                                    Properties.Settings.Default.obrazo_upliftchart_groupnode = "N";
                                    Properties.Settings.Default.obrazo_gainchart_relative = "N";
                                    // amountf defaults to comma16., as in slot 311's default line.
                                    Properties.Settings.Default.settei_amountf = "comma16.";

                                    // Saving makes the defaults permanent before the message tells
                                    // the user the folder was treated as new.
                                    Properties.Settings.Default.Save();
                                    System.Windows.Forms.MessageBox.Show(string.Format("{0} は新規ディレクトリですので、デフォルトパラメータセットをセットしました", rootdir.Text)
                                    , "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                }
            }

            // The version step runs only when the last folder check passed (erflg 0), an old root
            // and an exe are set, and the root has changed. Since erflg and oldrootdir keep
            // earlier values, it can also run after a cancelled dialog if these texts still meet
            // the condition.
            if (erflg.Text == "0" && oldrootdir.Text != "まだ設定されていません" && exe_loc.Text != "まだ設定されていません" && oldrootdir.Text != rootdir.Text)
            {
                // submit.bat sets SASLOC to the exe and PGMLOC to the root, then runs the exe on
                // incpgm.sas with the configured encoding. Example: exe C:\SAS\sas.exe and root
                // C:\work give set SASLOC=C:\SAS\sas.exe, set PGMLOC=C:\work, and "%SASLOC%"
                // "%PGMLOC%\incpgm.sas" -encoding "shift-jis" -nologo -ICON.
                string chkstr1 = string.Format("set SASLOC={0}", exe_loc.Text);
                string chkstr2 = string.Format("set PGMLOC={0}", rootdir.Text);
                string chkstr3;
                // An exe path ending in WPS.EXE, in any letter case, gets only the -encoding
                // option; any other exe also gets -nologo -ICON.
                if (exe_loc.Text.ToUpper().EndsWith("WPS.EXE"))
                {
                    chkstr3 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\"";
                }
                else
                {
                    chkstr3 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\" -nologo -ICON";
                }
                string versionstr = chkstr1 + "\r\n" + chkstr2 + "\r\n" + chkstr3;
                // StreamWriter overwrites any existing submit.bat with these three lines.
                StreamWriter sw2 = new StreamWriter(rootdir.Text + "\\submit.bat");
                sw2.WriteLine(versionstr);
                sw2.Close();
                // The batch path is passed to sas_tools.Submit_bat before the batch is run below.
                sas_tools.Submit_bat(rootdir.Text + "\\submit.bat");
                try
                {
                    // pgm.sas becomes a data _null_ step that puts the SAS automatic macro
                    // variable sysver into version.txt in the root; that is the file the check at
                    // the top of this method reads the next time a folder is chosen.
                    string program = "data _null_;\r\n" + string.Format("file '{0}';\r\n", (rootdir.Text + "\\version.txt"))
                    + "version=symget('sysver');\r\nput version;\r\nrun;\r\n";
                    // Overwriting pgm.sas is what makes submit.bat run this step, because
                    // incpgm.sas includes pgm.sas.
                    StreamWriter sw3 = new StreamWriter(pgm_sas.Text);
                    sw3.WriteLine(program);
                    sw3.Close();
                    // The batch runs without a window and this handler blocks until it exits.
                    // BeginOutputReadLine drains the redirected output asynchronously so the child
                    // cannot stall on a full pipe; no handler is attached, so the lines are
                    // discarded.
                    Process p = new Process();
                    p.StartInfo.FileName = submit_bat.Text;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardOutput = true;
                    // Any exception from writing pgm.sas or starting the process, such as a
                    // missing batch file, is swallowed by the empty catch, and the refresh below
                    // runs as usual.
                    p.Start();
                    p.BeginOutputReadLine();
                    p.WaitForExit();
                }
                catch
                {
                }
            }

            // Status refresh on every path that gets here: exe_loc_btn is usable only when the
            // root exists, and exe_loc then shows the saved exefile when that file exists;
            // otherwise exe_loc keeps its text. Without a root, exe_loc reverts to the not-set
            // placeholder.
            if (Directory.Exists(rootdir.Text))
            {
                exe_loc_btn.Enabled = true;
                if (File.Exists(Properties.Settings.Default.exefile))
                {
                    exe_loc.Text = Properties.Settings.Default.exefile;
                }
            }
            else
            {
                exe_loc_btn.Enabled = false;
                exe_loc.Text = "まだ設定されていません";
            }

            // The macro controls depend on the exe: SASMACR_btn is enabled only when the exe file
            // exists, and without it SASMACR reverts to the placeholder.
            if (File.Exists(exe_loc.Text))
            {
                SASMACR_btn.Enabled = true;
                if (File.Exists(Properties.Settings.Default.SASMACRFILE))
                {
                    // SASMACR shows the folder of the saved macro file and USEMACR its full path,
                    // both only when that file exists; otherwise they keep their text.
                    SASMACR.Text = Path.GetDirectoryName(Properties.Settings.Default.SASMACRFILE).ToString();
                    USEMACR.Text = Properties.Settings.Default.SASMACRFILE;
                }
            }
            else
            {
                SASMACR_btn.Enabled = false;
                SASMACR.Text = "まだ設定されていません";
            }
            // The macro creation button, the passcode field and their labels appear only when
            // root, exe and macro folder all exist.
            if (Directory.Exists(rootdir.Text) && File.Exists(exe_loc.Text) && Directory.Exists(SASMACR.Text))
            {
                create_SASMACR_btn.Visible = true;
                label30.Visible = true;
                passcode.Visible = true;
                label4.Visible = true;
            }
            else
            {
                create_SASMACR_btn.Visible = false;
                label30.Visible = false;
                passcode.Visible = false;
                label4.Visible = false;
            }

            // submit.bat is rewritten on every pass with root and exe present, with the same
            // content as in the version step, so it always reflects the current exe, root and
            // encoding.
            if (File.Exists(exe_loc.Text) && Directory.Exists(rootdir.Text))
            {
                string chkstr1 = string.Format("set SASLOC={0}", exe_loc.Text);
                string chkstr2 = string.Format("set PGMLOC={0}", rootdir.Text);
                string chkstr3;
                // The same WPS.EXE test as in the version step chooses between the short and the
                // long option list.
                if (exe_loc.Text.ToUpper().EndsWith("WPS.EXE"))
                {
                    chkstr3 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\"";
                }
                else
                {
                    chkstr3 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\" -nologo -ICON";
                }
                string versionstr = chkstr1 + "\r\n" + chkstr2 + "\r\n" + chkstr3;
                StreamWriter sw2 = new StreamWriter(rootdir.Text + "\\submit.bat");
                sw2.WriteLine(versionstr);
                sw2.Close();
                sas_tools.Submit_bat(rootdir.Text + "\\submit.bat");
                // sample_btn is enabled whenever root and exe exist; the text only reports whether
                // all three sample CSVs are already in root\sample.
                sample_btn.Enabled = true;
                // All three files must exist for the exists message; if any one is missing, the
                // can-create message is shown.
                if (File.Exists(rootdir.Text + "\\sample\\samp_data.csv") &&
                File.Exists(rootdir.Text + "\\sample\\test_data.csv") &&
                File.Exists(rootdir.Text + "\\sample\\samp_label_fmt.csv"))
                {
                    sample.Text = "samp_data.csv, test_data.csv, samp_label_fmt.csv 等は存在します";
                }
                else
                {
                    sample.Text = "samp_data.csv, test_data.csv, samp_label_fmt.csv 等を作成できます";
                }
            }
            else
            {
                sample_btn.Enabled = false;
                sample.Text = "まだ作成できません";
            }

            // Colour pass: yellow marks a field that is empty or shows the not-set placeholder,
            // white any other value.
            if (rootdir.Text != "まだ設定されていません" && rootdir.Text != "")
            {
                rootdir.BackColor = System.Drawing.Color.White;
            }
            else
            {
                rootdir.BackColor = System.Drawing.Color.Yellow;
            }
            // exe_loc turns yellow again when it was reset to the placeholder above.
            if (exe_loc.Text != "まだ設定されていません" && exe_loc.Text != "")
            {
                exe_loc.BackColor = System.Drawing.Color.White;
            }
            else
            {
                exe_loc.BackColor = System.Drawing.Color.Yellow;
            }
            // SASMACR follows the same rule, reflecting the placeholder set when the exe is
            // missing.
            if (SASMACR.Text != "まだ設定されていません" && SASMACR.Text != "")
            {
                SASMACR.BackColor = System.Drawing.Color.White;
            }
            else
            {
                SASMACR.BackColor = System.Drawing.Color.Yellow;
            }
            // USEMACR is yellow only while it shows the prompt to press the macro create/update
            // button, and white for any other text.
            if (USEMACR.Text != "マクロ作成・更新ボタンを押してください")
            {
                USEMACR.BackColor = System.Drawing.Color.White;
            }
            else
            {
                USEMACR.BackColor = System.Drawing.Color.Yellow;
            }
        }
    }
}
