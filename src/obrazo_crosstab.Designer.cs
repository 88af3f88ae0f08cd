namespace WindowsFormsApplication1
{
    partial class obrazo_crosstab
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Update0 = new System.Windows.Forms.Label();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.status = new System.Windows.Forms.Label();
            this.dropx_btn = new System.Windows.Forms.Button();
            this.x_btn = new System.Windows.Forms.Button();
            this.radio_no0_Y = new System.Windows.Forms.RadioButton();
            this.varlistBox = new System.Windows.Forms.ListBox();
            this.cross_btn = new System.Windows.Forms.Button();
            this.disp_code = new System.Windows.Forms.Label();
            this.htmldir = new System.Windows.Forms.TextBox();
            this.crossdir = new System.Windows.Forms.TextBox();
            this.pgm_sas = new System.Windows.Forms.TextBox();
            this.submit_bat = new System.Windows.Forms.TextBox();
            this.cancel = new System.Windows.Forms.Button();
            this.submit = new System.Windows.Forms.Button();
            this.title = new System.Windows.Forms.TextBox();
            this.radio_no0_N = new System.Windows.Forms.RadioButton();
            this.radio_crosslvl_1 = new System.Windows.Forms.RadioButton();
            this.radio_crosslvl_2 = new System.Windows.Forms.RadioButton();
            this.Submit_time = new System.Windows.Forms.Label();
            this.lblSASMACR = new System.Windows.Forms.Label();
            this.html = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.code = new System.Windows.Forms.Label();
            this.process1 = new System.Diagnostics.Process();
            this.no0 = new System.Windows.Forms.TextBox();
            this.crosslvl = new System.Windows.Forms.TextBox();
            this.no = new System.Windows.Forms.TextBox();
            this.dropx = new System.Windows.Forms.TextBox();
            this.x = new System.Windows.Forms.TextBox();
            this.cross = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.chuudan = new System.Windows.Forms.Label();
            this.crossfmtdir = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.no_btn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.reset_allparm_btn = new System.Windows.Forms.Button();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.result = new System.Windows.Forms.Label();
            this.chk = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.disp_obs = new System.Windows.Forms.Label();
            this.sort_btn = new System.Windows.Forms.Button();
            this.varlistBox2 = new System.Windows.Forms.ListBox();
            this.varlistBox1 = new System.Windows.Forms.ListBox();
            this.nolabel = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radio_order_default = new System.Windows.Forms.RadioButton();
            this.radio_order_ascending = new System.Windows.Forms.RadioButton();
            this.order = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radio_order_descending = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(626, 357);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 152;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // dlgFileOpen
            // 
            this.dlgFileOpen.FileName = "openFileDialog1";
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(506, 357);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 31;
            this.status.Text = "status";
            // 
            // dropx_btn
            // 
            this.dropx_btn.Location = new System.Drawing.Point(430, 138);
            this.dropx_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dropx_btn.Name = "dropx_btn";
            this.dropx_btn.Size = new System.Drawing.Size(45, 20);
            this.dropx_btn.TabIndex = 13;
            this.dropx_btn.Text = "...";
            this.dropx_btn.UseVisualStyleBackColor = true;
            this.dropx_btn.Click += new System.EventHandler(this.dropx_btn_Click_1);
            // 
            // x_btn
            // 
            this.x_btn.Location = new System.Drawing.Point(429, 93);
            this.x_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.x_btn.Name = "x_btn";
            this.x_btn.Size = new System.Drawing.Size(45, 20);
            this.x_btn.TabIndex = 8;
            this.x_btn.Text = "...";
            this.x_btn.UseVisualStyleBackColor = true;
            this.x_btn.Click += new System.EventHandler(this.x_btn_Click_1);
            // 
            // radio_no0_Y
            // 
            this.radio_no0_Y.AutoSize = true;
            this.radio_no0_Y.Checked = true;
            this.radio_no0_Y.Enabled = false;
            this.radio_no0_Y.Location = new System.Drawing.Point(4, 2);
            this.radio_no0_Y.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radio_no0_Y.Name = "radio_no0_Y";
            this.radio_no0_Y.Size = new System.Drawing.Size(30, 16);
            this.radio_no0_Y.TabIndex = 0;
            this.radio_no0_Y.TabStop = true;
            this.radio_no0_Y.Text = "Y";
            this.radio_no0_Y.UseVisualStyleBackColor = true;
            this.radio_no0_Y.Visible = false;
            this.radio_no0_Y.CheckedChanged += new System.EventHandler(this.radio_no0_Y_CheckedChanged);
            // 
            // varlistBox
            // 
            this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.HorizontalScrollbar = true;
            this.varlistBox.ItemHeight = 12;
            this.varlistBox.Location = new System.Drawing.Point(514, 92);
            this.varlistBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.Size = new System.Drawing.Size(215, 244);
            this.varlistBox.TabIndex = 10;
            // 
            // cross_btn
            // 
            this.cross_btn.Location = new System.Drawing.Point(325, 73);
            this.cross_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cross_btn.Name = "cross_btn";
            this.cross_btn.Size = new System.Drawing.Size(45, 20);
            this.cross_btn.TabIndex = 4;
            this.cross_btn.Text = "...";
            this.cross_btn.UseVisualStyleBackColor = true;
            this.cross_btn.Click += new System.EventHandler(this.cross_btn_Click_1);
            // 
            // disp_code
            // 
            this.disp_code.AutoSize = true;
            this.disp_code.Location = new System.Drawing.Point(620, 339);
            this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_code.Name = "disp_code";
            this.disp_code.Size = new System.Drawing.Size(40, 12);
            this.disp_code.TabIndex = 134;
            this.disp_code.Text = "???????";
            this.disp_code.Visible = false;
            // 
            // htmldir
            // 
            this.htmldir.Location = new System.Drawing.Point(601, 338);
            this.htmldir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.htmldir.Name = "htmldir";
            this.htmldir.Size = new System.Drawing.Size(18, 19);
            this.htmldir.TabIndex = 133;
            this.htmldir.Text = "C:\\users\\user01\\documents\\obrazo_tree_batch_wps\\html\r\n";
            this.htmldir.Visible = false;
            // 
            // crossdir
            // 
            this.crossdir.Location = new System.Drawing.Point(518, 338);
            this.crossdir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.crossdir.Name = "crossdir";
            this.crossdir.Size = new System.Drawing.Size(28, 19);
            this.crossdir.TabIndex = 132;
            this.crossdir.Text = "C:\\users\\user01\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.crossdir.Visible = false;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(550, 338);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(18, 19);
            this.pgm_sas.TabIndex = 131;
            this.pgm_sas.Text = "C:\\users\\user01\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(572, 338);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(25, 19);
            this.submit_bat.TabIndex = 130;
            this.submit_bat.Text = "C:\\users\\user01\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(653, 381);
            this.cancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 34;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click_1);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(521, 381);
            this.submit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 32;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click_1);
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(119, 226);
            this.title.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(375, 19);
            this.title.TabIndex = 24;
            this.title.TextChanged += new System.EventHandler(this.title_TextChanged);
            // 
            // radio_no0_N
            // 
            this.radio_no0_N.AutoSize = true;
            this.radio_no0_N.Enabled = false;
            this.radio_no0_N.Location = new System.Drawing.Point(36, 2);
            this.radio_no0_N.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radio_no0_N.Name = "radio_no0_N";
            this.radio_no0_N.Size = new System.Drawing.Size(31, 16);
            this.radio_no0_N.TabIndex = 1;
            this.radio_no0_N.Text = "N";
            this.radio_no0_N.UseVisualStyleBackColor = true;
            this.radio_no0_N.Visible = false;
            this.radio_no0_N.CheckedChanged += new System.EventHandler(this.radio_no0_N_CheckedChanged);
            // 
            // radio_crosslvl_1
            // 
            this.radio_crosslvl_1.AutoSize = true;
            this.radio_crosslvl_1.Checked = true;
            this.radio_crosslvl_1.Location = new System.Drawing.Point(5, 3);
            this.radio_crosslvl_1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radio_crosslvl_1.Name = "radio_crosslvl_1";
            this.radio_crosslvl_1.Size = new System.Drawing.Size(29, 16);
            this.radio_crosslvl_1.TabIndex = 0;
            this.radio_crosslvl_1.TabStop = true;
            this.radio_crosslvl_1.Text = "1";
            this.radio_crosslvl_1.UseVisualStyleBackColor = true;
            this.radio_crosslvl_1.CheckedChanged += new System.EventHandler(this.radio_crosslvl_1_CheckedChanged);
            // 
            // radio_crosslvl_2
            // 
            this.radio_crosslvl_2.AutoSize = true;
            this.radio_crosslvl_2.Location = new System.Drawing.Point(37, 3);
            this.radio_crosslvl_2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radio_crosslvl_2.Name = "radio_crosslvl_2";
            this.radio_crosslvl_2.Size = new System.Drawing.Size(29, 16);
            this.radio_crosslvl_2.TabIndex = 1;
            this.radio_crosslvl_2.Text = "2";
            this.radio_crosslvl_2.UseVisualStyleBackColor = true;
            this.radio_crosslvl_2.CheckedChanged += new System.EventHandler(this.radio_crosslvl_2_CheckedChanged);
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(557, 357);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 151;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // lblSASMACR
            // 
            this.lblSASMACR.AutoSize = true;
            this.lblSASMACR.Location = new System.Drawing.Point(668, 339);
            this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSASMACR.Name = "lblSASMACR";
            this.lblSASMACR.Size = new System.Drawing.Size(15, 12);
            this.lblSASMACR.TabIndex = 150;
            this.lblSASMACR.Text = "??";
            this.lblSASMACR.Visible = false;
            // 
            // html
            // 
            this.html.Location = new System.Drawing.Point(587, 381);
            this.html.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.html.Name = "html";
            this.html.Size = new System.Drawing.Size(56, 36);
            this.html.TabIndex = 33;
            this.html.Text = "前回\r\n表示";
            this.html.UseVisualStyleBackColor = true;
            this.html.Click += new System.EventHandler(this.html_Click_1);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(14, 433);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(715, 145);
            this.textBox1.TabIndex = 36;
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(506, 339);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(10, 12);
            this.code.TabIndex = 127;
            this.code.Text = "?";
            this.code.Visible = false;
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
            // no0
            // 
            this.no0.Enabled = false;
            this.no0.Location = new System.Drawing.Point(397, 180);
            this.no0.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.no0.Name = "no0";
            this.no0.ReadOnly = true;
            this.no0.Size = new System.Drawing.Size(15, 19);
            this.no0.TabIndex = 21;
            this.no0.Text = "N";
            this.no0.Visible = false;
            this.no0.TextChanged += new System.EventHandler(this.no0_TextChanged);
            // 
            // crosslvl
            // 
            this.crosslvl.Location = new System.Drawing.Point(153, 178);
            this.crosslvl.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.crosslvl.Name = "crosslvl";
            this.crosslvl.Size = new System.Drawing.Size(17, 19);
            this.crosslvl.TabIndex = 18;
            this.crosslvl.Text = "1";
            this.crosslvl.TextChanged += new System.EventHandler(this.crosslvl_TextChanged);
            // 
            // no
            // 
            this.no.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.no.Location = new System.Drawing.Point(194, 158);
            this.no.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.no.Name = "no";
            this.no.Size = new System.Drawing.Size(236, 19);
            this.no.TabIndex = 15;
            this.no.TextChanged += new System.EventHandler(this.no_TextChanged);
            // 
            // dropx
            // 
            this.dropx.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dropx.Location = new System.Drawing.Point(194, 138);
            this.dropx.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dropx.Name = "dropx";
            this.dropx.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dropx.Size = new System.Drawing.Size(236, 19);
            this.dropx.TabIndex = 12;
            this.dropx.TextChanged += new System.EventHandler(this.dropx_TextChanged);
            // 
            // x
            // 
            this.x.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.x.Location = new System.Drawing.Point(174, 93);
            this.x.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.x.Multiline = true;
            this.x.Name = "x";
            this.x.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.x.Size = new System.Drawing.Size(255, 44);
            this.x.TabIndex = 7;
            this.x.TextChanged += new System.EventHandler(this.x_TextChanged);
            // 
            // cross
            // 
            this.cross.BackColor = System.Drawing.Color.White;
            this.cross.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cross.Location = new System.Drawing.Point(174, 73);
            this.cross.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cross.MaxLength = 32;
            this.cross.Name = "cross";
            this.cross.ReadOnly = true;
            this.cross.Size = new System.Drawing.Size(151, 19);
            this.cross.TabIndex = 3;
            this.cross.TextChanged += new System.EventHandler(this.cross_TextChanged);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(14, 283);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(480, 121);
            this.textBox2.TabIndex = 30;
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(662, 337);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 154;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // crossfmtdir
            // 
            this.crossfmtdir.Location = new System.Drawing.Point(681, 351);
            this.crossfmtdir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.crossfmtdir.Name = "crossfmtdir";
            this.crossfmtdir.Size = new System.Drawing.Size(28, 19);
            this.crossfmtdir.TabIndex = 155;
            this.crossfmtdir.Text = "C:\\users\\user01\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.crossfmtdir.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(217, 18);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(251, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "クロス分析結果表";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(14, 182);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 12);
            this.label3.TabIndex = 17;
            this.label3.Text = "クロス集計レベル (crosslvl=)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(14, 162);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "表示する説明変数No (no=)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(14, 144);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(176, 12);
            this.label10.TabIndex = 11;
            this.label10.Text = "除外する説明変数の指定 (dropx=)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(14, 98);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(154, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "表示する説明変数の指定 (x=)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(14, 76);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(135, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "入力クロスデータ (*cross=)";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.Location = new System.Drawing.Point(14, 228);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 12);
            this.label21.TabIndex = 23;
            this.label21.Text = "表示タイトル (title=)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(258, 183);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "全体平均値の表示 (no0=)";
            this.label1.Visible = false;
            // 
            // no_btn
            // 
            this.no_btn.Location = new System.Drawing.Point(430, 158);
            this.no_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.no_btn.Name = "no_btn";
            this.no_btn.Size = new System.Drawing.Size(45, 20);
            this.no_btn.TabIndex = 16;
            this.no_btn.Text = "...";
            this.no_btn.UseVisualStyleBackColor = true;
            this.no_btn.Click += new System.EventHandler(this.no_btn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(14, 269);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 12);
            this.label2.TabIndex = 29;
            this.label2.Text = "[生成コード]";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(14, 419);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 12);
            this.label4.TabIndex = 35;
            this.label4.Text = "[ログ]";
            // 
            // reset_allparm_btn
            // 
            this.reset_allparm_btn.Location = new System.Drawing.Point(601, 27);
            this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
            this.reset_allparm_btn.TabIndex = 1;
            this.reset_allparm_btn.Text = "入力指定のリセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            // 
            // sasdisp_btn
            // 
            this.sasdisp_btn.Location = new System.Drawing.Point(383, 73);
            this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sasdisp_btn.Name = "sasdisp_btn";
            this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn.TabIndex = 5;
            this.sasdisp_btn.Text = "表示";
            this.sasdisp_btn.UseVisualStyleBackColor = true;
            this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radio_crosslvl_1);
            this.panel1.Controls.Add(this.radio_crosslvl_2);
            this.panel1.Location = new System.Drawing.Point(170, 178);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(82, 21);
            this.panel1.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radio_no0_Y);
            this.panel2.Controls.Add(this.radio_no0_N);
            this.panel2.Location = new System.Drawing.Point(427, 180);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(82, 19);
            this.panel2.TabIndex = 22;
            this.panel2.Visible = false;
            // 
            // result
            // 
            this.result.AutoSize = true;
            this.result.Location = new System.Drawing.Point(464, 31);
            this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(34, 12);
            this.result.TabIndex = 507;
            this.result.Text = "result";
            this.result.Visible = false;
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(508, 27);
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
            this.disp_obs.Location = new System.Drawing.Point(464, 18);
            this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_obs.Name = "disp_obs";
            this.disp_obs.Size = new System.Drawing.Size(48, 12);
            this.disp_obs.TabIndex = 625;
            this.disp_obs.Text = "disp_obs";
            this.disp_obs.Visible = false;
            // 
            // sort_btn
            // 
            this.sort_btn.Location = new System.Drawing.Point(514, 73);
            this.sort_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.sort_btn.Name = "sort_btn";
            this.sort_btn.Size = new System.Drawing.Size(215, 19);
            this.sort_btn.TabIndex = 9;
            this.sort_btn.Text = "sort_btn";
            this.sort_btn.UseVisualStyleBackColor = true;
            // 
            // varlistBox2
            // 
            this.varlistBox2.FormattingEnabled = true;
            this.varlistBox2.ItemHeight = 12;
            this.varlistBox2.Location = new System.Drawing.Point(217, 411);
            this.varlistBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.varlistBox2.Name = "varlistBox2";
            this.varlistBox2.Size = new System.Drawing.Size(58, 16);
            this.varlistBox2.TabIndex = 631;
            this.varlistBox2.Visible = false;
            // 
            // varlistBox1
            // 
            this.varlistBox1.FormattingEnabled = true;
            this.varlistBox1.ItemHeight = 12;
            this.varlistBox1.Location = new System.Drawing.Point(145, 411);
            this.varlistBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.varlistBox1.Name = "varlistBox1";
            this.varlistBox1.Size = new System.Drawing.Size(59, 16);
            this.varlistBox1.TabIndex = 630;
            this.varlistBox1.Visible = false;
            // 
            // nolabel
            // 
            this.nolabel.AutoSize = true;
            this.nolabel.Location = new System.Drawing.Point(308, 253);
            this.nolabel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.nolabel.Name = "nolabel";
            this.nolabel.Size = new System.Drawing.Size(186, 16);
            this.nolabel.TabIndex = 28;
            this.nolabel.Text = "変数ラベルと値ラベルを表示しない";
            this.nolabel.UseVisualStyleBackColor = true;
            this.nolabel.CheckedChanged += new System.EventHandler(this.nolabel_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.disp_modal);
            this.panel4.Location = new System.Drawing.Point(308, 406);
            this.panel4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(123, 26);
            this.panel4.TabIndex = 635;
            // 
            // disp_modal
            // 
            this.disp_modal.AutoSize = true;
            this.disp_modal.Location = new System.Drawing.Point(4, 5);
            this.disp_modal.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.disp_modal.Name = "disp_modal";
            this.disp_modal.Size = new System.Drawing.Size(115, 16);
            this.disp_modal.TabIndex = 626;
            this.disp_modal.Text = "別々の画面に表示";
            this.disp_modal.UseVisualStyleBackColor = true;
            this.disp_modal.CheckedChanged += new System.EventHandler(this.disp_modal_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radio_order_descending);
            this.panel5.Controls.Add(this.radio_order_default);
            this.panel5.Controls.Add(this.radio_order_ascending);
            this.panel5.Location = new System.Drawing.Point(150, 203);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(345, 21);
            this.panel5.TabIndex = 642;
            // 
            // radio_order_default
            // 
            this.radio_order_default.AutoSize = true;
            this.radio_order_default.Checked = true;
            this.radio_order_default.Location = new System.Drawing.Point(2, 3);
            this.radio_order_default.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radio_order_default.Name = "radio_order_default";
            this.radio_order_default.Size = new System.Drawing.Size(103, 16);
            this.radio_order_default.TabIndex = 0;
            this.radio_order_default.TabStop = true;
            this.radio_order_default.Text = "カテゴリ値の昇順";
            this.radio_order_default.UseVisualStyleBackColor = true;
            this.radio_order_default.CheckedChanged += new System.EventHandler(this.radio_order_default_CheckedChanged);
            // 
            // radio_order_ascending
            // 
            this.radio_order_ascending.AutoSize = true;
            this.radio_order_ascending.Location = new System.Drawing.Point(114, 3);
            this.radio_order_ascending.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radio_order_ascending.Name = "radio_order_ascending";
            this.radio_order_ascending.Size = new System.Drawing.Size(112, 16);
            this.radio_order_ascending.TabIndex = 1;
            this.radio_order_ascending.TabStop = true;
            this.radio_order_ascending.Text = "ターゲット値の昇順";
            this.radio_order_ascending.UseVisualStyleBackColor = true;
            this.radio_order_ascending.CheckedChanged += new System.EventHandler(this.radio_order_ascending_CheckedChanged);
            // 
            // order
            // 
            this.order.Location = new System.Drawing.Point(135, 204);
            this.order.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.order.Name = "order";
            this.order.Size = new System.Drawing.Size(17, 19);
            this.order.TabIndex = 641;
            this.order.Text = "1";
            this.order.Visible = false;
            this.order.TextChanged += new System.EventHandler(this.order_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(14, 208);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(131, 12);
            this.label5.TabIndex = 640;
            this.label5.Text = "カテゴリ表示順序 (order=)";
            // 
            // radio_order_descending
            // 
            this.radio_order_descending.AutoSize = true;
            this.radio_order_descending.Location = new System.Drawing.Point(229, 2);
            this.radio_order_descending.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radio_order_descending.Name = "radio_order_descending";
            this.radio_order_descending.Size = new System.Drawing.Size(112, 16);
            this.radio_order_descending.TabIndex = 3;
            this.radio_order_descending.TabStop = true;
            this.radio_order_descending.Text = "ターゲット値の降順";
            this.radio_order_descending.UseVisualStyleBackColor = true;
            // 
            // obrazo_crosstab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(740, 586);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.order);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.nolabel);
            this.Controls.Add(this.varlistBox2);
            this.Controls.Add(this.varlistBox1);
            this.Controls.Add(this.sort_btn);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.result);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.sasdisp_btn);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.no_btn);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.crossfmtdir);
            this.Controls.Add(this.chuudan);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.Update0);
            this.Controls.Add(this.status);
            this.Controls.Add(this.dropx_btn);
            this.Controls.Add(this.x_btn);
            this.Controls.Add(this.varlistBox);
            this.Controls.Add(this.cross_btn);
            this.Controls.Add(this.disp_code);
            this.Controls.Add(this.htmldir);
            this.Controls.Add(this.crossdir);
            this.Controls.Add(this.pgm_sas);
            this.Controls.Add(this.submit_bat);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.submit);
            this.Controls.Add(this.title);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.lblSASMACR);
            this.Controls.Add(this.html);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.code);
            this.Controls.Add(this.no0);
            this.Controls.Add(this.crosslvl);
            this.Controls.Add(this.no);
            this.Controls.Add(this.dropx);
            this.Controls.Add(this.x);
            this.Controls.Add(this.cross);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "obrazo_crosstab";
            this.Text = "OBRAZO_CROSSTAB 指定画面";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Update0;
        private System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Windows.Forms.Label status;
        private System.Windows.Forms.Button dropx_btn;
        private System.Windows.Forms.Button x_btn;
        private System.Windows.Forms.RadioButton radio_no0_Y;
        private System.Windows.Forms.ListBox varlistBox;
        private System.Windows.Forms.Button cross_btn;
        private System.Windows.Forms.Label disp_code;
        private System.Windows.Forms.TextBox htmldir;
        private System.Windows.Forms.TextBox crossdir;
        private System.Windows.Forms.TextBox pgm_sas;
        private System.Windows.Forms.TextBox submit_bat;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button submit;
        private System.Windows.Forms.TextBox title;
        private System.Windows.Forms.RadioButton radio_no0_N;
        private System.Windows.Forms.RadioButton radio_crosslvl_1;
        private System.Windows.Forms.RadioButton radio_crosslvl_2;
        private System.Windows.Forms.Label Submit_time;
        private System.Windows.Forms.Label lblSASMACR;
        private System.Windows.Forms.Button html;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label code;
        private System.Diagnostics.Process process1;
        private System.Windows.Forms.TextBox no0;
        private System.Windows.Forms.TextBox crosslvl;
        private System.Windows.Forms.TextBox no;
        private System.Windows.Forms.TextBox dropx;
        private System.Windows.Forms.TextBox x;
        private System.Windows.Forms.TextBox cross;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label chuudan;
        private System.Windows.Forms.TextBox crossfmtdir;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button no_btn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button reset_allparm_btn;
        private System.Windows.Forms.Button sasdisp_btn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label result;
        private System.Windows.Forms.Label chk;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label disp_obs;
        private System.Windows.Forms.Button sort_btn;
        private System.Windows.Forms.ListBox varlistBox2;
        private System.Windows.Forms.ListBox varlistBox1;
        private System.Windows.Forms.CheckBox nolabel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox disp_modal;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radio_order_default;
        private System.Windows.Forms.RadioButton radio_order_ascending;
        private System.Windows.Forms.TextBox order;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radio_order_descending;
    }
}
