/*
 * Handles the end of a tree-model run and the input-change events of the form. When the external
 * run process exits, the handler deletes scratch files from the working directory. If result holds
 * "N" and the model dataset under rootfolder\treemodel\<outmodel> is newer than Submit_time, it
 * writes the run's settings as small text files beside the dataset and runs two generated SAS
 * programs through submit_bat to build varlist.txt and depth.txt; for cross-validation it repeats
 * this into sibling <outmodel>_CVk and <outmodel>_CV folders. Every generated program goes to the
 * one pgm_sas path, so WaitForExit keeps the steps in strict order. Process output is passed to
 * the form's thread with Invoke on myEvent, and event_DataReceived appends such lines to textBox1.
 * The TextChanged handlers tidy their box, reset the picker captions and hidden lists, and then
 * call generate_code and hissu_chk, so the shown code and the required-field checks follow every
 * edit.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
    public partial class obrazo_tree : Form
    {

        /// <summary>
        /// Appends one output line with a CRLF to textBox1, then puts the caret at the end of the
        /// text and scrolls to it, so the newest line stays in view. Rebuilding the whole Text on
        /// each line makes the cost grow with the size of the log.
        /// </summary>
        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // e.Data can be null when a redirected stream closes; string concatenation treats null
            // as empty, so only a blank line is added.
            textBox1.Text = textBox1.Text + e.Data + "\r\n";
            //スクロールを最下部に移動
            textBox1.SelectionStart = textBox1.Text.Length;
            // ScrollToCaret only scrolls reliably while the box has focus, so Focus is called
            // before it.
            textBox1.Focus();
            textBox1.ScrollToCaret();
        }

        /// <summary>
        /// Control.Invoke runs myEvent synchronously on the thread that owns the form, so the
        /// delegate may touch controls; the reading thread waits until the delegate returns.
        /// </summary>
        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {
            this.Invoke(myEvent, sender, e);
        }

        //プロセスの終了イベント
        #region "プロセスの終了イベント"
        private void Process_Exited(object sender, EventArgs e)
        {
            // When chuudan holds "Y", the shared tree_chudan.Instance is disposed before any
            // cleanup is done.
            if (chuudan.Text == "Y") {
                tree_chudan.Instance.Dispose();
            }

            // These relative paths resolve against the process's current working directory, not
            // rootfolder.
            FileInfo fileexist;
            fileexist = new FileInfo("incpgm.log");
            if (fileexist.Exists) {
                fileexist.Delete();
            }

            fileexist = new FileInfo("incpgm.lst");
            if (fileexist.Exists) {
                fileexist.Delete();
            }

            fileexist = new FileInfo("_temp.txt");
            if (fileexist.Exists) {
                fileexist.Delete();
            }

            // rootfolder is read once here and reused for the varlist source path and for the
            // folder checks near the end.
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

            //オブジェクトをProcessにキャスト
            System.Diagnostics.Process p = (System.Diagnostics.Process)sender;

            // All saving of results happens only when result holds "N"; for any other value the
            // handler goes straight to hissu_chk and the outmodel colouring at the bottom.
            if (result.Text == "N")
            {
                submit.Visible = false;

                MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                status.Text = "実行が終了しました";

                // Example: with rootfolder C:\work and outmodel "_tree", treefolder1 is
                // C:\work\treemodel\_tree, and datafolder1 is C:\work\treemodel\_tree\_tree
                // followed by the datatype suffix from settings.
                string treefolder1 = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
                string datafolder1 = treefolder1 + "\\" + outmodel.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype;
                DateTime datafolder1_upd;
                // The dataset's last write time is its timestamp. When the dataset is missing,
                // Update0 is parsed instead, and DateTime.Parse throws FormatException if that
                // text is not a date.
                if (System.IO.File.Exists(datafolder1))
                {
                    DateTime dt = System.IO.File.GetLastWriteTime(datafolder1);
                    datafolder1_upd = dt;
                }
                else
                {
                    datafolder1_upd = DateTime.Parse(Update0.Text);
                }

                // The comparison is strict, so a dataset that was not rewritten after Submit_time
                // produces no metadata files and no SAS steps; only the button and folder handling
                // further down runs.
                if (datafolder1_upd > DateTime.Parse(Submit_time.Text))
                {

                    //data.txtの作成
                    StreamWriter dataf = new StreamWriter(treefolder1 + "\\data.txt");
                    // StreamWriter with a path alone overwrites any earlier file and writes UTF-8.
                    // WriteLine adds a CRLF after the value.
                    dataf.WriteLine(data.Text);
                    dataf.Close();

                    //control.txtの作成
                    if (control.Text != "")
                    {
                        // control.txt is written only for a non-empty control. The copies into CV
                        // folders below test the same condition, so they never look for a
                        // control.txt that was not written.
                        StreamWriter contf = new StreamWriter(treefolder1 + "\\control.txt");
                        contf.WriteLine(control.Text);
                        contf.Close();
                    }

                    //y.txtの作成
                    StreamWriter yf = new StreamWriter(treefolder1 + "\\y.txt");
                    yf.WriteLine(y.Text);
                    yf.Close();

                    //ytype.txtの作成
                    StreamWriter ytypef = new StreamWriter(treefolder1 + "\\ytype.txt");
                    ytypef.WriteLine(ytype.Text);
                    ytypef.Close();

                    //target.txtの作成
                    StreamWriter targetf = new StreamWriter(treefolder1 + "\\target.txt");
                    targetf.WriteLine(target.Text);
                    targetf.Close();

                    //memo.txtの作成
                    int spos = disp_code.Text.IndexOf('%');
                    int slen = disp_code.Text.Length - spos;
                    // Example: for disp_code "abc%m(a=1,\r\nb=2);", spos is 3 and slen is 14, and
                    // after the CRLF removal temp1 is "[TREE] %m(a=1,b=2);".
                    string temp1 = "[TREE] " + disp_code.Text.Substring(spos, slen);
                    temp1 = temp1.ToString().Replace("\r\n", "");
                    StreamWriter memof = new StreamWriter(treefolder1 + "\\memo.txt");
                    memof.WriteLine(temp1);
                    memof.Close();

                    //datetime.txtの作成
                    StreamWriter upddatef = new StreamWriter(treefolder1 + "\\datetime.txt");
                    // In this custom format "/" is the culture's date separator, so the text can
                    // differ between machines that use different regional settings.
                    upddatef.WriteLine(datafolder1_upd.ToString("yyyy/MM/dd HH:mm"));
                    upddatef.Close();

                    //varlist.txtの作成
                    string sasuserini = string.Format("libname model \"{0}\";\r\n", treefolder1) + "options nofmterr;\r\n";
                    sasuserini = sasuserini + string.Format("proc freq data=model.{0};", outmodel.Text) + "tables item/noprint out=varlist;run;\r\n";
                    sasuserini = sasuserini + "data data_varlist;\r\n";
                    sasuserini = sasuserini + string.Format("infile '{0}' lrecl=32000 missover;\r\n", rootfolder + "\\data\\" + data.Text + "\\varlist.txt");
                    sasuserini = sasuserini + "input item:$32. type:$1. label:$256.;item=upcase(item);run;\r\n";
                    sasuserini = sasuserini + "proc sort data=data_varlist;by item;run;data varlist2;merge data_varlist varlist(in=in1);by item;if in1;run;\r\n";
                    sasuserini = sasuserini + "data _null_;set varlist2;\r\n";
                    sasuserini = sasuserini + string.Format("file '{0}';put item type label;run;\r\n", treefolder1 + "\\varlist.txt");

                    string sasuser = Environment.GetEnvironmentVariable("windir");

                    //プログラム作成
                    StreamWriter inst_spgm = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                    // pgm_sas is written in shift_jis and overwritten for each step; submit_bat is
                    // then started on its own, with no window and no shell, so the batch file must
                    // pick up that path itself.
                    inst_spgm.WriteLine(sasuserini);
                    inst_spgm.Close();
                    // WaitForExit holds this handler until the batch ends. Without it, the next
                    // step could overwrite pgm_sas while the current program is still being read.
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = submit_bat.Text;
                    psi.CreateNoWindow = true;
                    psi.UseShellExecute = false;
                    //起動
                    System.Diagnostics.Process prc = Process.Start(psi);
                    //プロセスが終了するまで待機
                    prc.WaitForExit();

                    //depth.txtの作成
                    sasuserini = string.Format("libname model \"{0}\";\r\n", treefolder1) + "options nofmterr;\r\n";
                    // The depth program scans every model row with parent fixed at 'N' and
                    // maxdepth retained from 1. For rows whose cnode1 contains 'N', depth is the
                    // compressed length of cnode1 minus 1 minus 1. Example: cnode1 "NLRL" gives
                    // 4-1-1=2. The last row writes the largest depth, at least 1, to depth.txt.
                    sasuserini = sasuserini + string.Format("data _null_;set model.{0} end=eee;file '{1}';parent='N';\r\n", outmodel.Text, treefolder1 + "\\depth.txt");
                    sasuserini = sasuserini + "retain maxdepth 1;if index(cnode1,parent)>0 then do;\r\n";
                    sasuserini = sasuserini + "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n";
                    // The same containment test and depth formula are evaluated a second time for
                    // the same row with the same inputs, so this second pass yields the same
                    // maxdepth.
                    sasuserini = sasuserini + "if depth>maxdepth then maxdepth=depth;end;if index(cnode1,parent)>0 then do;\r\n";
                    sasuserini = sasuserini + "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n";
                    sasuserini = sasuserini + "if depth>maxdepth then maxdepth=depth;end;\r\n";
                    sasuserini = sasuserini + "if eee then put maxdepth;run;\r\n";
                    sasuser = Environment.GetEnvironmentVariable("windir");
                    //プログラム作成
                    StreamWriter inst_spgm2 = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                    inst_spgm2.WriteLine(sasuserini);
                    inst_spgm2.Close();
                    ProcessStartInfo psi2 = new ProcessStartInfo();
                    psi2.FileName = submit_bat.Text;
                    psi2.CreateNoWindow = true;
                    psi2.UseShellExecute = false;
                    //起動
                    System.Diagnostics.Process prc2 = Process.Start(psi2);
                    //プロセスが終了するまで待機
                    prc2.WaitForExit();

                    string out_tvarsname;
                    // Cross-validation output is handled only when testdata_CV_flg holds "Y".
                    // Per-fold folders are processed only when save_CV_models_Y is checked; the
                    // combined _CV folder is processed in either case.
                    if (testdata_CV_flg.Text == "Y")
                    {
                        string treefolderx2; string treefolder2; string datafolder2;
                        if (save_CV_models_Y.Checked) {
                            // int.Parse throws FormatException if cv_fold is not an integer. A
                            // value below 1 skips the loop.
                            for (int k = 1; k <= int.Parse(cv_fold.Text); k++)
                            {
                                treefolderx2 = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
                                // Example: for outmodel "_tree" and k=2, the fold dataset
                                // _tree_CV2 is read from the main _tree folder and copied into the
                                // sibling folder treemodel\_tree_CV2, which must already exist
                                // because File.Copy does not create directories.
                                treefolder2 = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV" + k.ToString();
                                datafolder2 = treefolderx2 + "\\" + outmodel.Text + "_CV" + k.ToString() + WindowsFormsApplication1.Properties.Settings.Default.datatype;
                                if (System.IO.File.Exists(datafolder2))
                                {
                                    DateTime dt = System.IO.File.GetLastWriteTime(datafolder2);
                                    datafolder1_upd = dt;
                                }
                                else
                                {
                                    datafolder1_upd = DateTime.Parse(Update0.Text);
                                }
                                // Each fold uses the same freshness rule as the main model; a fold
                                // whose dataset is not newer than Submit_time has its folder
                                // deleted in the else branch.
                                if (datafolder1_upd > DateTime.Parse(Submit_time.Text))
                                {
                                    // File.Copy without the overwrite flag throws IOException if
                                    // the destination file already exists.
                                    System.IO.File.Copy(datafolder2, treefolder2 + "\\" + outmodel.Text + "_CV" + k.ToString() + WindowsFormsApplication1.Properties.Settings.Default.datatype);
                                    // The ".Txt" spelling matches the files written above as
                                    // ".txt" because Windows file names ignore case.
                                    System.IO.File.Copy(treefolderx2 + "\\data.Txt", treefolder2 + "\\data.Txt");
                                    if (control.Text != "")
                                    {
                                        System.IO.File.Copy(treefolderx2 + "\\control.Txt", treefolder2 + "\\control.Txt");
                                    }
                                    System.IO.File.Copy(treefolderx2 + "\\y.Txt", treefolder2 + "\\y.Txt");
                                    System.IO.File.Copy(treefolderx2 + "\\ytype.Txt", treefolder2 + "\\ytype.Txt");
                                    System.IO.File.Copy(treefolderx2 + "\\target.Txt", treefolder2 + "\\target.Txt");
                                    System.IO.File.Copy(treefolderx2 + "\\memo.Txt", treefolder2 + "\\memo.Txt");

                                    //datetime.txtの作成
                                    upddatef = new StreamWriter(treefolder2 + "\\datetime.txt");
                                    upddatef.WriteLine(datafolder1_upd.ToString("yyyy/MM/dd HH:mm"));
                                    upddatef.Close();

                                    //varlist.txtの作成
                                    sasuserini = string.Format("libname model \"{0}\";\r\n", treefolder2) + "options nofmterr;\r\n";
                                    sasuserini = sasuserini + string.Format("proc freq data=model.{0};", outmodel.Text) + "tables item/noprint out=varlist;run;\r\n";
                                    sasuserini = sasuserini + "data data_varlist;\r\n";
                                    sasuserini = sasuserini + string.Format("infile '{0}' lrecl=32000 missover;\r\n", rootfolder + "\\data\\" + data.Text + "\\varlist.txt");
                                    sasuserini = sasuserini + "input item:$32. type:$1. label:$256.;item=upcase(item);run;\r\n";
                                    sasuserini = sasuserini + "proc sort data=data_varlist;by item;run;data varlist2;merge data_varlist varlist(in=in1);by item;if in1;run;\r\n";
                                    sasuserini = sasuserini + "data _null_;set varlist2;\r\n";
                                    sasuserini = sasuserini + string.Format("file '{0}';put item type label;run;\r\n", treefolder2 + "\\varlist.txt");

                                    sasuser = Environment.GetEnvironmentVariable("windir");

                                    //プログラム作成
                                    StreamWriter inst_spgm3 = new StreamWriter(pgm_sas.Text);
                                    inst_spgm3.WriteLine(sasuserini);
                                    inst_spgm3.Close();
                                    ProcessStartInfo psi3 = new ProcessStartInfo();
                                    psi3.FileName = submit_bat.Text;
                                    psi3.CreateNoWindow = true;
                                    psi3.UseShellExecute = false;
                                    //起動
                                    System.Diagnostics.Process prc3 = Process.Start(psi3);
                                    //プロセスが終了するまで待機
                                    prc3.WaitForExit();

                                    //depth.txtの作成
                                    sasuserini = string.Format("libname model \"{0}\";\r\n", treefolder2) + "options nofmterr;\r\n";
                                    sasuserini = sasuserini + string.Format("data _null_;set model.{0} end=eee;file '{1}';parent='N';\r\n", outmodel.Text, treefolder2 + "\\depth.txt");
                                    sasuserini = sasuserini + "retain maxdepth 1;if index(cnode1,parent)>0 then do;\r\n";
                                    sasuserini = sasuserini + "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n";
                                    sasuserini = sasuserini + "if depth>maxdepth then maxdepth=depth;end;if index(cnode1,parent)>0 then do;\r\n";
                                    sasuserini = sasuserini + "depth=length(compress(cnode1))-length(compress(parent))-1;\r\n";
                                    sasuserini = sasuserini + "if depth>maxdepth then maxdepth=depth;end;\r\n";
                                    sasuserini = sasuserini + "if eee then put maxdepth;run;\r\n";
                                    sasuser = Environment.GetEnvironmentVariable("windir");
                                    //プログラム作成
                                    StreamWriter inst_spgm4 = new StreamWriter(pgm_sas.Text);
                                    inst_spgm4.WriteLine(sasuserini);
                                    inst_spgm4.Close();
                                    ProcessStartInfo psi4 = new ProcessStartInfo();
                                    psi4.FileName = submit_bat.Text;
                                    psi4.CreateNoWindow = true;
                                    psi4.UseShellExecute = false;
                                    //起動
                                    System.Diagnostics.Process prc4 = Process.Start(psi4);
                                    //プロセスが終了するまで待機
                                    prc4.WaitForExit();

                                    // Passing true lets these copies replace the varlist.txt and
                                    // depth.txt just produced in the fold folder with the main
                                    // folder's files.
                                    System.IO.File.Copy(treefolderx2 + "\\varlist.Txt", treefolder2 + "\\varlist.Txt", true);
                                    System.IO.File.Copy(treefolderx2 + "\\depth.Txt", treefolder2 + "\\depth.Txt", true);
                                    // When the fold dataset is missing, an error is shown and the
                                    // fold folder is deleted recursively. Any failure to delete is
                                    // caught and reported with a request to remove the folder by
                                    // hand.
                                    if (!System.IO.File.Exists(datafolder2))
                                    {
                                        MessageBox.Show(string.Format("{0}番目の交差検証モデルデータセット {1}" 
                                          + " を ツリーモデルディレクトリ {2} に作成できませんでした", k.ToString(), outmodel.Text + "_CV" + k.ToString(), treefolderx2), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        try
                                        {
                                            if (System.IO.Directory.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" 
                                              + outmodel.Text + "_CV" + k.ToString()))
                                            {
                                                System.IO.Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" 
                                                  + outmodel.Text + "_CV" + k.ToString(), true);
                                            }
                                        }
                                        catch
                                        {
                                            MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした." 
                                              + " 手動で削除してください.", WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" 
                                              + outmodel.Text + "_CV" + k.ToString()), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                                else
                                {
                                    // Directory.Delete with true removes the fold folder and
                                    // everything in it, and it throws when the folder does not
                                    // exist.
                                    System.IO.Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" 
                                          + outmodel.Text + "_CV" + k.ToString(), true);
                                }
                            }
                        }

                        //交差検証集計データセットの保存
                        treefolderx2 = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
                        // The combined cross-validation dataset <outmodel>_CV lives in the main
                        // folder and is copied into the sibling folder <outmodel>_CV, following
                        // the same pattern as the folds.
                        treefolder2 = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV";
                        datafolder2 = treefolderx2 + "\\" + outmodel.Text + "_CV" + WindowsFormsApplication1.Properties.Settings.Default.datatype;
                        if (System.IO.File.Exists(datafolder2))
                        {
                            DateTime dt = System.IO.File.GetLastWriteTime(datafolder2);
                            datafolder1_upd = dt;
                        }
                        else
                        {
                            datafolder1_upd = DateTime.Parse(Update0.Text);
                        }
                        if (datafolder1_upd > DateTime.Parse(Submit_time.Text))
                        {
                            //モデルデータをコピー
                            System.IO.File.Copy(datafolder2, treefolder2 + "\\" + outmodel.Text + "_CV" + WindowsFormsApplication1.Properties.Settings.Default.datatype);
                            // These copies do not pass the overwrite flag, so any file of the same
                            // name already in the _CV folder makes File.Copy throw.
                            System.IO.File.Copy(treefolderx2 + "\\data.Txt", treefolder2 + "\\data.Txt");
                            if (control.Text != "")
                            {
                                System.IO.File.Copy(treefolderx2 + "\\control.Txt", treefolder2 + "\\control.Txt");
                            }
                            System.IO.File.Copy(treefolderx2 + "\\y.Txt", treefolder2 + "\\y.Txt");
                            System.IO.File.Copy(treefolderx2 + "\\ytype.Txt", treefolder2 + "\\ytype.Txt");
                            System.IO.File.Copy(treefolderx2 + "\\target.Txt", treefolder2 + "\\target.Txt");

                            //memo.txtの作成
                            spos = disp_code.Text.IndexOf('%');
                            slen = disp_code.Text.Length - spos;
                            // The memo turns the shown code into a scoring call. Example: with
                            // outmodel "_tree" and disp_code "%dmt_cvtree(data=a);", the slice
                            // minus "%dmt_cvtree" is "(data=a);", so temp1 becomes "[TREESCORE]
                            // %dmt_treescore(model=_tree,(data=a);".
                            temp1 = "[TREESCORE] " 
                                + string.Format("%dmt_treescore(model={0},", outmodel.Text) 
                                + disp_code.Text.Substring(spos, slen).Replace("%dmt_cvtree", "");
                            temp1 = temp1.ToString().Replace("\r\n", "");
                            memof = new StreamWriter(treefolder2 + "\\memo.txt");
                            memof.WriteLine(temp1);
                            memof.Close();

                            //datetime.txtの作成
                            upddatef = new StreamWriter(treefolder2 + "\\datetime.txt");
                            upddatef.WriteLine(datafolder1_upd.ToString("yyyy/MM/dd HH:mm"));
                            upddatef.Close();

                            // Unlike the fold copies, these pass no overwrite flag, so they throw
                            // if varlist.txt or depth.txt already exists in the _CV folder.
                            System.IO.File.Copy(treefolderx2 + "\\varlist.Txt", treefolder2 + "\\varlist.Txt");
                            System.IO.File.Copy(treefolderx2 + "\\depth.Txt", treefolder2 + "\\depth.Txt");
                            if (!System.IO.File.Exists(datafolder2))
                            {
                                MessageBox.Show(string.Format("交差検証集計データセット {0} を ツリーモデルディレクトリ {1} に作成できませんでした"
                                  , outmodel.Text + "_CV", treefolderx2), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                try
                                {
                                    if (System.IO.Directory.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" 
                                          + outmodel.Text + "_CV"))
                                    {
                                        System.IO.Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" 
                                          + outmodel.Text + "_CV", true);
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした."
                                      + " 手動で削除してください.", WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" 
                                      + outmodel.Text + "_CV"), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    // The listing and log files are cleared again, now after the SAS steps have
                    // run.
                    fileexist = new FileInfo("incpgm.log");
                    if (fileexist.Exists) {
                        fileexist.Delete();
                    }

                    fileexist = new FileInfo("incpgm.lst");
                    if (fileexist.Exists) {
                        fileexist.Delete();
                    }

                    // The final message depends only on whether the main model dataset exists now,
                    // not on the fold results.
                    if (System.IO.File.Exists(datafolder1))
                    {
                        if (testdata_CV_flg.Text == "Y") {
                            // out_tvarsname lists the fold folders that exist, joined by ", ",
                            // with <outmodel>_CV always added at the end. Example: cv_fold 3 with
                            // only _tree_CV1 and _tree_CV3 present gives "_tree_CV1, _tree_CV3,
                            // _tree_CV". With the checkbox cleared the list is ", _tree_CV".
                            out_tvarsname = "";
                            if (save_CV_models_Y.Checked) {
                                string treefolderx2 = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "_CV";
                                // Fold 1 is added without a separator and later folds with ", "
                                // before them, so the list starts with ", " when fold 1's folder
                                // is absent and a later one exists.
                                if (System.IO.Directory.Exists(treefolderx2 + "1")) {
                                    out_tvarsname = out_tvarsname + outmodel.Text + "_CV1";
                                }
                                for (int k = 2; k <= int.Parse(cv_fold.Text); k++) {
                                    if (System.IO.Directory.Exists(treefolderx2 + k.ToString()))
                                    {
                                        out_tvarsname = out_tvarsname + ", " + outmodel.Text + "_CV" + k.ToString();
                                    }
                                }
                            }
                            out_tvarsname = out_tvarsname + ", " + outmodel.Text + "_CV";
                            MessageBox.Show(string.Format("モデルデータセット {0}, 交差検証モデルデータセット {1} を ツリーモデルディレクトリに保存しました"
                              , outmodel.Text, out_tvarsname), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(string.Format("モデルデータセット {0} を ツリーモデルディレクトリ {1} に保存しました",
                              outmodel.Text, treefolder1), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // When the main dataset was not created, the error names the dataset and
                        // folder, and the whole model folder is then deleted inside a try so that
                        // a failed delete only shows a message.
                        MessageBox.Show(string.Format("モデルデータセット {0} を ツリーモデルディレクトリ {1} に作成できませんでした",
                          outmodel.Text, treefolder1), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        try
                        {
                            if (System.IO.Directory.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text))
                            {
                                System.IO.Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
                            }
                        }
                        catch
                        {
                            MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.",
                              WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // An existing dataset marks outmodel light blue, appends a warning to textBox1
                    // that the next run will overwrite it, and shows sasdisp_btn2. Refresh
                    // repaints the form at once.
                    if (System.IO.File.Exists(datafolder1))
                    {
                        outmodel.BackColor = System.Drawing.Color.LightBlue;
                        textBox1.AppendText("\r\n" + string.Format(" 注意: 保存データ名 {0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                        sasdisp_btn2.Visible = true;
                        this.Refresh();
                    }
                }

                //html表示のボタン等の表示
                if(System.IO.File.Exists(datafolder1)) {
                    html.Text = "結果表示";
                    html.Visible = true;
                }
                else {
                    html.Visible = false;
                    System.IO.DirectoryInfo deldi = new System.IO.DirectoryInfo(rootfolder+"\\treemodel\\"+outmodel.Text);
                    deldi.Delete(true);
                }
                // The form is put back into its ready state: chk holds "1", the submit button
                // reads its run caption again, and the test-data and cancel controls are shown.
                chk.Text = "1";
                submit.Text = "実行";
                submit.Visible = true;
                cancel.Visible = true;
                label14.Visible = true;
                testdata_btn.Visible = true;
                testdata.Visible = true;
            }


            // This block runs after every exit, whatever result holds. It repeats the outmodel
            // colouring of outmodel_TextChanged: yellow when outmodel is empty, light blue with an
            // overwrite warning when its dataset exists, and white otherwise.
            hissu_chk();
            if (outmodel.Text == "") {
                outmodel.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn3.Visible = false;
            }
            else if (System.IO.File.Exists(rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype))
            {
                outmodel.BackColor = System.Drawing.Color.LightBlue;
                textBox1.AppendText("\r\n" + string.Format(" 注意: outmodel={0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                sasdisp_btn3.Visible = true;
                html.Text = "結果表示";
                html.Visible = true;
            }
            else
            {
                outmodel.BackColor = System.Drawing.Color.White;
                sasdisp_btn3.Visible = false;
            }

        }
        #endregion

        /// <summary>
        /// Picking a new dataset resets every dependent field and sets defaults: outmodel "_tree",
        /// maxlvl and cv_fold "5", mincnt "AUTO". Each assignment that changes a Text raises that
        /// box's TextChanged, so handlers such as y_TextChanged and outmodel_TextChanged run during
        /// this reset.
        /// </summary>
        private void data_TextChanged(object sender, EventArgs e)
        {
            testdata.Text = "";
            y.Text = "";
            target.Text = "";
            x.Text = "";
            dropx.Text = "";
            ordinalx.Text = "";
            cyclicx.Text = "";
            outmodel.Text = "_tree";
            maxlvl.Text = "5";
            cv_fold.Text = "5";
            mincnt.Text = "AUTO";
            textBox1.Text = "";
            // mincnt was set to "AUTO" just above, so the AUTO radio is selected and the count box
            // is hidden.
            if (mincnt.Text == "AUTO") {
                radio_mincnt_AUTO.Checked = true;
                mincnt_txtBox.Visible = false;
            }
            else {
                radio_mincnt_nodeN.Checked = true;
                mincnt_txtBox.Visible = true;
                mincnt_txtBox.Text = mincnt.Text;
            }
            data_where_var.Text = "";
            data_where_var_btn.Text = "...";
            data_where_hikaku_combo.Text = "=";
            data_where_hikaku_combo.Visible = false;
            data_where_value.Text = "";
            data_where_value_btn.Text = "...";
            control_btn.Text = "...";
            control_where_var.Text = "";
            control_where_var_btn.Text = "...";
            control_where_hikaku_combo.Text = "=";
            control_where_value.Text = "";
            control_where_value_btn.Text = "...";
            // A memo.txt beside the chosen data may name a sample split. When it holds both
            // "outsamp=" and "outtest=", the partner dataset is put into testdata. The memo is
            // read as shift_jis.
            string memochk = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\data\\" + data.Text + "\\memo.txt";
            if (System.IO.File.Exists(memochk))
            {
                StreamReader memof = new StreamReader(memochk, System.Text.Encoding.GetEncoding("shift_jis"));
                string temp1 = memof.ReadToEnd();
                memof.Close();

                if (temp1.IndexOf("outsamp=") >= 0 && temp1.IndexOf("outtest=") >= 0) {

                    int spos1 = temp1.IndexOf("outsamp=");
                    int spos2 = temp1.IndexOf("outtest=");
                    string temp2 = ""; string temp3 = "";
                    // Up to 42 characters after each "=" are collected, stopping at the first
                    // comma. If the memo ends sooner without a comma, Substring throws
                    // ArgumentOutOfRangeException.
                    for (int k = 0; k <= 41; k++) {
                        if (temp1.Substring(spos1 + 8 + k, 1) == ",") {
                            break;
                        }
                        temp2 = temp2 + temp1.Substring(spos1 + 8 + k, 1);
                    }
                    for (int k = 0; k <= 41; k++) {
                        if (temp1.Substring(spos2 + 8 + k, 1) == ",") {
                            break;
                        }
                        temp3 = temp3 + temp1.Substring(spos2 + 8 + k, 1);
                    }
                    // Only the part after the first '.' is kept; with no '.', IndexOf gives -1 and
                    // the whole value stays. Example: "outsamp=work.train,outtest=work.test,"
                    // gives temp2 "train" and temp3 "test".
                    temp2 = temp2.Substring(temp2.IndexOf(".") + 1, temp2.Length - 1 - temp2.IndexOf("."));
                    temp3 = temp3.Substring(temp3.IndexOf(".") + 1, temp3.Length - 1 - temp3.IndexOf("."));
                    // The comparison ignores case. When data names the sample side, testdata
                    // becomes the test side, and the reverse also holds; when it names neither,
                    // testdata stays empty.
                    if (temp2.ToUpper() == data.Text.ToUpper()) {
                        testdata.Text = temp3;
                    }
                    else if (temp3.ToUpper() == data.Text.ToUpper()) {
                        testdata.Text = temp2;
                    }
                }
            }
            // generate_code and hissu_chk run last, so they see every reset and any testdata found
            // in the memo.
            generate_code();

            hissu_chk();

        }

        private void y_TextChanged(object sender, EventArgs e)
        {
            // Any change to y resets each picker button's caption to "..." and hides varlistBox
            // and sort_btn. Clearing target then raises target_TextChanged, so generate_code and
            // hissu_chk run once for target and once here.
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            target.Text = "";
            generate_code();
            hissu_chk();
        }

        private void target_TextChanged(object sender, EventArgs e)
        {
            // Setting Text inside its own TextChanged raises the event again only when trimming
            // changed the value. The second call finds nothing left to trim, so the handler
            // re-enters at most once.
            target.Text = target.Text.Trim();
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void x_TextChanged(object sender, EventArgs e)
        {
            // A new sas_tools is created for each event and given the box itself, so
            // Sasnamelist_chk works on the x control directly before the usual reset.
            sas_tools make_sasnamelist = new sas_tools();
            make_sasnamelist.Sasnamelist_chk(x);
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void dropx_TextChanged(object sender, EventArgs e)
        {
            sas_tools make_sasnamelist = new sas_tools();
            make_sasnamelist.Sasnamelist_chk(dropx);
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// splitpts only regenerates the code and rechecks required fields; picker captions and the
        /// variable list are left as they are.
        /// </summary>
        private void splitpts_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        private void ordinalx_TextChanged(object sender, EventArgs e)
        {
            sas_tools make_sasnamelist = new sas_tools();
            make_sasnamelist.Sasnamelist_chk(ordinalx);
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void cyclicx_TextChanged(object sender, EventArgs e)
        {
            sas_tools make_sasnamelist = new sas_tools();
            make_sasnamelist.Sasnamelist_chk(cyclicx);
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void mincnt_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();

        }

        private void mincnt_txtBox_TextChanged(object sender, EventArgs e)
        {
            // The box is trimmed and passed to Seisupos_chk before its value is copied to mincnt.
            mincnt_txtBox.Text = mincnt_txtBox.Text.Trim();
            sas_tools make_sasnamelist = new sas_tools();
            make_sasnamelist.Seisupos_chk(mincnt_txtBox);
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            // Copying into mincnt raises mincnt_TextChanged when the value differs, so
            // generate_code and hissu_chk run there first and then again in the next lines.
            mincnt.Text = mincnt_txtBox.Text;
            generate_code();
            hissu_chk();
        }

        private void err_rate_TextChanged(object sender, EventArgs e)
        {
            // The value is trimmed first, so Suutipos_chk receives err_rate without surrounding
            // spaces.
            err_rate.Text = err_rate.Text.Trim();
            sas_tools make_sasnamelist = new sas_tools();
            make_sasnamelist.Suutipos_chk(err_rate);
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void maxlvl_TextChanged(object sender, EventArgs e)
        {
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void outmodel_TextChanged(object sender, EventArgs e)
        {
            // The name is trimmed and checked with Sasname_chk before the code is rebuilt. The
            // colouring below then uses the final text.
            outmodel.Text = outmodel.Text.Trim();
            sas_tools make_sasnamelist = new sas_tools();
            make_sasnamelist.Sasname_chk(outmodel);
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();

            string filefolder1 = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // Example: with outmodel "_tree", the test looks for rootfolder\treemodel\_tree\_tree
            // plus the datatype suffix. If that file exists, the box turns light blue, a warning
            // is appended, and sasdisp_btn3 and the result button are shown.
            if (outmodel.Text == "")
            {
                outmodel.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn3.Visible = false;
            }
            else if (System.IO.File.Exists(filefolder1 + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype))
            {
                outmodel.BackColor = System.Drawing.Color.LightBlue;
                textBox1.AppendText("\r\n" + string.Format(" 注意: outmodel={0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                sasdisp_btn3.Visible = true;
                html.Text = "結果表示";
                html.Visible = true;
            }
            else
            {
                outmodel.BackColor = System.Drawing.Color.White;
                sasdisp_btn3.Visible = false;
            }
        }

        private void lastcatm_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }
        private void nomergen_TextChanged(object sender, EventArgs e)
        {
            // The nomergen box is highlighted yellow only when the CATN radio is selected and
            // nomergen is empty; every other case shows white.
            if (radio_nomergen_CATN.Checked == true && nomergen.Text == "") {
                nomergen_txtBox.BackColor = System.Drawing.Color.Yellow;
            }
            else {
                nomergen_txtBox.BackColor = System.Drawing.Color.White;
            }
            generate_code();
            hissu_chk();
        }

        private void nomergen_txtBox_TextChanged(object sender, EventArgs e)
        {
            nomergen_txtBox.Text = nomergen_txtBox.Text.Trim();
            
            sas_tools make_sasnamelist = new sas_tools();
            make_sasnamelist.Seisupos_chk(nomergen);
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            // Copying the trimmed box text into nomergen raises nomergen_TextChanged when the
            // value changes, which updates the box's yellow or white highlight.
            nomergen.Text = nomergen_txtBox.Text;
            generate_code();
            hissu_chk();
        }

        private void maxcatn_TextChanged(object sender, EventArgs e)
        {
            // maxcatn is checked with Seisupos_chk and then follows the same reset, code
            // generation and required-field check as the other numeric options.
            sas_tools make_sasnamelist_maxcatn = new sas_tools();
            make_sasnamelist_maxcatn.Seisupos_chk(maxcatn);
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }
    }
}
