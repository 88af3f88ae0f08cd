/*
 * Builds a sampling macro call from the user's choices, runs it as an external batch job and, once
 * the job ends, records side files in each output dataset folder. Text-change handlers trim or
 * reset their inputs, then call generate_code to rebuild the program text and hissu_chk to decide
 * which controls show. submit_Click saves settings, writes pgm.sas, starts submit_bat
 * asynchronously with its output streamed into textBox1, and a timer turns the same button into an
 * abort button. Process_Exited, or the confirmed abort branch, compares each output file's write
 * time with Submit_time to decide whether the dataset was produced; if so it writes varlist.txt,
 * memo.txt and datetime.txt and copies the formats catalog, and if not it removes the folder.
 * Hidden labels (chk, chuudan, result, Submit_time, Update0) carry state from one handler to the
 * next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;
using WindowsFormsApplication1;

namespace WindowsFormsApplication1
{
	#pragma warning disable 649
	public partial class obrazo_datasamp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set just before the output folders are created, so the abort path deletes only folders
		/// that this run created and never one that held a dataset before.
		/// </summary>
		private bool outsamp_existed, outtest_existed;

		/// <summary>
		/// The same button does two jobs, chosen by its caption: "実行" starts a run and "中断" offers
		/// to stop the running job.
		/// </summary>
		private void submit_Click(object sender, System.EventArgs e)
		{
			if (submit.Text=="実行")
			{
				// "N" means no abort dialog is open; Process_Exited reads this label to decide
				// whether it must dispose the abort dialog.
				chuudan.Text="N";
				cancel.Visible=false;
				otherbtn_invisible(submit);
				// Process_Exited runs its post-processing only while this is still "N"; the abort
				// branch tests it for "Y" after the dialog closes, and textBoxText is the public
				// setter for this label.
				result.Text="N";
				// Copies the combo choice into the hidden label so the saved setting and the
				// generated where clause use the same operator.
				if (data_where_hikaku_combo.SelectedItem!=null) data_where_hikaku.Text=data_where_hikaku_combo.SelectedItem.ToString();
				// Every entry is persisted before the run, so the constructor restores exactly
				// these values the next time the form opens.
				Properties.Settings.Default.obrazo_datasamp_data=data.Text;
				Properties.Settings.Default.obrazo_datasamp_y=y.Text;
				Properties.Settings.Default.obrazo_datasamp_target=target.Text;
				Properties.Settings.Default.obrazo_datasamp_outsamp=outsamp.Text;
				Properties.Settings.Default.obrazo_datasamp_outtest=outtest.Text;
				Properties.Settings.Default.obrazo_datasamp_samprate=samprate.Text;
				Properties.Settings.Default.obrazo_datasamp_seed=seed.Text;
				Properties.Settings.Default.obrazo_datasamp_maxgrp=maxgrp.Text;
				Properties.Settings.Default.obrazo_datasamp_libdir=libdir.Text;
				Properties.Settings.Default.obrazo_datasamp_fext=fext.Text;
				Properties.Settings.Default.obrazo_datasamp_ytype=ytype.Text;
				Properties.Settings.Default.obrazo_datasamp_data_where_var=data_where_var.Text;
				Properties.Settings.Default.obrazo_datasamp_data_where_hikaku=data_where_hikaku.Text;
				Properties.Settings.Default.obrazo_datasamp_data_where_value=data_where_value.Text;
				Properties.Settings.Default.Save();
				string dirpath;
				// Rebuilds code.Text from the current entries, so pgm.sas never holds a call built
				// from older values.
				generate_code();
				string targetdir=Properties.Settings.Default.rootfolder + "\\data\\"+outsamp.Text;
				dirpath=string.Format("{0}\\", targetdir);
				// Existence must be read before CreateDirectory; once the folder is created this
				// check would always be true and the abort cleanup could not tell new folders from
				// old ones.
				outsamp_existed=System.IO.Directory.Exists(targetdir);
				System.IO.Directory.CreateDirectory(dirpath);
				string targetdir2=Properties.Settings.Default.rootfolder + "\\data\\"+outtest.Text;
				dirpath=string.Format("{0}\\", targetdir2);
				outtest_existed=System.IO.Directory.Exists(targetdir2);
				System.IO.Directory.CreateDirectory(dirpath);
				string windir0=Environment.GetEnvironmentVariable("windir");
				// pgm_sas holds rootfolder\pgm.sas, set in the constructor; the batch file named
				// by submit_bat is what runs it.
				System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);
				// The case-insensitive executable check decides whether the program text is
				// written unchanged or with a printto prefix.
				if(Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
				{
					sw.WriteLine(code.Text);
				}
				else
				{
					// The prefix points the job's log at a terminal fileref, so log lines reach
					// standard output and from there textBox1.
					sw.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n"+code.Text);
				}
				sw.Close();
				// The writer above uses StreamWriter's default UTF-8, so the text is read back as
				// UTF-8 and rewritten as Shift_JIS, leaving pgm.sas in that encoding.
				System.IO.StreamReader sr = new System.IO.StreamReader(pgm_sas.Text, System.Text.Encoding.GetEncoding("utf-8"));
				string sasMacrCodes = sr.ReadToEnd();
				sr.Close();
				System.IO.StreamWriter sw2 = new System.IO.StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
				sw2.Write(sasMacrCodes);
				sw2.Close();
				textBox1.Text="";
				// process_DataReceived invokes myEvent, so it must be bound before output starts
				// arriving.
				myEvent = new obrazo_datasamp.MyEventHandler(event_DataReceived);
				Process processsas= new Process(); ;
				processsas.StartInfo.FileName=submit_bat.Text;
				processsas.StartInfo.CreateNoWindow=true;
				processsas.StartInfo.UseShellExecute=false;
				processsas.StartInfo.RedirectStandardOutput=true;
				// OutputDataReceived fires on a worker thread once BeginOutputReadLine has been
				// called.
				processsas.OutputDataReceived+=new DataReceivedEventHandler(process_DataReceived);
				processsas.Start();
				processsas.BeginOutputReadLine();
				processsas.EnableRaisingEvents = true;
                // With SynchronizingObject set to the form, Exited is raised on the UI thread, so
                // Process_Exited may touch controls directly.
                processsas.SynchronizingObject = this;
                processsas.Exited +=new EventHandler(Process_Exited);
                status.Visible=true;
				status.Text="実行中です";
				// The start time, stored as text, is the reference for later write-time checks and
				// for finding this job's processes in the abort branch.
				DateTime dt=processsas.StartTime;
				Submit_time.Text=dt.ToString();
				// Update0 holds a fixed past timestamp; Process_Exited uses it as the write time
				// when an output file is missing, so the comparison with Submit_time fails.
				DateTime dt2=DateTime.Parse("2011/7/1 00:00:00");
				Update0.Text=dt2.ToString();
				string rootfolder2=Properties.Settings.Default.rootfolder;
				// "0" arms timer1_Tick for a single caption switch; it sets "1" so later ticks do
				// nothing.
				chk.Text="0";
				// A new local timer is made on each run; its first tick, one second later, turns
				// the hidden button into the "中断" button and shows it.
				System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
				timer1.Tick += new EventHandler(timer1_Tick);
				timer1.Interval=1000;
				timer1.Enabled=true;
				submit.Visible=false;
			}
			else if (submit.Text=="中断")
			{
				// Publishes this form through the static property so the abort dialog can reach
				// it.
				crossInstance = this;
				// Marks the abort dialog as open; if the job ends while it is showing,
				// Process_Exited disposes it.
				chuudan.Text="Y";
				// Modal: the code below runs only after the dialog closes, and then reads its
				// answer from the result label.
				datasamp_chudan.Instance.ShowDialog();
				if (result.Text=="Y")
				{
					string rootfolder=Properties.Settings.Default.rootfolder;
					// Only processes with the configured executable name, and that
					// Started_by_submit matches against the submit time, are killed.
					Process[] myprocesses = Process.GetProcessesByName(Properties.Settings.Default.exename);
					foreach(Process checkprocess in myprocesses)
					{
						if (sas_tools.Started_by_submit(checkprocess, Submit_time.Text))
						{
							checkprocess.Kill();checkprocess.Close();
						}
					}
					submit.Visible=false;
					string checkfile;
					// Only the sample dataset file is checked; for outsamp SAMP_A the path is
					// rootfolder\data\SAMP_A\SAMP_A followed by the datatype setting.
					checkfile=Properties.Settings.Default.rootfolder + string.Format("\\data\\{0}\\{0}",outsamp.Text)+Properties.Settings.Default.datatype;//分析データのじっぷだけチェック
					if (System.IO.File.Exists(checkfile))
					{
						DateTime dt=System.IO.File.GetLastWriteTime(checkfile);
						// A write time later than the submit time means the job had already
						// written the sample data before the kill, so both outputs are
						// post-processed as if the run had finished.
						if (dt>DateTime.Parse(Submit_time.Text))
						{
							textBox1.AppendText(
								"\r\n お知らせ: 実行が終了しました! "+"\r\n");
							MessageBox.Show("実行が終了しました","お知らせ", MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							status.Visible=true;
							status.Text="実行が終了しました";
						//delete and save memo file
							string targetdir=rootfolder + "\\data\\"+outsamp.Text;
							string varlistpath=targetdir+ "\\varlist.txt";
							// The generated program lists the dataset's variables in varnum order,
							// one line each as "varnum name N|C label"; for example "3 AGE N Age"
							// is the line that y_btn_Click and data_where_var_btn_Click later
							// split on spaces.
							string tmp101="options nofmterr;\r\n"
								+"libname data \""+targetdir+ "\";\r\n";
							string tmp102="libname library (data sasuser);\r\n"
								+"proc contents data=data."+outsamp.Text+" noprint out=_contents(keep=name type label varnum);run;proc sort data=_contents;by varnum;run;\r\n";
							string tmp103="data _null_;set _contents;"
								+"if type=1 then type2='N';else type2='C';file '"+varlistpath
								+"';put varnum name type2 label;run;\r\n";
							string codes=tmp101+tmp102+tmp103;
							string windir0=Environment.GetEnvironmentVariable("windir");
							System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);
							sw.WriteLine(codes);
							sw.Close();
							// Runs the batch file synchronously, so the form is blocked until
							// varlist.txt has been written.
							Process p = Process.Start(new ProcessStartInfo(
								submit_bat.Text) {
									CreateNoWindow = true,
									UseShellExecute = false});
							p.WaitForExit();
							// incpgm.log and incpgm.lst are relative paths, so they are looked up
							// in the process's current directory, not under rootfolder.
							System.IO.FileInfo hFile2 = new System.IO.FileInfo("incpgm.log");
							if (hFile2.Exists)
							{
								hFile2.Delete();
							}
							System.IO.FileInfo hFile3 = new System.IO.FileInfo("incpgm.lst");
							if (hFile3.Exists)
							{
								hFile3.Delete();
							}
							//formatsuperduper
							string fomatfile;
							// The formats catalog of the input dataset's folder is copied into the
							// output folder, replacing any copy already there; if the input has
							// none, nothing is copied.
							fomatfile=rootfolder + string.Format("\\data\\{0}",data.Text)+"\\formats"+Properties.Settings.Default.catalogtype;
							if (File.Exists(fomatfile))
							{
								hFile3 = new System.IO.FileInfo(targetdir+"\\formats"+Properties.Settings.Default.catalogtype);
								if (File.Exists(targetdir+"\\formats"+Properties.Settings.Default.catalogtype))
								{
									hFile3.Delete();
								}
								File.Copy(fomatfile,targetdir+"\\formats"+Properties.Settings.Default.catalogtype);
							}
							//formatsuperduper end
							int index0=disp_code.Text.IndexOf('%');
							int len0=disp_code.Text.Length-index0;
							string codestr="[SAMPDATA] " + disp_code.Text.Substring(index0,len0);
							codestr=codestr.ToString().Replace("\r\n", "");
							System.IO.StreamWriter sw2 = new System.IO.StreamWriter(targetdir+ "\\memo.txt");
							sw2.WriteLine(codestr);
							sw2.Close();
							System.IO.StreamWriter sw3 = new System.IO.StreamWriter(targetdir+ "\\datetime.txt");
							// dt is the sample file's write time, in minutes; the test folder's
							// datetime.txt below also gets this value in the abort branch.
							sw3.WriteLine(dt.ToString("yyyy/MM/dd HH:mm"));
							sw3.Close();
							//delete and save memo file end
							MessageBox.Show(string.Format("データセット {0} を 分析データディレクトリ {1} に保存しました",outsamp.Text,targetdir),"お知らせ", MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							// LightBlue is the colour used throughout for "dataset file exists";
							// the message below warns that a new run will overwrite it.
							outsamp.BackColor = Color.LightBlue;

							//追加2020/10
							textBox1.AppendText(
								"\r\n" + string.Format(" 注意: 保存データ名 {0}",outsamp.Text)
								+ " 指定したデータセットは存在します。実行すると上書きされます! "+"\r\n");
							//End追加
							sasdisp_btn2.Visible=true;this.Refresh();



							//ここから検証データの削除と、memo.txt生成
							string targetdir2=rootfolder + "\\data\\"+outtest.Text;
							// The same post-processing as for the sample data, repeated for the
							// test dataset folder, with its own varlist.txt.
							varlistpath=targetdir2+ "\\varlist.txt";
							tmp101="options nofmterr;\r\n"
								+"libname data \""+targetdir2+ "\";\r\n";
							tmp102="libname library (data sasuser);\r\n"
								+"proc contents data=data."+outtest.Text+" noprint out=_contents(keep=name type label varnum);run;proc sort data=_contents;by varnum;run;\r\n";
							tmp103="data _null_;set _contents;"
								+"if type=1 then type2='N';else type2='C';file '"+varlistpath
								+"';put varnum name type2 label;run;\r\n";
							codes=tmp101+tmp102+tmp103;
							windir0=Environment.GetEnvironmentVariable("windir");
							System.IO.StreamWriter sw4= new System.IO.StreamWriter(pgm_sas.Text);
							sw4.WriteLine(codes);
							sw4.Close();
							Process p2 = Process.Start(new ProcessStartInfo(
								submit_bat.Text) {
									CreateNoWindow = true,
									UseShellExecute = false});
							p2.WaitForExit();
							hFile2 = new System.IO.FileInfo("incpgm.log");
							if (hFile2.Exists)
							{
								hFile2.Delete();
							}
							hFile3 = new System.IO.FileInfo("incpgm.lst");
							if (hFile3.Exists)
							{
								hFile3.Delete();
							}
							//formatsuperduper
							fomatfile=rootfolder + string.Format("\\data\\{0}",data.Text)+"\\formats"+Properties.Settings.Default.catalogtype;
							if (File.Exists(fomatfile))
							{
								hFile3 = new System.IO.FileInfo(targetdir2+"\\formats"+Properties.Settings.Default.catalogtype);
								if (File.Exists(targetdir2+"\\formats"+Properties.Settings.Default.catalogtype))
								{
									hFile3.Delete();
								}
								File.Copy(fomatfile,targetdir2+"\\formats"+Properties.Settings.Default.catalogtype);
							}

							//formatsuperduper end
							index0=disp_code.Text.IndexOf('%');
							len0=disp_code.Text.Length-index0;
							// Tagged "[TESTDATA]" so the two memo.txt files can be told apart; the
							// macro call text is the same in both.
							string codestr2="[TESTDATA] " + disp_code.Text.Substring(index0,len0);
							codestr2=codestr2.ToString().Replace("\r\n", "");
							System.IO.StreamWriter sw5 = new System.IO.StreamWriter(targetdir2+ "\\memo.txt");
							sw5.WriteLine(codestr2);
							sw5.Close();
							System.IO.StreamWriter sw6 = new System.IO.StreamWriter(targetdir2+ "\\datetime.txt");
							sw6.WriteLine(dt.ToString("yyyy/MM/dd HH:mm"));
							sw6.Close();
							MessageBox.Show(string.Format("データセット {0} を 分析データディレクトリ {1} に保存しました",outtest.Text,targetdir2),"お知らせ", MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							outtest.BackColor = Color.LightBlue;

							//追加2020/10
							textBox1.AppendText(
								"\r\n" + string.Format(" 注意: 保存データ名 {0}",outtest.Text)
								+ " 指定したデータセットは存在します。実行すると上書きされます! "+"\r\n");
							//End追加
							sasdisp_btn2.Visible=true;this.Refresh();
							//ここまで検証データの削除と、memo.txt生成
						}
						else
						{
							// The sample file exists but is older than the submit time, so the
							// killed job had not produced it and the run is reported as aborted.
							textBox1.AppendText(
								"\r\n お知らせ: ユーザーリクエストにより実行を中断しました! "+"\r\n");
							MessageBox.Show("実行を中断しました","お知らせ", MessageBoxButtons.OK,
								MessageBoxIcon.Warning);
							status.Visible=true;
							status.Text="実行を中断しました";
							try{
								// Deletes only a folder this run created; a folder that held data
								// before the run is kept.
								if(!outsamp_existed && System.IO.Directory.Exists(Properties.Settings.Default.rootfolder+"\\data\\"+outsamp.Text)==true)
								{System.IO.Directory.Delete(Properties.Settings.Default.rootfolder+"\\data\\"+outsamp.Text,true);}
							}
							catch
							{
								// A failed recursive delete leaves the folder in place and asks
								// the user to remove it by hand.
								MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした."
								+" 手動で削除してください.",Properties.Settings.Default.rootfolder+"\\data\\"+outsamp.Text),"エラー", MessageBoxButtons.OK,
									MessageBoxIcon.Error);
							}
							//検証データ情報削除
							try{
								if(!outtest_existed && System.IO.Directory.Exists(Properties.Settings.Default.rootfolder+"\\data\\"+outtest.Text)==true)
								{System.IO.Directory.Delete(Properties.Settings.Default.rootfolder+"\\data\\"+outtest.Text,true);}
							}
							catch
							{
								MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした."
								+" 手動で削除してください.",Properties.Settings.Default.rootfolder+"\\data\\"+outtest.Text
								),"エラー", MessageBoxButtons.OK,
									MessageBoxIcon.Error);
							}
						}
					}
					else
					{
						// No sample file at all: the job produced nothing, so the same cleanup as
						// the aborted case is done.
						textBox1.AppendText(
							"\r\n お知らせ: ユーザーリクエストにより実行を中断しました! "+"\r\n");
						MessageBox.Show("実行を中断しました","お知らせ", MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						status.Visible=true;
						status.Text="実行を中断しました";
						//分析データ情報削除
						try{
							if(!outsamp_existed && System.IO.Directory.Exists(Properties.Settings.Default.rootfolder+"\\data\\"+outsamp.Text)==true)
							{System.IO.Directory.Delete(Properties.Settings.Default.rootfolder+"\\data\\"+outsamp.Text,true);}
						}
						catch
						{
							MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした."
							+" 手動で削除してください.",Properties.Settings.Default.rootfolder+"\\data\\"+outsamp.Text),"エラー", MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						}
						//検証データ情報削除
						try{
							if(!outtest_existed && System.IO.Directory.Exists(Properties.Settings.Default.rootfolder+"\\data\\"+outtest.Text)==true)
							{System.IO.Directory.Delete(Properties.Settings.Default.rootfolder+"\\data\\"+outtest.Text,true);}
						}
						catch
						{
							MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした."
							+" 手動で削除してください.",Properties.Settings.Default.rootfolder+"\\data\\"+outtest.Text)
							,"エラー", MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						}
					}
					// Both abort outcomes end here, restoring the run caption and the back button;
					// if the dialog was not confirmed, none of this runs and the button stays
					// "中断".
					submit.Text="実行";
					submit.Visible=true;
					cancel.Visible=true;
					// The same relative-path cleanup as after each batch run.
					System.IO.FileInfo logFile = new System.IO.FileInfo("incpgm.log");
							if (logFile.Exists)
							{
								logFile.Delete();
							}
							System.IO.FileInfo lstFile = new System.IO.FileInfo("incpgm.lst");
							if (lstFile.Exists)
							{
								lstFile.Delete();
							}
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread via Invoke. Appends one output line, then moves the caret to the
		/// end and scrolls so the newest line stays visible; a null Data at end of stream adds an
		/// empty line.
		/// </summary>
		private void event_DataReceived(object sender, DataReceivedEventArgs e)
		{
        	textBox1.Text += e.Data +"\r\n";
			textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.Focus();    // TextBox1の表示をキャレット位置までスクロール
            textBox1.ScrollToCaret();
		}
		
		/// <summary>
		/// Raised on a worker thread; Invoke hands the line to the UI thread and blocks until
		/// event_DataReceived has appended it, because controls may only be changed on the UI
		/// thread.
		/// </summary>
		private void process_DataReceived(object sender, DataReceivedEventArgs e)
		{
    	    // 受け取った文字列（出力）をTextBoxのTextプロパティに出力
        	this.Invoke(this.myEvent,
        	new object[] {sender, e});
		}

		/// <summary>
		/// Raised on the UI thread because submit_Click set SynchronizingObject; it also fires when
		/// the abort branch kills the job.
		/// </summary>
		private void Process_Exited(object sender, EventArgs e)
		{
			if (chuudan.Text=="Y")
			{
				// Closes the abort dialog if it is still open when the job ends on its own.
				datasamp_chudan.Instance.Dispose();
			}
			System.IO.FileInfo hFile2 = new System.IO.FileInfo("incpgm.log");
			if (hFile2.Exists)
				{
					hFile2.Delete();
				}
				System.IO.FileInfo hFile3 = new System.IO.FileInfo("incpgm.lst");
				if (hFile3.Exists)
				{
					hFile3.Delete();
				}
			string rootfolder=Properties.Settings.Default.rootfolder;
			Process myproc = (Process)sender;
			// "N" means no abort was confirmed; a confirmed abort has already handled both
			// outputs, so only the colour refresh at the end runs.
			if (result.Text=="N")
				{
					submit.Visible=false;
					MessageBox.Show("実行が終了しました","お知らせ", MessageBoxButtons.OK,
								MessageBoxIcon.Information);
					status.Text="実行が終了しました";
					string rootfolder1=Properties.Settings.Default.rootfolder;
					string targetdir=rootfolder1 + "\\data\\"+outsamp.Text;
					string checkfile;
					checkfile=targetdir+"\\"+outsamp.Text+Properties.Settings.Default.datatype;//分析データのじっぷだけチェック
					DateTime dt;
					if (File.Exists(checkfile))
					{
						dt=System.IO.File.GetLastWriteTime(checkfile);
					}
					else
					{
						// The fallback timestamp is older than any submit time, so a missing file
						// always takes the failure branch below.
						dt=System.DateTime.Parse(Update0.Text);
					}
					// Success for this output means its dataset file was written after the job was
					// started.
					if (dt>DateTime.Parse(Submit_time.Text))
					{
						//delete and save memo file
						string varlistpath=targetdir+ "\\varlist.txt";
						string tmp101="options nofmterr;\r\n"
							+"libname data \""+targetdir+ "\";\r\n";
						string tmp102="libname library (data sasuser);\r\n"
							+"proc contents data=data."+outsamp.Text+" noprint out=_contents(keep=name type label varnum);run;proc sort data=_contents;by varnum;run;\r\n";
						string tmp103="data _null_;set _contents;"
							+"if type=1 then type2='N';else type2='C';file '"+varlistpath
							+"';put varnum name type2 label;run;\r\n";
						string codes=tmp101+tmp102+tmp103;
						string windir0=Environment.GetEnvironmentVariable("windir");
						System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);
						sw.WriteLine(codes);
						sw.Close();
						Process p = Process.Start(new ProcessStartInfo(
							submit_bat.Text) {
								CreateNoWindow = true,
								UseShellExecute = false});
						p.WaitForExit();
						hFile2 = new System.IO.FileInfo("incpgm.log");
						if (hFile2.Exists)
						{
							hFile2.Delete();
						}
						hFile3 = new System.IO.FileInfo("incpgm.lst");
						if (hFile3.Exists)
						{
							hFile3.Delete();
						}
						//formatsuperduper
						string fomatfile;
						// Same catalog copy as in the abort branch: replace any existing copy with
						// the input dataset's formats catalog.
						fomatfile=rootfolder + string.Format("\\data\\{0}",data.Text)+"\\formats"+Properties.Settings.Default.catalogtype;
						if (File.Exists(fomatfile))
						{
							hFile3 = new System.IO.FileInfo(targetdir+"\\formats"+Properties.Settings.Default.catalogtype);
							if (File.Exists(targetdir+"\\formats"+Properties.Settings.Default.catalogtype))
							{
								hFile3.Delete();
							}
							File.Copy(fomatfile,targetdir+"\\formats"+Properties.Settings.Default.catalogtype);
						}
						//formatsuperduper end
						int index0=disp_code.Text.IndexOf('%');
						int len0=disp_code.Text.Length-index0;
						string codestr="[SAMPDATA] " + disp_code.Text.Substring(index0,len0);
						codestr=codestr.ToString().Replace("\r\n", "");
						System.IO.StreamWriter sw2 = new System.IO.StreamWriter(targetdir+ "\\memo.txt");
						sw2.WriteLine(codestr);
						sw2.Close();
						System.IO.StreamWriter sw3 = new System.IO.StreamWriter(targetdir+ "\\datetime.txt");
						sw3.WriteLine(dt.ToString("yyyy/MM/dd HH:mm"));
						sw3.Close();
						//delete and save memo file end
						MessageBox.Show(string.Format("データセット {0} を 分析データディレクトリ {1} に保存しました",outsamp.Text,targetdir),"お知らせ", MessageBoxButtons.OK,
							MessageBoxIcon.Information);
							outsamp.BackColor = Color.LightBlue;

						//追加2020/10
						textBox1.AppendText(
							"\r\n" + string.Format(" 注意: 保存データ名 {0}",outsamp.Text)
							+ " 指定したデータセットは存在します。実行すると上書きされます! "+"\r\n");
						//End追加
						sasdisp_btn2.Visible=true;this.Refresh();
					}
					else
					{
						//作成できなかったとき、作ったsetディレクトリを削除する
						MessageBox.Show(string.Format("データセット {0} を 分析データディレクトリ {1} に作成できませんでした",outsamp.Text,targetdir),
													   "エラー", MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						try{
							// Here the folder is removed whenever the dataset file is missing,
							// regardless of outsamp_existed.
							if(System.IO.Directory.Exists(Properties.Settings.Default.rootfolder+"\\data\\"+outsamp.Text)==true && !File.Exists(checkfile))
							{System.IO.Directory.Delete(Properties.Settings.Default.rootfolder+"\\data\\"+outsamp.Text,true);}
						}
						catch
						{
							MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした."
							+" 手動で削除してください.",Properties.Settings.Default.rootfolder+"\\data\\"+outsamp.Text),"エラー", MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						}
					}
					string targetdir2=rootfolder1 + "\\data\\"+outtest.Text;
					string checkfile2;
					// The test dataset is judged separately, so one output can be recorded while
					// the other folder is removed.
					checkfile2=targetdir2+"\\"+outtest.Text+Properties.Settings.Default.datatype;//分析データのじっぷだけチェック
					DateTime dt2;
					if (File.Exists(checkfile2))
					{
						dt2=System.IO.File.GetLastWriteTime(checkfile2);
					}
					else
					{
						dt2=System.DateTime.Parse(Update0.Text);
					}
					if (dt2>DateTime.Parse(Submit_time.Text))
					{
						//delete and save memo file
						string varlistpath2=targetdir2+ "\\varlist.txt";
						string tmp201="options nofmterr;\r\n"
							+"libname data \""+targetdir2+ "\";\r\n";
						string tmp202="libname library (data sasuser);\r\n"
							+"proc contents data=data."+outtest.Text+" noprint out=_contents(keep=name type label varnum);run;proc sort data=_contents;by varnum;run;\r\n";
						string tmp203="data _null_;set _contents;"
							+"if type=1 then type2='N';else type2='C';file '"+varlistpath2
							+"';put varnum name type2 label;run;\r\n";
						string codes=tmp201+tmp202+tmp203;
						string windir0=Environment.GetEnvironmentVariable("windir");
						System.IO.StreamWriter sw2s = new System.IO.StreamWriter(pgm_sas.Text);
						sw2s.WriteLine(codes);
						sw2s.Close();
						Process p = Process.Start(new ProcessStartInfo(
							submit_bat.Text) {
								CreateNoWindow = true,
								UseShellExecute = false});
						p.WaitForExit();
						hFile2 = new System.IO.FileInfo("incpgm.log");
						if (hFile2.Exists)
						{
							hFile2.Delete();
						}
						hFile3 = new System.IO.FileInfo("incpgm.lst");
						if (hFile3.Exists)
						{
							hFile3.Delete();
						}
						//formatsuperduper
						string fomatfile;
						fomatfile=rootfolder + string.Format("\\data\\{0}",data.Text)+"\\formats"+Properties.Settings.Default.catalogtype;
						if (File.Exists(fomatfile))
						{
							hFile3 = new System.IO.FileInfo(targetdir2+"\\formats"+Properties.Settings.Default.catalogtype);
							if (File.Exists(targetdir2+"\\formats"+Properties.Settings.Default.catalogtype))
							{
								hFile3.Delete();
							}
							File.Copy(fomatfile,targetdir2+"\\formats"+Properties.Settings.Default.catalogtype);
						}
						//formatsuperduper end
						int index0=disp_code.Text.IndexOf('%');
						int len0=disp_code.Text.Length-index0;
						string codestr="[TESTDATA] " + disp_code.Text.Substring(index0,len0);
						codestr=codestr.ToString().Replace("\r\n", "");
						System.IO.StreamWriter sw2 = new System.IO.StreamWriter(targetdir2+ "\\memo.txt");
						sw2.WriteLine(codestr);
						sw2.Close();
						System.IO.StreamWriter sw3 = new System.IO.StreamWriter(targetdir2+ "\\datetime.txt");
						sw3.WriteLine(dt2.ToString("yyyy/MM/dd HH:mm"));
						sw3.Close();
						//delete and save memo file end
						MessageBox.Show(string.Format("データセット {0} を 分析データディレクトリ {1} に保存しました",outtest.Text,targetdir2),"お知らせ", MessageBoxButtons.OK,
							MessageBoxIcon.Information);
						// The LightBlue mark and show button are set only if the file really
						// exists.
						if (File.Exists(checkfile2)==true)
						{
							outtest.BackColor = Color.LightBlue;
							//追加2020/10
							textBox1.AppendText(
								"\r\n" + string.Format(" 注意: 保存データ名 {0}",outtest.Text)
								+ " 指定したデータセットは存在します。実行すると上書きされます! "+"\r\n");
							//End追加
							sasdisp_btn2.Visible=true;this.Refresh();
						}
					}
					else
					{
						//作成できなかったとき、作ったsetディレクトリを削除する
						MessageBox.Show(string.Format("データセット {0} を 分析データディレクトリ {1} に作成できませんでした",outtest.Text,targetdir2),
													   "エラー", MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						try{
							if(System.IO.Directory.Exists(Properties.Settings.Default.rootfolder+"\\data\\"+outtest.Text)==true && !File.Exists(checkfile2))
							{System.IO.Directory.Delete(Properties.Settings.Default.rootfolder+"\\data\\"+outtest.Text,true);}
						}
						catch
						{
							MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした."
							+" 手動で削除してください.",Properties.Settings.Default.rootfolder+"\\data\\"+outtest.Text),"エラー", MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						}
					}
					// Keeps the still-running local timer from switching the caption again.
					chk.Text="1";
					submit.Text="実行";
					submit.Visible=true;
					cancel.Visible=true;
				}
			//↑分析データ作成終了

			hissu_chk();
			//-----add 2020/10
			if (outsamp.Text=="")
			{
				outsamp.BackColor = Color.Yellow;
				sasdisp_btn2.Visible=false;
			}
			else
			{
				// Recolours from disk after the run: LightBlue and show button if the dataset file
				// exists, white otherwise, yellow when no name is given.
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
		/// A new input dataset invalidates everything chosen for the old one. Each assignment below
		/// fires that box's own TextChanged handler; outsamp and outtest are then refilled by
		/// hissu_chk with SAMP_/TEST_ defaults.
		/// </summary>
		private void data_TextChanged(object sender, System.EventArgs e)
		{
			y.Text="";
			target.Text="";
			outsamp.Text="";
			outtest.Text="";
			// 0.5 is written into the call, since generate_code leaves samprate out only for
			// "0.66667".
			samprate.Text="0.5";
			maxgrp.Text=Properties.Settings.Default.obrazo_datasamp_maxgrp;
			seed.Text=Properties.Settings.Default.obrazo_datasamp_seed;
			textBox1.Text="";
			data_where_var.Text="";
			data_where_var_btn.Text="...";
			data_where_hikaku_combo.Text="=";
			data_where_value.Text="";
			data_where_value_btn.Text="...";
			generate_code();
			hissu_chk();
		}
		private void y_TextChanged(object sender, System.EventArgs e)
		{
			target.Text="";
			generate_code();
			hissu_chk();
		}
		private void target_TextChanged(object sender, System.EventArgs e)
		{
			// Assigning the trimmed text fires this handler again; the second pass finds nothing
			// to trim, so the recursion stops there.
			target.Text=target.Text.Trim();
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			sort_btn.Visible=false;
			varlistBox.Visible=false;
			generate_code();
			hissu_chk();
		}
		private void samprate_TextChanged(object sender, System.EventArgs e)
		{
			samprate.Text=samprate.Text.Trim();
			sas_tools c = new sas_tools();
			// The sas_tools check is run on the box after trimming and before the code is rebuilt.
			c.Suutipos_chk(samprate);
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			sort_btn.Visible=false;
			varlistBox.Visible=false;
			generate_code();
			hissu_chk();
		}
		private void outsamp_TextChanged(object sender, System.EventArgs e)
		{
			// Leaving the box also cancels any open variable-list mode by resetting the picker
			// captions and hiding the list.
			outsamp.Text=outsamp.Text.Trim();
			sas_tools c = new sas_tools();
			c.Sasname_chk(outsamp);//datasetの名称チェック
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			sort_btn.Visible=false;
			varlistBox.Visible=false;
			// Case-insensitive clash with the input name: the box turns red and the method returns
			// before generate_code and hissu_chk, so the run button stays hidden.
			if (outsamp.Text.ToUpper()==data.Text.ToUpper())//2020/10追加
			{
				textBox1.Text="";
				outsamp.BackColor = Color.Red;
				textBox1.Text="エラー： 入力データと同じ名前は指定できません!  指定し直してください! "+"\r\n";
				submit.Visible=false;
				return;
			}//ここまで
			generate_code();
			hissu_chk();
			string rootfolder=Properties.Settings.Default.rootfolder;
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
		}
		private void outtest_TextChanged(object sender, System.EventArgs e) 
		{
			outtest.Text=outtest.Text.Trim();
			sas_tools c = new sas_tools();
			c.Sasname_chk(outtest);//datasetの名称チェック
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			sort_btn.Visible=false;
			varlistBox.Visible=false;
			// The test name may match neither the input name nor the sample output name; "sample"
			// and "SAMPLE" count as equal.
			if (outtest.Text.ToUpper()==data.Text.ToUpper() || outtest.Text.ToUpper()==outsamp.Text.ToUpper())//2020/10追加
			{
				textBox1.Text="";
				outtest.BackColor = Color.Red;
				textBox1.Text="エラー： 入力データ、出力サンプルデータと同じ名前は指定できません!  指定し直してください! "+"\r\n";
				submit.Visible=false;
				return;
			}//ここまで
			generate_code();
			hissu_chk();
			string rootfolder=Properties.Settings.Default.rootfolder;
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
		private void seed_TextChanged(object sender, System.EventArgs e)
		{
			seed.Text=seed.Text.Trim();
			sas_tools c = new sas_tools();
			c.Seisuposor0_chk(seed);
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			sort_btn.Visible=false;
			varlistBox.Visible=false;
			generate_code();
			hissu_chk();
		}
		private void maxgrp_TextChanged(object sender, System.EventArgs e)
		{
			maxgrp.Text=maxgrp.Text.Trim();
			sas_tools c = new sas_tools();
			c.Seisupos_chk(maxgrp);
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			sort_btn.Visible=false;
			varlistBox.Visible=false;
			generate_code();
			hissu_chk();
		}

		private void data_btn_Click(object sender, System.EventArgs e)
		{
			string rootfolder=Properties.Settings.Default.rootfolder;
			Properties.Settings.Default.selected_item1=data.Text;
			// The loaddata dialog exchanges the chosen name through the selected_item1 setting;
			// writing data.Text afterwards fires data_TextChanged only if the name changed.
			loaddata loaddata1=new loaddata(' ');
			loaddata1.ShowDialog();
			loaddata1.Dispose();
			data.Text=Properties.Settings.Default.selected_item1;
			cancel.Visible=true;
			hissu_chk();
		}

		/// <summary>
		/// Two-phase picker: with caption "..." it fills the list from varlist.txt; with "セット" it
		/// applies the selected line to y and ytype.
		/// </summary>
		private void y_btn_Click(object sender, System.EventArgs e)
		{
			// Clearing the code labels keeps a half-edited selection from being submitted until
			// generate_code runs again.
			code.Text="";
			disp_code.Text="";
			otherbtn_invisible(y_btn);
			this.SelectNextControl(this.ActiveControl,false,true,true,true);
			string rootfolder=Properties.Settings.Default.rootfolder;
			string targetfile;
			targetfile=rootfolder+"\\y.txt";
			varlistBox.SelectionMode=System.Windows.Forms.SelectionMode.One;
			if (y_btn.Text=="...")
			{
				// varlist.txt in the input dataset's folder has the "varnum name type label" lines
				// written by the post-processing above.
				targetfile=rootfolder+ "\\data\\"+data.Text+"\\varlist.txt";
				varlistBox.Visible=true;
				string buf="";
				ArrayList arrlist = new System.Collections.ArrayList();
				varlistBox.Items.Clear();
				varlistBox1.Items.Clear();
				varlistBox2.Items.Clear();
				try
				{
				// FileShare.ReadWrite allows the read even if another process still has the file
				// open; any read or parse error only leaves the list as built so far.
				using (System.IO.FileStream fileStream = new System.IO.FileStream(targetfile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
				using (System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.GetEncoding("Shift_JIS")))
				{
					while ((buf = streamReader.ReadLine()) != null) arrlist.Add(buf);
					for (int i=0; i< arrlist.Count;i++)
					{
						string[] arr1 = arrlist[i].ToString().Split(' ');
						// Field 1 is the variable name; the current y is left out of the list.
						if (arr1[1] != y.Text)
						{
							varlistBox.Items.Add(arrlist[i]);
							varlistBox1.Items.Add(arrlist[i]);
						}
					}
					// Builds the alphabetical copy by moving the name to the front, sorting, then
					// moving it back. "3 AGE N Age" becomes "AGE 3 N Age", sorts on the name, and
					// is restored as "3 AGE N Age".
					string[] strarr1 = new string[varlistBox.Items.Count];
					if (varlistBox.Items.Count>=1)
					{
						for (int i=0; i< varlistBox.Items.Count; i++)
						{
							string[] arr1= varlistBox1.Items[i].ToString().Split(' ');
							strarr1[i]=arr1[1];
							for (int j=0; j< arr1.Length; j++)
							{
								if (j!=1)
								{
									strarr1[i] = strarr1[i] + " " +arr1[j];
								}
							}
						}
						Array.Sort(strarr1);
						for (int i=0; i< varlistBox.Items.Count; i++)
						{
							string[] arr2 = strarr1[i].Split(' ');
							strarr1[i]=arr2[1];
							for (int j=0; j< arr2.Length; j++)
							{
								if (j!=1)
								{
									strarr1[i]=strarr1[i] + " " +arr2[j];
								}
							}
							varlistBox2.Items.Add(strarr1[i]);
						}
						
					}
				}
				}
				catch
				{}
				// "[クリア]" is added as the last item of all three lists, keeping them the same
				// length so sort_btn_Click can copy by index.
				varlistBox.Items.Add("[クリア]");
				varlistBox1.Items.Add("[クリア]");
				varlistBox2.Items.Add("[クリア]");
				y_btn.Text="セット";
				sort_btn.Text="ABC順に並べ替え";
				sort_btn.Visible=true;
				varlistBox.Refresh();
			}
			else if (y_btn.Text=="セット")
			{
				int index0;
				for (int i=0; i< varlistBox.SelectedItems.Count;i++)
				{
					string item = varlistBox.SelectedItems[i].ToString();
					if (item=="[クリア]")
					{
						y.Text="";
						break;
					}
					// Skips the varnum, takes the name up to the next space and the type letter
					// after it: "3 AGE N Age" gives y "AGE" and ytype "N".
					index0=item.IndexOf(" ");
					string item2=item.Substring(index0+1);
					index0=item2.IndexOf(" ");
					string var0=item2.Substring(0,index0);
					y.Text=var0;
					ytype.Text=item2.Substring(index0+1,1);
				}
				y_btn.Text="...";
				varlistBox.Visible=false;
				hissu_chk();
				sort_btn.Visible=false;
			}
		}

		/// <summary>
		/// Lists the distinct values of y by running a proc freq through the batch file, waiting
		/// for it, then reading target.txt into the list.
		/// </summary>
		private void target_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(target_btn);
			this.SelectNextControl(this.ActiveControl,false,true,true,true);
			string rootfolder=Properties.Settings.Default.rootfolder;
			string targetfile=rootfolder+"\\target.txt";
			varlistBox.SelectionMode=System.Windows.Forms.SelectionMode.One;
			if (target_btn.Text=="...")
			{
				// The program keeps only y and writes one line per distinct unformatted value.
				string tmp101="libname data \""+datadir.Text+"\\"+data.Text+ "\";\r\n"+
					"options nofmterr;\r\n";
				string tmp102="libname library (data);\r\n"
					+"proc freq data=data."+data.Text+"(keep="+y.Text+");tables "+y.Text+"/noprint out=_contents(keep="+y.Text+");format "+y.Text+";run;"+"\r\n";
				string tmp103="data _null_;set _contents;"
					+"file '"+targetfile
					+"';put "+y.Text+";run;";
				string codes=tmp101+tmp102+tmp103;
				string windir0=Environment.GetEnvironmentVariable("windir");
				System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);
				sw.WriteLine(codes);
				sw.Close();
				Process p = Process.Start(new ProcessStartInfo(
					submit_bat.Text) {
						CreateNoWindow = true,
						UseShellExecute = false});
				p.WaitForExit();
				DateTime dt=System.DateTime.Now;
				DateTime dt0=System.DateTime.Parse("2011/7/1 00:00:00");
				varlistBox.Visible=true;
				string buf="";
				ArrayList arrlist = new System.Collections.ArrayList();ArrayList arrlist2 = new System.Collections.ArrayList();
				varlistBox.Items.Clear();
					if (System.IO.File.Exists(targetfile))
					using (System.IO.FileStream fileStream = new System.IO.FileStream(targetfile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
					using (System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.GetEncoding("Shift_JIS")))
					{
						while ((buf = streamReader.ReadLine()) != null) arrlist.Add(buf);
						for (int i=0; i< arrlist.Count;i++)
						{
							varlistBox.Items.Add(arrlist[i]);
						}
						varlistBox.Refresh();
					}
				varlistBox.Items.Add("[クリア]");
				target_btn.Text="セット";
				// target.txt is deleted after reading so a later failed run cannot show stale
				// values.
				System.IO.File.Delete(targetfile);
			}
			else if (target_btn.Text=="セット")
			{
				for (int i=0; i< varlistBox.SelectedItems.Count;i++)
				{
					string item = varlistBox.SelectedItems[i].ToString();
					if (item=="[クリア]")
					{
						target.Text="";
						break;
					}
					// Numeric values are used as they are; character values are wrapped in double
					// quotes so the macro call receives a string literal.
					if (ytype.Text=="N")
					{
						target.Text=item;
					}
					else
					{
						target.Text="\""+item+"\"";
					}
				}
				target_btn.Text="...";
				varlistBox.Visible=false;
				hissu_chk();
				
			}
		}

		/// <summary>
		/// With a picker list open the button only leaves list mode, resetting every picker
		/// caption; otherwise it closes the form.
		/// </summary>
		private void cancel_Click(object sender, System.EventArgs e)
		{
			if (varlistBox.Visible==true)
			{
				data_btn.Text="...";
				data_where_var_btn.Text="...";
				data_where_value_btn.Text="...";
				y_btn.Text="...";
				target_btn.Text="...";
				sort_btn.Visible=false;
				varlistBox.Visible=false;
				hissu_chk();
			}
			else
			{
				Close();
			}
		}

		/// <summary>
		/// Each assignment fires the matching TextChanged handler, so the code is rebuilt through
		/// those handlers before hissu_chk runs.
		/// </summary>
		private void reset_allparm_btn_Click(object sender, System.EventArgs e)
		{
			data.Text="";
			y.Text="";
			target.Text="";
			outsamp.Text="";
			outtest.Text="";
			samprate.Text="0.5";
			maxgrp.Text=Properties.Settings.Default.obrazo_datasamp_maxgrp;
			seed.Text=Properties.Settings.Default.obrazo_datasamp_seed;
			libdir.Text="";
			fext.Text="";
			textBox1.Text="";
			data_where_var.Text="";
			data_where_var_btn.Text="...";
			data_where_hikaku_combo.Text="=";
			data_where_value.Text="";
			data_where_value_btn.Text="...";
			string rootfolder=Properties.Settings.Default.rootfolder;
			hissu_chk();
		}
		/// <summary>
		/// Copies item by item from varlistBox2 (alphabetical) or varlistBox1 (definition order)
		/// into the visible list; the two hidden lists must hold the same number of items as the
		/// visible one.
		/// </summary>
		private void sort_btn_Click(object sender, System.EventArgs e)
		{
			if (sort_btn.Text=="ABC順に並べ替え")
			{
				for (int i=0; i< varlistBox.Items.Count;i++)
				{
					varlistBox.Items[i]=varlistBox2.Items[i];
				}
				sort_btn.Text="定義順に並べ替え";
			}
			else
			{
				for (int i=0; i< varlistBox.Items.Count;i++)
				{
					varlistBox.Items[i]=varlistBox1.Items[i];
				}
				sort_btn.Text="ABC順に並べ替え";
			}
		}

		private void sasdisp_btn_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			// "MAX" asks about showing all rows; any other value is shown as the row count in the
			// question.
			if (disp_obs.Text=="MAX")
			{
				result = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？","確認", MessageBoxButtons.YesNo,
			MessageBoxIcon.Question);
			}
			else
			{
				result = MessageBox.Show(string.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？",disp_obs.Text),"確認", MessageBoxButtons.YesNo,
			MessageBoxIcon.Question);
			}
			//何が選択されたか調べる
			if (result == DialogResult.Yes)
			{
				//分析データの表示
				sas_tools t = new sas_tools();
				// Shows the input dataset from the data folder.
				t.Sasdisp("data\\"+data.Text,data.Text,"Y");
			}
		}

		private void sasdisp_btn2_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			if (disp_obs.Text=="MAX")
			{
				result = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？","確認", MessageBoxButtons.YesNo,
			MessageBoxIcon.Question);
			}
			else
			{
				result = MessageBox.Show(string.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？",disp_obs.Text),"確認", MessageBoxButtons.YesNo,
			MessageBoxIcon.Question);
			}			//何が選択されたか調べる
			if (result == DialogResult.Yes)
			{
				//分析データの表示
				sas_tools t = new sas_tools();
				// Shows the sample output dataset.
				t.Sasdisp("data\\"+outsamp.Text,outsamp.Text,"Y");
			}
		}
		
		private void sasdisp_btn3_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			if (disp_obs.Text=="MAX")
			{
				result = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？","確認", MessageBoxButtons.YesNo,
			MessageBoxIcon.Question);
			}
			else
			{
				result = MessageBox.Show(string.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？",disp_obs.Text),"確認", MessageBoxButtons.YesNo,
			MessageBoxIcon.Question);
			}			//何が選択されたか調べる
			if (result == DialogResult.Yes)
			{
				//分析データの表示
				sas_tools t = new sas_tools();
				// Shows the test output dataset.
				t.Sasdisp("data\\"+outtest.Text,outtest.Text,"Y");
			}
		}
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Acts only on the first tick after a run starts.
			if (chk.Text=="0")
			{
				submit.Text="中断";chk.Text="1";
				submit.Visible=true;
			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Saved at once, so the row limit persists even if the form is closed without a run.
			disp_obs.Text=comboBox1.SelectedItem.ToString();
			Properties.Settings.Default.disp_obs=disp_obs.Text;
			Properties.Settings.Default.Save();
		}

		private void varlabel_chk_CheckedChanged(object sender, System.EventArgs e)
		{
			if (varlabel_chk.Checked)
			{
				Properties.Settings.Default.varlabel_chk=true;
			}
			else
			{
				Properties.Settings.Default.varlabel_chk=false;
			}
			Properties.Settings.Default.Save();
		}

		private void vallabel_chk_CheckedChanged(object sender, System.EventArgs e)
		{
			if (vallabel_chk.Checked)
			{
				Properties.Settings.Default.vallabel_chk=true;
			}
			else
			{
				Properties.Settings.Default.vallabel_chk=false;
			}
			Properties.Settings.Default.Save();
		}

		private void disp_modal_CheckedChanged(object sender, System.EventArgs e)
		{
			if (disp_modal.Checked)
			{
				Properties.Settings.Default.disp_modal="Y";
			}
			else
			{
				Properties.Settings.Default.disp_modal="N";
			}
			Properties.Settings.Default.Save();
		}

		private void data_where_var_TextChanged(object sender, System.EventArgs e)
		{
			// The old value may not exist for the new variable, so it is cleared.
			data_where_value.Text="";
			generate_code();
			hissu_chk();
		}

		/// <summary>
		/// Same two-phase picker as y_btn_Click, except that no variable is left out of the list
		/// and the chosen type goes to data_where_vartype.
		/// </summary>
		private void data_where_var_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(data_where_var_btn);
			this.SelectNextControl(this.ActiveControl,false,true,true,true);
			string rootfolder=Properties.Settings.Default.rootfolder;
			string targetfile=rootfolder+"\\data_where_var.txt";
			varlistBox.SelectionMode=System.Windows.Forms.SelectionMode.One;
			if (data_where_var_btn.Text=="...")
			{
				targetfile=rootfolder+ "\\data\\"+data.Text+"\\varlist.txt";
				varlistBox.Visible=true;
				string buf="";
				ArrayList arrlist = new System.Collections.ArrayList();
				varlistBox.Items.Clear();
				varlistBox1.Items.Clear();
				varlistBox2.Items.Clear();
				try
				{
				using (System.IO.FileStream fileStream = new System.IO.FileStream(targetfile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
				using (System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.GetEncoding("Shift_JIS")))
				{
					while ((buf = streamReader.ReadLine()) != null) arrlist.Add(buf);
					for (int i=0; i< arrlist.Count;i++)
					{
						string[] arr1 = arrlist[i].ToString().Split(' ');
						varlistBox.Items.Add(arrlist[i]);
						varlistBox1.Items.Add(arrlist[i]);
					}
					string[] strarr1 = new string[varlistBox.Items.Count];
					if (varlistBox.Items.Count>=1)
					{
						for (int i=0; i< varlistBox.Items.Count; i++)
						{
							string[] arr1= varlistBox1.Items[i].ToString().Split(' ');
							strarr1[i]=arr1[1];
							for (int j=0; j< arr1.Length; j++)
							{
								if (j!=1)
								{
									strarr1[i] = strarr1[i] + " " +arr1[j];
								}
							}
						}
						Array.Sort(strarr1);
						for (int i=0; i< varlistBox.Items.Count; i++)
						{
							string[] arr2 = strarr1[i].Split(' ');
							strarr1[i]=arr2[1];
							for (int j=0; j< arr2.Length; j++)
							{
								if (j!=1)
								{
									strarr1[i]=strarr1[i] + " " +arr2[j];
								}
							}
							varlistBox2.Items.Add(strarr1[i]);
						}
						
					}
				}
				}
				catch
				{}
				varlistBox.Items.Add("[クリア]");
				varlistBox1.Items.Add("[クリア]");
				varlistBox2.Items.Add("[クリア]");
				data_where_var_btn.Text="セット";
				sort_btn.Text="ABC順に並べ替え";
				sort_btn.Visible=true;
				varlistBox.Refresh();
			}
			else if (data_where_var_btn.Text=="セット")
			{
				int index0;
				for (int i=0; i< varlistBox.SelectedItems.Count;i++)
				{
					string item = varlistBox.SelectedItems[i].ToString();
					item = varlistBox.SelectedItems[i].ToString();
					if (item=="[クリア]")
					{
						data_where_var.Text="";
						break;
					}
					index0=item.IndexOf(" ");
					string item2=item.Substring(index0+1);
					index0=item2.IndexOf(" ");
					string var0=item2.Substring(0,index0);
					data_where_var.Text=var0;
					// The type letter decides in data_where_value_btn_Click whether the chosen
					// value is quoted.
					data_where_vartype.Text=item2.Substring(index0+1,1);
				}
				data_where_var_btn.Text="...";
				varlistBox.Visible=false;
				generate_code();
				hissu_chk();
				sort_btn.Visible=false;
			}
		}

		private void data_where_hikaku_combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The hidden label, not the combo, is what generate_code reads for the operator.
			data_where_hikaku.Text=data_where_hikaku_combo.SelectedItem.ToString();
			generate_code();
		}

		private void data_where_value_TextChanged(object sender, EventArgs e)
		{
			generate_code();
			hissu_chk();
		}

		/// <summary>
		/// Lists the distinct values of the where variable, the same way target_btn_Click lists the
		/// values of y.
		/// </summary>
		private void data_where_value_btn_Click(object sender, EventArgs e)
		{
			otherbtn_invisible(data_where_value_btn);
			this.SelectNextControl(this.ActiveControl,false,true,true,true);
			string rootfolder=Properties.Settings.Default.rootfolder;
			string targetfile=rootfolder+"\\data_where_value.txt";
			varlistBox.SelectionMode=System.Windows.Forms.SelectionMode.One;
			if (data_where_value_btn.Text=="...")
			{
				string tmp101="libname data \""+datadir.Text+"\\"+data.Text+ "\";\r\n";
				string tmp102="libname library (data);\r\n"
					+"proc freq data=data."+data.Text+"(keep="+data_where_var.Text+");tables "+data_where_var.Text+"/noprint out=_contents(keep="+data_where_var.Text+");format "+data_where_var.Text+";run;"+"\r\n";
				string tmp103="data _null_;set _contents;"
					+"file '"+targetfile
					+"';put "+data_where_var.Text+";run;";
				string codes=tmp101+tmp102+tmp103;
				string windir0=Environment.GetEnvironmentVariable("windir");
				System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);
				sw.WriteLine(codes);
				sw.Close();
				Process p = Process.Start(new ProcessStartInfo(
					submit_bat.Text) {
						CreateNoWindow = true,
						UseShellExecute = false});
				p.WaitForExit();
				DateTime dt=System.DateTime.Now;
				DateTime dt0=System.DateTime.Parse("2011/7/1 00:00:00");
				varlistBox.Visible=true;
				string buf="";
				ArrayList arrlist = new System.Collections.ArrayList();ArrayList arrlist2 = new System.Collections.ArrayList();
				varlistBox.Items.Clear();
					if (System.IO.File.Exists(targetfile))
					using (System.IO.FileStream fileStream = new System.IO.FileStream(targetfile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
					using (System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.GetEncoding("Shift_JIS")))
					{
						while ((buf = streamReader.ReadLine()) != null) arrlist.Add(buf);
						for (int i=0; i< arrlist.Count;i++)
						{
							varlistBox.Items.Add(arrlist[i]);
						}
						varlistBox.Refresh();
					}
				varlistBox.Items.Add("[クリア]");
				data_where_value_btn.Text="セット";
				// data_where_value.txt is removed after reading, as target.txt is.
				System.IO.File.Delete(targetfile);
			}
			else if (data_where_value_btn.Text=="セット")
			{
				for (int i=0; i< varlistBox.SelectedItems.Count;i++)
				{
					string item = varlistBox.SelectedItems[i].ToString();
					if (item=="[クリア]")
					{
						data_where_value.Text="";
						break;
					}
					// Numeric variables take the value as is; character variables get double
					// quotes, giving for example SEX="M".
					if (data_where_vartype.Text=="N")
					{
						data_where_value.Text=item;
					}
					else
					{
						data_where_value.Text="\""+item+"\"";
					}
				}
				data_where_value_btn.Text="...";
				varlistBox.Visible=false;
				generate_code();
				hissu_chk();
				
			}
		}
	}
}
