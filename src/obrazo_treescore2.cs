/*
 * Builds a call to a tree-scoring macro from the form's inputs (model, predicted-variable names,
 * unmatch rule and output score-code name). It writes that call to a program file and runs a batch
 * file as a child process, streaming its output into the log box. Every input change runs
 * generate_code and then hissu_chk, which rebuild the code text and revalidate, recolour and show
 * or hide controls. Hidden labels hold the shared run state: chk, chuudan, result, Submit_time,
 * Update0, controlchk and predtype. The submit button switches between a run mode and an interrupt
 * mode by its caption. A run ends in Process_Exited, or in the interrupt branch of submit_Click,
 * which compare the score file's write time with the recorded start time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Runtime.InteropServices;

namespace WindowsFormsApplication1
{
	/// <summary>
	/// Most hidden Label and TextBox controls here act as string-valued state variables rather than
	/// visible UI, so renaming or removing them changes behaviour.
	/// </summary>
	public class obrazo_treescore2 : Form
	{
		/// <summary>
		/// Backing field for crossInstance; the interrupt branch assigns it just before showing the
		/// confirmation dialog.
		/// </summary>
		private static obrazo_treescore2 _crossInstance;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds "_MEAN" or "_CONF", set by model_TextChanged from the model's metadata files;
		/// hissu_chk picks default predicted-variable names from it.
		/// </summary>
		private Label predtype;
		private Label ytype;
		private Label label2;
		private Label label1;
		private Label label8;
		private RichTextBox richTextBox1;
		private Label fext;
		private Label libdir;
		private TextBox modeldir;
		private RadioButton radio_unmatch_low;
		private RadioButton radio_unmatch_high;
		private RadioButton radio_unmatch_missing;
		private RadioButton radio_unmatch_freq;
		/// <summary>
		/// "N" while a normal run is in progress, "Y" once the user has asked to interrupt;
		/// Process_Exited then disposes the interrupt dialog.
		/// </summary>
		private Label chuudan;
		private TextBox textBox2;
		/// <summary>
		/// Fallback write time used when the score file does not exist, so that file-time
		/// comparisons have a value to work with.
		/// </summary>
		private Label Update0;
		/// <summary>
		/// Process start time as text; compared with the score file's write time to decide whether
		/// a run produced output.
		/// </summary>
		private Label Submit_time;
		private Label lblSASMACR;
		private TextBox textBox1;
		private Label status;
		private ListBox varlistBox;
		private Button model_btn;
		/// <summary>
		/// Display form of the generated code: the full text minus the macro-store and listing
		/// lines, shown in textBox2 and cut into memo.txt.
		/// </summary>
		private Label disp_code;
		private TextBox htmldir;
		private TextBox datadir;
		private TextBox pgm_sas;
		private TextBox submit_bat;
		private Button cancel;
		private Button submit;
		/// <summary>
		/// Full generated program text that submit_Click writes to the program file.
		/// </summary>
		private Label code;
		/// <summary>
		/// Hidden box holding MISSING, FREQ, LOW or HIGH; the radio buttons write it and hissu_chk
		/// reads it back into them.
		/// </summary>
		private TextBox unmatch;
		private TextBox pred;
		private Label label4;
		private TextBox outcode;
		private TextBox model;
		private OpenFileDialog dlgFileOpen;
		private Process process1;
		private Button html;
		private Label label3;
		private Label label6;
		private Button reset_allparm_btn;
		private Panel panel2;
		private Button sasdisp_btn5;
		private Button sasdisp_btn;
		/// <summary>
		/// "N" during a normal run; a value of "Y" after the interrupt dialog closes means the user
		/// confirmed the interrupt.
		/// </summary>
		private Label result;
		/// <summary>
		/// "0" right after a run starts, so the next timer tick switches the button to interrupt
		/// mode; "1" blocks further switches.
		/// </summary>
		private Label chk;
		private System.Windows.Forms.Timer timer1;
		private Label disp_obs;
		private Panel panel4;
		private CheckBox disp_modal;
		private TextBox control_pred;
		private Label label9;
		private TextBox data_pred;
		private Label label7;
		/// <summary>
		/// "Y" when the chosen model folder has control.txt, "N" when it does not; keeps its
		/// designer text until a non-empty model is chosen.
		/// </summary>
		private Label controlchk;

		/// <summary>
		/// Signature used to marshal process output lines from the reader thread onto the UI thread
		/// through Invoke.
		/// </summary>
		public delegate void MyEventHandler(object sender, System.Diagnostics.DataReceivedEventArgs e);

		/// <summary>
		/// Builds the program as 14 fragments and joins them into code.Text, using all 14, and into
		/// disp_code.Text, using fragment 0 plus every non-empty fragment from 3 on. Example: model
		/// M1, pred P, unmatch FREQ and empty outcode give a display of the libname line followed
		/// by %dmt_treescore(model=model.M1,pred=P, then
		/// ,unmatch=FREQ,outcode=ROOT\scorecode\_score_sas_code\_score_sas_code,language=… and a
		/// closing parenthesis.
		/// </summary>
		internal void generate_code()
		{
			string userdir;
			userdir = Properties.Settings.Default.rootfolder;

			code.Text = "";
			disp_code.Text = "";

			// Only slots 0 to 13 are filled and joined; the rest stay null and are never read.
			String[] generate = new String[20];

			generate[0] = string.Format("libname model \"{0}\";\r\n", userdir + "\\treemodel\\" + model.Text);


			// The macro-store library points at the directory that contains the configured macro
			// file.
			generate[1] = string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", Path.GetDirectoryName(this.lblSASMACR.Text));

			generate[2] = "ods listing;\r\n";

			generate[3] = "%dmt_treescore(";

			if (this.model.Text == "")
			{
				generate[4] = "";
			}
			else
			{
				generate[4] = string.Format("model=model.{0}", this.model.Text);
			}

			generate[5] = "";

			if (this.pred.Text == "")
			{
				generate[6] = "";
			}
			else
			{
				generate[6] = string.Format(",pred={0}\r\n", this.pred.Text);
			}

			if (this.data_pred.Text == "")
			{
				generate[7] = "";
			}
			else
			{
				generate[7] = string.Format(",data_pred={0}\r\n", this.data_pred.Text);
			}

			if (this.control_pred.Text == "")
			{
				generate[8] = "";
			}
			else
			{
				generate[8] = string.Format(",control_pred={0}\r\n", this.control_pred.Text);
			}

			generate[9] = "";

			// MISSING emits no unmatch= argument at all; any other value is passed through
			// unchanged.
			if (this.unmatch.Text == "MISSING")
			{
				generate[10] = "";
			}
			else
			{
				generate[10] = string.Format(",unmatch={0}", this.unmatch.Text);
			}

			// Empty outcode falls back to the _score_sas_code name. The path repeats the name as
			// both folder and file (root\scorecode\NAME\NAME), the same path the other methods
			// test for existence.
			if (this.outcode.Text == "")
			{
				generate[11] =
					string.Format(",outcode=" + "{0}",
					userdir +
					"\\scorecode\\_score_sas_code\\" +
					"_score_sas_code");
			}
			else
			{
				generate[11] =
					string.Format(",outcode=" + "{0}",
					userdir +
					"\\scorecode\\" +
					this.outcode.Text + "\\" +
					this.outcode.Text);
			}

			generate[12] = string.Format(",language={0}", Properties.Settings.Default.settei_language);

			generate[13] = ")\r\n";

			int i;

			for (i = 0; i <= 13; i++)
			{
				code.Text = code.Text + generate[i];
				// Fragments 1 and 2 are never displayed, and empty ones are dropped; slots 5 and 9
				// are always empty, so they never reach the display.
				if (i == 0 || (generate[i] != "" && i >= 3))
				{
					disp_code.Text = disp_code.Text + generate[i];
				}
			}

			textBox2.Text = disp_code.Text;

		}

		/// <summary>
		/// Validates inputs and decides whether Submit is visible. It fills default
		/// predicted-variable names, colours fields (yellow for empty, red for a duplicate, light
		/// blue for an existing output) and syncs the radio buttons. Assigning a Text property here
		/// fires that box's TextChanged handler, which calls generate_code and hissu_chk again, so
		/// a single call can nest several more before the values settle.
		/// </summary>
		internal void hissu_chk()
		{
			String userdir;
			userdir = Properties.Settings.Default.rootfolder;

			// With controls, all three names must be present and pairwise distinct, ignoring case.
			// With no controls, or before any model has set controlchk, only model, outcode and
			// pred are required.
			if (controlchk.Text == "N")
			{
				if ((this.model.Text != "") &&
					(this.outcode.Text != "") &&
					(this.pred.Text != ""))
				{
					this.submit.Visible = true;
				}
				else
				{
					this.submit.Visible = false;
				}
			}
			else if (controlchk.Text == "Y")
			{
				if ((this.model.Text != "") &&
					(this.outcode.Text != "") &&
					(this.pred.Text != "") &&
					(this.data_pred.Text != "") &&
					(this.control_pred.Text != "") &&
					(this.pred.Text.ToUpper() != this.data_pred.Text.ToUpper()) &&
					(this.data_pred.Text.ToUpper() != this.control_pred.Text.ToUpper()) &&
					(this.control_pred.Text.ToUpper() != this.pred.Text.ToUpper()))
				{
					this.submit.Visible = true;
				}
				else
				{
					this.submit.Visible = false;
				}
			}
			else if ((this.model.Text != "") &&
				(this.outcode.Text != "") &&
				(this.pred.Text != ""))
			{
				this.submit.Visible = true;
			}
			else
			{
				this.submit.Visible = false;
			}

			// With no model, the control-comparison fields are hidden and cleared; clearing them
			// fires their own handlers.
			if (this.model.Text == "")
			{
				this.model.BackColor = Color.Yellow;
				this.sasdisp_btn.Visible = false;
				this.label7.Visible = false;
				this.data_pred.Visible = false;
				this.data_pred.Text = "";
				this.label9.Visible = false;
				this.control_pred.Visible = false;
				this.control_pred.Text = "";
			}
			else
			{
				this.model.BackColor = Color.White;
				this.sasdisp_btn.Visible = true;

				if (controlchk.Text == "N")
				{
					////////////////////////////////////////////////////////////// Y 没

					this.label7.Visible = false;
					this.data_pred.Visible = false;
					this.data_pred.Text = "";
					this.label9.Visible = false;
					this.control_pred.Visible = false;
					this.control_pred.Text = "";

					// Replaces pred only when it is empty or another known default, so a name the
					// user typed survives. Example: predtype _CONF and pred DIF_MEAN becomes
					// _CONF; pred SCORE1 stays as it is.
					if ((this.predtype.Text == "_CONF") &&
						(this.pred.Text == "" ||
						 this.pred.Text == "_MEAN" ||
						 this.pred.Text == "DIF_MEAN" ||
						 this.pred.Text == "DIF_CONF"))
					{
						this.pred.Text = "_CONF";
					}
					else if ((this.predtype.Text == "_MEAN") &&
						(this.pred.Text == "" ||
						 this.pred.Text == "_CONF" ||
						 this.pred.Text == "DIF_CONF" ||
						 this.pred.Text == "DIF_MEAN"))
					{
						this.pred.Text = "_MEAN";
					}
				}
				else if (controlchk.Text == "Y")
				{
					////////////////////////////////////////////////////////////// Y 有

					this.label7.Visible = true;
					this.data_pred.Visible = true;
					this.label9.Visible = true;
					this.control_pred.Visible = true;

					// In control mode the defaults switch to the DIF_ names, while data_pred and
					// control_pred get D_ and C_ defaults below.
					if ((this.predtype.Text == "_CONF") &&
						(this.pred.Text == "" ||
						 this.pred.Text == "_MEAN" ||
						 this.pred.Text == "_CONF" ||
						 this.pred.Text == "DIF_MEAN"))
					{
						this.pred.Text = "DIF_CONF"; // 本来なら DIF_CONF = _CONF_OBS - _CONF_CTL であるが、 _CONF_OBS と _CONF_CTL が変数名の自動生成で予め指定した pred, data_pred, control_pred から名前が決まるため 異なる変数名が指定されうる

					}
					else if ((this.predtype.Text == "_MEAN") &&
						(this.pred.Text == "" ||
						 this.pred.Text == "_MEAN" ||
						 this.pred.Text == "_CONF" ||
						 this.pred.Text == "DIF_CONF"))
					{
						this.pred.Text = "DIF_MEAN"; // 本来なら DIF_MEAN = _MEAN_OBS - _MEAN_CTL であるが、 _MEAN_OBS と _MEAN_CTL が変数名の自動生成で予め指定した pred, data_pred, control_pred から名前が決まるため 異なる変数名が指定されうる
					}

					if ((this.predtype.Text == "_CONF") &&
						(this.data_pred.Text == "" ||
						 this.data_pred.Text == "D_MEAN"))
					{
						this.data_pred.Text = "D_CONF";
					}
					else if ((this.predtype.Text == "_MEAN") &&
						(this.data_pred.Text == "" ||
						 this.data_pred.Text == "_CONF" ||
						 this.data_pred.Text == "D_CONF"))
					{
						this.data_pred.Text = "D_MEAN";
					}

					if ((this.predtype.Text == "_CONF") &&
						(this.control_pred.Text == "" ||
						 this.control_pred.Text == "C_MEAN"))
					{
						this.control_pred.Text = "C_CONF";
					}
					else if ((this.predtype.Text == "_MEAN") &&
						(this.control_pred.Text == "" ||
						 this.control_pred.Text == "_CONF" ||
						 this.control_pred.Text == "D_CONF"))
					{
						this.control_pred.Text = "C_MEAN";
					}
				}
			}

			if (this.pred.Text == "")
			{
				this.pred.BackColor = Color.Yellow;
			}
			else
			{
				this.pred.BackColor = Color.White;
			}

			// Light blue means the score file already exists and a run will overwrite it; the
			// score-code view button appears only then.
			if (this.outcode.Text == "")
			{
				this.outcode.BackColor = Color.Yellow;
				this.sasdisp_btn5.Visible = false;
			}
			else if (File.Exists(userdir + "\\scorecode\\" + this.outcode.Text + "\\" + this.outcode.Text))
			{
				this.outcode.BackColor = Color.LightBlue;
				this.sasdisp_btn5.Visible = true;
			}
			else
			{
				this.outcode.BackColor = Color.White;
				this.sasdisp_btn5.Visible = false;
			}

			// Lines above reset every non-empty field to white on each call, so a matching pair is
			// turned red, and the warning is appended, on every call in which the match still
			// holds.
			if (this.controlchk.Text == "Y")
			{
				if (this.data_pred.Text == "")
				{
					this.data_pred.BackColor = Color.Yellow;
				}
				else
				{
					this.data_pred.BackColor = Color.White;
				}

				if (this.control_pred.Text == "")
				{
					this.control_pred.BackColor = Color.Yellow;
				}
				else
				{
					this.control_pred.BackColor = Color.White;
				}

				if (this.pred.Text != "" &&
					(this.pred.Text.ToUpper() == this.data_pred.Text.ToUpper()) &&
					this.pred.BackColor == Color.White &&
					this.data_pred.BackColor == Color.White)
				{
					this.pred.BackColor = Color.Red;
					this.data_pred.BackColor = Color.Red;
					this.textBox1.AppendText(string.Format("\r\n 注意: 指定した予測変数名 pred={0} と data_pred={0} は 同じ名前に設定されてします。別の名前に変更してください! \r\n", this.pred.Text));
				}
				else if (this.pred.Text != "" &&
						 this.pred.Text.ToUpper() != this.data_pred.Text.ToUpper() && 
						 this.pred.BackColor == Color.Red && 
						 this.data_pred.BackColor == Color.Red)
				{
					this.pred.BackColor = Color.White;
					this.data_pred.BackColor = Color.White;
				}


				if (this.data_pred.Text != "" &&
					(this.data_pred.Text.ToUpper() == this.control_pred.Text.ToUpper()) &&
					this.data_pred.BackColor == Color.White &&
					this.control_pred.BackColor == Color.White)
				{
					this.data_pred.BackColor = Color.Red;
					this.control_pred.BackColor = Color.Red;
					this.textBox1.AppendText(string.Format("\r\n 注意: 指定した予測変数名 data_pred={0} と control_pred={0} は 同じ名前に設定されてします。別の名前に変更してください! \r\n", this.data_pred.Text));
				}
				else if (this.data_pred.Text != "" &&
						 this.data_pred.Text.ToUpper() != this.control_pred.Text.ToUpper() &&
						 this.data_pred.BackColor == Color.Red &&
						 this.control_pred.BackColor == Color.Red)
				{
					this.data_pred.BackColor = Color.White;
					this.control_pred.BackColor = Color.White;
				}


				if (this.control_pred.Text != "" &&
					(this.control_pred.Text.ToUpper() == this.pred.Text.ToUpper()) &&
					this.control_pred.BackColor == Color.White &&
					this.pred.BackColor == Color.White)
				{
					this.control_pred.BackColor = Color.Red;
					this.pred.BackColor = Color.Red;
					this.textBox1.AppendText(string.Format("\r\n 注意: 指定した予測変数名 control_pred={0} と pred={0} は 同じ名前に設定されてします。別の名前に変更してください! \r\n", this.control_pred.Text));
				}
				else if (this.control_pred.Text != "" &&
						 this.control_pred.Text.ToUpper() != this.pred.Text.ToUpper() &&
						 this.control_pred.BackColor == Color.Red &&
						 this.pred.BackColor == Color.Red)
				{
					this.control_pred.BackColor = Color.White;
					this.pred.BackColor = Color.White;
				}
			}

			// Setting Checked fires the radio handlers, which write the same value back to
			// unmatch, so this cannot loop.
			if (this.unmatch.Text.ToUpper() == "MISSING")
			{
				this.radio_unmatch_missing.Checked = true;
			}

			if (this.unmatch.Text.ToUpper() == "FREQ")
			{
				this.radio_unmatch_freq.Checked = true;
			}

			if (this.unmatch.Text.ToUpper() == "LOW")
			{
				this.radio_unmatch_low.Checked = true;
			}

			if (this.unmatch.Text.ToUpper() == "HIGH")
			{
				this.radio_unmatch_high.Checked = true;
			}


			// Re-shows controls that submit_Click hides while a run is starting.
			model_btn.Visible = true;
			model.Visible = true;
			reset_allparm_btn.Visible = true;
		}

		/// <summary>
		/// Assigned in submit_Click before the process starts; process_DataReceived invokes it for
		/// each output line.
		/// </summary>
		public event MyEventHandler myEvent;

		/// <summary>
		/// Restores the last saved inputs and resolves paths under the configured root folder. It
		/// resets the inputs when the saved model's file (treemodel\M\M plus the configured
		/// data-type suffix) is gone, then builds the code and runs the validation.
		/// </summary>
		public obrazo_treescore2()
		{
			InitializeComponent();

			String userdir;
			String exefile;

			userdir = Properties.Settings.Default.rootfolder;
			exefile = Properties.Settings.Default.exefile;

			lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;

			datadir.Text = userdir + "\\data";
			pgm_sas.Text = userdir + "\\pgm.sas";
			submit_bat.Text = userdir + "\\submit.bat";
			htmldir.Text = userdir + "\\html";

			// model must be assigned first: its TextChanged handler resets pred, unmatch and
			// outcode and sets predtype and controlchk, and the next lines then restore the saved
			// values over those defaults.
			model.Text = Properties.Settings.Default.obrazo_treescore2_model;
			pred.Text = Properties.Settings.Default.obrazo_treescore2_pred;
			unmatch.Text = Properties.Settings.Default.obrazo_treescore2_unmatch;
			outcode.Text = Properties.Settings.Default.obrazo_treescore2_outcode;

			disp_obs.Text = Properties.Settings.Default.disp_obs;
			if (Properties.Settings.Default.disp_modal == "Y")
			{
				// Setting Checked here fires disp_modal_CheckedChanged, which saves the settings
				// straight away.
				disp_modal.Checked = true;
			}
			else
			{
				disp_modal.Checked = false;
			}

			if (model.Text != "")
			{
				if (!File.Exists(userdir + "\\treemodel\\" +
				 model.Text + "\\" + model.Text +
				 Properties.Settings.Default.datatype))
				{
					model.Text = "";
					pred.Text = "";
					unmatch.Text = "MISSING";
					outcode.Text = "_score_sas_code";
				}
			}

			this.varlistBox.Text = "";
			this.varlistBox.Visible = false;
			this.status.Visible = false;
			this.submit.Visible = false;
			this.html.Visible = false;
			this.html.Text = "スコアコード" + Environment.NewLine + "表示";

			this.textBox1.Text = "";
			this.sasdisp_btn.Visible = false;
			this.sasdisp_btn5.Visible = false;

			generate_code();

			// The score-code view button starts visible only when the output file from a previous
			// run exists.
			if (System.IO.File.Exists(userdir + "\\scorecode\\" + this.outcode.Text + "\\" + this.outcode.Text))
			{
				this.html.Visible = true;
			}
			else
			{
				this.html.Visible = false;
			}

			hissu_chk();
		}

		public static obrazo_treescore2 crossInstance
		{
			get { return _crossInstance; }
			set { _crossInstance = value; }
		}

		/// <summary>
		/// Exposes the hidden result label so code outside this form can read or set it.
		/// </summary>
		public string textBoxText
		{
			get { return result.Text; }
			set { result.Text = value; }
		}

		/// <summary>
		/// Two modes chosen by caption. The run caption starts a run: it clears old output, writes
		/// the program and launches the batch file. The interrupt caption asks for confirmation,
		/// kills the matching processes and then tidies up by checking whether output appeared
		/// after the start time.
		/// </summary>
		private void submit_Click(object sender, System.EventArgs e)
		{
			if (this.submit.Text == "実行")
			{
				this.chuudan.Text = "N";

				this.cancel.Visible = false;
				this.model_btn.Visible = false;
				this.reset_allparm_btn.Visible = false;
				this.sasdisp_btn.Visible = false;
				this.outcode.ReadOnly = true;

				this.sasdisp_btn5.Visible = false;

				this.html.Visible = false;

				//htmlfile 内のファイルをすべて削除
				foreach (string foundfile in Directory.GetFiles(Properties.Settings.Default.rootfolder + "\\html\\treescore2", "*.*"))
				{
					File.Delete(foundfile);
				}

				FileInfo fi = new FileInfo(string.Format("{0}", Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text + "\\" + this.outcode.Text));
				if (fi.Exists)
				{
					// html_Click marks the score file read-only, so the attribute must be cleared
					// before Delete can succeed.
					if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					{
						fi.Attributes = FileAttributes.Normal;
					}
					fi.Delete();
				}

				// A failed folder delete only shows a message; the run still continues.
				try
				{
					if (Directory.Exists(Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text))
					{
						Directory.Delete(Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text, true);
					}
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// "N" marks a normal run, so Process_Exited takes its completion branch.
				this.result.Text = "N";

				// Inputs are saved only when a run starts, so the constructor restores the last
				// submitted values.
				Properties.Settings.Default.obrazo_treescore2_model = this.model.Text;
				Properties.Settings.Default.obrazo_treescore2_pred = this.pred.Text;
				Properties.Settings.Default.obrazo_treescore2_unmatch = this.unmatch.Text;
				Properties.Settings.Default.obrazo_treescore2_outcode = this.outcode.Text;
				Properties.Settings.Default.Save();

				generate_code();

				if (this.outcode.Text != "")
				{
					string userDir = Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text;
					// The output folder was deleted above and is recreated empty, so the run
					// writes into a fresh directory.
					System.IO.Directory.CreateDirectory(string.Format("{0}\\", userDir));
				}

				string windir = System.Environment.GetEnvironmentVariable("windir");

				StreamWriter pgm1 = new StreamWriter(this.pgm_sas.Text);

				// Unless the configured executable ends with WPS.EXE, extra statements that route
				// the log to a terminal fileref are placed before the generated code.
				if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
				{
					pgm1.WriteLine(code.Text);
				}
				else
				{
					pgm1.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + code.Text);
				}

				pgm1.Close();

				// StreamWriter writes UTF-8 by default; reading the file back as UTF-8 and
				// rewriting it as shift_jis converts its encoding in place.
				StreamReader _sr = new StreamReader(this.pgm_sas.Text, System.Text.Encoding.GetEncoding("utf-8"));
				String _wPgm = _sr.ReadToEnd();
				_sr.Close();

				StreamWriter _sw = new StreamWriter(this.pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
				_sw.Write(_wPgm);
				_sw.Close();

				this.textBox1.Text = "";
				// Must be assigned before Start, or the first output line would invoke a null
				// delegate.
				myEvent = new MyEventHandler(event_DataReceived);

				// This local Process is what the run uses; it hides the process1 field.
				Process process1 = new Process();
				process1.StartInfo.FileName = this.submit_bat.Text;

				process1.StartInfo.CreateNoWindow = true;
				process1.StartInfo.UseShellExecute = false;
				process1.StartInfo.RedirectStandardOutput = true;
				process1.OutputDataReceived += new DataReceivedEventHandler(this.process_DataReceived);
				process1.Start();
				process1.BeginOutputReadLine();
				process1.EnableRaisingEvents = true;
				// With SynchronizingObject set to the form, Exited is raised on the UI thread, so
				// Process_Exited can touch controls directly.
				process1.SynchronizingObject = this;
				process1.Exited += new EventHandler(Process_Exited);
				this.status.Visible = true;
				this.status.Text = "実行中です";

				DateTime start_submit;
				// The start time doubles as the reference point for Started_by_submit when killing
				// processes and for the "output is newer" tests.
				start_submit = process1.StartTime;

				Submit_time.Text = start_submit.ToString();

				DateTime mt1;
				// Fixed fallback for the score file's write time when the file is missing, so a
				// missing file is treated as no newer output as long as the start time is later
				// than this value.
				mt1 = DateTime.Parse("2011/7/1 00:00:00");
				Update0.Text = mt1.ToString();
				this.chk.Text = "0";
				// A fresh one-second timer per run; its first tick, with chk at "0", turns the
				// hidden button into the interrupt button.
				System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();

				t.Tick += new System.EventHandler(this.timer1_Tick);

				t.Interval = 1000;
				t.Enabled = true;
				this.submit.Visible = false;
				return;
			}

			// Interrupt mode: the result label is filled in while the modal dialog is open and
			// read afterwards.
			if (this.submit.Text == "中断")
			{

				crossInstance = this;

				// Tells Process_Exited to dispose the dialog instance once the batch process ends.
				this.chuudan.Text = "Y";

				treescore2_chudan.Instance.ShowDialog();

				if (result.Text == "Y")
				{
					// Kills only the processes with the configured name that Started_by_submit
					// matches against the recorded start time.
					foreach (Process process in Process.GetProcessesByName(Properties.Settings.Default.exename))
					{
						if (sas_tools.Started_by_submit(process, Submit_time.Text))
						{
							process.Kill();
							process.Close();
						}
					}

					submit.Visible = false;

					string userdir;
					userdir = Properties.Settings.Default.rootfolder;

					string SASfile = string.Format("{0}", userdir + "\\scorecode\\" + this.outcode.Text + "\\" + this.outcode.Text);

					FileInfo file = new FileInfo(SASfile);
					if (file.Exists)
					{
						DateTime dt = System.IO.File.GetLastWriteTime(SASfile);

						DateTime mt;

						// A score file written after the start means the run had already finished,
						// so it is treated as a success and the metadata files are written;
						// otherwise the run counts as interrupted and the output folder is
						// removed.
						if (dt > DateTime.Parse(Submit_time.Text))
						{
							this.textBox1.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
							MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
							this.status.Visible = true;
							this.status.Text = "実行が終了しました";
							this.html.Visible = true;

							if (File.Exists(SASfile))
							{
								mt = File.GetLastWriteTime(SASfile);
							}
							else
							{
								mt = DateTime.Parse(Update0.Text);
							}

							if (mt > DateTime.Parse(Submit_time.Text))
							{
								if (File.Exists(SASfile))
								{
									this.html.Visible = true;
								}
								else
								{
									this.html.Visible = false;
								}

								string userDir;
								string modelDir;
								userDir = Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text;
								modelDir = Properties.Settings.Default.rootfolder + "\\treemodel\\" + this.model.Text;

								// The memo is the text from the first '%' to the end, that is the
								// macro call. Fragment 3 always contains '%' and is always
								// displayed, so the index is found. Example: "[TREESCORE]
								// %dmt_treescore(model=model.M1,pred=P,…)" once line breaks are
								// removed.
								int iXX = this.disp_code.Text.IndexOf('%');
								int iYY = this.disp_code.Text.Length - iXX;
								String memo = "[TREESCORE] " + this.disp_code.Text.Substring(iXX, iYY);

								memo = memo.ToString().Replace("\r\n", "");

								StreamWriter sw0A = new StreamWriter(userDir + "\\memo.txt");
								sw0A.WriteLine(memo);
								sw0A.Close();

								// The completion time is recorded to the minute, taken from the
								// score file's write time.
								StreamWriter sw20B = new StreamWriter(userDir + "\\datetime.txt");
								sw20B.WriteLine(mt.ToString("yyyy/MM/dd HH:mm"));
								sw20B.Close();

								// y.txt, ytype.txt and varlist.txt are copied without an existence
								// check, so File.Copy throws if one is missing; target.txt is
								// optional.
								File.Copy(modelDir + "\\y.txt", userDir + "\\y.txt", true);
								File.Copy(modelDir + "\\ytype.txt", userDir + "\\ytype.txt", true);
								if (File.Exists(modelDir + "\\target.txt"))
								{
									File.Copy(modelDir + "\\target.txt", userDir + "\\target.txt", true);
								}
								File.Copy(modelDir + "\\varlist.txt", userDir + "\\varlist.txt", true);

								MessageBox.Show(string.Format("スコアコード {0} を ディレクトリ {1} に保存しました", this.outcode.Text, userDir), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
								this.html.Visible = true;
							}
						}
						else
						{
							this.textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
							MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Warning);

							try
							{
								if (Directory.Exists(Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text))
								{
									Directory.Delete(Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text, true);
								}
							}
							catch
							{
								System.Windows.Forms.MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							this.status.Visible = true;
							this.status.Text = "実行を中断しました";
							this.html.Visible = false;
						}
					}
					else
					{
						this.textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
						MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Warning);

						try
						{
							if (Directory.Exists(Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text))
							{
								Directory.Delete(Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text, true);
							}
						}
						catch
						{
							System.Windows.Forms.MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						this.status.Visible = true;
						this.status.Text = "実行を中断しました";
						this.html.Visible = false;
					}

					this.submit.Text = "実行";

					this.submit.Visible = true;
					if (this.status.Text == "実行が終了しました")
					{
						this.html.Visible = true;
					}
					this.cancel.Visible = true;

					FileInfo fi;

					//SAS実行中のログ ... ユーザーが実行を開始することで生成されたログファイル。この情報は使用されることがない
					fi = new FileInfo("incpgm.log");
					if (fi.Exists)
					{
						fi.Delete();
					}

					//SAS実行中のリスト ... ユーザーが実行を開始することで生成されたリストファイル。この情報は使用されることがない
					fi = new FileInfo("incpgm.lst");
					if (fi.Exists)
					{
						fi.Delete();
					}
				}
			}
		}
		#region Write the code received for each event

		/// <summary>
		/// Runs on the UI thread through Invoke. It appends one line and scrolls to the end; the
		/// final event of the stream carries null Data and so adds an empty line.
		/// </summary>
		private void event_DataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
		{
			textBox1.Text += e.Data + "\r\n";
			textBox1.SelectionStart = textBox1.Text.Length;
			textBox1.Focus();
			textBox1.ScrollToCaret();
		}
		#endregion Write the code received for each event

		/// <summary>
		/// Raised on a background reader thread; Invoke blocks that thread until the UI thread has
		/// appended the line.
		/// </summary>
		private void process_DataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
		{
			this.Invoke(myEvent, new object[] { sender, e });
		}

		/// <summary>
		/// Runs on the UI thread once the batch process ends. It makes outcode editable again and,
		/// when result is "N", judges success by whether the score file was written after the
		/// start. On success it writes the metadata files; on failure, or when result holds
		/// anything else, as after a confirmed interrupt, it reports an error and deletes the
		/// output folder.
		/// </summary>
		private void Process_Exited(object sender, System.EventArgs e)
		{
			this.outcode.ReadOnly = false;

			if (chuudan.Text == "Y")
			{
				// Disposing closes the interrupt dialog if it is still open.
				treescore2_chudan.Instance.Dispose();
			}

			FileInfo fi;

			//SAS実行中のログ ... ユーザーが実行を開始することで生成されたログファイル。この情報は使用されることがない
			fi = new FileInfo("incpgm.log");
			if (fi.Exists)
			{
				fi.Delete();
			}

			//SAS実行中のリスト ... ユーザーが実行を開始することで生成されたリストファイル。この情報は使用されることがない
			fi = new FileInfo("incpgm.lst");
			if (fi.Exists)
			{
				fi.Delete();
			}

			String userdir;
			userdir = Properties.Settings.Default.rootfolder;

			Process Process = (Process)sender;

			if (result.Text == "N")
			{
				this.submit.Visible = false;

				MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
				status.Text = "実行が終了しました";

				string SASfile = string.Format("{0}", userdir + "\\scorecode\\" + this.outcode.Text + "\\" + this.outcode.Text);

				DateTime mt;
				if (File.Exists(SASfile))
				{
					mt = File.GetLastWriteTime(SASfile);
				}
				else
				{
					mt = DateTime.Parse(Update0.Text);
				}

				// If the file is missing, mt is the fixed fallback, so the run is reported as
				// failed.
				if (mt > DateTime.Parse(Submit_time.Text))
				{
					string userDir;
					userDir = Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text;

					string modelDir;
					modelDir = Properties.Settings.Default.rootfolder + "\\treemodel\\" + model.Text;

					int iXX = this.disp_code.Text.IndexOf('%');
					int iYY = this.disp_code.Text.Length - iXX;
					String memo = "[TREESCORE] " + this.disp_code.Text.Substring(iXX, iYY);

					memo = memo.ToString().Replace("\r\n", "");

					StreamWriter sw0 = new StreamWriter(userDir + "\\memo.txt");
					sw0.WriteLine(memo);
					sw0.Close();

					StreamWriter sw2 = new StreamWriter(userDir + "\\datetime.txt");
					sw2.WriteLine(mt.ToString("yyyy/MM/dd HH:mm"));
					sw2.Close();

					File.Copy(modelDir + "\\y.txt", userDir + "\\y.txt", true);
					File.Copy(modelDir + "\\ytype.txt", userDir + "\\ytype.txt", true);
					if (File.Exists(modelDir + "\\target.txt"))
					{
						File.Copy(modelDir + "\\target.txt", userDir + "\\target.txt", true);
					}
					File.Copy(modelDir + "\\varlist.txt", userDir + "\\varlist.txt", true);

					if (new FileInfo("incpgm.log").Exists)
					{
						new FileInfo("incpgm.log").Delete();
					}

					if (new FileInfo("incpgm.lst").Exists)
					{
						// fi still refers to incpgm.lst from the lookup above, so this deletes
						// that same file.
						fi.Delete();
					}

					MessageBox.Show(string.Format("スコアコード {0} を ディレクトリ {1} に保存しました", this.outcode.Text, userDir), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.html.Visible = true;

				}
				else
				{
					System.Windows.Forms.MessageBox.Show(string.Format("スコアコード {0} をディレクトリ {1} に作成できませんでした", this.outcode.Text, userdir + "\\scorecode"), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

					try
					{
						if (Directory.Exists(Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text))
						{
							Directory.Delete(Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text, true);
						}
					}
					catch
					{
						System.Windows.Forms.MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}

				// Stops a later timer tick from switching the caption back to interrupt mode.
				this.chk.Text = "1";
				this.submit.Text = "実行";
				this.submit.Visible = true;
				this.cancel.Visible = true;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(string.Format("スコアコード {0} を ディレクトリ {1} に作成できませんでした", this.outcode.Text, userdir + "\\scorecode"), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

				try
				{
					if (Directory.Exists(Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text))
					{
						Directory.Delete(Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text, true);
					}
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\scorecode\\" + this.outcode.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// Runs after the button was made visible above, so invalid inputs hide it again.
			hissu_chk();
		}

		/// <summary>
		/// A new model resets pred, unmatch and outcode to defaults, each firing its own handler.
		/// It then reads the model's metadata to set predtype and controlchk. When the model is
		/// empty, or ytype.txt is missing, predtype keeps its previous value.
		/// </summary>
		private void model_TextChanged(object sender, EventArgs e)
		{
			String userdir;
			userdir = Properties.Settings.Default.rootfolder;

			this.pred.Text = "";
			this.unmatch.Text = "MISSING";
			this.outcode.Text = "_score_sas_code";

			this.textBox1.Text = "";

			if (this.model.Text != "")
			{
				string targetFile = "";
				targetFile =
					userdir + "\\treemodel\\" +
					this.model.Text +
					"\\ytype.txt";

				if (File.Exists(targetFile))
				{
					System.IO.StreamReader sr = new System.IO.StreamReader(targetFile, System.Text.Encoding.GetEncoding("shift_jis"));
					{
						String sCHK = sr.ReadToEnd();
						sr.Close();

						// Exactly "N" plus a newline gives _MEAN; any other content gives _CONF.
						if (sCHK == "N" + Environment.NewLine)
						{
							this.predtype.Text = "_MEAN";
						}
						else
						{
							this.predtype.Text = "_CONF";
						}
					}
				}

				if (predtype.Text == "_MEAN")
				{
					targetFile =
						userdir + "\\treemodel\\" +
						this.model.Text +
						"\\target.txt";

					if (File.Exists(targetFile))
					{
						System.IO.StreamReader sr = new System.IO.StreamReader(targetFile, System.Text.Encoding.GetEncoding("shift_jis"));
						{
							String sCHK = sr.ReadToEnd();
							sr.Close();

							// For a _MEAN model, a target.txt holding anything other than a bare
							// newline switches to _CONF. Example: "1\r\n" gives _CONF, while
							// "\r\n" keeps _MEAN.
							if (sCHK != Environment.NewLine)
							{
								predtype.Text = "_CONF";
							}
						}
					}
				}

				if (File.Exists(userdir + "\\treemodel\\" + model.Text + "\\control.txt"))
				{
					controlchk.Text = "Y";
				}
				else
				{
					controlchk.Text = "N";
				}
			}

			generate_code();

			hissu_chk();
		}

		private void pred_TextChanged(object sender, EventArgs e)
		{
			model_btn.Text = "...";
			varlistBox.Visible = false;
			// Assigning the trimmed text fires this handler again only when trimming changed it.
			this.pred.Text = this.pred.Text.Trim();

			sas_tools sasnamechk = new sas_tools();
			sasnamechk.Sasname_chk(pred);

			this.generate_code();
			this.hissu_chk();
		}

		/// <summary>
		/// Keeps outcode to at most 32 characters from _, A-Z and 0-9, ignoring case. A single
		/// invalid character clears the box, an invalid last character is dropped, any invalid
		/// earlier character is removed, and a 33rd character is cut off. Each assignment re-fires
		/// this handler, so one keystroke may cascade. Example: "ab-" becomes "ab".
		/// </summary>
		private void outcode_TextChanged(object sender, System.EventArgs e)
		{
			model_btn.Text = "...";
			varlistBox.Visible = false;
			this.outcode.Text = outcode.Text.Trim();

			int len = Convert.ToInt32(this.outcode.Text.Length);

			if (len == 1)
			{
				string work = this.outcode.Text.Substring(len - 1, 1).ToUpper();
				if (work != "_" &&
					work != "A" &&
					work != "B" &&
					work != "C" &&
					work != "D" &&
					work != "E" &&
					work != "F" &&
					work != "G" &&
					work != "H" &&
					work != "I" &&
					work != "J" &&
					work != "K" &&
					work != "L" &&
					work != "M" &&
					work != "N" &&
					work != "O" &&
					work != "P" &&
					work != "Q" &&
					work != "R" &&
					work != "S" &&
					work != "T" &&
					work != "U" &&
					work != "V" &&
					work != "W" &&
					work != "X" &&
					work != "Y" &&
					work != "Z" &&
					work != "0" &&
					work != "1" &&
					work != "2" &&
					work != "3" &&
					work != "4" &&
					work != "5" &&
					work != "6" &&
					work != "7" &&
					work != "8" &&
					work != "9")
				{
					this.outcode.Text = "";
				}
			}
			else if (len >= 2 && len <= 32)
			{
				string work = this.outcode.Text.Substring(len - 1, 1).ToUpper();
				if (work != "_" &&
					work != "A" &&
					work != "B" &&
					work != "C" &&
					work != "D" &&
					work != "E" &&
					work != "F" &&
					work != "G" &&
					work != "H" &&
					work != "I" &&
					work != "J" &&
					work != "K" &&
					work != "L" &&
					work != "M" &&
					work != "N" &&
					work != "O" &&
					work != "P" &&
					work != "Q" &&
					work != "R" &&
					work != "S" &&
					work != "T" &&
					work != "U" &&
					work != "V" &&
					work != "W" &&
					work != "X" &&
					work != "Y" &&
					work != "Z" &&
					work != "0" &&
					work != "1" &&
					work != "2" &&
					work != "3" &&
					work != "4" &&
					work != "5" &&
					work != "6" &&
					work != "7" &&
					work != "8" &&
					work != "9")
				{
					this.outcode.Text = this.outcode.Text.Substring(0, len - 1);
					this.outcode.Select(this.outcode.Text.Length, 0);
				}

				// Every position except the last is scanned; an invalid first character is
				// stripped from the front, and any other is cut out with the caret placed at its
				// old position.
				for (int i = 0; i < this.outcode.Text.Length - 1; i++)
				{
					len = this.outcode.Text.Length;
					work = this.outcode.Text.Substring(i, 1).ToUpper();
					if (i == 0)
					{
						if (work != "_" &&
							work != "A" &&
							work != "B" &&
							work != "C" &&
							work != "D" &&
							work != "E" &&
							work != "F" &&
							work != "G" &&
							work != "H" &&
							work != "I" &&
							work != "J" &&
							work != "K" &&
							work != "L" &&
							work != "M" &&
							work != "N" &&
							work != "O" &&
							work != "P" &&
							work != "Q" &&
							work != "R" &&
							work != "S" &&
							work != "T" &&
							work != "U" &&
							work != "V" &&
							work != "W" &&
							work != "X" &&
							work != "Y" &&
							work != "Z" &&
							work != "0" &&
							work != "1" &&
							work != "2" &&
							work != "3" &&
							work != "4" &&
							work != "5" &&
							work != "6" &&
							work != "7" &&
							work != "8" &&
							work != "9")
						{
							this.outcode.Text = this.outcode.Text.Substring(1, len - 1);
						}
					}
					else
					{
						if (work != "_" &&
							work != "A" &&
							work != "B" &&
							work != "C" &&
							work != "D" &&
							work != "E" &&
							work != "F" &&
							work != "G" &&
							work != "H" &&
							work != "I" &&
							work != "J" &&
							work != "K" &&
							work != "L" &&
							work != "M" &&
							work != "N" &&
							work != "O" &&
							work != "P" &&
							work != "Q" &&
							work != "R" &&
							work != "S" &&
							work != "T" &&
							work != "U" &&
							work != "V" &&
							work != "W" &&
							work != "X" &&
							work != "Y" &&
							work != "Z" &&
							work != "0" &&
							work != "1" &&
							work != "2" &&
							work != "3" &&
							work != "4" &&
							work != "5" &&
							work != "6" &&
							work != "7" &&
							work != "8" &&
							work != "9")
						{
							this.outcode.Text =
								this.outcode.Text.Substring(0, i) +
								this.outcode.Text.Substring(i + 1, len - i - 1);
							this.outcode.Select(i, 0);
						}
					}
				}
			}
			else if (len >= 33)
			{
				this.outcode.Text = this.outcode.Text.Substring(0, len - 1);
				this.outcode.Select(this.outcode.Text.Length, 0);
			}

			String userdir;
			userdir = Properties.Settings.Default.rootfolder;

			generate_code();

			hissu_chk();

			string SASfile = string.Format("{0}", userdir + "\\scorecode\\" + this.outcode.Text + "\\" + this.outcode.Text);

			// Warns that an existing score file of this name will be overwritten by the next run.
			if (System.IO.File.Exists(SASfile))
			{
				this.textBox1.AppendText("\r\n" + string.Format(" 注意: outcode={0}", this.outcode.Text) + " 指定したファイルは存在します。実行すると上書きされます! \r\n");
			}
		}

		/// <summary>
		/// Passes the current model to the selection dialog through the selected_item1 setting and
		/// reads the choice back. TextChanged, and with it the input reset, fires only when the
		/// value actually changed.
		/// </summary>
		private void model_btn_Click(object sender, EventArgs e)
		{
			String userdir, exefile;

			userdir = Properties.Settings.Default.rootfolder;
			exefile = Properties.Settings.Default.exefile;

			Properties.Settings.Default.selected_item1 = this.model.Text;
			loadmodel a = new loadmodel(' ');
			a.ShowDialog();
			a.Dispose();
			this.model.Text = Properties.Settings.Default.selected_item1;

			if (this.status.Text == "実行が終了しました")
			{
				this.html.Visible = true;
			}

			this.cancel.Visible = true;

			generate_code();

			this.hissu_chk();

		}

		/// <summary>
		/// The four radio handlers are identical: whichever button is checked sets unmatch, which
		/// fires unmatch_TextChanged. Unchecking also raises CheckedChanged, so each click runs two
		/// handlers.
		/// </summary>
		private void radio_unmatch_missing_CheckedChanged(object sender, EventArgs e)
		{
			model_btn.Text = "...";
			varlistBox.Visible = false;
			if (radio_unmatch_missing.Checked)
			{
				this.unmatch.Text = "MISSING";
			}
			if (radio_unmatch_freq.Checked)
			{
				this.unmatch.Text = "FREQ";
			}
			if (radio_unmatch_high.Checked)
			{
				this.unmatch.Text = "HIGH";
			}
			if (radio_unmatch_low.Checked)
			{
				this.unmatch.Text = "LOW";
			}
		}

		private void radio_unmatch_freq_CheckedChanged(object sender, EventArgs e)
		{
			model_btn.Text = "...";
			varlistBox.Visible = false;
			if (this.radio_unmatch_missing.Checked)
			{
				this.unmatch.Text = "MISSING";
			}
			if (radio_unmatch_freq.Checked)
			{
				this.unmatch.Text = "FREQ";
			}
			if (radio_unmatch_high.Checked)
			{
				this.unmatch.Text = "HIGH";
			}
			if (radio_unmatch_low.Checked)
			{
				this.unmatch.Text = "LOW";
			}
		}

		private void radio_unmatch_low_CheckedChanged(object sender, EventArgs e)
		{
			model_btn.Text = "...";
			varlistBox.Visible = false;
			if (radio_unmatch_missing.Checked)
			{
				this.unmatch.Text = "MISSING";
			}
			if (radio_unmatch_freq.Checked)
			{
				this.unmatch.Text = "FREQ";
			}
			if (radio_unmatch_high.Checked)
			{
				this.unmatch.Text = "HIGH";
			}
			if (radio_unmatch_low.Checked)
			{
				this.unmatch.Text = "LOW";
			}
		}

		private void radio_unmatch_high_CheckedChanged(object sender, EventArgs e)
		{
			model_btn.Text = "...";
			varlistBox.Visible = false;
			if (radio_unmatch_missing.Checked)
			{
				this.unmatch.Text = "MISSING";
			}
			if (radio_unmatch_freq.Checked)
			{
				this.unmatch.Text = "FREQ";
			}
			if (radio_unmatch_high.Checked)
			{
				this.unmatch.Text = "HIGH";
			}
			if (radio_unmatch_low.Checked)
			{
				this.unmatch.Text = "LOW";
			}
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void unmatch_TextChanged(object sender, EventArgs e)
		{
			this.generate_code();
			this.hissu_chk();
		}

		/// <summary>
		/// Before the score file is shown, it is marked read-only, which submit_Click clears again
		/// before deleting it. A setting of "Y" opens a modeless viewer owned by the active form;
		/// anything else opens a modal viewer that is disposed on close.
		/// </summary>
		private void html_Click(object sender, System.EventArgs e)
		{
			String userdir;
			userdir = Properties.Settings.Default.rootfolder;

			string SASfile = userdir + "\\scorecode\\" + this.outcode.Text + "\\" + this.outcode.Text;

			if (this.outcode.Text != "")
			{
				if (System.IO.File.Exists(SASfile))
				{
					if (MessageBox.Show("スコアコードを表示しますか？",
						"確認",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
					{
						System.IO.FileInfo fi =
							new System.IO.FileInfo(
							userdir + "\\scorecode\\" + outcode.Text + "\\" + outcode.Text);

						fi.IsReadOnly = true;

						Browse sasname = new Browse("表示", SASfile);

						if (Properties.Settings.Default.disp_modal == "Y")
						{
							sasname.Owner = Form.ActiveForm;
							sasname.Show();
						}
						else
						{
							sasname.ShowDialog();
							sasname.Dispose();

						}
					}
				}
			}
		}

		/// <summary>
		/// Clearing model fires model_TextChanged, which already resets pred, unmatch and outcode;
		/// the radio buttons are then synced with unmatch.
		/// </summary>
		private void reset_allparm_btn_Click(object sender, System.EventArgs e)
		{
			model.Text = "";
			pred.Text = "";
			unmatch.Text = "MISSING";
			outcode.Text = "_score_sas_code";

			textBox1.Text = "";
			String userdir;
			userdir = Properties.Settings.Default.rootfolder;

			if (this.unmatch.Text.ToUpper() == "MISSING")
			{
				this.radio_unmatch_missing.Checked = true;
			}

			if (this.unmatch.Text.ToUpper() == "FREQ")
			{
				this.radio_unmatch_freq.Checked = true;
			}

			if (this.unmatch.Text.ToUpper() == "LOW")
			{
				this.radio_unmatch_low.Checked = true;
			}

			if (this.unmatch.Text.ToUpper() == "HIGH")
			{
				this.radio_unmatch_high.Checked = true;
			}

			hissu_chk();
		}

		private void sasdisp_btn_Click(object sender, EventArgs e)
		{
			sas_tools sasdisp = new sas_tools();
			// Passes the model folder path relative to the root, the model name and "N".
			sasdisp.Sasdisp("treemodel\\" + this.model.Text, this.model.Text, "N");
		}

		private void sasdisp_btn5_Click(object sender, EventArgs e)
		{
			String userdir;
			userdir = Properties.Settings.Default.rootfolder;
			string SASfile = userdir + "\\scorecode\\" + this.outcode.Text + "\\" + this.outcode.Text;

			if (MessageBox.Show("スコアコードを表示しますか？",
				"確認",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				System.IO.FileInfo fi =
					new System.IO.FileInfo(
						userdir + "\\scorecode\\" + outcode.Text + "\\" + outcode.Text);

				fi.IsReadOnly = true;

				Browse sasname = new Browse("表示", userdir + "\\scorecode\\" + this.outcode.Text + "\\" + this.outcode.Text);
				if (Properties.Settings.Default.disp_modal == "Y")
				{
					sasname.Owner = Form.ActiveForm;
					sasname.Show();
				}
				else
				{
					sasname.ShowDialog();
					sasname.Dispose();
				}
			}
		}

		/// <summary>
		/// Only the first tick after a run start changes anything, because chk moves from "0" to
		/// "1".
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
		/// The setting is saved on every change, including the one made in the constructor while
		/// restoring the value.
		/// </summary>
		private void disp_modal_CheckedChanged(object sender, EventArgs e)
		{
			if (disp_modal.Checked)
			{
				Properties.Settings.Default.disp_modal = "Y";
			}
			else
			{
				Properties.Settings.Default.disp_modal = "N";
			}

			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Same flow as pred_TextChanged, applied to the name used in control comparisons.
		/// </summary>
		private void data_pred_TextChanged(object sender, EventArgs e)
		{
			model_btn.Text = "...";
			varlistBox.Visible = false;
			this.data_pred.Text = this.data_pred.Text.Trim();

			sas_tools sasnamechk = new sas_tools();
			sasnamechk.Sasname_chk(data_pred);

			this.generate_code();
			this.hissu_chk();
		}

		/// <summary>
		/// Same flow as pred_TextChanged, applied to the control name.
		/// </summary>
		private void control_pred_TextChanged(object sender, EventArgs e)
		{
			model_btn.Text = "...";
			varlistBox.Visible = false;
			this.control_pred.Text = this.control_pred.Text.Trim();

			sas_tools sasnamechk = new sas_tools();
			sasnamechk.Sasname_chk(control_pred);

			this.generate_code();
			this.hissu_chk();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. model is read-only, so only the selection dialog and the reset button
		/// change it. unmatch is hidden and driven by the radio buttons. The three
		/// predicted-variable boxes are capped at 32 characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.predtype = new System.Windows.Forms.Label();
			this.ytype = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.fext = new System.Windows.Forms.Label();
			this.libdir = new System.Windows.Forms.Label();
			this.modeldir = new System.Windows.Forms.TextBox();
			this.radio_unmatch_low = new System.Windows.Forms.RadioButton();
			this.radio_unmatch_high = new System.Windows.Forms.RadioButton();
			this.radio_unmatch_missing = new System.Windows.Forms.RadioButton();
			this.radio_unmatch_freq = new System.Windows.Forms.RadioButton();
			this.chuudan = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.Update0 = new System.Windows.Forms.Label();
			this.Submit_time = new System.Windows.Forms.Label();
			this.lblSASMACR = new System.Windows.Forms.Label();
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
			this.unmatch = new System.Windows.Forms.TextBox();
			this.pred = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.outcode = new System.Windows.Forms.TextBox();
			this.model = new System.Windows.Forms.TextBox();
			this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
			this.process1 = new System.Diagnostics.Process();
			this.html = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.reset_allparm_btn = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.sasdisp_btn5 = new System.Windows.Forms.Button();
			this.sasdisp_btn = new System.Windows.Forms.Button();
			this.result = new System.Windows.Forms.Label();
			this.chk = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.disp_obs = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.disp_modal = new System.Windows.Forms.CheckBox();
			this.control_pred = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.data_pred = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.controlchk = new System.Windows.Forms.Label();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();

			//
			// ////////////////////////////////////////////////////////////// 非記憶（条件分けのための情報）
			// 

			this.predtype.AutoSize = true;
			this.predtype.Location = new System.Drawing.Point(704, 40);
			this.predtype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.predtype.Name = "predtype";
			this.predtype.Size = new System.Drawing.Size(49, 12);
			this.predtype.TabIndex = 321;
			this.predtype.Text = "predtype";
			this.predtype.Visible = false;

			this.ytype.AutoSize = true;
			this.ytype.Location = new System.Drawing.Point(669, 40);
			this.ytype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.ytype.Name = "ytype";
			this.ytype.Size = new System.Drawing.Size(33, 12);
			this.ytype.TabIndex = 319;
			this.ytype.Text = "ytype";
			this.ytype.Visible = false;


			//
			// 左側
			// 

			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(18, 145);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(129, 12);
			this.label2.TabIndex = 12;
			this.label2.Text = "アンマッチ処理(unmatch=)";

			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(16, 108);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(142, 12);
			this.label1.TabIndex = 9;
			this.label1.Text = "出力スコアコード(*outcode=)";

			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label8.Location = new System.Drawing.Point(15, 66);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(112, 12);
			this.label8.TabIndex = 2;
			this.label8.Text = "入力モデル (*model=)";

			//
			// rightframe
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.ForeColor = System.Drawing.Color.Black;
			this.richTextBox1.Location = new System.Drawing.Point(270, 13);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.richTextBox1.Size = new System.Drawing.Size(275, 39);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "スコアコード保存";
			this.richTextBox1.ZoomFactor = 2.5F;

			//
			// ////////////////////////////////////////////////////////////// 非記憶（ファイル名・データ名・カラム位置・オプション）
			// 

			this.fext.AutoSize = true;
			this.fext.Location = new System.Drawing.Point(119, 35);
			this.fext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.fext.Name = "fext";
			this.fext.Size = new System.Drawing.Size(25, 12);
			this.fext.TabIndex = 308;
			this.fext.Text = "fext";
			this.fext.Visible = false;

			this.libdir.AutoSize = true;
			this.libdir.Location = new System.Drawing.Point(117, 19);
			this.libdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.libdir.Name = "libdir";
			this.libdir.Size = new System.Drawing.Size(30, 12);
			this.libdir.TabIndex = 307;
			this.libdir.Text = "libdir";
			this.libdir.Visible = false;

			this.modeldir.Location = new System.Drawing.Point(544, 279);
			this.modeldir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.modeldir.Name = "modeldir";
			this.modeldir.Size = new System.Drawing.Size(28, 19);
			this.modeldir.TabIndex = 300;
			this.modeldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
			this.modeldir.Visible = false;

			// unmatch の選択

			this.radio_unmatch_low.AutoSize = true;
			this.radio_unmatch_low.Location = new System.Drawing.Point(147, 6);
			this.radio_unmatch_low.Margin = new System.Windows.Forms.Padding(2);
			this.radio_unmatch_low.Name = "radio_unmatch_low";
			this.radio_unmatch_low.Size = new System.Drawing.Size(103, 16);
			this.radio_unmatch_low.TabIndex = 2;
			this.radio_unmatch_low.Text = "予測値が低い方";
			this.radio_unmatch_low.UseVisualStyleBackColor = true;
			this.radio_unmatch_low.CheckedChanged += new System.EventHandler(this.radio_unmatch_low_CheckedChanged);

			this.radio_unmatch_high.AutoSize = true;
			this.radio_unmatch_high.Location = new System.Drawing.Point(256, 6);
			this.radio_unmatch_high.Margin = new System.Windows.Forms.Padding(2);
			this.radio_unmatch_high.Name = "radio_unmatch_high";
			this.radio_unmatch_high.Size = new System.Drawing.Size(103, 16);
			this.radio_unmatch_high.TabIndex = 3;
			this.radio_unmatch_high.Text = "予測値が高い方";
			this.radio_unmatch_high.UseVisualStyleBackColor = true;
			this.radio_unmatch_high.CheckedChanged += new System.EventHandler(this.radio_unmatch_high_CheckedChanged);

			this.radio_unmatch_missing.AutoSize = true;
			this.radio_unmatch_missing.Checked = true;
			this.radio_unmatch_missing.Location = new System.Drawing.Point(4, 6);
			this.radio_unmatch_missing.Margin = new System.Windows.Forms.Padding(2);
			this.radio_unmatch_missing.Name = "radio_unmatch_missing";
			this.radio_unmatch_missing.Size = new System.Drawing.Size(47, 16);
			this.radio_unmatch_missing.TabIndex = 0;
			this.radio_unmatch_missing.TabStop = true;
			this.radio_unmatch_missing.Text = "欠損";
			this.radio_unmatch_missing.UseVisualStyleBackColor = true;
			this.radio_unmatch_missing.CheckedChanged += new System.EventHandler(this.radio_unmatch_missing_CheckedChanged);

			this.radio_unmatch_freq.AutoSize = true;
			this.radio_unmatch_freq.Location = new System.Drawing.Point(52, 5);
			this.radio_unmatch_freq.Margin = new System.Windows.Forms.Padding(2);
			this.radio_unmatch_freq.Name = "radio_unmatch_freq";
			this.radio_unmatch_freq.Size = new System.Drawing.Size(91, 16);
			this.radio_unmatch_freq.TabIndex = 1;
			this.radio_unmatch_freq.Text = "件数が多い方";
			this.radio_unmatch_freq.UseVisualStyleBackColor = true;
			this.radio_unmatch_freq.CheckedChanged += new System.EventHandler(this.radio_unmatch_freq_CheckedChanged);



			this.chuudan.AutoSize = true;
			this.chuudan.Location = new System.Drawing.Point(726, 297);
			this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.chuudan.Name = "chuudan";
			this.chuudan.Size = new System.Drawing.Size(47, 12);
			this.chuudan.TabIndex = 298;
			this.chuudan.Text = "chuudan";
			this.chuudan.Visible = false;

			this.textBox2.Location = new System.Drawing.Point(18, 190);
			this.textBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox2.Size = new System.Drawing.Size(507, 121);
			this.textBox2.TabIndex = 19;
			this.textBox2.Text = "textBox2";

			this.Update0.AutoSize = true;
			this.Update0.Location = new System.Drawing.Point(678, 297);
			this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Update0.Name = "Update0";
			this.Update0.Size = new System.Drawing.Size(47, 12);
			this.Update0.TabIndex = 296;
			this.Update0.Text = "Update0";
			this.Update0.Visible = false;

			this.Submit_time.AutoSize = true;
			this.Submit_time.Location = new System.Drawing.Point(609, 297);
			this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Submit_time.Name = "Submit_time";
			this.Submit_time.Size = new System.Drawing.Size(60, 12);
			this.Submit_time.TabIndex = 295;
			this.Submit_time.Text = "Sumit_time";
			this.Submit_time.Visible = false;

			this.lblSASMACR.AutoSize = true;
			this.lblSASMACR.Location = new System.Drawing.Point(736, 281);
			this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblSASMACR.Name = "lblSASMACR";
			this.lblSASMACR.Size = new System.Drawing.Size(15, 12);
			this.lblSASMACR.TabIndex = 294;
			this.lblSASMACR.Text = "??";
			this.lblSASMACR.Visible = false;

			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.Location = new System.Drawing.Point(18, 350);
			this.textBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(767, 155);
			this.textBox1.TabIndex = 25;
			this.textBox1.Text = "textBox1";

			this.status.AutoSize = true;
			this.status.Location = new System.Drawing.Point(556, 297);
			this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(37, 12);
			this.status.TabIndex = 20;
			this.status.Text = "status";

			//
			// 変数
			// 

			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Location = new System.Drawing.Point(16, 87);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(107, 12);
			this.label4.TabIndex = 7;
			this.label4.Text = "予測変数名(*pred=)";

			this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.varlistBox.FormattingEnabled = true;
			this.varlistBox.HorizontalScrollbar = true;
			this.varlistBox.ItemHeight = 12;
			this.varlistBox.Location = new System.Drawing.Point(537, 110);
			this.varlistBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.varlistBox.Name = "varlistBox";
			this.varlistBox.Size = new System.Drawing.Size(256, 160);
			this.varlistBox.TabIndex = 6;

			this.model_btn.Location = new System.Drawing.Point(280, 62);
			this.model_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.model_btn.Name = "model_btn";
			this.model_btn.Size = new System.Drawing.Size(45, 20);
			this.model_btn.TabIndex = 4;
			this.model_btn.Text = "...";
			this.model_btn.UseVisualStyleBackColor = true;
			this.model_btn.Click += new System.EventHandler(this.model_btn_Click);


			this.disp_code.AutoSize = true;
			this.disp_code.Location = new System.Drawing.Point(690, 281);
			this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.disp_code.Name = "disp_code";
			this.disp_code.Size = new System.Drawing.Size(40, 12);
			this.disp_code.TabIndex = 288;
			this.disp_code.Text = "???????";
			this.disp_code.Visible = false;

			this.htmldir.Location = new System.Drawing.Point(667, 278);
			this.htmldir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.htmldir.Name = "htmldir";
			this.htmldir.Size = new System.Drawing.Size(18, 19);
			this.htmldir.TabIndex = 287;
			this.htmldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\html\r\n";
			this.htmldir.Visible = false;

			this.datadir.Location = new System.Drawing.Point(588, 278);
			this.datadir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.datadir.Name = "datadir";
			this.datadir.Size = new System.Drawing.Size(28, 19);
			this.datadir.TabIndex = 286;
			this.datadir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
			this.datadir.Visible = false;

			this.pgm_sas.Location = new System.Drawing.Point(618, 278);
			this.pgm_sas.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.pgm_sas.Name = "pgm_sas";
			this.pgm_sas.Size = new System.Drawing.Size(18, 19);
			this.pgm_sas.TabIndex = 285;
			this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
			this.pgm_sas.Visible = false;

			this.submit_bat.Location = new System.Drawing.Point(642, 278);
			this.submit_bat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.submit_bat.Name = "submit_bat";
			this.submit_bat.Size = new System.Drawing.Size(25, 19);
			this.submit_bat.TabIndex = 284;
			this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
			this.submit_bat.Visible = false;

			this.cancel.Location = new System.Drawing.Point(705, 310);
			this.cancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(56, 36);
			this.cancel.TabIndex = 23;
			this.cancel.Text = "戻る";
			this.cancel.UseVisualStyleBackColor = true;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);

			this.submit.Location = new System.Drawing.Point(571, 310);
			this.submit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.submit.Name = "submit";
			this.submit.Size = new System.Drawing.Size(56, 36);
			this.submit.TabIndex = 21;
			this.submit.Text = "実行";
			this.submit.UseVisualStyleBackColor = true;
			this.submit.Click += new System.EventHandler(this.submit_Click);

			this.code.AutoSize = true;
			this.code.Location = new System.Drawing.Point(576, 281);
			this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.code.Name = "code";
			this.code.Size = new System.Drawing.Size(10, 12);
			this.code.TabIndex = 281;
			this.code.Text = "?";
			this.code.Visible = false;

			this.unmatch.Location = new System.Drawing.Point(125, 142);
			this.unmatch.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.unmatch.Name = "unmatch";
			this.unmatch.Size = new System.Drawing.Size(20, 19);
			this.unmatch.TabIndex = 15;
			this.unmatch.Text = "Y";
			this.unmatch.TextChanged += new System.EventHandler(this.unmatch_TextChanged);
			this.unmatch.Visible = false;

			this.pred.BackColor = System.Drawing.Color.White;
			this.pred.Location = new System.Drawing.Point(129, 84);
			this.pred.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.pred.MaxLength = 32;
			this.pred.Name = "pred";
			this.pred.Size = new System.Drawing.Size(107, 19);
			this.pred.TabIndex = 8;
			this.pred.TextChanged += new System.EventHandler(this.pred_TextChanged);


			this.outcode.Location = new System.Drawing.Point(174, 105);
			this.outcode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.outcode.Name = "outcode";
			this.outcode.Size = new System.Drawing.Size(151, 19);
			this.outcode.TabIndex = 10;
			this.outcode.Text = "_score_sas_code";
			this.outcode.TextChanged += new System.EventHandler(this.outcode_TextChanged);

			this.model.BackColor = System.Drawing.Color.White;
			this.model.Location = new System.Drawing.Point(129, 63);
			this.model.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.model.MaxLength = 32;
			this.model.Name = "model";
			this.model.ReadOnly = true;
			this.model.Size = new System.Drawing.Size(151, 19);
			this.model.TabIndex = 3;
			this.model.TextChanged += new System.EventHandler(this.model_TextChanged);

			this.dlgFileOpen.FileName = "openFileDialog1";
			this.process1.StartInfo.Domain = "";
			this.process1.StartInfo.LoadUserProfile = false;
			this.process1.StartInfo.Password = null;
			this.process1.StartInfo.StandardErrorEncoding = null;
			this.process1.StartInfo.StandardOutputEncoding = null;
			this.process1.StartInfo.UserName = "";
			this.process1.SynchronizingObject = this;

			this.html.Location = new System.Drawing.Point(632, 310);
			this.html.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.html.Name = "html";
			this.html.Size = new System.Drawing.Size(66, 36);
			this.html.TabIndex = 22;
			this.html.Text = "スコアコード\r\n表示";
			this.html.UseVisualStyleBackColor = true;
			this.html.Click += new System.EventHandler(this.html_Click);

			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(16, 176);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 12);
			this.label3.TabIndex = 18;
			this.label3.Text = "[生成コード]";

			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label6.Location = new System.Drawing.Point(18, 336);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 12);
			this.label6.TabIndex = 24;
			this.label6.Text = "[ログ]";

			this.reset_allparm_btn.Location = new System.Drawing.Point(657, 19);
			this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.reset_allparm_btn.Name = "reset_allparm_btn";
			this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
			this.reset_allparm_btn.TabIndex = 1;
			this.reset_allparm_btn.Text = "入力指定のリセット";
			this.reset_allparm_btn.UseVisualStyleBackColor = true;
			this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);

			this.panel2.Controls.Add(this.radio_unmatch_missing);
			this.panel2.Controls.Add(this.radio_unmatch_low);
			this.panel2.Controls.Add(this.radio_unmatch_freq);
			this.panel2.Controls.Add(this.radio_unmatch_high);
			this.panel2.Location = new System.Drawing.Point(150, 138);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(374, 26);
			this.panel2.TabIndex = 13;

			this.sasdisp_btn5.Location = new System.Drawing.Point(339, 104);
			this.sasdisp_btn5.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.sasdisp_btn5.Name = "sasdisp_btn5";
			this.sasdisp_btn5.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn5.TabIndex = 11;
			this.sasdisp_btn5.Text = "表示";
			this.sasdisp_btn5.UseVisualStyleBackColor = true;
			this.sasdisp_btn5.Click += new System.EventHandler(this.sasdisp_btn5_Click);

			this.sasdisp_btn.Location = new System.Drawing.Point(339, 62);
			this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.sasdisp_btn.Name = "sasdisp_btn";
			this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn.TabIndex = 5;
			this.sasdisp_btn.Text = "表示";
			this.sasdisp_btn.UseVisualStyleBackColor = true;
			this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);

			this.result.AutoSize = true;
			this.result.Location = new System.Drawing.Point(589, 19);
			this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.result.Name = "result";
			this.result.Size = new System.Drawing.Size(34, 12);
			this.result.TabIndex = 507;
			this.result.Text = "result";
			this.result.Visible = false;

			this.chk.AutoSize = true;
			this.chk.Location = new System.Drawing.Point(630, 19);
			this.chk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.chk.Name = "chk";
			this.chk.Size = new System.Drawing.Size(23, 12);
			this.chk.TabIndex = 510;
			this.chk.Text = "chk";
			this.chk.Visible = false;

			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

			this.disp_obs.AutoSize = true;
			this.disp_obs.Location = new System.Drawing.Point(621, 40);
			this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.disp_obs.Name = "disp_obs";
			this.disp_obs.Size = new System.Drawing.Size(48, 12);
			this.disp_obs.TabIndex = 625;
			this.disp_obs.Text = "disp_obs";
			this.disp_obs.Visible = false;

			this.panel4.Controls.Add(this.disp_modal);
			this.panel4.Location = new System.Drawing.Point(387, 316);
			this.panel4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(123, 32);
			this.panel4.TabIndex = 637;

			this.disp_modal.AutoSize = true;
			this.disp_modal.Location = new System.Drawing.Point(5, 10);
			this.disp_modal.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.disp_modal.Name = "disp_modal";
			this.disp_modal.Size = new System.Drawing.Size(115, 16);
			this.disp_modal.TabIndex = 626;
			this.disp_modal.Text = "別々の画面に表示";
			this.disp_modal.UseVisualStyleBackColor = true;
			this.disp_modal.CheckedChanged += new System.EventHandler(this.disp_modal_CheckedChanged);


			this.control_pred.BackColor = System.Drawing.Color.White;
			this.control_pred.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.control_pred.Location = new System.Drawing.Point(688, 84);
			this.control_pred.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.control_pred.MaxLength = 32;
			this.control_pred.Name = "control_pred";
			this.control_pred.Size = new System.Drawing.Size(107, 19);
			this.control_pred.TabIndex = 764;
			this.control_pred.Visible = true;
			this.control_pred.TextChanged += new System.EventHandler(this.control_pred_TextChanged);

			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label9.Location = new System.Drawing.Point(518, 87);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(170, 12);
			this.label9.TabIndex = 763;
			this.label9.Text = "対照予測変数名(*control_pred=)";
			this.label9.Visible = true;


			this.data_pred.BackColor = System.Drawing.Color.White;
			this.data_pred.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.data_pred.Location = new System.Drawing.Point(403, 84);
			this.data_pred.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.data_pred.MaxLength = 32;
			this.data_pred.Name = "data_pred";
			this.data_pred.Size = new System.Drawing.Size(107, 19);
			this.data_pred.TabIndex = 762;
			this.data_pred.Visible = true;
			this.data_pred.TextChanged += new System.EventHandler(this.data_pred_TextChanged);

			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label7.Location = new System.Drawing.Point(246, 87);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(157, 12);
			this.label7.TabIndex = 761;
			this.label7.Text = "実施予測変数名(*data_pred=)";
			this.label7.Visible = true;


			this.controlchk.AutoSize = true;
			this.controlchk.Location = new System.Drawing.Point(559, 38);
			this.controlchk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.controlchk.Name = "controlchk";
			this.controlchk.Size = new System.Drawing.Size(58, 12);
			this.controlchk.TabIndex = 778;
			this.controlchk.Text = "controlchk";
			this.controlchk.Visible = false;


			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(804, 516);



			this.Controls.Add(this.controlchk);
			this.Controls.Add(this.control_pred);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.data_pred);
			this.Controls.Add(this.label7);

			this.Controls.Add(this.panel4);
			this.Controls.Add(this.disp_obs);

			this.Controls.Add(this.chk);
			this.Controls.Add(this.result);
			this.Controls.Add(this.sasdisp_btn5);
			this.Controls.Add(this.sasdisp_btn);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.reset_allparm_btn);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.predtype);
			this.Controls.Add(this.html);
			this.Controls.Add(this.ytype);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.fext);
			this.Controls.Add(this.libdir);
			this.Controls.Add(this.modeldir);
			this.Controls.Add(this.chuudan);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.Update0);
			this.Controls.Add(this.Submit_time);
			this.Controls.Add(this.lblSASMACR);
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
			this.Controls.Add(this.unmatch);
			this.Controls.Add(this.pred);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.outcode);
			this.Controls.Add(this.model);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "obrazo_treescore2";
			this.Text = "OBRAZO_TREESCORE 指定画面(OUTCODEのみ)";

            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
