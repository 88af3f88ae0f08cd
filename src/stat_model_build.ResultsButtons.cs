/*
 * Generates and runs a comparison-plot program for a statistical model, publishes its HTML and GIF
 * output, and handles the form's result, reset, sort and option controls. Process_Exited7 writes a
 * program to the path in pgm_sas and starts the batch file named in submit_bat with redirected
 * output. When that process exits, Process_Exited8 runs on the UI thread. It checks the output
 * against Submit_time, archives and publishes the pages under rootfolder\html, and recomputes
 * which result buttons are visible. Application settings such as rootfolder, exefile, datatype,
 * disp_modal and selected_item1 act as state shared between these handlers. Many handlers end with
 * hissu_chk, and the option radios also call generate_code, so dependent form state is recomputed
 * after each edit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace WindowsFormsApplication1
{
    public partial class stat_model_build : System.Windows.Forms.Form
    {

        /// <summary>
        /// The designer-created components are released only on explicit disposal. When disposing
        /// is false, only the base class cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts a second batch run that either only logs a skip marker or generates the
        /// comparison plots. Either way the run ends through the same output handler and
        /// Process_Exited8, so the button refresh happens whichever answer is chosen.
        /// </summary>
        private void Process_Exited7(Object sender, System.EventArgs e)
        {
            // These paths are relative, so they resolve against the process's current directory,
            // not against rootfolder.
            System.IO.FileInfo fi = new System.IO.FileInfo("incpgm.log");
            if (fi.Exists) fi.Delete();
            System.IO.FileInfo fi2 = new System.IO.FileInfo("incpgm.lst");
            if (fi2.Exists) fi2.Delete();

            // A No answer still runs the batch file, with a program that only writes a skip marker
            // to the log, so Process_Exited8 still refreshes the buttons. Its freshness check then
            // publishes nothing unless samp_compareplot1.html is newer than Submit_time.
            if(System.Windows.Forms.MessageBox.Show("比較プロットを表示しますか？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            { 
                string prelibsas0 = "";
                prelibsas0 += "%put %str(Skipped)";

                // StreamWriter without append replaces any program previously written to
                // pgm_sas.Text.
                System.IO.StreamWriter oStreamWriter = new System.IO.StreamWriter(pgm_sas.Text);

                // The comparison uses ToUpper, so it ignores case. For WPS.EXE the program is
                // written bare; for any other executable, a PROC PRINTTO header first routes the
                // log to a fileref on the terminal device.
                if (WindowsFormsApplication1.Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
                {
                    oStreamWriter.WriteLine(prelibsas0);
                }
                else
                {
                    oStreamWriter.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + prelibsas0);
                }
                oStreamWriter.Close();

                myEvent = new MyEventHandler(event_DataReceived);
                System.Diagnostics.Process process = new System.Diagnostics.Process
                {
                    StartInfo =
                    {
                        FileName = submit_bat.Text,
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        RedirectStandardOutput = true
                    }
                };
                // The output handler is attached before Start and BeginOutputReadLine, the order
                // Process needs for asynchronous line reads. BeginOutputReadLine requires
                // RedirectStandardOutput to be true.
                process.OutputDataReceived += new System.Diagnostics.DataReceivedEventHandler(process_DataReceived);

                process.Start();
                process.BeginOutputReadLine();

                // Without EnableRaisingEvents the Exited event is never raised.
                // SynchronizingObject marshals the callback onto the form's thread, so
                // Process_Exited8 can touch controls directly.
                process.EnableRaisingEvents = true;
                process.SynchronizingObject = this;
                process.Exited += new System.EventHandler(Process_Exited8);
                // Returning here keeps the plot program below from also being written and started.
                return;


            }
            // The Yes path builds one program from up to two blocks of three parts each. Part 0
            // binds the data library and the score-code file, part 1 the stored macro catalog and
            // GIF graphics options, and part 2 the scoring step and the plot calls.
            String rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            String compareplot_pgm = "", compareplot_pgm0 = "", compareplot_pgm1 = "", compareplot_pgm2 = "";
            compareplot_pgm0 = "";
            // datadir and data are joined with a backslash, so data.Text serves both as a folder
            // under datadir and as the member name read below.
            compareplot_pgm0 += string.Format("libname data \"{0}\";\r\n", datadir.Text + "\\" + data.Text);
            // The score code is taken from rootfolder\scorecode\<outcode>\<outcode>, a file named
            // like its folder. sasdisp_btn5 opens the same path.
            compareplot_pgm0 += string.Format("filename parm \"{0}\";\r\n", rootfolder + "\\scorecode\\" + outcode.Text + "\\" + outcode.Text);
            compareplot_pgm0 += "options nofmterr;\r\n";
            // GetDirectoryName keeps only the folder part of the path in lblSASMACR. The MSTORED
            // options let the program call macros compiled into the catalog in that folder.
            compareplot_pgm1 = string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", System.IO.Path.GetDirectoryName(lblSASMACR.Text));
            compareplot_pgm1 += "goptions device=gif cback=white;\r\n";
            // libname library (data) makes the data library the format search location. %inc parm
            // places the score code inside the data step, so the plot calls below depend on it
            // producing stat_pred.
            compareplot_pgm2 = "" +
                "libname library (data);\r\n" +
                string.Format("data data;set data.{0};\r\n", data.Text) +
                "%inc parm;\r\nrun;\r\n";
            // An empty target omits the target= argument; otherwise target.Text is passed. On this
            // first plot, plotobs always comes from the obrazo_compareplot_plotobs setting.
            if (target.Text == "")
            {
                compareplot_pgm2 += string.Format("%dmt_compareplot(data=data,outhtml=samp_compareplot1.html,language={0},outpath={1},y={2},pred=stat_pred,plotobs={3});\r\n"
                , "ENGLISH"
                , rootfolder + "\\html"
                , y.Text
                , WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_plotobs);
            }
            else
            {
                compareplot_pgm2 += string.Format("%dmt_compareplot(data=data,outhtml=samp_compareplot1.html,language={0},outpath={1},y={2},target={3},pred=stat_pred,plotobs={4});\r\n"
                , "ENGLISH"
                , rootfolder + "\\html"
                , y.Text
                , target.Text, WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_plotobs);
            }
            // Builds a decile view of the predictions. PROC RANK with groups=10 assigns each row a
            // rank from 0 to 9 by stat_pred, and PROC MEANS averages stat_pred per rank. CNTLIN
            // turns those means into the numeric format RANKMEAN, and stat_pred2 reads each row's
            // decile mean back through that format. For example, if rank 3 rows average 0.42,
            // every rank 3 row gets stat_pred2 = 0.42.
            compareplot_pgm2 += "proc rank data=data out=samprank groups=10;\r\nvar stat_pred;\r\n" +
"ranks rank;\r\nrun;\r\n" +
"proc means data=samprank;\r\nclass rank;\r\nvar stat_pred;\r\noutput out=rankmean mean=pred_mean;\r\nrun;\r\n" +
"data rank_cntl;\r\nset rankmean;\r\nfmtname='RANKMEAN';type='N';\r\nstart=rank;end=start;label=left(put(pred_mean,best12.));\r\nrun;\r\nproc format cntlin=rank_cntl;run;\r\n" +
"data samp_rank10;\r\nset samprank;\r\nstat_pred2=input(put(rank,RANKMEAN.),best12.);\r\nrename rank=RANK10;\r\nrun;\r\n";
            if (target.Text == "")
            {
                // The grouped plot is split by RANK10 and, unlike the first plot, takes no plotobs
                // argument.
                compareplot_pgm2 += string.Format("%dmt_compareplot(data=samp_rank10,outhtml=samp_compareplot2.html,language={0},outpath={1},y={2},pred=stat_pred2,GROUPVAR=RANK10);\r\n"
                , "ENGLISH"
                , rootfolder + "\\html"
                , y.Text);
            }
            else
            {
                compareplot_pgm2 += string.Format("%dmt_compareplot(data=samp_rank10,outhtml=samp_compareplot2.html,language={0},outpath={1},y={2},target={3},pred=stat_pred2,GROUPVAR=RANK10);\r\n"
                , "ENGLISH"
                , rootfolder + "\\html"
                , y.Text
                , target.Text);
            }

            // This holds the training blocks only; the test blocks are appended after them, so
            // everything runs in one SAS session.
            compareplot_pgm = compareplot_pgm0 + compareplot_pgm1 + compareplot_pgm2;

            // Only a non-empty testdata repeats the pipeline on the test set. The libref and
            // dataset testdata, the format TESTMEAN and the test_ prefixes keep its objects apart
            // from the training objects in the same session.
            if (testdata.Text != "")
            {
                compareplot_pgm0 = "";
                compareplot_pgm0 += string.Format("libname testdata \"{0}\";\r\n", datadir.Text + "\\" + testdata.Text);
                compareplot_pgm0 += string.Format("filename parm \"{0}\";\r\n", rootfolder + "\\scorecode\\" + outcode.Text + "\\" + outcode.Text);
                compareplot_pgm0 += "options nofmterr;\r\n";
                compareplot_pgm1 = string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", System.IO.Path.GetDirectoryName(lblSASMACR.Text));
                compareplot_pgm1 += "goptions device=gif cback=white;\r\n";

                // From this step on, the library libref points at testdata, so formats are
                // searched there.
                compareplot_pgm2 = "" +
                    "libname library (testdata);\r\n" +
                    string.Format("data testdata;set testdata.{0};\r\n", testdata.Text) +
                    "%inc parm;\r\nrun;\r\n";

                if (target.Text == "")
                {
                    compareplot_pgm2 += string.Format("%dmt_compareplot(data=testdata,outhtml=test_compareplot1.html,language={0},outpath={1},y={2},pred=stat_pred,plotobs={3});\r\n"
                    , "ENGLISH"
                    , rootfolder + "\\html"
                    , y.Text
                    , WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_plotobs);
                }
                else
                {
                    compareplot_pgm2 += string.Format("%dmt_compareplot(data=testdata,outhtml=test_compareplot1.html,language={0},outpath={1},y={2},target={3},pred=stat_pred,plotobs={4});\r\n"
                    , "ENGLISH"
                    , rootfolder + "\\html"
                    , y.Text
                    , target.Text
                    , WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_plotobs);
                }
                // Same decile steps as above, but the format is named TESTMEAN, so the training
                // and test formats coexist in the session's format catalog.
                compareplot_pgm2 += "proc rank data=testdata out=testrank groups=10;\r\nvar stat_pred;\r\n" +
"ranks rank;\r\nrun;\r\n" +
"proc means data=testrank;\r\nclass rank;\r\nvar stat_pred;\r\noutput out=testrankmean mean=pred_mean;\r\nrun;\r\n" +
"data testrank_cntl;\r\nset testrankmean;\r\nfmtname='TESTMEAN';type='N';\r\nstart=rank;end=start;label=left(put(pred_mean,best12.));\r\nrun;\r\nproc format cntlin=testrank_cntl;run;\r\n" +
"data test_rank10;\r\nset testrank;\r\nstat_pred2=input(put(rank,TESTMEAN.),best12.);\r\nrename rank=RANK10;\r\nrun;\r\n";
                if (target.Text == "")
                {
                    compareplot_pgm2 += string.Format("%dmt_compareplot(data=test_rank10,outhtml=test_compareplot2.html,language={0},outpath={1},y={2},pred=stat_pred2,GROUPVAR=RANK10);\r\n"
                    , "ENGLISH"
                    , rootfolder + "\\html"
                    , y.Text);
                }
                else
                {
                    compareplot_pgm2 += string.Format("%dmt_compareplot(data=test_rank10,outhtml=test_compareplot2.html,language={0},outpath={1},y={2},target={3},pred=stat_pred2,GROUPVAR=RANK10);\r\n"
                    , "ENGLISH"
                    , rootfolder + "\\html"
                    , y.Text
                    , target.Text);
                }

                // += appends the test blocks after the training blocks rather than replacing them.
                compareplot_pgm += compareplot_pgm0 + compareplot_pgm1 + compareplot_pgm2;
            }

            // This DATA _NULL_ step concatenates the HTML pages into stat_compareplot.html. Each
            // INFILE's EOF= label jumps to the next file, and label eee stops the step. The order
            // is samp1, samp2, and then test1, test2 when test data is present.
            if (testdata.Text == "")
            {
                compareplot_pgm += "data _null_;\r\n" +
"file '" + rootfolder + "\\html\\stat_compareplot.html';\r\n" +
"infile '" + rootfolder + "\\html\\samp_compareplot1.html' eof=next1;\r\ninput;put _infile_;\r\nreturn;\r\nnext1:\r\n" +
"infile '" + rootfolder + "\\html\\samp_compareplot2.html' eof=eee;\r\ninput;put _infile_;\r\nreturn;\r\n" +
"eee:\r\nstop;\r\nrun;\r\n";
            }
            else
            {
                compareplot_pgm += "data _null_;\r\n" +
"file '" + rootfolder + "\\html\\stat_compareplot.html';\r\n" +
"infile '" + rootfolder + "\\html\\samp_compareplot1.html' eof=next1;\r\ninput;put _infile_;\r\nreturn;\r\nnext1:\r\n" +
"infile '" + rootfolder + "\\html\\samp_compareplot2.html' eof=next2;\r\ninput;put _infile_;\r\nreturn;\r\nnext2:\r\n" +
"infile '" + rootfolder + "\\html\\test_compareplot1.html' eof=next3;\r\ninput;put _infile_;\r\nreturn;\r\nnext3:\r\n" +
"infile '" + rootfolder + "\\html\\test_compareplot2.html' eof=eee;\r\ninput;put _infile_;\r\nreturn;\r\n" +
"eee:\r\nstop;\r\nrun;\r\n";
            }


            string prelibsas = "";
            prelibsas += compareplot_pgm;

            System.IO.StreamWriter oStreamWriter1 = new System.IO.StreamWriter(pgm_sas.Text);

            if (WindowsFormsApplication1.Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
            {
                oStreamWriter1.WriteLine(prelibsas);
            }
            else
            {
                oStreamWriter1.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + prelibsas);
            }
            oStreamWriter1.Close();

            myEvent = new MyEventHandler(event_DataReceived);
            System.Diagnostics.Process process1 = new System.Diagnostics.Process
            {
                StartInfo =
                    {
                        FileName = submit_bat.Text,
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        RedirectStandardOutput = true
                    }
            };

            process1.OutputDataReceived += new System.Diagnostics.DataReceivedEventHandler(process_DataReceived);

            process1.Start();
            process1.BeginOutputReadLine();

            process1.EnableRaisingEvents = true;
            process1.SynchronizingObject = this;
            // Both branches finish through Process_Exited8, whose freshness check decides whether
            // anything is published.
            process1.Exited += new System.EventHandler(Process_Exited8);

        }
        /// <summary>
        /// Publishes the comparison-plot output when it is newer than the submit time and shows it.
        /// It then recomputes the result buttons, and that part runs even when nothing was
        /// published.
        /// </summary>
        private void Process_Exited8(Object sender, System.EventArgs e)
        {

            System.IO.FileInfo fi = new System.IO.FileInfo("incpgm.log");
            if (fi.Exists) fi.Delete();
            System.IO.FileInfo fi2 = new System.IO.FileInfo("incpgm.lst");
            if (fi2.Exists) fi2.Delete();

            String rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            String filepath = rootfolder + "\\html\\samp_compareplot1.html";
            // samp_compareplot1.html must exist and have a write time later than the parsed
            // Submit_time, so pages from an earlier run are not published. DateTime.Parse throws
            // if Submit_time.Text cannot be parsed.
            if (System.IO.File.Exists(filepath) && System.IO.File.GetLastWriteTime(filepath) > System.DateTime.Parse(Submit_time.Text))
            {
                // Builds a folder-safe suffix by removing slashes and colons and turning the space
                // into an underscore. A text shaped yyyy/MM/dd HH:mm:ss becomes yyyyMMdd_HHmmss.
                string tstr = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
                System.IO.StreamReader st = new System.IO.StreamReader(rootfolder + "\\html\\stat_compareplot.html", System.Text.Encoding.GetEncoding("Shift_JIS"));
                string cont = st.ReadToEnd();
                st.Close();

                // Removing the //rootfolder\html\ prefix turns references to files in that folder
                // into bare names, which resolve next to the page wherever it is copied. The page
                // is read and rewritten as Shift_JIS.
                cont = cont.Replace("//" + rootfolder + "\\html\\", "");

                System.IO.StreamWriter sw = new System.IO.StreamWriter(rootfolder + "\\html\\stat_compareplot.html", false, System.Text.Encoding.GetEncoding("shift_jis"));
                sw.Write(cont);
                sw.Close();

                // The published copy is deleted first because File.Move fails when its destination
                // exists. The stat_compareplot folder is not created here, so it must already
                // exist for this delete, the move and GetFiles.
                System.IO.File.Delete(rootfolder + "\\html\\stat_compareplot\\stat_compareplot.html");


                // Each run gets its own archive folder under html\temp, keyed by tstr. The page is
                // copied there first, then moved into html\stat_compareplot as the latest
                // published copy.
                System.IO.Directory.CreateDirectory(string.Format(rootfolder + "\\html\\temp\\stat_compareplot_{0}", tstr));
                System.IO.File.Copy(rootfolder + "\\html\\stat_compareplot.html", string.Format(rootfolder + "\\html\\temp\\stat_compareplot_{0}\\STAT_COMPAREPLOT.html", tstr));

                System.IO.File.Move(rootfolder + "\\html\\stat_compareplot.html", rootfolder + "\\html\\stat_compareplot\\stat_compareplot.html");

                // Old GIFs are cleared from the published folder before the new ones arrive, so
                // images from two runs do not mix.
                string[] oldGifs = System.IO.Directory.GetFiles(rootfolder + "\\html\\stat_compareplot", "*.gif");
                foreach (string oldGif in oldGifs)
                {
                    System.IO.File.Delete(oldGif);
                }


                // Each GIF left in html by this run is copied to the archive folder and then moved
                // to the published folder. This leaves html without GIFs, ready for the next run.
                string[] files = System.IO.Directory.GetFiles(rootfolder + "\\html", "*.gif");
                foreach (string f1 in files)
                {
                    string f2 = System.IO.Path.GetFileName(f1);
                    System.IO.File.Copy(f1, string.Format(rootfolder + "\\html\\temp\\stat_compareplot_{0}\\" + f2, tstr));
                    System.IO.File.Move(f1, rootfolder + "\\html\\stat_compareplot\\" + f2);
                }



                string htmlPath = string.Format(rootfolder + "\\html\\temp\\stat_compareplot_{0}\\STAT_COMPAREPLOT.html", tstr);
                // The browser opens the archived copy, not the published one, so it still shows
                // this run after a later run replaces the published page.
                Browse sBrowse = new Browse("表示", htmlPath);

                // With disp_modal set to Y, the Browse form is shown via Show, owned by the active
                // form, and is not disposed here. Otherwise it is shown via ShowDialog and
                // disposed after it closes.
                if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y")
                {
                    sBrowse.Owner = System.Windows.Forms.Form.ActiveForm;
                    sBrowse.Show();
                }
                else
                {
                    sBrowse.ShowDialog();
                    sBrowse.Dispose();
                }


                // The page was already moved away above, so this file exists only if something
                // recreated it. The read-only flag is cleared because Delete fails on a read-only
                // file.
                System.IO.FileInfo fi_stat_compareplot = new System.IO.FileInfo(rootfolder + "\\html\\stat_compareplot.html");
                if (fi_stat_compareplot.Exists)
                {
                    if ((fi_stat_compareplot.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                    {
                        fi_stat_compareplot.Attributes = System.IO.FileAttributes.Normal;
                    }
                    fi_stat_compareplot.Delete();
                }

            }


            String filepath3 = rootfolder + "\\html\\stat_output\\stat_output.html";
            String filepath4 = rootfolder + "\\html\\stat_gainchart\\stat_gainchart.html";
            String filepath5 = rootfolder + "\\html\\stat_compareplot\\stat_compareplot.html";
            // html2 is shown when any of the three published pages exists, whether from this run
            // or an earlier one.
            if (System.IO.File.Exists(filepath3) || System.IO.File.Exists(filepath4) || System.IO.File.Exists(filepath5))
            {
                html2.Visible = true;
                this.Refresh();
            }
            else
            {
                html2.Visible = false;
            }

            // html appears only when the parameter estimates file
            // rootfolder\statmodel\<name>\<name><datatype> exists. It is not hidden here when that
            // file is missing.
            if (System.IO.File.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + string.Format("\\statmodel\\{0}", ParameterEstimates.Text + "\\" + ParameterEstimates.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype)))
            {
                html.Text = "結果表示";
                html.Visible = true;
            }
            cancel.Visible = true;

            hissu_chk();


        }
        /// <summary>
        /// If the variable picker is open, Cancel only closes it, restoring each picker button's
        /// caption to "...". The form itself closes only when the picker is hidden.
        /// </summary>
        private void cancel_Click(object sender, System.EventArgs e)
        {
            if (varlistBox.Visible)
            {
                data_btn.Text = "...";
                testdata_btn.Text = "...";

                y_btn.Text = "...";
                target_btn.Text = "...";
                classx_btn.Text = "...";
                numx_btn.Text = "...";
                varlistBox.Visible = false;
                sort_btn.Visible = false;
                hissu_chk();

            }
            else
            {
                Close();
            }
        }
        private void testdata_btn_Click(object sender, System.EventArgs e)
        {
            String rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;


                // selected_item1 is the channel to the loaddata dialog. It is seeded with the
                // current test data name, and whatever the dialog leaves there after closing
                // becomes testdata.Text.
                WindowsFormsApplication1.Properties.Settings.Default.selected_item1 = testdata.Text;
                loaddata loaddata_fm = new loaddata(' ');
                loaddata_fm.ShowDialog();
                loaddata_fm.Dispose();
                testdata.Text = WindowsFormsApplication1.Properties.Settings.Default.selected_item1;

                // Unlike Process_Exited8, this handler also hides html when the parameter
                // estimates file is missing.
                if (System.IO.File.Exists(rootfolder + "\\statmodel\\" + ParameterEstimates.Text + "\\" + ParameterEstimates.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype))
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
        /// Returns every input to its default, taking option defaults from the stat_model_*
        /// settings. Setting a radio button's Checked raises CheckedChanged when the value changes,
        /// so the radio handlers may run generate_code during the reset.
        /// </summary>
        private void reset_allparm_btn_Click(object sender, System.EventArgs e)
        {
            data.Text = "";
            y.Text = "";
            target.Text = "";
            classx.Text = "";
            numx.Text = "&y";
            ParameterEstimates.Text = "stat_model_parameters";
            intselect.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_intselect;
            if (intselect.Text == "Y")
            {
                radio_int_Y.Checked = true;
                radio_int_N.Checked = false;
            }
            else
            {
                radio_int_Y.Checked = false;
                radio_int_N.Checked = true;
            }
            maxiter.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_maxiter;
            radio_selection_nothing.Checked = true;
            radio_selection_forward.Checked = false;
            radio_selection_stepwise.Checked = false;
            radio_selection_backward.Checked = false;
            slentry.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_slentry;
            slstay.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_slstay;

            testdata.Text = "";

            libdir.Text = "";
            fext.Text = "";
            testdir.Text = "";
            tfext.Text = "";
            textBox1.Text = "";

            String rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // html is only re-shown when the status label holds the finished-run text; it is not
            // hidden otherwise.
            if (status.Text == "実行が終了しました")
            {
                html.Visible = true;
            }

            hissu_chk();

        }
        /// <summary>
        /// Item text is swapped in place by index, from varlistBox2 or from varlistBox1. Both lists
        /// must hold at least as many items as varlistBox, and the caption records which order is
        /// currently shown.
        /// </summary>
        private void sort_btn_Click(object sender, System.EventArgs e)
        {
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
        /// <summary>
        /// A disp_obs of MAX asks about all rows; any other value is inserted into the prompt as
        /// the row count. Only a Yes answer calls Sasdisp, with the path data\&lt;name&gt;.
        /// </summary>
        private void sasdisp_btn_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult ret;
            if (disp_obs.Text == "MAX")
            {
                ret = System.Windows.Forms.MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question);
            }
            else
            {
                ret = System.Windows.Forms.MessageBox.Show("コンテンツ情報と最初の"
                    + " " + disp_obs.Text + " " +
                    "件のデータを表示しますか？", "確認",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                        System.Windows.Forms.MessageBoxIcon.Question);
            }

            if (ret == System.Windows.Forms.DialogResult.Yes)
            {
                sas_tools c1 = new sas_tools();
                c1.Sasdisp(@"data\" + data.Text, data.Text, "Y");
            }
        }
        /// <summary>
        /// Same confirmation and call as sasdisp_btn_Click, applied to the test data set name.
        /// </summary>
        private void sasdisp_btn2_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult ret;
            if (disp_obs.Text == "MAX")
            {
                ret = System.Windows.Forms.MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question);
            }
            else
            {
                ret = System.Windows.Forms.MessageBox.Show("コンテンツ情報と最初の"
                    + " " + disp_obs.Text + " " +
                    "件のデータを表示しますか？", "確認",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                        System.Windows.Forms.MessageBoxIcon.Question);
            }

            if (ret == System.Windows.Forms.DialogResult.Yes)
            {
                sas_tools c1 = new sas_tools();
                c1.Sasdisp(@"data\" + testdata.Text, testdata.Text, "Y");
            }
        }


        private void sasdisp_btn3_Click(object sender, System.EventArgs e)
        {
            String batpath = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            sas_tools c1 = new sas_tools();
            // Passes N as the third argument where the data set views pass Y, and uses the
            // statmodel folder instead of data.
            c1.Sasdisp(@"statmodel\" + ParameterEstimates.Text, ParameterEstimates.Text, "N");
        }
        private void timer1_Tick(object sender, System.EventArgs e)
        {

            // chk acts as a one-shot latch. The first tick that sees 0 reveals submit with its
            // interrupt caption and sets chk to 1, so later ticks change nothing until chk is
            // reset to 0.
            if (chk.Text == "0")
            {

                submit.Text = "中断";
                submit.Visible = true;
                chk.Text = "1";
            }

        }
        private void sasdisp_btn5_Click(object sender, System.EventArgs e)
        {
            String rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // Opens the same score-code file that Process_Exited7 includes as parm, in the window
            // used for HTML results.
            System.IO.FileInfo fi_stat_compareplot = new System.IO.FileInfo(rootfolder + "\\scorecode\\" + outcode.Text + "\\" + outcode.Text);

            string htmlPath = rootfolder + "\\scorecode\\" + outcode.Text + "\\" + outcode.Text;


            Browse sBrowse = new Browse("表示", htmlPath);
            if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y")
            {
                sBrowse.Owner = System.Windows.Forms.Form.ActiveForm;
                sBrowse.Show();
            }
            else
            {
                sBrowse.ShowDialog();
                sBrowse.Dispose();
            }
        }
        /// <summary>
        /// Both interaction handlers read both buttons, so whichever event fires, intselect ends up
        /// matching the checked button. A switch raises CheckedChanged on both buttons, so
        /// generate_code and hissu_chk run twice.
        /// </summary>
        private void radio_int_Y_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radio_int_Y.Checked)
            {
                intselect.Text = "Y";
            }
            if (radio_int_N.Checked)
            {
                intselect.Text = "N";
            }
            generate_code();
            hissu_chk();
        }
        /// <summary>
        /// Same body as radio_int_Y_CheckedChanged, so the two events give identical results.
        /// </summary>
        private void radio_int_N_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radio_int_Y.Checked)
            {
                intselect.Text = "Y";
            }
            if (radio_int_N.Checked)
            {
                intselect.Text = "N";
            }
            generate_code();
            hissu_chk();
        }
        /// <summary>
        /// Hides the form's action buttons, then asks in turn about each of the three published
        /// result pages that exists. Each Yes answer opens that page in Browse.
        /// </summary>
        private void html2_Click(object sender, System.EventArgs e)
        {
            submit.Visible = false;
            html.Visible = false;
            html2.Visible = false;
            cancel.Visible = false;

            data_btn.Visible = false;
            y_btn.Visible = false;
            target_btn.Visible = false;
            classx_btn.Visible = false;
            numx_btn.Visible = false;
            testdata_btn.Visible = false;
            labeldat_btn.Visible = false;

            reset_allparm_btn.Visible = false;

            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;

            sasdisp_btn5.Visible = false;

            String rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

            String filepath3 = rootfolder + "\\html\\stat_output\\stat_output.html";
            String filepath4 = rootfolder + "\\html\\stat_gainchart\\stat_gainchart.html";
            String filepath5 = rootfolder + "\\html\\stat_compareplot\\stat_compareplot.html";


            if (System.IO.File.Exists(filepath3))
            {
                if (System.Windows.Forms.MessageBox.Show("前回表示(統計モデル分析結果)を表示しますか？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    string htmlPath = rootfolder + "\\html\\stat_output\\stat_output.html";
                    Browse sBrowse = new Browse("表示", htmlPath);

                    if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y")
                    {
                        sBrowse.Owner = System.Windows.Forms.Form.ActiveForm;
                        sBrowse.Show();
                    }
                    else
                    {

                        sBrowse.ShowDialog();
                        sBrowse.Dispose();
                    }
                }
            }

            if (System.IO.File.Exists(filepath4))
            {
                if (System.Windows.Forms.MessageBox.Show("前回表示(ゲインチャート)を表示しますか？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    string htmlPath = rootfolder + "\\html\\stat_gainchart\\stat_gainchart.html";
                    Browse sBrowse = new Browse("表示", htmlPath);

                    if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y")
                    {
                        sBrowse.Owner = System.Windows.Forms.Form.ActiveForm;
                        sBrowse.Show();
                    }
                    else
                    {
                        sBrowse.ShowDialog();
                        sBrowse.Dispose();
                    }
                }
            }

            if (System.IO.File.Exists(filepath5))
            {
                if (System.Windows.Forms.MessageBox.Show("前回表示(比較プロット)を表示しますか？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    string htmlPath = rootfolder + "\\html\\stat_compareplot\\stat_compareplot.html";
                    Browse sBrowse = new Browse("表示", htmlPath);

                    if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y")
                    {
                        sBrowse.Owner = System.Windows.Forms.Form.ActiveForm;
                        sBrowse.Show();
                    }
                    else
                    {
                        sBrowse.ShowDialog();
                        sBrowse.Dispose();
                    }
                }
            }
            String filepath333 = rootfolder + "\\html\\stat_output\\stat_output.html";
            String filepath444 = rootfolder + "\\html\\stat_gainchart\\stat_gainchart.html";
            String filepath555 = rootfolder + "\\html\\stat_compareplot\\stat_compareplot.html";
            // Visibility of html2, html and cancel is recomputed with the same rules as
            // Process_Exited8. The other buttons hidden at the start are not re-shown in this
            // method.
            if (System.IO.File.Exists(filepath333) || System.IO.File.Exists(filepath444) || System.IO.File.Exists(filepath555))
            {
                html2.Visible = true;
                this.Refresh();
            }
            else
            {
                html2.Visible = false;
            }
            if (System.IO.File.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + string.Format("\\statmodel\\{0}", ParameterEstimates.Text + "\\" + ParameterEstimates.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype)))
            {
                html.Text = "結果表示";
                html.Visible = true;
            }
            cancel.Visible = true;

            hissu_chk();
        }
        /// <summary>
        /// All four selection handlers share this body. Whichever one fires, selection_method is
        /// set from the checked button, tested in the order NONE, FORWARD, STEPWISE, BACKWARD, so
        /// the last checked one in that order wins.
        /// </summary>
        private void radio_selection_nothing_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radio_selection_nothing.Checked)
            {
                selection_method.Text = "NONE";
            }
            if (radio_selection_forward.Checked)
            {
                selection_method.Text = "FORWARD";
            }
            if (radio_selection_stepwise.Checked)
            {
                selection_method.Text = "STEPWISE";
            }
            if (radio_selection_backward.Checked)
            {
                selection_method.Text = "BACKWARD";
            }
            generate_code();
            hissu_chk();
        }
        private void radio_selection_forward_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radio_selection_nothing.Checked)
            {
                selection_method.Text = "NONE";
            }
            if (radio_selection_forward.Checked)
            {
                selection_method.Text = "FORWARD";
            }
            if (radio_selection_stepwise.Checked)
            {
                selection_method.Text = "STEPWISE";
            }
            if (radio_selection_backward.Checked)
            {
                selection_method.Text = "BACKWARD";
            }
            generate_code();
            hissu_chk();
        }
        private void radio_selection_backward_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radio_selection_nothing.Checked)
            {
                selection_method.Text = "NONE";
            }
            if (radio_selection_forward.Checked)
            {
                selection_method.Text = "FORWARD";
            }
            if (radio_selection_stepwise.Checked)
            {
                selection_method.Text = "STEPWISE";
            }
            if (radio_selection_backward.Checked)
            {
                selection_method.Text = "BACKWARD";
            }
            generate_code();
            hissu_chk();
        }
        private void radio_selection_stepwise_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radio_selection_nothing.Checked)
            {
                selection_method.Text = "NONE";
            }
            if (radio_selection_forward.Checked)
            {
                selection_method.Text = "FORWARD";
            }
            if (radio_selection_stepwise.Checked)
            {
                selection_method.Text = "STEPWISE";
            }
            if (radio_selection_backward.Checked)
            {
                selection_method.Text = "BACKWARD";
            }
            generate_code();
            hissu_chk();
        }
        private void disp_modal_CheckedChanged(object sender, System.EventArgs e)
        {
            // Save persists the choice immediately, so every later Browse display that reads
            // disp_modal uses it, including after a restart.
            if (disp_modal.Checked)
            {
                WindowsFormsApplication1.Properties.Settings.Default.disp_modal = "Y";
            }
            else
            {
                WindowsFormsApplication1.Properties.Settings.Default.disp_modal = "N";
            }
            WindowsFormsApplication1.Properties.Settings.Default.Save();
        }
        private void stat_model_build_Load(object sender, System.EventArgs e)
        {

        }
    }
}
