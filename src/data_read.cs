/*
 * Implements a Windows Forms screen that turns a CSV file or an existing SAS/WPS dataset into a
 * dataset saved under the root folder's data\<output name> directory. Every action writes a SAS
 * program to pgm.sas, rewrites it in the configured encoding and runs submit.bat. Short helper
 * jobs are waited on synchronously, while the main import runs asynchronously: its standard output
 * is streamed into the log box and its end is handled by Process_Exited. Hidden labels and text
 * boxes carry state between handlers (input type, checkbox flags, start time, generated code,
 * interrupt flag, dialog answer), and saved settings restore that state in the constructor. A run
 * counts as successful when the expected dataset file was written after the recorded start time; a
 * variable list, a memo of the generated code and a timestamp file are then written beside it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// データ読込み（データセットの追加）画面。
    /// </summary>
    public class data_read : Form
    {
        /// <summary>
        /// Static holder for the form; submit_Click stores the current instance here right before
        /// opening the interrupt confirmation dialog.
        /// </summary>
        private static data_read _crossInstance; /** フォームのインスタンスを取得 */
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button outnamedisp_btn;
        /// <summary>
        /// Hidden label holding the selected dataset's file name without extension; submit_Click
        /// uses it as the member name in the generated SET statement.
        /// </summary>
        private System.Windows.Forms.Label sasdataname;
        /// <summary>
        /// Hidden label holding the selected dataset's extension; submit_Click compares it with the
        /// datatype setting to choose how the source is referenced.
        /// </summary>
        private System.Windows.Forms.Label fext;
        /// <summary>
        /// Hidden label holding the folder of the selected dataset, used for the 'in' libref and
        /// compared with the target folder.
        /// </summary>
        private System.Windows.Forms.Label libdir;
        /// <summary>
        /// Hidden label holding a fixed time earlier than any run; Process_Exited falls back to it
        /// when the output file is missing, so the newer-than-start test fails.
        /// </summary>
        private System.Windows.Forms.Label Update0;
        /// <summary>
        /// Hidden label holding the batch process start time as text; both completion checks and
        /// the process-kill filter parse it back.
        /// </summary>
        private System.Windows.Forms.Label Submit_time;
        private System.Windows.Forms.Label status;
        /// <summary>
        /// Hidden label holding the last generated SAS program; the completion steps derive the
        /// memo text from it.
        /// </summary>
        private System.Windows.Forms.Label code;
        /// <summary>
        /// Hidden label set to "N" at each run start and to "Y" when the interrupt dialog is
        /// opened; Process_Exited disposes the dialog only when it is "Y".
        /// </summary>
        private System.Windows.Forms.Label chuudan;
        /// <summary>
        /// Hidden text box holding the path of the program file that every job writes; the
        /// constructor sets it from the root folder setting.
        /// </summary>
        private System.Windows.Forms.TextBox pgm_sas;
        /// <summary>
        /// Hidden text box holding the batch file path used to launch each job.
        /// </summary>
        private System.Windows.Forms.TextBox submit_bat;
        /// <summary>
        /// Visible log box: receives the streamed job output and the overwrite and interrupt
        /// notices.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox outname;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button submit;
        private System.Windows.Forms.Button reset;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Hidden labels holding the FIRSTOBS and GETNAMES values that submit_Click picks for the
        /// CSV import.
        /// </summary>
        private System.Windows.Forms.Label firstobs_option;
        private System.Windows.Forms.Label getnames_option;
        /// <summary>
        /// Hidden text box holding "csvdata" or "sasdata"; the radio handlers update it and
        /// submit_Click saves it.
        /// </summary>
        private System.Windows.Forms.TextBox inputtype;
        private System.Windows.Forms.Button sasdisp_btn;
        private System.Windows.Forms.Button csvdisp_btn;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.RadioButton radio_sasdata;
        private System.Windows.Forms.RadioButton radio_csvdata;
        private System.Windows.Forms.TextBox sasdata;
        private System.Windows.Forms.Button sasdata_btn;
        private System.Windows.Forms.TextBox csvdata;
        private System.Windows.Forms.Button csvdata_btn;
        private System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Diagnostics.Process process1;
        /// <summary>
        /// Hidden label used as the interrupt dialog's answer: submit_Click sets it to "N" and
        /// kills the job only if it reads "Y" after the dialog; Process_Exited runs its completion
        /// steps only while it is "N".
        /// </summary>
        private System.Windows.Forms.Label result;
        /// <summary>
        /// Hidden labels mirroring checkBox2 and checkBox1 as "true"/"false" text so the values can
        /// be saved to settings.
        /// </summary>
        private System.Windows.Forms.Label check2;
        private System.Windows.Forms.Label check1;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Hidden label set to "0" when a run starts and to "1" once the submit button has switched
        /// to interrupt mode or the run has ended, so the timer flips the button at most once per
        /// run.
        /// </summary>
        private System.Windows.Forms.Label chk;
        /// <summary>
        /// Hidden label holding the display row limit: a count from comboBox1 or "MAX".
        /// </summary>
        private System.Windows.Forms.Label disp_obs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox varlabel_chk;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox vallabel_chk;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox disp_modal;

        /// <summary>
        /// Delegate that moves each output line onto the UI thread; submit_Click assigns it before
        /// starting the job.
        /// </summary>
        public event MyEventHandler myEvent;

        /// <summary>
        /// Restores the last inputs from settings, drops saved paths whose files are gone, sets
        /// control visibility for the saved input type, colours the output name box and shows the
        /// run button only when the inputs are complete.
        /// </summary>
        public data_read()
        {
            
            // この呼び出しは Windows フォーム デザイナで必要です。
            InitializeComponent();

            string rootfolder = Properties.Settings.Default.rootfolder;
            string exefile    = Properties.Settings.Default.exefile;

            // Every job in this form writes pgm.sas and runs submit.bat inside the root folder.
            pgm_sas.Text    = rootfolder + @"\pgm.sas";
            submit_bat.Text = rootfolder + @"\submit.bat";

            inputtype.Text     = Properties.Settings.Default.data_read_inputtype;
            // Assigning csvdata and sasdata raises their TextChanged handlers, which clear
            // outname; that is why outname is loaded only afterwards.
            csvdata.Text       = Properties.Settings.Default.data_read_csvdata;
            sasdata.Text       = Properties.Settings.Default.data_read_sasdata;

            // Checkbox states are saved as the text "true"/"false" and applied to the boxes
            // further down.
            check1.Text        = Properties.Settings.Default.data_read_checkBox1;
            check2.Text        = Properties.Settings.Default.data_read_checkBox2;
            
            outname.Text       = Properties.Settings.Default.data_read_outname;
            libdir.Text        = Properties.Settings.Default.data_read_libdir;
            fext.Text          = Properties.Settings.Default.data_read_fext;

            disp_obs.Text      = Properties.Settings.Default.disp_obs;
            // Setting SelectedItem raises comboBox1_SelectedIndexChanged, which writes the same
            // value back to settings.
            comboBox1.SelectedItem = disp_obs.Text;
            // Each assignment here raises the matching CheckedChanged handler, which saves the
            // setting again.
            if ( Properties.Settings.Default.varlabel_chk == true) {
                varlabel_chk.Checked = true;
            } else {
                varlabel_chk.Checked = false;
            }
            if ( Properties.Settings.Default.vallabel_chk == true) {
                vallabel_chk.Checked = true;
            } else {
                vallabel_chk.Checked = false;
            }
            // disp_modal is saved as "Y"/"N" text rather than as a boolean.
            if ( Properties.Settings.Default.disp_modal == "Y") {
                disp_modal.Checked = true;
            } else {
                disp_modal.Checked = false;
            }

            // A saved path whose file no longer exists is cleared; because the text changes,
            // csvdata_TextChanged also clears outname, so the saved output name is lost in that
            // case.
            if ( csvdata.Text != "" ){
                if ( ! File.Exists(csvdata.Text) ) { csvdata.Text = ""; }
            }

            // Same rule for the dataset path; sasdata_TextChanged also clears outname and re-runs
            // hissu_chk.
            if ( sasdata.Text != "" ){
                if ( ! File.Exists(sasdata.Text) ) { sasdata.Text = ""; }
            }

            // Only an existing dataset path gets its display name and its view button.
            if ( sasdata.Text != "" ){
              if (File.Exists(sasdata.Text)) { 
                sasdataname.Text = Path.GetFileNameWithoutExtension(sasdata.Text);
                sasdisp_btn.Visible  = true;
              }
            }

            if ( check1.Text == "true" ) { checkBox1.Checked = true; }
            else                         { checkBox1.Checked = false;}

            if ( check2.Text == "true" ) { checkBox2.Checked = true; }
            else                         { checkBox2.Checked = false;}

            // status and submit start hidden; hissu_chk below decides whether submit is shown.
            status.Visible = false;
            submit.Visible = false;

            // An inputtype other than the two known values leaves the designer's visibility here;
            // the block further down then selects the dataset radio.
            if ( inputtype.Text == "csvdata" ) {
                    radio_csvdata.Checked  = true;
                    csvdata.Visible        = true;
                    csvdata_btn.Visible    = true;
                    sasdata.Visible        = false;
                    sasdata_btn.Visible    = false;
                if ( csvdata.Text != ""){
                      csvdisp_btn.Visible  = true;
                } else {
                      csvdisp_btn.Visible  = false;
                }
                // The header checkbox is offered for CSV input; checkBox2 stays hidden whether or
                // not checkBox1 is ticked.
                checkBox1.Visible  = true;
                if ( checkBox1.Checked == true ) {  checkBox2.Visible  = false;
                } else                           { checkBox2.Visible   = false;  
                }
            } else if (inputtype.Text == "sasdata") {
                    radio_sasdata.Checked  = true;
                    csvdata.Visible        = false;
                    csvdata_btn.Visible    = false;
                    sasdata.Visible        = true;
                    sasdata_btn.Visible    = true;
                if (sasdata.Text != "") {
                      sasdisp_btn.Visible  = true;
                } else {
                      sasdisp_btn.Visible  = false;
                }
            }
            // Clears the log, including any overwrite notice that outname_TextChanged appended
            // while outname was being loaded; the notice is added again below.
            textBox1.Text           = "";

            // Colour rule for the output name: yellow when empty, light blue when
            // rootfolder\data\<name>\<name><datatype> already exists (the view button then shows),
            // white otherwise. Example: outname "cars" tests data\cars\cars followed by the
            // datatype setting.
            if ( outname.Text == "" ){
                    outname.BackColor       = System.Drawing.Color.Yellow;
                    outnamedisp_btn.Visible = false;
            } else {
                if ( File.Exists(  rootfolder + @"\data\" + outname.Text + @"\" + 
                             outname.Text + Properties.Settings.Default.datatype) ) {
                    outname.BackColor       = System.Drawing.Color.LightBlue;
                    outnamedisp_btn.Visible = true;
                } else {
                    outname.BackColor       = System.Drawing.Color.White;
                    outnamedisp_btn.Visible = false;
                }
            }

           // Setting the radio raises its CheckedChanged handler, which resets inputtype and
           // visibility; any value other than "csvdata" ends in dataset mode.
           if ( inputtype.Text == "csvdata" ) {
             radio_csvdata.Checked          = true;
           } else {
             radio_sasdata.Checked          = true;
           }
           
           // Runs after the radio and paths are settled, so the run button reflects the final
           // state.
           hissu_chk();

            // The overwrite warning is shown once at start-up when the target dataset already
            // exists.
            if ( outname.Text != "" ) { 
                    if (File.Exists( rootfolder + @"\data\" + outname.Text + @"\" + 
                                   outname.Text + Properties.Settings.Default.datatype)){
                        textBox1.AppendText("\r\n" + " 注意: 保存データ名 " + outname.Text + 
                                " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                    }
            }
            
            disp_obs.Focus();

        }
        /// <summary>
        /// Shows the run button only when an output name is given and the path for the selected
        /// input type is non-empty. Each handler that changes one of these calls it last. Example:
        /// CSV selected, csvdata set, outname empty gives a hidden button.
        /// </summary>
        internal void hissu_chk(){

            string rootfolder    = Properties.Settings.Default.rootfolder;

            if ( outname.Text != "" ){
                if ( ( radio_csvdata.Checked == true && csvdata.Text != "" ) ||
                     ( radio_sasdata.Checked == true && sasdata.Text != "" )
                      ){
                    submit.Visible  = true;
                } else {
                    submit.Visible  = false;
                }
            } else {
                submit.Visible      = false;
            }
        }
        /// <summary>
        /// フォームのインスタンスを取得
        /// </summary>
        public static data_read crossInstance
        {
            get { return _crossInstance; }
            set { _crossInstance = value; }
        }
        /// <summary>
        /// Exposes the hidden result label that submit_Click inspects after the interrupt dialog
        /// closes.
        /// </summary>
        public string textBoxText
        {
            get { return this.result.Text; }
            set { this.result.Text = value; }
        }
        /// <summary>
        /// Lets the user pick a CSV file, then runs a short synchronous job that guesses whether
        /// the first line is a header, ticking checkBox1 when it is, and proposes an output name.
        /// Marker and sample files are removed before and after, so a result from an earlier pick
        /// cannot be read.
        /// </summary>
        private void csvdata_btn_Click(object sender, EventArgs e)
        {
            string rootfolder    = Properties.Settings.Default.rootfolder;

            // chk0.text and chk1.text are the job's result markers; a read-only attribute is
            // cleared first because FileInfo.Delete throws on read-only files.
            FileInfo chk0      = new FileInfo(rootfolder + @"\" + "chk0.text");
                if (chk0.Exists)
                {
                    if ( ( chk0.Attributes & FileAttributes.ReadOnly ) == FileAttributes.ReadOnly )
                        chk0.Attributes = FileAttributes.Normal;
                    chk0.Delete();
                }

          FileInfo chk1      = new FileInfo(rootfolder + @"\" + "chk1.text");
                if (chk1.Exists)
                {
                    if ( ( chk1.Attributes & FileAttributes.ReadOnly ) == FileAttributes.ReadOnly )
                        chk1.Attributes = FileAttributes.Normal;
                    chk1.Delete();
                }

            // obs1.csv and obs2.csv are the sample files the job writes; removing them keeps an
            // earlier sample out of the comparison.
            if (File.Exists(rootfolder + @"\obs1.csv")) { File.Delete(rootfolder + @"\obs1.csv"); }
            if (File.Exists(rootfolder + @"\obs2.csv")) { File.Delete(rootfolder + @"\obs2.csv"); }

            sasdata_btn.Visible   = false;
            csvdata_btn.Visible   = true;

            // These buttons stay hidden while the dialog and job run and reappear at the end.
            reset.Visible         = false;
            submit.Visible        = false;
            cancel.Visible        = false;

            // The dialog opens in rootfolder\sample for a first pick, otherwise in the folder of
            // the current file.
            if (csvdata.Text == "")
            {
                dlgFileOpen.InitialDirectory = rootfolder + @"\sample";
            }
            else
            {
                dlgFileOpen.InitialDirectory = Path.GetDirectoryName(csvdata.Text);
            }
            dlgFileOpen.FileName     = csvdata.Text;
            dlgFileOpen.Filter       = "CSV形式データセット(*.csv)|*.csv";
            dlgFileOpen.Title        = "CSV形式の分析対象入力データファイルを選択してください";
            dlgFileOpen.FilterIndex  = 1;
            // The dialog itself refuses names of files or folders that do not exist.
            dlgFileOpen.CheckFileExists = true;
            dlgFileOpen.CheckPathExists = true;

            if (dlgFileOpen.ShowDialog() == DialogResult.OK)
            {
                submit.Visible       = false;

                // Changing csvdata raises csvdata_TextChanged, which empties outname; the default
                // name below relies on that.
                csvdata.Text = dlgFileOpen.FileName;
                string unicode2ansi = @"data _null_;infile " + "\"" + csvdata.Text + "\" missover lrecl=32000;"  + "\r\n" +
                "input;if _n_=1 then file " + "\"" + rootfolder + @"\obs1.csv" + "\"" + " lrecl=32000 recfm=v;" + "\r\n" +
                "else file " + "\"" + rootfolder + @"\obs2.csv" + "\"" + " lrecl=32000 recfm=v;" + "\r\n" +
                "put _infile_;if _n_>=21 then stop;run;" + "\r\n" +
                "proc import datafile=" + "\"" + rootfolder + @"\obs1.csv" + "\"" + " out=obs1 replace;getnames=no;run;" + "\r\n" +
                "proc import datafile=" + "\"" + rootfolder + @"\obs2.csv" + "\"" + " out=obs2 replace;getnames=no;run;"+ "\r\n" +
                "proc contents data=obs1 noprint out=contents1(keep=type varnum);run;" + "\r\n"+
                "proc contents data=obs2 noprint out=contents2(keep=type varnum rename=(type=type2));run;" + "\r\n" +
                "%let chk=0;data _null_;merge contents1 contents2;by varnum;if type ne type2 then do;" +
                "call symput('chk','1');stop;end;run;" + "\r\n" +
                "%macro chk;%if &chk=0 %then %do;data _null_;file " + "\"" + rootfolder + @"\chk0.text" +"\"" + ";put " + "\"" + "&chk" + "\"" + ";run;%end;" + "\r\n" +
                "%else %if &chk=1 %then %do;data _null_;file " + "\"" + rootfolder + @"\chk1.text" +"\"" + ";put " + "\"" + "&chk" + "\"" + ";run;%end;%mend chk;%chk;" + "\r\n";
                
                string windir     = Environment.GetEnvironmentVariable("windir");
                // Written with StreamWriter's default UTF-8, then read back as UTF-8 and rewritten
                // in the settei_encoding setting; every job in this form goes through the same
                // round trip before it is run.
                StreamWriter p    = new StreamWriter(pgm_sas.Text);

                p.WriteLine(unicode2ansi);
                p.Close();

                StreamReader sr   = new StreamReader(pgm_sas.Text, System.Text.Encoding.GetEncoding("utf-8"));
                string sas_str    = sr.ReadToEnd();
                sr.Close();
                StreamWriter sw   = new StreamWriter(pgm_sas.Text,false,System.Text.Encoding.GetEncoding(Properties.Settings.Default.settei_encoding));
                sw.Write(sas_str);
                sw.Close();

                // Runs submit.bat without a window and blocks the UI thread until it exits, so the
                // marker file is complete when it is checked.
                ProcessStartInfo pInfo = new ProcessStartInfo();
                pInfo.FileName = submit_bat.Text;
                pInfo.CreateNoWindow  = true;
                pInfo.UseShellExecute = false;
                Process p1 = Process.Start(pInfo);
                p1.WaitForExit();

                // chk1.text means the first line's column types differ from those of the following
                // lines, which is taken as a header row.
                if (System.IO.File.Exists(rootfolder + @"\chk1.text")) { checkBox1.Checked = true;}
                else                                                   { checkBox1.Checked = false;}
               
                // An empty name is filled from the file stem only when every character encodes to
                // one byte in the configured encoding. Example: "sales.csv" gives 5 bytes for 5
                // characters and becomes "sales"; a stem with double-byte characters gives more
                // bytes than characters and is left empty.
                if (outname.Text == ""){
                    if (System.Text.Encoding.GetEncoding(Properties.Settings.Default.settei_encoding).GetByteCount(Path.GetFileNameWithoutExtension(csvdata.Text)) == Path.GetFileNameWithoutExtension(csvdata.Text).Length) {
                        outname.Text  = Path.GetFileNameWithoutExtension(csvdata.Text);
                    }
                }
            hissu_chk();
            }
            // hissu_chk also runs outside the OK branch, so the run button is re-evaluated when
            // the dialog is cancelled.
            hissu_chk();
            reset.Visible        = true;
            cancel.Visible       = true;

            // Markers and samples are deleted again so the next pick starts clean.
            chk0      = new FileInfo(rootfolder + @"\" + "chk0.text");
                if (chk0.Exists)
                {
                    if ( ( chk0.Attributes & FileAttributes.ReadOnly ) == FileAttributes.ReadOnly )
                        chk0.Attributes = FileAttributes.Normal;
                    chk0.Delete();
                }

          chk1      = new FileInfo(rootfolder + @"\" + "chk1.text");
                if (chk1.Exists)
                {
                    if ( ( chk1.Attributes & FileAttributes.ReadOnly ) == FileAttributes.ReadOnly )
                        chk1.Attributes = FileAttributes.Normal;
                    chk1.Delete();
                }

            if (File.Exists(rootfolder + @"\obs1.csv")) { File.Delete(rootfolder + @"\obs1.csv");}
            if (File.Exists(rootfolder + @"\obs2.csv")) { File.Delete(rootfolder + @"\obs2.csv");}
        }

        /// <summary>
        /// Lets the user pick an existing dataset, records its stem, folder and extension in hidden
        /// labels for submit_Click, and proposes the stem as output name.
        /// </summary>
        private void sasdata_btn_Click(object sender, EventArgs e)
        {
            string rootfolder    = Properties.Settings.Default.rootfolder;
            string exefile       = Properties.Settings.Default.exefile;

            sasdata_btn.Visible   = true;
            csvdata_btn.Visible   = false;

            reset.Visible         = false;
            submit.Visible        = false;
            cancel.Visible        = false;
            
            if (sasdata.Text == "")
            {
                dlgFileOpen.InitialDirectory = rootfolder + @"\sample";
            }
            else
            {
                dlgFileOpen.InitialDirectory = Path.GetDirectoryName(sasdata.Text);
            }
            dlgFileOpen.FileName     = sasdata.Text;
            // The file filter follows the engine: an exefile ending in WPS.EXE (any case) offers
            // .wpd files, anything else .sas7bdat.
            if ( exefile.ToUpper().EndsWith(@"WPS.EXE")) {
                dlgFileOpen.Filter   = "WPS data(*.wpd)|*.wpd";
                dlgFileOpen.Title    = "WPSデータセットを選択してください";
            } else {
                dlgFileOpen.Filter   = "SAS data(*.sas7bdat)|*.sas7bdat";
                dlgFileOpen.Title    = "SASデータセットを選択してください";
            }
            dlgFileOpen.FilterIndex  = 1;
            dlgFileOpen.CheckFileExists = true;
            dlgFileOpen.CheckPathExists = true;

            if (dlgFileOpen.ShowDialog() == DialogResult.OK)
            {
                    // Changing sasdata raises sasdata_TextChanged, which empties outname and
                    // re-runs hissu_chk.
                    sasdata.Text = dlgFileOpen.FileName;

                    // These three values decide the librefs and member name in submit_Click.
                    sasdataname.Text = Path.GetFileNameWithoutExtension(dlgFileOpen.FileName);
                    libdir.Text      = Path.GetDirectoryName(dlgFileOpen.FileName);
                    fext.Text        = Path.GetExtension(dlgFileOpen.FileName);
            }

            // Runs on cancel too: an empty outname is refilled from the current sasdata stem,
            // which is empty when no dataset was ever chosen.
            if ( outname.Text == "" ) { 
              outname.Text    = Path.GetFileNameWithoutExtension(sasdata.Text);
            }
            hissu_chk();
            reset.Visible     = true;
            cancel.Visible    = true;
        }
        /// <summary>
        /// Shows the CSV view button for a non-empty path and clears the output name on every
        /// change, including those made by the constructor and reset_Click.
        /// </summary>
        private void csvdata_TextChanged(object sender, EventArgs e)
        {
            if (csvdata.Text != "")
            {
                csvdisp_btn.Visible  = true;
            }
            outname.Text       = "";
        }
        /// <summary>
        /// Like csvdata_TextChanged for the dataset path, and re-evaluates the run button.
        /// </summary>
        private void sasdata_TextChanged(object sender, EventArgs e)
        {
            if (sasdata.Text != "")
            {
                sasdisp_btn.Visible  = true;
            }
            outname.Text       = "";

            hissu_chk();
        }
        /// <summary>
        /// Serves two roles by button text: in run mode it builds the import program and starts the
        /// job asynchronously; in interrupt mode it asks for confirmation, kills the matching
        /// engine processes and then decides from the output file whether the run had in fact
        /// finished. Saving settings and building the program happen in both modes.
        /// </summary>
        private void submit_Click(object sender, EventArgs e)
        {
            // Resets the dialog answer so that Process_Exited handles the normal end; only a
            // confirmed interrupt turns it into "Y".
            result.Text        = "N";

            // Saving here lets the constructor restore these inputs the next time the form opens.
            Properties.Settings.Default.data_read_inputtype = inputtype.Text;
            Properties.Settings.Default.data_read_csvdata   = csvdata.Text;
            Properties.Settings.Default.data_read_sasdata   = sasdata.Text;

            Properties.Settings.Default.data_read_checkBox1 = check1.Text;
            Properties.Settings.Default.data_read_checkBox2 = check2.Text;

            Properties.Settings.Default.data_read_outname   = outname.Text;
            Properties.Settings.Default.data_read_libdir    = libdir.Text;
            Properties.Settings.Default.data_read_fext      = fext.Text;

            Properties.Settings.Default.Save();

           string rootfolder    = Properties.Settings.Default.rootfolder;

           // Target folder rootfolder\data\<outname>; the 'data' libref of every generated program
           // points here. CreateDirectory does nothing when the folder exists.
           string newfolder2    = rootfolder + @"\data\" + outname.Text;

           Directory.CreateDirectory(newfolder2 + @"\");

            // CSV branch: checkBox1 chooses between the header-aware import and a plain import.
            if ( radio_csvdata.Checked == true && csvdata.Text != ""  ) {
               // firstobs becomes 2 only when both boxes are ticked.
               if ( checkBox1.Checked == true )  { getnames_option.Text = "YES";} else {getnames_option.Text = "NO";}
               if ( checkBox1.Checked == true && checkBox2.Checked == true ) {firstobs_option.Text = "2";} else {  firstobs_option.Text = "1";} 
               if ( getnames_option.Text == "YES" ){
                  // In macro rep, a header of at most 32 characters that starts with a letter or
                  // underscore and continues with letters, digits or underscores (checked
                  // upper-cased) renames VARi to it; any other header keeps VARi and, when it
                  // differs from VARi, labels it with Xi and the header. Example: header 'age' in
                  // column 1 gives rename VAR1=age; header '2nd' in column 2 keeps VAR2 with a
                  // label.
                  code.Text = "libname data " + @" """ + newfolder2 + @"""" + ";" + "\r\n" +
                              "proc import datafile=" + @"""" + csvdata.Text + @""""+ " out=a replace;getnames=YES;datarow=2;guessingrows=32000;run;" + "\r\n" +
                              "proc contents data=a varnum noprint out=a_contents(keep=name varnum);run;" + "\r\n" +
                              "proc sort data=a_contents;by varnum;run;" + "\r\n" +
                              "data _null_;set a_contents end=eee;length a $9;" + "\r\n" +
                              "if trim(name) ne " + "'" + "VAR" + "'" + "||compress(put(varnum,5.)) then do;" + "\r\n" +
                              "nnn+1;" + "\r\n" +
                              "a=compress(" + "'" + "A" + "'" + "||put(nnn,8.));call symput(a,trim(name));" + "\r\n" +
                              "b=compress(" + "'" + "N" + "'" + "||put(nnn,8.));call symput(b,compress(put(varnum,8.)));" + "\r\n" +
                              "end;" + "\r\n" +
                              "if eee then call symput('anum',compress(put(nnn,8.)));run;" + "\r\n" +
                              "%macro repa;" + "\r\n" +
                              "%if &anum > 0 %then %do;proc datasets nolist;modify a;" + "\r\n" +
                              "rename %do i=1 %to &anum.;" + "\r\n" +
                              "%str( &&A&i.=VAR&&N&i. ) " + "\r\n" +
                              "%end; ; run;quit;" + "\r\n" +
                              "%end;" + "\r\n" +
                              "%mend repa;%repa " + "\r\n" +
                              "proc import datafile=" + @"""" + csvdata.Text + @"""" + " out=b replace;getnames=NO;run;" + "\r\n" +
                              "proc contents data=b varnum noprint out=b_contents(keep=name);run;" + "\r\n" +
                              "data _null_;set b_contents end=eee;length b $9;" + "\r\n" +
                              "b=compress(" + "'" + "B" + "'" + "||put(_n_,8.));call symput(b,trim(name));" + "\r\n" +
                              "if eee then call symput('bnum',compress(put(_n_,8.)));run;" + "\r\n" +
                              "proc transpose data=b(obs=1) out=tran_bc(rename=(col1=colc));var _character_;run;" + "\r\n" +
                              "data _null_;set tran_bc end=eee;" + "\r\n" +
                              "length blab $32;blab=compress('BLAB'||put(_n_,8.));" + "\r\n" +
                              "x=compress('X'||put(_n_,8.));" + "\r\n" +
                              "call symput(blab,compbl(trim(colc)));" + "\r\n" +
                              "call symput(x,compbl(trim(_name_)));" + "\r\n" +
                              "run;" + "\r\n" +
                              "%macro rep;" + "\r\n" +
                              "data data." + outname.Text + ";" + "\r\n" +
                              "set a;" + "\r\n" +
                              "%do i=1 %to &bnum;" + "\r\n" +
                              "%let chk=0;" + "\r\n" +
                              "%let a=%bquote(%trim(&&BLAB&i.));" + "\r\n" +
                              "%let len=%length(%bquote(&a));" + "\r\n" +
                              "%if &len.>32 %then %do;%let chk=1;%goto skip;%end;" + "\r\n" +
                              "%else %if &len.<=32 %then %do;" + "\r\n" +
                              "%do j=1 %to &len.;" + "\r\n" +
                              "%let c=%upcase(%substr(%bquote(&&BLAB&i.),&j.,1));" + "\r\n" +
                              "%if &j.=1 %then %do;" + "\r\n" +
                              "%if %bquote(&c.) ne %str(_) and %bquote(&c.) ne %str(A) and %bquote(&c.) ne %str(B) and %bquote(&c.) ne %str(C) and " + "\r\n" +
                              "%bquote(&c.) ne %str(D) and %bquote(&c.) ne %str(E) and %bquote(&c.) ne %str(F) and %bquote(&c.) ne %str(G) and " + "\r\n" +
                              "%bquote(&c.) ne %str(H) and %bquote(&c.) ne %str(I) and %bquote(&c.) ne %str(J) and %bquote(&c.) ne %str(K) and " + "\r\n" +
                              "%bquote(&c.) ne %str(L) and %bquote(&c.) ne %str(M) and %bquote(&c.) ne %str(N) and %bquote(&c.) ne %str(O) and " + "\r\n" +
                              "%bquote(&c.) ne %str(P) and %bquote(&c.) ne %str(Q) and %bquote(&c.) ne %str(R) and %bquote(&c.) ne %str(S) and " + "\r\n" +
                              "%bquote(&c.) ne %str(T) and %bquote(&c.) ne %str(U) and %bquote(&c.) ne %str(V) and %bquote(&c.) ne %str(W) and " + "\r\n" +
                              "%bquote(&c.) ne %str(X) and %bquote(&c.) ne %str(Y) and %bquote(&c.) ne %str(Z)  %then %do;" + "\r\n" +
                              "%let chk=1;%goto skip;" + "\r\n" +
                              "%end;%end;" + "\r\n" +
                              "%else %do;" + "\r\n" +
                              "%if %bquote(&c.) ne %str(_) and %bquote(&c.) ne %str(A) and %bquote(&c.) ne %str(B) and %bquote(&c.) ne %str(C) and " + "\r\n" +
                              "%bquote(&c.) ne %str(D) and %bquote(&c.) ne %str(E) and %bquote(&c.) ne %str(F) and %bquote(&c.) ne %str(G) and " + "\r\n" +
                              "%bquote(&c.) ne %str(H) and %bquote(&c.) ne %str(I) and %bquote(&c.) ne %str(J) and %bquote(&c.) ne %str(K) and " + "\r\n" +
                              "%bquote(&c.) ne %str(L) and %bquote(&c.) ne %str(M) and %bquote(&c.) ne %str(N) and %bquote(&c.) ne %str(O) and " + "\r\n" +
                              "%bquote(&c.) ne %str(P) and %bquote(&c.) ne %str(Q) and %bquote(&c.) ne %str(R) and %bquote(&c.) ne %str(S) and " + "\r\n" +
                              "%bquote(&c.) ne %str(T) and %bquote(&c.) ne %str(U) and %bquote(&c.) ne %str(V) and %bquote(&c.) ne %str(W) and " + "\r\n" +
                              "%bquote(&c.) ne %str(X) and %bquote(&c.) ne %str(Y) and %bquote(&c.) ne %str(Z) and %bquote(&c.) ne %str(0) and " + "\r\n" +
                              "%bquote(&c.) ne %str(1) and %bquote(&c.) ne %str(2) and %bquote(&c.) ne %str(3) and %bquote(&c.) ne %str(4) and " + "\r\n" +
                              "%bquote(&c.) ne %str(5) and %bquote(&c.) ne %str(6) and %bquote(&c.) ne %str(7) and %bquote(&c.) ne %str(8) and " + "\r\n" +
                              "%bquote(&c.) ne %str(9) %then %do;" + "\r\n" +
                              "%let chk=1;%goto skip;" + "\r\n" +
                              "%end;%end;%end;" + "\r\n" +
                              "%str( rename VAR&i.=&&BLAB&i.; ) " + "\r\n" +
                              "%goto skip2;" + "\r\n" +
                              "%end;%skip:" + "\r\n" +
                              "%if VAR&i. ne %bquote(&&BLAB&i.) %then %do;" + "\r\n" +
                              "%str( label VAR&i.=" + @"""" + "&&X&i. &&BLAB&i." + @"""" + "; ) " + "\r\n" +
                              "%end;" + "\r\n" +
                              "%skip2:%end; ; " + "\r\n" +
                              "run;" + "\r\n" +
                              "%mend rep;%rep " + "\r\n" ;
               } else {
                    // Reaching this branch means checkBox1 is unticked, so getnames is NO and
                    // firstobs is 1: every line becomes data and columns keep the importer's
                    // default names.
                    code.Text = "libname data " + @"""" + newfolder2 + @"""" + ";" + "\r\n" +
                        "proc import datafile=" + @"""" + csvdata.Text + @""""+ " out=_data replace;getnames=" + getnames_option.Text + ";guessingrows=32760;run;" + "\r\n" +
                        "data data." + outname.Text + ";set _data(firstobs=" + firstobs_option.Text + ");run;" + "\r\n";
                }
            } else if ( radio_sasdata.Checked == true && sasdata.Text != "" ) {
                // Dataset branch: when the source already lies in the target folder with the
                // engine's extension it is read through the 'data' libref itself; otherwise a
                // second libref 'in' points to the source folder. format _all_ removes format
                // associations and nofmterr keeps missing formats from stopping the step.
                if ( fext.Text == Properties.Settings.Default.datatype ) {
                    if ( libdir.Text == newfolder2 ) {
                        code.Text = "libname data " + @"""" + newfolder2 + @"""" + ";" + "\r\n" +
                                    "options nofmterr;data data." + outname.Text + ";set data." + sasdataname.Text + ";format _all_;run;" + "\r\n";
                     } else {
                        code.Text = "libname data " + @"""" + newfolder2 + @"""" + ";" + "\r\n" +
                                    "libname in " + @"""" + libdir.Text + @"""" + ";" + "\r\n" +
                                    "options nofmterr;data data." + outname.Text + ";set in." + sasdataname.Text + ";format _all_;run;" + "\r\n";
                     }
                 } else {
                        code.Text = "libname data " + @"""" + newfolder2 + @"""" + ";" + "\r\n" +
                                    "libname in " + @"""" + libdir.Text + @"""" + ";" + "\r\n" +
                                    "options nofmterr;data data." + outname.Text + ";set in." + sasdataname.Text + ";format _all_;run;" + "\r\n";
                 }
            }

            // Run mode.
            if (submit.Text == "実行")
            {
                textBox1.Text       = "";
                chuudan.Text        = "N";

                cancel.Visible      = false;

                string exefile       = Properties.Settings.Default.exefile;
                string windir        = Environment.GetEnvironmentVariable("windir");

                StreamWriter p      = new StreamWriter(pgm_sas.Text);

                // For engines other than WPS the log is routed to the terminal so that it reaches
                // standard output, which the form streams into the log box.
                if ( exefile.ToUpper().EndsWith(@"WPS.EXE") ) {
                    p.WriteLine(code.Text);
                }else{
                    p.WriteLine("filename foo terminal;proc printto log=foo new;run;"+ "\r\n" + code.Text);
                }
                p.Close();

                StreamReader sr     = new StreamReader(pgm_sas.Text, System.Text.Encoding.GetEncoding("utf-8"));
                string sas_str      = sr.ReadToEnd();
                sr.Close();
                StreamWriter sw     = new StreamWriter(pgm_sas.Text,false,System.Text.Encoding.GetEncoding(Properties.Settings.Default.settei_encoding));
                sw.Write(sas_str);
                sw.Close();

                // myEvent has to be set before output arrives because process_DataReceived invokes
                // it.
                myEvent = new MyEventHandler(event_DataReceived);

                // A new Process per run: output is read asynchronously line by line, and
                // SynchronizingObject makes Exited run on the UI thread.
                System.Diagnostics.Process process1      = new System.Diagnostics.Process();
                ProcessStartInfo pInfo                    = process1.StartInfo;
                pInfo.FileName                            = submit_bat.Text;
                pInfo.CreateNoWindow                      = true;
                pInfo.UseShellExecute                     = false;
                pInfo.RedirectStandardOutput              = true;

                process1.OutputDataReceived               += new DataReceivedEventHandler(process_DataReceived);

                process1.Start();

                process1.BeginOutputReadLine();
                process1.EnableRaisingEvents              = true;
                process1.SynchronizingObject              = this;
                process1.Exited                           += new System.EventHandler(Process_Exited);

                // The status text stays until Process_Exited or the interrupt path replaces it.
                status.Visible         = true;
                status.Text            = "実行中です";

                // The batch start time is stored as text; parsing it back keeps only what ToString
                // prints, so fractions of a second are lost.
                DateTime Start_time    = process1.StartTime;
                Submit_time.Text       = Start_time.ToString();

                // Fixed time earlier than any run, kept for Process_Exited's missing-file case.
                DateTime Update_time   = DateTime.Parse("2011/7/1 00:00:00");
                Update0.Text           = Update_time.ToString();

                // chk "0" lets the first timer tick, about one second later, switch the button
                // into interrupt mode.
                chk.Text               = "0";

                // The timer is a local that keeps ticking; once chk is "1" later ticks do nothing.
                System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
                timer1.Tick                       += new EventHandler(timer1_Tick);
                timer1.Interval                   = 1000;
                timer1.Enabled                    = true;

                // The button stays hidden until that tick.
                submit.Visible                    = false;
            } else if ( submit.Text == "中断" ) {

                // Interrupt mode: the static reference and chuudan "Y" are set before the modal
                // confirmation, so that Process_Exited disposes the dialog if the job ends while
                // it is open.
                crossInstance                 = this;
                chuudan.Text                  = "Y";
                data_read_chudan.Instance.ShowDialog();

                // Only a "Y" answer acts; any other answer leaves the job running and the button
                // in interrupt mode.
                if (result.Text == "Y") {
                    // Kills only those processes named by the exename setting for which
                    // sas_tools.Started_by_submit returns true for the recorded start time.
                    foreach (Process pro in Process.GetProcessesByName(Properties.Settings.Default.exename))
                    {
                        if ( sas_tools.Started_by_submit(pro, Submit_time.Text) ) {
                            pro.Kill();
                            pro.Close();
                        }
                    }

                    // If the dataset file exists and was written after the start, the run had
                    // finished; the completion steps run here because Process_Exited skips them
                    // once result is "Y".
                    string datafile     = rootfolder + @"\data\" + outname.Text + @"\" + 
                                          outname.Text + Properties.Settings.Default.datatype;
                    if (File.Exists(datafile)){
                        DateTime Update_time0   = File.GetLastWriteTime(datafile);
                        
                        if ( Update_time0 > DateTime.Parse(Submit_time.Text) ) {

                            submit.Visible             = false;
                            textBox1.AppendText("\r\n" + " お知らせ: 実行が終了しました! \r\n");
                            MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            status.Visible             = true;
                            status.Text                = "実行が終了しました";

                            string vardir       = rootfolder + @"\data\" + outname.Text;
                            string varlist      = vardir + @"\varlist.txt";

                            // Follow-up job: lists every variable of the new dataset into
                            // varlist.txt as 'varnum name N|C label', type 1 being numeric.
                            // 'libname library (data)' makes the engine search the target folder
                            // for format catalogs.
                            string pre_code            = "options nofmterr;" + "\r\n" +
                                                         "libname data " + @""""  + vardir + @"""" + ";" + "\r\n";


                            string cont_code       = "libname library (data);" + "\r\n" +
                                  "proc contents data=data." + outname.Text + " noprint out=_contents(keep=name type label varnum);run;proc sort data=_contents;by varnum;run;" + "\r\n";


                            string labname_code    = "data _null_;set _contents;if type=1 then type2='N';else type2='C';" +
                                  "file " + "'" + varlist + "'" +
                                   ";put varnum name type2 label;run;" + "\r\n";

                            string varlist_code   = pre_code + cont_code + labname_code;

                            string windir        = Environment.GetEnvironmentVariable("windir");
                            StreamWriter p      = new StreamWriter(pgm_sas.Text);
                            p.WriteLine(varlist_code);
                            p.Close();

                            ProcessStartInfo pInfo = new ProcessStartInfo();
                            pInfo.FileName = submit_bat.Text;
                            pInfo.CreateNoWindow  = true;
                            pInfo.UseShellExecute = false;
                            Process p1 = Process.Start(pInfo);
                            p1.WaitForExit();

                            // incpgm.log and incpgm.lst in the current directory are removed after
                            // each job.
                            FileInfo incpgm_log2     = new FileInfo("incpgm.log");
                                if (incpgm_log2.Exists) { incpgm_log2.Delete(); }

                            FileInfo incpgm_lst2     = new FileInfo("incpgm.lst");
                                if (incpgm_lst2.Exists) { incpgm_lst2.Delete(); }

                            // Memo text is everything after the first ';' of the code, which drops
                            // the leading libname statement. Example: for code 'libname data
                            // "D:\x";' followed by a line break and 'proc ...', z0 is the ';'
                            // after the path and Substring(z0+1, Length-z0-1) starts at the line
                            // break. 'options nofmterr;' and line breaks are then removed and
                            // '[READDATA] ' is prefixed.
                            int z0              = (code.Text).IndexOf(';');
                            int z1              = (code.Text).Length - z0;
                            string labfintext   = "[READDATA] " + (code.Text).Substring(z0 + 1,z1-1) ;

                            labfintext = labfintext.ToString().Replace("options nofmterr;", "");
                            labfintext = labfintext.ToString().Replace("\r\n", "");
                            StreamWriter h     = new StreamWriter(vardir + @"\" + @"memo.txt");
                            h.WriteLine(labfintext);
                            h.Close();

                            // datetime.txt records the dataset's last write time to the minute.
                            string dir         = vardir + @"\" + @"datetime.txt";
                            StreamWriter p2    = new StreamWriter(dir);
                            p2.WriteLine(Update_time0.ToString("yyyy/MM/dd HH:mm"));
                            p2.Close();

                            MessageBox.Show("データセット " + outname.Text + " を 分析データディレクトリ " +  vardir + " に保存しました", 
                                "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // Completion leaves the form ready for another run, with the overwrite
                            // notice shown.
                            submit.Visible             = true;
                            cancel.Visible             = true;

                            if (File.Exists(datafile)){
                                outname.BackColor       = System.Drawing.Color.LightBlue;
                                textBox1.AppendText("\r\n" + " 注意: 保存データ名 " + outname.Text + 
                                       " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                                outnamedisp_btn.Visible = true;
                                Refresh();
                            }
                        } else {
                            // The file exists but is not newer than the start, so the run counts
                            // as interrupted; because the file exists, the folder delete below is
                            // skipped and the earlier dataset stays.
                            submit.Visible              = false;
                            textBox1.AppendText("\r\n" + " お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                            MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            status.Visible              = true;
                            status.Text                 = "実行を中断しました";
                            try {
                                if ( Directory.Exists( Properties.Settings.Default.rootfolder + @"\data\" + outname.Text ) && ! File.Exists(datafile) ) {
                                        ///******************** ディレクトリの削除 ******************************///
                                        Directory.Delete(Properties.Settings.Default.rootfolder + @"\data\" + outname.Text,true);
                                 }
                            } catch {
                                 MessageBox.Show("ディレクトリ " + Properties.Settings.Default.rootfolder + @"\data\" + 
                                             outname.Text + " を 削除できませんでした. 手動で削除してください." , 
                                             "エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                    } else {
                            // No dataset file at all: the target folder created at run start is
                            // deleted recursively, and a failed delete is reported so the user can
                            // remove it by hand.
                            submit.Visible              = false;
                            textBox1.AppendText("\r\n" + " お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                            MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            status.Visible              = true;
                            status.Text                 = "実行を中断しました";

                            try {
                                if ( Directory.Exists( Properties.Settings.Default.rootfolder + @"\data\" + outname.Text )) {
                                     Directory.Delete(Properties.Settings.Default.rootfolder + @"\data\" + outname.Text,true);
                                 }
                            } catch {
                                 MessageBox.Show("ディレクトリ " + Properties.Settings.Default.rootfolder + @"\data\" + 
                                             outname.Text + " を 削除できませんでした. 手動で削除してください." , 
                                             "エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }

                        // After a confirmed interrupt the button returns to run mode.
                        submit.Text           = "実行";
                        submit.Visible        = true;
                        cancel.Visible        = true;
                        FileInfo incpgm_log   = new FileInfo("incpgm.log");
                            if (incpgm_log.Exists) { incpgm_log.Delete();}
                        FileInfo incpgm_lst   = new FileInfo("incpgm.lst");
                            if (incpgm_lst.Exists) { incpgm_lst.Delete();}

                            if (File.Exists(datafile)){
                                outname.BackColor       = System.Drawing.Color.LightBlue;
                                textBox1.AppendText("\r\n" + " 注意: 保存データ名 " + outname.Text + 
                                       " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                                outnamedisp_btn.Visible = true;
                                Refresh();
                            }
                }

            }
        }
        /// <summary>
        /// Runs on the UI thread: appends one output line and scrolls to the end. The final
        /// callback carries null Data, which appends an empty line.
        /// </summary>
        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {
                textBox1.Text          += e.Data + "\r\n";
                textBox1.SelectionStart = textBox1.Text.Length;
                textBox1.Focus();
                textBox1.ScrollToCaret();
        }

        /// <summary>
        /// Called on a worker thread for each output line; Invoke blocks until myEvent has run on
        /// the UI thread, which keeps lines in order.
        /// </summary>
        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {
                Invoke(myEvent, new object[] { sender, e });
        }
        /// <summary>
        /// Runs on the UI thread after the batch ends. While result is "N" (no confirmed interrupt)
        /// it judges success by whether the dataset file was written after the start, then writes
        /// the varlist, memo and datetime files or reports failure and removes a target folder that
        /// has no dataset. After a confirmed interrupt, submit_Click has already done that work.
        /// </summary>
        private void Process_Exited(object sender, EventArgs e)
        {
            // Disposes the interrupt dialog when it was opened for this run.
            if ( chuudan.Text == "Y" ) { data_read_chudan.Instance.Dispose(); }
                                         
            FileInfo incpgm_log      = new FileInfo("incpgm.log");
                if (incpgm_log.Exists) { incpgm_log.Delete(); }

            FileInfo incpgm_lst      = new FileInfo("incpgm.lst");
                if (incpgm_lst.Exists) { incpgm_lst.Delete(); }

            string rootfolder            = Properties.Settings.Default.rootfolder;

            Process me                   = (Process)sender;
            string datafile              = rootfolder + @"\data\" + outname.Text + @"\" + 
                                           outname.Text + Properties.Settings.Default.datatype;

          if ( result.Text == "N") {

            submit.Visible              = false;
            MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);

            status.Text                 = "実行が終了しました";

            submit.Text                 = "実行";

            // fil_dir and vardir are the same target folder.
            string fil_dir               = rootfolder + @"\data\" + outname.Text;
            string vardir       = rootfolder + @"\data\" + outname.Text;
            string varlist      = vardir + @"\varlist.txt";

            string pre_code            = "options nofmterr;" + "\r\n" +
                                         "libname data " + @""""  + vardir + @"""" + ";" + "\r\n";


            string cont_code       = "libname library (data);" + "\r\n" +
                  "proc contents data=data." + outname.Text + " noprint out=_contents(keep=name type label varnum);run;proc sort data=_contents;by varnum;run;" + "\r\n";


            string labname_code    = "data _null_;set _contents;if type=1 then type2='N';else type2='C';" +
                  "file " + "'" + varlist + "'" +
                   ";put varnum name type2 label;run;" + "\r\n";

            string varlist_code   = pre_code + cont_code + labname_code;


            // A missing file takes the Update0 time, which is earlier than any start, so the run
            // counts as failed.
            FileInfo dir_chk          = new FileInfo(datafile);
            DateTime Update_time1;
            if ( dir_chk.Exists ) {
                     Update_time1           = File.GetLastWriteTime(datafile);
            } else {
                     Update_time1           = DateTime.Parse(Update0.Text);
            }

            // The same newer-than-start test as the interrupt path; a run that rewrote an existing
            // dataset passes only if the write time is later.
            if ( Update_time1 > DateTime.Parse(Submit_time.Text) ) {

                string windir        = Environment.GetEnvironmentVariable("windir");
                StreamWriter p      = new StreamWriter(pgm_sas.Text);
                p.WriteLine(varlist_code);
                p.Close();

                ProcessStartInfo pInfo = new ProcessStartInfo();
                pInfo.FileName = submit_bat.Text;
                pInfo.CreateNoWindow  = true;
                pInfo.UseShellExecute = false;
                Process p1 = Process.Start(pInfo);
                p1.WaitForExit();

                incpgm_log      = new FileInfo("incpgm.log");
                    if (incpgm_log.Exists) { incpgm_log.Delete(); }
                incpgm_lst      = new FileInfo("incpgm.lst");
                    if (incpgm_lst.Exists) { incpgm_lst.Delete(); }
                
                // Same memo derivation as in submit_Click: the text after the first ';' of code,
                // without 'options nofmterr;' and line breaks.
                int z0            = (code.Text).IndexOf(';');
                int z1            = (code.Text).Length - z0;
                string labfintext = "[READDATA] " + (code.Text).Substring(z0 + 1,z1-1) ;
                labfintext        = labfintext.ToString().Replace("options nofmterr;", "");
                labfintext        = labfintext.ToString().Replace("\r\n", "");

                StreamWriter h    = new StreamWriter(fil_dir + @"\" + @"memo.txt");
                h.WriteLine(labfintext);
                h.Close();

                string dir         = fil_dir + @"\" + @"datetime.txt";
                StreamWriter p2    = new StreamWriter(dir);
                p2.WriteLine(Update_time1.ToString("yyyy/MM/dd HH:mm"));
                p2.Close();

                MessageBox.Show("データセット " + outname.Text + " を 分析データディレクトリ " +  fil_dir + " に保存しました", 
                      "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                submit.Visible      = true;
                cancel.Visible      = true;

                if (File.Exists(datafile)){
                    outname.BackColor       = System.Drawing.Color.LightBlue;
                    textBox1.AppendText("\r\n" + " 注意: 保存データ名 " + outname.Text + 
                            " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                    outnamedisp_btn.Visible = true;
                    Refresh();
                }
            } else {
                // Failure: the folder is removed only when no dataset file exists in it, so an
                // older dataset is kept.
                MessageBox.Show("データセット " + outname.Text + " を 分析データディレクトリ " +  fil_dir + " に作成できませんでした", 
                      "エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                 try {
                    if ( Directory.Exists( Properties.Settings.Default.rootfolder + @"\data\" + outname.Text ) && ! File.Exists(datafile) ) {
                        ///******************** ディレクトリの削除 ******************************///
                        Directory.Delete(Properties.Settings.Default.rootfolder + @"\data\" + outname.Text,true);
                    }
                 } catch{
                     MessageBox.Show("ディレクトリ " + Properties.Settings.Default.rootfolder + @"\data\" + 
                              outname.Text + " を 削除できませんでした. 手動で削除してください." , 
                             "エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                 }
            }
            // chk "1" stops a pending timer tick from switching the button to interrupt mode after
            // the run has ended.
            chk.Text                    = "1";
            submit.Text                 = "実行";
            submit.Visible              = true;
            cancel.Visible              = true;
         }
        }
        // デリゲートを定義
        public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);

        /// <summary>
        /// Trims the name, passes the box to sas_tools.Sasname_chk, recolours it, appends the
        /// overwrite notice when the dataset exists and re-evaluates the run button. Assigning
        /// trimmed text raises this handler again only when trimming changed it, so the nested call
        /// already sees the final text. The notice is appended on each change that names an
        /// existing dataset.
        /// </summary>
        private void outname_TextChanged(object sender, EventArgs e)
        {
             outname.Text        = outname.Text.Trim();

            sas_tools cls1         = new sas_tools();
            cls1.Sasname_chk(outname);
            outname.Text        = outname.Text.Trim();
            string rootfolder   = Properties.Settings.Default.rootfolder;

            if ( outname.Text == "" ){
                    outname.BackColor       = System.Drawing.Color.Yellow;
                    outnamedisp_btn.Visible = false;
            } else {
                if ( File.Exists(  rootfolder + @"\data\" + outname.Text + @"\" + 
                             outname.Text + Properties.Settings.Default.datatype) ) {
                    outname.BackColor       = System.Drawing.Color.LightBlue;
                    outnamedisp_btn.Visible = true;
                } else {
                    outname.BackColor       = System.Drawing.Color.White;
                    outnamedisp_btn.Visible = false;
                }
            }
            if ( outname.Text != "" ) { 
                    if (File.Exists( rootfolder + @"\data\" + outname.Text + @"\" + 
                                   outname.Text + Properties.Settings.Default.datatype)){
                        textBox1.AppendText("\r\n" + " 注意: 保存データ名 " + outname.Text + 
                                " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                        outnamedisp_btn.Visible = true;
                        Refresh();
                    } else {
                        outnamedisp_btn.Visible = false;
                    }
            } else {
                        outnamedisp_btn.Visible = false;
            }
            hissu_chk();
        }
        /// <summary>
        /// Closes the form; the button is hidden while a job runs.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Both radios' events reach this handler or the one below; each looks at which radio is
        /// now checked, so the uncheck and check events of one switch end in the same state.
        /// </summary>
        private void radio_csvdata_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_csvdata.Checked) {
                        // inputtype is the value submit_Click saves and the constructor reads
                        // back.
                        inputtype.Text     = "csvdata";
                        csvdata.Visible    = true;
                        csvdata_btn.Visible = true;
            if ( csvdata.Text != ""){
                      csvdisp_btn.Visible  = true;
            } else {
                      csvdisp_btn.Visible  = false;
            }
                        checkBox1.Visible  = true;
            if ( checkBox1.Checked == true ) {  checkBox2.Visible  = false;
            } else                           { checkBox2.Visible   = false;  
            }
                        sasdata.Visible    = false;
                        sasdata_btn.Visible = false;
            if (sasdata.Text != "") {
                      sasdisp_btn.Visible  = false;
            } else {
                      sasdisp_btn.Visible  = false;
            }
            } else if ( radio_sasdata.Checked ) {
                        inputtype.Text     = "sasdata";
                        csvdata.Visible    = false;
                        csvdata_btn.Visible = false;
            if ( csvdata.Text != ""){
                      csvdisp_btn.Visible  = false;
            } else {
                      csvdisp_btn.Visible  = false;
            }
                        // The header checkbox applies to CSV input only.
                        checkBox1.Visible  = false;
            if ( checkBox1.Checked == true ) {  checkBox2.Visible  = false;
            } else                           { checkBox2.Visible   = false;  
            }
                        sasdata.Visible      = true;
                        sasdata_btn.Visible  = true;
            if (sasdata.Text != "") {
                      sasdisp_btn.Visible  = true;
            } else {
                      sasdisp_btn.Visible  = false;
            }
            }
            hissu_chk();
        }
        /// <summary>
        /// Same branching as radio_csvdata_CheckedChanged; either handler leaves inputtype,
        /// visibility and the run button in line with the checked radio.
        /// </summary>
        private void radio_sasdata_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_csvdata.Checked) {
                        inputtype.Text     = "csvdata";
                        csvdata.Visible    = true;
                        csvdata_btn.Visible = true;
            if ( csvdata.Text != ""){
                      csvdisp_btn.Visible  = true;
            } else {
                      csvdisp_btn.Visible  = false;
            }
                        checkBox1.Visible  = true;
                        checkBox2.Visible   = false;  
                        sasdata.Visible    = false;
                        sasdata_btn.Visible = false;
            if (sasdata.Text != "") {
                      sasdisp_btn.Visible  = false;
            } else {
                      sasdisp_btn.Visible  = false;
            }
            } else if ( radio_sasdata.Checked ) {
                        inputtype.Text     = "sasdata";
                        csvdata.Visible    = false;
                        csvdata_btn.Visible = false;
            if ( csvdata.Text != ""){
                      csvdisp_btn.Visible  = false;
            } else {
                      csvdisp_btn.Visible  = false;
            }
                        checkBox1.Visible    = false;
                        checkBox2.Visible    = false;  

                       sasdata.Visible      = true;
                       sasdata_btn.Visible  = true;
            if (sasdata.Text != "") {
                       sasdisp_btn.Visible  = true;
            } else {
                       sasdisp_btn.Visible  = false;
            }
            }
            hissu_chk();
        }

        private void csvdisp_btn_Click(object sender, EventArgs e)
        {
            DialogResult result;
            
            if ( disp_obs.Text == "MAX" ) {
                result = MessageBox.Show("全件のデータを表示しますか？", "確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            } else {
                result = MessageBox.Show("最初の " + disp_obs.Text + " 件のデータを表示しますか？", "確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            }

            if (result == DialogResult.Yes)
            {
                string rootfolder    = Properties.Settings.Default.rootfolder;
                string unicode2ansi = @"data _null_;" + "\r\n" + "infile " + "'" + csvdata.Text + "' missover lrecl=32000;" 
                                  + "\r\n" + "file " + "\"" + rootfolder + @"\html\temp\" + Path.GetFileName(csvdata.Text) + ".txt" +  "\" lrecl=32000;" + "\r\n"; 
                string unicode2ansi2;

                if ( disp_obs.Text == "MAX" ) {
                    unicode2ansi2  =  "input;put _infile_;run;" + "\r\n";
                } else {
                    unicode2ansi2  =  "input;put _infile_;if _N_>" +  disp_obs.Text + " then stop;run;" + "\r\n";
                }

                string allcode   = unicode2ansi + unicode2ansi2;

                string windir2       = Environment.GetEnvironmentVariable("windir2");
                StreamWriter p       = new StreamWriter(pgm_sas.Text);
                p.WriteLine(allcode);
                p.Close();

                StreamReader sr   = new StreamReader(pgm_sas.Text, System.Text.Encoding.GetEncoding("utf-8"));
                string sas_str    = sr.ReadToEnd();
                sr.Close();
                StreamWriter sw   = new StreamWriter(pgm_sas.Text,false,System.Text.Encoding.GetEncoding(Properties.Settings.Default.settei_encoding));
                sw.Write(sas_str);
                sw.Close();

                ProcessStartInfo pInfo = new ProcessStartInfo();
                pInfo.FileName             = submit_bat.Text;
                pInfo.CreateNoWindow       = true;
                pInfo.UseShellExecute      = false;
                Process p1 = Process.Start(pInfo);
                p1.WaitForExit();

                Browse browse          = new Browse("表示",rootfolder + @"\html\temp\" + Path.GetFileName(csvdata.Text) + ".txt");
                // disp_modal "Y" opens a modeless window owned by the active form, so several can
                // stay open; otherwise the window is modal and disposed when closed.
                if (Properties.Settings.Default.disp_modal == "Y") {
                    browse.Owner       = System.Windows.Forms.Form.ActiveForm;
                    browse.Show();
                }else{
                    browse.ShowDialog();
                    browse.Dispose();
                }

                FileInfo incpgm_log      = new FileInfo("incpgm.log");
                    if (incpgm_log.Exists) { incpgm_log.Delete(); }
                FileInfo incpgm_lst      = new FileInfo("incpgm.lst");
                    if (incpgm_lst.Exists) { incpgm_lst.Delete(); }

            }
        }

        /// <summary>
        /// After confirmation, asks sas_tools.Sasdisp to display the saved dataset, passing the
        /// relative folder data\&lt;outname&gt;, the member name and "Y".
        /// </summary>
        private void outnamedisp_btn_Click(object sender, EventArgs e)
        {
            DialogResult result;
            
            if ( disp_obs.Text == "MAX" ) {
                result = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            } else {
                result = MessageBox.Show("コンテンツ情報と最初の " + disp_obs.Text + " 件のデータを表示しますか？", "確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            }

            if (result == DialogResult.Yes)
            {
                sas_tools cls1                 = new sas_tools();
                cls1.Sasdisp(@"data" + @"\" + outname.Text, outname.Text, @"Y");
            }
        }

        /// <summary>
        /// After confirmation, runs a synchronous job that writes an HTML report of the selected
        /// dataset's contents and first rows, copies it into html\temp\&lt;stem&gt;.html and opens
        /// it.
        /// </summary>
        private void sasdisp_btn_Click(object sender, EventArgs e)
        {
            // Paths are rebuilt here from the settings instead of being read from the hidden text
            // boxes.
            string rootfolder    = Properties.Settings.Default.rootfolder;
            string pgm_sas       = rootfolder + @"\pgm.sas";
            string submit_bat    = rootfolder + @"\submit.bat";
            string vardir        = rootfolder + @"\html";
            DialogResult result;
            
            if ( disp_obs.Text == "MAX" ) {
                result = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            } else {
                result = MessageBox.Show("コンテンツ情報と最初の " + disp_obs.Text + " 件のデータを表示しますか？", "確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            }

            if (result == DialogResult.Yes)
            {
            // The sasds libref points at the dataset's folder and the member name is the file
            // stem, so proc contents and proc print read the selected file. The row limit comes
            // from the saved disp_obs setting; "MAX" passes through as obs=MAX.
            string pre_code          = "libname sasds " + @"""" + System.IO.Path.GetDirectoryName(sasdata.Text) + @""";" + "\r\n" +
                                       "options nofmterr;ods listing close;" + "\r\n" +
                                       "ods html body=" + @"""sasdata.html""" + " path=" + @"""" + vardir + @"""" + ";" + "\r\n";
                // With variable labels enabled, proc print gets the label option so column
                // headings show labels.
                if (varlabel_chk.Checked==true) {
                    pre_code            += "title " + @"""" + Path.GetFileNameWithoutExtension(sasdata.Text) + @"""" + ";proc contents data=sasds." + Path.GetFileNameWithoutExtension(sasdata.Text) +
                                             " varnum;run;proc print data=sasds." + Path.GetFileNameWithoutExtension(sasdata.Text) + 
                                             "(obs=" + Properties.Settings.Default.disp_obs + ") label;run;" + "\r\n";
                } else {
                    pre_code            += "title " + @"""" + Path.GetFileNameWithoutExtension(sasdata.Text) + @"""" + ";proc contents data=sasds." + Path.GetFileNameWithoutExtension(sasdata.Text) +
                                             " varnum;run;proc print data=sasds." + Path.GetFileNameWithoutExtension(sasdata.Text) + 
                                             "(obs=" + Properties.Settings.Default.disp_obs + ");run;" + "\r\n";
                }


               // The copy step writes an extra Shift_JIS meta tag just before each line that
               // contains 'charset=', then the line itself.
               pre_code              += "ods html close;" + "\r\n" +
                                        "data _null_;" + "\r\n" +
                                        "infile " + "'" + vardir + @"\sasdata.html" + "'" + " missover lrecl=32000;" + "\r\n" +
                                        "file " + "'" + rootfolder + @"\html\temp\" + Path.GetFileNameWithoutExtension(sasdata.Text) + ".html'" + " lrecl=32000;" + "\r\n" +
                                        "input;" + "\r\n" +
                                        "if index(_infile_,'charset=')>0 then do;" + "\r\n" +
                                        "addline='<META http-equiv=" + @"""" + "Content-Type" + @"""" + " content=" + @"""" + "text/html; charset=Shift_JIS" + @"""" + ">';" + "\r\n" +
                                        "put addline;" + "\r\n" +
                                        "end;" + "\r\n" +
                                        "put _infile_;run;" + "\r\n";

                string windir2       = Environment.GetEnvironmentVariable("windir2");
                StreamWriter p       = new StreamWriter(pgm_sas);
                    p.WriteLine(pre_code);
                    p.Close();

               StreamReader sr   = new StreamReader(pgm_sas , System.Text.Encoding.GetEncoding("utf-8"));
               string sas_str    = sr.ReadToEnd();
               sr.Close();
               StreamWriter sw   = new StreamWriter(pgm_sas,false,System.Text.Encoding.GetEncoding(Properties.Settings.Default.settei_encoding));
               sw.Write(sas_str);
               sw.Close();

               ProcessStartInfo pInfo     = new ProcessStartInfo();
               pInfo.FileName             = submit_bat;
               pInfo.CreateNoWindow       = true;
               pInfo.UseShellExecute      = false;
               Process p1 = Process.Start(pInfo);
               p1.WaitForExit();

               string dir               = rootfolder + @"\html\temp\" + Path.GetFileNameWithoutExtension(sasdata.Text) + ".html";

                Browse browse          = new Browse("表示", dir);
                if (Properties.Settings.Default.disp_modal == "Y") {
                    browse.Owner       = System.Windows.Forms.Form.ActiveForm;
                    browse.Show();
                }else{
                    browse.ShowDialog();
                    browse.Dispose();
                }
            }
        }
        /// <summary>
        /// Mirrors the box into check1 as "true"/"false" for saving; checkBox2 stays hidden either
        /// way.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true){ checkBox2.Visible = false; check1.Text = "true";
            } else                        { checkBox2.Visible = false; check1.Text = "false"; 
            }
        }

        /// <summary>
        /// Clears both paths and the output name, which through the TextChanged handlers hides the
        /// run button, then returns to CSV mode with an empty log.
        /// </summary>
        private void reset_Click(object sender, EventArgs e)
        {
            csvdata.Text      = "";
            sasdata.Text      = "";
            outname.Text      = "";

            radio_csvdata.Checked   = true;
            inputtype.Text          = "csvdata";
            csvdata.Visible         = true;
            csvdata_btn.Visible     = true;
            if ( csvdata.Text != ""){
                      csvdisp_btn.Visible  = true;
            } else {
                      csvdisp_btn.Visible  = false;
            }
                        checkBox1.Visible    = true;
            if ( checkBox1.Checked == true ) {  checkBox2.Visible  = false;
            } else                           { checkBox2.Visible   = false;  
            }
                        sasdata.Visible      = false;
                        sasdata_btn.Visible  = false;
            if (sasdata.Text != "") {
                      sasdisp_btn.Visible  = false;
            } else {
                      sasdisp_btn.Visible  = false;
            }
            textBox1.Text     = "";
        }

        /// <summary>
        /// Stores "true" in check2 on each change of checkBox2, whether it was checked or
        /// unchecked.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            check2.Text = "true";
        }
        /// <summary>
        /// Ticks every second once a run starts; only a tick that finds chk "0" turns the button
        /// into an interrupt button.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if  ( chk.Text == "0") {
                submit.Text         = "中断";
                chk.Text            = "1";
                submit.Visible      = true;
            }
        }

        /// <summary>
        /// Saves the chosen row limit at once; sasdisp_btn_Click reads the saved setting, the other
        /// views read disp_obs.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            disp_obs.Text       = comboBox1.SelectedItem.ToString();
            Properties.Settings.Default.disp_obs  = disp_obs.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Saves the box at once; sasdisp_btn_Click reads the control itself.
        /// </summary>
        private void varlabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            if ( varlabel_chk.Checked == true ) {
                 Properties.Settings.Default.varlabel_chk      = true;
            } else {
                 Properties.Settings.Default.varlabel_chk      = false;
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Saves the box at once; the designer keeps this control hidden.
        /// </summary>
        private void vallabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            if ( vallabel_chk.Checked == true ) {
                 Properties.Settings.Default.vallabel_chk      = true;
            } else {
                 Properties.Settings.Default.vallabel_chk      = false;
            }
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Saved as "Y"/"N" text; both view handlers read the setting rather than the box.
        /// </summary>
        private void disp_modal_CheckedChanged(object sender, EventArgs e)
        {
            if ( disp_modal.Checked == true ) {
                 Properties.Settings.Default.disp_modal      = "Y";
            } else {
                 Properties.Settings.Default.disp_modal      = "N";
            }
            Properties.Settings.Default.Save();
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which holds timer1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       	/// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.outnamedisp_btn = new System.Windows.Forms.Button();
            this.sasdataname = new System.Windows.Forms.Label();
            this.fext = new System.Windows.Forms.Label();
            this.libdir = new System.Windows.Forms.Label();
            this.Update0 = new System.Windows.Forms.Label();
            this.Submit_time = new System.Windows.Forms.Label();
            this.status = new System.Windows.Forms.Label();
            this.code = new System.Windows.Forms.Label();
            this.chuudan = new System.Windows.Forms.Label();
            this.pgm_sas = new System.Windows.Forms.TextBox();
            this.submit_bat = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.outname = new System.Windows.Forms.TextBox();
            this.cancel = new System.Windows.Forms.Button();
            this.submit = new System.Windows.Forms.Button();
            this.reset = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.check2 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.check1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.firstobs_option = new System.Windows.Forms.Label();
            this.getnames_option = new System.Windows.Forms.Label();
            this.inputtype = new System.Windows.Forms.TextBox();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.csvdisp_btn = new System.Windows.Forms.Button();
            this.radio_sasdata = new System.Windows.Forms.RadioButton();
            this.radio_csvdata = new System.Windows.Forms.RadioButton();
            this.sasdata = new System.Windows.Forms.TextBox();
            this.sasdata_btn = new System.Windows.Forms.Button();
            this.csvdata = new System.Windows.Forms.TextBox();
            this.csvdata_btn = new System.Windows.Forms.Button();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.process1 = new System.Diagnostics.Process();
            this.result = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chk = new System.Windows.Forms.Label();
            this.disp_obs = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.varlabel_chk = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.vallabel_chk = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // outnamedisp_btn
            // 
            this.outnamedisp_btn.Location = new System.Drawing.Point(207, 215);
            this.outnamedisp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.outnamedisp_btn.Name = "outnamedisp_btn";
            this.outnamedisp_btn.Size = new System.Drawing.Size(45, 20);
            this.outnamedisp_btn.TabIndex = 5;
            this.outnamedisp_btn.Text = "表示";
            this.outnamedisp_btn.UseVisualStyleBackColor = true;
            this.outnamedisp_btn.Click += new System.EventHandler(this.outnamedisp_btn_Click);
            // 
            // sasdataname
            // 
            this.sasdataname.AutoSize = true;
            this.sasdataname.Location = new System.Drawing.Point(420, 224);
            this.sasdataname.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sasdataname.Name = "sasdataname";
            this.sasdataname.Size = new System.Drawing.Size(72, 12);
            this.sasdataname.TabIndex = 371;
            this.sasdataname.Text = "sasdataname";
            this.sasdataname.Visible = false;
            // 
            // fext
            // 
            this.fext.AutoSize = true;
            this.fext.Location = new System.Drawing.Point(430, 208);
            this.fext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.fext.Name = "fext";
            this.fext.Size = new System.Drawing.Size(25, 12);
            this.fext.TabIndex = 370;
            this.fext.Text = "fext";
            this.fext.Visible = false;
            // 
            // libdir
            // 
            this.libdir.AutoSize = true;
            this.libdir.Location = new System.Drawing.Point(428, 197);
            this.libdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.libdir.Name = "libdir";
            this.libdir.Size = new System.Drawing.Size(30, 12);
            this.libdir.TabIndex = 369;
            this.libdir.Text = "libdir";
            this.libdir.Visible = false;
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(596, 208);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 368;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(534, 208);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 7;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(497, 238);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 7;
            this.status.Text = "status";
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(521, 198);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(10, 12);
            this.code.TabIndex = 365;
            this.code.Text = "?";
            this.code.Visible = false;
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(590, 196);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 364;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(536, 196);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(18, 19);
            this.pgm_sas.TabIndex = 363;
            this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(558, 196);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(25, 19);
            this.submit_bat.TabIndex = 362;
            this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(9, 300);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(659, 170);
            this.textBox1.TabIndex = 11;
            this.textBox1.Text = "textBox1";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label31.Location = new System.Drawing.Point(14, 221);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(69, 12);
            this.label31.TabIndex = 3;
            this.label31.Text = "保存データ名";
            // 
            // outname
            // 
            this.outname.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.outname.Location = new System.Drawing.Point(104, 217);
            this.outname.Margin = new System.Windows.Forms.Padding(2);
            this.outname.MaxLength = 32;
            this.outname.Name = "outname";
            this.outname.Size = new System.Drawing.Size(93, 19);
            this.outname.TabIndex = 4;
            this.outname.TextChanged += new System.EventHandler(this.outname_TextChanged);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(596, 252);
            this.cancel.Margin = new System.Windows.Forms.Padding(2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 9;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(497, 252);
            this.submit.Margin = new System.Windows.Forms.Padding(2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 8;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // reset
            // 
            this.reset.Location = new System.Drawing.Point(510, 23);
            this.reset.Margin = new System.Windows.Forms.Padding(2);
            this.reset.Name = "reset";
            this.reset.Size = new System.Drawing.Size(128, 19);
            this.reset.TabIndex = 1;
            this.reset.Text = "入力指定のリセット";
            this.reset.UseVisualStyleBackColor = true;
            this.reset.Click += new System.EventHandler(this.reset_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(228, 7);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(192, 42);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "データの読込み";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.check2);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.check1);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.firstobs_option);
            this.groupBox1.Controls.Add(this.getnames_option);
            this.groupBox1.Controls.Add(this.inputtype);
            this.groupBox1.Controls.Add(this.sasdisp_btn);
            this.groupBox1.Controls.Add(this.csvdisp_btn);
            this.groupBox1.Controls.Add(this.radio_sasdata);
            this.groupBox1.Controls.Add(this.radio_csvdata);
            this.groupBox1.Controls.Add(this.sasdata);
            this.groupBox1.Controls.Add(this.sasdata_btn);
            this.groupBox1.Controls.Add(this.csvdata);
            this.groupBox1.Controls.Add(this.csvdata_btn);
            this.groupBox1.Location = new System.Drawing.Point(15, 61);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(652, 115);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // check2
            // 
            this.check2.AutoSize = true;
            this.check2.Location = new System.Drawing.Point(602, 46);
            this.check2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.check2.Name = "check2";
            this.check2.Size = new System.Drawing.Size(41, 12);
            this.check2.TabIndex = 509;
            this.check2.Text = "check2";
            this.check2.Visible = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(37, 60);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(460, 16);
            this.checkBox2.TabIndex = 6;
            this.checkBox2.Text = "2行目に変数の型(文字型は\'C\'などのアルファベット、数値型は\'1\'や\'\'(ブランク)が入れて" +
    "あること)";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // check1
            // 
            this.check1.AutoSize = true;
            this.check1.Location = new System.Drawing.Point(597, 36);
            this.check1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.check1.Name = "check1";
            this.check1.Size = new System.Drawing.Size(41, 12);
            this.check1.TabIndex = 508;
            this.check1.Text = "check1";
            this.check1.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(37, 40);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(213, 16);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "1行目に変数ラベル(半角256文字以内)";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // firstobs_option
            // 
            this.firstobs_option.AutoSize = true;
            this.firstobs_option.Location = new System.Drawing.Point(568, 71);
            this.firstobs_option.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.firstobs_option.Name = "firstobs_option";
            this.firstobs_option.Size = new System.Drawing.Size(79, 12);
            this.firstobs_option.TabIndex = 359;
            this.firstobs_option.Text = "firstobs_option";
            this.firstobs_option.Visible = false;
            // 
            // getnames_option
            // 
            this.getnames_option.AutoSize = true;
            this.getnames_option.Location = new System.Drawing.Point(564, 58);
            this.getnames_option.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.getnames_option.Name = "getnames_option";
            this.getnames_option.Size = new System.Drawing.Size(89, 12);
            this.getnames_option.TabIndex = 358;
            this.getnames_option.Text = "getnames_option";
            this.getnames_option.Visible = false;
            // 
            // inputtype
            // 
            this.inputtype.Location = new System.Drawing.Point(4, 40);
            this.inputtype.Margin = new System.Windows.Forms.Padding(2);
            this.inputtype.Name = "inputtype";
            this.inputtype.Size = new System.Drawing.Size(15, 19);
            this.inputtype.TabIndex = 4;
            this.inputtype.Text = "inputtype";
            this.inputtype.Visible = false;
            // 
            // sasdisp_btn
            // 
            this.sasdisp_btn.Location = new System.Drawing.Point(604, 85);
            this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn.Name = "sasdisp_btn";
            this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn.TabIndex = 9;
            this.sasdisp_btn.Text = "表示";
            this.sasdisp_btn.UseVisualStyleBackColor = true;
            this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
            // 
            // csvdisp_btn
            // 
            this.csvdisp_btn.Location = new System.Drawing.Point(604, 14);
            this.csvdisp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.csvdisp_btn.Name = "csvdisp_btn";
            this.csvdisp_btn.Size = new System.Drawing.Size(45, 20);
            this.csvdisp_btn.TabIndex = 3;
            this.csvdisp_btn.Text = "表示";
            this.csvdisp_btn.UseVisualStyleBackColor = true;
            this.csvdisp_btn.Click += new System.EventHandler(this.csvdisp_btn_Click);
            // 
            // radio_sasdata
            // 
            this.radio_sasdata.AutoSize = true;
            this.radio_sasdata.Location = new System.Drawing.Point(4, 87);
            this.radio_sasdata.Margin = new System.Windows.Forms.Padding(2);
            this.radio_sasdata.Name = "radio_sasdata";
            this.radio_sasdata.Size = new System.Drawing.Size(216, 16);
            this.radio_sasdata.TabIndex = 6;
            this.radio_sasdata.TabStop = true;
            this.radio_sasdata.Text = "入力WPSデータセット or SASデータセット";
            this.radio_sasdata.UseVisualStyleBackColor = true;
            this.radio_sasdata.CheckedChanged += new System.EventHandler(this.radio_sasdata_CheckedChanged);
            // 
            // radio_csvdata
            // 
            this.radio_csvdata.AutoSize = true;
            this.radio_csvdata.Location = new System.Drawing.Point(4, 17);
            this.radio_csvdata.Margin = new System.Windows.Forms.Padding(2);
            this.radio_csvdata.Name = "radio_csvdata";
            this.radio_csvdata.Size = new System.Drawing.Size(168, 16);
            this.radio_csvdata.TabIndex = 0;
            this.radio_csvdata.TabStop = true;
            this.radio_csvdata.Text = "入力データファイル (CSV形式)";
            this.radio_csvdata.UseVisualStyleBackColor = true;
            this.radio_csvdata.CheckedChanged += new System.EventHandler(this.radio_csvdata_CheckedChanged);
            // 
            // sasdata
            // 
            this.sasdata.BackColor = System.Drawing.Color.White;
            this.sasdata.Location = new System.Drawing.Point(224, 86);
            this.sasdata.Margin = new System.Windows.Forms.Padding(2);
            this.sasdata.MaxLength = 32;
            this.sasdata.Name = "sasdata";
            this.sasdata.ReadOnly = true;
            this.sasdata.Size = new System.Drawing.Size(324, 19);
            this.sasdata.TabIndex = 7;
            this.sasdata.TextChanged += new System.EventHandler(this.sasdata_TextChanged);
            // 
            // sasdata_btn
            // 
            this.sasdata_btn.Location = new System.Drawing.Point(548, 85);
            this.sasdata_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sasdata_btn.Name = "sasdata_btn";
            this.sasdata_btn.Size = new System.Drawing.Size(45, 20);
            this.sasdata_btn.TabIndex = 8;
            this.sasdata_btn.Text = "...";
            this.sasdata_btn.UseVisualStyleBackColor = true;
            this.sasdata_btn.Click += new System.EventHandler(this.sasdata_btn_Click);
            // 
            // csvdata
            // 
            this.csvdata.BackColor = System.Drawing.Color.White;
            this.csvdata.Location = new System.Drawing.Point(175, 15);
            this.csvdata.Margin = new System.Windows.Forms.Padding(2);
            this.csvdata.MaxLength = 32;
            this.csvdata.Name = "csvdata";
            this.csvdata.ReadOnly = true;
            this.csvdata.Size = new System.Drawing.Size(374, 19);
            this.csvdata.TabIndex = 1;
            this.csvdata.TextChanged += new System.EventHandler(this.csvdata_TextChanged);
            // 
            // csvdata_btn
            // 
            this.csvdata_btn.Location = new System.Drawing.Point(549, 14);
            this.csvdata_btn.Margin = new System.Windows.Forms.Padding(2);
            this.csvdata_btn.Name = "csvdata_btn";
            this.csvdata_btn.Size = new System.Drawing.Size(45, 20);
            this.csvdata_btn.TabIndex = 2;
            this.csvdata_btn.Text = "...";
            this.csvdata_btn.UseVisualStyleBackColor = true;
            this.csvdata_btn.Click += new System.EventHandler(this.csvdata_btn_Click);
            // 
            // dlgFileOpen
            // 
            this.dlgFileOpen.DefaultExt = "csv";
            this.dlgFileOpen.Filter = "csvファイル|*.csv";
            this.dlgFileOpen.InitialDirectory = "C:\\Program Files";
            this.dlgFileOpen.RestoreDirectory = true;
            this.dlgFileOpen.Title = "CSV形式分析対象入力データファイル(*.csv)を選択してください";
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // result
            // 
            this.result.AutoSize = true;
            this.result.Location = new System.Drawing.Point(475, 7);
            this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(34, 12);
            this.result.TabIndex = 507;
            this.result.Text = "result";
            this.result.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(475, 23);
            this.chk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(23, 12);
            this.chk.TabIndex = 508;
            this.chk.Text = "chk";
            this.chk.Visible = false;
            // 
            // disp_obs
            // 
            this.disp_obs.AutoSize = true;
            this.disp_obs.Location = new System.Drawing.Point(420, 7);
            this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_obs.Name = "disp_obs";
            this.disp_obs.Size = new System.Drawing.Size(48, 12);
            this.disp_obs.TabIndex = 625;
            this.disp_obs.Text = "disp_obs";
            this.disp_obs.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(14, 285);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "[ログ]";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.disp_modal);
            this.panel2.Controls.Add(this.varlabel_chk);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.vallabel_chk);
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Location = new System.Drawing.Point(48, 248);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(445, 49);
            this.panel2.TabIndex = 6;
            // 
            // disp_modal
            // 
            this.disp_modal.AutoSize = true;
            this.disp_modal.Location = new System.Drawing.Point(232, 28);
            this.disp_modal.Margin = new System.Windows.Forms.Padding(2);
            this.disp_modal.Name = "disp_modal";
            this.disp_modal.Size = new System.Drawing.Size(115, 16);
            this.disp_modal.TabIndex = 627;
            this.disp_modal.Text = "別々の画面に表示";
            this.disp_modal.UseVisualStyleBackColor = true;
            this.disp_modal.CheckedChanged += new System.EventHandler(this.disp_modal_CheckedChanged);
            // 
            // varlabel_chk
            // 
            this.varlabel_chk.AutoSize = true;
            this.varlabel_chk.Location = new System.Drawing.Point(232, 8);
            this.varlabel_chk.Margin = new System.Windows.Forms.Padding(2);
            this.varlabel_chk.Name = "varlabel_chk";
            this.varlabel_chk.Size = new System.Drawing.Size(110, 16);
            this.varlabel_chk.TabIndex = 2;
            this.varlabel_chk.Text = "変数ラベルの表示";
            this.varlabel_chk.UseVisualStyleBackColor = true;
            this.varlabel_chk.CheckedChanged += new System.EventHandler(this.varlabel_chk_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 10);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(134, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "表示するデータ件数の上限";
            // 
            // vallabel_chk
            // 
            this.vallabel_chk.AutoSize = true;
            this.vallabel_chk.Location = new System.Drawing.Point(342, 8);
            this.vallabel_chk.Margin = new System.Windows.Forms.Padding(2);
            this.vallabel_chk.Name = "vallabel_chk";
            this.vallabel_chk.Size = new System.Drawing.Size(98, 16);
            this.vallabel_chk.TabIndex = 3;
            this.vallabel_chk.Text = "値ラベルの表示";
            this.vallabel_chk.UseVisualStyleBackColor = true;
            this.vallabel_chk.Visible = false;
            this.vallabel_chk.CheckedChanged += new System.EventHandler(this.vallabel_chk_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "1",
            "2",
            "5",
            "10",
            "20",
            "50",
            "100",
            "200",
            "500",
            "MAX"});
            this.comboBox1.Location = new System.Drawing.Point(145, 6);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(55, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // data_read
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(676, 478);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.result);
            this.Controls.Add(this.outnamedisp_btn);
            this.Controls.Add(this.sasdataname);
            this.Controls.Add(this.fext);
            this.Controls.Add(this.libdir);
            this.Controls.Add(this.Update0);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.status);
            this.Controls.Add(this.code);
            this.Controls.Add(this.chuudan);
            this.Controls.Add(this.pgm_sas);
            this.Controls.Add(this.submit_bat);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.outname);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.submit);
            this.Controls.Add(this.reset);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "data_read";
            this.Text = "データ読込み 指定画面";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
