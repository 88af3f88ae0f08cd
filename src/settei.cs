/*
 * Event handlers for a settings form that ties an analysis root directory to a SAS or WPS
 * executable and keeps the form's controls in step with those choices. Choosing an executable
 * checks it against the engine recorded for the root directory in version.txt, then writes a
 * submit.bat and runs a small program through it to record the engine version. The version found
 * decides whether the choice is kept and saved to Properties.Settings.Default. Resetting puts the
 * saved paths back to the "not yet set" placeholder. Both handlers then run the same refresh of
 * button states, sample-file status and yellow/white highlighting, driven by the label texts and
 * by which files and directories exist.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Net.Security;



namespace WindowsFormsApplication1
{
    public partial class settei : Form
    {
        /// <summary>
        /// Validates and applies a new executable path, then refreshes the dependent controls. The
        /// outer if-block only runs when a path was accepted. The refresh after the apply step runs
        /// even when the path is rejected or unchanged, so the form always reflects the final
        /// contents of exe_loc, rootdir and SASMACR.
        /// </summary>
        private void exe_loc_btn_Click(object sender, EventArgs e)
        {
            // Keeps the previous path so the costly rebuild and version probe further down run
            // only when the selection actually changed.
            string exe_loc_chk = exe_loc.Text;
            // When exe_loc_typed is true, no dialog is shown and the result counts as OK; later
            // steps still read openFileDialog1.FileName either way.
            DialogResult ret = exe_loc_typed ? DialogResult.OK : this.openFileDialog1.ShowDialog();
            {
                if (ret == DialogResult.OK)
                {
                    // A string flag: "0" lets the selection be applied, "1" cancels it. It stays
                    // "0" when there is no root directory or no version.txt, so no engine check is
                    // made in those cases.
                    string chk_error="0";
                    if (Directory.Exists(rootdir.Text)) 
                    {
                        // version.txt holds the version written by an earlier probe run, and it
                        // decides which engine the root directory belongs to.
                        if (File.Exists(rootdir.Text + @"\version.txt"))
                        {
                            StreamReader srs = new StreamReader(rootdir.Text + @"\version.txt", Encoding.GetEncoding("utf-8"));
                            string tmps = srs.ReadToEnd();
                            srs.Close();
                            // Empty or whitespace-only content becomes NaN. Both comparisons below
                            // are false for NaN, so the else branch leaves the flag at "0" and any
                            // executable is accepted.
                            double tmpver = tmps.Trim() != "" ? System.Convert.ToDouble(tmps.Trim()) : double.NaN;
                            // Versions above 8 mean a SAS directory, 8 or below mean WPS. Example:
                            // version.txt "9.4" with a chosen WPS.EXE is rejected; "4.1" with
                            // SAS.EXE is rejected; "9.4" with SAS.EXE passes. The match is on the
                            // upper-cased file name's ending.
                            if (tmpver > 8 && this.openFileDialog1.FileName.ToUpper().EndsWith("WPS.EXE")) {
                                MessageBox.Show("選択したexeファイル " + this.openFileDialog1.FileName + "\r\n\r\n" +
                                                "設定されている分析ディレクトリ " + this.rootdir.Text + " は SAS で分析することを想定しています。WPS で分析することはできません。WPS で分析するディレクトリを設定するには、設定をすべてリセットしてから指定してください。指定を取り消します。", "エラー",
                                                    MessageBoxButtons.OK,MessageBoxIcon.Error);
                                chk_error="1";
                            }
                            else if (tmpver <= 8 && this.openFileDialog1.FileName.ToUpper().EndsWith("SAS.EXE"))
                            {
                                MessageBox.Show("選択したexeファイル " + this.openFileDialog1.FileName + "\r\n\r\n" +
                                                "設定されている分析ディレクトリ " + this.rootdir.Text + " は WPS で分析することを想定しています。SAS で分析することはできません。SAS で分析するディレクトリを設定するには、設定をすべてリセットしてから指定してください。指定を取り消します。", "エラー",
                                                    MessageBoxButtons.OK,MessageBoxIcon.Error);
                                chk_error = "1";
                            }
                            else
                            {
                                chk_error = "0";
                            }
                        }
                    }
                    // Nothing is written or saved when the engine check failed; control goes
                    // straight to the refresh steps.
                    if (chk_error == "0")
                    {
                        this.exe_loc.Text = this.openFileDialog1.FileName;
                        // Re-selecting the same path skips the submit.bat rewrite, the version
                        // probe and the settings changes.
                        if (this.exe_loc.Text != exe_loc_chk)
                        {
                            // Hides the macro-creation controls while the executable changes. The
                            // refresh step further down shows them again only if root directory,
                            // executable and SASMACR directory all exist.
                            this.create_SASMACR_btn.Visible = false;
                            this.label30.Visible = false;
                            this.passcode.Visible = false;
                            this.label4.Visible = false;
                            String bat11 = string.Format("set SASLOC={0}", this.exe_loc.Text);
                            String bat12 = string.Format("set PGMLOC={0}", this.rootdir.Text);
                            String bat15;
                            // WPS gets only the encoding option; every other executable also gets
                            // -nologo -ICON.
                            if (this.exe_loc.Text.ToUpper().EndsWith("WPS.EXE"))
                            {
                                bat15 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\"";
                            }
                            else
                            {
                                bat15 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\" -nologo -ICON";
                            }
                            // Builds a three-line batch. Example: executable C:\x\sas.exe and root
                            // D:\w give "set SASLOC=C:\x\sas.exe", "set PGMLOC=D:\w", then the
                            // quoted executable running D:\w\incpgm.sas with the configured
                            // encoding.
                            string bat1 = bat11 + "\r\n" +
                                            bat12 + "\r\n" +
                                            bat15;

                            string path02 = System.Environment.GetEnvironmentVariable("windir");

                            // Writes the batch to the path shown in submit_bat, which may differ
                            // from the rootdir\submit.bat written in the refresh step below.
                            StreamWriter fs21 = new StreamWriter(this.submit_bat.Text);
                            fs21.WriteLine(bat1);
                            fs21.Close();
                            sas_tools.Submit_bat(this.submit_bat.Text);

                            // Truncates version.txt to empty before probing. If the run below
                            // writes nothing, the empty file makes the selection fail instead of a
                            // stale version being reused.
                            string bat2 = "";
                            StreamWriter fs20 = new System.IO.StreamWriter(
                                rootdir.Text + @"\version.txt", false, System.Text.Encoding.GetEncoding("shift_jis"));
                            fs20.Write(bat2);
                            fs20.Close();
                            double tmpver = 0;

                            try
                            {
                                // A data step that reads the automatic macro variable sysver and
                                // writes it into version.txt.
                                String bat2a ="data _null_;\r\n" +
                                                string.Format("file '{0}';\r\n", rootdir.Text + @"\version.txt") +
                                                "version=symget('sysver');\r\n" +
                                                "put version;\r\n" +
                                                "run;\r\n";

                                string path052 = System.Environment.GetEnvironmentVariable("windir");

                                // The probe is written to the pgm_sas path. The batch itself runs
                                // incpgm.sas, so version.txt is filled only if that run reaches
                                // this program.
                                StreamWriter fs22 = new StreamWriter(this.pgm_sas.Text);
                                fs22.WriteLine(bat2a);
                                fs22.Close();

                                // Runs submit.bat with no window and waits for it to finish, so
                                // version.txt is complete before it is read. Standard output is
                                // redirected and read asynchronously so the child is not held up
                                // by an undrained pipe.
                                Process p2 = new Process();
                                p2.StartInfo.FileName = this.submit_bat.Text;
                                p2.StartInfo.CreateNoWindow = true;
                                p2.StartInfo.UseShellExecute = false;
                                p2.StartInfo.RedirectStandardOutput = true;
                                p2.Start();
                                p2.BeginOutputReadLine();
                                p2.WaitForExit();
                            }
                            catch
                            {
                            }

                            // Reads the version the probe wrote, or an empty string if it wrote
                            // nothing.
                            StreamReader sr2 = new StreamReader(rootdir.Text + @"\version.txt", Encoding.GetEncoding("utf-8"));
                            bat2 = sr2.ReadToEnd();
                            sr2.Close();
                            // Only non-blank text is parsed; otherwise tmpver stays 0.
                            if (bat2.Trim() != "")
                            {
                                tmpver = System.Convert.ToDouble(bat2.Trim());
                            }

                            if (bat2 != "" && this.exe_loc.Text.ToUpper().EndsWith("WPS.EXE") && tmpver < 3.01)
                            {
                                this.exe_loc.BackColor = System.Drawing.Color.Red;
                                MessageBox.Show(this.dlgFolderOpen.SelectedPath + "\r\nバージョン3.01以前のWPSはサポートしていません", "エラー",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                this.exe_loc.Text = "まだ設定されていません";
                            }
                            else if (bat2 != "" && this.exe_loc.Text.ToUpper().EndsWith("SAS.EXE") && tmpver < 9.2)
                            {
                                this.exe_loc.BackColor = System.Drawing.Color.Red;
                                MessageBox.Show(this.dlgFolderOpen.SelectedPath + "\r\nバージョン9.2以前のSASはサポートしていません", "エラー",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                this.exe_loc.Text = "まだ設定されていません";
                            }
                            else if(bat2 == "")
                            {
                                this.exe_loc.Text = "まだ設定されていません";
                            }
                            else
                            {
                                // Accepted: stores the path, its file name without extension, and
                                // the raw version text including any trailing newline.
                                Properties.Settings.Default.exefile = exe_loc.Text;
                                Properties.Settings.Default.exename = Path.GetFileNameWithoutExtension(exe_loc.Text);
                                Properties.Settings.Default.version = bat2;
                                Properties.Settings.Default.Save(); // Save the current settings //
                                // File extensions for data sets and catalogs follow the engine.
                                // They are assigned after the Save above and are persisted by the
                                // Save at the end of this block. Names ending in neither WPS.EXE
                                // nor SAS.EXE leave both values unchanged.
                                if (this.exe_loc.Text.ToUpper().EndsWith("WPS.EXE"))
                                {
                                    Properties.Settings.Default.datatype = ".wpd";
                                    Properties.Settings.Default.catalogtype = ".wpccat";
                                }
                                else if(this.exe_loc.Text.ToUpper().EndsWith("SAS.EXE"))
                                {
                                    Properties.Settings.Default.datatype = ".sas7bdat";
                                    Properties.Settings.Default.catalogtype = ".sas7bcat";
                                }
                            }

                            // A new executable invalidates the macro locations, so both labels
                            // return to the placeholder. USEMACR's placeholder is then saved as
                            // SASMACRFILE.
                            this.SASMACR.Text = "まだ設定されていません";
                            this.USEMACR.Text = "まだ設定されていません";

                            // Chooses the graph language by the final exe_loc text. A rejected
                            // selection, now the placeholder, therefore gets ENGLISH.
                            if (this.exe_loc.Text.ToUpper().EndsWith("SAS.EXE"))
                            {
                                Properties.Settings.Default.settei_graph_language = "JAPANESE";
                            }
                            else
                            {
                                Properties.Settings.Default.settei_graph_language = "ENGLISH";
                            }
                            Properties.Settings.Default.exefile = exe_loc.Text;
                            Properties.Settings.Default.SASMACRFILE = USEMACR.Text;
                            Properties.Settings.Default.Save(); // Save the current settings //
                        }
                    }


                    // Common refresh: the executable button is usable only when the root directory
                    // exists. Without it, the executable label is cleared as well.
                    if (Directory.Exists(rootdir.Text)) {
                        this.exe_loc_btn.Enabled = true;
                    } else {
                        this.exe_loc_btn.Enabled = false;
                        this.exe_loc.Text = "まだ設定されていません";
                    }
                    // Choosing the macro directory requires an existing executable file; otherwise
                    // its label is cleared.
                    if (File.Exists(exe_loc.Text))
                    {
                        this.SASMACR_btn.Enabled = true;
                    }
                    else
                    {
                        this.SASMACR_btn.Enabled = false;
                        this.SASMACR.Text = "まだ設定されていません";
                    }
                    // The macro-creation button, passcode field and their labels appear only when
                    // all three locations exist on disk.
                    if (Directory.Exists(rootdir.Text) && 
                        File.Exists(exe_loc.Text) &&
                        Directory.Exists(this.SASMACR.Text))
                    {
                        this.create_SASMACR_btn.Visible = true;
                        this.label30.Visible = true;
                        this.passcode.Visible = true;
                        this.label4.Visible = true;
                    }
                    else
                    {
                        this.create_SASMACR_btn.Visible = false;
                        this.label30.Visible = false;
                        this.passcode.Visible = false;
                        this.label4.Visible = false;
                    }

                    // With a valid executable and root, submit.bat is rewritten at
                    // rootdir\submit.bat and the sample button is enabled. The status text reports
                    // whether all three sample CSV files already exist under rootdir\sample.
                    if (File.Exists(this.exe_loc.Text) && Directory.Exists(rootdir.Text))
                    {
                        String bat11 = string.Format("set SASLOC={0}", this.exe_loc.Text);
                        String bat12 = string.Format("set PGMLOC={0}", this.rootdir.Text);
                        String bat15;
                        if (this.exe_loc.Text.ToUpper().EndsWith("WPS.EXE"))
                        {
                            bat15 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \""+ Properties.Settings.Default.settei_encoding +"\"";
                        }
                        else
                        {
                            bat15 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\" -nologo -ICON";
                        }
                        string bat1 = bat11 + "\r\n" +
                                        bat12 + "\r\n" +
                                        bat15;

                        string path02 = System.Environment.GetEnvironmentVariable("windir");

                        StreamWriter fs21 = new StreamWriter(rootdir.Text + @"\submit.bat");
                        fs21.WriteLine(bat1);
                        fs21.Close();
                        sas_tools.Submit_bat(rootdir.Text + @"\submit.bat");
                        this.sample_btn.Enabled = true;
                        if (File.Exists(rootdir.Text + @"\sample\samp_data.csv") &&
                            File.Exists(rootdir.Text + @"\sample\test_data.csv") &&
                            File.Exists(rootdir.Text + @"\sample\samp_label_fmt.csv"))
                        {
                            this.sample.Text = "samp_data.csv, test_data.csv, samp_label_fmt.csv 等は存在します";
                        }
                        else
                        {
                            this.sample.Text = "samp_data.csv, test_data.csv, samp_label_fmt.csv 等を作成できます";
                        }
                    }
                    else
                    {
                        this.sample_btn.Enabled = false;
                        this.sample.Text = "まだ作成できません";
                    }
                    // Highlighting rule: a label holding the placeholder or an empty string turns
                    // yellow, anything else white.
                    if (this.rootdir.Text != "まだ設定されていません" && this.rootdir.Text != "")
                    {
                        this.rootdir.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        this.rootdir.BackColor = System.Drawing.Color.Yellow;
                    }
                    if (this.exe_loc.Text != "まだ設定されていません" && this.exe_loc.Text != "")
                    {
                        this.exe_loc.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        this.exe_loc.BackColor = System.Drawing.Color.Yellow;
                    }
                    if (this.SASMACR.Text != "まだ設定されていません" && this.SASMACR.Text != "")
                    {
                        this.SASMACR.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        this.SASMACR.BackColor = System.Drawing.Color.Yellow;
                    }
                    // USEMACR follows a different rule: it is yellow only while it shows the
                    // prompt to press the macro create/update button. The placeholder set above
                    // therefore shows white.
                    if (this.USEMACR.Text != "マクロ作成・更新ボタンを押してください")
                    {
                        this.USEMACR.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        this.USEMACR.BackColor = System.Drawing.Color.Yellow;
                    }
                }
            }
        }


        /// <summary>
        /// Asks for confirmation, clears the stored root, executable, macro and parameter-set
        /// paths, then runs the same control refresh as the executable handler and hides every
        /// per-folder button.
        /// </summary>
        private void reset_allparm_btn_Click(object sender, EventArgs e)
        {
            DialogResult ret = MessageBox.Show("この画面の設定を初期化しますか？",
                                               "確認",
                                               MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Question);
            // Answering No leaves settings and controls untouched.
            if (ret == System.Windows.Forms.DialogResult.Yes)
            {
                // Only these four settings are reset. Version, exename, datatype, catalogtype,
                // encoding and graph language keep their values.
                Properties.Settings.Default.rootfolder = "まだ設定されていません";
                Properties.Settings.Default.exefile = "まだ設定されていません";
                Properties.Settings.Default.SASMACRFILE = "まだ設定されていません";
                Properties.Settings.Default.parmsetdir = "まだ設定されていません";
                // These are read back from the settings just assigned, so tmpstr1 holds the
                // placeholder here. The checks below therefore send the root label and every
                // subfolder label to the placeholder and set the root button caption to its "set"
                // form.
                String tmpstr1 = Properties.Settings.Default.rootfolder;
                String tmpstr2 = Properties.Settings.Default.exefile;
                String tmpstr3 = Properties.Settings.Default.SASMACRFILE;
                String tmpstr4 = Properties.Settings.Default.parmsetdir;
                this.oldrootdir.Text = tmpstr1;
                this.rootdir.Text = tmpstr1;
                if (tmpstr1 == "まだ設定されていません" || !Directory.Exists(tmpstr1))
                {
                    this.rootdir.Text = "まだ設定されていません";
                    this.rootfolder_btn.Text = "分析ディレクトリ設定";
                }
                else
                {
                    this.rootfolder_btn.Text = "分析ディレクトリ変更";
                }
                if (tmpstr1 == "まだ設定されていません") { this.datadir.Text = tmpstr1; } else { this.datadir.Text = this.rootdir.Text + @"\data"; }
                if (tmpstr1 == "まだ設定されていません") { this.htmldir.Text = tmpstr1; } else { this.htmldir.Text = this.rootdir.Text + @"\html"; }
                if (tmpstr1 == "まだ設定されていません") { this.crossdir.Text = tmpstr1; } else { this.crossdir.Text = this.rootdir.Text + @"\cross"; }
                if (tmpstr1 == "まだ設定されていません") { this.treemodeldir.Text = tmpstr1; } else { this.treemodeldir.Text = this.rootdir.Text + @"\treemodel"; }
                if (tmpstr1 == "まだ設定されていません") { this.statmodeldir.Text = tmpstr1; } else { this.statmodeldir.Text = this.rootdir.Text + @"\statmodel"; }
                if (tmpstr1 == "まだ設定されていません") { this.treetabdir.Text = tmpstr1; } else { this.treetabdir.Text = this.rootdir.Text + @"\treetab_data"; }
                if (tmpstr1 == "まだ設定されていません") { this.nodetabdir.Text = tmpstr1; } else { this.nodetabdir.Text = this.rootdir.Text + @"\nodetab_data"; }
                if (tmpstr1 == "まだ設定されていません") { this.scorecodedir.Text = tmpstr1; } else { this.scorecodedir.Text = this.rootdir.Text + @"\scorecode"; }
                if (tmpstr1 == "まだ設定されていません") { this.comparedir.Text = tmpstr1; } else { this.comparedir.Text = this.rootdir.Text + @"\compare_data"; }
                if (tmpstr1 == "まだ設定されていません") { this.correctdir.Text = tmpstr1; } else { this.correctdir.Text = this.rootdir.Text + @"\correct_data"; }
                if (tmpstr1 == "まだ設定されていません") { this.gaindir.Text = tmpstr1; } else { this.gaindir.Text = this.rootdir.Text + @"\gain_data"; }
                if (tmpstr1 == "まだ設定されていません") { this.upliftdir.Text = tmpstr1; } else { this.upliftdir.Text = this.rootdir.Text + @"\uplift_data"; }
                if (tmpstr1 == "まだ設定されていません") { this.parmsetdir.Text = tmpstr1; } else { this.parmsetdir.Text = this.rootdir.Text + @"\parmset"; }
                if (tmpstr1 == "まだ設定されていません") { this.sampledir.Text = tmpstr1; } else { this.sampledir.Text = this.rootdir.Text + @"\sample"; }
                // The program and batch paths are built from rootdir.Text as it stands at this
                // point.
                this.pgm_sas.Text = this.rootdir.Text + @"\pgm.sas";
                this.submit_bat.Text = this.rootdir.Text + @"\submit.bat";
                this.exe_loc.Text = "まだ設定されていません";
                this.SASMACR.Text = "まだ設定されていません";
                this.SASMACR_btn.Enabled = false;
                this.SASMACR.Text = "まだ設定されていません";
                this.USEMACR.Text = "まだ設定されていません";
                this.sample_btn.Enabled = false;
                // Persists the four reset values before the controls are refreshed.
                Properties.Settings.Default.Save(); // Save the current settings //

                // Same refresh sequence as in the executable handler: executable button, macro
                // button, macro-creation controls, submit.bat and sample status, then
                // highlighting. It runs against the reset label values.
                if (Directory.Exists(rootdir.Text))
                {
                    this.exe_loc_btn.Enabled = true;
                }
                else
                {
                    this.exe_loc_btn.Enabled = false;
                    this.exe_loc.Text = "まだ設定されていません";
                }
                if (File.Exists(exe_loc.Text))
                {
                    this.SASMACR_btn.Enabled = true;
                }
                else
                {
                    this.SASMACR_btn.Enabled = false;
                    this.SASMACR.Text = "まだ設定されていません";
                }
                if (Directory.Exists(rootdir.Text) && 
                    File.Exists(exe_loc.Text) &&
                    Directory.Exists(this.SASMACR.Text))
                {
                    this.create_SASMACR_btn.Visible = true;
                    this.label30.Visible = true;
                    this.passcode.Visible = true;
                    this.label4.Visible = true;
                }
                else
                {
                    this.create_SASMACR_btn.Visible = false;
                    this.label30.Visible = false;
                    this.passcode.Visible = false;
                    this.label4.Visible = false;
                }
                // This branch rewrites submit.bat only if both the executable file and the root
                // directory still exist after the reset.
                if (File.Exists(this.exe_loc.Text) && Directory.Exists(rootdir.Text))
                {
                    String bat11 = string.Format("set SASLOC={0}", this.exe_loc.Text);
                    String bat12 = string.Format("set PGMLOC={0}",this.rootdir.Text);
                    String bat15;
                    if (this.exe_loc.Text.ToUpper().EndsWith("WPS.EXE"))
                    {
                        bat15 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\"";
                    }
                    else
                    {
                        bat15 = "\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"" + Properties.Settings.Default.settei_encoding + "\" -nologo -ICON";
                    }
                    string bat1 = bat11 + "\r\n" +
                                    bat12 + "\r\n" +
                                    bat15;

                    string path02 = System.Environment.GetEnvironmentVariable("windir");

                    StreamWriter fs21 = new StreamWriter(rootdir.Text+@"\submit.bat");
                    fs21.WriteLine(bat1);
                    fs21.Close();
                    sas_tools.Submit_bat(rootdir.Text + @"\submit.bat");
                    this.sample_btn.Enabled = true;
                    if (File.Exists(rootdir.Text+@"\sample\samp_data.csv") && 
                        File.Exists(rootdir.Text+@"\sample\test_data.csv") &&
                        File.Exists(rootdir.Text+@"\sample\samp_label_fmt.csv"))
                    {
                        this.sample.Text = "samp_data.csv, test_data.csv, samp_label_fmt.csv 等は存在します";
                    }
                    else
                    {
                        this.sample.Text = "samp_data.csv, test_data.csv, samp_label_fmt.csv 等を作成できます";
                    }
                }
                else
                {
                    this.sample_btn.Enabled = false;
                    this.sample.Text = "まだ作成できません";
                }
             
                // Highlights unset fields in yellow. After a reset the root, executable and macro
                // labels all hold the placeholder, so they turn yellow.
                if (this.rootdir.Text != "まだ設定されていません" && this.rootdir.Text != "")
                {
                    this.rootdir.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    this.rootdir.BackColor = System.Drawing.Color.Yellow;
                }
                if (this.exe_loc.Text != "まだ設定されていません" && this.exe_loc.Text != "")
                {
                    this.exe_loc.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    this.exe_loc.BackColor = System.Drawing.Color.Yellow;
                }
                if (this.SASMACR.Text != "まだ設定されていません" && this.SASMACR.Text != "")
                {
                    this.SASMACR.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    this.SASMACR.BackColor = System.Drawing.Color.Yellow;
                }
                // USEMACR keeps its separate rule and turns yellow only on the button prompt text.
                if (this.USEMACR.Text != "マクロ作成・更新ボタンを押してください")
                {
                    this.USEMACR.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    this.USEMACR.BackColor = System.Drawing.Color.Yellow;
                }
                // Hides every per-folder button, since none of the folder labels points to a real
                // directory after the reset.
                this.dataset_data_btn.Visible = false;
                this.html_data_btn.Visible = false;
                this.cross_data_btn.Visible = false;
                this.treemodel_data_btn.Visible = false;
                this.statmodel_data_btn.Visible = false;
                this.scorecode_data_btn.Visible = false;
                this.treetab_data_btn.Visible = false;
                this.nodetab_data_btn.Visible = false;
                this.gainchart_data_btn.Visible = false;
                this.upliftchart_data_btn.Visible = false;
                this.compareplot_data_btn.Visible = false;
                this.correcttab_data_btn.Visible = false;
                this.parmset_data_btn.Visible = false;
                this.sample_data_btn.Visible = false;
            }
        }
    }
}
