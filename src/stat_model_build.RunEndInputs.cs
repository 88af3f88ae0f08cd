/*
 * Finishes a background statistical-model run and handles the input fields of the model-building
 * form. When the launched process exits, Process_Exited deletes the run's scratch files. If result
 * reads "N" and the score code file is newer than the submit time, it writes metadata files into
 * the model folder and runs a second SAS program through the same batch file to build varlist.txt.
 * It then copies that metadata into the score code folder and reports success, or deletes the
 * failed folders. Most TextChanged handlers check one box, reset every picker caption to "...",
 * hide the variable list and call generate_code and hissu_chk. The y and target pickers each need
 * two clicks: "..." fills varlistBox, then "セット" copies the choice back.
 */
using System;
using System.Collections;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Security.Permissions;

namespace WindowsFormsApplication1
{
    public partial class stat_model_build : Form
    {
        /// <summary>
        /// Handler for the run process ending. All follow-up work happens only when result holds
        /// "N"; in every case it ends by calling hissu_chk.
        /// </summary>
        private void Process_Exited(object sender, System.EventArgs e)
        {
            // Makes both output names editable again now that the run has ended.
            outcode.ReadOnly = false;
            ParameterEstimates.ReadOnly = false;
            // When chuudan holds "Y", the shared stat_model_build_chudan instance is disposed,
            // which closes that form.
            if (chuudan.Text == "Y")
            {
                stat_model_build_chudan.Instance.Dispose();
            }
            // These relative names resolve against the process's current directory. The log,
            // listing and temp file left by the run are removed so the next run starts without
            // them.
            FileInfo uFileInfo = new System.IO.FileInfo("incpgm.log");
            if (uFileInfo.Exists)
            {
                uFileInfo.Delete();
            }

            System.IO.FileInfo uFileInfo2 = new System.IO.FileInfo("incpgm.lst");
            if (uFileInfo2.Exists)
            {
                uFileInfo2.Delete();
            }

            System.IO.FileInfo uFileInfo3 = new System.IO.FileInfo("_temp.txt");
            if (uFileInfo3.Exists)
            {
                uFileInfo3.Delete();
            }

            String rootfolder = Properties.Settings.Default.rootfolder;
            Process uProc = (Process)sender;
            // Any other value of result skips straight to hissu_chk, leaving files and buttons as
            // they are.
            if (result.Text == "N")
            {
                submit.Visible = false;
                System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                status.Text = "実行が終了しました";

                // Model folder, for example rootfolder C:\root and ParameterEstimates "pe1" give
                // C:\root\statmodel\pe1.
                String binPath = Properties.Settings.Default.rootfolder + @"\statmodel\" + ParameterEstimates.Text;
                // Expected score code file, without extension: outcode "sc1" gives
                // C:\root\scorecode\sc1\sc1.
                String chk_resultfilename = rootfolder + String.Format(@"\scorecode\{0}", outcode.Text + @"\" + outcode.Text);
                DateTime update_time;
                // The file's write time shows whether this run produced it. If the file is
                // missing, the time in Update0 is used instead. Both Update0 and Submit_time must
                // hold text that DateTime.Parse accepts under the current culture, or a
                // FormatException is thrown.
                if (System.IO.File.Exists(chk_resultfilename))
                {
                    update_time = System.IO.File.GetLastWriteTime(chk_resultfilename);
                }
                else
                {
                    update_time = System.DateTime.Parse(Update0.Text);
                }
                //結果書込みフォルダを確認して，更新時間を確認
                if (update_time > System.DateTime.Parse(Submit_time.Text))
                {
                    binPath = Properties.Settings.Default.rootfolder + @"\statmodel\" + ParameterEstimates.Text;
                    // Each writer creates or overwrites a one-line file. The model folder must
                    // already exist, or the StreamWriter constructor throws
                    // DirectoryNotFoundException.
                    StreamWriter uStreamWriter_data = new StreamWriter(binPath + @"\data.txt");
                    uStreamWriter_data.WriteLine(data.Text);
                    uStreamWriter_data.Close();

                    StreamWriter uStreamWriter_y = new StreamWriter(binPath + @"\y.txt");
                    uStreamWriter_y.WriteLine(y.Text);
                    uStreamWriter_y.Close();

                    StreamWriter uStreamWriter_ytype = new StreamWriter(binPath + @"\ytype.txt");
                    uStreamWriter_ytype.WriteLine(ytype.Text);
                    uStreamWriter_ytype.Close();

                    StreamWriter uStreamWriter_target = new StreamWriter(binPath + @"\target.txt");
                    uStreamWriter_target.WriteLine(target.Text);
                    uStreamWriter_target.Close();

                    // Line breaks are stripped so the memo stays on one line, for example
                    // disp_code "a\r\nb" becomes "[STAT_MODEL] ab".
                    String tmpstr4 = "[STAT_MODEL] " + disp_code.Text;
                    tmpstr4 = tmpstr4.ToString().Replace("\r\n", "");
                    StreamWriter uStreamWriter_memo = new StreamWriter(binPath + @"\memo.txt");
                    uStreamWriter_memo.WriteLine(tmpstr4);
                    uStreamWriter_memo.Close();

                    StreamWriter uStreamWriter_datetime = new StreamWriter(binPath + @"\datetime.txt");
                    // Minute resolution only. The "/" in a custom format string is replaced by the
                    // current culture's date separator.
                    uStreamWriter_datetime.WriteLine(update_time.ToString("yyyy/MM/dd HH:mm"));
                    uStreamWriter_datetime.Close();

                    String tmpstr="";
                    // Builds a SAS program as one string. The libname points at the model folder,
                    // so model.<ParameterEstimates> reads the parameter estimates dataset.
                    tmpstr = tmpstr + String.Format("libname model \"{0}\";\r\n", binPath) + "options nofmterr;\r\n";

                    // Without a target, the item name is the first blank-separated word of label.
                    // With a target, the variable column is used as is.
                    if (target.Text == "")
                    {
                        tmpstr = tmpstr + "data parm2;\r\n" + String.Format("set model.{0};\r\n", ParameterEstimates.Text) + "item=trim(scan(label,1,' '));\r\nrun;\r\n";
                    }
                    else
                    {
                        tmpstr = tmpstr + "data parm2;\r\n" + String.Format("set model.{0};\r\n", ParameterEstimates.Text) + "item=trim(variable);\r\nrun;\r\n";
                    }
                    // PROC FREQ output holds one row per distinct item, already in item order,
                    // which gives a deduplicated list of the model's terms.
                    tmpstr = tmpstr + "proc freq data=parm2;\r\ntables item/noprint out=varlist;run;\r\n";

                    // Reads the dataset's varlist.txt as item (up to 32 characters), one type
                    // character and label (up to 256). Items are uppercased and then sorted,
                    // because the BY merge below needs both inputs in item order.
                    tmpstr = tmpstr + "data data_varlist;\r\n" + String.Format("infile '{0}' lrecl=32000 missover;\r\n", (rootfolder + @"\data\" + data.Text + @"\varlist.txt"));
                    tmpstr = tmpstr + "input item:$32. type:$1. label:$256.;item=upcase(item);run;\r\nproc sort data=data_varlist;by item;run;";

                    // The in1 flag keeps only variables that occur in the model. Their item, type
                    // and label are written to varlist.txt in the model folder.
                    tmpstr = tmpstr + "data varlist2;merge data_varlist varlist(in=in1);by item;if in1;run;\r\ndata _null_;set varlist2;\r\n" + String.Format("file '{0}';put item type label;run;\r\n", (binPath + @"\varlist.txt"));

                    String tmpp = System.Environment.GetEnvironmentVariable("windir");

                    // The program is saved in Shift_JIS. The writer in target_btn_Click uses
                    // StreamWriter's default UTF-8 instead.
                    StreamWriter file_obj1 = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                    file_obj1.WriteLine(tmpstr);
                    file_obj1.Close();
                    // SAS実行部分、バックグラウンドで実行し、終了するまで待つ、という処理
                    Process uProc1 = Process.Start(new ProcessStartInfo
                    {
                        FileName = submit_bat.Text,
                        CreateNoWindow = true,
                        UseShellExecute = false
                    });
                    // Blocks this handler until the batch file finishes. The batch is started
                    // directly, with no shell and no console window.
                    uProc1.WaitForExit();
                    // The second run leaves its own log and listing, which are removed the same
                    // way.
                    FileInfo uFileInfo1 = new System.IO.FileInfo("incpgm.log");
                    if (uFileInfo1.Exists)
                    {
                        uFileInfo1.Delete();
                    }

                    uFileInfo1 = new System.IO.FileInfo("incpgm.lst");
                    if (uFileInfo1.Exists)
                    {
                        uFileInfo1.Delete();
                    }

                    // Model dataset path: the model folder plus a file named after the model, with
                    // the extension from the datatype setting.
                    String checkpath = rootfolder + String.Format(@"\statmodel\{0}", ParameterEstimates.Text + @"\" + ParameterEstimates.Text) +  Properties.Settings.Default.datatype;
                    //Modelが作成できたかどうかのチェック
                    if (System.IO.File.Exists(checkpath))
                    {
                        System.Windows.Forms.MessageBox.Show(String.Format("統計モデルパラメータ {0} を 統計モデルディレクトリ {1} に保存しました", ParameterEstimates.Text, rootfolder + @"\statmodel"), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(String.Format("統計モデルパラメータ {0} を 統計モデルディレクトリ {1} に作成できませんでした", ParameterEstimates.Text, rootfolder + @"\statmodel"), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        try
                        {
                            // On failure the whole model folder is deleted recursively. Any
                            // exception during the delete is swallowed and the user is asked to
                            // delete the folder manually.
                            if(Directory.Exists(Properties.Settings.Default.rootfolder + @"\statmodel\" + ParameterEstimates.Text))
                            {
                                System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + @"\statmodel\" + ParameterEstimates.Text, true);
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + @"\statmodel\" + ParameterEstimates.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // A model file that now exists would be overwritten by the next run, so the
                    // box turns light blue and a warning goes to textBox1.
                    if (System.IO.File.Exists(checkpath))
                    {
                        ParameterEstimates.BackColor = Color.LightBlue;
                        textBox1.AppendText("\r\n" + String.Format(" 注意: 保存データ名 {0}", ParameterEstimates.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                        sasdisp_btn3.Visible = true;
                        this.Refresh();
                    }
                    // 以下 scorecode 格納領域を分離
                    String statModelName;
                    String targetResultFileName;
                    String targetResultFolderName;

                    // Same path as chk_resultfilename. It is rebuilt here for the copy and check
                    // below.
                    targetResultFileName = rootfolder + String.Format(@"\scorecode\{0}", outcode.Text + @"\" + outcode.Text);
                    targetResultFolderName = rootfolder + @"\scorecode\" + outcode.Text;

                    statModelName = ParameterEstimates.Text;
                    // Copies the metadata next to the score code, overwriting older copies.
                    // File.Copy throws if a source file, such as varlist.txt from the SAS step, is
                    // missing, or if the score code folder does not exist.
                    if (System.IO.Directory.Exists(binPath))
                    {
                        System.IO.File.Copy(binPath + @"\memo.txt", targetResultFolderName + @"\memo.txt", true);
                        System.IO.File.Copy(binPath + @"\datetime.txt", targetResultFolderName + @"\datetime.txt", true);
                        System.IO.File.Copy(binPath + @"\y.txt", targetResultFolderName + @"\y.txt", true);
                        System.IO.File.Copy(binPath + @"\ytype.txt", targetResultFolderName + @"\ytype.txt", true);
                        if (System.IO.File.Exists(binPath + @"\target.txt"))
                        {
                            System.IO.File.Copy(binPath + @"\target.txt", targetResultFolderName + @"\target.txt", true);
                        }
                        System.IO.File.Copy(binPath + @"\varlist.txt", targetResultFolderName + @"\varlist.txt", true);
                    }


                    // The score code file decides the second message. On failure the score code
                    // folder is deleted recursively, in the same way as the model folder above.
                    if (System.IO.File.Exists(targetResultFileName))
                    {
                        System.Windows.Forms.MessageBox.Show(String.Format("統計モデルスコアコード {0} を スコアコードディレクトリ {1} に保存しました", outcode.Text, rootfolder + @"\scorecode"), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(String.Format("統計モデルスコアコード {0} を スコアコードディレクトリ {1} に作成できませんでした", outcode.Text, rootfolder + @"\scorecode"), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        try
                        {
                            if(Directory.Exists(Properties.Settings.Default.rootfolder + @"\scorecode\" + outcode.Text))
                            {
                                System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + @"\scorecode\" + outcode.Text, true);
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + @"\scorecode\" + outcode.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    
                    // As with the model name, an existing score code file is flagged, because
                    // rerunning with the same outcode overwrites it.
                    if (System.IO.File.Exists(targetResultFileName))
                    {
                        outcode.BackColor = Color.LightBlue;
                        textBox1.AppendText("\r\n" + String.Format(" 注意: 保存データ名 {0}", outcode.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                        sasdisp_btn5.Visible = true;
                        this.Refresh();
                    }
                }
                // This runs whether or not the update check passed. With no score code file, both
                // output folders are deleted, so a failed run leaves neither folder.
                if(System.IO.File.Exists(chk_resultfilename))
                {
                    html.Text = "結果表示";
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                    DirectoryInfo di1 = new System.IO.DirectoryInfo(rootfolder + @"\statmodel\" + ParameterEstimates.Text);
                    if (di1.Exists) di1.Delete(true);
                    DirectoryInfo di2 = new System.IO.DirectoryInfo(rootfolder + @"\scorecode\" + outcode.Text);
                    if (di2.Exists) di2.Delete(true);
                }
                // Marks a run as done and restores the submit, cancel and test-data controls
                // hidden for the run.
                chk.Text = "1";
                submit.Text = "実行";
                submit.Visible = true;
                cancel.Visible = true;
                label14.Visible = true;
                testdata_btn.Visible = true;
                testdata.Visible = true;
            }
            hissu_chk();
        }

        /// <summary>
        /// A new dataset invalidates every choice made against the old one, so dependent fields are
        /// cleared before the memo is read.
        /// </summary>
        private void data_TextChanged(object sender, EventArgs e)
        {
            testdata.Text = "";
            y.Text = "";
            target.Text = "";
            classx.Text = "";
            numx.Text = "";

            String memopath = Properties.Settings.Default.rootfolder + @"\data\" + data.Text + @"\memo.txt";
            if (System.IO.File.Exists(memopath))
            {
                StreamReader sr4 = new StreamReader(memopath, Encoding.GetEncoding("shift_jis"));
                string memo_org = sr4.ReadToEnd();
                sr4.Close();

                // The dataset memo may record a sample/test split as "outsamp=lib.name," and
                // "outtest=lib.name,". When both keys are present, the other half of the pair is
                // offered as the test data.
                if ((memo_org.IndexOf("outsamp=") >= 0 && memo_org.IndexOf("outtest=") >= 0))
                {
                    int Tmp_position1 = memo_org.IndexOf("outsamp=");
                    int Tmp_position2 = memo_org.IndexOf("outtest=");
                    String samp = "";
                    String test = "";
                    // Copies at most 42 characters after "outsamp=" and stops at a comma. The memo
                    // must have a comma in that span or enough text after the key, otherwise
                    // Substring throws ArgumentOutOfRangeException.
                    for (int i = 0; i <= 41; i++)
                    {
                        if (memo_org.Substring(Tmp_position1 + 8 + i, 1) == ",")
                        {
                            break;
                        }
                        samp = samp + memo_org.Substring(Tmp_position1 + 8 + i, 1);
                    }
                    for (int i = 0; i <= 41; i++)
                    {
                        if (memo_org.Substring(Tmp_position2 + 8 + i, 1) == ",")
                        {
                            break;
                        }
                        test = test + memo_org.Substring(Tmp_position2 + 8 + i, 1);
                    }
                    // Drops everything up to the first dot. For
                    // "outsamp=work.train,outtest=work.test," samp becomes "train" and test
                    // becomes "test". With no dot, IndexOf is -1 and the whole string is kept.
                    samp = samp.Substring(samp.IndexOf(".") + 1, (samp.Length - 1 - samp.IndexOf(".")));
                    test = test.Substring(test.IndexOf(".") + 1, (test.Length - 1 - test.IndexOf(".")));
                    // Case-insensitive match. If data is the sample, testdata gets the test name;
                    // if data is the test, testdata gets the sample name. If neither matches,
                    // testdata stays empty.
                    if (samp.ToUpper() == data.Text.ToUpper()) {
                        testdata.Text = test;
                    }
                    else if (test.ToUpper() == data.Text.ToUpper()) {
                        testdata.Text = samp;
                    }
                }
            }
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// target holds values of the old y, so it is cleared. Resetting every caption to "..."
        /// abandons any picker left in its "セット" state.
        /// </summary>
        private void y_TextChanged(object sender, System.EventArgs e)
        {
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            classx_btn.Text = "...";
            numx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            target.Text = "";
            generate_code();
            hissu_chk();
        }
        private void target_TextChanged(object sender, System.EventArgs e)
        {
            // If trimming changes the text, the assignment re-enters this handler, which then
            // finds nothing more to trim.
            target.Text = target.Text.Trim();
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            classx_btn.Text = "...";
            numx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }


        private void classx_TextChanged(object sender, System.EventArgs e)
        {
            // The box itself is passed to sas_tools, so any change that check makes to classx
            // happens before the pickers are reset.
            sas_tools uClass1 = new sas_tools();
            uClass1.Sasnamelist_chk(classx);

            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            classx_btn.Text = "...";
            numx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void numx_TextChanged(object sender, System.EventArgs e)
        {
            // Same flow as classx_TextChanged, applied to the numeric variable list.
            sas_tools uClass1 = new sas_tools();
            uClass1.Sasnamelist_chk(numx);

            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            classx_btn.Text = "...";
            numx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void maxiter_TextChanged(object sender, System.EventArgs e)
        {
            //正整数チェック
            sas_tools uClass1 = new sas_tools();
            // The box is handed to sas_tools before anything else runs, so generate_code sees the
            // checked value.
            uClass1.Seisupos_chk(maxiter);

            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            classx_btn.Text = "...";
            numx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void slentry_TextChanged(object sender, System.EventArgs e)
        {
            //正の数値チェック
            slentry.Text = slentry.Text.Trim();
            sas_tools uClass1 = new sas_tools();
            uClass1.Suutipos_chk(slentry);

            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            classx_btn.Text = "...";
            numx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void slstay_TextChanged(object sender, System.EventArgs e)
        {
            //正の数値チェック
            slstay.Text = slstay.Text.Trim();
            sas_tools uClass1 = new sas_tools();
            uClass1.Suutipos_chk(slstay);

            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            classx_btn.Text = "...";
            numx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void ParameterEstimates_TextChanged(object sender, System.EventArgs e)
        {
            // The name is trimmed and checked by sas_tools before the existing-file test, so the
            // path below uses the cleaned name.
            ParameterEstimates.Text = ParameterEstimates.Text.Trim();
            sas_tools uClass1 = new sas_tools();
            uClass1.Sasname_chk(ParameterEstimates);
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            classx_btn.Text = "...";
            numx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();

            //結果書込みフォルダを確認して，ファイルが有ったら表示
            String rootfolder = Properties.Settings.Default.rootfolder;
            // An existing model dataset with this name will be overwritten. The user is warned,
            // and the results button is shown for the existing output.
            if (System.IO.File.Exists(rootfolder + @"\statmodel\" + ParameterEstimates.Text + @"\" + ParameterEstimates.Text + Properties.Settings.Default.datatype))
            {
                textBox1.AppendText("\r\n" + String.Format(" 注意: ParameterEstimates={0}", ParameterEstimates.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                html.Text = "結果表示";
                html.Visible = true;
            }
        }

        private void outcode_TextChanged(object sender, System.EventArgs e)
        {
            // Keeps outcode to at most 32 letters, digits or underscores; lowercase passes because
            // each character is uppercased before comparison. Each removal reassigns Text and
            // re-enters this handler, which repeats the cleanup on the shorter text.
            outcode.Text = outcode.Text.Trim();
            int l = outcode.Text.Length;
            // A single disallowed character, for example "-", empties the box.
            if (l == 1)
            {
                String value1 = outcode.Text.Substring(l - 1, 1).ToUpper();
                if (!(value1 == "_" || value1 == "A" || value1 == "B" || value1 == "C" || value1 == "D" || value1 == "E" || value1 == "F" || value1 == "G" || value1 == "H" || value1 == "I" || value1 == "J" || value1 == "K" || value1 == "L" || value1 == "M" || value1 == "N" || value1 == "O" || value1 == "P" || value1 == "Q" || value1 == "R" || value1 == "S" || value1 == "T" || value1 == "U" || value1 == "V" || value1 == "W" || value1 == "X" || value1 == "Y" || value1 == "Z" || value1 == "0" || value1 == "1" || value1 == "2" || value1 == "3" || value1 == "4" || value1 == "5" || value1 == "6" || value1 == "7" || value1 == "8" || value1 == "9"))
                {
                    outcode.Text = "";
                }
            }
            else if (l >= 2 && l <= 32)
            {
                // A disallowed last character, usually the one just typed, is removed and the
                // caret moved to the end, for example "ab-" becomes "ab".
                String value1 = outcode.Text.Substring(l - 1, 1).ToUpper();
                if (!(value1 == "_" || value1 == "A" || value1 == "B" || value1 == "C" || value1 == "D" || value1 == "E" || value1 == "F" || value1 == "G" || value1 == "H" || value1 == "I" || value1 == "J" || value1 == "K" || value1 == "L" || value1 == "M" || value1 == "N" || value1 == "O" || value1 == "P" || value1 == "Q" || value1 == "R" || value1 == "S" || value1 == "T" || value1 == "U" || value1 == "V" || value1 == "W" || value1 == "X" || value1 == "Y" || value1 == "Z" || value1 == "0" || value1 == "1" || value1 == "2" || value1 == "3" || value1 == "4" || value1 == "5" || value1 == "6" || value1 == "7" || value1 == "8" || value1 == "9"))
                {
                    outcode.Text = outcode.Text.Substring(0, l - 1);
                    outcode.Select(outcode.Text.Length, 0);
                }
                // Checks every character except the last. For "a-b", the character at index 1 is
                // removed, giving "ab" with the caret at 1. A bad first character is dropped from
                // the front.
                for (int i = 0; i < outcode.Text.Length - 1; i++)
                {
                    value1 = outcode.Text.Substring(i, 1).ToUpper();
                    if (i == 0)
                    {
                        if (!(value1 == "_" || value1 == "A" || value1 == "B" || value1 == "C" || value1 == "D" || value1 == "E" || value1 == "F" || value1 == "G" || value1 == "H" || value1 == "I" || value1 == "J" || value1 == "K" || value1 == "L" || value1 == "M" || value1 == "N" || value1 == "O" || value1 == "P" || value1 == "Q" || value1 == "R" || value1 == "S" || value1 == "T" || value1 == "U" || value1 == "V" || value1 == "W" || value1 == "X" || value1 == "Y" || value1 == "Z" || value1 == "0" || value1 == "1" || value1 == "2" || value1 == "3" || value1 == "4" || value1 == "5" || value1 == "6" || value1 == "7" || value1 == "8" || value1 == "9"))
                        {
                            outcode.Text = outcode.Text.Substring(1, outcode.Text.Length - 1);
                        }
                    }
                    else
                    {
                        if (!(value1 == "_" || value1 == "A" || value1 == "B" || value1 == "C" || value1 == "D" || value1 == "E" || value1 == "F" || value1 == "G" || value1 == "H" || value1 == "I" || value1 == "J" || value1 == "K" || value1 == "L" || value1 == "M" || value1 == "N" || value1 == "O" || value1 == "P" || value1 == "Q" || value1 == "R" || value1 == "S" || value1 == "T" || value1 == "U" || value1 == "V" || value1 == "W" || value1 == "X" || value1 == "Y" || value1 == "Z" || value1 == "0" || value1 == "1" || value1 == "2" || value1 == "3" || value1 == "4" || value1 == "5" || value1 == "6" || value1 == "7" || value1 == "8" || value1 == "9"))
                        {
                            outcode.Text = outcode.Text.Substring(0, i) + outcode.Text.Substring(i + 1, outcode.Text.Length - i - 1);
                            outcode.Select(i, 0);
                        }
                    }
                }
            }
            else if (l >= 33)
            {
                // A 33rd character is cut off, so the limit holds while typing.
                outcode.Text = outcode.Text.Substring(0, l - 1);
                outcode.Select(outcode.Text.Length, 0);
            }
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            classx_btn.Text = "...";
            numx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();

            // An existing score code folder means a run would overwrite its files.
            if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + @"\scorecode\" + outcode.Text))
            {
                textBox1.AppendText("\r\n" + String.Format(" 注意: outcode={0}", outcode.Text) + " 指定したファイルは存在します。実行すると上書きされます! \r\n");
            }

        }


        private void data_btn_Click(object sender, System.EventArgs e)
        {
            String rootfolder = Properties.Settings.Default.rootfolder;
            // The current dataset name is passed to the loaddata dialog through the selected_item1
            // setting and read back from it after the dialog closes.
            Properties.Settings.Default.selected_item1 = data.Text;
            //フォームを作成して表示する
            loaddata f = new loaddata(' ');
            f.ShowDialog();
            //不要になったとき、Disposeを呼び出す
            f.Dispose();
            // Assigning a different name raises data_TextChanged, which clears the dependent
            // fields.
            data.Text = Properties.Settings.Default.selected_item1;
            // Only after a finished run does the results button follow whether the model dataset
            // still exists.
            if (status.Text == "実行が終了しました")
            {
                if (System.IO.File.Exists(rootfolder + @"\statmodel\" + ParameterEstimates.Text + @"\" + ParameterEstimates.Text + Properties.Settings.Default.datatype))
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }
            }
            cancel.Visible = true;
            hissu_chk();
        }
        /// <summary>
        /// Two-state picker. The "..." click fills varlistBox with the dataset's variables, and the
        /// "セット" click writes the selected one into y and ytype. Other buttons stay hidden in
        /// between.
        /// </summary>
        private void y_btn_Click(object sender, System.EventArgs e)
        {
            data_btn.Visible = false;
            y_btn.Visible = true;
            target_btn.Visible = false;
            classx_btn.Visible = false;
            numx_btn.Visible = false;
            testdata_btn.Visible = false;
            labeldat_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            html2.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;

            String rootfolder = Properties.Settings.Default.rootfolder;
            String tempfile = rootfolder + @"\y.txt";
            varlistBox.SelectionMode = SelectionMode.One;
            if (y_btn.Text == "...")
            {
                // Each varlist.txt line is read with the second blank-separated field as the
                // variable name and the first character after it as its type.
                tempfile = rootfolder + @"\data\" + data.Text + @"\" + "varlist.txt";
                varlistBox.Visible = true;
                string rline;
                ArrayList list = new ArrayList();
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();
                try
                {
                    // The file is opened with shared read/write, so reading still works while
                    // another process has it open. Any exception ends filling silently; the list
                    // keeps what was added and still gets [クリア].
                    using (System.IO.FileStream fs = new System.IO.FileStream(tempfile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((rline = sr.ReadLine()) != null)
                        {
                            list.Add(rline);
                        }
                        for (int k = 0; k < list.Count; k++)
                        {
                            // The current dependent variable is left out, so it is not offered
                            // again.
                            if (list[k].ToString().Split(' ')[1] != y.Text)
                            {
                                varlistBox.Items.Add(list[k]);
                                varlistBox1.Items.Add(list[k]);
                            }
                        }
                        // Builds a name-ordered copy by moving field 1 to the front, sorting, then
                        // moving it back. "3 AGE N Age" becomes "AGE 3 N Age" for sorting and
                        // returns as "3 AGE N Age". Array.Sort compares strings with culture
                        // rules.
                        String[] tmp = new String[varlistBox.Items.Count];
                        if (varlistBox.Items.Count >= 1)
                        {
                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                String[] tmp0 = varlistBox1.Items[i].ToString().Split(' ');
                                tmp[i] = tmp0[1];
                                for (int j = 0; j < tmp0.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        tmp[i] = tmp[i] + " " + tmp0[j];
                                    }
                                }
                            }
                            Array.Sort(tmp);
                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                String[] tmp0 = tmp[i].Split(' ');
                                tmp[i] = tmp0[1];
                                for (int j = 0; j < tmp0.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        tmp[i] = tmp[i] + " " + tmp0[j];
                                    }
                                }
                                varlistBox2.Items.Add(tmp[i]);
                            }
                        }
                    }
                }
                catch
                {
                }
                // varlistBox1 keeps file order and varlistBox2 keeps name order. All three lists
                // end with [クリア] so the user can empty y.
                varlistBox.Items.Add("[クリア]");
                varlistBox1.Items.Add("[クリア]");
                varlistBox2.Items.Add("[クリア]");
                y_btn.Text = "セット";
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;
                varlistBox.Refresh();
            }
            else if (y_btn.Text == "セット")
            {
                // Selection mode One allows at most one item. "3 AGE N Age" yields y "AGE" and
                // ytype "N". Setting y raises y_TextChanged, which clears target and resets the
                // captions.
                int delimiter;
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    string sel_item = varlistBox.SelectedItems[i].ToString();
                    if (sel_item == "[クリア]")
                    {
                        y.Text = "";
                        break;
                    }
                    else
                    {
                        delimiter = sel_item.IndexOf(" ");
                        string sel_item2 = sel_item.Substring(delimiter + 1);
                        delimiter = sel_item2.IndexOf(" ");
                        string sel_item3 = sel_item2.Substring(0, delimiter);
                        y.Text = sel_item3;
                        ytype.Text = sel_item2.Substring(delimiter + 1, 1);
                    }
                }
                y_btn.Text = "...";
                varlistBox.Visible = false;
                if (status.Text == "実行が終了しました")
                {
                    html.Visible = true;
                }
                hissu_chk();
                sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// Lists the distinct values of y by running a SAS program. Values are written to
        /// rootfolder\target.txt, shown in varlistBox, and the chosen one is stored in target on
        /// the second click.
        /// </summary>
        private void target_btn_Click(object sender, System.EventArgs e)
        {
            data_btn.Visible = false;
            y_btn.Visible = false;
            target_btn.Visible = true;
            classx_btn.Visible = false;
            numx_btn.Visible = false;
            testdata_btn.Visible = false;
            labeldat_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            html2.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;

            String rootfolder = Properties.Settings.Default.rootfolder;
            String tempfile = rootfolder + @"\target.txt";
            varlistBox.SelectionMode = SelectionMode.One;
            if (target_btn.Text == "...")
            {
                // format y with no format name removes any attached format, so PROC FREQ groups
                // raw values and the put step writes one value per line.
                String tmpstr0 = String.Format("libname data \"{0}\";\r\n", datadir.Text + @"\" + data.Text) + "options nofmterr;\r\n";
                String tmpstr1 = "libname library (data);\r\n" + String.Format("proc freq data=data.{0}(keep={1});tables {1}/noprint out=_contents(keep={1});format {1};run;\r\n", data.Text, y.Text);
                String tmpstr2 = String.Format("data _null_;set _contents;file '{0}';put {1};run;", tempfile, y.Text);
                String tmpstr = tmpstr0 + tmpstr1 + tmpstr2;

                String tmpp = System.Environment.GetEnvironmentVariable("windir");

                StreamWriter file_obj1 = new StreamWriter(pgm_sas.Text);
                file_obj1.WriteLine(tmpstr);
                file_obj1.Close();
                // SAS実行部分、バックグラウンドで実行し、終了するまで待つ、という処理
                Process uProc1 = Process.Start(new ProcessStartInfo
                {
                    FileName = submit_bat.Text,
                    CreateNoWindow = true,
                    UseShellExecute = false
                });
                // Waits for the batch file, because the value file must be complete before it is
                // read.
                uProc1.WaitForExit();


                DateTime update_time = System.DateTime.Now;
                DateTime logstart = System.DateTime.Parse("2011/7/1 00:00:00");
                varlistBox.Visible = true;
                string rline;
                ArrayList list = new ArrayList();
                ArrayList list_tmp = new ArrayList();
                varlistBox.Items.Clear();
                // If the SAS step wrote no file, only [クリア] is offered.
                if (System.IO.File.Exists(tempfile))
                using (System.IO.FileStream fs = new System.IO.FileStream(tempfile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    while ((rline = sr.ReadLine()) != null)
                    {
                        list.Add(rline);
                    }
                    for (int k = 0; k < list.Count; k++)
                    {
                        varlistBox.Items.Add(list[k]);
                    }
                    varlistBox.Refresh();
                }
                varlistBox.Items.Add("[クリア]");
                target_btn.Text = "セット";
                // Removed after reading so stale values never appear on the next click.
                // File.Delete does not throw when the file is absent.
                System.IO.File.Delete(tempfile);
             }
            else if (target_btn.Text == "セット")
            {
                // Numeric ytype "N" values are used as is; others are wrapped in double quotes, so
                // A becomes "A". Setting target raises target_TextChanged, which trims outside the
                // quotes and resets captions.
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    string sel_item = varlistBox.SelectedItems[i].ToString();
                    if (sel_item == "[クリア]")
                    {
                        target.Text = "";
                        break;
                    }
                    else if (ytype.Text == "N")
                    {
                        target.Text = sel_item;
                    }
                    else
                    {
                        target.Text = "\"" + sel_item + "\"";
                    }
                }
                target_btn.Text = "...";
                varlistBox.Visible = false;
                // After a finished run the results button again follows whether the model dataset
                // file exists.
                if (status.Text == "実行が終了しました")
                {
                    if (System.IO.File.Exists(rootfolder + @"\statmodel\" + ParameterEstimates.Text + @"\" + ParameterEstimates.Text + Properties.Settings.Default.datatype))
                    {
                        html.Visible = true;
                    }
                    else
                    {
                        html.Visible = false;
                    }
                }
                hissu_chk();
            }
        }
    }
    //クラス終了
}
