namespace WindowsFormsApplication1
{
    partial class obrazo_treetab
    {


        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.chuudan = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.Update0 = new System.Windows.Forms.Label();
            this.Submit_time = new System.Windows.Forms.Label();
            this.lblSASMACR = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.status = new System.Windows.Forms.Label();
            this.parent_btn = new System.Windows.Forms.Button();
            this.varlistBox = new System.Windows.Forms.ListBox();
            this.test_btn = new System.Windows.Forms.Button();
            this.model_btn = new System.Windows.Forms.Button();
            this.disp_code = new System.Windows.Forms.Label();
            this.htmldir = new System.Windows.Forms.TextBox();
            this.datadir = new System.Windows.Forms.TextBox();
            this.pgm_sas = new System.Windows.Forms.TextBox();
            this.submit_bat = new System.Windows.Forms.TextBox();
            this.cancel = new System.Windows.Forms.Button();
            this.submit = new System.Windows.Forms.Button();
            this.code = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.TextBox();
            this.print = new System.Windows.Forms.TextBox();
            this.depth = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labeldat = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.outtab = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.parent = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.test = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.model = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.process1 = new System.Diagnostics.Process();
            this.radio_print_Y = new System.Windows.Forms.RadioButton();
            this.radio_print_N = new System.Windows.Forms.RadioButton();
            this.labeldat_btn = new System.Windows.Forms.Button();
            this.labfext = new System.Windows.Forms.Label();
            this.lablibdir = new System.Windows.Forms.Label();
            this.depth_btn = new System.Windows.Forms.Button();
            this.modeldir = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.html = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.reset_allparm_btn = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.sasdisp_btn4 = new System.Windows.Forms.Button();
            this.sasdisp_btn3 = new System.Windows.Forms.Button();
            this.sasdisp_btn2 = new System.Windows.Forms.Button();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.result = new System.Windows.Forms.Label();
            this.chk = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.disp_obs = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radio_detail_Y = new System.Windows.Forms.RadioButton();
            this.radio_detail_N = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.detail = new System.Windows.Forms.TextBox();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(669, 378);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 196;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(22, 285);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(468, 121);
            this.textBox2.TabIndex = 34;
            this.textBox2.Text = "textBox2";
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(600, 378);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 194;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(539, 378);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 193;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // lblSASMACR
            // 
            this.lblSASMACR.AutoSize = true;
            this.lblSASMACR.Location = new System.Drawing.Point(698, 351);
            this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSASMACR.Name = "lblSASMACR";
            this.lblSASMACR.Size = new System.Drawing.Size(15, 12);
            this.lblSASMACR.TabIndex = 192;
            this.lblSASMACR.Text = "??";
            this.lblSASMACR.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(22, 443);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(676, 154);
            this.textBox1.TabIndex = 40;
            this.textBox1.Text = "textBox1";
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(500, 378);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 35;
            this.status.Text = "status";
            // 
            // parent_btn
            // 
            this.parent_btn.Location = new System.Drawing.Point(415, 107);
            this.parent_btn.Margin = new System.Windows.Forms.Padding(2);
            this.parent_btn.Name = "parent_btn";
            this.parent_btn.Size = new System.Drawing.Size(45, 20);
            this.parent_btn.TabIndex = 13;
            this.parent_btn.Text = "...";
            this.parent_btn.UseVisualStyleBackColor = true;
            this.parent_btn.Click += new System.EventHandler(this.parent_btn_Click);
            // 
            // varlistBox
            // 
            this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.HorizontalScrollbar = true;
            this.varlistBox.ItemHeight = 12;
            this.varlistBox.Location = new System.Drawing.Point(509, 66);
            this.varlistBox.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.Size = new System.Drawing.Size(196, 280);
            this.varlistBox.TabIndex = 6;
            // 
            // test_btn
            // 
            this.test_btn.Location = new System.Drawing.Point(300, 87);
            this.test_btn.Margin = new System.Windows.Forms.Padding(2);
            this.test_btn.Name = "test_btn";
            this.test_btn.Size = new System.Drawing.Size(45, 20);
            this.test_btn.TabIndex = 9;
            this.test_btn.Text = "...";
            this.test_btn.UseVisualStyleBackColor = true;
            this.test_btn.Click += new System.EventHandler(this.test_btn_Click);
            // 
            // model_btn
            // 
            this.model_btn.Location = new System.Drawing.Point(300, 67);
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
            this.disp_code.Location = new System.Drawing.Point(652, 351);
            this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_code.Name = "disp_code";
            this.disp_code.Size = new System.Drawing.Size(40, 12);
            this.disp_code.TabIndex = 184;
            this.disp_code.Text = "???????";
            this.disp_code.Visible = false;
            // 
            // htmldir
            // 
            this.htmldir.Location = new System.Drawing.Point(630, 348);
            this.htmldir.Margin = new System.Windows.Forms.Padding(2);
            this.htmldir.Name = "htmldir";
            this.htmldir.Size = new System.Drawing.Size(18, 19);
            this.htmldir.TabIndex = 183;
            this.htmldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\html\r\n";
            this.htmldir.Visible = false;
            // 
            // datadir
            // 
            this.datadir.Location = new System.Drawing.Point(549, 348);
            this.datadir.Margin = new System.Windows.Forms.Padding(2);
            this.datadir.Name = "datadir";
            this.datadir.Size = new System.Drawing.Size(28, 19);
            this.datadir.TabIndex = 182;
            this.datadir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.datadir.Visible = false;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(580, 348);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(18, 19);
            this.pgm_sas.TabIndex = 181;
            this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(602, 348);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(25, 19);
            this.submit_bat.TabIndex = 180;
            this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(623, 404);
            this.cancel.Margin = new System.Windows.Forms.Padding(2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 38;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(501, 404);
            this.submit.Margin = new System.Windows.Forms.Padding(2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 36;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(537, 351);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(10, 12);
            this.code.TabIndex = 177;
            this.code.Text = "?";
            this.code.Visible = false;
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(131, 186);
            this.title.Margin = new System.Windows.Forms.Padding(2);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(361, 19);
            this.title.TabIndex = 21;
            this.title.TextChanged += new System.EventHandler(this.title_TextChanged);
            // 
            // print
            // 
            this.print.Location = new System.Drawing.Point(392, 213);
            this.print.Margin = new System.Windows.Forms.Padding(2);
            this.print.Name = "print";
            this.print.Size = new System.Drawing.Size(14, 19);
            this.print.TabIndex = 26;
            this.print.Text = "Y";
            this.print.Visible = false;
            this.print.TextChanged += new System.EventHandler(this.print_TextChanged);
            // 
            // depth
            // 
            this.depth.BackColor = System.Drawing.SystemColors.Window;
            this.depth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.depth.Location = new System.Drawing.Point(264, 127);
            this.depth.Margin = new System.Windows.Forms.Padding(2);
            this.depth.MaxLength = 32;
            this.depth.Name = "depth";
            this.depth.ReadOnly = true;
            this.depth.Size = new System.Drawing.Size(151, 19);
            this.depth.TabIndex = 15;
            this.depth.TextChanged += new System.EventHandler(this.depth_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(22, 131);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(229, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "親ノードからの最大分岐レベルの指定 (depth=)";
            // 
            // labeldat
            // 
            this.labeldat.BackColor = System.Drawing.SystemColors.Window;
            this.labeldat.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.labeldat.Location = new System.Drawing.Point(228, 237);
            this.labeldat.Margin = new System.Windows.Forms.Padding(2);
            this.labeldat.Name = "labeldat";
            this.labeldat.Size = new System.Drawing.Size(151, 19);
            this.labeldat.TabIndex = 29;
            this.labeldat.TextChanged += new System.EventHandler(this.labeldat_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(22, 240);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(199, 12);
            this.label6.TabIndex = 28;
            this.label6.Text = "ラベル・フォーマット参照データ (labeldat=)";
            // 
            // outtab
            // 
            this.outtab.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.outtab.Location = new System.Drawing.Point(206, 158);
            this.outtab.Margin = new System.Windows.Forms.Padding(2);
            this.outtab.MaxLength = 32;
            this.outtab.Name = "outtab";
            this.outtab.Size = new System.Drawing.Size(151, 19);
            this.outtab.TabIndex = 18;
            this.outtab.Text = "_treetab";
            this.outtab.TextChanged += new System.EventHandler(this.outtab_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(22, 160);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(169, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "出力ツリー分岐表データ (outtab=)";
            // 
            // parent
            // 
            this.parent.BackColor = System.Drawing.SystemColors.Window;
            this.parent.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.parent.Location = new System.Drawing.Point(264, 107);
            this.parent.Margin = new System.Windows.Forms.Padding(2);
            this.parent.MaxLength = 32;
            this.parent.Name = "parent";
            this.parent.ReadOnly = true;
            this.parent.Size = new System.Drawing.Size(151, 19);
            this.parent.TabIndex = 12;
            this.parent.TextChanged += new System.EventHandler(this.parent_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(22, 111);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(215, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "部分表示のための親ノードの指定 (parent=)";
            // 
            // test
            // 
            this.test.BackColor = System.Drawing.SystemColors.Window;
            this.test.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.test.Location = new System.Drawing.Point(149, 87);
            this.test.Margin = new System.Windows.Forms.Padding(2);
            this.test.MaxLength = 32;
            this.test.Name = "test";
            this.test.ReadOnly = true;
            this.test.Size = new System.Drawing.Size(151, 19);
            this.test.TabIndex = 8;
            this.test.TextChanged += new System.EventHandler(this.test_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(22, 89);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "入力検証モデル (test=)";
            // 
            // model
            // 
            this.model.BackColor = System.Drawing.Color.White;
            this.model.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.model.Location = new System.Drawing.Point(149, 67);
            this.model.Margin = new System.Windows.Forms.Padding(2);
            this.model.MaxLength = 32;
            this.model.Name = "model";
            this.model.ReadOnly = true;
            this.model.Size = new System.Drawing.Size(151, 19);
            this.model.TabIndex = 3;
            this.model.TextChanged += new System.EventHandler(this.model_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(22, 70);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "入力モデル (*model=)";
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
            // radio_print_Y
            // 
            this.radio_print_Y.AutoSize = true;
            this.radio_print_Y.Checked = true;
            this.radio_print_Y.Location = new System.Drawing.Point(2, 4);
            this.radio_print_Y.Margin = new System.Windows.Forms.Padding(2);
            this.radio_print_Y.Name = "radio_print_Y";
            this.radio_print_Y.Size = new System.Drawing.Size(30, 16);
            this.radio_print_Y.TabIndex = 0;
            this.radio_print_Y.TabStop = true;
            this.radio_print_Y.Text = "Y";
            this.radio_print_Y.UseVisualStyleBackColor = true;
            this.radio_print_Y.CheckedChanged += new System.EventHandler(this.radio_print_Y_CheckedChanged);
            // 
            // radio_print_N
            // 
            this.radio_print_N.AutoSize = true;
            this.radio_print_N.Location = new System.Drawing.Point(34, 4);
            this.radio_print_N.Margin = new System.Windows.Forms.Padding(2);
            this.radio_print_N.Name = "radio_print_N";
            this.radio_print_N.Size = new System.Drawing.Size(31, 16);
            this.radio_print_N.TabIndex = 1;
            this.radio_print_N.Text = "N";
            this.radio_print_N.UseVisualStyleBackColor = true;
            this.radio_print_N.CheckedChanged += new System.EventHandler(this.radio_print_N_CheckedChanged);
            // 
            // labeldat_btn
            // 
            this.labeldat_btn.Location = new System.Drawing.Point(379, 236);
            this.labeldat_btn.Margin = new System.Windows.Forms.Padding(2);
            this.labeldat_btn.Name = "labeldat_btn";
            this.labeldat_btn.Size = new System.Drawing.Size(45, 20);
            this.labeldat_btn.TabIndex = 30;
            this.labeldat_btn.Text = "...";
            this.labeldat_btn.UseVisualStyleBackColor = true;
            this.labeldat_btn.Click += new System.EventHandler(this.labeldat_btn_Click);
            // 
            // labfext
            // 
            this.labfext.AutoSize = true;
            this.labfext.Location = new System.Drawing.Point(513, 364);
            this.labfext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labfext.Name = "labfext";
            this.labfext.Size = new System.Drawing.Size(40, 12);
            this.labfext.TabIndex = 202;
            this.labfext.Text = "labfext";
            this.labfext.Visible = false;
            // 
            // lablibdir
            // 
            this.lablibdir.AutoSize = true;
            this.lablibdir.Location = new System.Drawing.Point(509, 360);
            this.lablibdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lablibdir.Name = "lablibdir";
            this.lablibdir.Size = new System.Drawing.Size(45, 12);
            this.lablibdir.TabIndex = 201;
            this.lablibdir.Text = "lablibdir";
            this.lablibdir.Visible = false;
            // 
            // depth_btn
            // 
            this.depth_btn.Location = new System.Drawing.Point(415, 127);
            this.depth_btn.Margin = new System.Windows.Forms.Padding(2);
            this.depth_btn.Name = "depth_btn";
            this.depth_btn.Size = new System.Drawing.Size(45, 20);
            this.depth_btn.TabIndex = 16;
            this.depth_btn.Text = "...";
            this.depth_btn.UseVisualStyleBackColor = true;
            this.depth_btn.Click += new System.EventHandler(this.depth_btn_Click);
            // 
            // modeldir
            // 
            this.modeldir.Location = new System.Drawing.Point(573, 362);
            this.modeldir.Margin = new System.Windows.Forms.Padding(2);
            this.modeldir.Name = "modeldir";
            this.modeldir.Size = new System.Drawing.Size(28, 19);
            this.modeldir.TabIndex = 204;
            this.modeldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.modeldir.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(250, 10);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(178, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "ツリー分岐表";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label24.Location = new System.Drawing.Point(271, 214);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(128, 12);
            this.label24.TabIndex = 25;
            this.label24.Text = "結果の画面表示 (print=)";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.Location = new System.Drawing.Point(22, 189);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 12);
            this.label21.TabIndex = 20;
            this.label21.Text = "表示タイトル (title=)";
            // 
            // html
            // 
            this.html.Location = new System.Drawing.Point(562, 404);
            this.html.Margin = new System.Windows.Forms.Padding(2);
            this.html.Name = "html";
            this.html.Size = new System.Drawing.Size(56, 36);
            this.html.TabIndex = 37;
            this.html.Text = "前回\r\n表示";
            this.html.UseVisualStyleBackColor = true;
            this.html.Click += new System.EventHandler(this.html_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(22, 270);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 12);
            this.label7.TabIndex = 33;
            this.label7.Text = "[生成コード]";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(22, 430);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 12);
            this.label8.TabIndex = 39;
            this.label8.Text = "[ログ]";
            // 
            // reset_allparm_btn
            // 
            this.reset_allparm_btn.Location = new System.Drawing.Point(569, 21);
            this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
            this.reset_allparm_btn.TabIndex = 1;
            this.reset_allparm_btn.Text = "入力指定のリセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radio_print_Y);
            this.panel2.Controls.Add(this.radio_print_N);
            this.panel2.Location = new System.Drawing.Point(411, 210);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(70, 22);
            this.panel2.TabIndex = 27;
            // 
            // sasdisp_btn4
            // 
            this.sasdisp_btn4.Location = new System.Drawing.Point(446, 236);
            this.sasdisp_btn4.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn4.Name = "sasdisp_btn4";
            this.sasdisp_btn4.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn4.TabIndex = 31;
            this.sasdisp_btn4.Text = "表示";
            this.sasdisp_btn4.UseVisualStyleBackColor = true;
            this.sasdisp_btn4.Click += new System.EventHandler(this.sasdisp_btn4_Click);
            // 
            // sasdisp_btn3
            // 
            this.sasdisp_btn3.Location = new System.Drawing.Point(374, 157);
            this.sasdisp_btn3.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn3.Name = "sasdisp_btn3";
            this.sasdisp_btn3.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn3.TabIndex = 19;
            this.sasdisp_btn3.Text = "表示";
            this.sasdisp_btn3.UseVisualStyleBackColor = true;
            this.sasdisp_btn3.Click += new System.EventHandler(this.sasdisp_btn3_Click);
            // 
            // sasdisp_btn2
            // 
            this.sasdisp_btn2.Location = new System.Drawing.Point(362, 87);
            this.sasdisp_btn2.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn2.Name = "sasdisp_btn2";
            this.sasdisp_btn2.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn2.TabIndex = 10;
            this.sasdisp_btn2.Text = "表示";
            this.sasdisp_btn2.UseVisualStyleBackColor = true;
            this.sasdisp_btn2.Click += new System.EventHandler(this.sasdisp_btn2_Click);
            // 
            // sasdisp_btn
            // 
            this.sasdisp_btn.Location = new System.Drawing.Point(362, 67);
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
            this.result.Location = new System.Drawing.Point(526, 21);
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
            this.chk.Location = new System.Drawing.Point(496, 24);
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
            this.disp_obs.Location = new System.Drawing.Point(448, 28);
            this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_obs.Name = "disp_obs";
            this.disp_obs.Size = new System.Drawing.Size(48, 12);
            this.disp_obs.TabIndex = 625;
            this.disp_obs.Text = "disp_obs";
            this.disp_obs.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(228, 259);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(186, 16);
            this.checkBox1.TabIndex = 32;
            this.checkBox1.Text = "変数ラベルと値ラベルを使用しない";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.disp_modal);
            this.panel4.Location = new System.Drawing.Point(352, 410);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(123, 32);
            this.panel4.TabIndex = 635;
            // 
            // disp_modal
            // 
            this.disp_modal.AutoSize = true;
            this.disp_modal.Location = new System.Drawing.Point(5, 10);
            this.disp_modal.Margin = new System.Windows.Forms.Padding(2);
            this.disp_modal.Name = "disp_modal";
            this.disp_modal.Size = new System.Drawing.Size(115, 16);
            this.disp_modal.TabIndex = 626;
            this.disp_modal.Text = "別々の画面に表示";
            this.disp_modal.UseVisualStyleBackColor = true;
            this.disp_modal.CheckedChanged += new System.EventHandler(this.disp_modal_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radio_detail_Y);
            this.panel3.Controls.Add(this.radio_detail_N);
            this.panel3.Location = new System.Drawing.Point(138, 209);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(83, 23);
            this.panel3.TabIndex = 642;
            // 
            // radio_detail_Y
            // 
            this.radio_detail_Y.AutoSize = true;
            this.radio_detail_Y.Checked = true;
            this.radio_detail_Y.Location = new System.Drawing.Point(4, 3);
            this.radio_detail_Y.Margin = new System.Windows.Forms.Padding(2);
            this.radio_detail_Y.Name = "radio_detail_Y";
            this.radio_detail_Y.Size = new System.Drawing.Size(30, 16);
            this.radio_detail_Y.TabIndex = 0;
            this.radio_detail_Y.TabStop = true;
            this.radio_detail_Y.Text = "Y";
            this.radio_detail_Y.UseVisualStyleBackColor = true;
            this.radio_detail_Y.CheckedChanged += new System.EventHandler(this.radio_detail_Y_CheckedChanged);
            // 
            // radio_detail_N
            // 
            this.radio_detail_N.AutoSize = true;
            this.radio_detail_N.Location = new System.Drawing.Point(36, 3);
            this.radio_detail_N.Margin = new System.Windows.Forms.Padding(2);
            this.radio_detail_N.Name = "radio_detail_N";
            this.radio_detail_N.Size = new System.Drawing.Size(31, 16);
            this.radio_detail_N.TabIndex = 1;
            this.radio_detail_N.Text = "N";
            this.radio_detail_N.UseVisualStyleBackColor = true;
            this.radio_detail_N.CheckedChanged += new System.EventHandler(this.radio_detail_N_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(22, 214);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 12);
            this.label9.TabIndex = 640;
            this.label9.Text = "詳細出力 (detail=)";
            // 
            // detail
            // 
            this.detail.Location = new System.Drawing.Point(122, 212);
            this.detail.Margin = new System.Windows.Forms.Padding(2);
            this.detail.Name = "detail";
            this.detail.Size = new System.Drawing.Size(12, 19);
            this.detail.TabIndex = 641;
            this.detail.Text = "Y";
            this.detail.Visible = false;
            this.detail.TextChanged += new System.EventHandler(this.detail_TextChanged);
            // 
            // obrazo_treetab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(717, 610);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.detail);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.result);
            this.Controls.Add(this.sasdisp_btn4);
            this.Controls.Add(this.sasdisp_btn3);
            this.Controls.Add(this.sasdisp_btn2);
            this.Controls.Add(this.sasdisp_btn);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.html);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.modeldir);
            this.Controls.Add(this.depth_btn);
            this.Controls.Add(this.labfext);
            this.Controls.Add(this.lablibdir);
            this.Controls.Add(this.labeldat_btn);
            this.Controls.Add(this.chuudan);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.Update0);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.lblSASMACR);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.status);
            this.Controls.Add(this.parent_btn);
            this.Controls.Add(this.varlistBox);
            this.Controls.Add(this.test_btn);
            this.Controls.Add(this.model_btn);
            this.Controls.Add(this.disp_code);
            this.Controls.Add(this.htmldir);
            this.Controls.Add(this.datadir);
            this.Controls.Add(this.pgm_sas);
            this.Controls.Add(this.submit_bat);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.submit);
            this.Controls.Add(this.code);
            this.Controls.Add(this.title);
            this.Controls.Add(this.print);
            this.Controls.Add(this.depth);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labeldat);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.outtab);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.parent);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.test);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.model);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "obrazo_treetab";
            this.Text = "OBRAZO_TREETAB 指定画面";
            this.Load += new System.EventHandler(this.obrazo_treetab_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label chuudan;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label Update0;
        private System.Windows.Forms.Label Submit_time;
        private System.Windows.Forms.Label lblSASMACR; 
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox detail;
        private System.Windows.Forms.RadioButton radio_detail_N;
        private System.Windows.Forms.RadioButton radio_detail_Y;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox disp_modal;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label status;
        private System.Windows.Forms.Button parent_btn;
        private System.Windows.Forms.ListBox varlistBox;
        private System.Windows.Forms.Button test_btn;
        private System.Windows.Forms.Button model_btn;
        private System.Windows.Forms.Label disp_code;
        private System.Windows.Forms.TextBox htmldir;
        private System.Windows.Forms.TextBox datadir;
        private System.Windows.Forms.TextBox pgm_sas;
        private System.Windows.Forms.TextBox submit_bat;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button submit;
        private System.Windows.Forms.Label result;
        private System.Windows.Forms.Label chk;
        private System.Windows.Forms.Label code;
        private System.Windows.Forms.TextBox title;
        private System.Windows.Forms.TextBox print;
        private System.Windows.Forms.TextBox depth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox labeldat;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox outtab;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox parent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox test;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox model;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Windows.Forms.Timer timer1;
        private System.Diagnostics.Process process1;
        private System.Windows.Forms.RadioButton radio_print_Y;
        private System.Windows.Forms.RadioButton radio_print_N;
        private System.Windows.Forms.Button labeldat_btn;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label labfext;
        private System.Windows.Forms.Label lablibdir;
        private System.Windows.Forms.Label disp_obs;
        private System.Windows.Forms.Button depth_btn;
        private System.Windows.Forms.TextBox modeldir;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button html;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button reset_allparm_btn;
        private System.Windows.Forms.Button sasdisp_btn4;
        private System.Windows.Forms.Button sasdisp_btn3;
        private System.Windows.Forms.Button sasdisp_btn2;
        private System.Windows.Forms.Button sasdisp_btn;
        private System.Windows.Forms.Panel panel2;
    }
}
