/*
 * Configures a statistical model build, saves the options to application settings, writes a
 * program file and runs a batch file as a child process whose output is streamed into textBox1.
 * The constructor restores the last saved options, falls back to defaults when the saved data set
 * is gone, and shows result buttons only when output from an earlier run exists. submit_Click acts
 * on the button caption. One caption starts a run. The other confirms a cancel, kills the matching
 * processes and then decides from the score code file's write time whether the run had finished.
 * On a finished run it writes metadata files, runs a second generated program and copies the
 * metadata into the score code folder; otherwise it deletes the partial output folders. Hidden
 * text boxes such as chuudan, result, Submit_time and chk carry the state that links the start
 * path, the cancel dialog and the cancel path.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
	public partial class stat_model_build : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills every field from saved settings or defaults, then decides which buttons to show
		/// from the files already on disk.
		/// </summary>
		public stat_model_build()
		{
			InitializeComponent();
			
			// rootfolder is the base of every path this form builds: data under data, models under
			// statmodel, score code under scorecode and reports under html.
			string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
			string exefile = WindowsFormsApplication1.Properties.Settings.Default.exefile;
			lblSASMACR.Text = WindowsFormsApplication1.Properties.Settings.Default.SASMACRFILE; 

			// For example, rootfolder C:\work gives C:\work\pgm.sas and C:\work\submit.bat, which
			// submit_Click later writes and launches.
			datadir.Text = rootfolder + "\\data";
			pgm_sas.Text = rootfolder + "\\pgm.sas";
			submit_bat.Text = rootfolder + "\\submit.bat";
			htmldir.Text = rootfolder + "\\html";

			// These are the same settings that submit_Click writes back before each run, so the
			// form reopens with the options of the last submitted run.
			data.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_data;
			y.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_y;
			target.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_target;
			classx.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_classx;
			numx.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_numx;
			intselect.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_intselect;
			maxiter.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_maxiter;
			selection_method.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_selection;
			slentry.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_slentry;
			slstay.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_slstay;
			ParameterEstimates.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_ParameterEstimates;
			outcode.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_outcode;
			ytype.Text = WindowsFormsApplication1.Properties.Settings.Default.stat_model_ytype;
			
			disp_obs.Text = WindowsFormsApplication1.Properties.Settings.Default.disp_obs;
				
			// Only the exact values "Y" and "N" tick a radio button; any other stored value leaves
			// both as the designer set them.
			if (intselect.Text == "Y")
			{
				radio_int_Y.Checked = true;
			}
			if (intselect.Text == "N")
			{
				radio_int_N.Checked = true;
			}

			// Only these four exact uppercase strings select a radio button, but the text box
			// keeps whatever string was stored.
			if (selection_method.Text == "NONE")
			{
				radio_selection_nothing.Checked = true;
			}
			if (selection_method.Text == "FORWARD")
			{
				radio_selection_forward.Checked = true;
			}
			if (selection_method.Text == "BACKWARD")
			{
				radio_selection_backward.Checked = true;
			}
			if (selection_method.Text == "STEPWISE")
			{
				radio_selection_stepwise.Checked = true;
			}
			
			comboBox1.SelectedItem = disp_obs.Text;


			if (WindowsFormsApplication1.Properties.Settings.Default.varlabel_chk == true)
			{
				varlabel_chk.Checked = true;
			}
			else
			{
				varlabel_chk.Checked = false;
			}


			if (WindowsFormsApplication1.Properties.Settings.Default.vallabel_chk == true)
			{
				vallabel_chk.Checked = true;
			}
			else
			{
				vallabel_chk.Checked = false;
			}

			// disp_modal is stored as a string, and only "Y" ticks the box.
			if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y")
			{
				disp_modal.Checked = true;
			}
			else
			{
				disp_modal.Checked = false;
			}
			
			// The saved data set must exist at rootfolder\data\<name>\<name><datatype>; for a name
			// train this is rootfolder\data\train\train followed by the datatype suffix. If it is
			// missing, every model option is reset to its default. An empty name skips the check
			// entirely.
			if (data.Text != "" && File.Exists( rootfolder + "\\data\\" + data.Text + "\\" + data.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype) == false)
			{
				data.Text = "";
				y.Text = "";
				target.Text = "";
				classx.Text = "";
				numx.Text = "";
				// Defaults are intercept Y, 100 iterations, no variable selection, entry and stay
				// levels of 0.15, and fixed output data set names.
				intselect.Text = "Y";
				radio_int_Y.Checked = true;
				maxiter.Text = "100";
				radio_selection_nothing.Checked = true;
				radio_selection_forward.Checked = false;
				radio_selection_stepwise.Checked = false;
				radio_selection_backward.Checked = false;
				slentry.Text = "0.15";
				slstay.Text = "0.15";
				ParameterEstimates.Text = "_stat_model_parameters";
				outcode.Text = "_stat_model_outcode";
			}

			// The test data set uses the same path rule; if that file is missing only the name is
			// cleared.
			if (testdata.Text != "" && File.Exists( rootfolder + "\\data\\" + testdata.Text + "\\" + testdata.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype) == false)
			{
				testdata.Text = "";
			}
			// Run-related controls start hidden; the two result captions are split over two lines
			// with Environment.NewLine.
			varlistBox.Text = "";
			varlistBox.Visible = false;
			status.Visible = false;
			submit.Visible = false;
			html.Visible = false;
			html.Text = "結果" + Environment.NewLine + "表示";
			html2.Visible = false;
			html2.Text = "前回" + Environment.NewLine + "表示";

			textBox1.Text = "";
			sort_btn.Visible = false;
			sasdisp_btn.Visible = false;
			sasdisp_btn2.Visible = false;
			sasdisp_btn3.Visible =	false;
			// Called only after every field holds its restored or default value.
			generate_code();
			hissu_chk();

			// The result button appears only when the parameter data set from an earlier run
			// exists under statmodel\<name>.
			if (File.Exists( rootfolder + "\\statmodel\\" + ParameterEstimates.Text + "\\" + ParameterEstimates.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype) )
			{
				html.Visible = true;
			}

			// The previous-result button appears if any one of the three report files is left
			// over; submit_Click empties these folders at the start of each run.
			string f1 = rootfolder + "\\html\\stat_output\\stat_output.html";
			string f2 = rootfolder + "\\html\\stat_gainchart\\stat_gainchart.html";
			string f3 = rootfolder + "\\html\\stat_compareplot\\stat_compareplot.html";
			if( (File.Exists(f1)==true) || (File.Exists(f2)==true) || (File.Exists(f3)==true))
 			{
				html2.Visible = true;
			}

		}

		/// <summary>
		/// Static form handle; the cancel branch of submit_Click sets it to this form just before
		/// opening the confirmation dialog.
		/// </summary>
		public static stat_model_build crossInstance
		{
			get{ return _crossInstance ;}
			set{ _crossInstance = value ; }
		}

		/// <summary>
		/// Wraps result.Text, which the cancel branch reads after the dialog closes; the value "Y"
		/// makes it kill the run, and a new run resets it to "N".
		/// </summary>
		public string textBoxText
		{
			get{ return result.Text; }
			set{ result.Text = value ;}
		}

		/// <summary>
		/// The caption selects the mode: "実行" starts a run and "中断" cancels one. Any other caption
		/// does nothing.
		/// </summary>
		void submit_Click(object sender, System.EventArgs e)
		{
			if (submit.Text == "実行")
			{
				// chuudan is "N" during a normal run; the cancel branch sets it to "Y" before
				// showing its dialog.
				chuudan.Text = "N";
				// Navigation and result buttons are hidden and both output names locked, because
				// the run and the cancel path build folder paths from those names.
				html.Visible = false;
				html2.Visible = false;
				cancel.Visible = false;
				data_btn.Visible = false;
				y_btn.Visible = false;
				target_btn.Visible = false;
				classx_btn.Visible = false;
				numx_btn.Visible = false;
				testdata_btn.Visible = false;
				labeldat_btn.Visible =false;
				reset_allparm_btn.Visible =false;
				sasdisp_btn.Visible = false;
				sasdisp_btn2.Visible = false;
				sasdisp_btn3.Visible = false;
				outcode.ReadOnly = true;
				ParameterEstimates.ReadOnly = true;

				// Only top-level files in the three report folders are deleted. Directory.GetFiles
				// throws DirectoryNotFoundException if a folder does not exist.
				string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
				string[] f0s;
				f0s = Directory.GetFiles(rootfolder + "\\html\\stat_output", "*.*");
				foreach (string f0 in f0s)
				{
					File.Delete(f0);
				}
				f0s = Directory.GetFiles(rootfolder + "\\html\\stat_gainchart", "*.*");
				foreach (string f0 in f0s)
				{
					File.Delete(f0);
				}
				f0s = Directory.GetFiles(rootfolder + "\\html\\stat_compareplot", "*.*");
				foreach (string f0 in f0s)
				{
					File.Delete(f0);
				}

				// Resetting result keeps a "Y" left by an earlier cancel from carrying over into
				// this run.
				result.Text = "N";

				WindowsFormsApplication1.Properties.Settings.Default.stat_model_data = data.Text;
				WindowsFormsApplication1.Properties.Settings.Default.stat_model_y = y.Text;
				WindowsFormsApplication1.Properties.Settings.Default.stat_model_target = target.Text;
				WindowsFormsApplication1.Properties.Settings.Default.stat_model_classx = classx.Text;
				WindowsFormsApplication1.Properties.Settings.Default.stat_model_numx = numx.Text;
				WindowsFormsApplication1.Properties.Settings.Default.stat_model_intselect = intselect.Text;
				WindowsFormsApplication1.Properties.Settings.Default.stat_model_maxiter = maxiter.Text;
				WindowsFormsApplication1.Properties.Settings.Default.stat_model_selection = selection_method.Text;
				WindowsFormsApplication1.Properties.Settings.Default.stat_model_slentry = slentry.Text;
				WindowsFormsApplication1.Properties.Settings.Default.stat_model_slstay = slstay.Text;
				WindowsFormsApplication1.Properties.Settings.Default.stat_model_ParameterEstimates = ParameterEstimates.Text;
				WindowsFormsApplication1.Properties.Settings.Default.stat_model_outcode = outcode.Text;
				WindowsFormsApplication1.Properties.Settings.Default.stat_model_ytype = ytype.Text;

				// Save persists the options so that the next opening of the form restores them
				// even if this run fails.
				WindowsFormsApplication1.Properties.Settings.Default.Save();

				// Runs again after the settings are saved and before code.Text is written to the
				// program file.
				generate_code();

				// Any earlier model or score code with the same name is deleted recursively here,
				// before the run starts, and empty folders are recreated.
				string model_dir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text;
				if(Directory.Exists(model_dir))
				{
					Directory.Delete(model_dir,true);
				}				
				Directory.CreateDirectory( string.Format("{0}" ,  model_dir ) );

				string scorecode = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text;
				if(Directory.Exists(scorecode))
				{
					Directory.Delete(scorecode,true);
				}				
				Directory.CreateDirectory( string.Format("{0}\\" ,  scorecode) );


				string windir = System.Environment.GetEnvironmentVariable("windir");  
				using(StreamWriter sw = new StreamWriter(pgm_sas.Text))
				{
					// When the configured executable name ends with the suffix tested here, the
					// code is written as is. Otherwise a prefix line routes the program log to the
					// terminal so that it reaches standard output and textBox1.
					if(WindowsFormsApplication1.Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
					{
						sw.WriteLine(code.Text);
					}
					else
					{
						sw.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + code.Text); 
					}
				}

				string pgm_text;
				// The file is first written in StreamWriter's default UTF-8, then read back and
				// rewritten so that it ends in Shift_JIS encoding.
				using (StreamReader sr = new StreamReader(pgm_sas.Text,System.Text.Encoding.GetEncoding("utf-8")))
				{
					pgm_text = sr.ReadToEnd();
				}
				using (StreamWriter sw = new StreamWriter(pgm_sas.Text,false,System.Text.Encoding.GetEncoding("shift_jis")))
				{
					sw.Write(pgm_text);
				}

				textBox1.Text = "";
				// myEvent must be assigned before BeginOutputReadLine, because
				// process_DataReceived passes it to Invoke and output lines can arrive at once.
				myEvent =
					new MyEventHandler(event_DataReceived);
				Process p = new Process();
				p.StartInfo.FileName = submit_bat.Text;
				p.StartInfo.CreateNoWindow = true;    // コンソール・ウィンドウを開かない
				// Redirecting standard output requires UseShellExecute to be false. Each output
				// line then raises process_DataReceived on a thread-pool thread.
				p.StartInfo.UseShellExecute = false;    // プロセス起動にシェル機能を使用しない
				p.StartInfo.RedirectStandardOutput = true;
				p.OutputDataReceived +=
					new DataReceivedEventHandler(process_DataReceived);
				p.Start();
				p.BeginOutputReadLine();
				// With SynchronizingObject set to this form, the Exited handler runs on the UI
				// thread.
				p.EnableRaisingEvents = true;
				p.SynchronizingObject = this;
				p.Exited += new EventHandler(Process_Exited);
				
				status.Visible = true;
				status.Text = "実行中です";

				// The start time is kept as text. The cancel path passes it to Started_by_submit
				// and parses it back to compare with the score code file's write time.
				DateTime submit_time = p.StartTime;
				Submit_time.Text = submit_time.ToString();

				DateTime dt = DateTime.Parse("2011/7/1 00:00:00");
				// Update0 starts at a fixed constant timestamp and chk at "0". A one-second Forms
				// timer then calls timer1_Tick on the UI thread.
				Update0.Text  = dt.ToString();

				chk.Text = "0";
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Tick += new EventHandler(timer1_Tick);
				timer.Interval = 1 * 1000;
				timer.Enabled = true;

				submit.Visible = false;
			}
			else if (submit.Text == "中断")
			{
				{
					// ShowDialog blocks until the dialog closes, and result.Text holds the answer
					// afterwards; crossInstance and chuudan are set first.
					crossInstance = this;
					chuudan.Text = "Y"; 
					stat_model_build_chudan.Instance.ShowDialog();
				}

				// For any answer other than "Y" nothing else happens: the run continues and the
				// form is left as it is.
				if(result.Text == "Y") 
				{
					
						// Each process with the configured name is killed only when
						// Started_by_submit returns true for it with the recorded submit time.
						foreach (System.Diagnostics.Process PrevProcess in System.Diagnostics.Process.GetProcessesByName(WindowsFormsApplication1.Properties.Settings.Default.exename))
						{
							if (sas_tools.Started_by_submit(PrevProcess, Submit_time.Text))
							{
								PrevProcess.Kill();
								PrevProcess.Close();
							}
						}
					submit.Visible = false;
					{
					string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

					// Completion is judged by the score code file scorecode\<outcode>\<outcode>.
					// If it was written after the submit time, for example at 10:03:12 after a
					// 10:00:00 start, the run counts as finished. If it is missing or older, the
					// run counts as cancelled.
					string svf1 = rootfolder + string.Format("\\scorecode\\{0}", outcode.Text + "\\" + outcode.Text);
					if (File.Exists(svf1))
					{
						DateTime lastModified = File.GetLastWriteTime(svf1);				
						if (lastModified  > DateTime.Parse(Submit_time.Text))
						{
							textBox1.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
							MessageBox.Show("実行が終了しました", "お知らせ",MessageBoxButtons.OK, MessageBoxIcon.Information);
							status.Visible = true;
							status.Text = "実行が終了しました";
							html.Visible = true;
							label14.Visible = true;
							testdata_btn.Visible = true;
							testdata.Visible = true;

							// Each of these four metadata files holds one line in the model
							// folder: the data name, y, ytype and target.
							string parm_dir = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text;

							using(StreamWriter sw = new StreamWriter(parm_dir  + "\\data.txt"))
							{
								sw.WriteLine(data.Text);
							}
							using(StreamWriter sw = new StreamWriter(parm_dir + "\\y.txt"))
							{
								sw.WriteLine(y.Text);
							}
							using(StreamWriter sw = new StreamWriter(parm_dir + "\\ytype.txt"))
							{
								sw.WriteLine(ytype.Text);
							}
							using(StreamWriter sw = new StreamWriter(parm_dir + "\\target.txt"))
							{
								sw.WriteLine(target.Text);
							}

							// The memo keeps disp_code from its first '%' to the end, adds a tag
							// and drops CRLFs. For example, "x\r\n%m(a,\r\nb)" becomes
							// "[STAT_MODEL] %m(a,b)". If there is no '%', IndexOf returns -1 and
							// Substring throws ArgumentOutOfRangeException.
							int Btwn = disp_code.Text.IndexOf('%');
							int Length = disp_code.Text.Length - Btwn;

							string code_tmp = "[STAT_MODEL] " + disp_code.Text.Substring(Btwn,Length);
							code_tmp = code_tmp.ToString().Replace("\r\n","");
							using(StreamWriter sw = new StreamWriter(parm_dir + "\\memo.txt"))
							{
								sw.WriteLine(code_tmp);
							}
							
							// Stores the score code file's write time to the minute, and not the
							// time this line runs.
							using(StreamWriter sw = new StreamWriter(parm_dir  + "\\datetime.txt"))
							{
								sw.WriteLine(lastModified.ToString ("yyyy/MM/dd HH:mm"));
							}

							// A second program is built here. It reads the parameter data set and
							// takes each item from the first blank-separated word of label when
							// target is empty, otherwise from variable. It counts distinct items,
							// merges them with the data's varlist.txt and writes the matches to
							// the model folder's varlist.txt.
							string code = 
								string.Format("libname model \"{0}\";\r\n" , parm_dir);
							code = code + "options nofmterr;\r\n";
							
							if(target.Text == "")
							{
								code = code +
									"data parm2;\r\n" + 
									string.Format("set model.{0};\r\n" , ParameterEstimates.Text) +
									"item=trim(scan(label,1,' '));\r\nrun;\r\n";
							}
							else
							{
								code = code +
									"data parm2;\r\n" + 
									string.Format("set model.{0};\r\n" , ParameterEstimates.Text) +
									"item=trim(variable);\r\nrun;\r\n";
							}
							
							code = code + 
								"proc freq data=parm2;\r\ntables item/noprint out=varlist;" + 
								"run;\r\n"+
								"data data_varlist;\r\n" +     
								string.Format("infile '{0}' lrecl=32000 missover;\r\n" , 
								              rootfolder + "\\data\\" + data.Text + "\\varlist.txt") +
								"input item:$32. type:$1. label:$256.;"+
								"item=upcase(item);run;\r\n"+
								"proc sort data=data_varlist;by item;run;"+
								"data varlist2;merge data_varlist varlist(in=in1);by item;if in1;run;\r\n"+
								"data _null_;set varlist2;\r\n"+
								string.Format("file '{0}';put item type label;run;\r\n" , 
								              parm_dir + "\\varlist.txt" ) ;
							
							string windir = System.Environment.GetEnvironmentVariable("windir");  
							// This overwrites pgm.sas directly in Shift_JIS. The batch file then
							// runs without output redirection, and WaitForExit blocks the UI
							// thread until it ends.
							using(StreamWriter sw = new StreamWriter(pgm_sas.Text,false,System.Text.Encoding.GetEncoding("shift_jis")))
							{
								sw.WriteLine(code);
							}

							ProcessStartInfo psi = new ProcessStartInfo();
							psi.FileName = submit_bat.Text;
							psi.CreateNoWindow = true;
							psi.UseShellExecute = false;
							System.Diagnostics.Process ps = System.Diagnostics.Process.Start(psi);
							ps.WaitForExit();

							// incpgm.log and incpgm.lst are resolved against the current working
							// directory, not rootfolder.
							FileInfo t0 = new FileInfo("incpgm.log");
							if( t0.Exists ==true) {
								t0.Delete(); }
							
							t0 = new FileInfo("incpgm.lst");
							if( t0.Exists ==true) 
							{ 
								t0.Delete(); 
							}
							
							// If the parameter data set was not produced, an error is shown and
							// the model folder is removed. A failed removal only shows a message
							// asking for manual deletion.
							string svf2 = rootfolder + "\\statmodel" + "\\" + ParameterEstimates.Text + "\\" + ParameterEstimates.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype;
							if(File.Exists(svf2) == true)
							{
								MessageBox.Show(
									string.Format("統計モデルパラメータ {0} を 統計モデルディレクトリ {1} に保存しました" , 
									              ParameterEstimates.Text , rootfolder + "\\statmodel" ) ,
									"お知らせ",MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show(
									string.Format("統計モデルパラメータ {0} を 統計モデルディレクトリ {1} に作成できませんでした" , 
									              ParameterEstimates.Text , rootfolder + "\\statmodel") ,
									"エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);

								try 
								{ 
									string model_dir0 = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text;
									if(Directory.Exists(model_dir0))
									{
										Directory.Delete(model_dir0,true);
									}	
								} 
								catch 
								{ 
									MessageBox.Show(
										string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", 
										              WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text ) ,
										"エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}

							// When the data set does exist, the name box turns light blue and a
							// warning says a rerun will overwrite it.
							if(File.Exists(svf2) == true)
							{
								ParameterEstimates.BackColor = Color.LightBlue;
								textBox1.AppendText("\r\n" +
								                    string.Format(" 注意: 保存データ名 {0}", ParameterEstimates.Text) +
								                    " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
								sasdisp_btn3.Visible = true;
								this.Refresh();
							}

							string svf3 = rootfolder + "\\scorecode" + "\\" + outcode.Text + "\\" + outcode.Text;
							string scorecode = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text;
							
							// The copies overwrite existing files. They are skipped when the model
							// folder was removed just above. If the second program wrote no
							// varlist.txt, its File.Copy throws FileNotFoundException.
							if(Directory.Exists(parm_dir))
							{
							File.Copy(parm_dir +"\\memo.txt",scorecode +"\\memo.txt",true);
							File.Copy(parm_dir +"\\datetime.txt",scorecode +"\\datetime.txt",true);
							File.Copy(parm_dir + "\\y.txt",scorecode+"\\y.txt",true);
							File.Copy(parm_dir + "\\ytype.txt",scorecode+"\\ytype.txt",true);
							if(File.Exists(parm_dir + "\\target.txt"))
							{
								File.Copy(parm_dir + "\\target.txt",scorecode+"\\target.txt",true);
							}
							File.Copy(parm_dir + "\\varlist.txt",scorecode+"\\varlist.txt",true);
							}
							
							// The score code file is checked the same way: on failure its folder
							// is removed, and on success the name box is highlighted and
							// sasdisp_btn5 is shown.
							if(File.Exists(svf3) == true)
							{
								MessageBox.Show(
									string.Format("統計モデルスコアコード {0} を スコアコードディレクトリ {1} に保存しました" , 
									              outcode.Text , rootfolder + "\\scorecode") ,
									"お知らせ",MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show(
									string.Format("統計モデルスコアコード {0} を スコアコードディレクトリ {1} に作成できませんでした" , 
									              outcode.Text , rootfolder + "\\scorecode") ,
									"エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);

								try 
								{ 
									if(Directory.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text))
									{
										Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text, true);
									}	
								} 
								catch 
								{ 
									MessageBox.Show(
										string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", 
										              WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text ),
										"エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							
							if(File.Exists(svf3) == true)
							{
								outcode.BackColor = Color.LightBlue;
								textBox1.AppendText("\r\n" +
								                    string.Format(" 注意: 保存データ名 {0}", outcode.Text) +
								                    " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
								sasdisp_btn5.Visible = true;
								this.Refresh();
							}
						}
						else 
						{
							// Here the score code exists but is older than the submit time. The
							// run is treated as cancelled and both output folders from this run
							// are removed.
							textBox1.AppendText ("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
							MessageBox.Show("実行を中断しました", "お知らせ",MessageBoxButtons.OK, MessageBoxIcon.Warning);
							status.Visible = true;
							status.Text = "実行を中断しました";
							html.Visible = false;
							
							try 
							{ 
								if(Directory.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text))
								{
									Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text,true);
								}	
							} 
							catch 
							{ 
								MessageBox.Show(
									string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", 
									              WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text ) ,
									"エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							try 
							{ 
								if(Directory.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text))
								{
									Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text,true);
								}	
							} 
							catch 
							{ 
								MessageBox.Show(
									string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", 
									              WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text) ,
									"エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
					else 
					{
						// Same cleanup as above, for the case where no score code file exists at
						// all.
						textBox1.AppendText ("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
						MessageBox.Show("実行を中断しました", "お知らせ",MessageBoxButtons.OK, MessageBoxIcon.Warning);
						status.Visible = true;
						status.Text = "実行を中断しました";
						html.Visible = false;
						
						try 
						{ 
							if(Directory.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text))
							{
								Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text,true);
							}	
						} 
						catch 
						{ 
							MessageBox.Show(
								string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", 
								              WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text ) ,
								"エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						try 
						{ 
							if(Directory.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text))
							{
								Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text,true);
							}	
						} 
						catch 
						{ 
							MessageBox.Show(
								string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", 
								              WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text) ,
								"エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}

					// Restores the start caption so the next click begins a new run.
					submit.Text = "実行";
					submit.Visible = true;
					// The status text equals this string only when the completed path ran. The
					// parameter data set is then checked again, and the model folder is removed if
					// it is absent.
					if(status.Text == "実行が終了しました")
					{
						string svf4 = rootfolder + "\\statmodel" + "\\" + ParameterEstimates.Text + "\\" + ParameterEstimates.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype;
						if(File.Exists(svf4))
						{
							html.Visible = true;
						}
						else
						{
							html.Visible = false;
							
							try 
							{ 
								if(Directory.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text))
								{
									Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text,true);
								}	
							} 
							catch 
							{ 
								MessageBox.Show(
									string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", 
									              WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text ) ,
									"エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}

					// html2 is recomputed from the report files, so it stays hidden if the run
					// produced none of them.
					string f1 = rootfolder + "\\html\\stat_output\\stat_output.html";
					string f2 = rootfolder + "\\html\\stat_gainchart\\stat_gainchart.html";
					string f3 = rootfolder + "\\html\\stat_compareplot\\stat_compareplot.html";
					if( (File.Exists(f1)==true) || (File.Exists(f2)==true) || (File.Exists(f3)==true))
					{
						html2.Visible = true;
					}
					else
					{
						html2.Visible = false;
					}
					// Here the caption becomes single-line, unlike the two-line caption set in the
					// constructor. If the parameter data set is missing, both output folders are
					// removed; the Directory.Exists guards make a repeat deletion do nothing.
					string svf5 = rootfolder + "\\statmodel\\" + ParameterEstimates.Text + "\\" + ParameterEstimates.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype;
					if(File.Exists(svf5))
					{
						html.Text = "結果表示";
						html.Visible = true;
					}
					else
					{
						html.Visible = false;
						
						try 
						{ 
							if(Directory.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text))
							{
								Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text,true);
							}	
						} 
						catch 
						{ 
							MessageBox.Show(
								string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", 
								              WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\statmodel\\" + ParameterEstimates.Text ) ,
								"エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						try 
						{ 
							if(Directory.Exists(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text))
							{
								Directory.Delete(WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text,true);
							}	
						} 
						catch 
						{ 
							MessageBox.Show(
								string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", 
								              WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text) ,
								"エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}

					// Only cancel is shown again here, along with the submit button above.
					cancel.Visible = true;

					// The working-directory log, listing and _temp.txt files are deleted if
					// present.
					FileInfo log_file = new FileInfo("incpgm.log");
					if(log_file.Exists ==true)
					{
						log_file.Delete();
					}
					FileInfo lst_file = new FileInfo("incpgm.lst");
					if(lst_file.Exists ==true )
					{
						lst_file.Delete();
					}
					FileInfo t1 = new FileInfo("_temp.txt");
					if(t1.Exists ==true )
					{
						t1.Delete();
					}
					}
				}
			}
		}
		
		/// <summary>
		/// Runs on the UI thread through Invoke. It appends the line, moves the caret to the end
		/// and scrolls so the newest line stays visible. At end of stream e.Data is null, so only a
		/// line break is appended.
		/// </summary>
		void event_DataReceived(Object sender, DataReceivedEventArgs e)
		{   
			textBox1.AppendText(e.Data + "\r\n");
			textBox1.SelectionStart = textBox1.Text.Length;
			textBox1.Focus();
			textBox1.ScrollToCaret();
		}
		
		/// <summary>
		/// Called on a thread-pool thread. Invoke blocks that thread until the UI has appended the
		/// line, so lines appear in the order they were read.
		/// </summary>
		void process_DataReceived(object sender, DataReceivedEventArgs e)
		{
			this.Invoke(myEvent, sender, e);
		}
	}

}
