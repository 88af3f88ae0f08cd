/*
 * Builds the cross-analysis settings form and wires each control's change or click handler.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
	public partial class obrazo_cross : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout stays suspended until all controls and panels are added, then resumes once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.data = new System.Windows.Forms.TextBox();
			this.y = new System.Windows.Forms.TextBox();
			this.target = new System.Windows.Forms.TextBox();
			this.x = new System.Windows.Forms.TextBox();
			this.dropx = new System.Windows.Forms.TextBox();
			this.outcross = new System.Windows.Forms.TextBox();
			this.crossaic = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.crosslvl = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.code = new System.Windows.Forms.Label();
			this.submit = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.submit_bat = new System.Windows.Forms.TextBox();
			this.pgm_sas = new System.Windows.Forms.TextBox();
			this.datadir = new System.Windows.Forms.TextBox();
			this.htmldir = new System.Windows.Forms.TextBox();
			this.disp_code = new System.Windows.Forms.Label();
			this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
			this.data_btn = new System.Windows.Forms.Button();
			this.y_btn = new System.Windows.Forms.Button();
			this.varlistBox = new System.Windows.Forms.ListBox();
			this.target_btn = new System.Windows.Forms.Button();
			this.x_btn = new System.Windows.Forms.Button();
			this.dropx_btn = new System.Windows.Forms.Button();
			this.status = new System.Windows.Forms.Label();
			this.radio_crosslvl_2 = new System.Windows.Forms.RadioButton();
			this.radio_crosslvl_1 = new System.Windows.Forms.RadioButton();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.html = new System.Windows.Forms.Button();
			this.lblSASMACR = new System.Windows.Forms.Label();
			this.Submit_time = new System.Windows.Forms.Label();
			this.Update0 = new System.Windows.Forms.Label();
			this.process1 = new System.Diagnostics.Process();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.chuudan = new System.Windows.Forms.Label();
			this.libdir = new System.Windows.Forms.Label();
			this.fext = new System.Windows.Forms.Label();
			this.labfext = new System.Windows.Forms.Label();
			this.lablibdir = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.ytype = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.reset_allparm_btn = new System.Windows.Forms.Button();
			this.sort_btn = new System.Windows.Forms.Button();
			this.varlistBox2 = new System.Windows.Forms.ListBox();
			this.varlistBox1 = new System.Windows.Forms.ListBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.sasdisp_btn5 = new System.Windows.Forms.Button();
			this.sasdisp_btn4 = new System.Windows.Forms.Button();
			this.sasdisp_btn2 = new System.Windows.Forms.Button();
			this.sasdisp_btn = new System.Windows.Forms.Button();
			this.result = new System.Windows.Forms.Label();
			this.chudan_form = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.chk = new System.Windows.Forms.Label();
			this.disp_obs = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.disp_modal = new System.Windows.Forms.CheckBox();
			this.varlabel_chk = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.vallabel_chk = new System.Windows.Forms.CheckBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.data_where_hikaku_combo = new System.Windows.Forms.ComboBox();
			this.control_where_hikaku_combo = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.sasdisp_btn3 = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.control_btn = new System.Windows.Forms.Button();
			this.control = new System.Windows.Forms.TextBox();
			this.data_where_var_btn = new System.Windows.Forms.Button();
			this.data_where_var = new System.Windows.Forms.TextBox();
			this.data_where_value_btn = new System.Windows.Forms.Button();
			this.data_where_value = new System.Windows.Forms.TextBox();
			this.control_where_var_btn = new System.Windows.Forms.Button();
			this.control_where_var = new System.Windows.Forms.TextBox();
			this.control_where_value_btn = new System.Windows.Forms.Button();
			this.control_where_value = new System.Windows.Forms.TextBox();
			this.data_where_vartype = new System.Windows.Forms.Label();
			this.control_where_vartype = new System.Windows.Forms.Label();
			this.data_where_hikaku = new System.Windows.Forms.Label();
			this.control_where_hikaku = new System.Windows.Forms.Label();
			this.from_cross_to_tree = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.lastcatm = new System.Windows.Forms.TextBox();
			this.maxcatn = new System.Windows.Forms.TextBox();
			this.nomergen = new System.Windows.Forms.TextBox();
			this.nomergen_txtBox = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.radio_lastcatm_N = new System.Windows.Forms.RadioButton();
			this.radio_lastcatm_Y = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radio_nomergen_CATN = new System.Windows.Forms.RadioButton();
			this.radio_nomergen_STURGES = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// data
			// 
			this.data.BackColor = System.Drawing.Color.White;
			this.data.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.data.Location = new System.Drawing.Point(136, 57);
			this.data.Margin = new System.Windows.Forms.Padding(2);
			this.data.MaxLength = 32;
			this.data.Name = "data";
			this.data.ReadOnly = true;
			this.data.Size = new System.Drawing.Size(146, 19);
			this.data.TabIndex = 3;
			this.data.TextChanged += new System.EventHandler(this.data_TextChanged);
			// 
			// y
			// 
			this.y.BackColor = System.Drawing.Color.White;
			this.y.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.y.Location = new System.Drawing.Point(136, 101);
			this.y.Margin = new System.Windows.Forms.Padding(2);
			this.y.MaxLength = 32;
			this.y.Name = "y";
			this.y.ReadOnly = true;
			this.y.Size = new System.Drawing.Size(146, 19);
			this.y.TabIndex = 7;
			this.y.TextChanged += new System.EventHandler(this.y_TextChanged);
			// 
			// target
			// 
			this.target.Location = new System.Drawing.Point(457, 101);
			this.target.Margin = new System.Windows.Forms.Padding(2);
			this.target.Name = "target";
			this.target.Size = new System.Drawing.Size(151, 19);
			this.target.TabIndex = 10;
			this.target.TextChanged += new System.EventHandler(this.target_TextChanged);
			// 
			// x
			// 
			this.x.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.x.Location = new System.Drawing.Point(109, 122);
			this.x.Margin = new System.Windows.Forms.Padding(2);
			this.x.Multiline = true;
			this.x.Name = "x";
			this.x.ScrollBars = ScrollBars.Both;
			this.x.Size = new System.Drawing.Size(394, 33);
			this.x.TabIndex = 13;
			this.x.TextChanged += new System.EventHandler(this.x_TextChanged);
			// 
			// dropx
			// 
			this.dropx.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.dropx.Location = new System.Drawing.Point(109, 157);
			this.dropx.Margin = new System.Windows.Forms.Padding(2);
			this.dropx.Multiline = true;
			this.dropx.Name = "dropx";
			this.dropx.ScrollBars = ScrollBars.Both;
			this.dropx.Size = new System.Drawing.Size(394, 33);
			this.dropx.TabIndex = 18;
			this.dropx.TextChanged += new System.EventHandler(this.dropx_TextChanged);
			// 
			// outcross
			// 
			this.outcross.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.outcross.Location = new System.Drawing.Point(186, 217);
			this.outcross.Margin = new System.Windows.Forms.Padding(2);
			this.outcross.MaxLength = 32;
			this.outcross.Name = "outcross";
			this.outcross.Size = new System.Drawing.Size(151, 19);
			this.outcross.TabIndex = 26;
			this.outcross.Text = "_cross";
			this.outcross.TextChanged += new System.EventHandler(this.outcross_TextChanged);
			// 
			// crossaic
			// 
			this.crossaic.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.crossaic.Location = new System.Drawing.Point(473, 195);
			this.crossaic.Margin = new System.Windows.Forms.Padding(2);
			this.crossaic.Name = "crossaic";
			this.crossaic.Size = new System.Drawing.Size(67, 19);
			this.crossaic.TabIndex = 24;
			this.crossaic.TextChanged += new System.EventHandler(this.crossaic_TextChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label8.Location = new System.Drawing.Point(277, 198);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(192, 12);
			this.label8.TabIndex = 23;
			this.label8.Text = "クロスレベル2のAIC値基準 (crossaic=)";
			// 
			// crosslvl
			// 
			this.crosslvl.Location = new System.Drawing.Point(140, 195);
			this.crosslvl.Margin = new System.Windows.Forms.Padding(2);
			this.crosslvl.Name = "crosslvl";
			this.crosslvl.Size = new System.Drawing.Size(17, 19);
			this.crosslvl.TabIndex = 21;
			this.crosslvl.Text = "1";
			this.crosslvl.Visible = false;
			this.crosslvl.TextChanged += new System.EventHandler(this.crosslvl_TextChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label10.Location = new System.Drawing.Point(250, 240);
			this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(206, 12);
			this.label10.TabIndex = 30;
			this.label10.Text = "出力全AIC統計量データ (oaicall=_aicall)";
			// 
			// code
			// 
			this.code.AutoSize = true;
			this.code.Location = new System.Drawing.Point(427, 216);
			this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.code.Name = "code";
			this.code.Size = new System.Drawing.Size(10, 12);
			this.code.TabIndex = 42;
			this.code.Text = "?";
			this.code.Visible = false;
			// 
			// submit
			// 
			this.submit.Location = new System.Drawing.Point(544, 425);
			this.submit.Margin = new System.Windows.Forms.Padding(2);
			this.submit.Name = "submit";
			this.submit.Size = new System.Drawing.Size(56, 36);
			this.submit.TabIndex = 48;
			this.submit.Text = "実行";
			this.submit.UseVisualStyleBackColor = true;
			this.submit.Click += new System.EventHandler(this.submit_Click);
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(733, 425);
			this.cancel.Margin = new System.Windows.Forms.Padding(2);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(56, 36);
			this.cancel.TabIndex = 50;
			this.cancel.Text = "戻る";
			this.cancel.UseVisualStyleBackColor = true;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// submit_bat
			// 
			this.submit_bat.Location = new System.Drawing.Point(502, 33);
			this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
			this.submit_bat.Name = "submit_bat";
			this.submit_bat.Size = new System.Drawing.Size(25, 19);
			this.submit_bat.TabIndex = 45;
			this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
			this.submit_bat.Visible = false;
			// 
			// pgm_sas
			// 
			this.pgm_sas.Location = new System.Drawing.Point(480, 33);
			this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
			this.pgm_sas.Name = "pgm_sas";
			this.pgm_sas.Size = new System.Drawing.Size(18, 19);
			this.pgm_sas.TabIndex = 46;
			this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
			this.pgm_sas.Visible = false;
			// 
			// datadir
			// 
			this.datadir.Location = new System.Drawing.Point(447, 33);
			this.datadir.Margin = new System.Windows.Forms.Padding(2);
			this.datadir.Name = "datadir";
			this.datadir.Size = new System.Drawing.Size(28, 19);
			this.datadir.TabIndex = 51;
			this.datadir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
			this.datadir.Visible = false;
			// 
			// htmldir
			// 
			this.htmldir.Location = new System.Drawing.Point(529, 33);
			this.htmldir.Margin = new System.Windows.Forms.Padding(2);
			this.htmldir.Name = "htmldir";
			this.htmldir.Size = new System.Drawing.Size(18, 19);
			this.htmldir.TabIndex = 52;
			this.htmldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\html\r\n";
			this.htmldir.Visible = false;
			// 
			// disp_code
			// 
			this.disp_code.AutoSize = true;
			this.disp_code.Location = new System.Drawing.Point(520, 42);
			this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.disp_code.Name = "disp_code";
			this.disp_code.Size = new System.Drawing.Size(40, 12);
			this.disp_code.TabIndex = 53;
			this.disp_code.Text = "???????";
			this.disp_code.Visible = false;
			// 
			// dlgFileOpen
			// 
			this.dlgFileOpen.FileName = "openFileDialog1";
			// 
			// data_btn
			// 
			this.data_btn.Location = new System.Drawing.Point(282, 56);
			this.data_btn.Margin = new System.Windows.Forms.Padding(2);
			this.data_btn.Name = "data_btn";
			this.data_btn.Size = new System.Drawing.Size(45, 19);
			this.data_btn.TabIndex = 4;
			this.data_btn.Text = "...";
			this.data_btn.UseVisualStyleBackColor = true;
			this.data_btn.Click += new System.EventHandler(this.data_btn_Click);
			// 
			// y_btn
			// 
			this.y_btn.Location = new System.Drawing.Point(282, 100);
			this.y_btn.Margin = new System.Windows.Forms.Padding(2);
			this.y_btn.Name = "y_btn";
			this.y_btn.Size = new System.Drawing.Size(45, 20);
			this.y_btn.TabIndex = 8;
			this.y_btn.Text = "...";
			this.y_btn.UseVisualStyleBackColor = true;
			this.y_btn.Click += new System.EventHandler(this.y_btn_Click);
			// 
			// varlistBox
			// 
			this.varlistBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.varlistBox.FormattingEnabled = true;
			this.varlistBox.HorizontalScrollbar = true;
			this.varlistBox.ItemHeight = 12;
			this.varlistBox.Location = new System.Drawing.Point(549, 143);
			this.varlistBox.Margin = new System.Windows.Forms.Padding(2);
			this.varlistBox.Name = "varlistBox";
			this.varlistBox.Size = new System.Drawing.Size(238, 256);
			this.varlistBox.TabIndex = 16;
			// 
			// target_btn
			// 
			this.target_btn.Location = new System.Drawing.Point(608, 100);
			this.target_btn.Margin = new System.Windows.Forms.Padding(2);
			this.target_btn.Name = "target_btn";
			this.target_btn.Size = new System.Drawing.Size(45, 20);
			this.target_btn.TabIndex = 11;
			this.target_btn.Text = "...";
			this.target_btn.UseVisualStyleBackColor = true;
			this.target_btn.Click += new System.EventHandler(this.target_btn_Click);
			// 
			// x_btn
			// 
			this.x_btn.Location = new System.Drawing.Point(503, 122);
			this.x_btn.Margin = new System.Windows.Forms.Padding(2);
			this.x_btn.Name = "x_btn";
			this.x_btn.Size = new System.Drawing.Size(45, 20);
			this.x_btn.TabIndex = 14;
			this.x_btn.Text = "...";
			this.x_btn.UseVisualStyleBackColor = true;
			this.x_btn.Click += new System.EventHandler(this.x_btn_Click);
			// 
			// dropx_btn
			// 
			this.dropx_btn.Location = new System.Drawing.Point(503, 157);
			this.dropx_btn.Margin = new System.Windows.Forms.Padding(2);
			this.dropx_btn.Name = "dropx_btn";
			this.dropx_btn.Size = new System.Drawing.Size(45, 20);
			this.dropx_btn.TabIndex = 19;
			this.dropx_btn.Text = "...";
			this.dropx_btn.UseVisualStyleBackColor = true;
			this.dropx_btn.Click += new System.EventHandler(this.dropx_btn_Click);
			// 
			// status
			// 
			this.status.AutoSize = true;
			this.status.Location = new System.Drawing.Point(565, 408);
			this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(37, 12);
			this.status.TabIndex = 46;
			this.status.Text = "status";
			// 
			// radio_crosslvl_2
			// 
			this.radio_crosslvl_2.AutoSize = true;
			this.radio_crosslvl_2.Location = new System.Drawing.Point(34, 2);
			this.radio_crosslvl_2.Margin = new System.Windows.Forms.Padding(2);
			this.radio_crosslvl_2.Name = "radio_crosslvl_2";
			this.radio_crosslvl_2.Size = new System.Drawing.Size(29, 16);
			this.radio_crosslvl_2.TabIndex = 1;
			this.radio_crosslvl_2.TabStop = true;
			this.radio_crosslvl_2.Text = "2";
			this.radio_crosslvl_2.UseVisualStyleBackColor = true;
			this.radio_crosslvl_2.CheckedChanged += new System.EventHandler(this.radio_crosslvl_2_CheckedChanged);
			// 
			// radio_crosslvl_1
			// 
			this.radio_crosslvl_1.AutoSize = true;
			this.radio_crosslvl_1.Checked = true;
			this.radio_crosslvl_1.Location = new System.Drawing.Point(2, 2);
			this.radio_crosslvl_1.Margin = new System.Windows.Forms.Padding(2);
			this.radio_crosslvl_1.Name = "radio_crosslvl_1";
			this.radio_crosslvl_1.Size = new System.Drawing.Size(29, 16);
			this.radio_crosslvl_1.TabIndex = 0;
			this.radio_crosslvl_1.TabStop = true;
			this.radio_crosslvl_1.Text = "1";
			this.radio_crosslvl_1.UseVisualStyleBackColor = true;
			this.radio_crosslvl_1.CheckedChanged += new System.EventHandler(this.radio_crosslvl_1_CheckedChanged);
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.textBox1.Location = new System.Drawing.Point(15, 469);
			this.textBox1.Margin = new System.Windows.Forms.Padding(2);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(772, 189);
			this.textBox1.TabIndex = 52;
			this.textBox1.Text = "textBox1";
			// 
			// html
			// 
			this.html.Location = new System.Drawing.Point(677, 425);
			this.html.Margin = new System.Windows.Forms.Padding(2);
			this.html.Name = "html";
			this.html.Size = new System.Drawing.Size(56, 36);
			this.html.TabIndex = 49;
			this.html.Text = "前回\r\n表示";
			this.html.UseVisualStyleBackColor = true;
			this.html.Click += new System.EventHandler(this.html_Click);
			// 
			// lblSASMACR
			// 
			this.lblSASMACR.AutoSize = true;
			this.lblSASMACR.Location = new System.Drawing.Point(555, 36);
			this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblSASMACR.Name = "lblSASMACR";
			this.lblSASMACR.Size = new System.Drawing.Size(15, 12);
			this.lblSASMACR.TabIndex = 84;
			this.lblSASMACR.Text = "??";
			this.lblSASMACR.Visible = false;
			// 
			// Submit_time
			// 
			this.Submit_time.AutoSize = true;
			this.Submit_time.Location = new System.Drawing.Point(623, 408);
			this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Submit_time.Name = "Submit_time";
			this.Submit_time.Size = new System.Drawing.Size(60, 12);
			this.Submit_time.TabIndex = 85;
			this.Submit_time.Text = "Sumit_time";
			this.Submit_time.Visible = false;
			// 
			// Update0
			// 
			this.Update0.AutoSize = true;
			this.Update0.Location = new System.Drawing.Point(699, 408);
			this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Update0.Name = "Update0";
			this.Update0.Size = new System.Drawing.Size(47, 12);
			this.Update0.TabIndex = 86;
			this.Update0.Text = "Update0";
			this.Update0.Visible = false;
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
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(15, 281);
			this.textBox2.Margin = new System.Windows.Forms.Padding(2);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.ScrollBars = ScrollBars.Vertical;
			this.textBox2.Size = new System.Drawing.Size(525, 132);
			this.textBox2.TabIndex = 45;
			this.textBox2.Text = "textBox2";
			// 
			// chuudan
			// 
			this.chuudan.AutoSize = true;
			this.chuudan.Location = new System.Drawing.Point(748, 408);
			this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.chuudan.Name = "chuudan";
			this.chuudan.Size = new System.Drawing.Size(47, 12);
			this.chuudan.TabIndex = 88;
			this.chuudan.Text = "chuudan";
			this.chuudan.Visible = false;
			// 
			// libdir
			// 
			this.libdir.AutoSize = true;
			this.libdir.Location = new System.Drawing.Point(426, 9);
			this.libdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.libdir.Name = "libdir";
			this.libdir.Size = new System.Drawing.Size(30, 12);
			this.libdir.TabIndex = 89;
			this.libdir.Text = "libdir";
			this.libdir.Visible = false;
			// 
			// fext
			// 
			this.fext.AutoSize = true;
			this.fext.Location = new System.Drawing.Point(418, 40);
			this.fext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.fext.Name = "fext";
			this.fext.Size = new System.Drawing.Size(25, 12);
			this.fext.TabIndex = 90;
			this.fext.Text = "fext";
			this.fext.Visible = false;
			// 
			// labfext
			// 
			this.labfext.AutoSize = true;
			this.labfext.Location = new System.Drawing.Point(429, 18);
			this.labfext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labfext.Name = "labfext";
			this.labfext.Size = new System.Drawing.Size(40, 12);
			this.labfext.TabIndex = 93;
			this.labfext.Text = "labfext";
			this.labfext.Visible = false;
			// 
			// lablibdir
			// 
			this.lablibdir.AutoSize = true;
			this.lablibdir.Location = new System.Drawing.Point(454, 9);
			this.lablibdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lablibdir.Name = "lablibdir";
			this.lablibdir.Size = new System.Drawing.Size(45, 12);
			this.lablibdir.TabIndex = 92;
			this.lablibdir.Text = "lablibdir";
			this.lablibdir.Visible = false;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label29.Location = new System.Drawing.Point(15, 198);
			this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(118, 12);
			this.label29.TabIndex = 20;
			this.label29.Text = "クロスレベル (crosslvl=)";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label30.Location = new System.Drawing.Point(15, 240);
			this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(180, 12);
			this.label30.TabIndex = 28;
			this.label30.Text = "出力AIC統計量データ (outaic=_aic)";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label31.Location = new System.Drawing.Point(15, 219);
			this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(169, 12);
			this.label31.TabIndex = 25;
			this.label31.Text = "出力クロス集計データ (outcross=)";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label32.Location = new System.Drawing.Point(12, 157);
			this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(96, 12);
			this.label32.TabIndex = 17;
			this.label32.Text = "除外する説明変数";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label33.Location = new System.Drawing.Point(15, 122);
			this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(83, 12);
			this.label33.TabIndex = 12;
			this.label33.Text = "説明変数 (*x=)";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label34.Location = new System.Drawing.Point(342, 104);
			this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(108, 12);
			this.label34.TabIndex = 9;
			this.label34.Text = "ターゲット値 (target=)";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label35.Location = new System.Drawing.Point(15, 102);
			this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(102, 12);
			this.label35.TabIndex = 6;
			this.label35.Text = "ターゲット変数 (*y=)";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label36.Location = new System.Drawing.Point(15, 59);
			this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(103, 12);
			this.label36.TabIndex = 2;
			this.label36.Text = "入力データ (*data=)";
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.ForeColor = System.Drawing.Color.Black;
			this.richTextBox1.Location = new System.Drawing.Point(292, 9);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ScrollBars = RichTextBoxScrollBars.None;
			this.richTextBox1.Size = new System.Drawing.Size(133, 39);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "クロス分析";
			this.richTextBox1.ZoomFactor = 2.5f;
			// 
			// ytype
			// 
			this.ytype.AutoSize = true;
			this.ytype.Location = new System.Drawing.Point(527, 18);
			this.ytype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.ytype.Name = "ytype";
			this.ytype.Size = new System.Drawing.Size(33, 12);
			this.ytype.TabIndex = 185;
			this.ytype.Text = "ytype";
			this.ytype.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(15, 267);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 12);
			this.label1.TabIndex = 44;
			this.label1.Text = "[生成コード]";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(15, 451);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 12);
			this.label2.TabIndex = 51;
			this.label2.Text = "[ログ]";
			// 
			// reset_allparm_btn
			// 
			this.reset_allparm_btn.Location = new System.Drawing.Point(636, 9);
			this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2);
			this.reset_allparm_btn.Name = "reset_allparm_btn";
			this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
			this.reset_allparm_btn.TabIndex = 1;
			this.reset_allparm_btn.Text = "入力指定のリセット";
			this.reset_allparm_btn.UseVisualStyleBackColor = true;
			this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
			// 
			// sort_btn
			// 
			this.sort_btn.Location = new System.Drawing.Point(549, 124);
			this.sort_btn.Margin = new System.Windows.Forms.Padding(2);
			this.sort_btn.Name = "sort_btn";
			this.sort_btn.Size = new System.Drawing.Size(239, 19);
			this.sort_btn.TabIndex = 15;
			this.sort_btn.Text = "sort_btn";
			this.sort_btn.UseVisualStyleBackColor = true;
			this.sort_btn.Click += new System.EventHandler(this.sort_btn_Click);
			// 
			// varlistBox2
			// 
			this.varlistBox2.FormattingEnabled = true;
			this.varlistBox2.ItemHeight = 12;
			this.varlistBox2.Location = new System.Drawing.Point(475, 261);
			this.varlistBox2.Margin = new System.Windows.Forms.Padding(2);
			this.varlistBox2.Name = "varlistBox2";
			this.varlistBox2.Size = new System.Drawing.Size(57, 16);
			this.varlistBox2.TabIndex = 193;
			this.varlistBox2.Visible = false;
			// 
			// varlistBox1
			// 
			this.varlistBox1.FormattingEnabled = true;
			this.varlistBox1.ItemHeight = 12;
			this.varlistBox1.Location = new System.Drawing.Point(403, 261);
			this.varlistBox1.Margin = new System.Windows.Forms.Padding(2);
			this.varlistBox1.Name = "varlistBox1";
			this.varlistBox1.Size = new System.Drawing.Size(59, 16);
			this.varlistBox1.TabIndex = 192;
			this.varlistBox1.Visible = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.radio_crosslvl_1);
			this.panel4.Controls.Add(this.radio_crosslvl_2);
			this.panel4.Location = new System.Drawing.Point(174, 195);
			this.panel4.Margin = new System.Windows.Forms.Padding(2);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(82, 19);
			this.panel4.TabIndex = 22;
			// 
			// sasdisp_btn5
			// 
			this.sasdisp_btn5.Location = new System.Drawing.Point(459, 236);
			this.sasdisp_btn5.Margin = new System.Windows.Forms.Padding(2);
			this.sasdisp_btn5.Name = "sasdisp_btn5";
			this.sasdisp_btn5.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn5.TabIndex = 31;
			this.sasdisp_btn5.Text = "表示";
			this.sasdisp_btn5.UseVisualStyleBackColor = true;
			this.sasdisp_btn5.Click += new System.EventHandler(this.sasdisp_btn5_Click);
			// 
			// sasdisp_btn4
			// 
			this.sasdisp_btn4.Location = new System.Drawing.Point(200, 236);
			this.sasdisp_btn4.Margin = new System.Windows.Forms.Padding(2);
			this.sasdisp_btn4.Name = "sasdisp_btn4";
			this.sasdisp_btn4.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn4.TabIndex = 29;
			this.sasdisp_btn4.Text = "表示";
			this.sasdisp_btn4.UseVisualStyleBackColor = true;
			this.sasdisp_btn4.Click += new System.EventHandler(this.sasdisp_btn4_Click);
			// 
			// sasdisp_btn2
			// 
			this.sasdisp_btn2.Location = new System.Drawing.Point(351, 216);
			this.sasdisp_btn2.Margin = new System.Windows.Forms.Padding(2);
			this.sasdisp_btn2.Name = "sasdisp_btn2";
			this.sasdisp_btn2.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn2.TabIndex = 27;
			this.sasdisp_btn2.Text = "表示";
			this.sasdisp_btn2.UseVisualStyleBackColor = true;
			this.sasdisp_btn2.Click += new System.EventHandler(this.sasdisp_btn2_Click);
			// 
			// sasdisp_btn
			// 
			this.sasdisp_btn.Location = new System.Drawing.Point(336, 56);
			this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2);
			this.sasdisp_btn.Name = "sasdisp_btn";
			this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn.TabIndex = 5;
			this.sasdisp_btn.Text = "表示";
			this.sasdisp_btn.UseVisualStyleBackColor = true;
			this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
			// 
			// result
			// 
			this.result.AutoSize = true;
			this.result.Location = new System.Drawing.Point(525, 6);
			this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.result.Name = "result";
			this.result.Size = new System.Drawing.Size(34, 12);
			this.result.TabIndex = 506;
			this.result.Text = "result";
			this.result.Visible = false;
			// 
			// chudan_form
			// 
			this.chudan_form.AutoSize = true;
			this.chudan_form.Location = new System.Drawing.Point(564, 9);
			this.chudan_form.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.chudan_form.Name = "chudan_form";
			this.chudan_form.Size = new System.Drawing.Size(68, 12);
			this.chudan_form.TabIndex = 507;
			this.chudan_form.Text = "chudan_form";
			this.chudan_form.Visible = false;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// chk
			// 
			this.chk.AutoSize = true;
			this.chk.Location = new System.Drawing.Point(498, 6);
			this.chk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.chk.Name = "chk";
			this.chk.Size = new System.Drawing.Size(23, 12);
			this.chk.TabIndex = 509;
			this.chk.Text = "chk";
			this.chk.Visible = false;
			// 
			// disp_obs
			// 
			this.disp_obs.AutoSize = true;
			this.disp_obs.Location = new System.Drawing.Point(473, 18);
			this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.disp_obs.Name = "disp_obs";
			this.disp_obs.Size = new System.Drawing.Size(48, 12);
			this.disp_obs.TabIndex = 625;
			this.disp_obs.Text = "disp_obs";
			this.disp_obs.Visible = false;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.disp_modal);
			this.panel5.Controls.Add(this.varlabel_chk);
			this.panel5.Controls.Add(this.label3);
			this.panel5.Controls.Add(this.vallabel_chk);
			this.panel5.Controls.Add(this.comboBox1);
			this.panel5.Location = new System.Drawing.Point(84, 416);
			this.panel5.Margin = new System.Windows.Forms.Padding(2);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(456, 49);
			this.panel5.TabIndex = 47;
			// 
			// disp_modal
			// 
			this.disp_modal.AutoSize = true;
			this.disp_modal.Location = new System.Drawing.Point(236, 27);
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
			this.varlabel_chk.Location = new System.Drawing.Point(236, 8);
			this.varlabel_chk.Margin = new System.Windows.Forms.Padding(2);
			this.varlabel_chk.Name = "varlabel_chk";
			this.varlabel_chk.Size = new System.Drawing.Size(110, 16);
			this.varlabel_chk.TabIndex = 2;
			this.varlabel_chk.Text = "変数ラベルの表示";
			this.varlabel_chk.UseVisualStyleBackColor = true;
			this.varlabel_chk.CheckedChanged += new System.EventHandler(this.varlabel_chk_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(4, 10);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(134, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = "表示するデータ件数の上限";
			// 
			// vallabel_chk
			// 
			this.vallabel_chk.AutoSize = true;
			this.vallabel_chk.Location = new System.Drawing.Point(356, 8);
			this.vallabel_chk.Margin = new System.Windows.Forms.Padding(2);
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
			this.comboBox1.Margin = new System.Windows.Forms.Padding(2);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(55, 20);
			this.comboBox1.TabIndex = 1;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Location = new System.Drawing.Point(385, 59);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 12);
			this.label4.TabIndex = 626;
			this.label4.Text = "where条件";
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
			this.data_where_hikaku_combo.Location = new System.Drawing.Point(592, 56);
			this.data_where_hikaku_combo.Name = "data_where_hikaku_combo";
			this.data_where_hikaku_combo.Size = new System.Drawing.Size(43, 20);
			this.data_where_hikaku_combo.TabIndex = 628;
			this.data_where_hikaku_combo.SelectedIndexChanged += new System.EventHandler(this.data_where_hikaku_combo_SelectedIndexChanged);
			// 
			// control_where_hikaku_combo
			// 
			this.control_where_hikaku_combo.FormattingEnabled = true;
			this.control_where_hikaku_combo.Items.AddRange(new object[] {
            "=",
            "^=",
            ">",
            ">=",
            "<",
            "<=",
            " "});
			this.control_where_hikaku_combo.Location = new System.Drawing.Point(592, 78);
			this.control_where_hikaku_combo.Name = "control_where_hikaku_combo";
			this.control_where_hikaku_combo.Size = new System.Drawing.Size(43, 20);
			this.control_where_hikaku_combo.TabIndex = 636;
			this.control_where_hikaku_combo.SelectedIndexChanged += new System.EventHandler(this.control_where_hikaku_combo_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label5.Location = new System.Drawing.Point(385, 81);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 12);
			this.label5.TabIndex = 634;
			this.label5.Text = "where条件";
			// 
			// sasdisp_btn3
			// 
			this.sasdisp_btn3.Location = new System.Drawing.Point(336, 78);
			this.sasdisp_btn3.Margin = new System.Windows.Forms.Padding(2);
			this.sasdisp_btn3.Name = "sasdisp_btn3";
			this.sasdisp_btn3.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn3.TabIndex = 633;
			this.sasdisp_btn3.Text = "表示";
			this.sasdisp_btn3.UseVisualStyleBackColor = true;
			this.sasdisp_btn3.Click += new System.EventHandler(this.sasdisp_btn3_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label6.Location = new System.Drawing.Point(15, 81);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(110, 12);
			this.label6.TabIndex = 630;
			this.label6.Text = "対照データ (control=)";
			// 
			// control_btn
			// 
			this.control_btn.Location = new System.Drawing.Point(282, 78);
			this.control_btn.Margin = new System.Windows.Forms.Padding(2);
			this.control_btn.Name = "control_btn";
			this.control_btn.Size = new System.Drawing.Size(45, 19);
			this.control_btn.TabIndex = 632;
			this.control_btn.Text = "...";
			this.control_btn.UseVisualStyleBackColor = true;
			this.control_btn.Click += new System.EventHandler(this.control_btn_Click);
			// 
			// control
			// 
			this.control.BackColor = System.Drawing.Color.White;
			this.control.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.control.Location = new System.Drawing.Point(136, 78);
			this.control.Margin = new System.Windows.Forms.Padding(2);
			this.control.MaxLength = 32;
			this.control.Name = "control";
			this.control.ReadOnly = true;
			this.control.Size = new System.Drawing.Size(146, 19);
			this.control.TabIndex = 631;
			this.control.TextChanged += new System.EventHandler(this.control_TextChanged);
			// 
			// data_where_var_btn
			// 
			this.data_where_var_btn.Location = new System.Drawing.Point(547, 56);
			this.data_where_var_btn.Margin = new System.Windows.Forms.Padding(2);
			this.data_where_var_btn.Name = "data_where_var_btn";
			this.data_where_var_btn.Size = new System.Drawing.Size(45, 19);
			this.data_where_var_btn.TabIndex = 638;
			this.data_where_var_btn.Text = "...";
			this.data_where_var_btn.UseVisualStyleBackColor = true;
			this.data_where_var_btn.Click += new System.EventHandler(this.data_where_var_btn_Click);
			// 
			// data_where_var
			// 
			this.data_where_var.BackColor = System.Drawing.Color.White;
			this.data_where_var.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.data_where_var.Location = new System.Drawing.Point(447, 56);
			this.data_where_var.Margin = new System.Windows.Forms.Padding(2);
			this.data_where_var.MaxLength = 32;
			this.data_where_var.Name = "data_where_var";
			this.data_where_var.ReadOnly = true;
			this.data_where_var.Size = new System.Drawing.Size(100, 19);
			this.data_where_var.TabIndex = 637;
			this.data_where_var.TextChanged += new System.EventHandler(this.data_where_var_TextChanged);
			// 
			// data_where_value_btn
			// 
			this.data_where_value_btn.Location = new System.Drawing.Point(735, 56);
			this.data_where_value_btn.Margin = new System.Windows.Forms.Padding(2);
			this.data_where_value_btn.Name = "data_where_value_btn";
			this.data_where_value_btn.Size = new System.Drawing.Size(45, 19);
			this.data_where_value_btn.TabIndex = 640;
			this.data_where_value_btn.Text = "...";
			this.data_where_value_btn.UseVisualStyleBackColor = true;
			this.data_where_value_btn.Click += new System.EventHandler(this.data_where_value_btn_Click);
			// 
			// data_where_value
			// 
			this.data_where_value.BackColor = System.Drawing.Color.White;
			this.data_where_value.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.data_where_value.Location = new System.Drawing.Point(635, 56);
			this.data_where_value.Margin = new System.Windows.Forms.Padding(2);
			this.data_where_value.MaxLength = 256;
			this.data_where_value.Name = "data_where_value";
			this.data_where_value.Size = new System.Drawing.Size(100, 19);
			this.data_where_value.TabIndex = 639;
			this.data_where_value.TextChanged += new System.EventHandler(this.data_where_value_TextChanged);
			// 
			// control_where_var_btn
			// 
			this.control_where_var_btn.Location = new System.Drawing.Point(547, 78);
			this.control_where_var_btn.Margin = new System.Windows.Forms.Padding(2);
			this.control_where_var_btn.Name = "control_where_var_btn";
			this.control_where_var_btn.Size = new System.Drawing.Size(45, 19);
			this.control_where_var_btn.TabIndex = 642;
			this.control_where_var_btn.Text = "...";
			this.control_where_var_btn.UseVisualStyleBackColor = true;
			this.control_where_var_btn.Click += new System.EventHandler(this.control_where_var_btn_Click);
			// 
			// control_where_var
			// 
			this.control_where_var.BackColor = System.Drawing.Color.White;
			this.control_where_var.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.control_where_var.Location = new System.Drawing.Point(447, 78);
			this.control_where_var.Margin = new System.Windows.Forms.Padding(2);
			this.control_where_var.MaxLength = 32;
			this.control_where_var.Name = "control_where_var";
			this.control_where_var.ReadOnly = true;
			this.control_where_var.Size = new System.Drawing.Size(100, 19);
			this.control_where_var.TabIndex = 641;
			this.control_where_var.TextChanged += new System.EventHandler(this.control_where_var_TextChanged);
			// 
			// control_where_value_btn
			// 
			this.control_where_value_btn.Location = new System.Drawing.Point(735, 78);
			this.control_where_value_btn.Margin = new System.Windows.Forms.Padding(2);
			this.control_where_value_btn.Name = "control_where_value_btn";
			this.control_where_value_btn.Size = new System.Drawing.Size(45, 19);
			this.control_where_value_btn.TabIndex = 644;
			this.control_where_value_btn.Text = "...";
			this.control_where_value_btn.UseVisualStyleBackColor = true;
			this.control_where_value_btn.Click += new System.EventHandler(this.control_where_value_btn_Click);
			// 
			// control_where_value
			// 
			this.control_where_value.BackColor = System.Drawing.Color.White;
			this.control_where_value.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.control_where_value.Location = new System.Drawing.Point(635, 78);
			this.control_where_value.Margin = new System.Windows.Forms.Padding(2);
			this.control_where_value.MaxLength = 256;
			this.control_where_value.Name = "control_where_value";
			this.control_where_value.Size = new System.Drawing.Size(100, 19);
			this.control_where_value.TabIndex = 643;
			this.control_where_value.TextChanged += new System.EventHandler(this.control_where_value_TextChanged);
			// 
			// data_where_vartype
			// 
			this.data_where_vartype.AutoSize = true;
			this.data_where_vartype.Location = new System.Drawing.Point(574, 30);
			this.data_where_vartype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.data_where_vartype.Name = "data_where_vartype";
			this.data_where_vartype.Size = new System.Drawing.Size(103, 12);
			this.data_where_vartype.TabIndex = 645;
			this.data_where_vartype.Text = "data_where_vartype";
			this.data_where_vartype.Visible = false;
			// 
			// control_where_vartype
			// 
			this.control_where_vartype.AutoSize = true;
			this.control_where_vartype.Location = new System.Drawing.Point(668, 30);
			this.control_where_vartype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.control_where_vartype.Name = "control_where_vartype";
			this.control_where_vartype.Size = new System.Drawing.Size(116, 12);
			this.control_where_vartype.TabIndex = 659;
			this.control_where_vartype.Text = "control_where_vartype";
			this.control_where_vartype.Visible = false;
			// 
			// data_where_hikaku
			// 
			this.data_where_hikaku.AutoSize = true;
			this.data_where_hikaku.Location = new System.Drawing.Point(579, 42);
			this.data_where_hikaku.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.data_where_hikaku.Name = "data_where_hikaku";
			this.data_where_hikaku.Size = new System.Drawing.Size(98, 12);
			this.data_where_hikaku.TabIndex = 660;
			this.data_where_hikaku.Text = "data_where_hikaku";
			this.data_where_hikaku.Visible = false;
			// 
			// control_where_hikaku
			// 
			this.control_where_hikaku.AutoSize = true;
			this.control_where_hikaku.Location = new System.Drawing.Point(668, 42);
			this.control_where_hikaku.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.control_where_hikaku.Name = "control_where_hikaku";
			this.control_where_hikaku.Size = new System.Drawing.Size(111, 12);
			this.control_where_hikaku.TabIndex = 661;
			this.control_where_hikaku.Text = "control_where_hikaku";
			this.control_where_hikaku.Visible = false;
			// 
			// from_cross_to_tree
			// 
			this.from_cross_to_tree.Location = new System.Drawing.Point(600, 425);
			this.from_cross_to_tree.Margin = new System.Windows.Forms.Padding(2);
			this.from_cross_to_tree.Name = "from_cross_to_tree";
			this.from_cross_to_tree.Size = new System.Drawing.Size(77, 36);
			this.from_cross_to_tree.TabIndex = 665;
			this.from_cross_to_tree.Text = "ツリーモデル\r\n作成画面へ";
			this.from_cross_to_tree.UseVisualStyleBackColor = true;
			this.from_cross_to_tree.Click += new System.EventHandler(this.from_cross_to_tree_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label7.Location = new System.Drawing.Point(60, 174);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(47, 12);
			this.label7.TabIndex = 666;
			this.label7.Text = "(dropx=)";
			// 
			// lastcatm
			// 
			this.lastcatm.Enabled = false;
			this.lastcatm.Location = new System.Drawing.Point(174, 28);
			this.lastcatm.Margin = new System.Windows.Forms.Padding(2);
			this.lastcatm.Name = "lastcatm";
			this.lastcatm.ReadOnly = true;
			this.lastcatm.Size = new System.Drawing.Size(15, 19);
			this.lastcatm.TabIndex = 39;
			this.lastcatm.Text = "N";
			this.lastcatm.Visible = false;
			this.lastcatm.TextChanged += new System.EventHandler(this.lastcatm_TextChanged);
			// 
			// maxcatn
			// 
			this.maxcatn.Enabled = false;
			this.maxcatn.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.maxcatn.Location = new System.Drawing.Point(334, 18);
			this.maxcatn.Margin = new System.Windows.Forms.Padding(2);
			this.maxcatn.Name = "maxcatn";
			this.maxcatn.ReadOnly = true;
			this.maxcatn.Size = new System.Drawing.Size(93, 19);
			this.maxcatn.TabIndex = 37;
			this.maxcatn.Text = "1000";
			this.maxcatn.Visible = false;
			this.maxcatn.TextChanged += new System.EventHandler(this.maxcatn_TextChanged);
			// 
			// nomergen
			// 
			this.nomergen.Enabled = false;
			this.nomergen.Location = new System.Drawing.Point(202, 4);
			this.nomergen.Margin = new System.Windows.Forms.Padding(2);
			this.nomergen.Name = "nomergen";
			this.nomergen.ReadOnly = true;
			this.nomergen.Size = new System.Drawing.Size(9, 19);
			this.nomergen.TabIndex = 33;
			this.nomergen.Text = "STURGES";
			this.nomergen.Visible = false;
			this.nomergen.TextChanged += new System.EventHandler(this.nomergen_TextChanged);
			// 
			// nomergen_txtBox
			// 
			this.nomergen_txtBox.Enabled = false;
			this.nomergen_txtBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.nomergen_txtBox.Location = new System.Drawing.Point(119, 0);
			this.nomergen_txtBox.Margin = new System.Windows.Forms.Padding(2);
			this.nomergen_txtBox.Name = "nomergen_txtBox";
			this.nomergen_txtBox.ReadOnly = true;
			this.nomergen_txtBox.Size = new System.Drawing.Size(67, 19);
			this.nomergen_txtBox.TabIndex = 35;
			this.nomergen_txtBox.Visible = false;
			this.nomergen_txtBox.TextChanged += new System.EventHandler(this.nomergen_txtBox_TextChanged);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label28.Location = new System.Drawing.Point(17, 31);
			this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(149, 12);
			this.label28.TabIndex = 38;
			this.label28.Text = "最終カテゴリ併合 (lastcatm=)";
			this.label28.Visible = false;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label26.Location = new System.Drawing.Point(17, 21);
			this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(308, 12);
			this.label26.TabIndex = 36;
			this.label26.Text = "分析に用いる文字タイプ説明変数の最大カテゴリ数 (maxcatn=)";
			this.label26.Visible = false;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label25.Location = new System.Drawing.Point(17, 9);
			this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(276, 12);
			this.label25.TabIndex = 32;
			this.label25.Text = "非併合数値タイプ説明変数最大カテゴリ数 (nomergen=)";
			this.label25.Visible = false;
			// 
			// radio_lastcatm_N
			// 
			this.radio_lastcatm_N.AutoSize = true;
			this.radio_lastcatm_N.Checked = true;
			this.radio_lastcatm_N.Enabled = false;
			this.radio_lastcatm_N.Location = new System.Drawing.Point(39, 1);
			this.radio_lastcatm_N.Margin = new System.Windows.Forms.Padding(2);
			this.radio_lastcatm_N.Name = "radio_lastcatm_N";
			this.radio_lastcatm_N.Size = new System.Drawing.Size(31, 16);
			this.radio_lastcatm_N.TabIndex = 1;
			this.radio_lastcatm_N.TabStop = true;
			this.radio_lastcatm_N.Text = "N";
			this.radio_lastcatm_N.UseVisualStyleBackColor = true;
			this.radio_lastcatm_N.Visible = false;
			this.radio_lastcatm_N.CheckedChanged += new System.EventHandler(this.radio_lastcatm_N_CheckedChanged);
			// 
			// radio_lastcatm_Y
			// 
			this.radio_lastcatm_Y.AutoSize = true;
			this.radio_lastcatm_Y.Enabled = false;
			this.radio_lastcatm_Y.Location = new System.Drawing.Point(5, 1);
			this.radio_lastcatm_Y.Margin = new System.Windows.Forms.Padding(2);
			this.radio_lastcatm_Y.Name = "radio_lastcatm_Y";
			this.radio_lastcatm_Y.Size = new System.Drawing.Size(30, 16);
			this.radio_lastcatm_Y.TabIndex = 0;
			this.radio_lastcatm_Y.TabStop = true;
			this.radio_lastcatm_Y.Text = "Y";
			this.radio_lastcatm_Y.UseVisualStyleBackColor = true;
			this.radio_lastcatm_Y.Visible = false;
			this.radio_lastcatm_Y.CheckedChanged += new System.EventHandler(this.radio_lastcatm_Y_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radio_lastcatm_Y);
			this.panel1.Controls.Add(this.radio_lastcatm_N);
			this.panel1.Location = new System.Drawing.Point(188, 27);
			this.panel1.Margin = new System.Windows.Forms.Padding(2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(91, 21);
			this.panel1.TabIndex = 40;
			this.panel1.Visible = false;
			// 
			// radio_nomergen_CATN
			// 
			this.radio_nomergen_CATN.AutoSize = true;
			this.radio_nomergen_CATN.Enabled = false;
			this.radio_nomergen_CATN.Location = new System.Drawing.Point(81, 4);
			this.radio_nomergen_CATN.Margin = new System.Windows.Forms.Padding(2);
			this.radio_nomergen_CATN.Name = "radio_nomergen_CATN";
			this.radio_nomergen_CATN.Size = new System.Drawing.Size(81, 16);
			this.radio_nomergen_CATN.TabIndex = 1;
			this.radio_nomergen_CATN.TabStop = true;
			this.radio_nomergen_CATN.Text = "カテゴリ件数";
			this.radio_nomergen_CATN.UseVisualStyleBackColor = true;
			this.radio_nomergen_CATN.Visible = false;
			this.radio_nomergen_CATN.CheckedChanged += new System.EventHandler(this.radio_nomergen_CATN_CheckedChanged);
			// 
			// radio_nomergen_STURGES
			// 
			this.radio_nomergen_STURGES.AutoSize = true;
			this.radio_nomergen_STURGES.Enabled = false;
			this.radio_nomergen_STURGES.Location = new System.Drawing.Point(2, 4);
			this.radio_nomergen_STURGES.Margin = new System.Windows.Forms.Padding(2);
			this.radio_nomergen_STURGES.Name = "radio_nomergen_STURGES";
			this.radio_nomergen_STURGES.Size = new System.Drawing.Size(75, 16);
			this.radio_nomergen_STURGES.TabIndex = 0;
			this.radio_nomergen_STURGES.TabStop = true;
			this.radio_nomergen_STURGES.Text = "STURGES";
			this.radio_nomergen_STURGES.UseVisualStyleBackColor = true;
			this.radio_nomergen_STURGES.Visible = false;
			this.radio_nomergen_STURGES.CheckedChanged += new System.EventHandler(this.radio_nomergen_STURGES_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radio_nomergen_STURGES);
			this.panel2.Controls.Add(this.radio_nomergen_CATN);
			this.panel2.Controls.Add(this.nomergen_txtBox);
			this.panel2.Location = new System.Drawing.Point(227, 6);
			this.panel2.Margin = new System.Windows.Forms.Padding(2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(169, 21);
			this.panel2.TabIndex = 34;
			this.panel2.Visible = false;
			// 
			// obrazo_cross
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(798, 669);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.from_cross_to_tree);
			this.Controls.Add(this.control_where_hikaku);
			this.Controls.Add(this.data_where_hikaku);
			this.Controls.Add(this.control_where_vartype);
			this.Controls.Add(this.data_where_vartype);
			this.Controls.Add(this.control_where_value_btn);
			this.Controls.Add(this.control_where_value);
			this.Controls.Add(this.control_where_var_btn);
			this.Controls.Add(this.control_where_var);
			this.Controls.Add(this.data_where_value_btn);
			this.Controls.Add(this.data_where_value);
			this.Controls.Add(this.data_where_var_btn);
			this.Controls.Add(this.data_where_var);
			this.Controls.Add(this.control_where_hikaku_combo);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.sasdisp_btn3);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.control_btn);
			this.Controls.Add(this.control);
			this.Controls.Add(this.data_where_hikaku_combo);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.disp_obs);
			this.Controls.Add(this.chk);
			this.Controls.Add(this.chudan_form);
			this.Controls.Add(this.result);
			this.Controls.Add(this.sasdisp_btn5);
			this.Controls.Add(this.sasdisp_btn4);
			this.Controls.Add(this.sasdisp_btn2);
			this.Controls.Add(this.sasdisp_btn);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.varlistBox2);
			this.Controls.Add(this.varlistBox1);
			this.Controls.Add(this.sort_btn);
			this.Controls.Add(this.reset_allparm_btn);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ytype);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.label30);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.label32);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.label34);
			this.Controls.Add(this.label35);
			this.Controls.Add(this.label36);
			this.Controls.Add(this.labfext);
			this.Controls.Add(this.lablibdir);
			this.Controls.Add(this.fext);
			this.Controls.Add(this.libdir);
			this.Controls.Add(this.chuudan);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.Update0);
			this.Controls.Add(this.Submit_time);
			this.Controls.Add(this.lblSASMACR);
			this.Controls.Add(this.html);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.status);
			this.Controls.Add(this.dropx_btn);
			this.Controls.Add(this.x_btn);
			this.Controls.Add(this.target_btn);
			this.Controls.Add(this.varlistBox);
			this.Controls.Add(this.y_btn);
			this.Controls.Add(this.data_btn);
			this.Controls.Add(this.disp_code);
			this.Controls.Add(this.htmldir);
			this.Controls.Add(this.datadir);
			this.Controls.Add(this.pgm_sas);
			this.Controls.Add(this.submit_bat);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.submit);
			this.Controls.Add(this.code);
			this.Controls.Add(this.nomergen);
			this.Controls.Add(this.maxcatn);
			this.Controls.Add(this.lastcatm);
			this.Controls.Add(this.crossaic);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.crosslvl);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.outcross);
			this.Controls.Add(this.dropx);
			this.Controls.Add(this.x);
			this.Controls.Add(this.target);
			this.Controls.Add(this.y);
			this.Controls.Add(this.data);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "obrazo_cross";
			this.Text = "OBRAZO_CROSS 指定画面";
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
