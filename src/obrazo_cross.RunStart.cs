/*
 * Runs a generated SAS-language program from the submit button, and the button's caption selects
 * what happens. In run mode it saves the form's inputs to user settings, has generate_code fill
 * the code box, writes that code to the pgm_sas file as Shift_JIS and starts submit_bat without
 * waiting. The batch file's standard output streams into textBox1 through process_DataReceived and
 * event_DataReceived. In abort mode it kills matching processes, then compares the output
 * dataset's write time with the recorded submit time to decide whether the job was interrupted or
 * had finished; on finish it runs follow-up programs that write item lists and memo files and, on
 * request, an HTML crosstab report. Form controls such as chuudan, result, Submit_time and status
 * carry state between these steps.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class obrazo_cross : Form
    {
        /// <summary>
        /// Handles both modes of the submit button by comparing its current caption with two
        /// literal strings; a caption that matches neither skips both branches and only reaches the
        /// HTML button check at the end.
        /// </summary>
        private void submit_Click(object sender, EventArgs e)
        {
            string text;
            string str2;
            if (this.submit.Text == "実行")
            {
                // chuudan is set to N for a new run and to Y on the abort path, so its text
                // records which of the two paths ran last.
                this.chuudan.Text = "N";
                this.html.Visible = false;
                this.from_cross_to_tree.Visible = false;
                this.cancel.Visible = false;
                this.otherbtn_invisible(this.submit);
                string rootfolder = Properties.Settings.Default.rootfolder;
                // Clears every file in rootfolder\html\cross so report pages from an earlier run
                // are not shown for this one; Directory.GetFiles throws if that folder is missing,
                // and subfolders are left alone.
                foreach (string str4 in System.IO.Directory.GetFiles(rootfolder + @"\html\cross", "*.*"))
                {
                    System.IO.File.Delete(str4);
                }
                // result is reset to N before each run; the abort path acts on the run only when
                // result reads Y after its dialog closes.
                this.result.Text = "N";
                // The comparison text boxes take the combo choice only when an item is selected;
                // with no selection they keep their previous text, and that text is what gets
                // saved and later joined into the where clauses of the report title.
                if (this.data_where_hikaku_combo.SelectedItem != null) this.data_where_hikaku.Text = this.data_where_hikaku_combo.SelectedItem.ToString();
                if (this.control_where_hikaku_combo.SelectedItem != null) this.control_where_hikaku.Text = this.control_where_hikaku_combo.SelectedItem.ToString();
                // Each input box is copied into a matching user setting, and Save writes them all
                // before any file work, so the values are kept even if a later step throws.
                Properties.Settings.Default.obrazo_cross_data = this.data.Text;
                Properties.Settings.Default.obrazo_cross_y = this.y.Text;
                Properties.Settings.Default.obrazo_cross_target = this.target.Text;
                Properties.Settings.Default.obrazo_cross_x = this.x.Text;
                Properties.Settings.Default.obrazo_cross_dropx = this.dropx.Text;
                Properties.Settings.Default.obrazo_cross_outcross = this.outcross.Text;
                Properties.Settings.Default.obrazo_cross_crosslvl = this.crosslvl.Text;
                Properties.Settings.Default.obrazo_cross_crossaic = this.crossaic.Text;
                Properties.Settings.Default.obrazo_cross_lastcatm = this.lastcatm.Text;
                Properties.Settings.Default.obrazo_cross_maxcatn = this.maxcatn.Text;
                Properties.Settings.Default.obrazo_cross_nomergen = this.nomergen.Text;
                Properties.Settings.Default.obrazo_cross_libdir = this.libdir.Text;
                Properties.Settings.Default.obrazo_cross_fext = this.fext.Text;
                Properties.Settings.Default.obrazo_cross_lablibdir = this.lablibdir.Text;
                Properties.Settings.Default.obrazo_cross_labfext = this.labfext.Text;
                Properties.Settings.Default.obrazo_cross_ytype = this.ytype.Text;
                Properties.Settings.Default.obrazo_cross_control = this.control.Text;
                Properties.Settings.Default.obrazo_cross_data_where_var = this.data_where_var.Text;
                Properties.Settings.Default.obrazo_cross_data_where_hikaku = this.data_where_hikaku.Text;
                Properties.Settings.Default.obrazo_cross_data_where_value = this.data_where_value.Text;
                Properties.Settings.Default.obrazo_cross_control_where_var = this.control_where_var.Text;
                Properties.Settings.Default.obrazo_cross_control_where_hikaku = this.control_where_hikaku.Text;
                Properties.Settings.Default.obrazo_cross_control_where_value = this.control_where_value.Text;
                Properties.Settings.Default.Save();
                // generate_code runs before anything is written because the program file receives
                // whatever this.code.Text holds afterwards.
                this.generate_code();
                // The output folder is rootfolder\cross\<outcross>; CreateDirectory does nothing
                // if the folder already exists, so files from an earlier run with the same name
                // stay in place.
                string path = Properties.Settings.Default.rootfolder + @"\cross\" + this.outcross.Text;
                System.IO.Directory.CreateDirectory(string.Format(@"{0}\", path));
                System.IO.StreamWriter writer = new System.IO.StreamWriter(this.pgm_sas.Text);
                // The check ignores case because the path is upper-cased before EndsWith. For
                // WPS.EXE the code is written unchanged; for any other executable a prefix first
                // sends the log through PROC PRINTTO to a fileref on the terminal device, and NEW
                // makes that log start empty.
                if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
                {
                    writer.WriteLine(this.code.Text);
                }
                else
                {
                    writer.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + this.code.Text);
                }
                writer.Close();
                // The file was just written in StreamWriter's default UTF-8, so it is read back as
                // UTF-8 and rewritten as Shift_JIS, which puts the Japanese text of the program
                // into that code page for the interpreter the batch file starts.
                System.IO.StreamReader reader = new System.IO.StreamReader(this.pgm_sas.Text, System.Text.Encoding.GetEncoding("utf-8"));
                string s = reader.ReadToEnd();
                reader.Close();
                System.IO.StreamWriter writer2 = new System.IO.StreamWriter(this.pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                writer2.Write(s);
                writer2.Close();
                this.textBox1.Text = "";
                // myEvent must be set before the process starts, because process_DataReceived
                // invokes it for every output line.
                this.myEvent = new MyEventHandler(this.event_DataReceived);
                // UseShellExecute must be false for RedirectStandardOutput to work; the batch file
                // starts with no console window, and its stdout is read line by line without
                // blocking this handler.
                Process process = new Process {
                    StartInfo = {
                        FileName = this.submit_bat.Text,
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        RedirectStandardOutput = true
                    }
                };
                // The line handler is attached before Start, and BeginOutputReadLine is called
                // after Start, which is the order the asynchronous read requires.
                process.OutputDataReceived += new DataReceivedEventHandler(this.process_DataReceived);
                process.Start();
                process.BeginOutputReadLine();
                process.EnableRaisingEvents = true;
                // SynchronizingObject makes the Exited handler run on this form's UI thread, so
                // Process_Exited can work with controls without marshalling.
                process.SynchronizingObject = this;
                process.Exited += new EventHandler(this.Process_Exited);
                this.status.Visible = true;
                this.status.Text = "実行中です";
                // The process start time is kept as text in Submit_time. The abort path parses it
                // back to choose which processes to kill and to judge whether the output dataset
                // was written during this run, so both conversions depend on the same current
                // culture.
                this.Submit_time.Text = process.StartTime.ToString();
                this.Update0.Text = DateTime.Parse("2011/7/1 00:00:00").ToString();
                this.chk.Text = "0";
                // A new Windows Forms timer ticks into timer1_Tick every 0x3e8 milliseconds, which
                // is one second, and runs on the UI thread; chk is set to 0 just before it starts.
                Timer timer = new Timer();
                timer.Tick += new EventHandler(this.timer1_Tick);
                timer.Interval = 0x3e8;
                timer.Enabled = true;
                // The submit button stays hidden while the job runs.
                this.submit.Visible = false;
                this.from_cross_to_tree.Visible = false;
            }
            else if (this.submit.Text == "中断")
            {
                // Abort mode: the form is stored in crossInstance and chuudan is set to Y before
                // the modal cross_chudan dialog opens.
                crossInstance = this;
                this.chuudan.Text = "Y";
                // ShowDialog blocks until the dialog closes. Only then is result read, and
                // everything up to the reset-button line is skipped unless result reads Y.
                cross_chudan.Instance.ShowDialog();
                if (this.result.Text == "Y")
                {
                    // Every process with the exename setting's name is checked, but only those
                    // that sas_tools.Started_by_submit accepts for the recorded submit time are
                    // killed and closed.
                    foreach (Process process2 in Process.GetProcessesByName(Properties.Settings.Default.exename))
                    {
                        if (sas_tools.Started_by_submit(process2, this.Submit_time.Text))
                        {
                            process2.Kill();
                            process2.Close();
                        }
                    }
                    string str8 = Properties.Settings.Default.rootfolder;
                    string path = Properties.Settings.Default.rootfolder + @"\cross\" + this.outcross.Text;
                    // str10 is the expected dataset file: the outcross name with the datatype
                    // setting appended, inside the output folder. For example, outcross res1 with
                    // datatype .dat gives ...\cross\res1\res1.dat.
                    string str10 = path + @"\" + this.outcross.Text + Properties.Settings.Default.datatype;
                    // The job counts as interrupted when that file is missing or was last written
                    // no later than the submit time. Example: if the job was submitted at 10:00:00
                    // and the file was last written at 09:55 by an earlier run, the interrupted
                    // branch runs and deletes the whole folder, old file included; if the file was
                    // written at 10:03, the finished branch runs.
                    if (!System.IO.File.Exists(str10) || !(System.IO.File.GetLastWriteTime(str10) > DateTime.Parse(this.Submit_time.Text)))
                    {
                        this.submit.Visible = false;
                        this.textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                        MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.status.Visible = true;
                        this.status.Text = "実行を中断しました";
                        this.from_cross_to_tree.Visible = false;
                        this.html.Visible = false;
                        // The recursive delete is wrapped so that any failure only produces a
                        // message asking the user to remove the folder by hand.
                        try
                        {
                            if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + @"\cross\" + this.outcross.Text))
                            {
                                System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + @"\cross\" + this.outcross.Text, true);
                            }
                        }
                        catch
                        {
                            MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + @"\cross\" + this.outcross.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        // Finished branch: the dataset was written after submission, so follow-up
                        // programs are built from it, each one reusing the pgm_sas file and
                        // submit_bat.
                        this.submit.Visible = false;
                        this.textBox1.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
                        MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.status.Visible = true;
                        this.status.Text = "実行が終了しました";
                        this.from_cross_to_tree.Visible = true;
                        this.html.Visible = true;
                        string str11 = path + @"\varlist.txt";
                        string str12 = path + @"\item_no.txt";
                        // Loads the formats from cross._fmt and takes the distinct item1 values of
                        // rows with k=1. It appends each value's $_VARTYP. format and the second
                        // word of its $_ITEM. format, writes the values numbered to varlist.txt,
                        // and then writes each item_no and item1 pair to item_no.txt.
                        string str14 = "options nofmterr;\r\n" + string.Format("libname cross \"{0}\";\r\n", path);
                        string str13 = "proc format cntlin=cross._fmt;run;\r\n" + string.Format("proc freq data=cross.{0}(where=(k=1));\r\n", this.outcross.Text) + "tables item1/noprint out=_item1(keep=item1);run;\r\ndata _item1;set _item1;item1=trim(item1)||' '||trim(put(item1,$_VARTYP.))||' '||trim(scan(put(item1,$_ITEM.),2,' '));\r\n" + string.Format("data _null_;set _item1;file '{0}';put _n_ item1;run;\r\n", str11);
                        string str16 = string.Format("proc freq data=cross.{0}(where=(k=1));\r\n", this.outcross.Text) + "tables item_no*item1/noprint out=item_no_item1(keep=item_no item1);run;\r\ndata _null_;set item_no_item1;item1=trim(item1)||' '||trim(put(item1,$_VARTYP.))||' '||trim(scan(put(item1,$_ITEM.),2,' '));\r\n" + string.Format("file '{0}';put item_no item1;run;\r\n", str12);
                        string str15 = (str14 + str13) + str16;
                        System.IO.StreamWriter writer3 = new System.IO.StreamWriter(this.pgm_sas.Text);
                        writer3.WriteLine(str15);
                        writer3.Close();
                        // Unlike the main run, this launch waits for the batch to exit and does
                        // not redirect output, so the item files are complete before the method
                        // continues, and none of this output reaches textBox1.
                        Process.Start(new ProcessStartInfo { FileName = this.submit_bat.Text, CreateNoWindow = true, UseShellExecute = false }).WaitForExit();
                        // incpgm.log and incpgm.lst are looked up in the current working
                        // directory, not in the output folder, and are removed if present.
                        System.IO.FileInfo info = new System.IO.FileInfo("incpgm.log");
                        if (info.Exists)
                        {
                            info.Delete();
                        }
                        System.IO.FileInfo info2 = new System.IO.FileInfo("incpgm.lst");
                        if (info2.Exists)
                        {
                            info2.Delete();
                        }
                        // Level 2 repeats the lists for rows with k=2, writing them to
                        // varlist2.txt and item_no2.txt. The chk macro counts the observations of
                        // _item1: with none, it writes a blank line in place of the lists;
                        // otherwise it merges the sorted item1 values with the item2 values
                        // renamed to item1, keeps the first of each value and numbers them with
                        // varnum, so a variable that appears in either position is listed once.
                        if (this.crosslvl.Text == "2")
                        {
                            str11 = path + @"\varlist2.txt";
                            str12 = path + @"\item_no2.txt";
                            str14 = "options nofmterr;\r\n" + string.Format("libname cross \"{0}\";\r\n", path);
                            str13 = ("proc format cntlin=cross._fmt;run;\r\n" + string.Format("proc freq data=cross.{0}(where=(k=2));\r\n", this.outcross.Text) + "tables item1/noprint out=_item1(keep=item1);run;\r\n") + string.Format("proc freq data=cross.{0}(where=(k=2));\r\n", this.outcross.Text) + "tables item2/noprint out=_item2(keep=item2 rename=(item2=item1));run;\r\n";
                            str16 = (("%macro chk;data _null_;call symput('nobs',compress(put(nobs,8.)));set _item1 nobs=nobs;run;%if &nobs=0 %then %do;data _null_;" + string.Format("file '{0}';put ' ';run;\r\n", str11) + string.Format("file '{0}';put ' ';run;\r\n", str12) + "%end;\r\n%else %do;") + string.Format("data _null_;set _item1 _item2;by item1;if first.item1;varnum+1;file '{0}';\r\n", str11) + "item1=trim(item1)||' '||trim(put(item1,$_VARTYP.))||' '||trim(scan(put(item1,$_ITEM.),2,' '));\r\nput varnum item1;run;\r\n") + string.Format("proc freq data=cross.{0}(where=(k=2));\r\n", this.outcross.Text) + "tables item_no*item1*item2/noprint out=item_no_item1_item2(keep=item_no item1 item2);run;\r\n" + string.Format("data _null_;set item_no_item1_item2;file '{0}';\r\n", str12) + "item1=trim(item1)||' '||trim(put(item1,$_VARTYP.))||' '||trim(scan(put(item1,$_ITEM.),2,' '));\r\nitem2=trim(item2)||' '||trim(put(item2,$_VARTYP.))||' '||trim(scan(put(item2,$_ITEM.),2,' '));\r\nput item_no item1 item2;run;\r\n%end;%mend chk;%chk";
                            str15 = (str14 + str13) + str16;
                            System.IO.StreamWriter writer4 = new System.IO.StreamWriter(this.pgm_sas.Text);
                            writer4.WriteLine(str15);
                            writer4.Close();
                            // This run is waited on the same way as the level-1 run, and the same
                            // two files in the working directory are removed afterwards.
                            Process.Start(new ProcessStartInfo { FileName = this.submit_bat.Text, CreateNoWindow = true, UseShellExecute = false }).WaitForExit();
                            info = new System.IO.FileInfo("incpgm.log");
                            if (info.Exists)
                            {
                                info.Delete();
                            }
                            info2 = new System.IO.FileInfo("incpgm.lst");
                            if (info2.Exists)
                            {
                                info2.Delete();
                            }
                        }
                        // The memo is the code text after its first percent sign, prefixed with
                        // [CROSS], with options nofmterr; and all CRLFs removed. Example: options
                        // nofmterr;\r\n%cross(a=1);\r\n gives [CROSS] cross(a=1);. With no percent
                        // sign, IndexOf returns -1, num3 becomes Length+1 and Substring copies the
                        // whole text.
                        int index = this.code.Text.IndexOf('%');
                        int num3 = this.code.Text.Length - index;
                        string str17 = "[CROSS] " + this.code.Text.Substring(index + 1, num3 - 1);
                        str17 = str17.ToString().Replace("options nofmterr;", "");
                        str17 = str17.ToString().Replace("\r\n", "");
                        System.IO.StreamWriter writer5 = new System.IO.StreamWriter(path + @"\memo.txt");
                        writer5.WriteLine(str17);
                        writer5.Close();
                        // datetime.txt records the dataset's last write time as yyyy/MM/dd HH:mm,
                        // and ytype.txt records the chosen ytype; both files sit next to the
                        // dataset.
                        System.IO.StreamWriter writer6 = new System.IO.StreamWriter(path + @"\datetime.txt");
                        writer6.WriteLine(System.IO.File.GetLastWriteTime(str10).ToString("yyyy/MM/dd HH:mm"));
                        writer6.Close();
                        System.IO.StreamWriter writer7 = new System.IO.StreamWriter(path + @"\ytype.txt");
                        writer7.WriteLine(this.ytype.Text);
                        writer7.Close();
                        MessageBox.Show(string.Format("データセット {0} を 分析データディレクトリ {1} に保存しました", this.outcross.Text, path), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The buttons come back after the follow-up runs and before the optional
                        // report.
                        this.submit.Visible = true;
                        this.from_cross_to_tree.Visible = true;
                        this.cancel.Visible = true;
                        // The dataset is checked again. When it exists, its name box turns light
                        // blue and a warning that a rerun will overwrite it is appended to the log
                        // box.
                        if (System.IO.File.Exists(str10))
                        {
                            this.outcross.BackColor = Color.LightBlue;
                            this.textBox1.AppendText("\r\n" + string.Format(" 注意: 保存データ名 {0}", this.outcross.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                            this.sasdisp_btn2.Visible = true;
                            base.Refresh();
                        }
                        else
                        {
                            MessageBox.Show(string.Format("データセット {0} を 分析データディレクトリ {1} に作成できませんでした", this.outcross.Text, path), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        // Answering yes rebuilds the HTML report. Any other answer still launches
                        // a program, one that only writes Skipped to the log, so output and exit
                        // handling take the same asynchronous path, with Process_Exited3 in place
                        // of Process_Exited1.
                        if (MessageBox.Show("実行結果(CROSSLVL=1)を表示しますか？\r\n(注意)結果が多数の場合は表示できない場合があります\r\nその場合は結果表で部分指定してください", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Old report pages are deleted first, and the read-only attribute is
                            // cleared beforehand because FileInfo.Delete throws on a read-only
                            // file.
                            info = new System.IO.FileInfo(str8 + @"\html\cross\obrazo_cross.html");
                            if (info.Exists)
                            {
                                if ((info.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                                {
                                    info.Attributes = System.IO.FileAttributes.Normal;
                                }
                                info.Delete();
                            }
                            info2 = new System.IO.FileInfo(str8 + @"\html\cross\obrazo_cross2.html");
                            if (info2.Exists)
                            {
                                if ((info2.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                                {
                                    info2.Attributes = System.IO.FileAttributes.Normal;
                                }
                                info2.Delete();
                            }
                            // The report program is put together in this order: libnames for the
                            // input data under datadir, a stored macro catalog in the folder of
                            // lblSASMACR with MSTORED on, and cross at rootfolder\cross; then the
                            // title macro; and the %dmt_crosstab call last, because it passes
                            // &title, which exists only after %title has run.
                            string str18 = string.Format("libname data \"{0}\";\r\n", this.datadir.Text + @"\" + this.data.Text);
                            string str19 = string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", System.IO.Path.GetDirectoryName(this.lblSASMACR.Text)) + string.Format("libname cross \"{0}\";\r\n", str8 + @"\cross");
                            string str20 = (("ods listing;options nofmterr;\r\n" + string.Format("%dmt_crosstab(cross=cross.{0},fmt=cross.{1},language={2},outpath={3}\r\n", new object[] { this.outcross.Text, "_fmt", Properties.Settings.Default.settei_language, str8 + @"\html" })) + string.Format(",pctf={0},meanf={1},aicf={2}\r\n", Properties.Settings.Default.settei_pctf, Properties.Settings.Default.settei_meanf, Properties.Settings.Default.settei_aicf)) + string.Format(",d_label={0},c_label={1},dif_label={2},title=&title)\r\n", Properties.Settings.Default.settei_d_label, Properties.Settings.Default.settei_c_label, Properties.Settings.Default.settei_dif_label);
                            // The %let lines for data and control come from four cases, set by
                            // whether control is empty and whether data_where_var is empty. A
                            // where clause is the variable, comparator and value joined with no
                            // spaces, so d1, age, >= and 20 give %let data=d1(where=(age>=20)). A
                            // control where clause is added only when control_where_var is filled.
                            // With an empty target the title names only y, and JAPAN in the
                            // upper-cased first five letters of the language selects the Japanese
                            // title.
                            string str21 = ((((((((((((((("%macro title;\r\n %global title;\r\n" + (((this.control.Text == "") && (this.data_where_var.Text == "")) ? string.Format("%let data={0};%let control=;\r\n", this.data.Text) : (((this.control.Text == "") && (this.data_where_var.Text != "")) ? string.Format("%let data={0}(where=({1}{2}{3}));%let control=;\r\n", new object[] { this.data.Text, this.data_where_var.Text, this.data_where_hikaku.Text, this.data_where_value.Text }) : (((this.control.Text != "") && (this.data_where_var.Text == "")) ? ((this.control_where_var.Text == "") ? string.Format("%let data={0};%let control={1};\r\n", this.data.Text, this.control.Text) : string.Format("%let data={0};%let control={1}(where=({2}{3}{4}));\r\n", new object[] { this.data.Text, this.control.Text, this.control_where_var.Text, this.control_where_hikaku.Text, this.control_where_value.Text })) : (((this.control.Text != "") && (this.data_where_var.Text != "")) ? ((this.control_where_var.Text == "") ? string.Format("%let data={0}(where=({1}{2}{3}));%let control={4};\r\n", new object[] { this.data.Text, this.data_where_var.Text, this.data_where_hikaku.Text, this.data_where_value.Text, this.control.Text }) : string.Format("%let data={0}(where=({1}{2}{3}));%let control={4}(where=({5}{6}{7}));\r\n", new object[] { this.data.Text, this.data_where_var.Text, this.data_where_hikaku.Text, this.data_where_value.Text, this.control.Text, this.control_where_var.Text, this.control_where_hikaku.Text, this.control_where_value.Text })) : "")))))) + string.Format("%let y={0};%let target={1};%let language={2};\r\n", this.y.Text, this.target.Text, Properties.Settings.Default.settei_language)) + string.Format("%let D_label={0};%let C_label={1};%let DIF_label={2};\r\n", Properties.Settings.Default.settei_d_label, Properties.Settings.Default.settei_c_label, Properties.Settings.Default.settei_dif_label)) + "%if &target=%str() %then %do; /* 群間平方和基準 /*****************************************/\r\n") + "%if %bquote(&control)=%str() %then %do;\r\n") + "%if %upcase(%substr(&language,1,5))=JAPAN\r\n") + "%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット: &data., ターゲット: &y);\r\n") + "%else %let title=%bquote(OBRAZO_CROSS Anaysis Result: Dataset: &data., Target: &y);\r\n") + "%end;\r\n") + "%else %if %bquote(&control) ne %str() %then %do;\r\n") + "%if %upcase(%substr(&language,1,5))=JAPAN\r\n") + "%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット&D_label.: &data., ターゲット: &y., 対照データセット&C_label.: &control);\r\n") + "%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Analysis Dataset&D_label.: &data., Target: &y., Control Dataset&C_label.: &control);\r\n") + "%end;\r\n") + "%end;\r\n";
                            // With a target, %dmt_specinfo1 is called for y and &typ1 then picks
                            // the branch. When &data carries a where clause, an empty copy
                            // _tmp__data__ is made first, since stopping at the first row keeps
                            // the columns but no rows, so the macro gets a plain dataset name. For
                            // type C, a target already wrapped in matching quotes is shown as it
                            // is and any other target is wrapped in double quotes; for type N,
                            // matching outer quotes are removed, so "5" becomes 5.
                            string str22 = (((((((((((((((((((((((((((((((((((((((((((((((((((((str21 + "%else %do;/* 出現率基準 /*****************************************/\r\n") + "%if %index(&data,%str(%())>0 %then %do;\r\ndata _tmp__data__;set data.&data;if _n_=1 then stop;run;\r\n") + "%dmt_specinfo1(_tmp__data__,&y,labelflg=1,parm=Y)\r\n") + "%end;\r\n") + "%else %do;\r\n") + "%dmt_specinfo1(data.&data,&y,labelflg=1,parm=Y)\r\n") + "%end;\r\n") + "%let _char1=%bquote(%substr(%left(%trim(%bquote(&target))),1,1));\r\n") + "%let _char2=%bquote(%substr(%bquote(&target),%length(%left(%trim(%bquote(&target)))),1));\r\n") + "%if &typ1=%str(C) %then %do;    %* quotation mark 有無に関係なく処理 *;\r\n") + "%if (%bquote(&_char1)=%str(%\") and %bquote(&_char2) =%str(%\") ) or\r\n") + "(%bquote(&_char1)=%str(%') and %bquote(&_char2)=%str(%') ) %then %do;\r\n") + "%if %bquote(&control)=%str() %then %do;\r\n") + "%if %upcase(%substr(&language,1,5))=JAPAN\r\n") + "%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット: &data., ターゲット: &y=%left(&target));\r\n") + "%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Dataset: &data., Target: &y=%left(&target));\r\n") + "%end;\r\n") + "%else %if %bquote(&control) ne %str() %then %do;\r\n") + "%if %upcase(%substr(&language,1,5))=JAPAN\r\n") + "%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット&D_label.: &data., ターゲット: &y=%left(&target), 対照データセット&C_label.: &control);\r\n") + "%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Analysis Dataset&D_label.: &data., Target: &y=%left(&target), Control Dataset&C_label.: &control);\r\n") + "%end;\r\n") + "%end;\r\n") + "%else %do;\r\n") + "%if %bquote(&control)=%str() %then %do;\r\n") + "%if %upcase(%substr(&language,1,5))=JAPAN\r\n") + "%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット: &data., ターゲット: &y=\"&target\");\r\n") + "%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Dataset: &data., Target: &y=\"&target\");\r\n") + "%end;\r\n") + "%else %if %bquote(&control) ne %str() %then %do;\r\n") + "%if %upcase(%substr(&language,1,5))=JAPAN\r\n") + "%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット&D_label.: &data., ターゲット: &y=\"&target\", 対照データセット&C_label.: &control);\r\n") + "%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Analysis Dataset&D_label.: &data., Target: &y=\"&target\", Control Dataset&C_label.: &control);\r\n") + "%end;\r\n") + "%end;\r\n") + "%end;\r\n") + "%else %if &typ1=%str(N) %then %do;  %* quotation mark があれば削除する *;\r\n") + "%if (%bquote(&_char1)=%str(%\") and %bquote(&_char2) =%str(%\") ) or\r\n") + "(%bquote(&_char1)=%str(%') and %bquote(&_char2)=%str(%') )\r\n") + "%then %let _joken=%bquote(%substr(%left(%bquote(&target)),2,%length(%left(%trim(%bquote(&target))))-2));\r\n") + "%else %let _joken=%left(%bquote(&target));\r\n") + "%if %bquote(&control)=%str() %then %do;\r\n") + "%if %upcase(%substr(&language,1,5))=JAPAN\r\n") + "%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット: &data., ターゲット: &y=&_joken);\r\n") + "%else %let title=%bquote(OBRAZO_CROSS Anaysis Result Dataset: &data., Target: &y=&_joken);\r\n") + "%end;\r\n") + "%else %if %bquote(&control) ne %str() %then %do;\r\n") + "%if %upcase(%substr(&language,1,5))=JAPAN\r\n") + "%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット&D_label.: &data., ターゲット: &y=&_joken., 対照データセット&C_label.: &control);\r\n") + "%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Analysis Dataset&D_label.: &data., Target: &y=&_joken., Control Dataset&C_label.: &control);\r\n") + "%end;\r\n") + "%end;\r\n") + "%end;\r\n") + "%mend title;\r\n" + "options nofmterr;\r\n;%title;\r\n";
                            string str23 = ((str18 + str19) + str22) + str20;
                            System.IO.StreamWriter writer8 = new System.IO.StreamWriter(this.pgm_sas.Text);
                            writer8.WriteLine(str23);
                            writer8.Close();
                            // Re-encoded from UTF-8 to Shift_JIS in the same way as the main
                            // program, because the title text contains Japanese.
                            System.IO.StreamReader reader2 = new System.IO.StreamReader(this.pgm_sas.Text, System.Text.Encoding.GetEncoding("utf-8"));
                            string str24 = reader2.ReadToEnd();
                            reader2.Close();
                            System.IO.StreamWriter writer9 = new System.IO.StreamWriter(this.pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                            writer9.Write(str24);
                            writer9.Close();
                            // Launched like the main run and not waited on; its lines stream into
                            // textBox1, and Process_Exited1 handles the exit on the UI thread.
                            this.myEvent = new MyEventHandler(this.event_DataReceived);
                            Process process3 = new Process {
                                StartInfo = {
                                    FileName = this.submit_bat.Text,
                                    CreateNoWindow = true,
                                    UseShellExecute = false,
                                    RedirectStandardOutput = true
                                }
                            };
                            process3.OutputDataReceived += new DataReceivedEventHandler(this.process_DataReceived);
                            process3.Start();
                            process3.BeginOutputReadLine();
                            process3.EnableRaisingEvents = true;
                            process3.SynchronizingObject = this;
                            process3.Exited += new EventHandler(this.Process_Exited1);
                        }
                        else
                        {
                            string str25 = "%put %str(Skipped)";
                            System.IO.StreamWriter writer10 = new System.IO.StreamWriter(this.pgm_sas.Text);
                            writer10.WriteLine(str25);
                            writer10.Close();
                            this.myEvent = new MyEventHandler(this.event_DataReceived);
                            Process process4 = new Process {
                                StartInfo = {
                                    FileName = this.submit_bat.Text,
                                    CreateNoWindow = true,
                                    UseShellExecute = false,
                                    RedirectStandardOutput = true
                                }
                            };
                            process4.OutputDataReceived += new DataReceivedEventHandler(this.process_DataReceived);
                            process4.Start();
                            process4.BeginOutputReadLine();
                            process4.EnableRaisingEvents = true;
                            process4.SynchronizingObject = this;
                            process4.Exited += new EventHandler(this.Process_Exited3);
                        }
                    }
                    // Once result is Y, the caption goes back to the run text and the buttons
                    // return whatever the outcome was; the HTML button is shown here only when
                    // status says the run finished.
                    this.submit.Text = "実行";
                    this.submit.Visible = true;
                    if (this.status.Text == "実行が終了しました")
                    {
                        this.html.Visible = true;
                    }
                    this.from_cross_to_tree.Visible = true;
                    this.cancel.Visible = true;
                }
                // The reset button is shown on every pass through the abort path, whether or not
                // the dialog left result at Y.
                this.reset_allparm_btn.Visible = true;
            }
            // Runs after either branch. The HTML button is shown only when obrazo_cross.html or
            // obrazo_cross2.html exists in rootfolder\html\cross, which overrides any visibility
            // set above; after a fresh run that folder has just been emptied, so the button is
            // hidden.
            string str26 = Properties.Settings.Default.rootfolder;
            text = str26 + @"\html\cross\obrazo_cross.html";
            str2 = str26 + @"\html\cross\obrazo_cross2.html";
            if (System.IO.File.Exists(text) || System.IO.File.Exists(str2))
            {
                this.html.Visible = true;
                base.Refresh();
            }
            else
            {
                this.html.Visible = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. Each line is appended with CRLF, and a null Data,
        /// which marks the end of the stream, adds an empty line. The whole Text is rebuilt for
        /// every line, and the caret is moved to the end and scrolled into view so the newest line
        /// stays visible.
        /// </summary>
        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {
            TextBox box = this.textBox1;
            box.Text = box.Text + e.Data + "\r\n";
            this.textBox1.SelectionStart = this.textBox1.Text.Length;
            this.textBox1.Focus();
            this.textBox1.ScrollToCaret();
        }

        /// <summary>
        /// Called on a background thread for each line of redirected output. Invoke runs myEvent on
        /// the form's thread and blocks until it returns, which is why myEvent is assigned before
        /// each process starts.
        /// </summary>
        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {
            base.Invoke(this.myEvent, new object[] { sender, e });
        }
    }
}
