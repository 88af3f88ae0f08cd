/*
 * Handles the end of the test-scoring run. When the scored dataset under treemodel\TEST_<outmodel>
 * is newer than Submit_time, it records the run's settings in small text files in that folder and
 * runs two short SAS programs one after the other, which write varlist.txt and depth.txt. It then
 * archives the gain chart, or the uplift chart when control is filled, into a time-stamped temp
 * folder and into the tree_gainchart or tree_upliftchart folder, and shows the archived copy in a
 * Browse form. Every path ends by writing a placeholder program to pgm_sas and starting submit_bat
 * asynchronously, with Process_Exited5 chained to its exit.
 */
namespace WindowsFormsApplication1 {
    partial class obrazo_tree {
        /// <summary>
        /// Reads controls and opens forms directly, so it has to run on the UI thread. The process
        /// started at the end sets SynchronizingObject to the form for the same reason when it
        /// chains to Process_Exited5.
        /// </summary>
        private void Process_Exited4(object sender, System.EventArgs e)
        //callback function when学習終了
        {
            string rootfolder   = Properties.Settings.Default.rootfolder;                  //設定からのデータ読込み、変数へ格納。
            // Per-model folder for test results. For example, outmodel M1 gives
            // <rootfolder>\treemodel\TEST_M1, and the dataset expected inside is TEST_M1 plus the
            // configured datatype extension.
            string workfolder   = Properties.Settings.Default.rootfolder + @"\treemodel\TEST_" + outmodel.Text;

            // If the folder is missing, all bookkeeping is skipped, but chart handling and the
            // chained run below still happen. If the dataset is absent, the folder is deleted
            // recursively. If the dataset exists but is not newer than Submit_time, the folder is
            // left untouched.
            if (System.IO.Directory.Exists(workfolder))
            {
                // Only a dataset written after the submit time counts as this run's output.
                // Submit_time.Text must parse with DateTime.Parse under the current culture, or a
                // FormatException ends the handler before the next run is chained.
                if (System.IO.File.Exists(workfolder + @"\TEST_" + outmodel.Text + Properties.Settings.Default.datatype) && System.IO.File.GetLastWriteTime(workfolder + @"\TEST_" + outmodel.Text + Properties.Settings.Default.datatype) > System.DateTime.Parse(Submit_time.Text))
                {
              /***************************** 実行状況フォルダ格納ファイル作成 *****************/
                    System.IO.StreamWriter sw_data = new System.IO.StreamWriter(workfolder + @"\data.txt");
                    // Each status file holds one setting as a single line, and the StreamWriter
                    // replaces any earlier content.
                    sw_data.WriteLine(data.Text);
                    sw_data.Close();
                    // control.txt is written only when a control dataset was given. A leftover
                    // from an earlier run that had one is deleted instead of being kept.
                    if (control.Text == "" && System.IO.File.Exists(workfolder + @"\control.txt"))
                        System.IO.File.Delete(workfolder + @"\control.txt");
                    else if (control.Text != "")
                    {
                        System.IO.StreamWriter sw_control = new System.IO.StreamWriter(workfolder + @"\control.txt");   //ファイル作成
                        sw_control.WriteLine(control.Text);
                        sw_control.Close();
                    }
                    System.IO.StreamWriter sw_y = new System.IO.StreamWriter(workfolder + @"\y.txt");
                    sw_y.WriteLine(y.Text);
                    sw_y.Close();
                    // ytype comes from a hidden label that holds a value set elsewhere; it is not
                    // typed on screen.
                    System.IO.StreamWriter sw_ytype = new System.IO.StreamWriter(workfolder + @"\ytype.txt");
                    sw_ytype.WriteLine(ytype.Text);
                    sw_ytype.Close();
                    System.IO.StreamWriter sw_target = new System.IO.StreamWriter(workfolder + @"\target.txt");
                    sw_target.WriteLine(target.Text);
                    sw_target.Close();
                    // Rebuilds the scoring macro call as text for memo.txt. The branch is chosen
                    // by the training control box, not testcontrol: with control empty, the test
                    // control and its where clause are left out even if filled.
                    string sw_memo1 = "[TREESCORE] ";
                    // Variable, operator and value are joined with nothing between them, and the
                    // operator comes from the hidden testdata_where_hikaku label, not its combo.
                    // Example: testdata T, variable AGE, operator '>', value 30, outmodel M1 gives
                    // data=testdata.T(where=(AGE>30)),outmodel=testmdl.TEST_M1.
                    if (control.Text == "" && testdata_where_var.Text == "")
                        sw_memo1 += string.Format("%dmt_treescore(model=model.{0},data=testdata.{1},outmodel=testmdl.{2},y={3},target={4},outcode={5});\r\n", outmodel.Text, testdata.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
                    else if (control.Text == "" && testdata_where_var.Text != "")
                        sw_memo1 += string.Format("%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),outmodel=testmdl.{5},y={6},target={7},outcode={8});\r\n", outmodel.Text, testdata.Text, testdata_where_var.Text, testdata_where_hikaku.Text, testdata_where_value.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
                    else if (control.Text != "" && testdata_where_var.Text == "" && testcontrol_where_var.Text == "")
                        sw_memo1 += string.Format("%dmt_treescore(model=model.{0},data=testdata.{1},control=testdata.{2},outmodel=testmdl.{3},y={4},target={5},outcode={6});\r\n", outmodel.Text, testdata.Text, testcontrol.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
                    else if (control.Text != "" && testdata_where_var.Text != "" && testcontrol_where_var.Text == "")
                        sw_memo1 += string.Format("%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),control=testdata.{5},outmodel=testmdl.{6},y={7},target={8},outcode={9});\r\n", outmodel.Text, testdata.Text, testdata_where_var.Text, testdata_where_hikaku.Text, testdata_where_value.Text, testcontrol.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
                    else if (control.Text != "" && testdata_where_var.Text == "" && testcontrol_where_var.Text != "")
                        sw_memo1 += string.Format("%dmt_treescore(model=model.{0},data=testdata.{1},control=testdata.{2}(where=({3}{4}{5})),outmodel=testmdl.{6},y={7},target={8},outcode={9});\r\n", outmodel.Text, testdata.Text, testcontrol.Text, testcontrol_where_var.Text, testcontrol_where_hikaku.Text, testcontrol_where_value.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
                    else if (control.Text != "" && testdata_where_var.Text != "" && testcontrol_where_var.Text != "")
                        sw_memo1 += string.Format("%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),control=testdata.{5}(where=({6}{7}{8})),outmodel=testmdl.{9},y={10},target={11},outcode={12});\r\n", outmodel.Text, testdata.Text, testdata_where_var.Text, testdata_where_hikaku.Text, testdata_where_value.Text, testcontrol.Text, testcontrol_where_var.Text, testcontrol_where_hikaku.Text, testcontrol_where_value.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
                    // Strips the CRLF each branch appended, so WriteLine leaves exactly one line
                    // in memo.txt.
                    sw_memo1 = sw_memo1.ToString().Replace("\r\n", "");
                    System.IO.StreamWriter sw_memo1a = new System.IO.StreamWriter(workfolder + @"\memo.txt");  //ファイル作成
                    sw_memo1a.WriteLine(sw_memo1);
                    sw_memo1a.Close();

                    System.IO.StreamWriter sw_createtime = new System.IO.StreamWriter(workfolder + @"\datetime.txt");  //ファイル作成
                    System.DateTime now_time = System.DateTime.Now;
                    // Records when this handler ran, to the minute, not the submit time.
                    sw_createtime.WriteLine(now_time.ToString("yyyy/MM/dd HH:mm"));
                    sw_createtime.Close();


                    // proc freq lists the distinct item values in the scored dataset. The data's
                    // own varlist.txt (item, type and label per line) is read with items upcased
                    // and sorted, and the merge with if in1 keeps only items the model contains.
                    // The result is written to the model folder's varlist.txt.
                    string varlist = string.Format("libname testmdl \"{0}\";\r\n", workfolder)  //SASプログラムの作成
                              + "options nofmterr;\r\n"
                              + string.Format("proc freq data=testmdl.{0};", "TEST_" + outmodel.Text)
                              + "tables item/noprint out=varlist;run;\r\n"
                              + "data data_varlist;\r\n"
                              + string.Format("infile '{0}' lrecl=32000 missover;\r\n", rootfolder + @"\data\" + data.Text + @"\varlist.txt")
                              + "input item:$32. type:$1. label:$256.;item=upcase(item);run;\r\n"
                              + "proc sort data=data_varlist;by item;run;"
                              + "data varlist2;merge data_varlist varlist(in=in1);by item;if in1;run;\r\n"
                              + "data _null_;set varlist2;\r\n"
                              + string.Format("file '{0}';put item type label;run;\r\n", workfolder + @"\varlist.txt");

                    string windir = System.Environment.GetEnvironmentVariable("windir");
                    // The program file is overwritten, not appended, in Shift_JIS.
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis")); //ファイル作成
                    sw.WriteLine(varlist);                      //SASプログラムの書込み
                    sw.Close();
                    // The batch is awaited with WaitForExit, blocking the UI thread, because the
                    // next program overwrites the same pgm_sas file.
                    System.Diagnostics.Process process2 = new System.Diagnostics.Process();
                    process2.StartInfo.FileName = submit_bat.Text;
                    process2.StartInfo.CreateNoWindow = true; //DOS窓非表示
                    process2.StartInfo.UseShellExecute = false; //シェル起動しない
                    process2.Start();                           //SAS起動
                    process2.WaitForExit();

                    // Derives tree depth from node ids in cnode1. For rows whose id contains N,
                    // depth is the compressed id length minus the parent length 1, minus 1, so
                    // N1212 gives 3. maxdepth starts at 1, is retained across rows, and the last
                    // row (end=eee) writes it to depth.txt.
                    varlist = string.Format("libname testmdl \"{0}\";\r\n", workfolder) //ツリーの深さ算出のためのSASプログラム作成
                              + "options nofmterr;\r\n"
                              + string.Format("data _null_;set testmdl.{0} end=eee;file '{1}';parent='N';\r\n", "TEST_" + outmodel.Text, workfolder + @"\depth.txt")
                              + "retain maxdepth 1;if index(cnode1,parent)>0 then do;\r\n"
                              + "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n"
                              + "if depth>maxdepth then maxdepth=depth;end;if index(cnode1,parent)>0 then do;\r\n"
                              + "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n"
                              + "if depth>maxdepth then maxdepth=depth;end;\r\n"
                              + "if eee then put maxdepth;run;\r\n";

                    windir = System.Environment.GetEnvironmentVariable("windir");
                    // Replaces the varlist program, which has already finished running.
                    sw = new System.IO.StreamWriter(pgm_sas.Text);   //SASプログラム書込み
                    sw.WriteLine(varlist);
                    sw.Close();
                    process2 = new System.Diagnostics.Process();
                    process2.StartInfo.FileName = submit_bat.Text; //SAS起動
                    process2.StartInfo.CreateNoWindow = true; //DOS窓非表示
                    process2.StartInfo.UseShellExecute = false; //シェル起動しない
                    process2.Start();                           //SAS起動
                    process2.WaitForExit();

                    // incpgm.log and incpgm.lst are looked up relative to the current directory,
                    // not the model folder.
                    System.IO.FileInfo fi_lg3 = new System.IO.FileInfo("incpgm.log"); //incpgm.logを削除
                    if (fi_lg3.Exists)
                        fi_lg3.Delete();
                    fi_lg3 = new System.IO.FileInfo("incpgm.lst"); //incpgm.lstを削除
                    if (fi_lg3.Exists)
                        fi_lg3.Delete();
                    /***************************** ここまで実行状況フォルダ格納ファイル作成終了 ****************/
                }
                else if (!System.IO.File.Exists(workfolder + @"\TEST_" + outmodel.Text + Properties.Settings.Default.datatype))
                    System.IO.Directory.Delete(workfolder, true);
            }
            // Removed again on every path, including when the model folder was missing or its
            // dataset stale.
            System.IO.FileInfo fi_1 = new System.IO.FileInfo("incpgm.log"); //incpgm.logを削除
            if (fi_1.Exists)
                fi_1.Delete();
            System.IO.FileInfo fi_2 = new System.IO.FileInfo("incpgm.lst"); //incpgm.lstを削除
            if (fi_2.Exists)
                fi_2.Delete();

            // The chart expected depends only on whether control is filled: gain chart without it,
            // uplift chart with it.
            string html_2 = rootfolder + @"\html\obrazo_gainchart.html";
            if (control.Text != "")
                html_2 = rootfolder + @"\html\obrazo_upliftchart.html";
            if (System.IO.File.Exists(html_2))
            {
                // A chart not rewritten since the submit time is treated as stale and not shown.
                // The else branch still chains the next run.
                if (System.IO.File.GetLastWriteTime(html_2) > System.DateTime.Parse(Submit_time.Text))
                {
                    string sas_html;
                    if (control.Text == "")
                    {
                    // Folder stamp from Submit_time: slashes and colons are dropped and the space
                    // becomes an underscore. A value shaped yyyy/MM/dd HH:mm becomes
                    // yyyyMMdd_HHmm, giving each run its own temp folder.
                    string html_1 = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
                    /*******  自動表示 *** めんどくさいことしてます *******/
                    System.IO.StreamReader sr0 = new System.IO.StreamReader(rootfolder + @"\html\obrazo_gainchart.html", System.Text.Encoding.GetEncoding("Shift_JIS"));
                    string sr_0 = sr0.ReadToEnd();              //html読込み
                    sr0.Close();
                    // The chart read as Shift_JIS is written back unchanged in the same encoding.
                    System.IO.StreamWriter sw0 = new System.IO.StreamWriter(rootfolder + @"\html\obrazo_gainchart.html", false, System.Text.Encoding.GetEncoding("shift_jis"));
                    sw0.Write(sr_0);                            //html出力しなおし
                    sw0.Close();
                    // File.Delete does not fail when the file is absent, but the tree_gainchart
                    // folder itself must exist, for this call and for the Move below.
                    System.IO.File.Delete(rootfolder + @"\html\tree_gainchart\obrazo_gainchart.html");    //tree_gainchartフォルダのhtml削除
                    // CreateDirectory does nothing if the folder exists. The Copy after it does
                    // not overwrite and throws if TREE_GAINCHART.html is already there, so each
                    // run needs a distinct stamp.
                    System.IO.Directory.CreateDirectory(string.Format(rootfolder + @"\html\temp\tree_gainchart_{0}", html_1));
                    System.IO.File.Copy(rootfolder + @"\html\obrazo_gainchart.html", string.Format(rootfolder + @"\html\temp\tree_gainchart_{0}\TREE_GAINCHART.html", html_1));
                    // The copy into the temp folder must be made before this Move takes the file
                    // out of the html root.
                    System.IO.File.Move(rootfolder + @"\html\obrazo_gainchart.html", rootfolder + @"\html\tree_gainchart\obrazo_gainchart.html");
                    // Clears the previous run's GIFs from tree_gainchart first, so the Move calls
                    // below do not hit existing names.
                    foreach (string Delsch2a in System.IO.Directory.GetFiles(rootfolder + @"\html\tree_gainchart", "*.gif"))
                        System.IO.File.Delete(Delsch2a);
                    // Every GIF in the html root is taken as part of this chart: it is copied into
                    // the temp folder and moved into tree_gainchart, leaving the root with no
                    // GIFs.
                    foreach (string Delsch2b in System.IO.Directory.GetFiles(rootfolder + @"\html", "*.gif"))
                    {
                        string Delsch2b1 = System.IO.Path.GetFileName(Delsch2b);
                        System.IO.File.Copy(Delsch2b, string.Format(rootfolder + @"\html\temp\tree_gainchart_{0}\" + Delsch2b1, html_1));
                        System.IO.File.Move(Delsch2b, rootfolder + @"\html\tree_gainchart\" + Delsch2b1);
                    }
                    string oldhtml = string.Format(rootfolder + @"\html\temp\tree_gainchart_{0}\TREE_GAINCHART.html", html_1);
                    // Shows the temp copy, so a later run that replaces tree_gainchart does not
                    // change what this form displays.
                    Browse sch_disp = new Browse("表示", oldhtml);          ////一個上のフォルダのhtmlを表示（モーダルレスかどうかの条件付き）
                    // With the disp_modal setting Y, the viewer opens modeless, owned by the
                    // active form, and the handler continues at once. Otherwise ShowDialog blocks
                    // until the viewer is closed, and only then is the next run started.
                    if (Properties.Settings.Default.disp_modal == "Y")
                    {
                        sch_disp.Owner = ActiveForm;
                        sch_disp.Show();
                    }
                    else
                    {
                        sch_disp.ShowDialog();
                        sch_disp.Dispose();
                    }
                    // Removes any root copy still present, clearing ReadOnly first because
                    // FileInfo.Delete fails on read-only files.
                    System.IO.FileInfo fi_sch2 = new System.IO.FileInfo(rootfolder + @"\html\obrazo_gainchart.html");                   //一個上のフォルダのhtml削除
                    if (fi_sch2.Exists)
                    {
                        if ((fi_sch2.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly) //読取専用ファイルは削除できない
                            fi_sch2.Attributes = System.IO.FileAttributes.Normal;
                        fi_sch2.Delete();
                    }
                    }
                    else if (control.Text != "")
                    {
                    // Same archiving steps as the gain chart branch, using the tree_upliftchart
                    // folders and file names.
                    string html_1 = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
                    System.IO.StreamReader sr0 = new System.IO.StreamReader(rootfolder + @"\html\obrazo_upliftchart.html", System.Text.Encoding.GetEncoding("Shift_JIS"));
                    string sr_0 = sr0.ReadToEnd();              //html読込み
                    sr0.Close();
                    System.IO.StreamWriter sw0 = new System.IO.StreamWriter(rootfolder + @"\html\obrazo_upliftchart.html", false, System.Text.Encoding.GetEncoding("shift_jis"));
                    sw0.Write(sr_0);                            //html出力しなおし
                    sw0.Close();
                    System.IO.File.Delete(rootfolder + @"\html\tree_upliftchart\obrazo_upliftchart.html"); //tree_upliftchartフォルダのhtml削除
                    System.IO.Directory.CreateDirectory(string.Format(rootfolder + @"\html\temp\tree_upliftchart_{0}", html_1));
                    System.IO.File.Copy(rootfolder + @"\html\obrazo_upliftchart.html", string.Format(rootfolder + @"\html\temp\tree_upliftchart_{0}\TREE_upliftchart.html", html_1));
                    System.IO.File.Move(rootfolder + @"\html\obrazo_upliftchart.html", rootfolder + @"\html\tree_upliftchart\obrazo_upliftchart.html");
                    foreach (string Delsch2a in System.IO.Directory.GetFiles(rootfolder + @"\html\tree_upliftchart", "*.gif"))
                        System.IO.File.Delete(Delsch2a);
                    foreach (string Delsch2b in System.IO.Directory.GetFiles(rootfolder + @"\html", "*.gif"))
                    {
                        string Delsch2b1 = System.IO.Path.GetFileName(Delsch2b);
                        System.IO.File.Copy(Delsch2b, string.Format(rootfolder + @"\html\temp\tree_upliftchart_{0}\" + Delsch2b1, html_1));
                        System.IO.File.Move(Delsch2b, rootfolder + @"\html\tree_upliftchart\" + Delsch2b1);
                    }
                    // Differs only in case from the copied TREE_upliftchart.html, and Windows
                    // paths treat the two as the same file.
                    string oldhtml = string.Format(rootfolder + @"\html\temp\tree_upliftchart_{0}\TREE_UPLIFTCHART.html", html_1);
                        Browse sch_disp = new Browse("表示", oldhtml);          ////一個上のフォルダのhtmlを表示（モーダルレスかどうかの条件付き）
                        if (Properties.Settings.Default.disp_modal == "Y")
                        {
                            sch_disp.Owner = ActiveForm;
                            sch_disp.Show();
                        }
                        else
                        {
                            sch_disp.ShowDialog();
                            sch_disp.Dispose();
                        }
                        System.IO.FileInfo fi_sch2 = new System.IO.FileInfo(rootfolder + @"\html\obrazo_upliftchart.html");                   //一個上のフォルダのhtml削除
                    if (fi_sch2.Exists)
                    {
                        if ((fi_sch2.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly) //読取専用ファイルは削除できない
                            fi_sch2.Attributes = System.IO.FileAttributes.Normal;
                        fi_sch2.Delete();
                    }
                    }
                    // Whether or not a chart was shown, the program for the next step is only a
                    // %put of Skipped. Running it keeps the chain going so Process_Exited5 is
                    // reached.
                    sas_html = "%put %str(Skipped)";
                    /**********************************************************/
                    string windir = System.Environment.GetEnvironmentVariable("windir");
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                    sw.WriteLine(sas_html);
                    sw.Close();
                    // myEvent is assigned before the process starts, so it is already set when the
                    // first output line reaches process_DataReceived.
                    myEvent = new MyEventHandler(event_DataReceived);    //SASログ監視開始
                    System.Diagnostics.Process p = new System.Diagnostics.Process();           //SAS起動
                    p.StartInfo.FileName = submit_bat.Text;
                    p.StartInfo.CreateNoWindow = true;          //DOS窓非表示
                    p.StartInfo.UseShellExecute = false;        //シェル起動しない
                    // Output is read asynchronously with BeginOutputReadLine, which needs
                    // RedirectStandardOutput true and UseShellExecute false.
                    p.StartInfo.RedirectStandardOutput = true;
                    p.OutputDataReceived += new
                      System.Diagnostics.DataReceivedEventHandler(process_DataReceived);
                    p.Start();                                  //SAS起動
                    p.BeginOutputReadLine();                    //出力の非同期読込み開始
                    p.EnableRaisingEvents = true;
                    // Unlike the two earlier batches, this run is not awaited. SynchronizingObject
                    // makes Exited fire on the UI thread, where Process_Exited5 continues the
                    // flow.
                    p.SynchronizingObject = this;
                    p.Exited += new System.EventHandler(Process_Exited5);   //終了後にProcess_Exited5へ
                }
                else                                            //時系列列中にhtmlが更新されていない場合はスキップ。
                {
                    // Stale chart: nothing is shown, but the same placeholder run is launched so
                    // the chain still reaches Process_Exited5.
                    string sas_html = "%put %str(Skipped)";
                    string windir = System.Environment.GetEnvironmentVariable("windir");
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                    sw.WriteLine(sas_html);
                    sw.Close();
                    myEvent = new MyEventHandler(event_DataReceived);    //SASログ監視開始
                    System.Diagnostics.Process p = new System.Diagnostics.Process();           //SAS起動
                    p.StartInfo.FileName = submit_bat.Text;
                    p.StartInfo.CreateNoWindow = true;          //DOS窓非表示
                    p.StartInfo.UseShellExecute = false;        //シェル起動しない
                    p.StartInfo.RedirectStandardOutput = true;
                    p.OutputDataReceived += new
                      System.Diagnostics.DataReceivedEventHandler(process_DataReceived);
                    p.Start();                                  //SAS起動
                    p.BeginOutputReadLine();                    //出力の非同期読込み開始
                    p.EnableRaisingEvents = true;
                    p.SynchronizingObject = this;
                    p.Exited += new System.EventHandler(Process_Exited5);   //終了後にProcess_Exited5へ
                }
            }
            else                                                //html存在しない場合はスキップ。
            {
                // No chart file at all: the same placeholder run is launched as in the stale case.
                string sas_html = "%put %str(Skipped)";
                string windir = System.Environment.GetEnvironmentVariable("windir");
                System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                sw.WriteLine(sas_html);
                sw.Close();
                myEvent = new MyEventHandler(event_DataReceived); //SASログ監視開始
                System.Diagnostics.Process p = new System.Diagnostics.Process(); //SAS起動
                p.StartInfo.FileName = submit_bat.Text;
                p.StartInfo.CreateNoWindow = true;              //DOS窓非表示
                p.StartInfo.UseShellExecute = false;            //シェル起動しない
                p.StartInfo.RedirectStandardOutput = true;
                p.OutputDataReceived += new
                  System.Diagnostics.DataReceivedEventHandler(process_DataReceived);
                p.Start();                                      //SAS起動
                p.BeginOutputReadLine();                        //出力の非同期読込み開始
                p.EnableRaisingEvents = true;
                p.SynchronizingObject = this;
                p.Exited += new System.EventHandler(Process_Exited5);   //終了後にProcess_Exited5へ
            }
        }
    }
}
