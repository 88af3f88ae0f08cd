using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;


namespace WindowsFormsApplication1
{
    public partial class settei : System.Windows.Forms.Form

    {


        // 設定画面のコントロールを初期化し、レイアウトを設定
        private void InitializeComponent()
        {
            this.label17 = new System.Windows.Forms.Label();
            this.treemodeldir = new System.Windows.Forms.TextBox();
            this.crossdir = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.SASMACR = new System.Windows.Forms.TextBox();
            this.SASMACR_btn = new System.Windows.Forms.Button();
            this.exe_loc = new System.Windows.Forms.TextBox();
            this.exe_loc_btn = new System.Windows.Forms.Button();
            this.rootdir = new System.Windows.Forms.TextBox();
            this.rootfolder_btn = new System.Windows.Forms.Button();
            this.htmldir = new System.Windows.Forms.TextBox();
            this.datadir = new System.Windows.Forms.TextBox();
            this.pgm_sas = new System.Windows.Forms.TextBox();
            this.submit_bat = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.dlgFolderOpen = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.scorecodedir = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.parmsetdir = new System.Windows.Forms.TextBox();
            this.reset_allparm_btn = new System.Windows.Forms.Button();
            this.oldrootdir = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nodetabdir = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.treetabdir = new System.Windows.Forms.TextBox();
            this.selected = new System.Windows.Forms.Label();
            this.message = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.sample_btn = new System.Windows.Forms.Button();
            this.sample = new System.Windows.Forms.TextBox();
            this.Cancel_btn = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.correctdir = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comparedir = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.gaindir = new System.Windows.Forms.TextBox();
            this.sampledir = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.erflg = new System.Windows.Forms.Label();
            this.result = new System.Windows.Forms.Label();
            this.correcttab_data_btn = new System.Windows.Forms.Button();
            this.compareplot_data_btn = new System.Windows.Forms.Button();
            this.gainchart_data_btn = new System.Windows.Forms.Button();
            this.nodetab_data_btn = new System.Windows.Forms.Button();
            this.treetab_data_btn = new System.Windows.Forms.Button();
            this.direct_input = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.upliftdir = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.upliftchart_data_btn = new System.Windows.Forms.Button();
            this.sample_data_btn = new System.Windows.Forms.Button();
            this.parmset_data_btn = new System.Windows.Forms.Button();
            this.scorecode_data_btn = new System.Windows.Forms.Button();
            this.treemodel_data_btn = new System.Windows.Forms.Button();
            this.cross_data_btn = new System.Windows.Forms.Button();
            this.html_data_btn = new System.Windows.Forms.Button();
            this.dataset_data_btn = new System.Windows.Forms.Button();
            this.statmodel_data_btn = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.statmodeldir = new System.Windows.Forms.TextBox();
            this.create_SASMACR_btn = new System.Windows.Forms.Button();
            this.USEMACR = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.Submit_time = new System.Windows.Forms.Label();
            this.psInfo3_text = new System.Windows.Forms.Label();
            this.passcode = new System.Windows.Forms.TextBox();
            this.calculated = new System.Windows.Forms.Label();
            this.site_number = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(65, 145);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(109, 12);
            this.label17.TabIndex = 9;
            this.label17.Text = "ツリーモデルディレクトリ";

            // 
            // treemodeldir
            // 
            this.treemodeldir.Location = new System.Drawing.Point(178, 142);
            this.treemodeldir.Margin = new System.Windows.Forms.Padding(2);
            this.treemodeldir.Name = "treemodeldir";
            this.treemodeldir.ReadOnly = true;
            this.treemodeldir.Size = new System.Drawing.Size(451, 19);
            this.treemodeldir.TabIndex = 10;
            // 
            // crossdir
            // 
            this.crossdir.Location = new System.Drawing.Point(178, 123);
            this.crossdir.Margin = new System.Windows.Forms.Padding(2);
            this.crossdir.Name = "crossdir";
            this.crossdir.ReadOnly = true;
            this.crossdir.Size = new System.Drawing.Size(451, 19);
            this.crossdir.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(46, 126);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(128, 12);
            this.label15.TabIndex = 7;
            this.label15.Text = "クロス分析結果ディレクトリ";
            // 
            // SASMACR
            // 
            this.SASMACR.BackColor = System.Drawing.SystemColors.Window;
            this.SASMACR.Location = new System.Drawing.Point(178, 381);
            this.SASMACR.Margin = new System.Windows.Forms.Padding(2);
            this.SASMACR.Name = "SASMACR";
            this.SASMACR.ReadOnly = true;
            this.SASMACR.Size = new System.Drawing.Size(317, 19);
            this.SASMACR.TabIndex = 35;
            // 
            // SASMACR_btn
            // 
            this.SASMACR_btn.Location = new System.Drawing.Point(8, 381);
            this.SASMACR_btn.Margin = new System.Windows.Forms.Padding(2);
            this.SASMACR_btn.Name = "SASMACR_btn";
            this.SASMACR_btn.Size = new System.Drawing.Size(166, 20);
            this.SASMACR_btn.TabIndex = 34;
            this.SASMACR_btn.Text = "マクロ保存ディレクトリ";
            this.SASMACR_btn.UseVisualStyleBackColor = true;
            this.SASMACR_btn.Click += new System.EventHandler(this.SASMACR_btn_Click);
            // 
            // exe_loc
            // 
            this.exe_loc.BackColor = System.Drawing.SystemColors.Window;
            this.exe_loc.Location = new System.Drawing.Point(178, 358);
            this.exe_loc.Margin = new System.Windows.Forms.Padding(2);
            this.exe_loc.Name = "exe_loc";
            this.exe_loc.ReadOnly = true;
            this.exe_loc.Size = new System.Drawing.Size(452, 19);
            this.exe_loc.TabIndex = 33;
            // 
            // exe_loc_btn
            // 
            this.exe_loc_btn.Location = new System.Drawing.Point(11, 358);
            this.exe_loc_btn.Margin = new System.Windows.Forms.Padding(2);
            this.exe_loc_btn.Name = "exe_loc_btn";
            this.exe_loc_btn.Size = new System.Drawing.Size(166, 20);
            this.exe_loc_btn.TabIndex = 32;
            this.exe_loc_btn.Text = "exeファイル 設定";
            this.exe_loc_btn.UseVisualStyleBackColor = true;
            this.exe_loc_btn.Click += new System.EventHandler(this.exe_loc_btn_Click);
            // 
            // rootdir
            // 
            this.rootdir.BackColor = System.Drawing.SystemColors.Window;
            this.rootdir.Location = new System.Drawing.Point(178, 60);
            this.rootdir.Margin = new System.Windows.Forms.Padding(2);
            this.rootdir.Name = "rootdir";
            this.rootdir.ReadOnly = true;
            this.rootdir.Size = new System.Drawing.Size(451, 19);
            this.rootdir.TabIndex = 2;
            // 
            // rootfolder_btn
            // 
            this.rootfolder_btn.Location = new System.Drawing.Point(9, 59);
            this.rootfolder_btn.Margin = new System.Windows.Forms.Padding(2);
            this.rootfolder_btn.Name = "rootfolder_btn";
            this.rootfolder_btn.Size = new System.Drawing.Size(166, 20);
            this.rootfolder_btn.TabIndex = 1;
            this.rootfolder_btn.Text = "分析ディレクトリ";
            this.rootfolder_btn.UseVisualStyleBackColor = true;
            this.rootfolder_btn.Click += new System.EventHandler(this.rootfolder_btn_Click);
            // 
            // htmldir
            // 
            this.htmldir.Location = new System.Drawing.Point(178, 104);
            this.htmldir.Margin = new System.Windows.Forms.Padding(2);
            this.htmldir.Name = "htmldir";
            this.htmldir.ReadOnly = true;
            this.htmldir.Size = new System.Drawing.Size(451, 19);
            this.htmldir.TabIndex = 6;
            // 
            // datadir
            // 
            this.datadir.Location = new System.Drawing.Point(178, 85);
            this.datadir.Margin = new System.Windows.Forms.Padding(2);
            this.datadir.Name = "datadir";
            this.datadir.ReadOnly = true;
            this.datadir.Size = new System.Drawing.Size(451, 19);
            this.datadir.TabIndex = 4;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(556, 21);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.ReadOnly = true;
            this.pgm_sas.Size = new System.Drawing.Size(46, 19);
            this.pgm_sas.TabIndex = 53;
            this.pgm_sas.Text = "pgm_sas";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(573, 9);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.ReadOnly = true;
            this.submit_bat.Size = new System.Drawing.Size(51, 19);
            this.submit_bat.TabIndex = 52;
            this.submit_bat.Text = "submit_bat";
            this.submit_bat.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(90, 107);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(84, 12);
            this.label18.TabIndex = 5;
            this.label18.Text = "HTMLディレクトリ";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(67, 88);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(107, 12);
            this.label16.TabIndex = 3;
            this.label16.Text = "データセットディレクトリ";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(192, 9);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(325, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "DMTデシジョンツリー設定";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "exe";
            this.openFileDialog1.Filter = "wps.exe or sas.exe|wps.exe;sas.exe";
            this.openFileDialog1.InitialDirectory = "C:\\Program Files";
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "exeファイル(wps.exe または sas.exe)を選択してください";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.DefaultExt = "sas7bcat";
            this.openFileDialog2.Filter = "SASMACRファイル|SASMACR.wpccat;sasmacr.sas7bcat";
            this.openFileDialog2.InitialDirectory = "C:\\Users";
            this.openFileDialog2.RestoreDirectory = true;
            this.openFileDialog2.Title = "DMTデシジョンツリーモジュールを含むマクロファイルを選択してください";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(67, 183);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "スコアコードディレクトリ";
            // 
            // scorecodedir
            // 
            this.scorecodedir.Location = new System.Drawing.Point(178, 180);
            this.scorecodedir.Margin = new System.Windows.Forms.Padding(2);
            this.scorecodedir.Name = "scorecodedir";
            this.scorecodedir.ReadOnly = true;
            this.scorecodedir.Size = new System.Drawing.Size(451, 19);
            this.scorecodedir.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(72, 316);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "指定保存ディレクトリ";
            // 
            // parmsetdir
            // 
            this.parmsetdir.Location = new System.Drawing.Point(178, 313);
            this.parmsetdir.Margin = new System.Windows.Forms.Padding(2);
            this.parmsetdir.Name = "parmsetdir";
            this.parmsetdir.ReadOnly = true;
            this.parmsetdir.Size = new System.Drawing.Size(451, 19);
            this.parmsetdir.TabIndex = 29;
            // 
            // reset_allparm_btn
            // 
            this.reset_allparm_btn.Location = new System.Drawing.Point(8, 495);
            this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new System.Drawing.Size(166, 20);
            this.reset_allparm_btn.TabIndex = 42;
            this.reset_allparm_btn.Text = "リセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            // 
            // oldrootdir
            // 
            this.oldrootdir.AutoSize = true;
            this.oldrootdir.Location = new System.Drawing.Point(627, 9);
            this.oldrootdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.oldrootdir.Name = "oldrootdir";
            this.oldrootdir.Size = new System.Drawing.Size(53, 12);
            this.oldrootdir.TabIndex = 76;
            this.oldrootdir.Text = "oldrootdir";
            this.oldrootdir.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(53, 221);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "ノード表データディレクトリ";
            // 
            // nodetabdir
            // 
            this.nodetabdir.Location = new System.Drawing.Point(178, 218);
            this.nodetabdir.Margin = new System.Windows.Forms.Padding(2);
            this.nodetabdir.Name = "nodetabdir";
            this.nodetabdir.ReadOnly = true;
            this.nodetabdir.Size = new System.Drawing.Size(451, 19);
            this.nodetabdir.TabIndex = 17;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(54, 202);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "ツリー表データディレクトリ";
            // 
            // treetabdir
            // 
            this.treetabdir.Location = new System.Drawing.Point(178, 199);
            this.treetabdir.Margin = new System.Windows.Forms.Padding(2);
            this.treetabdir.Name = "treetabdir";
            this.treetabdir.ReadOnly = true;
            this.treetabdir.Size = new System.Drawing.Size(451, 19);
            this.treetabdir.TabIndex = 14;
            // 
            // selected
            // 
            this.selected.AutoSize = true;
            this.selected.Location = new System.Drawing.Point(618, 16);
            this.selected.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.selected.Name = "selected";
            this.selected.Size = new System.Drawing.Size(48, 12);
            this.selected.TabIndex = 373;
            this.selected.Text = "selected";
            this.selected.Visible = false;
            // 
            // message
            // 
            this.message.AutoSize = true;
            this.message.Location = new System.Drawing.Point(606, 28);
            this.message.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(50, 12);
            this.message.TabIndex = 372;
            this.message.Text = "message";
            this.message.Visible = false;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(558, 39);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(66, 16);
            this.listBox2.TabIndex = 374;
            this.listBox2.Visible = false;
            // 
            // sample_btn
            // 
            this.sample_btn.Location = new System.Drawing.Point(8, 424);
            this.sample_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sample_btn.Name = "sample_btn";
            this.sample_btn.Size = new System.Drawing.Size(166, 20);
            this.sample_btn.TabIndex = 36;
            this.sample_btn.Text = "サンプルデータ作成";
            this.sample_btn.UseVisualStyleBackColor = true;
            this.sample_btn.Click += new System.EventHandler(this.sample_btn_Click);
            // 
            // sample
            // 
            this.sample.BackColor = System.Drawing.SystemColors.Control;
            this.sample.Location = new System.Drawing.Point(178, 425);
            this.sample.Margin = new System.Windows.Forms.Padding(2);
            this.sample.Name = "sample";
            this.sample.ReadOnly = true;
            this.sample.Size = new System.Drawing.Size(451, 19);
            this.sample.TabIndex = 37;
            // 
            // Cancel_btn
            // 
            this.Cancel_btn.Location = new System.Drawing.Point(618, 488);
            this.Cancel_btn.Margin = new System.Windows.Forms.Padding(2);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new System.Drawing.Size(74, 32);
            this.Cancel_btn.TabIndex = 45;
            this.Cancel_btn.Text = "戻る";
            this.Cancel_btn.UseVisualStyleBackColor = true;
            this.Cancel_btn.Click += new System.EventHandler(this.Cancel_btn_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 240);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(146, 12);
            this.label7.TabIndex = 19;
            this.label7.Text = "ゲイン図座標データディレクトリ";
            // 
            // correctdir
            // 
            this.correctdir.Location = new System.Drawing.Point(178, 294);
            this.correctdir.Margin = new System.Windows.Forms.Padding(2);
            this.correctdir.Name = "correctdir";
            this.correctdir.ReadOnly = true;
            this.correctdir.Size = new System.Drawing.Size(451, 19);
            this.correctdir.TabIndex = 26;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(56, 297);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(118, 12);
            this.label8.TabIndex = 25;
            this.label8.Text = "正誤表データディレクトリ";
            // 
            // comparedir
            // 
            this.comparedir.Location = new System.Drawing.Point(178, 275);
            this.comparedir.Margin = new System.Windows.Forms.Padding(2);
            this.comparedir.Name = "comparedir";
            this.comparedir.ReadOnly = true;
            this.comparedir.Size = new System.Drawing.Size(451, 19);
            this.comparedir.TabIndex = 23;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(32, 278);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(142, 12);
            this.label9.TabIndex = 22;
            this.label9.Text = "比較図座標データディレクトリ";
            // 
            // gaindir
            // 
            this.gaindir.Location = new System.Drawing.Point(178, 237);
            this.gaindir.Margin = new System.Windows.Forms.Padding(2);
            this.gaindir.Name = "gaindir";
            this.gaindir.ReadOnly = true;
            this.gaindir.Size = new System.Drawing.Size(451, 19);
            this.gaindir.TabIndex = 20;
            // 
            // sampledir
            // 
            this.sampledir.Location = new System.Drawing.Point(178, 332);
            this.sampledir.Margin = new System.Windows.Forms.Padding(2);
            this.sampledir.Name = "sampledir";
            this.sampledir.ReadOnly = true;
            this.sampledir.Size = new System.Drawing.Size(451, 19);
            this.sampledir.TabIndex = 31;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(82, 335);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(92, 12);
            this.label11.TabIndex = 30;
            this.label11.Text = "サンプルディレクトリ";
            // 
            // erflg
            // 
            this.erflg.AutoSize = true;
            this.erflg.Location = new System.Drawing.Point(638, 43);
            this.erflg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.erflg.Name = "erflg";
            this.erflg.Size = new System.Drawing.Size(28, 12);
            this.erflg.TabIndex = 44;
            this.erflg.Text = "erflg";
            this.erflg.Visible = false;
            // 
            // result
            // 
            this.result.AutoSize = true;
            this.result.Location = new System.Drawing.Point(522, 43);
            this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(34, 12);
            this.result.TabIndex = 509;
            this.result.Text = "result";
            this.result.Visible = false;
            // 
            // correcttab_data_btn
            // 
            this.correcttab_data_btn.Location = new System.Drawing.Point(632, 294);
            this.correcttab_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.correcttab_data_btn.Name = "correcttab_data_btn";
            this.correcttab_data_btn.Size = new System.Drawing.Size(61, 19);
            this.correcttab_data_btn.TabIndex = 27;
            this.correcttab_data_btn.Text = "開く";
            this.correcttab_data_btn.UseVisualStyleBackColor = true;
            this.correcttab_data_btn.Visible = false;
            this.correcttab_data_btn.Click += new System.EventHandler(this.correcttab_data_btn_Click);
            // 
            // compareplot_data_btn
            // 
            this.compareplot_data_btn.Location = new System.Drawing.Point(632, 275);
            this.compareplot_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.compareplot_data_btn.Name = "compareplot_data_btn";
            this.compareplot_data_btn.Size = new System.Drawing.Size(61, 19);
            this.compareplot_data_btn.TabIndex = 24;
            this.compareplot_data_btn.Text = "開く";
            this.compareplot_data_btn.UseVisualStyleBackColor = true;
            this.compareplot_data_btn.Visible = false;
            this.compareplot_data_btn.Click += new System.EventHandler(this.compareplot_data_btn_Click);
            // 
            // gainchart_data_btn
            // 
            this.gainchart_data_btn.Location = new System.Drawing.Point(632, 237);
            this.gainchart_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.gainchart_data_btn.Name = "gainchart_data_btn";
            this.gainchart_data_btn.Size = new System.Drawing.Size(61, 19);
            this.gainchart_data_btn.TabIndex = 21;
            this.gainchart_data_btn.Text = "開く";
            this.gainchart_data_btn.UseVisualStyleBackColor = true;
            this.gainchart_data_btn.Visible = false;
            this.gainchart_data_btn.Click += new System.EventHandler(this.gainchart_data_btn_Click);
            // 
            // nodetab_data_btn
            // 
            this.nodetab_data_btn.Location = new System.Drawing.Point(632, 218);
            this.nodetab_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.nodetab_data_btn.Name = "nodetab_data_btn";
            this.nodetab_data_btn.Size = new System.Drawing.Size(61, 19);
            this.nodetab_data_btn.TabIndex = 18;
            this.nodetab_data_btn.Text = "開く";
            this.nodetab_data_btn.UseVisualStyleBackColor = true;
            this.nodetab_data_btn.Visible = false;
            this.nodetab_data_btn.Click += new System.EventHandler(this.nodetab_data_btn_Click);
            // 
            // treetab_data_btn
            // 
            this.treetab_data_btn.Location = new System.Drawing.Point(632, 199);
            this.treetab_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.treetab_data_btn.Name = "treetab_data_btn";
            this.treetab_data_btn.Size = new System.Drawing.Size(61, 19);
            this.treetab_data_btn.TabIndex = 15;
            this.treetab_data_btn.Text = "開く";
            this.treetab_data_btn.UseVisualStyleBackColor = true;
            this.treetab_data_btn.Visible = false;
            this.treetab_data_btn.Click += new System.EventHandler(this.treetab_data_btn_Click);
            // 
            // direct_input
            // 
            this.direct_input.Location = new System.Drawing.Point(9, 18);
            this.direct_input.Margin = new System.Windows.Forms.Padding(2);
            this.direct_input.Name = "direct_input";
            this.direct_input.Size = new System.Drawing.Size(166, 20);
            this.direct_input.TabIndex = 512;
            this.direct_input.Text = "直接入力を許す";
            this.direct_input.UseVisualStyleBackColor = true;
            this.direct_input.Click += new System.EventHandler(this.direct_input_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(632, 60);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(61, 19);
            this.button1.TabIndex = 513;
            this.button1.Text = "設定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(632, 357);
            this.button2.Margin = new System.Windows.Forms.Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(61, 19);
            this.button2.TabIndex = 514;
            this.button2.Text = "設定";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(499, 381);
            this.button3.Margin = new System.Windows.Forms.Padding(2);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(61, 19);
            this.button3.TabIndex = 515;
            this.button3.Text = "設定";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // upliftdir
            // 
            this.upliftdir.Location = new System.Drawing.Point(178, 256);
            this.upliftdir.Margin = new System.Windows.Forms.Padding(2);
            this.upliftdir.Name = "upliftdir";
            this.upliftdir.ReadOnly = true;
            this.upliftdir.Size = new System.Drawing.Size(451, 19);
            this.upliftdir.TabIndex = 516;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 259);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(166, 12);
            this.label3.TabIndex = 517;
            this.label3.Text = "アップリフト図座標データディレクトリ";
            // 
            // upliftchart_data_btn
            // 
            this.upliftchart_data_btn.Location = new System.Drawing.Point(632, 256);
            this.upliftchart_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.upliftchart_data_btn.Name = "upliftchart_data_btn";
            this.upliftchart_data_btn.Size = new System.Drawing.Size(61, 19);
            this.upliftchart_data_btn.TabIndex = 518;
            this.upliftchart_data_btn.Text = "開く";
            this.upliftchart_data_btn.UseVisualStyleBackColor = true;
            this.upliftchart_data_btn.Visible = false;
            this.upliftchart_data_btn.Click += new System.EventHandler(this.upliftchart_data_btn_Click);
            // 
            // sample_data_btn
            // 
            this.sample_data_btn.Location = new System.Drawing.Point(632, 332);
            this.sample_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sample_data_btn.Name = "sample_data_btn";
            this.sample_data_btn.Size = new System.Drawing.Size(61, 19);
            this.sample_data_btn.TabIndex = 556;
            this.sample_data_btn.Text = "開く";
            this.sample_data_btn.UseVisualStyleBackColor = true;
            this.sample_data_btn.Visible = false;
            this.sample_data_btn.Click += new System.EventHandler(this.sample_data_btn_Click);
            // 
            // parmset_data_btn
            // 
            this.parmset_data_btn.Location = new System.Drawing.Point(632, 313);
            this.parmset_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.parmset_data_btn.Name = "parmset_data_btn";
            this.parmset_data_btn.Size = new System.Drawing.Size(61, 19);
            this.parmset_data_btn.TabIndex = 557;
            this.parmset_data_btn.Text = "開く";
            this.parmset_data_btn.UseVisualStyleBackColor = true;
            this.parmset_data_btn.Visible = false;
            this.parmset_data_btn.Click += new System.EventHandler(this.parmset_data_btn_Click);
            // 
            // scorecode_data_btn
            // 
            this.scorecode_data_btn.Location = new System.Drawing.Point(632, 180);
            this.scorecode_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.scorecode_data_btn.Name = "scorecode_data_btn";
            this.scorecode_data_btn.Size = new System.Drawing.Size(61, 19);
            this.scorecode_data_btn.TabIndex = 558;
            this.scorecode_data_btn.Text = "開く";
            this.scorecode_data_btn.UseVisualStyleBackColor = true;
            this.scorecode_data_btn.Visible = false;
            this.scorecode_data_btn.Click += new System.EventHandler(this.scorecode_data_btn_Click);
            // 
            // treemodel_data_btn
            // 
            this.treemodel_data_btn.Location = new System.Drawing.Point(632, 142);
            this.treemodel_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.treemodel_data_btn.Name = "treemodel_data_btn";
            this.treemodel_data_btn.Size = new System.Drawing.Size(61, 19);
            this.treemodel_data_btn.TabIndex = 559;
            this.treemodel_data_btn.Text = "開く";
            this.treemodel_data_btn.UseVisualStyleBackColor = true;
            this.treemodel_data_btn.Visible = false;
            this.treemodel_data_btn.Click += new System.EventHandler(this.treemodel_data_btn_Click);
            // 
            // cross_data_btn
            // 
            this.cross_data_btn.Location = new System.Drawing.Point(632, 123);
            this.cross_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.cross_data_btn.Name = "cross_data_btn";
            this.cross_data_btn.Size = new System.Drawing.Size(61, 19);
            this.cross_data_btn.TabIndex = 560;
            this.cross_data_btn.Text = "開く";
            this.cross_data_btn.UseVisualStyleBackColor = true;
            this.cross_data_btn.Visible = false;
            this.cross_data_btn.Click += new System.EventHandler(this.cross_data_btn_Click);
            // 
            // html_data_btn
            // 
            this.html_data_btn.Location = new System.Drawing.Point(632, 104);
            this.html_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.html_data_btn.Name = "html_data_btn";
            this.html_data_btn.Size = new System.Drawing.Size(61, 19);
            this.html_data_btn.TabIndex = 561;
            this.html_data_btn.Text = "開く";
            this.html_data_btn.UseVisualStyleBackColor = true;
            this.html_data_btn.Visible = false;
            this.html_data_btn.Click += new System.EventHandler(this.html_data_btn_Click);
            // 
            // dataset_data_btn
            // 
            this.dataset_data_btn.Location = new System.Drawing.Point(632, 85);
            this.dataset_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.dataset_data_btn.Name = "dataset_data_btn";
            this.dataset_data_btn.Size = new System.Drawing.Size(61, 19);
            this.dataset_data_btn.TabIndex = 562;
            this.dataset_data_btn.Text = "開く";
            this.dataset_data_btn.UseVisualStyleBackColor = true;
            this.dataset_data_btn.Visible = false;
            this.dataset_data_btn.Click += new System.EventHandler(this.dataset_data_btn_Click);
            // 
            // statmodel_data_btn
            // 
            this.statmodel_data_btn.Location = new System.Drawing.Point(632, 161);
            this.statmodel_data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.statmodel_data_btn.Name = "statmodel_data_btn";
            this.statmodel_data_btn.Size = new System.Drawing.Size(61, 19);
            this.statmodel_data_btn.TabIndex = 565;
            this.statmodel_data_btn.Text = "開く";
            this.statmodel_data_btn.UseVisualStyleBackColor = true;
            this.statmodel_data_btn.Visible = false;
            this.statmodel_data_btn.Click += new System.EventHandler(this.statmodel_data_btn_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(65, 164);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(107, 12);
            this.label28.TabIndex = 563;
            this.label28.Text = "統計モデルディレクトリ";
            // 
            // statmodeldir
            // 
            this.statmodeldir.Location = new System.Drawing.Point(178, 161);
            this.statmodeldir.Margin = new System.Windows.Forms.Padding(2);
            this.statmodeldir.Name = "statmodeldir";
            this.statmodeldir.ReadOnly = true;
            this.statmodeldir.Size = new System.Drawing.Size(451, 19);
            this.statmodeldir.TabIndex = 564;
            // 
            // create_SASMACR_btn
            // 
            this.create_SASMACR_btn.Location = new System.Drawing.Point(564, 380);
            this.create_SASMACR_btn.Margin = new System.Windows.Forms.Padding(2);
            this.create_SASMACR_btn.Name = "create_SASMACR_btn";
            this.create_SASMACR_btn.Size = new System.Drawing.Size(129, 42);
            this.create_SASMACR_btn.TabIndex = 569;
            this.create_SASMACR_btn.Text = "マクロ作成・更新";
            this.create_SASMACR_btn.UseVisualStyleBackColor = true;
            this.create_SASMACR_btn.Click += new System.EventHandler(this.create_SASMACR_btn_Click);
            // 
            // USEMACR
            // 
            this.USEMACR.Location = new System.Drawing.Point(178, 402);
            this.USEMACR.Margin = new System.Windows.Forms.Padding(2);
            this.USEMACR.Name = "USEMACR";
            this.USEMACR.ReadOnly = true;
            this.USEMACR.Size = new System.Drawing.Size(382, 19);
            this.USEMACR.TabIndex = 571;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(63, 405);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(109, 12);
            this.label29.TabIndex = 570;
            this.label29.Text = "使用するマクロカタログ";
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(509, 9);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 572;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // psInfo3_text
            // 
            this.psInfo3_text.AutoSize = true;
            this.psInfo3_text.Location = new System.Drawing.Point(82, 40);
            this.psInfo3_text.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.psInfo3_text.Name = "psInfo3_text";
            this.psInfo3_text.Size = new System.Drawing.Size(66, 12);
            this.psInfo3_text.TabIndex = 573;
            this.psInfo3_text.Text = "psInfo3_text";
            this.psInfo3_text.Visible = false;
            // 
            // passcode
            // 
            this.passcode.BackColor = System.Drawing.SystemColors.Control;
            this.passcode.Location = new System.Drawing.Point(178, 464);
            this.passcode.Name = "passcode";
            this.passcode.Size = new System.Drawing.Size(104, 19);
            this.passcode.TabIndex = 574;
            // 
            // calculated
            // 
            this.calculated.AutoSize = true;
            this.calculated.Location = new System.Drawing.Point(105, 4);
            this.calculated.Name = "calculated";
            this.calculated.Size = new System.Drawing.Size(57, 12);
            this.calculated.TabIndex = 576;
            this.calculated.Text = "calculated";
            this.calculated.Visible = false;
            // 
            // site_number
            // 
            this.site_number.AutoSize = true;
            this.site_number.Location = new System.Drawing.Point(20, 4);
            this.site_number.Name = "site_number";
            this.site_number.Size = new System.Drawing.Size(65, 12);
            this.site_number.TabIndex = 575;
            this.site_number.Text = "site_number";
            this.site_number.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label30.Location = new System.Drawing.Point(97, 467);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(77, 12);
            this.label30.TabIndex = 577;
            this.label30.Text = "ライセンスコード";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(293, 467);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(395, 12);
            this.label4.TabIndex = 578;
            this.label4.Text = "※有償版はライセンスコードを入力してから「マクロ作成・更新」ボタンを押してください";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(181, 500);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(207, 12);
            this.label10.TabIndex = 579;
            this.label10.Text = "この画面の全指定を初期値にリセットします";
            // 
            // settei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(704, 527);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.calculated);
            this.Controls.Add(this.site_number);
            this.Controls.Add(this.passcode);
            this.Controls.Add(this.psInfo3_text);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.USEMACR);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.create_SASMACR_btn);
            this.Controls.Add(this.statmodel_data_btn);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.statmodeldir);
            this.Controls.Add(this.dataset_data_btn);
            this.Controls.Add(this.html_data_btn);
            this.Controls.Add(this.cross_data_btn);
            this.Controls.Add(this.treemodel_data_btn);
            this.Controls.Add(this.scorecode_data_btn);
            this.Controls.Add(this.parmset_data_btn);
            this.Controls.Add(this.sample_data_btn);
            this.Controls.Add(this.upliftchart_data_btn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.upliftdir);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.direct_input);
            this.Controls.Add(this.correcttab_data_btn);
            this.Controls.Add(this.compareplot_data_btn);
            this.Controls.Add(this.gainchart_data_btn);
            this.Controls.Add(this.nodetab_data_btn);
            this.Controls.Add(this.treetab_data_btn);
            this.Controls.Add(this.result);
            this.Controls.Add(this.erflg);
            this.Controls.Add(this.sampledir);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.correctdir);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comparedir);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.gaindir);
            this.Controls.Add(this.Cancel_btn);
            this.Controls.Add(this.sample);
            this.Controls.Add(this.sample_btn);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.selected);
            this.Controls.Add(this.message);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nodetabdir);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.treetabdir);
            this.Controls.Add(this.oldrootdir);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.parmsetdir);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.scorecodedir);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.treemodeldir);
            this.Controls.Add(this.crossdir);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.SASMACR);
            this.Controls.Add(this.SASMACR_btn);
            this.Controls.Add(this.exe_loc);
            this.Controls.Add(this.exe_loc_btn);
            this.Controls.Add(this.rootdir);
            this.Controls.Add(this.rootfolder_btn);
            this.Controls.Add(this.htmldir);
            this.Controls.Add(this.datadir);
            this.Controls.Add(this.pgm_sas);
            this.Controls.Add(this.submit_bat);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label16);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "settei";
            this.Text = "設定画面";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.settei1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
