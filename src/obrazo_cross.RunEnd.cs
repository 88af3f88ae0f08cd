/*
 * Handles the exit of the external job started through the batch file named in submit_bat, and
 * drives the follow-up steps of a cross analysis. Process_Exited checks whether the dataset saved
 * under rootfolder\cross\<outcross> was written after the submit time. If it was, the handler runs
 * one or two SAS programs synchronously to list variables and item numbers, and writes memo, time
 * and y-type text files. It then launches either the crosstab report job, which ends in
 * Process_Exited1, or a job that only logs Skipped, which ends in Process_Exited3. Process_Exited1
 * moves the produced HTML into place, opens it in a Browse window and also ends with the Skipped
 * job. Each job receives its program through the file named in pgm_sas, which is overwritten
 * before the batch file starts, so only one job can use that file at a time.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;


namespace WindowsFormsApplication1
{
    //******************************************************
    //　Form1 = obrazo_cross
    // 
    //******************************************************

    public partial class obrazo_cross : Form
    {   

        //プロセス終了後
        private void Process_Exited(object sender, EventArgs e)
        {
            // この辺は中断用のProcessが終了したとき です。　

            if (chuudan.Text == "Y")
            {
                // The cross_chudan instance is disposed only when the chuudan label holds Y. Any
                // other value leaves it untouched here.
                cross_chudan.Instance.Dispose();

            }

            ////出力ファイル incpgm.log と incpgm.lst を削除したい
            FileInfo LOG_file = new FileInfo("incpgm.log");

            // incpgm.log and incpgm.lst are looked up relative to the current working directory,
            // not rootfolder. Each is deleted only if present, so a missing file is not an error.
            if (LOG_file.Exists)
            {
                LOG_file.Delete();
            }

            FileInfo LST_file = new FileInfo("incpgm.lst");

            if (LST_file.Exists)
            {
                LST_file.Delete();
            }

            Process CMDprocess = (Process)sender;
            // rootfolder is read once and reused for the HTML paths in the result-display branch
            // further down.
            string rootfolder = Properties.Settings.Default.rootfolder;

            //label 1　のテキストの内容でND終了か判定
            if (result.Text == "N")
            {
                // The workflow continues only when result holds N; any other value skips to
                // hissu_chk at the end. The submit button stays hidden while the follow-up jobs
                // run and is shown again below.
                submit.Visible = false;

                MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                status.Text = "実行が終了しました";

                //dataset: CROSS(下書きデータ)を保存 ディレクトリ ./cross/outcross/ 
                //dataset名：outcross (これに拡張子で下書きデータ)
                string crossdir = Properties.Settings.Default.rootfolder + "\\cross\\" + outcross.Text;
                // datatype is appended directly after the dataset name, so it must carry its own
                // extension separator. For example, outcross ABC gives <root>\cross\ABC\ABC
                // followed by datatype.
                string crossdataset = crossdir + "\\" + outcross.Text + Properties.Settings.Default.datatype;

                DateTime dt;
                // When the dataset file is missing, dt falls back to the time in Update0, so the
                // freshness test is decided by that text. Update0 and Submit_time must both parse
                // with DateTime.Parse under the current culture, or a FormatException stops the
                // handler.
                if (File.Exists(crossdataset))
                {
                    dt = File.GetLastWriteTime(crossdataset);
                }
                else
                {
                    dt = DateTime.Parse(Update0.Text);
                }

                // Only a dataset written strictly after the submit time counts as produced by this
                // run. An equal or older time skips every follow-up step and leaves only the
                // button reset below.
                if (dt > DateTime.Parse(Submit_time.Text))
                {
                    /////dataset util001_cross がない場合の対策

                    // varlist.txt
                    string varlist = crossdir + "\\varlist.txt";

                    // item_no.txt
                    string item_no = crossdir + "\\item_no.txt";

                    // 入力データセット名　cross.util001_cross から varlist.txt　item_no.txt　を作成する子プロセスを起動

                    string pgm1 = "options nofmterr;\r\n"
                        + String.Format("libname cross \"{0}\";\r\n", crossdir);

                    // Loads the formats stored as cross._fmt and counts the distinct item1 values
                    // among rows with k=1. It writes one line per value to varlist.txt: the row
                    // number, then item1 joined with its $_VARTYP. format and the second word of
                    // its $_ITEM. format.
                    string pgm2 = @"proc format cntlin=cross._fmt;run;" + "\r\n"
                        + string.Format("proc freq data=cross.{0}(where=(k=1));\r\n", outcross.Text)
                        + @"tables item1/noprint out=_item1(keep=item1);run;
data _item1;set _item1;item1=trim(item1)||' '||trim(put(item1,$_VARTYP.))||' '||trim(scan(put(item1,$_ITEM.),2,' '));
"+ String.Format("data _null_;set _item1;file '{0}';put _n_ item1;run;\r\n", varlist);

                    // Writes every distinct item_no/item1 pair for k=1 to item_no.txt, using the
                    // same item1 decoration. It depends on the formats loaded in pgm2, so pgm2
                    // must come before it in the combined program.
                    string pgm3 = string.Format("proc freq data=cross.{0}(where=(k=1));\r\n", outcross.Text)

                        + @"tables item_no*item1/noprint out=item_no_item1(keep=item_no item1);run;
data _null_;set item_no_item1;item1=trim(item1)||' '||trim(put(item1,$_VARTYP.))||' '||trim(scan(put(item1,$_ITEM.),2,' '));
"+ String.Format("file '{0}';put item_no item1;run;\r\n", item_no);

                    // 実際のプログラムを合成
                    string pgm_before
                        = pgm1
                        + pgm2
                        + pgm3;

                    //入力としてプログラムを設定
                    string env = Environment.GetEnvironmentVariable("windir");
                    // The program file named by pgm_sas is overwritten, not appended to, so each
                    // job sees only its own program.
                    StreamWriter sw = new StreamWriter(pgm_sas.Text);
                    sw.WriteLine(pgm_before);
                    sw.Close();

                    //実行
                    Process p = new Process();
                    p.StartInfo.FileName = submit_bat.Text; //これはバッチファイル　送りたいプログラムのフルパスもパラメータとして送る
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.UseShellExecute = false;

                    //起動
                    p.Start();
                    // WaitForExit blocks the UI thread until the job ends. This keeps the next
                    // program from being written into pgm_sas while this one may still be read.
                    p.WaitForExit();

                    // Log and listing files are cleared again after the synchronous job, before
                    // any further job runs.
                    FileInfo LOG_file2 = new FileInfo("incpgm.log");

                    if (LOG_file2.Exists)
                    {
                        LOG_file2.Delete();
                    }

                    FileInfo LST_file2 = new FileInfo("incpgm.lst");

                    if (LST_file2.Exists)
                    {
                        LST_file2.Delete();
                    }

                    // 2レベルクロスのとき
                    if (crosslvl.Text == "2")
                    {
                        //varlist2
                        varlist = crossdir + "\\varlist2.txt";

                        //item_no2
                        item_no = crossdir + "\\item_no2.txt";

                        // For a two-level cross, the k=2 rows are listed into the separate files
                        // varlist2.txt and item_no2.txt. The pgm1 and pgm2 variables are reused
                        // with new text.
                        pgm1 = "options nofmterr;\r\n"
                        + String.Format("libname cross \"{0}\";\r\n", crossdir);

                        // item2 is renamed to item1 in _item2, so pgm3 can stack it with _item1
                        // and build a single list of the values found in either position.
                        pgm2 = @"proc format cntlin=cross._fmt;run;" + "\r\n"
                        + String.Format("proc freq data=cross.{0}(where=(k=2));\r\n", outcross.Text)
                        + @"tables item1/noprint out=_item1(keep=item1);run;
" + String.Format("proc freq data=cross.{0}(where=(k=2));\r\n", outcross.Text)
                        + @"tables item2/noprint out=_item2(keep=item2 rename=(item2=item1));run;
";

                        // The chk macro reads the row count of _item1 through nobs. With no k=2
                        // rows, it writes one blank line to both files so they still exist.
                        // Otherwise it merges _item1 and _item2 by item1 (PROC FREQ output is
                        // sorted by item1), keeps the first row of each value, numbers them with
                        // varnum and writes the decorated list. The %else %do opened here is
                        // closed only in pgm4.
                        pgm3 = @"%macro chk;data _null_;call symput('nobs',compress(put(nobs,8.)));set _item1 nobs=nobs;run;%if &nobs=0 %then %do;" +
                            String.Format("data _null_;file '{0}';put ' ';run;\r\n", varlist)
                            + String.Format("data _null_;file '{0}';put ' ';run;\r\n", item_no)
                            + @"%end;
%else %do;" + String.Format("data _null_;set _item1 _item2;by item1;if first.item1;varnum+1;file '{0}';\r\n", varlist)

                            + @"item1=trim(item1)||' '||trim(put(item1,$_VARTYP.))||' '||trim(scan(put(item1,$_ITEM.),2,' '));
put varnum item1;run;
";

                        // pgm4 continues inside the %else branch opened in pgm3 and closes it with
                        // %end and %mend before %chk runs, so the two strings form a valid macro
                        // only when joined in this order. It writes each distinct
                        // item_no/item1/item2 combination for k=2, with both items decorated.
                        string pgm4 = string.Format("proc freq data=cross.{0}(where=(k=2));\r\n", outcross.Text)

                            + @"tables item_no*item1*item2/noprint out=item_no_item1_item2(keep=item_no item1 item2);run;
" + String.Format("data _null_;set item_no_item1_item2;file '{0}';\r\n", item_no)

                            + @"item1=trim(item1)||' '||trim(put(item1,$_VARTYP.))||' '||trim(scan(put(item1,$_ITEM.),2,' '));
item2=trim(item2)||' '||trim(put(item2,$_VARTYP.))||' '||trim(scan(put(item2,$_ITEM.),2,' '));
put item_no item1 item2;run;
%end;%mend chk;%chk";

                        string pgm_after = pgm1 + pgm2 + pgm3 + pgm4;

                        //入力としてプログラムを設定
                        StreamWriter sw2 = new StreamWriter(pgm_sas.Text);
                        sw2.WriteLine(pgm_after);
                        sw2.Close();

                        //実行
                        Process p2 = new Process();
                        p2.StartInfo.FileName = submit_bat.Text; //これはバッチファイル　送りたいプログラムのフルパスもパラメータとして送る
                        p2.StartInfo.CreateNoWindow = true;
                        p2.StartInfo.UseShellExecute = false;

                        //起動
                        p2.Start();
                        // Also synchronous, for the same reason as the first job: pgm_sas is
                        // rewritten again below.
                        p2.WaitForExit();

                        //出力ファイル incpgm.log と incpgm.lst を削除したい
                        FileInfo LOG_file3 = new FileInfo("incpgm.log");

                        if (LOG_file3.Exists)
                        {
                            LOG_file3.Delete();
                        }

                        FileInfo LST_file3 = new FileInfo("incpgm.lst");

                        if (LST_file3.Exists)
                        {
                            LST_file3.Delete();
                        }
                    }

                    // controlのdata_whereのwhere句をメモに記録
                    int pos1 = code.Text.IndexOf('%');
                    // pos1 is the index of the first % in code. For a 20-character text with % at
                    // index 5, moji is 15 and Substring(6, 14) takes the 14 characters after the
                    // %. With no %, pos1 is -1, so Substring(0, 20) keeps the whole text.
                    int moji = code.Text.Length - pos1;
                    String memotxt = "[CROSS] " + code.Text.Substring(pos1 + 1, moji - 1);

                    // The setup statement and the line breaks are removed, so memo.txt holds the
                    // text as a single line after the [CROSS] prefix.
                    memotxt = memotxt.ToString().Replace("options nofmterr;", "");
                    memotxt = memotxt.ToString().Replace("\r\n", "");

                    // memo.txt
                    StreamWriter sw3 = new StreamWriter(crossdir + @"\memo.txt");
                    sw3.WriteLine(memotxt);
                    sw3.Close();


                    //←↓20130720 この実行時間は1_cross(データセット完成直前)の最終updateにすべきだが、表示の都合で datetime.txtを採用する/////
                    StreamWriter sw4 = new StreamWriter(crossdir + @"\datetime.txt");
                    // The value written is dt: the dataset write time, or the Update0 time when
                    // the file was missing. It is formatted as yyyy/MM/dd HH:mm.
                    sw4.WriteLine(dt.ToString("yyyy/MM/dd HH:mm"));
                    sw4.Close();

                    StreamWriter sw5 = new StreamWriter(crossdir + @"\ytype.txt");
                    sw5.WriteLine(ytype.Text);
                    sw5.Close();

                    MessageBox.Show(String.Format("データセット {0} を 分析データディレクトリ {1} に保存しました", outcross.Text, crossdir), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    submit.Visible = true;
                    from_cross_to_tree.Visible = true;
                    cancel.Visible = true;

                    // The dataset is checked again here. If it exists, the name box turns light
                    // blue and a note warns that running again will overwrite it. If it is
                    // missing, the whole rootfolder\cross\<outcross> directory is deleted
                    // recursively, including the text files written just above.
                    if (System.IO.File.Exists(crossdataset))
                    {
                        outcross.BackColor = System.Drawing.Color.LightBlue;
                        textBox1.AppendText("\r\n" + String.Format(" 注意: 保存データ名 {0}", outcross.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                        sasdisp_btn2.Visible = true;
                        this.Refresh();

                    }
                    else
                    {
                        MessageBox.Show(String.Format("データセット {0} を 分析データディレクトリ {1} に作成できませんでした", outcross.Text, crossdir), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // Any exception from the recursive delete is caught and reported with a
                        // request for manual removal, and the handler then carries on to the
                        // display question.
                        try
                        {
                            if (Directory.Exists(Properties.Settings.Default.rootfolder + "\\cross\\" + outcross.Text))
                            {
                                System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\cross\\" + outcross.Text, true);
                            }
                        }
                        catch
                        {
                            MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\cross\\" + outcross.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }


                    }


                    //テンポラリー...

                    if (MessageBox.Show("実行結果(CROSSLVL=1)を表示しますか？\r\n(注意)結果が多数の場合は表示できない場合があります\r\nその場合は結果表で部分指定してください", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
        == DialogResult.Yes)
                    {

                        //ファイル obrazo_cross.html を削除したい
                        FileInfo SEM_file2 = new FileInfo(rootfolder + "\\html\\cross\\obrazo_cross.html");

                        // FileInfo.Delete throws on a read-only file, so the read-only flag is
                        // cleared first. Setting Normal also clears every other attribute.
                        if (SEM_file2.Exists)
                        {
                            if ((SEM_file2.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                            {
                                SEM_file2.Attributes = FileAttributes.Normal;
                            }

                            SEM_file2.Delete();
                        }

                        // obrazo_cross2.html is removed the same way, so no report file from an
                        // earlier run remains in html\cross.
                        FileInfo SEM_file_2nd = new FileInfo(rootfolder + "\\html\\cross\\obrazo_cross2.html");

                        if (SEM_file_2nd.Exists)
                        {
                            if ((SEM_file_2nd.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                            {
                                SEM_file_2nd.Attributes = FileAttributes.Normal;
                            }
                            SEM_file_2nd.Delete();
                        }

                        //OBRAZO_TREEマクロ起動に必要
                        //（テンポラリー）
                        string pgmcont = string.Format("libname data \"{0}\";\r\n", datadir.Text + "\\" + data.Text);

                        //hmt_tree起動に必要
                        string treemacr = string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", Path.GetDirectoryName(lblSASMACR.Text));
                        // The program starts with three libnames: data for the source dataset
                        // folder, mstore1 for stored compiled macros in the folder containing
                        // lblSASMACR, and cross for the saved analysis directory.
                        string pgmlib2 = string.Format("libname cross \"{0}\";\r\n", rootfolder + "\\cross\\" + outcross.Text);

                        // 出力ODS LISTINGはbodyタグ以下を抽出するため残す

                        string listing = "ods listing;options nofmterr;\r\n" + string.Format
                            (
                            "%dmt_crosstab(cross=cross.{0},fmt=cross.{1},language={2},outpath={3}\r\n"
                            , outcross.Text, "_fmt"
                            , Properties.Settings.Default.settei_language, rootfolder + "\\html"
                            );
                        // The %dmt_crosstab call is assembled in three pieces. The parenthesis
                        // opened in the first piece closes only at the end of the third. fmt is
                        // always cross._fmt from the analysis directory, and outpath is
                        // rootfolder\html.
                        listing =
                            listing + string.Format
                            ( ",pctf={0},meanf={1},aicf={2}\r\n"
                            , Properties.Settings.Default.settei_pctf
                            , Properties.Settings.Default.settei_meanf, Properties.Settings.Default.settei_aicf
                            );

                        // title=&title reads the macro variable set by %title, which is why the
                        // title text is placed before listing in the final program.
                        listing =
                            listing + string.Format
                            ( ",d_label={0},c_label={1},dif_label={2},title=&title)\r\n"
                            , Properties.Settings.Default.settei_d_label, Properties.Settings.Default.settei_c_label
                            , Properties.Settings.Default.settei_dif_label
                            );

                        // titleのマクログローバルを用意
                        string title = "%macro title;\r\n %global title;\r\n";

                        // Exactly one of the six branches below adds the data and control
                        // assignments. In the two branches where control is empty, any control
                        // where clause is ignored. The four branches where control is set cover
                        // each combination of data and control where clauses. Variable, comparison
                        // and value are joined with no spaces, so AGE, > and 30 give
                        // data=DS(where=(AGE>30)).
                        if (control.Text == "" && data_where_var.Text == "")
                        {
                            title = title +
                                string.Format
                                (
                                "%let data={0};%let control=;\r\n"

                                , data.Text);

                        }
                        else if (control.Text == "" && data_where_var.Text != "")
                        {
                            title = title +
                                string.Format
                                (
                                "%let data={0}(where=({1}{2}{3}));%let control=;\r\n"

                                , data.Text
                                , data_where_var.Text, data_where_hikaku.Text, data_where_value.Text);
                        }
                        else if (control.Text != "" && data_where_var.Text == "" && control_where_var.Text == "")
                        {

                            title = title +
                            string.Format
                            (
                                "%let data={0};%let control={1};\r\n"

                                , data.Text, control.Text);
                        }
                        else if (control.Text != "" && data_where_var.Text == "" && control_where_var.Text != "")
                        {
                            title = title +
                            string.Format
                            (
                            "%let data={0};%let control={1}(where=({2}{3}{4}));\r\n"

                            , data.Text, control.Text
                            , control_where_var.Text, control_where_hikaku.Text, control_where_value.Text);
                        }
                        else if (control.Text != "" && data_where_var.Text != "" && control_where_var.Text == "")
                        {
                            title = title +
                                string.Format
                                (
                            "%let data={0}(where=({1}{2}{3}));%let control={4};\r\n"

                            , data.Text
                            , data_where_var.Text, data_where_hikaku.Text, data_where_value.Text

                            , control.Text);
                        }
                        else if (control.Text != "" && data_where_var.Text != "" && control_where_var.Text != "")
                        {

                            title = title +
                                string.Format
                                (
                                "%let data={0}(where=({1}{2}{3}));%let control={4}(where=({5}{6}{7}));\r\n"

                                , data.Text
                                , data_where_var.Text, data_where_hikaku.Text, data_where_value.Text

                                , control.Text
                                , control_where_var.Text, control_where_hikaku.Text, control_where_value.Text);
                        }

                        // An empty target makes the macro below take its first branch, which
                        // titles the report by y alone.
                        title = title +
                        string.Format
                        (
                            "%let y={0};%let target={1};%let language={2};\r\n"
                            , y.Text, target.Text, Properties.Settings.Default.settei_language
                        );

                        // The dataset labels from the settings are inserted after the words
                        // Dataset and Control Dataset in the titles below.
                        title = title +
                            string.Format
                        (
                            "%let D_label={0};%let C_label={1};%let DIF_label={2};\r\n"
                            , Properties.Settings.Default.settei_d_label, Properties.Settings.Default.settei_c_label,
                            Properties.Settings.Default.settei_dif_label);

                        // With a target set, %dmt_specinfo1 runs on the data first. When &data
                        // contains a where clause in parentheses, it runs on _tmp__data__, a
                        // zero-row copy, because the stop happens before any row is output. &typ1
                        // is then read: for C, a quoted target is shown as is and an unquoted one
                        // is wrapped in double quotes; for N, surrounding quotes are removed. The
                        // title is in Japanese when language begins with JAPAN.
                        title = title + @"%if &target=%str() %then %do; /* 群間平方和基準 /*****************************************/
