/*
 * Runs and interrupts one tree-model job for this form, driven by the caption of the submit
 * button. On start it clears earlier output directories for the chosen model name, including any
 * scoring directories whose memo refers to that model. It then clears the HTML output folders,
 * saves every form value to the user settings, writes the program file and launches the external
 * process without waiting. On interrupt it asks for confirmation, kills the matching processes and
 * compares the model file's write time with the stored start time to decide whether the job
 * actually finished. If it finished, it writes metadata files and runs helper programs that build
 * the variable list and depth files; otherwise it deletes the partial directories.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Net.Mail;

namespace WindowsFormsApplication1
{
    public partial class obrazo_tree : Form    
    {
  
        /// <summary>
        /// Which action runs depends only on submit.Text; any other caption does nothing. The start
        /// path returns as soon as the process is launched, so later progress reaches the form only
        /// through the handlers it attaches. The interrupt path does all its work, including
        /// several blocking child runs, on the UI thread.
        /// </summary>
        private void submit_Click(object sender, EventArgs e)
        {
        
            // Start path. The interrupt branch below relies on the controls set here (chuudan,
            // result, Submit_time, Update0), so they must be initialised before the process
            // starts.
            if (submit.Text == "実行")
            {
                // chuudan marks whether an interrupt was requested; the interrupt branch sets it
                // to Y before showing its dialog.
                chuudan.Text = "N";
                
                html.Visible = false;
                html2.Visible = false;

                // The cancel button stays hidden for the whole run and is shown again only at the
                // end of the interrupt branch.
                cancel.Visible = false;  

                otherbtn_invisible(submit);

                // Model directories live under rootfolder\treemodel and are named after
                // outmodel.Text, so a rerun with the same name first removes the previous result.
                string checkdir = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;

                try {
                    if (System.IO.Directory.Exists(checkdir) == true)
                    {
                        System.IO.Directory.Delete(checkdir, true);
                    }
                }
                catch
                {
                       // A failed delete only shows a message and the run continues; the directory
                       // is recreated later with CreateDirectory, which accepts an existing
                       // directory.
                       MessageBox.Show(string.Format("モデル保存先ディレクトリ {0} を 操作できませんでした. 手動で一旦削除してください."
                           , checkdir), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }

                // Per-fold directories are named outmodel_CV1, outmodel_CV2 and so on. This loop
                // clears suffixes 1 through 20 whatever the fold count, because the fold count of
                // the earlier run is not known here.
                for (int i = 1; i <= 20; i++)
                {               
                    try
                    {
                        if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString()) == true)
                        {
                            System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString(), true);
                        }
                    }
                    catch            
                        {
                            MessageBox.Show(string.Format("個々のCVモデルのディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString()), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                }

                // The _CV directory without a number holds the cross-validation summary model
                // created further down.
                try
                {
                    if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV") == true)
                    {
                        System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV", true);
                    }
                }
                catch
                {
                    MessageBox.Show(string.Format("CV集計モデルのディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                        , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV"), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }

                // The next block scans every model directory so it can find scoring results that
                // were built from a model of the same name. By now the directories deleted above
                // no longer appear in the scan.
                string mypath = Properties.Settings.Default.rootfolder + "\\treemodel";
                ArrayList A = new ArrayList(); 

                string bbb = "";

                ArrayList kettei = new ArrayList();

                foreach (string subdir in Directory.GetDirectories(mypath))
                {
                  
                    A.Add(subdir + Environment.NewLine);
                }

                for (int i = 0; i < A.Count; ++i)
                {
                
                    A[i] = A[i].ToString().Replace(System.Environment.NewLine, "");
                }

                // memolist[i] and timelist[i] line up with A[i]. Every model directory must
                // contain memo.txt and datetime.txt, or opening them throws FileNotFoundException
                // and the start stops here; the finished path below writes both files for this
                // reason.
                string[] memolist = new string[A.Count];
                for (int i = 0; i < A.Count; ++i){
                 
                    using (FileStream fs = new FileStream(A[i] + "\\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs))
                    {
                    
                        while ((bbb = sr.ReadLine()) != null)
                        {            
                            memolist[i] = bbb;
               
                        }
                    }
                }

                string[] timelist = new string[A.Count];
                for (int i = 0; i < A.Count; ++i)
                {
                  
                    using (FileStream fs = new FileStream(A[i] + "\\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs))
                    {
                   
                        // As with the memo, only the last line of datetime.txt is kept.
                        while ((bbb = sr.ReadLine()) != null)
                        {
                         
                            int a = bbb.IndexOf(" ");
                            timelist[i] = bbb;
              
                        }
                    }
                }

                // Each key joins three parts: the timestamp, the marker {}?*?{}, the folder name,
                // the marker //?*?//, and the memo. Both markers are seven characters long, which
                // is why the parsing below adds 7.
                string[] timememo = new string[A.Count];
                for (int i = 0; i < A.Count; ++i)
                {
                  
                    timememo[i] = timelist[i] + "{}?*?{}" + System.IO.Path.GetFileName(A[i].ToString()) + "//?*?//" + memolist[i];
                }

                // Timestamps are written as yyyy/MM/dd HH:mm with zero padding, so ordinal string
                // order matches time order. For example, 2/9 sorts before 2/10 because it is
                // stored as 02/09.
                Array.Sort(timememo);

                // Walking from the end visits the newest entries first. Every entry is examined,
                // so the order only changes the order of any deletions and messages.
                for (int sss = A.Count - 1; sss >= 0; sss--)
                {
                 
                    string tmp = timememo[sss].ToString();
                    int midasi = tmp.IndexOf("{}?*?{}");
                    int kugiri = tmp.IndexOf("//?*?//");
                    string memo;
                    string tmp2;
                    // midasi is 0 when the timestamp part is empty. Then the folder name starts at
                    // index 7 and runs to the second marker; the other branch computes the same
                    // span starting after the first marker.
                    if (midasi == 0)
                    {
                     
                        tmp2 = tmp.Substring(7, kugiri - 7);
                        memo = tmp.Substring(kugiri + 7, tmp.Length - (kugiri + 7));
                      
                    }
                    else
                    {
                     
                        tmp.Substring(0, midasi);
                        tmp2 = tmp.Substring(midasi + 7, kugiri - (midasi + 7));
                        memo = tmp.Substring(kugiri + 7, tmp.Length - (kugiri + 7));
                    }               
                   
                    // Only memos that contain both model= and %dmt_treescore are checked. The
                    // cross-validation summary memo written later in this method has both, so the
                    // next run with the same model name finds and removes it here.
                    if (memo.IndexOf("model=") >= 0 && memo.IndexOf("%dmt_treescore") >= 0)
                    {
                        int kensyo = memo.IndexOf("model=");

                        string testmodelname = "";
                       
                        // At most 42 characters after model= are read, one per iteration, stopping
                        // at the first comma.
                        for (int kaburinui = 0; kaburinui <= 41 && kensyo + 6 + kaburinui < memo.Length; kaburinui++)
                        {
                            if (memo.Substring(kensyo + 6 + kaburinui, 1) == ",")
                            {
                              
                                break;
                            }
                            testmodelname = testmodelname + memo.Substring(kensyo + 6 + kaburinui, 1);
                            
                            // This drops everything up to and including the first dot, so a
                            // library prefix is removed. Tracing model=lib.abc, the result goes l,
                            // li, lib, then lib. becomes empty, then a, ab, abc. A name with no
                            // dot is kept whole, because IndexOf returns -1 and the substring is
                            // the full string.
                            testmodelname = testmodelname.Substring(testmodelname.IndexOf(".") + 1, testmodelname.Length - 1 - testmodelname.IndexOf("."));
                       
                            // The match needs the character after the name to be a comma, so only
                            // the whole name counts. With outmodel ab and memo model=lib.abc, the
                            // candidate ab is followed by c and is rejected. The comparison
                            // ignores case.
                            if (testmodelname.ToUpper() == outmodel.Text.ToUpper() && kensyo + 7 + kaburinui < memo.Length && memo.Substring(kensyo + 6 + kaburinui + 1, 1) == ",")
                            {
                         
                                try
                                {
                                    // tmp2 is the folder name taken from the sort key, so the
                                    // directory removed is the one whose memo referred to this
                                    // model.
                                    if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + tmp2) == true)
                                    {
                                        System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + tmp2, true);
                                    }
                                }
                               catch
                                {
                                    MessageBox.Show(string.Format("テストモデルのディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                        , Properties.Settings.Default.rootfolder + "\\treemodel\\" + tmp2), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }    
                            }
                        }
                    }                  
                }            

                string folderPath = Properties.Settings.Default.rootfolder;     

               
                    // The HTML output folders are emptied before the run so stale reports are not
                    // shown. Each folder must exist, or GetFiles throws
                    // DirectoryNotFoundException.
                    string[] files = Directory.GetFiles(folderPath + "\\html\\tree_treetab", "*.*");
                    foreach (string file in files)
                    {
                        System.IO.File.Delete(file);
                     
                    }

                    string[] files2 = Directory.GetFiles(folderPath + "\\html\\tree_gainchart", "*.*");
                    foreach (string file in files2)
                    {
                        System.IO.File.Delete(file);
                        
                    }

                    string[] files3 = Directory.GetFiles(folderPath + "\\html\\tree_compareplot", "*.*");
                    foreach (string file in files3)
                    {
                        System.IO.File.Delete(file);
                   
                    }
              
                // result is reset before every run, so the interrupt branch sees Y only if it was
                // set after this point.
                result.Text = "N";
            
                //値の保存
                Properties.Settings.Default.obrazo_tree_data = data.Text;
                // Every form field is copied into the user settings. Save() below writes them out
                // so the next session can restore the same inputs.
                Properties.Settings.Default.obrazo_tree_y = y.Text;
                Properties.Settings.Default.obrazo_tree_target = target.Text;
                Properties.Settings.Default.obrazo_tree_x = x.Text;
                Properties.Settings.Default.obrazo_tree_dropx = dropx.Text;
                Properties.Settings.Default.obrazo_tree_ordinalx = ordinalx.Text;
                Properties.Settings.Default.obrazo_tree_cyclicx = cyclicx.Text;
                Properties.Settings.Default.obrazo_tree_outmodel = outmodel.Text;
                Properties.Settings.Default.obrazo_tree_err_rate = err_rate.Text;
                Properties.Settings.Default.obrazo_tree_splitpts = splitpts.Text;
                Properties.Settings.Default.obrazo_tree_maxlvl = maxlvl.Text;
                Properties.Settings.Default.obrazo_tree_lastcatm = lastcatm.Text;
                Properties.Settings.Default.obrazo_tree_maxcatn = maxcatn.Text;
                Properties.Settings.Default.obrazo_tree_nomergen = nomergen.Text;
                Properties.Settings.Default.obrazo_tree_mincnt = mincnt.Text;
                Properties.Settings.Default.obrazo_tree_libdir = libdir.Text;
                Properties.Settings.Default.obrazo_tree_fext = fext.Text;
                Properties.Settings.Default.obrazo_tree_testdata = testdata.Text;
                Properties.Settings.Default.obrazo_tree_testdir = testdir.Text;
                Properties.Settings.Default.obrazo_tree_tfext = tfext.Text;
                Properties.Settings.Default.obrazo_tree_labeldat = labeldat.Text;
                Properties.Settings.Default.obrazo_tree_lablibdir = lablibdir.Text;
                Properties.Settings.Default.obrazo_tree_labfext = labfext.Text;
                Properties.Settings.Default.obrazo_tree_precat = precat.Text;
                Properties.Settings.Default.obrazo_tree_ytype = ytype.Text;
                Properties.Settings.Default.obrazo_tree_control = control.Text;
                Properties.Settings.Default.obrazo_tree_testcontrol = testcontrol.Text;

                // The where_var, where_hikaku and where_value triples are kept per data source:
                // data, control, test data and test control.
                Properties.Settings.Default.obrazo_tree_data_where_var = data_where_var.Text;
                Properties.Settings.Default.obrazo_tree_data_where_hikaku = data_where_hikaku.Text;
                Properties.Settings.Default.obrazo_tree_data_where_value = data_where_value.Text;
                Properties.Settings.Default.obrazo_tree_control_where_var = control_where_var.Text;
                Properties.Settings.Default.obrazo_tree_control_where_hikaku = control_where_hikaku.Text;
                Properties.Settings.Default.obrazo_tree_control_where_value = control_where_value.Text;

                Properties.Settings.Default.obrazo_tree_testdata_where_var = testdata_where_var.Text;
                Properties.Settings.Default.obrazo_tree_testdata_where_hikaku = testdata_where_hikaku.Text;
                Properties.Settings.Default.obrazo_tree_testdata_where_value = testdata_where_value.Text;
                Properties.Settings.Default.obrazo_tree_testcontrol_where_var = testcontrol_where_var.Text;
                Properties.Settings.Default.obrazo_tree_testcontrol_where_hikaku = testcontrol_where_hikaku.Text;
                Properties.Settings.Default.obrazo_tree_testcontrol_where_value = testcontrol_where_value.Text;
                
                // The cross-validation fields are saved too, and the fold count in cv_fold drives
                // the directory loops below and in the interrupt branch.
                Properties.Settings.Default.obrazo_tree_testdata_CV_flg = testdata_CV_flg.Text;
                Properties.Settings.Default.obrazo_tree_cv_fold = cv_fold.Text;
                Properties.Settings.Default.obrazo_tree_cv_seed = cv_seed.Text;
                Properties.Settings.Default.obrazo_tree_save_CV_models = save_CV_models.Text;

                Properties.Settings.Default.Save();

                // This runs after the settings are saved and before code.Text is written to the
                // program file below.
                generate_code();

                // モデル保存先ディレクトリ作成
                checkdir = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
                // The model directory is recreated empty because it was deleted at the top of this
                // path.
                System.IO.Directory.CreateDirectory(string.Format("{0}", checkdir));

                // With cross-validation on, a summary directory outmodel_CV is always created. The
                // numbered fold directories are created only when saving fold models is chosen.
                if (testdata_CV_flg.Text == "Y")
                {

                    if (save_CV_models_Y.Checked == true)
                    {
                        // int.Parse throws FormatException if cv_fold is not a whole number, which
                        // would stop the start here.
                        for (int i = 1; i <= int.Parse(cv_fold.Text); i++)
                        {
                            checkdir = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString();                           
                            System.IO.Directory.CreateDirectory(string.Format("{0}", checkdir));
                        }
                    }

                    checkdir = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV"  ;
                    System.IO.Directory.CreateDirectory(string.Format("{0}", checkdir));
                }

                // 外部コマンド実行準備
                string system = Environment.GetEnvironmentVariable("windir");

                // The program file is written in shift_jis and overwritten (append is false) on
                // every run.
                StreamWriter oSssWriter = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));

                // For an executable name ending in WPS.EXE the code is written as is. Otherwise a
                // leading PROC PRINTTO sends the log to the fileref foo, which is assigned to the
                // terminal, so log lines reach standard output and are picked up by the redirected
                // reader below.
                if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
                {
                    oSssWriter.WriteLine(code.Text);
                }
                else
                {                   
                    oSssWriter.WriteLine(@"filename foo terminal;proc printto log=foo new;run;" + "\r\n" + code.Text);                   
                }

                oSssWriter.Close();

                StreamReader reader1 = new StreamReader(pgm_sas.Text, System.Text.Encoding.GetEncoding("shift_jis"));
                string alltext = reader1.ReadToEnd();
                reader1.Close();

                StreamWriter writer = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                writer.Write(alltext);
                writer.Close();

                textBox1.Text = "";
                // The myEvent field is assigned before the process starts producing output.
                myEvent = new MyEventHandler(event_DataReceived);

                // The process is started without waiting, so this handler returns while the job
                // runs.
                Process p = new Process();
                p.StartInfo.FileName = submit_bat.Text;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                

                // The output handler must be attached before Start, and BeginOutputReadLine is
                // only valid after Start with RedirectStandardOutput set to true.
                p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
                
                p.Start();
                p.BeginOutputReadLine();
                p.EnableRaisingEvents = true;
                // With SynchronizingObject set to the form, the Exited handler is marshalled onto
                // the UI thread, where it can touch controls.
                p.SynchronizingObject = this;
                p.Exited += new EventHandler(Process_Exited);

                status.Visible = true;
                status.Text = "実行中です";
                
                
                // The start time is kept as text in Submit_time. It is later parsed back to tell
                // this run's processes apart and to decide whether model files were written after
                // the start. The default ToString keeps whole seconds only.
                DateTime dr1 = p.StartTime;
                Submit_time.Text = dr1.ToString();

                // Update0 holds a fixed past timestamp. The interrupt branch uses it in place of a
                // missing file's write time, so the later-than-Submit_time test fails for that
                // file.
                DateTime dr2 = Convert.ToDateTime("2011/7/1 00:00:00");
                Update0.Text = dr2.ToString();

                // chk is reset for each run; it is shared with the timer handler.
                chk.Text = "0";

                // A new one-second WinForms timer is created for each run and calls timer1_Tick on
                // the UI thread. It is not stopped anywhere in this method.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Tick += new EventHandler(timer1_Tick);
                timer.Interval = 1000;
                timer.Enabled = true;
                
                // The submit button is hidden during the run. The interrupt branch is reached only
                // once something else changes its caption to 中断 and shows it again.
                submit.Visible = false;

            }
            else if (submit.Text == "中断")
            {
                // crossInstance exposes this form to the modal dialog opened next.
                crossInstance = this;

               chuudan.Text = "Y";
               // ShowDialog blocks until the dialog closes. The code below then reads result.Text,
               // which the start path set to N.
               tree_chudan.Instance.ShowDialog();

               // Only when result.Text is Y does anything further happen. Otherwise the method
               // returns with chuudan left at Y and the job still running.
               if (result.Text == "Y")
               {
                   
                   // Processes are matched by the configured exe name and then filtered by
                   // sas_tools.Started_by_submit against Submit_time, so that only those belonging
                   // to this submission are killed.
                   foreach (Process process in Process.GetProcessesByName(Properties.Settings.Default.exename))
                   {                   
                       if (sas_tools.Started_by_submit(process, Submit_time.Text))
                           {                     
                               process.Kill();
                               process.Close();                         
                           }
                   }

                    submit.Visible = false;

                    string datapath = Properties.Settings.Default.rootfolder;
                    string modelpath = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
                    // fullmodelpath is rootfolder\treemodel\outmodel\outmodel plus the configured
                    // data file extension; it is the main model output file.
                    string fullmodelpath = datapath + string.Format("\\treemodel\\{0}", outmodel.Text + "\\" + outmodel.Text) + Properties.Settings.Default.datatype;
                   
                    // Three outcomes follow. If the model file is missing, or exists but is not
                    // newer than the start, the run counts as interrupted and its directories are
                    // removed. If it was written after the start, the run counts as finished even
                    // though an interrupt was requested.
                    if (File.Exists(fullmodelpath))
                    {

                        DateTime bbb = System.IO.File.GetLastWriteTime(fullmodelpath);

                        // The comparison parses Submit_time back from text, so it works at
                        // one-second resolution.
                        if (bbb > Convert.ToDateTime(Submit_time.Text))
                        {

                            textBox1.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
                        
                            System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information); 

                            status.Visible = true;
                            status.Text = "実行が終了しました";
                           
                            html.Visible = true;

                            label14.Visible = true;                       
                            testdata_btn.Visible = true;
                            testdata.Visible = true;
                            label3.Visible = true;
                      
                            // The text files written here describe the model. memo.txt and
                            // datetime.txt are also what the directory scan in the start path
                            // reads from every model directory.
                            modelpath = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
                            StreamWriter sw1 = new StreamWriter(modelpath + "\\data.txt");

                            sw1.WriteLine(data.Text);
                            sw1.Close();

                            if (control.Text != "")
                            {
                                StreamWriter sw2 = new StreamWriter(modelpath + "\\control.txt");
                                sw2.WriteLine(control.Text);
                                sw2.Close();
                            }

                            StreamWriter sw3 = new StreamWriter(modelpath + "\\y.txt");
                            sw3.WriteLine(y.Text);
                            sw3.Close();

                            StreamWriter sw4 = new StreamWriter(modelpath + "\\ytype.txt");
                            sw4.WriteLine(ytype.Text);
                            sw4.Close();

                            StreamWriter sw5 = new StreamWriter(modelpath + "\\target.txt");
                            sw5.WriteLine(target.Text);
                            sw5.Close();

                            // The memo is disp_code from its first % sign to the end, with line
                            // breaks removed. For example, "x\r\n%dmt_tree(model=a,y=b)" gives
                            // "[TREE] %dmt_tree(model=a,y=b)". disp_code must contain a %, since
                            // IndexOf returns -1 otherwise and Substring(-1) throws.
                            int kensyo = disp_code.Text.IndexOf('%');
                            int jisu = disp_code.Text.Length - kensyo;
                            string memo = "[TREE] " + disp_code.Text.Substring(kensyo, jisu);

                            memo = memo.ToString().Replace("\r\n", "");

                            StreamWriter sw6 = new StreamWriter(modelpath + "\\memo.txt");
                            sw6.WriteLine(memo);
                            sw6.Close();

                            StreamWriter sw7 = new StreamWriter(modelpath + "\\datetime.txt");
                            sw7.WriteLine(bbb.ToString("yyyy/MM/dd HH:mm"));
                            sw7.Close();


                           // This helper program lists the distinct item values in the model
                           // dataset with PROC FREQ. It merges them with the data's varlist.txt
                           // (item, type, label, item upper-cased) and keeps only items that
                           // appear in the model, then writes the result to the model directory's
                           // varlist.txt.
                           string ttt = string.Format("libname model \"{0}\";\r\n", modelpath)
                               + "options nofmterr;\r\n"
                               + string.Format("proc freq data=model.{0};", outmodel.Text)
                               + "tables item/noprint out=varlist;run;\r\ndata data_varlist;\r\n"

                               + string.Format("infile '{0}' lrecl=32000 missover;\r\n", datapath + "\\data\\" + data.Text + "\\varlist.txt")                     
                               + "input item:$32. type:$1. label:$256.;item=upcase(item);run;\r\nproc sort data=data_varlist;by item;run;data varlist2;merge data_varlist varlist(in=in1);by item;if in1;run;\r\ndata _null_;set varlist2;\r\n"
                               + string.Format("file '{0}';put item type label;run;\r\n", modelpath + "\\varlist.txt");                        


                            string system = Environment.GetEnvironmentVariable("windir");

                            // The helper program replaces the main program in the same file and is
                            // run through the same submit_bat.
                            StreamWriter oSssWriter = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                            oSssWriter.WriteLine(ttt);
                            oSssWriter.Close();
                           
                            Process p10 = new Process();
                            p10.StartInfo.FileName = submit_bat.Text;
                            p10.StartInfo.CreateNoWindow = true;
                            p10.StartInfo.UseShellExecute = false;                           
                            p10.Start();
                            // WaitForExit blocks the UI thread until the helper finishes, so
                            // varlist.txt exists before the next step and before the copies below.
                            p10.WaitForExit();

                            // This program writes one number to depth.txt: the largest value of
                            // length(compress(cnode1)) minus length of parent minus 1, over rows
                            // whose cnode1 contains N, starting from 1. For example, cnode1 "N 1 2
                            // 3" compresses to "N123", giving 4 - 1 - 1 = 2.
                            ttt = string.Format("libname model \"{0}\";\r\n", modelpath)
                              + "options nofmterr;\r\n"
                              + string.Format("data _null_;set model.{0} end=eee;file '{1}';", outmodel.Text, modelpath + "\\depth.txt")

                              + "parent='N';\r\nretain maxdepth 1;if index(cnode1,parent)>0 then do;\r\n"
                              + "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n"
                              + "if depth>maxdepth then maxdepth=depth;end;if index(cnode1,parent)>0 then do;\r\n"
                              + "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n"
                              + "if depth>maxdepth then maxdepth=depth;end;\r\n"
                              + "if eee then put maxdepth;run;\r\n";

                            system = Environment.GetEnvironmentVariable("windir");

                            // This writer uses the StreamWriter default encoding, UTF-8, while the
                            // first helper file was written as shift_jis.
                            StreamWriter oSssWriter2 = new StreamWriter(pgm_sas.Text);
                            oSssWriter2.WriteLine(ttt);
                            oSssWriter2.Close();

                            Process p20 = new Process();
                            p20.StartInfo.FileName = submit_bat.Text;
                            p20.StartInfo.CreateNoWindow = true;
                            p20.StartInfo.UseShellExecute = false;
                            p20.Start();
                            p20.WaitForExit();

                            // Fold and summary datasets are produced in the main model directory
                            // under names outmodel_CVi and outmodel_CV. Each one that was written
                            // after the start gets its own directory with copies of the metadata.
                            if (testdata_CV_flg.Text == "Y")
                            {

                                if (save_CV_models_Y.Checked == true)
                                {
                                    for (int i = 1; i <= int.Parse(cv_fold.Text); i++)
                                    {

                                        modelpath = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
                                        string cvdatapath = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString();
                                        string fullmodelpath2 = modelpath + "\\" + outmodel.Text + "_CV" + i.ToString() + Properties.Settings.Default.datatype;

                                        // A missing fold dataset takes the Update0 time, so the
                                        // test below fails and the fold directory is deleted.
                                        if (File.Exists(fullmodelpath2))
                                        {

                                            bbb = System.IO.File.GetLastWriteTime(fullmodelpath2);
                                        }
                                        else
                                        {
                                            bbb = Convert.ToDateTime(Update0.Text);
                                        }

                                        if (bbb > Convert.ToDateTime(Submit_time.Text))
                                        {

                                            // Windows paths ignore case, so data.Txt here is the
                                            // data.txt written above; the same holds for the other
                                            // .Txt copies.
                                            System.IO.File.Copy(fullmodelpath2, cvdatapath + "\\" + outmodel.Text + "_CV" + i.ToString() + Properties.Settings.Default.datatype);
                                            System.IO.File.Copy(modelpath + "\\data.Txt", cvdatapath + "\\data.Txt");

                                            if (control.Text != "")
                                            {
                                                System.IO.File.Copy(modelpath + "\\control.Txt", cvdatapath + "\\control.Txt");
                                            }

                                            System.IO.File.Copy(modelpath + "\\y.Txt", cvdatapath + "\\y.Txt");
                                            System.IO.File.Copy(modelpath + "\\ytype.Txt", cvdatapath + "\\ytype.Txt");
                                            System.IO.File.Copy(modelpath + "\\target.Txt", cvdatapath + "\\target.Txt");
                                            System.IO.File.Copy(modelpath + "\\memo.Txt", cvdatapath + "\\memo.Txt");

                                            // Each fold gets its own datetime.txt holding the fold
                                            // dataset's write time, not the main model's.
                                            StreamWriter sw7_1 = new StreamWriter(cvdatapath + "\\datetime.txt");
                                            sw7_1.WriteLine(bbb.ToString("yyyy/MM/dd HH:mm"));
                                            sw7_1.Close();

                                            // The same variable-list program as for the main
                                            // model, pointed at the fold directory's library, so
                                            // it reads the fold copy of the model dataset.
                                            ttt = string.Format("libname model \"{0}\";\r\n", cvdatapath)
                                              + "options nofmterr;\r\n"
                                              + string.Format("proc freq data=model.{0};", outmodel.Text)
                                              + "tables item/noprint out=varlist;run;\r\ndata data_varlist;\r\n"

                                              + string.Format("infile '{0}' lrecl=32000 missover;\r\n", Properties.Settings.Default.rootfolder + "\\data\\" + data.Text + "\\varlist.txt")
                                              + "input item:$32. type:$1. label:$256.;item=upcase(item);run;\r\nproc sort data=data_varlist;by item;run;data varlist2;merge data_varlist varlist(in=in1);by item;if in1;run;\r\ndata _null_;set varlist2;\r\n"
                                              + string.Format("file '{0}';put item type label;run;\r\n", cvdatapath + "\\varlist.txt");

                                            system = Environment.GetEnvironmentVariable("windir");

                                            StreamWriter oSssWriter4 = new StreamWriter(pgm_sas.Text);
                                            oSssWriter4.WriteLine(ttt);
                                            oSssWriter4.Close();

                                            Process p14 = new Process();
                                            p14.StartInfo.FileName = submit_bat.Text;
                                            p14.StartInfo.CreateNoWindow = true;
                                            p14.StartInfo.UseShellExecute = false;
                                            p14.Start();
                                            p14.WaitForExit();


                                            // The same depth program as for the main model,
                                            // writing into the fold directory.
                                            ttt = string.Format("libname model \"{0}\";\r\n", cvdatapath)
                                              + "options nofmterr;\r\n"
                                              + string.Format("data _null_;set model.{0} end=eee;file '{1}';", outmodel.Text, cvdatapath + "\\depth.txt")

                                              + "parent='N';\r\nretain maxdepth 1;if index(cnode1,parent)>0 then do;\r\n"
                                              + "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n"
                                              + "if depth>maxdepth then maxdepth=depth;end;if index(cnode1,parent)>0 then do;\r\n"
                                              + "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n"
                                              + "if depth>maxdepth then maxdepth=depth;end;\r\n"
                                              + "if eee then put maxdepth;run;\r\n";

                                            system = Environment.GetEnvironmentVariable("windir");

                                            StreamWriter oSssWriter5 = new StreamWriter(pgm_sas.Text);
                                            oSssWriter5.WriteLine(ttt);
                                            oSssWriter5.Close();

                                            Process p15 = new Process();
                                            p15.StartInfo.FileName = submit_bat.Text;
                                            p15.StartInfo.CreateNoWindow = true;
                                            p15.StartInfo.UseShellExecute = false;
                                            p15.Start();
                                            p15.WaitForExit();

                                            System.IO.File.Copy(modelpath + "\\varlist.Txt", cvdatapath + "\\varlist.Txt");
                                            System.IO.File.Copy(modelpath + "\\depth.Txt", cvdatapath + "\\depth.Txt");


                                            if (System.IO.File.Exists(fullmodelpath2) != true)
                                            {
                                                MessageBox.Show(string.Format("{0}番目の交差検証モデルデータセット {1} を ツリーモデルディレクトリ {2} に作成できませんでした", i.ToString(), outmodel.Text + "_CV" + i.ToString(), modelpath), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                try
                                                {
                                                    if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV"  + i.ToString()) == true)
                                                    {
                                                        System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString(), true);
                                                    }
                                                }
                                                catch
                                                {
                                                    MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                                        , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString()), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A fold whose dataset is missing or not newer than
                                            // the start loses its directory.
                                            System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV"  + i.ToString(), true);
                                        }
                                    }
                                }

                                modelpath = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
                                string cvsumpath = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" ;
                                // The summary dataset is outmodel_CV plus the data extension, in
                                // the main model directory.
                                string fullmodelpath3 = modelpath + "\\" + outmodel.Text + "_CV" + Properties.Settings.Default.datatype;


                                if (File.Exists(fullmodelpath3))
                                {

                                    bbb = System.IO.File.GetLastWriteTime(fullmodelpath3);
                                }
                                else
                                {
                                    bbb = Convert.ToDateTime(Update0.Text);
                                }

                                if (bbb > Convert.ToDateTime(Submit_time.Text))
                                {

                                    System.IO.File.Copy(fullmodelpath3, cvsumpath + "\\" + outmodel.Text + "_CV" +  Properties.Settings.Default.datatype);
                                    System.IO.File.Copy(modelpath + "\\data.Txt", cvsumpath + "\\data.Txt");

                                    if (control.Text != "")
                                    {
                                        System.IO.File.Copy(modelpath + "\\control.Txt", cvsumpath + "\\control.Txt");
                                    }

                                    System.IO.File.Copy(modelpath + "\\y.Txt", cvsumpath + "\\y.Txt");
                                    System.IO.File.Copy(modelpath + "\\ytype.Txt", cvsumpath + "\\ytype.Txt");
                                    System.IO.File.Copy(modelpath + "\\target.Txt", cvsumpath + "\\target.Txt");

                                    kensyo = disp_code.Text.IndexOf('%');
                                    jisu = disp_code.Text.Length - kensyo;
                                    // The summary memo is rebuilt as a scoring call on this model.
                                    // For outmodel m and disp_code "%dmt_cvtree(data=d)", it
                                    // becomes "[TREESCORE] %dmt_treescore(model=m,(data=d)".
                                    // Because it contains model=m, the start path's scan removes
                                    // this directory when m is run again.
                                    memo = "[TREESCORE] " + string.Format("%dmt_treescore(model={0},", outmodel.Text) + disp_code.Text.Substring(kensyo, jisu).Replace("%dmt_cvtree", "");

                                    memo = memo.ToString().Replace("\r\n", "");
                                    StreamWriter sw6_1 = new StreamWriter(cvsumpath + "\\memo.txt");
                                    sw6_1.WriteLine(memo);
                                    sw6_1.Close();

                                    // The summary directory is dated by the summary dataset's
                                    // write time.
                                    StreamWriter sw7_2 = new StreamWriter(cvsumpath + "\\datetime.txt");
                                    sw7_2.WriteLine(bbb.ToString("yyyy/MM/dd HH:mm"));
                                    sw7_2.Close();

                                    System.IO.File.Copy(modelpath + "\\varlist.Txt", cvsumpath + "\\varlist.Txt");
                                    System.IO.File.Copy(modelpath + "\\depth.Txt", cvsumpath + "\\depth.Txt");

                                    if (System.IO.File.Exists(fullmodelpath3) != true)
                                    {
                                        MessageBox.Show(string.Format("交差検証集計データセット {0} を ツリーモデルディレクトリ {1} に作成できませんでした", outmodel.Text + "_CV" , modelpath), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                        try
                                        {
                                            if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" ) == true)
                                            {
                                                System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" , true);
                                            }
                                        }
                                        catch
                                        {
                                            MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                                , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" ), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }


                            // The relative paths are resolved against the current working
                            // directory.
                            System.IO.FileInfo f2 = new System.IO.FileInfo("incpgm.log");
                            if (f2.Exists)
                            {
                                f2.Delete();
                            }

                            f2 = new System.IO.FileInfo("incpgm.lst");
                            if (f2.Exists)
                            {
                                f2.Delete();
                            }


                            if (File.Exists(fullmodelpath))
                            {
                                // For the final message, the names of the fold directories that
                                // exist for folds 1 through cv_fold are collected, followed by
                                // outmodel_CV.
                                if (testdata_CV_flg.Text == "Y")
                                {
                                    string bbbbbb= "";
                                    if(save_CV_models_Y.Checked== true){

                                        string bbbbb = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV";
                                        if (System.IO.Directory.Exists(bbbbb + "1") == true)
                                        {
                                            bbbbbb = bbbbbb + outmodel.Text + "_CV1";
                                        }

                                        for (int i = 2; i <= int.Parse(cv_fold.Text); i++)
                                        {
                                            if (System.IO.Directory.Exists(bbbbb + i.ToString()) == true)
                                            {
                                                bbbbbb = bbbbbb + ", " + outmodel.Text + "_CV" + i.ToString();
                                            }
                                        }
                                    
                                    
                                    }
                                    bbbbbb = bbbbbb + ", " + outmodel.Text + "_CV";
                                    MessageBox.Show(string.Format("モデルデータセット {0}, 交差検証モデルデータセット {1} を ツリーモデルディレクトリに保存しました"
                                        , outmodel.Text,  bbbbbb), "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);                          
                                }
                                else
                                {
                                    MessageBox.Show(string.Format("モデルデータセット {0} を ツリーモデルディレクトリ {1} に保存しました"
                                        , outmodel.Text, modelpath), "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                             
                              // Reached when the model file is missing at this point; its
                              // directory is then deleted.
                              MessageBox.Show(string.Format("モデルデータセット {0} を ツリーモデルディレクトリ {1} に作成できませんでした"
                                  , outmodel.Text, modelpath), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                
                                try
                                {
                                    if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text) == true)
                                    {
                                        System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                        , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }

                            }

                            // After a successful run, outmodel is coloured and a note is logged
                            // that starting again with the same name will overwrite this model.
                            if (File.Exists(fullmodelpath))
                            {
                                outmodel.BackColor = Color.LightBlue;
                                textBox1.AppendText("\r\n" + string.Format(" 注意: 保存データ名 {0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");

                                sasdisp_btn2.Visible = true;
                                
                                this.Refresh();   
                            }

                        }
                        else
                        {

                            // Reached when the model file exists but was not written after
                            // Submit_time, so the job is treated as interrupted. The model, fold 1
                            // to 20 and summary directories are all removed.
                            textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
 
                            MessageBox.Show("実行を中断しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); 
                           
                            status.Visible = true;
                            status.Text = "実行を中断しました";

                            
                            html.Visible = false;

                            try
                            {
                                if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text) == true)
                                {
                                    System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
                                }
                            }
                            catch
                            {

                                MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                    , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            }

                            for (int i = 1; i <= 20; i++)
                            {
                                
                                try
                                {
                                    if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString()) == true)
                                    {
                                        System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString(), true);
                                    }
                                }

                                catch
                                    {
                                        MessageBox.Show(string.Format("個々のCVモデルのディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                            , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString()), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    }

                            }

                            try
                            {
                                if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" ) == true)
                                {
                                    System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" , true);
                                }
                            }
                            catch
                            {
                                MessageBox.Show(string.Format("CV集計モデルのディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                    , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" ), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            }

                        }
                    }
                    else
                    {

                        // Reached when the model file does not exist at all. The same cleanup as
                        // the branch above follows.
                        textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");

                        MessageBox.Show("実行を中断しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); 

                        status.Visible = true;
                        status.Text = "実行を中断しました";

                        html.Visible = false;

                        try
                        {
                            if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text) == true)
                            {
                                System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
                            }
                        }
                        catch
                        {

                            MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }

                        for (int i = 1; i <= 20; i++)
                        {
                            
                            try
                            {
                                if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString()) == true)
                                {
                                    System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString(), true);
                                }
                            }

                            catch
                                {
                                    MessageBox.Show(string.Format("個々のCVモデルのディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                        , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + i.ToString()), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                           
                        }

                        try
                        {
                            if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" ) == true)
                            {
                                System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" , true);
                            }
                        }
                        catch
                        {
                            MessageBox.Show(string.Format("CV集計モデルのディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" ), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }

                 // The caption returns to 実行 so the next click takes the start path.
                 submit.Text = "実行";
                 submit.Visible = true;

                // status reads 実行が終了しました only when the finished branch ran. Even then the model
                // file is checked again, and the model directory is removed if the file is gone.
                if (status.Text == "実行が終了しました")
                 {
                    if (File.Exists(datapath + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype))
                    {
                      html.Visible = true;
                    }
                    else {
                        html.Visible = false;

                        try
                                {
                                    if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text) == true)
                                    {
                                        System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
                                    }
                                }
                               catch
                                {
                                    MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                        , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }

                      
                    }
                 }

                  string fullhtmlpath = datapath + "\\html\\tree_treetab\\obrazo_treetab.html";
                  string fullhtmlpath2 = datapath + "\\html\\tree_gainchart\\obrazo_gainchart.html";
                  string fullhtmlpath3 = datapath + "\\html\\tree_compareplot\\obrazo_compareplot.html";
                  string fullhtmlpath4 = datapath + "\\html\\tree_upliftchart\\obrazo_upliftchart.html";

                  // The results button html2 is shown if any of the four report files exists,
                  // including the uplift chart, which the start path does not clear.
                  if (File.Exists(fullhtmlpath) || File.Exists(fullhtmlpath2) || File.Exists(fullhtmlpath3) || File.Exists(fullhtmlpath4))
                    {
                        html2.Visible = true;
                    }
                    else
                    {
                        html2.Visible = false;
                    }


                   // The html button is shown only when the main model file exists. In every other
                   // case the model directory is removed.
                   if (File.Exists(datapath + string.Format("\\treemodel\\{0}", outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype)))
                   {
                       html.Text = "結果表示";
                       html.Visible = true;
                   }
                   else
                   {
                       html.Visible = false;

                       try
                                {
                                    if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text) == true)
                                    {
                                        System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください."
                                        , Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                    }

                // This restores the cancel button that the start path hid.
                cancel.Visible = true;
          
                    // The temporary log, listing and _temp.txt files in the working directory are
                    // removed at the end of an interrupt that was confirmed.
                    System.IO.FileInfo f3 = new System.IO.FileInfo(@"incpgm.log");
                    if (f3.Exists)
                    {
                        f3.Delete();
                    }

                    f3 = new System.IO.FileInfo(@"incpgm.lst");
                    if (f3.Exists)
                    {
                        f3.Delete();
                    }

                    f3 = new System.IO.FileInfo(@"_temp.txt");
                    if (f3.Exists)
                    {
                        f3.Delete();
                    }
               }
            }
        }

    }
}
