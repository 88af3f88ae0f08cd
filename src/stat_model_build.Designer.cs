namespace WindowsFormsApplication1
{
    partial class stat_model_build
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label9 = new System.Windows.Forms.Label();
            this.selection_method = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radio_int_Y = new System.Windows.Forms.RadioButton();
            this.radio_int_N = new System.Windows.Forms.RadioButton();
            this.label28 = new System.Windows.Forms.Label();
            this.intselect = new System.Windows.Forms.TextBox();
            this.lablibdir = new System.Windows.Forms.Label();
            this.varlistBox2 = new System.Windows.Forms.ListBox();
            this.varlistBox1 = new System.Windows.Forms.ListBox();
            this.sasdisp_btn3 = new System.Windows.Forms.Button();
            this.ParameterEstimates = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.sasdisp_btn5 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.outcode = new System.Windows.Forms.TextBox();
            this.slstay = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.slentry = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radio_selection_nothing = new System.Windows.Forms.RadioButton();
            this.radio_selection_backward = new System.Windows.Forms.RadioButton();
            this.radio_selection_forward = new System.Windows.Forms.RadioButton();
            this.radio_selection_stepwise = new System.Windows.Forms.RadioButton();
            this.maxiter = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.varlabel_chk = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.vallabel_chk = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.disp_obs = new System.Windows.Forms.Label();
            this.chk = new System.Windows.Forms.Label();
            this.result = new System.Windows.Forms.Label();
            this.sasdisp_btn2 = new System.Windows.Forms.Button();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.sort_btn = new System.Windows.Forms.Button();
            this.html2 = new System.Windows.Forms.Button();
            this.labfext = new System.Windows.Forms.Label();
            this.labeldat_btn = new System.Windows.Forms.Button();
            this.labeldat = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.reset_allparm_btn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ytype = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tfext = new System.Windows.Forms.Label();
            this.testdir = new System.Windows.Forms.Label();
            this.fext = new System.Windows.Forms.Label();
            this.libdir = new System.Windows.Forms.Label();
            this.testdata_btn = new System.Windows.Forms.Button();
            this.testdata = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chuudan = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.Update0 = new System.Windows.Forms.Label();
            this.Submit_time = new System.Windows.Forms.Label();
            this.lblSASMACR = new System.Windows.Forms.Label();
            this.html = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.status = new System.Windows.Forms.Label();
            this.numx_btn = new System.Windows.Forms.Button();
            this.classx_btn = new System.Windows.Forms.Button();
            this.target_btn = new System.Windows.Forms.Button();
            this.varlistBox = new System.Windows.Forms.ListBox();
            this.y_btn = new System.Windows.Forms.Button();
            this.data_btn = new System.Windows.Forms.Button();
            this.disp_code = new System.Windows.Forms.Label();
            this.htmldir = new System.Windows.Forms.TextBox();
            this.datadir = new System.Windows.Forms.TextBox();
            this.pgm_sas = new System.Windows.Forms.TextBox();
            this.submit_bat = new System.Windows.Forms.TextBox();
            this.cancel = new System.Windows.Forms.Button();
            this.submit = new System.Windows.Forms.Button();
            this.code = new System.Windows.Forms.Label();
            this.numx = new System.Windows.Forms.TextBox();
            this.classx = new System.Windows.Forms.TextBox();
            this.target = new System.Windows.Forms.TextBox();
            this.y = new System.Windows.Forms.TextBox();
            this.data = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.process1 = new System.Diagnostics.Process();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(18, 230);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 30;
            this.label9.Text = "(selection=)";
            // 
            // selection_method
            // 
            this.selection_method.Location = new System.Drawing.Point(84, 216);
            this.selection_method.Margin = new System.Windows.Forms.Padding(2);
            this.selection_method.Name = "selection_method";
            this.selection_method.Size = new System.Drawing.Size(23, 19);
            this.selection_method.TabIndex = 28;
            this.selection_method.Text = "NONE";
            this.selection_method.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radio_int_Y);
            this.panel3.Controls.Add(this.radio_int_N);
            this.panel3.Enabled = false;
            this.panel3.Location = new System.Drawing.Point(115, 6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(129, 20);
            this.panel3.TabIndex = 24;
            this.panel3.Visible = false;
            // 
            // radio_int_Y
            // 
            this.radio_int_Y.AutoSize = true;
            this.radio_int_Y.Checked = true;
            this.radio_int_Y.Enabled = false;
            this.radio_int_Y.Location = new System.Drawing.Point(2, 2);
            this.radio_int_Y.Margin = new System.Windows.Forms.Padding(2);
            this.radio_int_Y.Name = "radio_int_Y";
            this.radio_int_Y.Size = new System.Drawing.Size(41, 16);
            this.radio_int_Y.TabIndex = 0;
            this.radio_int_Y.TabStop = true;
            this.radio_int_Y.Text = "あり";
            this.radio_int_Y.UseVisualStyleBackColor = true;
            this.radio_int_Y.Visible = false;
            this.radio_int_Y.CheckedChanged += new System.EventHandler(this.radio_int_Y_CheckedChanged);
            // 
            // radio_int_N
            // 
            this.radio_int_N.AutoSize = true;
            this.radio_int_N.Enabled = false;
            this.radio_int_N.Location = new System.Drawing.Point(44, 2);
            this.radio_int_N.Margin = new System.Windows.Forms.Padding(2);
            this.radio_int_N.Name = "radio_int_N";
            this.radio_int_N.Size = new System.Drawing.Size(79, 16);
            this.radio_int_N.TabIndex = 1;
            this.radio_int_N.Text = "なし (noint)";
            this.radio_int_N.UseVisualStyleBackColor = true;
            this.radio_int_N.Visible = false;
            this.radio_int_N.CheckedChanged += new System.EventHandler(this.radio_int_N_CheckedChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Enabled = false;
            this.label28.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label28.Location = new System.Drawing.Point(9, 9);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(98, 12);
            this.label28.TabIndex = 23;
            this.label28.Text = "切片項 (intercept)";
            this.label28.Visible = false;
            // 
            // intselect
            // 
            this.intselect.Enabled = false;
            this.intselect.Location = new System.Drawing.Point(99, 6);
            this.intselect.Margin = new System.Windows.Forms.Padding(2);
            this.intselect.Name = "intselect";
            this.intselect.ReadOnly = true;
            this.intselect.Size = new System.Drawing.Size(15, 19);
            this.intselect.TabIndex = 846;
            this.intselect.Text = "N";
            this.intselect.Visible = false;
            // 
            // lablibdir
            // 
            this.lablibdir.AutoSize = true;
            this.lablibdir.Location = new System.Drawing.Point(495, 13);
            this.lablibdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lablibdir.Name = "lablibdir";
            this.lablibdir.Size = new System.Drawing.Size(45, 12);
            this.lablibdir.TabIndex = 845;
            this.lablibdir.Text = "lablibdir";
            this.lablibdir.Visible = false;
            // 
            // varlistBox2
            // 
            this.varlistBox2.FormattingEnabled = true;
            this.varlistBox2.ItemHeight = 12;
            this.varlistBox2.Location = new System.Drawing.Point(492, 277);
            this.varlistBox2.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox2.Name = "varlistBox2";
            this.varlistBox2.Size = new System.Drawing.Size(57, 16);
            this.varlistBox2.TabIndex = 42;
            this.varlistBox2.Visible = false;
            // 
            // varlistBox1
            // 
            this.varlistBox1.FormattingEnabled = true;
            this.varlistBox1.ItemHeight = 12;
            this.varlistBox1.Location = new System.Drawing.Point(430, 277);
            this.varlistBox1.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox1.Name = "varlistBox1";
            this.varlistBox1.Size = new System.Drawing.Size(59, 16);
            this.varlistBox1.TabIndex = 41;
            this.varlistBox1.Visible = false;
            // 
            // sasdisp_btn3
            // 
            this.sasdisp_btn3.Location = new System.Drawing.Point(444, 249);
            this.sasdisp_btn3.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn3.Name = "sasdisp_btn3";
            this.sasdisp_btn3.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn3.TabIndex = 37;
            this.sasdisp_btn3.Text = "表示";
            this.sasdisp_btn3.UseVisualStyleBackColor = true;
            this.sasdisp_btn3.Click += new System.EventHandler(this.sasdisp_btn3_Click);
            // 
            // ParameterEstimates
            // 
            this.ParameterEstimates.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ParameterEstimates.Location = new System.Drawing.Point(278, 250);
            this.ParameterEstimates.Margin = new System.Windows.Forms.Padding(2);
            this.ParameterEstimates.MaxLength = 32;
            this.ParameterEstimates.Name = "ParameterEstimates";
            this.ParameterEstimates.Size = new System.Drawing.Size(151, 19);
            this.ParameterEstimates.TabIndex = 36;
            this.ParameterEstimates.Text = "_stat_model_parameters";
            this.ParameterEstimates.TextChanged += new System.EventHandler(this.ParameterEstimates_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(18, 253);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(257, 12);
            this.label8.TabIndex = 35;
            this.label8.Text = "出力パラメータ (ODS output ParameterEstimates=)";
            // 
            // sasdisp_btn5
            // 
            this.sasdisp_btn5.Location = new System.Drawing.Point(357, 274);
            this.sasdisp_btn5.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn5.Name = "sasdisp_btn5";
            this.sasdisp_btn5.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn5.TabIndex = 40;
            this.sasdisp_btn5.Text = "表示";
            this.sasdisp_btn5.UseVisualStyleBackColor = true;
            this.sasdisp_btn5.Click += new System.EventHandler(this.sasdisp_btn5_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(18, 280);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(168, 12);
            this.label7.TabIndex = 38;
            this.label7.Text = "予測値付与SASコード(outcode=)";
            // 
            // outcode
            // 
            this.outcode.Location = new System.Drawing.Point(190, 276);
            this.outcode.Margin = new System.Windows.Forms.Padding(2);
            this.outcode.Name = "outcode";
            this.outcode.Size = new System.Drawing.Size(151, 19);
            this.outcode.TabIndex = 39;
            this.outcode.Text = "_stat_model_outcode";
            this.outcode.TextChanged += new System.EventHandler(this.outcode_TextChanged);
            // 
            // slstay
            // 
            this.slstay.Enabled = false;
            this.slstay.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.slstay.Location = new System.Drawing.Point(159, 31);
            this.slstay.Margin = new System.Windows.Forms.Padding(2);
            this.slstay.Name = "slstay";
            this.slstay.ReadOnly = true;
            this.slstay.Size = new System.Drawing.Size(46, 19);
            this.slstay.TabIndex = 34;
            this.slstay.Text = "0.15";
            this.slstay.Visible = false;
            this.slstay.TextChanged += new System.EventHandler(this.slstay_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Enabled = false;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(11, 38);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(275, 12);
            this.label6.TabIndex = 33;
            this.label6.Text = "説明変数をモデルから除くときの有意確率基準 (slstay=)";
            this.label6.Visible = false;
            // 
            // slentry
            // 
            this.slentry.Enabled = false;
            this.slentry.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.slentry.Location = new System.Drawing.Point(202, 28);
            this.slentry.Margin = new System.Windows.Forms.Padding(2);
            this.slentry.Name = "slentry";
            this.slentry.ReadOnly = true;
            this.slentry.Size = new System.Drawing.Size(46, 19);
            this.slentry.TabIndex = 32;
            this.slentry.Text = "0.15";
            this.slentry.Visible = false;
            this.slentry.TextChanged += new System.EventHandler(this.slentry_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(16, 29);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(284, 12);
            this.label4.TabIndex = 31;
            this.label4.Text = "説明変数をモデルに入れるときの有意確率基準 (slentry=)";
            this.label4.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radio_selection_nothing);
            this.panel2.Controls.Add(this.radio_selection_backward);
            this.panel2.Controls.Add(this.radio_selection_forward);
            this.panel2.Controls.Add(this.radio_selection_stepwise);
            this.panel2.Location = new System.Drawing.Point(111, 212);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(453, 26);
            this.panel2.TabIndex = 29;
            // 
            // radio_selection_nothing
            // 
            this.radio_selection_nothing.AutoSize = true;
            this.radio_selection_nothing.Checked = true;
            this.radio_selection_nothing.Location = new System.Drawing.Point(4, 6);
            this.radio_selection_nothing.Margin = new System.Windows.Forms.Padding(2);
            this.radio_selection_nothing.Name = "radio_selection_nothing";
            this.radio_selection_nothing.Size = new System.Drawing.Size(78, 16);
            this.radio_selection_nothing.TabIndex = 0;
            this.radio_selection_nothing.TabStop = true;
            this.radio_selection_nothing.Text = "なし (none)";
            this.radio_selection_nothing.UseVisualStyleBackColor = true;
            this.radio_selection_nothing.CheckedChanged += new System.EventHandler(this.radio_selection_nothing_CheckedChanged);
            // 
            // radio_selection_backward
            // 
            this.radio_selection_backward.AutoSize = true;
            this.radio_selection_backward.Location = new System.Drawing.Point(197, 6);
            this.radio_selection_backward.Margin = new System.Windows.Forms.Padding(2);
            this.radio_selection_backward.Name = "radio_selection_backward";
            this.radio_selection_backward.Size = new System.Drawing.Size(119, 16);
            this.radio_selection_backward.TabIndex = 2;
            this.radio_selection_backward.Text = "後退法 (backward)";
            this.radio_selection_backward.UseVisualStyleBackColor = true;
            this.radio_selection_backward.CheckedChanged += new System.EventHandler(this.radio_selection_backward_CheckedChanged);
            // 
            // radio_selection_forward
            // 
            this.radio_selection_forward.AutoSize = true;
            this.radio_selection_forward.Location = new System.Drawing.Point(84, 6);
            this.radio_selection_forward.Margin = new System.Windows.Forms.Padding(2);
            this.radio_selection_forward.Name = "radio_selection_forward";
            this.radio_selection_forward.Size = new System.Drawing.Size(109, 16);
            this.radio_selection_forward.TabIndex = 1;
            this.radio_selection_forward.Text = "前進法 (forward)";
            this.radio_selection_forward.UseVisualStyleBackColor = true;
            this.radio_selection_forward.CheckedChanged += new System.EventHandler(this.radio_selection_forward_CheckedChanged);
            // 
            // radio_selection_stepwise
            // 
            this.radio_selection_stepwise.AutoSize = true;
            this.radio_selection_stepwise.Location = new System.Drawing.Point(319, 6);
            this.radio_selection_stepwise.Margin = new System.Windows.Forms.Padding(2);
            this.radio_selection_stepwise.Name = "radio_selection_stepwise";
            this.radio_selection_stepwise.Size = new System.Drawing.Size(140, 16);
            this.radio_selection_stepwise.TabIndex = 3;
            this.radio_selection_stepwise.Text = "前進後退法 (stepwise)";
            this.radio_selection_stepwise.UseVisualStyleBackColor = true;
            this.radio_selection_stepwise.CheckedChanged += new System.EventHandler(this.radio_selection_stepwise_CheckedChanged);
            // 
            // maxiter
            // 
            this.maxiter.Enabled = false;
            this.maxiter.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.maxiter.Location = new System.Drawing.Point(93, 15);
            this.maxiter.Margin = new System.Windows.Forms.Padding(2);
            this.maxiter.Name = "maxiter";
            this.maxiter.ReadOnly = true;
            this.maxiter.Size = new System.Drawing.Size(46, 19);
            this.maxiter.TabIndex = 26;
            this.maxiter.Text = "100";
            this.maxiter.Visible = false;
            this.maxiter.TextChanged += new System.EventHandler(this.maxiter_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Enabled = false;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(9, 14);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(255, 12);
            this.label12.TabIndex = 25;
            this.label12.Text = "ロジスティックモデルの最大反復計算回数 (maxiter=)";
            this.label12.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.disp_modal);
            this.panel7.Controls.Add(this.varlabel_chk);
            this.panel7.Controls.Add(this.label5);
            this.panel7.Controls.Add(this.vallabel_chk);
            this.panel7.Controls.Add(this.comboBox1);
            this.panel7.Location = new System.Drawing.Point(93, 432);
            this.panel7.Margin = new System.Windows.Forms.Padding(2);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(449, 50);
            this.panel7.TabIndex = 46;
            // 
            // disp_modal
            // 
            this.disp_modal.AutoSize = true;
            this.disp_modal.Location = new System.Drawing.Point(228, 27);
            this.disp_modal.Margin = new System.Windows.Forms.Padding(2);
            this.disp_modal.Name = "disp_modal";
            this.disp_modal.Size = new System.Drawing.Size(115, 16);
            this.disp_modal.TabIndex = 628;
            this.disp_modal.Text = "別々の画面に表示";
            this.disp_modal.UseVisualStyleBackColor = true;
            this.disp_modal.CheckedChanged += new System.EventHandler(this.disp_modal_CheckedChanged);
            // 
            // varlabel_chk
            // 
            this.varlabel_chk.AutoSize = true;
            this.varlabel_chk.Location = new System.Drawing.Point(228, 8);
            this.varlabel_chk.Margin = new System.Windows.Forms.Padding(2);
            this.varlabel_chk.Name = "varlabel_chk";
            this.varlabel_chk.Size = new System.Drawing.Size(110, 16);
            this.varlabel_chk.TabIndex = 2;
            this.varlabel_chk.Text = "変数ラベルの表示";
            this.varlabel_chk.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 10);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "表示するデータ件数の上限";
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
            // 
            // disp_obs
            // 
            this.disp_obs.AutoSize = true;
            this.disp_obs.Location = new System.Drawing.Point(550, 34);
            this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_obs.Name = "disp_obs";
            this.disp_obs.Size = new System.Drawing.Size(48, 12);
            this.disp_obs.TabIndex = 828;
            this.disp_obs.Text = "disp_obs";
            this.disp_obs.Visible = false;
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(560, 18);
            this.chk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(23, 12);
            this.chk.TabIndex = 827;
            this.chk.Text = "chk";
            this.chk.Visible = false;
            // 
            // result
            // 
            this.result.AutoSize = true;
            this.result.Location = new System.Drawing.Point(556, 6);
            this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(34, 12);
            this.result.TabIndex = 826;
            this.result.Text = "result";
            this.result.Visible = false;
            // 
            // sasdisp_btn2
            // 
            this.sasdisp_btn2.Location = new System.Drawing.Point(746, 52);
            this.sasdisp_btn2.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn2.Name = "sasdisp_btn2";
            this.sasdisp_btn2.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn2.TabIndex = 8;
            this.sasdisp_btn2.Text = "表示";
            this.sasdisp_btn2.UseVisualStyleBackColor = true;
            this.sasdisp_btn2.Click += new System.EventHandler(this.sasdisp_btn2_Click);
            // 
            // sasdisp_btn
            // 
            this.sasdisp_btn.Location = new System.Drawing.Point(340, 52);
            this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn.Name = "sasdisp_btn";
            this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn.TabIndex = 4;
            this.sasdisp_btn.Text = "表示";
            this.sasdisp_btn.UseVisualStyleBackColor = true;
            this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
            // 
            // sort_btn
            // 
            this.sort_btn.Location = new System.Drawing.Point(568, 95);
            this.sort_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sort_btn.Name = "sort_btn";
            this.sort_btn.Size = new System.Drawing.Size(218, 19);
            this.sort_btn.TabIndex = 18;
            this.sort_btn.Text = "sort_btn";
            this.sort_btn.UseVisualStyleBackColor = true;
            this.sort_btn.Click += new System.EventHandler(this.sort_btn_Click);
            // 
            // html2
            // 
            this.html2.Location = new System.Drawing.Point(676, 450);
            this.html2.Margin = new System.Windows.Forms.Padding(2);
            this.html2.Name = "html2";
            this.html2.Size = new System.Drawing.Size(56, 36);
            this.html2.TabIndex = 49;
            this.html2.Text = "前回\r\n表示";
            this.html2.UseVisualStyleBackColor = true;
            this.html2.Click += new System.EventHandler(this.html2_Click);
            // 
            // labfext
            // 
            this.labfext.AutoSize = true;
            this.labfext.Location = new System.Drawing.Point(493, 25);
            this.labfext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labfext.Name = "labfext";
            this.labfext.Size = new System.Drawing.Size(40, 12);
            this.labfext.TabIndex = 821;
            this.labfext.Text = "labfext";
            this.labfext.Visible = false;
            // 
            // labeldat_btn
            // 
            this.labeldat_btn.Location = new System.Drawing.Point(736, 412);
            this.labeldat_btn.Margin = new System.Windows.Forms.Padding(2);
            this.labeldat_btn.Name = "labeldat_btn";
            this.labeldat_btn.Size = new System.Drawing.Size(45, 20);
            this.labeldat_btn.TabIndex = 820;
            this.labeldat_btn.Text = "...";
            this.labeldat_btn.UseVisualStyleBackColor = true;
            this.labeldat_btn.Visible = false;
            // 
            // labeldat
            // 
            this.labeldat.BackColor = System.Drawing.SystemColors.Window;
            this.labeldat.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.labeldat.Location = new System.Drawing.Point(714, 405);
            this.labeldat.Margin = new System.Windows.Forms.Padding(2);
            this.labeldat.MaxLength = 32;
            this.labeldat.Name = "labeldat";
            this.labeldat.ReadOnly = true;
            this.labeldat.Size = new System.Drawing.Size(33, 19);
            this.labeldat.TabIndex = 819;
            this.labeldat.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(570, 412);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(199, 12);
            this.label3.TabIndex = 818;
            this.label3.Text = "ラベル・フォーマット参照データ (labeldat=)";
            this.label3.Visible = false;
            // 
            // reset_allparm_btn
            // 
            this.reset_allparm_btn.Location = new System.Drawing.Point(666, 18);
            this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
            this.reset_allparm_btn.TabIndex = 817;
            this.reset_allparm_btn.Text = "入力指定のリセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(18, 472);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 51;
            this.label2.Text = "[ログ]";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(18, 305);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 12);
            this.label1.TabIndex = 43;
            this.label1.Text = "[生成コード]";
            // 
            // ytype
            // 
            this.ytype.AutoSize = true;
            this.ytype.Location = new System.Drawing.Point(598, 34);
            this.ytype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ytype.Name = "ytype";
            this.ytype.Size = new System.Drawing.Size(33, 12);
            this.ytype.TabIndex = 814;
            this.ytype.Text = "ytype";
            this.ytype.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label22.Location = new System.Drawing.Point(18, 218);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 27;
            this.label22.Text = "変数選択法";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label34.Location = new System.Drawing.Point(338, 77);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(108, 12);
            this.label34.TabIndex = 12;
            this.label34.Text = "ターゲット値 (target=)";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label32.Location = new System.Drawing.Point(16, 150);
            this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(107, 24);
            this.label32.TabIndex = 20;
            this.label32.Text = "数値タイプ説明変数 \r\n (numx=)";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label33.Location = new System.Drawing.Point(16, 94);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(103, 24);
            this.label33.TabIndex = 15;
            this.label33.Text = "文字タイプ説明変数\r\n (classx=)";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label35.Location = new System.Drawing.Point(16, 77);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(102, 12);
            this.label35.TabIndex = 9;
            this.label35.Text = "ターゲット変数 (*y=)";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.Location = new System.Drawing.Point(16, 54);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(103, 12);
            this.label36.TabIndex = 1;
            this.label36.Text = "入力データ (*data=)";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(253, 5);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(296, 41);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "統計モデル作成";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // tfext
            // 
            this.tfext.AutoSize = true;
            this.tfext.Location = new System.Drawing.Point(598, 18);
            this.tfext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tfext.Name = "tfext";
            this.tfext.Size = new System.Drawing.Size(29, 12);
            this.tfext.TabIndex = 806;
            this.tfext.Text = "tfext";
            this.tfext.Visible = false;
            // 
            // testdir
            // 
            this.testdir.AutoSize = true;
            this.testdir.Location = new System.Drawing.Point(596, 6);
            this.testdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.testdir.Name = "testdir";
            this.testdir.Size = new System.Drawing.Size(38, 12);
            this.testdir.TabIndex = 805;
            this.testdir.Text = "testdir";
            this.testdir.Visible = false;
            // 
            // fext
            // 
            this.fext.AutoSize = true;
            this.fext.Location = new System.Drawing.Point(628, 18);
            this.fext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.fext.Name = "fext";
            this.fext.Size = new System.Drawing.Size(25, 12);
            this.fext.TabIndex = 804;
            this.fext.Text = "fext";
            this.fext.Visible = false;
            // 
            // libdir
            // 
            this.libdir.AutoSize = true;
            this.libdir.Location = new System.Drawing.Point(638, 6);
            this.libdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.libdir.Name = "libdir";
            this.libdir.Size = new System.Drawing.Size(30, 12);
            this.libdir.TabIndex = 803;
            this.libdir.Text = "libdir";
            this.libdir.Visible = false;
            // 
            // testdata_btn
            // 
            this.testdata_btn.Location = new System.Drawing.Point(694, 52);
            this.testdata_btn.Margin = new System.Windows.Forms.Padding(2);
            this.testdata_btn.Name = "testdata_btn";
            this.testdata_btn.Size = new System.Drawing.Size(45, 20);
            this.testdata_btn.TabIndex = 7;
            this.testdata_btn.Text = "...";
            this.testdata_btn.UseVisualStyleBackColor = true;
            this.testdata_btn.Click += new System.EventHandler(this.testdata_btn_Click);
            // 
            // testdata
            // 
            this.testdata.BackColor = System.Drawing.Color.White;
            this.testdata.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.testdata.Location = new System.Drawing.Point(542, 52);
            this.testdata.Margin = new System.Windows.Forms.Padding(2);
            this.testdata.MaxLength = 32;
            this.testdata.Name = "testdata";
            this.testdata.ReadOnly = true;
            this.testdata.Size = new System.Drawing.Size(151, 19);
            this.testdata.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(398, 54);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(141, 12);
            this.label14.TabIndex = 5;
            this.label14.Text = "入力検証データ (testdata=)";
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(743, 431);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 799;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(20, 319);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(524, 106);
            this.textBox2.TabIndex = 44;
            this.textBox2.Text = "textBox2";
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(695, 431);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 797;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(625, 431);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 796;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // lblSASMACR
            // 
            this.lblSASMACR.AutoSize = true;
            this.lblSASMACR.Location = new System.Drawing.Point(739, 412);
            this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSASMACR.Name = "lblSASMACR";
            this.lblSASMACR.Size = new System.Drawing.Size(15, 12);
            this.lblSASMACR.TabIndex = 795;
            this.lblSASMACR.Text = "??";
            this.lblSASMACR.Visible = false;
            // 
            // html
            // 
            this.html.Location = new System.Drawing.Point(615, 450);
            this.html.Margin = new System.Windows.Forms.Padding(2);
            this.html.Name = "html";
            this.html.Size = new System.Drawing.Size(56, 36);
            this.html.TabIndex = 48;
            this.html.Text = "結果\r\n表示";
            this.html.UseVisualStyleBackColor = true;
            this.html.Click += new System.EventHandler(this.html_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(18, 490);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(776, 182);
            this.textBox1.TabIndex = 52;
            this.textBox1.Text = "textBox1";
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(572, 431);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 45;
            this.status.Text = "status";
            // 
            // numx_btn
            // 
            this.numx_btn.Location = new System.Drawing.Point(511, 146);
            this.numx_btn.Margin = new System.Windows.Forms.Padding(2);
            this.numx_btn.Name = "numx_btn";
            this.numx_btn.Size = new System.Drawing.Size(45, 20);
            this.numx_btn.TabIndex = 22;
            this.numx_btn.Text = "...";
            this.numx_btn.UseVisualStyleBackColor = true;
            this.numx_btn.Click += new System.EventHandler(this.numx_btn_Click);
            // 
            // classx_btn
            // 
            this.classx_btn.Location = new System.Drawing.Point(511, 94);
            this.classx_btn.Margin = new System.Windows.Forms.Padding(2);
            this.classx_btn.Name = "classx_btn";
            this.classx_btn.Size = new System.Drawing.Size(45, 20);
            this.classx_btn.TabIndex = 17;
            this.classx_btn.Text = "...";
            this.classx_btn.UseVisualStyleBackColor = true;
            this.classx_btn.Click += new System.EventHandler(this.classx_btn_Click);
            // 
            // target_btn
            // 
            this.target_btn.Location = new System.Drawing.Point(602, 74);
            this.target_btn.Margin = new System.Windows.Forms.Padding(2);
            this.target_btn.Name = "target_btn";
            this.target_btn.Size = new System.Drawing.Size(45, 20);
            this.target_btn.TabIndex = 14;
            this.target_btn.Text = "...";
            this.target_btn.UseVisualStyleBackColor = true;
            this.target_btn.Click += new System.EventHandler(this.target_btn_Click);
            // 
            // varlistBox
            // 
            this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.HorizontalScrollbar = true;
            this.varlistBox.ItemHeight = 12;
            this.varlistBox.Location = new System.Drawing.Point(569, 114);
            this.varlistBox.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.Size = new System.Drawing.Size(225, 292);
            this.varlistBox.TabIndex = 19;
            // 
            // y_btn
            // 
            this.y_btn.Location = new System.Drawing.Point(279, 74);
            this.y_btn.Margin = new System.Windows.Forms.Padding(2);
            this.y_btn.Name = "y_btn";
            this.y_btn.Size = new System.Drawing.Size(45, 20);
            this.y_btn.TabIndex = 11;
            this.y_btn.Text = "...";
            this.y_btn.UseVisualStyleBackColor = true;
            this.y_btn.Click += new System.EventHandler(this.y_btn_Click);
            // 
            // data_btn
            // 
            this.data_btn.Location = new System.Drawing.Point(279, 52);
            this.data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.data_btn.Name = "data_btn";
            this.data_btn.Size = new System.Drawing.Size(45, 20);
            this.data_btn.TabIndex = 3;
            this.data_btn.Text = "...";
            this.data_btn.UseVisualStyleBackColor = true;
            this.data_btn.Click += new System.EventHandler(this.data_btn_Click);
            // 
            // disp_code
            // 
            this.disp_code.AutoSize = true;
            this.disp_code.Location = new System.Drawing.Point(692, 412);
            this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_code.Name = "disp_code";
            this.disp_code.Size = new System.Drawing.Size(40, 12);
            this.disp_code.TabIndex = 785;
            this.disp_code.Text = "???????";
            this.disp_code.Visible = false;
            // 
            // htmldir
            // 
            this.htmldir.Location = new System.Drawing.Point(691, 419);
            this.htmldir.Margin = new System.Windows.Forms.Padding(2);
            this.htmldir.Name = "htmldir";
            this.htmldir.Size = new System.Drawing.Size(18, 19);
            this.htmldir.TabIndex = 784;
            this.htmldir.Text = "C:\\users\\sampleuser\\documents\\obrazo_tree_batch_wps\\html\r\n";
            this.htmldir.Visible = false;
            // 
            // datadir
            // 
            this.datadir.Location = new System.Drawing.Point(610, 419);
            this.datadir.Margin = new System.Windows.Forms.Padding(2);
            this.datadir.Name = "datadir";
            this.datadir.Size = new System.Drawing.Size(28, 19);
            this.datadir.TabIndex = 783;
            this.datadir.Text = "C:\\users\\sampleuser\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.datadir.Visible = false;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(640, 419);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(18, 19);
            this.pgm_sas.TabIndex = 782;
            this.pgm_sas.Text = "C:\\users\\sampleuser\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(663, 419);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(25, 19);
            this.submit_bat.TabIndex = 781;
            this.submit_bat.Text = "C:\\users\\sampleuser\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(736, 450);
            this.cancel.Margin = new System.Windows.Forms.Padding(2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 50;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(555, 450);
            this.submit.Margin = new System.Windows.Forms.Padding(2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 47;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(578, 412);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(10, 12);
            this.code.TabIndex = 778;
            this.code.Text = "?";
            this.code.Visible = false;
            // 
            // numx
            // 
            this.numx.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numx.Location = new System.Drawing.Point(128, 148);
            this.numx.Margin = new System.Windows.Forms.Padding(2);
            this.numx.Multiline = true;
            this.numx.Name = "numx";
            this.numx.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.numx.Size = new System.Drawing.Size(383, 56);
            this.numx.TabIndex = 21;
            this.numx.TextChanged += new System.EventHandler(this.numx_TextChanged);
            // 
            // classx
            // 
            this.classx.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.classx.Location = new System.Drawing.Point(128, 94);
            this.classx.Margin = new System.Windows.Forms.Padding(2);
            this.classx.Multiline = true;
            this.classx.Name = "classx";
            this.classx.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.classx.Size = new System.Drawing.Size(383, 50);
            this.classx.TabIndex = 16;
            this.classx.TextChanged += new System.EventHandler(this.classx_TextChanged);
            // 
            // target
            // 
            this.target.Location = new System.Drawing.Point(451, 74);
            this.target.Margin = new System.Windows.Forms.Padding(2);
            this.target.Name = "target";
            this.target.Size = new System.Drawing.Size(151, 19);
            this.target.TabIndex = 13;
            this.target.TextChanged += new System.EventHandler(this.target_TextChanged);
            // 
            // y
            // 
            this.y.BackColor = System.Drawing.Color.White;
            this.y.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.y.Location = new System.Drawing.Point(128, 74);
            this.y.Margin = new System.Windows.Forms.Padding(2);
            this.y.MaxLength = 32;
            this.y.Name = "y";
            this.y.ReadOnly = true;
            this.y.Size = new System.Drawing.Size(151, 19);
            this.y.TabIndex = 10;
            this.y.TextChanged += new System.EventHandler(this.y_TextChanged);
            // 
            // data
            // 
            this.data.BackColor = System.Drawing.Color.White;
            this.data.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data.Location = new System.Drawing.Point(128, 52);
            this.data.Margin = new System.Windows.Forms.Padding(2);
            this.data.MaxLength = 32;
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.Size = new System.Drawing.Size(151, 19);
            this.data.TabIndex = 2;
            this.data.TextChanged += new System.EventHandler(this.data_TextChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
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
            // dlgFileOpen
            // 
            this.dlgFileOpen.FileName = "openFileDialog1";
            // 
            // stat_model_build
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(805, 683);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.selection_method);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.intselect);
            this.Controls.Add(this.lablibdir);
            this.Controls.Add(this.varlistBox2);
            this.Controls.Add(this.varlistBox1);
            this.Controls.Add(this.sasdisp_btn3);
            this.Controls.Add(this.ParameterEstimates);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.sasdisp_btn5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.outcode);
            this.Controls.Add(this.slstay);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.slentry);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.maxiter);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.result);
            this.Controls.Add(this.sasdisp_btn2);
            this.Controls.Add(this.sasdisp_btn);
            this.Controls.Add(this.sort_btn);
            this.Controls.Add(this.html2);
            this.Controls.Add(this.labfext);
            this.Controls.Add(this.labeldat_btn);
            this.Controls.Add(this.labeldat);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ytype);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.tfext);
            this.Controls.Add(this.testdir);
            this.Controls.Add(this.fext);
            this.Controls.Add(this.libdir);
            this.Controls.Add(this.testdata_btn);
            this.Controls.Add(this.testdata);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.chuudan);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.Update0);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.lblSASMACR);
            this.Controls.Add(this.html);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.status);
            this.Controls.Add(this.numx_btn);
            this.Controls.Add(this.classx_btn);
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
            this.Controls.Add(this.numx);
            this.Controls.Add(this.classx);
            this.Controls.Add(this.target);
            this.Controls.Add(this.y);
            this.Controls.Add(this.data);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "stat_model_build";
            this.Text = "統計モデル作成画面";
            this.Load += new System.EventHandler(this.stat_model_build_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
