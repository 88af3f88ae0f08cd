/*
 * Collects the inputs for grafting branch models onto terminal nodes of a tree model, turns them
 * into a `%dmt_treeadd` macro call, and runs that call as a batch job. On each input change,
 * `generate_code` rebuilds the program text and `hissu_chk` works out which fields and buttons to
 * show and colour. `submit_Click` writes `pgm.sas`, starts `submit.bat`, streams its output into
 * the log box through `process_DataReceived`, and arms a timer that turns the run button into an
 * abort button. Hidden labels carry the run state between `submit_Click`, `timer1_Tick`,
 * `Process_Exited` and the abort dialog: `chk`, `chuudan`, `result`, `Submit_time` and `Update0`.
 * After a successful run, either `Process_Exited` or the abort branch copies model metadata files,
 * writes a memo, a timestamp, a variable list and a depth file, and can render and show the new
 * tree as HTML.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
    public partial class obrazo_treeadd : Form
    {
        /// <summary>
        /// obrazo_treeを呼び出したインスタンス静的参照用
        /// </summary>
        private static obrazo_treeadd _crossInstance;
        /// <summary>
        /// Set in `submit_Click` just before the output model directory is created. The abort path
        /// and the not-created path delete that directory only when this is false, so a directory
        /// that was already there before the run is left in place.
        /// </summary>
        private bool outmodel_existed;



        //
        // 生成しているコード
        //
        #region -> 実際の SAS のコード生成部分のソース
        internal void generate_code()
        {
            // Assembles the program from nine fragments held in `code1`. `code` receives the full
            // text to run. `disp_code` receives the part shown in `textBox2`, which is also the
            // source of the memo written after a run. The method is called from every input change
            // handler and again just before submission, so `code.Text` always matches the current
            // fields.
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            code.Text = "";
            disp_code.Text = "";
            //
            string[] code1 = new string[9];
            // Fragment 0 always declares two libraries: one for the input model and one for the
            // output model, each under `rootfolder\treemodel`. If `outmodel` is still empty, the
            // second path simply ends at the `treemodel` folder.
            code1[0] = string.Format("libname model \"{0}\";\r\n", rootfolder + "\\treemodel\\" + model.Text) +
                       string.Format("libname outmodel \"{0}\";\r\n", rootfolder + "\\treemodel\\" + outmodel.Text);
            if (addtwig.Text != "")
            {
                // Splitting on spaces with `RemoveEmptyEntries` ignores repeated spaces. For
                // example, `"A  B"` yields `["A","B"]`, which gives `libname twig1` for A and
                // `libname twig2` for B.
                string[] chk_done =  addtwig.Text.Split(new[] { ' ' },StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < chk_done.Length; i++)
                {
                    // The `twigN` numbering here must match the prefixes built for the `addtwig=`
                    // argument further down. Both loops split `addtwig.Text` the same way, so the
                    // i-th name gets the same libref in both places.
                    chk_done[i] = string.Format("libname twig{0} \"{1}\";\r\n", i + 1, rootfolder + "\\treemodel\\" + chk_done[i] );
                    code1[0] += chk_done[i];
                }
            }
            // The stored macro catalog is taken from the folder that contains the file named in
            // `lblSASMACR`. `lblSASMACR` is filled from the `SASMACRFILE` setting in the
            // constructor.
            string wkWARSASMACR = System.IO.Path.GetDirectoryName(lblSASMACR.Text);
            // Fragments 1 and 2 set up the stored macro library and listing output. They go into
            // `code` but are left out of `disp_code`.
            code1[1] = string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", wkWARSASMACR);
            code1[2] = "ods listing;\r\n";
            // Opens the macro call. Fragment 8 supplies the closing parenthesis, and fragments 4
            // to 7 insert comma-led arguments in between.
            code1[3] = string.Format("%dmt_treeadd(model=model.{0}", model.Text);
            if (outmodel.Text == "")
            {
                code1[4] = "";
            }
            else
            {
                // The argument is omitted entirely when `outmodel` is empty. `hissu_chk` does not
                // show the run button in that state anyway.
                code1[4] = string.Format(",outmodel=outmodel.{0}\r\n", outmodel.Text);
            }
            if (addnode.Text == "")
            {
                code1[5] = "";
            }
            else
            {
                // Each space becomes a line break, one node per line. For example, `"3 12"`
                // becomes `",addnode=3\r\n12"`. This split keeps empty entries, so a double space
                // produces a blank line.
                code1[5] = string.Format(",addnode={0}", addnode.Text.Replace(" ", "\r\n"));
            }
            if (addtwig.Text == "")
            {
                code1[6] = "";
            }
            else
            {
                string[] added_twig = addtwig.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < added_twig.Length; i++)
                {
                    // Each model name gets the libref declared for it in fragment 0. For example,
                    // `"T1 T2"` becomes `"twig1.T1 twig2.T2"`.
                    added_twig[i] = string.Format("twig{0}.", i + 1) + added_twig[i];
                    if (i == 0)
                    {
                        code1[6] = added_twig[i];
                    }
                    else
                    {
                        code1[6] = code1[6] + " " + added_twig[i];
                    }
                }
                // Continuing that example, the spaces turn into line breaks, giving
                // `"\r\n,addtwig=twig1.T1\r\ntwig2.T2\r\n"`.
                code1[6] = string.Format("\r\n,addtwig={0}\r\n", code1[6].Replace(" ", "\r\n"));
            }
            // The language argument is always present. It comes from the `settei_language`
            // setting, even when that value is empty.
            code1[7] = string.Format(",language={0}",WindowsFormsApplication1.Properties.Settings.Default.settei_language);
            // Closes the call that fragment 3 opened.
            code1[8] = ")\r\n";
            //
            for (int i = 0; i <=8; i++)
            {
                // Only non-empty fragments are appended. Fragments 0, 1, 2, 3, 7 and 8 are always
                // non-empty, so the call is always complete.
                if (code1[i] != "") code.Text += code1[i];
                // The displayed text gets fragment 0 plus every non-empty fragment from index 3
                // on. The mstore and `ods listing` lines are therefore hidden. Because fragment 3
                // is always included, `disp_code` always contains a `%`, which the memo step
                // relies on.
                if ((i == 0) || (code1[i] != "" && i >= 3)) disp_code.Text += code1[i];
            }
            // Mirrors the displayed program into the read-only code box.
            textBox2.Text = disp_code.Text;
        }
        #endregion
        //
        // 入力スクリーンの必須項目のチェック
        #region 入力スクリーンの必須項目のチェック
        internal void hissu_chk()
        {
            // Recomputes visibility and colours from the current field values. It is called after
            // almost every state change, including the end of a run, so it is the place that
            // restores the form after buttons were hidden.
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // 実行ボタンの表示・非表示を判定し表示非表示の部分の処理
            if (model.Text != "" && addnode.Text != ""
                                 && addtwig.Text != ""
                                 && outmodel.Text != "")
            {
                // The run button appears only when all four of `model`, `addnode`, `addtwig` and
                // `outmodel` are filled. The label dataset is optional and does not affect this.
                submit.Visible = true;
            }
            else
            {
                submit.Visible = false;
            }
            //
            // 入力ファイル選択ボタンの表示・非表示
            model_btn.Visible = true;
            model.Visible = true;
            // Without an input model, the node, branch and label fields and their buttons are
            // hidden, because their choices depend on the model. Yellow marks the field that is
            // still required.
            if (model.Text == "")
            {
                model.BackColor = Color.Yellow;
                addnode_btn.Visible = false;
                addnode.Visible = false;
                addtwig_btn.Visible = false;
                addtwig.Visible = false;
                labeldat_btn.Visible = false;
                labeldat.Visible = false;
                sasdisp_btn.Visible = false;
            }
            else
            {
                // Once a model is chosen, the node and branch fields appear, and each one stays
                // yellow until it has a value.
                model.BackColor = Color.White;
                //
                addnode_btn.Visible = true;
                addnode.Visible = true;
                addtwig_btn.Visible = true;
                addtwig.Visible = true;
                //
                if (addnode.Text == "")
                {
                    addnode.BackColor = Color.Yellow;
                }
                else
                {
                    addnode.BackColor = Color.White;
                }
                if (addtwig.Text == "")
                {
                    addtwig.BackColor = Color.Yellow;
                }
                else
                {
                    addtwig.BackColor = Color.White;
                }
                //
                labeldat_btn.Visible = true;
                labeldat.Visible = true;
                sasdisp_btn.Visible = true;
            }
            // An empty output name is required input, so it is coloured yellow and its view button
            // has nothing to show.
            if (outmodel.Text == "")
            {
                outmodel.BackColor = Color.Yellow;
                sasdisp_btn2.Visible = false;
            }
            else
            {
                // When a dataset with the output name already exists, the field turns light blue
                // and its view button is offered. Running again will overwrite that dataset.
                if (File.Exists(rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype))
                {
                    outmodel.BackColor = Color.LightBlue;
                    sasdisp_btn2.Visible = true;
                }
                else
                {
                    outmodel.BackColor = Color.White;
                    sasdisp_btn2.Visible = false;
                }
            }
            //
            if (labeldat.Text == "")
            {
                // The label dataset view button follows whether a label dataset name is present.
                sasdisp_btn3.Visible = false;
            }
            else
            {
                sasdisp_btn3.Visible = true;
            }
            // The reset button is always restored here, since the selection handlers and the run
            // start may have hidden it.
            reset_allparm_btn.Visible = true;
        }
        #endregion
        //
        internal void otherbtn_invisible(Button pushbutton)
        {
            // Hides every action button, then re-shows only the one that was pressed. While a
            // selection or run is in progress, that button is the only one the user can use.
            // `cancel` is not touched here.
            model_btn.Visible = false;
            addnode_btn.Visible = false;
            addtwig_btn.Visible = false;
            labeldat_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            pushbutton.Visible = true;
        }

        #region obrazo_treeadd　属性Set/Getのような処理  沢山のForm間でのデータの受け渡し用
        /// <summary>
        /// 呼ばれる側のFormから参照されるクラスインスタンスの静的参照
        /// </summary>
        public static obrazo_treeadd crossInstance
        {
            //
            get { return _crossInstance; }
            //
            set { _crossInstance = value; }

        }
        //
        // textbox1に渡る受渡情報
        //
        public string textBoxText
        {
            //読み取り
            get { return result.Text; }
            //設定（シチュエーションによって使い分ける）
            set { result.Text = value; }
        }
        #endregion

        #region 実行中断処理
        //中断ボタンの実行本体処理処理
        private void submit_Click(object sender, EventArgs e)
        {

            // One button serves two roles, chosen by its caption. "実行" starts a run. "中断" is the
            // caption `timer1_Tick` sets after start, and it opens the abort dialog.
            if ((sender as Button).Text == "実行")
            {
                // `chuudan` set to N tells `Process_Exited` that no abort dialog is open, so it
                // has nothing to dispose.
                chuudan.Text = "N";
                html.Visible = false;
                cancel.Visible = false;
                otherbtn_invisible(submit);
                string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

                // This folder holds the last displayed tree HTML. It is emptied before each run,
                // so the "前回表示" button only offers output from a run that finished.
                string dir23 = @rootfolder + @"\html\treeadd";

                // 指定したディレクトリ中の全ファイルを取得して1つ1つ削除
                foreach (string files in Directory.GetFiles(dir23, "*.*"))
                {
                    // Every file in the folder is deleted, not only the tree HTML.
                    System.IO.File.Delete(files);
                }



                //
                result.Text = "N";
                //
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_model = model.Text;
                // The inputs are stored in the settings and saved. The constructor reloads them
                // next time, clearing them there if the model dataset no longer exists.
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_outmodel = outmodel.Text;
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_addnode = addnode.Text;
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_addtwig = addtwig.Text;
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_labeldat = labeldat.Text;
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_lablibdir = lablibdir.Text;
                WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_labfext = labfext.Text;
                // Saves to disk before the job starts, so the inputs survive even if the run is
                // aborted.
                WindowsFormsApplication1.Properties.Settings.Default.Save();
                //
                generate_code();
                // This is the output model folder. The macro writes the new dataset into it, and
                // the post-run steps add text files to it.
                string dir = Properties.Settings.Default.rootfolder+ "\\treemodel\\"+outmodel.Text; 
                // Must be read before `CreateDirectory` on the next line. Otherwise it would
                // always be true, and abort cleanup could never tell a folder made by this run
                // from one that already existed.
                outmodel_existed = Directory.Exists(dir);
                // `CreateDirectory` does nothing if the folder already exists.
                Directory.CreateDirectory(string.Format("{0}\\",dir));


                string WINDIR = Environment.GetEnvironmentVariable("windir");
                StreamWriter sw = new StreamWriter(pgm_sas.Text);
                // The comparison is case-insensitive through `ToUpper`. For a WPS executable the
                // program is written as-is. Otherwise a `printto` step is prepended that sends the
                // log to a terminal fileref, ahead of the generated code.
                if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))   // SAS or WPS
                {
                  // `StreamWriter(path)` writes UTF-8 here, which the next block relies on when it
                  // reads the file back.
                  sw.WriteLine(code.Text);
                }
                else
                {
                   sw.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + code.Text);
                }
                sw.Close();
                //
                StreamReader sr = new StreamReader(pgm_sas.Text, Encoding.GetEncoding("utf-8"));
                // The file just written as UTF-8 is read back and rewritten as Shift_JIS. The
                // batch job therefore receives the program in Shift_JIS.
                string pgm = sr.ReadToEnd();
                sr.Close();
                // The `false` argument truncates the file instead of appending, so the result is a
                // single re-encoded copy of the program.
                StreamWriter sw2 = new StreamWriter(pgm_sas.Text, false,Encoding.GetEncoding("shift_jis"));
                sw2.Write(pgm);
                sw2.Close();


                        // 前に表示した結果の表示クリア
                textBox1.Text = "";
                //
                // 実行結果の表示
                // イベントハンドラも登録する
                //
                myEvent =new  MyEventHandler(event_DataReceived);

                // Output is redirected so each line the batch writes raises `OutputDataReceived`
                // on a worker thread. `process_DataReceived` marshals that onto the form thread.
                Process p = new Process();
                p.StartInfo.FileName = submit_bat.Text;
                p.StartInfo.CreateNoWindow = true;
                // Redirecting standard output requires `UseShellExecute` to be false.
                p.StartInfo.UseShellExecute = false;//出力を読み取れるようにする
                p.StartInfo.RedirectStandardOutput = true;
                //接続
                p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
                //																													//
                //バッチファイルを実行
                p.Start();
                // 出力の読み取りを開始
                p.BeginOutputReadLine();
                // これは Exited イベントハンドラを有効にするためのもの
                //
                p.EnableRaisingEvents = true;
                // With `SynchronizingObject` set to the form, `Exited` is raised on the UI thread.
                // `Process_Exited` can then touch controls and show message boxes directly.
                p.SynchronizingObject = this;
                p.Exited += new EventHandler(Process_Exited);

                //
                // 状況表示検知用に開始時刻と更新時刻を保存しておく
                //
                status.Visible = true;
                // Shown while the job runs. `Process_Exited` or the abort branch replaces it with
                // the final state.
                status.Text = "実行中です";
                // The process start time is kept as text in a hidden label. The abort branch and
                // `Process_Exited` parse it back to compare with the output file's last write
                // time, and `Started_by_submit` receives it to pick which processes to kill.
                DateTime Submit_time_work = p.StartTime;
                Submit_time.Text = Submit_time_work.ToString();
                //
                DateTime Update0_work = DateTime.Parse("2011/07/01 00:00:00");
                // `Update0` holds a fixed past timestamp. When the output dataset is missing,
                // `Process_Exited` uses it as the output time, so the newer-than-start test fails
                // and the run counts as not created.
                Update0.Text = Update0_work.ToString();
                string tmp_full_name = String.Format("{0}\\treemodel\\{1}\\{1}{2}",  rootfolder, outmodel.Text, WindowsFormsApplication1.Properties.Settings.Default.datatype);



                // A value of "0" arms the tick handler once. Setting it to "1" (the tick itself or
                // `Process_Exited`) stops the caption change, so a job that ends before the first
                // tick never shows "中断".
                chk.Text = "0";
                // タイマーの設定
                System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
                // This timer is a local instance created per run, not the designer's `timer1`
                // field, though it uses the same `Tick` handler.
                timer1.Tick += new EventHandler(timer1_Tick);
                // About one second after start, the first tick turns the run button into the abort
                // button.
                timer1.Interval = 1000;   //1秒
                timer1.Enabled = true;

                //実行ボタンを消して、新規実行とは変える
                submit.Visible = false;
            }

            //中断ボタンが押下されたとき
            else if ((sender as Button).Text == "中断")          //chudan
            {
                //ユーザーリクエストによる実行中断処理　戻る or OK,Cancel かの判定
                obrazo_treeadd.crossInstance = this;
                //
                //調べる処理分岐フラグ変数
                chuudan.Text = "Y";
                //戻る or 実行中断処理分岐かの判定
                treeadd_chudan.Instance.ShowDialog();
                //
                if (result.Text == "Y")
                {
                    // Reached only when the abort dialog has left "Y" in `result`. The form was
                    // published through `crossInstance` beforehand so the dialog can reach it. Any
                    // other value leaves the run going.
                    string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
                    //
                    // 指定した名前のプロセスをすべて取得し，開始時刻で判定する
                    Process[] ps =System.Diagnostics.Process.GetProcessesByName(WindowsFormsApplication1.Properties.Settings.Default.exename);

                    // Processes are found by the executable name from settings.
                    // `sas_tools.Started_by_submit` decides from `Submit_time` which of them
                    // belong to this run, and only those are killed.
                    foreach (Process p in ps)
                    {
                        if (sas_tools.Started_by_submit(p, Submit_time.Text))
                        {
                            // 強制終了する
                            p.Kill();
                            // リソースの解放
                            p.Close();

                        }
                    }
                    //
                    submit.Visible = false;
                    //
                    // 必ず outmodel で確認する
                    //
                    string tmp_full_name = String.Format("{0}\\treemodel\\{1}\\{1}{2}", rootfolder, outmodel.Text, WindowsFormsApplication1.Properties.Settings.Default.datatype);

                    // Even after an abort request, an output dataset written after the start time
                    // is treated as a completed run. This branch then repeats the same
                    // post-processing that `Process_Exited` performs.
                    if (File.Exists(tmp_full_name))
                    {
                        // 出力の最終更新日時が実行開始時刻より後であれば正常終了とみなす
                        DateTime Output_time_work = File.GetLastWriteTime(tmp_full_name);
                        // Both sides are local `DateTime` values. `Submit_time.Text` holds
                        // `StartTime.ToString()`, so parsing it back uses the same culture format.
                        if (Output_time_work > DateTime.Parse(Submit_time.Text))
                        {
                            string message;
                            textBox1.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
                            System.Windows.Forms.MessageBox.Show("実行が終了しました",
                                                                 "お知らせ",
                                                                 System.Windows.Forms.MessageBoxButtons.OK,
                                                                 System.Windows.Forms.MessageBoxIcon.Information
                                                                 );
                            status.Visible = true;
                            status.Text = "実行が終了しました";

                            //
                            // 新しく作成したデータセットの枝接ぎ最後段のモデル作成ステップで // DecisionTreeModel の各ファイルを
                            // 出力（6停止で出力する内容をここで実行）
                            //
                            // input:model,addnode,outmodel,=>
                            // output:data.txt,obrazo_moupd.sas7bdat,dspecs/y.txt,ytype.txt,target.txt,control.txt
                            //
                            // Copy
                            string orgpath = rootfolder + "\\treemodel\\" + model.Text;
                            // The metadata files are carried over from the input model folder to
                            // the output folder. Any that are missing in the input folder are
                            // skipped.
                            string newpath = rootfolder + "\\treemodel\\" + outmodel.Text;
                            string existpath = orgpath + @"\data.txt";
                            if (File.Exists(existpath))
                            {
                                // The target is deleted first because `File.Copy` without the
                                // overwrite flag refuses an existing destination. The same pattern
                                // repeats for `y.txt`, `ytype.txt`, `target.txt` and
                                // `control.txt`.
                                System.IO.FileInfo fdel = new System.IO.FileInfo(newpath + @"\data.txt");
                                if (System.IO.File.Exists(newpath + @"\data.txt")) fdel.Delete();
                                System.IO.File.Copy(existpath, newpath + @"\data.txt");
                            }
                            existpath = orgpath + @"\y.txt";
                            if (File.Exists(existpath))
                            {
                                System.IO.FileInfo fdel = new System.IO.FileInfo(newpath + @"\y.txt");
                                if (System.IO.File.Exists(newpath + @"\y.txt")) fdel.Delete();
                                System.IO.File.Copy(existpath, newpath + @"\y.txt");
                            }
                            existpath = orgpath + @"\ytype.txt";
                            if (File.Exists(existpath))
                            {
                                System.IO.FileInfo fdel = new System.IO.FileInfo(newpath + @"\ytype.txt");
                                if (System.IO.File.Exists(newpath + @"\ytype.txt")) fdel.Delete();
                                System.IO.File.Copy(existpath, newpath + @"\ytype.txt");
                            }
                            existpath = orgpath + @"\target.txt";
                            if (File.Exists(existpath))
                            {
                                System.IO.FileInfo fdel = new System.IO.FileInfo(newpath + @"\target.txt");
                                if (System.IO.File.Exists(newpath + @"\target.txt")) fdel.Delete();
                                System.IO.File.Copy(existpath, newpath + @"\target.txt");
                            }
                            existpath = orgpath + @"\control.txt";
                            if (File.Exists(existpath))
                            {
                                System.IO.FileInfo fdel = new System.IO.FileInfo(newpath + @"\control.txt");
                                if (System.IO.File.Exists(newpath + @"\control.txt")) fdel.Delete();
                                System.IO.File.Copy(existpath, newpath + @"\control.txt");
                            }

                            //
                            // ツリーADD側のパラメータ情報をメモとして記録
                            //
                            int sum = disp_code.Text.IndexOf('%');
                            // `disp_code` always contains `%` from the macro call, so `sum` is
                            // non-negative and the substring runs from the call to the end. For
                            // example, `"libname...\r\n%dmt_treeadd(model=model.M,...)"` keeps
                            // only `"%dmt_treeadd(...)"`.
                            int lenth = disp_code.Text.Length - sum;
                            //
                            string wkStr = "[TREEADD] " + disp_code.Text.Substring(sum, lenth);
                            // Line breaks are stripped, so the memo is a single line starting with
                            // `[TREEADD]`.
                            wkStr = wkStr.ToString().Replace("\r\n", "");
                            StreamWriter sw3 = new StreamWriter(newpath + "\\memo.txt");
                            sw3.WriteLine(wkStr);
                            sw3.Close();
                            //
                            StreamWriter sw4 = new StreamWriter(newpath + "\\datetime.txt");
                            // The timestamp comes from the output dataset's write time, not from
                            // the start time, formatted to the minute as `yyyy/MM/dd HH:mm`.
                            sw4.WriteLine(Output_time_work.ToString("yyyy/MM/dd HH:mm"));
                            sw4.Close();
                            // varlist.txt の出力
                            //
                            string SASMACR5 = string.Format("libname model \"{0}\";\r\n", newpath) +
                                              "options nofmterr;\r\n" +
                                              string.Format("proc freq data=model.{0};", outmodel.Text) +
                                              "tables item/noprint out=varlist;" +
                                              "run;\r\n" +
                                              "data oldmodel_varlist;\r\n" +
                                              string.Format("infile '{0}' lrecl=32000 missover;\r\n", orgpath + @"\varlist.txt") +
                                              "input item:$32. type:$1. label:$256.;" +
                                              "item=upcase(item);" +
                                              "run;\r\n" +
                                              "proc sort data=oldmodel_varlist;" +
                                              "by item;" +
                                              "run;" +
                                              "data varlist2;" +
                                              "merge oldmodel_varlist varlist(in=in1);" +
                                              "by item;" +
                                              "if in1;" +
                                              "run;\r\n" +
                                              "data _null_;" +
                                              "set varlist2;\r\n" +
                                              string.Format("file '{0}';put item type label;", newpath + @"\varlist.txt") +
                                              "run;\r\n" +
                                              string.Format("data _null_;set model.{0} end=eee;file '{1}';", outmodel.Text,newpath + @"\depth.txt") +
                                              "parent='N';\r\n" +
                                              "retain maxdepth 1;"+
                                              "if index(cnode1,parent)>0 then do;\r\n" +
                                              "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n" +
                                              "if depth>maxdepth then maxdepth=depth;" +
                                              "end;" +
                                              "if index(cnode1,parent)>0 then do;\r\n" +
                                              "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n" +
                                              "if depth>maxdepth then maxdepth=depth;" +
                                              "end;\r\n" +
                                              "if eee then put maxdepth;" +
                                              "run;\r\n";
                            string WINDIR = Environment.GetEnvironmentVariable("windir");
                            // The follow-up program does two things. First, it counts distinct
                            // `item` values in the new model, reads the input model's
                            // `varlist.txt` (item, type, label), uppercases the items, sorts them,
                            // and keeps only entries found in the new model, writing the result to
                            // the output folder's `varlist.txt`. Second, it writes the largest
                            // node depth to `depth.txt`. For `cnode1` `"N1234"`, the depth is 5 −
                            // 1 − 1 = 3, and the maximum starts at 1.
                            StreamWriter sw5 = new StreamWriter(pgm_sas.Text);
                            // This overwrites `pgm.sas`, replacing the tree-add program that was
                            // converted to Shift_JIS. This file is written with the default
                            // encoding.
                            sw5.WriteLine(SASMACR5);
                            sw5.Close();
                            //
                            Process p2 = new Process();
                            ProcessStartInfo si2 = new ProcessStartInfo();
                            si2.FileName = submit_bat.Text;
                            si2.CreateNoWindow = true;
                            si2.UseShellExecute = false;
                            // Runs the batch synchronously. The UI thread blocks in `WaitForExit`
                            // until the variable list and depth files are produced.
                            p2 = Process.Start(si2);
                            p2.WaitForExit();

                            //
                            FileInfo incfile = new FileInfo("incpgm.log");
                            // These are job listing and log files in the current working
                            // directory. They are removed after each batch step.
                            if (incfile.Exists) incfile.Delete();
                            incfile = new FileInfo("incpgm.lst");
                            if (incfile.Exists) incfile.Delete();
                            //
                            if (System.IO.File.Exists(tmp_full_name))
                            {
                                // The success message depends only on whether the output dataset
                                // file exists after the follow-up step.
                                message = string.Format("モデルデータセット {0} を ツリーモデルディレクトリ {1} に保存しました", outmodel.Text, newpath);
                                System.Windows.Forms.MessageBox.Show(message,
                                                                     "お知らせ",
                                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                                     System.Windows.Forms.MessageBoxIcon.Information
                                                                     );
                            }
                            else
                            {
                                message = string.Format("モデルデータセット {0} を ツリーモデルディレクトリ {1} に作成できませんでした", outmodel.Text, newpath);
                                System.Windows.Forms.MessageBox.Show(message,
                                                                     "エラー",
                                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                                     System.Windows.Forms.MessageBoxIcon.Error
                                                                     );
                                try
                                {
                                    // When the dataset is missing, the whole output model folder
                                    // is deleted recursively. If that fails, the user is told to
                                    // delete it by hand, and processing continues.
                                    if (System.IO.Directory.Exists(rootfolder + "\\treemodel\\" + outmodel.Text)) System.IO.Directory.Delete(rootfolder + "\\treemodel\\" + outmodel.Text, true);
                                }
                                catch 
                                {
                                    string message2 = string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", rootfolder + "\\treemodel\\" + outmodel.Text);                                   
                                    System.Windows.Forms.MessageBox.Show(message2,
                                                                         "エラー",
                                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                                         System.Windows.Forms.MessageBoxIcon.Error
                                                                         );
                                }

                            }
                            // Once the dataset exists, the form shows it the same way `hissu_chk`
                            // does for existing names: light blue, a view button, and a warning
                            // that the next run overwrites it.
                            if (System.IO.File.Exists(tmp_full_name))
                            {
                                // 変更したモデル名が既に存在している場合の表示  update 2014/12/10
                                outmodel.BackColor = System.Drawing.Color.LightBlue;
                                string message2 = "\r\n" + String.Format(" 注意: 保存データ名 {0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n";
                                textBox1.AppendText(message2);
                                sasdisp_btn2.Visible = true;
                                this.Refresh();
                            }
                            //
                            if (System.Windows.Forms.MessageBox.Show(
                                                         "枝接ぎ後のツリーを表示しますか？", "確認",
                                                         System.Windows.Forms.MessageBoxButtons.YesNo,
                                                         System.Windows.Forms.MessageBoxIcon.Question,
                                                         System.Windows.Forms.MessageBoxDefaultButton.Button1
                                                         ) == System.Windows.Forms.DialogResult.Yes)
                            {
                                //
                                string SASMACR2 = string.Format("libname model \"{0}\";\r\n", rootfolder + "\\treemodel\\" + outmodel.Text) +
                                                  "options nofmterr;\r\n";
                                string SASMACR3 = string.Format("libname mstore1 \"{0}\";\r\n", Path.GetDirectoryName(lblSASMACR.Text)) +
                                                  string.Format("options mstored sasmstore=mstore1;\r\n");
                                string graphopt = string.Format("goptions device=gif cback=white;\r\n");

                                string obrazo_cmd;
                                if (labeldat.Text == "")
                                {
                                    // Without a label dataset, the tree is rendered from the
                                    // output model alone. The HTML is written into
                                    // `rootfolder\html`.
                                    obrazo_cmd = string.Format("%dmt_treetab(model=model.{0},outpath={1})", outmodel.Text, rootfolder + "\\html");
                                }
                                else
                                {
                                    // With a label dataset, its folder is assigned as `data`, and
                                    // `library` is set to that library. Format lookups then search
                                    // it, and `labeldat=` points at the dataset inside.
                                    obrazo_cmd = string.Format("libname data \"{0}\";\r\n", rootfolder + "\\data\\" + labeldat.Text) +
                                              "libname library (data);\r\n" +
                                              string.Format("%dmt_treetab(model=model.{0},labeldat=data.{1},outpath={2})", outmodel.Text, labeldat.Text, rootfolder + "\\html");
                                }

                                // Order matters: the model library and options come first, then
                                // the stored macro library, then the graphics options, and finally
                                // the macro call that uses all of them.
                                string goodTree = SASMACR2 + SASMACR3 + graphopt + obrazo_cmd;
                                string WINDIR2 = Environment.GetEnvironmentVariable("windir2");
                                StreamWriter sw2tree = new StreamWriter(pgm_sas.Text);
                                sw2tree.WriteLine(goodTree);
                                sw2tree.Close();

                                //　ここからウェブブラウザ表示
                                Process p4 = new Process();
                                ProcessStartInfo si4 = new ProcessStartInfo();
                                si4.FileName = submit_bat.Text;
                                si4.CreateNoWindow = true;
                                si4.UseShellExecute = false;
                                // Renders the HTML synchronously before any copy below. The copies
                                // read the file this run produces.
                                p4 = Process.Start(si4);
                                p4.WaitForExit();

                                //
                                // ファイル名は obrazo_treetab.html を \html\treeadd にコピーし,
                                //
                                string dir3 = Submit_time.Text.Replace("/","").Replace(":","").Replace(" ","_");
                                //
                                FileInfo deleteHTML0 = new FileInfo(string.Format("{0}\\obrazo_treetab.html"
                                                                             , rootfolder + "\\html\\treeadd"));
                                // The previous saved tree is removed first, because the following
                                // `File.Copy` does not overwrite.
                                if (deleteHTML0.Exists) deleteHTML0.Delete();
                                //
                                // _wk.html を treeadd\.html へ保存
                                System.IO.File.Copy(rootfolder + "\\html\\obrazo_treetab.html"
                                             , string.Format("{0}\\obrazo_treetab.html", rootfolder + "\\html\\treeadd"));
                                //
                                Directory.CreateDirectory(string.Format(rootfolder + "\\html\\temp\\treeADD_{0}", dir3));
                                // _wk.html を \html\temp\treeADD_{0}だったディレクトリへ安全な名前で保存
                                System.IO.File.Copy(rootfolder + "\\html\\obrazo_treetab.html"
                                             , string.Format(rootfolder + "\\html\\temp\\treeADD_{0}\\TREEADD.html", dir3));
                                //
                                // _wk.html を　ツリソフの作業ファイルから削除
                                System.IO.File.Delete(rootfolder + "\\html\\obrazo_treetab.html");

                                // Each run also gets its own folder under `html\temp`. The folder
                                // name comes from `Submit_time`, with `/` and `:` removed and the
                                // space turned into `_`. The browser opens this per-run copy.
                                string shortname = string.Format(rootfolder + "\\html\\temp\\treeADD_{0}\\TREEADD.html", dir3);
                                Browse p11;
                                // A setting of "Y" opens the viewer modelessly, owned by the
                                // active form. Any other value shows it modally and disposes it
                                // after it closes.
                                if (Properties.Settings.Default.disp_modal=="Y")
                                {
                                    p11 = new Browse("表示", shortname);
                                    p11.Owner = Form.ActiveForm;
                                    p11.Show();
                                }
                                else
                                {
                                    p11 = new Browse("表示", shortname);
                                    p11.ShowDialog();
                                    p11.Dispose();
                                }

                                FileInfo deleteHTML = new FileInfo(rootfolder + "\\html\\obrazo_treetab.html");
                                if (deleteHTML.Exists)
                                {
                                    // `FileInfo.Delete` fails on a read-only file, so the
                                    // attribute is cleared first. The working copy was already
                                    // deleted above, so this only acts if the file has reappeared.
                                    if ((deleteHTML.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                    {
                                        deleteHTML.Attributes = FileAttributes.Normal;
                                    }
                                    deleteHTML.Delete();
                                }
                                //ここまで
                                //
                            }

                            //
                            //
                            //
                        }
                        else
                        {
                            // ツリーモデルの枝接ぎの場合と同じ
                            //  さらに，指定した出力モデル名のディレクトリが生成されているので削除する処理 12/10
                            //
                            textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");

                            // The abort path is used when the output is older than the start time.
                            // The user is told the run was aborted.
                            System.Windows.Forms.MessageBox.Show("実行を中断しました",
                                                                 "お知らせ",
                                                                 System.Windows.Forms.MessageBoxButtons.OK,
                                                                 System.Windows.Forms.MessageBoxIcon.Warning
                                                                 );
                            status.Visible = true;
                            status.Text = "実行を中断しました";
                            try
                            {
                                // The folder is removed only if this run created it, so an earlier
                                // model with the same name survives the abort.
                                if (!outmodel_existed && System.IO.Directory.Exists(rootfolder + "\\treemodel\\" + outmodel.Text))
                                    System.IO.Directory.Delete(rootfolder + "\\treemodel\\" + outmodel.Text, true);
                            }
                            catch
                            {
                                string message = string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", rootfolder + "\\treemodel\\" + outmodel.Text);

                                System.Windows.Forms.MessageBox.Show(message,
                                                                     "エラー",
                                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                                     System.Windows.Forms.MessageBoxIcon.Error
                                                                     );
                            }
                        }
                    }
                    else
                    {
                        // ツリーモデルの枝接ぎの場合と同じ
                        //  さらに，指定した出力モデル名のディレクトリが生成されているので削除する処理 12/10
                        //
                        textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");

                        // Same handling when the output dataset file does not exist at all.
                        System.Windows.Forms.MessageBox.Show("実行を中断しました",
                                                             "お知らせ",
                                                             System.Windows.Forms.MessageBoxButtons.OK,
                                                             System.Windows.Forms.MessageBoxIcon.Warning
                                                             );
                        status.Visible = true;
                        status.Text = "実行を中断しました";
                        try
                        {
                            if (!outmodel_existed && System.IO.Directory.Exists(rootfolder + "\\treemodel\\" + outmodel.Text))
                                System.IO.Directory.Delete(rootfolder + "\\treemodel\\" + outmodel.Text, true);
                        }
                        catch
                        {
                            string message = string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", rootfolder + "\\treemodel\\" + outmodel.Text);

                            System.Windows.Forms.MessageBox.Show(message,
                                                                 "エラー",
                                                                 System.Windows.Forms.MessageBoxButtons.OK,
                                                                 System.Windows.Forms.MessageBoxIcon.Error
                                                                 );
                        }
                    }
                    //
                    submit.Text = "実行";
                    // The caption goes back to "実行", so the next click starts a new run instead of
                    // opening the abort dialog.
                    submit.Visible = true;
                    // The "前回表示" button is offered only if a saved tree HTML exists. The start of
                    // the run deleted the previous one, so this means a tree was rendered in this
                    // run.
                    tmp_full_name = rootfolder + "\\html\\treeadd\\obrazo_treetab.html";
                    if (File.Exists(tmp_full_name))
                    {
                        html.Visible = true;
                        this.Refresh();
                    }
                    else
                    {
                        html.Visible = false;
                    }
                    cancel.Visible = true;
                    //
                    FileInfo fdel1 = new FileInfo("incpgm.log");
                    // Same removal of the job's log and listing files as after the other batch
                    // steps.
                    if (fdel1.Exists) fdel1.Delete();
                    FileInfo fdel2 = new FileInfo("incpgm.lst");
                    if (fdel2.Exists) fdel2.Delete();
                    //
                }


            }
        }
        //
        // プロセスの出力を受け取るイベントハンドラ
        //

        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // Each received line is appended with a line break. When the output stream ends,
            // `Data` is null, and concatenation turns it into an empty line.
            textBox1.Text += e.Data + "\r\n";
            //この文が無ければ，最下行にスクロールできない
            textBox1.SelectionStart = textBox1.Text.Length;
            // Focus is moved to the log so the caret placement and scroll that follow take effect.
            textBox1.Focus();
            textBox1.ScrollToCaret();
        }
        //
        // 別スレッドからのアクセスを実現
        //
        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // Runs on the reader thread. `Invoke` blocks until `event_DataReceived` has updated
            // the text box on the UI thread through the `myEvent` delegate that `submit_Click`
            // assigned.
            this.Invoke(myEvent, new Object[2] { sender, e });
        }

        //デリゲートを定義
        public delegate void MyEventHandler(object sender, System.Diagnostics.DataReceivedEventArgs e);

        /// <summary>
        /// Holds the UI-thread handler that `process_DataReceived` invokes. It is reassigned to
        /// `event_DataReceived` at the start of each run.
        /// </summary>
        public event MyEventHandler myEvent;

        //外部プロセスが終了した時のイベント
        //
        private void Process_Exited(object sender, System.EventArgs e)
        {
            // If the abort dialog is open when the job ends, it is disposed so it does not wait
            // for an answer about a process that has already exited.
            if (chuudan.Text == "Y")
            {
                treeadd_chudan.Instance.Dispose();
            }
            FileInfo fdel1 = new FileInfo("incpgm.log");
            if (fdel1.Exists) fdel1.Delete();
            FileInfo fdel2 = new FileInfo("incpgm.lst");
            if (fdel2.Exists) fdel2.Delete();
            string rootfolder = Properties.Settings.Default.rootfolder;
            var pg = (Process)sender;
            //
            // （正常終了の場合のみ） 処理を終了し，
            // HTML 出力 obrazo_treetab.sas7bdat の作成 ボタンを表示する。
            // また，出力データセット名は disp_code に表示する。
            //
            //

            //
            // 実行終了（正常 or 中断）後の処理
            //
            if (result.Text == "N")
            {
                // This block runs only while `result` still holds "N", the value set at start.
                // After the abort branch has set "Y" and handled the outcome itself, only
                // `hissu_chk` at the end runs.
                submit.Visible = false;
                System.Windows.Forms.MessageBox.Show("実行が終了しました",
                                                             "お知らせ",
                                                             System.Windows.Forms.MessageBoxButtons.OK,
                                                             System.Windows.Forms.MessageBoxIcon.Information
                                                             );
                status.Text = "実行が終了しました";
                //
                string my_full_name = String.Format("{0}\\treemodel\\{1}\\{1}{2}", rootfolder, outmodel.Text, WindowsFormsApplication1.Properties.Settings.Default.datatype);
                DateTime Output_time_work;
                // If the output dataset exists, its write time decides success.
                if (File.Exists(my_full_name))
                {
                    Output_time_work = File.GetLastWriteTime(my_full_name);
                }
                else
                {
                    // A missing dataset takes the fixed past time from `Update0`, so the
                    // comparison below always chooses the failure branch.
                    Output_time_work = DateTime.Parse(Update0.Text);
                }
                //
                // 出力の最終更新日時が実行開始時刻より後であれば正常終了とみなす
                //

                if (Output_time_work > DateTime.Parse(Submit_time.Text))
                {
                    string message;
                    //
                    // 新しく作成したデータセットの枝接ぎ最後段のモデル作成ステップで
                    // DecisionTreeModel の各ファイルを出力（6停止で出力する内容をここで実行）
                    //
                    // input:model,addnode,outmodel,=>
                    // output:data.txt,obrazo_moupd.sas7bdat,dspecs/y.txt,ytype.txt,target.txt,control.txt
                    //
                    // Copy
                    //
                    string orgpath = rootfolder + "\\treemodel\\" + model.Text;
                    // Same carry-over of metadata files from the input model folder as in the
                    // abort branch, each using delete-then-copy.
                    string newpath = rootfolder + "\\treemodel\\" + outmodel.Text;
                    string existpath = orgpath + @"\data.txt";
                    if (File.Exists(existpath))
                    {
                        System.IO.FileInfo fdel = new System.IO.FileInfo(newpath + @"\data.txt");
                        if (System.IO.File.Exists(newpath + @"\data.txt")) fdel.Delete();
                        System.IO.File.Copy(existpath, newpath + @"\data.txt");
                    }
                    existpath = orgpath + @"\y.txt";
                    if (File.Exists(existpath))
                    {
                        System.IO.FileInfo fdel = new System.IO.FileInfo(newpath + @"\y.txt");
                        if (System.IO.File.Exists(newpath + @"\y.txt")) fdel.Delete();
                        System.IO.File.Copy(existpath, newpath + @"\y.txt");
                    }
                    existpath = orgpath + @"\ytype.txt";
                    if (File.Exists(existpath))
                    {
                        System.IO.FileInfo fdel = new System.IO.FileInfo(newpath + @"\ytype.txt");
                        if (System.IO.File.Exists(newpath + @"\ytype.txt")) fdel.Delete();
                        System.IO.File.Copy(existpath, newpath + @"\ytype.txt");
                    }
                    existpath = orgpath + @"\target.txt";
                    if (File.Exists(existpath))
                    {
                        System.IO.FileInfo fdel = new System.IO.FileInfo(newpath + @"\target.txt");
                        if (System.IO.File.Exists(newpath + @"\target.txt")) fdel.Delete();
                        System.IO.File.Copy(existpath, newpath + @"\target.txt");
                    }
                    existpath = orgpath + @"\control.txt";
                    if (File.Exists(existpath))
                    {
                        System.IO.FileInfo fdel = new System.IO.FileInfo(newpath + @"\control.txt");
                        if (System.IO.File.Exists(newpath + @"\control.txt")) fdel.Delete();
                        System.IO.File.Copy(existpath, newpath + @"\control.txt");
                    }

                    //
                    // ツリーADD側のパラメータ情報をメモとして記録
                    //
                    int sum = disp_code.Text.IndexOf('%');
                    // As in the abort branch, the memo keeps the displayed macro call from the
                    // first `%` onward.
                    int lenth = disp_code.Text.Length - sum;
                    //
                    string wkStr = "[TREEADD] " + disp_code.Text.Substring(sum, lenth);
                    wkStr = wkStr.ToString().Replace("\r\n", "");
                    StreamWriter sw3 = new StreamWriter(newpath + "\\memo.txt");
                    sw3.WriteLine(wkStr);
                    sw3.Close();
                    //
                    StreamWriter sw4 = new StreamWriter(newpath + "\\datetime.txt");
                    // The output file time, rather than the moment of exit, is recorded as the
                    // model's creation time.
                    sw4.WriteLine(Output_time_work.ToString("yyyy/MM/dd HH:mm"));
                    sw4.Close();
                    // varlist.txt の出力
                    //
                    string SASMACR5 = string.Format("libname model \"{0}\";\r\n", newpath) +
                                      "options nofmterr;\r\n" +
                                      string.Format("proc freq data=model.{0};", outmodel.Text) +
                                      "tables item/noprint out=varlist;" +
                                      "run;\r\n" +
                                      "data oldmodel_varlist;\r\n" +
                                      string.Format("infile '{0}' lrecl=32000 missover;\r\n", orgpath + @"\varlist.txt") +
                                      "input item:$32. type:$1. label:$256.;" +
                                      "item=upcase(item);" +
                                      "run;\r\n" +
                                      "proc sort data=oldmodel_varlist;" +
                                      "by item;" +
                                      "run;" +
                                      "data varlist2;" +
                                      "merge oldmodel_varlist varlist(in=in1);" +
                                      "by item;" +
                                      "if in1;" +
                                      "run;\r\n" +
                                      "data _null_;" +
                                      "set varlist2;\r\n" +
                                      string.Format("file '{0}';put item type label;", newpath + @"\varlist.txt") +
                                      "run;\r\n" +
                                      string.Format("data _null_;set model.{0} end=eee;file '{1}';", outmodel.Text, newpath + @"\depth.txt") +
                                      "parent='N';\r\n" +
                                      "retain maxdepth 1;"+
                                      "if index(cnode1,parent)>0 then do;\r\n" +
                                      "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n" +
                                      "if depth>maxdepth then maxdepth=depth;" +
                                      "end;" +
                                      "if index(cnode1,parent)>0 then do;\r\n" +
                                      "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n" +
                                      "if depth>maxdepth then maxdepth=depth;" +
                                      "end;\r\n" +
                                      "if eee then put maxdepth;" +
                                      "run;\r\n";
                    string WINDIR = Environment.GetEnvironmentVariable("windir");
                    // `pgm.sas` is overwritten with the same variable-list and depth program the
                    // abort branch uses. This leaves the output folder with `varlist.txt` and
                    // `depth.txt` next to the dataset.
                    StreamWriter sw5 = new StreamWriter(pgm_sas.Text);

                    sw5.WriteLine(SASMACR5);
                    sw5.Close();
                    //
                    Process p2 = new Process();
                    ProcessStartInfo si2 = new ProcessStartInfo();
                    si2.FileName = submit_bat.Text;
                    si2.CreateNoWindow = true;
                    si2.UseShellExecute = false;
                    // Blocks the UI thread until the follow-up job finishes. This handler runs on
                    // the form thread because of `SynchronizingObject`.
                    p2 = Process.Start(si2);
                    p2.WaitForExit();

                    //
                    //
                    //
                    fdel1 = new FileInfo("incpgm.log");
                    if (fdel1.Exists) fdel1.Delete();
                    fdel2 = new FileInfo("incpgm.lst");
                    if (fdel2.Exists) fdel2.Delete();

                    // Checked again after the follow-up step. Only the dataset's presence decides
                    // between the saved message and the cannot-create message.
                    if (File.Exists(my_full_name))
                    {
                        message = string.Format("モデルデータセット {0} を ツリーモデルディレクトリ {1} に保存しました", outmodel.Text, newpath);
                        System.Windows.Forms.MessageBox.Show(message,
                                                             "お知らせ",
                                                             System.Windows.Forms.MessageBoxButtons.OK,
                                                             System.Windows.Forms.MessageBoxIcon.Information
                                                             );
                    }
                    else
                    {
                        message = string.Format("モデルデータセット {0} を ツリーモデルディレクトリ {1} に作成できませんでした", outmodel.Text, newpath);
                        System.Windows.Forms.MessageBox.Show(message,
                                                             "エラー",
                                                             System.Windows.Forms.MessageBoxButtons.OK,
                                                             System.Windows.Forms.MessageBoxIcon.Error
                                                             );
                        try
                        {
                            // On this path, the output folder and everything in it is removed
                            // regardless of when it was created.
                            if (System.IO.Directory.Exists(rootfolder + "\\treemodel\\" + outmodel.Text)) System.IO.Directory.Delete(rootfolder + "\\treemodel\\" + outmodel.Text, true);
                        }
                        catch
                        {
                            string message2 = string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", rootfolder + "\\treemodel\\" + outmodel.Text);

                            System.Windows.Forms.MessageBox.Show(message2,
                                                                 "エラー",
                                                                 System.Windows.Forms.MessageBoxButtons.OK,
                                                                 System.Windows.Forms.MessageBoxIcon.Error
                                                                 );
                        }
                                                        
                    }
                    // Marks the output name as existing, which matches what `hissu_chk` will show.
                    if (System.IO.File.Exists(my_full_name))
                    {

                        // 変更したモデル名が既に存在している場合の表示  update 2014/12/10
                        outmodel.BackColor = System.Drawing.Color.LightBlue;
                        string message2 = "\r\n" + String.Format(" 注意: 保存データ名 {0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n";
                        textBox1.AppendText(message2);
                        sasdisp_btn2.Visible = true;
                        this.Refresh();
                    }
                    //
                    if (System.Windows.Forms.MessageBox.Show(
                            "枝接ぎ後のツリーを表示しますか？", "確認",
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1
                            ) == System.Windows.Forms.DialogResult.Yes)
                    {
                        //
                        string SASMACR2 = string.Format("libname model \"{0}\";\r\n", rootfolder + "\\treemodel\\" + outmodel.Text) +
                                          "options nofmterr;\r\n";
                        string SASMACR3 = string.Format("libname mstore1 \"{0}\";\r\n", Path.GetDirectoryName(lblSASMACR.Text)) +
                                          string.Format("options mstored sasmstore=mstore1;\r\n");
                        string graphopt = string.Format("goptions device=gif cback=white;\r\n");

                        string obrazo_cmd;
                        // Same choice between rendering with or without the label dataset as in
                        // the abort branch.
                        if (labeldat.Text == "")
                        {
                            obrazo_cmd = string.Format("%dmt_treetab(model=model.{0},outpath={1})", outmodel.Text, rootfolder + "\\html");
                        }
                        else
                        {
                            obrazo_cmd = string.Format("libname data \"{0}\";\r\n", rootfolder + "\\data\\" + labeldat.Text) +
                                      "libname library (data);\r\n" +
                                      string.Format("%dmt_treetab(model=model.{0},labeldat=data.{1},outpath={2})", outmodel.Text, labeldat.Text, rootfolder + "\\html");
                        }

                        // The rendering program replaces the follow-up program in `pgm.sas` and is
                        // run by the same batch file.
                        string goodTree = SASMACR2 + SASMACR3 + graphopt + obrazo_cmd;
                        string WINDIR2 = Environment.GetEnvironmentVariable("windir2");
                        StreamWriter sw2tree = new StreamWriter(pgm_sas.Text);
                        sw2tree.WriteLine(goodTree);
                        sw2tree.Close();



                        //　ここからウェブブラウザ表示
                        Process p4 = new Process();
                        ProcessStartInfo si4 = new ProcessStartInfo();
                        si4.FileName = submit_bat.Text;
                        si4.CreateNoWindow = true;
                        si4.UseShellExecute = false;
                        // Rendering must finish before the copies below read
                        // `obrazo_treetab.html`.
                        p4 = Process.Start(si4);
                        p4.WaitForExit();

                        //
                        // ファイル名は obrazo_treetab.html を \html\treeadd にコピーし,
                        //
                        string dir3 = Submit_time.Text.Replace("/","").Replace(":","").Replace(" ","_");
                        //
                        FileInfo deleteHTML0 = new FileInfo(string.Format("{0}\\obrazo_treetab.html"
                                                                     , rootfolder + "\\html\\treeadd"));
                        // Replaces the copy that the "前回表示" button opens.
                        if (deleteHTML0.Exists) deleteHTML0.Delete();
                        //
                        // _wk.html を treeadd\.html へ保存
                        System.IO.File.Copy(rootfolder + "\\html\\obrazo_treetab.html"
                                     , string.Format("{0}\\obrazo_treetab.html", rootfolder + "\\html\\treeadd"));
                        //
                        Directory.CreateDirectory(string.Format(rootfolder + "\\html\\temp\\treeADD_{0}", dir3));
                        // _wk.html を \html\temp\treeADD_{0}だったディレクトリへ安全な名前で保存
                        System.IO.File.Copy(rootfolder + "\\html\\obrazo_treetab.html"
                                     , string.Format(rootfolder + "\\html\\temp\\treeADD_{0}\\TREEADD.html", dir3));
                        //
                        // _wk.html を　ツリソフの作業ファイルから削除
                        System.IO.File.Delete(rootfolder + "\\html\\obrazo_treetab.html");
                        

                        // The viewer opens the per-run copy under `html\temp`, named after the
                        // start time, so later runs do not replace what an open viewer shows.
                        string shortname = string.Format(rootfolder + "\\html\\temp\\treeADD_{0}\\TREEADD.html", dir3);
                        Browse p1;
                        if (Properties.Settings.Default.disp_modal=="Y")
                        {
                            p1 = new Browse("表示", shortname);
                            p1.Owner = Form.ActiveForm;
                            p1.Show();
                        }
                        else
                        {
                            p1 = new Browse("表示", shortname);
                            p1.ShowDialog();
                            p1.Dispose();
                        }

                        // The variable is reused to remove the working HTML again if it exists,
                        // clearing a read-only flag first so the delete can succeed.
                        deleteHTML0 = new FileInfo(rootfolder + "\\html\\obrazo_treetab.html");
                        if (deleteHTML0.Exists)
                        {
                            if ((deleteHTML0.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                            {
                                deleteHTML0.Attributes = FileAttributes.Normal;
                            }
                            deleteHTML0.Delete();
                        }
                        //ここまで
                        //
                    }

                    //
                    //
                    //
                }
                else
                {
                    // ツリーモデルの枝接ぎの場合と同じだが、指定した出力モデル名のディレクトリが生成されているので削除する処理を追加12/10
                    //
                    string message = string.Format("モデルデータセット {0} を ツリーモデルディレクトリ {1} に作成できませんでした", outmodel.Text, rootfolder + "\\treemodel");
                    // Reached when the dataset is missing or not newer than the start time. The
                    // user is told it could not be created.
                    System.Windows.Forms.MessageBox.Show(message,
                                                         "エラー",
                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Error
                                                         );
                    try
                    {
                        // Matches the abort path: only a folder that this run created is removed.
                        if (!outmodel_existed && System.IO.Directory.Exists(rootfolder + "\\treemodel\\" + outmodel.Text))
                            System.IO.Directory.Delete(rootfolder + "\\treemodel\\" + outmodel.Text, true);
                    }
                    catch
                    {
                        string message2 = string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", rootfolder + "\\treemodel\\" + outmodel.Text);

                        System.Windows.Forms.MessageBox.Show(message2,
                                                             "エラー",
                                                             System.Windows.Forms.MessageBoxButtons.OK,
                                                             System.Windows.Forms.MessageBoxIcon.Error
                                                             );
                    }
                }
                //
                chk.Text = "1";
                // Whatever the outcome, the run button returns to its start role and the back
                // button becomes usable again. The `chk` value just set prevents the timer from
                // changing the caption again.
                submit.Text = "実行";
                submit.Visible = true;
                cancel.Visible = true;
                //
                string dir = rootfolder + "\\html\\treeadd\\obrazo_treetab.html";
                // Same check on the saved tree HTML that decides whether "前回表示" is offered.
                if (File.Exists(dir))
                {
                    html.Visible = true;
                    this.Refresh();
                }
                else
                {
                    html.Visible = false;
                }
                cancel.Visible = true;
                //
                fdel1 = new FileInfo("incpgm.log");
                if (fdel1.Exists) fdel1.Delete();
                fdel2 = new FileInfo("incpgm.lst");
                if (fdel2.Exists) fdel2.Delete();
            }
            //
            // 処理終了した状態に入力部分の部品をアクティベートする
            // どんな時に、処理終了した状態にとにんるか・・かなり重要な部分
            hissu_chk();

        }

        #endregion

        #region 他コントロールの表示処理

        //再実行ボタンを押されたされたときの処理　戻る
        private void cancel_Click(object sender, EventArgs e)
        {
            // While the node list is open, this button cancels the selection. It restores every
            // chooser caption to "...", hides the list and re-runs `hissu_chk`. Otherwise it
            // closes the form.
            if (varlistBox.Visible == true)
            {
                model_btn.Text = "...";
                addnode_btn.Text = "...";
                addtwig_btn.Text = "...";
                labeldat_btn.Text = "...";
                varlistBox.Visible = false;
                hissu_chk();
                return;
            }
            else
            {
                this.Close();
            }
        }
        #endregion

        #region #データ格納

        //枝接ぎ入力モデル　データ格納ボタン選択
        private void labeldat_btn_Click(object sender, EventArgs e)
        {
            // Hides the other action buttons while the data chooser is open.
            otherbtn_invisible(labeldat_btn);
            //
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            //
            WindowsFormsApplication1.Properties.Settings.Default.selected_item1 = labeldat.Text;
            // The chooser exchanges its value through the `selected_item1` setting. That setting
            // is primed with the current name and read back after the dialog closes, so an
            // unchanged value keeps the current choice.
            loaddata p1 = new loaddata(' ');
            //
            p1.ShowDialog();
            p1.Dispose();
            //
            labeldat.Text = WindowsFormsApplication1.Properties.Settings.Default.selected_item1;
            // `cancel` is not hidden by `otherbtn_invisible`. This line restores it for the case
            // where another handler hid it.
            cancel.Visible = true;
            //
            hissu_chk();
            //
            if (File.Exists(rootfolder + "\\html\\treeadd\\obrazo_treetab.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
        }

        //モデルデータ格納の変更
        private void labeldat_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region j  #入力指定リセットボタン
        //入力指定リセットボタン
        private void reset_allparm_btn_Click(object sender, EventArgs e)
        {
            //
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // Clearing the model also raises `model_TextChanged` when the value changes, which
            // clears the dependent fields and rebuilds the code. The explicit clears below cover
            // the hidden label-library fields and the log.
            model.Text = "";
            outmodel.Text = "";
            addnode.Text = "";
            addtwig.Text = "";
            labeldat.Text = "";
            lablibdir.Text = "";
            labfext.Text = "";
            textBox1.Text = "";
            //
            hissu_chk();
        }
        #endregion


        //
        //SAS表示ボタンの動作
        //
        private void sasdisp_btn_Click(object sender, EventArgs e)
        {
            // Shows the input model dataset. The path is relative to the `treemodel` folder, and
            // the model name is passed as the short name.
            sas_tools wclass1 = new sas_tools();
            string data_path;
            string date_short;
            data_path ="treemodel\\" + model.Text;
            date_short = model.Text;
            string warning_chk;
            warning_chk="N";
            wclass1.Sasdisp(data_path, date_short,warning_chk);
        }

        /// <summary>
        /// Same viewer for the output model. This button is visible only when that dataset already
        /// exists.
        /// </summary>
        private void sasdisp_btn2_Click(object sender, EventArgs e)
        {
            sas_tools wclass1 = new sas_tools();
            string data_path;
            string date_short;
            data_path = "treemodel\\" + outmodel.Text;
            date_short = outmodel.Text;
            string warning_chk;
            warning_chk = "N";
            wclass1.Sasdisp(data_path, date_short,warning_chk);

        }
        //
        //model sasdisp label_btn   label

        private void sasdisp_btn3_Click(object sender, EventArgs e)
        {

            DialogResult result;
            // The `disp_obs` setting of "MAX" asks about showing every row. Any other value is
            // shown as the number of leading rows in the question.
            if (disp_obs.Text == "MAX")
            {
                result = MessageBox.Show(String.Format("コンテンツ情報と全件のデータを表示しますか？")
                         , "確認",
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question,
                         MessageBoxDefaultButton.Button1);
            }
            else
            {
                result = MessageBox.Show(String.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？",disp_obs.Text)
                         , "確認",
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question,
                         MessageBoxDefaultButton.Button1);
            }
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                sas_tools wclass1 = new sas_tools();
                string data_path;
                string date_short;

                // The label dataset is looked up under the `data` folder. Unlike the two model
                // views, it passes `"Y"` as the third argument.
                data_path = "data\\"+labeldat.Text;
                date_short = labeldat.Text;
                string warning_chk;
                warning_chk="Y";
                wclass1.Sasdisp(data_path, date_short,warning_chk);
            }
        }
        //
        //m中断ボタンの出現判定
        //
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Acts only on the first tick after a run starts. After `chk` becomes "1", here or in
            // `Process_Exited`, later ticks leave the button alone.
            if (chk.Text == "0")
            {
                submit.Text = "中断";
                chk.Text = "1";
                submit.Visible = true;
            }
        }

        /// <summary>
        /// Saves the viewer mode at once as "Y" or "N". `html_Click` and both post-run display
        /// steps read it when opening the tree viewer.
        /// </summary>
        private void disp_modal_CheckedChanged(object sender, EventArgs e)
        {
            if (disp_modal.Checked)
            {
                Properties.Settings.Default.disp_modal="Y";
            }
            else
            {
                Properties.Settings.Default.disp_modal="N";
            }
            Properties.Settings.Default.Save();
        }




    }
}
