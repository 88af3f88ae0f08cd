/*
 * Attaches, removes or drafts variable labels and value-label formats for a chosen analysis
 * dataset, by writing SAS program text and running it through an external batch file. The user
 * picks a dataset and one of four modes with radio buttons, and several near-identical
 * CheckedChanged and TextChanged handlers decide which inputs are visible and whether the run
 * button shows. submit_Click turns the chosen input into SAS code held in a hidden label, writes
 * it to pgm.sas, starts submit.bat and streams its output into the log box. Process_Exited and a
 * one-second timer then switch the run/interrupt button. Hidden labels carry state between
 * handlers, and most choices are saved to application settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Linq;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Form for label and format definition. Many hidden Label and TextBox controls (code,
    /// komokusu, chuudan, chk, result, errchk, check1, check2, Submit_time, Update0, inputtype) are
    /// used as string-valued state shared between event handlers rather than for display. The run
    /// button doubles as an interrupt button: its Text is "実行" while idle and "中断" while a job
    /// runs, and submit_Click branches on that caption.
    /// </summary>
    public class format_def : Form
    {
        /// <summary>
        /// Backing store for crossInstance. submit_Click sets it to this form just before opening
        /// the interrupt dialog, so code outside the form can reach this instance through the
        /// static property while the dialog is open.
        /// </summary>
        private static format_def _crossInstance;
        /// <summary>
        /// Designer container that owns timer1; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Assigned to event_DataReceived in submit_Click before the batch process starts.
        /// process_DataReceived passes it to Invoke, so it must be set before any output line
        /// arrives.
        /// </summary>
        public event MyEventHandler myEvent;

        /// <summary>
        /// Same shape as the framework's DataReceivedEventHandler, so a line of redirected process
        /// output can be forwarded unchanged through Control.Invoke.
        /// </summary>
        public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);

        /// <summary>
        /// Restores the last-used inputs from settings and derives the visible layout from them.
        /// Assigning Text and Checked values fires the wired handlers, so the order of these
        /// assignments matters: later assignments overwrite side effects of earlier ones.
        /// </summary>
        public format_def()
        {
            InitializeComponent();

            // Both helper paths sit directly in the configured root folder. For example, a root of
            // C:\root gives C:\root\pgm.sas, the generated program, and C:\root\submit.bat, the
            // runner that every SAS job in this form goes through.
            string curDir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            this.pgm_sas.Text = curDir + @"\pgm.sas";
            this.submit_bat.Text = curDir + @"\submit.bat";

            // Setting inputtype first fires inputtype_TextChanged, which checks the matching radio
            // button and so fires the radio handlers before any other field is restored.
            inputtype.Text = WindowsFormsApplication1.Properties.Settings.Default.format_def_inputtype;
            // Assigning data fires data_TextChanged. That handler clears csvnew and paints it
            // yellow, which is why csvnew is only restored further down, after this line.
            data.Text = WindowsFormsApplication1.Properties.Settings.Default.format_def_data;
            csvdata.Text = WindowsFormsApplication1.Properties.Settings.Default.format_def_csvdata;
            saspgm.Text = WindowsFormsApplication1.Properties.Settings.Default.format_def_saspgm;
            // check1 and check2 are hidden labels that hold the strings "true" or "false" for the
            // two remove checkboxes. Those strings, not the checkbox states, are what is saved to
            // settings.
            this.check1.Text = WindowsFormsApplication1.Properties.Settings.Default.format_def_remove_label;
            this.check2.Text = WindowsFormsApplication1.Properties.Settings.Default.format_def_remove_format;
            // disp_obs holds the display row limit as text, either a number or "MAX". The display
            // buttons read it to build their prompts and generated code.
            this.disp_obs.Text = WindowsFormsApplication1.Properties.Settings.Default.disp_obs;
            // Must come after the data assignment above, because data_TextChanged empties csvnew.
            csvnew.Text = WindowsFormsApplication1.Properties.Settings.Default.format_def_csvnew;
            // Selecting the saved value fires comboBox1_SelectedIndexChanged, which writes the
            // same value back to settings and saves them.
            comboBox1.SelectedItem = disp_obs.Text;

            varlabel_chk.Checked = WindowsFormsApplication1.Properties.Settings.Default.varlabel_chk;
            vallabel_chk.Checked = WindowsFormsApplication1.Properties.Settings.Default.vallabel_chk;
            // The setting is stored as the string "Y" or "N"; any other stored value leaves the
            // box unchecked.
            disp_modal.Checked = WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y";

            // The dataset file is expected at root\data\<name>\<name> followed by the configured
            // datatype suffix. If a saved name no longer has that file, all inputs are reset so
            // the form does not start on a missing dataset.
            if (data.Text != "" && !System.IO.File.Exists(curDir + @"\data\" + data.Text + @"\" + data.Text + Properties.Settings.Default.datatype))
            {
                // reset_Click clears data, csvdata and saspgm and forces csvdata mode, which also
                // fires data_TextChanged and the radio handlers.
                reset_Click(this, EventArgs.Empty);

                // After the reset, the controls of whichever mode is now checked are hidden,
                // because no dataset is selected and none of these inputs can be used yet.
                if (radio_csvdata.Checked)
                {
                    radio_csvdata.Visible = false;
                    csvdata.Visible = false;
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else if (radio_saspgm.Checked)
                {
                    radio_saspgm.Visible = false;
                    saspgm.Visible = false;
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else if (radio_remove.Checked)
                {
                    radio_remove.Visible = false;
                    remove_label.Visible = false;
                    remove_format.Visible = false;
                }
                else if (radio_newcsv.Checked)
                {
                    radio_newcsv.Visible = false;
                    this.csvnew.Visible = false;
                    this.maxcat.Visible = false;
                    this.csvnew_btn.Visible = false;
                }
            }

            // A saved CSV path that no longer exists is dropped, so the submit rule below treats
            // the CSV input as missing.
            if (csvdata.Text != "" && !System.IO.File.Exists(csvdata.Text))
            {
                csvdata.Text = "";
            }
            // Same check for the saved SAS program path.
            if (saspgm.Text != "" && !System.IO.File.Exists(saspgm.Text))
            {
                saspgm.Text = "";
            }

            // Yellow marks the dataset field as still required; white means a name is present.
            if (data.Text == "")
            {
                this.data.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                this.data.BackColor = System.Drawing.Color.White;
            }

            // Default upper limit on distinct values per variable for the new-definition draft; it
            // is not restored from settings.
            this.maxcat.Text = "50";
            // Setting Checked fires remove_label_CheckedChanged and remove_format_CheckedChanged,
            // which rewrite check1 and check2 with the same "true" or "false" strings read here.
            remove_label.Checked = this.check1.Text == "true";
            remove_format.Checked = this.check2.Text == "true";

            // No job is running yet, so the status text and run button start hidden and the log
            // box starts empty.
            this.status.Visible = false;
            this.submit.Visible = false;
            this.textBox1.Text = "";

            // Selects the radio button named by inputtype. The "newcsv" case is handled here
            // because inputtype_TextChanged maps only the other three values.
            if (inputtype.Text == "csvdata")
            {
                radio_csvdata.Checked = true;
            }
            else if (inputtype.Text == "saspgm")
            {
                radio_saspgm.Checked = true;
            }
            else if (inputtype.Text == "remove")
            {
                radio_remove.Checked = true;
            }
            else if (inputtype.Text == "newcsv")
            {
                radio_newcsv.Checked = true;
            }

            // The radio handlers fire only when a Checked value actually changes. This direct call
            // makes sure the layout, including the csvnew colour and button state, matches the
            // restored mode even when no radio changed.
            radio_newcsv_CheckedChanged(this, EventArgs.Empty);

            this.textBox1.Text = "";
            // Unlike data_TextChanged, this shows the view button whenever a name is present,
            // without checking that the file exists.
            this.datadisp_btn.Visible = data.Text != "";

            // The run button is shown only when a dataset is chosen and the checked mode has its
            // input: a CSV path, a SAS program path, or at least one remove checkbox.
            // New-definition mode never enables it.
            if (data.Text != "")
            {
                if ((radio_csvdata.Checked && csvdata.Text != "") ||
                     (radio_saspgm.Checked && saspgm.Text != "") ||
                    (radio_remove.Checked && (remove_label.Checked || remove_format.Checked)))
                {
                    submit.Visible = true;
                }
                else
                {
                    submit.Visible = false;
                }
            }
            else
            {
                submit.Visible = false;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran; disposing it also disposes
            // timer1.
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
            this.components = new System.ComponentModel.Container();
            this.code = new System.Windows.Forms.Label();
            this.komokusu = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.submit_bat = new System.Windows.Forms.TextBox();
            this.status = new System.Windows.Forms.Label();
            this.pgm_sas = new System.Windows.Forms.TextBox();
            this.remove_format = new System.Windows.Forms.CheckBox();
            this.chuudan = new System.Windows.Forms.Label();
            this.remove_label = new System.Windows.Forms.CheckBox();
            this.Submit_time = new System.Windows.Forms.Label();
            this.radio_remove = new System.Windows.Forms.RadioButton();
            this.fext = new System.Windows.Forms.Label();
            this.libdir = new System.Windows.Forms.Label();
            this.datadisp_btn = new System.Windows.Forms.Button();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.csvdisp_btn = new System.Windows.Forms.Button();
            this.radio_saspgm = new System.Windows.Forms.RadioButton();
            this.radio_csvdata = new System.Windows.Forms.RadioButton();
            this.data_btn = new System.Windows.Forms.Button();
            this.data = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.reset = new System.Windows.Forms.Button();
            this.Update0 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cancel = new System.Windows.Forms.Button();
            this.submit = new System.Windows.Forms.Button();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.saspgm_btn = new System.Windows.Forms.Button();
            this.saspgm = new System.Windows.Forms.TextBox();
            this.csvdata_btn = new System.Windows.Forms.Button();
            this.csvdata = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.inputtype = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.process1 = new System.Diagnostics.Process();
            this.chk = new System.Windows.Forms.Label();
            this.result = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.check2 = new System.Windows.Forms.Label();
            this.check1 = new System.Windows.Forms.Label();
            this.disp_obs = new System.Windows.Forms.Label();
            this.maxcat = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.csvedit_btn = new System.Windows.Forms.Button();
            this.sasedit_btn = new System.Windows.Forms.Button();
            this.csvnew_btn = new System.Windows.Forms.Button();
            this.radio_newcsv = new System.Windows.Forms.RadioButton();
            this.csvnew = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.errchk = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.varlabel_chk = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.vallabel_chk = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(448, 258);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(29, 12);
            this.code.TabIndex = 431;
            this.code.Text = "code";
            this.code.Visible = false;
            // 
            // komokusu
            // 
            this.komokusu.AutoSize = true;
            this.komokusu.Location = new System.Drawing.Point(380, 258);
            this.komokusu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.komokusu.Name = "komokusu";
            this.komokusu.Size = new System.Drawing.Size(56, 12);
            this.komokusu.TabIndex = 430;
            this.komokusu.Text = "komokusu";
            this.komokusu.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(54, 210);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(500, 48);
            this.label2.TabIndex = 18;
            this.label2.Text = "LABELステートメントのみ, または FORMATプロシジャとFORMATステートメント, または\r\nLABELステートメントとFORMATプロシジャとFORMATステートメント を含むプログラ" +
    "ムの入った\r\nSASプログラムファイルを指定してください.  それぞれ最後の指定を用いて変数ラベルと値ラベルを定義します\r\n\r\n";
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(555, 267);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(25, 19);
            this.submit_bat.TabIndex = 407;
            this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(574, 368);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 29;
            this.status.Text = "status";
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(482, 262);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(18, 19);
            this.pgm_sas.TabIndex = 408;
            this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // remove_format
            // 
            this.remove_format.AutoSize = true;
            this.remove_format.Location = new System.Drawing.Point(277, 271);
            this.remove_format.Name = "remove_format";
            this.remove_format.Size = new System.Drawing.Size(64, 16);
            this.remove_format.TabIndex = 21;
            this.remove_format.Text = "値ラベル";
            this.remove_format.UseVisualStyleBackColor = true;
            this.remove_format.CheckedChanged += new System.EventHandler(this.remove_format_CheckedChanged);
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(502, 262);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 409;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // remove_label
            // 
            this.remove_label.AutoSize = true;
            this.remove_label.Location = new System.Drawing.Point(181, 270);
            this.remove_label.Name = "remove_label";
            this.remove_label.Size = new System.Drawing.Size(76, 16);
            this.remove_label.TabIndex = 20;
            this.remove_label.Text = "変数ラベル";
            this.remove_label.UseVisualStyleBackColor = true;
            this.remove_label.CheckedChanged += new System.EventHandler(this.remove_label_CheckedChanged);
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(416, 274);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 411;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // radio_remove
            // 
            this.radio_remove.AutoSize = true;
            this.radio_remove.Location = new System.Drawing.Point(17, 270);
            this.radio_remove.Margin = new System.Windows.Forms.Padding(2);
            this.radio_remove.Name = "radio_remove";
            this.radio_remove.Size = new System.Drawing.Size(144, 16);
            this.radio_remove.TabIndex = 19;
            this.radio_remove.TabStop = true;
            this.radio_remove.Text = "対象データから定義を除く";
            this.radio_remove.UseVisualStyleBackColor = true;
            this.radio_remove.CheckedChanged += new System.EventHandler(this.radio_remove_CheckedChanged);
            // 
            // fext
            // 
            this.fext.AutoSize = true;
            this.fext.Location = new System.Drawing.Point(620, 267);
            this.fext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.fext.Name = "fext";
            this.fext.Size = new System.Drawing.Size(25, 12);
            this.fext.TabIndex = 424;
            this.fext.Text = "fext";
            this.fext.Visible = false;
            // 
            // libdir
            // 
            this.libdir.AutoSize = true;
            this.libdir.Location = new System.Drawing.Point(473, 274);
            this.libdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.libdir.Name = "libdir";
            this.libdir.Size = new System.Drawing.Size(30, 12);
            this.libdir.TabIndex = 423;
            this.libdir.Text = "libdir";
            this.libdir.Visible = false;
            // 
            // datadisp_btn
            // 
            this.datadisp_btn.Location = new System.Drawing.Point(240, 81);
            this.datadisp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.datadisp_btn.Name = "datadisp_btn";
            this.datadisp_btn.Size = new System.Drawing.Size(45, 20);
            this.datadisp_btn.TabIndex = 5;
            this.datadisp_btn.Text = "表示";
            this.datadisp_btn.UseVisualStyleBackColor = true;
            this.datadisp_btn.Click += new System.EventHandler(this.datadisp_btn_Click);
            // 
            // sasdisp_btn
            // 
            this.sasdisp_btn.Location = new System.Drawing.Point(620, 184);
            this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn.Name = "sasdisp_btn";
            this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn.TabIndex = 16;
            this.sasdisp_btn.Text = "表示";
            this.sasdisp_btn.UseVisualStyleBackColor = true;
            this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
            // 
            // csvdisp_btn
            // 
            this.csvdisp_btn.Location = new System.Drawing.Point(621, 114);
            this.csvdisp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.csvdisp_btn.Name = "csvdisp_btn";
            this.csvdisp_btn.Size = new System.Drawing.Size(45, 20);
            this.csvdisp_btn.TabIndex = 10;
            this.csvdisp_btn.Text = "表示";
            this.csvdisp_btn.UseVisualStyleBackColor = true;
            this.csvdisp_btn.Click += new System.EventHandler(this.csvdisp_btn_Click);
            // 
            // radio_saspgm
            // 
            this.radio_saspgm.AutoSize = true;
            this.radio_saspgm.Location = new System.Drawing.Point(17, 186);
            this.radio_saspgm.Margin = new System.Windows.Forms.Padding(2);
            this.radio_saspgm.Name = "radio_saspgm";
            this.radio_saspgm.Size = new System.Drawing.Size(124, 16);
            this.radio_saspgm.TabIndex = 13;
            this.radio_saspgm.TabStop = true;
            this.radio_saspgm.Text = "SASプログラムファイル";
            this.radio_saspgm.UseVisualStyleBackColor = true;
            this.radio_saspgm.CheckedChanged += new System.EventHandler(this.radio_saspgm_CheckedChanged);
            // 
            // radio_csvdata
            // 
            this.radio_csvdata.AutoSize = true;
            this.radio_csvdata.Location = new System.Drawing.Point(17, 116);
            this.radio_csvdata.Margin = new System.Windows.Forms.Padding(2);
            this.radio_csvdata.Name = "radio_csvdata";
            this.radio_csvdata.Size = new System.Drawing.Size(168, 16);
            this.radio_csvdata.TabIndex = 7;
            this.radio_csvdata.TabStop = true;
            this.radio_csvdata.Text = "ラベル定義ファイル (CSV形式)";
            this.radio_csvdata.UseVisualStyleBackColor = true;
            this.radio_csvdata.CheckedChanged += new System.EventHandler(this.radio_csvdata_CheckedChanged);
            // 
            // data_btn
            // 
            this.data_btn.Location = new System.Drawing.Point(185, 81);
            this.data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.data_btn.Name = "data_btn";
            this.data_btn.Size = new System.Drawing.Size(45, 20);
            this.data_btn.TabIndex = 4;
            this.data_btn.Text = "...";
            this.data_btn.UseVisualStyleBackColor = true;
            this.data_btn.Click += new System.EventHandler(this.data_btn_Click);
            // 
            // data
            // 
            this.data.BackColor = System.Drawing.Color.White;
            this.data.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data.Location = new System.Drawing.Point(92, 82);
            this.data.Margin = new System.Windows.Forms.Padding(2);
            this.data.MaxLength = 32;
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.Size = new System.Drawing.Size(93, 19);
            this.data.TabIndex = 3;
            this.data.TextChanged += new System.EventHandler(this.data_TextChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label31.Location = new System.Drawing.Point(15, 85);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(57, 12);
            this.label31.TabIndex = 2;
            this.label31.Text = "対象データ";
            // 
            // reset
            // 
            this.reset.Location = new System.Drawing.Point(596, 9);
            this.reset.Margin = new System.Windows.Forms.Padding(2);
            this.reset.Name = "reset";
            this.reset.Size = new System.Drawing.Size(123, 19);
            this.reset.TabIndex = 1;
            this.reset.Text = "入力指定のリセット";
            this.reset.UseVisualStyleBackColor = true;
            this.reset.Click += new System.EventHandler(this.reset_Click);
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(584, 270);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 412;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(13, 437);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(707, 142);
            this.textBox1.TabIndex = 34;
            this.textBox1.Text = "textBox1";
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(662, 390);
            this.cancel.Margin = new System.Windows.Forms.Padding(2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 32;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(562, 390);
            this.submit.Margin = new System.Windows.Forms.Padding(2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 31;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox2.ForeColor = System.Drawing.Color.Black;
            this.richTextBox2.Location = new System.Drawing.Point(93, 15);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox2.Size = new System.Drawing.Size(495, 42);
            this.richTextBox2.TabIndex = 0;
            this.richTextBox2.TabStop = false;
            this.richTextBox2.Text = "分析データに変数ラベルと値ラベルを定義";
            this.richTextBox2.ZoomFactor = 2.5F;
            // 
            // saspgm_btn
            // 
            this.saspgm_btn.Location = new System.Drawing.Point(565, 184);
            this.saspgm_btn.Margin = new System.Windows.Forms.Padding(2);
            this.saspgm_btn.Name = "saspgm_btn";
            this.saspgm_btn.Size = new System.Drawing.Size(45, 20);
            this.saspgm_btn.TabIndex = 15;
            this.saspgm_btn.Text = "...";
            this.saspgm_btn.UseVisualStyleBackColor = true;
            this.saspgm_btn.Click += new System.EventHandler(this.saspgm_btn_Click);
            // 
            // saspgm
            // 
            this.saspgm.BackColor = System.Drawing.Color.White;
            this.saspgm.Location = new System.Drawing.Point(185, 185);
            this.saspgm.Margin = new System.Windows.Forms.Padding(2);
            this.saspgm.MaxLength = 32;
            this.saspgm.Name = "saspgm";
            this.saspgm.ReadOnly = true;
            this.saspgm.Size = new System.Drawing.Size(380, 19);
            this.saspgm.TabIndex = 14;
            this.saspgm.TextChanged += new System.EventHandler(this.saspgm_TextChanged);
            // 
            // csvdata_btn
            // 
            this.csvdata_btn.Location = new System.Drawing.Point(566, 114);
            this.csvdata_btn.Margin = new System.Windows.Forms.Padding(2);
            this.csvdata_btn.Name = "csvdata_btn";
            this.csvdata_btn.Size = new System.Drawing.Size(45, 20);
            this.csvdata_btn.TabIndex = 9;
            this.csvdata_btn.Text = "...";
            this.csvdata_btn.UseVisualStyleBackColor = true;
            this.csvdata_btn.Click += new System.EventHandler(this.csvdata_btn_Click);
            // 
            // csvdata
            // 
            this.csvdata.BackColor = System.Drawing.Color.White;
            this.csvdata.Location = new System.Drawing.Point(185, 114);
            this.csvdata.Margin = new System.Windows.Forms.Padding(2);
            this.csvdata.MaxLength = 32;
            this.csvdata.Name = "csvdata";
            this.csvdata.ReadOnly = true;
            this.csvdata.Size = new System.Drawing.Size(381, 19);
            this.csvdata.TabIndex = 8;
            this.csvdata.TextChanged += new System.EventHandler(this.csvdata_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.inputtype);
            this.panel1.Location = new System.Drawing.Point(13, 111);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(22, 234);
            this.panel1.TabIndex = 6;
            // 
            // inputtype
            // 
            this.inputtype.Location = new System.Drawing.Point(2, 25);
            this.inputtype.Margin = new System.Windows.Forms.Padding(2);
            this.inputtype.Name = "inputtype";
            this.inputtype.Size = new System.Drawing.Size(15, 19);
            this.inputtype.TabIndex = 0;
            this.inputtype.Text = "inputtype";
            this.inputtype.Visible = false;
            this.inputtype.TextChanged += new System.EventHandler(this.inputtype_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(51, 139);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(416, 60);
            this.label1.TabIndex = 12;
            this.label1.Text = "{ 変数名, 変数ラベル, 値, 値ラベル } の順に、この4項目を並べたCSVファイル、 または\r\n変数ごとに最初の行に { 変数名, 変数ラベル }、 次の" +
    "行から { 値, 値ラベル } を記載し、\r\n変数間にブランク行を挿入したCSVファイルを指定してください\r\n\r\n\r\n";
            // 
            // dlgFileOpen
            // 
            this.dlgFileOpen.DefaultExt = "csv";
            this.dlgFileOpen.Filter = "csvファイル|*.csv";
            this.dlgFileOpen.InitialDirectory = "C:\\Program Files";
            this.dlgFileOpen.RestoreDirectory = true;
            this.dlgFileOpen.Title = "CSV形式分析対象入力データファイル(*.csv)を選択してください";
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
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(646, 42);
            this.chk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(23, 12);
            this.chk.TabIndex = 512;
            this.chk.Text = "chk";
            this.chk.Visible = false;
            // 
            // result
            // 
            this.result.AutoSize = true;
            this.result.Location = new System.Drawing.Point(676, 39);
            this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(34, 12);
            this.result.TabIndex = 511;
            this.result.Text = "result";
            this.result.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // check2
            // 
            this.check2.AutoSize = true;
            this.check2.Location = new System.Drawing.Point(628, 80);
            this.check2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.check2.Name = "check2";
            this.check2.Size = new System.Drawing.Size(41, 12);
            this.check2.TabIndex = 514;
            this.check2.Text = "check2";
            this.check2.Visible = false;
            // 
            // check1
            // 
            this.check1.AutoSize = true;
            this.check1.Location = new System.Drawing.Point(622, 70);
            this.check1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.check1.Name = "check1";
            this.check1.Size = new System.Drawing.Size(41, 12);
            this.check1.TabIndex = 513;
            this.check1.Text = "check1";
            this.check1.Visible = false;
            // 
            // disp_obs
            // 
            this.disp_obs.AutoSize = true;
            this.disp_obs.Location = new System.Drawing.Point(676, 53);
            this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_obs.Name = "disp_obs";
            this.disp_obs.Size = new System.Drawing.Size(48, 12);
            this.disp_obs.TabIndex = 625;
            this.disp_obs.Text = "disp_obs";
            this.disp_obs.Visible = false;
            // 
            // maxcat
            // 
            this.maxcat.FormattingEnabled = true;
            this.maxcat.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.maxcat.Location = new System.Drawing.Point(416, 309);
            this.maxcat.Margin = new System.Windows.Forms.Padding(2);
            this.maxcat.Name = "maxcat";
            this.maxcat.Size = new System.Drawing.Size(45, 20);
            this.maxcat.TabIndex = 26;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(334, 312);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 12);
            this.label3.TabIndex = 25;
            this.label3.Text = "カテゴリ数上限";
            // 
            // csvedit_btn
            // 
            this.csvedit_btn.Location = new System.Drawing.Point(679, 114);
            this.csvedit_btn.Margin = new System.Windows.Forms.Padding(2);
            this.csvedit_btn.Name = "csvedit_btn";
            this.csvedit_btn.Size = new System.Drawing.Size(45, 20);
            this.csvedit_btn.TabIndex = 11;
            this.csvedit_btn.Text = "編集";
            this.csvedit_btn.UseVisualStyleBackColor = true;
            this.csvedit_btn.Click += new System.EventHandler(this.csvedit_btn_Click);
            // 
            // sasedit_btn
            // 
            this.sasedit_btn.Location = new System.Drawing.Point(678, 184);
            this.sasedit_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sasedit_btn.Name = "sasedit_btn";
            this.sasedit_btn.Size = new System.Drawing.Size(45, 20);
            this.sasedit_btn.TabIndex = 17;
            this.sasedit_btn.Text = "編集";
            this.sasedit_btn.UseVisualStyleBackColor = true;
            this.sasedit_btn.Click += new System.EventHandler(this.sasedit_btn_Click);
            // 
            // csvnew_btn
            // 
            this.csvnew_btn.Location = new System.Drawing.Point(484, 308);
            this.csvnew_btn.Margin = new System.Windows.Forms.Padding(2);
            this.csvnew_btn.Name = "csvnew_btn";
            this.csvnew_btn.Size = new System.Drawing.Size(182, 20);
            this.csvnew_btn.TabIndex = 27;
            this.csvnew_btn.Text = "新規定義下書きファイルをオープン";
            this.csvnew_btn.UseVisualStyleBackColor = true;
            this.csvnew_btn.Click += new System.EventHandler(this.csvnew_btn_Click);
            // 
            // radio_newcsv
            // 
            this.radio_newcsv.AutoSize = true;
            this.radio_newcsv.Location = new System.Drawing.Point(17, 310);
            this.radio_newcsv.Margin = new System.Windows.Forms.Padding(2);
            this.radio_newcsv.Name = "radio_newcsv";
            this.radio_newcsv.Size = new System.Drawing.Size(154, 16);
            this.radio_newcsv.TabIndex = 22;
            this.radio_newcsv.TabStop = true;
            this.radio_newcsv.Text = "新規定義作成 (CSV形式)";
            this.radio_newcsv.UseVisualStyleBackColor = true;
            this.radio_newcsv.CheckedChanged += new System.EventHandler(this.radio_newcsv_CheckedChanged);
            // 
            // csvnew
            // 
            this.csvnew.BackColor = System.Drawing.Color.White;
            this.csvnew.Location = new System.Drawing.Point(217, 309);
            this.csvnew.Margin = new System.Windows.Forms.Padding(2);
            this.csvnew.MaxLength = 32;
            this.csvnew.Name = "csvnew";
            this.csvnew.Size = new System.Drawing.Size(93, 19);
            this.csvnew.TabIndex = 24;
            this.csvnew.TextChanged += new System.EventHandler(this.csvnew_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(178, 312);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "名前";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(54, 339);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(412, 36);
            this.label5.TabIndex = 28;
            this.label5.Text = "変数ごとに最初の行に { 変数名, 変数ラベル}、 次の行から { 値, 値ラベル } を記載し、\r\n変数間に" +
    "ブランク行を挿入した形式のCSVファイルを作成します. \r\n分析ディレクトリの下の SAMPLE フォルダ に保存されます.";
            // 
            // errchk
            // 
            this.errchk.AutoSize = true;
            this.errchk.Location = new System.Drawing.Point(616, 236);
            this.errchk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.errchk.Name = "errchk";
            this.errchk.Size = new System.Drawing.Size(37, 12);
            this.errchk.TabIndex = 649;
            this.errchk.Text = "errchk";
            this.errchk.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(10, 424);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 12);
            this.label6.TabIndex = 33;
            this.label6.Text = "[ログ]";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.disp_modal);
            this.panel2.Controls.Add(this.varlabel_chk);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.vallabel_chk);
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Location = new System.Drawing.Point(56, 385);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(459, 46);
            this.panel2.TabIndex = 30;
            // 
            // disp_modal
            // 
            this.disp_modal.AutoSize = true;
            this.disp_modal.Location = new System.Drawing.Point(236, 29);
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
            this.varlabel_chk.Location = new System.Drawing.Point(236, 8);
            this.varlabel_chk.Margin = new System.Windows.Forms.Padding(2);
            this.varlabel_chk.Name = "varlabel_chk";
            this.varlabel_chk.Size = new System.Drawing.Size(110, 16);
            this.varlabel_chk.TabIndex = 0;
            this.varlabel_chk.Text = "変数ラベルの表示";
            this.varlabel_chk.UseVisualStyleBackColor = true;
            this.varlabel_chk.CheckedChanged += new System.EventHandler(this.varlabel_chk_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 10);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(134, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "表示するデータ件数の上限";
            // 
            // vallabel_chk
            // 
            this.vallabel_chk.AutoSize = true;
            this.vallabel_chk.Location = new System.Drawing.Point(356, 8);
            this.vallabel_chk.Margin = new System.Windows.Forms.Padding(2);
            this.vallabel_chk.Name = "vallabel_chk";
            this.vallabel_chk.Size = new System.Drawing.Size(98, 16);
            this.vallabel_chk.TabIndex = 1;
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
            this.comboBox1.TabIndex = 3;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // format_def
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(733, 588);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.errchk);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.radio_newcsv);
            this.Controls.Add(this.csvnew);
            this.Controls.Add(this.csvnew_btn);
            this.Controls.Add(this.sasedit_btn);
            this.Controls.Add(this.csvedit_btn);
            this.Controls.Add(this.maxcat);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.check2);
            this.Controls.Add(this.check1);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.result);
            this.Controls.Add(this.code);
            this.Controls.Add(this.komokusu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.submit_bat);
            this.Controls.Add(this.status);
            this.Controls.Add(this.pgm_sas);
            this.Controls.Add(this.remove_format);
            this.Controls.Add(this.chuudan);
            this.Controls.Add(this.remove_label);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.radio_remove);
            this.Controls.Add(this.fext);
            this.Controls.Add(this.libdir);
            this.Controls.Add(this.datadisp_btn);
            this.Controls.Add(this.sasdisp_btn);
            this.Controls.Add(this.csvdisp_btn);
            this.Controls.Add(this.radio_saspgm);
            this.Controls.Add(this.radio_csvdata);
            this.Controls.Add(this.data_btn);
            this.Controls.Add(this.data);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.reset);
            this.Controls.Add(this.Update0);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.submit);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.saspgm_btn);
            this.Controls.Add(this.saspgm);
            this.Controls.Add(this.csvdata_btn);
            this.Controls.Add(this.csvdata);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "format_def";
            this.Text = "ラベル・フォーマット 指定画面";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Holds the generated SAS program text between building it in submit_Click and writing it
        /// to pgm.sas.
        /// </summary>
        private System.Windows.Forms.Label code;
        /// <summary>
        /// Holds the comma-separated field count of the label CSV's first line, as text, for the
        /// format check in submit_Click.
        /// </summary>
        private System.Windows.Forms.Label komokusu;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Full path of the batch file that runs pgm.sas. Every generated program in this form is
        /// executed by starting this file.
        /// </summary>
        private System.Windows.Forms.TextBox submit_bat;
        private System.Windows.Forms.Label status;
        /// <summary>
        /// Full path of the generated program file. Each action overwrites it before starting the
        /// batch file.
        /// </summary>
        private System.Windows.Forms.TextBox pgm_sas;
        private System.Windows.Forms.CheckBox remove_format;
        /// <summary>
        /// "Y" once the interrupt dialog has been opened for the current job, "N" when a job
        /// starts. Process_Exited reads it to decide whether to dispose that dialog.
        /// </summary>
        private System.Windows.Forms.Label chuudan;
        private System.Windows.Forms.CheckBox remove_label;
        /// <summary>
        /// Start time of the running job as text; it is compared with the dataset's last write time
        /// to tell whether the job updated the data.
        /// </summary>
        private System.Windows.Forms.Label Submit_time;
        private System.Windows.Forms.RadioButton radio_remove;
        private System.Windows.Forms.Label fext;
        private System.Windows.Forms.Label libdir;
        private System.Windows.Forms.Button datadisp_btn;
        private System.Windows.Forms.Button sasdisp_btn;
        private System.Windows.Forms.Button csvdisp_btn;
        private System.Windows.Forms.RadioButton radio_saspgm;
        private System.Windows.Forms.RadioButton radio_csvdata;
        private System.Windows.Forms.Button data_btn;
        private System.Windows.Forms.TextBox data;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button reset;
        /// <summary>
        /// Fixed timestamp text used by Process_Exited in place of the file time when the dataset
        /// file is missing.
        /// </summary>
        private System.Windows.Forms.Label Update0;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button submit;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.Button saspgm_btn;
        private System.Windows.Forms.TextBox saspgm;
        private System.Windows.Forms.Button csvdata_btn;
        private System.Windows.Forms.TextBox csvdata;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Hidden mode name ("csvdata", "saspgm", "remove" or "newcsv"). The layout handlers write
        /// it, and it is saved to settings.
        /// </summary>
        private System.Windows.Forms.TextBox inputtype;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Diagnostics.Process process1;
        /// <summary>
        /// "0" after a job starts and "1" after the first timer tick or the job's exit; timer1_Tick
        /// acts only while it is "0".
        /// </summary>
        private System.Windows.Forms.Label chk;
        /// <summary>
        /// "N" while a job is running normally. The textBoxText property writes this label, and
        /// submit_Click kills the job only when it reads "Y" after the interrupt dialog closes.
        /// </summary>
        private System.Windows.Forms.Label result;
        /// <summary>
        /// Designer timer whose Tick is wired to timer1_Tick. submit_Click also creates its own
        /// timer with the same handler for each run.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Mirrors remove_format as "true" or "false" for persistence.
        /// </summary>
        private System.Windows.Forms.Label check2;
        /// <summary>
        /// Mirrors remove_label as "true" or "false" for persistence.
        /// </summary>
        private System.Windows.Forms.Label check1;
        /// <summary>
        /// Display row limit text shared by csvdisp_btn_Click, sasdisp_btn_Click and
        /// datadisp_btn_Click.
        /// </summary>
        private System.Windows.Forms.Label disp_obs;
        private System.Windows.Forms.ComboBox maxcat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button sasedit_btn;
        private System.Windows.Forms.Button csvedit_btn;
        private System.Windows.Forms.Button csvnew_btn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radio_newcsv;
        private System.Windows.Forms.TextBox csvnew;
        /// <summary>
        /// "0" at the start of each submit; set to "1" when the chosen input fails validation,
        /// which stops the job from starting.
        /// </summary>
        private System.Windows.Forms.Label errchk;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox varlabel_chk;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox vallabel_chk;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox disp_modal;

        /// <summary>
        /// Form の唯一のインスタンスを取得します。
        /// </summary>
        public static format_def crossInstance
        {
            // A static slot, so only the most recently assigned form is reachable through it.
            set { _crossInstance = value; }
            get { return _crossInstance; }
        }

        /// <summary>
        /// テキストボックスのテキスト。
        /// </summary>
        public string textBoxText
        {
            // Reads and writes the hidden result label, not the visible log box. This is the
            // channel through which a "Y" or "N" answer can reach submit_Click.
            set { result.Text = value; }
            get { return result.Text; }
        }
        
        /// <summary>
        /// Handles both captions of the run button. With "実行" it validates the chosen input, builds
        /// SAS code into the code label, saves settings, writes pgm.sas and starts submit.bat
        /// asynchronously. With "中断" it opens the interrupt dialog and, on a "Y" result, kills the
        /// job's processes and reports whether the dataset was still updated.
        /// </summary>
        private void submit_Click(object sender, EventArgs e)
        {
            // Cleared on every click; only the validation branches below set it to "1".
            errchk.Text = "0";

            if (radio_csvdata.Checked && csvdata.Text != "")
            {
                string str;
                System.Collections.ArrayList arr = new System.Collections.ArrayList();
                // Opened with FileShare.ReadWrite so the CSV can still be read while another
                // program, such as the editor started by csvedit_btn, holds it open. The file is
                // always decoded as UTF-8 here.
                using (FileStream fs = new FileStream(csvdata.Text, FileMode.Open,
                    System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("UTF-8")))
                {
                    // Every line is buffered so the line count and the first line can be checked
                    // before any SAS code is built.
                    while ((str = sr.ReadLine()) != null)
                    {
                        arr.Add(str);
                    }

                    // An empty file or a single line is rejected: at least a header line and one
                    // further line are needed, and errchk stops the run.
                    if (arr.Count <= 1)
                    {
                        this.textBox1.Text = "";
                        textBox1.AppendText("\r\n" + string.Format(" エラー: csvdata={0}", csvdata.Text) + " 指定したファイルには 1行のデータしか存在しません! \r\n");
                        this.sasdisp_btn.Visible = true;
                        this.sasedit_btn.Visible = true;
                        this.Refresh();
                        errchk.Text = "1";
                    }
                    else
                    {
                        // Counts fields by splitting the first line on commas. "AGE,Age
                        // group,1,Under 20" gives 4, "AGE,Age group" gives 2, and "AGE,Age group,"
                        // gives 3 because the trailing comma adds an empty field. Quoted commas
                        // are counted too.
                        string[] space = arr[0].ToString().Split(',');
                        this.komokusu.Text = space.Count().ToString();

                        // Only the two layouts described on the form are accepted: four fields per
                        // row, or two fields with blank-line separators.
                        if (komokusu.Text != "2" && komokusu.Text != "4")
                        {
                            this.textBox1.Text = "";
                            textBox1.AppendText("\r\n" + string.Format(" エラー: csvdata={0} ファイルの項目数が {1} となっています.", csvdata.Text, komokusu.Text) + " カンマ(,)の数でチェックされる項目数は 2 または 4 でなければなりません! \r\n");
                            this.sasdisp_btn.Visible = true;
                            this.sasedit_btn.Visible = true;
                            this.Refresh();
                            errchk.Text = "1";
                        }
                    }
                }

                // Repeats the validation so code is built only for an accepted file; on error, the
                // code label keeps whatever text it held before.
                if (arr.Count > 1 && (komokusu.Text == "2" || komokusu.Text=="4"))
                {
                    // Four-field layout: proc import with getnames=no names the columns VAR1 to
                    // VAR4. The first row of each run of equal VAR1 values gets a sequence number
                    // no and goes to _varlabel (name and label). Every row goes to _label2 holding
                    // no, VAR3 (value) and VAR4 (value label).
                    if (komokusu.Text == "4")
                    {
                        this.code.Text = "libname data \"" + WindowsFormsApplication1.Properties.Settings.Default.rootfolder + @"\data\" + data.Text + "\";\r\n" +
                            "proc import datafile=\"" + csvdata.Text + "\" out=_label1 replace;getnames=no;guessingrows=10000;run;\r\n" +
                            "data _varlabel(keep=no VAR1 VAR2) _label2(drop=VAR1 VAR2);set _label1;by VAR1 notsorted;\r\n" +
                            "if first.VAR1 and VAR1 ne '' then do;no+1;output _varlabel;end;output _label2;run;\r\n";
                    }
                    else if (komokusu.Text == "2")
                    {
                        // Two-field layout: a non-empty VAR1 row directly after a blank row, or at
                        // the top, starts a new variable. That row is numbered and sent to
                        // _varlabel; the other rows go to _label2 with VAR1 and VAR2 renamed to
                        // VAR3 and VAR4, so both layouts end in the same shape.
                        this.code.Text = "libname data \"" + WindowsFormsApplication1.Properties.Settings.Default.rootfolder + @"\data\" + data.Text + "\";\r\n" +
                            "proc import datafile=\"" + csvdata.Text + "\" out=_label1 replace;getnames=no;guessingrows=10000;run;\r\n" +
                            "data _label;set _label1;if VAR1 ne '' then blank='0';else blank='1';run;" +
                            "data _varlabel _label2(rename=(VAR1=VAR3 VAR2=VAR4));set _label;\r\n" +
                            "by blank notsorted;if first.blank and blank='0' then do;no+1;\r\n" +
                            "output _varlabel;end;else output _label2;drop blank;run;";
                    }
                    // Shared tail. Rows are merged back by no, and a variable with exactly one
                    // merged row is typed N. Value formats are built only for type C variables
                    // that are character in the dataset (proc contents type=2). Each format is
                    // named D, today's date, underscore, no, F, and is stored in both the data and
                    // work libraries. Macro variables L1..Ln and F1..Fm hold label and format
                    // assignments that %repnum applies one proc datasets step at a time.
                    this.code.Text = this.code.Text +
                        "options nofmterr;\r\n" +
                        "data _label3;merge _label2 _varlabel;by no;run;\r\n" +
                        "proc freq data=_label3;tables no/noprint out=no;run;\r\n" +
                        "data _label4;merge _label3 no;by no;if count=1 then type='N';else type='C';run;\r\n" +
                        "data _varlabel2;merge _varlabel(in=in1) no;by no;if in1;if count=1 then type='N';else type='C';length name $32;" +
                          "name=upcase(VAR1);run;\r\n" +
                        "data _cntl;length start end $256;set _label4(where=(type='C'));fmtname=compress('D'||put(today(),yymmdd6.)||'_'||put(no,best12.)||'F');" +
                          "type='C';\r\nstart=left(trim(VAR3));end=start;" +
                          "label=left(trim(VAR4));if label='' then delete;" +
                          "length name $32;name=upcase(VAR1);run;\r\n" +
                        "proc contents data=data." + data.Text + " noprint out=_charvar(keep=name type where=(type=2));run;\r\n" +
                        "data _charvar2;set _charvar;name=upcase(name);keep name;run;\r\nproc sort data=_charvar2;by name;run;proc sort data=_cntl;by name;run;\r\n" +
                        "data _cntl;merge _cntl _charvar2(in=in1);by name;if in1 and fmtname ne '';run;proc sort data=_varlabel2;by name;run;\r\n" +
                        "data _varlabel2;merge _varlabel2(in=in2) _charvar2(in=in1);by name;if in2;if in1 then type='C';else type='N';run;\r\n" +
                        "proc format cntlin=_cntl library=data;run;\r\nproc format cntlin=_cntl library=work;run;\r\n" +
                        "data _null_;set _varlabel2 end=eee;length varlabel $291;\r\n" +
                        "varlabel=trim(VAR1)||'=\"'||trim(VAR2)||'\"';\r\n" +
                        "x=compress('L'||put(_n_,5.));call symput(x,varlabel);\r\n" +
                        "if eee then call symput('var_num',compress(put(_n_,5.)));run;\r\n" +
                        "data _cntl2;set _cntl;by fmtname notsorted;if first.fmtname;run;" +
                        "data _null_;set _cntl2(where=(type='C')) end=eee;length formats $60;\r\n" +
                        "formats=trim(VAR1)||' $'||compress('D'||put(today(),yymmdd6.)||'_'||put(no,best12.)||'F.');\r\n" +
                        "x=compress('F'||put(_n_,5.));call symput(x,formats);\r\n" +
                        "if eee then call symput('num',compress(put(_n_,5.)));run;\r\n" +
                        @"%macro repnum;%do i=1 %to &var_num;" + "\r\n" +
                        "proc datasets nolist library=data;modify " + data.Text + ";label &&L&i.;run;quit;\r\n" +
                        "%end;%do i=1 %to &num;\r\n" +
                        "proc datasets nolist library=data;modify " + data.Text + ";format &&F&i.;run;quit;\r\n" +
                        @"%end;%mend repnum;" + "\r\n%repnum";
                }
            }
            else if (radio_saspgm.Checked && saspgm.Text != "")
            {
                // SAS program mode: the file is read in the configured settings encoding, not
                // UTF-8, and scanned for the last LABEL statement, the last PROC FORMAT step and
                // the last FORMAT statement.
                string str;
                string text = "";
                System.Collections.ArrayList arr = new System.Collections.ArrayList();
                using (FileStream fs = new FileStream(saspgm.Text, FileMode.Open,
                    System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                using (StreamReader sr = new StreamReader(fs,
                    System.Text.Encoding.GetEncoding(WindowsFormsApplication1.Properties.Settings.Default.settei_encoding)))
                {
                    while ((str = sr.ReadLine()) != null)
                    {
                        arr.Add(str);
                    }

                    // Joining lines with a space turns the program into one string, so statements
                    // that span several lines are kept whole once the text is split on semicolons.
                    for (int i = 0; i < arr.Count; i++)
                    {
                        text = text + arr[i] + " ";
                    }
                }

                // Each start index stays -1 when its statement is absent, and the matching text
                // stays empty; the selection logic further down tests for those empty strings.
                string label = "";
                string format = "";
                string format_proc = "";
                int start_label = -1;
                int end_label = -1;
                int start_format = -1;
                int end_format = -1;
                int start_format_proc = -1;
                int end_format_proc = -1;

                // Splits into statements on every semicolon, including semicolons inside quoted
                // strings or comments.
                string[] space = text.Split(';');
                for (int i = 0; i < space.Count(); i++)
                {
                    // Uppercases and removes all spaces before matching, so "Proc  Format" becomes
                    // "PROCFORMAT" and " label x='X'" becomes "LABELX='X'". Each later match
                    // overwrites the index, so the last occurrence of each statement wins.
                    string string1 = space[i].ToUpper().Replace(" ", "");
                    if (string1.Length >= 5 && string1.Substring(0, 5) == "LABEL")
                    {
                        start_label =i;
                    }
                    else if (string1.Length >= 10 && string1.Substring(0, 10) == "PROCFORMAT")
                    {
                        // PROCFORMAT is tested before FORMAT, so a "proc format" statement is not
                        // taken as a FORMAT statement.
                        start_format_proc = i;
                    }
                    else if (string1.Length >= 6 && string1.Substring(0, 6) == "FORMAT")
                    {
                        start_format = i;
                    }

                }

                // The LABEL text runs from its start statement up to the statement before the next
                // one that begins with RUN, QUIT, DATA or PROC. Other statements in between, such
                // as a FORMAT statement, are included in the range.
                if (start_label >= 0)
                {
                    // With no terminator found, the range runs to the last statement; the clamp
                    // below brings space.Count() down to a valid index.
                    end_label = space.Count();
                    for (int i = start_label + 1; i < space.Count(); i++)
                    {
                        string string1 = space[i].ToUpper().Replace(" ", "");
                        // Prefix tests on the normalised text, so a statement such as
                        // "DATASETS..." or "RUNX" also counts as a terminator.
                        if ((string1.Length >= 3 && string1.Substring(0, 3) == "RUN") ||
                        (string1.Length >= 4 && string1.Substring(0, 4) == "QUIT") ||
                        (string1.Length >= 4 && string1.Substring(0, 4) == "DATA") ||
                        (string1.Length >= 4 && string1.Substring(0, 4) == "PROC"))
                        {
                            end_label = i - 1;
                            break;
                        }
                    }
                    // Guards the end index from the no-terminator default so the copy loop stays
                    // inside the array.
                    if (end_label > space.Count() - 1)
                    {
                        end_label = space.Count() - 1;
                    }

                    // Copies every statement in the range, putting each blank-separated token on
                    // its own line. For "label a='A' b='B'" followed by "run", the range is that
                    // one statement and the result is "label", "a='A'" and "b='B'" on three lines,
                    // followed by " ;".
                    for (int i = start_label; i <= end_label; i++)
                    {
                        string[] space2 = space[i].Split(' ');
                        for (int j = 0; j < space2.Count(); j++)
                        {
                            if (space2[j].Trim() != "")
                            {
                                label = label + " " + space2[j].Trim() + " \r\n";
                            }
                        }
                    }
                    // The semicolons were removed by the split, so one closing semicolon is added
                    // after the whole range.
                    label = label + " ;\r\n";
                }

                // FORMAT statement range, found with the same start, terminator and clamp rules as
                // LABEL.
                if (start_format >= 0)
                {
                    end_format = space.Count();
                    for (int i = start_format + 1; i < space.Count(); i++)
                    {
                        string string1 = space[i].ToUpper().Replace(" ", "");
                        if ((string1.Length >= 3 && string1.Substring(0, 3) == "RUN") ||
                        (string1.Length >= 4 && string1.Substring(0, 4) == "QUIT") ||
                        (string1.Length >= 4 && string1.Substring(0, 4) == "DATA") ||
                        (string1.Length >= 4 && string1.Substring(0, 4) == "PROC"))
                        {
                            end_format = i - 1;
                            break;
                        }
                    }
                    if (end_format > space.Count() - 1)
                    {
                        end_format = space.Count() - 1;
                    }

                    for (int i = start_format; i <= end_format; i++)
                    {
                        string[] space2 = space[i].Split(' ');
                        for (int j = 0; j < space2.Count(); j++)
                        {
                            if (space2[j].Trim() != "")
                            {
                                format = format + " " + space2[j].Trim() + " \r\n";
                            }
                        }
                    }
                    format = format + " ;\r\n";
                }

                // PROC FORMAT range, found the same way; its statements end before the RUN, so
                // each VALUE statement is rebuilt with its own semicolon.
                if (start_format_proc >= 0)
                {
                    end_format_proc = space.Count();
                    for (int i = start_format_proc + 1; i < space.Count(); i++)
                    {
                        string string1 = space[i].ToUpper().Replace(" ", "");
                        if ((string1.Length >= 3 && string1.Substring(0, 3) == "RUN") ||
                        (string1.Length >= 4 && string1.Substring(0, 4) == "QUIT") ||
                        (string1.Length >= 4 && string1.Substring(0, 4) == "DATA") ||
                        (string1.Length >= 4 && string1.Substring(0, 4) == "PROC"))
                        {
                            end_format_proc = i - 1;
                            break;
                        }
                    }
                    if (end_format_proc > space.Count() - 1)
                    {
                        end_format_proc = space.Count() - 1;
                    }

                    for (int i = start_format_proc; i <= end_format_proc; i++)
                    {
                        // The opening "proc format ..." statement is replaced by a plain "PROC
                        // FORMAT;", so any options on the original statement, such as a library,
                        // are not carried over.
                        if (i == start_format_proc)
                        {
                            format_proc = "PROC FORMAT;";
                            continue;
                        }
                        else
                        {
                            string[] space2 = space[i].Split(' ');
                            for (int j = 0; j < space2.Count(); j++)
                            {
                                // Trimming the text built so far before each token removes the
                                // newline added after the previous token, so the tokens of one
                                // statement end up joined by single spaces with one trailing line
                                // break.
                                format_proc = format_proc.Trim() + " " + space2[j].Trim() + " \r\n";
                            }
                            format_proc = format_proc + ";\r\n";
                        }
                    }
                    // The step is closed explicitly because the original RUN statement was outside
                    // the copied range.
                    format_proc = format_proc + "RUN;\r\n";
                }

                // A LABEL statement alone, or a LABEL statement with only one of PROC FORMAT and
                // FORMAT, applies just the labels. With all three parts, labels and formats are
                // applied together. Both format parts without a label apply only the formats.
                // Anything else is an error.
                if (label != "")
                {
                    // The label text is placed inside a proc datasets modify step on the selected
                    // dataset in the data library.
                    if (format_proc == "" || format == "")
                    {
                        this.code.Text = "libname data \"" + WindowsFormsApplication1.Properties.Settings.Default.rootfolder + @"\data\" + data.Text + "\";\r\n" +
                                "proc datasets nolist library=data;modify " + data.Text + ";\r\n " + label + " run;quit;\r\n";
                        this.textBox1.Text = "";
                        textBox1.AppendText("\r\n" + string.Format(" お知らせ: saspgm={0}", saspgm.Text) + " 指定したファイルの中の 最後のLABELステートメント のみを用います \r\n");
                        this.sasdisp_btn.Visible = true;
                        this.sasedit_btn.Visible = true;
                        this.Refresh();
                    }
                    else
                    {
                        // Formats are created in work.formats by the copied PROC FORMAT and then
                        // copied into data.formats, so the new format catalog lives with the
                        // dataset. nofmterr lets later steps run even when a format cannot be
                        // found.
                        if (label != "" && format_proc != "" && format != "")
                        {
                            this.code.Text = "libname data \"" + WindowsFormsApplication1.Properties.Settings.Default.rootfolder + @"\data\" + data.Text + "\";\r\n" +
                                format_proc +
                                "proc catalog cat=work.formats;copy out=data.formats;run;quit;\r\n" +
                                "options nofmterr;\r\n" +
                                "proc datasets nolist library=data;modify " + data.Text + ";\r\n " + label + " " + format + " run;quit;\r\n";
                        }
                        this.textBox1.Text = "";
                        textBox1.AppendText("\r\n" + string.Format(" お知らせ: saspgm={0}", saspgm.Text) + " 指定したファイルの中の 最後のLABELステートメント と 最後のFORMATプロシジャ と 最後のFORMATステートメント を用います \r\n");
                        this.sasdisp_btn.Visible = true;
                        this.sasedit_btn.Visible = true;
                        this.Refresh();
                    }
                }
                else if (label == "" && format_proc != "" && format != "")
                {                      
                    // Same as the combined case without the label statement and without the
                    // nofmterr option.
                    if (format_proc != "" && format != "")
                    {
                        this.code.Text = "libname data \"" + WindowsFormsApplication1.Properties.Settings.Default.rootfolder + @"\data\" + data.Text + "\";\r\n" +
                            format_proc +
                            "proc catalog cat=work.formats;copy out=data.formats;run;quit;\r\n" +
                            "proc datasets nolist library=data;modify " + data.Text + ";\r\n " + format + " run;quit;\r\n";
                    }
                    this.textBox1.Text = "";
                    textBox1.AppendText("\r\n" + string.Format(" お知らせ: saspgm={0}", saspgm.Text) + " 指定したファイルの中の 最後のFORMATプロシジャ と 最後のFORMATステートメント を用います \r\n");
                    this.sasdisp_btn.Visible = true;
                    this.sasedit_btn.Visible = true;
                    this.Refresh();
                }
                else
                {
                    // No usable statements were found; errchk keeps the job from starting, and the
                    // log box explains why.
                    this.textBox1.Text = "";
                    textBox1.AppendText("\r\n" + string.Format(" エラー: saspgm={0}", saspgm.Text) + " 指定したファイルの中には LABELステートメント も FORMATプロシジャ と FORMATステートメント も含まれていません! \r\n");
                    this.sasdisp_btn.Visible = true;
                    this.sasedit_btn.Visible = true;
                    this.Refresh();
                    errchk.Text = "1";
                }
            }
            else if (radio_remove.Checked)
            {
                // Remove mode produces no code when neither box is checked, but the run button is
                // hidden in that state.
                if (remove_label.Checked || remove_format.Checked)
                {
                    string code;
                    if (remove_label.Checked && remove_format.Checked)
                    {
                        // Labels are cleared on all variables, while formats are cleared only on
                        // character variables (_character_).
                        code = "attrib _all_ label='';attrib _character_ format=;";
                    }
                    else if (remove_label.Checked)
                    {
                        code = "attrib _all_ label='';";
                    }
                    else if (remove_format.Checked)
                    {
                        code = "attrib _character_ format=;";
                    }
                    else
                    {
                        code = "";
                    }

                    // The text after the attrib statements adds one more semicolon, which SAS
                    // reads as an empty statement.
                    this.code.Text = "libname data \"" + WindowsFormsApplication1.Properties.Settings.Default.rootfolder + @"\data\" + data.Text + "\";\r\n" +
                        "proc datasets nolist library=data;modify " + data.Text + ";" + code + @";run;quit;" + "\r\n";
                }
            }

            // Runs only when validation passed and the button shows the run caption; with the
            // interrupt caption the else-branch handles the click instead.
            if (errchk.Text == "0" && submit.Text == "実行")
            {
                //---------------------------
                // 実行ボタンの処理
                //---------------------------
                this.chuudan.Text = "N";
                // The close button stays hidden while the job runs; Process_Exited or the
                // interrupt branch shows it again.
                cancel.Visible = false;
                // "N" means no interrupt has been confirmed. Process_Exited reports normal
                // completion only while this is still "N".
                result.Text = "N";

                // The current inputs are saved before the job starts, so they are restored the
                // next time the form opens even if the job fails.
                WindowsFormsApplication1.Properties.Settings.Default.format_def_inputtype = inputtype.Text;
                WindowsFormsApplication1.Properties.Settings.Default.format_def_data = data.Text;
                WindowsFormsApplication1.Properties.Settings.Default.format_def_csvdata = csvdata.Text;
                WindowsFormsApplication1.Properties.Settings.Default.format_def_saspgm = saspgm.Text;
                WindowsFormsApplication1.Properties.Settings.Default.format_def_remove_label = check1.Text;
                WindowsFormsApplication1.Properties.Settings.Default.format_def_remove_format = check2.Text;
                WindowsFormsApplication1.Properties.Settings.Default.format_def_csvnew = csvnew.Text;
                WindowsFormsApplication1.Properties.Settings.Default.Save();

                // The default StreamWriter writes UTF-8. Any existing pgm.sas is overwritten.
                StreamWriter MyWriter = new StreamWriter(this.pgm_sas.Text);
                // Unless the configured executable name ends with the suffix checked here, the
                // program is prefixed with a step that routes the SAS log to the terminal fileref.
                // The log then reaches standard output, which this process redirects into the log
                // box.
                if (WindowsFormsApplication1.Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
                    MyWriter.WriteLine(this.code.Text);
                else
                    MyWriter.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + this.code.Text);
                MyWriter.Close();

                //--------------
                // 文字化け防止
                //--------------
                StreamReader sr2 = new StreamReader(this.pgm_sas.Text, Encoding.GetEncoding("utf-8"));
                // Reads the file back as UTF-8 and rewrites it in the configured settings
                // encoding, so that the batch job receives Japanese text in the encoding it
                // expects.
                string outString = sr2.ReadToEnd();
                sr2.Close();
                StreamWriter sw = new StreamWriter(this.pgm_sas.Text, false,
                       Encoding.GetEncoding(WindowsFormsApplication1.Properties.Settings.Default.settei_encoding));
                sw.Write(outString);
                sw.Close();

                this.textBox1.Text = "";
                // Assigned before Start, because output callbacks may begin as soon as reading
                // starts.
                myEvent = new MyEventHandler(event_DataReceived);

                // Started without a shell window and with standard output redirected. Each output
                // line raises OutputDataReceived, which is forwarded to the log box.
                Process p = new Process();
                p.StartInfo.FileName = this.submit_bat.Text;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.OutputDataReceived += process_DataReceived;
                p.Start();
                // Asynchronous line reading can only begin after Start has created the process.
                p.BeginOutputReadLine();
                p.EnableRaisingEvents = true;
                // With SynchronizingObject set to the form, the Exited handler runs on the form's
                // thread, so Process_Exited can update controls directly.
                p.SynchronizingObject = this;
                p.Exited += new EventHandler(Process_Exited);

                status.Visible = true;
                status.Text = "実行中です";

                // The process start time becomes the reference point: a dataset file written after
                // it counts as updated by this job.
                DateTime dt; dt = p.StartTime; Submit_time.Text = dt.ToString();
                // Stores a fixed parsed timestamp as text; Process_Exited uses it in place of the
                // file time when the dataset file does not exist.
                DateTime dt1; dt1 = DateTime.Parse("2011/07/01 00:00:00"); Update0.Text = dt1.ToString();
                // Arms timer1_Tick. About one second after the start, the tick switches the button
                // to the interrupt caption and shows it.
                chk.Text = "0";
                // A new timer is created for each run, with the same Tick handler as the
                // designer's timer1. After chk leaves "0" its ticks do nothing.
                System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
                myTimer.Tick += new EventHandler(timer1_Tick);
                myTimer.Interval = 1000;
                myTimer.Enabled = true;

                // Hidden until the first tick shows it again as the interrupt button.
                this.submit.Visible = false;
            }
            else if (submit.Text == "中断")
            {
                // Interrupt path. The form is published through crossInstance and chuudan is set
                // to "Y", so Process_Exited knows to dispose the dialog if the job ends while it
                // is open.
                _crossInstance = this;
                this.chuudan.Text = "Y";
                // Blocks until the singleton interrupt dialog closes; its answer is read back from
                // the result label.
                format_def_chudan.Instance.ShowDialog();

                // Any value other than "Y" leaves the job running, and the button keeps its
                // interrupt caption.
                if (result.Text == "Y")
                {
                    String targetProcess = Properties.Settings.Default.exename;
                    // Only processes with the configured executable name that
                    // sas_tools.Started_by_submit matches against this run's start time are
                    // killed, so other instances with the same name keep running.
                    foreach (Process p in Process.GetProcessesByName(targetProcess))
                    {
                        if (sas_tools.Started_by_submit(p, this.Submit_time.Text))
                        {
                            p.Kill(); p.Close();
                        }
                    }

                    // The button is hidden while the outcome is checked and shown again with the
                    // run caption at the end of this branch.
                    this.submit.Visible = false;

                    string curDir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
                    // The same dataset file path that the constructor and data_TextChanged check.
                    String c = string.Format("{0}", curDir + "\\data\\" + this.data.Text + "\\" + this.data.Text + Properties.Settings.Default.datatype);
                    if (System.IO.File.Exists(c))
                    {
                        // If the dataset file was written after the job started, the job is
                        // treated as finished despite the interrupt. Otherwise, or when the file
                        // is missing, the run is reported as interrupted.
                        if (System.IO.File.GetLastWriteTime(c) > DateTime.Parse(this.Submit_time.Text))
                        {
                            textBox1.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
                            System.Windows.Forms.MessageBox.Show("実行が終了しました. 対象データを確認してください", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            this.status.Visible = true;
                            this.status.Text = "実行が終了しました";

                            // After an update, varlist.txt in the dataset folder is rebuilt. It
                            // gets one line per variable in varnum order: number, name, N for
                            // numeric (type 1) or C otherwise, and label.
                            string indata = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + @"\data\" + data.Text;
                            string varlist = indata + @"\varlist.txt";

                            string code1 = "options nofmterr;\r\n" +
                                "libname data wpd \"" + indata + "\";\r\n";
                            string code2 = "libname library (data);\r\n" +
                                "proc contents data=data." + data.Text + " noprint out=_contents(keep=name type label varnum);run;" +
                                "proc sort data=_contents;by varnum;run;\r\n";
                            string code3 = "data _null_;set _contents;if type=1 then type2='N';else type2='C';file '" + varlist +
                                 "';put varnum name type2 label;run;\r\n";
                            string code4 = code1 + code2 + code3;

                            // This overwrites pgm.sas, which still held the job's program. The
                            // rebuild runs the same batch file synchronously and blocks the form
                            // until it exits.
                            StreamWriter MyWriter1 = new StreamWriter(this.pgm_sas.Text);
                            MyWriter1.WriteLine(code4);
                            MyWriter1.Close();

                            Process p0 = new Process();
                            ProcessStartInfo psInfo0 = new ProcessStartInfo();
                            psInfo0.FileName = this.submit_bat.Text;
                            psInfo0.CreateNoWindow = true;
                            psInfo0.UseShellExecute = false;
                            p0.StartInfo = psInfo0;
                            p0.Start();
                            p0.WaitForExit();

                            // The log and listing files named here are resolved against the
                            // current working directory and deleted if present.
                            System.IO.FileInfo fi = new System.IO.FileInfo("incpgm.log");
                            if (fi.Exists)
                            {
                                fi.Delete();
                            }
                            System.IO.FileInfo fi1 = new System.IO.FileInfo("incpgm.lst");
                            if (fi1.Exists)
                            {
                                fi1.Delete();
                            }
                        }
                        else
                        {
                            textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                            System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.status.Visible = true;
                            this.status.Text = "実行を中断しました";
                        }
                    }
                    else
                    {
                        textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                        System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.status.Visible = true;
                        this.status.Text = "実行を中断しました";
                    }

                    // Restores the idle state: run caption, run and close buttons visible, and
                    // leftover log and listing files removed.
                    submit.Text = "実行";
                    this.submit.Visible = true;
                    this.cancel.Visible = true;
                    System.IO.FileInfo fi2 = new System.IO.FileInfo("incpgm.log");
                    if (fi2.Exists)
                    {
                        fi2.Delete();
                    }
                    System.IO.FileInfo fi3 = new System.IO.FileInfo("incpgm.lst");
                    if (fi3.Exists)
                    {
                        fi3.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Appends one output line and scrolls to the end. Setting the selection and focusing the
        /// box are what make ScrollToCaret show the newest line.
        /// </summary>
        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // When the stream closes, e.Data is null and this appends just a line break.
            this.textBox1.Text += e.Data + "\r\n";
            this.textBox1.SelectionStart = this.textBox1.Text.Length;
            this.textBox1.Focus();
            this.textBox1.ScrollToCaret();
        }
        /// <summary>
        /// Called for each output line of the running job. Invoke runs myEvent on the form's thread
        /// and waits for it, because the log box must only be touched on that thread.
        /// </summary>
        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {
            this.Invoke(myEvent, sender, e);
        }

        /// <summary>
        /// Runs on the form's thread when the job process ends, both after normal completion and
        /// after a kill. It closes the interrupt dialog if one was opened, and reports completion
        /// only when no interrupt was confirmed (result "N"). After a completion it rebuilds
        /// varlist.txt if the dataset changed, and in every case it restores the idle button state.
        /// </summary>
        private void Process_Exited(object sender, EventArgs e)
        {
            // If the job ends while the interrupt dialog is open, disposing the dialog closes it,
            // so the blocked submit_Click continues.
            if (this.chuudan.Text == "Y")
            {
                format_def_chudan.Instance.Dispose();
            }

            // Leftover log and listing files in the current working directory are removed after
            // every job.
            System.IO.FileInfo fi2 = new System.IO.FileInfo("incpgm.log");
            if (fi2.Exists)
            {
                fi2.Delete();
            }
            System.IO.FileInfo fi3 = new System.IO.FileInfo("incpgm.lst");
            if (fi3.Exists)
            {
                fi3.Delete();
            }

            string curDir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // When the interrupt branch confirmed "Y", it has already reported the outcome, so
            // this block is skipped.
            if (this.result.Text == "N")
            {
                this.submit.Visible = false;

                System.Windows.Forms.MessageBox.Show("実行が終了しました. 対象データを確認してください", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.status.Text = "実行が終了しました";

                // The varlist rebuild needs the dataset's last write time; when the file is
                // missing, the Update0 timestamp is used for the comparison instead.
                String c = string.Format("{0}", curDir + "\\data\\" + this.data.Text + "\\" + this.data.Text + Properties.Settings.Default.datatype);
                DateTime dt;
                if (System.IO.File.Exists(c))
                {
                    dt = System.IO.File.GetLastWriteTime(c);
                }
                else
                {
                    dt = DateTime.Parse(this.Update0.Text);
                }

                // Rebuilds varlist.txt only if the dataset was written after the job's start time,
                // using the same generated program as the interrupt branch.
                if (dt > DateTime.Parse(this.Submit_time.Text))
                {
                    string indata = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + @"\data\" + data.Text;
                    string varlist = indata + @"\varlist.txt";

                    string code1 = "options nofmterr;\r\n" +
                        "libname data wpd \"" + indata + "\";\r\n";
                    string code2 = "libname library (data);\r\n" +
                        "proc contents data=data." + data.Text + " noprint out=_contents(keep=name type label varnum);run;" +
                        "proc sort data=_contents;by varnum;run;\r\n";
                    string code3 = "data _null_;set _contents;if type=1 then type2='N';else type2='C';file '" + varlist +
                         "';put varnum name type2 label;run;\r\n";
                    string code4 = code1 + code2 + code3;

                    // pgm.sas is overwritten again, and the rebuild runs synchronously, blocking
                    // the form until the batch file exits.
                    StreamWriter MyWriter1 = new StreamWriter(this.pgm_sas.Text);
                    MyWriter1.WriteLine(code4);
                    MyWriter1.Close();

                    Process p0 = new Process();
                    ProcessStartInfo psInfo0 = new ProcessStartInfo();
                    psInfo0.FileName = this.submit_bat.Text;
                    psInfo0.CreateNoWindow = true;
                    psInfo0.UseShellExecute = false;
                    p0.StartInfo = psInfo0;
                    p0.Start();
                    p0.WaitForExit();

                    System.IO.FileInfo fi = new System.IO.FileInfo("incpgm.log");
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }
                    System.IO.FileInfo fi1 = new System.IO.FileInfo("incpgm.lst");
                    if (fi1.Exists)
                    {
                        fi1.Delete();
                    }
                }
            }

            // chk "1" stops the remaining timer ticks from switching the caption, and the button
            // returns to its run caption.
            this.chk.Text = "1";
            submit.Text = "実行";
            this.submit.Visible = true;
            this.cancel.Visible = true;
        }

        /// <summary>
        /// Runs whenever the dataset name changes, whether from the picker, reset or settings
        /// restore. It clears the draft name, updates the view button and redoes the mode layout.
        /// Any earlier new-definition name is dropped so it cannot carry over to a different
        /// dataset.
        /// </summary>
        private void data_TextChanged(object sender, EventArgs e)
        {
            this.csvnew.Text = "";
            this.csvnew.BackColor = System.Drawing.Color.Yellow;
            string curDir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // Writing the trimmed text fires this handler again only if whitespace was removed;
            // the nested call then sees an unchanged name.
            data.Text = data.Text.Trim();
            if (data.Text == "")
            {
                this.data.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                this.data.BackColor = System.Drawing.Color.White;
            }
            this.textBox1.Text = "";


            // The view button appears only when the dataset file exists at root\data\<name>\<name>
            // followed by the datatype suffix.
            if (data.Text != "")
            {
                if (System.IO.File.Exists(curDir + @"\data\" + data.Text + @"\" + data.Text + Properties.Settings.Default.datatype))
                {
                    this.datadisp_btn.Visible = true;
                    this.Refresh();
                }
                else
                {
                    this.datadisp_btn.Visible = false;
                }
            }
            else
            {
                this.datadisp_btn.Visible = false;
            }

            // Mode layout. Only the checked mode's input and its browse button are shown, and only
            // once a dataset is chosen. The view and edit buttons also need a file path. In
            // new-definition mode the draft button stays hidden, because csvnew was just cleared.
            if (radio_csvdata.Checked)
            {
                if (data.Text != "")
                {
                    inputtype.Text = "csvdata";
                    csvdata.Visible = true;
                    csvdata_btn.Visible = true;
                    if (csvdata.Text != "")
                    {
                        this.csvdisp_btn.Visible = true;
                        this.csvedit_btn.Visible = true;
                    }
                    else
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                }
                else
                {
                    inputtype.Text = "csvdata";
                    csvdata.Visible = false;
                    csvdata_btn.Visible = false;
                    if (csvdata.Text != "")
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                    else
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_saspgm.Checked)
            {
                inputtype.Text = "saspgm";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }

                if (data.Text != "")
                {
                    saspgm.Visible = true;
                    saspgm_btn.Visible = true;
                    if (saspgm.Text != "")
                    {
                        this.sasdisp_btn.Visible = true;
                        this.sasedit_btn.Visible = true;
                    }
                    else
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                }
                else
                {
                    saspgm.Visible = false;
                    saspgm_btn.Visible = false;
                    if (saspgm.Text != "")
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                    else
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                }

                remove_label.Visible = false;
                remove_format.Visible = false;
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_remove.Checked)
            {
                inputtype.Text = "remove";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }

                if (data.Text != "")
                {
                    remove_label.Visible = true;
                    remove_format.Visible = true;
                }
                else
                {
                    remove_label.Visible = false;
                    remove_format.Visible = false;
                }
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_newcsv.Checked)
            {
                inputtype.Text = "newcsv";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                if (data.Text != "")
                {
                    this.label4.Visible = true;
                    this.csvnew.Visible = true;
                    this.label3.Visible = true;
                    this.maxcat.Visible = true;
                    this.csvnew_btn.Visible = false;
                }
                else
                {
                    this.label4.Visible = false;
                    this.csvnew.Visible = false;
                    this.label3.Visible = false;
                    this.maxcat.Visible = false;
                    this.csvnew_btn.Visible = false;
                }
            }
                
            // Same run-button rule as in the constructor: a dataset plus the checked mode's input.
            if (data.Text != "")
            {
                if ((radio_csvdata.Checked && csvdata.Text != "") ||
                     (radio_saspgm.Checked && saspgm.Text != "") ||
                    (radio_remove.Checked && (remove_label.Checked || remove_format.Checked)))
                {
                    submit.Visible = true;
                }
                else
                {
                    submit.Visible = false;
                }
            }
            else
            {
                submit.Visible = false;
            }
        }

		/// <summary>
		/// The dataset picker exchanges its value through the shared selected_item1 setting. The
		/// current name is written before the dialog opens and read back after it closes, so
		/// closing without a choice should leave the name unchanged.
		/// </summary>
		private void data_btn_Click(object sender, EventArgs e)
		{
            WindowsFormsApplication1.Properties.Settings.Default.selected_item1 = data.Text;
            loaddata dialog2 = new loaddata(' '); dialog2.ShowDialog(); dialog2.Dispose();
            this.data.Text = WindowsFormsApplication1.Properties.Settings.Default.selected_item1;
		}

        /// <summary>
        /// Opens the shared file dialog, reconfigured for CSV files on every call because the SAS
        /// program button reuses the same dialog.
        /// </summary>
        private void csvdata_btn_Click(object sender, EventArgs e)
        {
            string curDir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // Starts in the root's sample folder when no file is set; otherwise in the current
            // file's folder.
            if (csvdata.Text == "")
            {
                dlgFileOpen.InitialDirectory = curDir + "\\sample";
            }
            else { dlgFileOpen.InitialDirectory = System.IO.Path.GetDirectoryName(csvdata.Text); }
            dlgFileOpen.FileName = csvdata.Text;
            dlgFileOpen.Filter = "CSV形式データセット(*.csv)|*.csv";
            dlgFileOpen.Title = "CSV形式のフォーマット定義データファイルを選択してください";
            dlgFileOpen.FilterIndex = 1;
            // Only an existing file can be chosen, so a path set here points to a file that
            // existed at selection time.
            dlgFileOpen.CheckFileExists = true;
            dlgFileOpen.CheckPathExists = true;

            if (dlgFileOpen.ShowDialog() == DialogResult.OK)
            {
                this.csvdata.Text = dlgFileOpen.FileName;
            }
        }

        /// <summary>
        /// Same dialog, reconfigured for .sas files.
        /// </summary>
        private void saspgm_btn_Click(object sender, EventArgs e)
        {
            string curDir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            if (saspgm.Text == "")
            {
                dlgFileOpen.InitialDirectory = curDir + "\\sample";
            }
            else { dlgFileOpen.InitialDirectory = System.IO.Path.GetDirectoryName(saspgm.Text); }
            dlgFileOpen.FileName = saspgm.Text;
            dlgFileOpen.Filter = "SASプログラムファイル(*.sas)|*.sas";
            dlgFileOpen.Title = "SASプログラムの入ったファイルを選択してください";
            dlgFileOpen.FilterIndex = 1;
            dlgFileOpen.CheckFileExists = true;
            dlgFileOpen.CheckPathExists = true;

            if (dlgFileOpen.ShowDialog() == DialogResult.OK)
            {
                this.saspgm.Text = dlgFileOpen.FileName;
            }
        }

        /// <summary>
        /// A non-empty path shows the view and edit buttons. An empty path does not hide them here;
        /// the layout handlers do that.
        /// </summary>
        private void csvdata_TextChanged(object sender, EventArgs e)
        {
            if (csvdata.Text != "")
            {
                this.csvdisp_btn.Visible = true;
                this.csvedit_btn.Visible = true;
            }
            // Run-button rule, recomputed because the CSV path is one of its inputs.
            if (data.Text != "")
            {
                if ((radio_csvdata.Checked && csvdata.Text != "") ||
                     (radio_saspgm.Checked && saspgm.Text != "") ||
                    (radio_remove.Checked && (remove_label.Checked || remove_format.Checked)))
                {
                    submit.Visible = true;
                }
                else
                {
                    submit.Visible = false;
                }
            }
            else
            {
                submit.Visible = false;
            }
        }

        /// <summary>
        /// SAS program counterpart of csvdata_TextChanged.
        /// </summary>
        private void saspgm_TextChanged(object sender, EventArgs e)
        {
            if (saspgm.Text != "")
            {
                this.sasdisp_btn.Visible = true;
                this.sasedit_btn.Visible = true;
            }
            if (data.Text != "")
            {
                if ((radio_csvdata.Checked && csvdata.Text != "") ||
                     (radio_saspgm.Checked && saspgm.Text != "") ||
                    (radio_remove.Checked && (remove_label.Checked || remove_format.Checked)))
                {
                    submit.Visible = true;
                }
                else
                {
                    submit.Visible = false;
                }
            }
            else
            {
                submit.Visible = false;
            }
        }

        /// <summary>
        /// Returns to the starting state: no dataset, no file paths, and label CSV mode.
        /// </summary>
        private void reset_Click(object sender, EventArgs e)
        {
            csvdata.Text = "";
            saspgm.Text = "";
            // Clearing the name fires data_TextChanged, which hides the mode inputs and the run
            // button and clears the draft name.
            data.Text = "";
            this.status.Visible = false;
            this.submit.Visible = false;
            // Fires inputtype_TextChanged, which checks the CSV radio. The lines below then set
            // the CSV controls visible even though no dataset is selected.
            inputtype.Text = "csvdata";
            csvdata.Visible = true;
            csvdata_btn.Visible = true;
            if (csvdata.Text != "")
            {
                this.csvdisp_btn.Visible = true;
                this.csvedit_btn.Visible = true;
            }
            else
            {
                this.csvdisp_btn.Visible = false;
                this.csvedit_btn.Visible = false;
            }
            saspgm.Visible = false;
            saspgm_btn.Visible = false;
            if (saspgm.Text != "")
            {
                this.sasdisp_btn.Visible = true;
                this.sasedit_btn.Visible = true;
            }
            else
            {
                this.sasdisp_btn.Visible = false;
                this.sasedit_btn.Visible = false;
            }
            // Unlike the layout handlers, reset leaves both remove checkboxes visible in CSV mode.
            remove_label.Visible = true;
            remove_format.Visible = true;
            this.textBox1.Text = "";
            if (data.Text == "")
            {
                this.data.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                this.data.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// A change on one radio raises CheckedChanged on both the radio that was unchecked and the
        /// one that was checked. Each radio handler therefore ignores the sender and lays out the
        /// form for whichever radio is checked now.
        /// </summary>
        private void radio_csvdata_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_csvdata.Checked)
            {
                if (data.Text != "")
                {
                    inputtype.Text = "csvdata";
                    csvdata.Visible = true;
                    csvdata_btn.Visible = true;
                    if (csvdata.Text != "")
                    {
                        this.csvdisp_btn.Visible = true;
                        this.csvedit_btn.Visible = true;
                    }
                    else
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                }
                else
                {
                    inputtype.Text = "csvdata";
                    csvdata.Visible = false;
                    csvdata_btn.Visible = false;
                    if (csvdata.Text != "")
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                    else
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_saspgm.Checked)
            {
                inputtype.Text = "saspgm";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                // In this handler, the CSV view and edit buttons stay visible in the other modes
                // when a CSV path is set, even though the CSV path box itself is hidden.
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = true;
                    this.csvedit_btn.Visible = true;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                if (data.Text != "")
                {
                    saspgm.Visible = true;
                    saspgm_btn.Visible = true;
                    if (saspgm.Text != "")
                    {
                        this.sasdisp_btn.Visible = true;
                        this.sasedit_btn.Visible = true;
                    }
                    else
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                }
                else
                {
                    saspgm.Visible = false;
                    saspgm_btn.Visible = false;
                    if (saspgm.Text != "")
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                    else
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_remove.Checked)
            {
                inputtype.Text = "remove";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = true;
                    this.csvedit_btn.Visible = true;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                if (data.Text != "")
                {
                    remove_label.Visible = true;
                    remove_format.Visible = true;
                }
                else
                {
                    remove_label.Visible = false;
                    remove_format.Visible = false;
                }
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_newcsv.Checked)
            {
                inputtype.Text = "newcsv";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = true;
                    this.csvedit_btn.Visible = true;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                if (data.Text != "")
                {
                    this.label4.Visible = true;
                    this.csvnew.Visible = true;
                    this.label3.Visible = true;
                    this.maxcat.Visible = true;
                    this.csvnew_btn.Visible = false;
                }
                else
                {
                    this.label4.Visible = false;
                    this.csvnew.Visible = false;
                    this.label3.Visible = false;
                    this.maxcat.Visible = false;
                    this.csvnew_btn.Visible = false;
                }
            }

            // Run-button rule after the layout change.
            if (data.Text != "")
            {
                if ((radio_csvdata.Checked && csvdata.Text != "") ||
                     (radio_saspgm.Checked && saspgm.Text != "") ||
                    (radio_remove.Checked && (remove_label.Checked || remove_format.Checked)))
                {
                    submit.Visible = true;
                }
                else
                {
                    submit.Visible = false;
                }
            }
            else
            {
                submit.Visible = false;
            }


        }

        /// <summary>
        /// Same layout logic as radio_csvdata_CheckedChanged, except that the CSV view and edit
        /// buttons are hidden in every mode other than CSV.
        /// </summary>
        private void radio_saspgm_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_csvdata.Checked)
            {
                if (data.Text != "")
                {
                    inputtype.Text = "csvdata";
                    csvdata.Visible = true;
                    csvdata_btn.Visible = true;
                    if (csvdata.Text != "")
                    {
                        this.csvdisp_btn.Visible = true;
                        this.csvedit_btn.Visible = true;
                    }
                    else
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                }
                else
                {
                    inputtype.Text = "csvdata";
                    csvdata.Visible = false;
                    csvdata_btn.Visible = false;
                    if (csvdata.Text != "")
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                    else
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_saspgm.Checked)
            {
                inputtype.Text = "saspgm";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                if (data.Text != "")
                {
                    saspgm.Visible = true;
                    saspgm_btn.Visible = true;
                    if (saspgm.Text != "")
                    {
                        this.sasdisp_btn.Visible = true;
                        this.sasedit_btn.Visible = true;
                    }
                    else
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                }
                else
                {
                    saspgm.Visible = false;
                    saspgm_btn.Visible = false;
                    if (saspgm.Text != "")
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                    else
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_remove.Checked)
            {
                inputtype.Text = "remove";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                if (data.Text != "")
                {
                    remove_label.Visible = true;
                    remove_format.Visible = true;
                }
                else
                {
                    remove_label.Visible = false;
                    remove_format.Visible = false;
                }
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_newcsv.Checked)
            {
                inputtype.Text = "newcsv";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                if (data.Text != "")
                {
                    this.label4.Visible = true;
                    this.csvnew.Visible = true;
                    this.label3.Visible = true;
                    this.maxcat.Visible = true;
                    this.csvnew_btn.Visible = false;
                }
                else
                {
                    this.label4.Visible = false;
                    this.csvnew.Visible = false;
                    this.label3.Visible = false;
                    this.maxcat.Visible = false;
                    this.csvnew_btn.Visible = false;
                }
            }

            // Run-button rule after the layout change.
            if (data.Text != "")
            {
                if ((radio_csvdata.Checked && csvdata.Text != "") ||
                     (radio_saspgm.Checked && saspgm.Text != "") ||
                    (radio_remove.Checked && (remove_label.Checked || remove_format.Checked)))
                {
                    submit.Visible = true;
                }
                else
                {
                    submit.Visible = false;
                }
            }
            else
            {
                submit.Visible = false;
            }

        }

        /// <summary>
        /// Identical in effect to radio_saspgm_CheckedChanged; whichever radio raised the event,
        /// the layout follows the checked one.
        /// </summary>
        private void radio_remove_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_csvdata.Checked)
            {
                if (data.Text != "")
                {
                    inputtype.Text = "csvdata";
                    csvdata.Visible = true;
                    csvdata_btn.Visible = true;
                    if (csvdata.Text != "")
                    {
                        this.csvdisp_btn.Visible = true;
                        this.csvedit_btn.Visible = true;
                    }
                    else
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                }
                else
                {
                    inputtype.Text = "csvdata";
                    csvdata.Visible = false;
                    csvdata_btn.Visible = false;
                    if (csvdata.Text != "")
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                    else
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_saspgm.Checked)
            {
                inputtype.Text = "saspgm";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                if (data.Text != "")
                {
                    saspgm.Visible = true;
                    saspgm_btn.Visible = true;
                    if (saspgm.Text != "")
                    {
                        this.sasdisp_btn.Visible = true;
                        this.sasedit_btn.Visible = true;
                    }
                    else
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                }
                else
                {
                    saspgm.Visible = false;
                    saspgm_btn.Visible = false;
                    if (saspgm.Text != "")
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                    else
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_remove.Checked)
            {
                inputtype.Text = "remove";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                if (data.Text != "")
                {
                    remove_label.Visible = true;
                    remove_format.Visible = true;
                }
                else
                {
                    remove_label.Visible = false;
                    remove_format.Visible = false;
                }
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_newcsv.Checked)
            {
                inputtype.Text = "newcsv";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                if (data.Text != "")
                {
                    this.label4.Visible = true;
                    this.csvnew.Visible = true;
                    this.label3.Visible = true;
                    this.maxcat.Visible = true;
                    this.csvnew_btn.Visible = false;
                }
                else
                {
                    this.label4.Visible = false;
                    this.csvnew.Visible = false;
                    this.label3.Visible = false;
                    this.maxcat.Visible = false;
                    this.csvnew_btn.Visible = false;
                }
            }


            // Run-button rule after the layout change.
            if (data.Text != "")
            {
                if ((radio_csvdata.Checked && csvdata.Text != "") ||
                     (radio_saspgm.Checked && saspgm.Text != "") ||
                    (radio_remove.Checked && (remove_label.Checked || remove_format.Checked)))
                {
                    submit.Visible = true;
                }
                else
                {
                    submit.Visible = false;
                }
            }
            else
            {
                submit.Visible = false;
            }
        }

        /// <summary>
        /// Closes the form. The button is hidden while a job runs, so it cannot be clicked mid-job.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void csvdisp_btn_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("内容を表示しますか？",
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                string curDir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

                // The data step reads each line with a record length of 32000 and writes it
                // unchanged with put _infile_, so the viewer shows the raw CSV text.
                string code1 = "data _null_;\r\n" +
                    "infile '" + csvdata.Text + "' missover lrecl=32000;\r\n" +
                    "file \"" + curDir + @"\html\temp\" + System.IO.Path.GetFileName(csvdata.Text) + ".txt" + "\"" + " lrecl=32000;\r\n";
                string code2;
                // "MAX" means no row limit is added; any other value is placed into the generated
                // step.
                if (this.disp_obs.Text == "MAX")
                {
                    code2 = "input;put _infile_;run;\r\n";
                }
                else
                {
                    code2 = "input;put _infile_;*if _N_>" + this.disp_obs.Text + " then stop;run;\r\n";
                }
                string code = code1 + code2;

                // Overwrites pgm.sas, then rewrites it in the configured encoding, the same way
                // submit_Click does.
                StreamWriter MyWriter = new StreamWriter(this.pgm_sas.Text);
                MyWriter.WriteLine(code);
                MyWriter.Close();

                //--------------
                // 文字化け防止
                //--------------
                StreamReader sr2 = new StreamReader(this.pgm_sas.Text, Encoding.GetEncoding("utf-8"));
                string outString = sr2.ReadToEnd();
                sr2.Close();
                StreamWriter sw = new StreamWriter(this.pgm_sas.Text, false,
                       Encoding.GetEncoding(WindowsFormsApplication1.Properties.Settings.Default.settei_encoding));
                sw.Write(outString);
                sw.Close();

                Process p = new Process();
                ProcessStartInfo psInfo = new ProcessStartInfo();
                psInfo.FileName = this.submit_bat.Text;
                psInfo.CreateNoWindow = true;
                psInfo.UseShellExecute = false;
                p.StartInfo = psInfo;
                p.Start();
                // Waits for the batch file so the temp copy exists before the viewer opens it; the
                // form does not respond while it runs.
                p.WaitForExit();

                System.IO.FileInfo fi = new System.IO.FileInfo(curDir + @"\html\temp\" + System.IO.Path.GetFileName(csvdata.Text) + ".txt");
                // The temp copy is marked read-only while it is shown and made writable again
                // afterwards, so later runs can overwrite it.
                if (fi.Exists) fi.IsReadOnly = true;

                Browse dialog2 = new Browse("表示", curDir + @"\html\temp\" + System.IO.Path.GetFileName(csvdata.Text) + ".txt");
                // With "Y" the viewer opens modeless, owned by the active form. Show returns at
                // once, so the read-only flag is cleared while the viewer is still open. Otherwise
                // ShowDialog blocks until the viewer closes.
                if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y")
                {
                    dialog2.Owner = Form.ActiveForm; dialog2.Show();
                }
                else
                {
                    dialog2.ShowDialog(); dialog2.Dispose();
                }
                if (fi.Exists) fi.IsReadOnly = false; 
            }
        }

        /// <summary>
        /// After confirmation, makes the CSV writable and opens it in Notepad. WaitForExit keeps
        /// this form unresponsive until the editor closes.
        /// </summary>
        private void csvedit_btn_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("内容を編集しますか？",
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(csvdata.Text);
                // Clears a read-only flag that may still be set on the file, so the edits can be
                // saved.
                fi.IsReadOnly = false;

                Process p1 = new Process();
                ProcessStartInfo psInfo1 = new ProcessStartInfo();
                psInfo1.FileName = "Notepad";
                psInfo1.Arguments = "\"" + csvdata.Text + "\"";
                psInfo1.CreateNoWindow = true;
                psInfo1.UseShellExecute = false;
                p1.StartInfo = psInfo1;
                p1.Start();
                p1.WaitForExit();
            }
        }

        /// <summary>
        /// Generates a draft label CSV for the dataset at root\sample\&lt;name&gt;.csv in the
        /// two-field layout, opens it in Notepad, and then reports it as saved. Running the
        /// generated macro overwrites an existing file of that name.
        /// </summary>
        private void csvnew_btn_Click(object sender, EventArgs e)
        {
            string curDir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // The prompt shows the target path and the distinct-value limit taken from maxcat.
            DialogResult result = MessageBox.Show("新規定義ファイル " + curDir + @"\sample\" + csvnew.Text + ".csv" + "を作成しますか？" + "\r\n" +
                "カテゴリ数 " + this.maxcat.Text + " 以下の文字変数を対象とした下書きファイルを開きます" + "\r\n",
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // libname library points at the data library, so the dataset's stored formats are
                // found when category labels are formatted.
                string code1 = "options nofmterr;\r\n" +
                    "libname data \"" + WindowsFormsApplication1.Properties.Settings.Default.rootfolder + @"\data\" + data.Text + "\";\r\n" +
                    "libname library (data);\r\n";
                // Macro %x counts the distinct values of each character variable over the first
                // 10000 observations. Variables with at most maxcat values get a header line
                // "name, label", then one "value, value label" line per value, then a blank line;
                // missing values come last. Other variables get only the header. An empty label
                // falls back to the name. For example, SEX with values F and M gives "SEX, SEX",
                // "F, F", "M, M" and a blank line.
                string code2 = "proc contents data=data." + data.Text + " noprint out=_contents(keep=name type label varnum where=(type=2));run;\r\n" +
                    "%macro x(data,maxcat,file);\r\n" +
                  "proc datasets nolist;delete base;run;quit;\r\n" +
                  "options nofmterr;\r\n" +
                  "proc contents data=data.&data. noprint out=_contents(keep=varnum name type label format where=(type=2));run;\r\n" +
                  "data _null_;\r\n" +
                  "  call symput('nvars',compress(put(nobs,best12.)));\r\n" +
                  "  set _contents nobs=nobs;\r\n" +
                  "  call symput(compress('varnum'||put(_n_,best12.)),compress(put(varnum,z5.)));\r\n" +
                  "  call symput(compress('name'||put(_n_,best12.)),trim(name));\r\n" +
                  "  call symput(compress('label'||put(_n_,best12.)),trim(label));\r\n" +
                  "  call symput(compress('format'||put(_n_,best12.)),trim(format));\r\n" +
                  "run;\r\n" +
                  "%if &nvars.>=1 %then %do;\r\n" +
                  "  proc freq data=data.&data.(obs=10000);\r\n" +
                  "    %do i=1 %to &nvars.;\r\n" +
                  "      tables &&name&i/noprint missing out=out&i(keep=&&name&i);\r\n" +
                  "    %end;\r\n" +
                  "  run;\r\n" +
                  "  %let exist1=0;\r\n" +
                  "  %let exist2=1;\r\n" +
                  "  %do i=1 %to &nvars.;\r\n" +
                  "    data _null_;\r\n" +
                  "      if nobs<=&maxcat. then do;\r\n" +
                  "        call symput(\"chk&i\",'1');\r\n" +
                  "        call symput('exist1','1');\r\n" +
                  "      end;\r\n" +
                  "      else call symput(\"chk&i\",'0');\r\n" +
                  "      set out&i nobs=nobs;\r\n" +
                  "      stop;\r\n" +
                  "    run;\r\n" +
                  "  %end;\r\n" +
                  "%end;\r\n" +
                  "proc contents data=data.&data. noprint out=others(keep=varnum name label rename=(name=varname label=varlabel));run;\r\n" +
                  "data others;set others;if varlabel='' then varlabel=varname;run;\r\n" +
                  "%if &exist1=1 %then %do;\r\n" +
                  "  %do i=1 %to &nvars.;\r\n" +
                  "    %if &&chk&i=1 %then %do;\r\n" +
                  "      data outall&i;length varnum 8 varname $32 varlabel $256 category $32000 catlabel $32000;\r\n" +
                  "        set out&i;varname=vname(&&name&i);varnum=&&varnum&i;\r\n" +
                  "        varlabel=symget(\"label&i\");if varlabel='' then varlabel=varname;category=&&name&i;\r\n" +
                  "\t      %if &&format&i ne %str($) and &&format&i ne %str() %then %do;\r\n" +
                  "          catlabel=put(category,&&format&i...);\r\n" +
                  "\t      %end;\r\n" +
                  "\t      %else %do;\r\n" +
                  "          catlabel=category;\r\n" +
                  "\t      %end;\r\n" +
                  "\t      if category=' ' then catorder=999999999;else catorder=_n_;\r\n" +
                  "      run;\r\n" +
                  "\t  proc sort data=outall&i;by catorder;run;\r\n" +
                  "    %end;\r\n" +
                  "  %end;\r\n" +
                  "%end;\r\n" +
                  "%if &exist1=1 %then %do;  /* カテゴリ表示変数ありの場合 */\r\n" +
                  "  data selected(keep=varnum varname) category(keep=varnum catorder varname varlabel category catlabel);\r\n" +
                  "    set \r\n" +
                  "    %do i=1 %to &nvars.;\r\n" +
                  "      %if &&chk&i=1 %then %do;\r\n" +
                  "        %str( outall&i )\r\n" +
                  "\t    %end;\r\n" +
                  "    %end;\r\n" +
                  "    ;\r\n" +
                  "    by varnum;\r\n" +
                  "    if first.varnum then output selected;\r\n" +
                  "    output category;\r\n" +
                  "  run;\r\n" +
                  "  proc sort data=selected;by varname;run;\r\n" +
                  "  proc sort data=others;by varname;run;\r\n" +
                  "  data others;merge others selected(in=in1);by varname;if in1 then delete;category='';catlabel='';run;\r\n" +
                  "  proc sort data=others;by varnum;run;\r\n" +
                  "  data _null_;if nobs=0 then call symput('exist2','0');set others nobs=nobs;stop;run;\r\n" +
                  "%end;\r\n" +
                  "%if &exist1=1 and &exist2=1 %then %do;\r\n" +
                  "  data _null_;\r\n" +
                  "    set category(in=in1) others;\r\n" +
                  "    by varnum;\r\n" +
                  "    file \"&file\" lrecl=32000 recfm=v;\r\n" +
                  "    if in1 then do;\r\n" +
                  "      varname1=trim(varname);varlabel1=trim(varlabel);category1=trim(category);catlabel1=trim(catlabel);\r\n" +
                  "      if first.varnum then do;\r\n" +
                  "        put varname1 +(-1) ', ' varlabel1;\r\n" +
                  "\t    end;\r\n" +
                  "\t    put category1 +(-1) ', ' catlabel1;\r\n" +
                  "      if last.varnum then put ' ';\r\n" +
                  "    end;\r\n" +
                  "    else do;\r\n" +
                  "      varname1=trim(varname);\r\n" +
                  "      put varname1 +(-1) ', ' varlabel;\r\n" +
                  "      if last.varnum then put ' ';\r\n" +
                  "    end;\r\n" +
                  "  run;\r\n" +
                  "%end;\r\n" +
                  "%else %if &exist1=1 and &exist2=0 %then %do;\r\n" +
                  "  data _null_;\r\n" +
                  "    set category;\r\n" +
                  "    by varnum;\r\n" +
                  "    file \"&file\" lrecl=32000 recfm=v;\r\n" +
                  "    varname1=trim(varname);varlabel1=trim(varlabel);category1=trim(category);catlabel1=trim(catlabel);\r\n" +
                  "    if first.varnum then do;\r\n" +
                  "      put varname1 +(-1) ', ' varlabel1;\r\n" +
                  "\t  end;\r\n" +
                  "\t  put category1 +(-1) ', ' catlabel1;\r\n" +
                  "    if last.varnum then put ' ';\r\n" +
                  "  run;\r\n" +
                  "%end;\r\n" +
                  "%else %if &exist1=0 and &exist2=1 %then %do;\r\n" +
                  "  data _null_;\r\n" +
                  "    set others;\r\n" +
                  "    by varnum;\r\n" +
                  "    file \"&file\" lrecl=32000 recfm=v;\r\n" +
                  "    varname1=trim(varname);\r\n" +
                  "    put varname1 +(-1) ', ' varlabel;\r\n" +
                  "    if last.varnum then put ' ';\r\n" +
                  "  run;\r\n" +
                  "%end;\r\n" +
                  "%mend x;\r\n" +
                  "%x(" + data.Text + "," + this.maxcat.Text + ",";
                // Supplies the macro's third argument and closes the call; csvnew "LABELS" gives
                // root\sample\LABELS.csv.
                string code3 = curDir + "\\sample\\" + this.csvnew.Text + ".csv)\r\n";
                string code = code1 + code2 + code3;

                // The program is written in the default UTF-8 without the re-encoding step used by
                // the other actions.
                StreamWriter MyWriter = new StreamWriter(this.pgm_sas.Text);
                MyWriter.WriteLine(code);
                MyWriter.Close();

                // Runs synchronously, so the draft exists, if the job succeeded, before Notepad
                // opens it.
                Process p = new Process();
                ProcessStartInfo psInfo = new ProcessStartInfo();
                psInfo.FileName = this.submit_bat.Text;
                psInfo.CreateNoWindow = true;
                psInfo.UseShellExecute = false;
                p.StartInfo = psInfo;
                p.Start();
                p.WaitForExit();

                // Clears any read-only flag left from an earlier display, so the user can save
                // edits.
                System.IO.FileInfo fi = new System.IO.FileInfo(curDir + "\\sample\\" + this.csvnew.Text + ".csv");
                if (fi.Exists) fi.IsReadOnly = false;

                // Blocks the form until Notepad closes; the saved message is shown only
                // afterwards.
                Process p1 = new Process();
                ProcessStartInfo psInfo1 = new ProcessStartInfo();
                psInfo1.FileName = "Notepad";
                psInfo1.Arguments = "\"" + curDir + "\\sample\\" + this.csvnew.Text + ".csv\"";
                psInfo1.CreateNoWindow = true;
                psInfo1.UseShellExecute = false;
                p1.StartInfo = psInfo1;
                p1.Start();
                p1.WaitForExit();

                // The message is shown whether or not the job actually produced the file.
                System.Windows.Forms.MessageBox.Show("新規定義ファイル " + curDir + @"\sample\" + this.csvnew.Text + ".csv" + "を保存しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Same colour and button rules as csvnew_TextChanged. After a successful run the
                // file exists, so the field turns light blue and the overwrite warning appears.
                if (csvnew.Text == "")
                {
                    this.csvnew.BackColor = System.Drawing.Color.Yellow;
                    this.csvnew_btn.Visible = false;
                }
                else if (System.IO.File.Exists(curDir + @"\sample\" + csvnew.Text + ".csv"))
                    {
                        this.csvnew.BackColor = System.Drawing.Color.LightBlue;
                        textBox1.AppendText("\r\n" + string.Format(" 警告: 新規定義ファイル {0}.csv", csvnew.Text) + " 指定したファイルは存在します。「新規定義ファイルボタン」を押し「はい」を選択すると上書きされます! \r\n");
                        this.csvnew_btn.Visible = true;
                    }
                    else
                    {
                        this.csvnew.BackColor = System.Drawing.Color.White;
                        this.csvnew_btn.Visible = true;
                    }

                // Saves all current inputs, as submit_Click does before a run.
                WindowsFormsApplication1.Properties.Settings.Default.format_def_inputtype = inputtype.Text;
                WindowsFormsApplication1.Properties.Settings.Default.format_def_data = data.Text;
                WindowsFormsApplication1.Properties.Settings.Default.format_def_csvdata = csvdata.Text;
                WindowsFormsApplication1.Properties.Settings.Default.format_def_saspgm = saspgm.Text;
                WindowsFormsApplication1.Properties.Settings.Default.format_def_remove_label = check1.Text;
                WindowsFormsApplication1.Properties.Settings.Default.format_def_remove_format = check2.Text;
                WindowsFormsApplication1.Properties.Settings.Default.format_def_csvnew = csvnew.Text;
                WindowsFormsApplication1.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Same display flow as csvdisp_btn_Click, for the SAS program file. The temp copy is not
        /// marked read-only here.
        /// </summary>
        private void sasdisp_btn_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("内容を表示しますか？",
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                string curDir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

                string code1 = "data _null_;\r\n" +
                    "infile '" + saspgm.Text + "' missover lrecl=32000;\r\n" +
                    "file \"" + curDir + @"\html\temp\" + System.IO.Path.GetFileName(saspgm.Text) + ".txt" + "\"" + " lrecl=32000;\r\n";
                string code2;
                if (this.disp_obs.Text == "MAX")
                {
                    code2 = "input;put _infile_;run;\r\n";
                }
                else
                {
                    code2 = "input;put _infile_;*if _N_>" + this.disp_obs.Text + " then stop;run;\r\n";
                }
                string code = code1 + code2;

                StreamWriter MyWriter = new StreamWriter(this.pgm_sas.Text);
                MyWriter.WriteLine(code);
                MyWriter.Close();

                //--------------
                // 文字化け防止
                //--------------
                StreamReader sr2 = new StreamReader(this.pgm_sas.Text, Encoding.GetEncoding("utf-8"));
                string outString = sr2.ReadToEnd();
                sr2.Close();
                StreamWriter sw = new StreamWriter(this.pgm_sas.Text, false,
                       Encoding.GetEncoding(WindowsFormsApplication1.Properties.Settings.Default.settei_encoding));
                sw.Write(outString);
                sw.Close();

                Process p = new Process();
                ProcessStartInfo psInfo = new ProcessStartInfo();
                psInfo.FileName = this.submit_bat.Text;
                psInfo.CreateNoWindow = true;
                psInfo.UseShellExecute = false;
                p.StartInfo = psInfo;
                p.Start();
                p.WaitForExit();

                // With "Y" the viewer opens modeless, owned by the active form; otherwise it
                // blocks until closed and is then disposed.
                Browse dialog2 = new Browse("表示", curDir + @"\html\temp\" + System.IO.Path.GetFileName(saspgm.Text) + ".txt");
                if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y")
                {
                    dialog2.Owner = Form.ActiveForm; dialog2.Show();
                }
                else
                {
                    dialog2.ShowDialog(); dialog2.Dispose();
                }
            }
        }

        /// <summary>
        /// Edits the SAS program in Notepad, the same way csvedit_btn_Click edits the CSV.
        /// </summary>
        private void sasedit_btn_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("内容を編集しますか？",
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(saspgm.Text);
                fi.IsReadOnly = false;

                Process p1 = new Process();
                ProcessStartInfo psInfo1 = new ProcessStartInfo();
                psInfo1.FileName = "Notepad";
                psInfo1.Arguments = "\"" + saspgm.Text + "\"";
                psInfo1.CreateNoWindow = true;
                psInfo1.UseShellExecute = false;
                p1.StartInfo = psInfo1;
                p1.Start();
                p1.WaitForExit();
            }
        }

        /// <summary>
        /// After a prompt that names the row limit, or all rows for "MAX", delegates the dataset
        /// display to sas_tools.Sasdisp.
        /// </summary>
        private void datadisp_btn_Click(object sender, EventArgs e)
        {
            DialogResult result;

            if (this.disp_obs.Text == "MAX")
            {
                result = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？",
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            }
            else
            {
                result = MessageBox.Show("コンテンツ情報と最初の " + this.disp_obs.Text + " 件のデータを表示しますか？",
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            }

            if (result == DialogResult.Yes)
            {
                // Passes the dataset folder relative to the root (data\<name>), the dataset name
                // and the flag "Y".
                sas_tools c1 = new sas_tools();
                c1.Sasdisp("data\\" + data.Text, data.Text, "Y");
            }
        }

        /// <summary>
        /// Maps the hidden mode text to a radio button. Checking a radio fires the radio handlers,
        /// which lay out the form. "newcsv" has no branch here; the constructor checks that radio
        /// itself.
        /// </summary>
        private void inputtype_TextChanged(object sender, EventArgs e)
        {
            if (inputtype.Text == "csvdata")
            {
                radio_csvdata.Checked = true;
            }
            else if (inputtype.Text == "saspgm")
            {
                radio_saspgm.Checked = true;
            }
            else if (inputtype.Text == "remove")
            {
                radio_remove.Checked = true;
            }
        }

        /// <summary>
        /// Mirrors the checkbox into check1, which is what gets saved, then recomputes the run
        /// button, since in remove mode the checkboxes are its only input.
        /// </summary>
        private void remove_label_CheckedChanged(object sender, EventArgs e)
        {
            if (remove_label.Checked)
            {
                this.check1.Text = "true";
            }
            else
            {
                this.check1.Text = "false";
            }

            if (data.Text != "")
            {
                if ((radio_csvdata.Checked && csvdata.Text != "") ||
                     (radio_saspgm.Checked && saspgm.Text != "") ||
                    (radio_remove.Checked && (remove_label.Checked || remove_format.Checked)))
                {
                    submit.Visible = true;
                }
                else
                {
                    submit.Visible = false;
                }
            }
            else
            {
                submit.Visible = false;
            }
        }

        /// <summary>
        /// Mirrors the checkbox into check2, then applies the same run-button rule.
        /// </summary>
        private void remove_format_CheckedChanged(object sender, EventArgs e)
        {
            if (remove_format.Checked)
            {
                this.check2.Text = "true";
            }
            else
            {
                this.check2.Text = "false";
            }
            if (data.Text != "")
            {
                if ((radio_csvdata.Checked && csvdata.Text != "") ||
                     (radio_saspgm.Checked && saspgm.Text != "") ||
                    (radio_remove.Checked && (remove_label.Checked || remove_format.Checked)))
                {
                    submit.Visible = true;
                }
                else
                {
                    submit.Visible = false;
                }
            }
            else
            {
                submit.Visible = false;
            }
        }

        /// <summary>
        /// Fires about one second after a job starts. It acts only while chk is "0": it switches
        /// the button to the interrupt caption, shows it, and sets chk to "1" so later ticks do
        /// nothing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.chk.Text == "0")
            {
                this.submit.Text = "中断";
                this.chk.Text = "1";
                this.submit.Visible = true;
            }
        }

        /// <summary>
        /// Keeps the draft file name within 1 to 32 characters from A-Z, a-z, 0-9 and underscore.
        /// Each correction assigns Text, which fires this handler again on the shorter text, so the
        /// cleaning repeats until nothing changes. It then sets the field colour and the draft
        /// button from whether root\sample\&lt;name&gt;.csv exists.
        /// </summary>
        private void csvnew_TextChanged(object sender, EventArgs e)
        {
            // Trimming first means surrounding spaces never count toward the length limits below.
            csvnew.Text = csvnew.Text.Trim();
            int a1 = csvnew.Text.Length;
            string b1;
            // A single character that is not allowed clears the field completely.
            if (a1 == 1)
            {
                b1 = csvnew.Text.Substring(a1 - 1, 1).ToUpper();
                if (b1 != "_" && b1 != "A" && b1 != "B" && b1 != "C" && b1 != "D" && b1 != "E" &&
                    b1 != "F" && b1 != "G" && b1 != "H" && b1 != "I" && b1 != "J" && b1 != "K" &&
                    b1 != "L" && b1 != "M" && b1 != "N" && b1 != "O" && b1 != "P" && b1 != "Q" &&
                    b1 != "R" && b1 != "S" && b1 != "T" && b1 != "U" && b1 != "V" && b1 != "W" &&
                    b1 != "X" && b1 != "Y" && b1 != "Z" && b1 != "0" && b1 != "1" && b1 != "2" &&
                    b1 != "3" && b1 != "4" && b1 != "5" && b1 != "6" && b1 != "7" && b1 != "8" &&
                    b1 != "9")
                {
                    csvnew.Text = "";
                }
            }
            else if (a1 >= 2 && a1 <= 32)
            {
                // The last character is usually the one just typed. If it is not allowed, it is
                // removed and the caret is put back at the end.
                string b2 = csvnew.Text.Substring(a1 - 1, 1).ToUpper();
                if (b2 != "_" && b2 != "A" && b2 != "B" && b2 != "C" && b2 != "D" && b2 != "E" &&
                    b2 != "F" && b2 != "G" && b2 != "H" && b2 != "I" && b2 != "J" && b2 != "K" &&
                    b2 != "L" && b2 != "M" && b2 != "N" && b2 != "O" && b2 != "P" && b2 != "Q" &&
                    b2 != "R" && b2 != "S" && b2 != "T" && b2 != "U" && b2 != "V" && b2 != "W" &&
                    b2 != "X" && b2 != "Y" && b2 != "Z" && b2 != "0" && b2 != "1" && b2 != "2" &&
                    b2 != "3" && b2 != "4" && b2 != "5" && b2 != "6" && b2 != "7" && b2 != "8" &&
                    b2 != "9")
                {
                    csvnew.Text = csvnew.Text.Substring(0, a1 - 1);
                    csvnew.Select(csvnew.Text.Length, 0);
                }
                // Checks every character except the last. A bad first character is cut off, and a
                // bad inner one is removed with the caret placed at its position. For example,
                // "-ab" becomes "ab", and "a-b" becomes "ab".
                for (int i1 = 0; i1 <= csvnew.Text.Length - 2; i1++)
                {
                    string b3 = csvnew.Text.Substring(i1, 1).ToUpper();
                    if (i1 == 0)
                    {
                        if (b3 != "_" && b3 != "A" && b3 != "B" && b3 != "C" && b3 != "D" && b3 != "E" &&
                            b3 != "F" && b3 != "G" && b3 != "H" && b3 != "I" && b3 != "J" && b3 != "K" &&
                            b3 != "L" && b3 != "M" && b3 != "N" && b3 != "O" && b3 != "P" && b3 != "Q" &&
                            b3 != "R" && b3 != "S" && b3 != "T" && b3 != "U" && b3 != "V" && b3 != "W" &&
                            b3 != "X" && b3 != "Y" && b3 != "Z" && b3 != "0" && b3 != "1" && b3 != "2" &&
                            b3 != "3" && b3 != "4" && b3 != "5" && b3 != "6" && b3 != "7" && b3 != "8" &&
                            b3 != "9")
                        {
                            // Uses the length measured on entry; the nested call fired by this
                            // assignment has already processed the shorter text.
                            csvnew.Text = csvnew.Text.Substring(1, a1 - 1);
                            this.Refresh();
                        }
                    }
                    else if (b3 != "_" && b3 != "A" && b3 != "B" && b3 != "C" && b3 != "D" && b3 != "E" &&
                        b3 != "F" && b3 != "G" && b3 != "H" && b3 != "I" && b3 != "J" && b3 != "K" &&
                        b3 != "L" && b3 != "M" && b3 != "N" && b3 != "O" && b3 != "P" && b3 != "Q" &&
                        b3 != "R" && b3 != "S" && b3 != "T" && b3 != "U" && b3 != "V" && b3 != "W" &&
                        b3 != "X" && b3 != "Y" && b3 != "Z" && b3 != "0" && b3 != "1" && b3 != "2" &&
                        b3 != "3" && b3 != "4" && b3 != "5" && b3 != "6" && b3 != "7" && b3 != "8" &&
                        b3 != "9")
                    {
                        // Removes the one disallowed character at index i1. For "a-b" at i1 = 1,
                        // "a" joined with "b" gives "ab".
                        csvnew.Text = csvnew.Text.Substring(0, i1) + csvnew.Text.Substring(i1 + 1, a1 - i1 - 1);
                        csvnew.Select(i1, 0);
                        this.Refresh();
                    }
                }
            }
            else if (a1 >= 33)
            {
                // Over 32 characters, the last character is dropped; pasting longer text is cut
                // down one character per nested call.
                csvnew.Text = csvnew.Text.Substring(0, a1 - 1);
                csvnew.Select(csvnew.Text.Length, 0);
            }

            this.textBox1.Text = "";

            string curDir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // Yellow with the button hidden means the name is empty. Light blue plus a log warning
            // means the file already exists and the button will overwrite it. White means a new
            // file.
            if (csvnew.Text == "")
            {
                this.csvnew.BackColor = System.Drawing.Color.Yellow;
                this.csvnew_btn.Visible = false;
            }
            else if (System.IO.File.Exists(curDir + @"\sample\" + csvnew.Text + ".csv"))
            {
                this.csvnew.BackColor = System.Drawing.Color.LightBlue;
                textBox1.AppendText("\r\n" + string.Format(" 警告: 新規定義ファイル {0}.csv", csvnew.Text) + " 指定したファイルは存在します。「新規定義ファイルボタン」を押し「はい」を選択すると上書きされます! \r\n");
                this.csvnew_btn.Visible = true;
            }
            else
            {
                this.csvnew.BackColor = System.Drawing.Color.White;
                this.csvnew_btn.Visible = true;
            }
        }

        /// <summary>
        /// Same mode layout as the other radio handlers. In new-definition mode it also sets the
        /// draft field's colour and the draft button from the current name. It does not recompute
        /// the run button, which stays as the last handler left it.
        /// </summary>
        private void radio_newcsv_CheckedChanged(object sender, EventArgs e)
        {
            // Needed here only to check whether the draft CSV already exists in the sample folder.
            string curDir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            if (radio_csvdata.Checked)
            {
                if (data.Text != "")
                {
                    inputtype.Text = "csvdata";
                    csvdata.Visible = true;
                    csvdata_btn.Visible = true;
                    if (csvdata.Text != "")
                    {
                        this.csvdisp_btn.Visible = true;
                        this.csvedit_btn.Visible = true;
                    }
                    else
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                }
                else
                {
                    inputtype.Text = "csvdata";
                    csvdata.Visible = false;
                    csvdata_btn.Visible = false;
                    if (csvdata.Text != "")
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                    else
                    {
                        this.csvdisp_btn.Visible = false;
                        this.csvedit_btn.Visible = false;
                    }
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_saspgm.Checked)
            {
                inputtype.Text = "saspgm";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                if (data.Text != "")
                {
                    saspgm.Visible = true;
                    saspgm_btn.Visible = true;
                    if (saspgm.Text != "")
                    {
                        this.sasdisp_btn.Visible = true;
                        this.sasedit_btn.Visible = true;
                    }
                    else
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                }
                else
                {
                    saspgm.Visible = false;
                    saspgm_btn.Visible = false;
                    if (saspgm.Text != "")
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                    else
                    {
                        this.sasdisp_btn.Visible = false;
                        this.sasedit_btn.Visible = false;
                    }
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_remove.Checked)
            {
                inputtype.Text = "remove";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                if (data.Text != "")
                {
                    remove_label.Visible = true;
                    remove_format.Visible = true;
                }
                else
                {
                    remove_label.Visible = false;
                    remove_format.Visible = false;
                }
                this.label4.Visible = false;
                this.csvnew.Visible = false;
                this.label3.Visible = false;
                this.maxcat.Visible = false;
                this.csvnew_btn.Visible = false;
            }
            else if (radio_newcsv.Checked)
            {
                inputtype.Text = "newcsv";
                csvdata.Visible = false;
                csvdata_btn.Visible = false;
                if (csvdata.Text != "")
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                else
                {
                    this.csvdisp_btn.Visible = false;
                    this.csvedit_btn.Visible = false;
                }
                saspgm.Visible = false;
                saspgm_btn.Visible = false;
                if (saspgm.Text != "")
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                else
                {
                    this.sasdisp_btn.Visible = false;
                    this.sasedit_btn.Visible = false;
                }
                remove_label.Visible = false;
                remove_format.Visible = false;
                if (data.Text != "")
                {
                    this.label4.Visible = true;
                    this.csvnew.Visible = true;
                    this.label3.Visible = true;
                    this.maxcat.Visible = true;
                    // Same empty, existing and new rules as csvnew_TextChanged, applied here
                    // because switching modes does not change the text and so does not fire that
                    // handler.
                    if (csvnew.Text == "")
                    {
                        this.csvnew.BackColor = System.Drawing.Color.Yellow;
                        this.csvnew_btn.Visible = false;
                    }
                    else if (System.IO.File.Exists(curDir + @"\sample\" + csvnew.Text + ".csv"))
                    {
                        this.csvnew.BackColor = System.Drawing.Color.LightBlue;
                        textBox1.AppendText("\r\n" + string.Format(" 警告: 新規定義ファイル {0}.csv", csvnew.Text) + " 指定したファイルは存在します。「新規定義ファイルボタン」を押し「はい」を選択すると上書きされます! \r\n");
                        this.csvnew_btn.Visible = true;
                    }
                    else
                    {
                        this.csvnew.BackColor = System.Drawing.Color.White;
                        this.csvnew_btn.Visible = true;
                    }
                }
                else
                {
                    this.label4.Visible = false;
                    this.csvnew.Visible = false;
                    this.label3.Visible = false;
                    this.maxcat.Visible = false;
                    this.csvnew_btn.Visible = false;
                }
            }
        }

        /// <summary>
        /// Copies the chosen row limit into disp_obs and saves it at once, so it is kept even if
        /// the form closes without a run.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assumes an item is selected; the list is drop-down-only, so the value always comes
            // from the fixed items.
            this.disp_obs.Text = comboBox1.SelectedItem.ToString();
            WindowsFormsApplication1.Properties.Settings.Default.disp_obs = disp_obs.Text;
            WindowsFormsApplication1.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Saves the variable-label display choice as soon as it changes.
        /// </summary>
        private void varlabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            if (varlabel_chk.Checked == true)
            {
                WindowsFormsApplication1.Properties.Settings.Default.varlabel_chk = true;
            }
            else
            {
                WindowsFormsApplication1.Properties.Settings.Default.varlabel_chk = false;
            }
            WindowsFormsApplication1.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Saves the value-label display choice as soon as it changes.
        /// </summary>
        private void vallabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            if (vallabel_chk.Checked == true)
            {
                WindowsFormsApplication1.Properties.Settings.Default.vallabel_chk = true;
            }
            else
            {
                WindowsFormsApplication1.Properties.Settings.Default.vallabel_chk = false;
            }
            WindowsFormsApplication1.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Stores "Y" or "N". The display buttons read this saved setting, not the checkbox, to
        /// choose between a modeless viewer and a blocking one.
        /// </summary>
        private void disp_modal_CheckedChanged(object sender, EventArgs e)
        {
            if (disp_modal.Checked == true)
            {
                WindowsFormsApplication1.Properties.Settings.Default.disp_modal = "Y";
            }
            else
            {
                WindowsFormsApplication1.Properties.Settings.Default.disp_modal = "N";
            }
            WindowsFormsApplication1.Properties.Settings.Default.Save();
        }
    }
}
