/*
 * Runs the generated analysis program behind the gain chart form and handles the form's other
 * buttons and settings. The run button saves every field to user settings and calls generate_code.
 * It then writes the program file with an extra step that copies the result dataset into the
 * gain_data library, and starts the batch file as a child process whose output lines are
 * marshalled onto the UI thread into textBox1. A one-second timer turns the button into an
 * interrupt button. Either the interrupt branch or Process_Exited then checks whether
 * obrazo_gainchart.html was written after the start time, and if so archives it under html\temp
 * and moves it into html\gainchart. Hidden text boxes chuudan, result, chk, Submit_time and
 * Update0 carry the state these handlers share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
    public partial class obrazo_gainchart : Form
    {
        /////////////////////すべてが始まるところ//////////////////
        private void submit_Click(object sender, EventArgs e)
        {
            // The caption on submit selects the mode: the run caption starts a job, and the
            // interrupt caption, which timer1_Tick sets once a job is running, offers to stop it.
            if (submit.Text == "実行")
            {
                // chuudan "N" means no interrupt dialog is open; Process_Exited disposes
                // gainchart_chudan only when this reads "Y".
                chuudan.Text = "N";
                html.Visible = false;
                cancel.Visible = false;
                otherbtn_invisible(submit);
                data_where_var_btn.Visible = false;
                data_where_value_btn.Visible = false;
                groupvar_btn.Visible = false;
                String path = Properties.Settings.Default.rootfolder;
                // Previous outputs in html\gainchart are removed so an old chart cannot be shown
                // for this run; GetFiles throws if that folder is missing.
                foreach (string p in Directory.GetFiles(path + "\\html\\gainchart", "*.*"))
                {
                    File.Delete(p);
                }
                // result "N" means no interrupt has been confirmed; Process_Exited does its
                // post-run archiving only while it still reads "N".
                result.Text = "N";
                // The chosen comparison operator is copied into the hidden text box before saving,
                // so the saved setting and the generated code both use the current selection.
                if (data_where_hikaku_combo.SelectedItem != null) data_where_hikaku.Text = data_where_hikaku_combo.SelectedItem.ToString();
                //項目の保存
                Properties.Settings.Default.obrazo_gainchart_model = model.Text;
                Properties.Settings.Default.obrazo_gainchart_test = test.Text;
                Properties.Settings.Default.obrazo_gainchart_data = data.Text;
                Properties.Settings.Default.obrazo_gainchart_y = y.Text;
                Properties.Settings.Default.obrazo_gainchart_target = target.Text;
                Properties.Settings.Default.obrazo_gainchart_pred = pred.Text;
                Properties.Settings.Default.obrazo_gainchart_type = type.Text;
                Properties.Settings.Default.obrazo_gainchart_TP = TP.Text;
                Properties.Settings.Default.obrazo_gainchart_FP = FP.Text;
                Properties.Settings.Default.obrazo_gainchart_count = count.Text;
                Properties.Settings.Default.obrazo_gainchart_title = title.Text;
                Properties.Settings.Default.obrazo_gainchart_libdir = libdir.Text;
                Properties.Settings.Default.obrazo_gainchart_fext = fext.Text;
                Properties.Settings.Default.obrazo_gainchart_ytype = ytype.Text;
                Properties.Settings.Default.obrazo_gainchart_gain = _gain.Text;
                Properties.Settings.Default.obrazo_gainchart_pos = pos.Text;
                Properties.Settings.Default.obrazo_gainchart_groupnode = groupnode.Text;
                Properties.Settings.Default.obrazo_gainchart_groupnum = groupnum.Text;
                Properties.Settings.Default.obrazo_gainchart_groupvar = groupvar.Text;
                Properties.Settings.Default.obrazo_gainchart_relative = relative.Text;
                Properties.Settings.Default.obrazo_gainchart_data_where_var = data_where_var.Text;
                Properties.Settings.Default.obrazo_gainchart_data_where_hikaku = data_where_hikaku.Text;
                Properties.Settings.Default.obrazo_gainchart_data_where_value = data_where_value.Text;
                // Save persists all the values assigned above, so the form can restore the same
                // inputs the next time it opens.
                Properties.Settings.Default.Save();
                //プログラムを作成
                generate_code();
                /////ここから実行/////
                ///////////////////////////
                //実行プログラム作成
                string windir = System.Environment.GetEnvironmentVariable("windir");
                // pgm_sas.Text holds the path of the program file; this writer uses the default
                // UTF-8 encoding, which the re-encoding step below relies on.
                StreamWriter writer = new StreamWriter(pgm_sas.Text);
                // wpsは初期化ステートメントつけると途中停止
                if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
                {
                    // The appended statements point libref out at rootfolder\gain_data and copy
                    // the work dataset named by an underscore plus type into it under the _gain
                    // name; with type GAIN and _gain "_gain" this yields data out._gain; set
                    // _GAIN;run;.
                    writer.WriteLine(code.Text + string.Format("libname out \"{0}\";\r\n", path + "\\gain_data")
                        + string.Format("data out.{0};\r\n", _gain.Text)
                        + string.Format("set {0};run;\r\n", "_" + type.Text)
                        );
                }
                else
                {
                    // Other engines get a prefix that routes the log to the terminal with proc
                    // printto, so log lines arrive on standard output and stream into textBox1.
                    writer.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + code.Text + string.Format("libname out \"{0}\";\r\n", path + "\\gain_data")
                        + string.Format("data out.{0};\r\n", _gain.Text)
                        + string.Format("set {0};run;\r\n", "_" + type.Text)
                        );

                }

                // The writer must be closed before the same file is reopened below, or the reader
                // would not see the flushed text.
                writer.Close();


                //実行プログラムのエンコードを変える
                StreamReader sr = new StreamReader(pgm_sas.Text, System.Text.Encoding.GetEncoding("utf-8"));
                String sText = sr.ReadToEnd();
                sr.Close();
                StreamWriter writer2 = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                writer2.Write(sText);
                writer2.Close();

                //バッチファイル実行
                textBox1.Text = "";

                // myEvent must be set before the process starts, because process_DataReceived
                // invokes it for every output line.
                myEvent = new MyEventHandler(event_DataReceived);
                {

                    Process p = new Process();
                    p.StartInfo.FileName = submit_bat.Text;
                    p.StartInfo.CreateNoWindow = true; // コンソール・ウィンドウを開かない
                    p.StartInfo.UseShellExecute = false; // シェル機能を使用しない
                    p.StartInfo.RedirectStandardOutput = true; // 標準出力をリダイレクト
                    // OutputDataReceived is raised on a thread-pool thread, so its handler has to
                    // marshal to the UI thread before touching controls.
                    p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
                    p.Start();
                    // Asynchronous reading can only begin after Start, and it needs
                    // RedirectStandardOutput set beforehand.
                    p.BeginOutputReadLine();
                    p.EnableRaisingEvents = true;
                    // With SynchronizingObject set to the form, Exited is raised on the UI thread,
                    // so Process_Exited can update controls directly.
                    p.SynchronizingObject = this;
                    p.Exited += new EventHandler(Process_Exited);
                    status.Visible = true;
                    status.Text = "実行中です";
                    // The start time string serves two purposes: it is the baseline for the
                    // "output newer than start" check, and it is the key the interrupt branch uses
                    // to find this process by comparing StartTime.ToString().
                    DateTime a = p.StartTime;
                    Submit_time.Text = a.ToString();
                    // Update0 holds a fixed early timestamp. When the HTML output is missing,
                    // Process_Exited uses it as the output time, so the freshness test fails and
                    // archiving is skipped.
                    DateTime b = DateTime.Parse("2011/7/1 00:00:00");
                    Update0.Text = b.ToString();
                    // chk "0" lets the next timer tick switch the button to interrupt mode exactly
                    // once for this run.
                    chk.Text = "0";

                    // The timer is local and is not disabled here, so it keeps ticking every
                    // second; chk alone decides whether a tick does anything.
                    System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
                    myTimer.Tick += new EventHandler(this.timer1_Tick);
                    myTimer.Interval = 1000; // 1000ms = 1秒
                    myTimer.Enabled = true;

                    // The button stays hidden until the first timer tick shows it again with the
                    // interrupt caption.
                    submit.Visible = false;
                }
            }
            else if (submit.Text == "中断")
            {
                crossInstance = this;
                // chuudan "Y" marks the interrupt dialog as open, so if the job ends while it is
                // shown, Process_Exited disposes the dialog.
                chuudan.Text = "Y";
                gainchart_chudan.Instance.ShowDialog();
                // The process is killed only when result reads "Y" after the dialog has closed.
                if (result.Text == "Y")
                {
                    // Every process with the configured exename is checked, but only the one whose
                    // start time string equals Submit_time is killed, so other instances of the
                    // same program keep running.
                    foreach (Process p in Process.GetProcessesByName(Properties.Settings.Default.exename))
                    {

                        DateTime p_n = p.StartTime;

                        if (p_n.ToString() == Submit_time.Text)
                        {
                            p.Kill();
                            p.Close();
                        }

                    }

                    submit.Visible = false;




                    //プロセスが存在するかを調べて、中断かどうかを判定する
                    String path = Properties.Settings.Default.rootfolder;
                    // The run is judged by the output file rather than the process: a chart
                    // written after the start time means the job had finished before the kill.
                    String gain2 = path + "\\html\\obrazo_gainchart.html";

                    //中断の場合、処理を中断する
                    if (File.Exists(gain2))
                    {
                        DateTime time = File.GetLastWriteTime(gain2);   //出力ファイルの最終更新日時
                        DateTime time2 = DateTime.Parse(Submit_time.Text);   //プロセス実行日時


                        //ファイルの更新日を見て正常終了かどうかを判定する(事前チェック)
                        if (time > time2)
                        {



                            //*シートごとのタイトルを取り出す					

                            String crtime = Submit_time.Text.Replace("/", "");
                            // crtime makes the start time usable in a folder name: a value shaped
                            // like yyyy/M/d H:mm:ss becomes yyyyMd_Hmmss.
                            crtime = crtime.Replace(":", "");
                            crtime = crtime.Replace(" ", "_");

                            textBox1.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
                            System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            status.Visible = true;
                            status.Text = "実行が終了しました";
                            StreamReader sr = new StreamReader(path + "\\html\\obrazo_gainchart.html", System.Text.Encoding.GetEncoding("Shift_JIS"));
                            String text = sr.ReadToEnd();
                            sr.Close();
                            // Absolute prefixes of the form // plus rootfolder\html\ are stripped
                            // from the HTML, leaving plain file names so the page finds its
                            // companion files in whichever folder it is placed.
                            text = text.Replace("//" + path + "\\html\\", "");
                            StreamWriter writer = new StreamWriter(path + "\\html\\obrazo_gainchart.html", false, System.Text.Encoding.GetEncoding("shift_jis"));
                            writer.Write(text);
                            writer.Close();


                            //出力ファイルを移動する
                            File.Delete(path + "\\html\\gainchart\\obrazo_gainchart.html");
                            // Each run gets its own archive folder html\temp\<type>_<crtime>; with
                            // type GAIN the page is saved there as GAINCHART.html.
                            Directory.CreateDirectory(string.Format(path + "\\html\\temp\\{0}_{1}", type.Text, crtime));
                            File.Copy(path + "\\html\\obrazo_gainchart.html", string.Format(path + "\\html\\temp\\{0}_{1}\\{0}CHART.html", type.Text, crtime));
                            // Move fails if the target exists, which is why the old gainchart copy
                            // is deleted first.
                            File.Move(path + "\\html\\obrazo_gainchart.html", path + "\\html\\gainchart\\obrazo_gainchart.html");
                            // Old files with the settei_dev extension are cleared from gainchart,
                            // and then each new one in html is copied into the archive folder and
                            // moved into gainchart, next to the page.
                            foreach (string p in Directory.GetFiles(path + "\\html\\gainchart", "*." + Properties.Settings.Default.settei_dev))
                            {
                                File.Delete(p);
                            }
                            foreach (string htmlFile in Directory.GetFiles(path + "\\html", "*." + Properties.Settings.Default.settei_dev))
                            {
                                string result3 = Path.GetFileName(htmlFile);
                                File.Copy(htmlFile, string.Format(path + "\\html\\temp\\{0}_{1}\\" + result3, type.Text, crtime));
                                File.Move(htmlFile, path + "\\html\\gainchart\\" + result3);
                            }

                            if (System.Windows.Forms.MessageBox.Show("図を表示しますか？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // The archived copy is the one opened, so the viewer shows this
                                // run's chart even if gainchart is overwritten later.
                                string f = string.Format(path + "\\html\\temp\\{0}_{1}\\{0}CHART.html", type.Text, crtime);
                                Browse b = new Browse("表示", f);
                                // When disp_modal is "Y" the viewer is shown modeless with the
                                // active form as owner; otherwise it blocks until closed and is
                                // then disposed.
                                if (Properties.Settings.Default.disp_modal == "Y")
                                {
                                    b.Owner = ActiveForm;
                                    b.Show();
                                }
                                else
                                {
                                    b.ShowDialog();
                                    b.Dispose();
                                }

                                // The working copy was already moved, so this usually finds
                                // nothing; when it exists, the read-only flag is cleared first
                                // because Delete refuses read-only files.
                                FileInfo file = new FileInfo(path + "\\html\\obrazo_gainchart.html");
                                if (file.Exists)
                                {
                                    if ((file.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                    {
                                        file.Attributes = FileAttributes.Normal;
                                    }
                                    file.Delete();

                                }
                            }

                        }
                        //出力ファイルがプロセス実行後に更新されていない場合(最終更新日時＜プロセス実行日時）はエラー終了
                        else
                        {
                            // An output that was not updated after the start means the kill
                            // stopped the job before it produced a chart.
                            textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                            System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            status.Visible = true;
                            status.Text = "実行を中断しました";
                            html.Visible = false;
                        }
                    }
                    //ファイルが存在しない場合はエラー終了
                    else
                    {
                        textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                        System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        status.Visible = true;
                        status.Text = "実行を中断しました";
                        html.Visible = false;
                    }

                    // The button returns to run mode in every interrupt outcome, and the chart
                    // button is shown only if a chart is present in gainchart.
                    submit.Text = "実行";
                    submit.Visible = true;
                    if (File.Exists(path + "\\html\\gainchart\\obrazo_gainchart.html"))
                    {
                        html.Visible = true;
                        Refresh();
                    }
                    else
                    {
                        html.Visible = false;
                    }
                    cancel.Visible = true;

                    //SASログとSASリストファイルの削除
                    FileInfo file2 = new FileInfo("incpgm.log");
                    if (file2.Exists)
                    {

                        file2.Delete();
                    }
                    FileInfo file3 = new FileInfo("incpgm.lst");
                    if (file3.Exists)
                    {

                        file3.Delete();
                    }



                }
            }
        }


        //////今のプログラム内容出力処理/////
        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // Each received line is appended and the caret is moved to the end, so the box follows
            // the output as it arrives; the final null line at end of stream adds an empty line.
            textBox1.Text += e.Data + "\r\n";
            //スクロールを末行に持っていく。
            textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.Focus();
            textBox1.ScrollToCaret();
        }

        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {

            // Invoke blocks the reader thread until the UI thread has appended the line, which
            // keeps the output lines in order.
            this.Invoke(myEvent, new object[] { sender, e });
        }


        /// <summary>
        /// This handler runs after every exit, whether the job ended normally or was killed; the
        /// completion work is guarded by result so that it is done once.
        /// </summary>
        private void Process_Exited(Object sender, EventArgs e)
        {

            String path = Properties.Settings.Default.rootfolder;

            if (chuudan.Text == "Y")
            {
                // Closing the still-open interrupt dialog prevents it from lingering after the job
                // has already ended.
                gainchart_chudan.Instance.Dispose();
            }


            //SASログとSASリストファイルの削除
            FileInfo file2 = new FileInfo("incpgm.log");
            if (file2.Exists)
            {
                file2.Delete();
            }
            FileInfo file3 = new FileInfo("incpgm.lst");
            if (file3.Exists)
            {
                file3.Delete();
            }
            Process process = (Process)sender;
            // After a confirmed interrupt, result is "Y" and the interrupt branch has already
            // archived and reset the form, so this block is skipped.
            if (result.Text == "N")
            {
                submit.Visible = false;

                System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                status.Text = "実行が終了しました";

                //プロセスが終了した後の処理
                String gain2 = path + "\\html\\obrazo_gainchart.html";
                DateTime time;
                // A missing output falls back to the fixed early time in Update0, which forces the
                // freshness test below to fail.
                if (File.Exists(gain2)) { time = File.GetLastWriteTime(gain2); }
                else { time = DateTime.Parse(Update0.Text); }

                DateTime time2 = DateTime.Parse(Submit_time.Text);


                //ファイルの更新日を見て正常終了かどうかを判定する(事後チェック)
                if (time > time2)
                {
                    String crtime = Submit_time.Text.Replace("/", "");
                    crtime = crtime.Replace(":", "");
                    crtime = crtime.Replace(" ", "_");

                    StreamReader sr = new StreamReader(path + "\\html\\obrazo_gainchart.html", System.Text.Encoding.GetEncoding("Shift_JIS"));
                    String text = sr.ReadToEnd();
                    sr.Close();
                    text = text.Replace("//" + path + "\\html\\", "");
                    StreamWriter writer = new StreamWriter(path + "\\html\\obrazo_gainchart.html", false, System.Text.Encoding.GetEncoding("shift_jis"));
                    writer.Write(text);
                    writer.Close();


                    //出力ファイルを移動する
                    File.Delete(path + "\\html\\gainchart\\obrazo_gainchart.html");
                    Directory.CreateDirectory(string.Format(path + "\\html\\temp\\{0}_{1}", type.Text, crtime));
                    File.Copy(path + "\\html\\obrazo_gainchart.html", string.Format(path + "\\html\\temp\\{0}_{1}\\{0}CHART.html", type.Text, crtime));
                    File.Move(path + "\\html\\obrazo_gainchart.html", path + "\\html\\gainchart\\obrazo_gainchart.html");
                    foreach (string p in Directory.GetFiles(path + "\\html\\gainchart", "*." + Properties.Settings.Default.settei_dev))
                    {
                        File.Delete(p);
                    }
                    foreach (string htmlFile in Directory.GetFiles(path + "\\html", "*." + Properties.Settings.Default.settei_dev))
                    {
                        string result2 = Path.GetFileName(htmlFile);
                        File.Copy(htmlFile, string.Format(path + "\\html\\temp\\{0}_{1}\\" + result2, type.Text, crtime));
                        File.Move(htmlFile, path + "\\html\\gainchart\\" + result2);
                    }

                    if (System.Windows.Forms.MessageBox.Show("図を表示しますか？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        string f = string.Format(path + "\\html\\temp\\{0}_{1}\\{0}CHART.html", type.Text, crtime);
                        Browse b = new Browse("表示", f);
                        if (Properties.Settings.Default.disp_modal == "Y")
                        {
                            b.Owner = ActiveForm;
                            b.Show();
                        }
                        else
                        {
                            b.ShowDialog();
                            b.Dispose();
                        }

                        FileInfo file = new FileInfo(path + "\\html\\obrazo_gainchart.html");
                        if (file.Exists)
                        {
                            if ((file.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                            {
                                file.Attributes = FileAttributes.Normal;
                            }
                            file.Delete();

                        }
                    }


                    if (File.Exists(path + "\\html\\gainchart\\obrazo_gainchart.html"))
                    {
                        html.Visible = true;
                    }
                    else
                    {
                        html.Visible = false;
                    }

                }

                // chk "1" keeps later timer ticks from turning the button back into an interrupt
                // button after the job has ended.
                chk.Text = "1";
                submit.Text = "実行";
                submit.Visible = true;
                cancel.Visible = true;

            }


            hissu_chk();


            // The output-name box is yellow when empty. It is light blue, with an overwrite
            // warning and a view button, when rootfolder\gain_data\<_gain><datatype> already
            // exists, as it will after a successful run. Otherwise it is white.
            if (_gain.Text == "")
            {
                _gain.BackColor = Color.Yellow;
                sasdisp_btn4.Visible = false;

            }
            else
            {
                if (File.Exists(path + "\\gain_data\\" + _gain.Text + Properties.Settings.Default.datatype))
                {
                    _gain.BackColor = Color.LightBlue;
                    textBox1.AppendText("\r\n" + string.Format(" 注意: 座標値出力データ={0}", _gain.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                    sasdisp_btn4.Visible = true;
                    Refresh();
                }
                else
                {
                    _gain.BackColor = Color.White;
                    sasdisp_btn4.Visible = false;
                }

            }
        }




        //////////////////// 図を表示ボタン ///////////////////
        private void html_Click_1(object sender, EventArgs e)
        {
            // This button always opens the published copy in html\gainchart, not the per-run
            // archive.
            String path = Properties.Settings.Default.rootfolder;
            String gain = path + "\\html\\gainchart\\obrazo_gainchart.html";
            Browse b = new Browse("表示", @gain);
            if (Properties.Settings.Default.disp_modal == "Y")
            {
                b.Owner = ActiveForm;
                b.Show();
            }
            else
            {
                b.ShowDialog();
                b.Dispose();

            }

            //一時ファイルを削除する
            FileInfo file = new FileInfo(path + "\\html\\obrazo_gainchart.html");
            if (file.Exists)
            {
                if ((file.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    file.Attributes = FileAttributes.Normal;
                }
                file.Delete();

            }
        }


        private void cancel_Click_1(object sender, EventArgs e)
        {
            // While the variable picker is open, cancel closes it and resets the picker captions
            // to "...", so the next click reopens a list instead of applying a selection;
            // otherwise cancel closes the form.
            if (varlistBox.Visible == true)
            {
                model_btn.Text = "...";
                test_btn.Text = "...";
                data_btn.Text = "...";
                y_btn.Text = "...";
                target_btn.Text = "...";
                pred_btn.Text = "...";
                TP_var_btn.Text = "...";
                FP_var_btn.Text = "...";
                count_var_btn.Text = "...";
                data_where_var_btn.Text = "...";
                data_where_value_btn.Text = "...";
                groupvar_btn.Text = "...";


                sort_btn.Visible = false;
                varlistBox.Visible = false;
                hissu_chk();



            }
            else
            {
                Close();
            }
        }

        ////////////////////　リセットボタン　///////////////////
        private void reset_allparm_btn_Click(object sender, EventArgs e)
        {
            // Reset restores the defaults: type GAIN, TP 1, FP -1, count 1, group count 10,
            // relative N, positive side Y, and output name _gain.
            model.Text = "";
            test.Text = "";
            data.Text = "";
            y.Text = "";
            target.Text = "";
            pred.Text = "";
            type.Text = "GAIN";
            TP.Text = "1";
            FP.Text = "-1";
            count.Text = "1";
            title.Text = "";
            libdir.Text = "";
            fext.Text = "";
            ytype.Text = "";
            _gain.Text = "_gain";
            sasdisp_btn3.Visible = false;
            textBox1.Text = "";
            pos.Text = "Y";
            groupvar.Text = "";
            groupnum.Text = "10";
            relative.Text = "N";
            textBox1.Text = "";
            data_where_var.Text = "";
            data_where_var_btn.Text = "...";
            data_where_hikaku_combo.Text = "=";
            data_where_value.Text = "";
            data_where_value_btn.Text = "...";
            hissu_chk();
        }



        ///////////////////////// ボタンの文字を変更し、リストボックスに表示する処理 ///////////////////////////

        //２．並び替えボタン
        private void sort_btn_Click(object sender, EventArgs e)
        {
            // varlistBox1 holds the definition order and varlistBox2 the alphabetical order. Items
            // are copied by index, so both lists must be at least as long as varlistBox, which
            // holds because all three are filled together, including the clear entry.
            if (sort_btn.Text == "ABC順に並べ替え")
            {

                for (int i = 0; i < varlistBox.Items.Count; i++)
                {
                    varlistBox.Items[i] = varlistBox2.Items[i];
                }
                sort_btn.Text = "定義順に並べ替え";
            }
            else
            {

                for (int i = 0; i < varlistBox.Items.Count; i++)
                {
                    varlistBox.Items[i] = varlistBox1.Items[i];
                }
                sort_btn.Text = "ABC順に並べ替え";
            }
        }


        //　プログラムのタイトルを表示ボタン
        private void sasdisp_btn_Click(object sender, EventArgs e)
        {
            sas_tools dmtcl = new sas_tools();
            dmtcl.Sasdisp("treemodel\\" + model.Text, model.Text, "N");
        }

        //　プログラムのタイトルを表示ボタン
        private void sasdisp_btn2_Click(object sender, EventArgs e)
        {
            sas_tools dmtcl = new sas_tools();
            dmtcl.Sasdisp("treemodel\\" + test.Text, test.Text, "N");
        }

        //データのタイトルを表示ボタン
        private void sasdisp_btn3_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult result_3;
            // disp_obs "MAX" asks about showing all rows; any other value is shown in the prompt
            // as the number of leading rows.
            if (disp_obs.Text == "MAX")
            {
                result_3 = System.Windows.Forms.MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            }
            else
            {
                result_3 = System.Windows.Forms.MessageBox.Show(string.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text), "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            }
            if (result_3 == System.Windows.Forms.DialogResult.Yes)
            {
                sas_tools dmtcl = new sas_tools();
                // The view runs only on Yes, and the trailing "Y" is passed only here, while the
                // other view buttons pass "N".
                dmtcl.Sasdisp("data\\" + data.Text, data.Text, "Y");
            }
        }

        //データのタイトルを表示ボタン
        private void sasdisp_btn4_Click(object sender, EventArgs e)
        {
            sas_tools dmtcl = new sas_tools();
            dmtcl.Sasdisp("gain_data", _gain.Text, "N");
        }


        //データ名の入力チェック
        private void _gain_TextChanged(object sender, EventArgs e)
        {
            // Assigning the trimmed text raises TextChanged again only when trimming changed
            // something, and that nested call finds nothing left to trim, so it stops after one
            // level.
            _gain.Text = _gain.Text.Trim();
            sas_tools dmtcl = new sas_tools();
            dmtcl.Sasname_chk(_gain);
            // Editing the output name resets every picker caption to "..." and hides the list,
            // dropping any picker that was half open.
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;

            //フォルダ名取得
            String path = Properties.Settings.Default.rootfolder;

            //////////////////////////　実行ボタン表示判定　//////////////////
            if (_gain.Text != "" && Properties.Settings.Default.settei_dev != "")
            {
                // Run is offered only when an output name and settei_dev are set and either a
                // model is given or all of data, y, target and pred are filled.
                if (model.Text != "" || (data.Text != "" && y.Text != "" && target.Text != "" && pred.Text != ""))
                {
                    submit.Visible = true;
                }
                else
                {
                    submit.Visible = false;
                }
            }
            else
            {
                submit.Visible = false;
            }

            //////////////////////////　データ存在時のメッセージ提示　//////////////////
            if (_gain.Text == "")
            {
                _gain.BackColor = Color.Yellow;
                sasdisp_btn4.Visible = false;
            }
            else
            {
                if (File.Exists(path + "\\gain_data\\" + _gain.Text + Properties.Settings.Default.datatype))
                {
                    textBox1.Text = "";
                    _gain.BackColor = Color.LightBlue;
                    textBox1.AppendText("\r\n" + string.Format(" 注意: 座標値出力データ={0}", _gain.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                    sasdisp_btn4.Visible = true;
                    Refresh();
                }
                else
                {
                    _gain.BackColor = Color.White;
                    sasdisp_btn4.Visible = false;
                }
            }
        }

        private void timer1_Tick(Object sender, EventArgs e)
        {

            // Only the first tick after a start acts, because it sets chk to "1" at once.
            if (chk.Text == "0")
            {
                submit.Text = "中断";
                chk.Text = "1";
                submit.Visible = true;


            }
        }

        private void radio_pos_CheckedChanged(object sender, EventArgs e)
        {

            // Both radio handlers derive the state from radio_pos alone, so whichever of them
            // fires, the result is the same: pos "Y" with TP/FP labels, or pos "N" with TN/FN
            // labels.
            if (radio_pos.Checked)
            {
                pos.Text = "Y";
                label5.Text = "出現する判断が正しい場合の収入単価 (TP=)";
                label6.Text = "出現する判断が誤りの場合の損失単価 (FP=)";
            }
            else
            {
                pos.Text = "N";
                label5.Text = "出現しない判断が正しい場合の収入単価 (TN=)";
                label6.Text = "出現しない判断が誤りの場合の損失単価 (FN=)";

            }

            // The program text is regenerated immediately so it reflects the chosen side.
            generate_code();
            hissu_chk();
        }

        private void radio_neg_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_pos.Checked)
            {
                pos.Text = "Y";
                label5.Text = "出現する判断が正しい場合の収入単価 (TP=)";
                label6.Text = "出現する判断が誤りの場合の損失単価 (FP=)";
            }
            else
            {
                pos.Text = "N";
                label5.Text = "出現しない判断が正しい場合の収入単価 (TN=)";
                label6.Text = "出現しない判断が誤りの場合の損失単価 (FN=)";

            }

            generate_code();
            hissu_chk();

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected row limit is written to the hidden box and saved at once, so it applies
            // to the data view prompt and survives a restart.
            disp_obs.Text = comboBox1.SelectedItem.ToString();
            Properties.Settings.Default.disp_obs = disp_obs.Text;
            Properties.Settings.Default.Save(); // ユーザー設定を保存します。

        }

        private void varlabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            if (varlabel_chk.Checked)
            {
                Properties.Settings.Default.varlabel_chk = true;
            }
            else
            {
                Properties.Settings.Default.varlabel_chk = false;
            }
            Properties.Settings.Default.Save(); // ユーザー設定を保存します。
        }

        private void vallabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            if (vallabel_chk.Checked)
            {
                Properties.Settings.Default.vallabel_chk = true;
            }
            else
            {
                Properties.Settings.Default.vallabel_chk = false;
            }
            Properties.Settings.Default.Save(); // ユーザー設定を保存します。
        }

        private void disp_modal_CheckedChanged(object sender, EventArgs e)
        {
            if (disp_modal.Checked)
            {
                Properties.Settings.Default.disp_modal = "Y";
            }
            else
            {
                Properties.Settings.Default.disp_modal = "N";
            }
            Properties.Settings.Default.Save(); // ユーザー設定を保存します。
        }

        private void data_where_var_TextChanged(object sender, EventArgs e)
        {
            // The comparison value is cleared because a value picked for the previous variable no
            // longer applies to the new one.
            data_where_value.Text = "";
            generate_code();
            hissu_chk();
        }

        ////////////////////　データを絞り込む変数名ボタン　///////////////////

        private void data_where_var_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(data_where_var_btn);
            SelectNextControl(ActiveControl, false, true, true, true);
            String path = Properties.Settings.Default.rootfolder;

            //////////////　変数リストボックスへの列変数名表示　/////////////////

            String txtPath2 = path + @"\data_where_var.txt";
            // Single selection means the set branch below applies at most one variable.
            varlistBox.SelectionMode = SelectionMode.One;
            if (data_where_var_btn.Text == "...")
            {
                // In list mode the variable list is read from data\<data>\varlist.txt, which
                // replaces the initial path.
                txtPath2 = path + "\\data\\" + data.Text + @"\varlist.txt";
                varlistBox.Visible = true;
                string sLine = "";
                System.Collections.ArrayList arrText = new System.Collections.ArrayList();
                varlistBox.Items.Clear();

                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();

                //データの読み込み
                try
                {

                    // FileShare.ReadWrite allows the list to be read while another process still
                    // has the file open.
                    using (FileStream fs = new FileStream(txtPath2, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                    {

                        //リストボックスに追加
                        while ((sLine = sr.ReadLine()) != null)
                        {
                            arrText.Add(sLine);
                        }


                        for (int i = 0; i < arrText.Count; i++)
                        {
                            String[] vals = arrText[i].ToString().Split(' ');
                            varlistBox.Items.Add(arrText[i]);
                            varlistBox1.Items.Add(arrText[i]);
                        }


                        //リストボックスの中身を一次元配列にコピー
                        string[] str = new string[varlistBox.Items.Count];
                        if (varlistBox.Items.Count >= 1)
                        {

                            //並び換えしやすいように順序を替える１
                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                // Each line is space-separated with the variable name in field 1.
                                // Moving that field to the front lets Array.Sort order by name: "3
                                // AGE N" becomes "AGE 3 N", and it is swapped back afterwards.
                                String[] str2 = varlistBox1.Items[i].ToString().Split(' ');
                                str[i] = str2[1];
                                for (int a = 0; a < str2.Length; a++)
                                {
                                    if (a != 1)
                                    {
                                        str[i] = str[i] + " " + str2[a];
                                    }
                                }
                            }

                            //並び替えたリストボックスの要素をコピー
                            Array.Sort(str);


                            //並び換えしやすいようにもとに戻す２
                            for (int a = 0; a < varlistBox.Items.Count; a++)
                            {
                                // The swap is undone the same way: "AGE 3 N" splits into AGE, 3, N
                                // and is rebuilt as "3 AGE N" for the alphabetical list.
                                String[] str3 = str[a].Split(' ');
                                str[a] = str3[1];
                                for (int b = 0; b < str3.Length; b++)
                                {
                                    if (b != 1)
                                    {
                                        str[a] = str[a] + " " + str3[b];
                                    }
                                }
                                varlistBox2.Items.Add(str[a]);

                            }

                        }
                    }
                }
                catch
                {
                }



                // The clear entry is added to all three lists so their indexes stay aligned for
                // sort_btn, even when loading failed and the lists are otherwise empty.
                varlistBox.Items.Add("[クリア]");

                varlistBox1.Items.Add("[クリア]");
                varlistBox2.Items.Add("[クリア]");

                // Changing the caption to "セット" makes the next click apply the selection instead
                // of reloading the list.
                data_where_var_btn.Text = "セット";
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;



                varlistBox.Refresh();

            }
            else if (data_where_var_btn.Text == "セット")
            {
                int count;
                String listitem;
                String data_txt;
                for (int a = 0; a < varlistBox.SelectedItems.Count; a++)
                {
                    listitem = varlistBox.SelectedItems[a].ToString();

                    listitem = varlistBox.SelectedItems[a].ToString();

                    // Choosing the clear entry blanks the variable and stops without setting a
                    // type.
                    if (listitem == "[クリア]")
                    {
                        data_where_var.Text = "";
                        break;

                    }
                    else
                    {
                        // The name is the text between the first and second spaces, and the type
                        // is the first character after the name. For example, "3 AGE N 8" gives
                        // AGE with type N.
                        count = listitem.IndexOf(" ");
                        String data_txt2 = listitem.Substring(count + 1);
                        count = data_txt2.IndexOf(" ");
                        data_txt = data_txt2.Substring(0, count);
                        data_where_var.Text = data_txt;
                        data_where_vartype.Text = data_txt2.Substring(count + 1, 1);
                    }
                }

                data_where_var_btn.Text = "...";

                //変数選択ウィンドウ非表示
                varlistBox.Visible = false;

                //「戻る」が残像するので	
                if (File.Exists(path + "\\html\\gainchart\\obrazo_gainchart.html"))
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }
                generate_code();
                hissu_chk();


                //ソートボタンを隠す	
                sort_btn.Visible = false;

            }
        }

        ////////////////////　列変数コンボボックス　///////////////////
        private void data_where_hikaku_combo_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The combo's text is mirrored into the hidden operator box, and the program is
            // regenerated from it.
            data_where_hikaku.Text = data_where_hikaku_combo.Text;

            generate_code();

        }
        private void data_where_value_TextChanged(object sender, EventArgs e)
        {
            // Every edit of the comparison value regenerates the program so the data filter stays
            // current.
            generate_code();
            hissu_chk();
        }
    }
}
