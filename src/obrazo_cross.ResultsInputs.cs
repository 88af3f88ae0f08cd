/*
 * Event handlers of the obrazo_cross form that write SAS programs, run them through a batch file,
 * file away their HTML output and keep the input controls consistent. When a run ends,
 * Process_Exited3 can start a second run with crosslvl=2, stamping Submit_time first. Its exit
 * goes to Process_Exited4, which accepts the crosstab HTML only if it is newer than that stamp.
 * Text-change handlers reset dependent fields, colour required boxes and then call generate_code
 * and hissu_chk. The y and target buttons work in two phases keyed on their caption: "..." fills
 * varlistBox, "セット" copies the chosen item back.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace WindowsFormsApplication1
{
  public partial class obrazo_cross : Form
  {
    /// <summary>
    /// Runs when a batch process exits and first removes incpgm.log and incpgm.lst from the working
    /// directory. If crosslvl is not "2", it only refreshes the html button. If crosslvl is "2" and
    /// the user answers Yes, it writes a crosslvl=2 program and starts the batch again, with
    /// Process_Exited4 handling that run's exit.
    /// </summary>
    private void Process_Exited3(object sender, EventArgs e)
    {
      FileInfo myFile1 = new FileInfo("incpgm.log");
      if (myFile1.Exists)
      {
        myFile1.Delete();
      }
      FileInfo myFile2 = new FileInfo("incpgm.lst");
      if (myFile2.Exists)
      {
        myFile2.Delete();
      }
      // This is a plain text comparison, so any value other than "2", including an empty box, only
      // updates the html button.
      if (this.crosslvl.Text != "2")
      {
        String strRootDir = Properties.Settings.Default.rootfolder;
        String strHtmlSave = strRootDir + @"\html\cross\obrazo_cross.html";
        String strHtmlSave2 = strRootDir + @"\html\cross\obrazo_cross2.html";
        // The button stays available while either the level-1 page or the level-2 page from an
        // earlier run exists.
        if (File.Exists(strHtmlSave) || File.Exists(strHtmlSave2))
        {
          this.html.Visible = true;
          Refresh();
        }
        else
        {
          this.html.Visible = false;
        }
      }
      else
      {
        if (MessageBox.Show("実行結果(CROSSLVL=2)を表示しますか？" + Environment.NewLine +
          "(注意)結果が多数の場合は表示できない場合があります" + Environment.NewLine +
          "その場合は結果表で部分指定してください", "確認",
          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          String strRootDir = Properties.Settings.Default.rootfolder;

          // Points the data libref at the selected dataset's folder. For example, datadir D and
          // data S give: libname data "D\S";
          String strDataDir = string.Format(@"libname data ""{0}"";" + Environment.NewLine,
            datadir.Text + "\\" + data.Text);
          // The mstore1 libref is the folder that holds the file named in lblSASMACR. Together
          // with options mstored sasmstore=mstore1, this lets the stored compiled macros
          // %dmt_crosstab and %dmt_specinfo1 resolve.
          String strLib = "libname mstore1 \"" + Path.GetDirectoryName(lblSASMACR.Text) + "\";\r\noptions mstored sasmstore=mstore1;\r\n";
          // The cross libref is rootfolder\cross\<outcross>, the same folder outcross_TextChanged
          // checks. %dmt_crosstab reads cross.<outcross> and the format dataset cross._fmt from
          // it.
          String strLib1 = string.Format(@"libname cross ""{0}"";" + Environment.NewLine, strRootDir + @"\cross\" + this.outcross.Text);
          // The macro call is built in three appends, and only the last one closes the
          // parenthesis. That last append passes title=&title, which resolves only because pgm1
          // defines and runs %title before this call.
          String strObrazo = @"ods listing;options nofmterr;" + Environment.NewLine +
             string.Format(@"%dmt_crosstab(crosslvl=2,cross=cross.{0},fmt=cross.{1},language={2},outpath={3}" +
             Environment.NewLine,
             this.outcross.Text, "_fmt", Properties.Settings.Default.settei_language, strRootDir + @"\html");
          strObrazo += string.Format(@",pctf={0},meanf={1},aicf={2}" + Environment.NewLine,
             Properties.Settings.Default.settei_pctf, Properties.Settings.Default.settei_meanf, Properties.Settings.Default.settei_aicf);
          strObrazo += string.Format(@",d_label={0},c_label={1},dif_label={2},title=&title)" + Environment.NewLine,
             Properties.Settings.Default.settei_d_label, Properties.Settings.Default.settei_c_label, Properties.Settings.Default.settei_dif_label);
          // Builds a macro that sets the global macro variable title from the form values. data
          // and control may carry a where= dataset option made from the var, comparison and value
          // boxes.
          String strTitle = "%macro title;" + Environment.NewLine +
             " %global title;" + Environment.NewLine;
          // The six branches cover every combination of empty and non-empty fields. When control
          // is empty, the control where fields are ignored. For example, data S with
          // data_where_var AGE, data_where_hikaku > and data_where_value 30 gives %let
          // data=S(where=(AGE>30));
          if (this.control.Text == "" && this.data_where_var.Text == "")
          {
            strTitle += string.Format("%let data={0};%let control=;" + Environment.NewLine,
              this.data.Text);
          }
          else if (this.control.Text == "" && this.data_where_var.Text != "")
          {
            strTitle += string.Format("%let data={0}(where=({1}{2}{3}));%let control=;" +
            Environment.NewLine,
              this.data.Text, this.data_where_var.Text, this.data_where_hikaku.Text, this.data_where_value.Text);
          }
          else if (this.control.Text != "" && this.data_where_var.Text == "" &&
            this.control_where_var.Text == "")
          {
            strTitle += string.Format("%let data={0};%let control={1};" + Environment.NewLine,
              this.data.Text, this.control.Text);
          }
          else if (this.control.Text != "" && this.data_where_var.Text == "" &&
            this.control_where_var.Text != "")
          {
            strTitle += string.Format("%let data={0};%let control={1}(where=({2}{3}{4}));" +
            Environment.NewLine,
              this.data.Text, this.control.Text, this.control_where_var.Text, this.control_where_hikaku.Text,
              this.control_where_value.Text);
          }
          else if (this.control.Text != "" && this.data_where_var.Text != "" &&
            this.control_where_var.Text == "")
          {
            strTitle += string.Format("%let data={0}(where=({1}{2}{3}));%let control={4};" +
            Environment.NewLine,
              this.data.Text, this.data_where_var.Text, this.data_where_hikaku.Text, this.data_where_value.Text
              , this.control.Text);
          }
          else if (this.control.Text != "" && this.data_where_var.Text != "" &&
            this.control_where_var.Text != "")
          {
            strTitle += string.Format("%let data={0}(where=({1}{2}{3}));%let control={4}(where=({5}{6}{7}));" + Environment.NewLine,
              this.data.Text, this.data_where_var.Text, this.data_where_hikaku.Text, this.data_where_value.Text,
              this.control.Text,
              this.control_where_var.Text, this.control_where_hikaku.Text, this.control_where_value.Text);
          }
          strTitle += string.Format("%let y={0};%let target={1};%let language={2};" +
            Environment.NewLine,
            this.y.Text, this.target.Text, Properties.Settings.Default.settei_language);
          strTitle += string.Format("%let D_label={0};%let C_label={1};%let DIF_label={2};" +
            Environment.NewLine,
            Properties.Settings.Default.settei_d_label, Properties.Settings.Default.settei_c_label, Properties.Settings.Default.settei_dif_label);
          // With an empty target, the title names only y, and it also names control and its label
          // when control is set. The language is treated as Japanese when its first five
          // characters, upper-cased, are JAPAN; otherwise the English text is used.
          strTitle += "%if &target=%str() %then %do; /* 群間平方和基準 /*****************************************/" + Environment.NewLine;
          strTitle += "%if %bquote(&control)=%str() %then %do;" + Environment.NewLine;
          strTitle += "%if %upcase(%substr(&language,1,5))=JAPAN" + Environment.NewLine;
          strTitle += "%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット: &data., ターゲット: &y);" + Environment.NewLine;
          strTitle += "%else %let title=%bquote(OBRAZO_CROSS Anaysis Result: Dataset: &data., Target: &y);" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%else %if %bquote(&control) ne %str() %then %do;" + Environment.NewLine;
          strTitle += "%if %upcase(%substr(&language,1,5))=JAPAN" + Environment.NewLine;
          strTitle += "%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット&D_label.: &data., ターゲット: &y., 対照データセット&C_label.: &control);" + Environment.NewLine;
          strTitle += "%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Analysis Dataset&D_label.: &data., Target: &y., Control Dataset&C_label.: &control);" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%else %do;/* 出現率基準 /*****************************************/" + Environment.NewLine;
          // A where= option makes data contain "(". In that case a zero-row copy of the filtered
          // dataset's structure is made, because stop runs on the first iteration before any
          // output, and variable info is read from that copy. Otherwise it is read from data.&data
          // directly. The code that follows branches on &typ1 after this call.
          strTitle += "%if %index(&data,%str(%())>0 %then %do;" + Environment.NewLine +
            @"data _tmp__data__;set data.&data;if _n_=1 then stop;run;" + Environment.NewLine;
          strTitle += @"%dmt_specinfo1(_tmp__data__,&y,labelflg=1,parm=Y)" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%else %do;" + Environment.NewLine;
          strTitle += @"%dmt_specinfo1(data.&data,&y,labelflg=1,parm=Y)" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          // _char1 is the first non-blank character of target and _char2 its last character. They
          // are used to tell whether target is already wrapped in matching quotes.
          strTitle += @"%let _char1=%bquote(%substr(%left(%trim(%bquote(&target))),1,1));" + Environment.NewLine;
          strTitle += @"%let _char2=%bquote(%substr(%bquote(&target),%length(%left(%trim(%bquote(&target)))),1));" + Environment.NewLine;
          // For a character y, a target already in matching single or double quotes is shown as
          // typed. Otherwise it is wrapped in double quotes, so a target of M is shown as y="M".
          strTitle += "%if &typ1=%str(C) %then %do;    %* quotation mark 有無に関係なく処理 *;" + Environment.NewLine;
          strTitle += @"%if (%bquote(&_char1)=%str(%"") and %bquote(&_char2) =%str(%"") ) or" + Environment.NewLine;
          strTitle += "(%bquote(&_char1)=%str(%') and %bquote(&_char2)=%str(%') ) %then %do;" + Environment.NewLine;
          strTitle += "%if %bquote(&control)=%str() %then %do;" + Environment.NewLine;
          strTitle += "%if %upcase(%substr(&language,1,5))=JAPAN" + Environment.NewLine;
          strTitle += "%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット: &data., ターゲット: &y=%left(&target));" + Environment.NewLine;
          strTitle += "%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Dataset: &data., Target: &y=%left(&target));" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%else %if %bquote(&control) ne %str() %then %do;" + Environment.NewLine;
          strTitle += "%if %upcase(%substr(&language,1,5))=JAPAN" + Environment.NewLine;
          strTitle += "%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット&D_label.: &data., ターゲット: &y=%left(&target), 対照データセット&C_label.: &control);" + Environment.NewLine;
          strTitle += "%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Analysis Dataset&D_label.: &data., Target: &y=%left(&target), Control Dataset&C_label.: &control);" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%else %do;" + Environment.NewLine;
          strTitle += "%if %bquote(&control)=%str() %then %do;" + Environment.NewLine;
          strTitle += "%if %upcase(%substr(&language,1,5))=JAPAN" + Environment.NewLine;
          strTitle += @"%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット: &data., ターゲット: &y=""&target"");" + Environment.NewLine;
          strTitle += @"%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Dataset: &data., Target: &y=""&target"");" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%else %if %bquote(&control) ne %str() %then %do;" + Environment.NewLine;
          strTitle += "%if %upcase(%substr(&language,1,5))=JAPAN" + Environment.NewLine;
          strTitle += @"%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット&D_label.: &data., ターゲット: &y=""&target"", 対照データセット&C_label.: &control);" + Environment.NewLine;
          strTitle += @"%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Analysis Dataset&D_label.: &data., Target: &y=""&target"", Control Dataset&C_label.: &control);" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          // For a numeric y, surrounding quotes are stripped by taking length-2 characters from
          // position 2. A target of "5", quotes included, gives _joken=5, and an unquoted target
          // is used as is.
          strTitle += @"%else %if &typ1=%str(N) %then %do;  %* quotation mark があれば削除する *;" + Environment.NewLine;
          strTitle += @"%if (%bquote(&_char1)=%str(%"") and %bquote(&_char2) =%str(%"") ) or" + Environment.NewLine;
          strTitle += "(%bquote(&_char1)=%str(%') and %bquote(&_char2)=%str(%') )" + Environment.NewLine;
          strTitle += @"%then %let _joken=%bquote(%substr(%left(%bquote(&target)),2,%length(%left(%trim(%bquote(&target))))-2));" + Environment.NewLine;
          strTitle += "%else %let _joken=%left(%bquote(&target));" + Environment.NewLine;
          strTitle += "%if %bquote(&control)=%str() %then %do;" + Environment.NewLine;
          strTitle += "%if %upcase(%substr(&language,1,5))=JAPAN" + Environment.NewLine;
          strTitle += @"%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット: &data., ターゲット: &y=&_joken);" + Environment.NewLine;
          strTitle += @"%else %let title=%bquote(OBRAZO_CROSS Anaysis Result Dataset: &data., Target: &y=&_joken);" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%else %if %bquote(&control) ne %str() %then %do;" + Environment.NewLine;
          strTitle += "%if %upcase(%substr(&language,1,5))=JAPAN" + Environment.NewLine;
          strTitle += @"%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット&D_label.: &data., ターゲット: &y=&_joken., 対照データセット&C_label.: &control);" + Environment.NewLine;
          strTitle += @"%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Analysis Dataset&D_label.: &data., Target: &y=&_joken., Control Dataset&C_label.: &control);" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%end;" + Environment.NewLine;
          strTitle += "%mend title;" + Environment.NewLine;
          strTitle += "options nofmterr;" + Environment.NewLine + ";%title;" + Environment.NewLine;
          // The order matters: the librefs come first, then the title macro definition and its
          // call, then %dmt_crosstab, which reads &title.
          String pgm1 = strDataDir + strLib + strLib1 + strTitle + strObrazo;

          String windir2 = Environment.GetEnvironmentVariable("windir2");
          //SASプログラムを出力
          StreamWriter swFile5 = new StreamWriter(pgm_sas.Text);
          swFile5.WriteLine(pgm1);
          swFile5.Close();

          //UTF-8で出力したファイルをShift_JIS形式にして出力し直す
          StreamReader tmpReader = new StreamReader(pgm_sas.Text, Encoding.GetEncoding("utf-8"));
          String tempString = tmpReader.ReadToEnd();
          tmpReader.Close();
          StreamWriter file = new StreamWriter(pgm_sas.Text, false, Encoding.GetEncoding("shift_jis"));
          file.Write(tempString);
          file.Close();

          // Submit_time keeps the start time as text, and Process_Exited4 parses it back to judge
          // whether the output is fresh. DateTime.ToString drops fractions of a second.
          DateTime dt = DateTime.Now;
          Submit_time.Text = dt.ToString();
          DateTime initime = DateTime.Parse("2011/7/1 00:00:00");
          this.myEvent = new MyEventHandler(this.event_DataReceived);
          Process proc = new Process();

          proc.StartInfo.FileName = submit_bat.Text;
          proc.StartInfo.CreateNoWindow = true;        // コンソール・ウィンドウを開かない
          proc.StartInfo.UseShellExecute = false;      // シェル機能を使用しない
          // BeginOutputReadLine needs RedirectStandardOutput set to true and must come after
          // Start. Each output line is then delivered to process_DataReceived on a thread-pool
          // thread.
          proc.StartInfo.RedirectStandardOutput = true;
          proc.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);

          proc.Start();
          proc.BeginOutputReadLine();

          // SynchronizingObject set to the form marshals Exited onto the UI thread, so
          // Process_Exited4 can touch controls directly.
          proc.EnableRaisingEvents = true;
          proc.SynchronizingObject = this;
          proc.Exited += new EventHandler(Process_Exited4);
        }
      }
    }

    /// <summary>
    /// Handles the end of the crosslvl=2 run. It checks that rootfolder\html\obrazo_crosstab.html
    /// is newer than Submit_time, then copies it to html\cross\obrazo_cross2.html and to a temp
    /// folder named after the submit time. It deletes the source file, opens the temp copy in a
    /// Browse window and refreshes the html button.
    /// </summary>
    private void Process_Exited4(object sender, EventArgs e)
    {
      String strRootDir = Properties.Settings.Default.rootfolder;
      FileInfo myFile1 = new FileInfo("incpgm.log");
      if (myFile1.Exists)
      {
        myFile1.Delete();
      }
      FileInfo myFile2 = new FileInfo("incpgm.lst");
      if (myFile2.Exists)
      {
        myFile2.Delete();
      }
      String HtmlSave0 = strRootDir + @"\html\obrazo_crosstab.html";
      DateTime HtmlTime0;
      // If the crosstab file is missing, the time parsed from Update0.Text stands in for its write
      // time. The result is then accepted only if that text is later than the submit time.
      if (File.Exists(HtmlSave0))
      {
        HtmlTime0 = File.GetLastWriteTime(HtmlSave0);
      }
      else
      {
        HtmlTime0 = (DateTime.Parse(Update0.Text));
      }
      // An equal time counts as no new result, as does an older one.
      if (HtmlTime0 <= DateTime.Parse(Submit_time.Text))
      {
        MessageBox.Show("実行結果(CROSSLVL=2)は存在しません", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      // Strips "/" and ":" and turns spaces into "_", so a text like A/B/C D:E:F becomes ABC_DEF,
      // usable in a folder name.
      String realtime = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
      FileInfo myFile3 = new FileInfo(string.Format(@"{0}\obrazo_cross2.html", strRootDir + @"\html\cross"));
      // File.Copy without the overwrite flag throws IOException when the target exists, so any
      // earlier obrazo_cross2.html is deleted first.
      if (myFile3.Exists)
      {
        myFile3.Delete();
      }
      File.Copy(strRootDir + @"\html\obrazo_crosstab.html", string.Format(@"{0}\obrazo_cross2.html", strRootDir + @"\html\cross"));
      Directory.CreateDirectory(string.Format(strRootDir + @"\html\temp\obrazo_cross2_{0}", realtime));
      File.Copy(strRootDir + @"\html\obrazo_crosstab.html", string.Format(strRootDir + @"\html\temp\obrazo_cross2_{0}\CROSS_CROSSTAB.html", realtime));
      // Removing the source means a later run that writes no new crosstab HTML fails the existence
      // test above, so the check falls back to Update0.Text.
      File.Delete(strRootDir + @"\html\obrazo_crosstab.html");
      String strBrowse = string.Format(strRootDir + @"\html\temp\obrazo_cross2_{0}\CROSS_CROSSTAB.html", realtime);
      Browse dlgBrows = new Browse("表示", strBrowse);
      // With disp_modal "Y", the window is shown modeless, owned by the active form, and is not
      // disposed here. Otherwise ShowDialog blocks until the window closes, and the window is then
      // disposed.
      if (Properties.Settings.Default.disp_modal == "Y")
      {
        dlgBrows.Owner = ActiveForm;
        dlgBrows.Show();
      }
      else
      {
        dlgBrows.ShowDialog();
        dlgBrows.Dispose();
      }

      String strHtmlSave = strRootDir + @"\html\cross\obrazo_cross.html";
      String strHtmlSave2 = strRootDir + @"\html\cross\obrazo_cross2.html";
      if (File.Exists(strHtmlSave) || File.Exists(strHtmlSave2))
      {
        this.html.Visible = true;
        Refresh();
      }
      else
      {
        this.html.Visible = false;
      }
    }

    /// <summary>
    /// Offers the saved level-1 page every time, without checking that the file exists. The level-2
    /// prompt appears only when crosslvl is "2" and obrazo_cross2.html exists; in every other case
    /// the html button's visibility is recomputed instead.
    /// </summary>
    private void html_Click(object sender, EventArgs e)
    {
      //前回の実行結果の表示
      String strRootDir = Properties.Settings.Default.rootfolder;
      String strHtmlSave = strRootDir + @"\html\cross\obrazo_cross.html";
      String strHtmlSave2 = strRootDir + @"\html\cross\obrazo_cross2.html";
      if (MessageBox.Show("前回表示(CROSSLVL=1)を表示しますか？", "確認",
        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        Browse dlgBrows1 = new Browse("表示", strHtmlSave);
        if (Properties.Settings.Default.disp_modal == "Y")
        {
          dlgBrows1.Owner = ActiveForm;
          dlgBrows1.Show();
        }
        else
        {
          dlgBrows1.ShowDialog();
          dlgBrows1.Dispose();
        }
      }
      if (this.crosslvl.Text == "2" && File.Exists(strHtmlSave2))
      {
        if (MessageBox.Show("前回表示(CROSSLVL=2)を表示しますか？", "確認",
          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          Browse dlgBrows2 = new Browse("表示", strHtmlSave2);
          if (Properties.Settings.Default.disp_modal == "Y")
          {
            dlgBrows2.Owner = ActiveForm;
            dlgBrows2.Show();
          }
          else
          {
            dlgBrows2.ShowDialog();
            dlgBrows2.Dispose();
          }
        }
      }
      else
      {
        if (File.Exists(strHtmlSave) || File.Exists(strHtmlSave2))
        {
          html.Visible = true;
          Refresh();
        }
        else
        {
          html.Visible = false;
        }
      }
    }
    /// <summary>
    /// A new dataset invalidates every choice made from the old one. The handler clears the
    /// variable, where and control fields, restores the "..." captions, sets outcross back to
    /// _cross and crosslvl back to "1". Setting a control's Text raises its TextChanged event when
    /// the value changes, so these assignments can run other handlers before generate_code runs
    /// here.
    /// </summary>
    private void data_TextChanged(object sender, EventArgs e)
    {
      this.data_btn.Text = "...";
      this.y_btn.Text = "...";
      this.x_btn.Text = "...";
      this.dropx_btn.Text = "...";
      this.varlistBox.Visible = false;
      this.y.Text = "";
      this.target.Text = "";
      this.x.Text = "";
      this.dropx.Text = "";
      this.data_where_var.Text = "";
      this.data_where_var_btn.Text = "...";
      this.data_where_hikaku_combo.Text = "=";
      this.data_where_hikaku_combo.Visible = false;
      this.data_where_value.Text = "";
      this.data_where_value_btn.Text = "...";
      this.control.Text = "";
      this.control_btn.Text = "...";
      this.control_where_var.Text = "";
      this.control_where_var_btn.Text = "...";
      this.control_where_hikaku_combo.Text = "=";
      this.control_where_value.Text = "";
      this.control_where_value_btn.Text = "...";
      this.outcross.Text = "_cross";
      this.crosslvl.Text = "1";
      this.crossaic.Text = "";
      this.textBox1.Text = "";
      generate_code();
      hissu_chk();
    }

    /// <summary>
    /// Clearing target is needed because the target list is built from the distinct values of the
    /// current y.
    /// </summary>
    private void y_TextChanged(object sender, EventArgs e)
    {
      this.data_btn.Text = "...";
      this.y_btn.Text = "...";
      this.target_btn.Text = "...";
      this.x_btn.Text = "...";
      this.dropx_btn.Text = "...";
      this.varlistBox.Visible = false;
      this.target.Text = "";
      generate_code();
      hissu_chk();
    }

    private void target_TextChanged(object sender, EventArgs e)
    {
      // Assigning the trimmed text inside its own handler raises TextChanged again only if
      // trimming changed it. The second pass finds the text already trimmed, so the recursion
      // stops there.
      target.Text = target.Text.Trim();
      this.data_btn.Text = "...";
      this.y_btn.Text = "...";
      this.target_btn.Text = "...";
      this.x_btn.Text = "...";
      this.dropx_btn.Text = "...";
      this.varlistBox.Visible = false;
      this.sort_btn.Visible = false;
      // Only a non-empty target turns the box white; an empty one keeps whatever colour it already
      // has.
      if (target.Text != "")
      {
        target.BackColor = System.Drawing.Color.White;
      }
      generate_code();
      hissu_chk();
    }

    private void x_TextChanged(object sender, EventArgs e)
    {
      // The box is passed to sas_tools.Sasnamelist_chk before the captions are reset and the code
      // is regenerated.
      sas_tools sysfunc1 = new sas_tools();
      sysfunc1.Sasnamelist_chk(this.x);
      this.data_btn.Text = "...";
      this.y_btn.Text = "...";
      this.target_btn.Text = "...";
      this.x_btn.Text = "...";
      this.dropx_btn.Text = "...";
      this.varlistBox.Visible = false;
      this.sort_btn.Visible = false;
      generate_code();
      hissu_chk();
    }

    private void dropx_TextChanged(object sender, EventArgs e)
    {
      sas_tools sysfunc1 = new sas_tools();
      sysfunc1.Sasnamelist_chk(this.dropx);
      this.data_btn.Text = "...";
      this.y_btn.Text = "...";
      this.target_btn.Text = "...";
      this.x_btn.Text = "...";
      this.dropx_btn.Text = "...";
      this.varlistBox.Visible = false;
      this.sort_btn.Visible = false;
      generate_code();
      hissu_chk();
    }

    private void outcross_TextChanged(object sender, EventArgs e)
    {
      // The name is trimmed and passed to Sasname_chk before the checks below, which compare the
      // resulting text.
      outcross.Text = outcross.Text.Trim();
      this.data_btn.Text = "...";
      this.y_btn.Text = "...";
      this.target_btn.Text = "...";
      this.x_btn.Text = "...";
      this.dropx_btn.Text = "...";
      this.varlistBox.Visible = false;
      this.sort_btn.Visible = false;
      sas_tools sysfunc1 = new sas_tools();
      sysfunc1.Sasname_chk(this.outcross);
      generate_code();
      hissu_chk();

      String strRootDir = Properties.Settings.Default.rootfolder;

      // The comparison is on the upper-cased name, so _fmt, _Fmt and _FMT are all rejected. _fmt
      // is the format dataset name Process_Exited3 passes as fmt=cross._fmt in the same library.
      if (outcross.Text.ToUpper() == "_FMT" || outcross.Text.ToUpper() == "_AIC" || outcross.Text.ToUpper() == "_AICALL")
      {
        outcross.BackColor = System.Drawing.Color.Red;
        this.textBox1.AppendText("\r\n" + String.Format(" エラー: outcross={0}", outcross.Text) + " 指定したデータセット名は無効です。変更してください! \r\n");
        this.sasdisp_btn2.Visible = false;
      }
      else if (outcross.Text == "")
      {
        outcross.BackColor = System.Drawing.Color.Yellow;
        this.sasdisp_btn2.Visible = false;
      }
      else
      {
        // With outcross _cross, this checks rootfolder\cross\_cross\_cross followed by the
        // datatype setting. If that file exists, the box turns light blue, an overwrite warning is
        // added and sasdisp_btn2 is shown.
        if (File.Exists(strRootDir + @"\cross\" + outcross.Text + @"\" + outcross.Text + Properties.Settings.Default.datatype))
        {
          outcross.BackColor = System.Drawing.Color.LightBlue;
          this.textBox1.AppendText("\r\n" + String.Format(" 注意: outcross={0}", outcross.Text) + " 指定した結果データセットは存在します。実行すると上書きされます! \r\n");
          this.sasdisp_btn2.Visible = true;
        }
        else
        {
          outcross.BackColor = System.Drawing.Color.White;
          this.sasdisp_btn2.Visible = false;
        }
      }
    }

    private void crosslvl_TextChanged(object sender, EventArgs e)
    {
      // Only "1" and "2" move a radio button; any other value leaves both as they are.
      if (this.crosslvl.Text == "1")
      {
        this.radio_crosslvl_1.Checked = true;
      }
      if (this.crosslvl.Text == "2")
      {
        this.radio_crosslvl_2.Checked = true;
      }
      generate_code();
      hissu_chk();
    }

    private void crossaic_TextChanged(object sender, EventArgs e)
    {
      this.data_btn.Text = "...";
      this.y_btn.Text = "...";
      this.target_btn.Text = "...";
      this.x_btn.Text = "...";
      this.dropx_btn.Text = "...";
      this.varlistBox.Visible = false;
      this.sort_btn.Visible = false;
      sas_tools sysfunc1 = new sas_tools();
      // The box is passed to sas_tools.Suuti_chk before the code is regenerated.
      sysfunc1.Suuti_chk(this.crossaic);
      generate_code();
      hissu_chk();
    }

    private void lastcatm_TextChanged(object sender, EventArgs e)
    {
      generate_code();
      hissu_chk();
    }

    private void labeldat_TextChanged(object sender, EventArgs e)
    {
      generate_code();
      hissu_chk();
    }

    private void maxcatn_TextChanged(object sender, EventArgs e)
    {
      // The value is trimmed before Seisupos_chk sees it, and an empty box is marked yellow as
      // missing.
      maxcatn.Text = maxcatn.Text.Trim();
      sas_tools sysfunc1 = new sas_tools();
      sysfunc1.Seisupos_chk(this.maxcatn);
      this.data_btn.Text = "...";
      this.y_btn.Text = "...";
      this.target_btn.Text = "...";
      this.x_btn.Text = "...";
      this.dropx_btn.Text = "...";
      this.varlistBox.Visible = false;
      this.sort_btn.Visible = false;
      if (this.maxcatn.Text == "")
      {
        this.maxcatn.BackColor = System.Drawing.Color.Yellow;
      }
      else
      {
        this.maxcatn.BackColor = System.Drawing.Color.White;
      }
      generate_code();
      hissu_chk();
    }

    private void nomergen_TextChanged(object sender, EventArgs e)
    {
      // The box is flagged as missing only when the CATN option is chosen and nomergen is empty.
      if (this.radio_nomergen_CATN.Checked && this.nomergen.Text == "")
      {
        nomergen_txtBox.BackColor = System.Drawing.Color.Yellow;
      }
      else
      {
        nomergen_txtBox.BackColor = System.Drawing.Color.White;
      }

      generate_code();
      hissu_chk();
    }

    private void print_TextChanged(object sender, EventArgs e)
    {
      generate_code();
      hissu_chk();
    }

    private void itmunit1_TextChanged(object sender, EventArgs e)
    {
      generate_code();
      hissu_chk();
    }

    private void itmunit2_TextChanged(object sender, EventArgs e)
    {
      generate_code();
      hissu_chk();
    }

    private void title_TextChanged(object sender, EventArgs e)
    {
      generate_code();
      hissu_chk();
    }

    /// <summary>
    /// The loaddata dialog is modal, and its choice comes back through the selected_item1 setting,
    /// read after the dialog is disposed. Assigning data.Text runs data_TextChanged when the name
    /// differs, which resets the dependent fields.
    /// </summary>
    private void data_btn_Click(object sender, EventArgs e)
    {
      //表データセットの選択
      loaddata dlgData_btn = new loaddata(' ');
      dlgData_btn.ShowDialog();
      dlgData_btn.Dispose();
      this.data.Text = Properties.Settings.Default.selected_item1;
      // The html and from_cross_to_tree buttons come back only if the status line shows that a run
      // has finished.
      if (status.Text == "実行が終了しました")
      {
        this.html.Visible = true;
        this.from_cross_to_tree.Visible = true;
      }
      this.cancel.Visible = true;
      hissu_chk();
    }

    /// <summary>
    /// Works in two phases keyed on the caption. "..." lists the dataset's variables, except the
    /// current y, and switches the caption to "セット". "セット" copies the selected name to y and its
    /// type letter to ytype.
    /// </summary>
    private void y_btn_Click(object sender, EventArgs e)
    {
      otherbtn_invisible(y_btn);  //ほかのbuttonボタンは消す
      this.SelectNextControl(this.ActiveControl, false, true, true, true);
      String strRootDir = Properties.Settings.Default.rootfolder;
      String y_txt = strRootDir + @"\y.txt";
      // Single selection means the loop in the "セット" branch sees at most one item.
      varlistBox.SelectionMode = SelectionMode.One;

      if (this.y_btn.Text == "...")
      {
        y_txt = strRootDir + @"\data\" + data.Text + @"\varlist.txt";
        this.varlistBox.Visible = true;

        String line;
        ArrayList fmtlist = new ArrayList();
        this.varlistBox.Items.Clear();
        this.varlistBox1.Items.Clear();
        this.varlistBox2.Items.Clear();
        try
        {
          // FileShare.ReadWrite lets the list be read even while another process has the file open
          // for writing, and the text is decoded as Shift_JIS.
          using (FileStream fmtStream = new FileStream(y_txt, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
          using (StreamReader fmtFile = new StreamReader(fmtStream, Encoding.GetEncoding("Shift_JIS")))
          {
            while ((line = fmtFile.ReadLine()) != null)
            {
              fmtlist.Add(line);
            }
          }

          for (int i = 0; i < fmtlist.Count; i++)
          {
            // Each line is space-separated, with the variable name in field 1. A line without a
            // space makes Split return one element, so [1] throws, and the catch below ends
            // loading with only the lines added so far.
            if (fmtlist[i].ToString().Split(' ')[1] != this.y.Text)
            {
              this.varlistBox.Items.Add(fmtlist[i]);
              this.varlistBox1.Items.Add(fmtlist[i]);
            }
          }

          // varlistBox1 keeps file order and varlistBox2 gets name order. Each sort key moves
          // field 1 to the front, so "1 AGE N 8" becomes "AGE 1 N 8". After Array.Sort, the second
          // loop swaps the first two fields back, restoring "1 AGE N 8".
          String[] sorttmp = new String[this.varlistBox.Items.Count];

          if (this.varlistBox.Items.Count >= 1)
          {
            for (int i = 0; i < this.varlistBox.Items.Count; i++)
            {
              String[] tmp = this.varlistBox1.Items[i].ToString().Split(' ');
              sorttmp[i] = tmp[1];
              for (int j = 0; j < tmp.Length; j++)
              {
                if (j != 1)
                {
                  sorttmp[i] = sorttmp[i] + " " + tmp[j];
                }
              }
            }

            String[] sort = new String[this.varlistBox.Items.Count];
            Array.Sort(sorttmp);

            for (int i = 0; i < this.varlistBox.Items.Count; i++)
            {
              String[] tmp = sorttmp[i].Split(' ');
              sort[i] = tmp[1];
              for (int j = 0; j < tmp.Length; j++)
              {
                if (j != 1)
                {
                  sort[i] = sort[i] + " " + tmp[j];
                }
              }
              this.varlistBox2.Items.Add(sort[i]);
            }
          }
        }
        catch
        {
          //file open エラー.
        }
        // [クリア] is added after the try block, so it appears even when the list file cannot be
        // read. Choosing it in the "セット" phase clears y.
        this.varlistBox.Items.Add("[クリア]");
        this.varlistBox1.Items.Add("[クリア]");
        this.varlistBox2.Items.Add("[クリア]");
        this.y_btn.Text = "セット";
        this.sort_btn.Text = "ABC順に並べ替え";
        this.sort_btn.Visible = true;
        varlistBox.Refresh();
      }
      else if (this.y_btn.Text == "セット")
      {
        for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
        {
          String sel = varlistBox.SelectedItems[i].ToString();
          sel = varlistBox.SelectedItems[i].ToString();
          if (sel == "[クリア]")
          {
            y.Text = "";
            break;
          }
          // Parsing "1 AGE N 8" works like this: the text after the first space is "AGE N 8", the
          // name is AGE, and the character after the next space, N, goes to ytype.
          // target_btn_Click later uses ytype to decide whether to quote the target.
          int n;
          n = sel.IndexOf(" ");
          string sel2 = sel.Substring(n + 1);
          n = sel2.IndexOf(" ");
          String tVarName = sel2.Substring(0, n);
          this.y.Text = tVarName;
          ytype.Text = sel2.Substring(n + 1, 1);
        }
        this.y_btn.Text = "...";
        this.varlistBox.Visible = false;
        // Only the level-1 page is checked here.
        String strHtmlSave = strRootDir + @"\html\cross\obrazo_cross.html";
        if (File.Exists(strHtmlSave))
        {
          html.Visible = true;
        }
        else
        {
          html.Visible = false;
        }
        hissu_chk();
        this.sort_btn.Visible = false;
      }
    }

    /// <summary>
    /// Works in two phases like y_btn_Click. "..." runs SAS synchronously to list the distinct
    /// values of y in varlistBox. "セット" copies the chosen value to target, quoted unless y is
    /// numeric.
    /// </summary>
    private void target_btn_Click(object sender, EventArgs e)
    {
      otherbtn_invisible(target_btn);  //ほかのbuttonボタンは消す
      this.SelectNextControl(this.ActiveControl, false, true, true, true);
      String strRootDir = Properties.Settings.Default.rootfolder;
      String target_txt = strRootDir + @"\target.txt";

      varlistBox.SelectionMode = SelectionMode.One;

      if (this.target_btn.Text == "...")
      {
        String strDataDir = string.Format(@"libname data ""{0}"";" + Environment.NewLine,
          datadir.Text + "\\" + data.Text);
        // libname library (data) makes the data library the one searched for formats. The empty
        // format statement drops y's format, so proc freq writes one row per distinct raw value to
        // _contents. The data _null_ step then puts each value on its own line of target.txt.
        String strRead = @"libname library (data);" + Environment.NewLine +
          string.Format(@"proc freq data=data.{0}(keep={1});tables {1}/noprint out=_contents(keep={1});format {1};run;", data.Text, y.Text) + Environment.NewLine;
        String strLibref = string.Format(@"data _null_;set _contents;file '{0}';put {1};run;", target_txt, y.Text);
        String pgm1 = strDataDir + strRead + strLibref;

        String windir2 = Environment.GetEnvironmentVariable("windir");
        //ターゲット値取得用のSASプログラムを出力
        StreamWriter swFile5 = new StreamWriter(pgm_sas.Text);
        swFile5.WriteLine(pgm1);
        swFile5.Close();

        //作成したSASプログラムを実行
        Process p91 = new System.Diagnostics.Process();
        p91.StartInfo.FileName = submit_bat.Text;
        p91.StartInfo.CreateNoWindow = true;        // コンソール・ウィンドウを開かない
        p91.StartInfo.UseShellExecute = false;      // シェル機能を使用しない
        p91.Start();
        // WaitForExit blocks the UI thread until the batch ends, so target.txt is complete before
        // it is read below.
        p91.WaitForExit();

        DateTime intime1 = DateTime.Now;
        DateTime initime = DateTime.Parse("2011/7/1 00:00:00");

        this.varlistBox.Visible = true;
        String line;
        ArrayList stringList = new ArrayList();
        ArrayList sortList = new ArrayList();
        this.varlistBox.Items.Clear();
        try
        {
        using (FileStream fs = new FileStream(target_txt, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
        using (StreamReader fileReader = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
        {
          while ((line = fileReader.ReadLine()) != null)
          {
            stringList.Add(line);
          }

          for (int i = 0; i < stringList.Count; i++)
          {
            this.varlistBox.Items.Add(stringList[i]);
          }
          varlistBox.Refresh();
        }
        }
        catch
        {
          //file open エラー.
        }
        this.varlistBox.Items.Add("[クリア]");
        this.target_btn.Text = "セット";
        // The value file is deleted after loading, so a later listing cannot show values left over
        // from another y.
        File.Delete(target_txt);
      }
      else if (this.target_btn.Text == "セット")
      {
        for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
        {
          String sel = varlistBox.SelectedItems[i].ToString();
          if (sel == "[クリア]")
          {
            target.Text = "";
            break;
          }
          // A numeric y takes the raw value, and any other type is wrapped in double quotes, so M
          // becomes "M". That matches the quote handling in the title macro. Assigning target.Text
          // also runs target_TextChanged, which trims the text.
          if (ytype.Text == "N")
          {
            target.Text = sel;
          }
          else
          {
            target.Text = string.Format("\"{0}\"", sel);
          }
        }
        this.target_btn.Text = "...";
        this.varlistBox.Visible = false;
        String strHtmlSave = strRootDir + @"\html\cross\obrazo_cross.html";
        if (File.Exists(strHtmlSave))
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
  }
}
