namespace WindowsFormsApplication1
{
    partial class loadcross
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.disp_btn = new System.Windows.Forms.Button();
            this.sign = new System.Windows.Forms.TextBox();
            this.memo = new System.Windows.Forms.TextBox();
            this.datetime = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.delete_btn = new System.Windows.Forms.Button();
            this.rename_btn = new System.Windows.Forms.Button();
            this.listBox_name = new System.Windows.Forms.ListBox();
            this.listBox_memo = new System.Windows.Forms.ListBox();
            this.listBox_yymmdd = new System.Windows.Forms.ListBox();
            this.sortflgname = new System.Windows.Forms.Label();
            this.name_btn = new System.Windows.Forms.Button();
            this.sortflgmemo = new System.Windows.Forms.Label();
            this.sortflgnitiji = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.memo_btn = new System.Windows.Forms.Button();
            this.datetime_btn = new System.Windows.Forms.Button();
            this.selected = new System.Windows.Forms.Label();
            this.parmlist = new System.Windows.Forms.Label();
            this.message = new System.Windows.Forms.Label();
            this.Cancel_btn = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.OK_btn = new System.Windows.Forms.Button();
            this.chk1 = new System.Windows.Forms.Label();
            this.reset_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // disp_btn
            // 
            this.disp_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.disp_btn.Location = new System.Drawing.Point(218, 286);
            this.disp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.disp_btn.Name = "disp_btn";
            this.disp_btn.Size = new System.Drawing.Size(76, 32);
            this.disp_btn.TabIndex = 9;
            this.disp_btn.Text = "表示";
            this.disp_btn.UseVisualStyleBackColor = true;
            this.disp_btn.Click += new System.EventHandler(this.disp_btn_Click);
            // 
            // sign
            // 
            this.sign.BackColor = System.Drawing.SystemColors.Info;
            this.sign.Location = new System.Drawing.Point(699, 38);
            this.sign.Margin = new System.Windows.Forms.Padding(2);
            this.sign.Name = "sign";
            this.sign.Size = new System.Drawing.Size(65, 19);
            this.sign.TabIndex = 476;
            this.sign.Text = "sign";
            this.sign.Visible = false;
            this.sign.TextChanged += new System.EventHandler(this.sign_TextChanged);
            // 
            // memo
            // 
            this.memo.BackColor = System.Drawing.SystemColors.Info;
            this.memo.Location = new System.Drawing.Point(699, 17);
            this.memo.Margin = new System.Windows.Forms.Padding(2);
            this.memo.Name = "memo";
            this.memo.Size = new System.Drawing.Size(65, 19);
            this.memo.TabIndex = 475;
            this.memo.Text = "memo";
            this.memo.Visible = false;
            // 
            // datetime
            // 
            this.datetime.BackColor = System.Drawing.SystemColors.Info;
            this.datetime.Location = new System.Drawing.Point(630, 17);
            this.datetime.Margin = new System.Windows.Forms.Padding(2);
            this.datetime.Name = "datetime";
            this.datetime.Size = new System.Drawing.Size(65, 19);
            this.datetime.TabIndex = 474;
            this.datetime.Text = "datetime";
            this.datetime.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Info;
            this.textBox1.Location = new System.Drawing.Point(561, 17);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(65, 19);
            this.textBox1.TabIndex = 473;
            this.textBox1.Text = "textBox1";
            this.textBox1.Visible = false;
            // 
            // delete_btn
            // 
            this.delete_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.delete_btn.Location = new System.Drawing.Point(498, 286);
            this.delete_btn.Margin = new System.Windows.Forms.Padding(2);
            this.delete_btn.Name = "delete_btn";
            this.delete_btn.Size = new System.Drawing.Size(76, 32);
            this.delete_btn.TabIndex = 11;
            this.delete_btn.Text = "削除";
            this.delete_btn.UseVisualStyleBackColor = true;
            this.delete_btn.Click += new System.EventHandler(this.delete_btn_Click);
            // 
            // rename_btn
            // 
            this.rename_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.rename_btn.Location = new System.Drawing.Point(358, 286);
            this.rename_btn.Margin = new System.Windows.Forms.Padding(2);
            this.rename_btn.Name = "rename_btn";
            this.rename_btn.Size = new System.Drawing.Size(76, 32);
            this.rename_btn.TabIndex = 10;
            this.rename_btn.Text = "名前の変更";
            this.rename_btn.UseVisualStyleBackColor = true;
            this.rename_btn.Click += new System.EventHandler(this.rename_btn_Click);
            // 
            // listBox_name
            // 
            this.listBox_name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBox_name.FormattingEnabled = true;
            this.listBox_name.HorizontalScrollbar = true;
            this.listBox_name.ItemHeight = 12;
            this.listBox_name.Location = new System.Drawing.Point(12, 88);
            this.listBox_name.Margin = new System.Windows.Forms.Padding(2);
            this.listBox_name.Name = "listBox_name";
            this.listBox_name.Size = new System.Drawing.Size(175, 172);
            this.listBox_name.TabIndex = 4;
            this.listBox_name.SelectedIndexChanged += new System.EventHandler(this.listBox_name_SelectedIndexChanged);
            // 
            // listBox_memo
            // 
            this.listBox_memo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox_memo.FormattingEnabled = true;
            this.listBox_memo.HorizontalScrollbar = true;
            this.listBox_memo.ItemHeight = 12;
            this.listBox_memo.Location = new System.Drawing.Point(292, 88);
            this.listBox_memo.Margin = new System.Windows.Forms.Padding(2);
            this.listBox_memo.Name = "listBox_memo";
            this.listBox_memo.Size = new System.Drawing.Size(488, 172);
            this.listBox_memo.TabIndex = 6;
            this.listBox_memo.SelectedIndexChanged += new System.EventHandler(this.listBox_memo_SelectedIndexChanged);
            // 
            // listBox_yymmdd
            // 
            this.listBox_yymmdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBox_yymmdd.FormattingEnabled = true;
            this.listBox_yymmdd.HorizontalScrollbar = true;
            this.listBox_yymmdd.ItemHeight = 12;
            this.listBox_yymmdd.Location = new System.Drawing.Point(185, 88);
            this.listBox_yymmdd.Margin = new System.Windows.Forms.Padding(2);
            this.listBox_yymmdd.Name = "listBox_yymmdd";
            this.listBox_yymmdd.Size = new System.Drawing.Size(109, 172);
            this.listBox_yymmdd.TabIndex = 5;
            this.listBox_yymmdd.SelectedIndexChanged += new System.EventHandler(this.listBox_yymmdd_SelectedIndexChanged);
            // 
            // sortflgname
            // 
            this.sortflgname.AutoSize = true;
            this.sortflgname.Location = new System.Drawing.Point(465, 51);
            this.sortflgname.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sortflgname.Name = "sortflgname";
            this.sortflgname.Size = new System.Drawing.Size(65, 12);
            this.sortflgname.TabIndex = 468;
            this.sortflgname.Text = "sortflgname";
            this.sortflgname.Visible = false;
            // 
            // name_btn
            // 
            this.name_btn.Location = new System.Drawing.Point(12, 67);
            this.name_btn.Name = "name_btn";
            this.name_btn.Size = new System.Drawing.Size(175, 21);
            this.name_btn.TabIndex = 1;
            this.name_btn.Text = "名前";
            this.name_btn.UseVisualStyleBackColor = true;
            this.name_btn.Click += new System.EventHandler(this.name_btn_Click);
            // 
            // sortflgmemo
            // 
            this.sortflgmemo.AutoSize = true;
            this.sortflgmemo.Location = new System.Drawing.Point(530, 51);
            this.sortflgmemo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sortflgmemo.Name = "sortflgmemo";
            this.sortflgmemo.Size = new System.Drawing.Size(68, 12);
            this.sortflgmemo.TabIndex = 466;
            this.sortflgmemo.Text = "sortflgmemo";
            this.sortflgmemo.Visible = false;
            // 
            // sortflgnitiji
            // 
            this.sortflgnitiji.AutoSize = true;
            this.sortflgnitiji.Location = new System.Drawing.Point(394, 51);
            this.sortflgnitiji.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sortflgnitiji.Name = "sortflgnitiji";
            this.sortflgnitiji.Size = new System.Drawing.Size(60, 12);
            this.sortflgnitiji.TabIndex = 465;
            this.sortflgnitiji.Text = "sortflgnitiji";
            this.sortflgnitiji.Visible = false;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(692, 265);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(66, 16);
            this.listBox2.TabIndex = 464;
            this.listBox2.Visible = false;
            // 
            // memo_btn
            // 
            this.memo_btn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memo_btn.Location = new System.Drawing.Point(292, 67);
            this.memo_btn.Name = "memo_btn";
            this.memo_btn.Size = new System.Drawing.Size(488, 21);
            this.memo_btn.TabIndex = 3;
            this.memo_btn.Text = "メモ";
            this.memo_btn.UseVisualStyleBackColor = true;
            this.memo_btn.Click += new System.EventHandler(this.memo_btn_Click);
            // 
            // datetime_btn
            // 
            this.datetime_btn.Location = new System.Drawing.Point(185, 67);
            this.datetime_btn.Name = "datetime_btn";
            this.datetime_btn.Size = new System.Drawing.Size(109, 21);
            this.datetime_btn.TabIndex = 2;
            this.datetime_btn.Text = "作成日時";
            this.datetime_btn.UseVisualStyleBackColor = true;
            this.datetime_btn.Click += new System.EventHandler(this.datetime_btn_Click);
            // 
            // selected
            // 
            this.selected.AutoSize = true;
            this.selected.Location = new System.Drawing.Point(290, 51);
            this.selected.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.selected.Name = "selected";
            this.selected.Size = new System.Drawing.Size(48, 12);
            this.selected.TabIndex = 461;
            this.selected.Text = "selected";
            this.selected.Visible = false;
            // 
            // parmlist
            // 
            this.parmlist.AutoSize = true;
            this.parmlist.Location = new System.Drawing.Point(342, 51);
            this.parmlist.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.parmlist.Name = "parmlist";
            this.parmlist.Size = new System.Drawing.Size(46, 12);
            this.parmlist.TabIndex = 459;
            this.parmlist.Text = "parmlist";
            this.parmlist.Visible = false;
            // 
            // message
            // 
            this.message.AutoSize = true;
            this.message.Location = new System.Drawing.Point(48, 267);
            this.message.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(50, 12);
            this.message.TabIndex = 7;
            this.message.Text = "message";
            // 
            // Cancel_btn
            // 
            this.Cancel_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Cancel_btn.Location = new System.Drawing.Point(638, 286);
            this.Cancel_btn.Margin = new System.Windows.Forms.Padding(2);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new System.Drawing.Size(76, 32);
            this.Cancel_btn.TabIndex = 12;
            this.Cancel_btn.Text = "戻る";
            this.Cancel_btn.UseVisualStyleBackColor = true;
            this.Cancel_btn.Click += new System.EventHandler(this.Cancel_btn_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(254, 8);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(291, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "クロス分析結果のロード";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // OK_btn
            // 
            this.OK_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.OK_btn.Location = new System.Drawing.Point(77, 286);
            this.OK_btn.Margin = new System.Windows.Forms.Padding(2);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new System.Drawing.Size(76, 32);
            this.OK_btn.TabIndex = 8;
            this.OK_btn.Text = "ロード";
            this.OK_btn.UseVisualStyleBackColor = true;
            this.OK_btn.Click += new System.EventHandler(this.OK_btn_Click);
            // 
            // chk1
            // 
            this.chk1.AutoSize = true;
            this.chk1.Location = new System.Drawing.Point(639, 43);
            this.chk1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(29, 12);
            this.chk1.TabIndex = 478;
            this.chk1.Text = "chk1";
            this.chk1.Visible = false;
            // 
            // reset_btn
            // 
            this.reset_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.reset_btn.Location = new System.Drawing.Point(498, 286);
            this.reset_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reset_btn.Name = "reset_btn";
            this.reset_btn.Size = new System.Drawing.Size(76, 32);
            this.reset_btn.TabIndex = 481;
            this.reset_btn.Text = "入力リセット";
            this.reset_btn.UseVisualStyleBackColor = true;
            this.reset_btn.Click += new System.EventHandler(this.reset_btn_Click);
            // 
            // loadcross
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(792, 326);
            this.Controls.Add(this.reset_btn);
            this.Controls.Add(this.chk1);
            this.Controls.Add(this.disp_btn);
            this.Controls.Add(this.sign);
            this.Controls.Add(this.memo);
            this.Controls.Add(this.datetime);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.delete_btn);
            this.Controls.Add(this.rename_btn);
            this.Controls.Add(this.listBox_name);
            this.Controls.Add(this.listBox_memo);
            this.Controls.Add(this.listBox_yymmdd);
            this.Controls.Add(this.sortflgname);
            this.Controls.Add(this.name_btn);
            this.Controls.Add(this.sortflgmemo);
            this.Controls.Add(this.sortflgnitiji);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.memo_btn);
            this.Controls.Add(this.datetime_btn);
            this.Controls.Add(this.selected);
            this.Controls.Add(this.parmlist);
            this.Controls.Add(this.message);
            this.Controls.Add(this.Cancel_btn);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.OK_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "loadcross";
            this.Text = "クロス分析結果ロード 指定画面";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button disp_btn;
        public System.Windows.Forms.TextBox sign;
        public System.Windows.Forms.TextBox memo;
        public System.Windows.Forms.TextBox datetime;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button delete_btn;
        private System.Windows.Forms.Button rename_btn;
        private System.Windows.Forms.ListBox listBox_name;
        private System.Windows.Forms.ListBox listBox_memo;
        private System.Windows.Forms.ListBox listBox_yymmdd;
        private System.Windows.Forms.Label sortflgname;
        private System.Windows.Forms.Button name_btn;
        private System.Windows.Forms.Label sortflgmemo;
        private System.Windows.Forms.Label sortflgnitiji;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Button memo_btn;
        private System.Windows.Forms.Button datetime_btn;
        private System.Windows.Forms.Label selected;
        private System.Windows.Forms.Label parmlist;
        private System.Windows.Forms.Label message;
        private System.Windows.Forms.Button Cancel_btn;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button OK_btn;
        private System.Windows.Forms.Label chk1;
        private System.Windows.Forms.Button reset_btn;
    }
}
