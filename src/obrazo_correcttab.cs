using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
	/// <summary>
	/// Form for one macro. Most of its state lives in control Text values rather than fields, so
	/// handlers communicate by reading and writing controls, and one Text assignment often sets off
	/// further TextChanged handlers.
	/// </summary>
	public class obrazo_correcttab : System.Windows.Forms.Form
	{

        /// <summary>
        /// Backing store for crossInstance. submit_Click sets it to this form just before it shows
        /// correcttab_chudan.
        /// </summary>
        private static obrazo_correcttab _crossInstance;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hidden. Holds the type character of y, read from varlist.txt. target_btn_Click puts a
        /// picked value in double quotes unless this is 'N'. It is saved and restored with the
        /// other parameters.
        /// </summary>
        private System.Windows.Forms.Label ytype;
        private System.Windows.Forms.RadioButton radio_cutoff_MEAN;
        private System.Windows.Forms.RadioButton radio_cutoff_PROP;
        private System.Windows.Forms.TextBox cutoff_value;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Disabled and hidden. Holds the cutoff string that is actually used: a number, 'MEAN' or
        /// 'PROP'. generate_code, hissu_chk and the saved settings all read it, and both
        /// cutoff_value and the three radios write into it.
        /// </summary>
        private System.Windows.Forms.TextBox cutoff;
        private System.Windows.Forms.Button html;
        /// <summary>
        /// Hidden. Holds the macro file path from Settings.SASMACRFILE; generate_code assigns that
        /// path's directory as the stored macro library mstore1.
        /// </summary>
        private System.Windows.Forms.Label lblSASMACR;
        private System.Windows.Forms.Button target_btn;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox title;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button test_btn;
        private System.Windows.Forms.TextBox test;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Hidden. Loaded from Settings, saved on each run and cleared on reset, but generate_code
        /// does not read it.
        /// </summary>
        private System.Windows.Forms.Label fext;
        /// <summary>
        /// Hidden. Handled like fext: loaded, saved and cleared, but not used in the generated
        /// program.
        /// </summary>
        private System.Windows.Forms.Label libdir;
        private System.Windows.Forms.Button pred_btn;
        private System.Windows.Forms.Button y_btn;
        private System.Windows.Forms.TextBox target;
        private System.Windows.Forms.TextBox y;
        private System.Windows.Forms.TextBox modeldir;
        /// <summary>
        /// Hidden flag. It is 'N' during a normal run and 'Y' once the interrupt dialog has been
        /// opened; Process_Exited disposes that dialog when the flag is 'Y'.
        /// </summary>
        private System.Windows.Forms.Label chuudan;
        /// <summary>
        /// Read-only preview of the program. It shows disp_code, the shortened form, rather than
        /// the full code text.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        /// <summary>
        /// Hidden. Holds a fixed timestamp parsed from a literal. Process_Exited uses it in place
        /// of the report time when no report file exists.
        /// </summary>
        private System.Windows.Forms.Label Update0;
        /// <summary>
        /// Hidden. Start time of the running batch process, kept as text. It is used to tell a
        /// freshly written report from an old one, to name the archive folder, and to choose which
        /// processes an interrupt kills.
        /// </summary>
        private System.Windows.Forms.Label Submit_time;
        /// <summary>
        /// Log box. It receives the batch standard output line by line during a run, plus the
        /// form's own notices and warnings.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label status;
        /// <summary>
        /// Shared pick list for every two-click selector. Its contents and selection mode depend on
        /// which selector button filled it last.
        /// </summary>
        private System.Windows.Forms.ListBox varlistBox;
        private System.Windows.Forms.Button data_btn;
        private System.Windows.Forms.Button model_btn;
        /// <summary>
        /// Hidden. Holds the shortened program text that textBox2 displays.
        /// </summary>
        private System.Windows.Forms.Label disp_code;
        /// <summary>
        /// These four hidden boxes hold paths built from the root folder in the constructor.
        /// pgm_sas is the program file that every run and every value lookup overwrites; submit_bat
        /// is the batch file that executes it.
        /// </summary>
        private System.Windows.Forms.TextBox htmldir;
        private System.Windows.Forms.TextBox datadir;
        private System.Windows.Forms.TextBox pgm_sas;
        private System.Windows.Forms.TextBox submit_bat;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button submit;
        /// <summary>
        /// Hidden. Holds the full program text that submit_Click writes to pgm.sas.
        /// </summary>
        private System.Windows.Forms.Label code;
        private System.Windows.Forms.TextBox pred;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox data;
        private System.Windows.Forms.TextBox model;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button count_var_btn;
        private System.Windows.Forms.TextBox count_var;
        private System.Windows.Forms.RadioButton radio_count_1;
        private System.Windows.Forms.RadioButton radio_count_var;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox count;
        private System.Windows.Forms.RadioButton radio_cutoff_value;
        private System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Diagnostics.Process process1; 
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button reset_allparm_btn;
        private System.Windows.Forms.Button sort_btn;
        /// <summary>
        /// Hidden copy of the pick list sorted by variable name. sort_btn_Click swaps it into
        /// varlistBox.
        /// </summary>
        private System.Windows.Forms.ListBox varlistBox2;
        /// <summary>
        /// Hidden copy of the pick list in file order. It is used to restore that order and is the
        /// source from which varlistBox2 is built.
        /// </summary>
        private System.Windows.Forms.ListBox varlistBox1;
        private System.Windows.Forms.Button sasdisp_btn4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox _correct;
        private System.Windows.Forms.Button sasdisp_btn3;
        private System.Windows.Forms.Button sasdisp_btn2;
        private System.Windows.Forms.Button sasdisp_btn;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Hidden answer from the interrupt dialog. submit_Click sets it to 'N' at each run and
        /// treats 'Y' as a request to kill the run; it is exposed through textBoxText.
        /// </summary>
        private System.Windows.Forms.Label result;
        /// <summary>
        /// Hidden one-shot flag for the timer. It is '0' right after a run starts and becomes '1'
        /// once the interrupt button has been shown or the run has ended.
        /// </summary>
        private System.Windows.Forms.Label chk;
        /// <summary>
        /// Designer timer, wired to timer1_Tick and owned by components. submit_Click creates its
        /// own timer with the same handler for each run.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Hidden. Holds the row limit chosen in comboBox1, where 'MAX' means all rows. It is shown
        /// in the data display prompt and saved to Settings.
        /// </summary>
        private System.Windows.Forms.Label disp_obs;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox disp_modal;
        private System.Windows.Forms.CheckBox varlabel_chk;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox vallabel_chk;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button data_where_value_btn;
        private System.Windows.Forms.TextBox data_where_value;
        private System.Windows.Forms.Button data_where_var_btn;
        private System.Windows.Forms.TextBox data_where_var;
        private System.Windows.Forms.ComboBox data_where_hikaku_combo;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Hidden. Holds the comparison operator that actually goes into the where clause, copied
        /// from the selected item of data_where_hikaku_combo.
        /// </summary>
        private System.Windows.Forms.Label data_where_hikaku;
        /// <summary>
        /// Hidden. Holds the type character of the where variable, which decides whether a picked
        /// value is put in quotes.
        /// </summary>
        private System.Windows.Forms.Label data_where_vartype;

        /// <summary>
        /// Has the same signature as DataReceivedEventHandler, so process output can be passed to
        /// the form's thread through Invoke.
        /// </summary>
        public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);
        /// <summary>
        /// Set to event_DataReceived at each run; process_DataReceived invokes it on the form's
        /// thread.
        /// </summary>
        public event MyEventHandler myEvent;

        /// <summary>
        /// Disposes components, which owns timer1, before the base Form cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout and event wiring. The handler hookups made here are what make
        /// Text assignments elsewhere cascade into generate_code and hissu_chk.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ytype = new System.Windows.Forms.Label();
            this.radio_cutoff_value = new System.Windows.Forms.RadioButton();
            this.radio_cutoff_MEAN = new System.Windows.Forms.RadioButton();
            this.radio_cutoff_PROP = new System.Windows.Forms.RadioButton();
            this.cutoff_value = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cutoff = new System.Windows.Forms.TextBox();
            this.html = new System.Windows.Forms.Button();
            this.lblSASMACR = new System.Windows.Forms.Label();
            this.target_btn = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.test_btn = new System.Windows.Forms.Button();
            this.test = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.fext = new System.Windows.Forms.Label();
            this.libdir = new System.Windows.Forms.Label();
            this.pred_btn = new System.Windows.Forms.Button();
            this.y_btn = new System.Windows.Forms.Button();
            this.target = new System.Windows.Forms.TextBox();
            this.y = new System.Windows.Forms.TextBox();
            this.modeldir = new System.Windows.Forms.TextBox();
            this.chuudan = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.Update0 = new System.Windows.Forms.Label();
            this.Submit_time = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.status = new System.Windows.Forms.Label();
            this.varlistBox = new System.Windows.Forms.ListBox();
            this.data_btn = new System.Windows.Forms.Button();
            this.model_btn = new System.Windows.Forms.Button();
            this.disp_code = new System.Windows.Forms.Label();
            this.htmldir = new System.Windows.Forms.TextBox();
            this.datadir = new System.Windows.Forms.TextBox();
            this.pgm_sas = new System.Windows.Forms.TextBox();
            this.submit_bat = new System.Windows.Forms.TextBox();
            this.cancel = new System.Windows.Forms.Button();
            this.submit = new System.Windows.Forms.Button();
            this.code = new System.Windows.Forms.Label();
            this.pred = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.data = new System.Windows.Forms.TextBox();
            this.model = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.count_var_btn = new System.Windows.Forms.Button();
            this.count_var = new System.Windows.Forms.TextBox();
            this.radio_count_1 = new System.Windows.Forms.RadioButton();
            this.radio_count_var = new System.Windows.Forms.RadioButton();
            this.label31 = new System.Windows.Forms.Label();
            this.count = new System.Windows.Forms.TextBox();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.process1 = new System.Diagnostics.Process();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.reset_allparm_btn = new System.Windows.Forms.Button();
            this.sort_btn = new System.Windows.Forms.Button();
            this.varlistBox2 = new System.Windows.Forms.ListBox();
            this.varlistBox1 = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.sasdisp_btn3 = new System.Windows.Forms.Button();
            this.sasdisp_btn2 = new System.Windows.Forms.Button();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.sasdisp_btn4 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this._correct = new System.Windows.Forms.TextBox();
            this.result = new System.Windows.Forms.Label();
            this.chk = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.disp_obs = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.varlabel_chk = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.vallabel_chk = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.data_where_value_btn = new System.Windows.Forms.Button();
            this.data_where_value = new System.Windows.Forms.TextBox();
            this.data_where_var_btn = new System.Windows.Forms.Button();
            this.data_where_var = new System.Windows.Forms.TextBox();
            this.data_where_hikaku_combo = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.data_where_hikaku = new System.Windows.Forms.Label();
            this.data_where_vartype = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ytype
            // 
            this.ytype.AutoSize = true;
            this.ytype.Location = new System.Drawing.Point(602, 22);
            this.ytype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ytype.Name = "ytype";
            this.ytype.Size = new System.Drawing.Size(33, 12);
            this.ytype.TabIndex = 482;
            this.ytype.Text = "ytype";
            this.ytype.Visible = false;
            // 
            // radio_cutoff_value
            // 
            this.radio_cutoff_value.AutoSize = true;
            this.radio_cutoff_value.Location = new System.Drawing.Point(2, 3);
            this.radio_cutoff_value.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radio_cutoff_value.Name = "radio_cutoff_value";
            this.radio_cutoff_value.Size = new System.Drawing.Size(72, 16);
            this.radio_cutoff_value.TabIndex = 0;
            this.radio_cutoff_value.TabStop = true;
            this.radio_cutoff_value.Text = "値(0<~<1)";
            this.radio_cutoff_value.UseVisualStyleBackColor = true;			
            this.radio_cutoff_value.CheckedChanged += new System.EventHandler(this.radio_cutoff_value_CheckedChanged);
            // 
            // radio_cutoff_MEAN
            // 
            this.radio_cutoff_MEAN.AutoSize = true;
            this.radio_cutoff_MEAN.Location = new System.Drawing.Point(187, 3);
            this.radio_cutoff_MEAN.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radio_cutoff_MEAN.Name = "radio_cutoff_MEAN";
            this.radio_cutoff_MEAN.Size = new System.Drawing.Size(87, 16);
            this.radio_cutoff_MEAN.TabIndex = 2;
            this.radio_cutoff_MEAN.TabStop = true;
            this.radio_cutoff_MEAN.Text = "平均(MEAN)";
            this.radio_cutoff_MEAN.UseVisualStyleBackColor = true;			
            this.radio_cutoff_MEAN.CheckedChanged += new System.EventHandler(this.radio_cutoff_MEAN_CheckedChanged);
            // 
            // radio_cutoff_PROP
            // 
            this.radio_cutoff_PROP.AutoSize = true;
            this.radio_cutoff_PROP.Location = new System.Drawing.Point(285, 3);
            this.radio_cutoff_PROP.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radio_cutoff_PROP.Name = "radio_cutoff_PROP";
            this.radio_cutoff_PROP.Size = new System.Drawing.Size(85, 16);
            this.radio_cutoff_PROP.TabIndex = 3;
            this.radio_cutoff_PROP.TabStop = true;
            this.radio_cutoff_PROP.Text = "比例(PROP)";
            this.radio_cutoff_PROP.UseVisualStyleBackColor = true;			
            this.radio_cutoff_PROP.CheckedChanged += new System.EventHandler(this.radio_cutoff_PROP_CheckedChanged);
            // 
            // cutoff_value
            // 
            this.cutoff_value.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cutoff_value.Location = new System.Drawing.Point(74, 2);
            this.cutoff_value.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cutoff_value.Name = "cutoff_value";
            this.cutoff_value.Size = new System.Drawing.Size(93, 19);
            this.cutoff_value.TabIndex = 1;
            this.cutoff_value.TextChanged += new System.EventHandler(this.cutoff_value_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(11, 234);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "最低ターゲット予測出現率(cutoff=)";
            // 
            // cutoff
            // 
            this.cutoff.Enabled = false;
            this.cutoff.Location = new System.Drawing.Point(182, 233);
            this.cutoff.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cutoff.Name = "cutoff";
            this.cutoff.Size = new System.Drawing.Size(17, 19);
            this.cutoff.TabIndex = 31;
            this.cutoff.TextChanged += new System.EventHandler(this.cutoff_TextChanged);
            // 
            // html
            // 
            this.html.Location = new System.Drawing.Point(716, 444);
            this.html.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.html.Name = "html";
            this.html.Size = new System.Drawing.Size(56, 36);
            this.html.TabIndex = 45;
            this.html.Text = "前回\r\n表示";
            this.html.UseVisualStyleBackColor = true;			
            this.html.Click += new System.EventHandler(this.html_Click);
            // 
            // lblSASMACR
            // 
            this.lblSASMACR.AutoSize = true;
            this.lblSASMACR.Location = new System.Drawing.Point(828, 389);
            this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSASMACR.Name = "lblSASMACR";
            this.lblSASMACR.Size = new System.Drawing.Size(28, 12);
            this.lblSASMACR.TabIndex = 472;
            this.lblSASMACR.Text = "obrazo_";
            this.lblSASMACR.Visible = false;
            // 
            // target_btn
            // 
            this.target_btn.Location = new System.Drawing.Point(587, 165);
            this.target_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.target_btn.Name = "target_btn";
            this.target_btn.Size = new System.Drawing.Size(45, 20);
            this.target_btn.TabIndex = 21;
            this.target_btn.Text = "...";
            this.target_btn.UseVisualStyleBackColor = true;
            this.target_btn.Click += new System.EventHandler(this.target_btn_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.Location = new System.Drawing.Point(11, 257);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 12);
            this.label21.TabIndex = 33;
            this.label21.Text = "表示タイトル (title=)";
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(116, 254);
            this.title.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(468, 19);
            this.title.TabIndex = 34;
            this.title.TextChanged += new System.EventHandler(this.title_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(9, 80);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "入力検証モデル (test=)";
            // 
            // test_btn
            // 
            this.test_btn.Location = new System.Drawing.Point(270, 76);
            this.test_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.test_btn.Name = "test_btn";
            this.test_btn.Size = new System.Drawing.Size(45, 20);
            this.test_btn.TabIndex = 8;
            this.test_btn.Text = "...";
            this.test_btn.UseVisualStyleBackColor = true;
            this.test_btn.Click += new System.EventHandler(this.test_btn_Click);
            // 
            // test
            // 
            this.test.BackColor = System.Drawing.Color.White;
            this.test.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.test.Location = new System.Drawing.Point(133, 77);
            this.test.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.test.MaxLength = 32;
            this.test.Name = "test";
            this.test.ReadOnly = true;
            this.test.Size = new System.Drawing.Size(137, 19);
            this.test.TabIndex = 7;
            this.test.TextChanged += new System.EventHandler(this.test_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label34.Location = new System.Drawing.Point(324, 169);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(108, 12);
            this.label34.TabIndex = 19;
            this.label34.Text = "ターゲット値 (target=)";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label35.Location = new System.Drawing.Point(11, 169);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(96, 12);
            this.label35.TabIndex = 16;
            this.label35.Text = "ターゲット変数 (y=)";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.Location = new System.Drawing.Point(9, 120);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(97, 12);
            this.label36.TabIndex = 12;
            this.label36.Text = "入力データ (data=)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(9, 59);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "入力モデル (model=)";
            // 
            // fext
            // 
            this.fext.AutoSize = true;
            this.fext.Location = new System.Drawing.Point(568, 22);
            this.fext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.fext.Name = "fext";
            this.fext.Size = new System.Drawing.Size(25, 12);
            this.fext.TabIndex = 459;
            this.fext.Text = "fext";
            this.fext.Visible = false;
            // 
            // libdir
            // 
            this.libdir.AutoSize = true;
            this.libdir.Location = new System.Drawing.Point(534, 22);
            this.libdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.libdir.Name = "libdir";
            this.libdir.Size = new System.Drawing.Size(30, 12);
            this.libdir.TabIndex = 458;
            this.libdir.Text = "libdir";
            this.libdir.Visible = false;
            // 
            // pred_btn
            // 
            this.pred_btn.Location = new System.Drawing.Point(270, 186);
            this.pred_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pred_btn.Name = "pred_btn";
            this.pred_btn.Size = new System.Drawing.Size(45, 20);
            this.pred_btn.TabIndex = 24;
            this.pred_btn.Text = "...";
            this.pred_btn.UseVisualStyleBackColor = true;
            this.pred_btn.Click += new System.EventHandler(this.pred_btn_Click);
            // 
            // y_btn
            // 
            this.y_btn.Location = new System.Drawing.Point(274, 165);
            this.y_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.y_btn.Name = "y_btn";
            this.y_btn.Size = new System.Drawing.Size(45, 20);
            this.y_btn.TabIndex = 18;
            this.y_btn.Text = "...";
            this.y_btn.UseVisualStyleBackColor = true;
            this.y_btn.Click += new System.EventHandler(this.y_btn_Click);
            // 
            // target
            // 
            this.target.Location = new System.Drawing.Point(436, 166);
            this.target.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.target.Name = "target";
            this.target.Size = new System.Drawing.Size(151, 19);
            this.target.TabIndex = 20;
            this.target.TextChanged += new System.EventHandler(this.target_TextChanged);
            // 
            // y
            // 
            this.y.BackColor = System.Drawing.Color.White;
            this.y.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.y.Location = new System.Drawing.Point(133, 166);
            this.y.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.y.MaxLength = 32;
            this.y.Name = "y";
            this.y.ReadOnly = true;
            this.y.Size = new System.Drawing.Size(137, 19);
            this.y.TabIndex = 17;
            this.y.TextChanged += new System.EventHandler(this.y_TextChanged);
            // 
            // modeldir
            // 
            this.modeldir.Location = new System.Drawing.Point(678, 406);
            this.modeldir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.modeldir.Name = "modeldir";
            this.modeldir.Size = new System.Drawing.Size(28, 19);
            this.modeldir.TabIndex = 451;
            this.modeldir.Text = "C:\\users\\demo_user\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.modeldir.Visible = false;
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(809, 422);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 450;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(11, 316);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(621, 130);
            this.textBox2.TabIndex = 42;
            this.textBox2.Text = "textBox2";
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(768, 422);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 448;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(698, 422);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 447;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(11, 484);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(842, 170);
            this.textBox1.TabIndex = 48;
            this.textBox1.Text = "textBox1";
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(646, 422);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 43;
            this.status.Text = "status";
            // 
            // varlistBox
            // 
            this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.HorizontalScrollbar = true;
            this.varlistBox.ItemHeight = 12;
            this.varlistBox.Location = new System.Drawing.Point(640, 71);
            this.varlistBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.Size = new System.Drawing.Size(213, 316);
            this.varlistBox.TabIndex = 11;
            // 
            // data_btn
            // 
            this.data_btn.Location = new System.Drawing.Point(270, 117);
            this.data_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.data_btn.Name = "data_btn";
            this.data_btn.Size = new System.Drawing.Size(45, 20);
            this.data_btn.TabIndex = 14;
            this.data_btn.Text = "...";
            this.data_btn.UseVisualStyleBackColor = true;
            this.data_btn.Click += new System.EventHandler(this.data_btn_Click);
            // 
            // model_btn
            // 
            this.model_btn.Location = new System.Drawing.Point(270, 55);
            this.model_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.model_btn.Name = "model_btn";
            this.model_btn.Size = new System.Drawing.Size(45, 20);
            this.model_btn.TabIndex = 4;
            this.model_btn.Text = "...";
            this.model_btn.UseVisualStyleBackColor = true;
            this.model_btn.Click += new System.EventHandler(this.model_btn_Click);
            // 
            // disp_code
            // 
            this.disp_code.AutoSize = true;
            this.disp_code.Location = new System.Drawing.Point(782, 390);
            this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_code.Name = "disp_code";
            this.disp_code.Size = new System.Drawing.Size(40, 12);
            this.disp_code.TabIndex = 441;
            this.disp_code.Text = "???????";
            this.disp_code.Visible = false;
            // 
            // htmldir
            // 
            this.htmldir.Location = new System.Drawing.Point(760, 388);
            this.htmldir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.htmldir.Name = "htmldir";
            this.htmldir.Size = new System.Drawing.Size(18, 19);
            this.htmldir.TabIndex = 440;
            this.htmldir.Text = "C:\\users\\demo_user\\documents\\obrazo_tree_batch_wps\\html\r\n";
            this.htmldir.Visible = false;
            // 
            // datadir
            // 
            this.datadir.Location = new System.Drawing.Point(678, 388);
            this.datadir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.datadir.Name = "datadir";
            this.datadir.Size = new System.Drawing.Size(28, 19);
            this.datadir.TabIndex = 439;
            this.datadir.Text = "C:\\users\\demo_user\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.datadir.Visible = false;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(710, 388);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(18, 19);
            this.pgm_sas.TabIndex = 438;
            this.pgm_sas.Text = "C:\\users\\demo_user\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(732, 388);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(25, 19);
            this.submit_bat.TabIndex = 437;
            this.submit_bat.Text = "C:\\users\\demo_user\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(784, 444);
            this.cancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 46;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;			
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(648, 444);
            this.submit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 44;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;			
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(666, 390);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(10, 12);
            this.code.TabIndex = 434;
            this.code.Text = "?";
            this.code.Visible = false;
            // 
            // pred
            // 
            this.pred.BackColor = System.Drawing.Color.White;
            this.pred.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.pred.Location = new System.Drawing.Point(133, 187);
            this.pred.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pred.MaxLength = 32;
            this.pred.Name = "pred";
            this.pred.ReadOnly = true;
            this.pred.Size = new System.Drawing.Size(137, 19);
            this.pred.TabIndex = 23;
            this.pred.TextChanged += new System.EventHandler(this.pred_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(11, 190);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "予測変数名(pred=)";
            // 
            // data
            // 
            this.data.BackColor = System.Drawing.SystemColors.Window;
            this.data.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data.Location = new System.Drawing.Point(133, 117);
            this.data.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.data.MaxLength = 32;
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.Size = new System.Drawing.Size(137, 19);
            this.data.TabIndex = 13;
            this.data.TextChanged += new System.EventHandler(this.data_TextChanged);
            // 
            // model
            // 
            this.model.BackColor = System.Drawing.Color.White;
            this.model.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.model.Location = new System.Drawing.Point(133, 56);
            this.model.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.model.MaxLength = 32;
            this.model.Name = "model";
            this.model.ReadOnly = true;
            this.model.Size = new System.Drawing.Size(137, 19);
            this.model.TabIndex = 3;
            this.model.TextChanged += new System.EventHandler(this.model_TextChanged);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(326, 2);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(97, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "正誤表";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // count_var_btn
            // 
            this.count_var_btn.Enabled = false;
            this.count_var_btn.Location = new System.Drawing.Point(539, 207);
            this.count_var_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.count_var_btn.Name = "count_var_btn";
            this.count_var_btn.Size = new System.Drawing.Size(45, 20);
            this.count_var_btn.TabIndex = 29;
            this.count_var_btn.Text = "...";
            this.count_var_btn.UseVisualStyleBackColor = true;
            this.count_var_btn.Visible = false;
            this.count_var_btn.Click += new System.EventHandler(this.count_var_btn_Click);
            // 
            // count_var
            // 
            this.count_var.Enabled = false;
            this.count_var.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.count_var.Location = new System.Drawing.Point(388, 208);
            this.count_var.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.count_var.MaxLength = 32;
            this.count_var.Name = "count_var";
            this.count_var.Size = new System.Drawing.Size(151, 19);
            this.count_var.TabIndex = 28;
            this.count_var.Visible = false;
            this.count_var.TextChanged += new System.EventHandler(this.count_var_TextChanged);
            // 
            // radio_count_1
            // 
            this.radio_count_1.AutoSize = true;
            this.radio_count_1.Checked = true;
            this.radio_count_1.Location = new System.Drawing.Point(8, 2);
            this.radio_count_1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radio_count_1.Name = "radio_count_1";
            this.radio_count_1.Size = new System.Drawing.Size(29, 16);
            this.radio_count_1.TabIndex = 1;
            this.radio_count_1.TabStop = true;
            this.radio_count_1.Text = "1";
            this.radio_count_1.UseVisualStyleBackColor = true;
            this.radio_count_1.Visible = false;
            // 
            // radio_count_var
            // 
            this.radio_count_var.AutoSize = true;
            this.radio_count_var.Enabled = false;
            this.radio_count_var.Location = new System.Drawing.Point(40, 2);
            this.radio_count_var.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radio_count_var.Name = "radio_count_var";
            this.radio_count_var.Size = new System.Drawing.Size(70, 16);
            this.radio_count_var.TabIndex = 0;
            this.radio_count_var.Text = "重み変数";
            this.radio_count_var.UseVisualStyleBackColor = true;
            this.radio_count_var.Visible = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label31.Location = new System.Drawing.Point(11, 214);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(228, 12);
            this.label31.TabIndex = 25;
            this.label31.Text = "入力データが集計データの場合の重み(count=)";
            this.label31.Visible = false;
            // 
            // count
            // 
            this.count.Location = new System.Drawing.Point(232, 210);
            this.count.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.count.Name = "count";
            this.count.Size = new System.Drawing.Size(26, 19);
            this.count.TabIndex = 26;
            this.count.Text = "_treescore";
            this.count.Visible = false;
            this.count.TextChanged += new System.EventHandler(this.count_TextChanged);
            // 
            // dlgFileOpen
            // 
            this.dlgFileOpen.FileName = "openFileDialog1";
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(11, 302);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 12);
            this.label2.TabIndex = 41;
            this.label2.Text = "[生成コード]";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(11, 470);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 12);
            this.label5.TabIndex = 47;
            this.label5.Text = "[ログ]";
            // 
            // reset_allparm_btn
            // 
            this.reset_allparm_btn.Location = new System.Drawing.Point(725, 19);
            this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
            this.reset_allparm_btn.TabIndex = 1;
            this.reset_allparm_btn.Text = "入力指定のリセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            // 
            // sort_btn
            // 
            this.sort_btn.Location = new System.Drawing.Point(640, 52);
            this.sort_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sort_btn.Name = "sort_btn";
            this.sort_btn.Size = new System.Drawing.Size(213, 19);
            this.sort_btn.TabIndex = 10;
            this.sort_btn.Text = "sort_btn";
            this.sort_btn.UseVisualStyleBackColor = true;
            this.sort_btn.Click += new System.EventHandler(this.sort_btn_Click);
            // 
            // varlistBox2
            // 
            this.varlistBox2.FormattingEnabled = true;
            this.varlistBox2.ItemHeight = 12;
            this.varlistBox2.Location = new System.Drawing.Point(773, 406);
            this.varlistBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.varlistBox2.Name = "varlistBox2";
            this.varlistBox2.Size = new System.Drawing.Size(57, 16);
            this.varlistBox2.TabIndex = 493;
            this.varlistBox2.Visible = false;
            // 
            // varlistBox1
            // 
            this.varlistBox1.FormattingEnabled = true;
            this.varlistBox1.ItemHeight = 12;
            this.varlistBox1.Location = new System.Drawing.Point(710, 405);
            this.varlistBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.varlistBox1.Name = "varlistBox1";
            this.varlistBox1.Size = new System.Drawing.Size(59, 16);
            this.varlistBox1.TabIndex = 492;
            this.varlistBox1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cutoff_value);
            this.panel2.Controls.Add(this.radio_cutoff_value);
            this.panel2.Controls.Add(this.radio_cutoff_PROP);
            this.panel2.Controls.Add(this.radio_cutoff_MEAN);
            this.panel2.Location = new System.Drawing.Point(203, 230);
            this.panel2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(380, 23);
            this.panel2.TabIndex = 32;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radio_count_var);
            this.panel3.Controls.Add(this.radio_count_1);
            this.panel3.Location = new System.Drawing.Point(270, 207);
            this.panel3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(112, 20);
            this.panel3.TabIndex = 27;
            // 
            // sasdisp_btn3
            // 
            this.sasdisp_btn3.Location = new System.Drawing.Point(334, 116);
            this.sasdisp_btn3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sasdisp_btn3.Name = "sasdisp_btn3";
            this.sasdisp_btn3.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn3.TabIndex = 15;
            this.sasdisp_btn3.Text = "表示";
            this.sasdisp_btn3.UseVisualStyleBackColor = true;
            this.sasdisp_btn3.Click += new System.EventHandler(this.sasdisp_btn3_Click);
            // 
            // sasdisp_btn2
            // 
            this.sasdisp_btn2.Location = new System.Drawing.Point(334, 76);
            this.sasdisp_btn2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sasdisp_btn2.Name = "sasdisp_btn2";
            this.sasdisp_btn2.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn2.TabIndex = 9;
            this.sasdisp_btn2.Text = "表示";
            this.sasdisp_btn2.UseVisualStyleBackColor = true;
            this.sasdisp_btn2.Click += new System.EventHandler(this.sasdisp_btn2_Click);
            // 
            // sasdisp_btn
            // 
            this.sasdisp_btn.Location = new System.Drawing.Point(334, 55);
            this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sasdisp_btn.Name = "sasdisp_btn";
            this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn.TabIndex = 5;
            this.sasdisp_btn.Text = "表示";
            this.sasdisp_btn.UseVisualStyleBackColor = true;
            this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
            // 
            // sasdisp_btn4
            // 
            this.sasdisp_btn4.Location = new System.Drawing.Point(538, 277);
            this.sasdisp_btn4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sasdisp_btn4.Name = "sasdisp_btn4";
            this.sasdisp_btn4.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn4.TabIndex = 40;
            this.sasdisp_btn4.Text = "表示";
            this.sasdisp_btn4.UseVisualStyleBackColor = true;
            this.sasdisp_btn4.Click += new System.EventHandler(this.sasdisp_btn4_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(277, 281);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(97, 12);
            this.label13.TabIndex = 38;
            this.label13.Text = "出力正誤表データ ";
            // 
            // _correct
            // 
            this._correct.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._correct.Location = new System.Drawing.Point(377, 278);
            this._correct.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this._correct.MaxLength = 32;
            this._correct.Name = "_correct";
            this._correct.Size = new System.Drawing.Size(151, 19);
            this._correct.TabIndex = 39;
            this._correct.Text = "_CORRECT\r\n";
            this._correct.TextChanged += new System.EventHandler(this._correct_TextChanged);
            // 
            // result
            // 
            this.result.AutoSize = true;
            this.result.Location = new System.Drawing.Point(483, 22);
            this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(34, 12);
            this.result.TabIndex = 510;
            this.result.Text = "result";
            this.result.Visible = false;
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(483, 34);
            this.chk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(23, 12);
            this.chk.TabIndex = 511;
            this.chk.Text = "chk";
            this.chk.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // disp_obs
            // 
            this.disp_obs.AutoSize = true;
            this.disp_obs.Location = new System.Drawing.Point(481, 10);
            this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_obs.Name = "disp_obs";
            this.disp_obs.Size = new System.Drawing.Size(48, 12);
            this.disp_obs.TabIndex = 625;
            this.disp_obs.Text = "disp_obs";
            this.disp_obs.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.disp_modal);
            this.panel4.Controls.Add(this.varlabel_chk);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.vallabel_chk);
            this.panel4.Controls.Add(this.comboBox1);
            this.panel4.Location = new System.Drawing.Point(46, 450);
            this.panel4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(586, 30);
            this.panel4.TabIndex = 628;
            // 
            // disp_modal
            // 
            this.disp_modal.AutoSize = true;
            this.disp_modal.Location = new System.Drawing.Point(465, 8);
            this.disp_modal.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.disp_modal.Name = "disp_modal";
            this.disp_modal.Size = new System.Drawing.Size(115, 16);
            this.disp_modal.TabIndex = 511;
            this.disp_modal.Text = "別々の画面に表示";
            this.disp_modal.UseVisualStyleBackColor = true;
            this.disp_modal.CheckedChanged += new System.EventHandler(this.disp_modal_CheckedChanged);
            // 
            // varlabel_chk
            // 
            this.varlabel_chk.AutoSize = true;
            this.varlabel_chk.Location = new System.Drawing.Point(236, 8);
            this.varlabel_chk.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.varlabel_chk.Name = "varlabel_chk";
            this.varlabel_chk.Size = new System.Drawing.Size(110, 16);
            this.varlabel_chk.TabIndex = 2;
            this.varlabel_chk.Text = "変数ラベルの表示";
            this.varlabel_chk.UseVisualStyleBackColor = true;
            this.varlabel_chk.CheckedChanged += new System.EventHandler(this.varlabel_chk_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 10);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(134, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "表示するデータ件数の上限";
            // 
            // vallabel_chk
            // 
            this.vallabel_chk.AutoSize = true;
            this.vallabel_chk.Location = new System.Drawing.Point(358, 8);
            this.vallabel_chk.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.vallabel_chk.Name = "vallabel_chk";
            this.vallabel_chk.Size = new System.Drawing.Size(98, 16);
            this.vallabel_chk.TabIndex = 3;
            this.vallabel_chk.Text = "値ラベルの表示";
            this.vallabel_chk.UseVisualStyleBackColor = true;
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
            this.comboBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(55, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // data_where_value_btn
            // 
            this.data_where_value_btn.Location = new System.Drawing.Point(494, 138);
            this.data_where_value_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.data_where_value_btn.Name = "data_where_value_btn";
            this.data_where_value_btn.Size = new System.Drawing.Size(45, 19);
            this.data_where_value_btn.TabIndex = 848;
            this.data_where_value_btn.Text = "...";
            this.data_where_value_btn.UseVisualStyleBackColor = true;
            this.data_where_value_btn.Click += new System.EventHandler(this.data_where_value_btn_Click);
            // 
            // data_where_value
            // 
            this.data_where_value.BackColor = System.Drawing.Color.White;
            this.data_where_value.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data_where_value.Location = new System.Drawing.Point(394, 138);
            this.data_where_value.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.data_where_value.MaxLength = 256;
            this.data_where_value.Name = "data_where_value";
            this.data_where_value.Size = new System.Drawing.Size(100, 19);
            this.data_where_value.TabIndex = 847;
            this.data_where_value.TextChanged += new System.EventHandler(this.data_where_value_TextChanged);
            // 
            // data_where_var_btn
            // 
            this.data_where_var_btn.Location = new System.Drawing.Point(270, 138);
            this.data_where_var_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.data_where_var_btn.Name = "data_where_var_btn";
            this.data_where_var_btn.Size = new System.Drawing.Size(45, 19);
            this.data_where_var_btn.TabIndex = 846;
            this.data_where_var_btn.Text = "...";
            this.data_where_var_btn.UseVisualStyleBackColor = true;
            this.data_where_var_btn.Click += new System.EventHandler(this.data_where_var_btn_Click);
            // 
            // data_where_var
            // 
            this.data_where_var.BackColor = System.Drawing.Color.White;
            this.data_where_var.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data_where_var.Location = new System.Drawing.Point(133, 138);
            this.data_where_var.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.data_where_var.MaxLength = 32;
            this.data_where_var.Name = "data_where_var";
            this.data_where_var.ReadOnly = true;
            this.data_where_var.Size = new System.Drawing.Size(137, 19);
            this.data_where_var.TabIndex = 845;
            this.data_where_var.TextChanged += new System.EventHandler(this.data_where_var_TextChanged);
            // 
            // data_where_hikaku_combo
            // 
            this.data_where_hikaku_combo.FormattingEnabled = true;
            this.data_where_hikaku_combo.Items.AddRange(new object[] {
            "=",
            "^=",
            ">",
            ">=",
            "<",
            "<=",
            " "});
            this.data_where_hikaku_combo.Location = new System.Drawing.Point(334, 137);
            this.data_where_hikaku_combo.Name = "data_where_hikaku_combo";
            this.data_where_hikaku_combo.Size = new System.Drawing.Size(43, 20);
            this.data_where_hikaku_combo.TabIndex = 844;
            this.data_where_hikaku_combo.SelectedIndexChanged += new System.EventHandler(this.data_where_hikaku_combo_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(47, 141);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 843;
            this.label14.Text = "where条件";
            // 
            // data_where_hikaku
            // 
            this.data_where_hikaku.AutoSize = true;
            this.data_where_hikaku.Location = new System.Drawing.Point(521, 64);
            this.data_where_hikaku.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.data_where_hikaku.Name = "data_where_hikaku";
            this.data_where_hikaku.Size = new System.Drawing.Size(98, 12);
            this.data_where_hikaku.TabIndex = 850;
            this.data_where_hikaku.Text = "data_where_hikaku";
            this.data_where_hikaku.Visible = false;
            // 
            // data_where_vartype
            // 
            this.data_where_vartype.AutoSize = true;
            this.data_where_vartype.Location = new System.Drawing.Point(521, 52);
            this.data_where_vartype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.data_where_vartype.Name = "data_where_vartype";
            this.data_where_vartype.Size = new System.Drawing.Size(103, 12);
            this.data_where_vartype.TabIndex = 849;
            this.data_where_vartype.Text = "data_where_vartype";
            this.data_where_vartype.Visible = false;
            // 
            // obrazo_correcttab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(865, 665);
            this.Controls.Add(this.data_where_hikaku);
            this.Controls.Add(this.data_where_vartype);
            this.Controls.Add(this.data_where_value_btn);
            this.Controls.Add(this.data_where_value);
            this.Controls.Add(this.data_where_var_btn);
            this.Controls.Add(this.data_where_var);
            this.Controls.Add(this.data_where_hikaku_combo);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.result);
            this.Controls.Add(this.sasdisp_btn4);
            this.Controls.Add(this.label13);
            this.Controls.Add(this._correct);
            this.Controls.Add(this.sasdisp_btn3);
            this.Controls.Add(this.sasdisp_btn2);
            this.Controls.Add(this.sasdisp_btn);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.varlistBox2);
            this.Controls.Add(this.varlistBox1);
            this.Controls.Add(this.sort_btn);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.count_var_btn);
            this.Controls.Add(this.count_var);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.count);
            this.Controls.Add(this.ytype);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cutoff);
            this.Controls.Add(this.html);
            this.Controls.Add(this.lblSASMACR);
            this.Controls.Add(this.target_btn);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.title);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.test_btn);
            this.Controls.Add(this.test);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.fext);
            this.Controls.Add(this.libdir);
            this.Controls.Add(this.pred_btn);
            this.Controls.Add(this.y_btn);
            this.Controls.Add(this.target);
            this.Controls.Add(this.y);
            this.Controls.Add(this.modeldir);
            this.Controls.Add(this.chuudan);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.Update0);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.status);
            this.Controls.Add(this.varlistBox);
            this.Controls.Add(this.data_btn);
            this.Controls.Add(this.model_btn);
            this.Controls.Add(this.disp_code);
            this.Controls.Add(this.htmldir);
            this.Controls.Add(this.datadir);
            this.Controls.Add(this.pgm_sas);
            this.Controls.Add(this.submit_bat);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.submit);
            this.Controls.Add(this.code);
            this.Controls.Add(this.pred);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.data);
            this.Controls.Add(this.model);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "obrazo_correcttab";
            this.Text = "OBRAZO_CORRECTTAB 指定画面";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		//生成コードの作成
		internal void generate_code()
		{
			// Rebuilds code (the full program) and disp_code (the preview) from the current
			// controls. Twelve fragments are filled and then joined in order, so each fragment has
			// a fixed slot.
			string rootfolder = Properties.Settings.Default.rootfolder;
			code.Text = "";
			disp_code.Text = "";
			// Slots 0 to 2 hold library and option statements, slots 3 to 7 the mode-specific
			// macro call and its arguments, and slots 8 to 11 the shared arguments. A slot left
			// empty adds nothing.
			string[] pgm = new string[12];

			// Dataset mode takes precedence: any non-empty data selects it. Model mode is used
			// otherwise, even when model is empty as well.
			if ( data.Text != "" )
			{
			  pgm[0] = "libname data \"" + rootfolder + @"\data\" + data.Text + "\";\r\n" + "options nofmterr;\r\n";
			  // The options mstored and sasmstore point SAS at a stored compiled macro library,
			  // here the directory of the path held in lblSASMACR.
			  pgm[1] = "libname mstore1 \"" + Path.GetDirectoryName(lblSASMACR.Text) + "\";\r\noptions mstored sasmstore=mstore1;\r\n";
			  pgm[2] = "ods listing;\r\n";
			  // Concatenates the input data library ahead of sasuser under the libref library, the
			  // one SAS searches for format catalogs.
			  pgm[3] = "libname library (data sasuser);\r\n";
			  // The where clause is glued together without spaces or checks. With data D1,
			  // variable AGE, operator >= and value 20, the call starts
			  // %dmt_correcttab(data=data.D1(where=(AGE>=20)).
			  if ( data_where_var.Text == "" ){ pgm[3] = pgm[3] + "%dmt_correcttab(data=data." + data.Text; }
			  else { pgm[3] = pgm[3] + "%dmt_correcttab(data=data." + data.Text + "(where=(" + data_where_var.Text + data_where_hikaku.Text + data_where_value.Text + "))"; }
			  pgm[4] = ",y=" + y.Text;
			  pgm[5] = ",target=" + target.Text + "\r\n";
			  if ( pred.Text == "" ){ pgm[6] = ""; } else { pgm[6] = ",pred=" + pred.Text + "\r\n"; }
			  // A count of 1 or an empty count is treated as no weighting and left out.
			  if ( count.Text == "1" || count.Text == "" ){ pgm[7] = ""; } else { pgm[7] = ",count=" + count.Text + "\r\n"; }
			}else
			{
			  // Model mode assigns two libraries, model and test, each pointing at its own folder
			  // under treemodel.
			  pgm[0] = "libname model \"" + rootfolder + @"\treemodel\" + model.Text + "\";\r\n" + "libname test \"" + rootfolder + @"\treemodel\" + test.Text + "\";\r\n" + "options nofmterr;\r\n";
			  pgm[1] = "libname mstore1 \"" + Path.GetDirectoryName(lblSASMACR.Text) + "\";\r\noptions mstored sasmstore=mstore1;\r\n";
			  pgm[2] = "ods listing;\r\n";
			  pgm[3] = "%dmt_correcttab(model=model." + model.Text;
			  // The test argument is dropped when test is empty. Slots 5 to 7 stay empty so that
			  // dataset-only arguments never appear in this mode.
			  if ( test.Text == "" ){ pgm[4] = ""; } else { pgm[4] = ",test=test." + test.Text + "\r\n"; }
			  pgm[5] = "";
			  pgm[6] = "";
			  pgm[7] = "";
			}

			if ( cutoff.Text == "" ){ pgm[8] = ""; } else { pgm[8] = ",cutoff=" + cutoff.Text; }
			if ( title.Text == "" ){ pgm[9] = ""; } else { pgm[9] = ",title=" + title.Text; }
			// language and outpath are always passed. The language comes from Settings, and output
			// goes to the html folder under the root.
			pgm[10] = ",language=" + Properties.Settings.Default.settei_language;
			pgm[11] = ",outpath=" + rootfolder + @"\html" + "\r\n";

			// The full program gets every slot. The preview keeps slot 0 and the non-empty slots 3
			// to 10, dropping the macro library setup, ods listing and outpath. In dataset mode
			// with no title, for example, the preview ends with ,cutoff=0.5,language= and then the
			// closing parenthesis.
			for (int i = 0; i <= 11; i++)
			{
			  code.Text += pgm[i];
			  if ( i == 0 || ( pgm[i] != "" && i >= 3 && i <= 10 ) ){ disp_code.Text += pgm[i]; }
			}
			code.Text += ")\r\n";
			disp_code.Text += ")\r\n";
			textBox2.Text = disp_code.Text;

			// Shows the previous-result button once a filed report exists; this method never hides
			// it.
			if ( File.Exists(rootfolder + @"\html\correcttab\obrazo_correcttab.html") ){ html.Visible = true; }
		}

		//必須項目のチェックと表示切替
		internal void hissu_chk()
		{
			// Recomputes from the current Text values which inputs and buttons are visible and
			// which empty required boxes turn yellow. Every call starts from scratch, so the call
			// order only affects when the screen updates.
			string rootfolder = Properties.Settings.Default.rootfolder;

			// The run button is offered only when there is an output dataset name and a cutoff,
			// plus either model and test, or data, y, target and pred with the where condition
			// either unused or fully given.
			if ( _correct.Text != "" && cutoff.Text != "" &&
			     ( ( model.Text != "" && test.Text != "" ) ||
			       ( data.Text != "" && ( data_where_var.Text == "" || ( data_where_var.Text != "" && data_where_hikaku.Text != "" && data_where_value.Text != "" ) ) &&
			         ( y.Text != "" && target.Text != "" && pred.Text != "" ) ) ) )
			{
			  submit.Visible = true;
			}else
			{
			  submit.Visible = false;
			}

			// There are three layouts. With nothing chosen, only the two entry points show, in
			// yellow. With a model, test also shows. With data, y and pred show, and target
			// appears only after y is set, because target's values are read from y.
			if ( model.Text == "" && data.Text == "" )
			{
			  model_btn.Visible = true;
			  model.Visible = true;
			  data_btn.Visible = true;
			  data.Visible = true;
			  model.BackColor = System.Drawing.Color.Yellow;
			  data.BackColor = System.Drawing.Color.Yellow;
			  test_btn.Visible = false;
			  test.Visible = false;
			  y_btn.Visible = false;
			  y.Visible = false;
			  target_btn.Visible = false;
			  target.Visible = false;
			  pred_btn.Visible = false;
			  pred.Visible = false;
			}else if ( model.Text != "" )
			{
			  model_btn.Visible = true;
			  model.Visible = true;
			  data_btn.Visible = true;
			  data.Visible = true;
			  model.BackColor = System.Drawing.Color.White;
			  data.BackColor = System.Drawing.Color.White;
			  test_btn.Visible = true;
			  test.Visible = true;
			  y_btn.Visible = false;
			  y.Visible = false;
			  target_btn.Visible = false;
			  target.Visible = false;
			  pred_btn.Visible = false;
			  pred.Visible = false;
			  if ( test.Text != "" ){ test.BackColor = System.Drawing.Color.White; } else { test.BackColor = System.Drawing.Color.Yellow; }
			  // The model display button appears only when the dataset file named after the model,
			  // with the extension from Settings.datatype, exists in the model's folder.
			  if ( File.Exists(rootfolder + @"\treemodel\" + model.Text + @"\" + model.Text + Properties.Settings.Default.datatype) )
			  {
			    sasdisp_btn.Visible = true;
			    this.Refresh();
			  }else
			  {
			    sasdisp_btn.Visible = false;
			  }
			}else if ( data.Text != "" )
			{
			  model_btn.Visible = true;
			  model.Visible = true;
			  data_btn.Visible = true;
			  data.Visible = true;
			  model.BackColor = System.Drawing.Color.White;
			  data.BackColor = System.Drawing.Color.White;
			  test_btn.Visible = false;
			  test.Visible = false;
			  y_btn.Visible = true;
			  y.Visible = true;
			  pred_btn.Visible = true;
			  pred.Visible = true;
			  if ( y.Text != "" )
			  {
			    y.BackColor = System.Drawing.Color.White;
			    target_btn.Visible = true;
			    target.Visible = true;
			    if ( target.Text != "" ){ target.BackColor = System.Drawing.Color.White; } else { target.BackColor = System.Drawing.Color.Yellow; }
			  }else
			  {
			    y.BackColor = System.Drawing.Color.Yellow;
			    target_btn.Visible = false;
			    target.Visible = false;
			  }
			  if ( pred.Text != "" ){ pred.BackColor = System.Drawing.Color.White; } else { pred.BackColor = System.Drawing.Color.Yellow; }
			}

			if ( data.Text != "" )
			{
			  // Dataset mode allows only a numeric cutoff. Checking the value radio raises
			  // CheckedChanged whenever the state changes, and that handler copies cutoff_value
			  // into cutoff.
			  radio_cutoff_value.Checked = true;
			  radio_cutoff_MEAN.Visible = false;
			  radio_cutoff_PROP.Visible = false;
			  if ( File.Exists(rootfolder + @"\data\" + data.Text + @"\" + data.Text + Properties.Settings.Default.datatype) )
			  {
			    sasdisp_btn3.Visible = true;
			    this.Refresh();
			  }else
			  {
			    sasdisp_btn3.Visible = false;
			  }
			  label14.Visible = true;
			  data_where_var.Visible = true;
			  data_where_var_btn.Visible = true;
			  // With no where variable, the value is cleared. data_where_value_TextChanged then
			  // calls hissu_chk again, and that second pass stops because the text is already
			  // empty.
			  if ( data_where_var.Text == "" )
			  {
			    data_where_hikaku_combo.Visible = false;
			    data_where_value.Text = "";
			    data_where_value.Visible = false;
			    data_where_value_btn.Visible = false;
			  }else
			  {
			    data_where_hikaku_combo.Visible = true;
			    data_where_value.Visible = true;
			    data_where_value_btn.Visible = true;
			    if ( data_where_value.Text == "" ){ data_where_value.BackColor = System.Drawing.Color.Yellow; } else { data_where_value.BackColor = System.Drawing.Color.White; }
			  }
			}else
			{
			  radio_cutoff_MEAN.Visible = true;
			  radio_cutoff_PROP.Visible = true;
			  sasdisp_btn3.Visible = false;
			  label14.Visible = false;
			  data_where_var.Visible = false;
			  data_where_var_btn.Visible = false;
			  data_where_hikaku_combo.Visible = false;
			  data_where_value.Visible = false;
			  data_where_value_btn.Visible = false;
			}

			// cutoff_value is marked yellow only while the numeric radio is selected, because MEAN
			// and PROP need no number.
			if ( radio_cutoff_value.Checked && cutoff_value.Text == "" ){ cutoff_value.BackColor = System.Drawing.Color.Yellow; }
			else { cutoff_value.BackColor = System.Drawing.Color.White; }

			// The test display button uses the same file check as the model button, applied to the
			// test folder.
			if ( test.Text != "" )
			{
			  if ( File.Exists(rootfolder + @"\treemodel\" + test.Text + @"\" + test.Text + Properties.Settings.Default.datatype) )
			  {
			    sasdisp_btn2.Visible = true;
			    this.Refresh();
			  }else
			  {
			    sasdisp_btn2.Visible = false;
			  }
			}else
			{
			  sasdisp_btn2.Visible = false;
			}
			reset_allparm_btn.Visible = true;
		}

		//押したボタン以外を非表示にする
		internal void otherbtn_invisible(System.Windows.Forms.Button pushbutton)
		{
			// Hides every action button and then shows only pushbutton. While a pick list is open,
			// the user can only finish with that same button or leave through cancel.
			model_btn.Visible = false;
			test_btn.Visible = false;
			data_btn.Visible = false;
			y_btn.Visible = false;
			target_btn.Visible = false;
			pred_btn.Visible = false;
			count_var_btn.Visible = false;
			submit.Visible = false;
			html.Visible = false;
			reset_allparm_btn.Visible = false;
			sasdisp_btn.Visible = false;
			sasdisp_btn2.Visible = false;
			sasdisp_btn3.Visible = false;
			sasdisp_btn4.Visible = false;
			data_where_var_btn.Visible = false;
			data_where_value_btn.Visible = false;
			pushbutton.Visible = true;
		}


		/// <summary>
		/// Builds the form and restores the last saved parameters from Settings. It then drops
		/// references whose folders have disappeared and brings the preview, radios and
		/// highlighting into line with the restored values.
		/// </summary>
		public obrazo_correcttab()
		{
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            string rootfolder = Properties.Settings.Default.rootfolder; //0917
            string exename = Properties.Settings.Default.exefile;

            // Must be set before generate_code runs, because the mstore1 library path is taken
            // from it.
            this.lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;//add0929

            // These paths are fixed relative to the root folder and replace the designer's default
            // texts.
            datadir.Text = rootfolder + @"\data";
            modeldir.Text = rootfolder + @"\treemodel";
            pgm_sas.Text = rootfolder + @"\pgm.sas";
            submit_bat.Text = rootfolder + @"\submit.bat";
            htmldir.Text = rootfolder + @"\html";

			//マクロ指定xmlに格納された値読み出し＝＝＝
			model.Text = Properties.Settings.Default.obrazo_correcttab_model;
			// Each load raises that box's TextChanged handler. The model load above has already
			// reset test and the fields after it, and the loads from here on overwrite those
			// resets. A non-empty stored data clears model and test again through
			// data_TextChanged, so the order of these loads matters.
			test.Text = Properties.Settings.Default.obrazo_correcttab_test;
			data.Text = Properties.Settings.Default.obrazo_correcttab_data;
			y.Text = Properties.Settings.Default.obrazo_correcttab_y;
			target.Text = Properties.Settings.Default.obrazo_correcttab_target;
			pred.Text = Properties.Settings.Default.obrazo_correcttab_pred;
			count.Text = Properties.Settings.Default.obrazo_correcttab_count;
            cutoff.Text = Properties.Settings.Default.obrazo_correcttab_cutoff;
			title.Text = Properties.Settings.Default.obrazo_correcttab_title;
			libdir.Text = Properties.Settings.Default.obrazo_correcttab_libdir;
			fext.Text = Properties.Settings.Default.obrazo_correcttab_fext;
			ytype.Text = Properties.Settings.Default.obrazo_correcttab_ytype;
			_correct.Text = Properties.Settings.Default.obrazo_correcttab_correct;
			disp_obs.Text = Properties.Settings.Default.disp_obs;
			//===

			//0920追加
			data_where_var.Text = Properties.Settings.Default.obrazo_correcttab_data_where_var;
			// The where fields are loaded after data, because data_TextChanged clears them. The
			// stored operator goes into the hidden label and then drives the combo.
			data_where_hikaku.Text = Properties.Settings.Default.obrazo_correcttab_data_where_hikaku;
			data_where_value.Text = Properties.Settings.Default.obrazo_correcttab_data_where_value;

			// Both combos are set from the hidden labels so they show the restored values.
			comboBox1.SelectedItem = disp_obs.Text;
			data_where_hikaku_combo.SelectedItem = data_where_hikaku.Text;

			// Setting Checked raises the CheckedChanged handlers when the state changes; they
			// write the same value back to Settings and save it.
			if ( Properties.Settings.Default.varlabel_chk == true){
			 varlabel_chk.Checked = true;
			}else{
			 varlabel_chk.Checked = false;
			}

			if ( Properties.Settings.Default.vallabel_chk == true){
			 vallabel_chk.Checked = true;
			}else{
			 vallabel_chk.Checked = false;
			}
			if ( Properties.Settings.Default.disp_modal == "Y"){
			 disp_modal.Checked = true;
			}else{
			 disp_modal.Checked = false;
			}

			// If the dataset file of a saved model is gone, every parameter goes back to its
			// default: count 1, cutoff 0.5 and output name _correct.
			if ( model.Text != "" ){ if ( ! File.Exists(@rootfolder + @"\treemodel\" + model.Text + @"\" + model.Text + Properties.Settings.Default.datatype) ){ model.Text = ""; test.Text= "";  data.Text = ""; y.Text = ""; target.Text = ""; pred.Text = ""; count.Text = "1"; cutoff.Text = "0.5"; title.Text = ""; libdir.Text = ""; fext.Text = ""; ytype.Text = ""; _correct.Text="_correct"; data_where_var.Text=""; data_where_hikaku_combo.Text=""; data_where_value.Text="";} }//0921変更
			// A missing test model clears only test.
			if ( test.Text != "" ){ if ( ! File.Exists(@rootfolder + @"\treemodel\" + test.Text + @"\" + test.Text + Properties.Settings.Default.datatype) ){ test.Text= "";} }
			// A missing input dataset clears data and the variable fields that depend on it, and
			// hides the where controls.
			if ( data.Text != "" ){ if ( ! File.Exists(@rootfolder + @"\data\" + data.Text + @"\" + data.Text + Properties.Settings.Default.datatype) ){ data.Text = ""; y.Text = ""; target.Text = ""; pred.Text = "";
																							data_where_var.Visible=false; data_where_var_btn.Visible=false;
																							data_where_hikaku_combo.Visible=false; data_where_value.Visible=false; data_where_value_btn.Visible=false;} }//0918変更 0920変更

			// The form starts with no preview text, a closed pick list, and hidden run, result and
			// count controls. The weight input stays hidden, with radio_count_1 checked.
			code.Text = "";
			disp_code.Text = "";
			varlistBox.Text = "";
			varlistBox.Visible = false;
			status.Visible = false;
			submit.Visible = false;
			html.Visible = false;
			html.Text = "前回" + System.Environment.NewLine + "表示";
			cutoff.Visible = false;
			count_var.Visible = false;
			count.Visible = false;
			radio_count_1.Checked = true;
			radio_count_var.Visible = false;
			count_var_btn.Visible = false;
			// Only a numeric cutoff is mirrored into cutoff_value, because MEAN and PROP have no
			// number to show.
			if ( cutoff.Text != "MEAN" && cutoff.Text != "PROP" ){ cutoff_value.Text = cutoff.Text; }
			textBox1.Text="";

			//0917 追加
			sort_btn.Visible = false;
			sasdisp_btn.Visible = false;
			sasdisp_btn2.Visible = false;
			sasdisp_btn3.Visible = false;
			sasdisp_btn4.Visible = false;

			// The radio is restored after generate_code. Its CheckedChanged handler writes back
			// the same cutoff text and shows or hides cutoff_value to match.
			generate_code();
			if ( cutoff.Text == "MEAN" )
			{
			 this.radio_cutoff_MEAN.Checked = true;
			}else if ( cutoff.Text == "PROP" )
			{
			 this.radio_cutoff_PROP.Checked = true;
			}else
			{
			 // Any other cutoff, including an empty one, selects the numeric radio and is copied
			 // back into cutoff_value.
			 this.radio_cutoff_value.Checked = true;
			 cutoff_value.Text = cutoff.Text;
			}
            hissu_chk();

			//0917 追加
			if ( _correct.Text == "" )
			{
			  // An empty output name is marked yellow. The branches below mark an existing dataset
			  // light blue, write a warning to the log and show its display button, since a run
			  // would overwrite it; a new name is marked white.
			  _correct.BackColor = System.Drawing.Color.Yellow;
			  this.sasdisp_btn4.Visible=false;
			}else if ( File.Exists(rootfolder + @"\correct_data\" + _correct.Text + Properties.Settings.Default.datatype) )
			{
			  _correct.BackColor = System.Drawing.Color.LightBlue;
			  textBox1.AppendText ("\r\n" + " 注意: 正誤表出力データ=" + _correct.Text + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
			  this.sasdisp_btn4.Visible=true;
			  this.Refresh();
			}else
			{
			  _correct.BackColor = System.Drawing.Color.White;
			  this.sasdisp_btn4.Visible=false;
			}

    	}

        /// <summary>
        /// Runs whenever the model name changes, including the constructor's load and every reset.
        /// It abandons any open pick list, switches to model mode, and proposes as test the newest
        /// scoring run that used this model.
        /// </summary>
        private void model_TextChanged(object sender, System.EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder; //0917

			// Every selector goes back to '...', so a half-finished list selection cannot be
			// completed against changed inputs. The same reset opens most handlers below.
			model_btn.Text = "...";
			test_btn.Text = "...";
			data_btn.Text = "...";
			y_btn.Text = "...";
			target_btn.Text = "...";
			pred_btn.Text = "...";
			count_var_btn.Text = "...";
			sort_btn.Visible = false;
			varlistBox.Visible = false;
			// Only a non-empty model clears the dataset-mode fields. pred, cutoff, title and the
			// output name are reset in both cases.
			if (model.Text != "") 
			 {
				test.Text= "";
				data.Text = "";
				y.Text = "";
				target.Text = "";
			 }
			pred.Text = "";
			cutoff.Text = "0.5";
			title.Text = "";
			_correct.Text = "_correct";
			textBox1.Text="";

				//0920検証モデル一覧表示の修正分==
				string pathlist1 = rootfolder + @"\treemodel";
				ArrayList datelist_ar1 = new ArrayList();

				string memopath = "";
				string[] memopath2;
				string[] sortlist;
				string sortlist2;
				string model_disp;
				string model_path;


        		// Each folder under treemodel counts as one run and is opened for memo.txt and
        		// datetime.txt. Only the last line of each file is kept.
        		foreach ( string flist in Directory.GetDirectories(pathlist1) ){ datelist_ar1.Add(flist + System.Environment.NewLine); }
				for (int i=0; i<datelist_ar1.Count; i++) { datelist_ar1[i] = datelist_ar1[i].ToString().Replace(System.Environment.NewLine, ""); }

				memopath2 = new string[datelist_ar1.Count];
				for (int i=0; i<datelist_ar1.Count; i++) {
					using(FileStream objFileStream = new FileStream(datelist_ar1[i]+ @"\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					   using(StreamReader objStreamReader = new StreamReader(objFileStream))
					    {
					    while( (memopath = objStreamReader.ReadLine()) != null)
							{ memopath2[i] = memopath; }
					    }
				}

				string[] timelist = new string[datelist_ar1.Count];
				for (int i=0; i<datelist_ar1.Count; i++) {
					using(FileStream objFileStream = new FileStream(datelist_ar1[i]+ @"\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					   using(StreamReader objStreamReader = new StreamReader(objFileStream))
					    {
					    while( (memopath = objStreamReader.ReadLine()) != null)
							{ timelist[i] = memopath;	}
					    }
				}

				sortlist = new string[datelist_ar1.Count];
				// Each entry is built as the run time, a seven-character marker, the folder name,
				// a second seven-character marker, and the memo. Sorting these strings therefore
				// orders the runs by their datetime.txt text.
				for (int i=0; i<datelist_ar1.Count; i++) { sortlist[i] = timelist[i] + "{}ｷ*ｷ{}" + System.IO.Path.GetFileName(datelist_ar1[i].ToString()) + "//ｷ*ｷ//" + memopath2[i]; }

				Array.Sort(sortlist);

				// Walks from the end of the sorted array, so the newest run is checked first and
				// the first match wins.
				for (int i=datelist_ar1.Count-1; i>=0 ; i--) {sortlist2=sortlist[i].ToString();
					int foundPosition0 = sortlist2.IndexOf("{}ｷ*ｷ{}");
					int foundPosition1 = sortlist2.IndexOf("//ｷ*ｷ//");
					// When the time part is empty, the first marker sits at position 0. Either
					// branch cuts out the folder name between the two markers and the memo after
					// the second marker.
					if (foundPosition0 == 0){ model_path=sortlist2.Substring(7, foundPosition1-7 ); model_disp=sortlist2.Substring(foundPosition1+7, sortlist2.Length-(foundPosition1+7) ); }
					else {model_path=sortlist2.Substring(foundPosition0+7, foundPosition1-(foundPosition0+7)); model_disp=sortlist2.Substring(foundPosition1+7, sortlist2.Length-(foundPosition1+7) );}
					// Only memos containing both model= and %dmt_treescore are considered. The
					// model value is read up to the next comma or 42 characters, and the part
					// after its first dot is compared case-insensitively, so model=model.M1,data=
					// yields M1. With no dot, the whole value is compared.
					if (model_disp.IndexOf("model=") >= 0 && model_disp.IndexOf("%dmt_treescore") >= 0 ){
					 int model_start= model_disp.IndexOf("model=");
					 string model_extract="";
					 for (int j=0; j<=41 && model_start+6+j < model_disp.Length; j++){ if (model_disp.Substring(model_start+6+j, 1) != "," ) { model_extract += model_disp.Substring(model_start+6+j, 1);} else { break;} }
					 model_extract = model_extract.Substring( model_extract.IndexOf(".")+1 , model_extract.Length-1-model_extract.IndexOf(".") );
						if (model_extract.ToUpper() == model.Text.ToUpper() ) {
						 // Setting test raises test_TextChanged, which regenerates the program.
						 // The break keeps older runs from overriding this match.
						 test.Text = model_path;
						 break;
						}
					}
				}

			generate_code();
			hissu_chk();

    	}

        /// <summary>
        /// A new test model only needs the open list abandoned and the preview and layout
        /// refreshed.
        /// </summary>
        private void test_TextChanged(object sender, System.EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder; //0917
			model_btn.Text = "...";
			test_btn.Text = "...";
			data_btn.Text = "...";
			y_btn.Text = "...";
			target_btn.Text = "...";
			pred_btn.Text = "...";
			count_var_btn.Text = "...";
			sort_btn.Visible = false;
			varlistBox.Visible = false;

			generate_code();
			hissu_chk();

    	}


        /// <summary>
        /// Starting on a new dataset discards the where condition and the dataset-mode variables,
        /// sets the operator back to '=', and leaves model mode when data is non-empty.
        /// </summary>
        private void data_TextChanged(object sender, System.EventArgs e)
        {
			model_btn.Text = "...";
			test_btn.Text = "...";
			data_btn.Text = "...";
			y_btn.Text = "...";
			target_btn.Text = "...";
			pred_btn.Text = "...";
			count_var_btn.Text = "...";
			sort_btn.Visible = false;
			varlistBox.Visible = false;

			data_where_var.Text="";
			data_where_var_btn.Text = "...";
			data_where_hikaku_combo.Text="=";
			data_where_value.Text="";
			data_where_value_btn.Text = "...";

			// Clearing model here raises model_TextChanged. With an empty model that handler
			// leaves data alone, but it resets pred, cutoff, title and the output name.
			if (data.Text != "") { model.Text = ""; test.Text = ""; }
			y.Text = "";
			target.Text = "";
			pred.Text = "";
			cutoff.Text = "0.5";
			title.Text = "";
			_correct.Text = "_correct";
			textBox1.Text="";

			generate_code();
			hissu_chk();
    	}

        /// <summary>
        /// Unlike data_TextChanged, a new y does not clear target or pred; only the preview and
        /// layout are refreshed.
        /// </summary>
        private void y_TextChanged(object sender, System.EventArgs e)
        {
			model_btn.Text = "...";
			test_btn.Text = "...";
			data_btn.Text = "...";
			y_btn.Text = "...";
			target_btn.Text = "...";
			pred_btn.Text = "...";
			count_var_btn.Text = "...";
			sort_btn.Visible = false;
			varlistBox.Visible = false;

			generate_code();
			hissu_chk();

    	}

        /// <summary>
        /// Trimming reassigns Text, which raises this handler once more; the second pass finds
        /// nothing to trim.
        /// </summary>
        private void target_TextChanged(object sender, System.EventArgs e)
        {
			target.Text = target.Text.Trim();
			model_btn.Text = "...";
			test_btn.Text = "...";
			data_btn.Text = "...";
			y_btn.Text = "...";
			target_btn.Text = "...";
			pred_btn.Text = "...";
			count_var_btn.Text = "...";
			sort_btn.Visible = false;
			varlistBox.Visible = false;

			generate_code();
			hissu_chk();

    	}

        private void pred_TextChanged(object sender, System.EventArgs e)
        {
			model_btn.Text = "...";
			test_btn.Text = "...";
			data_btn.Text = "...";
			y_btn.Text = "...";
			target_btn.Text = "...";
			pred_btn.Text = "...";
			count_var_btn.Text = "...";
			sort_btn.Visible = false;
			varlistBox.Visible = false;

			generate_code();
			hissu_chk();

    	}

        private void count_TextChanged(object sender, System.EventArgs e)
        {
    	}


        /// <summary>
        /// Every cutoff edit, whether from cutoff_value or from the radios, arrives here, so this
        /// is where the cutoff reaches the preview and the run button.
        /// </summary>
        private void cutoff_TextChanged(object sender, System.EventArgs e)
        {
			model_btn.Text = "...";
			test_btn.Text = "...";
			data_btn.Text = "...";
			y_btn.Text = "...";
			target_btn.Text = "...";
			pred_btn.Text = "...";
			count_var_btn.Text = "...";
			sort_btn.Visible = false;
			varlistBox.Visible = false;

			generate_code();
			hissu_chk();

    	}
        /// <summary>
        /// The title is passed unquoted as title=, so its text goes into the macro call exactly as
        /// typed.
        /// </summary>
        private void title_TextChanged(object sender, System.EventArgs e)
        {
			model_btn.Text = "...";
			test_btn.Text = "...";
			data_btn.Text = "...";
			y_btn.Text = "...";
			target_btn.Text = "...";
			pred_btn.Text = "...";
			count_var_btn.Text = "...";
			sort_btn.Visible = false;
			varlistBox.Visible = false;

			generate_code();
			hissu_chk();
    	}


        /// <summary>
        /// Copies the trimmed entry into cutoff. This handler does not regenerate the program
        /// itself, because that assignment raises cutoff_TextChanged, which does.
        /// </summary>
        private void cutoff_value_TextChanged(object sender, System.EventArgs e)
        {
			cutoff_value.Text = cutoff_value.Text.Trim();

		//suutipos
			sas_tools obj = new sas_tools();
		    // The box is passed to sas_tools.Suutipos_chk before its value is copied into cutoff.
		    obj.Suutipos_chk(cutoff_value);
		//
			model_btn.Text = "...";
			test_btn.Text = "...";
			data_btn.Text = "...";
			y_btn.Text = "...";
			target_btn.Text = "...";
			pred_btn.Text = "...";
			count_var_btn.Text = "...";
			sort_btn.Visible = false;
			varlistBox.Visible = false;

			cutoff.Text=cutoff_value.Text;
    	}

        private void count_var_TextChanged(object sender, System.EventArgs e)
        {
    	}

        /// <summary>
        /// Hands the current name to the loadmodel dialog through Settings.selected_item1 and reads
        /// the choice back from the same setting after the modal dialog closes. Assigning it to
        /// model raises model_TextChanged only when the name actually changed.
        /// </summary>
        private void model_btn_Click(object sender, System.EventArgs e)
        {
			string rootfolder = Properties.Settings.Default.rootfolder; //0917

			Properties.Settings.Default.selected_item1 = model.Text;

			//Formのインスタンス化
			loadmodel frm= new loadmodel('O');

			//Formを表示
			frm.ShowDialog();
			//Formを破棄
			frm.Dispose();
			model.Text = Properties.Settings.Default.selected_item1;
			if ( File.Exists(@rootfolder + @"\html\correcttab\obrazo_correcttab.html") ){ html.Visible = true;} else { html.Visible = false;}
			cancel.Visible = true;
			hissu_chk();
			reset_allparm_btn.Visible=true;

		}

        /// <summary>
        /// Same round trip through selected_item1 as model_btn_Click, for the test model.
        /// </summary>
        private void test_btn_Click(object sender, System.EventArgs e)
        {
			string rootfolder = Properties.Settings.Default.rootfolder; //0917

			Properties.Settings.Default.selected_item1 = test.Text;

			//Formのインスタンス化
			loadmodel frm= new loadmodel('O');

			//Formを表示
			frm.ShowDialog();
			//Formを破棄
			frm.Dispose();
			test.Text = Properties.Settings.Default.selected_item1;
			if ( File.Exists(@rootfolder + @"\html\correcttab\obrazo_correcttab.html") ){ html.Visible = true;} else { html.Visible = false;}
			cancel.Visible = true;
			hissu_chk();
			reset_allparm_btn.Visible=true;

		}

        /// <summary>
        /// Same round trip through selected_item1, using loaddata. A changed dataset raises
        /// data_TextChanged, which leaves model mode.
        /// </summary>
        private void data_btn_Click(object sender, System.EventArgs e)
        {
			string rootfolder = Properties.Settings.Default.rootfolder; //0917

			Properties.Settings.Default.selected_item1 = data.Text;

			//Formのインスタンス化
			loaddata frm= new loaddata(' ');

			//Formを表示
			frm.ShowDialog();
			//Formを破棄
			frm.Dispose();
			data.Text = Properties.Settings.Default.selected_item1;
			if ( File.Exists(@rootfolder + @"\html\correcttab\obrazo_correcttab.html") ){ html.Visible = true;} else { html.Visible = false;}
			cancel.Visible = true;
			hissu_chk();
			reset_allparm_btn.Visible=true;

		}

		/// <summary>
		/// Two-click selector. The '...' click fills the pick list with the dataset's variables;
		/// the 'セット' click copies the selected one into y and its type into ytype.
		/// </summary>
		private void y_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(y_btn);

			this.SelectNextControl(this.ActiveControl, false, true, true, true);
			string rootfolder = Properties.Settings.Default.rootfolder; //0917
			string memopath   = rootfolder + @"\y.txt";
			varlistBox.SelectionMode = SelectionMode.One;

			if (y_btn.Text == "...")
			{
					  // varlist.txt is read as Shift_JIS. Each line is space-separated, with the
					  // variable name in the second field and its type in the third.
					  memopath   = rootfolder + @"\data\" + data.Text  + @"\varlist.txt";
					  varlistBox.Visible=true;

					string line = "";
		            ArrayList arrayList1 = new ArrayList();
					varlistBox.Items.Clear();
					varlistBox1.Items.Clear();//0917追加 varlistBox1の内容表示None_disp用に追加
					varlistBox2.Items.Clear();//0917追加
					try{
						 using(FileStream objFileStream = new FileStream(memopath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
						   using(StreamReader objStreamReader = new StreamReader(objFileStream , Encoding.GetEncoding("Shift_JIS")))
						    {
						    while( (line  = objStreamReader.ReadLine()) != null)
							{
							  arrayList1.Add(line);
							}
						    }

						// The current y is left out so it cannot be picked again. varlistBox1
						// keeps the file order.
						for (int i = 0; i < arrayList1.Count; i++) {if (arrayList1[i].ToString().Split(' ')[1] != y.Text) {
							varlistBox.Items.Add(arrayList1[i]);
							varlistBox1.Items.Add(arrayList1[i]);//0917追加
							}
						}
						string[] cc = new string[varlistBox.Items.Count ];
						// To sort by name, each line is rebuilt with the name first, sorted, and
						// rebuilt in the file's field order. So 3 AGE N Age becomes AGE 3 N Age
						// for sorting and 3 AGE N Age again in varlistBox2.
						if (varlistBox.Items.Count  >= 1){for (int i = 0; i < varlistBox.Items.Count ; i++) { string[] dd = varlistBox1.Items[i].ToString().Split(' ');
																										cc[i ] = dd[1]; for (int ii = 0; ii < dd.Length; ii++) {if (ii!=1){cc[i ] = cc[i ]  + " " + dd[ii];}}

						}
						Array.Sort(cc);
						for (int i = 0; i < varlistBox.Items.Count ; i++) { string[] ee = cc[i ].Split(' ');
																										cc[i ] =ee[1]; for (int ii = 0; ii < ee.Length; ii++) {if (ii!=1){cc[i ] = cc[i ]  + " " + ee[ii];}}
																										varlistBox2.Items.Add(cc[i ]);}
						}
					}catch{}

					  // Any failure while reading or splitting ends the fill silently, keeping
					  // whatever was added so far. The [クリア] entry is appended in every case and
					  // empties the field when chosen.
					  varlistBox.Items.Add("[クリア]");
					  varlistBox1.Items.Add("[クリア]");//0917追加
					  varlistBox2.Items.Add("[クリア]");//0917追加

					  y_btn.Text = "セット";

			          //0917　追加
					  sort_btn.Text = "ABC順に並べ替え";
					  sort_btn.Visible = true;

              varlistBox.Refresh();
			}else if (y_btn.Text == "セット")
			 {
				     int foundPosition1;
					 string line, line1="";
					 // The text between the first and second spaces is the name, and the first
					 // character after it is the type, so 3 AGE N Age gives y AGE and ytype N.
					 // With nothing selected, y is left unchanged.
					 for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
					 {
					  line=varlistBox.SelectedItems[i].ToString();
					  if (line == "[クリア]"){ y.Text = ""; break;}
					  foundPosition1 = line.IndexOf(" ");
					  string line2=line.Substring(foundPosition1+1);
					  foundPosition1 = line2.IndexOf(" ");
					  line1= line2.Substring(0, foundPosition1);
				      y.Text = line1;
					  ytype.Text = line2.Substring(foundPosition1+1,1);
					 }
					y_btn.Text = "...";

					  varlistBox.Visible = false;
				   if ( File.Exists(@rootfolder + @"\html\correcttab\obrazo_correcttab.html") ){ html.Visible = true;} else { html.Visible = false;}
					  hissu_chk();

					  //0917　追加
					  sort_btn.Visible = false;

			 }
		}

		/// <summary>
		/// The first click asks SAS for the distinct values of y: it writes a small program to
		/// pgm.sas, runs submit.bat and lists the values. The second click copies the chosen value
		/// into target.
		/// </summary>
		private void target_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(target_btn);

			this.SelectNextControl(this.ActiveControl, false, true, true, true);

			string rootfolder = Properties.Settings.Default.rootfolder; //0917
			string memopath   = rootfolder + @"\target.txt";
			varlistBox.SelectionMode = SelectionMode.One;

			if (target_btn.Text == "...")
			{
			  string libtemp1 = "libname data" + " " + "\"" + @datadir.Text + @"\" + data.Text + "\"" + ";\r\n";
			  string libtemp2 = "libname library (data);\r\n"  ;
			  // proc freq with noprint writes one row per distinct value of y to _contents. The
			  // format statement with no format drops any attached format so raw values are
			  // listed, and the data _null_ step writes them one per line to target.txt.
			  string pgmtemp1 = "proc freq data=data." + data.Text + "(keep=" + y.Text + ")"+ ";tables"   + " " + y.Text  + "/noprint out=_contents(keep=" + y.Text + ")" + ";format " + y.Text + ";run;" + "\r\n";
			  string pgmtemp2 = "data _null_;set _contents;file '" + memopath + "';put " + y.Text + ";run;" ;
			  string pgmtemp3 = libtemp1 + libtemp2 + pgmtemp1 + pgmtemp2;

			  string windir = System.Environment.GetEnvironmentVariable("windir");
			  // pgm.sas is shared with the main run, so this overwrites the last generated
			  // program.
			  System.IO.StreamWriter sw1 = new System.IO.StreamWriter(this.pgm_sas.Text);
			  sw1.WriteLine(pgmtemp3);sw1.Close();


				ProcessStartInfo processStartInfo = new ProcessStartInfo();


				processStartInfo.FileName = this.submit_bat.Text;	//プログラムパス（バッチファイルを指定しています）
				processStartInfo.CreateNoWindow = true;	//コンソール・ウィンドウを開かない
				processStartInfo.UseShellExecute = false;	//シェル機能を使用しない

				System.Diagnostics.Process objProcess = System.Diagnostics.Process.Start(processStartInfo);
				// WaitForExit blocks the form until the batch finishes.
				objProcess.WaitForExit();


			  varlistBox.Visible=true;
				string line = "";
	            ArrayList arrayList1 = new ArrayList();
				varlistBox.Items.Clear();
					// If SAS wrote no value file, the list shows only [クリア].
					if (File.Exists(memopath))
					using(FileStream objFileStream = new FileStream(memopath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					   using(StreamReader objStreamReader = new StreamReader(objFileStream , Encoding.GetEncoding("Shift_JIS")))
					    {
					    while( (line  = objStreamReader.ReadLine()) != null)
						{
						  arrayList1.Add(line);
						}
					    }

				    for (int i = 0; i < arrayList1.Count; i++) { varlistBox.Items.Add(arrayList1[i]); }


				  varlistBox.Items.Add("[クリア]");

				  target_btn.Text = "セット";

                  varlistBox.Refresh();

				  // The value file is removed once it has been read, so a later lookup cannot show
				  // stale values.
				  File.Delete(memopath);

				}
				else if (target_btn.Text == "セット")
				 {
						 string line;
						 for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
						 {
						  line=varlistBox.SelectedItems[i].ToString();
						  if (line == "[クリア]"){ target.Text = "";  break;}
						  // Character targets get double quotes for the macro call: with ytype C,
						  // a value M becomes "M".
						  if (ytype.Text == "N") {target.Text = line;}
						  else                  {target.Text = "\"" + line + "\"";}
						 }
						target_btn.Text = "...";

						  varlistBox.Visible = false;
					   if ( File.Exists(@rootfolder + @"\html\correcttab\obrazo_correcttab.html") ){ html.Visible = true;} else { html.Visible = false;}
						  hissu_chk();

				 }

				  // Both branches end by deleting incpgm.log and incpgm.lst from the current
				  // working directory.
				  System.IO.FileInfo fileInfoLog = new System.IO.FileInfo("incpgm.log");
					   if( fileInfoLog.Exists ){ fileInfoLog.Delete();}
				  System.IO.FileInfo fileInfoLst = new System.IO.FileInfo("incpgm.lst");
					   if( fileInfoLst.Exists ){ fileInfoLst.Delete();}

		}

		/// <summary>
		/// Works like y_btn_Click, but lists only variables of type N other than y and allows
		/// several items to be selected.
		/// </summary>
		private void pred_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(pred_btn);

			string rootfolder = Properties.Settings.Default.rootfolder; //0917
			string memopath   = rootfolder + @"\target.txt";
			varlistBox.SelectionMode = SelectionMode.MultiExtended;

			if (pred_btn.Text == "...")
			{

			  memopath   = rootfolder + @"\data\" + data.Text  + @"\varlist.txt";
			  varlistBox.Visible=true;

					string line = "";
		            ArrayList arrayList1 = new ArrayList();
					varlistBox.Items.Clear();
					varlistBox1.Items.Clear();//0917追加
					varlistBox2.Items.Clear();//0917追加

					try{
						 using(FileStream objFileStream = new FileStream(memopath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
						   using(StreamReader objStreamReader = new StreamReader(objFileStream , Encoding.GetEncoding("Shift_JIS")))
						    {
						    while( (line  = objStreamReader.ReadLine()) != null)
							{
							 // Lines whose third field is not N are already skipped while reading.
							 if (line.Split(' ')[2] == "N"){arrayList1.Add(line);}
							}
						    }

						for (int i = 0; i < arrayList1.Count; i++) { string[] bb=arrayList1[i].ToString().Split(' ');if (bb[1] != y.Text && bb[2] == "N") {
							varlistBox.Items.Add(arrayList1[i]);
							varlistBox1.Items.Add(arrayList1[i]);//0917追加
							}
						}
						string[] cc = new string[varlistBox.Items.Count ];
						if (varlistBox.Items.Count  >= 1){for (int i = 0; i < varlistBox.Items.Count ; i++) { string[] dd = varlistBox1.Items[i].ToString().Split(' ');
																										cc[i ] = dd[1]; for (int ii = 0; ii < dd.Length; ii++) {if (ii!=1){cc[i ] = cc[i ]  + " " + dd[ii];}}

						}
						Array.Sort(cc);
						for (int i = 0; i < varlistBox.Items.Count ; i++) { string[] ee = cc[i ].Split(' ');
																										cc[i ] =ee[1]; for (int ii = 0; ii < ee.Length; ii++) {if (ii!=1){cc[i ] = cc[i ]  + " " + ee[ii];}}
																										varlistBox2.Items.Add(cc[i ]);}
						}
					}catch{}

					  varlistBox.Items.Add("[クリア]");
					  varlistBox1.Items.Add("[クリア]");//0917追加
					  varlistBox2.Items.Add("[クリア]");//0917追加

					  pred_btn.Text = "セット";

			          //0917　追加
					  sort_btn.Text = "ABC順に並べ替え";
					  sort_btn.Visible = true;

                  varlistBox.Refresh();
			}else if (pred_btn.Text == "セット")
			 {
				     int foundPosition1;
					 string line, line1="";
					 // With several items selected, each one overwrites pred in turn, so the last
					 // one wins. Reaching [クリア] empties pred and stops the loop.
					 for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
					 {
					  line=varlistBox.SelectedItems[i].ToString();
					  if (line == "[クリア]"){ pred.Text = ""; break;}
					  foundPosition1 = line.IndexOf(" ");
					  string line2=line.Substring(foundPosition1+1);
					  foundPosition1 = line2.IndexOf(" ");
					  line1= line2.Substring(0, foundPosition1);
				      pred.Text = line1;
					 }
					pred_btn.Text = "...";

					  varlistBox.Visible = false;
				   if ( File.Exists(@rootfolder + @"\html\correcttab\obrazo_correcttab.html") ){ html.Visible = true;} else { html.Visible = false;}
					  hissu_chk();

					  //0917　追加
					  sort_btn.Visible = false;

			 }
		}

		private void count_var_btn_Click(object sender, System.EventArgs e)
		{
		}

	   // プロパティ
		public static obrazo_correcttab crossInstance
		{
			// Static slot holding the form. submit_Click sets it right before it shows
			// correcttab_chudan.
			set { _crossInstance = value; }
			get { return _crossInstance; }
		}

		//プロパティ
		public string textBoxText
		{
			// Exposes result.Text, the interrupt answer that submit_Click checks for 'Y' after the
			// interrupt dialog closes.
			set { result.Text = value; }
			get { return result.Text; }
		}


		/// <summary>
		/// One button with two roles, chosen by its text. '実行' saves the parameters, then writes
		/// and starts the program; '中断' asks through correcttab_chudan whether to stop the running
		/// batch.
		/// </summary>
		private void submit_Click(object sender, System.EventArgs e)
		{
			if (submit.Text == "実行")
			{
				// Marks the run as not interrupted and hides every other button until the run
				// ends.
				chuudan.Text = "N";
				html.Visible=false;
				cancel.Visible=false;
				otherbtn_invisible(submit);

			string rootfolder = Properties.Settings.Default.rootfolder; //0917

			    //前回の出力ファイルを削除する
			    foreach (string f in Directory.GetFiles(rootfolder + @"\html\correcttab", "*.*"))
			    {
			      // Clears the previously filed report before the new run starts.
			      File.Delete(f);
			    }

			    // A result of 'N' tells Process_Exited that the run ended on its own.
			    result.Text = "N" ;

			//0918 where条件入力追加
				if (data_where_hikaku_combo.SelectedItem != null) { data_where_hikaku.Text = data_where_hikaku_combo.SelectedItem.ToString(); }
			//

			//マクロ指定xmlに格納された値書出し＝＝＝
			Properties.Settings.Default.obrazo_correcttab_model = model.Text;
			Properties.Settings.Default.obrazo_correcttab_test = test.Text;
			Properties.Settings.Default.obrazo_correcttab_data = data.Text;
			Properties.Settings.Default.obrazo_correcttab_y = y.Text;
			Properties.Settings.Default.obrazo_correcttab_target = target.Text;
			Properties.Settings.Default.obrazo_correcttab_pred = pred.Text;
			Properties.Settings.Default.obrazo_correcttab_count = count.Text;
			Properties.Settings.Default.obrazo_correcttab_cutoff = cutoff.Text;
			Properties.Settings.Default.obrazo_correcttab_title = title.Text;
			Properties.Settings.Default.obrazo_correcttab_libdir = libdir.Text;
			Properties.Settings.Default.obrazo_correcttab_fext = fext.Text;
			Properties.Settings.Default.obrazo_correcttab_ytype = ytype.Text;
			Properties.Settings.Default.obrazo_correcttab_correct = _correct.Text;
			Properties.Settings.Default.obrazo_correcttab_data_where_var = data_where_var.Text;
			Properties.Settings.Default.obrazo_correcttab_data_where_hikaku = data_where_hikaku.Text;
			Properties.Settings.Default.obrazo_correcttab_data_where_value = data_where_value.Text;

			// Saving here means the next opening of the form restores exactly the parameters of
			// this run.
			Properties.Settings.Default.Save();



			generate_code();

			string windir = System.Environment.GetEnvironmentVariable("windir");
			System.IO.StreamWriter sw1 = new System.IO.StreamWriter(this.pgm_sas.Text);
			// Both variants append a step that copies the macro's work dataset _correct into the
			// correct_data library under the chosen output name. For any executable not ending in
			// WPS.EXE, the program also starts by routing the SAS log to the terminal.
			if ( Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE") ){
             sw1.WriteLine(code.Text  + "libname out" + " " + "\"" + @rootfolder + @"\correct_data" + "\"" + ";\r\n" + "data out." + _correct.Text + ";set _correct;run;\r\n");
			}else{
             sw1.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + code.Text  + "libname out" + " " + "\"" + @rootfolder + @"\correct_data" + "\"" + ";\r\n" + "data out." + _correct.Text + ";set _correct;run;\r\n");
			 }
			sw1.Close();

				//preprocess
				//プログラムをSHIFT_JISに変換します

				string path12 = this.pgm_sas.Text;

				//ストリーム(StreamReaderクラス)利用して、テキストファイルのすべてのデータを取得する
				System.IO.StreamReader file12 = new System.IO.StreamReader(path12, System.Text.Encoding.GetEncoding("utf-8"));
				// StreamWriter wrote UTF-8 by default, so the file is read back as UTF-8 and
				// rewritten as Shift_JIS, the encoding this program assumes for pgm.sas.
				string txtToText12 = file12.ReadToEnd();
				file12.Close();

				//ストリーム(StreamWriterクラス)利用して、取得したデータをShift-JIS形式のテキストで保存する
				System.IO.StreamWriter file11 = new System.IO.StreamWriter(path12, false, System.Text.Encoding.GetEncoding("shift_jis")); //Shift-JISが前提
				file11.Write(txtToText12);
				file11.Close();
				//preprocess終了

				textBox1.Text="";

				//obrazo1.5==中断追加==
				this.myEvent = new MyEventHandler(this.event_DataReceived);

				// Standard output is redirected and read asynchronously; each line goes through
				// process_DataReceived to the log box.
				Process p_incpgm = new Process();
				p_incpgm.StartInfo.FileName = this.submit_bat.Text;
				p_incpgm.StartInfo.CreateNoWindow = true;
				p_incpgm.StartInfo.UseShellExecute = false;
				p_incpgm.StartInfo.RedirectStandardOutput = true;

				p_incpgm.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);

				p_incpgm.Start();
				p_incpgm.BeginOutputReadLine();
				p_incpgm.EnableRaisingEvents = true;                      // Processクラスのイベントを有効にする
    			// With SynchronizingObject set, Exited runs Process_Exited on the form's thread.
    			p_incpgm.SynchronizingObject = this;                      // プロセスの起動したスレッドではなく、Thisのスレッドでイベントが実行されます。
				p_incpgm.Exited += new System.EventHandler(Process_Exited); // (３)

				status.Visible=true;
				status.Text = "実行中です";

				// The process start time is kept as text, both for the later report-time
				// comparison and for matching processes on interrupt.
				DateTime Submit_time_date = p_incpgm.StartTime; Submit_time.Text = Submit_time_date.ToString();
			    DateTime Update0_date = DateTime.Parse ("2011/07/01 00:00:00"); Update0.Text = Update0_date.ToString();

			    // A fresh one-second timer turns the button into '中断' on its first tick; chk makes
			    // every later tick do nothing.
			    chk.Text = "0";
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Tick += new EventHandler(timer1_Tick);
				timer.Interval = 1000;//1秒
                timer.Enabled = true;

				submit.Visible=false;

				//obrazo1.5==
		  }

			// Reached only after the timer has renamed the button. The first branch leaves the
			// text as '実行', so both branches never run in one click.
			if (submit.Text == "中断")
			{
				crossInstance = this;
				chuudan.Text = "Y";

				//Formを表示
				correcttab_chudan.Instance.ShowDialog();

				// Only an answer of 'Y' stops the run. Any other answer leaves the batch running,
				// and Process_Exited disposes the dialog when the batch ends.
				if (result.Text == "Y")
				{
					string rootfolder = Properties.Settings.Default.rootfolder; //0917

					//設定された実行ファイル名でSASプロセスを取得する
					Process[] ps = Process.GetProcessesByName(Properties.Settings.Default.exename);
					// The candidates are all processes named by Settings.exename. Only those that
					// sas_tools.Started_by_submit matches against Submit_time are killed.
					foreach (Process p in ps)
					{
						// 起動時刻が同じ場合は終了させる
						if (sas_tools.Started_by_submit(p, Submit_time.Text) ){  
						 p.Kill();
						 p.Close();
						}
					}

					submit.Visible=false;

					// A report written after the run started means the macro finished before the
					// kill, so it is filed as a normal result. Otherwise the run counts as
					// interrupted.
					string kari_path=rootfolder + @"\html\obrazo_correcttab.html";

					if (File.Exists(kari_path))
					{
						if (File.GetLastWriteTime(kari_path) > DateTime.Parse(Submit_time.Text) ){

							//htmlファイル、gifファイルを移動する
							string htmltime = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");

							//0916 追加分
							textBox1.AppendText ("\r\n" + " お知らせ: " + "実行が終了しました! " + "\r\n");
							System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
							status.Visible=true;
							status.Text = "実行が終了しました";
							//0916　追加分

						    File.Delete(rootfolder + @"\html\correcttab\obrazo_correcttab.html");
							// htmltime turns the start time text into a stamp usable in a folder
							// name by dropping slashes and colons and replacing the space. A time
							// such as yyyy/MM/dd HH:mm:ss becomes yyyyMMdd_HHmmss.
							Directory.CreateDirectory(string.Format(rootfolder + @"\html\temp\correcttab_{0}",htmltime));
						    // The report is copied into the time-stamped archive and moved into
						    // html\correcttab, where the previous-result button looks for it. Gif
						    // files take the same path after the old gifs in correcttab are
						    // deleted.
						    File.Copy(rootfolder + @"\html\obrazo_correcttab.html", string.Format(rootfolder + @"\html\temp\correcttab_{0}\CORRECTTAB.html",htmltime));
						    File.Move(rootfolder + @"\html\obrazo_correcttab.html", rootfolder + @"\html\correcttab\obrazo_correcttab.html");
						  foreach (string f in Directory.GetFiles(rootfolder + @"\html\correcttab", "*.gif"))
						  {
						    File.Delete(f);
						  }
						  foreach (string filename in Directory.GetFiles(rootfolder + @"\html", "*.gif"))
						  {
							string  strFileName0 = System.IO.Path.GetFileName(filename);
						    File.Copy(filename, string.Format(rootfolder + @"\html\temp\correcttab_{0}\" + strFileName0,htmltime));
						    File.Move(filename, rootfolder + @"\html\correcttab\" + strFileName0);
						  }

							//DMT画面表示　課題==================
							if (System.Windows.Forms.MessageBox.Show("正誤表を表示しますか？","確認",System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
							{
							   //2011/09/01追加
							   string htmldir_temp = rootfolder + @"\html\temp\correcttab_" + htmltime +"\\CORRECTTAB.html";  //0913変更

							   // The time-stamped copy is what gets displayed. With disp_modal set
							   // to 'Y' the window is modeless and owned by the active form;
							   // otherwise it is modal and disposed on close.
							   Browse frm= new Browse("表示", htmldir_temp);

								if (Properties.Settings.Default.disp_modal == "Y"){
							     frm.Owner = Form.ActiveForm;
							     frm.Show();
								}else
								{
							     frm.ShowDialog();
							     frm.Dispose();
								}

						      // Deletes any leftover report in html, first clearing a read-only
						      // attribute so the delete can go through.
						      System.IO.FileInfo fileInfo_correcttab_html = new System.IO.FileInfo(rootfolder + @"\html\obrazo_correcttab.html"); //0913変更
							   if( fileInfo_correcttab_html.Exists )
		                        {
                                 if( (fileInfo_correcttab_html.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly )
                                 {
                                  fileInfo_correcttab_html.Attributes = System.IO.FileAttributes.Normal;
                                 }
                                   fileInfo_correcttab_html.Delete();
                                }
							}
							//DMT画面表示　課題終了==================

						}else
						{
						             textBox1.AppendText ("\r\n" + " お知らせ: " + "ユーザーリクエストにより実行を中断しました! " + "\r\n");

			                         System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

									 status.Visible=true;
									 status.Text = "実行を中断しました";
									 html.Visible=false;

						}
					}
					else
					{
						             textBox1.AppendText ("\r\n" + " お知らせ: " + "ユーザーリクエストにより実行を中断しました! " + "\r\n");

										 System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

										status.Visible=true;
										status.Text = "実行を中断しました";
										html.Visible=false;

					}

					// Restores the run button and cancel whatever the outcome was.
					submit.Text = "実行";
					submit.Visible=true;
					//前回表示ボタンが押せる状態に変更する
					if ( File.Exists(rootfolder + @"\html\correcttab\obrazo_correcttab.html") ){html.Visible=true;this.Refresh();}else{html.Visible=false;}
					cancel.Visible=true;

		        // As after a value lookup, the incpgm log and listing in the working directory are
		        // removed.
		        System.IO.FileInfo fileInfoLog = new System.IO.FileInfo("incpgm.log");
		             if( fileInfoLog.Exists ){ fileInfoLog.Delete();}

		        System.IO.FileInfo fileInfoLst = new System.IO.FileInfo("incpgm.lst");
		             if( fileInfoLst.Exists ){ fileInfoLst.Delete();}
				}
			}
		}


		//p_incpgm実行中データ参照  obrazo1.5　中断
		private void event_DataReceived(object sender, DataReceivedEventArgs e)
		{
		  // Appends one output line and scrolls to the end. At end of stream e.Data is null, which
		  // appends only a line break.
		  textBox1.AppendText(e.Data + "\r\n");
			textBox1.SelectionStart = textBox1.Text.Length;
			textBox1.Focus();
			textBox1.ScrollToCaret();
		}

		private void process_DataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
		{
		  // OutputDataReceived arrives on a worker thread, so the line is passed to myEvent
		  // through Invoke, which runs it on the form's thread and waits for it to finish.
		  this.Invoke(myEvent, new object[] {sender, e});
		}

		//obrazo1.5　中断
		private void Process_Exited(object sender, EventArgs e)	// (６)
		{
			// Runs on the form's thread after the batch ends, whether on its own or through a kill
			// from submit_Click. Only a run whose result is still 'N' is filed here, since
			// submit_Click has already handled an interrupted run. If the interrupt dialog was
			// opened, its shared instance is disposed first.
			if (chuudan.Text == "Y")
			 {
				  correcttab_chudan.Instance.Dispose();
			}

		      System.IO.FileInfo fileInfoLog = new System.IO.FileInfo("incpgm.log");
			       if( fileInfoLog.Exists ){ fileInfoLog.Delete();}

		      System.IO.FileInfo fileInfoLst = new System.IO.FileInfo("incpgm.lst");
			       if( fileInfoLst.Exists ){ fileInfoLst.Delete();}
			//======

				  string rootfolder = Properties.Settings.Default.rootfolder; //0917

		            if (result.Text == "N")
					{
					  System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					  status.Text = "実行が終了しました";

							chk.Text = "1";
							submit.Text = "実行";

				string  kari_path=rootfolder + @"\html\obrazo_correcttab.html";

					DateTime wd;

			     // When no report exists, the fixed timestamp held in Update0 stands in for the
			     // report time.
			     if (File.Exists(kari_path))
			       {
					    wd=File.GetLastWriteTime(kari_path);
				   }else
				   {
					    wd = DateTime.Parse(Update0.Text);
				   }

				// Only a report newer than the run start is filed, using the same copy, move and
				// gif steps as the interrupt path.
				if ( wd > DateTime.Parse(Submit_time.Text) ){

					//htmlファイル、gifファイルを移動する
					string htmltime = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
						    File.Delete(rootfolder + @"\html\correcttab\obrazo_correcttab.html");
							Directory.CreateDirectory(string.Format(rootfolder + @"\html\temp\correcttab_{0}",htmltime));
						    File.Copy(rootfolder + @"\html\obrazo_correcttab.html", string.Format(rootfolder + @"\html\temp\correcttab_{0}\CORRECTTAB.html",htmltime));
						    File.Move(rootfolder + @"\html\obrazo_correcttab.html", rootfolder + @"\html\correcttab\obrazo_correcttab.html");
						  foreach (string f in Directory.GetFiles(rootfolder + @"\html\correcttab", "*.gif"))
						  {
						    File.Delete(f);
						  }
						  foreach (string filename in Directory.GetFiles(rootfolder + @"\html", "*.gif"))
						  {
							string  strFileName0 = System.IO.Path.GetFileName(filename);
						    File.Copy(filename, string.Format(rootfolder + @"\html\temp\correcttab_{0}\" + strFileName0,htmltime));
						    File.Move(filename, rootfolder + @"\html\correcttab\" + strFileName0);
						  }

					//DMT画面表示　課題==================
	             if (System.Windows.Forms.MessageBox.Show("正誤表を表示しますか？","確認",System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				 {
					   //2011/09/01追加
					   string htmldir_temp = rootfolder + @"\html\temp\correcttab_" + htmltime +"\\CORRECTTAB.html";  //0913変更

					   Browse frm= new Browse("表示", htmldir_temp);

						if (Properties.Settings.Default.disp_modal == "Y"){
					     frm.Owner = Form.ActiveForm;
					     frm.Show();
						}else
						{
					     frm.ShowDialog();
					     frm.Dispose();
						}

						      System.IO.FileInfo fileInfo_correcttab_html = new System.IO.FileInfo(rootfolder + @"\html\obrazo_correcttab.html"); //0913変更
							   if( fileInfo_correcttab_html.Exists )
		                        {
                                 if( (fileInfo_correcttab_html.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly )
                                 {
                                  fileInfo_correcttab_html.Attributes = System.IO.FileAttributes.Normal;
                                 }
                                   fileInfo_correcttab_html.Delete();
                                }
				}
					//DMT画面表示　課題終了==================

			if ( File.Exists(rootfolder + @"\html\correcttab\obrazo_correcttab.html") ){ html.Visible = true; } else { html.Visible = false;}
						}

							// The run button comes back visible as '実行', together with cancel.
							submit.Text = "実行";
			          submit.Visible=true;
			 cancel.Visible=true;
					 }

			// Layout and output-name state are refreshed in every case, so an output dataset that
			// now exists shows its warning and display button.
			hissu_chk();

				//0917 追加
				if ( _correct.Text == "" )
				{
				  _correct.BackColor = System.Drawing.Color.Yellow;
				  this.sasdisp_btn4.Visible=false;
				}else if ( File.Exists(rootfolder + @"\correct_data\" + _correct.Text + Properties.Settings.Default.datatype) )
				{
				  _correct.BackColor = System.Drawing.Color.LightBlue;
				  textBox1.AppendText ("\r\n" + " 注意: 正誤表出力データ=" + _correct.Text + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
				  this.sasdisp_btn4.Visible=true;
				  this.Refresh();
				}else
				{
				  _correct.BackColor = System.Drawing.Color.White;
				  this.sasdisp_btn4.Visible=false;
				}
//ここまで


		}


        /// <summary>
        /// Shows the filed report from html\correcttab, modeless or modal depending on disp_modal,
        /// and then removes any leftover unfiled report in html.
        /// </summary>
        private void html_Click(object sender, System.EventArgs e)
        {
				string rootfolder = Properties.Settings.Default.rootfolder; //0917

						//Formのインスタンス化
				   string htmldir_temp = rootfolder + @"\html\correcttab\obrazo_correcttab.html";  //0913変更
						Browse frm= new Browse("表示", htmldir_temp);

						//Formを表示
						if (Properties.Settings.Default.disp_modal == "Y"){
					     frm.Owner = Form.ActiveForm;
					     frm.Show();
						}else
						{
					     frm.ShowDialog();
					     frm.Dispose();
						}


						      System.IO.FileInfo fileInfo_correcttab_html = new System.IO.FileInfo(rootfolder + @"\html\obrazo_correcttab.html"); //0913変更
							   if( fileInfo_correcttab_html.Exists )
		                        {
                                 if( (fileInfo_correcttab_html.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly )
                                 {
                                  fileInfo_correcttab_html.Attributes = System.IO.FileAttributes.Normal;
                                 }
                                   fileInfo_correcttab_html.Delete();
                                }
		}


		private void cancel_Click(object sender, System.EventArgs e)
		{
			// With a pick list open, this abandons the selection and restores the layout;
			// otherwise it closes the form.
			if (varlistBox.Visible)
			{
				model_btn.Text = "...";
				test_btn.Text = "...";
				data_btn.Text = "...";
				y_btn.Text = "...";
				target_btn.Text = "...";
				pred_btn.Text = "...";
				count_var_btn.Text = "...";

				data_where_var_btn.Text = "...";
				data_where_value_btn.Text = "...";

				sort_btn.Visible = false;
				varlistBox.Visible = false;
			    hissu_chk();
			}else Close();
		}

        /// <summary>
        /// A radio raises CheckedChanged both when it is checked and when it is unchecked, so all
        /// three handlers ignore the sender and read the whole group's state. Selecting one radio
        /// therefore runs this logic twice, with the same outcome.
        /// </summary>
        private void radio_cutoff_value_CheckedChanged(object sender, System.EventArgs e)
        {
				model_btn.Text = "...";
				test_btn.Text = "...";
				data_btn.Text = "...";
				y_btn.Text = "...";
				target_btn.Text = "...";
				pred_btn.Text = "...";
				count_var_btn.Text = "...";
				data_where_var_btn.Text = "...";
				data_where_value_btn.Text = "...";
				sort_btn.Visible = false;
				varlistBox.Visible = false;

			if(radio_cutoff_MEAN.Checked)
			{
			  cutoff.Text="MEAN";		cutoff_value.BackColor = System.Drawing.Color.White;
			  cutoff_value.Visible = false;
			}else if ( radio_cutoff_PROP.Checked ){
			  cutoff.Text="PROP";		cutoff_value.BackColor = System.Drawing.Color.White;
			  cutoff_value.Visible = false;
			}else{
			  // The numeric radio copies cutoff_value into cutoff, shows the box, and puts the
			  // caret at the end of the text.
			  cutoff.Text=cutoff_value.Text;
			  cutoff_value.Visible = true; this.cutoff_value.Focus();this.cutoff_value.Select(cutoff.Text.Length, 0);
			}
        }
        /// <summary>
        /// Same group logic as radio_cutoff_value_CheckedChanged.
        /// </summary>
        private void radio_cutoff_MEAN_CheckedChanged(object sender, System.EventArgs e)
        {
				model_btn.Text = "...";
				test_btn.Text = "...";
				data_btn.Text = "...";
				y_btn.Text = "...";
				target_btn.Text = "...";
				pred_btn.Text = "...";
				count_var_btn.Text = "...";
				data_where_var_btn.Text = "...";
				data_where_value_btn.Text = "...";
				sort_btn.Visible = false;
				varlistBox.Visible = false;
			if(radio_cutoff_MEAN.Checked)
			{
			  cutoff.Text="MEAN";		cutoff_value.BackColor = System.Drawing.Color.White;
			  cutoff_value.Visible = false;
			}else if ( radio_cutoff_PROP.Checked ){
			  cutoff.Text="PROP";		cutoff_value.BackColor = System.Drawing.Color.White;
			  cutoff_value.Visible = false;
			}else{
			  cutoff.Text=cutoff_value.Text;
			  cutoff_value.Visible = true; this.cutoff_value.Focus();this.cutoff_value.Select(cutoff.Text.Length, 0);
			}
        }

        /// <summary>
        /// Same group logic as radio_cutoff_value_CheckedChanged.
        /// </summary>
        private void radio_cutoff_PROP_CheckedChanged(object sender, System.EventArgs e)
        {
				model_btn.Text = "...";
				test_btn.Text = "...";
				data_btn.Text = "...";
				y_btn.Text = "...";
				target_btn.Text = "...";
				pred_btn.Text = "...";
				count_var_btn.Text = "...";
				data_where_var_btn.Text = "...";
				data_where_value_btn.Text = "...";
				sort_btn.Visible = false;
				varlistBox.Visible = false;
			if(radio_cutoff_MEAN.Checked)
			{
			  cutoff.Text="MEAN";		cutoff_value.BackColor = System.Drawing.Color.White;
			  cutoff_value.Visible = false;
			}else if ( radio_cutoff_PROP.Checked ){
			  cutoff.Text="PROP";		cutoff_value.BackColor = System.Drawing.Color.White;
			  cutoff_value.Visible = false;
			}else{
			  cutoff.Text=cutoff_value.Text;
			  cutoff_value.Visible = true; this.cutoff_value.Focus();this.cutoff_value.Select(cutoff.Text.Length, 0);
			}
        }

		/// <summary>
		/// Restores defaults by assigning Text values, and the TextChanged handlers of model, data
		/// and the others then clear dependent fields and regenerate. The where fields are cleared
		/// through data_TextChanged only when data actually changes.
		/// </summary>
		private void reset_allparm_btn_Click(object sender, System.EventArgs e)
		{
			model.Text = "";
			test.Text = "";
			data.Text = "";
			y.Text = "";
			target.Text = "";
			pred.Text = "";
			count.Text = "1";
			cutoff.Text = "0.5";
			title.Text = "";
			libdir.Text = "";
			fext.Text = "";
			ytype.Text = "";
			_correct.Text = "_correct";
			textBox1.Text="";
		}

		/// <summary>
		/// Swaps the pick list item by item between name order (varlistBox2) and file order
		/// (varlistBox1). This relies on all three lists holding the same number of entries, [クリア]
		/// included; the button text records which order is current.
		/// </summary>
		private void sort_btn_Click(object sender, System.EventArgs e)
		{
			if (sort_btn.Text == "ABC順に並べ替え") {
			 for (int i = 0; i < varlistBox.Items.Count ; i++) {
			   varlistBox.Items[i] = varlistBox2.Items[i];
			  }
			  sort_btn.Text = "定義順に並べ替え";
			}else
			{
			 for (int i = 0; i < varlistBox.Items.Count ; i++) {
			  varlistBox.Items[i] = varlistBox1.Items[i];
			  }
			  sort_btn.Text = "ABC順に並べ替え";
			}
		 }

		/// <summary>
		/// Sasdisp takes a folder relative to the root and a dataset name.
		/// </summary>
		private void sasdisp_btn_Click(object sender, System.EventArgs e)
		{
				   sas_tools obj = new sas_tools();
				   obj.Sasdisp("treemodel\\" + model.Text, model.Text ,"N");
		}
		private void sasdisp_btn2_Click(object sender, System.EventArgs e)
		{
				   sas_tools obj = new sas_tools();
				   obj.Sasdisp("treemodel\\" + test.Text, test.Text ,"N");
		}

		/// <summary>
		/// The input dataset display is the only one that asks first, quoting the disp_obs row
		/// limit, and the only one that passes 'Y' to Sasdisp.
		/// </summary>
		private void sasdisp_btn3_Click(object sender, System.EventArgs e)
		{
			DialogResult ret=DialogResult.No;
			if (disp_obs.Text == "MAX") {
				ret = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？","確認",MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}else {
				ret = MessageBox.Show("コンテンツ情報と最初の " + disp_obs.Text + " 件のデータを表示しますか？","確認",MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}
			if (ret == DialogResult.Yes)
			{
				 sas_tools obj = new sas_tools();
				 obj.Sasdisp("data\\" + data.Text, data.Text ,"Y");
			}
		}
		/// <summary>
		/// Shows the existing output dataset from the correct_data folder.
		/// </summary>
		private void sasdisp_btn4_Click(object sender, System.EventArgs e)
		{
			    sas_tools obj = new sas_tools();
				obj.Sasdisp("correct_data", _correct.Text ,"N");
		}



		/// <summary>
		/// Trims the output name, passes the box to sas_tools.Sasname_chk, abandons any open list
		/// and recomputes the layout. It then sets the existing-dataset marking in the same way as
		/// the constructor.
		/// </summary>
		private void _correct_TextChanged(object sender, System.EventArgs e)//0917追加
		{
 		 _correct.Text = _correct.Text.Trim();

			sas_tools obj = new sas_tools();
		    obj.Sasname_chk(_correct);

			model_btn.Text = "...";
			test_btn.Text = "...";
			data_btn.Text = "...";
			y_btn.Text = "...";
			target_btn.Text = "...";
			pred_btn.Text = "...";
			count_var_btn.Text = "...";
			sort_btn.Visible = false;
			varlistBox.Visible = false;
			hissu_chk();

				string rootfolder = Properties.Settings.Default.rootfolder; //0917

				//0917 追加
				if ( _correct.Text == "" )
				{
						_correct.BackColor = System.Drawing.Color.Yellow;
					    this.sasdisp_btn4.Visible=false;
				}else if ( File.Exists(rootfolder + @"\correct_data\" + _correct.Text + Properties.Settings.Default.datatype) )
				{
						_correct.BackColor = System.Drawing.Color.LightBlue;
						textBox1.AppendText ("\r\n" + " 注意: 正誤表出力データ=" + _correct.Text + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
					    this.sasdisp_btn4.Visible=true;
				        this.Refresh();
				}else
				{
						_correct.BackColor = System.Drawing.Color.White;
					    this.sasdisp_btn4.Visible=false;
				}
    	}



		private void timer1_Tick(object sender, System.EventArgs e)
		{
          // Acts once per run: it shows the button as '中断' and sets chk to '1', so later ticks of
          // the same timer change nothing.
          if ( chk.Text == "0" ) {submit.Text ="中断"; chk.Text = "1"; submit.Visible = true;}
		}



        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			// The row limit is saved immediately, without waiting for a run.
			disp_obs.Text = comboBox1.SelectedItem.ToString();
			Properties.Settings.Default.disp_obs = disp_obs.Text;
			Properties.Settings.Default.Save();
        }

        private void varlabel_chk_CheckedChanged(object sender, System.EventArgs e)
        {
			// The label choices are saved as soon as they change.
			if ( varlabel_chk.Checked == true)
			 {
			   Properties.Settings.Default.varlabel_chk = true;
			 }else{
			   Properties.Settings.Default.varlabel_chk = false;
			 }
			 Properties.Settings.Default.Save();
        }

        private void vallabel_chk_CheckedChanged(object sender, System.EventArgs e)
        {
			if ( vallabel_chk.Checked == true)
			 {
			   Properties.Settings.Default.vallabel_chk = true;
			 }else{
			   Properties.Settings.Default.vallabel_chk = false;
			 }
			 Properties.Settings.Default.Save();
        }

        private void disp_modal_CheckedChanged(object sender, System.EventArgs e)
        {
			// Stored as 'Y' or 'N'; the report viewers read this string to choose between modeless
			// and modal display.
			if ( disp_modal.Checked == true)
			 {
			   Properties.Settings.Default.disp_modal = "Y";
			 }else{
			   Properties.Settings.Default.disp_modal = "N";
			 }
			 Properties.Settings.Default.Save();
        }

        private void data_where_var_TextChanged(object sender, System.EventArgs e)
        {
			// A new where variable makes the old value meaningless, so the value is cleared before
			// the preview is rebuilt.
			data_where_value.Text="";
			generate_code();
			hissu_chk();
    	}

		/// <summary>
		/// Same two-click selector as y_btn_Click, but it lists every variable, y included, and
		/// stores the chosen type in data_where_vartype.
		/// </summary>
		private void data_where_var_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(data_where_var_btn);
			this.SelectNextControl(this.ActiveControl, false, true, true, true);
			string rootfolder = Properties.Settings.Default.rootfolder; //0917
			string memopath   = rootfolder + @"\data_where_var.txt"; //0920修正
			varlistBox.SelectionMode = SelectionMode.One;

			if (data_where_var_btn.Text == "...")
			{
					  memopath   = rootfolder + @"\data\" + data.Text  + @"\varlist.txt";
					  varlistBox.Visible=true;

					string line = "";
		            ArrayList arrayList1 = new ArrayList();
					varlistBox.Items.Clear();
					varlistBox1.Items.Clear();//0917追加 varlistBox1の内容表示None_disp用に追加
					varlistBox2.Items.Clear();//0917追加
					try{
						 using(FileStream objFileStream = new FileStream(memopath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
						   using(StreamReader objStreamReader = new StreamReader(objFileStream , Encoding.GetEncoding("Shift_JIS")))
						    {
						    while( (line  = objStreamReader.ReadLine()) != null)
							{
							  arrayList1.Add(line);
							}
						    }

						//0920　修正===
						for (int i = 0; i < arrayList1.Count; i++) {
							varlistBox.Items.Add(arrayList1[i]);
							varlistBox1.Items.Add(arrayList1[i]);//0917追加
						}

						string[] cc = new string[varlistBox.Items.Count ];
						if (varlistBox.Items.Count  >= 1){for (int i = 0; i < varlistBox.Items.Count ; i++) { string[] dd = varlistBox1.Items[i].ToString().Split(' ');
																										cc[i ] = dd[1]; for (int ii = 0; ii < dd.Length; ii++) {if (ii!=1){cc[i ] = cc[i ]  + " " + dd[ii];}}

						}
						Array.Sort(cc);
						for (int i = 0; i < varlistBox.Items.Count ; i++) { string[] ee = cc[i ].Split(' ');
																										cc[i ] =ee[1]; for (int ii = 0; ii < ee.Length; ii++) {if (ii!=1){cc[i ] = cc[i ]  + " " + ee[ii];}}
																										varlistBox2.Items.Add(cc[i ]);}
						}
						//0920　修正==
					}catch{}

					  varlistBox.Items.Add("[クリア]");
					  varlistBox1.Items.Add("[クリア]");//0917追加
					  varlistBox2.Items.Add("[クリア]");//0917追加

					  data_where_var_btn.Text = "セット";

			          //0917　追加
					  sort_btn.Text = "ABC順に並べ替え";
					  sort_btn.Visible = true;

              varlistBox.Refresh();
			}else if (data_where_var_btn.Text == "セット")
			 {
				     int foundPosition1;
					 string line, line1="";
					 for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
					 {
					  line=varlistBox.SelectedItems[i].ToString();
					  if (line == "[クリア]"){ data_where_var.Text = ""; break;}
					  foundPosition1 = line.IndexOf(" ");
					  string line2=line.Substring(foundPosition1+1);
					  foundPosition1 = line2.IndexOf(" ");
					  line1= line2.Substring(0, foundPosition1);

					  //0920修正内容==
				      data_where_var.Text = line1;
					  data_where_vartype.Text = line2.Substring(foundPosition1+1,1);
					  //0920修正==終わり
					 }
					data_where_var_btn.Text = "...";

					  varlistBox.Visible = false;
				   if ( File.Exists(@rootfolder + @"\html\correcttab\obrazo_correcttab.html") ){ html.Visible = true;} else { html.Visible = false;}


					  generate_code();
					  hissu_chk();

					  //0917　追加
					  sort_btn.Visible = false;

			 }
		}

        private void data_where_hikaku_combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			//0920修正追加data_where_hikaku_combo
			if (data_where_hikaku_combo.SelectedItem != null) { data_where_hikaku.Text = data_where_hikaku_combo.SelectedItem.ToString(); }
			generate_code();
		}

        private void data_where_value_TextChanged(object sender, System.EventArgs e)
        {
			generate_code();
			hissu_chk();
    	}

		/// <summary>
		/// Same value lookup as target_btn_Click, but for data_where_var. It writes to
		/// data_where_value.txt and quotes the value unless data_where_vartype is 'N'.
		/// </summary>
		private void data_where_value_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(data_where_value_btn);
			this.SelectNextControl(this.ActiveControl, false, true, true, true);
			string rootfolder = Properties.Settings.Default.rootfolder; //0917
			string memopath   = rootfolder + @"\data_where_value.txt"; //0920修正
			varlistBox.SelectionMode = SelectionMode.One;

			if (data_where_value_btn.Text == "...")
			{
			  string libtemp1 = "libname data" + " " + "\"" + @datadir.Text + @"\" + data.Text + "\"" + ";\r\n";
			  string libtemp2 = "libname library (data);\r\n"  ;
			  // The format is removed so that the listed values are the stored values the where
			  // clause compares against.
			  string pgmtemp1 = "proc freq data=data." + data.Text + "(keep=" + data_where_var.Text + ")"+ ";tables"   + " " + data_where_var.Text  + "/noprint out=_contents(keep=" + data_where_var.Text + ")" + ";format " + data_where_var.Text + ";run;" + "\r\n"; //0920値-->変数　
			  string pgmtemp2 = "data _null_;set _contents;file '" + memopath + "';put " + data_where_var.Text + ";run;" ; //0920値-->変数　
			  string pgmtemp3 = libtemp1 + libtemp2 + pgmtemp1 + pgmtemp2;

			  string windir = System.Environment.GetEnvironmentVariable("windir");
			  System.IO.StreamWriter sw1 = new System.IO.StreamWriter(this.pgm_sas.Text);
			  sw1.WriteLine(pgmtemp3);sw1.Close();


				ProcessStartInfo processStartInfo = new ProcessStartInfo();


				processStartInfo.FileName = this.submit_bat.Text;	//プログラムパス（バッチファイルを指定しています）
				processStartInfo.CreateNoWindow = true;	//コンソール・ウィンドウを開かない
				processStartInfo.UseShellExecute = false;	//シェル機能を使用しない

				System.Diagnostics.Process objProcess = System.Diagnostics.Process.Start(processStartInfo);
				objProcess.WaitForExit();

			  varlistBox.Visible=true;
				string line = "";
	            ArrayList arrayList1 = new ArrayList();
				varlistBox.Items.Clear();
					if (File.Exists(memopath))
					using(FileStream objFileStream = new FileStream(memopath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					   using(StreamReader objStreamReader = new StreamReader(objFileStream , Encoding.GetEncoding("Shift_JIS")))
					    {
					    while( (line  = objStreamReader.ReadLine()) != null)
						{
						  arrayList1.Add(line);
						}
					    }

				    for (int i = 0; i < arrayList1.Count; i++) { varlistBox.Items.Add(arrayList1[i]); }


				  varlistBox.Items.Add("[クリア]");

				  data_where_value_btn.Text = "セット";

                  varlistBox.Refresh();

				  File.Delete(memopath);

				}
				else if (data_where_value_btn.Text == "セット")
				 {
						 string line;
						 for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
						 {
						  line=varlistBox.SelectedItems[i].ToString();
						  if (line == "[クリア]"){ data_where_value.Text = "";  break;} //0920
						  // A character variable's value M becomes "M", giving where=(SEX="M")
						  // with the operator =.
						  if (data_where_vartype.Text == "N") {data_where_value.Text = line;} //0920
						  else                  {data_where_value.Text = "\"" + line + "\"";}
						 }
						data_where_value_btn.Text = "...";

						  varlistBox.Visible = false;
					   if ( File.Exists(@rootfolder + @"\html\correcttab\obrazo_correcttab.html") ){ html.Visible = true;} else { html.Visible = false;}
						  generate_code();
						  hissu_chk();

				 }

		}

   }
}
