using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace WindowsFormsApplication1
{
    public partial class obrazo_gainchart : System.Windows.Forms.Form
    {
                /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.fext = new System.Windows.Forms.Label();
            this.libdir = new System.Windows.Forms.Label();
            this.pred_btn = new System.Windows.Forms.Button();
            this.y_btn = new System.Windows.Forms.Button();
            this.target = new System.Windows.Forms.TextBox();
            this.y = new System.Windows.Forms.TextBox();
            this.modeldir = new System.Windows.Forms.TextBox();
            this.radio_type_PROFIT = new System.Windows.Forms.RadioButton();
            this.radio_type_GAIN = new System.Windows.Forms.RadioButton();
            this.radio_type_ROC = new System.Windows.Forms.RadioButton();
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
            this.type = new System.Windows.Forms.TextBox();
            this.pred = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.count = new System.Windows.Forms.TextBox();
            this.data = new System.Windows.Forms.TextBox();
            this.model = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.test_btn = new System.Windows.Forms.Button();
            this.test = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.TextBox();
            this.count_var = new System.Windows.Forms.TextBox();
            this.radio_count_1 = new System.Windows.Forms.RadioButton();
            this.radio_count_var = new System.Windows.Forms.RadioButton();
            this.count_var_btn = new System.Windows.Forms.Button();
            this.TP_var_btn = new System.Windows.Forms.Button();
            this.TP_var = new System.Windows.Forms.TextBox();
            this.TP_value = new System.Windows.Forms.TextBox();
            this.radio_TP_value = new System.Windows.Forms.RadioButton();
            this.radio_TP_var = new System.Windows.Forms.RadioButton();
            this.TP = new System.Windows.Forms.TextBox();
            this.FP_var_btn = new System.Windows.Forms.Button();
            this.FP_value = new System.Windows.Forms.TextBox();
            this.FP_var = new System.Windows.Forms.TextBox();
            this.radio_FP_value = new System.Windows.Forms.RadioButton();
            this.radio_FP_var = new System.Windows.Forms.RadioButton();
            this.FP = new System.Windows.Forms.TextBox();
            this.target_btn = new System.Windows.Forms.Button();
            this.lblSASMACR = new System.Windows.Forms.Label();
            this.html = new System.Windows.Forms.Button();
            this.ytype = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.reset_allparm_btn = new System.Windows.Forms.Button();
            this.predtype = new System.Windows.Forms.Label();
            this.sort_btn = new System.Windows.Forms.Button();
            this.varlistBox2 = new System.Windows.Forms.ListBox();
            this.varlistBox1 = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.sasdisp_btn3 = new System.Windows.Forms.Button();
            this.sasdisp_btn2 = new System.Windows.Forms.Button();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.sasdisp_btn4 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this._gain = new System.Windows.Forms.TextBox();
            this.result = new System.Windows.Forms.Label();
            this.chk = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.disp_obs = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radio_neg = new System.Windows.Forms.RadioButton();
            this.radio_pos = new System.Windows.Forms.RadioButton();
            this.label_minus = new System.Windows.Forms.Label();
            this.label_plus = new System.Windows.Forms.Label();
            this.pos = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.varlabel_chk = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.vallabel_chk = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.data_where_value_btn = new System.Windows.Forms.Button();
            this.data_where_value = new System.Windows.Forms.TextBox();
            this.data_where_var_btn = new System.Windows.Forms.Button();
            this.data_where_var = new System.Windows.Forms.TextBox();
            this.data_where_hikaku_combo = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupvar = new System.Windows.Forms.TextBox();
            this.data_where_hikaku = new System.Windows.Forms.Label();
            this.data_where_vartype = new System.Windows.Forms.Label();
            this.groupvar_btn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupnum = new System.Windows.Forms.TextBox();
            this.radio_groupvar = new System.Windows.Forms.RadioButton();
            this.radio_groupnum = new System.Windows.Forms.RadioButton();
            this.radio_group_nasi = new System.Windows.Forms.RadioButton();
            this.groupnode = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radio_relative_Y = new System.Windows.Forms.RadioButton();
            this.radio_relative_N = new System.Windows.Forms.RadioButton();
            this.relative_label = new System.Windows.Forms.Label();
            this.relative = new System.Windows.Forms.TextBox();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(220, 4);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(373, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "ゲインチャート・収益チャート";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(10, 279);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 12);
            this.label1.TabIndex = 31;
            this.label1.Text = "収益チャートのパラメータ";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label34.Location = new System.Drawing.Point(332, 127);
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
            this.label35.Location = new System.Drawing.Point(10, 127);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(96, 12);
            this.label35.TabIndex = 16;
            this.label35.Text = "ターゲット変数 (y=)";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label31.Location = new System.Drawing.Point(583, 365);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(228, 12);
            this.label31.TabIndex = 41;
            this.label31.Text = "入力データが集計データの場合の重み(count=)";
            this.label31.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.Location = new System.Drawing.Point(10, 85);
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
            this.label8.Location = new System.Drawing.Point(10, 62);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "入力モデル (model=)";
            // 
            // fext
            // 
            this.fext.AutoSize = true;
            this.fext.Location = new System.Drawing.Point(656, 26);
            this.fext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.fext.Name = "fext";
            this.fext.Size = new System.Drawing.Size(25, 12);
            this.fext.TabIndex = 304;
            this.fext.Text = "fext";
            this.fext.Visible = false;
            // 
            // libdir
            // 
            this.libdir.AutoSize = true;
            this.libdir.Location = new System.Drawing.Point(656, 10);
            this.libdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.libdir.Name = "libdir";
            this.libdir.Size = new System.Drawing.Size(30, 12);
            this.libdir.TabIndex = 303;
            this.libdir.Text = "libdir";
            this.libdir.Visible = false;
            // 
            // pred_btn
            // 
            this.pred_btn.Location = new System.Drawing.Point(263, 144);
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
            this.y_btn.Location = new System.Drawing.Point(263, 124);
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
            this.target.Location = new System.Drawing.Point(443, 124);
            this.target.Margin = new System.Windows.Forms.Padding(2);
            this.target.Name = "target";
            this.target.Size = new System.Drawing.Size(128, 19);
            this.target.TabIndex = 20;
            this.target.TextChanged += new System.EventHandler(this.target_TextChanged);
            // 
            // y
            // 
            this.y.BackColor = System.Drawing.Color.White;
            this.y.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.y.Location = new System.Drawing.Point(126, 125);
            this.y.Margin = new System.Windows.Forms.Padding(2);
            this.y.MaxLength = 32;
            this.y.Name = "y";
            this.y.ReadOnly = true;
            this.y.Size = new System.Drawing.Size(137, 19);
            this.y.TabIndex = 17;
            this.y.TextChanged += new System.EventHandler(this.y_TextChanged);
            // 
            // modeldir
            // 
            this.modeldir.Location = new System.Drawing.Point(645, 483);
            this.modeldir.Margin = new System.Windows.Forms.Padding(2);
            this.modeldir.Name = "modeldir";
            this.modeldir.Size = new System.Drawing.Size(33, 19);
            this.modeldir.TabIndex = 296;
            this.modeldir.Text = "C:\\users\\user1\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.modeldir.Visible = false;
            // 
            // radio_type_PROFIT
            // 
            this.radio_type_PROFIT.AutoSize = true;
            this.radio_type_PROFIT.Location = new System.Drawing.Point(194, 4);
            this.radio_type_PROFIT.Margin = new System.Windows.Forms.Padding(2);
            this.radio_type_PROFIT.Name = "radio_type_PROFIT";
            this.radio_type_PROFIT.Size = new System.Drawing.Size(82, 16);
            this.radio_type_PROFIT.TabIndex = 2;
            this.radio_type_PROFIT.Text = "収益チャート";
            this.radio_type_PROFIT.UseVisualStyleBackColor = true;
            this.radio_type_PROFIT.CheckedChanged += new System.EventHandler(this.radio_type_PROFIT_CheckedChanged);
            // 
            // radio_type_GAIN
            // 
            this.radio_type_GAIN.AutoSize = true;
            this.radio_type_GAIN.Checked = true;
            this.radio_type_GAIN.Location = new System.Drawing.Point(3, 4);
            this.radio_type_GAIN.Margin = new System.Windows.Forms.Padding(2);
            this.radio_type_GAIN.Name = "radio_type_GAIN";
            this.radio_type_GAIN.Size = new System.Drawing.Size(86, 16);
            this.radio_type_GAIN.TabIndex = 0;
            this.radio_type_GAIN.TabStop = true;
            this.radio_type_GAIN.Text = "ゲインチャート";
            this.radio_type_GAIN.UseVisualStyleBackColor = true;
            this.radio_type_GAIN.CheckedChanged += new System.EventHandler(this.radio_type_GAIN_CheckedChanged);
            // 
            // radio_type_ROC
            // 
            this.radio_type_ROC.AutoSize = true;
            this.radio_type_ROC.Location = new System.Drawing.Point(98, 4);
            this.radio_type_ROC.Margin = new System.Windows.Forms.Padding(2);
            this.radio_type_ROC.Name = "radio_type_ROC";
            this.radio_type_ROC.Size = new System.Drawing.Size(82, 16);
            this.radio_type_ROC.TabIndex = 1;
            this.radio_type_ROC.Text = "ROCチャート";
            this.radio_type_ROC.UseVisualStyleBackColor = true;
            this.radio_type_ROC.CheckedChanged += new System.EventHandler(this.radio_type_ROC_CheckedChanged);
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(764, 505);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 294;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(10, 415);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(621, 111);
            this.textBox2.TabIndex = 54;
            this.textBox2.Text = "textBox2";
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(745, 505);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 292;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(684, 505);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 291;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(10, 566);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(813, 146);
            this.textBox1.TabIndex = 60;
            this.textBox1.Text = "textBox1";
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(643, 505);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 55;
            this.status.Text = "status";
            // 
            // varlistBox
            // 
            this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.HorizontalScrollbar = true;
            this.varlistBox.ItemHeight = 12;
            this.varlistBox.Location = new System.Drawing.Point(626, 107);
            this.varlistBox.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.Size = new System.Drawing.Size(197, 208);
            this.varlistBox.TabIndex = 11;
            // 
            // data_btn
            // 
            this.data_btn.Location = new System.Drawing.Point(263, 83);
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
            this.model_btn.Location = new System.Drawing.Point(263, 58);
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
            this.disp_code.Location = new System.Drawing.Point(752, 468);
            this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_code.Name = "disp_code";
            this.disp_code.Size = new System.Drawing.Size(40, 12);
            this.disp_code.TabIndex = 285;
            this.disp_code.Text = "???????";
            this.disp_code.Visible = false;
            // 
            // htmldir
            // 
            this.htmldir.Location = new System.Drawing.Point(734, 465);
            this.htmldir.Margin = new System.Windows.Forms.Padding(2);
            this.htmldir.Name = "htmldir";
            this.htmldir.Size = new System.Drawing.Size(18, 19);
            this.htmldir.TabIndex = 284;
            this.htmldir.Text = "C:\\users\\user1\\documents\\obrazo_tree_batch_wps\\html\r\n";
            this.htmldir.Visible = false;
            // 
            // datadir
            // 
            this.datadir.Location = new System.Drawing.Point(650, 465);
            this.datadir.Margin = new System.Windows.Forms.Padding(2);
            this.datadir.Name = "datadir";
            this.datadir.Size = new System.Drawing.Size(28, 19);
            this.datadir.TabIndex = 283;
            this.datadir.Text = "C:\\users\\user1\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.datadir.Visible = false;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(680, 465);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(18, 19);
            this.pgm_sas.TabIndex = 282;
            this.pgm_sas.Text = "C:\\users\\user1\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(704, 465);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(25, 19);
            this.submit_bat.TabIndex = 281;
            this.submit_bat.Text = "C:\\users\\user1\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(767, 521);
            this.cancel.Margin = new System.Windows.Forms.Padding(2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 58;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click_1);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(643, 521);
            this.submit.Margin = new System.Windows.Forms.Padding(2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 56;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(636, 490);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(10, 12);
            this.code.TabIndex = 278;
            this.code.Text = "?";
            this.code.Visible = false;
            // 
            // type
            // 
            this.type.Location = new System.Drawing.Point(279, 7);
            this.type.Margin = new System.Windows.Forms.Padding(2);
            this.type.Name = "type";
            this.type.Size = new System.Drawing.Size(11, 19);
            this.type.TabIndex = 29;
            this.type.Visible = false;
            this.type.TextChanged += new System.EventHandler(this.type_TextChanged);
            // 
            // pred
            // 
            this.pred.BackColor = System.Drawing.Color.White;
            this.pred.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.pred.Location = new System.Drawing.Point(13, 165);
            this.pred.Margin = new System.Windows.Forms.Padding(2);
            this.pred.Multiline = true;
            this.pred.Name = "pred";
            this.pred.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.pred.Size = new System.Drawing.Size(295, 57);
            this.pred.TabIndex = 23;
            this.pred.TextChanged += new System.EventHandler(this.pred_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(10, 148);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "予測変数名(pred=)";
            // 
            // count
            // 
            this.count.Location = new System.Drawing.Point(657, 430);
            this.count.Margin = new System.Windows.Forms.Padding(2);
            this.count.Name = "count";
            this.count.Size = new System.Drawing.Size(12, 19);
            this.count.TabIndex = 42;
            this.count.Text = "_treescore";
            // 
            // data
            // 
            this.data.BackColor = System.Drawing.SystemColors.Window;
            this.data.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data.Location = new System.Drawing.Point(126, 83);
            this.data.Margin = new System.Windows.Forms.Padding(2);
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
            this.model.Location = new System.Drawing.Point(126, 58);
            this.model.Margin = new System.Windows.Forms.Padding(2);
            this.model.MaxLength = 32;
            this.model.Name = "model";
            this.model.ReadOnly = true;
            this.model.Size = new System.Drawing.Size(137, 19);
            this.model.TabIndex = 3;
            this.model.TextChanged += new System.EventHandler(this.model_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(389, 62);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "入力検証モデル (test=)";
            // 
            // test_btn
            // 
            this.test_btn.Location = new System.Drawing.Point(655, 59);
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
            this.test.Location = new System.Drawing.Point(518, 59);
            this.test.Margin = new System.Windows.Forms.Padding(2);
            this.test.MaxLength = 32;
            this.test.Name = "test";
            this.test.ReadOnly = true;
            this.test.Size = new System.Drawing.Size(137, 19);
            this.test.TabIndex = 7;
            this.test.TextChanged += new System.EventHandler(this.test_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(10, 322);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(227, 12);
            this.label5.TabIndex = 33;
            this.label5.Text = "出現する判断が正しい場合の収入単価 (TP=)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(10, 343);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(226, 12);
            this.label6.TabIndex = 36;
            this.label6.Text = "出現する判断が誤りの場合の損失単価 (FP=)";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.Location = new System.Drawing.Point(10, 370);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 12);
            this.label21.TabIndex = 45;
            this.label21.Text = "表示タイトル (title=)";
            // 
            // title
            // 
            this.title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.title.Location = new System.Drawing.Point(125, 367);
            this.title.Margin = new System.Windows.Forms.Padding(2);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(426, 19);
            this.title.TabIndex = 46;
            this.title.TextChanged += new System.EventHandler(this.title_TextChanged);
            // 
            // count_var
            // 
            this.count_var.Enabled = false;
            this.count_var.Location = new System.Drawing.Point(665, 447);
            this.count_var.Margin = new System.Windows.Forms.Padding(2);
            this.count_var.Name = "count_var";
            this.count_var.Size = new System.Drawing.Size(97, 19);
            this.count_var.TabIndex = 43;
            this.count_var.Visible = false;
            this.count_var.TextChanged += new System.EventHandler(this.count_var_TextChanged);
            // 
            // radio_count_1
            // 
            this.radio_count_1.AutoSize = true;
            this.radio_count_1.Checked = true;
            this.radio_count_1.Location = new System.Drawing.Point(5, 2);
            this.radio_count_1.Margin = new System.Windows.Forms.Padding(2);
            this.radio_count_1.Name = "radio_count_1";
            this.radio_count_1.Size = new System.Drawing.Size(29, 16);
            this.radio_count_1.TabIndex = 0;
            this.radio_count_1.TabStop = true;
            this.radio_count_1.Text = "1";
            this.radio_count_1.UseVisualStyleBackColor = true;
            this.radio_count_1.Visible = false;
            this.radio_count_1.CheckedChanged += new System.EventHandler(this.radio_count_1_CheckedChanged);
            // 
            // radio_count_var
            // 
            this.radio_count_var.AutoSize = true;
            this.radio_count_var.Enabled = false;
            this.radio_count_var.Location = new System.Drawing.Point(43, 3);
            this.radio_count_var.Margin = new System.Windows.Forms.Padding(2);
            this.radio_count_var.Name = "radio_count_var";
            this.radio_count_var.Size = new System.Drawing.Size(70, 16);
            this.radio_count_var.TabIndex = 1;
            this.radio_count_var.TabStop = true;
            this.radio_count_var.Text = "重み変数";
            this.radio_count_var.UseVisualStyleBackColor = true;
            this.radio_count_var.Visible = false;
            this.radio_count_var.CheckedChanged += new System.EventHandler(this.radio_count_var_CheckedChanged);
            // 
            // count_var_btn
            // 
            this.count_var_btn.Enabled = false;
            this.count_var_btn.Location = new System.Drawing.Point(766, 446);
            this.count_var_btn.Margin = new System.Windows.Forms.Padding(2);
            this.count_var_btn.Name = "count_var_btn";
            this.count_var_btn.Size = new System.Drawing.Size(45, 20);
            this.count_var_btn.TabIndex = 44;
            this.count_var_btn.Text = "...";
            this.count_var_btn.UseVisualStyleBackColor = true;
            this.count_var_btn.Visible = false;
            this.count_var_btn.Click += new System.EventHandler(this.count_var_btn_Click);
            // 
            // TP_var_btn
            // 
            this.TP_var_btn.Location = new System.Drawing.Point(308, 1);
            this.TP_var_btn.Margin = new System.Windows.Forms.Padding(2);
            this.TP_var_btn.Name = "TP_var_btn";
            this.TP_var_btn.Size = new System.Drawing.Size(45, 20);
            this.TP_var_btn.TabIndex = 4;
            this.TP_var_btn.Text = "...";
            this.TP_var_btn.UseVisualStyleBackColor = true;
            this.TP_var_btn.Click += new System.EventHandler(this.TP_var_btn_Click);
            // 
            // TP_var
            // 
            this.TP_var.BackColor = System.Drawing.Color.White;
            this.TP_var.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TP_var.Location = new System.Drawing.Point(213, 2);
            this.TP_var.Margin = new System.Windows.Forms.Padding(2);
            this.TP_var.MaxLength = 32;
            this.TP_var.Name = "TP_var";
            this.TP_var.ReadOnly = true;
            this.TP_var.Size = new System.Drawing.Size(93, 19);
            this.TP_var.TabIndex = 3;
            this.TP_var.TextChanged += new System.EventHandler(this.TP_var_TextChanged);
            // 
            // TP_value
            // 
            this.TP_value.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TP_value.Location = new System.Drawing.Point(44, 2);
            this.TP_value.Margin = new System.Windows.Forms.Padding(2);
            this.TP_value.Name = "TP_value";
            this.TP_value.Size = new System.Drawing.Size(93, 19);
            this.TP_value.TabIndex = 1;
            this.TP_value.TextChanged += new System.EventHandler(this.TP_value_TextChanged);
            // 
            // radio_TP_value
            // 
            this.radio_TP_value.AutoSize = true;
            this.radio_TP_value.Checked = true;
            this.radio_TP_value.Location = new System.Drawing.Point(7, 4);
            this.radio_TP_value.Margin = new System.Windows.Forms.Padding(2);
            this.radio_TP_value.Name = "radio_TP_value";
            this.radio_TP_value.Size = new System.Drawing.Size(35, 16);
            this.radio_TP_value.TabIndex = 0;
            this.radio_TP_value.TabStop = true;
            this.radio_TP_value.Text = "値";
            this.radio_TP_value.UseVisualStyleBackColor = true;
            this.radio_TP_value.CheckedChanged += new System.EventHandler(this.radio_TP_value_CheckedChanged);
            // 
            // radio_TP_var
            // 
            this.radio_TP_var.AutoSize = true;
            this.radio_TP_var.Location = new System.Drawing.Point(162, 3);
            this.radio_TP_var.Margin = new System.Windows.Forms.Padding(2);
            this.radio_TP_var.Name = "radio_TP_var";
            this.radio_TP_var.Size = new System.Drawing.Size(47, 16);
            this.radio_TP_var.TabIndex = 2;
            this.radio_TP_var.TabStop = true;
            this.radio_TP_var.Text = "変数";
            this.radio_TP_var.UseVisualStyleBackColor = true;
            this.radio_TP_var.CheckedChanged += new System.EventHandler(this.radio_TP_var_CheckedChanged);
            // 
            // TP
            // 
            this.TP.Location = new System.Drawing.Point(596, 381);
            this.TP.Margin = new System.Windows.Forms.Padding(2);
            this.TP.Name = "TP";
            this.TP.Size = new System.Drawing.Size(26, 19);
            this.TP.TabIndex = 330;
            this.TP.Text = "_treescore";
            this.TP.Visible = false;
            this.TP.TextChanged += new System.EventHandler(this.TP_TextChanged);
            // 
            // FP_var_btn
            // 
            this.FP_var_btn.Location = new System.Drawing.Point(308, 1);
            this.FP_var_btn.Margin = new System.Windows.Forms.Padding(2);
            this.FP_var_btn.Name = "FP_var_btn";
            this.FP_var_btn.Size = new System.Drawing.Size(45, 20);
            this.FP_var_btn.TabIndex = 4;
            this.FP_var_btn.Text = "...";
            this.FP_var_btn.UseVisualStyleBackColor = true;
            this.FP_var_btn.Click += new System.EventHandler(this.FP_var_btn_Click);
            // 
            // FP_value
            // 
            this.FP_value.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.FP_value.Location = new System.Drawing.Point(44, 2);
            this.FP_value.Margin = new System.Windows.Forms.Padding(2);
            this.FP_value.Name = "FP_value";
            this.FP_value.Size = new System.Drawing.Size(93, 19);
            this.FP_value.TabIndex = 1;
            this.FP_value.TextChanged += new System.EventHandler(this.FP_value_TextChanged);
            // 
            // FP_var
            // 
            this.FP_var.BackColor = System.Drawing.Color.White;
            this.FP_var.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.FP_var.Location = new System.Drawing.Point(213, 2);
            this.FP_var.Margin = new System.Windows.Forms.Padding(2);
            this.FP_var.MaxLength = 32;
            this.FP_var.Name = "FP_var";
            this.FP_var.ReadOnly = true;
            this.FP_var.Size = new System.Drawing.Size(93, 19);
            this.FP_var.TabIndex = 3;
            this.FP_var.TextChanged += new System.EventHandler(this.FP_var_TextChanged);
            // 
            // radio_FP_value
            // 
            this.radio_FP_value.AutoSize = true;
            this.radio_FP_value.Checked = true;
            this.radio_FP_value.Location = new System.Drawing.Point(7, 3);
            this.radio_FP_value.Margin = new System.Windows.Forms.Padding(2);
            this.radio_FP_value.Name = "radio_FP_value";
            this.radio_FP_value.Size = new System.Drawing.Size(35, 16);
            this.radio_FP_value.TabIndex = 0;
            this.radio_FP_value.TabStop = true;
            this.radio_FP_value.Text = "値";
            this.radio_FP_value.UseVisualStyleBackColor = true;
            this.radio_FP_value.CheckedChanged += new System.EventHandler(this.radio_FP_value_CheckedChanged);
            // 
            // radio_FP_var
            // 
            this.radio_FP_var.AutoSize = true;
            this.radio_FP_var.Location = new System.Drawing.Point(162, 3);
            this.radio_FP_var.Margin = new System.Windows.Forms.Padding(2);
            this.radio_FP_var.Name = "radio_FP_var";
            this.radio_FP_var.Size = new System.Drawing.Size(47, 16);
            this.radio_FP_var.TabIndex = 2;
            this.radio_FP_var.TabStop = true;
            this.radio_FP_var.Text = "変数";
            this.radio_FP_var.UseVisualStyleBackColor = true;
            this.radio_FP_var.CheckedChanged += new System.EventHandler(this.radio_FP_var_CheckedChanged);
            // 
            // FP
            // 
            this.FP.Location = new System.Drawing.Point(596, 394);
            this.FP.Margin = new System.Windows.Forms.Padding(2);
            this.FP.Name = "FP";
            this.FP.Size = new System.Drawing.Size(26, 19);
            this.FP.TabIndex = 337;
            this.FP.Text = "_treescore";
            this.FP.Visible = false;
            this.FP.TextChanged += new System.EventHandler(this.FP_TextChanged);
            // 
            // target_btn
            // 
            this.target_btn.Location = new System.Drawing.Point(571, 123);
            this.target_btn.Margin = new System.Windows.Forms.Padding(2);
            this.target_btn.Name = "target_btn";
            this.target_btn.Size = new System.Drawing.Size(45, 20);
            this.target_btn.TabIndex = 21;
            this.target_btn.Text = "...";
            this.target_btn.UseVisualStyleBackColor = true;
            this.target_btn.Click += new System.EventHandler(this.target_btn_Click);
            // 
            // lblSASMACR
            // 
            this.lblSASMACR.AutoSize = true;
            this.lblSASMACR.Location = new System.Drawing.Point(800, 465);
            this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSASMACR.Name = "lblSASMACR";
            this.lblSASMACR.Size = new System.Drawing.Size(28, 12);
            this.lblSASMACR.TabIndex = 340;
            this.lblSASMACR.Text = "obrazo_";
            this.lblSASMACR.Visible = false;
            // 
            // html
            // 
            this.html.Location = new System.Drawing.Point(706, 521);
            this.html.Margin = new System.Windows.Forms.Padding(2);
            this.html.Name = "html";
            this.html.Size = new System.Drawing.Size(56, 36);
            this.html.TabIndex = 57;
            this.html.Text = "前回\r\n表示";
            this.html.UseVisualStyleBackColor = true;
            this.html.Click += new System.EventHandler(this.html_Click_1);
            // 
            // ytype
            // 
            this.ytype.AutoSize = true;
            this.ytype.Location = new System.Drawing.Point(656, 38);
            this.ytype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ytype.Name = "ytype";
            this.ytype.Size = new System.Drawing.Size(33, 12);
            this.ytype.TabIndex = 342;
            this.ytype.Text = "ytype";
            this.ytype.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(10, 401);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 12);
            this.label10.TabIndex = 53;
            this.label10.Text = "[生成コード]";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(10, 550);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(31, 12);
            this.label12.TabIndex = 59;
            this.label12.Text = "[ログ]";
            // 
            // reset_allparm_btn
            // 
            this.reset_allparm_btn.Location = new System.Drawing.Point(691, 11);
            this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
            this.reset_allparm_btn.TabIndex = 1;
            this.reset_allparm_btn.Text = "入力指定のリセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            // 
            // predtype
            // 
            this.predtype.AutoSize = true;
            this.predtype.Location = new System.Drawing.Point(607, 26);
            this.predtype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.predtype.Name = "predtype";
            this.predtype.Size = new System.Drawing.Size(49, 12);
            this.predtype.TabIndex = 347;
            this.predtype.Text = "predtype";
            this.predtype.Visible = false;
            // 
            // sort_btn
            // 
            this.sort_btn.Location = new System.Drawing.Point(626, 88);
            this.sort_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sort_btn.Name = "sort_btn";
            this.sort_btn.Size = new System.Drawing.Size(197, 19);
            this.sort_btn.TabIndex = 10;
            this.sort_btn.Text = "sort_btn";
            this.sort_btn.UseVisualStyleBackColor = true;
            this.sort_btn.Click += new System.EventHandler(this.sort_btn_Click);
            // 
            // varlistBox2
            // 
            this.varlistBox2.FormattingEnabled = true;
            this.varlistBox2.ItemHeight = 12;
            this.varlistBox2.Location = new System.Drawing.Point(13, 24);
            this.varlistBox2.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox2.Name = "varlistBox2";
            this.varlistBox2.Size = new System.Drawing.Size(57, 16);
            this.varlistBox2.TabIndex = 434;
            this.varlistBox2.Visible = false;
            // 
            // varlistBox1
            // 
            this.varlistBox1.FormattingEnabled = true;
            this.varlistBox1.ItemHeight = 12;
            this.varlistBox1.Location = new System.Drawing.Point(11, 4);
            this.varlistBox1.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox1.Name = "varlistBox1";
            this.varlistBox1.Size = new System.Drawing.Size(59, 16);
            this.varlistBox1.TabIndex = 433;
            this.varlistBox1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radio_type_GAIN);
            this.panel2.Controls.Add(this.radio_type_PROFIT);
            this.panel2.Controls.Add(this.radio_type_ROC);
            this.panel2.Location = new System.Drawing.Point(6, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(278, 22);
            this.panel2.TabIndex = 30;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radio_count_1);
            this.panel3.Controls.Add(this.radio_count_var);
            this.panel3.Location = new System.Drawing.Point(672, 430);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(115, 21);
            this.panel3.TabIndex = 437;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.TP_value);
            this.panel4.Controls.Add(this.radio_TP_var);
            this.panel4.Controls.Add(this.TP_var_btn);
            this.panel4.Controls.Add(this.radio_TP_value);
            this.panel4.Controls.Add(this.TP_var);
            this.panel4.Location = new System.Drawing.Point(244, 317);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(365, 25);
            this.panel4.TabIndex = 34;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radio_FP_var);
            this.panel6.Controls.Add(this.radio_FP_value);
            this.panel6.Controls.Add(this.FP_var_btn);
            this.panel6.Controls.Add(this.FP_var);
            this.panel6.Controls.Add(this.FP_value);
            this.panel6.Location = new System.Drawing.Point(244, 339);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(365, 23);
            this.panel6.TabIndex = 37;
            // 
            // sasdisp_btn3
            // 
            this.sasdisp_btn3.Location = new System.Drawing.Point(325, 83);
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
            this.sasdisp_btn2.Location = new System.Drawing.Point(712, 59);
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
            this.sasdisp_btn.Location = new System.Drawing.Point(325, 59);
            this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn.Name = "sasdisp_btn";
            this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn.TabIndex = 5;
            this.sasdisp_btn.Text = "表示";
            this.sasdisp_btn.UseVisualStyleBackColor = true;
            this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
            // 
            // sasdisp_btn4
            // 
            this.sasdisp_btn4.Location = new System.Drawing.Point(547, 388);
            this.sasdisp_btn4.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn4.Name = "sasdisp_btn4";
            this.sasdisp_btn4.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn4.TabIndex = 52;
            this.sasdisp_btn4.Text = "表示";
            this.sasdisp_btn4.UseVisualStyleBackColor = true;
            this.sasdisp_btn4.Click += new System.EventHandler(this.sasdisp_btn4_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(281, 392);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(97, 12);
            this.label13.TabIndex = 50;
            this.label13.Text = "座標値出力データ ";
            // 
            // _gain
            // 
            this._gain.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._gain.Location = new System.Drawing.Point(381, 389);
            this._gain.Margin = new System.Windows.Forms.Padding(2);
            this._gain.MaxLength = 32;
            this._gain.Name = "_gain";
            this._gain.Size = new System.Drawing.Size(151, 19);
            this._gain.TabIndex = 51;
            this._gain.TextChanged += new System.EventHandler(this._gain_TextChanged);
            // 
            // result
            // 
            this.result.AutoSize = true;
            this.result.Location = new System.Drawing.Point(606, 10);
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
            this.chk.Location = new System.Drawing.Point(579, 10);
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
            this.disp_obs.Location = new System.Drawing.Point(558, 26);
            this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_obs.Name = "disp_obs";
            this.disp_obs.Size = new System.Drawing.Size(48, 12);
            this.disp_obs.TabIndex = 625;
            this.disp_obs.Text = "disp_obs";
            this.disp_obs.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.radio_neg);
            this.panel8.Controls.Add(this.radio_pos);
            this.panel8.Location = new System.Drawing.Point(139, 275);
            this.panel8.Margin = new System.Windows.Forms.Padding(2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(398, 40);
            this.panel8.TabIndex = 32;
            // 
            // radio_neg
            // 
            this.radio_neg.AutoSize = true;
            this.radio_neg.Location = new System.Drawing.Point(2, 20);
            this.radio_neg.Margin = new System.Windows.Forms.Padding(2);
            this.radio_neg.Name = "radio_neg";
            this.radio_neg.Size = new System.Drawing.Size(389, 16);
            this.radio_neg.TabIndex = 1;
            this.radio_neg.Text = "ターゲット出現率の低い方から選択し、選択先はターゲットが出現しないと判断\r\n";
            this.radio_neg.UseVisualStyleBackColor = true;
            this.radio_neg.CheckedChanged += new System.EventHandler(this.radio_neg_CheckedChanged);
            // 
            // radio_pos
            // 
            this.radio_pos.AutoSize = true;
            this.radio_pos.Checked = true;
            this.radio_pos.Location = new System.Drawing.Point(3, 2);
            this.radio_pos.Margin = new System.Windows.Forms.Padding(2);
            this.radio_pos.Name = "radio_pos";
            this.radio_pos.Size = new System.Drawing.Size(379, 16);
            this.radio_pos.TabIndex = 0;
            this.radio_pos.TabStop = true;
            this.radio_pos.Text = "ターゲット出現率の高い方から選択し、選択先はターゲットが出現すると判断\r\n";
            this.radio_pos.UseVisualStyleBackColor = true;
            this.radio_pos.CheckedChanged += new System.EventHandler(this.radio_pos_CheckedChanged);
            // 
            // label_minus
            // 
            this.label_minus.AutoSize = true;
            this.label_minus.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_minus.Location = new System.Drawing.Point(621, 344);
            this.label_minus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_minus.Name = "label_minus";
            this.label_minus.Size = new System.Drawing.Size(95, 12);
            this.label_minus.TabIndex = 38;
            this.label_minus.Text = "(マイナス値を入力)";
            // 
            // label_plus
            // 
            this.label_plus.AutoSize = true;
            this.label_plus.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_plus.Location = new System.Drawing.Point(620, 325);
            this.label_plus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_plus.Name = "label_plus";
            this.label_plus.Size = new System.Drawing.Size(84, 12);
            this.label_plus.TabIndex = 35;
            this.label_plus.Text = "(プラス値を入力)";
            // 
            // pos
            // 
            this.pos.Location = new System.Drawing.Point(107, 298);
            this.pos.Margin = new System.Windows.Forms.Padding(2);
            this.pos.Name = "pos";
            this.pos.Size = new System.Drawing.Size(20, 19);
            this.pos.TabIndex = 636;
            this.pos.Text = "Y";
            this.pos.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.disp_modal);
            this.panel7.Controls.Add(this.varlabel_chk);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.vallabel_chk);
            this.panel7.Controls.Add(this.comboBox1);
            this.panel7.Location = new System.Drawing.Point(49, 532);
            this.panel7.Margin = new System.Windows.Forms.Padding(2);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(586, 30);
            this.panel7.TabIndex = 637;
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
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 10);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(134, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "表示するデータ件数の上限";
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
            this.data_where_value_btn.Location = new System.Drawing.Point(488, 104);
            this.data_where_value_btn.Margin = new System.Windows.Forms.Padding(2);
            this.data_where_value_btn.Name = "data_where_value_btn";
            this.data_where_value_btn.Size = new System.Drawing.Size(45, 19);
            this.data_where_value_btn.TabIndex = 824;
            this.data_where_value_btn.Text = "...";
            this.data_where_value_btn.UseVisualStyleBackColor = true;
            this.data_where_value_btn.Click += new System.EventHandler(this.data_where_value_btn_Click);
            // 
            // data_where_value
            // 
            this.data_where_value.BackColor = System.Drawing.Color.White;
            this.data_where_value.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data_where_value.Location = new System.Drawing.Point(388, 104);
            this.data_where_value.Margin = new System.Windows.Forms.Padding(2);
            this.data_where_value.MaxLength = 256;
            this.data_where_value.Name = "data_where_value";
            this.data_where_value.Size = new System.Drawing.Size(100, 19);
            this.data_where_value.TabIndex = 823;
            this.data_where_value.TextChanged += new System.EventHandler(this.data_where_value_TextChanged);
            // 
            // data_where_var_btn
            // 
            this.data_where_var_btn.Location = new System.Drawing.Point(263, 104);
            this.data_where_var_btn.Margin = new System.Windows.Forms.Padding(2);
            this.data_where_var_btn.Name = "data_where_var_btn";
            this.data_where_var_btn.Size = new System.Drawing.Size(45, 19);
            this.data_where_var_btn.TabIndex = 822;
            this.data_where_var_btn.Text = "...";
            this.data_where_var_btn.UseVisualStyleBackColor = true;
            this.data_where_var_btn.Click += new System.EventHandler(this.data_where_var_btn_Click);
            // 
            // data_where_var
            // 
            this.data_where_var.BackColor = System.Drawing.Color.White;
            this.data_where_var.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data_where_var.Location = new System.Drawing.Point(126, 104);
            this.data_where_var.Margin = new System.Windows.Forms.Padding(2);
            this.data_where_var.MaxLength = 32;
            this.data_where_var.Name = "data_where_var";
            this.data_where_var.ReadOnly = true;
            this.data_where_var.Size = new System.Drawing.Size(137, 19);
            this.data_where_var.TabIndex = 821;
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
            this.data_where_hikaku_combo.Location = new System.Drawing.Point(325, 103);
            this.data_where_hikaku_combo.Name = "data_where_hikaku_combo";
            this.data_where_hikaku_combo.Size = new System.Drawing.Size(45, 20);
            this.data_where_hikaku_combo.TabIndex = 820;
            this.data_where_hikaku_combo.SelectedIndexChanged += new System.EventHandler(this.data_where_hikaku_combo_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(53, 107);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 819;
            this.label14.Text = "where条件";
            // 
            // groupvar
            // 
            this.groupvar.BackColor = System.Drawing.Color.White;
            this.groupvar.Location = new System.Drawing.Point(119, 43);
            this.groupvar.Margin = new System.Windows.Forms.Padding(2);
            this.groupvar.Name = "groupvar";
            this.groupvar.ReadOnly = true;
            this.groupvar.Size = new System.Drawing.Size(93, 19);
            this.groupvar.TabIndex = 826;
            this.groupvar.Text = "_NODE";
            // 
            // data_where_hikaku
            // 
            this.data_where_hikaku.AutoSize = true;
            this.data_where_hikaku.Location = new System.Drawing.Point(101, 23);
            this.data_where_hikaku.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.data_where_hikaku.Name = "data_where_hikaku";
            this.data_where_hikaku.Size = new System.Drawing.Size(98, 12);
            this.data_where_hikaku.TabIndex = 828;
            this.data_where_hikaku.Text = "data_where_hikaku";
            this.data_where_hikaku.Visible = false;
            // 
            // data_where_vartype
            // 
            this.data_where_vartype.AutoSize = true;
            this.data_where_vartype.Location = new System.Drawing.Point(101, 11);
            this.data_where_vartype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.data_where_vartype.Name = "data_where_vartype";
            this.data_where_vartype.Size = new System.Drawing.Size(103, 12);
            this.data_where_vartype.TabIndex = 827;
            this.data_where_vartype.Text = "data_where_vartype";
            this.data_where_vartype.Visible = false;
            // 
            // groupvar_btn
            // 
            this.groupvar_btn.Location = new System.Drawing.Point(212, 43);
            this.groupvar_btn.Margin = new System.Windows.Forms.Padding(2);
            this.groupvar_btn.Name = "groupvar_btn";
            this.groupvar_btn.Size = new System.Drawing.Size(45, 19);
            this.groupvar_btn.TabIndex = 829;
            this.groupvar_btn.Text = "...";
            this.groupvar_btn.UseVisualStyleBackColor = true;
            this.groupvar_btn.Click += new System.EventHandler(this.groupvar_btn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.type);
            this.groupBox2.Location = new System.Drawing.Point(16, 224);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(295, 45);
            this.groupBox2.TabIndex = 845;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "グラフの種類(type=)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(317, 149);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 90);
            this.groupBox1.TabIndex = 846;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "グループ別集計";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupnum);
            this.panel1.Controls.Add(this.radio_groupvar);
            this.panel1.Controls.Add(this.groupvar_btn);
            this.panel1.Controls.Add(this.radio_groupnum);
            this.panel1.Controls.Add(this.radio_group_nasi);
            this.panel1.Controls.Add(this.groupnode);
            this.panel1.Controls.Add(this.groupvar);
            this.panel1.Location = new System.Drawing.Point(16, 17);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(267, 68);
            this.panel1.TabIndex = 28;
            // 
            // groupnum
            // 
            this.groupnum.BackColor = System.Drawing.Color.White;
            this.groupnum.Location = new System.Drawing.Point(212, 23);
            this.groupnum.Margin = new System.Windows.Forms.Padding(2);
            this.groupnum.Name = "groupnum";
            this.groupnum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupnum.Size = new System.Drawing.Size(45, 19);
            this.groupnum.TabIndex = 842;
            this.groupnum.Text = "10";
            this.groupnum.TextChanged += new System.EventHandler(this.groupnum_TextChanged);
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
            // groupnode
            // 
            this.groupnode.Location = new System.Drawing.Point(175, 4);
            this.groupnode.Margin = new System.Windows.Forms.Padding(2);
            this.groupnode.Name = "groupnode";
            this.groupnode.Size = new System.Drawing.Size(15, 19);
            this.groupnode.TabIndex = 26;
            this.groupnode.Text = "%sysfunc(getoption(LOCALE))";
            this.groupnode.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radio_relative_Y);
            this.panel5.Controls.Add(this.radio_relative_N);
            this.panel5.Location = new System.Drawing.Point(442, 244);
            this.panel5.Margin = new System.Windows.Forms.Padding(2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(78, 22);
            this.panel5.TabIndex = 871;
            // 
            // radio_relative_Y
            // 
            this.radio_relative_Y.AutoSize = true;
            this.radio_relative_Y.Location = new System.Drawing.Point(2, 3);
            this.radio_relative_Y.Margin = new System.Windows.Forms.Padding(2);
            this.radio_relative_Y.Name = "radio_relative_Y";
            this.radio_relative_Y.Size = new System.Drawing.Size(30, 16);
            this.radio_relative_Y.TabIndex = 0;
            this.radio_relative_Y.Text = "Y";
            this.radio_relative_Y.UseVisualStyleBackColor = true;
            this.radio_relative_Y.CheckedChanged += new System.EventHandler(this.radio_relative_Y_CheckedChanged);
            // 
            // radio_relative_N
            // 
            this.radio_relative_N.AutoSize = true;
            this.radio_relative_N.Checked = true;
            this.radio_relative_N.Location = new System.Drawing.Point(34, 3);
            this.radio_relative_N.Margin = new System.Windows.Forms.Padding(2);
            this.radio_relative_N.Name = "radio_relative_N";
            this.radio_relative_N.Size = new System.Drawing.Size(31, 16);
            this.radio_relative_N.TabIndex = 1;
            this.radio_relative_N.TabStop = true;
            this.radio_relative_N.Text = "N";
            this.radio_relative_N.UseVisualStyleBackColor = true;
            this.radio_relative_N.CheckedChanged += new System.EventHandler(this.radio_relative_N_CheckedChanged);
            // 
            // relative_label
            // 
            this.relative_label.AutoSize = true;
            this.relative_label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.relative_label.Location = new System.Drawing.Point(325, 248);
            this.relative_label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.relative_label.Name = "relative_label";
            this.relative_label.Size = new System.Drawing.Size(109, 12);
            this.relative_label.TabIndex = 869;
            this.relative_label.Text = "相対表示 (relative=)";
            // 
            // relative
            // 
            this.relative.Location = new System.Drawing.Point(428, 244);
            this.relative.Margin = new System.Windows.Forms.Padding(2);
            this.relative.Name = "relative";
            this.relative.Size = new System.Drawing.Size(24, 19);
            this.relative.TabIndex = 870;
            this.relative.Text = "N";
            this.relative.Visible = false;
            // 
            // obrazo_gainchart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(834, 723);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.relative_label);
            this.Controls.Add(this.relative);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.data_where_hikaku);
            this.Controls.Add(this.data_where_vartype);
            this.Controls.Add(this.data_where_value_btn);
            this.Controls.Add(this.data_where_value);
            this.Controls.Add(this.data_where_var_btn);
            this.Controls.Add(this.data_where_var);
            this.Controls.Add(this.data_where_hikaku_combo);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.pos);
            this.Controls.Add(this.label_minus);
            this.Controls.Add(this.label_plus);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.result);
            this.Controls.Add(this.sasdisp_btn4);
            this.Controls.Add(this.label13);
            this.Controls.Add(this._gain);
            this.Controls.Add(this.sasdisp_btn3);
            this.Controls.Add(this.sasdisp_btn2);
            this.Controls.Add(this.sasdisp_btn);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.varlistBox2);
            this.Controls.Add(this.varlistBox1);
            this.Controls.Add(this.sort_btn);
            this.Controls.Add(this.predtype);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ytype);
            this.Controls.Add(this.html);
            this.Controls.Add(this.lblSASMACR);
            this.Controls.Add(this.target_btn);
            this.Controls.Add(this.FP);
            this.Controls.Add(this.TP);
            this.Controls.Add(this.count_var_btn);
            this.Controls.Add(this.count_var);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.title);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.test_btn);
            this.Controls.Add(this.test);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label31);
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
            this.Controls.Add(this.count);
            this.Controls.Add(this.data);
            this.Controls.Add(this.model);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "obrazo_gainchart";
            this.Text = "OBRAZO_GAINCHART 指定画面";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
