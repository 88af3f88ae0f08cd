/*
 * Builds the obrazo_cross form's controls from its resource file, attaches their event handlers
 * and nests panel children, and frees the component container on disposal.
 */
namespace WindowsFormsApplication1 {
    partial class obrazo_cross {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // The components container holds timer1, so disposing it frees the timer; this is
            // skipped when disposing is false.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(obrazo_cross));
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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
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
            this.varlabel_chk = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.vallabel_chk = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.data_where_hikaku_combo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.control_where_hikaku_combo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.sasdisp_btn3 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.control_btn = new System.Windows.Forms.Button();
            this.control = new System.Windows.Forms.TextBox();
            this.control_where_value_btn = new System.Windows.Forms.Button();
            this.control_where_value = new System.Windows.Forms.TextBox();
            this.control_where_var_btn = new System.Windows.Forms.Button();
            this.control_where_var = new System.Windows.Forms.TextBox();
            this.data_where_value_btn = new System.Windows.Forms.Button();
            this.data_where_value = new System.Windows.Forms.TextBox();
            this.data_where_var_btn = new System.Windows.Forms.Button();
            this.data_where_var = new System.Windows.Forms.TextBox();
            this.data_where_vartype = new System.Windows.Forms.Label();
            this.control_where_vartype = new System.Windows.Forms.Label();
            this.control_where_hikaku = new System.Windows.Forms.Label();
            this.data_where_hikaku = new System.Windows.Forms.Label();
            this.from_cross_to_tree = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radio_nomergen_STURGES = new System.Windows.Forms.RadioButton();
            this.radio_nomergen_CATN = new System.Windows.Forms.RadioButton();
            this.nomergen_txtBox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radio_lastcatm_Y = new System.Windows.Forms.RadioButton();
            this.radio_lastcatm_N = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.nomergen = new System.Windows.Forms.TextBox();
            this.maxcatn = new System.Windows.Forms.TextBox();
            this.lastcatm = new System.Windows.Forms.TextBox();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // data
            // 
            resources.ApplyResources(this.data, "data");
            this.data.Name = "data";
            this.data.ReadOnly = true;
            // 
            // y
            // 
            resources.ApplyResources(this.y, "y");
            this.y.Name = "y";
            this.y.ReadOnly = true;
            // 
            // target
            // 
            resources.ApplyResources(this.target, "target");
            this.target.Name = "target";
            this.target.ReadOnly = true;
            // 
            // x
            // 
            resources.ApplyResources(this.x, "x");
            this.x.Name = "x";
            this.x.ReadOnly = true;
            // 
            // dropx
            // 
            resources.ApplyResources(this.dropx, "dropx");
            this.dropx.Name = "dropx";
            this.dropx.ReadOnly = true;
            // 
            // outcross
            // 
            resources.ApplyResources(this.outcross, "outcross");
            this.outcross.Name = "outcross";
            // 
            // crossaic
            // 
            resources.ApplyResources(this.crossaic, "crossaic");
            this.crossaic.Name = "crossaic";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // crosslvl
            // 
            resources.ApplyResources(this.crosslvl, "crosslvl");
            this.crosslvl.Name = "crosslvl";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.label10.Tag = "label10";
            // 
            // code
            // 
            resources.ApplyResources(this.code, "code");
            this.code.Name = "code";
            // 
            // submit
            // 
            resources.ApplyResources(this.submit, "submit");
            this.submit.Name = "submit";
            this.submit.UseMnemonic = false;
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.Name = "cancel";
            this.cancel.UseMnemonic = false;
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // submit_bat
            // 
            resources.ApplyResources(this.submit_bat, "submit_bat");
            this.submit_bat.Name = "submit_bat";
            // 
            // pgm_sas
            // 
            resources.ApplyResources(this.pgm_sas, "pgm_sas");
            this.pgm_sas.Name = "pgm_sas";
            // 
            // datadir
            // 
            resources.ApplyResources(this.datadir, "datadir");
            this.datadir.Name = "datadir";
            // 
            // htmldir
            // 
            resources.ApplyResources(this.htmldir, "htmldir");
            this.htmldir.Name = "htmldir";
            // 
            // disp_code
            // 
            resources.ApplyResources(this.disp_code, "disp_code");
            this.disp_code.Name = "disp_code";
            // 
            // dlgFileOpen
            // 
            resources.ApplyResources(this.dlgFileOpen, "dlgFileOpen");
            // 
            // data_btn
            // 
            resources.ApplyResources(this.data_btn, "data_btn");
            this.data_btn.Name = "data_btn";
            this.data_btn.UseMnemonic = false;
            this.data_btn.UseVisualStyleBackColor = true;
            this.data_btn.Click += new System.EventHandler(this.data_btn_Click);
            this.data_btn.Tag = "データ";
            // 
            // y_btn
            // 
            resources.ApplyResources(this.y_btn, "y_btn");
            this.y_btn.Name = "y_btn";
            this.y_btn.UseMnemonic = false;
            this.y_btn.UseVisualStyleBackColor = true;
            this.y_btn.Click += new System.EventHandler(this.y_btn_Click);
            // 
            // varlistBox
            // 
            resources.ApplyResources(this.varlistBox, "varlistBox");
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.SelectedIndexChanged += new System.EventHandler(this.varlistBox_SelectedIndexChanged);
            // 
            // target_btn
            // 
            resources.ApplyResources(this.target_btn, "target_btn");
            this.target_btn.Name = "target_btn";
            this.target_btn.UseMnemonic = false;
            this.target_btn.UseVisualStyleBackColor = true;
            this.target_btn.Click += new System.EventHandler(this.target_btn_Click);
            // 
            // x_btn
            // 
            resources.ApplyResources(this.x_btn, "x_btn");
            this.x_btn.Name = "x_btn";
            this.x_btn.UseMnemonic = false;
            this.x_btn.UseVisualStyleBackColor = true;
            this.x_btn.Click += new System.EventHandler(this.x_btn_Click);
            // 
            // dropx_btn
            // 
            resources.ApplyResources(this.dropx_btn, "dropx_btn");
            this.dropx_btn.Name = "dropx_btn";
            this.dropx_btn.UseMnemonic = false;
            this.dropx_btn.UseVisualStyleBackColor = true;
            this.dropx_btn.Click += new System.EventHandler(this.dropx_btn_Click);
            // 
            // status
            // 
            resources.ApplyResources(this.status, "status");
            this.status.Name = "status";
            // 
            // radio_crosslvl_2
            // 
            resources.ApplyResources(this.radio_crosslvl_2, "radio_crosslvl_2");
            this.radio_crosslvl_2.Name = "radio_crosslvl_2";
            this.radio_crosslvl_2.TabStop = true;
            this.radio_crosslvl_2.UseVisualStyleBackColor = true;
            this.radio_crosslvl_2.Click += new System.EventHandler(this.radio_crosslvl_2_Click);
            // 
            // radio_crosslvl_1
            // 
            resources.ApplyResources(this.radio_crosslvl_1, "radio_crosslvl_1");
            this.radio_crosslvl_1.Name = "radio_crosslvl_1";
            this.radio_crosslvl_1.TabStop = true;
            this.radio_crosslvl_1.UseVisualStyleBackColor = true;
            this.radio_crosslvl_1.Click += new System.EventHandler(this.radio_crosslvl_1_Click);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // html
            // 
            resources.ApplyResources(this.html, "html");
            this.html.Name = "html";
            this.html.UseVisualStyleBackColor = true;
            this.html.Click += new System.EventHandler(this.html_Click);
            // 
            // lblSASMACR
            // 
            resources.ApplyResources(this.lblSASMACR, "lblSASMACR");
            this.lblSASMACR.Name = "lblSASMACR";
            // 
            // Submit_time
            // 
            resources.ApplyResources(this.Submit_time, "Submit_time");
            this.Submit_time.Name = "Submit_time";
            // 
            // Update0
            // 
            resources.ApplyResources(this.Update0, "Update0");
            this.Update0.Name = "Update0";
            // 
            // process1
            // 
            this.process1.EnableRaisingEvents = true;
            this.process1.SynchronizingObject = this;
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // chuudan
            // 
            resources.ApplyResources(this.chuudan, "chuudan");
            this.chuudan.Name = "chuudan";
            // 
            // libdir
            // 
            resources.ApplyResources(this.libdir, "libdir");
            this.libdir.Name = "libdir";
            // 
            // fext
            // 
            resources.ApplyResources(this.fext, "fext");
            this.fext.Name = "fext";
            // 
            // labfext
            // 
            resources.ApplyResources(this.labfext, "labfext");
            this.labfext.Name = "labfext";
            // 
            // lablibdir
            // 
            resources.ApplyResources(this.lablibdir, "lablibdir");
            this.lablibdir.Name = "lablibdir";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            this.label30.Tag = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            this.label31.Tag = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // richTextBox1
            // 
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            // 
            // ytype
            // 
            resources.ApplyResources(this.ytype, "ytype");
            this.ytype.Name = "ytype";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Tag = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Tag = "label1";
            // 
            // reset_allparm_btn
            // 
            resources.ApplyResources(this.reset_allparm_btn, "reset_allparm_btn");
            this.reset_allparm_btn.ForeColor = System.Drawing.Color.Red;
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.UseMnemonic = false;
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            this.reset_allparm_btn.MouseEnter += new System.EventHandler(this.reset_allparm_btn_MouseEnter);
            this.reset_allparm_btn.MouseLeave += new System.EventHandler(this.reset_allparm_btn_MouseLeave);
            this.reset_allparm_btn.MouseHover += new System.EventHandler(this.reset_allparm_btn_MouseHover);
            // 
            // sort_btn
            // 
            resources.ApplyResources(this.sort_btn, "sort_btn");
            this.sort_btn.Name = "sort_btn";
            this.sort_btn.UseVisualStyleBackColor = true;
            this.sort_btn.Click += new System.EventHandler(this.sort_btn_Click);
            // 
            // varlistBox2
            // 
            resources.ApplyResources(this.varlistBox2, "varlistBox2");
            this.varlistBox2.FormattingEnabled = true;
            this.varlistBox2.Name = "varlistBox2";
            // 
            // varlistBox1
            // 
            resources.ApplyResources(this.varlistBox1, "varlistBox1");
            this.varlistBox1.FormattingEnabled = true;
            this.varlistBox1.Name = "varlistBox1";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.sasdisp_btn5);
            this.panel4.Controls.Add(this.sasdisp_btn4);
            this.panel4.Controls.Add(this.sasdisp_btn2);
            this.panel4.Controls.Add(this.sasdisp_btn);
            this.panel4.Name = "panel4";
            // 
            // sasdisp_btn5
            // 
            this.sasdisp_btn5.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources._2_sas77;
            resources.ApplyResources(this.sasdisp_btn5, "sasdisp_btn5");
            this.sasdisp_btn5.Name = "sasdisp_btn5";
            this.sasdisp_btn5.UseMnemonic = false;
            this.sasdisp_btn5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(0)))));
            this.sasdisp_btn5.UseVisualStyleBackColor = true;
            this.sasdisp_btn5.Click += new System.EventHandler(this.sasdisp_btn5_Click);
            // 
            // sasdisp_btn4
            // 
            this.sasdisp_btn4.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources._3_sas77;
            resources.ApplyResources(this.sasdisp_btn4, "sasdisp_btn4");
            this.sasdisp_btn4.Name = "sasdisp_btn4";
            this.sasdisp_btn4.UseMnemonic = false;
            this.sasdisp_btn4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(0)))));
            this.sasdisp_btn4.UseVisualStyleBackColor = true;
            this.sasdisp_btn4.Click += new System.EventHandler(this.sasdisp_btn4_Click);
            // 
            // sasdisp_btn2
            // 
            this.sasdisp_btn2.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources._1_sas77;
            resources.ApplyResources(this.sasdisp_btn2, "sasdisp_btn2");
            this.sasdisp_btn2.Name = "sasdisp_btn2";
            this.sasdisp_btn2.UseMnemonic = false;
            this.sasdisp_btn2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(0)))));
            this.sasdisp_btn2.UseVisualStyleBackColor = true;
            this.sasdisp_btn2.Click += new System.EventHandler(this.sasdisp_btn2_Click);
            // 
            // sasdisp_btn
            // 
            resources.ApplyResources(this.sasdisp_btn, "sasdisp_btn");
            this.sasdisp_btn.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources._sas77;
            this.sasdisp_btn.Name = "sasdisp_btn";
            this.sasdisp_btn.UseMnemonic = false;
            this.sasdisp_btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(0)))));
            this.sasdisp_btn.UseVisualStyleBackColor = true;
            this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
            // 
            // result
            // 
            resources.ApplyResources(this.result, "result");
            this.result.Name = "result";
            // 
            // chudan_form
            // 
            this.chudan_form.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.chudan_form, "chudan_form");
            this.chudan_form.Name = "chudan_form";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chk
            // 
            resources.ApplyResources(this.chk, "chk");
            this.chk.Name = "chk";
            // 
            // disp_obs
            // 
            resources.ApplyResources(this.disp_obs, "disp_obs");
            this.disp_obs.Name = "disp_obs";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = System.Drawing.Color.Lavender;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.varlabel_chk);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.vallabel_chk);
            this.panel5.Controls.Add(this.comboBox1);
            this.panel5.Controls.Add(this.disp_modal);
            this.panel5.Name = "panel5";
            // 
            // varlabel_chk
            // 
            resources.ApplyResources(this.varlabel_chk, "varlabel_chk");
            this.varlabel_chk.Name = "varlabel_chk";
            this.varlabel_chk.UseVisualStyleBackColor = true;
            this.varlabel_chk.Click += new System.EventHandler(this.varlabel_chk_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Tag = "label3";
            // 
            // vallabel_chk
            // 
            resources.ApplyResources(this.vallabel_chk, "vallabel_chk");
            this.vallabel_chk.Name = "vallabel_chk";
            this.vallabel_chk.UseVisualStyleBackColor = true;
            this.vallabel_chk.Click += new System.EventHandler(this.vallabel_chk_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items"),
            resources.GetString("comboBox1.Items1"),
            resources.GetString("comboBox1.Items2")});
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // disp_modal
            // 
            resources.ApplyResources(this.disp_modal, "disp_modal");
            this.disp_modal.Name = "disp_modal";
            this.disp_modal.UseVisualStyleBackColor = true;
            this.disp_modal.Click += new System.EventHandler(this.disp_modal_Click);
            // 
            // data_where_hikaku_combo
            // 
            this.data_where_hikaku_combo.FormattingEnabled = true;
            this.data_where_hikaku_combo.Items.AddRange(new object[] {
            resources.GetString("data_where_hikaku_combo.Items"),
            resources.GetString("data_where_hikaku_combo.Items1"),
            resources.GetString("data_where_hikaku_combo.Items2"),
            resources.GetString("data_where_hikaku_combo.Items3"),
            resources.GetString("data_where_hikaku_combo.Items4"),
            resources.GetString("data_where_hikaku_combo.Items5"),
            resources.GetString("data_where_hikaku_combo.Items6"),
            resources.GetString("data_where_hikaku_combo.Items7"),
            resources.GetString("data_where_hikaku_combo.Items8"),
            resources.GetString("data_where_hikaku_combo.Items9")});
            resources.ApplyResources(this.data_where_hikaku_combo, "data_where_hikaku_combo");
            this.data_where_hikaku_combo.Name = "data_where_hikaku_combo";
            this.data_where_hikaku_combo.SelectedIndexChanged += new System.EventHandler(this.data_where_hikaku_combo_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.AliceBlue;
            this.label4.Name = "label4";
            // 
            // control_where_hikaku_combo
            // 
            this.control_where_hikaku_combo.FormattingEnabled = true;
            this.control_where_hikaku_combo.Items.AddRange(new object[] {
            resources.GetString("control_where_hikaku_combo.Items"),
            resources.GetString("control_where_hikaku_combo.Items1"),
            resources.GetString("control_where_hikaku_combo.Items2"),
            resources.GetString("control_where_hikaku_combo.Items3"),
            resources.GetString("control_where_hikaku_combo.Items4"),
            resources.GetString("control_where_hikaku_combo.Items5"),
            resources.GetString("control_where_hikaku_combo.Items6"),
            resources.GetString("control_where_hikaku_combo.Items7"),
            resources.GetString("control_where_hikaku_combo.Items8"),
            resources.GetString("control_where_hikaku_combo.Items9")});
            resources.ApplyResources(this.control_where_hikaku_combo, "control_where_hikaku_combo");
            this.control_where_hikaku_combo.Name = "control_where_hikaku_combo";
            this.control_where_hikaku_combo.SelectedIndexChanged += new System.EventHandler(this.control_where_hikaku_combo_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.AliceBlue;
            this.label5.Name = "label5";
            // 
            // sasdisp_btn3
            // 
            resources.ApplyResources(this.sasdisp_btn3, "sasdisp_btn3");
            this.sasdisp_btn3.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources._sas77;
            this.sasdisp_btn3.Name = "sasdisp_btn3";
            this.sasdisp_btn3.UseMnemonic = false;
            this.sasdisp_btn3.UseVisualStyleBackColor = true;
            this.sasdisp_btn3.Click += new System.EventHandler(this.sasdisp_btn3_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label6.Name = "label6";
            // 
            // control_btn
            // 
            resources.ApplyResources(this.control_btn, "control_btn");
            this.control_btn.Name = "control_btn";
            this.control_btn.UseMnemonic = false;
            this.control_btn.UseVisualStyleBackColor = true;
            this.control_btn.Click += new System.EventHandler(this.control_btn_Click);
            // 
            // control
            // 
            resources.ApplyResources(this.control, "control");
            this.control.BackColor = System.Drawing.Color.White;
            this.control.Name = "control";
            this.control.ReadOnly = true;
            // 
            // control_where_value_btn
            // 
            resources.ApplyResources(this.control_where_value_btn, "control_where_value_btn");
            this.control_where_value_btn.Name = "control_where_value_btn";
            this.control_where_value_btn.UseMnemonic = false;
            this.control_where_value_btn.UseVisualStyleBackColor = true;
            this.control_where_value_btn.Click += new System.EventHandler(this.control_where_value_btn_Click);
            // 
            // control_where_value
            // 
            resources.ApplyResources(this.control_where_value, "control_where_value");
            this.control_where_value.Name = "control_where_value";
            this.control_where_value.ReadOnly = true;
            // 
            // control_where_var_btn
            // 
            resources.ApplyResources(this.control_where_var_btn, "control_where_var_btn");
            this.control_where_var_btn.Name = "control_where_var_btn";
            this.control_where_var_btn.UseMnemonic = false;
            this.control_where_var_btn.UseVisualStyleBackColor = true;
            this.control_where_var_btn.Click += new System.EventHandler(this.control_where_var_btn_Click);
            // 
            // control_where_var
            // 
            resources.ApplyResources(this.control_where_var, "control_where_var");
            this.control_where_var.Name = "control_where_var";
            this.control_where_var.TabStop = false;
            this.control_where_var.ReadOnly = true;
            // 
            // data_where_value_btn
            // 
            resources.ApplyResources(this.data_where_value_btn, "data_where_value_btn");
            this.data_where_value_btn.Name = "data_where_value_btn";
            this.data_where_value_btn.UseMnemonic = false;
            this.data_where_value_btn.UseVisualStyleBackColor = true;
            this.data_where_value_btn.Click += new System.EventHandler(this.data_where_value_btn_Click);
            // 
            // data_where_value
            // 
            resources.ApplyResources(this.data_where_value, "data_where_value");
            this.data_where_value.Name = "data_where_value";
            this.data_where_value.TabStop = false;
            this.data_where_value.ReadOnly = true;
            // 
            // data_where_var_btn
            // 
            resources.ApplyResources(this.data_where_var_btn, "data_where_var_btn");
            this.data_where_var_btn.Name = "data_where_var_btn";
            this.data_where_var_btn.UseMnemonic = false;
            this.data_where_var_btn.UseVisualStyleBackColor = true;
            this.data_where_var_btn.Click += new System.EventHandler(this.data_where_var_btn_Click);
            // 
            // data_where_var
            // 
            resources.ApplyResources(this.data_where_var, "data_where_var");
            this.data_where_var.Name = "data_where_var";
            this.data_where_var.TabStop = false;
            this.data_where_var.ReadOnly = true;
            // 
            // data_where_vartype
            // 
            resources.ApplyResources(this.data_where_vartype, "data_where_vartype");
            this.data_where_vartype.Name = "data_where_vartype";
            // 
            // control_where_vartype
            // 
            resources.ApplyResources(this.control_where_vartype, "control_where_vartype");
            this.control_where_vartype.Name = "control_where_vartype";
            // 
            // control_where_hikaku
            // 
            resources.ApplyResources(this.control_where_hikaku, "control_where_hikaku");
            this.control_where_hikaku.Name = "control_where_hikaku";
            // 
            // data_where_hikaku
            // 
            resources.ApplyResources(this.data_where_hikaku, "data_where_hikaku");
            this.data_where_hikaku.Name = "data_where_hikaku";
            // 
            // from_cross_to_tree
            // 
            resources.ApplyResources(this.from_cross_to_tree, "from_cross_to_tree");
            this.from_cross_to_tree.Name = "from_cross_to_tree";
            this.from_cross_to_tree.UseVisualStyleBackColor = true;
            this.from_cross_to_tree.Click += new System.EventHandler(this.from_cross_to_tree_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.AliceBlue;
            this.label7.Name = "label7";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.Lavender;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.radio_nomergen_STURGES);
            this.panel2.Controls.Add(this.radio_nomergen_CATN);
            this.panel2.Controls.Add(this.nomergen_txtBox);
            this.panel2.Name = "panel2";
            // 
            // radio_nomergen_STURGES
            // 
            resources.ApplyResources(this.radio_nomergen_STURGES, "radio_nomergen_STURGES");
            this.radio_nomergen_STURGES.Name = "radio_nomergen_STURGES";
            this.radio_nomergen_STURGES.TabStop = true;
            this.radio_nomergen_STURGES.UseVisualStyleBackColor = true;
            this.radio_nomergen_STURGES.Click += new System.EventHandler(this.radio_nomergen_STURGES_Click);
            // 
            // radio_nomergen_CATN
            // 
            resources.ApplyResources(this.radio_nomergen_CATN, "radio_nomergen_CATN");
            this.radio_nomergen_CATN.Name = "radio_nomergen_CATN";
            this.radio_nomergen_CATN.TabStop = true;
            this.radio_nomergen_CATN.UseVisualStyleBackColor = true;
            this.radio_nomergen_CATN.Click += new System.EventHandler(this.radio_nomergen_CATN_Click);
            // 
            // nomergen_txtBox
            // 
            resources.ApplyResources(this.nomergen_txtBox, "nomergen_txtBox");
            this.nomergen_txtBox.Name = "nomergen_txtBox";
            this.nomergen_txtBox.TextChanged += new System.EventHandler(this.nomergen_txtBox_TextChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Lavender;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radio_lastcatm_Y);
            this.panel1.Controls.Add(this.radio_lastcatm_N);
            this.panel1.Name = "panel1";
            // 
            // radio_lastcatm_Y
            // 
            resources.ApplyResources(this.radio_lastcatm_Y, "radio_lastcatm_Y");
            this.radio_lastcatm_Y.Name = "radio_lastcatm_Y";
            this.radio_lastcatm_Y.TabStop = true;
            this.radio_lastcatm_Y.UseVisualStyleBackColor = true;
            this.radio_lastcatm_Y.Click += new System.EventHandler(this.radio_lastcatm_Y_Click);
            // 
            // radio_lastcatm_N
            // 
            resources.ApplyResources(this.radio_lastcatm_N, "radio_lastcatm_N");
            this.radio_lastcatm_N.Name = "radio_lastcatm_N";
            this.radio_lastcatm_N.TabStop = true;
            this.radio_lastcatm_N.UseVisualStyleBackColor = true;
            this.radio_lastcatm_N.Click += new System.EventHandler(this.radio_lastcatm_N_Click);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BackColor = System.Drawing.Color.AliceBlue;
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.BackColor = System.Drawing.Color.AliceBlue;
            this.label26.Name = "label26";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.BackColor = System.Drawing.Color.AliceBlue;
            this.label28.Name = "label28";
            // 
            // nomergen
            // 
            resources.ApplyResources(this.nomergen, "nomergen");
            this.nomergen.Name = "nomergen";
            this.nomergen.TextChanged += new System.EventHandler(this.nomergen_TextChanged);
            // 
            // maxcatn
            // 
            resources.ApplyResources(this.maxcatn, "maxcatn");
            this.maxcatn.Name = "maxcatn";
            // 
            // lastcatm
            // 
            resources.ApplyResources(this.lastcatm, "lastcatm");
            this.lastcatm.Name = "lastcatm";
            // 
            // obrazo_cross
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources._51;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.nomergen);
            this.Controls.Add(this.maxcatn);
            this.Controls.Add(this.lastcatm);
            this.Controls.Add(this.code);
            this.Controls.Add(this.from_cross_to_tree);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.data_where_hikaku);
            this.Controls.Add(this.control_where_hikaku);
            this.Controls.Add(this.control_where_vartype);
            this.Controls.Add(this.data_where_vartype);
            this.Controls.Add(this.data_where_var_btn);
            this.Controls.Add(this.data_where_var);
            this.Controls.Add(this.data_where_value_btn);
            this.Controls.Add(this.data_where_value);
            this.Controls.Add(this.control_where_value_btn);
            this.Controls.Add(this.control_where_value);
            this.Controls.Add(this.control_where_var_btn);
            this.Controls.Add(this.control_where_var);
            this.Controls.Add(this.control_btn);
            this.Controls.Add(this.control);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.sasdisp_btn3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.control_where_hikaku_combo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.data_where_hikaku_combo);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.chudan_form);
            this.Controls.Add(this.result);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.sort_btn);
            this.Controls.Add(this.varlistBox1);
            this.Controls.Add(this.varlistBox2);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ytype);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.lablibdir);
            this.Controls.Add(this.labfext);
            this.Controls.Add(this.fext);
            this.Controls.Add(this.libdir);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.Update0);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.lblSASMACR);
            this.Controls.Add(this.html);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.crossaic);
            this.Controls.Add(this.crosslvl);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.submit_bat);
            this.Controls.Add(this.htmldir);
            this.Controls.Add(this.datadir);
            this.Controls.Add(this.pgm_sas);
            this.Controls.Add(this.dropx);
            this.Controls.Add(this.dropx_btn);
            this.Controls.Add(this.x);
            this.Controls.Add(this.x_btn);
            this.Controls.Add(this.target);
            this.Controls.Add(this.target_btn);
            this.Controls.Add(this.y);
            this.Controls.Add(this.y_btn);
            this.Controls.Add(this.data);
            this.Controls.Add(this.data_btn);
            this.Controls.Add(this.outcross);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.status);
            this.Controls.Add(this.submit);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.disp_code);
            this.Controls.Add(this.radio_crosslvl_2);
            this.Controls.Add(this.radio_crosslvl_1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.lablibdir);
            this.Controls.Add(this.labfext);
            this.Controls.Add(this.fext);
            this.Controls.Add(this.libdir);
            this.Controls.Add(this.varlistBox);
            this.Name = "obrazo_cross";
            this.TopMost = true;
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
