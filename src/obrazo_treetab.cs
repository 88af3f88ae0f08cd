/*
 * Collects the parameters for a %dmt_treetab macro call, turns them into SAS program text, runs
 * that program through a batch file and publishes the HTML it produces. The constructor restores
 * the saved inputs. Every change handler then calls generate_code, which rebuilds the program text
 * and its preview, followed by hissu_chk, which decides which buttons are shown. submit_Click
 * saves the inputs, writes pgm.sas and starts submit.bat with its output redirected into the log
 * box. It then lets Process_Exited or the abort branch copy the fresh HTML into the html\treetab
 * and html\temp folders. Hidden labels hold the shared run state: chk, chuudan, result,
 * Submit_time and Update0.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;

namespace WindowsFormsApplication1
{
    public partial class obrazo_treetab : Form
    {
        /// <summary>
        /// Builds the form from the saved settings, rejects saved model, test or label-data names
        /// whose dataset file is gone, forces detail to N and print to Y, and then runs
        /// generate_code and hissu_chk once so the preview and the buttons match the restored
        /// values.
        /// </summary>
        public obrazo_treetab()
        {
            // Must run first, because it creates every control that the following lines write to.
            InitializeComponent();

            string rootfolder = Properties.Settings.Default.rootfolder;
            string exefile = Properties.Settings.Default.exefile;
            lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;

            // The working folders are all derived from the rootfolder setting; for a rootfolder of
            // C:\work, datadir becomes C:\work\data and modeldir becomes C:\work\treemodel. These
            // replace the paths baked into the designer.
            datadir.Text = rootfolder + "\\data";
            pgm_sas.Text = rootfolder + "\\pgm.sas";
            submit_bat.Text = rootfolder + "\\submit.bat";
            htmldir.Text = rootfolder + "\\html";
            modeldir.Text = rootfolder + "\\treemodel";

            // Order matters here. When this assignment actually changes the text, it fires
            // model_TextChanged, which resets test, parent, depth, outtab, labeldat, title and
            // detail and reads files under rootfolder\treemodel. The saved values must therefore
            // be assigned after model, or that handler would overwrite them.
            model.Text = Properties.Settings.Default.obrazo_treetab_model;
            test.Text = Properties.Settings.Default.obrazo_treetab_test;
            parent.Text = Properties.Settings.Default.obrazo_treetab_parent;
            depth.Text = Properties.Settings.Default.obrazo_treetab_depth;
            outtab.Text = Properties.Settings.Default.obrazo_treetab_outtab;
            labeldat.Text = Properties.Settings.Default.obrazo_treetab_labeldat;
            detail.Text = Properties.Settings.Default.obrazo_treetab_detail;
            print.Text = Properties.Settings.Default.obrazo_treetab_print;
            title.Text = Properties.Settings.Default.obrazo_treetab_title;
            lablibdir.Text = Properties.Settings.Default.obrazo_treetab_lablibdir;
            labfext.Text = Properties.Settings.Default.obrazo_treetab_labfext;

            disp_obs.Text = Properties.Settings.Default.disp_obs;

            // Assigning Checked fires disp_modal_CheckedChanged, which writes the same value back
            // to the settings and saves them.
            if (Properties.Settings.Default.disp_modal == "Y")
            {
                disp_modal.Checked = true;
            }
            else
            {
                disp_modal.Checked = false;
            }

            

            // For a saved model m1, this checks for rootfolder\treemodel\m1\m1 followed by the
            // datatype setting. If that file is missing, every input falls back to the defaults
            // also used by reset_allparm_btn_Click.
            if (model.Text != "" && !System.IO.File.Exists(rootfolder + "\\treemodel\\" + model.Text + "\\" + model.Text + Properties.Settings.Default.datatype))
            {
                model.Text = "";
                test.Text = "";
                parent.Text = "N";
                depth.Text = "";
                outtab.Text = "_treetab";
                labeldat.Text = "";
                detail.Text = "N";
                print.Text = "Y";
                title.Text = "";
                lablibdir.Text = "";
                labfext.Text = "";
            }

            // The test model is checked under treemodel in the same way as model. Only test is
            // cleared when its file is absent.
            if (test.Text != "" && !System.IO.File.Exists(rootfolder + "\\treemodel\\" + test.Text + "\\" + test.Text + Properties.Settings.Default.datatype))
            {
                test.Text = "";
            }

            // Label datasets live under the data folder rather than treemodel, so they are checked
            // at rootfolder\data\<name>\<name> plus the datatype setting.
            if (labeldat.Text != "" && !System.IO.File.Exists(rootfolder + "\\data\\" + labeldat.Text + "\\" + labeldat.Text + Properties.Settings.Default.datatype))
            {
                labeldat.Text = "";
            }

            // varlistBox is the shared pick list used by the parent and depth buttons. It stays
            // hidden until one of those buttons fills it.
            varlistBox.Text = "";
            varlistBox.Visible = false;

            status.Visible = false;
            submit.Visible = false;
            html.Visible = false;

            html.Text = "前回" + Environment.NewLine + "表示";

            textBox1.Text = "";

            // The saved detail and print values are overridden here. Setting the radio buttons
            // fires their CheckedChanged handlers, and these write detail.Text and print.Text
            // again. The values end as N and Y, matching the radios.
            detail.Text = "N";
            radio_detail_Y.Checked = false;
            radio_detail_N.Checked = true;
            print.Text = "Y";
            radio_print_Y.Checked = true;
            radio_print_N.Checked = false;

            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            sasdisp_btn4.Visible = false;

            // Empty label-library settings default to the data folder and to the datatype setting.
            if (lablibdir.Text == "")
            {
                lablibdir.Text = rootfolder + "\\data";
            }

            if (labfext.Text == "")
            {
                labfext.Text = Properties.Settings.Default.datatype;
            }

            // Called before hissu_chk so the preview in textBox2 reflects the restored values.
            // hissu_chk then sets the visibility and colours from the same values.
            generate_code();

            // The 前回表示 (previous result) button is offered only when a result copied by an earlier
            // run still exists in html\treetab.
            if (System.IO.File.Exists(rootfolder + "\\html\\treetab\\obrazo_treetab.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }

            hissu_chk();
        }
        /// <summary>
        /// Static, so it holds at most one form at a time. submit_Click sets it to this form
        /// immediately before it opens the abort dialog.
        /// </summary>
        private static obrazo_treetab _crossInstance;
        public static obrazo_treetab crossInstance { set { _crossInstance = value; } get { return _crossInstance; } }

        /// <summary>
        /// Wraps the hidden result label. submit_Click sets it to N at each run. Process_Exited
        /// runs its completion path only while it reads N, and the abort branch kills the process
        /// only when it reads Y after the dialog closes.
        /// </summary>
        public string textBoxText { set { result.Text = value; } get { return result.Text; } }


        /// <summary>
        /// Rebuilds the SAS program from the current control values into fourteen fragments. The
        /// full program goes into the hidden code label, which submit_Click writes to pgm.sas. A
        /// subset goes into disp_code and is shown in textBox2. Fragment 3 opens the macro call,
        /// fragments 4 to 13 each add an optional ",name=value" argument, and the closing
        /// parenthesis is appended after the loop.
        /// </summary>
        internal void generate_code()
        {
            string rootfolder = Properties.Settings.Default.rootfolder;

            code.Text = "";
            disp_code.Text = "";

            string[] code_ary = new string[14];

            // The model library always points at modeldir\<model>. The testmdl library is declared
            // only when a test model is chosen, so that ",test=testmdl.x" in fragment 4 has a
            // library to resolve against. Output always goes to rootfolder\treetab_data, which is
            // where hissu_chk looks for an existing outtab dataset.
            if (test.Text == "")
            {
                code_ary[0] =
                      String.Format("libname model \"{0}\";\r\n", modeldir.Text + "\\" + model.Text)
                    + String.Format("libname outtab \"{0}\";\r\n", rootfolder + "\\treetab_data")
                    + "options nofmterr;\r\n";
            }
            else
            {
                code_ary[0] =
                      String.Format("libname model \"{0}\";\r\n", modeldir.Text + "\\" + model.Text)
                    + String.Format("libname testmdl \"{0}\";\r\n", modeldir.Text + "\\" + test.Text)
                    + String.Format("libname outtab \"{0}\";\r\n", rootfolder + "\\treetab_data")
                    + "options nofmterr;\r\n";
            }


            // Points the stored-macro library at the folder holding the SASMACRFILE setting; for
            // C:\mac\lib.sas7bcat this is C:\mac. This makes %dmt_treetab resolve from the stored
            // macro catalog.
            code_ary[1] =
                  String.Format("libname mstore1 \"{0}\";\r\n", System.IO.Path.GetDirectoryName(lblSASMACR.Text))
                + "options mstored sasmstore=mstore1;\r\n";

            code_ary[2] =
                  "ods listing;\r\n";

        

            // When label data is chosen, its folder is also bound as library "data", and "library"
            // is set to it, so user formats stored there are found. In both cases this fragment
            // ends with the opening of the macro call and no closing parenthesis.
            if (labeldat.Text == "")
            {
                code_ary[3] =
                      String.Format("%dmt_treetab(model=model.{0}", model.Text);
            }
            else
            {
                code_ary[3] =
                      String.Format("libname data \"{0}\";\r\n", datadir.Text + "\\" + labeldat.Text)
                    + "libname library (data);\r\n"
                    + String.Format("%dmt_treetab(model=model.{0}", model.Text);
            }


            // Each optional argument below is omitted when it holds its default, so the macro
            // applies its own default. An empty test, a parent of N or empty, a depth of &_max_lvl
            // or empty, a detail of N, a print of Y and an empty title are all dropped.
            if (test.Text == "")
            {
                code_ary[4] =
                      "";
            }
            else
            {
                code_ary[4] =
                      String.Format(",test=testmdl.{0}", test.Text);
            }

            if (parent.Text == "N" || parent.Text == "")
            {
                code_ary[5] =
                      "";
            }
            else
            {
                code_ary[5] =
                      String.Format(",parent={0}", parent.Text);
            }

            if (depth.Text == "&_max_lvl" || depth.Text == "")
            {
                code_ary[6] =
                      "";
            }
            else
            {
                code_ary[6] =
                      String.Format(",depth={0}", depth.Text);
            }

            // outtab is always passed. hissu_chk hides submit while outtab is empty, so a run
            // never starts with ",outtab=outtab.".
            code_ary[7] =
                  String.Format(",outtab=outtab.{0}", outtab.Text);


            
            // When the "do not use variable and value labels" box is ticked, labeldat= is left
            // out. The data and library libname statements in fragment 3 are still emitted.
            if (checkBox1.Checked)
            {
                code_ary[8] =
                      "";
            }
            else
            {
                if (labeldat.Text == "")
                {
                    code_ary[8] =
                      "";
                }
                else
                {
                    code_ary[8] =
                          String.Format(",labeldat=data.{0}", labeldat.Text);
                }
            }

            if (detail.Text == "N")
            {
                code_ary[9] =
                        "";
            }
            else
            {
                code_ary[9] =
                    String.Format(",detail={0}", detail.Text);
            }


            if (print.Text == "Y")
            {
                code_ary[10] =
                      "";
            }
            else
            {
                code_ary[10] =
                      String.Format(",print={0}", print.Text);
            }

            if (title.Text == "")
            {
                code_ary[11] =
                      "";
            }
            else
            {
                // The title is inserted exactly as typed, without quotes. A comma in it therefore
                // ends the argument early in the macro call.
                code_ary[11] =
                      String.Format(",title={0}", title.Text);
            }

            // Language, percent and mean formats and the three label arguments come from the
            // global settings rather than this form. The line breaks inside the call are harmless
            // because SAS ignores them within macro arguments.
            code_ary[12] =
                  String.Format(",language={0}", Properties.Settings.Default.settei_language);
            code_ary[12] += String.Format(",pctf={0},meanf={1}\r\n", Properties.Settings.Default.settei_pctf, Properties.Settings.Default.settei_meanf);
            code_ary[12] += String.Format(",d_label={0},c_label={1},dif_label={2}\r\n", Properties.Settings.Default.settei_d_label, Properties.Settings.Default.settei_c_label, Properties.Settings.Default.settei_dif_label);

            // Output always goes to rootfolder\html. Process_Exited and the abort branch look
            // there for obrazo_treetab.html.
            code_ary[13] =
                  String.Format(",outpath={0}\r\n", rootfolder + "\\html");


            // code gets every fragment. disp_code gets fragment 0 and only the non-empty fragments
            // 3 to 12, so the macro store lines, "ods listing" and outpath are hidden from the
            // preview. With only model m1 chosen, the preview reads the two libname lines,
            // nofmterr, then "%dmt_treetab(model=model.m1,outtab=outtab._treetab,language=…"
            // followed by the settings arguments.
            for (int i = 0; i <= 13; i++)
            {
                code.Text += code_ary[i];

                if (i == 0 || (code_ary[i] != "" && i >= 3 && i <= 12))
                {
                    disp_code.Text += code_ary[i];
                }

            }
            code.Text += ")\r\n";
            disp_code.Text += ")\r\n";

            // textBox2 is read-only, so editing the preview has no effect on what is run.
            textBox2.Text = disp_code.Text;
        } //internal void generate_code()


        /// <summary>
        /// Recomputes which controls are visible and how outtab is coloured from the current
        /// values. It is called after almost every change. Submit is offered only when both model
        /// and outtab are non-empty.
        /// </summary>
        internal void hissu_chk()
        {
            string rootfolder = Properties.Settings.Default.rootfolder;

            if (model.Text != "" && outtab.Text != "")
            {
                submit.Visible = true;
            }
            else
            {
                submit.Visible = false;
            }

            model_btn.Visible = true;
            model.Visible = true;

            labeldat_btn.Visible = true;
            labeldat.Visible = true;


            // Yellow marks a required field that is empty. Test, parent and depth only make sense
            // once a model is chosen, so they are hidden until then.
            if (model.Text == "")
            {
                model.BackColor = System.Drawing.Color.Yellow;
                test_btn.Visible = false;
                test.Visible = false;
                sasdisp_btn.Visible = false;

                parent.Visible = false;
                parent_btn.Visible = false;
                depth.Visible = false;
                depth_btn.Visible = false;
            }
            else
            {
                model.BackColor = System.Drawing.Color.White;
                test_btn.Visible = true;
                test.Visible = true;
                sasdisp_btn.Visible = true;

                parent.Visible = true;
                parent_btn.Visible = true;
                depth.Visible = true;
                depth_btn.Visible = true;
            }

            if (test.Text != "")
            {
                sasdisp_btn2.Visible = true;
            }
            else
            {
                sasdisp_btn2.Visible = false;
            }

            // LightBlue means rootfolder\treetab_data\<outtab> plus the datatype setting already
            // exists and a run will overwrite it. Only in that case can the outtab viewer button
            // open it.
            if (outtab.Text == "")
            {
                outtab.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn3.Visible = false;
            }
            else
            {
                if (System.IO.File.Exists(rootfolder + "\\treetab_data\\" + outtab.Text + Properties.Settings.Default.datatype))
                {
                    outtab.BackColor = System.Drawing.Color.LightBlue;
                    sasdisp_btn3.Visible = true;
                }
                else
                {
                    outtab.BackColor = System.Drawing.Color.White;
                    sasdisp_btn3.Visible = false;
                }
            }

            if (labeldat.Text != "")
            {
                sasdisp_btn4.Visible = true;
            }
            else
            {
                sasdisp_btn4.Visible = false;
            }
               

            if (outtab.Text == "")
            {
                outtab.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                if (System.IO.File.Exists(rootfolder + "\\treetab_data\\" + outtab.Text + Properties.Settings.Default.datatype))
                {
                    outtab.BackColor = System.Drawing.Color.LightBlue;
                }
                else
                {
                    outtab.BackColor = System.Drawing.Color.White;
                }
            }


            reset_allparm_btn.Visible = true;

        } //internal void hissu_chk()



        /// <summary>
        /// Hides every action button and then shows the one passed in, so the user can only finish
        /// the current step. hissu_chk or Process_Exited show the buttons again.
        /// </summary>
        internal void otherbtn_invisible(Button pushbutton)
        {
            model_btn.Visible = false;
            test_btn.Visible = false;
            parent_btn.Visible = false;
            depth_btn.Visible = false;
            labeldat_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            reset_allparm_btn.Visible = false;

            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            sasdisp_btn4.Visible = false;

            pushbutton.Visible = true;
        } //internal void otherbtn_invisible(Button pushbutton)





        /// <summary>
        /// One button with two modes, chosen by its caption. 実行 (run) saves the inputs and starts
        /// the batch run asynchronously. 中断 (abort) is set by the timer after the run starts, and
        /// it asks for confirmation before killing the run.
        /// </summary>
        private void submit_Click(object sender, EventArgs e)
        {
            if (submit.Text == "実行")
            {
                // chuudan N means no abort dialog is open. Process_Exited reads it to decide
                // whether to dispose the dialog.
                chuudan.Text = "N";

                html.Visible = false;
                cancel.Visible = false;

                otherbtn_invisible(submit);

                // Every file in html\treetab is removed before the run, so the 前回表示 button cannot
                // show a stale result. The previous result is lost even if this run then fails.
                // GetFiles throws if the folder does not exist.
                string[] files = System.IO.Directory.GetFiles(Properties.Settings.Default.rootfolder + "\\html\\treetab", "*.*");
                foreach (string s in files)
                {
                    System.IO.File.Delete(s);
                }

                System.IO.StreamWriter sw;
                string Source;

                DateTime StartTime;
                DateTime BEFORE;

                // Reset to N so that Process_Exited treats the exit as a normal finish unless an
                // abort is confirmed.
                result.Text = "N";


                // Saving before the run means the next time the form opens, it restores the inputs
                // of the last submitted run.
                Properties.Settings.Default.obrazo_treetab_model = model.Text; ;
                Properties.Settings.Default.obrazo_treetab_test = test.Text;
                Properties.Settings.Default.obrazo_treetab_parent = parent.Text;
                Properties.Settings.Default.obrazo_treetab_depth = depth.Text;
                Properties.Settings.Default.obrazo_treetab_outtab = outtab.Text;
                Properties.Settings.Default.obrazo_treetab_labeldat = labeldat.Text;
                Properties.Settings.Default.obrazo_treetab_detail = detail.Text;
                Properties.Settings.Default.obrazo_treetab_print = print.Text;
                Properties.Settings.Default.obrazo_treetab_title = title.Text;
                Properties.Settings.Default.obrazo_treetab_lablibdir = lablibdir.Text;
                Properties.Settings.Default.obrazo_treetab_labfext = labfext.Text;

                Properties.Settings.Default.Save();

                // Regenerated so that code.Text matches the values just saved.
                generate_code();

                string windir = Environment.GetEnvironmentVariable("windir");
                // StreamWriter writes UTF-8 here. Unless the configured executable ends in
                // WPS.EXE, the program is prefixed with statements that route the SAS log to the
                // terminal. The log then arrives on standard output, which is redirected into
                // textBox1 below.
                sw = new System.IO.StreamWriter(pgm_sas.Text);
                if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE") == true)
                {
                    sw.WriteLine (code.Text);
                }
                else
                {
                    sw.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + code.Text);        //プログラム内容の羅列
                }
                sw.Close();

                // ファイルを全て読み込む
                System.IO.StreamReader sreader = new System.IO.StreamReader(pgm_sas.Text, Encoding.GetEncoding("utf-8"));
                // The file just written is read back as UTF-8 and rewritten as Shift_JIS, so
                // Japanese text such as the title reaches the batch in that encoding.
                Source = sreader.ReadToEnd();
                sreader.Close();

                // 改めてシフトジスで保存

                System.IO.StreamWriter wsw = new System.IO.StreamWriter(pgm_sas.Text, false, Encoding.GetEncoding("shift_jis"));
            
                wsw.Write(Source);
                wsw.Close();

                /*---------------------------
                 *SAS Programの実行部分
                 *---------------------------*/
                
                textBox1.Text = "";
                // process_DataReceived forwards each output line through this event by using
                // Invoke. It must be assigned before BeginOutputReadLine starts delivering lines.
                myEvent = new MyEventHandler(event_DataReceived);

                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                info.FileName = submit_bat.Text;    //起動するアプリのパスを指定
                info.CreateNoWindow = true; //独自ウィンドウを作らない
                info.UseShellExecute = false;   //シェル機能不使用
                // Standard output must be redirected, with UseShellExecute false, before Start.
                // BeginOutputReadLine must follow Start. Lines then arrive asynchronously on a
                // worker thread.
                info.RedirectStandardOutput = true;

                System.Diagnostics.Process pc = new System.Diagnostics.Process();
                pc.StartInfo = info;
                pc.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
                pc.Start();
                pc.BeginOutputReadLine();

                // With SynchronizingObject set to the form, Process_Exited is raised on the UI
                // thread, so it can touch controls directly.
                pc.EnableRaisingEvents = true;
                pc.SynchronizingObject = this;
                pc.Exited += new EventHandler(Process_Exited);

                status.Visible = true;
                status.Text = "実行中です";


                // The start time is kept only as text. Parsing it back drops the fractional
                // seconds. It is used both to recognise the process to kill and as the reference
                // time that the HTML must be newer than.
                StartTime = pc.StartTime;
                Submit_time.Text = StartTime.ToString();


                // Update0 holds a fixed past time. Process_Exited uses it as the HTML time when no
                // HTML exists, so its comparison with Submit_time fails and nothing is published.
                BEFORE = DateTime.Parse("2011/7/1 00:00:00");
                Update0.Text = BEFORE.ToString();
                // chk 0 allows the first timer tick to change submit into the 中断 button. Once chk
                // is 1, later ticks do nothing.
                chk.Text = "0";

                // A new timer is created for each run rather than using timer1. It shares
                // timer1_Tick, and the one-second interval delays the appearance of the abort
                // button.
                System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
                myTimer.Tick += new EventHandler(timer1_Tick);
                myTimer.Interval = 1000; // 1000ms = 1s
                myTimer.Enabled = true;


                submit.Visible = false;

            } //if (submit.Text == "実行")
            else
            {
                // Abort path. It is reached only after the timer has renamed the button.
                if (submit.Text == "中断")
                {
                    crossInstance = this;
                    // chuudan Y tells Process_Exited that the abort dialog is open, so if the
                    // batch ends while the dialog is showing, that handler disposes the dialog.
                    chuudan.Text = "Y";

                    treetab_chudan _treetab_chudan = treetab_chudan.Instance;
                    // This is modal, but the message loop keeps running, so Process_Exited can
                    // fire and run while the dialog is open.
                    _treetab_chudan.ShowDialog();


                    // Y in result means the abort was confirmed. Only processes named by the
                    // exename setting whose start time, formatted the same way, equals Submit_time
                    // are killed. A process that started in a different second is not matched.
                    if (result.Text == "Y")
                    {
                        Process[] ps = System.Diagnostics.Process.GetProcessesByName(Properties.Settings.Default.exename);
                        foreach (Process ps1 in ps)
                        {
                            if (ps1.StartTime.ToString () == Submit_time.Text)
                            {
                                ps1.Kill();
                                ps1.Close();
                            }
                        }

                        submit.Visible = false;

                        string rootfolder = Properties.Settings.Default.rootfolder;
                        string disp_html = "";

                        disp_html = rootfolder + "\\html\\obrazo_treetab.html";

                        // Even after the kill, the run may already have produced its HTML. A file
                        // written after Submit_time is treated as a finished run and published in
                        // the same way as in Process_Exited. Otherwise the run is reported as
                        // aborted.
                        if (System.IO.File.Exists(disp_html))
                        {
                            DateTime AFTER = System.IO.File.GetLastWriteTime(disp_html);

                            if (AFTER > DateTime.Parse(Submit_time.Text))
                            {
                                textBox1.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
                                System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                status.Visible = true;
                                status.Text = "実行が終了しました";

                                string htmlpath = rootfolder + "\\html\\obrazo_treetab.html";

                                if (System.IO.File.Exists(disp_html))
                                {
                                    DateTime AFTER2 = System.IO.File.GetLastWriteTime(htmlpath);
                                }
                                else
                                {
                                    DateTime BEFORE = DateTime.Parse(Update0.Text);
                                }

                                if (AFTER > DateTime.Parse(Submit_time.Text))
                                {
                                    // Makes the start time usable in a folder name by dropping
                                    // slashes and colons and turning spaces into underscores; text
                                    // shaped like yyyy/MM/dd HH:mm:ss becomes yyyyMMdd_HHmmss.
                                    string Submit_time_label = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
                                    // The HTML is copied twice. One copy goes to html\treetab,
                                    // replacing the previous one, for the 前回表示 button. The other
                                    // goes to html\temp\obrazo_treetab_<label>\TREETAB.html for
                                    // this run. The original is then deleted, so the next run's
                                    // freshness check cannot see it.
                                    System.IO.FileInfo fi = new System.IO.FileInfo(String.Format("{0}\\obrazo_treetab.html", rootfolder + "\\html\\treetab"));
                                    if (fi.Exists)
                                    {
                                        fi.Delete();
                                    }

                                    System.IO.File.Copy(rootfolder + "\\html\\obrazo_treetab.html", String.Format("{0}\\obrazo_treetab.html", rootfolder + "\\html\\treetab"));

                                    System.IO.Directory.CreateDirectory(String.Format(rootfolder + "\\html\\temp\\obrazo_treetab_{0}", Submit_time_label));
                                    System.IO.File.Copy(rootfolder + "\\html\\obrazo_treetab.html", String.Format(rootfolder + "\\html\\temp\\obrazo_treetab_{0}\\TREETAB.html", Submit_time_label));
                                    System.IO.File.Delete(rootfolder + "\\html\\obrazo_treetab.html");

                                    DialogResult vRet = System.Windows.Forms.MessageBox.Show("ツリー分岐表を表示しますか？\r\n(注意)結果が複雑な場合は表示できない場合があります\r\nその場合は「ツリー分岐表データ」を表示してください", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if ((vRet == DialogResult.Yes))
                                    {
                                        string path = String.Format(rootfolder + "\\html\\temp\\obrazo_treetab_{0}\\TREETAB.html", Submit_time_label);
                                        Browse Disp1 = new Browse("表示", path);
                                        // With disp_modal Y, the viewer opens modeless and is
                                        // owned by the active form. Otherwise it is shown modally
                                        // and disposed when closed.
                                        if (Properties.Settings.Default.disp_modal == "Y")
                                        {
                                            Disp1.Owner = ActiveForm;
                                            Disp1.Show();
                                        }
                                        else
                                        {
                                            Disp1.ShowDialog();
                                            Disp1.Dispose();
                                        }

                                        // File.Delete refuses read-only files, so the read-only
                                        // attribute is cleared first.
                                        System.IO.FileInfo treefi = new System.IO.FileInfo(rootfolder + "\\html\\obrazo_treetab.html");
                                        if (treefi.Exists)
                                        {
                                            //ファイルが読み取り専用だった時は
                                            //読み取り専用属性を削除する
                                            if ((treefi.Attributes & System.IO.FileAttributes.ReadOnly)
                                                == System.IO.FileAttributes.ReadOnly)
                                            {
                                                treefi.Attributes = System.IO.FileAttributes.Normal;
                                            }
                                            treefi.Delete();
                                        }
                                    }
                                    if (System.IO.File.Exists(rootfolder + "\\html\\treetab\\obrazo_treetab.html"))
                                    {
                                        html.Visible = true;
                                        Refresh();
                                    }
                                    else
                                    {
                                        html.Visible = false;
                                    }

                                }
                            }
                            else
                            {
                                textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                                System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                status.Visible = true;
                                status.Text = "実行を中断しました";
                            }
                        }
                        else
                        {
                            textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                            System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            status.Visible = true;
                            status.Text = "実行を中断しました";
                        }



                        // Returns the button to run mode and shows cancel again, whichever branch
                        // was taken above.
                        submit.Text = "実行";
                        submit.Visible = true;



                        if (System.IO.File.Exists(rootfolder + "\\html\\treetab\\obrazo_treetab.html"))
                        {
                            html.Visible = true;
                            Refresh();
                        }
                        else
                        {
                            html.Visible = false;
                        }

                        cancel.Visible = true;

                        /*
                         * ?各種画面で incpgm を使用しているアプリケーションでは
                         * ?必ず以下の決まり文句を入れてください。
                         */



                        System.IO.FileInfo fileLogInfo = new System.IO.FileInfo("incpgm.log");
                        // These files are looked up by relative path, so they are removed from the
                        // process's current directory and not from rootfolder.
                        if (fileLogInfo.Exists)
                        {
                            fileLogInfo.Delete();
                        }

                        System.IO.FileInfo fileLstInfo = new System.IO.FileInfo("incpgm.lst");
                        if (fileLstInfo.Exists)
                        {
                            fileLstInfo.Delete();
                        }


                    }
                } //if (submit.Text == "中断")
            }

        } //private void submit_Click(object sender, EventArgs e)


        /// <summary>
        /// Carries output lines from the reader thread to the UI thread. submit_Click points it at
        /// event_DataReceived.
        /// </summary>
        public event MyEventHandler myEvent;
        public delegate void MyEventHandler(Object sender, System.Diagnostics.DataReceivedEventArgs e);

        /// <summary>
        /// Appends one line to the log and scrolls to the end. At the end of the stream, e.Data is
        /// null, which appends an empty line.
        /// </summary>
        private void event_DataReceived(Object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
            textBox1.Text += e.Data + "\r\n";
            textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.Focus();
            textBox1.ScrollToCaret();
        }

        /// <summary>
        /// Runs on the process's reader thread. Invoke blocks that thread until the UI thread has
        /// appended the line, so lines keep their order.
        /// </summary>
        private void process_DataReceived(Object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
            this.Invoke(myEvent, sender, e);
        }



        /// <summary>
        /// Runs on the UI thread because submit_Click set SynchronizingObject. It first closes a
        /// still-open abort dialog and removes the incpgm files. It then does the normal finish
        /// work only if no abort was confirmed. Finally it restores the button states.
        /// </summary>
        private void Process_Exited(Object sender, EventArgs e)
        {
            if (chuudan.Text == "Y")
            {
                treetab_chudan.Instance.Dispose();
            }

            System.IO.FileInfo fileLogInfo = new System.IO.FileInfo("incpgm.log");
            if (fileLogInfo.Exists)
            {
                fileLogInfo.Delete();
            }

            System.IO.FileInfo fileLstInfo = new System.IO.FileInfo("incpgm.lst");
            if (fileLstInfo.Exists)
            {
                fileLstInfo.Delete();
            }

            string rootfolder = Properties.Settings.Default.rootfolder;

            Process pc = (Process)sender;

            // N means the run ended without a confirmed abort. When the abort was confirmed,
            // result is Y and the abort branch of submit_Click publishes the result instead.
            if (result.Text == "N")
            {
                submit.Visible = false;

                System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                status.Text = "実行が終了しました";

                string disp1_html = rootfolder + "\\html\\obrazo_treetab.html";
                // When no HTML was produced, the fixed past time from Update0 stands in for its
                // write time. The comparison with Submit_time below then fails, and nothing is
                // copied.
                DateTime AFTER;

                if (System.IO.File.Exists(disp1_html))
                {
                    AFTER = System.IO.File.GetLastWriteTime(disp1_html);
                }
                else
                {
                    AFTER = DateTime.Parse(Update0.Text);
                }

                if (AFTER > DateTime.Parse(Submit_time.Text))
                {
                    string Submit_time_label = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");

                    System.IO.FileInfo fi = new System.IO.FileInfo(String.Format("{0}\\obrazo_treetab.html", rootfolder + "\\html\\treetab"));
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }

                    System.IO.File.Copy(rootfolder + "\\html\\obrazo_treetab.html", String.Format("{0}\\obrazo_treetab.html", rootfolder + "\\html\\treetab"));

                    System.IO.Directory.CreateDirectory(String.Format(rootfolder + "\\html\\temp\\obrazo_treetab_{0}", Submit_time_label));
                    System.IO.File.Copy(rootfolder + "\\html\\obrazo_treetab.html", String.Format(rootfolder + "\\html\\temp\\obrazo_treetab_{0}\\TREETAB.html", Submit_time_label));
                    System.IO.File.Delete(rootfolder + "\\html\\obrazo_treetab.html");

                    DialogResult vRet = System.Windows.Forms.MessageBox.Show("ツリー分岐表を表示しますか？\r\n(注意)結果が複雑な場合は表示できない場合があります\r\nその場合は「ツリー分岐表データ」を表示してください", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if ((vRet == DialogResult.Yes))
                    {
                        string path = String.Format(rootfolder + "\\html\\temp\\obrazo_treetab_{0}\\TREETAB.html", Submit_time_label);
                        Browse Disp1 = new Browse("表示", path);
                        if (Properties.Settings.Default.disp_modal == "Y")
                        {
                            Disp1.Owner = ActiveForm;
                            Disp1.Show();
                        }
                        else
                        {
                            Disp1.ShowDialog();
                            Disp1.Dispose();
                        }

                        System.IO.FileInfo treefi = new System.IO.FileInfo(rootfolder + "\\html\\obrazo_treetab.html");
                        if (treefi.Exists)
                        {
                            //ファイルが読み取り専用だった時は
                            //読み取り専用属性を削除する
                            if ((treefi.Attributes & System.IO.FileAttributes.ReadOnly)
                                == System.IO.FileAttributes.ReadOnly)
                            {
                                treefi.Attributes = System.IO.FileAttributes.Normal;
                            }
                            treefi.Delete();
                        }
                    }
                    if (System.IO.File.Exists(rootfolder + "\\html\\treetab\\obrazo_treetab.html"))
                    {
                        html.Visible = true;
                        Refresh();
                    }
                    else
                    {
                        html.Visible = false;
                    }
                }

                // Setting chk to 1 stops a timer tick that comes after a fast finish from turning
                // the button into 中断 again.
                chk.Text = "1";
                submit.Text = "実行";
                submit.Visible = true;
                cancel.Visible = true;
            }


            // Repeats hissu_chk's visibility rules. Unlike hissu_chk, it also logs an overwrite
            // notice when the outtab dataset now exists, which is normal after a successful run.
            if (model.Text != "" && outtab.Text != "")
            {
                submit.Visible = true;
            }
            else
            {
                submit.Visible = false;
            }


            model_btn.Visible = true;
            model.Visible = true;
            labeldat_btn.Visible = true;
            labeldat.Visible = true;

            if (model.Text == "")
            {
                model.BackColor = System.Drawing.Color.Yellow;
                test_btn.Visible = false;
                test.Visible = false;
                sasdisp_btn.Visible = false;

            }
            else
            {
                model.BackColor = System.Drawing.Color.White;
                test_btn.Visible = true;
                test.Visible = true;
                sasdisp_btn.Visible = true;

                parent_btn.Visible = true;
                depth_btn.Visible = true;
            }

            if (test.Text != "")
            {
                sasdisp_btn2.Visible = true;
            }
            else
            {
                sasdisp_btn2.Visible = false;
            }


            if (outtab.Text == "")
            {
                outtab.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn3.Visible = false;
            }
            else
            {
                if (System.IO.File.Exists(rootfolder + "\\treetab_data\\" + outtab.Text + Properties.Settings.Default.datatype))
                {
                    outtab.BackColor = System.Drawing.Color.LightBlue;
                    sasdisp_btn3.Visible = true;
                }
                else
                {
                    outtab.BackColor = System.Drawing.Color.White;
                    sasdisp_btn3.Visible = false;
                }
            }

            if (labeldat.Text != "")
            {
                sasdisp_btn4.Visible = true;
            }
            else
            {
                sasdisp_btn4.Visible = false;
            }

            if (outtab.Text == "")
            {
                outtab.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                if (System.IO.File.Exists(rootfolder + "\\treetab_data\\" + outtab.Text + Properties.Settings.Default.datatype))
                {
                    outtab.BackColor = System.Drawing.Color.LightBlue;
                    textBox1.AppendText("\r\n" + String.Format(" 注意: outtab={0}", outtab.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                }
                else
                {
                    outtab.BackColor = System.Drawing.Color.White;
                }
            }


            reset_allparm_btn.Visible = true;

        } //private void Process_Exited(Object sender, EventArgs e)








        /// <summary>
        /// The current value is passed to the loadmodel dialog through the shared selected_item1
        /// setting, and the chosen name is read back from it. If the name is unchanged,
        /// model_TextChanged does not fire, and the dependent inputs are kept.
        /// </summary>
        private void model_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;

            Properties.Settings.Default.selected_item1 = model.Text;
            loadmodel _loadmodel = new loadmodel(' ');

            _loadmodel.ShowDialog();
            _loadmodel.Dispose();
            model.Text = Properties.Settings.Default.selected_item1;

            if (System.IO.File.Exists(rootfolder + "\\html\\treetab\\obrazo_treetab.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }

            cancel.Visible = true;
            hissu_chk();
        } //private void model_btn_Click(object sender, EventArgs e)


        private void test_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;

            Properties.Settings.Default.selected_item1 = test.Text;
            loadmodel _loadmodel = new loadmodel(' ');

            _loadmodel.ShowDialog();
            _loadmodel.Dispose();

            test.Text = Properties.Settings.Default.selected_item1;

            if (System.IO.File.Exists(rootfolder + "\\html\\treetab\\obrazo_treetab.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }

            cancel.Visible = true;
            hissu_chk();

        } //private void test_btn_Click(object sender, EventArgs e)
        /// <summary>
        /// A two-step picker keyed on the button caption. With "..." it runs a SAS job that lists
        /// the model's parent nodes into varlistBox and changes the caption to セット (set). Pressed
        /// again, it copies the selected item into parent and closes the list.
        /// </summary>
        private void parent_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(parent_btn);

            SelectNextControl(ActiveControl, false, true, true, true);

            string rootfolder = Properties.Settings.Default.rootfolder;
            string tmppath = rootfolder + "\\maxlvl.txt";

            varlistBox.SelectionMode = SelectionMode.One;

            if (parent_btn.Text == "...")
            {
                string code =
                      String.Format("libname model \"{0}\";\r\n", modeldir.Text + "\\" + model.Text)
                    + "options nofmterr;\r\n";

                // With noprint and out=, proc freq writes one row per distinct PNODE value. The
                // data step writes each value to maxlvl.txt with its first character removed, one
                // per line.
                string tmpcode =
                      String.Format("proc freq data=model.{0}(keep=PNODE);tables PNODE/noprint out=_contents(keep=PNODE);run;\r\n", model.Text);

                string tmpcode2 =
                      String.Format("data _null_;set _contents;PNODE2=substr(PNODE,2);file '{0}';put PNODE2;run;\r\n", tmppath);

                string allcode = code + tmpcode + tmpcode2;

                string windir = Environment.GetEnvironmentVariable("windir");
                // Reuses pgm.sas, the same file that submit_Click writes, and leaves it in the
                // default UTF-8 encoding.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);
                sw.WriteLine(allcode);
                sw.Close();

                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                info.FileName = submit_bat.Text;    //起動するアプリのパスを指定
                info.CreateNoWindow = true; //独自ウィンドウを作らない
                info.UseShellExecute = false;   //シェル機能不使用

                System.Diagnostics.Process p = System.Diagnostics.Process.Start(info);
                // Waits synchronously, so the form does not respond until the batch finishes.
                p.WaitForExit();

                DateTime AFTER = DateTime.Now;
                DateTime BEFORE = DateTime.Parse("2011/7/1 00:00:00");

                varlistBox.Visible = true;

                string str_line;
                ArrayList List_in = new ArrayList();
                ArrayList List_ary = new ArrayList();

                varlistBox.Items.Clear();

                if (System.IO.File.Exists(tmppath))
                using (System.IO.FileStream fs = new System.IO.FileStream(tmppath,
                                System.IO.FileMode.Open,
                                System.IO.FileAccess.Read,
                                System.IO.FileShare.ReadWrite))
                using (
                    System.IO.StreamReader sr = new System.IO.StreamReader(
                        fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {

                    while ((str_line = sr.ReadLine()) != null)
                    {
                        List_in.Add(str_line);

                    }

                }

                for (int i = 0; i < List_in.Count; i++)
                {
                    varlistBox.Items.Add(List_in[i]);
                }

                varlistBox.Refresh();

                parent_btn.Text = "セット";




                // The list file is deleted after use, so a later failed run cannot show stale
                // nodes. File.Delete does not fail when the file is absent.
                System.IO.File.Delete(tmppath);


            }
            else
            {
                if (parent_btn.Text == "セット")
                {
                    string Value1 = null;

                    // SelectionMode.One limits this loop to at most one item. An item reading
                    // [クリア] (clear) empties parent instead.
                    for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                    {

                        Value1 = (string)varlistBox.SelectedItems[i].ToString();

                        if (Value1 == "[クリア]")
                        {
                            parent.Text = "";
                            break;
                        }

                        parent.Text = Value1;

                    }
                    parent_btn.Text = "...";
                    varlistBox.Visible = false;
                    hissu_chk();
                }
            }

            if (System.IO.File.Exists(rootfolder + "\\html\\treetab\\obrazo_treetab.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
        }


        /// <summary>
        /// The same two-step picker as parent_btn_Click. The first press reads the model's
        /// depth.txt, sets depth to the stored maximum minus (length of the trimmed parent − 1) and
        /// lists 1 to the maximum. The second press copies the selection into depth.
        /// </summary>
        private void depth_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(depth_btn);

            SelectNextControl(ActiveControl, false, true, true, true);

            string rootfolder = Properties.Settings.Default.rootfolder;

            string tmppath = rootfolder + "\\depth.txt";

            varlistBox.SelectionMode = SelectionMode.One;

            if (depth_btn.Text == "...")
            {
                tmppath = Properties.Settings.Default.rootfolder + "\\treemodel" + "\\" + model.Text + "\\depth.txt";

                if (System.IO.File.Exists(tmppath))
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader(tmppath, System.Text.Encoding.GetEncoding("shift_jis"));
                    string str = sr.ReadToEnd();
                    // The stored depth is read as a number; surrounding line breaks are accepted
                    // as white space. With a stored 5, parent "12" gives 5 − 1 = 4, parent "N"
                    // gives 5, and an empty parent gives 5 − (−1) = 6.
                    depth.Text = Convert.ToString(Convert.ToInt32 (str) - (parent.Text.Trim().Length -1));
                    sr.Close();
                }

                varlistBox.Visible = true;

                string str_line;
                ArrayList List_in = new ArrayList();
                ArrayList List_ary = new ArrayList();

                varlistBox.Items.Clear();

                if (System.IO.File.Exists(tmppath))
                using (System.IO.FileStream fs = new System.IO.FileStream(tmppath,
                                System.IO.FileMode.Open,
                                System.IO.FileAccess.Read,
                                System.IO.FileShare.ReadWrite))
                using (
                    System.IO.StreamReader sr = new System.IO.StreamReader(
                        fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {

                    while ((str_line = sr.ReadLine()) != null)
                    {
                        // Each line of depth.txt must be an integer. A line "4" adds items 1, 2, 3
                        // and 4. A non-numeric line throws from Int32.Parse.
                        for (int i = 1; i <= Int32.Parse(str_line); i++)
                        {
                            List_in.Add(Convert.ToString(i));
                        }


                    }

                }

                for (int i = 0; i < List_in.Count; i++)
                {
                    varlistBox.Items.Add(List_in[i]);
                }

                varlistBox.Refresh();


                depth_btn.Text = "セット";
            }
            else
            {
                if (depth_btn.Text == "セット")
                {
                    string Value1 = null;

                    for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                    {

                        Value1 = (string)varlistBox.SelectedItems[i].ToString();

                        if (Value1 == "[クリア]")
                        {
                            depth.Text = "";
                            break;
                        }

                        depth.Text = Value1;

                    }
                    depth_btn.Text = "...";
                    varlistBox.Visible = false;
                    hissu_chk();
                }
            }

            if (System.IO.File.Exists(rootfolder + "\\html\\treetab\\obrazo_treetab.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
        }

        /// <summary>
        /// The same hand-off as model_btn_Click, through selected_item1, but through the loaddata
        /// dialog.
        /// </summary>
        private void labeldat_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            Properties.Settings.Default.selected_item1 = labeldat.Text;
            loaddata _loaddata = new loaddata(' ');
            _loaddata.ShowDialog();
            _loaddata.Dispose();
            labeldat.Text = Properties.Settings.Default.selected_item1;
            if (System.IO.File.Exists(rootfolder + "\\html\\treetab\\obrazo_treetab.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }

            cancel.Visible = true;

            hissu_chk();
        }

        /// <summary>
        /// A new model resets every dependent input. Each of these assignments fires its own
        /// handler, which regenerates the code. After the reset it looks for a default label
        /// dataset, a matching test model and the model's depth.
        /// </summary>
        private void model_TextChanged(object sender, EventArgs e)
        {
            

            test.Text = "";
            parent.Text = "N";
            depth.Text = "";
            outtab.Text = "_treetab";
            labeldat.Text = "";

            title.Text = "";

            detail.Text = "N";

            textBox1.Text = "";

            string rootfolder = Properties.Settings.Default.rootfolder;

            if (outtab.Text == "")
            {
                outtab.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                if (System.IO.File.Exists(rootfolder + "\\treetab_data\\" + outtab.Text + Properties.Settings.Default.datatype))
                {
                    outtab.BackColor = System.Drawing.Color.LightBlue;
                }
                else
                {
                    outtab.BackColor = System.Drawing.Color.White;
                }
            }

            if (System.IO.File.Exists(rootfolder + "\\treetab_data\\" + outtab.Text + Properties.Settings.Default.datatype))
            {
                textBox1.AppendText("\r\n" + String.Format(" 注意: outtab={0}", outtab.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
            }

            string path = rootfolder + "\\treemodel" + "\\" + model.Text + "\\data.txt";
            if (System.IO.File.Exists(path))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(path, System.Text.Encoding.GetEncoding("shift_jis"));
                // data.txt in the model folder names the label dataset. Line breaks are removed so
                // the name can go straight into generate_code.
                labeldat.Text = sr.ReadToEnd().ToString().Replace(System.Environment.NewLine, "");
                sr.Close();
            }
            else
            {
                depth.Text = "";
            }

            string path2 = rootfolder + @"\treemodel";
            ArrayList List_in = new ArrayList();
            ArrayList List_in2 = new ArrayList();
            string tmp1 = "";

            // Every subfolder of rootfolder\treemodel must contain both memo.txt and datetime.txt.
            // Opening with FileMode.Open throws for a folder that lacks either file.
            foreach (string d in System.IO.Directory.GetDirectories(path2))
            {
                List_in.Add(d + Environment.NewLine);
            }

            for(int i=0;i<List_in.Count ;i++)
            {
                List_in[i] = List_in[i].ToString().Replace(System.Environment.NewLine, "");
            }

            string[] tmp2 = new string[List_in.Count]; 


            for (int i = 0; i < List_in.Count; i++)
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(List_in[i] + "\\memo.txt",
                                System.IO.FileMode.Open,
                                System.IO.FileAccess.Read,
                                System.IO.FileShare.ReadWrite))
                using (
                    System.IO.StreamReader sr = new System.IO.StreamReader(
                        fs))
                {
                    // Only the last line of each file is kept: the memo in tmp2 and the date-time
                    // text in tmp3.
                    while ((tmp1 = sr.ReadLine()) != null)
                    {
                        tmp2[i] = tmp1;
                    }
                    continue;
                }

            }

            string[] tmp3 = new string[List_in.Count];

            for (int i = 0; i < List_in.Count; i++)
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(List_in[i] + "\\datetime.txt",
                                System.IO.FileMode.Open,
                                System.IO.FileAccess.Read,
                                System.IO.FileShare.ReadWrite))
                using (
                    System.IO.StreamReader sr = new System.IO.StreamReader(
                        fs))
                {
                    while ((tmp1 = sr.ReadLine()) != null)
                    {
                        tmp1.IndexOf(" ");
                        tmp3[i] = tmp1;
                    }
                    continue;
                }

            }

            string[] tmp4 = new string[List_in.Count];

            for (int i = 0; i < List_in.Count; i++)
            {

                // Builds a sortable key of the form date-time text, separator, folder name,
                // separator, memo. Both separators are 7 characters long, which is why 7 is used
                // in the Substring arithmetic below. Sorting these keys orders the folders by
                // their date-time text.
                tmp4[i] = tmp3[i] + "{}?*?{}" + System.IO.Path.GetFileName(List_in[i].ToString()) + "//?*?//" + tmp2[i];
            }

            Array.Sort(tmp4);

            string tmp7;
            string tmp8;

            // Walks from the last sorted key to the first, so the folder with the greatest
            // date-time text is checked first. The first match wins.
            for (int i = List_in.Count -1; i >= 0; --i)
            {
                string x = tmp4[i].ToString();
                
                int xx1 = x.IndexOf("{}?*?{}");
                int xx2 = x.IndexOf("//?*?//");

                // xx1 is 0 when the date-time text is empty. In that case the folder name starts
                // right after the first separator.
                if (xx1 == 0)
                {
                    tmp8 = x.Substring(7, xx2 - 7);
                    tmp7 = x.Substring(xx2 + 7, x.Length - (xx2 + 7));
                }
                else
                {
                    string y = x.Substring(0, xx1);
                    tmp8 = x.Substring(xx1 + 7, xx2 - (xx1 + 7));
                    tmp7 = x.Substring(xx2 + 7, x.Length - (xx2 + 7));
                }
               
                // Only memos that record a %dmt_treescore call are considered. Up to 42 characters
                // after "model=" are collected, stopping at a comma, and the part after the first
                // dot is taken. For "%dmt_treescore(model=model.M1,data=…" this gives M1, which
                // matches a model m1 without regard to case and makes that folder the test model.
                if (tmp7.IndexOf("model=") >= 0 && tmp7.IndexOf("%dmt_treescore") >= 0)
                {
                    int xx3 = tmp7.IndexOf("model=");
                    string tmp9 = "";

                    for (int ii = 0; ii <= 41 && xx3 + 6 + ii < tmp7.Length; ++ii)
                    {
                        if (tmp7.Substring(xx3 + 6 + ii, 1) == ",")
                        {
                            break;
                        }
                        tmp9 = tmp9 + tmp7.Substring(xx3 + 6 + ii, 1);
                    }
                    // With no dot, IndexOf returns −1, and the whole collected text is kept:
                    // Substring(0, length).
                    tmp9 = tmp9.Substring(tmp9.IndexOf(".") + 1, tmp9.Length -1 - tmp9.IndexOf("."));

                    if (tmp9.ToUpper() == model.Text.ToUpper())
                    {
                        test.Text = tmp8;
                        break;
                    }


                }

               
            }





            path2 = rootfolder + @"\treemodel" + @"\" + model.Text;
            path = path2 + @"\" + "depth.txt";
            if (System.IO.File.Exists(path))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(path, System.Text.Encoding.GetEncoding("shift_jis"));
                // Here depth is set to the raw file text, possibly with its line break. The
                // assignment of N below does not fire parent_TextChanged, because parent is
                // already N from the reset above.
                depth.Text = sr.ReadToEnd();
                sr.Close();
            }


            parent.Text = "N";

            generate_code();
            hissu_chk();

        } //private void model_TextChanged(object sender, EventArgs e)

        private void test_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Changing parent closes any open picker and restores all picker captions to "...". It
        /// then recomputes depth with the same formula as depth_btn_Click, so depth counts levels
        /// below the chosen node. Without depth.txt, depth is cleared.
        /// </summary>
        private void parent_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            parent_btn.Text = "...";
            depth_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;

            string rootfolder = Properties.Settings.Default.rootfolder;
            string path2 = rootfolder + @"\treemodel" + @"\" + model.Text;
            string path = path2 + @"\" + "depth.txt";
            if (System.IO.File.Exists(path))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(path, System.Text.Encoding.GetEncoding("shift_jis"));
                depth.Text =Convert.ToString (Convert.ToInt32(sr.ReadToEnd()) - (parent.Text.Trim().Length -1));
                sr.Close();
            }
            else
            {
                depth.Text = "";
            }

            generate_code();
            hissu_chk();
        }


        private void depth_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            parent_btn.Text = "...";
            depth_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;

            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Keeps outtab a valid dataset name of at most 32 characters: it must start with a letter
        /// or underscore, and the rest must be letters, digits or underscores. Each assignment to
        /// outtab.Text below re-enters this handler, so repeated removals happen through recursion.
        /// The recursion stops once the text no longer changes.
        /// </summary>
        private void outtab_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            parent_btn.Text = "...";
            depth_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;

            outtab.Text = outtab.Text.Trim();

            int tmp2=outtab.Text.Length;

            // A single invalid character, for example "1", empties the field. An empty outtab then
            // shows yellow, and submit stays hidden.
            if (tmp2 == 1)
            {
                string tmp3 = outtab.Text.Substring(tmp2 - 1, 1).ToUpper();
                if (tmp3 != "_" && tmp3 != "A" && tmp3 != "B" && tmp3 != "C" && tmp3 != "D" && tmp3 != "E" && tmp3 != "F" && tmp3 != "G" && tmp3 != "H" && tmp3 != "I" && tmp3 != "J" && tmp3 != "K" && tmp3 != "L" && tmp3 != "M" && tmp3 != "N" && tmp3 != "O" && tmp3 != "P" && tmp3 != "Q" && tmp3 != "R" && tmp3 != "S" && tmp3 != "T" && tmp3 != "U" && tmp3 != "V" && tmp3 != "W" && tmp3 != "X" && tmp3 != "Y" && tmp3 != "Z")
                {
                    outtab.Text = "";
                }
            }
            else if (tmp2 >= 2 && tmp2 <= 32)
            {
                string tmp3 = outtab.Text.Substring(tmp2 - 1, 1).ToUpper();
                if (tmp3 != "_" && tmp3 != "A" && tmp3 != "B" && tmp3 != "C" && tmp3 != "D" && tmp3 != "E" && tmp3 != "F" && tmp3 != "G" && tmp3 != "H" && tmp3 != "I" && tmp3 != "J" && tmp3 != "K" && tmp3 != "L" && tmp3 != "M" && tmp3 != "N" && tmp3 != "O" && tmp3 != "P" && tmp3 != "Q" && tmp3 != "R" && tmp3 != "S" && tmp3 != "T" && tmp3 != "U" && tmp3 != "V" && tmp3 != "W" && tmp3 != "X" && tmp3 != "Y" && tmp3 != "Z" && tmp3 != "0" && tmp3 != "1" && tmp3 != "2" && tmp3 != "3" && tmp3 != "4" && tmp3 != "5" && tmp3 != "6" && tmp3 != "7" && tmp3 != "8" && tmp3 != "9")
                {
                    outtab.Text = outtab.Text.Substring(0, tmp2 - 1);

                    outtab.Select(outtab.Text.Length, 0);
                }

                // Checks the earlier characters. Math.Min is needed because the re-entrant calls
                // above may already have shortened the text. Pasting "1abc" removes the leading 1
                // and leaves "abc".
                for (int i = 0; i < Math.Min(tmp2 - 1, outtab.Text.Length); i++)
                {
                    tmp3 = outtab.Text.Substring(i, 1).ToUpper();
                    if (i == 0)
                    {
                        if (tmp3 != "_" && tmp3 != "A" && tmp3 != "B" && tmp3 != "C" && tmp3 != "D" && tmp3 != "E" && tmp3 != "F" && tmp3 != "G" && tmp3 != "H" && tmp3 != "I" && tmp3 != "J" && tmp3 != "K" && tmp3 != "L" && tmp3 != "M" && tmp3 != "N" && tmp3 != "O" && tmp3 != "P" && tmp3 != "Q" && tmp3 != "R" && tmp3 != "S" && tmp3 != "T" && tmp3 != "U" && tmp3 != "V" && tmp3 != "W" && tmp3 != "X" && tmp3 != "Y" && tmp3 != "Z")
                        {
                            outtab.Text = outtab.Text.Substring(1);
                        }
                    }
                    else if (tmp3 != "_" && tmp3 != "A" && tmp3 != "B" && tmp3 != "C" && tmp3 != "D" && tmp3 != "E" && tmp3 != "F" && tmp3 != "G" && tmp3 != "H" && tmp3 != "I" && tmp3 != "J" && tmp3 != "K" && tmp3 != "L" && tmp3 != "M" && tmp3 != "N" && tmp3 != "O" && tmp3 != "P" && tmp3 != "Q" && tmp3 != "R" && tmp3 != "S" && tmp3 != "T" && tmp3 != "U" && tmp3 != "V" && tmp3 != "W" && tmp3 != "X" && tmp3 != "Y" && tmp3 != "Z" && tmp3 != "0" && tmp3 != "1" && tmp3 != "2" && tmp3 != "3" && tmp3 != "4" && tmp3 != "5" && tmp3 != "6" && tmp3 != "7" && tmp3 != "8" && tmp3 != "9")
                        {
                            outtab.Text = outtab.Text.Substring(0, i) + outtab.Text.Substring(i + 1);
                            outtab.Select(i, 0);
                        }
                }

            }
            else if (tmp2 >= 33)
            {
                outtab.Text = outtab.Text.Substring(0, tmp2 - 1);

                outtab.Select(outtab.Text.Length, 0);
            }

            string rootfolder = Properties.Settings.Default.rootfolder;

            if (outtab.Text == "")
            {
                outtab.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn3.Visible = false;
            }
            else
            {
                if (System.IO.File.Exists(rootfolder + "\\treetab_data\\" + outtab.Text + Properties.Settings.Default.datatype))
                {
                    outtab.BackColor = System.Drawing.Color.LightBlue;
                    sasdisp_btn3.Visible = true;
                }
                else
                {
                    outtab.BackColor = System.Drawing.Color.White;
                    sasdisp_btn3.Visible = false;
                }
            }


            generate_code();
            hissu_chk();

            // Warns in the log each time the name points at an existing output dataset, because
            // running will overwrite it.
            if (System.IO.File.Exists(rootfolder + "\\treetab_data\\" + outtab.Text + Properties.Settings.Default.datatype))
            {
                textBox1.AppendText("\r\n" + String.Format(" 注意: outtab={0}", outtab.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
            }

        }


        private void labeldat_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Print and detail are changed only through their radio buttons. Clearing the log here
        /// also drops any earlier overwrite notice.
        /// </summary>
        private void print_TextChanged(object sender, EventArgs e)
        {
            textBox1.Text = "";
            generate_code();
            hissu_chk();
        }

        private void title_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            parent_btn.Text = "...";
            depth_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;

            string rootfolder = Properties.Settings.Default.rootfolder;

            if (outtab.Text == "")
            {
                outtab.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                if (System.IO.File.Exists(rootfolder + "\\treetab_data\\" + outtab.Text + Properties.Settings.Default.datatype))
                {
                    outtab.BackColor = System.Drawing.Color.LightBlue;
                }
                else
                {
                    outtab.BackColor = System.Drawing.Color.White;
                }

            }

            if (System.IO.File.Exists(rootfolder + "\\treetab_data\\" + outtab.Text + Properties.Settings.Default.datatype))
            {
                textBox1.AppendText("\r\n" + String.Format(" 注意: outtab={0}", outtab.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
            }

            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Both print radio handlers derive print.Text from whichever button is now checked.
        /// Switching fires both handlers, but print_TextChanged runs only when the value actually
        /// changes.
        /// </summary>
        private void radio_print_Y_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            parent_btn.Text = "...";
            depth_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;

            if (radio_print_Y.Checked)
            {
                print.Text = "Y";
            }
            else
            {
                if (radio_print_N.Checked)
                {
                    print.Text = "N";
                }
            }

        }

        private void radio_print_N_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            parent_btn.Text = "...";
            depth_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;

            if (radio_print_Y.Checked)
            {
                print.Text = "Y";
            }
            else
            {
                if (radio_print_N.Checked)
                {
                    print.Text = "N";
                }

            }

        }



        /// <summary>
        /// While a pick list is open, this button abandons the pick and restores the buttons.
        /// Otherwise it closes the form.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            if (varlistBox.Visible == true)
            {
                model_btn.Text = "...";
                test_btn.Text = "...";
                parent_btn.Text = "...";
                depth_btn.Text = "...";
                labeldat_btn.Text = "...";
                varlistBox.Visible = false;

                hissu_chk();
            }
            else
            {
                Close();
            }
        }


        /// <summary>
        /// Shows the copy kept in html\treetab by the last successful run. The settings value, not
        /// the checkbox, chooses between modeless and modal display.
        /// </summary>
        private void html_Click(object sender, EventArgs e)
        {
            string path = Properties.Settings.Default.rootfolder + "\\html\\treetab\\obrazo_treetab.html";

            Browse Disp1 = new Browse("表示", path);

            if (Properties.Settings.Default.disp_modal == "Y")
            {
                Disp1.Owner = ActiveForm;
                Disp1.Show();
            }
            else
            {
                Disp1.ShowDialog();
                Disp1.Dispose();
            }
        }


        /// <summary>
        /// Assigning an empty model first fires model_TextChanged, when model was not already
        /// empty. The explicit defaults that follow then override whatever that handler set.
        /// </summary>
        private void reset_allparm_btn_Click(object sender, EventArgs e)
        {
            model.Text = "";
            test.Text = "";
            parent.Text = "N";
            depth.Text = "";
            outtab.Text = "_treetab";
            labeldat.Text = "";
            print.Text = "Y";
            title.Text = "";
            lablibdir.Text = "";
            labfext.Text = "";

            detail.Text = "N";

            textBox1.Text = "";

            if (System.IO.File.Exists(Properties.Settings.Default.rootfolder + "\\html\\treetab\\obrazo_treetab.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }

            hissu_chk();
        }


        /// <summary>
        /// Each viewer button passes a folder relative to rootfolder and a dataset name to
        /// sas_tools.Sasdisp. Only the label-data viewer asks for confirmation first, and only it
        /// passes Y.
        /// </summary>
        private void sasdisp_btn_Click(object sender, EventArgs e)
        {

            sas_tools _class1 = new sas_tools();
            _class1.Sasdisp("treemodel\\" + model.Text, model.Text, "N");


        }

        private void sasdisp_btn2_Click(object sender, EventArgs e)
        {
            sas_tools _class1 = new sas_tools();
            _class1.Sasdisp("treemodel\\" + test.Text, test.Text, "N");
        }

        private void sasdisp_btn3_Click(object sender, EventArgs e)
        {
            sas_tools _class1 = new sas_tools();
            _class1.Sasdisp("treetab_data", outtab.Text, "N");
        }


        private void sasdisp_btn4_Click(object sender, EventArgs e)
        {
            DialogResult vRet;

            // disp_obs comes from the settings. MAX asks about showing all rows, and any other
            // value is shown as the number of leading rows.
            if (disp_obs.Text == "MAX")
            {
                vRet = System.Windows.Forms.MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                vRet = System.Windows.Forms.MessageBox.Show(String.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            if ((vRet == DialogResult.Yes))
            {
                sas_tools _class1 = new sas_tools();
                _class1.Sasdisp("data\\" + labeldat.Text, labeldat.Text , "Y");
            }
        }

        /// <summary>
        /// Runs for each tick of the per-run timer. Only the first tick after a submit, while chk
        /// is 0, turns the button into the visible 中断 button.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (chk.Text == "0")
            {
                submit.Text = "中断";
                chk.Text = "1";
                submit.Visible = true;
            }
        }

        /// <summary>
        /// Ticking the box only changes the labeldat= argument, so the code is regenerated without
        /// calling hissu_chk.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            generate_code();
        }

        private void obrazo_treetab_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saved at once, because the display paths read Properties.Settings.Default.disp_modal
        /// rather than this checkbox.
        /// </summary>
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

            Properties.Settings.Default.Save();
        }

        private void detail_TextChanged(object sender, EventArgs e)
        {
            textBox1.Text = "";
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// These two handlers mirror the print radio handlers for detail. Setting detail.Text fires
        /// detail_TextChanged, which clears the log and regenerates the code.
        /// </summary>
        private void radio_detail_Y_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            parent_btn.Text = "...";
            depth_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;

            if (radio_detail_Y.Checked)
            {
                detail.Text = "Y";
            }
            else
            {
                if (radio_detail_N.Checked)
                {
                    detail.Text = "N";
                }
            }
        }

        private void radio_detail_N_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            parent_btn.Text = "...";
            depth_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;

            if (radio_detail_Y.Checked)
            {
                detail.Text = "Y";
            }
            else
            {
                if (radio_detail_N.Checked)
                {
                    detail.Text = "N";
                }
            }
        }
    }
}