%if %bquote(&control)=%str() %then %do;
%if %upcase(%substr(&language,1,5))=JAPAN
%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット: &data., ターゲット: &y);
%else %let title=%bquote(OBRAZO_CROSS Anaysis Result: Dataset: &data., Target: &y);
%end;
%else %if %bquote(&control) ne %str() %then %do;
%if %upcase(%substr(&language,1,5))=JAPAN
%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット&D_label.: &data., ターゲット: &y., 対照データセット&C_label.: &control);
%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Analysis Dataset&D_label.: &data., Target: &y., Control Dataset&C_label.: &control);
%end;
%end;
%else %do;/* 出現率基準 /*****************************************/
%if %index(&data,%str(%())>0 %then %do;
data _tmp__data__;set data.&data;if _n_=1 then stop;run;
%dmt_specinfo1(_tmp__data__,&y,labelflg=1,parm=Y)
%end;
%else %do;
%dmt_specinfo1(data.&data,&y,labelflg=1,parm=Y)
%end;
%let _char1=%bquote(%substr(%left(%trim(%bquote(&target))),1,1));
%let _char2=%bquote(%substr(%bquote(&target),%length(%left(%trim(%bquote(&target)))),1));
%if &typ1=%str(C) %then %do;    %* quotation mark 有無に関係なく処理 *;
%if (%bquote(&_char1)=%str(%"") and %bquote(&_char2) =%str(%"") ) or
(%bquote(&_char1)=%str(%') and %bquote(&_char2)=%str(%') ) %then %do;
%if %bquote(&control)=%str() %then %do;
%if %upcase(%substr(&language,1,5))=JAPAN
%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット: &data., ターゲット: &y=%left(&target));
%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Dataset: &data., Target: &y=%left(&target));
%end;
%else %if %bquote(&control) ne %str() %then %do;
%if %upcase(%substr(&language,1,5))=JAPAN
%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット&D_label.: &data., ターゲット: &y=%left(&target), 対照データセット&C_label.: &control);
%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Analysis Dataset&D_label.: &data., Target: &y=%left(&target), Control Dataset&C_label.: &control);
%end;
%end;
%else %do;
%if %bquote(&control)=%str() %then %do;
%if %upcase(%substr(&language,1,5))=JAPAN
%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット: &data., ターゲット: &y=""&target"");
%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Dataset: &data., Target: &y=""&target"");
%end;
%else %if %bquote(&control) ne %str() %then %do;
%if %upcase(%substr(&language,1,5))=JAPAN
%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット&D_label.: &data., ターゲット: &y=""&target"", 対照データセット&C_label.: &control);
%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Analysis Dataset&D_label.: &data., Target: &y=""&target"", Control Dataset&C_label.: &control);
%end;
%end;
%end;
%else %if &typ1=%str(N) %then %do;  %* quotation mark があれば削除する *;
%if (%bquote(&_char1)=%str(%"") and %bquote(&_char2) =%str(%"") ) or
(%bquote(&_char1)=%str(%') and %bquote(&_char2)=%str(%') )
%then %let _joken=%bquote(%substr(%left(%bquote(&target)),2,%length(%left(%trim(%bquote(&target))))-2));
%else %let _joken=%left(%bquote(&target));
%if %bquote(&control)=%str() %then %do;
%if %upcase(%substr(&language,1,5))=JAPAN
%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット: &data., ターゲット: &y=&_joken);
%else %let title=%bquote(OBRAZO_CROSS Anaysis Result Dataset: &data., Target: &y=&_joken);
%end;
%else %if %bquote(&control) ne %str() %then %do;
%if %upcase(%substr(&language,1,5))=JAPAN
%then %let title=%bquote(OBRAZO_CROSS 分析結果:  分析データセット&D_label.: &data., ターゲット: &y=&_joken., 対照データセット&C_label.: &control);
%else %let title=%bquote(OBRAZO_CROSS Anaysis Result:  Analysis Dataset&D_label.: &data., Target: &y=&_joken., Control Dataset&C_label.: &control);
%end;
%end;
%end;
%mend title;
options nofmterr;
;%title;
";

                        // The order matters: libnames first, then the %title definition and call,
                        // and the crosstab call last, so &title is already set when the call uses
                        // it.
                        pgm_before
                                = pgmcont + treemacr + pgmlib2 + title + listing;

                        //入力としてプログラムを設定
                        env = Environment.GetEnvironmentVariable("windir2");
                        StreamWriter sw6 = new StreamWriter(pgm_sas.Text);
                        sw6.WriteLine(pgm_before);
                        sw6.Close();
                        //UTF-8 で保存後、shift_jis に変換　実質上SJISの確保

                        StreamReader sw7 = new StreamReader(pgm_sas.Text, System.Text.Encoding.GetEncoding("utf-8"));
                        string strBfr = sw7.ReadToEnd();
                        sw7.Close();

                        StreamWriter sw8 = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                        sw8.Write(strBfr);
                        sw8.Close();


                        //実行
                        myEvent = event_DataReceived;
                        Process p3 = new Process();
                        p3.StartInfo.FileName = submit_bat.Text; //これはバッチファイル　送りたいプログラムのフルパスもパラメータとして送る
                        p3.StartInfo.CreateNoWindow = true;
                        p3.StartInfo.UseShellExecute = false;
                        // Unlike the earlier jobs, this one runs asynchronously. Standard output
                        // is redirected and read line by line into process_DataReceived, and the
                        // handler returns without waiting.
                        p3.StartInfo.RedirectStandardOutput = true;

                        p3.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
                        p3.Start();
                        p3.BeginOutputReadLine();
                        p3.EnableRaisingEvents = true;
                        // SynchronizingObject makes Exited run on this form's UI thread, so
                        // Process_Exited1 can update controls and open a window directly.
                        p3.SynchronizingObject = this;
                        p3.Exited += new EventHandler(Process_Exited1);


                    }
                    else
                    {
                        // When the user declines the report, a program that only logs Skipped is
                        // run instead. Its exit is handled by Process_Exited3, the same end point
                        // as the report path.
                        string pgm_sai = "%put %str(Skipped)";
                        //入力としてプログラムを設定
                        env = Environment.GetEnvironmentVariable("windir");
                        StreamWriter sw6 = new StreamWriter(pgm_sas.Text);
                        sw6.WriteLine(pgm_sai);
                        sw6.Close();

                        //実行
                        myEvent = event_DataReceived;
                        Process p3 = new Process();
                        p3.StartInfo.FileName = submit_bat.Text; //これはバッチファイル　送りたいプログラムのフルパスもパラメータとして送る
                        p3.StartInfo.CreateNoWindow = true;
                        p3.StartInfo.UseShellExecute = false;
                        p3.StartInfo.RedirectStandardOutput = true;

                        p3.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
                        p3.Start();
                        p3.BeginOutputReadLine();
                        p3.EnableRaisingEvents = true;
                        p3.SynchronizingObject = this;
                        p3.Exited += new EventHandler(Process_Exited3);

                    }
                }

                // These resets run whenever result was N, whether or not the dataset was fresh.
                // They take effect right after the asynchronous job starts, not when it finishes.
                chk.Text = "1";
                submit.Text = "実行";
                submit.Visible = true;
                from_cross_to_tree.Visible = true;
                cancel.Visible = true;
                reset_allparm_btn.Visible = true;
            }

            // hissu_chk runs on every exit, including when result is not N.
            hissu_chk();//読込ボタン表示チェック

        }

        /// <summary>
        /// Runs when the crosstab job exits and, through the SynchronizingObject set above, on the
        /// UI thread. It copies rootfolder\html\obrazo_crosstab.html to
        /// html\cross\obrazo_cross.html and to a per-run folder under html\temp, then deletes the
        /// source and shows the per-run copy in a Browse window. It then runs the Skipped program,
        /// whose exit goes to Process_Exited3. If obrazo_crosstab.html is missing, the first
        /// File.Copy throws.
        /// </summary>
        private void Process_Exited1(object sender, EventArgs e)

        {
            //出力ファイル incpgm.log と incpgm.lst を削除したい
            FileInfo LOG_file = new FileInfo("incpgm.log");

            if (LOG_file.Exists)
            {
                LOG_file.Delete();
            }

            FileInfo LST_file = new FileInfo("incpgm.lst");

            if (LST_file.Exists)
            {
                LST_file.Delete();
            }
            
            // The stamp comes from the submit time. A value shaped like yyyy/MM/dd HH:mm becomes
            // yyyyMMdd_HHmm, which is used in the per-run folder name.
            string datetime = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
            string rootfolder = Properties.Settings.Default.rootfolder;

            FileInfo html_curren = new FileInfo(String.Format("{0}\\obrazo_cross.html", rootfolder + "\\html\\cross"));

            // File.Copy without the overwrite flag throws when the target exists, so the old
            // obrazo_cross.html is removed first.
            if (html_curren.Exists)
            {
                html_curren.Delete();
            }



            File.Copy(rootfolder + @"\html\obrazo_crosstab.html", string.Format("{0}\\obrazo_cross.html", rootfolder + "\\html\\cross"));

            // CreateDirectory does nothing if the folder already exists. The copy into it has no
            // overwrite flag, so a repeated stamp makes the second File.Copy throw.
            Directory.CreateDirectory(string.Format(rootfolder + "\\html\\temp\\obrazo_cross_{0}", datetime));

            File.Copy(rootfolder + @"\html\obrazo_crosstab.html", string.Format(rootfolder + "\\html\\temp\\obrazo_cross_{0}\\CROSS_CROSSTAB.html", datetime));

            // The source is removed once both copies exist, so a later run starts without an old
            // obrazo_crosstab.html.
            File.Delete(rootfolder + @"\html\obrazo_crosstab.html");


            string address2;
            address2 = string.Format(rootfolder + "\\html\\temp\\obrazo_cross_{0}\\CROSS_CROSSTAB.html", datetime);

            Browse obrazo_cross = new Browse("表示", address2);

            // With disp_modal set to Y, the window is shown modelessly with the active form as
            // owner, and this handler continues at once. Any other value blocks in ShowDialog
            // until the window closes and then disposes it, so the Skipped job starts only after
            // that.
            if (Properties.Settings.Default.disp_modal == "Y")
            {
                //モードレス表示ではオーナーの表示が後ろでマスクされてしまう対策
                obrazo_cross.Owner = Form.ActiveForm;
 
                obrazo_cross.Show();   //モードレス
            }
            else
            {
                obrazo_cross.ShowDialog(); //モーダル
                obrazo_cross.Dispose(); //モーダルしかこないから廃棄する.
            }

            //補足　実行しました　

            // そして Skippedを送る

            string pgm_sai = "%put %str(Skipped)";
            //入力としてプログラムを設定
            string env = Environment.GetEnvironmentVariable("windir");
            // The report job has already exited when this runs, so pgm_sas can be overwritten with
            // the Skipped program.
            StreamWriter sw = new StreamWriter(pgm_sas.Text);
            sw.WriteLine(pgm_sai);
            sw.Close();

            //実行
            myEvent = event_DataReceived;
            Process p = new Process();
            p.StartInfo.FileName = submit_bat.Text; //これはバッチファイル　送りたいプログラムのフルパスもパラメータとして送る
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;

            p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
            p.Start();
            p.BeginOutputReadLine();
            p.EnableRaisingEvents = true;
            p.SynchronizingObject = this;
            // The exit goes to Process_Exited3, the same as on the declined path in
            // Process_Exited.
            p.Exited += new EventHandler(Process_Exited3);
        }

 

    }
}
