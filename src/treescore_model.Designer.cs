namespace WindowsFormsApplication1
{
    partial class treescore_model
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.disp_obs = new System.Windows.Forms.Label();
            this.chk = new System.Windows.Forms.Label();
            this.result = new System.Windows.Forms.Label();
            this.sasdisp_btn4 = new System.Windows.Forms.Button();
            this.sasdisp_btn2 = new System.Windows.Forms.Button();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radio_unmatch_missing = new System.Windows.Forms.RadioButton();
            this.radio_unmatch_low = new System.Windows.Forms.RadioButton();
            this.radio_unmatch_freq = new System.Windows.Forms.RadioButton();
            this.radio_unmatch_high = new System.Windows.Forms.RadioButton();
            this.varlistBox1 = new System.Windows.Forms.ListBox();
            this.sort_btn = new System.Windows.Forms.Button();
            this.varlistBox2 = new System.Windows.Forms.ListBox();
            this.labeldat = new System.Windows.Forms.TextBox();
            this.labfext = new System.Windows.Forms.Label();
            this.lablibdir = new System.Windows.Forms.Label();
            this.reset_allparm_btn = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.predtype = new System.Windows.Forms.Label();
            this.ytype = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.fext = new System.Windows.Forms.Label();
            this.libdir = new System.Windows.Forms.Label();
            this.target_btn = new System.Windows.Forms.Button();
            this.y_btn = new System.Windows.Forms.Button();
            this.target = new System.Windows.Forms.TextBox();
            this.y = new System.Windows.Forms.TextBox();
            this.modeldir = new System.Windows.Forms.TextBox();
            this.chuudan = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.Update0 = new System.Windows.Forms.Label();
            this.Submit_time = new System.Windows.Forms.Label();
            this.lblSASMACR = new System.Windows.Forms.Label();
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
            this.outmodel = new System.Windows.Forms.TextBox();
            this.unmatch = new System.Windows.Forms.TextBox();
            this.data = new System.Windows.Forms.TextBox();
            this.model = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.varlabel_chk = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.vallabel_chk = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.data_where_value_btn = new System.Windows.Forms.Button();
            this.data_where_value = new System.Windows.Forms.TextBox();
            this.data_where_var_btn = new System.Windows.Forms.Button();
            this.data_where_var = new System.Windows.Forms.TextBox();
            this.data_where_hikaku_combo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.control_where_value_btn = new System.Windows.Forms.Button();
            this.control_where_value = new System.Windows.Forms.TextBox();
            this.control_where_var_btn = new System.Windows.Forms.Button();
            this.control_where_var = new System.Windows.Forms.TextBox();
            this.control_where_hikaku_combo = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.sasdisp_btn3 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.control_btn = new System.Windows.Forms.Button();
            this.control = new System.Windows.Forms.TextBox();
            this.control_where_hikaku = new System.Windows.Forms.Label();
            this.data_where_hikaku = new System.Windows.Forms.Label();
            this.control_where_vartype = new System.Windows.Forms.Label();
            this.data_where_vartype = new System.Windows.Forms.Label();
            this.controlchk = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // disp_obs
            // 
            this.disp_obs.AutoSize = true;
            this.disp_obs.Location = new System.Drawing.Point(385, 42);
            this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_obs.Name = "disp_obs";
            this.disp_obs.Size = new System.Drawing.Size(48, 12);
            this.disp_obs.TabIndex = 748;
            this.disp_obs.Text = "disp_obs";
            this.disp_obs.Visible = false;
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(437, 42);
            this.chk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(23, 12);
            this.chk.TabIndex = 747;
            this.chk.Text = "chk";
            this.chk.Visible = false;
            // 
            // result
            // 
            this.result.AutoSize = true;
            this.result.Location = new System.Drawing.Point(646, 32);
            this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(34, 12);
            this.result.TabIndex = 746;
            this.result.Text = "result";
            this.result.Visible = false;
            // 
            // sasdisp_btn4
            // 
            this.sasdisp_btn4.Location = new System.Drawing.Point(343, 163);
            this.sasdisp_btn4.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn4.Name = "sasdisp_btn4";
            this.sasdisp_btn4.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn4.TabIndex = 20;
            this.sasdisp_btn4.Text = "表示";
            this.sasdisp_btn4.UseVisualStyleBackColor = true;
            this.sasdisp_btn4.Click += new System.EventHandler(this.sasdisp_btn4_Click);
            // 
            // sasdisp_btn2
            // 
            this.sasdisp_btn2.Location = new System.Drawing.Point(329, 76);
            this.sasdisp_btn2.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn2.Name = "sasdisp_btn2";
            this.sasdisp_btn2.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn2.TabIndex = 11;
            this.sasdisp_btn2.Text = "表示";
            this.sasdisp_btn2.UseVisualStyleBackColor = true;
            this.sasdisp_btn2.Click += new System.EventHandler(this.sasdisp_btn2_Click);
            // 
            // sasdisp_btn
            // 
            this.sasdisp_btn.Location = new System.Drawing.Point(329, 56);
            this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn.Name = "sasdisp_btn";
            this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn.TabIndex = 5;
            this.sasdisp_btn.Text = "表示";
            this.sasdisp_btn.UseVisualStyleBackColor = true;
            this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radio_unmatch_missing);
            this.panel2.Controls.Add(this.radio_unmatch_low);
            this.panel2.Controls.Add(this.radio_unmatch_freq);
            this.panel2.Controls.Add(this.radio_unmatch_high);
            this.panel2.Location = new System.Drawing.Point(145, 190);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(219, 52);
            this.panel2.TabIndex = 22;
            // 
            // radio_unmatch_missing
            // 
            this.radio_unmatch_missing.AutoSize = true;
            this.radio_unmatch_missing.Checked = true;
            this.radio_unmatch_missing.Location = new System.Drawing.Point(8, 10);
            this.radio_unmatch_missing.Margin = new System.Windows.Forms.Padding(2);
            this.radio_unmatch_missing.Name = "radio_unmatch_missing";
            this.radio_unmatch_missing.Size = new System.Drawing.Size(47, 16);
            this.radio_unmatch_missing.TabIndex = 0;
            this.radio_unmatch_missing.TabStop = true;
            this.radio_unmatch_missing.Text = "欠損";
            this.radio_unmatch_missing.UseVisualStyleBackColor = true;
            this.radio_unmatch_missing.CheckedChanged += new System.EventHandler(this.radio_unmatch_missing_CheckedChanged);
            // 
            // radio_unmatch_low
            // 
            this.radio_unmatch_low.AutoSize = true;
            this.radio_unmatch_low.Location = new System.Drawing.Point(114, 10);
            this.radio_unmatch_low.Margin = new System.Windows.Forms.Padding(2);
            this.radio_unmatch_low.Name = "radio_unmatch_low";
            this.radio_unmatch_low.Size = new System.Drawing.Size(103, 16);
            this.radio_unmatch_low.TabIndex = 1;
            this.radio_unmatch_low.Text = "予測値が低い方";
            this.radio_unmatch_low.UseVisualStyleBackColor = true;
            this.radio_unmatch_low.CheckedChanged += new System.EventHandler(this.radio_unmatch_low_CheckedChanged);
            // 
            // radio_unmatch_freq
            // 
            this.radio_unmatch_freq.AutoSize = true;
            this.radio_unmatch_freq.Location = new System.Drawing.Point(8, 27);
            this.radio_unmatch_freq.Margin = new System.Windows.Forms.Padding(2);
            this.radio_unmatch_freq.Name = "radio_unmatch_freq";
            this.radio_unmatch_freq.Size = new System.Drawing.Size(91, 16);
            this.radio_unmatch_freq.TabIndex = 2;
            this.radio_unmatch_freq.Text = "件数が多い方";
            this.radio_unmatch_freq.UseVisualStyleBackColor = true;
            this.radio_unmatch_freq.CheckedChanged += new System.EventHandler(this.radio_unmatch_freq_CheckedChanged);
            // 
            // radio_unmatch_high
            // 
            this.radio_unmatch_high.AutoSize = true;
            this.radio_unmatch_high.Location = new System.Drawing.Point(114, 27);
            this.radio_unmatch_high.Margin = new System.Windows.Forms.Padding(2);
            this.radio_unmatch_high.Name = "radio_unmatch_high";
            this.radio_unmatch_high.Size = new System.Drawing.Size(103, 16);
            this.radio_unmatch_high.TabIndex = 3;
            this.radio_unmatch_high.Text = "予測値が高い方";
            this.radio_unmatch_high.UseVisualStyleBackColor = true;
            this.radio_unmatch_high.CheckedChanged += new System.EventHandler(this.radio_unmatch_high_CheckedChanged);
            // 
            // varlistBox1
            // 
            this.varlistBox1.FormattingEnabled = true;
            this.varlistBox1.ItemHeight = 12;
            this.varlistBox1.Location = new System.Drawing.Point(418, 206);
            this.varlistBox1.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox1.Name = "varlistBox1";
            this.varlistBox1.Size = new System.Drawing.Size(59, 16);
            this.varlistBox1.TabIndex = 740;
            this.varlistBox1.Visible = false;
            // 
            // sort_btn
            // 
            this.sort_btn.Location = new System.Drawing.Point(523, 155);
            this.sort_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sort_btn.Name = "sort_btn";
            this.sort_btn.Size = new System.Drawing.Size(262, 23);
            this.sort_btn.TabIndex = 6;
            this.sort_btn.Text = "sort_btn";
            this.sort_btn.UseVisualStyleBackColor = true;
            this.sort_btn.Click += new System.EventHandler(this.sort_btn_Click);
            // 
            // varlistBox2
            // 
            this.varlistBox2.FormattingEnabled = true;
            this.varlistBox2.ItemHeight = 12;
            this.varlistBox2.Location = new System.Drawing.Point(413, 226);
            this.varlistBox2.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox2.Name = "varlistBox2";
            this.varlistBox2.Size = new System.Drawing.Size(70, 16);
            this.varlistBox2.TabIndex = 738;
            this.varlistBox2.Visible = false;
            // 
            // labeldat
            // 
            this.labeldat.BackColor = System.Drawing.SystemColors.Window;
            this.labeldat.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.labeldat.Location = new System.Drawing.Point(366, 190);
            this.labeldat.Margin = new System.Windows.Forms.Padding(2);
            this.labeldat.Name = "labeldat";
            this.labeldat.ReadOnly = true;
            this.labeldat.Size = new System.Drawing.Size(74, 19);
            this.labeldat.TabIndex = 737;
            this.labeldat.Text = "&data";
            this.labeldat.Visible = false;
            // 
            // labfext
            // 
            this.labfext.AutoSize = true;
            this.labfext.Location = new System.Drawing.Point(368, 221);
            this.labfext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labfext.Name = "labfext";
            this.labfext.Size = new System.Drawing.Size(40, 12);
            this.labfext.TabIndex = 736;
            this.labfext.Text = "labfext";
            this.labfext.Visible = false;
            // 
            // lablibdir
            // 
            this.lablibdir.AutoSize = true;
            this.lablibdir.Location = new System.Drawing.Point(366, 209);
            this.lablibdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lablibdir.Name = "lablibdir";
            this.lablibdir.Size = new System.Drawing.Size(45, 12);
            this.lablibdir.TabIndex = 735;
            this.lablibdir.Text = "lablibdir";
            this.lablibdir.Visible = false;
            // 
            // reset_allparm_btn
            // 
            this.reset_allparm_btn.Location = new System.Drawing.Point(661, 11);
            this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
            this.reset_allparm_btn.TabIndex = 1;
            this.reset_allparm_btn.Text = "入力指定のリセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(9, 448);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 12);
            this.label5.TabIndex = 31;
            this.label5.Text = "[ログ]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(9, 277);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 12);
            this.label3.TabIndex = 25;
            this.label3.Text = "[生成コード]";
            // 
            // predtype
            // 
            this.predtype.AutoSize = true;
            this.predtype.Location = new System.Drawing.Point(719, 32);
            this.predtype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.predtype.Name = "predtype";
            this.predtype.Size = new System.Drawing.Size(49, 12);
            this.predtype.TabIndex = 731;
            this.predtype.Text = "predtype";
            this.predtype.Visible = false;
            // 
            // ytype
            // 
            this.ytype.AutoSize = true;
            this.ytype.Location = new System.Drawing.Point(684, 32);
            this.ytype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ytype.Name = "ytype";
            this.ytype.Size = new System.Drawing.Size(33, 12);
            this.ytype.TabIndex = 730;
            this.ytype.Text = "ytype";
            this.ytype.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(11, 202);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "アンマッチ処理(unmatch=)";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label34.Location = new System.Drawing.Point(9, 143);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(108, 12);
            this.label34.TabIndex = 15;
            this.label34.Text = "ターゲット値 (target=)";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label35.Location = new System.Drawing.Point(9, 122);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(96, 12);
            this.label35.TabIndex = 12;
            this.label35.Text = "ターゲット変数 (y=)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(9, 167);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(174, 12);
            this.label11.TabIndex = 18;
            this.label11.Text = "出力モデル形式データ (outmodel=)";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.Location = new System.Drawing.Point(9, 80);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(103, 12);
            this.label36.TabIndex = 8;
            this.label36.Text = "入力データ (*data=)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(9, 59);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "入力モデル (*model=)";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(128, 5);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(505, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "新しいデータを基準にモデル予測値修正";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // fext
            // 
            this.fext.AutoSize = true;
            this.fext.Location = new System.Drawing.Point(506, 42);
            this.fext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.fext.Name = "fext";
            this.fext.Size = new System.Drawing.Size(25, 12);
            this.fext.TabIndex = 721;
            this.fext.Text = "fext";
            this.fext.Visible = false;
            // 
            // libdir
            // 
            this.libdir.AutoSize = true;
            this.libdir.Location = new System.Drawing.Point(464, 42);
            this.libdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.libdir.Name = "libdir";
            this.libdir.Size = new System.Drawing.Size(30, 12);
            this.libdir.TabIndex = 720;
            this.libdir.Text = "libdir";
            this.libdir.Visible = false;
            // 
            // target_btn
            // 
            this.target_btn.Location = new System.Drawing.Point(274, 140);
            this.target_btn.Margin = new System.Windows.Forms.Padding(2);
            this.target_btn.Name = "target_btn";
            this.target_btn.Size = new System.Drawing.Size(45, 20);
            this.target_btn.TabIndex = 17;
            this.target_btn.Text = "...";
            this.target_btn.UseVisualStyleBackColor = true;
            this.target_btn.Click += new System.EventHandler(this.target_btn_Click);
            // 
            // y_btn
            // 
            this.y_btn.Location = new System.Drawing.Point(274, 119);
            this.y_btn.Margin = new System.Windows.Forms.Padding(2);
            this.y_btn.Name = "y_btn";
            this.y_btn.Size = new System.Drawing.Size(45, 20);
            this.y_btn.TabIndex = 14;
            this.y_btn.Text = "...";
            this.y_btn.UseVisualStyleBackColor = true;
            this.y_btn.Click += new System.EventHandler(this.y_btn_Click);
            // 
            // target
            // 
            this.target.Location = new System.Drawing.Point(128, 140);
            this.target.Margin = new System.Windows.Forms.Padding(2);
            this.target.Name = "target";
            this.target.Size = new System.Drawing.Size(146, 19);
            this.target.TabIndex = 16;
            this.target.TextChanged += new System.EventHandler(this.target_TextChanged);
            // 
            // y
            // 
            this.y.BackColor = System.Drawing.Color.White;
            this.y.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.y.Location = new System.Drawing.Point(128, 119);
            this.y.Margin = new System.Windows.Forms.Padding(2);
            this.y.MaxLength = 32;
            this.y.Name = "y";
            this.y.ReadOnly = true;
            this.y.Size = new System.Drawing.Size(146, 19);
            this.y.TabIndex = 13;
            this.y.TextChanged += new System.EventHandler(this.y_TextChanged);
            // 
            // modeldir
            // 
            this.modeldir.Location = new System.Drawing.Point(314, 262);
            this.modeldir.Margin = new System.Windows.Forms.Padding(2);
            this.modeldir.Name = "modeldir";
            this.modeldir.Size = new System.Drawing.Size(28, 19);
            this.modeldir.TabIndex = 714;
            this.modeldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.modeldir.Visible = false;
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(736, 412);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 713;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(9, 290);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(499, 121);
            this.textBox2.TabIndex = 26;
            this.textBox2.Text = "textBox2";
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(685, 412);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 711;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(618, 412);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 710;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // lblSASMACR
            // 
            this.lblSASMACR.AutoSize = true;
            this.lblSASMACR.Location = new System.Drawing.Point(368, 266);
            this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSASMACR.Name = "lblSASMACR";
            this.lblSASMACR.Size = new System.Drawing.Size(15, 12);
            this.lblSASMACR.TabIndex = 709;
            this.lblSASMACR.Text = "??";
            this.lblSASMACR.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(9, 465);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(780, 188);
            this.textBox1.TabIndex = 32;
            this.textBox1.Text = "textBox1";
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(550, 412);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 27;
            this.status.Text = "status";
            // 
            // varlistBox
            // 
            this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.HorizontalScrollbar = true;
            this.varlistBox.ItemHeight = 12;
            this.varlistBox.Location = new System.Drawing.Point(523, 178);
            this.varlistBox.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.Size = new System.Drawing.Size(266, 232);
            this.varlistBox.TabIndex = 7;
            // 
            // data_btn
            // 
            this.data_btn.Location = new System.Drawing.Point(274, 76);
            this.data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.data_btn.Name = "data_btn";
            this.data_btn.Size = new System.Drawing.Size(45, 20);
            this.data_btn.TabIndex = 10;
            this.data_btn.Text = "...";
            this.data_btn.UseVisualStyleBackColor = true;
            this.data_btn.Click += new System.EventHandler(this.data_btn_Click);
            // 
            // model_btn
            // 
            this.model_btn.Location = new System.Drawing.Point(274, 56);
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
            this.disp_code.Location = new System.Drawing.Point(387, 262);
            this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_code.Name = "disp_code";
            this.disp_code.Size = new System.Drawing.Size(40, 12);
            this.disp_code.TabIndex = 703;
            this.disp_code.Text = "???????";
            this.disp_code.Visible = false;
            // 
            // htmldir
            // 
            this.htmldir.Location = new System.Drawing.Point(364, 244);
            this.htmldir.Margin = new System.Windows.Forms.Padding(2);
            this.htmldir.Name = "htmldir";
            this.htmldir.Size = new System.Drawing.Size(18, 19);
            this.htmldir.TabIndex = 702;
            this.htmldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\html\r\n";
            this.htmldir.Visible = false;
            // 
            // datadir
            // 
            this.datadir.Location = new System.Drawing.Point(282, 244);
            this.datadir.Margin = new System.Windows.Forms.Padding(2);
            this.datadir.Name = "datadir";
            this.datadir.Size = new System.Drawing.Size(28, 19);
            this.datadir.TabIndex = 701;
            this.datadir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.datadir.Visible = false;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(314, 244);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(18, 19);
            this.pgm_sas.TabIndex = 700;
            this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(336, 244);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(25, 19);
            this.submit_bat.TabIndex = 699;
            this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(687, 427);
            this.cancel.Margin = new System.Windows.Forms.Padding(2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 30;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(565, 427);
            this.submit.Margin = new System.Windows.Forms.Padding(2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 29;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(273, 262);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(10, 12);
            this.code.TabIndex = 696;
            this.code.Text = "?";
            this.code.Visible = false;
            // 
            // outmodel
            // 
            this.outmodel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.outmodel.Location = new System.Drawing.Point(183, 164);
            this.outmodel.Margin = new System.Windows.Forms.Padding(2);
            this.outmodel.MaxLength = 32;
            this.outmodel.Name = "outmodel";
            this.outmodel.Size = new System.Drawing.Size(151, 19);
            this.outmodel.TabIndex = 19;
            this.outmodel.TextChanged += new System.EventHandler(this.outmodel_TextChanged);
            // 
            // unmatch
            // 
            this.unmatch.Location = new System.Drawing.Point(52, 218);
            this.unmatch.Margin = new System.Windows.Forms.Padding(2);
            this.unmatch.Name = "unmatch";
            this.unmatch.Size = new System.Drawing.Size(20, 19);
            this.unmatch.TabIndex = 695;
            this.unmatch.Text = "Y";
            this.unmatch.Visible = false;
            this.unmatch.TextChanged += new System.EventHandler(this.unmatch_TextChanged);
            // 
            // data
            // 
            this.data.BackColor = System.Drawing.SystemColors.Window;
            this.data.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data.Location = new System.Drawing.Point(128, 77);
            this.data.Margin = new System.Windows.Forms.Padding(2);
            this.data.MaxLength = 32;
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.Size = new System.Drawing.Size(146, 19);
            this.data.TabIndex = 9;
            this.data.TextChanged += new System.EventHandler(this.data_TextChanged);
            // 
            // model
            // 
            this.model.BackColor = System.Drawing.Color.White;
            this.model.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.model.Location = new System.Drawing.Point(128, 56);
            this.model.Margin = new System.Windows.Forms.Padding(2);
            this.model.MaxLength = 32;
            this.model.Name = "model";
            this.model.ReadOnly = true;
            this.model.Size = new System.Drawing.Size(146, 19);
            this.model.TabIndex = 3;
            this.model.TextChanged += new System.EventHandler(this.model_TextChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.disp_modal);
            this.panel5.Controls.Add(this.varlabel_chk);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.vallabel_chk);
            this.panel5.Controls.Add(this.comboBox1);
            this.panel5.Location = new System.Drawing.Point(48, 416);
            this.panel5.Margin = new System.Windows.Forms.Padding(2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(458, 45);
            this.panel5.TabIndex = 28;
            // 
            // disp_modal
            // 
            this.disp_modal.AutoSize = true;
            this.disp_modal.Location = new System.Drawing.Point(228, 27);
            this.disp_modal.Margin = new System.Windows.Forms.Padding(2);
            this.disp_modal.Name = "disp_modal";
            this.disp_modal.Size = new System.Drawing.Size(115, 16);
            this.disp_modal.TabIndex = 630;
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
            this.varlabel_chk.CheckedChanged += new System.EventHandler(this.varlabel_chk_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "表示するデータ件数の上限";
            // 
            // vallabel_chk
            // 
            this.vallabel_chk.AutoSize = true;
            this.vallabel_chk.Location = new System.Drawing.Point(349, 8);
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
            this.data_where_value_btn.Location = new System.Drawing.Point(732, 77);
            this.data_where_value_btn.Margin = new System.Windows.Forms.Padding(2);
            this.data_where_value_btn.Name = "data_where_value_btn";
            this.data_where_value_btn.Size = new System.Drawing.Size(45, 19);
            this.data_where_value_btn.TabIndex = 755;
            this.data_where_value_btn.Text = "...";
            this.data_where_value_btn.UseVisualStyleBackColor = true;
            this.data_where_value_btn.Click += new System.EventHandler(this.data_where_value_btn_Click);
            // 
            // data_where_value
            // 
            this.data_where_value.BackColor = System.Drawing.Color.White;
            this.data_where_value.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data_where_value.Location = new System.Drawing.Point(631, 77);
            this.data_where_value.Margin = new System.Windows.Forms.Padding(2);
            this.data_where_value.MaxLength = 256;
            this.data_where_value.Name = "data_where_value";
            this.data_where_value.Size = new System.Drawing.Size(100, 19);
            this.data_where_value.TabIndex = 754;
            this.data_where_value.TextChanged += new System.EventHandler(this.data_where_value_TextChanged);
            // 
            // data_where_var_btn
            // 
            this.data_where_var_btn.Location = new System.Drawing.Point(541, 77);
            this.data_where_var_btn.Margin = new System.Windows.Forms.Padding(2);
            this.data_where_var_btn.Name = "data_where_var_btn";
            this.data_where_var_btn.Size = new System.Drawing.Size(45, 19);
            this.data_where_var_btn.TabIndex = 753;
            this.data_where_var_btn.Text = "...";
            this.data_where_var_btn.UseVisualStyleBackColor = true;
            this.data_where_var_btn.Click += new System.EventHandler(this.data_where_var_btn_Click);
            // 
            // data_where_var
            // 
            this.data_where_var.BackColor = System.Drawing.Color.White;
            this.data_where_var.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data_where_var.Location = new System.Drawing.Point(440, 77);
            this.data_where_var.Margin = new System.Windows.Forms.Padding(2);
            this.data_where_var.MaxLength = 32;
            this.data_where_var.Name = "data_where_var";
            this.data_where_var.ReadOnly = true;
            this.data_where_var.Size = new System.Drawing.Size(100, 19);
            this.data_where_var.TabIndex = 752;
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
            this.data_where_hikaku_combo.Location = new System.Drawing.Point(587, 76);
            this.data_where_hikaku_combo.Name = "data_where_hikaku_combo";
            this.data_where_hikaku_combo.Size = new System.Drawing.Size(43, 20);
            this.data_where_hikaku_combo.TabIndex = 751;
            this.data_where_hikaku_combo.SelectedIndexChanged += new System.EventHandler(this.data_where_hikaku_combo_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(378, 80);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 750;
            this.label4.Text = "where条件";
            // 
            // control_where_value_btn
            // 
            this.control_where_value_btn.Location = new System.Drawing.Point(732, 98);
            this.control_where_value_btn.Margin = new System.Windows.Forms.Padding(2);
            this.control_where_value_btn.Name = "control_where_value_btn";
            this.control_where_value_btn.Size = new System.Drawing.Size(45, 19);
            this.control_where_value_btn.TabIndex = 765;
            this.control_where_value_btn.Text = "...";
            this.control_where_value_btn.UseVisualStyleBackColor = true;
            this.control_where_value_btn.Click += new System.EventHandler(this.control_where_value_btn_Click);
            // 
            // control_where_value
            // 
            this.control_where_value.BackColor = System.Drawing.Color.White;
            this.control_where_value.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.control_where_value.Location = new System.Drawing.Point(631, 98);
            this.control_where_value.Margin = new System.Windows.Forms.Padding(2);
            this.control_where_value.MaxLength = 256;
            this.control_where_value.Name = "control_where_value";
            this.control_where_value.Size = new System.Drawing.Size(100, 19);
            this.control_where_value.TabIndex = 764;
            this.control_where_value.TextChanged += new System.EventHandler(this.control_where_value_TextChanged);
            // 
            // control_where_var_btn
            // 
            this.control_where_var_btn.Location = new System.Drawing.Point(541, 98);
            this.control_where_var_btn.Margin = new System.Windows.Forms.Padding(2);
            this.control_where_var_btn.Name = "control_where_var_btn";
            this.control_where_var_btn.Size = new System.Drawing.Size(45, 19);
            this.control_where_var_btn.TabIndex = 763;
            this.control_where_var_btn.Text = "...";
            this.control_where_var_btn.UseVisualStyleBackColor = true;
            this.control_where_var_btn.Click += new System.EventHandler(this.control_where_var_btn_Click);
            // 
            // control_where_var
            // 
            this.control_where_var.BackColor = System.Drawing.Color.White;
            this.control_where_var.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.control_where_var.Location = new System.Drawing.Point(440, 98);
            this.control_where_var.Margin = new System.Windows.Forms.Padding(2);
            this.control_where_var.MaxLength = 32;
            this.control_where_var.Name = "control_where_var";
            this.control_where_var.ReadOnly = true;
            this.control_where_var.Size = new System.Drawing.Size(100, 19);
            this.control_where_var.TabIndex = 762;
            this.control_where_var.TextChanged += new System.EventHandler(this.control_where_var_TextChanged);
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
            this.control_where_hikaku_combo.Location = new System.Drawing.Point(587, 97);
            this.control_where_hikaku_combo.Name = "control_where_hikaku_combo";
            this.control_where_hikaku_combo.Size = new System.Drawing.Size(43, 20);
            this.control_where_hikaku_combo.TabIndex = 761;
            this.control_where_hikaku_combo.SelectedIndexChanged += new System.EventHandler(this.control_where_hikaku_combo_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(378, 101);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 760;
            this.label6.Text = "where条件";
            // 
            // sasdisp_btn3
            // 
            this.sasdisp_btn3.Location = new System.Drawing.Point(329, 97);
            this.sasdisp_btn3.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn3.Name = "sasdisp_btn3";
            this.sasdisp_btn3.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn3.TabIndex = 759;
            this.sasdisp_btn3.Text = "表示";
            this.sasdisp_btn3.UseVisualStyleBackColor = true;
            this.sasdisp_btn3.Click += new System.EventHandler(this.sasdisp_btn3_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(8, 101);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 12);
            this.label7.TabIndex = 756;
            this.label7.Text = "対照データ (control=)";
            // 
            // control_btn
            // 
            this.control_btn.Location = new System.Drawing.Point(274, 98);
            this.control_btn.Margin = new System.Windows.Forms.Padding(2);
            this.control_btn.Name = "control_btn";
            this.control_btn.Size = new System.Drawing.Size(45, 19);
            this.control_btn.TabIndex = 758;
            this.control_btn.Text = "...";
            this.control_btn.UseVisualStyleBackColor = true;
            this.control_btn.Click += new System.EventHandler(this.control_btn_Click);
            // 
            // control
            // 
            this.control.BackColor = System.Drawing.Color.White;
            this.control.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.control.Location = new System.Drawing.Point(128, 98);
            this.control.Margin = new System.Windows.Forms.Padding(2);
            this.control.MaxLength = 32;
            this.control.Name = "control";
            this.control.ReadOnly = true;
            this.control.Size = new System.Drawing.Size(146, 19);
            this.control.TabIndex = 757;
            this.control.TextChanged += new System.EventHandler(this.control_TextChanged);
            // 
            // control_where_hikaku
            // 
            this.control_where_hikaku.AutoSize = true;
            this.control_where_hikaku.Location = new System.Drawing.Point(650, 60);
            this.control_where_hikaku.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.control_where_hikaku.Name = "control_where_hikaku";
            this.control_where_hikaku.Size = new System.Drawing.Size(111, 12);
            this.control_where_hikaku.TabIndex = 769;
            this.control_where_hikaku.Text = "control_where_hikaku";
            this.control_where_hikaku.Visible = false;
            // 
            // data_where_hikaku
            // 
            this.data_where_hikaku.AutoSize = true;
            this.data_where_hikaku.Location = new System.Drawing.Point(546, 60);
            this.data_where_hikaku.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.data_where_hikaku.Name = "data_where_hikaku";
            this.data_where_hikaku.Size = new System.Drawing.Size(98, 12);
            this.data_where_hikaku.TabIndex = 768;
            this.data_where_hikaku.Text = "data_where_hikaku";
            this.data_where_hikaku.Visible = false;
            // 
            // control_where_vartype
            // 
            this.control_where_vartype.AutoSize = true;
            this.control_where_vartype.Location = new System.Drawing.Point(656, 47);
            this.control_where_vartype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.control_where_vartype.Name = "control_where_vartype";
            this.control_where_vartype.Size = new System.Drawing.Size(116, 12);
            this.control_where_vartype.TabIndex = 767;
            this.control_where_vartype.Text = "control_where_vartype";
            this.control_where_vartype.Visible = false;
            // 
            // data_where_vartype
            // 
            this.data_where_vartype.AutoSize = true;
            this.data_where_vartype.Location = new System.Drawing.Point(541, 47);
            this.data_where_vartype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.data_where_vartype.Name = "data_where_vartype";
            this.data_where_vartype.Size = new System.Drawing.Size(103, 12);
            this.data_where_vartype.TabIndex = 766;
            this.data_where_vartype.Text = "data_where_vartype";
            this.data_where_vartype.Visible = false;
            // 
            // controlchk
            // 
            this.controlchk.AutoSize = true;
            this.controlchk.Location = new System.Drawing.Point(448, 59);
            this.controlchk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.controlchk.Name = "controlchk";
            this.controlchk.Size = new System.Drawing.Size(58, 12);
            this.controlchk.TabIndex = 777;
            this.controlchk.Text = "controlchk";
            this.controlchk.Visible = false;
            // 
            // treescore_model
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(800, 668);
            this.Controls.Add(this.controlchk);
            this.Controls.Add(this.control_where_hikaku);
            this.Controls.Add(this.data_where_hikaku);
            this.Controls.Add(this.control_where_vartype);
            this.Controls.Add(this.data_where_vartype);
            this.Controls.Add(this.control_where_value_btn);
            this.Controls.Add(this.control_where_value);
            this.Controls.Add(this.control_where_var_btn);
            this.Controls.Add(this.control_where_var);
            this.Controls.Add(this.control_where_hikaku_combo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.sasdisp_btn3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.control_btn);
            this.Controls.Add(this.control);
            this.Controls.Add(this.data_where_value_btn);
            this.Controls.Add(this.data_where_value);
            this.Controls.Add(this.data_where_var_btn);
            this.Controls.Add(this.data_where_var);
            this.Controls.Add(this.data_where_hikaku_combo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.result);
            this.Controls.Add(this.sasdisp_btn4);
            this.Controls.Add(this.sasdisp_btn2);
            this.Controls.Add(this.sasdisp_btn);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.varlistBox1);
            this.Controls.Add(this.sort_btn);
            this.Controls.Add(this.varlistBox2);
            this.Controls.Add(this.labeldat);
            this.Controls.Add(this.labfext);
            this.Controls.Add(this.lablibdir);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.predtype);
            this.Controls.Add(this.ytype);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.fext);
            this.Controls.Add(this.libdir);
            this.Controls.Add(this.target_btn);
            this.Controls.Add(this.y_btn);
            this.Controls.Add(this.target);
            this.Controls.Add(this.y);
            this.Controls.Add(this.modeldir);
            this.Controls.Add(this.chuudan);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.Update0);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.lblSASMACR);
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
            this.Controls.Add(this.outmodel);
            this.Controls.Add(this.unmatch);
            this.Controls.Add(this.data);
            this.Controls.Add(this.model);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "treescore_model";
            this.Text = "OBRAZO_TREESCORE モデル形式データ作成指定画面";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label disp_obs;
        private System.Windows.Forms.Label chk;
        private System.Windows.Forms.Label result;
        private System.Windows.Forms.Button sasdisp_btn4;
        private System.Windows.Forms.Button sasdisp_btn2;
        private System.Windows.Forms.Button sasdisp_btn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radio_unmatch_missing;
        private System.Windows.Forms.RadioButton radio_unmatch_low;
        private System.Windows.Forms.RadioButton radio_unmatch_freq;
        private System.Windows.Forms.RadioButton radio_unmatch_high;
        private System.Windows.Forms.ListBox varlistBox1;
        private System.Windows.Forms.Button sort_btn;
        private System.Windows.Forms.ListBox varlistBox2;
        private System.Windows.Forms.TextBox labeldat;
        private System.Windows.Forms.Label labfext;
        private System.Windows.Forms.Label lablibdir;
        private System.Windows.Forms.Button reset_allparm_btn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label predtype;
        private System.Windows.Forms.Label ytype;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label fext;
        private System.Windows.Forms.Label libdir;
        private System.Windows.Forms.Button target_btn;
        private System.Windows.Forms.Button y_btn;
        private System.Windows.Forms.TextBox target;
        private System.Windows.Forms.TextBox y;
        private System.Windows.Forms.TextBox modeldir;
        private System.Windows.Forms.Label chuudan;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label Update0;
        private System.Windows.Forms.Label Submit_time;
        private System.Windows.Forms.Label lblSASMACR;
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
        private System.Windows.Forms.TextBox outmodel;
        private System.Windows.Forms.TextBox unmatch;
        private System.Windows.Forms.TextBox data;
        private System.Windows.Forms.TextBox model;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox varlabel_chk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox vallabel_chk;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox disp_modal;
        private System.Windows.Forms.Button data_where_value_btn;
        private System.Windows.Forms.TextBox data_where_value;
        private System.Windows.Forms.Button data_where_var_btn;
        private System.Windows.Forms.TextBox data_where_var;
        private System.Windows.Forms.ComboBox data_where_hikaku_combo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button control_where_value_btn;
        private System.Windows.Forms.TextBox control_where_value;
        private System.Windows.Forms.Button control_where_var_btn;
        private System.Windows.Forms.TextBox control_where_var;
        private System.Windows.Forms.ComboBox control_where_hikaku_combo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button sasdisp_btn3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button control_btn;
        private System.Windows.Forms.TextBox control;
        private System.Windows.Forms.Label control_where_hikaku;
        private System.Windows.Forms.Label data_where_hikaku;
        private System.Windows.Forms.Label control_where_vartype;
        private System.Windows.Forms.Label data_where_vartype;
        private System.Windows.Forms.Label controlchk;
    }
}
