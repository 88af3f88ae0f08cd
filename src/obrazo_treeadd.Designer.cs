using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    partial class obrazo_treeadd:Form
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は、true を指定します。そうでない場合は、falseを指定します。</param>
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
            this.addnode_btn = new System.Windows.Forms.Button();
            this.lblSASMACR = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.addtwig = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.modeldir = new System.Windows.Forms.TextBox();
            this.chuudan = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.Update0 = new System.Windows.Forms.Label();
            this.Submit_time = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.status = new System.Windows.Forms.Label();
            this.varlistBox = new System.Windows.Forms.ListBox();
            this.model_btn = new System.Windows.Forms.Button();
            this.disp_code = new System.Windows.Forms.Label();
            this.htmldir = new System.Windows.Forms.TextBox();
            this.datadir = new System.Windows.Forms.TextBox();
            this.pgm_sas = new System.Windows.Forms.TextBox();
            this.submit_bat = new System.Windows.Forms.TextBox();
            this.cancel = new System.Windows.Forms.Button();
            this.submit = new System.Windows.Forms.Button();
            this.code = new System.Windows.Forms.Label();
            this.addnode = new System.Windows.Forms.TextBox();
            this.outmodel = new System.Windows.Forms.TextBox();
            this.model = new System.Windows.Forms.TextBox();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.process1 = new System.Diagnostics.Process();
            this.addtwig_btn = new System.Windows.Forms.Button();
            this.labeldat_btn = new System.Windows.Forms.Button();
            this.labeldat = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labfext = new System.Windows.Forms.Label();
            this.lablibdir = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.reset_allparm_btn = new System.Windows.Forms.Button();
            this.html = new System.Windows.Forms.Button();
            this.sasdisp_btn3 = new System.Windows.Forms.Button();
            this.sasdisp_btn2 = new System.Windows.Forms.Button();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.result = new System.Windows.Forms.Label();
            this.chk = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.disp_obs = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // addnode_btn
            // 
            this.addnode_btn.Location = new System.Drawing.Point(343, 103);
            this.addnode_btn.Margin = new System.Windows.Forms.Padding(2);
            this.addnode_btn.Name = "addnode_btn";
            this.addnode_btn.Size = new System.Drawing.Size(45, 20);
            this.addnode_btn.TabIndex = 11;
            this.addnode_btn.Text = "...";
            this.addnode_btn.UseVisualStyleBackColor = true;
            this.addnode_btn.Click += new System.EventHandler(this.addnode_btn_Click);
            // 
            // lblSASMACR
            // 
            this.lblSASMACR.AutoSize = true;
            this.lblSASMACR.Location = new System.Drawing.Point(614, 363);
            this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSASMACR.Name = "lblSASMACR";
            this.lblSASMACR.Size = new System.Drawing.Size(15, 12);
            this.lblSASMACR.TabIndex = 355;
            this.lblSASMACR.Text = "??";
            this.lblSASMACR.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(15, 183);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "枝接ぎ入力モデル (*addtwig=)";
            // 
            // addtwig
            // 
            this.addtwig.BackColor = System.Drawing.Color.White;
            this.addtwig.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.addtwig.Location = new System.Drawing.Point(15, 199);
            this.addtwig.Margin = new System.Windows.Forms.Padding(2);
            this.addtwig.Multiline = true;
            this.addtwig.Name = "addtwig";
            this.addtwig.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.addtwig.Size = new System.Drawing.Size(432, 51);
            this.addtwig.TabIndex = 15;
            this.addtwig.TextChanged += new System.EventHandler(this.addtwig_TextChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label31.Location = new System.Drawing.Point(15, 107);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(218, 12);
            this.label31.TabIndex = 10;
            this.label31.Text = "枝接ぎを行う終端ノードの指定 (*addnode=)";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.Location = new System.Drawing.Point(15, 85);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(184, 12);
            this.label36.TabIndex = 6;
            this.label36.Text = "枝接ぎ後の出力モデル (*outmodel=)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(15, 62);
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
            this.richTextBox1.Location = new System.Drawing.Point(222, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(269, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "ツリーモデルの枝接ぎ";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // modeldir
            // 
            this.modeldir.Location = new System.Drawing.Point(532, 360);
            this.modeldir.Margin = new System.Windows.Forms.Padding(2);
            this.modeldir.Name = "modeldir";
            this.modeldir.Size = new System.Drawing.Size(28, 19);
            this.modeldir.TabIndex = 346;
            this.modeldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.modeldir.Visible = false;
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(664, 381);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 345;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(15, 297);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(441, 120);
            this.textBox2.TabIndex = 24;
            this.textBox2.Text = "textBox2";
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(614, 381);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 343;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(544, 381);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 342;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(15, 455);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(710, 160);
            this.textBox1.TabIndex = 30;
            this.textBox1.Text = "textBox1";
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(491, 381);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 25;
            this.status.Text = "status";
            // 
            // varlistBox
            // 
            this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.HorizontalScrollbar = true;
            this.varlistBox.ItemHeight = 12;
            this.varlistBox.Location = new System.Drawing.Point(466, 65);
            this.varlistBox.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.Size = new System.Drawing.Size(259, 268);
            this.varlistBox.TabIndex = 9;
            // 
            // model_btn
            // 
            this.model_btn.Location = new System.Drawing.Point(343, 59);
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
            this.disp_code.Location = new System.Drawing.Point(637, 350);
            this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_code.Name = "disp_code";
            this.disp_code.Size = new System.Drawing.Size(40, 12);
            this.disp_code.TabIndex = 337;
            this.disp_code.Text = "???????";
            this.disp_code.Visible = false;
            // 
            // htmldir
            // 
            this.htmldir.Location = new System.Drawing.Point(616, 347);
            this.htmldir.Margin = new System.Windows.Forms.Padding(2);
            this.htmldir.Name = "htmldir";
            this.htmldir.Size = new System.Drawing.Size(18, 19);
            this.htmldir.TabIndex = 336;
            this.htmldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\html\r\n";
            this.htmldir.Visible = false;
            // 
            // datadir
            // 
            this.datadir.Location = new System.Drawing.Point(533, 347);
            this.datadir.Margin = new System.Windows.Forms.Padding(2);
            this.datadir.Name = "datadir";
            this.datadir.Size = new System.Drawing.Size(28, 19);
            this.datadir.TabIndex = 335;
            this.datadir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.datadir.Visible = false;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(566, 347);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(18, 19);
            this.pgm_sas.TabIndex = 334;
            this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(587, 347);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(25, 19);
            this.submit_bat.TabIndex = 333;
            this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(639, 404);
            this.cancel.Margin = new System.Windows.Forms.Padding(2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 28;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(493, 404);
            this.submit.Margin = new System.Windows.Forms.Padding(2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 26;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(521, 350);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(10, 12);
            this.code.TabIndex = 330;
            this.code.Text = "?";
            this.code.Visible = false;
            // 
            // addnode
            // 
            this.addnode.BackColor = System.Drawing.Color.White;
            this.addnode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.addnode.Location = new System.Drawing.Point(15, 123);
            this.addnode.Margin = new System.Windows.Forms.Padding(2);
            this.addnode.Multiline = true;
            this.addnode.Name = "addnode";
            this.addnode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.addnode.Size = new System.Drawing.Size(432, 51);
            this.addnode.TabIndex = 12;
            this.addnode.TextChanged += new System.EventHandler(this.addnode_TextChanged);
            // 
            // outmodel
            // 
            this.outmodel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.outmodel.Location = new System.Drawing.Point(222, 82);
            this.outmodel.Margin = new System.Windows.Forms.Padding(2);
            this.outmodel.MaxLength = 32;
            this.outmodel.Name = "outmodel";
            this.outmodel.Size = new System.Drawing.Size(121, 19);
            this.outmodel.TabIndex = 7;
            this.outmodel.TextChanged += new System.EventHandler(this.outmodel_TextChanged);
            // 
            // model
            // 
            this.model.BackColor = System.Drawing.Color.White;
            this.model.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.model.Location = new System.Drawing.Point(222, 60);
            this.model.Margin = new System.Windows.Forms.Padding(2);
            this.model.MaxLength = 32;
            this.model.Name = "model";
            this.model.ReadOnly = true;
            this.model.Size = new System.Drawing.Size(121, 19);
            this.model.TabIndex = 3;
            this.model.TextChanged += new System.EventHandler(this.model_TextChanged);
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
            // addtwig_btn
            // 
            this.addtwig_btn.Location = new System.Drawing.Point(343, 179);
            this.addtwig_btn.Margin = new System.Windows.Forms.Padding(2);
            this.addtwig_btn.Name = "addtwig_btn";
            this.addtwig_btn.Size = new System.Drawing.Size(45, 20);
            this.addtwig_btn.TabIndex = 14;
            this.addtwig_btn.Text = "...";
            this.addtwig_btn.UseVisualStyleBackColor = true;
            this.addtwig_btn.Click += new System.EventHandler(this.addtwig_btn_Click);
            // 
            // labeldat_btn
            // 
            this.labeldat_btn.Location = new System.Drawing.Point(343, 260);
            this.labeldat_btn.Margin = new System.Windows.Forms.Padding(2);
            this.labeldat_btn.Name = "labeldat_btn";
            this.labeldat_btn.Size = new System.Drawing.Size(45, 20);
            this.labeldat_btn.TabIndex = 18;
            this.labeldat_btn.Text = "...";
            this.labeldat_btn.UseVisualStyleBackColor = true;
            this.labeldat_btn.Click += new System.EventHandler(this.labeldat_btn_Click);
            // 
            // labeldat
            // 
            this.labeldat.BackColor = System.Drawing.SystemColors.Window;
            this.labeldat.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.labeldat.Location = new System.Drawing.Point(222, 260);
            this.labeldat.Margin = new System.Windows.Forms.Padding(2);
            this.labeldat.MaxLength = 32;
            this.labeldat.Name = "labeldat";
            this.labeldat.Size = new System.Drawing.Size(121, 19);
            this.labeldat.TabIndex = 17;
            this.labeldat.TextChanged += new System.EventHandler(this.labeldat_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(15, 263);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(199, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "ラベル・フォーマット参照データ (labeldat=)";
            // 
            // labfext
            // 
            this.labfext.AutoSize = true;
            this.labfext.Location = new System.Drawing.Point(477, 363);
            this.labfext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labfext.Name = "labfext";
            this.labfext.Size = new System.Drawing.Size(40, 12);
            this.labfext.TabIndex = 365;
            this.labfext.Text = "labfext";
            this.labfext.Visible = false;
            // 
            // lablibdir
            // 
            this.lablibdir.AutoSize = true;
            this.lablibdir.Location = new System.Drawing.Point(477, 347);
            this.lablibdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lablibdir.Name = "lablibdir";
            this.lablibdir.Size = new System.Drawing.Size(45, 12);
            this.lablibdir.TabIndex = 364;
            this.lablibdir.Text = "lablibdir";
            this.lablibdir.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(15, 283);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "[生成コード]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(15, 439);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 29;
            this.label3.Text = "[ログ]";
            // 
            // reset_allparm_btn
            // 
            this.reset_allparm_btn.Location = new System.Drawing.Point(597, 22);
            this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
            this.reset_allparm_btn.TabIndex = 1;
            this.reset_allparm_btn.Text = "入力指定のリセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            // 
            // html
            // 
            this.html.Location = new System.Drawing.Point(566, 404);
            this.html.Margin = new System.Windows.Forms.Padding(2);
            this.html.Name = "html";
            this.html.Size = new System.Drawing.Size(56, 36);
            this.html.TabIndex = 27;
            this.html.Text = "前回\r\n表示";
            this.html.UseVisualStyleBackColor = true;
            this.html.Click += new System.EventHandler(this.html_Click);
            // 
            // sasdisp_btn3
            // 
            this.sasdisp_btn3.Location = new System.Drawing.Point(405, 260);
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
            this.sasdisp_btn2.Location = new System.Drawing.Point(405, 81);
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
            this.sasdisp_btn.Location = new System.Drawing.Point(405, 59);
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
            this.result.Location = new System.Drawing.Point(520, 22);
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
            this.chk.Location = new System.Drawing.Point(530, 34);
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
            this.disp_obs.Location = new System.Drawing.Point(481, 34);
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
            this.panel4.Location = new System.Drawing.Point(314, 420);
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
            // obrazo_treeadd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(736, 626);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.result);
            this.Controls.Add(this.sasdisp_btn3);
            this.Controls.Add(this.sasdisp_btn2);
            this.Controls.Add(this.sasdisp_btn);
            this.Controls.Add(this.html);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labfext);
            this.Controls.Add(this.lablibdir);
            this.Controls.Add(this.labeldat_btn);
            this.Controls.Add(this.labeldat);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.addtwig_btn);
            this.Controls.Add(this.addnode_btn);
            this.Controls.Add(this.lblSASMACR);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.addtwig);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.modeldir);
            this.Controls.Add(this.chuudan);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.Update0);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.status);
            this.Controls.Add(this.varlistBox);
            this.Controls.Add(this.model_btn);
            this.Controls.Add(this.disp_code);
            this.Controls.Add(this.htmldir);
            this.Controls.Add(this.datadir);
            this.Controls.Add(this.pgm_sas);
            this.Controls.Add(this.submit_bat);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.submit);
            this.Controls.Add(this.code);
            this.Controls.Add(this.addnode);
            this.Controls.Add(this.outmodel);
            this.Controls.Add(this.model);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "obrazo_treeadd";
            this.Text = "OBRAZO_TREEADD 指定画面";
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button addnode_btn;
        private System.Windows.Forms.Label lblSASMACR;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox addtwig;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.TextBox modeldir;
        private System.Windows.Forms.Label chuudan;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label Update0;
        private System.Windows.Forms.Label Submit_time;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label status;
        private System.Windows.Forms.ListBox varlistBox;
        private System.Windows.Forms.Button model_btn;
        private System.Windows.Forms.Label disp_code;
        private System.Windows.Forms.TextBox htmldir;
        private System.Windows.Forms.TextBox datadir;
        private System.Windows.Forms.TextBox pgm_sas;
        private System.Windows.Forms.TextBox submit_bat;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button submit;
        private System.Windows.Forms.Label code;
        private System.Windows.Forms.TextBox addnode;
        private System.Windows.Forms.TextBox outmodel;
        private System.Windows.Forms.TextBox model;
        private System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Diagnostics.Process process1;
        private System.Windows.Forms.Button addtwig_btn;
        private System.Windows.Forms.Button labeldat_btn;
        private System.Windows.Forms.TextBox labeldat;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labfext;
        private System.Windows.Forms.Label lablibdir;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button reset_allparm_btn;
        private System.Windows.Forms.Button html;
        private System.Windows.Forms.Button sasdisp_btn3;
        private System.Windows.Forms.Button sasdisp_btn2;
        private System.Windows.Forms.Button sasdisp_btn;
        private System.Windows.Forms.Label result;
        private System.Windows.Forms.Label chk;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label disp_obs;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox disp_modal;

        //
        // obrazo_treeadder:
        //
        // Iniitialize obrazo_treeadd 
        //
        public obrazo_treeadd()
        {
            InitializeComponent();
            //
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string sasfile;
            //
            sasfile = Properties.Settings.Default.exefile;
            lblSASMACR.Text = WindowsFormsApplication1.Properties.Settings.Default.SASMACRFILE;
            datadir.Text = string.Format("{0}\\data", rootfolder);
            modeldir.Text = string.Format("{0}\\treemodel" , rootfolder);
            pgm_sas.Text = string.Format("{0}\\pgm.sas", rootfolder);
            submit_bat.Text = string.Format("{0}\\submit.bat", rootfolder);
            htmldir.Text = string.Format("{0}\\html", rootfolder);
            //
            model.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_model;
            outmodel.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_outmodel;
            addnode.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_addnode;
            addtwig.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_addtwig;
            labeldat.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_labeldat;
            lablibdir.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_lablibdir;
            labfext.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_treeadd_labfext;
            disp_obs.Text = WindowsFormsApplication1.Properties.Settings.Default.disp_obs;
            //
            if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal=="Y")
            {
                disp_modal.Checked = true;
            }
            else
            {
                disp_modal.Checked = false;
            }
            //
            if(model.Text != ""){
                if (!File.Exists(string.Format("{0}\\treemodel\\{1}\\{1}{2}" ,rootfolder,model.Text,WindowsFormsApplication1.Properties.Settings.Default.datatype))){
                    model.Text = "";
                    outmodel.Text = "";
                    addnode.Text = "";
                    addtwig.Text = "";
                    labeldat.Text = "";
                    lablibdir.Text = "";
                    labfext.Text = "";
                }
            }
            if (labeldat.Text != "")
            {
                if (!File.Exists(string.Format("{0}\\data\\{1}\\{1}{2}", rootfolder, labeldat.Text, WindowsFormsApplication1.Properties.Settings.Default.datatype)))
                {
                    labeldat.Text = "";
                }
            }
            //
            varlistBox.Text = "";
            varlistBox.Visible = false;
            status.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            html.Text = string.Format("前回{0}表示", Environment.NewLine);
            textBox1.Text = "";
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            //
            generate_code();
            // 生成してしまった HTML 出力があれば「前回の表示」ボタンは表示する
            if (File.Exists(string.Format("{0}\\html\\treeadd\\obrazo_treetab.html", rootfolder)))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            //
            hissu_chk();
        }
        //
        // モデル名が変更された
        //
        private void model_TextChanged(object sender, EventArgs e)
        {
            labeldat.Text = "";
            outmodel.Text = "";
            addnode.Text = "";
            addtwig.Text = "";
            textBox1.Text = "";
            //
            string pathName = WindowsFormsApplication1.Properties.Settings.Default.rootfolder+"\\treemodel\\"+model.Text;
            //
            // パスの存在確認（存在しない場合はエラーが発生していた模様 -> 対応済11/04/08）
            //
            if (File.Exists(pathName + "\\data.txt"))
            {
                StreamReader sr = new StreamReader(pathName+"\\data.txt", Encoding.GetEncoding("utf-8"));
                labeldat.Text = sr.ReadToEnd().Replace(System.Environment.NewLine, "");
                sr.Close();
            }
            //
            generate_code();
            hissu_chk();
        }
        //
        // 出力モデル名が変更された  outmodel  （枝が追加された新モデル）
        //
        private void outmodel_TextChanged(object sender, EventArgs e)
        {
            outmodel.Text= outmodel.Text.Trim();
            //
            sas_tools p1 = new sas_tools();
            p1.Sasname_chk(outmodel);
            //
            model_btn.Text = "...";
            addnode_btn.Text = "...";
            addtwig_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;
            //
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            code.Text = "";
            disp_code.Text = "";
            //
            outmodel.Text = outmodel.Text.Trim();
            //
            if (outmodel.Text.ToUpper() == model.Text.ToUpper())
            {
                outmodel.BackColor = System.Drawing.Color.Red;
                textBox1.Text = "エラー： 入力モデルと同じ名前は指定できません!  指定し直してください! \r\n";
                submit.Visible = false;
                return;
            }
            //
            generate_code();
            hissu_chk();
            //
            //  変更したモデル名が既に存在している場合の表示  update 2014/12/10
            if (File.Exists(rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype))
            {
                string message = "\r\n" + String.Format(" 注意: outmodel={0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n";
                textBox1.AppendText(message);
            }
        }
        //
        // 終端ノード addnodeが変更された
        //
        private void addnode_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            addnode_btn.Text = "...";
            addtwig_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;
            generate_code();
            hissu_chk();
        }
        //
        // 枝 addtwig が変更された
        //
        private void addtwig_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            addnode_btn.Text = "...";
            addtwig_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;
            //
            if (addtwig.Text == " ")
            {
                addtwig.Text = addtwig.Text.Trim();
            }
            //
            generate_code();
            hissu_chk();
        }
        //
        // モデルファイル選択プルダウン
        // model 欄の右の ... ボタンをクリック
        //
        private void model_btn_Click(object sender, EventArgs e)
        {
            model_btn.Visible = true;
            addnode_btn.Visible = false;
            addtwig_btn.Visible = false;
            labeldat_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            cancel.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            //
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            //
            WindowsFormsApplication1.Properties.Settings.Default.selected_item1 = model.Text;
            loadmodel p1 = new loadmodel(' ');
            //
            p1.ShowDialog();
            p1.Dispose();
            //
            model.Text = WindowsFormsApplication1.Properties.Settings.Default.selected_item1;
            if(model.Text != ""){
                model_btn.Visible = true;
                addtwig_btn.Visible = true;
                addnode_btn.Visible = true;
            }
            //
            if (File.Exists(rootfolder + "\\html\\treeadd\\obrazo_treetab.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            cancel.Visible = true;
            hissu_chk();
        }
        //
        // 終端ノードの選択 addnode_btn
        //
        private void addnode_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(addnode_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            //
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string selectVar = rootfolder + "\\maxlvl.txt";
            varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            //
            if (addnode_btn.Text == "...")
            {
                string SASMACR = string.Format("libname model \"{0}\";\r\n", rootfolder + "\\treemodel\\" + model.Text);
                string proc = string.Format("proc freq data=model.{0}(keep=TERM1 CNODE1);where TERM1=\"YES\";tables CNODE1/noprint out=_CNODE1(keep=CNODE1 rename=(CNODE1=CNODE));run;\r\n", model.Text) +
                          string.Format("proc freq data=model.{0}(keep=TERM2 CNODE2);where TERM2=\"YES\";tables CNODE2/noprint out=_CNODE2(keep=CNODE2 rename=(CNODE2=CNODE));run;\r\n", model.Text) +
                          "data _contents;set _CNODE1 _CNODE2;run;\r\n";
                string dat = string.Format("data _null_;set _contents;CNODE2=substr(CNODE,2);file '{0}';put CNODE2;run;\r\n", selectVar);
                string allsas = SASMACR + proc + dat ;
                //
                string WINDIR = Environment.GetEnvironmentVariable("windir");
                StreamWriter sw = new StreamWriter(pgm_sas.Text);
                sw.WriteLine(allsas);
                sw.Close();
                //
                Process p = new Process();
                ProcessStartInfo si = new ProcessStartInfo();
                si.FileName = submit_bat.Text;
                si.CreateNoWindow = true;
                si.UseShellExecute = false;
                //
                p = Process.Start(si);
                p.WaitForExit();
                //
                DateTime wkTime =System.DateTime.Now;
                DateTime wkTime0 =System.DateTime.Parse("2011/07/01 00:00:00");
                //
                varlistBox.Visible = true;
                string wkRecord = "";
                //
                System.Collections.ArrayList AL = new System.Collections.ArrayList();
                System.Collections.ArrayList dummyList = new System.Collections.ArrayList();
                varlistBox.Items.Clear();
                //
                if (File.Exists(selectVar))
                using (FileStream fs = new System.IO.FileStream(selectVar, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr = new System.IO.StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    while ((wkRecord = sr.ReadLine()) != null) AL.Add(wkRecord);
                } // using ここまで
                for (int i = 0; i < AL.Count; i++)
                {
                    if (addnode.Text != "")
                    {
                        int selectvarflg = 0;
                        string[] varlist = addnode.Text.Split(' ');
                        for (int j = 0; j < varlist.Count(); j++)
                        {
                            if (varlist[j] == AL[i].ToString())
                            {
                                selectvarflg = 1;
                            }
                        }
                        if (selectvarflg == 0)
                        {
                            varlistBox.Items.Add(AL[i]);
                        }
                    }
                    else
                    {
                        varlistBox.Items.Add(AL[i]);
                    }
                }
                varlistBox.Items.Add(@"[クリア]");
                varlistBox.Refresh();
                //
                addnode_btn.Text = "追加";
                System.IO.File.Delete(selectVar);
            }
            else if (addnode_btn.Text == "追加")
            {
                string varstr;
                string varselected = "";
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    varstr = varlistBox.SelectedItems[i].ToString();
                    if (varstr == "[クリア]")
                    {
                        addnode.Text = "";
                        break;
                    }
                    else
                    {
                        if (varselected == "")
                        {
                            varselected = varstr;
                        }
                        else
                        {
                            varselected = varselected + " " + varstr;
                        }
                    }
                }
                if (varselected != "")
                {
                    if (addnode.Text == "")
                    {
                        addnode.Text = varselected;
                    }
                    else
                    {
                        addnode.Text = addnode.Text + " " + varselected;
                    }
                }
                //
                addnode_btn.Text = "...";
                varlistBox.Visible = false;
                if (File.Exists(rootfolder + "\\html\\treeadd\\obrazo_treetab.html"))
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }
                hissu_chk();

            }
        }
        //
        // 枝の選択 addtwig_btn
        //
        private void addtwig_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(addtwig_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            //
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            //
            string selectVar = addtwig.Text;
            WindowsFormsApplication1.Properties.Settings.Default.selected_item1 = addtwig.Text;
            loadmodel p1 = new loadmodel(' ');
            //
            p1.ShowDialog();
            p1.Dispose();
            //
            if (WindowsFormsApplication1.Properties.Settings.Default.selected_item1 == "")
            {
                addtwig.Text = "";
            }
            else
            {
                if (addtwig.Text == "")
                {
                    addtwig.Text=WindowsFormsApplication1.Properties.Settings.Default.selected_item1;
                }
                else
                {
                    addtwig.Text = selectVar + ' ' + WindowsFormsApplication1.Properties.Settings.Default.selected_item1;
                }
            }
            if(addtwig.Text != ""){
                model_btn.Visible = true;
                addtwig_btn.Visible = true;
                addnode_btn.Visible = true;
                labeldat_btn.Visible = true;
                hissu_chk();
            }
            //
            if (File.Exists(rootfolder + "\\html\\treeadd\\obrazo_treetab.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            model_btn.Visible = true;
            addtwig_btn.Visible = true;
            addnode_btn.Visible = true;
            labeldat_btn.Visible = true;
            reset_allparm_btn.Visible = true;
        }
        //
        //前回の表示 html button 
        //
        private void html_Click(object sender, EventArgs e)
        {
            string orghtml = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\html\\treeadd\\obrazo_treetab.html";
            if (File.Exists(orghtml))
            {
                if (System.Windows.Forms.MessageBox.Show(
                                "枝接ぎ後のツリーを表示しますか？", "確認",
                                        System.Windows.Forms.MessageBoxButtons.YesNo,
                                        System.Windows.Forms.MessageBoxIcon.Question,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button1
                        ) == System.Windows.Forms.DialogResult.Yes)
                {
                    Browse p11;
                    if (Properties.Settings.Default.disp_modal=="Y")
                    {
                        p11 = new Browse("表示",orghtml);
                        p11.Owner = Form.ActiveForm;
                        p11.Show();
                    }
                    else
                    {
                        p11 = new Browse("表示",orghtml);
                        p11.ShowDialog();
                        p11.Dispose();
                    }

                }
             }
        }
    }
}
