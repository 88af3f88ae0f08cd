namespace WindowsFormsApplication1
{
    partial class renamemodel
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
            this.newtextBox1 = new System.Windows.Forms.TextBox();
            this.sign = new System.Windows.Forms.TextBox();
            this.initname = new System.Windows.Forms.Label();
            this.datetime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.memo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.parmlist = new System.Windows.Forms.Label();
            this.message = new System.Windows.Forms.Label();
            this.Cancel_btn = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.OK_btn = new System.Windows.Forms.Button();
            this.initmemo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // newtextBox1
            // 
            this.newtextBox1.BackColor = System.Drawing.SystemColors.Info;
            this.newtextBox1.Location = new System.Drawing.Point(344, 199);
            this.newtextBox1.Margin = new System.Windows.Forms.Padding(2);
            this.newtextBox1.Name = "newtextBox1";
            this.newtextBox1.Size = new System.Drawing.Size(76, 19);
            this.newtextBox1.TabIndex = 452;
            this.newtextBox1.Text = "newtextBox1";
            this.newtextBox1.Visible = false;
            // 
            // sign
            // 
            this.sign.BackColor = System.Drawing.SystemColors.Info;
            this.sign.Location = new System.Drawing.Point(315, 178);
            this.sign.Margin = new System.Windows.Forms.Padding(2);
            this.sign.Name = "sign";
            this.sign.Size = new System.Drawing.Size(65, 19);
            this.sign.TabIndex = 451;
            this.sign.Text = "sign";
            this.sign.Visible = false;
            // 
            // initname
            // 
            this.initname.AutoSize = true;
            this.initname.Location = new System.Drawing.Point(345, 18);
            this.initname.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.initname.Name = "initname";
            this.initname.Size = new System.Drawing.Size(48, 12);
            this.initname.TabIndex = 450;
            this.initname.Text = "initname";
            this.initname.Visible = false;
            // 
            // datetime
            // 
            this.datetime.BackColor = System.Drawing.SystemColors.Control;
            this.datetime.Location = new System.Drawing.Point(256, 84);
            this.datetime.Margin = new System.Windows.Forms.Padding(2);
            this.datetime.Name = "datetime";
            this.datetime.ReadOnly = true;
            this.datetime.Size = new System.Drawing.Size(138, 19);
            this.datetime.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(254, 69);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "日時";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.Location = new System.Drawing.Point(20, 84);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(168, 19);
            this.textBox1.TabIndex = 2;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // memo
            // 
            this.memo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memo.BackColor = System.Drawing.SystemColors.Window;
            this.memo.Location = new System.Drawing.Point(20, 126);
            this.memo.Margin = new System.Windows.Forms.Padding(2);
            this.memo.Multiline = true;
            this.memo.Name = "memo";
            this.memo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.memo.Size = new System.Drawing.Size(375, 47);
            this.memo.TabIndex = 6;
            this.memo.Text = "memo";
            this.memo.TextChanged += new System.EventHandler(this.memo_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 111);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "必要であればメモを書き込んでください";
            // 
            // parmlist
            // 
            this.parmlist.AutoSize = true;
            this.parmlist.Location = new System.Drawing.Point(334, 44);
            this.parmlist.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.parmlist.Name = "parmlist";
            this.parmlist.Size = new System.Drawing.Size(46, 12);
            this.parmlist.TabIndex = 444;
            this.parmlist.Text = "parmlist";
            this.parmlist.Visible = false;
            // 
            // message
            // 
            this.message.AutoSize = true;
            this.message.Location = new System.Drawing.Point(16, 174);
            this.message.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(50, 12);
            this.message.TabIndex = 7;
            this.message.Text = "message";
            // 
            // Cancel_btn
            // 
            this.Cancel_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Cancel_btn.Location = new System.Drawing.Point(263, 199);
            this.Cancel_btn.Margin = new System.Windows.Forms.Padding(2);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new System.Drawing.Size(76, 32);
            this.Cancel_btn.TabIndex = 9;
            this.Cancel_btn.Text = "戻る";
            this.Cancel_btn.UseVisualStyleBackColor = true;
            this.Cancel_btn.Click += new System.EventHandler(this.Cancel_btn_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(92, 18);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(247, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "モデルの名前変更";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 69);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "名前";
            // 
            // OK_btn
            // 
            this.OK_btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.OK_btn.Location = new System.Drawing.Point(93, 199);
            this.OK_btn.Margin = new System.Windows.Forms.Padding(2);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new System.Drawing.Size(76, 32);
            this.OK_btn.TabIndex = 8;
            this.OK_btn.Text = "変更";
            this.OK_btn.UseVisualStyleBackColor = true;
            this.OK_btn.Click += new System.EventHandler(this.OK_btn_Click);
            // 
            // initmemo
            // 
            this.initmemo.AutoSize = true;
            this.initmemo.Location = new System.Drawing.Point(370, 30);
            this.initmemo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.initmemo.Name = "initmemo";
            this.initmemo.Size = new System.Drawing.Size(51, 12);
            this.initmemo.TabIndex = 453;
            this.initmemo.Text = "initmemo";
            this.initmemo.Visible = false;
            // 
            // renamemodel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(436, 248);
            this.Controls.Add(this.initmemo);
            this.Controls.Add(this.newtextBox1);
            this.Controls.Add(this.sign);
            this.Controls.Add(this.initname);
            this.Controls.Add(this.datetime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.memo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.parmlist);
            this.Controls.Add(this.message);
            this.Controls.Add(this.Cancel_btn);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OK_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "renamemodel";
            this.Text = "モデルリネーム 指定画面";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public System.Windows.Forms.TextBox newtextBox1;
        public System.Windows.Forms.TextBox sign;
        private System.Windows.Forms.Label initname;
        private System.Windows.Forms.TextBox datetime;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox memo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label parmlist;
        private System.Windows.Forms.Label message;
        private System.Windows.Forms.Button Cancel_btn;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button OK_btn;
        private System.Windows.Forms.Label initmemo;
    }
}
