/*
 * Holds the form's fields and the logic shared by all its handlers: building the program, deciding
 * control visibility and restoring saved settings. generate_code joins numbered fragments into
 * code.Text, the full program, and disp_code/textBox2, the shown part. hissu_chk shows the run
 * button only when the required entries are filled and the where clause is either empty or
 * complete, and it fills default output names. The constructor loads saved settings, clears them
 * if the saved input dataset file is gone, then runs generate_code and hissu_chk. Many hidden
 * labels serve only as string state holders.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using Microsoft.Win32;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
namespace WindowsFormsApplication1
{
	#pragma warning disable 649
	public partial class obrazo_datasamp : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Button data_btn;
		private System.Windows.Forms.TextBox data;
		private System.Windows.Forms.OpenFileDialog dlgFileOpen;
		public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);
		/// <summary>
		/// process_DataReceived invokes this event so job output is appended on the UI thread.
		/// </summary>
		public event MyEventHandler myEvent;
		private Process process1;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Button reset_allparm_btn;
		private Button sort_btn;
		private Button sasdisp_btn;
		private Timer timer1;
		private System.Windows.Forms.Button data_where_value_btn;
		private System.Windows.Forms.TextBox data_where_value;
		private System.Windows.Forms.Button data_where_var_btn;
		private System.Windows.Forms.TextBox data_where_var;
		private System.Windows.Forms.ComboBox data_where_hikaku_combo;
		private System.Windows.Forms.Label label14;
		private Panel panel2;
		private System.Windows.Forms.CheckBox disp_modal;
		private System.Windows.Forms.CheckBox varlabel_chk;
		private Label label10;
		private System.Windows.Forms.CheckBox vallabel_chk;
		private ComboBox comboBox1;
		private Label disp_obs;
		private System.Windows.Forms.Label chk;
		private System.Windows.Forms.Label result;
		private System.Windows.Forms.Button sasdisp_btn3;
		private System.Windows.Forms.Button sasdisp_btn2;
		private System.Windows.Forms.ListBox varlistBox2;
		private System.Windows.Forms.ListBox varlistBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label ytype;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label fext;
		private System.Windows.Forms.Label libdir;
		private System.Windows.Forms.Label chuudan;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label Update0;
		private System.Windows.Forms.Label Submit_time;
		private System.Windows.Forms.Label lblSASMACR;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label status;
		private System.Windows.Forms.Button target_btn;
		private System.Windows.Forms.ListBox varlistBox;
		private System.Windows.Forms.Button y_btn;
		private System.Windows.Forms.Label disp_code;
		private System.Windows.Forms.TextBox htmldir;
		private System.Windows.Forms.TextBox datadir;
		private System.Windows.Forms.TextBox pgm_sas;
		private System.Windows.Forms.TextBox submit_bat;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Button submit;
		private System.Windows.Forms.Label code;
		private System.Windows.Forms.TextBox samprate;
		/// <summary>
		/// Rebuilds both program texts from the current entries; every input handler calls it, so
		/// the shown code always follows the boxes.
		/// </summary>
		internal void generate_code()
		{
			code.Text="";
			disp_code.Text="";
			if (data.Text!="")
			{
				data_btn.Visible=true;
				y_btn.Visible=true;
				if (y.Text!="")
				{
					target_btn.Visible=true;
				}
				else
				{
					target_btn.Visible=false;
				}
			}
			else
			{
				data_btn.Visible=true;
				y_btn.Visible=false;
				target_btn.Visible=false;
			}
			string rootfolder=Properties.Settings.Default.rootfolder;
			// Only indexes 0 to 12 are filled and joined.
			string[] code2=new string[30];
			code2[0] = "libname data \"" + datadir.Text + "\\" + data.Text + "\";\r\n"
				+ "libname outsamp \"" + datadir.Text + "\\" + outsamp.Text + "\";\r\n"
					+ "libname outtest \"" + datadir.Text + "\\" + outtest.Text + "\";\r\n"
					+ "options nofmterr;\r\n";
			string sasmacr=lblSASMACR.Text;
			// The macro file's directory becomes the mstore1 library, from which the stored macro
			// is called.
			string sasmacrdir= Path.GetDirectoryName(sasmacr);
			code2[1]="libname mstore1 \"" + sasmacrdir + "\";\r\noptions mstored sasmstore=mstore1;\r\n";
			code2[2]="goptions device=gif cback=white;\r\n";code2[3]="libname library (data);\r\n";
			if (data_where_var.Text=="")
			{
				code2[3]=code2[3] + "%dmt_datasamp(data=data."+data.Text;
			}
			else
			{
				// Variable, operator and value are joined with no spaces: AGE, ">=", 20 gives
				// "(where=(AGE>=20))".
				code2[3]=code2[3] + "%dmt_datasamp(data=data."+data.Text+"(where=(" + data_where_var.Text+data_where_hikaku.Text+data_where_value.Text+"))";
			}
			if(y.Text==""){code2[4]="";}else{code2[4]="" + ",y="+y.Text+"";}
			if(target.Text==""){code2[5]="";}else{code2[5]="" + ",target="+target.Text+"";}
			code2[6]="" + ",outsamp=outsamp."+outsamp.Text+"";
			code2[7]="" + ",outtest=outtest."+outtest.Text+"";
			// These exact texts are left out of the call: samprate "0.66667", seed "1", maxgrp
			// "100".
			if(samprate.Text=="0.66667"){code2[8]="";}else{code2[8]="" + ",samprate="+samprate.Text+"";}
			if(seed.Text=="1"){code2[9]="";}else{code2[9]="" + ",seed="+seed.Text+"";}
			if(maxgrp.Text=="100"){code2[10]="";}else{code2[10]="" + ",maxgrp="+maxgrp.Text+"";}
			code2[11]="" + ",language="+Properties.Settings.Default.settei_language+"";
			code2[12]=")\r\n";
			for (int i=0; i<=12; i++)
			{
				code.Text=code.Text + code2[i];
				// code.Text gets every fragment; the shown text gets fragment 0 and non-empty
				// fragments from 3 on, so the mstore and goptions lines stay hidden while the "%"
				// call always appears.
				if (i==0 || (code2[i]!="" && i>=3))
				{disp_code.Text=disp_code.Text + code2[i];}
			}
			textBox2.Text=disp_code.Text;
		}
		/// <summary>
		/// Recomputes which controls show and which boxes are coloured; it is called after nearly
		/// every change.
		/// </summary>
		internal void hissu_chk()
		{
			string rootfolder=Properties.Settings.Default.rootfolder;
			// A where clause is either absent or fully specified; a variable without both operator
			// and value hides the run button.
			if (
				(data_where_var.Text=="")||
				(data_where_var.Text!="" && data_where_hikaku.Text!="" && data_where_value.Text!="")
				)
			{
				if (samprate.Text!="" && outsamp.Text!="" && outtest.Text!="")
				{
					submit.Visible=true;
				}
				else
				{
					submit.Visible=false;
				}
			}
			else
			{
				submit.Visible=false;
			}
			data_btn.Visible=true;
			data.Visible=true;
			if (data.Text=="")
			{
				data.BackColor = Color.Yellow;
				y_btn.Visible=false;
				y.Visible=false;
				target_btn.Visible=false;
				target.Visible=false;
				sasdisp_btn.Visible=false;
				sasdisp_btn2.Visible=false;
				sasdisp_btn3.Visible=false;
				outsamp.Visible=false;
				outtest.Visible=false;
				label14.Visible=false;
				data_where_var.Visible=false;
				data_where_var_btn.Visible=false;
				data_where_hikaku_combo.Visible=false;
				data_where_value.Visible=false;
				data_where_value_btn.Visible=false;
			}
			else
			{
				data.BackColor = Color.White;
				y_btn.Visible=true;
				y.Visible=true;
				if (y.Text=="")
				{
					target_btn.Visible=false;
					target.Visible=false;
				}
				else
				{
					target_btn.Visible=true;
					target.Visible=true;
				}
				if(File.Exists(rootfolder+"\\data\\"+data.Text+"\\"+data.Text+Properties.Settings.Default.datatype))
				{sasdisp_btn.Visible=true;}
				int len0;
				// Default names take at most 27 characters of the input name, so "SAMP_" plus 27
				// fits the 32-character MaxLength: a 40-character name keeps its first 27.
				if (data.Text.Length<27)
				{
					len0=data.Text.Length;
				}
				else
				{
					len0=27;
				}
				outsamp.Visible=true;
				outtest.Visible=true;
				if (outsamp.Text=="")
				{ outsamp.Text="SAMP_"+data.Text.Substring(0,len0);}
				if (outtest.Text=="")
				{ outtest.Text="TEST_"+data.Text.Substring(0,len0);}
				label14.Visible=true;
				data_where_var.Visible=true;
				data_where_var_btn.Visible=true;
				if (data_where_var.Text=="")
				{
					data_where_hikaku_combo.Visible=false;
					data_where_value.Text="";
					data_where_value.Visible=false;
					data_where_value_btn.Visible=false;
				}
				else
				{
					data_where_hikaku_combo.Visible=true;
					data_where_value.Visible=true;
					data_where_value_btn.Visible=true;
					if (data_where_value.Text=="")
					{ data_where_value.BackColor = Color.Yellow;}
					else
					{ data_where_value.BackColor = Color.White;}
				}
			}
			if (samprate.Text=="")
			{ samprate.BackColor = Color.Yellow;}
			else
			{ samprate.BackColor = Color.White; }
			reset_allparm_btn.Visible=true;
		}	
		/// <summary>
		/// Hides every action button but the one in use, so only one picker or run can be active at
		/// a time.
		/// </summary>
		internal void otherbtn_invisible(Button pushbutton)
		{
			data_btn.Visible=false;
			y_btn.Visible=false;
			target_btn.Visible=false;
			submit.Visible=false;
			reset_allparm_btn.Visible=false;
			sasdisp_btn.Visible=false;
			sasdisp_btn2.Visible=false;
			sasdisp_btn3.Visible=false;
			reset_allparm_btn.Visible=false;
			data_where_var_btn.Visible=false;
			data_where_value_btn.Visible=false;
			pushbutton.Visible=true;
		}
		/// <summary>
		/// Field order matters: path boxes are filled before the saved entries, because each
		/// entry's TextChanged handler calls generate_code, which reads datadir and lblSASMACR.
		/// </summary>
		public obrazo_datasamp()
		{
			InitializeComponent();
			string rootfolder=Properties.Settings.Default.rootfolder;
			string exefile=Properties.Settings.Default.exefile;
			lblSASMACR.Text=Properties.Settings.Default.SASMACRFILE;
			datadir.Text=rootfolder+"\\data";
			pgm_sas.Text=rootfolder+"\\pgm.sas";
			submit_bat.Text=rootfolder+"\\submit.bat";
			htmldir.Text=rootfolder+"\\html";
			data.Text=Properties.Settings.Default.obrazo_datasamp_data;
			y.Text=Properties.Settings.Default.obrazo_datasamp_y;
			target.Text=Properties.Settings.Default.obrazo_datasamp_target;
			outsamp.Text=Properties.Settings.Default.obrazo_datasamp_outsamp;
			outtest.Text=Properties.Settings.Default.obrazo_datasamp_outtest;
			samprate.Text=Properties.Settings.Default.obrazo_datasamp_samprate;
			maxgrp.Text=Properties.Settings.Default.obrazo_datasamp_maxgrp;
			seed.Text=Properties.Settings.Default.obrazo_datasamp_seed;
			libdir.Text=Properties.Settings.Default.obrazo_datasamp_libdir;
			fext.Text=Properties.Settings.Default.obrazo_datasamp_fext;
			ytype.Text=Properties.Settings.Default.obrazo_datasamp_ytype;
			disp_obs.Text=Properties.Settings.Default.disp_obs;
			data_where_var.Text=Properties.Settings.Default.obrazo_datasamp_data_where_var;
			data_where_hikaku.Text=Properties.Settings.Default.obrazo_datasamp_data_where_hikaku;
			data_where_value.Text=Properties.Settings.Default.obrazo_datasamp_data_where_value;
			comboBox1.SelectedItem=disp_obs.Text;
			data_where_hikaku_combo.SelectedItem=data_where_hikaku.Text;
			if (Properties.Settings.Default.varlabel_chk)
			{
				varlabel_chk.Checked=true;
			}
			else
			{
				varlabel_chk.Checked=false;
			}
			if (Properties.Settings.Default.vallabel_chk)
			{
				vallabel_chk.Checked=true;
			}
			else
			{
				vallabel_chk.Checked=false;
			}
			if (Properties.Settings.Default.disp_modal=="Y")
			{
				disp_modal.Checked=true;
			}
			else
			{
				disp_modal.Checked=false;
			}
			// If the saved input dataset file no longer exists, all entries are reset to defaults
			// rather than restoring names for missing data.
			if (data.Text!="" && !File.Exists(rootfolder+"\\data\\"+data.Text+"\\"+data.Text+Properties.Settings.Default.datatype))
			{
				data.Text="";
				y.Text="";
				target.Text="";
				outsamp.Text="";
				outsamp.Visible=false;
				outtest.Text="";
				outtest.Visible=false;
				samprate.Text="0.5";
				maxgrp.Text="100";
				seed.Text="1";
				libdir.Text="";
				fext.Text="";
				data_where_var.Visible=false;
				data_where_var_btn.Visible=false;
				data_where_hikaku_combo.Visible=false;
				data_where_value.Visible=false;
				data_where_value_btn.Visible=false;
			}
			varlistBox.Text="";
			varlistBox.Visible=false;
			status.Visible=false;
			submit.Visible=false;
			textBox1.Text="";
			sort_btn.Visible=false;
			sasdisp_btn.Visible=false;
			sasdisp_btn2.Visible=false;
			sasdisp_btn3.Visible=false;
			if (libdir.Text=="")
			{
				// An empty saved value falls back to rootfolder\data, and an empty extension to
				// the datatype setting.
				libdir.Text=rootfolder+"\\data";
			}
			if (fext.Text=="")
			{
				fext.Text=Properties.Settings.Default.datatype;
			}
			generate_code();
			hissu_chk();
			if (outsamp.Text=="")
			{
				outsamp.BackColor = Color.Yellow;
				sasdisp_btn2.Visible=false;
			}
			else
			{
				if (File.Exists(rootfolder+"\\data\\"+outsamp.Text+"\\"+outsamp.Text+Properties.Settings.Default.datatype)==true)
				{
					outsamp.BackColor = Color.LightBlue;
					textBox1.AppendText(
						"\r\n" + string.Format(" 注意: outsamp={0}",outsamp.Text)
						+ " 指定したデータセットは存在します。実行すると上書きされます! "+"\r\n");
					sasdisp_btn2.Visible=true;
				}
				else
				{
					outsamp.BackColor = Color.White;
					sasdisp_btn2.Visible=false;
				}
			}
			if (outtest.Text=="")
			{
				outtest.BackColor = Color.Yellow;
				sasdisp_btn3.Visible=false;
			}
			else
			{
				if (File.Exists(rootfolder+"\\data\\"+outtest.Text+"\\"+outtest.Text+Properties.Settings.Default.datatype)==true)
				{
					outtest.BackColor = Color.LightBlue;
					textBox1.AppendText(
						"\r\n" + string.Format(" 注意: outtest={0}",outtest.Text)
						+ " 指定したデータセットは存在します。実行すると上書きされます! "+"\r\n");
					sasdisp_btn3.Visible=true;
				}
				else
				{
					outtest.BackColor = Color.White;
					sasdisp_btn3.Visible=false;
				}
			}
		}
		/// <summary>
		/// Static handle through which another form can reach this instance; submit_Click sets it
		/// before showing the abort dialog.
		/// </summary>
		internal static obrazo_datasamp	_crossInstance;
		public	static obrazo_datasamp crossInstance{
			get{return _crossInstance;}
			set{_crossInstance=value;}
		}
		
		/// <summary>
		/// Public access to the hidden result label that submit_Click tests for "Y" after the abort
		/// dialog.
		/// </summary>
		public string textBoxText {
			get{return this.result.Text;}
			set{result.Text = value;}
		}
		private System.Windows.Forms.TextBox outtest;
		private System.Windows.Forms.TextBox outsamp;
		private System.Windows.Forms.TextBox target;
		private System.Windows.Forms.TextBox y;
		private System.Windows.Forms.Label data_where_hikaku;
		private System.Windows.Forms.Label data_where_vartype;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox maxgrp;
		private System.Windows.Forms.TextBox seed;

		/// <summary>
		/// Disposes the designer's component container, which holds timer1, before the base form is
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The timer1 field made here is wired to timer1_Tick but never enabled;
		/// the caption switch is driven by the local timer in submit_Click. seed and maxgrp are
		/// created hidden and disabled, so they keep their saved or default values.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.data_btn = new System.Windows.Forms.Button();
			this.data = new System.Windows.Forms.TextBox();
			this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
			this.process1 = new System.Diagnostics.Process();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.label36 = new System.Windows.Forms.Label();
			this.reset_allparm_btn = new System.Windows.Forms.Button();
			this.sort_btn = new System.Windows.Forms.Button();
			this.sasdisp_btn = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.y = new System.Windows.Forms.TextBox();
			this.target = new System.Windows.Forms.TextBox();
			this.outsamp = new System.Windows.Forms.TextBox();
			this.outtest = new System.Windows.Forms.TextBox();
			this.samprate = new System.Windows.Forms.TextBox();
			this.code = new System.Windows.Forms.Label();
			this.submit = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.submit_bat = new System.Windows.Forms.TextBox();
			this.pgm_sas = new System.Windows.Forms.TextBox();
			this.datadir = new System.Windows.Forms.TextBox();
			this.htmldir = new System.Windows.Forms.TextBox();
			this.disp_code = new System.Windows.Forms.Label();
			this.y_btn = new System.Windows.Forms.Button();
			this.varlistBox = new System.Windows.Forms.ListBox();
			this.target_btn = new System.Windows.Forms.Button();
			this.status = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.lblSASMACR = new System.Windows.Forms.Label();
			this.Submit_time = new System.Windows.Forms.Label();
			this.Update0 = new System.Windows.Forms.Label();
			this.chk = new System.Windows.Forms.Label();
			this.chuudan = new System.Windows.Forms.Label();
			this.libdir = new System.Windows.Forms.Label();
			this.fext = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.ytype = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.varlistBox1 = new System.Windows.Forms.ListBox();
			this.varlistBox2 = new System.Windows.Forms.ListBox();
			this.sasdisp_btn2 = new System.Windows.Forms.Button();
			this.sasdisp_btn3 = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.vallabel_chk = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.varlabel_chk = new System.Windows.Forms.CheckBox();
			this.disp_modal = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.disp_obs = new System.Windows.Forms.Label();
			this.result = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.data_where_value_btn = new System.Windows.Forms.Button();
			this.data_where_value = new System.Windows.Forms.TextBox();
			this.data_where_var_btn = new System.Windows.Forms.Button();
			this.data_where_var = new System.Windows.Forms.TextBox();
			this.data_where_hikaku_combo = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.data_where_hikaku = new System.Windows.Forms.Label();
			this.data_where_vartype = new System.Windows.Forms.Label();
			this.maxgrp = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.seed = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// data_btn
			// 
			this.data_btn.Location = new System.Drawing.Point(288, 61);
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
			this.data.Location = new System.Drawing.Point(137, 61);
			this.data.Margin = new System.Windows.Forms.Padding(2);
			this.data.MaxLength = 32;
			this.data.Name = "data";
			this.data.ReadOnly = true;
			this.data.Size = new System.Drawing.Size(151, 19);
			this.data.TabIndex = 3;
			this.data.TextChanged += new System.EventHandler(this.data_TextChanged);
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
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.ForeColor = System.Drawing.Color.Black;
			this.richTextBox1.Location = new System.Drawing.Point(56, 12);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.richTextBox1.Size = new System.Drawing.Size(486, 39);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "モデル作成用データと検証データの作成";
			this.richTextBox1.ZoomFactor = 2.5F;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label36.Location = new System.Drawing.Point(19, 64);
			this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(103, 12);
			this.label36.TabIndex = 2;
			this.label36.Text = "入力データ (*data=)";
			// 
			// reset_allparm_btn
			// 
			this.reset_allparm_btn.Location = new System.Drawing.Point(563, 25);
			this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2);
			this.reset_allparm_btn.Name = "reset_allparm_btn";
			this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
			this.reset_allparm_btn.TabIndex = 1;
			this.reset_allparm_btn.Text = "入力指定のリセット";
			this.reset_allparm_btn.UseVisualStyleBackColor = true;
			this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
			// 
			// sort_btn
			// 
			this.sort_btn.Location = new System.Drawing.Point(461, 105);
			this.sort_btn.Margin = new System.Windows.Forms.Padding(2);
			this.sort_btn.Name = "sort_btn";
			this.sort_btn.Size = new System.Drawing.Size(218, 19);
			this.sort_btn.TabIndex = 6;
			this.sort_btn.Text = "sort_btn";
			this.sort_btn.UseVisualStyleBackColor = true;
			this.sort_btn.Click += new System.EventHandler(this.sort_btn_Click);
			// 
			// sasdisp_btn
			// 
			this.sasdisp_btn.Location = new System.Drawing.Point(346, 61);
			this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2);
			this.sasdisp_btn.Name = "sasdisp_btn";
			this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn.TabIndex = 5;
			this.sasdisp_btn.Text = "表示";
			this.sasdisp_btn.UseVisualStyleBackColor = true;
			this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// y
			// 
			this.y.BackColor = System.Drawing.Color.White;
			this.y.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.y.Location = new System.Drawing.Point(137, 108);
			this.y.Margin = new System.Windows.Forms.Padding(2);
			this.y.MaxLength = 32;
			this.y.Name = "y";
			this.y.ReadOnly = true;
			this.y.Size = new System.Drawing.Size(151, 19);
			this.y.TabIndex = 9;
			this.y.TextChanged += new System.EventHandler(this.y_TextChanged);
			// 
			// target
			// 
			this.target.Location = new System.Drawing.Point(137, 128);
			this.target.Margin = new System.Windows.Forms.Padding(2);
			this.target.Name = "target";
			this.target.Size = new System.Drawing.Size(151, 19);
			this.target.TabIndex = 12;
			this.target.TextChanged += new System.EventHandler(this.target_TextChanged);
			// 
			// outsamp
			// 
			this.outsamp.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.outsamp.Location = new System.Drawing.Point(181, 175);
			this.outsamp.Margin = new System.Windows.Forms.Padding(2);
			this.outsamp.MaxLength = 32;
			this.outsamp.Multiline = true;
			this.outsamp.Name = "outsamp";
			this.outsamp.Size = new System.Drawing.Size(151, 18);
			this.outsamp.TabIndex = 17;
			this.outsamp.TextChanged += new System.EventHandler(this.outsamp_TextChanged);
			// 
			// outtest
			// 
			this.outtest.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.outtest.Location = new System.Drawing.Point(181, 195);
			this.outtest.Margin = new System.Windows.Forms.Padding(2);
			this.outtest.MaxLength = 32;
			this.outtest.Multiline = true;
			this.outtest.Name = "outtest";
			this.outtest.Size = new System.Drawing.Size(151, 18);
			this.outtest.TabIndex = 20;
			this.outtest.TextChanged += new System.EventHandler(this.outtest_TextChanged);
			// 
			// samprate
			// 
			this.samprate.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.samprate.Location = new System.Drawing.Point(198, 148);
			this.samprate.Margin = new System.Windows.Forms.Padding(2);
			this.samprate.Name = "samprate";
			this.samprate.Size = new System.Drawing.Size(90, 19);
			this.samprate.TabIndex = 15;
			this.samprate.Text = "0.5";
			this.samprate.TextChanged += new System.EventHandler(this.samprate_TextChanged);
			// 
			// code
			// 
			this.code.AutoSize = true;
			this.code.Location = new System.Drawing.Point(502, 341);
			this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.code.Name = "code";
			this.code.Size = new System.Drawing.Size(10, 12);
			this.code.TabIndex = 129;
			this.code.Text = "?";
			this.code.Visible = false;
			// 
			// submit
			// 
			this.submit.Location = new System.Drawing.Point(492, 376);
			this.submit.Margin = new System.Windows.Forms.Padding(2);
			this.submit.Name = "submit";
			this.submit.Size = new System.Drawing.Size(56, 36);
			this.submit.TabIndex = 34;
			this.submit.Text = "実行";
			this.submit.UseVisualStyleBackColor = true;
			this.submit.Click += new System.EventHandler(this.submit_Click);
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(597, 376);
			this.cancel.Margin = new System.Windows.Forms.Padding(2);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(56, 36);
			this.cancel.TabIndex = 35;
			this.cancel.Text = "戻る";
			this.cancel.UseVisualStyleBackColor = true;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// submit_bat
			// 
			this.submit_bat.Location = new System.Drawing.Point(577, 341);
			this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
			this.submit_bat.Name = "submit_bat";
			this.submit_bat.Size = new System.Drawing.Size(25, 19);
			this.submit_bat.TabIndex = 132;
			this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
			this.submit_bat.Visible = false;
			// 
			// pgm_sas
			// 
			this.pgm_sas.Location = new System.Drawing.Point(556, 341);
			this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
			this.pgm_sas.Name = "pgm_sas";
			this.pgm_sas.Size = new System.Drawing.Size(18, 19);
			this.pgm_sas.TabIndex = 133;
			this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
			this.pgm_sas.Visible = false;
			// 
			// datadir
			// 
			this.datadir.Location = new System.Drawing.Point(523, 341);
			this.datadir.Margin = new System.Windows.Forms.Padding(2);
			this.datadir.Name = "datadir";
			this.datadir.Size = new System.Drawing.Size(28, 19);
			this.datadir.TabIndex = 134;
			this.datadir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
			this.datadir.Visible = false;
			// 
			// htmldir
			// 
			this.htmldir.Location = new System.Drawing.Point(606, 341);
			this.htmldir.Margin = new System.Windows.Forms.Padding(2);
			this.htmldir.Name = "htmldir";
			this.htmldir.Size = new System.Drawing.Size(18, 19);
			this.htmldir.TabIndex = 135;
			this.htmldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\html\r\n";
			this.htmldir.Visible = false;
			// 
			// disp_code
			// 
			this.disp_code.AutoSize = true;
			this.disp_code.Location = new System.Drawing.Point(628, 343);
			this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.disp_code.Name = "disp_code";
			this.disp_code.Size = new System.Drawing.Size(40, 12);
			this.disp_code.TabIndex = 136;
			this.disp_code.Text = "???????";
			this.disp_code.Visible = false;
			// 
			// y_btn
			// 
			this.y_btn.Location = new System.Drawing.Point(288, 108);
			this.y_btn.Margin = new System.Windows.Forms.Padding(2);
			this.y_btn.Name = "y_btn";
			this.y_btn.Size = new System.Drawing.Size(45, 20);
			this.y_btn.TabIndex = 10;
			this.y_btn.Text = "...";
			this.y_btn.UseVisualStyleBackColor = true;
			this.y_btn.Click += new System.EventHandler(this.y_btn_Click);
			// 
			// varlistBox
			// 
			this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.varlistBox.FormattingEnabled = true;
			this.varlistBox.HorizontalScrollbar = true;
			this.varlistBox.ItemHeight = 12;
			this.varlistBox.Location = new System.Drawing.Point(461, 124);
			this.varlistBox.Margin = new System.Windows.Forms.Padding(2);
			this.varlistBox.Name = "varlistBox";
			this.varlistBox.Size = new System.Drawing.Size(230, 208);
			this.varlistBox.TabIndex = 7;
			// 
			// target_btn
			// 
			this.target_btn.Location = new System.Drawing.Point(288, 128);
			this.target_btn.Margin = new System.Windows.Forms.Padding(2);
			this.target_btn.Name = "target_btn";
			this.target_btn.Size = new System.Drawing.Size(45, 20);
			this.target_btn.TabIndex = 13;
			this.target_btn.Text = "...";
			this.target_btn.UseVisualStyleBackColor = true;
			this.target_btn.Click += new System.EventHandler(this.target_btn_Click);
			// 
			// status
			// 
			this.status.AutoSize = true;
			this.status.Location = new System.Drawing.Point(475, 360);
			this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(37, 12);
			this.status.TabIndex = 32;
			this.status.Text = "status";
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.Location = new System.Drawing.Point(18, 426);
			this.textBox1.Margin = new System.Windows.Forms.Padding(2);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(673, 151);
			this.textBox1.TabIndex = 37;
			this.textBox1.Text = "textBox1";
			// 
			// lblSASMACR
			// 
			this.lblSASMACR.AutoSize = true;
			this.lblSASMACR.Location = new System.Drawing.Point(673, 343);
			this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblSASMACR.Name = "lblSASMACR";
			this.lblSASMACR.Size = new System.Drawing.Size(15, 12);
			this.lblSASMACR.TabIndex = 152;
			this.lblSASMACR.Text = "??";
			this.lblSASMACR.Visible = false;
			// 
			// Submit_time
			// 
			this.Submit_time.AutoSize = true;
			this.Submit_time.Location = new System.Drawing.Point(528, 360);
			this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Submit_time.Name = "Submit_time";
			this.Submit_time.Size = new System.Drawing.Size(60, 12);
			this.Submit_time.TabIndex = 153;
			this.Submit_time.Text = "Sumit_time";
			this.Submit_time.Visible = false;
			// 
			// Update0
			// 
			this.Update0.AutoSize = true;
			this.Update0.Location = new System.Drawing.Point(595, 360);
			this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Update0.Name = "Update0";
			this.Update0.Size = new System.Drawing.Size(47, 12);
			this.Update0.TabIndex = 154;
			this.Update0.Text = "Update0";
			this.Update0.Visible = false;
			// 
			// chk
			// 
			this.chk.AutoSize = true;
			this.chk.Location = new System.Drawing.Point(383, 124);
			this.chk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.chk.Name = "chk";
			this.chk.Size = new System.Drawing.Size(23, 12);
			this.chk.TabIndex = 510;
			this.chk.Text = "chk";
			this.chk.Visible = false;
			// 
			// chuudan
			// 
			this.chuudan.AutoSize = true;
			this.chuudan.Location = new System.Drawing.Point(645, 360);
			this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.chuudan.Name = "chuudan";
			this.chuudan.Size = new System.Drawing.Size(47, 12);
			this.chuudan.TabIndex = 156;
			this.chuudan.Text = "chuudan";
			this.chuudan.Visible = false;
			// 
			// libdir
			// 
			this.libdir.AutoSize = true;
			this.libdir.Location = new System.Drawing.Point(472, 341);
			this.libdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.libdir.Name = "libdir";
			this.libdir.Size = new System.Drawing.Size(30, 12);
			this.libdir.TabIndex = 157;
			this.libdir.Text = "libdir";
			this.libdir.Visible = false;
			// 
			// fext
			// 
			this.fext.AutoSize = true;
			this.fext.Location = new System.Drawing.Point(432, 163);
			this.fext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.fext.Name = "fext";
			this.fext.Size = new System.Drawing.Size(25, 12);
			this.fext.TabIndex = 158;
			this.fext.Text = "fext";
			this.fext.Visible = false;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label35.Location = new System.Drawing.Point(19, 112);
			this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(77, 12);
			this.label35.TabIndex = 8;
			this.label35.Text = "層別変数 (y=)";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label34.Location = new System.Drawing.Point(19, 131);
			this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(108, 12);
			this.label34.TabIndex = 11;
			this.label34.Text = "ターゲット値 (target=)";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Location = new System.Drawing.Point(19, 152);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(168, 12);
			this.label4.TabIndex = 14;
			this.label4.Text = "サンプルデータ抽出率(samprate=)";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label5.Location = new System.Drawing.Point(19, 178);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(156, 12);
			this.label5.TabIndex = 16;
			this.label5.Text = "出力サンプルデータ (outsamp=)";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label7.Location = new System.Drawing.Point(19, 197);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(135, 12);
			this.label7.TabIndex = 19;
			this.label7.Text = "出力検証データ (outtest=)";
			// 
			// ytype
			// 
			this.ytype.AutoSize = true;
			this.ytype.Location = new System.Drawing.Point(397, 163);
			this.ytype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.ytype.Name = "ytype";
			this.ytype.Size = new System.Drawing.Size(33, 12);
			this.ytype.TabIndex = 211;
			this.ytype.Text = "ytype";
			this.ytype.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(19, 222);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 12);
			this.label1.TabIndex = 30;
			this.label1.Text = "[生成コード]";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(19, 411);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 12);
			this.label2.TabIndex = 36;
			this.label2.Text = "[ログ]";
			// 
			// varlistBox1
			// 
			this.varlistBox1.FormattingEnabled = true;
			this.varlistBox1.ItemHeight = 12;
			this.varlistBox1.Location = new System.Drawing.Point(395, 178);
			this.varlistBox1.Margin = new System.Windows.Forms.Padding(2);
			this.varlistBox1.Name = "varlistBox1";
			this.varlistBox1.Size = new System.Drawing.Size(59, 16);
			this.varlistBox1.TabIndex = 433;
			this.varlistBox1.Visible = false;
			// 
			// varlistBox2
			// 
			this.varlistBox2.FormattingEnabled = true;
			this.varlistBox2.ItemHeight = 12;
			this.varlistBox2.Location = new System.Drawing.Point(395, 197);
			this.varlistBox2.Margin = new System.Windows.Forms.Padding(2);
			this.varlistBox2.Name = "varlistBox2";
			this.varlistBox2.Size = new System.Drawing.Size(57, 16);
			this.varlistBox2.TabIndex = 434;
			this.varlistBox2.Visible = false;
			// 
			// sasdisp_btn2
			// 
			this.sasdisp_btn2.Location = new System.Drawing.Point(346, 175);
			this.sasdisp_btn2.Margin = new System.Windows.Forms.Padding(2);
			this.sasdisp_btn2.Name = "sasdisp_btn2";
			this.sasdisp_btn2.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn2.TabIndex = 18;
			this.sasdisp_btn2.Text = "表示";
			this.sasdisp_btn2.UseVisualStyleBackColor = true;
			this.sasdisp_btn2.Click += new System.EventHandler(this.sasdisp_btn2_Click);
			// 
			// sasdisp_btn3
			// 
			this.sasdisp_btn3.Location = new System.Drawing.Point(346, 195);
			this.sasdisp_btn3.Margin = new System.Windows.Forms.Padding(2);
			this.sasdisp_btn3.Name = "sasdisp_btn3";
			this.sasdisp_btn3.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn3.TabIndex = 21;
			this.sasdisp_btn3.Text = "表示";
			this.sasdisp_btn3.UseVisualStyleBackColor = true;
			this.sasdisp_btn3.Click += new System.EventHandler(this.sasdisp_btn3_Click);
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
			// vallabel_chk
			// 
			this.vallabel_chk.AutoSize = true;
			this.vallabel_chk.Location = new System.Drawing.Point(342, 8);
			this.vallabel_chk.Margin = new System.Windows.Forms.Padding(2);
			this.vallabel_chk.Name = "vallabel_chk";
			this.vallabel_chk.Size = new System.Drawing.Size(98, 16);
			this.vallabel_chk.TabIndex = 3;
			this.vallabel_chk.Text = "値ラベルの表示";
			this.vallabel_chk.UseVisualStyleBackColor = true;
			this.vallabel_chk.CheckedChanged += new System.EventHandler(this.vallabel_chk_CheckedChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(4, 10);
			this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(134, 12);
			this.label10.TabIndex = 0;
			this.label10.Text = "表示するデータ件数の上限";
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
			// disp_modal
			// 
			this.disp_modal.AutoSize = true;
			this.disp_modal.Location = new System.Drawing.Point(228, 27);
			this.disp_modal.Margin = new System.Windows.Forms.Padding(2);
			this.disp_modal.Name = "disp_modal";
			this.disp_modal.Size = new System.Drawing.Size(115, 16);
			this.disp_modal.TabIndex = 628;
			this.disp_modal.Text = "別々の画面に表示";
			this.disp_modal.UseVisualStyleBackColor = true;
			this.disp_modal.CheckedChanged += new System.EventHandler(this.disp_modal_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.disp_modal);
			this.panel2.Controls.Add(this.varlabel_chk);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Controls.Add(this.vallabel_chk);
			this.panel2.Controls.Add(this.comboBox1);
			this.panel2.Location = new System.Drawing.Point(21, 359);
			this.panel2.Margin = new System.Windows.Forms.Padding(2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(445, 50);
			this.panel2.TabIndex = 33;
			// 
			// disp_obs
			// 
			this.disp_obs.AutoSize = true;
			this.disp_obs.Location = new System.Drawing.Point(409, 124);
			this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.disp_obs.Name = "disp_obs";
			this.disp_obs.Size = new System.Drawing.Size(48, 12);
			this.disp_obs.TabIndex = 625;
			this.disp_obs.Text = "disp_obs";
			this.disp_obs.Visible = false;
			// 
			// result
			// 
			this.result.AutoSize = true;
			this.result.Location = new System.Drawing.Point(345, 124);
			this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.result.Name = "result";
			this.result.Size = new System.Drawing.Size(34, 12);
			this.result.TabIndex = 507;
			this.result.Text = "result";
			this.result.Visible = false;
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(18, 234);
			this.textBox2.Margin = new System.Windows.Forms.Padding(2);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox2.Size = new System.Drawing.Size(430, 121);
			this.textBox2.TabIndex = 31;
			this.textBox2.Text = "textBox2";
			// 
			// data_where_value_btn
			// 
			this.data_where_value_btn.Location = new System.Drawing.Point(503, 82);
			this.data_where_value_btn.Margin = new System.Windows.Forms.Padding(2);
			this.data_where_value_btn.Name = "data_where_value_btn";
			this.data_where_value_btn.Size = new System.Drawing.Size(45, 19);
			this.data_where_value_btn.TabIndex = 848;
			this.data_where_value_btn.Text = "...";
			this.data_where_value_btn.UseVisualStyleBackColor = true;
			this.data_where_value_btn.Click += new System.EventHandler(this.data_where_value_btn_Click);
			// 
			// data_where_value
			// 
			this.data_where_value.BackColor = System.Drawing.Color.White;
			this.data_where_value.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.data_where_value.Location = new System.Drawing.Point(403, 82);
			this.data_where_value.Margin = new System.Windows.Forms.Padding(2);
			this.data_where_value.MaxLength = 256;
			this.data_where_value.Name = "data_where_value";
			this.data_where_value.Size = new System.Drawing.Size(100, 19);
			this.data_where_value.TabIndex = 847;
			this.data_where_value.TextChanged += new System.EventHandler(this.data_where_value_TextChanged);
			// 
			// data_where_var_btn
			// 
			this.data_where_var_btn.Location = new System.Drawing.Point(288, 82);
			this.data_where_var_btn.Margin = new System.Windows.Forms.Padding(2);
			this.data_where_var_btn.Name = "data_where_var_btn";
			this.data_where_var_btn.Size = new System.Drawing.Size(45, 19);
			this.data_where_var_btn.TabIndex = 846;
			this.data_where_var_btn.Text = "...";
			this.data_where_var_btn.UseVisualStyleBackColor = true;
			this.data_where_var_btn.Click += new System.EventHandler(this.data_where_var_btn_Click);
			// 
			// data_where_var
			// 
			this.data_where_var.BackColor = System.Drawing.Color.White;
			this.data_where_var.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.data_where_var.Location = new System.Drawing.Point(137, 82);
			this.data_where_var.Margin = new System.Windows.Forms.Padding(2);
			this.data_where_var.MaxLength = 32;
			this.data_where_var.Name = "data_where_var";
			this.data_where_var.ReadOnly = true;
			this.data_where_var.Size = new System.Drawing.Size(151, 19);
			this.data_where_var.TabIndex = 845;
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
			this.data_where_hikaku_combo.Location = new System.Drawing.Point(346, 81);
			this.data_where_hikaku_combo.Name = "data_where_hikaku_combo";
			this.data_where_hikaku_combo.Size = new System.Drawing.Size(43, 20);
			this.data_where_hikaku_combo.TabIndex = 844;
			this.data_where_hikaku_combo.SelectedIndexChanged += new System.EventHandler(this.data_where_hikaku_combo_SelectedIndexChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label14.Location = new System.Drawing.Point(65, 86);
			this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(59, 12);
			this.label14.TabIndex = 843;
			this.label14.Text = "where条件";
			// 
			// data_where_hikaku
			// 
			this.data_where_hikaku.AutoSize = true;
			this.data_where_hikaku.Location = new System.Drawing.Point(345, 151);
			this.data_where_hikaku.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.data_where_hikaku.Name = "data_where_hikaku";
			this.data_where_hikaku.Size = new System.Drawing.Size(98, 12);
			this.data_where_hikaku.TabIndex = 850;
			this.data_where_hikaku.Text = "data_where_hikaku";
			this.data_where_hikaku.Visible = false;
			// 
			// data_where_vartype
			// 
			this.data_where_vartype.AutoSize = true;
			this.data_where_vartype.Location = new System.Drawing.Point(345, 139);
			this.data_where_vartype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.data_where_vartype.Name = "data_where_vartype";
			this.data_where_vartype.Size = new System.Drawing.Size(103, 12);
			this.data_where_vartype.TabIndex = 849;
			this.data_where_vartype.Text = "data_where_vartype";
			this.data_where_vartype.Visible = false;
			// 
			// maxgrp
			// 
			this.maxgrp.Enabled = false;
			this.maxgrp.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.maxgrp.Location = new System.Drawing.Point(523, 63);
			this.maxgrp.Margin = new System.Windows.Forms.Padding(2);
			this.maxgrp.Name = "maxgrp";
			this.maxgrp.Size = new System.Drawing.Size(151, 19);
			this.maxgrp.TabIndex = 25;
			this.maxgrp.Text = "100";
			this.maxgrp.Visible = false;
			this.maxgrp.TextChanged += new System.EventHandler(this.maxgrp_TextChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label12.Location = new System.Drawing.Point(461, 66);
			this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(144, 12);
			this.label12.TabIndex = 24;
			this.label12.Text = "許容最大層別数 (maxgrp=)";
			this.label12.Visible = false;
			// 
			// seed
			// 
			this.seed.Enabled = false;
			this.seed.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.seed.Location = new System.Drawing.Point(523, 49);
			this.seed.Margin = new System.Windows.Forms.Padding(2);
			this.seed.Name = "seed";
			this.seed.Size = new System.Drawing.Size(151, 19);
			this.seed.TabIndex = 23;
			this.seed.Text = "1";
			this.seed.Visible = false;
			this.seed.TextChanged += new System.EventHandler(this.seed_TextChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label9.Location = new System.Drawing.Point(461, 51);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(112, 12);
			this.label9.TabIndex = 22;
			this.label9.Text = "乱数シード値 (seed=)";
			this.label9.Visible = false;
			// 
			// obrazo_datasamp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(702, 588);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.data_where_hikaku);
			this.Controls.Add(this.data_where_vartype);
			this.Controls.Add(this.data_where_value_btn);
			this.Controls.Add(this.data_where_value);
			this.Controls.Add(this.data_where_var_btn);
			this.Controls.Add(this.data_where_var);
			this.Controls.Add(this.data_where_hikaku_combo);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.disp_obs);
			this.Controls.Add(this.chk);
			this.Controls.Add(this.result);
			this.Controls.Add(this.sasdisp_btn3);
			this.Controls.Add(this.sasdisp_btn2);
			this.Controls.Add(this.sasdisp_btn);
			this.Controls.Add(this.varlistBox2);
			this.Controls.Add(this.varlistBox1);
			this.Controls.Add(this.sort_btn);
			this.Controls.Add(this.reset_allparm_btn);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ytype);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label34);
			this.Controls.Add(this.label35);
			this.Controls.Add(this.label36);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.fext);
			this.Controls.Add(this.libdir);
			this.Controls.Add(this.chuudan);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.Update0);
			this.Controls.Add(this.Submit_time);
			this.Controls.Add(this.lblSASMACR);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.status);
			this.Controls.Add(this.target_btn);
			this.Controls.Add(this.varlistBox);
			this.Controls.Add(this.y_btn);
			this.Controls.Add(this.data_btn);
			this.Controls.Add(this.disp_code);
			this.Controls.Add(this.htmldir);
			this.Controls.Add(this.datadir);
			this.Controls.Add(this.pgm_sas);
			this.Controls.Add(this.submit_bat);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.submit);
			this.Controls.Add(this.code);
			this.Controls.Add(this.maxgrp);
			this.Controls.Add(this.seed);
			this.Controls.Add(this.samprate);
			this.Controls.Add(this.outtest);
			this.Controls.Add(this.outsamp);
			this.Controls.Add(this.target);
			this.Controls.Add(this.y);
			this.Controls.Add(this.data);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "obrazo_datasamp";
			this.Text = "OBRAZO_DATASAMP 指定画面";
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
