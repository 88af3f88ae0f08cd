namespace WindowsFormsApplication1
{
    partial class obrazo_compareplot
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.process1 = new System.Diagnostics.Process();
            this.label1 = new System.Windows.Forms.Label();
            this.axis = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.plotobs = new System.Windows.Forms.TextBox();
            this.radio_groupnum = new System.Windows.Forms.RadioButton();
            this.radio_group_nasi = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.from = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.to = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.by = new System.Windows.Forms.TextBox();
            this.radio_axis_AUTO = new System.Windows.Forms.RadioButton();
            this.radio_axis_SPEC = new System.Windows.Forms.RadioButton();
            this.ytype = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.reset_allparm_btn = new System.Windows.Forms.Button();
            this.sort_btn = new System.Windows.Forms.Button();
            this.varlistBox2 = new System.Windows.Forms.ListBox();
            this.varlistBox1 = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sasdisp_btn4 = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this._compare = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupnum = new System.Windows.Forms.TextBox();
            this.groupvar_btn = new System.Windows.Forms.Button();
            this.radio_groupvar = new System.Windows.Forms.RadioButton();
            this.groupvar = new System.Windows.Forms.TextBox();
            this.groupnode = new System.Windows.Forms.TextBox();
            this.sasdisp_btn3 = new System.Windows.Forms.Button();
            this.sasdisp_btn2 = new System.Windows.Forms.Button();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.result = new System.Windows.Forms.Label();
            this.chk = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.disp_obs = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.varlabel_chk = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // html
            // 
            this.html.Location = new System.Drawing.Point(724, 483);
            this.html.Margin = new System.Windows.Forms.Padding(2);
            this.html.Name = "html";
            this.html.Size = new System.Drawing.Size(56, 36);
            this.html.TabIndex = 47;
            this.html.Text = "前回\r\n表示";
            this.html.UseVisualStyleBackColor = true;
            this.html.Click += new System.EventHandler(this.html_Click);
            // 
            // lblSASMACR
            // 
            this.lblSASMACR.AutoSize = true;
            this.lblSASMACR.Location = new System.Drawing.Point(812, 447);
            this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSASMACR.Name = "lblSASMACR";
            this.lblSASMACR.Size = new System.Drawing.Size(28, 12);
            this.lblSASMACR.TabIndex = 407;
            this.lblSASMACR.Text = "obrazo_";
            this.lblSASMACR.Visible = false;
            // 
            // target_btn
            // 
            this.target_btn.Location = new System.Drawing.Point(599, 133);
            this.target_btn.Margin = new System.Windows.Forms.Padding(2);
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
            this.label21.Location = new System.Drawing.Point(16, 293);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 12);
            this.label21.TabIndex = 34;
            this.label21.Text = "表示タイトル (title=)";
            // 
            // title
            // 
            this.title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.title.Location = new System.Drawing.Point(132, 290);
            this.title.Margin = new System.Windows.Forms.Padding(2);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(434, 19);
            this.title.TabIndex = 35;
            this.title.TextChanged += new System.EventHandler(this.title_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(409, 73);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "入力検証モデル (test=)";
            // 
            // test_btn
            // 
            this.test_btn.Location = new System.Drawing.Point(685, 69);
            this.test_btn.Margin = new System.Windows.Forms.Padding(2);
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
            this.test.Location = new System.Drawing.Point(538, 69);
            this.test.Margin = new System.Windows.Forms.Padding(2);
            this.test.MaxLength = 32;
            this.test.Name = "test";
            this.test.ReadOnly = true;
            this.test.Size = new System.Drawing.Size(147, 19);
            this.test.TabIndex = 7;
            this.test.TextChanged += new System.EventHandler(this.test_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label34.Location = new System.Drawing.Point(346, 137);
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
            this.label35.Location = new System.Drawing.Point(18, 137);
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
            this.label36.Location = new System.Drawing.Point(16, 96);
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
            this.label8.Location = new System.Drawing.Point(16, 74);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "入力モデル (model=)";
            // 
            // fext
            // 
            this.fext.AutoSize = true;
            this.fext.Location = new System.Drawing.Point(537, 46);
            this.fext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.fext.Name = "fext";
            this.fext.Size = new System.Drawing.Size(25, 12);
            this.fext.TabIndex = 376;
            this.fext.Text = "fext";
            this.fext.Visible = false;
            // 
            // libdir
            // 
            this.libdir.AutoSize = true;
            this.libdir.Location = new System.Drawing.Point(535, 30);
            this.libdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.libdir.Name = "libdir";
            this.libdir.Size = new System.Drawing.Size(30, 12);
            this.libdir.TabIndex = 375;
            this.libdir.Text = "libdir";
            this.libdir.Visible = false;
            // 
            // pred_btn
            // 
            this.pred_btn.Location = new System.Drawing.Point(286, 155);
            this.pred_btn.Margin = new System.Windows.Forms.Padding(2);
            this.pred_btn.Name = "pred_btn";
            this.pred_btn.Size = new System.Drawing.Size(45, 20);
            this.pred_btn.TabIndex = 24;
            this.pred_btn.Text = "...";
            this.pred_btn.UseVisualStyleBackColor = true;
            this.pred_btn.Click += new System.EventHandler(this.pred_btn_Click);
            // 
            // y_btn
            // 
            this.y_btn.Location = new System.Drawing.Point(286, 133);
            this.y_btn.Margin = new System.Windows.Forms.Padding(2);
            this.y_btn.Name = "y_btn";
            this.y_btn.Size = new System.Drawing.Size(45, 20);
            this.y_btn.TabIndex = 18;
            this.y_btn.Text = "...";
            this.y_btn.UseVisualStyleBackColor = true;
            this.y_btn.Click += new System.EventHandler(this.y_btn_Click);
            // 
            // target
            // 
            this.target.Location = new System.Drawing.Point(458, 134);
            this.target.Margin = new System.Windows.Forms.Padding(2);
            this.target.Name = "target";
            this.target.Size = new System.Drawing.Size(141, 19);
            this.target.TabIndex = 20;
            this.target.TextChanged += new System.EventHandler(this.target_TextChanged);
            // 
            // y
            // 
            this.y.BackColor = System.Drawing.Color.White;
            this.y.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.y.Location = new System.Drawing.Point(139, 134);
            this.y.Margin = new System.Windows.Forms.Padding(2);
            this.y.MaxLength = 32;
            this.y.Name = "y";
            this.y.ReadOnly = true;
            this.y.Size = new System.Drawing.Size(147, 19);
            this.y.TabIndex = 17;
            this.y.TextChanged += new System.EventHandler(this.y_TextChanged);
            // 
            // modeldir
            // 
            this.modeldir.Location = new System.Drawing.Point(834, 444);
            this.modeldir.Margin = new System.Windows.Forms.Padding(2);
            this.modeldir.Name = "modeldir";
            this.modeldir.Size = new System.Drawing.Size(28, 19);
            this.modeldir.TabIndex = 368;
            this.modeldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.modeldir.Visible = false;
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(815, 459);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 366;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(16, 347);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(627, 133);
            this.textBox2.TabIndex = 44;
            this.textBox2.Text = "textBox2";
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(783, 459);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 364;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(713, 459);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 363;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(20, 528);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(844, 164);
            this.textBox1.TabIndex = 50;
            this.textBox1.Text = "textBox1";
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(663, 459);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 45;
            this.status.Text = "status";
            // 
            // varlistBox
            // 
            this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.HorizontalScrollbar = true;
            this.varlistBox.ItemHeight = 12;
            this.varlistBox.Location = new System.Drawing.Point(654, 128);
            this.varlistBox.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.Size = new System.Drawing.Size(210, 292);
            this.varlistBox.TabIndex = 11;
            // 
            // data_btn
            // 
            this.data_btn.Location = new System.Drawing.Point(286, 91);
            this.data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.data_btn.Name = "data_btn";
            this.data_btn.Size = new System.Drawing.Size(45, 20);
            this.data_btn.TabIndex = 14;
            this.data_btn.Text = "...";
            this.data_btn.UseVisualStyleBackColor = true;
            this.data_btn.Click += new System.EventHandler(this.data_btn_Click);
            // 
            // model_btn
            // 
            this.model_btn.Location = new System.Drawing.Point(286, 70);
            this.model_btn.Margin = new System.Windows.Forms.Padding(2);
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
            this.disp_code.Location = new System.Drawing.Point(773, 447);
            this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_code.Name = "disp_code";
            this.disp_code.Size = new System.Drawing.Size(40, 12);
            this.disp_code.TabIndex = 357;
            this.disp_code.Text = "???????";
            this.disp_code.Visible = false;
            // 
            // htmldir
            // 
            this.htmldir.Location = new System.Drawing.Point(753, 444);
            this.htmldir.Margin = new System.Windows.Forms.Padding(2);
            this.htmldir.Name = "htmldir";
            this.htmldir.Size = new System.Drawing.Size(18, 19);
            this.htmldir.TabIndex = 356;
            this.htmldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\html\r\n";
            this.htmldir.Visible = false;
            // 
            // datadir
            // 
            this.datadir.Location = new System.Drawing.Point(670, 444);
            this.datadir.Margin = new System.Windows.Forms.Padding(2);
            this.datadir.Name = "datadir";
            this.datadir.Size = new System.Drawing.Size(28, 19);
            this.datadir.TabIndex = 355;
            this.datadir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.datadir.Visible = false;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(703, 444);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(18, 19);
            this.pgm_sas.TabIndex = 354;
            this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(724, 444);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(25, 19);
            this.submit_bat.TabIndex = 353;
            this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(784, 483);
            this.cancel.Margin = new System.Windows.Forms.Padding(2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 48;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(664, 483);
            this.submit.Margin = new System.Windows.Forms.Padding(2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 46;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(655, 444);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(10, 12);
            this.code.TabIndex = 350;
            this.code.Text = "?";
            this.code.Visible = false;
            // 
            // pred
            // 
            this.pred.BackColor = System.Drawing.Color.White;
            this.pred.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.pred.Location = new System.Drawing.Point(22, 179);
            this.pred.Margin = new System.Windows.Forms.Padding(2);
            this.pred.Multiline = true;
            this.pred.Name = "pred";
            this.pred.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.pred.Size = new System.Drawing.Size(309, 56);
            this.pred.TabIndex = 23;
            this.pred.TextChanged += new System.EventHandler(this.pred_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(18, 159);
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
            this.data.Location = new System.Drawing.Point(139, 92);
            this.data.Margin = new System.Windows.Forms.Padding(2);
            this.data.MaxLength = 32;
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.Size = new System.Drawing.Size(147, 19);
            this.data.TabIndex = 13;
            this.data.TextChanged += new System.EventHandler(this.data_TextChanged);
            // 
            // model
            // 
            this.model.BackColor = System.Drawing.Color.White;
            this.model.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.model.Location = new System.Drawing.Point(139, 71);
            this.model.Margin = new System.Windows.Forms.Padding(2);
            this.model.MaxLength = 32;
            this.model.Name = "model";
            this.model.ReadOnly = true;
            this.model.Size = new System.Drawing.Size(147, 19);
            this.model.TabIndex = 3;
            this.model.TextChanged += new System.EventHandler(this.model_TextChanged);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(338, 11);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(157, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "比較プロット";
            this.richTextBox1.ZoomFactor = 2.5F;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(16, 265);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 12);
            this.label1.TabIndex = 29;
            this.label1.Text = "軸の指定(axis=)";
            // 
            // axis
            // 
            this.axis.Enabled = false;
            this.axis.Location = new System.Drawing.Point(92, 261);
            this.axis.Margin = new System.Windows.Forms.Padding(2);
            this.axis.Name = "axis";
            this.axis.Size = new System.Drawing.Size(17, 19);
            this.axis.TabIndex = 30;
            this.axis.TextChanged += new System.EventHandler(this.axis_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Enabled = false;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(16, 242);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(229, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "図に表示する上限オブザベーション数(plotobs=)";
            this.label5.Visible = false;
            // 
            // plotobs
            // 
            this.plotobs.Enabled = false;
            this.plotobs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.plotobs.Location = new System.Drawing.Point(250, 239);
            this.plotobs.Margin = new System.Windows.Forms.Padding(2);
            this.plotobs.Name = "plotobs";
            this.plotobs.ReadOnly = true;
            this.plotobs.Size = new System.Drawing.Size(93, 19);
            this.plotobs.TabIndex = 26;
            this.plotobs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.plotobs.Visible = false;
            this.plotobs.TextChanged += new System.EventHandler(this.plotobs_TextChanged);
            // 
            // radio_groupnum
            // 
            this.radio_groupnum.AutoSize = true;
            this.radio_groupnum.Location = new System.Drawing.Point(3, 24);
            this.radio_groupnum.Margin = new System.Windows.Forms.Padding(2);
            this.radio_groupnum.Name = "radio_groupnum";
            this.radio_groupnum.Size = new System.Drawing.Size(135, 16);
            this.radio_groupnum.TabIndex = 1;
            this.radio_groupnum.Text = "ランク分類(groupnum=)";
            this.radio_groupnum.UseVisualStyleBackColor = true;
            this.radio_groupnum.CheckedChanged += new System.EventHandler(this.radio_groupnum_CheckedChanged);
            // 
            // radio_group_nasi
            // 
            this.radio_group_nasi.AutoSize = true;
            this.radio_group_nasi.Checked = true;
            this.radio_group_nasi.Location = new System.Drawing.Point(3, 4);
            this.radio_group_nasi.Margin = new System.Windows.Forms.Padding(2);
            this.radio_group_nasi.Name = "radio_group_nasi";
            this.radio_group_nasi.Size = new System.Drawing.Size(42, 16);
            this.radio_group_nasi.TabIndex = 0;
            this.radio_group_nasi.TabStop = true;
            this.radio_group_nasi.Text = "なし";
            this.radio_group_nasi.UseVisualStyleBackColor = true;
            this.radio_group_nasi.CheckedChanged += new System.EventHandler(this.radio_group_nasi_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(131, 8);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "開始値";
            // 
            // from
            // 
            this.from.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.from.Location = new System.Drawing.Point(187, 5);
            this.from.Margin = new System.Windows.Forms.Padding(2);
            this.from.Name = "from";
            this.from.Size = new System.Drawing.Size(76, 19);
            this.from.TabIndex = 3;
            this.from.TextChanged += new System.EventHandler(this.from_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(267, 8);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "終了値";
            // 
            // to
            // 
            this.to.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.to.Location = new System.Drawing.Point(312, 5);
            this.to.Margin = new System.Windows.Forms.Padding(2);
            this.to.Name = "to";
            this.to.Size = new System.Drawing.Size(83, 19);
            this.to.TabIndex = 5;
            this.to.TextChanged += new System.EventHandler(this.to_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(399, 8);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 12);
            this.label9.TabIndex = 6;
            this.label9.Text = "ステップ値";
            // 
            // by
            // 
            this.by.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.by.Location = new System.Drawing.Point(454, 5);
            this.by.Margin = new System.Windows.Forms.Padding(2);
            this.by.Name = "by";
            this.by.Size = new System.Drawing.Size(79, 19);
            this.by.TabIndex = 7;
            this.by.TextChanged += new System.EventHandler(this.by_TextChanged);
            // 
            // radio_axis_AUTO
            // 
            this.radio_axis_AUTO.AutoSize = true;
            this.radio_axis_AUTO.Checked = true;
            this.radio_axis_AUTO.Location = new System.Drawing.Point(2, 6);
            this.radio_axis_AUTO.Margin = new System.Windows.Forms.Padding(2);
            this.radio_axis_AUTO.Name = "radio_axis_AUTO";
            this.radio_axis_AUTO.Size = new System.Drawing.Size(47, 16);
            this.radio_axis_AUTO.TabIndex = 0;
            this.radio_axis_AUTO.TabStop = true;
            this.radio_axis_AUTO.Text = "自動";
            this.radio_axis_AUTO.UseVisualStyleBackColor = true;
            this.radio_axis_AUTO.CheckedChanged += new System.EventHandler(this.radio_axis_AUTO_CheckedChanged);
            // 
            // radio_axis_SPEC
            // 
            this.radio_axis_SPEC.AutoSize = true;
            this.radio_axis_SPEC.Location = new System.Drawing.Point(50, 6);
            this.radio_axis_SPEC.Margin = new System.Windows.Forms.Padding(2);
            this.radio_axis_SPEC.Name = "radio_axis_SPEC";
            this.radio_axis_SPEC.Size = new System.Drawing.Size(47, 16);
            this.radio_axis_SPEC.TabIndex = 1;
            this.radio_axis_SPEC.TabStop = true;
            this.radio_axis_SPEC.Text = "指定";
            this.radio_axis_SPEC.UseVisualStyleBackColor = true;
            this.radio_axis_SPEC.CheckedChanged += new System.EventHandler(this.radio_axis_SPEC_CheckedChanged);
            // 
            // ytype
            // 
            this.ytype.AutoSize = true;
            this.ytype.Location = new System.Drawing.Point(500, 38);
            this.ytype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ytype.Name = "ytype";
            this.ytype.Size = new System.Drawing.Size(33, 12);
            this.ytype.TabIndex = 427;
            this.ytype.Text = "ytype";
            this.ytype.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(16, 333);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 12);
            this.label10.TabIndex = 43;
            this.label10.Text = "[生成コード]";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(20, 515);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(31, 12);
            this.label12.TabIndex = 49;
            this.label12.Text = "[ログ]";
            // 
            // reset_allparm_btn
            // 
            this.reset_allparm_btn.Location = new System.Drawing.Point(741, 23);
            this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new System.Drawing.Size(124, 19);
            this.reset_allparm_btn.TabIndex = 1;
            this.reset_allparm_btn.Text = "入力指定のリセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            // 
            // sort_btn
            // 
            this.sort_btn.Location = new System.Drawing.Point(654, 109);
            this.sort_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sort_btn.Name = "sort_btn";
            this.sort_btn.Size = new System.Drawing.Size(211, 19);
            this.sort_btn.TabIndex = 10;
            this.sort_btn.Text = "sort_btn";
            this.sort_btn.UseVisualStyleBackColor = true;
            this.sort_btn.Click += new System.EventHandler(this.sort_btn_Click);
            // 
            // varlistBox2
            // 
            this.varlistBox2.FormattingEnabled = true;
            this.varlistBox2.ItemHeight = 12;
            this.varlistBox2.Location = new System.Drawing.Point(728, 424);
            this.varlistBox2.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox2.Name = "varlistBox2";
            this.varlistBox2.Size = new System.Drawing.Size(57, 16);
            this.varlistBox2.TabIndex = 433;
            this.varlistBox2.Visible = false;
            // 
            // varlistBox1
            // 
            this.varlistBox1.FormattingEnabled = true;
            this.varlistBox1.ItemHeight = 12;
            this.varlistBox1.Location = new System.Drawing.Point(665, 424);
            this.varlistBox1.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox1.Name = "varlistBox1";
            this.varlistBox1.Size = new System.Drawing.Size(59, 16);
            this.varlistBox1.TabIndex = 432;
            this.varlistBox1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radio_axis_AUTO);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.by);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.to);
            this.panel1.Controls.Add(this.radio_axis_SPEC);
            this.panel1.Controls.Add(this.from);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Location = new System.Drawing.Point(114, 257);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(535, 28);
            this.panel1.TabIndex = 31;
            // 
            // sasdisp_btn4
            // 
            this.sasdisp_btn4.Location = new System.Drawing.Point(558, 312);
            this.sasdisp_btn4.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn4.Name = "sasdisp_btn4";
            this.sasdisp_btn4.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn4.TabIndex = 42;
            this.sasdisp_btn4.Text = "表示";
            this.sasdisp_btn4.UseVisualStyleBackColor = true;
            this.sasdisp_btn4.Click += new System.EventHandler(this.sasdisp_btn4_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label31.Location = new System.Drawing.Point(283, 316);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(97, 12);
            this.label31.TabIndex = 40;
            this.label31.Text = "座標値出力データ ";
            // 
            // _compare
            // 
            this._compare.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._compare.Location = new System.Drawing.Point(386, 313);
            this._compare.Margin = new System.Windows.Forms.Padding(2);
            this._compare.MaxLength = 32;
            this._compare.Name = "_compare";
            this._compare.Size = new System.Drawing.Size(151, 19);
            this._compare.TabIndex = 41;
            this._compare.Text = "_COMPARE";
            this._compare.TextChanged += new System.EventHandler(this._compare_TextChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupnum);
            this.panel3.Controls.Add(this.groupvar_btn);
            this.panel3.Controls.Add(this.radio_groupvar);
            this.panel3.Controls.Add(this.radio_groupnum);
            this.panel3.Controls.Add(this.radio_group_nasi);
            this.panel3.Controls.Add(this.groupvar);
            this.panel3.Controls.Add(this.groupnode);
            this.panel3.Location = new System.Drawing.Point(16, 17);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(272, 68);
            this.panel3.TabIndex = 28;
            // 
            // groupnum
            // 
            this.groupnum.BackColor = System.Drawing.Color.White;
            this.groupnum.Location = new System.Drawing.Point(219, 23);
            this.groupnum.Margin = new System.Windows.Forms.Padding(2);
            this.groupnum.Name = "groupnum";
            this.groupnum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupnum.Size = new System.Drawing.Size(45, 19);
            this.groupnum.TabIndex = 842;
            this.groupnum.Text = "10";
            this.groupnum.TextChanged += new System.EventHandler(this.groupnum_TextChanged);
            // 
            // groupvar_btn
            // 
            this.groupvar_btn.Location = new System.Drawing.Point(219, 43);
            this.groupvar_btn.Margin = new System.Windows.Forms.Padding(2);
            this.groupvar_btn.Name = "groupvar_btn";
            this.groupvar_btn.Size = new System.Drawing.Size(45, 19);
            this.groupvar_btn.TabIndex = 841;
            this.groupvar_btn.Text = "...";
            this.groupvar_btn.UseVisualStyleBackColor = true;
            this.groupvar_btn.Click += new System.EventHandler(this.groupvar_btn_Click);
            // 
            // radio_groupvar
            // 
            this.radio_groupvar.AutoSize = true;
            this.radio_groupvar.Location = new System.Drawing.Point(3, 44);
            this.radio_groupvar.Margin = new System.Windows.Forms.Padding(2);
            this.radio_groupvar.Name = "radio_groupvar";
            this.radio_groupvar.Size = new System.Drawing.Size(105, 16);
            this.radio_groupvar.TabIndex = 2;
            this.radio_groupvar.Text = "変数(groupvar=)";
            this.radio_groupvar.UseVisualStyleBackColor = true;
            this.radio_groupvar.CheckedChanged += new System.EventHandler(this.radio_groupvar_CheckedChanged);
            // 
            // groupvar
            // 
            this.groupvar.BackColor = System.Drawing.Color.White;
            this.groupvar.Location = new System.Drawing.Point(122, 43);
            this.groupvar.Margin = new System.Windows.Forms.Padding(2);
            this.groupvar.Name = "groupvar";
            this.groupvar.ReadOnly = true;
            this.groupvar.Size = new System.Drawing.Size(93, 19);
            this.groupvar.TabIndex = 838;
            this.groupvar.Text = "_NODE";
            // 
            // groupnode
            // 
            this.groupnode.Location = new System.Drawing.Point(183, 4);
            this.groupnode.Margin = new System.Windows.Forms.Padding(2);
            this.groupnode.Name = "groupnode";
            this.groupnode.Size = new System.Drawing.Size(15, 19);
            this.groupnode.TabIndex = 415;
            this.groupnode.Text = "%sysfunc(getoption(LOCALE))";
            this.groupnode.Visible = false;
            this.groupnode.TextChanged += new System.EventHandler(this.groupnode_TextChanged);
            // 
            // sasdisp_btn3
            // 
            this.sasdisp_btn3.Location = new System.Drawing.Point(345, 91);
            this.sasdisp_btn3.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn3.Name = "sasdisp_btn3";
            this.sasdisp_btn3.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn3.TabIndex = 15;
            this.sasdisp_btn3.Text = "表示";
            this.sasdisp_btn3.UseVisualStyleBackColor = true;
            this.sasdisp_btn3.Click += new System.EventHandler(this.sasdisp_btn3_Click);
            // 
            // sasdisp_btn2
            // 
            this.sasdisp_btn2.Location = new System.Drawing.Point(742, 69);
            this.sasdisp_btn2.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn2.Name = "sasdisp_btn2";
            this.sasdisp_btn2.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn2.TabIndex = 9;
            this.sasdisp_btn2.Text = "表示";
            this.sasdisp_btn2.UseVisualStyleBackColor = true;
            this.sasdisp_btn2.Click += new System.EventHandler(this.sasdisp_btn2_Click);
            // 
            // sasdisp_btn
            // 
            this.sasdisp_btn.Location = new System.Drawing.Point(345, 70);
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
            this.result.Location = new System.Drawing.Point(498, 23);
            this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(34, 12);
            this.result.TabIndex = 508;
            this.result.Text = "result";
            this.result.Visible = false;
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(578, 23);
            this.chk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(23, 12);
            this.chk.TabIndex = 510;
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
            this.disp_obs.Location = new System.Drawing.Point(535, 11);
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
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.vallabel_chk);
            this.panel4.Controls.Add(this.comboBox1);
            this.panel4.Location = new System.Drawing.Point(56, 487);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(591, 30);
            this.panel4.TabIndex = 626;
            // 
            // disp_modal
            // 
            this.disp_modal.AutoSize = true;
            this.disp_modal.Location = new System.Drawing.Point(465, 8);
            this.disp_modal.Margin = new System.Windows.Forms.Padding(2);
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
            this.varlabel_chk.Margin = new System.Windows.Forms.Padding(2);
            this.varlabel_chk.Name = "varlabel_chk";
            this.varlabel_chk.Size = new System.Drawing.Size(110, 16);
            this.varlabel_chk.TabIndex = 2;
            this.varlabel_chk.Text = "変数ラベルの表示";
            this.varlabel_chk.UseVisualStyleBackColor = true;
            this.varlabel_chk.CheckedChanged += new System.EventHandler(this.varlabel_chk_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 10);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(134, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "表示するデータ件数の上限";
            // 
            // vallabel_chk
            // 
            this.vallabel_chk.AutoSize = true;
            this.vallabel_chk.Location = new System.Drawing.Point(358, 8);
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
            // data_where_value_btn
            // 
            this.data_where_value_btn.Location = new System.Drawing.Point(506, 113);
            this.data_where_value_btn.Margin = new System.Windows.Forms.Padding(2);
            this.data_where_value_btn.Name = "data_where_value_btn";
            this.data_where_value_btn.Size = new System.Drawing.Size(45, 19);
            this.data_where_value_btn.TabIndex = 836;
            this.data_where_value_btn.Text = "...";
            this.data_where_value_btn.UseVisualStyleBackColor = true;
            this.data_where_value_btn.Click += new System.EventHandler(this.data_where_value_btn_Click);
            // 
            // data_where_value
            // 
            this.data_where_value.BackColor = System.Drawing.Color.White;
            this.data_where_value.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data_where_value.Location = new System.Drawing.Point(406, 113);
            this.data_where_value.Margin = new System.Windows.Forms.Padding(2);
            this.data_where_value.MaxLength = 256;
            this.data_where_value.Name = "data_where_value";
            this.data_where_value.Size = new System.Drawing.Size(100, 19);
            this.data_where_value.TabIndex = 835;
            this.data_where_value.TextChanged += new System.EventHandler(this.data_where_value_TextChanged);
            // 
            // data_where_var_btn
            // 
            this.data_where_var_btn.Location = new System.Drawing.Point(286, 113);
            this.data_where_var_btn.Margin = new System.Windows.Forms.Padding(2);
            this.data_where_var_btn.Name = "data_where_var_btn";
            this.data_where_var_btn.Size = new System.Drawing.Size(45, 19);
            this.data_where_var_btn.TabIndex = 834;
            this.data_where_var_btn.Text = "...";
            this.data_where_var_btn.UseVisualStyleBackColor = true;
            this.data_where_var_btn.Click += new System.EventHandler(this.data_where_var_btn_Click);
            // 
            // data_where_var
            // 
            this.data_where_var.BackColor = System.Drawing.Color.White;
            this.data_where_var.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data_where_var.Location = new System.Drawing.Point(139, 113);
            this.data_where_var.Margin = new System.Windows.Forms.Padding(2);
            this.data_where_var.MaxLength = 32;
            this.data_where_var.Name = "data_where_var";
            this.data_where_var.ReadOnly = true;
            this.data_where_var.Size = new System.Drawing.Size(147, 19);
            this.data_where_var.TabIndex = 833;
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
            this.data_where_hikaku_combo.Location = new System.Drawing.Point(345, 112);
            this.data_where_hikaku_combo.Name = "data_where_hikaku_combo";
            this.data_where_hikaku_combo.Size = new System.Drawing.Size(43, 20);
            this.data_where_hikaku_combo.TabIndex = 832;
            this.data_where_hikaku_combo.SelectedIndexChanged += new System.EventHandler(this.data_where_hikaku_combo_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(59, 116);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 831;
            this.label14.Text = "where条件";
            // 
            // data_where_hikaku
            // 
            this.data_where_hikaku.AutoSize = true;
            this.data_where_hikaku.Location = new System.Drawing.Point(65, 26);
            this.data_where_hikaku.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.data_where_hikaku.Name = "data_where_hikaku";
            this.data_where_hikaku.Size = new System.Drawing.Size(98, 12);
            this.data_where_hikaku.TabIndex = 840;
            this.data_where_hikaku.Text = "data_where_hikaku";
            this.data_where_hikaku.Visible = false;
            // 
            // data_where_vartype
            // 
            this.data_where_vartype.AutoSize = true;
            this.data_where_vartype.Location = new System.Drawing.Point(65, 14);
            this.data_where_vartype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.data_where_vartype.Name = "data_where_vartype";
            this.data_where_vartype.Size = new System.Drawing.Size(103, 12);
            this.data_where_vartype.TabIndex = 839;
            this.data_where_vartype.Text = "data_where_vartype";
            this.data_where_vartype.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Location = new System.Drawing.Point(348, 159);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 93);
            this.groupBox1.TabIndex = 841;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "グループ別集計";
            // 
            // obrazo_compareplot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(878, 710);
            this.Controls.Add(this.groupBox1);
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
            this.Controls.Add(this.sasdisp_btn3);
            this.Controls.Add(this.sasdisp_btn2);
            this.Controls.Add(this.sasdisp_btn);
            this.Controls.Add(this.sasdisp_btn4);
            this.Controls.Add(this.label31);
            this.Controls.Add(this._compare);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.varlistBox2);
            this.Controls.Add(this.varlistBox1);
            this.Controls.Add(this.sort_btn);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ytype);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.plotobs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.axis);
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
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "obrazo_compareplot";
            this.Text = "OBRAZO_COMPAREPLOT 指定画面";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button html;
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
        private System.Windows.Forms.Label fext;
        private System.Windows.Forms.Label libdir;
        private System.Windows.Forms.Button pred_btn;
        private System.Windows.Forms.Button y_btn;
        private System.Windows.Forms.TextBox target;
        private System.Windows.Forms.TextBox y;
        private System.Windows.Forms.TextBox modeldir;
        private System.Windows.Forms.Label chuudan;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label Update0;
        private System.Windows.Forms.Label Submit_time;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label status;
        private System.Windows.Forms.ListBox varlistBox;
        private System.Windows.Forms.Button data_btn;
        private System.Windows.Forms.Button model_btn;
        private System.Windows.Forms.Label disp_code;
        private System.Windows.Forms.TextBox htmldir;
        private System.Windows.Forms.TextBox datadir;
        private System.Windows.Forms.TextBox pgm_sas;
        private System.Windows.Forms.TextBox submit_bat;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button submit;
        private System.Windows.Forms.Label code;
        private System.Windows.Forms.TextBox pred;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox data;
        private System.Windows.Forms.TextBox model;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Diagnostics.Process process1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox plotobs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox axis;
        private System.Windows.Forms.RadioButton radio_groupnum;
        private System.Windows.Forms.RadioButton radio_group_nasi;
        private System.Windows.Forms.TextBox by;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox to;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox from;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton radio_axis_AUTO;
        private System.Windows.Forms.RadioButton radio_axis_SPEC;
        private System.Windows.Forms.Label ytype;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button reset_allparm_btn;
        private System.Windows.Forms.Button sort_btn;
        private System.Windows.Forms.ListBox varlistBox2;
        private System.Windows.Forms.ListBox varlistBox1;
        private System.Windows.Forms.Button sasdisp_btn3;
        private System.Windows.Forms.Button sasdisp_btn2;
        private System.Windows.Forms.Button sasdisp_btn;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button sasdisp_btn4;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox _compare;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label result;
        private System.Windows.Forms.Label chk;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label disp_obs;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox disp_modal;
        private System.Windows.Forms.CheckBox varlabel_chk;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox vallabel_chk;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button data_where_value_btn;
        private System.Windows.Forms.TextBox data_where_value;
        private System.Windows.Forms.Button data_where_var_btn;
        private System.Windows.Forms.TextBox data_where_var;
        private System.Windows.Forms.ComboBox data_where_hikaku_combo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox groupvar;
        private System.Windows.Forms.Label data_where_hikaku;
        private System.Windows.Forms.Label data_where_vartype;
        private System.Windows.Forms.Button groupvar_btn;
        private System.Windows.Forms.RadioButton radio_groupvar;
        private System.Windows.Forms.TextBox groupnum;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox groupnode;
    }
}
