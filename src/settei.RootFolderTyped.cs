/*
 * Sets the analysis root folder chosen on the settings form, then builds or restores everything
 * that hangs off it. The code checks the folder against the selected executable and an optional
 * version.txt, validates the path, and creates the folder if needed. It then asks the user to
 * confirm. On Yes it builds the subfolder tree, writes incpgm.sas, and either reloads a saved
 * _LASTSAVE_ parameter set (settings plus HTML reports) or resets Properties.Settings.Default to
 * defaults. On No it rolls back to the previous root. Afterwards it may rewrite submit.bat, passes
 * it to sas_tools.Submit_bat, and recolors or shows controls. State is shared through form
 * controls (rootdir, oldrootdir, erflg, exe_loc, SASMACR) and the persisted settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace WindowsFormsApplication1
{
    public partial class settei : System.Windows.Forms.Form
    {
        private void button1_Click(object sender, System.EventArgs e)
        {
            // The SAS/WPS compatibility check runs only when two files exist: the configured
            // executable and a version.txt inside the chosen folder. A brand-new folder has no
            // version.txt, so it skips straight to the general validation below.
            if (File.Exists(exe_loc.Text) && File.Exists(dlgFolderOpen.SelectedPath + @"\version.txt"))
            {
                // The whole file is read as UTF-8 and the reader is closed before parsing. No
                // handle stays open on version.txt while message boxes are shown or folders are
                // created.
                StreamReader checkver = new StreamReader(dlgFolderOpen.SelectedPath + @"\version.txt", System.Text.Encoding.GetEncoding("utf-8"));
                string vernum = checkver.ReadToEnd();
                checkver.Close();
                // Surrounding whitespace and line breaks are trimmed before conversion, so a file
                // holding "9.4\r\n" parses as 9.4. A blank file becomes NaN. Every comparison with
                // NaN is false, so a blank version.txt passes both checks below. Conversion uses
                // the current culture's number format.
                Double RegVer = vernum.Trim() != "" ? Convert.ToDouble(vernum.Trim()) : Double.NaN;
                // A version above 8 is paired with a message saying the folder is meant for SAS.
                // It is rejected when the executable path ends in WPS.EXE, compared
                // case-insensitively after ToUpper. Example: version.txt "9.4" with exe_loc
                // "C:\wps\wps.exe" gives 9.4 > 8 and "C:\WPS\WPS.EXE" ends with "WPS.EXE", so the
                // click is cancelled. Nothing has been changed yet at that point.
                if (RegVer > 8 && exe_loc.Text.ToUpper().EndsWith("WPS.EXE"))
                {
                    MessageBox.Show("\r\n" + "設定しようとしている分析ディレクトリ " + dlgFolderOpen.SelectedPath + " は SAS で分析することを想定しています。WPS で分析するディレクトリを作成するには、設定をすべてリセットしてから指定してください。指定を取り消します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // This is the mirror case: a version of 8 or less combined with an executable
                // ending in SAS.EXE is rejected with the WPS-oriented message. Example: "8" with
                // "D:\SASHome\sas.exe" gives 8 <= 8 and an uppercased path ending in "SAS.EXE", so
                // the method returns at once.
                if (RegVer <= 8 && exe_loc.Text.ToUpper().EndsWith("SAS.EXE"))
                {
                    MessageBox.Show("\r\n" + "設定しようとしている分析ディレクトリ " + dlgFolderOpen.SelectedPath + " WPS で分析することを想定しています。SAS で分析するディレクトリを作成するには、設定をすべてリセットしてから指定してください。指定を取り消します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // All remaining work is skipped while exe_loc is painted red. That color is set
            // outside this method, so the handler relies on it as a signal that the executable
            // choice is unusable.
            if (exe_loc.BackColor != Color.Red)
            {
                // Only the last path segment can be created by this method, so its parent must
                // already exist. Example: rootdir "C:\work\ana" gives parent "C:\work". If C:\work
                // is missing, the user sees the "folder does not exist" message and nothing else
                // in this branch runs.
                DirectoryInfo di = Directory.GetParent(rootdir.Text);
                if (!Directory.Exists(di.FullName))
                {
                    MessageBox.Show(String.Format("存在しないフォルダ {0} です", di.FullName), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    try
                    {
                        // Shift_JIS encodes half-width ASCII and half-width katakana in one byte
                        // and full-width characters in two. The byte count equals the character
                        // count only when every character is single-byte. Example: "C:\ana" is 6
                        // characters and 6 bytes and passes. "C:\分析" is 5 characters but 7 bytes
                        // and is rejected with the "use half-width path names" message.
                        Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
                        if (sjisEnc.GetByteCount(rootdir.Text) != rootdir.Text.Length)
                        {
                            MessageBox.Show(rootdir.Text + "\r\n" + "すべて半角のパス名を指定してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // f1 records whether this click created the root folder itself. The No
                            // branch uses it to delete only a folder it made, never one that
                            // already existed with the user's files.
                            Boolean f1 = false;
                            if (Directory.Exists(rootdir.Text) != true && Directory.Exists(Directory.GetParent(rootdir.Text).FullName) == true)
                            {
                                Directory.CreateDirectory(rootdir.Text);
                                f1 = true;
                            }

                            int aa = 0;
                            int bb = 0;

                            // Directory.GetFiles returns full paths that start with the path
                            // passed in. The candidates are therefore built from rootdir.Text plus
                            // the separator, and compared with exact, case-sensitive string
                            // equality.
                            foreach (string aaa in Directory.GetFiles(rootdir.Text, "*"))
                            {
                                aa = aa + 1;
                                {
                                    // Two file names are recognized at the top level: incpgm.sas,
                                    // which the Yes branch writes, and submit.bat, which the later
                                    // blocks write. Each adds one to bb.
                                    if (aaa == rootdir.Text + Path.DirectorySeparatorChar + @"incpgm.sas" || aaa == rootdir.Text + Path.DirectorySeparatorChar + @"submit.bat")
                                    {
                                        bb = bb + 1;
                                    }
                                }
                            }

                            // Top-level subfolders are counted the same way. Twelve names are
                            // recognized: cross, data, html, nodetab_data, parmset, scorecode,
                            // treemodel, treetab_data, compare_data, correct_data, sample and
                            // gain_data. statmodel and uplift_data are not among them, so they add
                            // to aa but never to bb.
                            foreach (string aaa in Directory.GetDirectories(rootdir.Text, "*"))
                            {
                                aa = aa + 1;
                                if (aaa == rootdir.Text + Path.DirectorySeparatorChar + @"cross" || aaa == rootdir.Text + Path.DirectorySeparatorChar + @"data" || aaa == rootdir.Text + Path.DirectorySeparatorChar + @"html" || aaa == rootdir.Text + Path.DirectorySeparatorChar + @"nodetab_data" || aaa == rootdir.Text + Path.DirectorySeparatorChar + @"parmset" || aaa == rootdir.Text + Path.DirectorySeparatorChar + @"scorecode" || aaa == rootdir.Text + Path.DirectorySeparatorChar + @"treemodel" || aaa == rootdir.Text + Path.DirectorySeparatorChar + @"treetab_data" || aaa == rootdir.Text + Path.DirectorySeparatorChar + @"compare_data" || aaa == rootdir.Text + Path.DirectorySeparatorChar + @"correct_data" || aaa == rootdir.Text + Path.DirectorySeparatorChar + @"sample" || aaa == rootdir.Text + Path.DirectorySeparatorChar + @"gain_data")
                                {
                                    bb = bb + 1;
                                }


                            }
                            // A folder is accepted when it is empty (aa = 0) or when all 14
                            // recognized names are present (2 files + 12 folders = 14). Extra
                            // entries do not matter, because only bb is tested against 14.
                            // Example: a folder holding just data and html gives aa = 2, bb = 2
                            // and is refused. A folder from an earlier accepted run, with
                            // incpgm.sas and submit.bat plus the 12 folders, gives bb = 14 and
                            // passes.
                            if (aa != 0 && bb != 14)
                            {
                                MessageBox.Show("選択した " + rootdir.Text + "\r\n" + "は分析ディレクトリに設定できません!", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                erflg.Text = "1";
                            }
                            else
                            {
                                if (!Directory.Exists(rootdir.Text + @"\" + @"statmodel"))
                                {
                                    DirectoryInfo di2 = Directory.CreateDirectory(rootdir.Text + @"\" + @"statmodel" + @"\");
                                    System.IO.Directory.CreateDirectory(rootdir.Text + @"\" + @"html" + @"\" + "stat_output" + @"\");
                                    System.IO.Directory.CreateDirectory(rootdir.Text + @"\" + @"html" + @"\" + "stat_gainchart" + @"\");
                                    System.IO.Directory.CreateDirectory(rootdir.Text + @"\" + @"html" + @"\" + "stat_compareplot" + @"\");
                                }

                                erflg.Text = "0";
                                // The user confirms the folder here. Yes builds the full layout
                                // and loads or resets parameters. No rolls back to the previous
                                // root.
                                DialogResult r = MessageBox.Show(rootdir.Text + "\r\nを分析ディレクトリに設定してよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (r == System.Windows.Forms.DialogResult.No)
                                {
                                    if (f1 != false) System.IO.Directory.Delete(rootdir.Text, true);
                                    // This returns to the root that was active before the click.
                                    // oldrootdir may still hold the "not yet set" placeholder if
                                    // no root was ever chosen.
                                    rootdir.Text = oldrootdir.Text;
                                    // Each sub-path label follows the restored root. If the root
                                    // is the "not yet set" placeholder, the label shows the same
                                    // placeholder. Otherwise it is the root plus a fixed suffix.
                                    // Example: oldrootdir "C:\ana" gives datadir "C:\ana\data". A
                                    // placeholder root gives datadir the placeholder text.
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        datadir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        datadir.Text = string.Format("{0}{1}", rootdir.Text, @"\data");
                                    }
                                    // The html label is restored like datadir. The Yes branch sets
                                    // the same suffixes, so switching back reproduces the labels
                                    // the old root had.
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        htmldir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        htmldir.Text = string.Format("{0}{1}", rootdir.Text, @"\html");

                                    }
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        crossdir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        crossdir.Text = string.Format("{0}{1}", rootdir.Text, @"\cross");

                                    }
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        treemodeldir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        treemodeldir.Text = string.Format("{0}{1}", rootdir.Text, @"\treemodel");

                                    }
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        statmodeldir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        statmodeldir.Text = string.Format("{0}{1}", rootdir.Text, @"\statmodel");
                                    }
                                    // The treetab_data and nodetab_data labels are restored from
                                    // the old root. The Yes branch below later shows or hides
                                    // buttons based on what these folders contain.
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        treetabdir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        treetabdir.Text = string.Format("{0}{1}", rootdir.Text, @"\treetab_data");
                                    }
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        nodetabdir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        nodetabdir.Text = string.Format("{0}{1}", rootdir.Text, @"\nodetab_data");
                                    }
                                    // The scorecode, compare_data and correct_data labels follow
                                    // the same placeholder-or-suffix rule.
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        scorecodedir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        scorecodedir.Text = string.Format("{0}{1}", rootdir.Text, @"\scorecode");
                                    }
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        comparedir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        comparedir.Text = string.Format("{0}{1}", rootdir.Text, @"\compare_data");

                                    }
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        correctdir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        correctdir.Text = string.Format("{0}{1}", rootdir.Text, @"\correct_data");
                                    }
                                    // The gain_data and uplift_data labels are restored here.
                                    // uplift_data is created only by the Yes branch and is not
                                    // part of the 14-name check.
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        gaindir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        gaindir.Text = string.Format("{0}{1}", rootdir.Text, @"\gain_data");
                                    }
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        upliftdir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        upliftdir.Text = string.Format("{0}{1}", rootdir.Text, @"\uplift_data");
                                    }
                                    // The last two labels restored are parmset and sample. The
                                    // pgm_sas and submit_bat labels are not touched in this branch
                                    // and keep whatever they showed before the click.
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        parmsetdir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        parmsetdir.Text = string.Format("{0}{1}", rootdir.Text, @"\parmset");
                                    }
                                    if (rootdir.Text == "まだ設定されていません")
                                    {
                                        sampledir.Text = rootdir.Text;
                                    }
                                    else
                                    {
                                        sampledir.Text = string.Format("{0}{1}", rootdir.Text, @"\sample");
                                    }
                                }
                                else if (r == System.Windows.Forms.DialogResult.Yes)
                                {
                                    rootdir.Text = rootdir.Text;
                                    // Directory.CreateDirectory leaves existing folders and their
                                    // contents as they are, so confirming a folder that already
                                    // has the layout re-creates nothing and loses nothing. The
                                    // trailing backslashes still name the folder itself.
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\data\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\"));
                                    // These html subfolders hold HTML report output. The
                                    // _LASTSAVE_ restore below copies pages into several of the
                                    // same names (cross, crosstab, crossplot1, crossplot2,
                                    // tree_treetab, tree_gainchart, tree_compareplot).
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\cross\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\crosstab\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\crossplot1\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\crossplot2\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\tree_treetab\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\tree_gainchart\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\tree_compareplot\"));

                                    // More html report folders follow. The restore block later
                                    // rebuilds this same html tree after deleting it, so the two
                                    // lists must stay in step when a report folder is added.
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\treetab\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\nodetab\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\treescore\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\gainchart\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\compareplot\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\correcttab\"));

                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\treecut\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\treeadd\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\treescore2\"));

                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\temp\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\cross\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\treemodel\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\scorecode\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\treetab_data\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\nodetab_data\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\compare_data\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\correct_data\"));

                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\gain_data\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\parmset\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\sample\"));

                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\stat_output\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\stat_gainchart\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\stat_compareplot\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\tree_upliftchart\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\html\upliftchart\"));
                                    System.IO.Directory.CreateDirectory(string.Format("{0}{1}", rootdir.Text, @"\uplift_data\"));

                                    // Every sub-path label is set from the confirmed root,
                                    // unconditionally. Unlike the No branch, this also fills
                                    // pgm_sas and submit_bat with the file paths under the root.
                                    datadir.Text = string.Format("{0}{1}", rootdir.Text, @"\data");
                                    pgm_sas.Text = string.Format("{0}{1}", rootdir.Text, @"\pgm.sas");
                                    submit_bat.Text = string.Format("{0}{1}", rootdir.Text, @"\submit.bat");
                                    htmldir.Text = string.Format("{0}{1}", rootdir.Text, @"\html");
                                    crossdir.Text = string.Format("{0}{1}", rootdir.Text, @"\cross");
                                    treemodeldir.Text = string.Format("{0}{1}", rootdir.Text, @"\treemodel");
                                    statmodeldir.Text = string.Format("{0}{1}", rootdir.Text, @"\statmodel");
                                    scorecodedir.Text = string.Format("{0}{1}", rootdir.Text, @"\scorecode");
                                    treetabdir.Text = string.Format("{0}{1}", rootdir.Text, @"\treetab_data");
                                    nodetabdir.Text = string.Format("{0}{1}", rootdir.Text, @"\nodetab_data");
                                    comparedir.Text = string.Format("{0}{1}", rootdir.Text, @"\compare_data");
                                    correctdir.Text = string.Format("{0}{1}", rootdir.Text, @"\correct_data");

                                    gaindir.Text = string.Format("{0}{1}", rootdir.Text, @"\gain_data");
                                    upliftdir.Text = string.Format("{0}{1}", rootdir.Text, @"\uplift_data");
                                    parmsetdir.Text = string.Format("{0}{1}", rootdir.Text, @"\parmset");
                                    sampledir.Text = string.Format("{0}{1}", rootdir.Text, @"\sample");

                                    // The line written to incpgm.sas points a SAS fileref at
                                    // pgm.sas in the root and includes it with source echoing.
                                    // Example: root "C:\ana" gives `filename pgm "C:\ana\pgm.sas"
                                    // lrecl=1000000;%inc pgm/source2;`. The batch file built later
                                    // runs incpgm.sas through the executable.
                                    string qstr = string.Format( "filename pgm \"{0}{1}\" lrecl=1000000;", rootdir.Text, @"\pgm.sas" ) + "%inc pgm/source2;";
                                    string shell_add = Environment.GetEnvironmentVariable("windir");
                                    // StreamWriter with only a path overwrites any existing
                                    // incpgm.sas and writes UTF-8. The root was checked to be
                                    // half-width, so the path inside the line is plain single-byte
                                    // text.
                                    StreamWriter file3 = new StreamWriter(string.Format("{0}{1}", rootdir.Text, @"\incpgm.sas"));
                                    file3.WriteLine(qstr);
                                    file3.Close();
                                    string wa = rootdir.Text;
                                    // The new root and its parmset path are saved before dp is
                                    // filled. dp[0] and dp[3] read back from the settings, so they
                                    // already hold the new values.
                                    Properties.Settings.Default.rootfolder = wa;
                                    Properties.Settings.Default.parmsetdir = parmsetdir.Text;
                                    Properties.Settings.Default.Save();
                                    string[] dp = new string[312];
                                    // Slots 0-3 hold the root folder, executable path, macro file
                                    // and parmset folder. On reload, slot 1 decides whether the
                                    // exe controls are reset, while slots 0 and 3 are replaced by
                                    // paths under the current root rather than taken from the
                                    // file.
                                    dp[0] = "//rootfolder=" + Properties.Settings.Default.rootfolder;
                                    dp[1] = "//exefile=" + Properties.Settings.Default.exefile;
                                    dp[2] = "//SASMACRFILE=" + Properties.Settings.Default.SASMACRFILE;
                                    dp[3] = "//parmsetdir=" + Properties.Settings.Default.parmsetdir;
                                    // Slots 4-22 and 24-27 belong to the obrazo_cross group. The
                                    // value is whatever the setting's ToString gives, appended
                                    // after the key and equals sign.
                                    dp[4] = "//obrazo_cross_data=" + Properties.Settings.Default.obrazo_cross_data;
                                    dp[5] = "//obrazo_cross_y=" + Properties.Settings.Default.obrazo_cross_y;
                                    dp[6] = "//obrazo_cross_target=" + Properties.Settings.Default.obrazo_cross_target;
                                    dp[7] = "//obrazo_cross_x=" + Properties.Settings.Default.obrazo_cross_x;
                                    dp[8] = "//obrazo_cross_dropx=" + Properties.Settings.Default.obrazo_cross_dropx;
                                    dp[9] = "//obrazo_cross_outcross=" + Properties.Settings.Default.obrazo_cross_outcross;
                                    dp[10] = "//obrazo_cross_outfmt=" + Properties.Settings.Default.obrazo_cross_outfmt;
                                    dp[11] = "//obrazo_cross_outaic=" + Properties.Settings.Default.obrazo_cross_outaic;
                                    dp[12] = "//obrazo_cross_oaicall=" + Properties.Settings.Default.obrazo_cross_oaicall;
                                    dp[13] = "//obrazo_cross_crosslvl=" + Properties.Settings.Default.obrazo_cross_crosslvl;
                                    dp[14] = "//obrazo_cross_crossaic=" + Properties.Settings.Default.obrazo_cross_crossaic;
                                    dp[15] = "//obrazo_cross_lastcatm=" + Properties.Settings.Default.obrazo_cross_lastcatm;
                                    dp[16] = "//obrazo_cross_labeldat=" + Properties.Settings.Default.obrazo_cross_labeldat;
                                    dp[17] = "//obrazo_cross_maxcatn=" + Properties.Settings.Default.obrazo_cross_maxcatn;
                                    dp[18] = "//obrazo_cross_nomergen=" + Properties.Settings.Default.obrazo_cross_nomergen;
                                    dp[19] = "//obrazo_cross_print=" + Properties.Settings.Default.obrazo_cross_print;
                                    dp[20] = "//obrazo_cross_itmunit1=" + Properties.Settings.Default.obrazo_cross_itmunit1;
                                    dp[21] = "//obrazo_cross_itmunit2=" + Properties.Settings.Default.obrazo_cross_itmunit2;
                                    dp[22] = "//obrazo_cross_title=" + Properties.Settings.Default.obrazo_cross_title;
                                    dp[23] = "";
                                    dp[24] = "//obrazo_cross_libdir=" + Properties.Settings.Default.obrazo_cross_libdir;
                                    dp[25] = "//obrazo_cross_fext=" + Properties.Settings.Default.obrazo_cross_fext;
                                    dp[26] = "//obrazo_cross_lablibdir=" + Properties.Settings.Default.obrazo_cross_lablibdir;
                                    dp[27] = "//obrazo_cross_labfext=" + Properties.Settings.Default.obrazo_cross_labfext;
                                    // Slots 28-35 are the obrazo_crosstab settings and slot 36 is
                                    // empty, so the crossplot group starts at 37. Shifting any
                                    // entry here would misplace every later value on reload.
                                    dp[28] = "//obrazo_crosstab_cross=" + Properties.Settings.Default.obrazo_crosstab_cross;
                                    dp[29] = "//obrazo_crosstab_fmt=" + Properties.Settings.Default.obrazo_crosstab_fmt;
                                    dp[30] = "//obrazo_crosstab_x=" + Properties.Settings.Default.obrazo_crosstab_x;
                                    dp[31] = "//obrazo_crosstab_dropx=" + Properties.Settings.Default.obrazo_crosstab_dropx;
                                    dp[32] = "//obrazo_crosstab_no=" + Properties.Settings.Default.obrazo_crosstab_no;
                                    dp[33] = "//obrazo_crosstab_crosslvl=" + Properties.Settings.Default.obrazo_crosstab_crosslvl;
                                    dp[34] = "//obrazo_crosstab_no0=" + Properties.Settings.Default.obrazo_crosstab_no0;
                                    dp[35] = "//obrazo_crosstab_title=" + Properties.Settings.Default.obrazo_crosstab_title;
                                    dp[36] = "";
                                    dp[37] = "//obrazo_crossplot_cross=" + Properties.Settings.Default.obrazo_crossplot_cross;
                                    dp[38] = "//obrazo_crossplot_fmt=" + Properties.Settings.Default.obrazo_crossplot_fmt;
                                    dp[39] = "//obrazo_crossplot_x=" + Properties.Settings.Default.obrazo_crossplot_x;
                                    dp[40] = "//obrazo_crossplot_dropx=" + Properties.Settings.Default.obrazo_crossplot_dropx;
                                    dp[41] = "//obrazo_crossplot_no=" + Properties.Settings.Default.obrazo_crossplot_no;
                                    dp[42] = "//obrazo_crossplot_crosslvl=" + Properties.Settings.Default.obrazo_crossplot_crosslvl;
                                    dp[43] = "//obrazo_crossplot_type=" + Properties.Settings.Default.obrazo_crossplot_type;
                                    dp[44] = "//obrazo_crossplot_title=" + Properties.Settings.Default.obrazo_crossplot_title;
                                    dp[45] = "";
                                    // Slots 46-53 and 55-56 hold obrazo_datasamp, with slot 54
                                    // empty between the seed and the library settings.
                                    dp[46] = "//obrazo_datasamp_data=" + Properties.Settings.Default.obrazo_datasamp_data;
                                    dp[47] = "//obrazo_datasamp_y=" + Properties.Settings.Default.obrazo_datasamp_y;
                                    dp[48] = "//obrazo_datasamp_target=" + Properties.Settings.Default.obrazo_datasamp_target;
                                    dp[49] = "//obrazo_datasamp_outsamp=" + Properties.Settings.Default.obrazo_datasamp_outsamp;
                                    dp[50] = "//obrazo_datasamp_outtest=" + Properties.Settings.Default.obrazo_datasamp_outtest;
                                    dp[51] = "//obrazo_datasamp_samprate=" + Properties.Settings.Default.obrazo_datasamp_samprate;
                                    dp[52] = "//obrazo_datasamp_maxgrp=" + Properties.Settings.Default.obrazo_datasamp_maxgrp;
                                    dp[53] = "//obrazo_datasamp_seed=" + Properties.Settings.Default.obrazo_datasamp_seed;
                                    dp[54] = "";
                                    dp[55] = "//obrazo_datasamp_libdir=" + Properties.Settings.Default.obrazo_datasamp_libdir;
                                    dp[56] = "//obrazo_datasamp_fext=" + Properties.Settings.Default.obrazo_datasamp_fext;
                                    dp[57] = "//obrazo_tree_data=" + Properties.Settings.Default.obrazo_tree_data;
                                    dp[58] = "//obrazo_tree_y=" + Properties.Settings.Default.obrazo_tree_y;
                                    dp[59] = "//obrazo_tree_target=" + Properties.Settings.Default.obrazo_tree_target;
                                    dp[60] = "//obrazo_tree_x=" + Properties.Settings.Default.obrazo_tree_x;
                                    dp[61] = "//obrazo_tree_dropx=" + Properties.Settings.Default.obrazo_tree_dropx;
                                    dp[62] = "//obrazo_tree_ordinalx=" + Properties.Settings.Default.obrazo_tree_ordinalx;
                                    dp[63] = "//obrazo_tree_cyclicx=" + Properties.Settings.Default.obrazo_tree_cyclicx;
                                    dp[64] = "//obrazo_tree_outmodel=" + Properties.Settings.Default.obrazo_tree_outmodel;
                                    dp[65] = "//obrazo_tree_err_rate=" + Properties.Settings.Default.obrazo_tree_err_rate;
                                    dp[66] = "//obrazo_tree_splitpts=" + Properties.Settings.Default.obrazo_tree_splitpts;
                                    dp[67] = "//obrazo_tree_maxlvl=" + Properties.Settings.Default.obrazo_tree_maxlvl;
                                    dp[68] = "//obrazo_tree_lastcatm=" + Properties.Settings.Default.obrazo_tree_lastcatm;
                                    dp[69] = "//obrazo_tree_maxcatn=" + Properties.Settings.Default.obrazo_tree_maxcatn;
                                    dp[70] = "//obrazo_tree_nomergen=" + Properties.Settings.Default.obrazo_tree_nomergen;
                                    dp[71] = "//obrazo_tree_mincnt=" + Properties.Settings.Default.obrazo_tree_mincnt;
                                    dp[72] = "";
                                    dp[73] = "//obrazo_tree_testdata=" + Properties.Settings.Default.obrazo_tree_testdata;
                                    dp[74] = "//obrazo_tree_libdir=" + Properties.Settings.Default.obrazo_tree_libdir;
                                    dp[75] = "//obrazo_tree_fext=" + Properties.Settings.Default.obrazo_tree_fext;
                                    dp[76] = "//obrazo_tree_testdir=" + Properties.Settings.Default.obrazo_tree_testdir;
                                    dp[77] = "//obrazo_tree_tfext=" + Properties.Settings.Default.obrazo_tree_tfext;
                                    // Slots 78-85 and 87-88 hold obrazo_treetab, with slot 86
                                    // empty before the label library settings.
                                    dp[78] = "//obrazo_treetab_model=" + Properties.Settings.Default.obrazo_treetab_model;
                                    dp[79] = "//obrazo_treetab_test=" + Properties.Settings.Default.obrazo_treetab_test;
                                    dp[80] = "//obrazo_treetab_parent=" + Properties.Settings.Default.obrazo_treetab_parent;
                                    dp[81] = "//obrazo_treetab_depth=" + Properties.Settings.Default.obrazo_treetab_depth;
                                    dp[82] = "//obrazo_treetab_outtab=" + Properties.Settings.Default.obrazo_treetab_outtab;
                                    dp[83] = "//obrazo_treetab_labeldat=" + Properties.Settings.Default.obrazo_treetab_labeldat;
                                    dp[84] = "//obrazo_treetab_print=" + Properties.Settings.Default.obrazo_treetab_print;
                                    dp[85] = "//obrazo_treetab_title=" + Properties.Settings.Default.obrazo_treetab_title;
                                    dp[86] = "";
                                    dp[87] = "//obrazo_treetab_lablibdir=" + Properties.Settings.Default.obrazo_treetab_lablibdir;
                                    dp[88] = "//obrazo_treetab_labfext=" + Properties.Settings.Default.obrazo_treetab_labfext;
                                    // Slots 89-95 and 97-98 hold obrazo_nodetab, with 96 empty.
                                    dp[89] = "//obrazo_nodetab_model=" + Properties.Settings.Default.obrazo_nodetab_model;
                                    dp[90] = "//obrazo_nodetab_test=" + Properties.Settings.Default.obrazo_nodetab_test;
                                    dp[91] = "//obrazo_nodetab_order=" + Properties.Settings.Default.obrazo_nodetab_order;
                                    dp[92] = "//obrazo_nodetab_outtab=" + Properties.Settings.Default.obrazo_nodetab_outtab;
                                    dp[93] = "//obrazo_nodetab_labeldat=" + Properties.Settings.Default.obrazo_nodetab_labeldat;
                                    dp[94] = "//obrazo_nodetab_print=" + Properties.Settings.Default.obrazo_nodetab_print;
                                    dp[95] = "//obrazo_nodetab_title=" + Properties.Settings.Default.obrazo_nodetab_title;
                                    dp[96] = "";
                                    dp[97] = "//obrazo_nodetab_lablibdir=" + Properties.Settings.Default.obrazo_nodetab_lablibdir;
                                    dp[98] = "//obrazo_nodetab_labfext=" + Properties.Settings.Default.obrazo_nodetab_labfext;
                                    // Slots 99-107 and 109-110 hold obrazo_treescore, with 108
                                    // empty.
                                    dp[99] = "//obrazo_treescore_model=" + Properties.Settings.Default.obrazo_treescore_model;
                                    dp[100] = "//obrazo_treescore_data=" + Properties.Settings.Default.obrazo_treescore_data;
                                    dp[101] = "//obrazo_treescore_outscore=" + Properties.Settings.Default.obrazo_treescore_outscore;
                                    dp[102] = "//obrazo_treescore_pred=" + Properties.Settings.Default.obrazo_treescore_pred;
                                    dp[103] = "//obrazo_treescore_outmodel=" + Properties.Settings.Default.obrazo_treescore_outmodel;
                                    dp[104] = "//obrazo_treescore_y=" + Properties.Settings.Default.obrazo_treescore_y;
                                    dp[105] = "//obrazo_treescore_target=" + Properties.Settings.Default.obrazo_treescore_target;
                                    dp[106] = "//obrazo_treescore_unmatch=" + Properties.Settings.Default.obrazo_treescore_unmatch;
                                    dp[107] = "//obrazo_treescore_outcode=" + Properties.Settings.Default.obrazo_treescore_outcode;
                                    dp[108] = "";
                                    dp[109] = "//obrazo_treescore_libdir=" + Properties.Settings.Default.obrazo_treescore_libdir;
                                    dp[110] = "//obrazo_treescore_fext=" + Properties.Settings.Default.obrazo_treescore_fext;
                                    // Slots 111-122 hold obrazo_gainchart. Empty slots at 123 and
                                    // 125 surround the title at 124, and the group continues at
                                    // 126-129.
                                    dp[111] = "//obrazo_gainchart_model=" + Properties.Settings.Default.obrazo_gainchart_model;
                                    dp[112] = "//obrazo_gainchart_test=" + Properties.Settings.Default.obrazo_gainchart_test;
                                    dp[113] = "//obrazo_gainchart_data=" + Properties.Settings.Default.obrazo_gainchart_data;
                                    dp[114] = "//obrazo_gainchart_y=" + Properties.Settings.Default.obrazo_gainchart_y;
                                    dp[115] = "//obrazo_gainchart_target=" + Properties.Settings.Default.obrazo_gainchart_target;
                                    dp[116] = "//obrazo_gainchart_pred=" + Properties.Settings.Default.obrazo_gainchart_pred;
                                    dp[117] = "//obrazo_gainchart_type=" + Properties.Settings.Default.obrazo_gainchart_type;
                                    dp[118] = "//obrazo_gainchart_TP=" + Properties.Settings.Default.obrazo_gainchart_TP;
                                    dp[119] = "//obrazo_gainchart_FP=" + Properties.Settings.Default.obrazo_gainchart_FP;
                                    dp[120] = "//obrazo_gainchart_TN=" + Properties.Settings.Default.obrazo_gainchart_TN;
                                    dp[121] = "//obrazo_gainchart_FN=" + Properties.Settings.Default.obrazo_gainchart_FN;
                                    dp[122] = "//obrazo_gainchart_count=" + Properties.Settings.Default.obrazo_gainchart_count;
                                    dp[123] = "";
                                    dp[124] = "//obrazo_gainchart_title=" + Properties.Settings.Default.obrazo_gainchart_title;
                                    dp[125] = "";
                                    dp[126] = "//obrazo_gainchart_libdir=" + Properties.Settings.Default.obrazo_gainchart_libdir;
                                    dp[127] = "//obrazo_gainchart_fext=" + Properties.Settings.Default.obrazo_gainchart_fext;
                                    dp[128] = "//obrazo_gainchart_ytype=" + Properties.Settings.Default.obrazo_gainchart_ytype;
                                    dp[129] = "//obrazo_gainchart_gain=" + Properties.Settings.Default.obrazo_gainchart_gain;
                                    // Slots 130-138 hold obrazo_compareplot. Empty slots 139 and
                                    // 141 surround the title at 140, and the group continues at
                                    // 142-145.
                                    dp[130] = "//obrazo_compareplot_model=" + Properties.Settings.Default.obrazo_compareplot_model;
                                    dp[131] = "//obrazo_compareplot_test=" + Properties.Settings.Default.obrazo_compareplot_test;
                                    dp[132] = "//obrazo_compareplot_data=" + Properties.Settings.Default.obrazo_compareplot_data;
                                    dp[133] = "//obrazo_compareplot_y=" + Properties.Settings.Default.obrazo_compareplot_y;
                                    dp[134] = "//obrazo_compareplot_target=" + Properties.Settings.Default.obrazo_compareplot_target;
                                    dp[135] = "//obrazo_compareplot_pred=" + Properties.Settings.Default.obrazo_compareplot_pred;
                                    dp[136] = "//obrazo_compareplot_groupnode=" + Properties.Settings.Default.obrazo_compareplot_groupnode;
                                    dp[137] = "//obrazo_compareplot_plotobs=" + Properties.Settings.Default.obrazo_compareplot_plotobs;
                                    dp[138] = "//obrazo_compareplot_axis=" + Properties.Settings.Default.obrazo_compareplot_axis;
                                    dp[139] = "";
                                    dp[140] = "//obrazo_compareplot_title=" + Properties.Settings.Default.obrazo_compareplot_title;
                                    dp[141] = "";
                                    dp[142] = "//obrazo_compareplot_libdir=" + Properties.Settings.Default.obrazo_compareplot_libdir;
                                    dp[143] = "//obrazo_compareplot_fext=" + Properties.Settings.Default.obrazo_compareplot_fext;
                                    dp[144] = "//obrazo_compareplot_ytype=" + Properties.Settings.Default.obrazo_compareplot_ytype;
                                    dp[145] = "//obrazo_compareplot_compare=" + Properties.Settings.Default.obrazo_compareplot_compare;
                                    // Slots 146-154 and 156-159 hold obrazo_correcttab, with 155
                                    // empty.
                                    dp[146] = "//obrazo_correcttab_model=" + Properties.Settings.Default.obrazo_correcttab_model;
                                    dp[147] = "//obrazo_correcttab_test=" + Properties.Settings.Default.obrazo_correcttab_test;
                                    dp[148] = "//obrazo_correcttab_data=" + Properties.Settings.Default.obrazo_correcttab_data;
                                    dp[149] = "//obrazo_correcttab_y=" + Properties.Settings.Default.obrazo_correcttab_y;
                                    dp[150] = "//obrazo_correcttab_target=" + Properties.Settings.Default.obrazo_correcttab_target;
                                    dp[151] = "//obrazo_correcttab_pred=" + Properties.Settings.Default.obrazo_correcttab_pred;
                                    dp[152] = "//obrazo_correcttab_count=" + Properties.Settings.Default.obrazo_correcttab_count;
                                    dp[153] = "//obrazo_correcttab_cutoff=" + Properties.Settings.Default.obrazo_correcttab_cutoff;
                                    dp[154] = "//obrazo_correcttab_title=" + Properties.Settings.Default.obrazo_correcttab_title;
                                    dp[155] = "";
                                    dp[156] = "//obrazo_correcttab_libdir=" + Properties.Settings.Default.obrazo_correcttab_libdir;
                                    dp[157] = "//obrazo_correcttab_fext=" + Properties.Settings.Default.obrazo_correcttab_fext;
                                    dp[158] = "//obrazo_correcttab_ytype=" + Properties.Settings.Default.obrazo_correcttab_ytype;
                                    dp[159] = "//obrazo_correcttab_correct=" + Properties.Settings.Default.obrazo_correcttab_correct;
                                    // Slots 160-164 and 166-168 hold obrazo_treecut (165 empty).
                                    // Slots 169-172 and 174-176 hold obrazo_treeadd (173 empty).
                                    dp[160] = "//obrazo_treecut_model=" + Properties.Settings.Default.obrazo_treecut_model;
                                    dp[161] = "//obrazo_treecut_outmodel=" + Properties.Settings.Default.obrazo_treecut_outmodel;
                                    dp[162] = "//obrazo_treecut_maxlvl=" + Properties.Settings.Default.obrazo_treecut_maxlvl;
                                    dp[163] = "//obrazo_treecut_cutnode=" + Properties.Settings.Default.obrazo_treecut_cutnode;
                                    dp[164] = "//obrazo_treecut_outtwig=" + Properties.Settings.Default.obrazo_treecut_outtwig;
                                    dp[165] = "";
                                    dp[166] = "//obrazo_treecut_labeldat=" + Properties.Settings.Default.obrazo_treecut_labeldat;
                                    dp[167] = "//obrazo_treecut_lablibdir=" + Properties.Settings.Default.obrazo_treecut_lablibdir;
                                    dp[168] = "//obrazo_treecut_labfext=" + Properties.Settings.Default.obrazo_treecut_labfext;
                                    dp[169] = "//obrazo_treeadd_model=" + Properties.Settings.Default.obrazo_treeadd_model;
                                    dp[170] = "//obrazo_treeadd_outmodel=" + Properties.Settings.Default.obrazo_treeadd_outmodel;
                                    dp[171] = "//obrazo_treeadd_addnode=" + Properties.Settings.Default.obrazo_treeadd_addnode;
                                    dp[172] = "//obrazo_treeadd_addtwig=" + Properties.Settings.Default.obrazo_treeadd_addtwig;
                                    dp[173] = "";
                                    dp[174] = "//obrazo_treeadd_labeldat=" + Properties.Settings.Default.obrazo_treeadd_labeldat;
                                    dp[175] = "//obrazo_treeadd_lablibdir=" + Properties.Settings.Default.obrazo_treeadd_lablibdir;
                                    dp[176] = "//obrazo_treeadd_labfext=" + Properties.Settings.Default.obrazo_treeadd_labfext;
                                    // Slots 177-180 hold obrazo_treescore2 and slot 181 is the
                                    // last empty one. From 182 on every slot carries a key.
                                    dp[177] = "//obrazo_treescore2_model=" + Properties.Settings.Default.obrazo_treescore2_model;
                                    dp[178] = "//obrazo_treescore2_pred=" + Properties.Settings.Default.obrazo_treescore2_pred;
                                    dp[179] = "//obrazo_treescore2_unmatch=" + Properties.Settings.Default.obrazo_treescore2_unmatch;
                                    dp[180] = "//obrazo_treescore2_outcode=" + Properties.Settings.Default.obrazo_treescore2_outcode;
                                    dp[181] = "";

                                    dp[182] = "//obrazo_tree_precat=" + Properties.Settings.Default.obrazo_tree_precat;
                                    dp[183] = "//data_read_inputtype=" + Properties.Settings.Default.data_read_inputtype;
                                    dp[184] = "//data_read_csvdata=" + Properties.Settings.Default.data_read_csvdata;
                                    dp[185] = "//data_read_sasdata=" + Properties.Settings.Default.data_read_sasdata;
                                    dp[186] = "//data_read_checkBox1=" + Properties.Settings.Default.data_read_checkBox1;
                                    dp[187] = "//data_read_checkBox2=" + Properties.Settings.Default.data_read_checkBox2;
                                    dp[188] = "//data_read_outname=" + Properties.Settings.Default.data_read_outname;
                                    dp[189] = "//data_read_libdir=" + Properties.Settings.Default.data_read_libdir;
                                    dp[190] = "//data_read_fext=" + Properties.Settings.Default.data_read_fext;
                                    dp[191] = "//format_def_inputtype=" + Properties.Settings.Default.format_def_inputtype;
                                    dp[192] = "//format_def_data=" + Properties.Settings.Default.format_def_data;
                                    dp[193] = "//format_def_csvdata=" + Properties.Settings.Default.format_def_csvdata;
                                    dp[194] = "//format_def_saspgm=" + Properties.Settings.Default.format_def_saspgm;
                                    dp[195] = "//format_def_remove_label=" + Properties.Settings.Default.format_def_remove_label;
                                    dp[196] = "//format_def_remove_format=" + Properties.Settings.Default.format_def_remove_format;
                                    dp[197] = "//data_conv_data=" + Properties.Settings.Default.data_conv_data;
                                    dp[198] = "//data_conv_outdata=" + Properties.Settings.Default.data_conv_outdata;
                                    dp[199] = "//data_conv_num_to_char=" + Properties.Settings.Default.data_conv_num_to_char;
                                    dp[200] = "//data_conv_char_to_num=" + Properties.Settings.Default.data_conv_char_to_num;
                                    dp[201] = "//data_conv_saspgm=" + Properties.Settings.Default.data_conv_saspgm;
                                    // Slots 202-207 add the ytype settings for tree, cross and
                                    // datasamp, then disp_obs and two gainchart options.
                                    dp[202] = "//obrazo_tree_ytype=" + Properties.Settings.Default.obrazo_tree_ytype;

                                    dp[203] = "//obrazo_cross_ytype=" + Properties.Settings.Default.obrazo_cross_ytype;
                                    dp[204] = "//obrazo_datasamp_ytype=" + Properties.Settings.Default.obrazo_datasamp_ytype;
                                    dp[205] = "//disp_obs=" + Properties.Settings.Default.disp_obs;
                                    dp[206] = "//obrazo_gainchart_groupnode=" + Properties.Settings.Default.obrazo_gainchart_groupnode;
                                    dp[207] = "//obrazo_gainchart_pos=" + Properties.Settings.Default.obrazo_gainchart_pos;
                                    // Slots 208-222 hold stat_model settings, with the application
                                    // version inserted at slot 221 between outcode and ytype.
                                    dp[208] = "//stat_model_data=" + Properties.Settings.Default.stat_model_data;
                                    dp[209] = "//stat_model_testdata=" + Properties.Settings.Default.stat_model_testdata;
                                    dp[210] = "//stat_model_y=" + Properties.Settings.Default.stat_model_y;
                                    dp[211] = "//stat_model_target=" + Properties.Settings.Default.stat_model_target;
                                    dp[212] = "//stat_model_classx=" + Properties.Settings.Default.stat_model_classx;
                                    dp[213] = "//stat_model_numx=" + Properties.Settings.Default.stat_model_numx;
                                    dp[214] = "//stat_model_intselect=" + Properties.Settings.Default.stat_model_intselect;
                                    dp[215] = "//stat_model_maxiter=" + Properties.Settings.Default.stat_model_maxiter;
                                    dp[216] = "//stat_model_selection=" + Properties.Settings.Default.stat_model_selection;
                                    dp[217] = "//stat_model_slentry=" + Properties.Settings.Default.stat_model_slentry;
                                    dp[218] = "//stat_model_slstay=" + Properties.Settings.Default.stat_model_slstay;
                                    dp[219] = "//stat_model_ParameterEstimates=" + Properties.Settings.Default.stat_model_ParameterEstimates;
                                    dp[220] = "//stat_model_outcode=" + Properties.Settings.Default.stat_model_outcode;
                                    dp[221] = "//version=" + Properties.Settings.Default.version;
                                    dp[222] = "//stat_model_ytype=" + Properties.Settings.Default.stat_model_ytype;
                                    // Slots 223-233 hold the settei output options: language,
                                    // graph language, encoding, output device, several number
                                    // formats and three labels.
                                    dp[223] = "//settei_language=" + Properties.Settings.Default.settei_language;
                                    dp[224] = "//settei_graph_language=" + Properties.Settings.Default.settei_graph_language;
                                    dp[225] = "//settei_encoding=" + Properties.Settings.Default.settei_encoding;
                                    dp[226] = "//settei_dev=" + Properties.Settings.Default.settei_dev;
                                    dp[227] = "//settei_aicf=" + Properties.Settings.Default.settei_aicf;
                                    dp[228] = "//settei_pctf=" + Properties.Settings.Default.settei_pctf;
                                    dp[229] = "//settei_r2f=" + Properties.Settings.Default.settei_r2f;
                                    dp[230] = "//settei_meanf=" + Properties.Settings.Default.settei_meanf;
                                    dp[231] = "//settei_d_label=" + Properties.Settings.Default.settei_d_label;
                                    dp[232] = "//settei_c_label=" + Properties.Settings.Default.settei_c_label;
                                    dp[233] = "//settei_dif_label=" + Properties.Settings.Default.settei_dif_label;
                                    // Slots 234-289 hold the filter triples (_where_hikaku,
                                    // _where_value, _where_var) and the control, grouping,
                                    // cross-validation and detail options of several tools. They
                                    // are listed roughly alphabetically by setting name.
                                    dp[234] = "//obrazo_compareplot_data_where_hikaku=" + Properties.Settings.Default.obrazo_compareplot_data_where_hikaku;
                                    dp[235] = "//obrazo_compareplot_data_where_value=" + Properties.Settings.Default.obrazo_compareplot_data_where_value;
                                    dp[236] = "//obrazo_compareplot_data_where_var=" + Properties.Settings.Default.obrazo_compareplot_data_where_var;
                                    dp[237] = "//obrazo_compareplot_groupnum=" + Properties.Settings.Default.obrazo_compareplot_groupnum;
                                    dp[238] = "//obrazo_compareplot_groupvar=" + Properties.Settings.Default.obrazo_compareplot_groupvar;
                                    dp[239] = "//obrazo_correcttab_data_where_hikaku=" + Properties.Settings.Default.obrazo_correcttab_data_where_hikaku;
                                    dp[240] = "//obrazo_correcttab_data_where_value=" + Properties.Settings.Default.obrazo_correcttab_data_where_value;
                                    dp[241] = "//obrazo_correcttab_data_where_var=" + Properties.Settings.Default.obrazo_correcttab_data_where_var;
                                    dp[242] = "//obrazo_cross_control=" + Properties.Settings.Default.obrazo_cross_control;
                                    dp[243] = "//obrazo_cross_control_where_hikaku=" + Properties.Settings.Default.obrazo_cross_control_where_hikaku;
                                    dp[244] = "//obrazo_cross_control_where_value=" + Properties.Settings.Default.obrazo_cross_control_where_value;
                                    dp[245] = "//obrazo_cross_control_where_var=" + Properties.Settings.Default.obrazo_cross_control_where_var;
                                    dp[246] = "//obrazo_cross_data_where_hikaku=" + Properties.Settings.Default.obrazo_cross_data_where_hikaku;
                                    dp[247] = "//obrazo_cross_data_where_value=" + Properties.Settings.Default.obrazo_cross_data_where_value;
                                    dp[248] = "//obrazo_cross_data_where_var=" + Properties.Settings.Default.obrazo_cross_data_where_var;
                                    dp[249] = "//obrazo_crossplot_nolabel=" + Properties.Settings.Default.obrazo_crossplot_nolabel;
                                    dp[250] = "//obrazo_crossplot_order=" + Properties.Settings.Default.obrazo_crossplot_order;
                                    dp[251] = "//obrazo_crosstab_nolabel=" + Properties.Settings.Default.obrazo_crosstab_nolabel;
                                    dp[252] = "//obrazo_crosstab_order=" + Properties.Settings.Default.obrazo_crosstab_order;
                                    dp[253] = "//obrazo_datasamp_data_where_hikaku=" + Properties.Settings.Default.obrazo_datasamp_data_where_hikaku;
                                    dp[254] = "//obrazo_datasamp_data_where_value=" + Properties.Settings.Default.obrazo_datasamp_data_where_value;
                                    dp[255] = "//obrazo_datasamp_data_where_var=" + Properties.Settings.Default.obrazo_datasamp_data_where_var;
                                    dp[256] = "//obrazo_gainchart_data_where_hikaku=" + Properties.Settings.Default.obrazo_gainchart_data_where_hikaku;
                                    dp[257] = "//obrazo_gainchart_data_where_value=" + Properties.Settings.Default.obrazo_gainchart_data_where_value;
                                    dp[258] = "//obrazo_gainchart_data_where_var=" + Properties.Settings.Default.obrazo_gainchart_data_where_var;
                                    dp[259] = "//obrazo_gainchart_groupnum=" + Properties.Settings.Default.obrazo_gainchart_groupnum;
                                    dp[260] = "//obrazo_gainchart_groupvar=" + Properties.Settings.Default.obrazo_gainchart_groupvar;
                                    dp[261] = "//obrazo_nodetab_detail=" + Properties.Settings.Default.obrazo_nodetab_detail;
                                    dp[262] = "//obrazo_tree_control=" + Properties.Settings.Default.obrazo_tree_control;
                                    dp[263] = "//obrazo_tree_control_where_hikaku=" + Properties.Settings.Default.obrazo_tree_control_where_hikaku;
                                    dp[264] = "//obrazo_tree_control_where_value=" + Properties.Settings.Default.obrazo_tree_control_where_value;
                                    dp[265] = "//obrazo_tree_control_where_var=" + Properties.Settings.Default.obrazo_tree_control_where_var;
                                    dp[266] = "//obrazo_tree_cv_fold=" + Properties.Settings.Default.obrazo_tree_cv_fold;
                                    dp[267] = "//obrazo_tree_cv_seed=" + Properties.Settings.Default.obrazo_tree_cv_seed;
                                    dp[268] = "//obrazo_tree_data_where_hikaku=" + Properties.Settings.Default.obrazo_tree_data_where_hikaku;
                                    dp[269] = "//obrazo_tree_data_where_value=" + Properties.Settings.Default.obrazo_tree_data_where_value;
                                    dp[270] = "//obrazo_tree_data_where_var=" + Properties.Settings.Default.obrazo_tree_data_where_var;
                                    dp[271] = "//obrazo_tree_testcontrol=" + Properties.Settings.Default.obrazo_tree_testcontrol;
                                    dp[272] = "//obrazo_tree_testcontrol_where_hikaku=" + Properties.Settings.Default.obrazo_tree_testcontrol_where_hikaku;
                                    dp[273] = "//obrazo_tree_testcontrol_where_value=" + Properties.Settings.Default.obrazo_tree_testcontrol_where_value;
                                    dp[274] = "//obrazo_tree_testcontrol_where_var=" + Properties.Settings.Default.obrazo_tree_testcontrol_where_var;
                                    dp[275] = "//obrazo_tree_testdata_CV_flg=" + Properties.Settings.Default.obrazo_tree_testdata_CV_flg;
                                    dp[276] = "//obrazo_tree_testdata_where_hikaku=" + Properties.Settings.Default.obrazo_tree_testdata_where_hikaku;
                                    dp[277] = "//obrazo_tree_testdata_where_value=" + Properties.Settings.Default.obrazo_tree_testdata_where_value;
                                    dp[278] = "//obrazo_tree_testdata_where_var=" + Properties.Settings.Default.obrazo_tree_testdata_where_var;
                                    dp[279] = "//obrazo_treescore_control=" + Properties.Settings.Default.obrazo_treescore_control;
                                    dp[280] = "//obrazo_treescore_control_pred=" + Properties.Settings.Default.obrazo_treescore_control_pred;
                                    dp[281] = "//obrazo_treescore_control_where_hikaku=" + Properties.Settings.Default.obrazo_treescore_control_where_hikaku;
                                    dp[282] = "//obrazo_treescore_control_where_value=" + Properties.Settings.Default.obrazo_treescore_control_where_value;
                                    dp[283] = "//obrazo_treescore_control_where_var=" + Properties.Settings.Default.obrazo_treescore_control_where_var;
                                    dp[284] = "//obrazo_treescore_data_pred=" + Properties.Settings.Default.obrazo_treescore_data_pred;
                                    dp[285] = "//obrazo_treescore_data_where_hikaku=" + Properties.Settings.Default.obrazo_treescore_data_where_hikaku;
                                    dp[286] = "//obrazo_treescore_data_where_value=" + Properties.Settings.Default.obrazo_treescore_data_where_value;
                                    dp[287] = "//obrazo_treescore_data_where_var=" + Properties.Settings.Default.obrazo_treescore_data_where_var;
                                    dp[288] = "//obrazo_treescore_predtype=" + Properties.Settings.Default.obrazo_treescore_predtype;
                                    dp[289] = "//obrazo_treetab_detail=" + Properties.Settings.Default.obrazo_treetab_detail;
                                    // Slots 290-309 hold obrazo_upliftchart and slot 310 the
                                    // gainchart relative flag. This is the last block before the
                                    // final slot.
                                    dp[290] = "//obrazo_upliftchart_control=" + Properties.Settings.Default.obrazo_upliftchart_control;
                                    dp[291] = "//obrazo_upliftchart_control_pred=" + Properties.Settings.Default.obrazo_upliftchart_control_pred;
                                    dp[292] = "//obrazo_upliftchart_control_where_hikaku=" + Properties.Settings.Default.obrazo_upliftchart_control_where_hikaku;
                                    dp[293] = "//obrazo_upliftchart_control_where_value=" + Properties.Settings.Default.obrazo_upliftchart_control_where_value;
                                    dp[294] = "//obrazo_upliftchart_control_where_var=" + Properties.Settings.Default.obrazo_upliftchart_control_where_var;
                                    dp[295] = "//obrazo_upliftchart_data=" + Properties.Settings.Default.obrazo_upliftchart_data;
                                    dp[296] = "//obrazo_upliftchart_data_pred=" + Properties.Settings.Default.obrazo_upliftchart_data_pred;
                                    dp[297] = "//obrazo_upliftchart_data_where_hikaku=" + Properties.Settings.Default.obrazo_upliftchart_data_where_hikaku;
                                    dp[298] = "//obrazo_upliftchart_data_where_value=" + Properties.Settings.Default.obrazo_upliftchart_data_where_value;
                                    dp[299] = "//obrazo_upliftchart_data_where_var=" + Properties.Settings.Default.obrazo_upliftchart_data_where_var;
                                    dp[300] = "//obrazo_upliftchart_groupnum=" + Properties.Settings.Default.obrazo_upliftchart_groupnum;
                                    dp[301] = "//obrazo_upliftchart_groupvar=" + Properties.Settings.Default.obrazo_upliftchart_groupvar;
                                    dp[302] = "//obrazo_upliftchart_model=" + Properties.Settings.Default.obrazo_upliftchart_model;
                                    dp[303] = "//obrazo_upliftchart_relative=" + Properties.Settings.Default.obrazo_upliftchart_relative;
                                    dp[304] = "//obrazo_upliftchart_target=" + Properties.Settings.Default.obrazo_upliftchart_target;
                                    dp[305] = "//obrazo_upliftchart_test=" + Properties.Settings.Default.obrazo_upliftchart_test;
                                    dp[306] = "//obrazo_upliftchart_title=" + Properties.Settings.Default.obrazo_upliftchart_title;
                                    dp[307] = "//obrazo_upliftchart_uplift=" + Properties.Settings.Default.obrazo_upliftchart_uplift;
                                    dp[308] = "//obrazo_upliftchart_y=" + Properties.Settings.Default.obrazo_upliftchart_y;
                                    dp[309] = "//obrazo_upliftchart_groupnode=" + Properties.Settings.Default.obrazo_upliftchart_groupnode;
                                    dp[310] = "//obrazo_gainchart_relative=" + Properties.Settings.Default.obrazo_gainchart_relative;
                                    dp[311] = "//obrazo_settei_amountf=" + Properties.Settings.Default.settei_amountf;

                                    // selected.Text is pointed at root\parmset\_LASTSAVE_. Its
                                    // existence decides between restoring saved parameters and
                                    // resetting to defaults. The restore code reads parm.txt and
                                    // html pages relative to this path.
                                    selected.Text = wa + @"\parmset\" + "_LASTSAVE_";
                                    // A _LASTSAVE_ folder means the root holds an earlier saved
                                    // parameter set. Its parm.txt and HTML reports are loaded
                                    // back. If the folder exists but parm.txt does not, the
                                    // FileStream throws and the outer catch shows its message.
                                    if (System.IO.Directory.Exists(selected.Text))
                                    {
                                        //_LASTSAVE_ があればLOAD
                                        string[] dp2 = new string[312];
                                        // listBox2 is hidden and cleared, then filled with every
                                        // non-blank line of parm.txt. GetItemText is used to turn
                                        // each line back into text.
                                        listBox2.Visible = false;
                                        string str = "";
                                        // arr keeps every line read, including blank ones. j ends
                                        // as the index of the last line, or -1 for an empty file,
                                        // in which case the parse loop does not run.
                                        System.Collections.ArrayList arr = new System.Collections.ArrayList();
                                        listBox2.Items.Clear();
                                        int j = -1;
                                        // FileShare.ReadWrite lets parm.txt be opened even while
                                        // another handle has it open for writing. The file is read
                                        // as UTF-8.
                                        using (FileStream fs = new FileStream(selected.Text + @"\parm.txt", System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                        using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("utf-8")))
                                        {
                                            while ((str = sr.ReadLine()) != null)
                                            {
                                                arr.Add(str);//ファイルから行を抜出す
                                                j++;
                                            }
                                            // All 312 slots start as "". A slot never filled by
                                            // the file makes the Replace calls below yield "", so
                                            // the matching setting is cleared rather than left as
                                            // it was.
                                            for (int i = 0; i <= 311; i++)
                                            {
                                                dp2[i] = "";
                                            }
                                            // k is the slot of the most recent line starting with
                                            // "//". Every such line moves to the next slot, so
                                            // position in the file, not the key name, decides
                                            // which setting a value reaches.
                                            int k = -1;
                                            for (int i = 0; i <= j; i++)
                                            {
                                                // Lines shorter than two characters, such as blank
                                                // lines, are skipped entirely. They neither start a
                                                // slot nor join the previous value.
                                                if (arr[i].ToString().Length >= 2)
                                                {
                                                    int chk = 0;
                                                    // A leading "//" opens a new slot. Any other line of
                                                    // two or more characters is a continuation of the
                                                    // current slot.
                                                    if (arr[i].ToString().Substring(0, 2) == @"//")
                                                    {
                                                        k = k + 1;
                                                        chk = 1;
                                                    }

                                                    listBox2.Items.Add(arr[i]);
                                                    if (chk == 1)
                                                    {
                                                        // A new slot holds the line with trailing whitespace
                                                        // removed. TrimEnd(null) trims all trailing
                                                        // white-space characters.
                                                        dp2[k] = listBox2.GetItemText(arr[i]).TrimEnd(null);
                                                    }
                                                    else
                                                    {
                                                        // Continuation lines are joined with CRLF, which
                                                        // lets multi-line values such as titles survive the
                                                        // round trip. Example: "//obrazo_cross_title=First"
                                                        // followed by "Second" leaves the slot as
                                                        // "//obrazo_cross_title=First\r\nSecond".
                                                        dp2[k] = dp2[k].TrimEnd(null) + "\r\n" + listBox2.GetItemText(arr[i]).TrimEnd(null);
                                                    }
                                                }
                                            }
                                        }

                                        // Slot 1 holds the saved executable line. h1 and h2 are -1
                                        // when the uppercased text contains neither WPS.EXE nor
                                        // SAS.EXE anywhere.
                                        int h1 = dp2[1].ToString().ToUpper().IndexOf("WPS.EXE");
                                        int h2 = dp2[1].ToString().ToUpper().IndexOf("SAS.EXE");
                                        // When neither name appears, the exe and macro controls
                                        // return to their "not yet set" state. The macro field is
                                        // painted yellow, and the button caption reverts to the
                                        // setup text. The setting itself is still loaded from slot
                                        // 1 just below.
                                        if (h1 < 0 && h2 < 0)
                                        {
                                            exe_loc_btn.Text = "exeファイル設定";
                                            exe_loc.Text = "まだ設定されていません";
                                            SASMACR.Text = "まだ設定されていません";
                                            SASMACR.BackColor = System.Drawing.Color.Yellow;
                                        }

                                        // The root and parmset paths come from the folder just
                                        // confirmed, not from the file. A parameter set copied to
                                        // a new location therefore points at that location.
                                        Properties.Settings.Default.rootfolder = wa;
                                        // Each setting takes its slot with the key prefix removed.
                                        // Example: slot 67 "//obrazo_tree_maxlvl=5" becomes "5".
                                        // Replace removes the prefix wherever it appears, and
                                        // leaves the text whole if the slot holds a different key.
                                        Properties.Settings.Default.exefile = dp2[1].ToString().Replace("//exefile=", "");
                                        Properties.Settings.Default.SASMACRFILE = dp2[2].ToString().Replace("//SASMACRFILE=", "");
                                        Properties.Settings.Default.parmsetdir = wa + @"\parmset";
                                        // Slots 4-27 restore the obrazo_cross settings. Slot 23 is
                                        // not read, matching the empty entry in dp.
                                        Properties.Settings.Default.obrazo_cross_data = dp2[4].ToString().Replace("//obrazo_cross_data=", "");
                                        Properties.Settings.Default.obrazo_cross_y = dp2[5].ToString().Replace("//obrazo_cross_y=", "");
                                        Properties.Settings.Default.obrazo_cross_target = dp2[6].ToString().Replace("//obrazo_cross_target=", "");
                                        Properties.Settings.Default.obrazo_cross_x = dp2[7].ToString().Replace("//obrazo_cross_x=", "");
                                        Properties.Settings.Default.obrazo_cross_dropx = dp2[8].ToString().Replace("//obrazo_cross_dropx=", "");
                                        Properties.Settings.Default.obrazo_cross_outcross = dp2[9].ToString().Replace("//obrazo_cross_outcross=", "");
                                        Properties.Settings.Default.obrazo_cross_outfmt = dp2[10].ToString().Replace("//obrazo_cross_outfmt=", "");
                                        Properties.Settings.Default.obrazo_cross_outaic = dp2[11].ToString().Replace("//obrazo_cross_outaic=", "");
                                        Properties.Settings.Default.obrazo_cross_oaicall = dp2[12].ToString().Replace("//obrazo_cross_oaicall=", "");
                                        Properties.Settings.Default.obrazo_cross_crosslvl = dp2[13].ToString().Replace("//obrazo_cross_crosslvl=", "");
                                        Properties.Settings.Default.obrazo_cross_crossaic = dp2[14].ToString().Replace("//obrazo_cross_crossaic=", "");
                                        Properties.Settings.Default.obrazo_cross_lastcatm = dp2[15].ToString().Replace("//obrazo_cross_lastcatm=", "");
                                        Properties.Settings.Default.obrazo_cross_labeldat = dp2[16].ToString().Replace("//obrazo_cross_labeldat=", "");
                                        Properties.Settings.Default.obrazo_cross_maxcatn = dp2[17].ToString().Replace("//obrazo_cross_maxcatn=", "");
                                        Properties.Settings.Default.obrazo_cross_nomergen = dp2[18].ToString().Replace("//obrazo_cross_nomergen=", "");
                                        Properties.Settings.Default.obrazo_cross_print = dp2[19].ToString().Replace("//obrazo_cross_print=", "");
                                        Properties.Settings.Default.obrazo_cross_itmunit1 = dp2[20].ToString().Replace("//obrazo_cross_itmunit1=", "");
                                        Properties.Settings.Default.obrazo_cross_itmunit2 = dp2[21].ToString().Replace("//obrazo_cross_itmunit2=", "");
                                        Properties.Settings.Default.obrazo_cross_title = dp2[22].ToString().Replace("//obrazo_cross_title=", "");
                                        Properties.Settings.Default.obrazo_cross_libdir = dp2[24].ToString().Replace("//obrazo_cross_libdir=", "");
                                        Properties.Settings.Default.obrazo_cross_fext = dp2[25].ToString().Replace("//obrazo_cross_fext=", "");
                                        Properties.Settings.Default.obrazo_cross_lablibdir = dp2[26].ToString().Replace("//obrazo_cross_lablibdir=", "");
                                        Properties.Settings.Default.obrazo_cross_labfext = dp2[27].ToString().Replace("//obrazo_cross_labfext=", "");
                                        // Slots 28-35 restore crosstab and 37-44 crossplot. The
                                        // empty slot 36 between them is skipped.
                                        Properties.Settings.Default.obrazo_crosstab_cross = dp2[28].ToString().Replace("//obrazo_crosstab_cross=", "");
                                        Properties.Settings.Default.obrazo_crosstab_fmt = dp2[29].ToString().Replace("//obrazo_crosstab_fmt=", "");
                                        Properties.Settings.Default.obrazo_crosstab_x = dp2[30].ToString().Replace("//obrazo_crosstab_x=", "");
                                        Properties.Settings.Default.obrazo_crosstab_dropx = dp2[31].ToString().Replace("//obrazo_crosstab_dropx=", "");
                                        Properties.Settings.Default.obrazo_crosstab_no = dp2[32].ToString().Replace("//obrazo_crosstab_no=", "");
                                        Properties.Settings.Default.obrazo_crosstab_crosslvl = dp2[33].ToString().Replace("//obrazo_crosstab_crosslvl=", "");
                                        Properties.Settings.Default.obrazo_crosstab_no0 = dp2[34].ToString().Replace("//obrazo_crosstab_no0=", "");
                                        Properties.Settings.Default.obrazo_crosstab_title = dp2[35].ToString().Replace("//obrazo_crosstab_title=", "");
                                        Properties.Settings.Default.obrazo_crossplot_cross = dp2[37].ToString().Replace("//obrazo_crossplot_cross=", "");
                                        Properties.Settings.Default.obrazo_crossplot_fmt = dp2[38].ToString().Replace("//obrazo_crossplot_fmt=", "");
                                        Properties.Settings.Default.obrazo_crossplot_x = dp2[39].ToString().Replace("//obrazo_crossplot_x=", "");
                                        Properties.Settings.Default.obrazo_crossplot_dropx = dp2[40].ToString().Replace("//obrazo_crossplot_dropx=", "");
                                        Properties.Settings.Default.obrazo_crossplot_no = dp2[41].ToString().Replace("//obrazo_crossplot_no=", "");
                                        Properties.Settings.Default.obrazo_crossplot_crosslvl = dp2[42].ToString().Replace("//obrazo_crossplot_crosslvl=", "");
                                        Properties.Settings.Default.obrazo_crossplot_type = dp2[43].ToString().Replace("//obrazo_crossplot_type=", "");
                                        Properties.Settings.Default.obrazo_crossplot_title = dp2[44].ToString().Replace("//obrazo_crossplot_title=", "");
                                        // Slots 46-56 restore the datasamp settings, skipping slot
                                        // 54.
                                        Properties.Settings.Default.obrazo_datasamp_data = dp2[46].ToString().Replace("//obrazo_datasamp_data=", "");
                                        Properties.Settings.Default.obrazo_datasamp_y = dp2[47].ToString().Replace("//obrazo_datasamp_y=", "");
                                        Properties.Settings.Default.obrazo_datasamp_target = dp2[48].ToString().Replace("//obrazo_datasamp_target=", "");
                                        Properties.Settings.Default.obrazo_datasamp_outsamp = dp2[49].ToString().Replace("//obrazo_datasamp_outsamp=", "");
                                        Properties.Settings.Default.obrazo_datasamp_outtest = dp2[50].ToString().Replace("//obrazo_datasamp_outtest=", "");
                                        Properties.Settings.Default.obrazo_datasamp_samprate = dp2[51].ToString().Replace("//obrazo_datasamp_samprate=", "");
                                        Properties.Settings.Default.obrazo_datasamp_maxgrp = dp2[52].ToString().Replace("//obrazo_datasamp_maxgrp=", "");
                                        Properties.Settings.Default.obrazo_datasamp_seed = dp2[53].ToString().Replace("//obrazo_datasamp_seed=", "");
                                        Properties.Settings.Default.obrazo_datasamp_libdir = dp2[55].ToString().Replace("//obrazo_datasamp_libdir=", "");
                                        Properties.Settings.Default.obrazo_datasamp_fext = dp2[56].ToString().Replace("//obrazo_datasamp_fext=", "");
                                        // Slots 57-77 restore the tree model settings, skipping
                                        // slot 72.
                                        Properties.Settings.Default.obrazo_tree_data = dp2[57].ToString().Replace("//obrazo_tree_data=", "");
                                        Properties.Settings.Default.obrazo_tree_y = dp2[58].ToString().Replace("//obrazo_tree_y=", "");
                                        Properties.Settings.Default.obrazo_tree_target = dp2[59].ToString().Replace("//obrazo_tree_target=", "");
                                        Properties.Settings.Default.obrazo_tree_x = dp2[60].ToString().Replace("//obrazo_tree_x=", "");
                                        Properties.Settings.Default.obrazo_tree_dropx = dp2[61].ToString().Replace("//obrazo_tree_dropx=", "");
                                        Properties.Settings.Default.obrazo_tree_ordinalx = dp2[62].ToString().Replace("//obrazo_tree_ordinalx=", "");
                                        Properties.Settings.Default.obrazo_tree_cyclicx = dp2[63].ToString().Replace("//obrazo_tree_cyclicx=", "");
                                        Properties.Settings.Default.obrazo_tree_outmodel = dp2[64].ToString().Replace("//obrazo_tree_outmodel=", "");
                                        Properties.Settings.Default.obrazo_tree_err_rate = dp2[65].ToString().Replace("//obrazo_tree_err_rate=", "");
                                        Properties.Settings.Default.obrazo_tree_splitpts = dp2[66].ToString().Replace("//obrazo_tree_splitpts=", "");
                                        Properties.Settings.Default.obrazo_tree_maxlvl = dp2[67].ToString().Replace("//obrazo_tree_maxlvl=", "");
                                        Properties.Settings.Default.obrazo_tree_lastcatm = dp2[68].ToString().Replace("//obrazo_tree_lastcatm=", "");
                                        Properties.Settings.Default.obrazo_tree_maxcatn = dp2[69].ToString().Replace("//obrazo_tree_maxcatn=", "");
                                        Properties.Settings.Default.obrazo_tree_nomergen = dp2[70].ToString().Replace("//obrazo_tree_nomergen=", "");
                                        Properties.Settings.Default.obrazo_tree_mincnt = dp2[71].ToString().Replace("//obrazo_tree_mincnt=", "");
                                        Properties.Settings.Default.obrazo_tree_testdata = dp2[73].ToString().Replace("//obrazo_tree_testdata=", "");
                                        Properties.Settings.Default.obrazo_tree_libdir = dp2[74].ToString().Replace("//obrazo_tree_libdir=", "");
                                        Properties.Settings.Default.obrazo_tree_fext = dp2[75].ToString().Replace("//obrazo_tree_fext=", "");
                                        Properties.Settings.Default.obrazo_tree_testdir = dp2[76].ToString().Replace("//obrazo_tree_testdir=", "");
                                        Properties.Settings.Default.obrazo_tree_tfext = dp2[77].ToString().Replace("//obrazo_tree_tfext=", "");
                                        // Slots 78-88 restore treetab (86 skipped) and 89-98
                                        // nodetab (96 skipped).
                                        Properties.Settings.Default.obrazo_treetab_model = dp2[78].ToString().Replace("//obrazo_treetab_model=", "");
                                        Properties.Settings.Default.obrazo_treetab_test = dp2[79].ToString().Replace("//obrazo_treetab_test=", "");
                                        Properties.Settings.Default.obrazo_treetab_parent = dp2[80].ToString().Replace("//obrazo_treetab_parent=", "");
                                        Properties.Settings.Default.obrazo_treetab_depth = dp2[81].ToString().Replace("//obrazo_treetab_depth=", "");
                                        Properties.Settings.Default.obrazo_treetab_outtab = dp2[82].ToString().Replace("//obrazo_treetab_outtab=", "");
                                        Properties.Settings.Default.obrazo_treetab_labeldat = dp2[83].ToString().Replace("//obrazo_treetab_labeldat=", "");
                                        Properties.Settings.Default.obrazo_treetab_print = dp2[84].ToString().Replace("//obrazo_treetab_print=", "");
                                        Properties.Settings.Default.obrazo_treetab_title = dp2[85].ToString().Replace("//obrazo_treetab_title=", "");
                                        Properties.Settings.Default.obrazo_treetab_lablibdir = dp2[87].ToString().Replace("//obrazo_treetab_lablibdir=", "");
                                        Properties.Settings.Default.obrazo_treetab_labfext = dp2[88].ToString().Replace("//obrazo_treetab_labfext=", "");
                                        Properties.Settings.Default.obrazo_nodetab_model = dp2[89].ToString().Replace("//obrazo_nodetab_model=", "");
                                        Properties.Settings.Default.obrazo_nodetab_test = dp2[90].ToString().Replace("//obrazo_nodetab_test=", "");
                                        Properties.Settings.Default.obrazo_nodetab_order = dp2[91].ToString().Replace("//obrazo_nodetab_order=", "");
                                        Properties.Settings.Default.obrazo_nodetab_outtab = dp2[92].ToString().Replace("//obrazo_nodetab_outtab=", "");
                                        Properties.Settings.Default.obrazo_nodetab_labeldat = dp2[93].ToString().Replace("//obrazo_nodetab_labeldat=", "");
                                        Properties.Settings.Default.obrazo_nodetab_print = dp2[94].ToString().Replace("//obrazo_nodetab_print=", "");
                                        Properties.Settings.Default.obrazo_nodetab_title = dp2[95].ToString().Replace("//obrazo_nodetab_title=", "");
                                        Properties.Settings.Default.obrazo_nodetab_lablibdir = dp2[97].ToString().Replace("//obrazo_nodetab_lablibdir=", "");
                                        Properties.Settings.Default.obrazo_nodetab_labfext = dp2[98].ToString().Replace("//obrazo_nodetab_labfext=", "");
                                        // Slots 99-110 restore treescore, skipping 108.
                                        Properties.Settings.Default.obrazo_treescore_model = dp2[99].ToString().Replace("//obrazo_treescore_model=", "");
                                        Properties.Settings.Default.obrazo_treescore_data = dp2[100].ToString().Replace("//obrazo_treescore_data=", "");
                                        Properties.Settings.Default.obrazo_treescore_outscore = dp2[101].ToString().Replace("//obrazo_treescore_outscore=", "");
                                        Properties.Settings.Default.obrazo_treescore_pred = dp2[102].ToString().Replace("//obrazo_treescore_pred=", "");
                                        Properties.Settings.Default.obrazo_treescore_outmodel = dp2[103].ToString().Replace("//obrazo_treescore_outmodel=", "");
                                        Properties.Settings.Default.obrazo_treescore_y = dp2[104].ToString().Replace("//obrazo_treescore_y=", "");
                                        Properties.Settings.Default.obrazo_treescore_target = dp2[105].ToString().Replace("//obrazo_treescore_target=", "");
                                        Properties.Settings.Default.obrazo_treescore_unmatch = dp2[106].ToString().Replace("//obrazo_treescore_unmatch=", "");
                                        Properties.Settings.Default.obrazo_treescore_outcode = dp2[107].ToString().Replace("//obrazo_treescore_outcode=", "");
                                        Properties.Settings.Default.obrazo_treescore_libdir = dp2[109].ToString().Replace("//obrazo_treescore_libdir=", "");
                                        Properties.Settings.Default.obrazo_treescore_fext = dp2[110].ToString().Replace("//obrazo_treescore_fext=", "");
                                        // Slots 111-129 restore gainchart. Slots 123 and 125 are
                                        // skipped around the title.
                                        Properties.Settings.Default.obrazo_gainchart_model = dp2[111].ToString().Replace("//obrazo_gainchart_model=", "");
                                        Properties.Settings.Default.obrazo_gainchart_test = dp2[112].ToString().Replace("//obrazo_gainchart_test=", "");
                                        Properties.Settings.Default.obrazo_gainchart_data = dp2[113].ToString().Replace("//obrazo_gainchart_data=", "");
                                        Properties.Settings.Default.obrazo_gainchart_y = dp2[114].ToString().Replace("//obrazo_gainchart_y=", "");
                                        Properties.Settings.Default.obrazo_gainchart_target = dp2[115].ToString().Replace("//obrazo_gainchart_target=", "");
                                        Properties.Settings.Default.obrazo_gainchart_pred = dp2[116].ToString().Replace("//obrazo_gainchart_pred=", "");
                                        Properties.Settings.Default.obrazo_gainchart_type = dp2[117].ToString().Replace("//obrazo_gainchart_type=", "");
                                        Properties.Settings.Default.obrazo_gainchart_TP = dp2[118].ToString().Replace("//obrazo_gainchart_TP=", "");
                                        Properties.Settings.Default.obrazo_gainchart_FP = dp2[119].ToString().Replace("//obrazo_gainchart_FP=", "");
                                        Properties.Settings.Default.obrazo_gainchart_TN = dp2[120].ToString().Replace("//obrazo_gainchart_TN=", "");
                                        Properties.Settings.Default.obrazo_gainchart_FN = dp2[121].ToString().Replace("//obrazo_gainchart_FN=", "");
                                        Properties.Settings.Default.obrazo_gainchart_count = dp2[122].ToString().Replace("//obrazo_gainchart_count=", "");
                                        Properties.Settings.Default.obrazo_gainchart_title = dp2[124].ToString().Replace("//obrazo_gainchart_title=", "");
                                        Properties.Settings.Default.obrazo_gainchart_libdir = dp2[126].ToString().Replace("//obrazo_gainchart_libdir=", "");
                                        Properties.Settings.Default.obrazo_gainchart_fext = dp2[127].ToString().Replace("//obrazo_gainchart_fext=", "");
                                        Properties.Settings.Default.obrazo_gainchart_ytype = dp2[128].ToString().Replace("//obrazo_gainchart_ytype=", "");
                                        Properties.Settings.Default.obrazo_gainchart_gain = dp2[129].ToString().Replace("//obrazo_gainchart_gain=", "");
                                        // Slots 130-145 restore compareplot. Slots 139 and 141 are
                                        // skipped around the title.
                                        Properties.Settings.Default.obrazo_compareplot_model = dp2[130].ToString().Replace("//obrazo_compareplot_model=", "");
                                        Properties.Settings.Default.obrazo_compareplot_test = dp2[131].ToString().Replace("//obrazo_compareplot_test=", "");
                                        Properties.Settings.Default.obrazo_compareplot_data = dp2[132].ToString().Replace("//obrazo_compareplot_data=", "");
                                        Properties.Settings.Default.obrazo_compareplot_y = dp2[133].ToString().Replace("//obrazo_compareplot_y=", "");
                                        Properties.Settings.Default.obrazo_compareplot_target = dp2[134].ToString().Replace("//obrazo_compareplot_target=", "");
                                        Properties.Settings.Default.obrazo_compareplot_pred = dp2[135].ToString().Replace("//obrazo_compareplot_pred=", "");
                                        Properties.Settings.Default.obrazo_compareplot_groupnode = dp2[136].ToString().Replace("//obrazo_compareplot_groupnode=", "");
                                        Properties.Settings.Default.obrazo_compareplot_plotobs = dp2[137].ToString().Replace("//obrazo_compareplot_plotobs=", "");
                                        Properties.Settings.Default.obrazo_compareplot_axis = dp2[138].ToString().Replace("//obrazo_compareplot_axis=", "");
                                        Properties.Settings.Default.obrazo_compareplot_title = dp2[140].ToString().Replace("//obrazo_compareplot_title=", "");
                                        Properties.Settings.Default.obrazo_compareplot_libdir = dp2[142].ToString().Replace("//obrazo_compareplot_libdir=", "");
                                        Properties.Settings.Default.obrazo_compareplot_fext = dp2[143].ToString().Replace("//obrazo_compareplot_fext=", "");
                                        Properties.Settings.Default.obrazo_compareplot_ytype = dp2[144].ToString().Replace("//obrazo_compareplot_ytype=", "");
                                        Properties.Settings.Default.obrazo_compareplot_compare = dp2[145].ToString().Replace("//obrazo_compareplot_compare=", "");
                                        // Slots 146-159 restore correcttab, skipping 155.
                                        Properties.Settings.Default.obrazo_correcttab_model = dp2[146].ToString().Replace("//obrazo_correcttab_model=", "");
                                        Properties.Settings.Default.obrazo_correcttab_test = dp2[147].ToString().Replace("//obrazo_correcttab_test=", "");
                                        Properties.Settings.Default.obrazo_correcttab_data = dp2[148].ToString().Replace("//obrazo_correcttab_data=", "");
                                        Properties.Settings.Default.obrazo_correcttab_y = dp2[149].ToString().Replace("//obrazo_correcttab_y=", "");
                                        Properties.Settings.Default.obrazo_correcttab_target = dp2[150].ToString().Replace("//obrazo_correcttab_target=", "");
                                        Properties.Settings.Default.obrazo_correcttab_pred = dp2[151].ToString().Replace("//obrazo_correcttab_pred=", "");
                                        Properties.Settings.Default.obrazo_correcttab_count = dp2[152].ToString().Replace("//obrazo_correcttab_count=", "");
                                        Properties.Settings.Default.obrazo_correcttab_cutoff = dp2[153].ToString().Replace("//obrazo_correcttab_cutoff=", "");
                                        Properties.Settings.Default.obrazo_correcttab_title = dp2[154].ToString().Replace("//obrazo_correcttab_title=", "");
                                        Properties.Settings.Default.obrazo_correcttab_libdir = dp2[156].ToString().Replace("//obrazo_correcttab_libdir=", "");
                                        Properties.Settings.Default.obrazo_correcttab_fext = dp2[157].ToString().Replace("//obrazo_correcttab_fext=", "");
                                        Properties.Settings.Default.obrazo_correcttab_ytype = dp2[158].ToString().Replace("//obrazo_correcttab_ytype=", "");
                                        Properties.Settings.Default.obrazo_correcttab_correct = dp2[159].ToString().Replace("//obrazo_correcttab_correct=", "");
                                        // Slots 160-168 restore treecut (165 skipped) and 169-176
                                        // treeadd (173 skipped).
                                        Properties.Settings.Default.obrazo_treecut_model = dp2[160].ToString().Replace("//obrazo_treecut_model=", "");
                                        Properties.Settings.Default.obrazo_treecut_outmodel = dp2[161].ToString().Replace("//obrazo_treecut_outmodel=", "");
                                        Properties.Settings.Default.obrazo_treecut_maxlvl = dp2[162].ToString().Replace("//obrazo_treecut_maxlvl=", "");
                                        Properties.Settings.Default.obrazo_treecut_cutnode = dp2[163].ToString().Replace("//obrazo_treecut_cutnode=", "");
                                        Properties.Settings.Default.obrazo_treecut_outtwig = dp2[164].ToString().Replace("//obrazo_treecut_outtwig=", "");
                                        Properties.Settings.Default.obrazo_treecut_labeldat = dp2[166].ToString().Replace("//obrazo_treecut_labeldat=", "");
                                        Properties.Settings.Default.obrazo_treecut_lablibdir = dp2[167].ToString().Replace("//obrazo_treecut_lablibdir=", "");
                                        Properties.Settings.Default.obrazo_treecut_labfext = dp2[168].ToString().Replace("//obrazo_treecut_labfext=", "");
                                        Properties.Settings.Default.obrazo_treeadd_model = dp2[169].ToString().Replace("//obrazo_treeadd_model=", "");
                                        Properties.Settings.Default.obrazo_treeadd_outmodel = dp2[170].ToString().Replace("//obrazo_treeadd_outmodel=", "");
                                        Properties.Settings.Default.obrazo_treeadd_addnode = dp2[171].ToString().Replace("//obrazo_treeadd_addnode=", "");
                                        Properties.Settings.Default.obrazo_treeadd_addtwig = dp2[172].ToString().Replace("//obrazo_treeadd_addtwig=", "");
                                        Properties.Settings.Default.obrazo_treeadd_labeldat = dp2[174].ToString().Replace("//obrazo_treeadd_labeldat=", "");
                                        Properties.Settings.Default.obrazo_treeadd_lablibdir = dp2[175].ToString().Replace("//obrazo_treeadd_lablibdir=", "");
                                        Properties.Settings.Default.obrazo_treeadd_labfext = dp2[176].ToString().Replace("//obrazo_treeadd_labfext=", "");
                                        // Slots 177-180 restore treescore2. Slot 181 is the last
                                        // one never read.
                                        Properties.Settings.Default.obrazo_treescore2_model = dp2[177].ToString().Replace("//obrazo_treescore2_model=", "");
                                        Properties.Settings.Default.obrazo_treescore2_pred = dp2[178].ToString().Replace("//obrazo_treescore2_pred=", "");
                                        Properties.Settings.Default.obrazo_treescore2_unmatch = dp2[179].ToString().Replace("//obrazo_treescore2_unmatch=", "");
                                        Properties.Settings.Default.obrazo_treescore2_outcode = dp2[180].ToString().Replace("//obrazo_treescore2_outcode=", "");

                                        // Slots 182-201 restore the data reading, format
                                        // definition and conversion settings. The checkbox values
                                        // come back as the saved text.
                                        Properties.Settings.Default.obrazo_tree_precat = dp2[182].ToString().Replace("//obrazo_tree_precat=", "");
                                        Properties.Settings.Default.data_read_inputtype = dp2[183].ToString().Replace("//data_read_inputtype=", "");
                                        Properties.Settings.Default.data_read_csvdata = dp2[184].ToString().Replace("//data_read_csvdata=", "");
                                        Properties.Settings.Default.data_read_sasdata = dp2[185].ToString().Replace("//data_read_sasdata=", "");
                                        Properties.Settings.Default.data_read_checkBox1 = dp2[186].ToString().Replace("//data_read_checkBox1=", "");
                                        Properties.Settings.Default.data_read_checkBox2 = dp2[187].ToString().Replace("//data_read_checkBox2=", "");
                                        Properties.Settings.Default.data_read_outname = dp2[188].ToString().Replace("//data_read_outname=", "");
                                        Properties.Settings.Default.data_read_libdir = dp2[189].ToString().Replace("//data_read_libdir=", "");
                                        Properties.Settings.Default.data_read_fext = dp2[190].ToString().Replace("//data_read_fext=", "");
                                        Properties.Settings.Default.format_def_inputtype = dp2[191].ToString().Replace("//format_def_inputtype=", "");
                                        Properties.Settings.Default.format_def_data = dp2[192].ToString().Replace("//format_def_data=", "");
                                        Properties.Settings.Default.format_def_csvdata = dp2[193].ToString().Replace("//format_def_csvdata=", "");
                                        Properties.Settings.Default.format_def_saspgm = dp2[194].ToString().Replace("//format_def_saspgm=", "");
                                        Properties.Settings.Default.format_def_remove_label = dp2[195].ToString().Replace("//format_def_remove_label=", "");
                                        Properties.Settings.Default.format_def_remove_format = dp2[196].ToString().Replace("//format_def_remove_format=", "");
                                        Properties.Settings.Default.data_conv_data = dp2[197].ToString().Replace("//data_conv_data=", "");
                                        Properties.Settings.Default.data_conv_outdata = dp2[198].ToString().Replace("//data_conv_outdata=", "");
                                        Properties.Settings.Default.data_conv_num_to_char = dp2[199].ToString().Replace("//data_conv_num_to_char=", "");
                                        Properties.Settings.Default.data_conv_char_to_num = dp2[200].ToString().Replace("//data_conv_char_to_num=", "");
                                        Properties.Settings.Default.data_conv_saspgm = dp2[201].ToString().Replace("//data_conv_saspgm=", "");
                                        // Slots 202-207 restore the remaining ytype settings,
                                        // disp_obs and two gainchart options.
                                        Properties.Settings.Default.obrazo_tree_ytype = dp2[202].ToString().Replace("//obrazo_tree_ytype=", "");

                                        Properties.Settings.Default.obrazo_cross_ytype = dp2[203].ToString().Replace("//obrazo_cross_ytype=", "");
                                        Properties.Settings.Default.obrazo_datasamp_ytype = dp2[204].ToString().Replace("//obrazo_datasamp_ytype=", "");
                                        Properties.Settings.Default.disp_obs = dp2[205].ToString().Replace("//disp_obs=", "");
                                        Properties.Settings.Default.obrazo_gainchart_groupnode = dp2[206].ToString().Replace("//obrazo_gainchart_groupnode=", "");
                                        Properties.Settings.Default.obrazo_gainchart_pos = dp2[207].ToString().Replace("//obrazo_gainchart_pos=", "");
                                        // Slots 208-222 restore stat_model settings. Slot 221
                                        // overwrites the version setting with the saved value.
                                        Properties.Settings.Default.stat_model_data = dp2[208].ToString().Replace("//stat_model_data=", "");
                                        Properties.Settings.Default.stat_model_testdata = dp2[209].ToString().Replace("//stat_model_testdata=", "");
                                        Properties.Settings.Default.stat_model_y = dp2[210].ToString().Replace("//stat_model_y=", "");
                                        Properties.Settings.Default.stat_model_target = dp2[211].ToString().Replace("//stat_model_target=", "");
                                        Properties.Settings.Default.stat_model_classx = dp2[212].ToString().Replace("//stat_model_classx=", "");
                                        Properties.Settings.Default.stat_model_numx = dp2[213].ToString().Replace("//stat_model_numx=", "");
                                        Properties.Settings.Default.stat_model_intselect = dp2[214].ToString().Replace("//stat_model_intselect=", "");
                                        Properties.Settings.Default.stat_model_maxiter = dp2[215].ToString().Replace("//stat_model_maxiter=", "");
                                        Properties.Settings.Default.stat_model_selection = dp2[216].ToString().Replace("//stat_model_selection=", "");
                                        Properties.Settings.Default.stat_model_slentry = dp2[217].ToString().Replace("//stat_model_slentry=", "");
                                        Properties.Settings.Default.stat_model_slstay = dp2[218].ToString().Replace("//stat_model_slstay=", "");
                                        Properties.Settings.Default.stat_model_ParameterEstimates = dp2[219].ToString().Replace("//stat_model_ParameterEstimates=", "");
                                        Properties.Settings.Default.stat_model_outcode = dp2[220].ToString().Replace("//stat_model_outcode=", "");
                                        Properties.Settings.Default.version = dp2[221].ToString().Replace("//version=", "");
                                        Properties.Settings.Default.stat_model_ytype = dp2[222].ToString().Replace("//stat_model_ytype=", "");
                                        Properties.Settings.Default.settei_language = dp2[223].ToString().Replace("//settei_language=", "");
                                        Properties.Settings.Default.settei_graph_language = dp2[224].ToString().Replace("//settei_graph_language=", "");
                                        Properties.Settings.Default.settei_encoding = dp2[225].ToString().Replace("//settei_encoding=", "");
                                        Properties.Settings.Default.settei_dev = dp2[226].ToString().Replace("//settei_dev=", "");
                                        Properties.Settings.Default.settei_aicf = dp2[227].ToString().Replace("//settei_aicf=", "");
                                        Properties.Settings.Default.settei_pctf = dp2[228].ToString().Replace("//settei_pctf=", "");
                                        Properties.Settings.Default.settei_r2f = dp2[229].ToString().Replace("//settei_r2f=", "");
                                        Properties.Settings.Default.settei_meanf = dp2[230].ToString().Replace("//settei_meanf=", "");
                                        Properties.Settings.Default.settei_d_label = dp2[231].ToString().Replace("//settei_d_label=", "");
                                        Properties.Settings.Default.settei_c_label = dp2[232].ToString().Replace("//settei_c_label=", "");
                                        Properties.Settings.Default.settei_dif_label = dp2[233].ToString().Replace("//settei_dif_label=", "");
                                        // Slots 234-289 restore the filter triples and the
                                        // control, grouping and cross-validation options, in the
                                        // same order dp lists them.
                                        Properties.Settings.Default.obrazo_compareplot_data_where_hikaku = dp2[234].ToString().Replace("//obrazo_compareplot_data_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_compareplot_data_where_value = dp2[235].ToString().Replace("//obrazo_compareplot_data_where_value=", "");
                                        Properties.Settings.Default.obrazo_compareplot_data_where_var = dp2[236].ToString().Replace("//obrazo_compareplot_data_where_var=", "");
                                        Properties.Settings.Default.obrazo_compareplot_groupnum = dp2[237].ToString().Replace("//obrazo_compareplot_groupnum=", "");
                                        Properties.Settings.Default.obrazo_compareplot_groupvar = dp2[238].ToString().Replace("//obrazo_compareplot_groupvar=", "");
                                        Properties.Settings.Default.obrazo_correcttab_data_where_hikaku = dp2[239].ToString().Replace("//obrazo_correcttab_data_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_correcttab_data_where_value = dp2[240].ToString().Replace("//obrazo_correcttab_data_where_value=", "");
                                        Properties.Settings.Default.obrazo_correcttab_data_where_var = dp2[241].ToString().Replace("//obrazo_correcttab_data_where_var=", "");
                                        Properties.Settings.Default.obrazo_cross_control = dp2[242].ToString().Replace("//obrazo_cross_control=", "");
                                        Properties.Settings.Default.obrazo_cross_control_where_hikaku = dp2[243].ToString().Replace("//obrazo_cross_control_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_cross_control_where_value = dp2[244].ToString().Replace("//obrazo_cross_control_where_value=", "");
                                        Properties.Settings.Default.obrazo_cross_control_where_var = dp2[245].ToString().Replace("//obrazo_cross_control_where_var=", "");
                                        Properties.Settings.Default.obrazo_cross_data_where_hikaku = dp2[246].ToString().Replace("//obrazo_cross_data_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_cross_data_where_value = dp2[247].ToString().Replace("//obrazo_cross_data_where_value=", "");
                                        Properties.Settings.Default.obrazo_cross_data_where_var = dp2[248].ToString().Replace("//obrazo_cross_data_where_var=", "");
                                        Properties.Settings.Default.obrazo_crossplot_nolabel = dp2[249].ToString().Replace("//obrazo_crossplot_nolabel=", "");
                                        Properties.Settings.Default.obrazo_crossplot_order = dp2[250].ToString().Replace("//obrazo_crossplot_order=", "");
                                        Properties.Settings.Default.obrazo_crosstab_nolabel = dp2[251].ToString().Replace("//obrazo_crosstab_nolabel=", "");
                                        Properties.Settings.Default.obrazo_crosstab_order = dp2[252].ToString().Replace("//obrazo_crosstab_order=", "");
                                        Properties.Settings.Default.obrazo_datasamp_data_where_hikaku = dp2[253].ToString().Replace("//obrazo_datasamp_data_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_datasamp_data_where_value = dp2[254].ToString().Replace("//obrazo_datasamp_data_where_value=", "");
                                        Properties.Settings.Default.obrazo_datasamp_data_where_var = dp2[255].ToString().Replace("//obrazo_datasamp_data_where_var=", "");
                                        Properties.Settings.Default.obrazo_gainchart_data_where_hikaku = dp2[256].ToString().Replace("//obrazo_gainchart_data_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_gainchart_data_where_value = dp2[257].ToString().Replace("//obrazo_gainchart_data_where_value=", "");
                                        Properties.Settings.Default.obrazo_gainchart_data_where_var = dp2[258].ToString().Replace("//obrazo_gainchart_data_where_var=", "");
                                        Properties.Settings.Default.obrazo_gainchart_groupnum = dp2[259].ToString().Replace("//obrazo_gainchart_groupnum=", "");
                                        Properties.Settings.Default.obrazo_gainchart_groupvar = dp2[260].ToString().Replace("//obrazo_gainchart_groupvar=", "");
                                        Properties.Settings.Default.obrazo_nodetab_detail = dp2[261].ToString().Replace("//obrazo_nodetab_detail=", "");
                                        Properties.Settings.Default.obrazo_tree_control = dp2[262].ToString().Replace("//obrazo_tree_control=", "");
                                        Properties.Settings.Default.obrazo_tree_control_where_hikaku = dp2[263].ToString().Replace("//obrazo_tree_control_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_tree_control_where_value = dp2[264].ToString().Replace("//obrazo_tree_control_where_value=", "");
                                        Properties.Settings.Default.obrazo_tree_control_where_var = dp2[265].ToString().Replace("//obrazo_tree_control_where_var=", "");
                                        Properties.Settings.Default.obrazo_tree_cv_fold = dp2[266].ToString().Replace("//obrazo_tree_cv_fold=", "");
                                        Properties.Settings.Default.obrazo_tree_cv_seed = dp2[267].ToString().Replace("//obrazo_tree_cv_seed=", "");
                                        Properties.Settings.Default.obrazo_tree_data_where_hikaku = dp2[268].ToString().Replace("//obrazo_tree_data_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_tree_data_where_value = dp2[269].ToString().Replace("//obrazo_tree_data_where_value=", "");
                                        Properties.Settings.Default.obrazo_tree_data_where_var = dp2[270].ToString().Replace("//obrazo_tree_data_where_var=", "");
                                        Properties.Settings.Default.obrazo_tree_testcontrol = dp2[271].ToString().Replace("//obrazo_tree_testcontrol=", "");
                                        Properties.Settings.Default.obrazo_tree_testcontrol_where_hikaku = dp2[272].ToString().Replace("//obrazo_tree_testcontrol_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_tree_testcontrol_where_value = dp2[273].ToString().Replace("//obrazo_tree_testcontrol_where_value=", "");
                                        Properties.Settings.Default.obrazo_tree_testcontrol_where_var = dp2[274].ToString().Replace("//obrazo_tree_testcontrol_where_var=", "");
                                        Properties.Settings.Default.obrazo_tree_testdata_CV_flg = dp2[275].ToString().Replace("//obrazo_tree_testdata_CV_flg=", "");
                                        Properties.Settings.Default.obrazo_tree_testdata_where_hikaku = dp2[276].ToString().Replace("//obrazo_tree_testdata_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_tree_testdata_where_value = dp2[277].ToString().Replace("//obrazo_tree_testdata_where_value=", "");
                                        Properties.Settings.Default.obrazo_tree_testdata_where_var = dp2[278].ToString().Replace("//obrazo_tree_testdata_where_var=", "");
                                        Properties.Settings.Default.obrazo_treescore_control = dp2[279].ToString().Replace("//obrazo_treescore_control=", "");
                                        Properties.Settings.Default.obrazo_treescore_control_pred = dp2[280].ToString().Replace("//obrazo_treescore_control_pred=", "");
                                        Properties.Settings.Default.obrazo_treescore_control_where_hikaku = dp2[281].ToString().Replace("//obrazo_treescore_control_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_treescore_control_where_value = dp2[282].ToString().Replace("//obrazo_treescore_control_where_value=", "");
                                        Properties.Settings.Default.obrazo_treescore_control_where_var = dp2[283].ToString().Replace("//obrazo_treescore_control_where_var=", "");
                                        Properties.Settings.Default.obrazo_treescore_data_pred = dp2[284].ToString().Replace("//obrazo_treescore_data_pred=", "");
                                        Properties.Settings.Default.obrazo_treescore_data_where_hikaku = dp2[285].ToString().Replace("//obrazo_treescore_data_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_treescore_data_where_value = dp2[286].ToString().Replace("//obrazo_treescore_data_where_value=", "");
                                        Properties.Settings.Default.obrazo_treescore_data_where_var = dp2[287].ToString().Replace("//obrazo_treescore_data_where_var=", "");
                                        Properties.Settings.Default.obrazo_treescore_predtype = dp2[288].ToString().Replace("//obrazo_treescore_predtype=", "");
                                        Properties.Settings.Default.obrazo_treetab_detail = dp2[289].ToString().Replace("//obrazo_treetab_detail=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_control = dp2[290].ToString().Replace("//obrazo_upliftchart_control=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_control_pred = dp2[291].ToString().Replace("//obrazo_upliftchart_control_pred=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_control_where_hikaku = dp2[292].ToString().Replace("//obrazo_upliftchart_control_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_control_where_value = dp2[293].ToString().Replace("//obrazo_upliftchart_control_where_value=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_control_where_var = dp2[294].ToString().Replace("//obrazo_upliftchart_control_where_var=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_data = dp2[295].ToString().Replace("//obrazo_upliftchart_data=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_data_pred = dp2[296].ToString().Replace("//obrazo_upliftchart_data_pred=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_data_where_hikaku = dp2[297].ToString().Replace("//obrazo_upliftchart_data_where_hikaku=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_data_where_value = dp2[298].ToString().Replace("//obrazo_upliftchart_data_where_value=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_data_where_var = dp2[299].ToString().Replace("//obrazo_upliftchart_data_where_var=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_groupnum = dp2[300].ToString().Replace("//obrazo_upliftchart_groupnum=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_groupvar = dp2[301].ToString().Replace("//obrazo_upliftchart_groupvar=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_model = dp2[302].ToString().Replace("//obrazo_upliftchart_model=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_relative = dp2[303].ToString().Replace("//obrazo_upliftchart_relative=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_target = dp2[304].ToString().Replace("//obrazo_upliftchart_target=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_test = dp2[305].ToString().Replace("//obrazo_upliftchart_test=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_title = dp2[306].ToString().Replace("//obrazo_upliftchart_title=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_uplift = dp2[307].ToString().Replace("//obrazo_upliftchart_uplift=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_y = dp2[308].ToString().Replace("//obrazo_upliftchart_y=", "");
                                        Properties.Settings.Default.obrazo_upliftchart_groupnode = dp2[309].ToString().Replace("//obrazo_upliftchart_groupnode=", "");
                                        Properties.Settings.Default.obrazo_gainchart_relative = dp2[310].ToString().Replace("//obrazo_gainchart_relative=", "");
                                        Properties.Settings.Default.settei_amountf = dp2[311].ToString().Replace("//obrazo_settei_amountf=", "");

                                        // Saving here persists every restored value, even if the
                                        // HTML restore below throws and ends in the outer catch.
                                        Properties.Settings.Default.Save();
                                        // The current html tree is removed before the saved
                                        // reports are copied in. File.Copy without an overwrite
                                        // flag throws when a target already exists. A failed
                                        // delete is reported and the method carries on.
                                        try
                                        {
                                            if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + @"\html"))
                                            {
                                                System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + @"\html", true);
                                            }
                                        }
                                        catch
                                        {
                                            MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + @"\html"), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }

                                        string apic = Properties.Settings.Default.rootfolder;

                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\cross\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\crosstab\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\crossplot1\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\crossplot2\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\tree_treetab\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\tree_gainchart\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\tree_compareplot\"));

                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\treetab\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\nodetab\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\treescore\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\gainchart\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\compareplot\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\correcttab\"));

                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\treecut\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\treeadd\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\treescore2\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\temp\"));

                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\stat_output\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\stat_gainchart\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\stat_compareplot\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\tree_upliftchart\"));
                                        System.IO.Directory.CreateDirectory(string.Format("{0}{1}", apic, @"\html\upliftchart\"));

                                        // TO is the live html folder under the root. FROM is
                                        // reused for the destination path of each copy, while the
                                        // source path is rebuilt from selected.Text\html.
                                        string TO = Properties.Settings.Default.rootfolder + @"\html";

                                        // Each saved report page is copied only if it exists under
                                        // _LASTSAVE_\html, so a parameter set saved before a given
                                        // report was produced restores without it.
                                        string FROM = string.Format("{0}{1}", TO, @"\crosstab\obrazo_crosstab1.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\crosstab\obrazo_crosstab1.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\crosstab\obrazo_crosstab1.html"), FROM);
                                        }

                                        // The second crosstab page is handled independently of the
                                        // first, so either can be present alone.
                                        FROM = string.Format("{0}{1}", TO, @"\crosstab\obrazo_crosstab2.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\crosstab\obrazo_crosstab2.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\crosstab\obrazo_crosstab2.html"), FROM);
                                        }

                                        // A crossplot page brings its GIF images along. Images are
                                        // copied only when the page itself exists, and each keeps
                                        // its file name in the matching live folder.
                                        FROM = string.Format("{0}{1}", TO, @"\crossplot1\obrazo_crossplot1.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\crossplot1\obrazo_crossplot1.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\crossplot1\obrazo_crossplot1.html"), FROM);
                                            foreach (string fName in System.IO.Directory.GetFiles(selected.Text + @"\html\crossplot1", "*.gif"))
                                            {
                                                string pic1 = System.IO.Path.GetFileName(fName);
                                                System.IO.File.Copy(fName, string.Format("{0}{1}", TO, @"\crossplot1\") + pic1);
                                            }
                                        }
                                        FROM = string.Format("{0}{1}", TO, @"\crossplot2\obrazo_crossplot2.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\crossplot2\obrazo_crossplot2.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\crossplot2\obrazo_crossplot2.html"), FROM);
                                            foreach (string fName in System.IO.Directory.GetFiles(selected.Text + @"\html\crossplot2", "*.gif"))
                                            {
                                                string pic2 = System.IO.Path.GetFileName(fName);
                                                System.IO.File.Copy(fName, string.Format("{0}{1}", TO, @"\crossplot2\") + pic2);
                                            }
                                        }
                                        // The treetab and nodetab pages are single HTML files with
                                        // no images copied.
                                        FROM = string.Format("{0}{1}", TO, @"\treetab\obrazo_treetab.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\treetab\obrazo_treetab.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\treetab\obrazo_treetab.html"), FROM);
                                        }

                                        FROM = string.Format("{0}{1}", TO, @"\nodetab\obrazo_nodetab.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\nodetab\obrazo_nodetab.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\nodetab\obrazo_nodetab.html"), FROM);
                                        }
                                        // The gain chart page is restored with its GIF images from
                                        // _LASTSAVE_\html\gainchart.
                                        FROM = string.Format("{0}{1}", TO, @"\gainchart\obrazo_gainchart.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\gainchart\obrazo_gainchart.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\gainchart\obrazo_gainchart.html"), FROM);
                                            foreach (string fName in System.IO.Directory.GetFiles(selected.Text + @"\html\gainchart", "*.gif"))
                                            {
                                                string pic3 = System.IO.Path.GetFileName(fName);
                                                System.IO.File.Copy(fName, string.Format("{0}{1}", TO, @"\gainchart\") + pic3);
                                            }
                                        }
                                        FROM = string.Format("{0}{1}", TO, @"\upliftchart\obrazo_upliftchart.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\upliftchart\obrazo_upliftchart.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\upliftchart\obrazo_upliftchart.html"), FROM);
                                            foreach (string fName in System.IO.Directory.GetFiles(selected.Text + @"\html\upliftchart", "*.gif"))
                                            {
                                                string pic3 = System.IO.Path.GetFileName(fName);
                                                System.IO.File.Copy(fName, string.Format("{0}{1}", TO, @"\upliftchart\") + pic3);
                                            }
                                        }

                                        // The compare plot page and its GIF images are restored
                                        // next.
                                        FROM = string.Format("{0}{1}", TO, @"\compareplot\obrazo_compareplot.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\compareplot\obrazo_compareplot.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\compareplot\obrazo_compareplot.html"), FROM);
                                            foreach (string fName in System.IO.Directory.GetFiles(selected.Text + @"\html\compareplot", "*.gif"))
                                            {
                                                string pic4 = System.IO.Path.GetFileName(fName);
                                                System.IO.File.Copy(fName, string.Format("{0}{1}", TO, @"\compareplot\") + pic4);
                                            }
                                        }
                                        // The two cross pages are copied separately and neither
                                        // brings images.
                                        FROM = string.Format("{0}{1}", TO, @"\cross\obrazo_cross.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\cross\obrazo_cross.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\cross\obrazo_cross.html"), FROM);
                                        }

                                        FROM = string.Format("{0}{1}", TO, @"\cross\obrazo_cross2.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\cross\obrazo_cross2.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\cross\obrazo_cross2.html"), FROM);
                                        }

                                        // The tree_* folders hold tree-specific copies of the
                                        // treetab, gainchart, upliftchart and compareplot pages.
                                        // The chart variants bring their GIF images.
                                        FROM = string.Format("{0}{1}", TO, @"\tree_treetab\obrazo_treetab.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\tree_treetab\obrazo_treetab.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\tree_treetab\obrazo_treetab.html"), FROM);
                                        }
                                        FROM = string.Format("{0}{1}", TO, @"\tree_gainchart\obrazo_gainchart.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\tree_gainchart\obrazo_gainchart.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\tree_gainchart\obrazo_gainchart.html"), FROM);
                                            foreach (string fName in System.IO.Directory.GetFiles(selected.Text + @"\html\tree_gainchart", "*.gif"))
                                            {
                                                string pic5 = System.IO.Path.GetFileName(fName);
                                                System.IO.File.Copy(fName, string.Format("{0}{1}", TO, @"\tree_gainchart\") + pic5);
                                            }
                                        }
                                        FROM = string.Format("{0}{1}", TO, @"\tree_upliftchart\obrazo_upliftchart.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\tree_upliftchart\obrazo_upliftchart.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\tree_upliftchart\obrazo_upliftchart.html"), FROM);
                                            foreach (string fName in System.IO.Directory.GetFiles(selected.Text + @"\html\tree_upliftchart", "*.gif"))
                                            {
                                                string pic5 = System.IO.Path.GetFileName(fName);
                                                System.IO.File.Copy(fName, string.Format("{0}{1}", TO, @"\tree_upliftchart\") + pic5);
                                            }
                                        }
                                        FROM = string.Format("{0}{1}", TO, @"\tree_compareplot\obrazo_compareplot.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\tree_compareplot\obrazo_compareplot.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\tree_compareplot\obrazo_compareplot.html"), FROM);
                                            foreach (string fName in System.IO.Directory.GetFiles(selected.Text + @"\html\tree_compareplot", "*.gif"))
                                            {
                                                string pic6 = System.IO.Path.GetFileName(fName);
                                                System.IO.File.Copy(fName, string.Format("{0}{1}", TO, @"\tree_compareplot\") + pic6);
                                            }
                                        }
                                        // The treeadd and treecut folders each hold a page named
                                        // obrazo_treetab.html, separate from the treetab folder's
                                        // own page.
                                        FROM = string.Format("{0}{1}", TO, @"\treeadd\obrazo_treetab.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\treeadd\obrazo_treetab.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\treeadd\obrazo_treetab.html"), FROM);
                                        }
                                        FROM = string.Format("{0}{1}", TO, @"\treecut\obrazo_treetab.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\treecut\obrazo_treetab.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\treecut\obrazo_treetab.html"), FROM);
                                        }
                                        // The score pages for treescore and treescore2 have their
                                        // own file names, obrazo_outscore.html and
                                        // obrazo_outcode.html.
                                        FROM = string.Format("{0}{1}", TO, @"\treescore\obrazo_outscore.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\treescore\obrazo_outscore.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\treescore\obrazo_outscore.html"), FROM);
                                        }

                                        FROM = string.Format("{0}{1}", TO, @"\treescore2\obrazo_outcode.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\treescore2\obrazo_outcode.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\treescore2\obrazo_outcode.html"), FROM);
                                        }

                                        if (Directory.GetFileSystemEntries(apic + @"\treetab_data\").Length != 0)
                                        {
                                            treetab_data_btn.Visible = true;
                                        }
                                        else
                                        {
                                            treetab_data_btn.Visible = false;
                                        }
                                        if (Directory.GetFileSystemEntries(apic + @"\nodetab_data\").Length != 0)
                                        {
                                            nodetab_data_btn.Visible = true;
                                        }
                                        else
                                        {
                                            nodetab_data_btn.Visible = false;
                                        }
                                        // The gain and uplift data buttons follow the same
                                        // non-empty rule for gain_data and uplift_data.
                                        if (Directory.GetFileSystemEntries(apic + @"\gain_data\").Length != 0)
                                        {
                                            gainchart_data_btn.Visible = true;
                                        }
                                        else
                                        {
                                            gainchart_data_btn.Visible = false;
                                        }
                                        if (Directory.GetFileSystemEntries(apic + @"\uplift_data\").Length != 0)
                                        {
                                            upliftchart_data_btn.Visible = true;
                                        }
                                        else
                                        {
                                            upliftchart_data_btn.Visible = false;
                                        }
                                        // The compare and correct data buttons follow the same
                                        // rule for compare_data and correct_data.
                                        if (Directory.GetFileSystemEntries(apic + @"\compare_data\").Length != 0)
                                        {
                                            compareplot_data_btn.Visible = true;
                                        }
                                        else
                                        {
                                            compareplot_data_btn.Visible = false;
                                        }
                                        if (Directory.GetFileSystemEntries(apic + @"\correct_data\").Length != 0)
                                        {
                                            correcttab_data_btn.Visible = true;
                                        }
                                        else
                                        {
                                            correcttab_data_btn.Visible = false;
                                        }

                                        // The stat_output page has no images. The stat gain chart
                                        // and compare plot pages bring their GIFs, as the tree and
                                        // cross charts do.
                                        FROM = string.Format("{0}{1}", TO, @"\stat_output\stat_output.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\stat_output\stat_output.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\stat_output\stat_output.html"), FROM);
                                        }
                                        FROM = string.Format("{0}{1}", TO, @"\stat_gainchart\stat_gainchart.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\stat_gainchart\stat_gainchart.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\stat_gainchart\stat_gainchart.html"), FROM);
                                            foreach (string fName in System.IO.Directory.GetFiles(selected.Text + @"\html\stat_gainchart", "*.gif"))
                                            {
                                                string pic6 = System.IO.Path.GetFileName(fName);
                                                System.IO.File.Copy(fName, string.Format("{0}{1}", TO, @"\stat_gainchart\") + pic6);
                                            }
                                        }
                                        FROM = string.Format("{0}{1}", TO, @"\stat_compareplot\stat_compareplot.html");
                                        if (System.IO.File.Exists(string.Format("{0}{1}", selected.Text, @"\html\stat_compareplot\stat_compareplot.html")))
                                        {
                                            System.IO.File.Copy(string.Format("{0}{1}", selected.Text, @"\html\stat_compareplot\stat_compareplot.html"), FROM);
                                            foreach (string fName in System.IO.Directory.GetFiles(selected.Text + @"\html\stat_compareplot", "*.gif"))
                                            {
                                                string pic7 = System.IO.Path.GetFileName(fName);
                                                System.IO.File.Copy(fName, string.Format("{0}{1}", TO, @"\stat_compareplot\") + pic7);
                                            }
                                        }

                                        // The message names the _LASTSAVE_ folder the parameter
                                        // set was loaded from.
                                        MessageBox.Show(String.Format("{0} に保存してあった _LASTSAVE_ パラメータセットをロードしました", selected.Text), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        // With no _LASTSAVE_ folder the parameters are reset to
                                        // defaults and the data buttons hidden.
                                        // upliftchart_data_btn is not among the buttons changed
                                        // here.
                                        treetab_data_btn.Visible = false;
                                        nodetab_data_btn.Visible = false;
                                        gainchart_data_btn.Visible = false;
                                        compareplot_data_btn.Visible = false;
                                        correcttab_data_btn.Visible = false;
                                        // The cross settings reset to empty inputs and named
                                        // default outputs: output datasets "_cross", "_fmt",
                                        // "_aic" and "_aicall", level "1", maxcatn "1000",
                                        // nomergen "STURGES", print "N" and item units "100" and
                                        // "10".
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
                                        // Values beginning with "&", such as "&data" here and "&y"
                                        // and "&_max_lvl" below, are stored as plain text and
                                        // handed on unchanged. They are not resolved in this code.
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
                                        // The crosstab and crossplot defaults share "_fmt" and
                                        // level "1". Crosstab also defaults no0 to "Y".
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
                                        // The sampling defaults are a 0.5 rate, 100 as maxgrp and
                                        // seed "1".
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
                                        // The tree model defaults are: dropx "&y", output model
                                        // "_tree", error rate "0.1", splitpts "2", max level "5",
                                        // maxcatn "1000", nomergen "STURGES" and mincnt "AUTO".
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
                                        // treetab defaults its depth to the "&_max_lvl" text with
                                        // print "Y". nodetab defaults to "ascending" order with
                                        // print "Y".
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
                                        Properties.Settings.Default.obrazo_nodetab_model = "";
                                        Properties.Settings.Default.obrazo_nodetab_test = "";
                                        Properties.Settings.Default.obrazo_nodetab_order = "ascending";
                                        Properties.Settings.Default.obrazo_nodetab_outtab = "_nodetab";
                                        Properties.Settings.Default.obrazo_nodetab_labeldat = "";
                                        Properties.Settings.Default.obrazo_nodetab_print = "Y";
                                        Properties.Settings.Default.obrazo_nodetab_title = "";
                                        Properties.Settings.Default.obrazo_nodetab_lablibdir = "";
                                        Properties.Settings.Default.obrazo_nodetab_labfext = "";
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
                                        // The gain chart defaults are prediction "_CONF", type
                                        // "GAIN", counts TP 1, FP -1, TN 1, FN -1 and count "1".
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
                                        // compareplot defaults groupnode to "N", plotobs to "2000"
                                        // and the output to "_compare". correcttab uses "_CONF",
                                        // cutoff "0.5" and output "_correct".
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
                                        // The treecut and treeadd settings are all cleared to "",
                                        // so those tools start with no model or node chosen.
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
                                        Properties.Settings.Default.obrazo_tree_precat = "Y";
                                        // The data reading and format definition input type
                                        // default to "csvdata". Their checkbox-style options are
                                        // stored as the text "false".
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
                                        Properties.Settings.Default.data_conv_data = "";
                                        Properties.Settings.Default.data_conv_outdata = "";
                                        Properties.Settings.Default.data_conv_num_to_char = "";
                                        Properties.Settings.Default.data_conv_char_to_num = "";
                                        Properties.Settings.Default.data_conv_saspgm = "";
                                        Properties.Settings.Default.obrazo_tree_ytype = "";

                                        Properties.Settings.Default.obrazo_cross_ytype = "";
                                        Properties.Settings.Default.obrazo_datasamp_ytype = "";
                                        // disp_obs defaults to "10". The gainchart groupnode and
                                        // pos options default to "N" and "Y".
                                        Properties.Settings.Default.disp_obs = "10";
                                        Properties.Settings.Default.obrazo_gainchart_groupnode = "N";
                                        Properties.Settings.Default.obrazo_gainchart_pos = "Y";
                                        Properties.Settings.Default.stat_model_data = "";
                                        Properties.Settings.Default.stat_model_testdata = "";
                                        Properties.Settings.Default.stat_model_y = "";
                                        Properties.Settings.Default.stat_model_target = "";
                                        Properties.Settings.Default.stat_model_classx = "";
                                        Properties.Settings.Default.stat_model_numx = "";
                                        // The stat model defaults are intselect "Y", maxiter
                                        // "1000", selection "NONE", entry and stay levels "0.15",
                                        // and outputs "_stat_model_parameters" and
                                        // "_stat_model_outcode".
                                        Properties.Settings.Default.stat_model_intselect = "Y";
                                        Properties.Settings.Default.stat_model_maxiter = "1000";
                                        Properties.Settings.Default.stat_model_selection = "NONE";
                                        Properties.Settings.Default.stat_model_slentry = "0.15";
                                        Properties.Settings.Default.stat_model_slstay = "0.15";
                                        Properties.Settings.Default.stat_model_ParameterEstimates = "_stat_model_parameters";
                                        Properties.Settings.Default.stat_model_outcode = "_stat_model_outcode";
                                        // The output defaults are JAPANESE text, ENGLISH graphs,
                                        // "shift-jis" encoding and the GIF device, plus number
                                        // formats and labels. The encoding default becomes the
                                        // -encoding argument of submit.bat below.
                                        Properties.Settings.Default.settei_language = "JAPANESE";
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
                                        // Every _where_hikaku setting defaults to "=" while its
                                        // _where_var and _where_value partners stay empty. The
                                        // group-count settings default to "10".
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
                                        // Tree cross-validation defaults to 5 folds with seed "1".
                                        // The test data CV flag defaults to "N".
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
                                        // The uplift chart settings reset like the gain chart:
                                        // groupnum "10", relative and groupnode "N", output
                                        // "_uplift". The gainchart relative flag is also reset to
                                        // "N".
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
                                        // The amount format defaults to "comma16.", and Save then
                                        // persists the whole default set.
                                        Properties.Settings.Default.settei_amountf = "comma16.";
                                        Properties.Settings.Default.Save();
                                        // The message tells the user the folder was treated as new
                                        // and given the default parameter set.
                                        MessageBox.Show(String.Format("{0} は新規ディレクトリですので、デフォルトパラメータセットをセットしました", rootdir.Text), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }

                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(String.Format("新規ディレクトリ {0} を作成できませんでした", rootdir.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // submit.bat is rebuilt here after a successful switch between two set roots. Four
                // things must hold: erflg "0", a previous root that is not the placeholder, a set
                // executable, and a root that changed. Example: old "C:\a", new "C:\b", exe set,
                // confirmed with Yes, so the batch is written into C:\b.
                if (erflg.Text == "0" && oldrootdir.Text != "まだ設定されていません" && exe_loc.Text != "まだ設定されていません" && oldrootdir.Text != rootdir.Text)
                {
                    // The batch sets SASLOC to the executable and PGMLOC to the root. The run line
                    // then refers to both through %SASLOC% and %PGMLOC%.
                    string shell_add = string.Format("set SASLOC={0}", exe_loc.Text);
                    string shell_add2 = string.Format("set PGMLOC={0}", rootdir.Text);
                    string shell_add3;
                    // The WPS command line gets only the encoding option. Other executables also
                    // get -nologo and -ICON. Example: "C:\SAS\sas.exe", root "C:\ana" and
                    // "shift-jis" give `"%SASLOC%" "%PGMLOC%\incpgm.sas" -encoding "shift-jis"
                    // -nologo -ICON`.
                    if (exe_loc.Text.ToUpper().EndsWith("WPS.EXE"))
                    {
                        shell_add3 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\"";
                    }
                    else
                    {
                        shell_add3 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\" -nologo -ICON";
                    }
                    // The three lines are joined with CRLF. WriteLine adds a final line break.
                    string qstr = shell_add + "\r\n" + shell_add2 + "\r\n" + shell_add3;

                    string shell_add4 = Environment.GetEnvironmentVariable("windir");
                    // StreamWriter overwrites any existing submit.bat. The finished file's path is
                    // then passed to sas_tools.Submit_bat.
                    StreamWriter file4 = new StreamWriter(rootdir.Text + @"\submit.bat");
                    file4.WriteLine(qstr);
                    file4.Close();
                    sas_tools.Submit_bat(rootdir.Text + @"\submit.bat");
                }
                // The batch is rebuilt under broader conditions here: the executable file and root
                // folder both exist and neither field holds the placeholder. This also covers a
                // first root choice or a refused selection, where the block above does not run.
                if (exe_loc.Text != "まだ設定されていません" && System.IO.File.Exists(exe_loc.Text) && rootdir.Text != "まだ設定されていません" && System.IO.Directory.Exists(rootdir.Text))
                {
                    string shell_add5 = string.Format("set SASLOC={0}", exe_loc.Text);
                    string shell_add6 = string.Format("set PGMLOC={0}", rootdir.Text);
                    string shell_add7;
                    if (exe_loc.Text.ToUpper().EndsWith("WPS.EXE"))
                    {
                        // This builds the same WPS and SAS variants as above, reading
                        // settei_encoding as it stands now, so a value just restored or reset to
                        // defaults is used.
                        shell_add7 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\"";
                    }
                    else
                    {
                        shell_add7 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\" -nologo -ICON";
                    }
                    string qstr2 = shell_add5 + "\r\n" + shell_add6 + "\r\n" + shell_add7;

                    string shell_add8 = Environment.GetEnvironmentVariable("windir");
                    // The file is overwritten in the root and its path handed to
                    // sas_tools.Submit_bat once more.
                    StreamWriter file5 = new StreamWriter(rootdir.Text + @"\submit.bat");
                    file5.WriteLine(qstr2);
                    file5.Close();
                    sas_tools.Submit_bat(rootdir.Text + @"\submit.bat");
                }
                // The macro creation button, the passcode field and two labels appear only
                // together. That needs an existing root folder, an existing executable file and an
                // existing folder at the path in SASMACR. A placeholder in SASMACR is not a
                // folder, so they stay hidden.
                if (System.IO.Directory.Exists(rootdir.Text) && System.IO.File.Exists(exe_loc.Text) && Directory.Exists(SASMACR.Text))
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

                // Here the executable file and root folder only need to exist. The batch is
                // rebuilt again, and the sample button is enabled on the same condition.
                if (File.Exists(exe_loc.Text) && System.IO.Directory.Exists(rootdir.Text))
                {
                    string shell_add5 = string.Format("set SASLOC={0}", exe_loc.Text);
                    string shell_add6 = string.Format("set PGMLOC={0}", rootdir.Text);
                    string shell_add7;
                    if (exe_loc.Text.ToUpper().EndsWith("WPS.EXE"))
                    {
                        // This uses the same WPS or SAS command line, chosen by the executable
                        // name's ending, case-insensitively.
                        shell_add7 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\"";
                    }
                    else
                    {
                        shell_add7 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\" -nologo -ICON";
                    }
                    string qstr2 = shell_add5 + "\r\n" + shell_add6 + "\r\n" + shell_add7;

                    string shell_add8 = Environment.GetEnvironmentVariable("windir");
                    StreamWriter file5 = new StreamWriter(rootdir.Text + @"\submit.bat");
                    file5.WriteLine(qstr2);
                    file5.Close();
                    sas_tools.Submit_bat(rootdir.Text + @"\submit.bat");
                    sample_btn.Enabled = true;
                    // The sample label reports whether all three sample CSV files exist under
                    // root\sample. If any one is missing, it offers to create them instead.
                    if (File.Exists(rootdir.Text + @"\sample\samp_data.csv") && File.Exists(rootdir.Text + @"\sample\test_data.csv") && File.Exists(rootdir.Text + @"\sample\samp_label_fmt.csv"))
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
                    // Without an existing executable and root the sample button is disabled and
                    // the label says samples cannot be created yet.
                    sample_btn.Enabled = false;
                    sample.Text = "まだ作成できません";
                }

                // rootdir is white when it holds a real path. It turns yellow when it is empty or
                // shows the "not yet set" placeholder, which is how unset fields are flagged on
                // this form.
                if (rootdir.Text != "まだ設定されていません" && rootdir.Text != "")
                {
                    rootdir.BackColor = Color.White;
                }
                else
                {

                    rootdir.BackColor = Color.Yellow;
                }
                // exe_loc is recolored by the same rule, after every path above has been decided.
                if (exe_loc.Text != "まだ設定されていません" && exe_loc.Text != "")
                {
                    exe_loc.BackColor = Color.White;

                }
                else
                {
                    exe_loc.BackColor = Color.Yellow;
                }
                if (SASMACR.Text != "まだ設定されていません" && SASMACR.Text != "")
                {
                    SASMACR.BackColor = Color.White;

                }
                else
                {
                    SASMACR.BackColor = Color.Yellow;
                }
                // USEMACR turns yellow only while it still shows the prompt asking the user to
                // press the macro create/update button. Any other text turns it white.
                if (USEMACR.Text != "マクロ作成・更新ボタンを押してください")
                {
                    USEMACR.BackColor = Color.White;

                }
                else
                {
                    USEMACR.BackColor = Color.Yellow;
                }
            }
        }
    }
}
