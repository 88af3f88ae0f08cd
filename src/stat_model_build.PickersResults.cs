/*
 * Lets the user pick character or numeric explanatory variables from a dataset's variable list,
 * and runs a chain of external batch runs that show model output and an optional gain chart. Each
 * picker has two states: the first click fills three list boxes from varlist.txt with a trailing
 * [クリア] entry, and the second click appends the selected names to a space-separated text box. The
 * results chain runs html_Click, then Process_Exited2, Process_Exited3, Process_Exited4 and
 * Process_Exited7, with Process_Exited4 skipped when no target is set. Each step writes a program
 * to the file named in pgm_sas, starts submit_bat, and hooks the next step to that process's
 * Exited event. Submit_time is set once at the start and provides both the archive folder stamp
 * and the freshness test for generated files.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Net.Mail;
using System.Security.Cryptography;
using System.CodeDom.Compiler;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
	public partial class stat_model_build : System.Windows.Forms.Form
	{

		/// <summary>
		/// Behaviour depends on the button's own caption. With "..." it opens the picker filled
		/// with character (type C) variables, and with "追加" it reads the selection into classx and
		/// closes the picker. The other step buttons are hidden so this button is the only way out
		/// of the open picker.
		/// </summary>
		private void classx_btn_Click(object sender, System.EventArgs e)
		{
			
			data_btn.Visible=false;
			y_btn.Visible=false;
			target_btn.Visible=false;
			classx_btn.Visible=true;
			numx_btn.Visible=false;
			testdata_btn.Visible=false;
			labeldat_btn.Visible=false;
			submit.Visible=false;
			html.Visible=false;
			html2.Visible=false;
			reset_allparm_btn.Visible=false;
			sasdisp_btn.Visible=false;
            sasdisp_btn2.Visible=false;
			sasdisp_btn3.Visible=false;
			sasdisp_btn5.Visible=false;

			string rootformat=Properties.Settings.Default.rootfolder;
			// This x_list.txt path is only a default. The "..." branch replaces it with the
			// dataset's varlist.txt, and the add branch reads no file.
			string filenm=rootformat+@"\x_list.txt";
			
			

			// MultiExtended lets several variables be chosen in one pass with Shift or Ctrl.
			varlistBox.SelectionMode=SelectionMode.MultiExtended;

			if (classx_btn.Text=="...")
			{
				// The file is rootfolder\data\<dataset>\varlist.txt, read as Shift_JIS.
				// FileShare.ReadWrite lets it be read while another process still has it open for
				// writing.
				filenm=rootformat+@"\data\"+data.Text+@"\varlist.txt";
				varlistBox.Visible=true;
				string str="";
				ArrayList varname = new ArrayList();
				// All three boxes are cleared so reopening the picker doesn't duplicate entries.
				// varlistBox and varlistBox1 get file order, and varlistBox2 gets name order.
				this.varlistBox.Items.Clear();
				this.varlistBox1.Items.Clear();
				this.varlistBox2.Items.Clear();

				try
				{
					using (FileStream fs = new FileStream(filenm, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
					{
						
						// Each line describes one variable as space-separated fields. Field 1 is
						// used as the name and field 2 as the type code.
						while((str=sr.ReadLine())!=null)
						{
							varname.Add(str);
						}
					}
					// With nothing chosen yet, every character variable except the response y is
					// kept. A line with fewer than three fields throws inside the try, which ends
					// the fill with whatever was added so far.
					if (classx.Text=="")
					{
						for (int i=0;i<varname.Count;i++)
						{
                            string[] wk=varname[i].ToString().Split(' ');
							if (wk[1] != y.Text && wk[2]=="C")
							{
								varlistBox.Items.Add(varname[i]);
								varlistBox1.Items.Add(varname[i]);
							}
						}
					}
					else
					{
						Char[] delimiter = new Char[]{' '};
					for (int i=0;i<varname.Count;i++)
					{
                        string[] wk=varname[i].ToString().Split(' ');
						string classxFlg="0";
						// classxFlg becomes "1" when the line's name exactly matches any name
						// already in classx, so an already chosen variable is not offered again.
						foreach (String split_words in this.classx.Text.Split(delimiter))
						{
							if (wk[1]==split_words) 
							{
                                classxFlg = "1";
							}
						}

                        if (classxFlg == "0" && wk[1] != y.Text && wk[2] == "C")
						{
							varlistBox.Items.Add(varname[i]);
							varlistBox1.Items.Add(varname[i]);
						}
					}
					}
					// The array is sized from varlistBox, which at this point holds the same items
					// as varlistBox1.
					string[] sort_items=new string[varlistBox.Items.Count];
					//character vars sorting by varname
					if (varlistBox.Items.Count>=1)
					{
						for (int i=0;i<varlistBox.Items.Count;i++)
						{
							// This builds a sort key by moving the name to the front. For example,
							// "3 AGE C 8" becomes "AGE 3 C 8", so Array.Sort orders the lines by
							// name.
							string[] wk=varlistBox1.Items[i].ToString().Split(' ');
							sort_items[i]=wk[1];
							for (int j=0;j<wk.Length;j++)
							{
								if (j!=1)
								{
									sort_items[i]=sort_items[i]+" "+wk[j];
								}
							}
						}
						Array.Sort(sort_items);
						for (int i=0;i<varlistBox.Items.Count;i++)
						{
							// Fields 0 and 1 are swapped back, so "AGE 3 C 8" returns to "3 AGE C
							// 8" and varlistBox2 gets the original text in name order.
							string[] wk=sort_items[i].Split(' ');
							sort_items[i]=wk[1];
							for (int j=0;j<wk.Length;j++)
							{
								if (j!=1)
								{
									sort_items[i]=sort_items[i]+" "+wk[j];
								}
							}
							varlistBox2.Items.Add(sort_items[i]);
						}
						}

				}
				catch 
				{
				}

				// The clear entry is added after the try, so it is present even when the file
				// could not be read. It is always the last item.
				varlistBox.Items.Add("[クリア]");
				varlistBox1.Items.Add("[クリア]");
				varlistBox2.Items.Add("[クリア]");
				// The caption flip makes the next click run the add branch below.
				classx_btn.Text="追加";
				sort_btn.Text="ABC順に並べ替え";
				sort_btn.Visible=true;
				varlistBox.Refresh();
				
				
			}
			
			else if (classx_btn.Text=="追加")
			{
				int idx;
				string tmp="";
				// SelectedItems come in list order, so [クリア], being last, is reached after any
				// other selected names.
				for(int i=0; i<varlistBox.SelectedItems.Count; i++) 
				{       
					string wk=varlistBox.SelectedItems[i].ToString();

					// Clearing empties classx and stops the loop, but names collected before it
					// are still applied below. For example, selecting AGE and [クリア] leaves classx
					// as just "AGE" instead of appending to it.
					if (wk=="[クリア]")
					{
						this.classx.Text="";
						break;
					}
					else
					{
						// This takes the second space-separated field: "3 AGE C 8" gives wk1 "AGE
						// C 8" and wk2 "AGE". A space must follow the name, or IndexOf returns -1
						// and Substring throws.
						idx=wk.IndexOf(" ");
						string wk1=wk.Substring(idx+1);
						idx=wk1.IndexOf(" ");
						string wk2=wk1.Substring(0,idx);
						if (tmp=="")
						{
							tmp=wk2;
						}
						else
						{
							tmp=tmp+" "+wk2;
						}
					}
				}
				if (tmp!="")
				{
					// Names are joined with single spaces so classx stays in the space-split form
					// that the exclusion test above reads.
					if (this.classx.Text=="")
					{
						this.classx.Text=tmp;
					}
                  else
					{
						this.classx.Text=this.classx.Text+" "+tmp;
					}

				}
				// Returns to the closed state. The html results button reappears only when status
				// reports that a run has finished.
				classx_btn.Text="...";
				varlistBox.Visible=false;
				if (status.Text=="実行が終了しました")
				{
					this.html.Visible=true;
				}
				hissu_chk();
				sort_btn.Visible=false;
				
			}	
			
			
		}



		/// <summary>
		/// Same two-state picker as classx_btn_Click, but it lists numeric (type N) variables and
		/// fills numx.
		/// </summary>
		private void numx_btn_Click(object sender, System.EventArgs e)
		{

			data_btn.Visible=false;
			y_btn.Visible=false;
			target_btn.Visible=false;
			classx_btn.Visible=false;
			numx_btn.Visible=true;
			testdata_btn.Visible=false;
			labeldat_btn.Visible=false;
			submit.Visible=false;
			html.Visible=false;
			html2.Visible=false;
			reset_allparm_btn.Visible=false;
			sasdisp_btn.Visible=false;
            sasdisp_btn2.Visible=false;
			sasdisp_btn3.Visible=false;
			sasdisp_btn5.Visible=false;

			string rootformat=Properties.Settings.Default.rootfolder;
			string filenm=rootformat+@"\x_list.txt";
			
			varlistBox.SelectionMode=SelectionMode.MultiExtended;


			if (numx_btn.Text=="...")
			{
				filenm=rootformat+@"\data\"+data.Text+@"\varlist.txt";
				varlistBox.Visible=true;
				string str="";
				ArrayList varname = new ArrayList();
				this.varlistBox.Items.Clear();
				this.varlistBox1.Items.Clear();
				this.varlistBox2.Items.Clear();

				try
				{
					using (FileStream fs = new FileStream(filenm, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
					{
						
						while((str=sr.ReadLine())!=null)
						{
							varname.Add(str);
						}
					}
					if (numx.Text=="")
					{
						for (int i=0;i<varname.Count;i++)
						{
                            string[] wk=varname[i].ToString().Split(' ');
							// Type N replaces C here. The response y is excluded in both pickers.
							if (wk[1] != y.Text && wk[2]=="N")
							{
								varlistBox.Items.Add(varname[i]);
								varlistBox1.Items.Add(varname[i]);
							}
						}
					}
					else
					{
						Char[] delimiter = new Char[]{' '};
						for (int i=0;i<varname.Count;i++)
						{
                            string[] wk=varname[i].ToString().Split(' ');
							string numxFlg="0";
							foreach (String split_words in this.numx.Text.Split(delimiter))
							{
								if (wk[1]==split_words) 
								{
                                    numxFlg = "1";
								}
							}
                            // numxFlg marks names already in numx, so a variable is never listed
                            // twice.
                            if (numxFlg == "0" && wk[1] != y.Text && wk[2] == "N")
							{
								varlistBox.Items.Add(varname[i]);
								varlistBox1.Items.Add(varname[i]);
							}
						}
					}
					string[] sort_items=new string[varlistBox.Items.Count];
		
					//numeric vars sorting by varname
					if (varlistBox.Items.Count>=1)
					{
						for (int i=0;i<varlistBox.Items.Count;i++)
						{
							string[] wk=varlistBox1.Items[i].ToString().Split(' ');
							sort_items[i]=wk[1];
							for (int j=0;j<wk.Length;j++)
							{
								if (j!=1)
								{
									sort_items[i]=sort_items[i]+" "+wk[j];
								}
							}
						}
						Array.Sort(sort_items);
						for (int i=0;i<varlistBox.Items.Count;i++)
						{
							string[] wk=sort_items[i].Split(' ');
							sort_items[i]=wk[1];
							for (int j=0;j<wk.Length;j++)
							{
								if (j!=1)
								{
									sort_items[i]=sort_items[i]+" "+wk[j];
								}
							}
							varlistBox2.Items.Add(sort_items[i]);
						}
						}

				}
				catch 
				{
				}

				varlistBox.Items.Add("[クリア]");
				varlistBox1.Items.Add("[クリア]");
				varlistBox2.Items.Add("[クリア]");
				numx_btn.Text="追加";
				sort_btn.Text="ABC順に並べ替え";
				sort_btn.Visible=true;
				varlistBox.Refresh();
				
			}
			
			else if (numx_btn.Text=="追加")
			{
				int idx;
				string tmp="";
				for(int i=0; i<varlistBox.SelectedItems.Count; i++) 
				{       
					string wk=varlistBox.SelectedItems[i].ToString();

					if (wk=="[クリア]")
					{
						// As in the classx picker, names selected before [クリア] replace numx rather
						// than being appended.
						this.numx.Text="";
						break;
					}
					else
					{
						idx=wk.IndexOf(" ");
						string wk1=wk.Substring(idx+1);
						idx=wk1.IndexOf(" ");
						// The name is the second field, and a space must follow it for Substring
						// to succeed.
						string wk2=wk1.Substring(0,idx);
						if (tmp=="")
						{
							tmp=wk2;
						}
						else
						{
							tmp=tmp+" "+wk2;
						}
					}
				}
				if (tmp!="")
				{
					if (this.numx.Text=="")
					{
						this.numx.Text=tmp;
					}
					else
					{
						this.numx.Text=this.numx.Text+" "+tmp;
					}
				}
				numx_btn.Text="...";
				varlistBox.Visible=false;
				if (status.Text=="実行が終了しました")
				{
					this.html.Visible=true;
				}
				hissu_chk();
				sort_btn.Visible=false;
				
			}							
			 
			
		}

		/// <summary>
		/// Starts the results chain, with every button, including submit and cancel, hidden; none
		/// of the handlers here shows them again. Submit_time stores the start time as text, which
		/// later steps parse back and reformat into folder names.
		/// </summary>
		private void html_Click(object sender, System.EventArgs e)
		{
			submit.Visible=false;
			html.Visible=false;
			html2.Visible=false;
			cancel.Visible=false;
			data_btn.Visible=false;
			y_btn.Visible=false;
			target_btn.Visible=false;
			classx_btn.Visible=false;
			numx_btn.Visible=false;
			testdata_btn.Visible=false;
			labeldat_btn.Visible=false;
			reset_allparm_btn.Visible=false;
			sasdisp_btn.Visible=false;
            sasdisp_btn2.Visible=false;
			sasdisp_btn3.Visible=false;
			sasdisp_btn5.Visible=false;
			string rootformat=Properties.Settings.Default.rootfolder;
			DateTime rundate=DateTime.Now;
			Submit_time.Text=rundate.ToString();

			// Yes clears the previous gain-chart and compare-plot files and archives the current
			// model output. No goes straight to the next step.
			if (System.Windows.Forms.MessageBox.Show("統計モデル分析結果を表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) 
			{
				// Both folders must already exist, because Directory.GetFiles throws on a missing
				// one.
				string[]strTempGainchart=Directory.GetFiles(rootformat+@"\html\stat_gainchart","*.*");
				foreach (string fname in strTempGainchart)File.Delete(fname);
				
				string[]strTempCompareplot=Directory.GetFiles(rootformat+@"\html\stat_compareplot","*.*");
				foreach (string fname in strTempCompareplot)File.Delete(fname);

				// If stat_output.html is missing, nothing is launched in this branch, so
				// Process_Exited2 never runs and the chain stops.
				if (File.Exists(rootformat+@"\html\stat_output\stat_output.html"))
				{
					DateTime tt=File.GetLastWriteTime(rootformat+@"\html\stat_output\stat_output.html");
					// The stamp drops slashes and colons and turns the space into an underscore to
					// make a folder name. Process_Exited2 rebuilds the same stamp from the same
					// text to find this copy.
					string statdate=Submit_time.Text.Replace("/","").Replace(":","").Replace(" ","_");
					Directory.CreateDirectory(string.Format(rootformat+@"\html\temp\stat_output_{0}",statdate));
					File.Copy(rootformat+@"\html\stat_output\stat_output.html",string.Format(rootformat+@"\html\temp\stat_output_{0}\STAT_OUTPUT.html",statdate));


					// This one-line SAS program only writes a note to the log. It gives the batch
					// something harmless to run so that its exit can trigger the next step.
					string pgm="%put %str(Skipped)";
					string saspath=System.Environment.GetEnvironmentVariable("windir");
					// StreamWriter with a bare path overwrites whatever program the previous step
					// left in the pgm_sas file.
					StreamWriter sw=new StreamWriter(pgm_sas.Text);
					sw.WriteLine(pgm);
					sw.Close();

					myEvent = new MyEventHandler(event_DataReceived);					
					Process p=new Process();
					// submit_bat is started directly with no window. Its standard output is read
					// asynchronously line by line through process_DataReceived.
					p.StartInfo.FileName= submit_bat.Text;
					p.StartInfo.CreateNoWindow=true;
					p.StartInfo.UseShellExecute = false;
					p.StartInfo.RedirectStandardOutput = true;
					p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
					p.Start();
					p.BeginOutputReadLine();
					p.EnableRaisingEvents = true;
					// SynchronizingObject makes Exited run on the form's thread, so the next
					// handler can update controls and open windows.
					p.SynchronizingObject = this;
					p.Exited += new System.EventHandler(this.Process_Exited2); 
				
				
				}
			}
			else
			{
				
					// When declined, the same no-op run is started so the chain still reaches
					// Process_Exited2.
					string pgm="%put %str(Skipped)";
					string saspath=System.Environment.GetEnvironmentVariable("windir");
					StreamWriter sw=new StreamWriter(pgm_sas.Text);
					sw.WriteLine(pgm);
					sw.Close();

					myEvent = new MyEventHandler(event_DataReceived);					
					Process p=new Process();
					p.StartInfo.FileName= submit_bat.Text;
					p.StartInfo.CreateNoWindow=true;
					p.StartInfo.UseShellExecute = false;
					p.StartInfo.RedirectStandardOutput = true;
					p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
					p.Start();
					p.BeginOutputReadLine();
					p.EnableRaisingEvents = true;
					p.SynchronizingObject = this;
					p.Exited += new System.EventHandler(this.Process_Exited2); 
				

			}

		}

		/// <summary>
		/// Second step: shows the archived model output if html_Click copied it, then starts
		/// another no-op run chained to Process_Exited3 in either case.
		/// </summary>
		private void Process_Exited2(object sender, System.EventArgs e)
		{
			string rootformat=Properties.Settings.Default.rootfolder;
			string statdate=Submit_time.Text.Replace("/","").Replace(":","").Replace(" ","_");
			string path="";

			if (File.Exists(path=string.Format(rootformat+@"\html\temp\stat_output_{0}\STAT_OUTPUT.html",statdate)))
			{
				DateTime tt=File.GetLastWriteTime(path);
				Browse win=new Browse("表示",path);
				// With disp_modal "Y", the viewer opens modeless, owned by the active form, and
				// the chain continues at once. Otherwise ShowDialog blocks here, so the next batch
				// waits until the viewer is closed.
				if (Properties.Settings.Default.disp_modal=="Y")
				{
					Form f=Form.ActiveForm;
					win.Owner=f;
					win.Show();
				}
				else
				{
					win.ShowDialog();
					win.Dispose();
				}

				string pgm="%put %str(Skipped)";
				string saspath=System.Environment.GetEnvironmentVariable("windir");
				StreamWriter sw=new StreamWriter(pgm_sas.Text);
				sw.WriteLine(pgm);
				sw.Close();


				myEvent = new MyEventHandler(event_DataReceived);					
				Process p=new Process();
				p.StartInfo.FileName= submit_bat.Text;
				p.StartInfo.CreateNoWindow=true;
				p.StartInfo.UseShellExecute = false;
				p.StartInfo.RedirectStandardOutput = true;
				p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
				p.Start();
				p.BeginOutputReadLine();
				p.EnableRaisingEvents = true;
				p.SynchronizingObject = this;
				p.Exited += new System.EventHandler(this.Process_Exited3); 






			}
			else
			{
				string pgm="%put %str(Skipped)";
				string saspath=System.Environment.GetEnvironmentVariable("windir");
				StreamWriter sw=new StreamWriter(pgm_sas.Text);
				sw.WriteLine(pgm);
				sw.Close();

				myEvent = new MyEventHandler(event_DataReceived);					
				Process p=new Process();
				p.StartInfo.FileName= submit_bat.Text;
				p.StartInfo.CreateNoWindow=true;
				p.StartInfo.UseShellExecute = false;
				p.StartInfo.RedirectStandardOutput = true;
				p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
				p.Start();
				p.BeginOutputReadLine();
				p.EnableRaisingEvents = true;
				p.SynchronizingObject = this;
				p.Exited += new System.EventHandler(this.Process_Exited3); 

			}

		}

		/// <summary>
		/// Third step: deletes incpgm.log and incpgm.lst from the working directory, since the
		/// names are relative. It offers the gain chart only when target has a value; with no
		/// target it goes to Process_Exited7 and skips Process_Exited4.
		/// </summary>
		private void Process_Exited3(object sender, System.EventArgs e)
		{
			string rootformat=Properties.Settings.Default.rootfolder;
			FileInfo fi=new FileInfo("incpgm.log");
			if(fi.Exists)
			{
				fi.Delete();
			}
			FileInfo fi2=new FileInfo("incpgm.lst");
			if(fi2.Exists)
			{
				fi2.Delete();
			}

			if (target.Text != "")
			{
				if (System.Windows.Forms.MessageBox.Show("ゲインチャートを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) 
				{
					string sastxt="";
					// With a test dataset, two gain charts are built and joined into one page.
					// Without one, a single chart is written directly as stat_gainchart.html.
					if (this.testdata.Text!="")
					{
						// libname data points at datadir\<dataset>, and parm names the score code
						// at rootfolder\scorecode\<outcode>\<outcode>. %inc parm inside the data
						// step applies that code to each row, and the macro is told the prediction
						// column is stat_pred.
						string sastxt1=string.Format("libname data \"{0}\";\r\n", datadir.Text+@"\"+data.Text)
							+string.Format("filename parm \"{0}\";\r\n",rootformat+@"\scorecode\"+outcode.Text+@"\"+outcode.Text)
							+"options nofmterr;\r\n";
						// mstore1 is the folder of the file named in lblSASMACR. With mstored set,
						// stored compiled macros are searched there.
						string sastxt2=string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n",System.IO.Path.GetDirectoryName(lblSASMACR.Text));
						string sastxt3="goptions device=gif cback=white;\r\n";
						// libname library (data) makes LIBRARY refer to the data library, so
						// format catalogs kept with the data are found. nofmterr keeps missing
						// formats from stopping the step.
						string sastxt4="libname library (data);\r\n"
							+string.Format("data samp;set data.{0};\r\n",data.Text)
							+"%inc parm;\r\nrun;\r\n"
							+string.Format("%dmt_gainchart(data=samp,outhtml=samp_gainchart.html,language={0},outpath={1},y={2},target={3},pred=stat_pred);\r\n",
							"ENGLISH",rootformat+@"\html",y.Text,target.Text
							);
						sastxt=sastxt1+sastxt2+sastxt3+sastxt4;

						// The test dataset is scored the same way and charted into
						// test_gainchart.html.
						string sastxt5=string.Format("libname testdata \"{0}\";\r\n", datadir.Text+@"\"+testdata.Text)
							+string.Format("filename parm \"{0}\";\r\n",rootformat+@"\scorecode\"+outcode.Text+@"\"+outcode.Text)
							+"options nofmterr;\r\n";
						string sastxt6=string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n",System.IO.Path.GetDirectoryName(lblSASMACR.Text));
						string sastxt7="goptions device=gif cback=white;\r\n";
						string sastxt8="libname library (testdata);\r\n"
							+string.Format("data test;set testdata.{0};\r\n",testdata.Text)
							+"%inc parm;\r\nrun;\r\n"
							+string.Format("%dmt_gainchart(data=test,outhtml=test_gainchart.html,language={0},outpath={1},y={2},target={3},pred=stat_pred);\r\n",
							"ENGLISH",rootformat+@"\html",y.Text,target.Text
							);
						sastxt=sastxt+sastxt5+sastxt6+sastxt7+sastxt8;
						// The data _null_ step copies samp_gainchart.html line by line into
						// stat_gainchart.html. At that file's end it jumps to next1 and copies
						// test_gainchart.html, then stops at eee, so the page shows the training
						// chart followed by the test chart.
						sastxt=sastxt+"data _null_;\r\n"
							+"file '"+rootformat+@"\html\stat_gainchart.html';"+"\r\n"
							+"infile '"+rootformat+@"\html\samp_gainchart.html' eof=next1;"+"\r\n"
							+"input;put _infile_;"+"\r\n"
							+"return;"+"\r\n"
							+"next1:"+"\r\n"
							+"infile '"+rootformat+@"\html\test_gainchart.html' eof=eee;"+"\r\n"
							+"input;put _infile_;"+"\r\n"
							+"return;"+"\r\n"
							+"eee:"+"\r\n"
							+"stop;"+"\r\n"
							+"run;\r\n";

					}
					else
					{
						string sastxt1=string.Format("libname data \"{0}\";\r\n", datadir.Text+@"\"+data.Text)
							+string.Format("filename parm \"{0}\";\r\n",rootformat+@"\scorecode\"+outcode.Text+@"\"+outcode.Text)
							+"options nofmterr;\r\n";
						string sastxt2=string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n",System.IO.Path.GetDirectoryName(lblSASMACR.Text));
						string sastxt3="goptions device=gif cback=white;\r\n";
						string sastxt4="libname library (data);\r\n"
							+string.Format("data samp;set data.{0};\r\n",data.Text)
							+"%inc parm;\r\nrun;\r\n"
							+string.Format("%dmt_gainchart(data=samp,outhtml=stat_gainchart.html,language={0},outpath={1},y={2},target={3},pred=stat_pred);\r\n",
							"ENGLISH",rootformat+@"\html",y.Text,target.Text
							);
						sastxt=sastxt1+sastxt2+sastxt3+sastxt4;
					}



					System.Environment.GetEnvironmentVariable("windir");
					StreamWriter sw=new StreamWriter(pgm_sas.Text);
					// An exefile ending in WPS.EXE, in any case, gets the program unchanged.
					// Otherwise a proc printto step that sends the log to the terminal device is
					// placed in front.
					if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
					{
						sw.WriteLine(sastxt);
					}
					else
					{
						sw.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n"+sastxt);
					}
					sw.Close();
					
					DateTime rundate=DateTime.Now;
					myEvent = new MyEventHandler(event_DataReceived);					
					Process p=new Process();
					p.StartInfo.FileName= submit_bat.Text;
					p.StartInfo.CreateNoWindow=true;
					p.StartInfo.UseShellExecute = false;
					p.StartInfo.RedirectStandardOutput = true;
					p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
					p.Start();
					p.BeginOutputReadLine();
					p.EnableRaisingEvents = true;
					p.SynchronizingObject = this;
					// Process_Exited4 checks for the chart this run produces.
					p.Exited += new System.EventHandler(this.Process_Exited4); 
				


					

				}
				else
				{
						
					// When the chart is declined, a no-op run still leads to Process_Exited4,
					// which finds no new chart and moves on.
					string pgm="%put %str(Skipped)";
					string saspath=System.Environment.GetEnvironmentVariable("windir");
					StreamWriter sw=new StreamWriter(pgm_sas.Text);
					sw.WriteLine(pgm);
					sw.Close();

					myEvent = new MyEventHandler(event_DataReceived);					
					Process p=new Process();
					p.StartInfo.FileName= submit_bat.Text;
					p.StartInfo.CreateNoWindow=true;
					p.StartInfo.UseShellExecute = false;
					p.StartInfo.RedirectStandardOutput = true;
					p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
					p.Start();
					p.BeginOutputReadLine();
					p.EnableRaisingEvents = true;
					p.SynchronizingObject = this;
					p.Exited += new System.EventHandler(this.Process_Exited4); 
				
				
				}
			}
			else
			{
					
				// With no target, the no-op run goes straight to Process_Exited7.
				string pgm="%put %str(Skipped)";
				string saspath=System.Environment.GetEnvironmentVariable("windir");
				StreamWriter sw=new StreamWriter(pgm_sas.Text);
				sw.WriteLine(pgm);
				sw.Close();

				myEvent = new MyEventHandler(event_DataReceived);					
				Process p=new Process();
				p.StartInfo.FileName= submit_bat.Text;
				p.StartInfo.CreateNoWindow=true;
				p.StartInfo.UseShellExecute = false;
				p.StartInfo.RedirectStandardOutput = true;
				p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
				p.Start();
				p.BeginOutputReadLine();
				p.EnableRaisingEvents = true;
				p.SynchronizingObject = this;
				p.Exited += new System.EventHandler(this.Process_Exited7); 
			
			
			}
		}

		/// <summary>
		/// Fourth step: a gain chart written after Submit_time is rewritten, archived to a stamped
		/// temp folder, moved with its images into html\stat_gainchart, and shown. In every case it
		/// then starts a no-op run chained to Process_Exited7.
		/// </summary>
		private void Process_Exited4(object sender, System.EventArgs e)
		{
			string rootformat=Properties.Settings.Default.rootfolder;

			// A missing file returns a last-write time far in the past, so this block is skipped.
			// Submit_time parses back without fractions of a second, so it is never later than the
			// real start.
			if (File.GetLastWriteTime(rootformat+@"\html\stat_gainchart.html")>DateTime.Parse(Submit_time.Text))
			{
				string gainchartdate=Submit_time.Text.Replace("/","").Replace(":","").Replace(" ","_");
				StreamReader sr=new StreamReader(rootformat+@"\html\stat_gainchart.html",System.Text.Encoding.GetEncoding("Shift_JIS"));
				string sline=sr.ReadToEnd();
				sr.Close();
				// Every "//" + rootfolder + "\html\" prefix is removed, so image references become
				// bare file names that resolve next to the page wherever it is copied.
				sline=sline.Replace("//"+rootformat+@"\html\","");
				StreamWriter sw=new StreamWriter(rootformat+@"\html\stat_gainchart.html",false,System.Text.Encoding.GetEncoding("shift_jis"));
				sw.Write(sline);
				sw.Close();


				// File.Delete does not fail on a missing file, but the stat_gainchart folder must
				// exist.
				File.Delete(rootformat+@"\html\stat_gainchart\stat_gainchart.html");
				Directory.CreateDirectory(string.Format(rootformat+@"\html\temp\stat_gainchart_{0}",gainchartdate));
				File.Copy(rootformat+@"\html\stat_gainchart.html",string.Format(rootformat+@"\html\temp\stat_gainchart_{0}\STAT_GAINCHART.html",gainchartdate));
				File.Move(rootformat+@"\html\stat_gainchart.html",rootformat+@"\html\stat_gainchart\stat_gainchart.html");

				// Old gifs in the destination are removed first so images from an earlier chart
				// don't remain beside the new page.
				string[]strTempFile=Directory.GetFiles(rootformat+@"\html\stat_gainchart","*.gif");
				foreach (string fname in strTempFile)File.Delete(fname);

				// Every gif at the top level of html is treated as part of this chart. Each one is
				// copied into the archive folder and moved next to the page in
				// html\stat_gainchart.
				string[]financeimage=Directory.GetFiles(rootformat+@"\html","*.gif");
				foreach(string fname in financeimage)
				{
					string filenm=Path.GetFileName(fname);
					File.Copy(fname,string.Format(rootformat+@"\html\temp\stat_gainchart_{0}\"+filenm,gainchartdate));
					File.Move(fname,rootformat+@"\html\stat_gainchart\"+filenm);
				}

				string path=string.Format(rootformat+@"\html\temp\stat_gainchart_{0}\stat_gainchart.html",gainchartdate);

				// This opens the archived copy. Its name differs from STAT_GAINCHART.html only in
				// case, which Windows file names ignore.
				Browse win=new Browse("表示",rootformat+@"\html\temp\stat_gainchart_"+gainchartdate+@"\stat_gainchart.html");
				if (Properties.Settings.Default.disp_modal=="Y")
				{
					Form f=Form.ActiveForm;
					win.Owner=f;
					win.Show();
				}
				else
				{
					win.ShowDialog();
					win.Dispose();
				}

				// After the move this file is normally absent. If it is present, the read-only
				// flag is cleared first because File.Delete throws on read-only files.
				FileInfo fi=new FileInfo(rootformat+@"\html\stat_gainchart.html");
				if(fi.Exists)
				{
					if((fi.Attributes & FileAttributes.ReadOnly)==FileAttributes.ReadOnly)
					{
						
						fi.Attributes =FileAttributes.Normal;
					}
					fi.Delete();
				}


			}

			// This runs whether or not a chart was found, so the chain always reaches
			// Process_Exited7.
			string pgm="%put %str(Skipped)";
			string saspath=System.Environment.GetEnvironmentVariable("windir");
			StreamWriter sw2=new StreamWriter(pgm_sas.Text);
			sw2.WriteLine(pgm);
			sw2.Close();

			myEvent = new MyEventHandler(event_DataReceived);					
			Process p=new Process();
			p.StartInfo.FileName= submit_bat.Text;
			p.StartInfo.CreateNoWindow=true;
			p.StartInfo.UseShellExecute = false;
			p.StartInfo.RedirectStandardOutput = true;
			p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
			p.Start();
			p.BeginOutputReadLine();
			p.EnableRaisingEvents = true;
			p.SynchronizingObject = this;
			p.Exited += new System.EventHandler(this.Process_Exited7); 

		}
	}
}
