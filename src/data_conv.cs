/*
 * Builds, previews and runs a SAS program that copies one dataset in the data folder to a new one,
 * optionally converting chosen numeric variables to character and chosen character variables to
 * numeric, then appending statements the user types. Each input edit calls generate_code to
 * rebuild the program, then hissu_chk to recolour fields and choose which buttons show. The '...'
 * buttons run a helper program synchronously to list candidate variables; the same button,
 * relabelled 追加, copies the selections into its text box. submit_Click runs the program
 * asynchronously, and a timer, Process_Exited and the 中断 path track the run through hidden labels
 * and the output file's write time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO; // FileMode.OpenOrCreateにアクセスするために必要
using System.Diagnostics;
using WindowsFormsApplication1.Properties;

namespace WindowsFormsApplication1
{
    public class data_conv : Form
    {
        /// <summary>
        /// Static slot for a form instance. The 中断 branch of submit_Click stores the current form
        /// here before it opens the interrupt dialog, so other classes can reach the running screen
        /// through crossInstance.
        /// </summary>
        private static data_conv _crossInstance;
        /// <summary>
        /// Records whether the output folder already existed before submit_Click created it. Every
        /// path that deletes the folder after a failure or an interrupt checks that this is false,
        /// so a folder that held an earlier dataset is left in place.
        /// </summary>
        private bool outdata_existed;
        /// <summary>
        /// Public static accessor over _crossInstance. It is null until the 中断 branch of
        /// submit_Click assigns this form.
        /// </summary>
        public static data_conv crossInstance
        {
            get
            {
                return _crossInstance;
            }
            set
            {
                _crossInstance = value;
            }
        }

        // プロパティ(TextBoxのGetter/Setterを実現)
        public string textBoxText
        {
            // getter
            get
            {
                // Reads the hidden result label rather than a text box. submit_Click sets that
                // label to 'N' at run start; the 中断 branch kills processes only if it reads 'Y'
                // after the dialog closes, and Process_Exited reports completion only while it is
                // still 'N'.
                return result.Text;
            }
            // setter
            set
            {
                result.Text = value;
            }
        }

        // 子プロセスの出力をフォームのスレッドで処理するためのデリゲート
        public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);
        /// <summary>
        /// Assigned in submit_Click just before the batch process starts. process_DataReceived
        /// passes it to Invoke, so it must be set before any output line can arrive.
        /// </summary>
        public event MyEventHandler myEvent;

        /// <summary>
        /// Fills the helper paths from the root folder setting and restores the last inputs from
        /// settings. If the remembered input dataset file is gone, it clears the inputs that depend
        /// on it. It then hides the run-related controls and finishes with hissu_chk to set colours
        /// and visibility.
        /// </summary>
        public data_conv()
        {
            InitializeComponent();

            // Every path built in this form is this root folder plus a fixed suffix such as
            // \\data, \\pgm.sas or \\submit.bat.
            string rootfolder = Settings.Default.rootfolder;
            // Only the directory part of this macro file path is used later, as the mstore1
            // library for the stored macros.
            lblSASMACR.Text = Settings.Default.SASMACRFILE;
            datadir.Text = rootfolder + "\\data";
            pgm_sas.Text = rootfolder + "\\pgm.sas";
            submit_bat.Text = rootfolder + "\\submit.bat";

            // 前回の指定を復元
            data.Text = Settings.Default.data_conv_data;
            // These lines must come after data.Text. Setting data fires data_TextChanged, which
            // empties outdata and the variable boxes and resets maxcat to 50, so values assigned
            // earlier would be wiped. Each assignment here fires its own TextChanged handler,
            // which regenerates the code.
            outdata.Text = Settings.Default.data_conv_outdata;
            num_to_char.Text = Settings.Default.data_conv_num_to_char;
            char_to_num.Text = Settings.Default.data_conv_char_to_num;
            saspgm.Text = Settings.Default.data_conv_saspgm;
            maxcat.Text = Settings.Default.data_conv_maxcat;
            // disp_obs is a hidden label that holds the display row limit. The display buttons
            // read it to word their prompts.
            disp_obs.Text = Settings.Default.disp_obs;
            effectpct.Text = Settings.Default.data_conv_effectpct;
            // Selecting the saved value fires comboBox1_SelectedIndexChanged, which copies it back
            // into disp_obs and saves the settings again.
            comboBox1.SelectedItem = disp_obs.Text;
            // Setting Checked raises the CheckedChanged handler only when the value actually
            // changes. That handler writes the same value back to the settings and saves them.
            if (Settings.Default.varlabel_chk)
            {
                varlabel_chk.Checked = true;
            }
            else
            {
                varlabel_chk.Checked = false;
            }
            if (Settings.Default.vallabel_chk)
            {
                vallabel_chk.Checked = true;
            }
            else
            {
                vallabel_chk.Checked = false;
            }
            // disp_modal is stored as the string 'Y' or 'N', not as a bool like the two label
            // options above.
            if (Settings.Default.disp_modal == "Y")
            {
                disp_modal.Checked = true;
            }
            else
            {
                disp_modal.Checked = false;
            }

            // データが指定されていてそれが存在しない場合、以降のデータに関する項目を全て消去
            if (data.Text != "" && !System.IO.File.Exists(rootfolder + "\\data\\\\" + data.Text + "\\" + data.Text + Settings.Default.datatype))
            {
                // The remembered input dataset file no longer exists, so every remembered input
                // that depends on it is emptied. Clearing data also fires data_TextChanged.
                data.Text = "";
                outdata.Text = "";
                num_to_char.Text = "";
                char_to_num.Text = "";
                saspgm.Text = "";
                status.Text = "";
            }

            // These controls start hidden. hissu_chk, called below, shows submit and the display
            // buttons again when their conditions hold.
            status.Visible = false;
            submit.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            // textBox1 is the log pane. It receives warnings, errors and the streamed output of
            // the batch run.
            textBox1.Text = "";
            hissu_chk();
        }


        //  変数と変数ラベルで生成コード再作成
        internal void generate_code()
        {
            // Rebuilds the whole program from scratch on every call. codeparts[0] assigns the
            // indata and outdata libraries and puts outdata on the format search path.
            // codeparts[1] is the DATA step header, chosen by which conversion boxes are filled.
            // codeparts[2] is the user's statements, and codeparts[3] closes the step. The result
            // is written to the code label, to disp_code and to the textBox2 preview.
            code.Text = "";
            disp_code.Text = "";
            string renameg = "";
            string convg = "";
            string drop = "";
            string varlabel = "";
            string labelstate = "";
            string rename1 = "";
            string ifg = "";
            string varlabel1 = "";
            string labelstate1 = "";

            string rootfolder = Settings.Default.rootfolder;

            // Each dataset lives in a folder of its own name under data, holding a file of the
            // same name plus the datatype extension. The libname therefore points at that folder.
            string libindata = rootfolder + "\\data\\" + data.Text;
            string liboutdata = rootfolder + "\\data\\" + outdata.Text;

            string[] codeparts = new string[4];
            codeparts[0] = String.Format("libname indata \"{0}\";\r\n", libindata) +
                           String.Format("libname outdata \"{0}\";\r\n", liboutdata) +
                           "options nofmterr;\r\n" +
                           "libname library (outdata);\r\n";

            //  カタログをコピーしておく
            if (File.Exists(libindata + "\\formats" + Settings.Default.catalogtype))
            {
                // When the input folder has a formats catalog, it is copied to the output folder.
                // Since library is set to outdata, formats used by the copied data still resolve
                // there.
                codeparts[0] = codeparts[0] +
                               "proc catalog cat=indata.formats;copy out=outdata.formats;run;quit;\r\n";
            }

            // SASプログラムを作る
            if (num_to_char.Text == "" && char_to_num.Text == "")
            {
                // With no conversions, the step is a plain SET copy. The user's statements in
                // codeparts[2] run inside this same step.
                codeparts[1] = String.Format("data outdata.{0};\r\n", outdata.Text) +
                               String.Format("set indata.{0};\r\n", data.Text);

            }
            else if (num_to_char.Text != "" && char_to_num.Text == "")
            {
                // Names are separated by single spaces, as the 追加 step joins them. For 'a b' the
                // output option becomes rename=(_dummy_0=a _dummy_1=b). The step creates _dummy_0
                // and _dummy_1 as text and drops a and b. The rename is applied when the data is
                // written, so the converted variables take the original names.
                string[] varchar = num_to_char.Text.Split(' ');
                for (int i = 0; i < varchar.Length; i++)
                {
                    rename1 = String.Format("_dummy_{0}=", i) + varchar[i];
                    if (i == 0)
                    {
                        renameg = rename1;
                    }
                    else
                    {
                        renameg = renameg + " " + rename1;
                    }
                    // put(x,best12.) left-aligned turns the number into text. A missing value
                    // formats as '.', which is replaced by a blank so missing values stay missing
                    // as text.
                    ifg = String.Format(" _dummy_{0}=left(put({1},best12.));if _dummy_{0}='.' then _dummy_{0}='';\r\n", i, varchar[i]);
                    if (i == 0)
                    {
                        convg = ifg;
                    }
                    else
                    {
                        convg += ifg;
                    }
                    // The preceding data _null_ step reads only the first observation and stores
                    // each variable's label in macro variable _label_i. The value is empty when
                    // vlabel returns the bare name, that is, when the variable has no label.
                    varlabel1 = String.Format(" if vname({1}) ne vlabel({1}) then _labelvar=vlabel({1});else _labelvar='';\r\n call symput(\"_label_{0}\", _labelvar);\r\n", i, varchar[i]);
                    if (i == 0)
                    {
                        varlabel = varlabel1;
                    }
                    else
                    {
                        varlabel += varlabel1;
                    }
                    // Puts the stored label on the new variable, so a converted variable keeps its
                    // label after the rename.
                    labelstate1 = String.Format(" label _dummy_{0}=\"&_label_{0}\";\r\n", i, varchar[i]);
                    if (i == 0)
                    {
                        labelstate = labelstate1;
                    }
                    else
                    {
                        labelstate += labelstate1;
                    }
                    // Assigned on every pass with the same text, so after the loop it drops every
                    // listed original variable.
                    drop = "drop " + num_to_char.Text;
                }

                // The data _null_ step ends with its own run; before the second step starts. This
                // lets the &_label_i references resolve when the second step compiles; in a single
                // step they would not exist yet.
                codeparts[1] = "data _null_;" +
                               String.Format("set indata.{0}(obs=1);\r\n", data.Text) +
                               "length _labelvar $256;\r\n" + varlabel + ";run;\r\n" +
                               String.Format("data outdata.{0}(rename=({1}));\r\n", outdata.Text, renameg) +
                               String.Format("set indata.{0};\r\n", data.Text) +
                               convg + labelstate + drop + ";\r\n";
            }
            else if (num_to_char.Text == "" && char_to_num.Text != "")
            {
                // input(x,best12.) yields a numeric value, or missing when the text is not a
                // number.
                string[] varchar = char_to_num.Text.Split(' ');
                for (int i = 0; i < varchar.Length; i++)
                {
                    rename1 = String.Format("_dummy_{0}=", i) + varchar[i];
                    if (i == 0)
                    {
                        renameg = rename1;
                    }
                    else
                    {
                        renameg = renameg + " " + rename1;
                    }
                    ifg = String.Format(" _dummy_{0}=input({1},best12.);\r\n", i, varchar[i]);
                    if (i == 0)
                    {
                        convg = ifg;
                    }
                    else
                    {
                        convg += ifg;
                    }
                    varlabel1 = String.Format(" if vname({1}) ne vlabel({1}) then _labelvar=vlabel({1});else _labelvar='';\r\n call symput(\"_label_{0}\", _labelvar);\r\n", i, varchar[i]);
                    if (i == 0)
                    {
                        varlabel = varlabel1;
                    }
                    else
                    {
                        varlabel += varlabel1;
                    }
                    labelstate1 = String.Format(" label _dummy_{0}=\"&_label_{0}\";\r\n", i, varchar[i]);
                    if (i == 0)
                    {
                        labelstate = labelstate1;
                    }
                    else
                    {
                        labelstate += labelstate1;
                    }
                    drop = "drop " + char_to_num.Text;
                }
                codeparts[1] = "data _null_;" +
                               String.Format("set indata.{0}(obs=1);\r\n", data.Text) +
                               "length _labelvar $256;\r\n" + varlabel + ";run;\r\n" +
                               String.Format("data outdata.{0}(rename=({1}));\r\n", outdata.Text, renameg) +
                               String.Format("set indata.{0};\r\n", data.Text) +
                               convg + labelstate + drop + ";\r\n";


            }
            else if (num_to_char.Text != "" && char_to_num.Text != "")
            {
                // Both lists are numbered in one sequence, numeric names first. For num 'a' and
                // char 'b c' the code gets _dummy_0 from put(a), _dummy_1 from input(b), _dummy_2
                // from input(c), and drops a b c.
                string v_all = num_to_char.Text + " " + char_to_num.Text;
                string[] varchar = v_all.Split(' ');
                string[] num_varchar = num_to_char.Text.Split(' ');
                for (int i = 0; i < varchar.Length; i++)
                {
                    rename1 = String.Format("_dummy_{0}=", i) + varchar[i];
                    if (i == 0)
                    {
                        renameg = rename1;
                    }
                    else
                    {
                        renameg = renameg + " " + rename1;
                    }
                    // Indices below the count of numeric names take the put conversion. Because
                    // num_to_char is non-empty in this branch, index 0 always lands here and
                    // initialises convg.
                    if (i < num_varchar.Length)
                    {
                        ifg = String.Format(" _dummy_{0}=left(put({1},best12.));if _dummy_{0}='.' then _dummy_{0}='';\r\n", i, varchar[i]);
                        if (i == 0)
                        {
                            convg = ifg;
                        }
                        else
                        {
                            convg += ifg;
                        }
                    }
                    else
                    {
                        // Character-to-number entries always come after index 0 in this branch, so
                        // appending to convg is enough.
                        ifg = String.Format(" _dummy_{0}=input({1},best12.);\r\n", i, varchar[i]);
                        convg += ifg;
                    }
                    varlabel1 = String.Format(" if vname({1}) ne vlabel({1}) then _labelvar=vlabel({1});else _labelvar='';\r\n call symput(\"_label_{0}\", _labelvar);\r\n", i, varchar[i]);
                    if (i == 0)
                    {
                        varlabel = varlabel1;
                    }
                    else
                    {
                        varlabel += varlabel1;
                    }
                    labelstate1 = String.Format(" label _dummy_{0}=\"&_label_{0}\";\r\n", i, varchar[i]);
                    if (i == 0)
                    {
                        labelstate = labelstate1;
                    }
                    else
                    {
                        labelstate += labelstate1;
                    }
                    drop = "drop " + v_all;
                }

                codeparts[1] = "data _null_;" +
                               String.Format("set indata.{0}(obs=1);\r\n", data.Text) +
                               "length _labelvar $256;\r\n" + varlabel + ";run;\r\n" +
                               String.Format("data outdata.{0}(rename=({1}));\r\n", outdata.Text, renameg) +
                               String.Format("set indata.{0};\r\n", data.Text) +
                               convg + labelstate + drop + ";\r\n";

            }
            // The user's statements are placed after SET and before the closing run;, so they
            // execute inside the generated DATA step.
            codeparts[2] = saspgm.Text;
            codeparts[3] = "run;\r\n";
            // code and disp_code receive identical text. submit_Click writes code.Text to the
            // program file, and the memo step parses it.
            for (int n = 0; n <= 3; n++)
            {
                code.Text += codeparts[n];
                disp_code.Text += codeparts[n];
            }

            textBox2.Text = disp_code.Text;
        }


        // 実行ができるかどうかのチェック
        internal void hissu_chk()
        {
            // Derives colours and visibility from the data and outdata names and the files
            // present. Yellow means a required name is empty. Red means outdata equals data.
            // LightBlue means the output dataset exists and would be overwritten; White covers the
            // rest. submit is shown only when both names are set and outdata is not Red.
            string rootfolder = Settings.Default.rootfolder;
            data_btn.Visible = true;
            data.Visible = true;
            // 対象データが指定されていない場合
            if (data.Text == "")
            {
                data.BackColor = System.Drawing.Color.Yellow;
                outdata.Visible = false;
                // When outdata held text, clearing it here fires outdata_TextChanged. That handler
                // regenerates the code and calls hissu_chk again before this call continues.
                outdata.Text = "";
                num_to_char.Visible = false;
                num_to_char_btn.Visible = false;
                char_to_num.Visible = false;
                char_to_num_btn.Visible = false;
                saspgm.Visible = false;
                maxcat.Visible = false;
                effectpct.Visible = false;
            }
            else
            {
                data.BackColor = System.Drawing.Color.White;
                outdata.Visible = true;
                num_to_char.Visible = true;
                num_to_char_btn.Visible = true;
                char_to_num.Visible = true;
                char_to_num_btn.Visible = true;
                saspgm.Visible = true;
                maxcat.Visible = true;
                effectpct.Visible = true;
            }

            // 表示指定初期化
            if (System.IO.File.Exists(rootfolder + "\\data\\" + data.Text + "\\" + data.Text + Settings.Default.datatype))
            {
                // The display button for the input dataset appears only when its data file is
                // present.
                sasdisp_btn.Visible = true;
            }
            else
            {
                sasdisp_btn.Visible = false;
            }

            // 処理を実行するボタンの可視プロパティを設定する
            if (outdata.Text != "")
            {
                // An output name equal to the input is marked Red. The submit check below reads
                // that colour, so the colour itself is what blocks the run.
                if (outdata.Text == data.Text)
                {
                    outdata.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    if (System.IO.File.Exists(rootfolder + "\\data\\" + outdata.Text + "\\" + outdata.Text + Settings.Default.datatype))
                    {
                        outdata.BackColor = System.Drawing.Color.LightBlue;
                        // 表示ボタンを表示
                        sasdisp_btn2.Visible = true;

                        // Repaints at once so the new colour and the display button show
                        // immediately.
                        this.Refresh();
                    }
                    else
                    {
                        outdata.BackColor = System.Drawing.Color.White;
                        // 表示ボタンを不可視
                        sasdisp_btn2.Visible = false;
                    }

                }
            }
            else
            {
                outdata.BackColor = System.Drawing.Color.Yellow;
                // 表示ボタンを不可視
                sasdisp_btn2.Visible = false;
            }

            // 対象データと出力データが指定されていると処理を実行するためのボタンを可視にする
            if (data.Text != "" && outdata.Text != "" && outdata.BackColor != System.Drawing.Color.Red)
            {
                // Both names set and the output not marked as the input's name, so the run can
                // start.
                submit.Visible = true;
            }
            else
            {
                submit.Visible = false;
            }
            // 可視化
            reset_allparm_btn.Visible = true;
            cancel.Visible = true;
        }

        // 各項ボタンが押されたらその項以外のボタンを不可視にする（のでそれ以外のボタンが目にはいることはない）
        internal void otherbtn_invisible(Button pushbutton)
        {
            // Hides every action button except the one passed in. The conversion text boxes and
            // cancel are not touched. hissu_chk or the run handlers bring the other buttons back.
            data_btn.Visible = false;
            num_to_char_btn.Visible = false;
            char_to_num_btn.Visible = false;
            submit.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            // 押されたボタンだけを可視に戻す
            pushbutton.Visible = true;
        }


        //　　「全部クリア」を処理

        private void reset_allparm_btn_Click(object sender, System.EventArgs e)
        {
            // Clearing data fires data_TextChanged, which already clears the dependent boxes and
            // regenerates the code. The other lines cover fields that handler does not reset, such
            // as status and the log.
            data.Text = "";
            outdata.Text = "";
            num_to_char.Text = "";
            char_to_num.Text = "";
            saspgm.Text = "";
            status.Text = "";
            textBox1.Text = "";

            hissu_chk();
        }



        // 対象データの"..."ボタンが押されたときの処理
        private void data_btn_Click(object sender, System.EventArgs e)
        {
            // The current name is passed to the modal loaddata dialog through the selected_item1
            // setting, and the choice is read back from the same setting. If the dialog leaves it
            // unchanged, data keeps its value and no TextChanged fires.
            Settings.Default.selected_item1 = data.Text;
            using (loaddata form = new loaddata(' '))
            {
                form.ShowDialog();
            }
            data.Text = Settings.Default.selected_item1;
            hissu_chk();
        }

        // 処理対象データが変更された場合、変数リストと出力データをクリア
        private void data_TextChanged(object sender, EventArgs e)
        {
            // A new input dataset invalidates the output name, the chosen variables and the user
            // statements. maxcat goes back to 50.
            outdata.Text = "";
            num_to_char.Text = "";
            char_to_num.Text = "";
            saspgm.Text = "";
            maxcat.Text = "50";
            generate_code();
            hissu_chk();
        }

        // 出力データが指定されたときに、すでにデータ保存先に同じ名前のデータが存在している場合は上書き警告。対象データと同じ名前が指定されたらストップ。
        private void outdata_TextChanged(object sender, EventArgs e)
        {
            // Trimming inside TextChanged fires the event again when spaces were removed. The
            // nested call finds nothing left to trim, so it does not recurse further.
            outdata.Text = outdata.Text.Trim();
            sas_tools class1 = new sas_tools();
            class1.Sasname_chk(outdata);
            // 「追加」ボタンから「...」ボタンに変わる
            data_btn.Text = "...";
            // Any edit cancels a pending 追加 step by returning all three buttons to '...' and
            // hiding the variable list.
            num_to_char_btn.Text = "...";
            char_to_num_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
            generate_code();
            hissu_chk();

            //データ名＋拡張子
            string rootfolder = Settings.Default.rootfolder;

            // The Red colour from hissu_chk already blocks submit. This line only adds the
            // explanation to the log.
            if (outdata.Text == data.Text)
            {
                textBox1.AppendText("\r\n" + String.Format(" エラー: 出力データ名 {0}", outdata.Text) + " は対象データと異なる名前を指定して下さい! " + "\r\n");
                return;
            }

            // The existing output dataset will be replaced on the next run, so a warning goes to
            // the log.
            if (System.IO.File.Exists(rootfolder + "\\data\\" + outdata.Text + "\\" + outdata.Text + Settings.Default.datatype))
            {
                textBox1.AppendText("\r\n" + String.Format(" 注意: 保存データ名 {0}", outdata.Text) + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
            }
        }
        // 数値->文字変数に変換するボタンが押されたとき
        private void num_to_char_btn_Click(object sender, EventArgs e)
        {
            // Works in two phases selected by the button caption. With '...', it runs a helper
            // program that lists numeric variables suitable for conversion and fills the list.
            // With 追加, it copies the selected names into num_to_char. The generated code is
            // blanked until a later edit calls generate_code.
            code.Text = "";
            disp_code.Text = "";
            // クリックしたボタンのみ残して他のボタンを消す
            otherbtn_invisible(num_to_char_btn);

            // 生成したSASプログラムの読み込み先ディレクトリ
            string rootfolder = Settings.Default.rootfolder;


            // The list file is created empty before the helper runs, so the read below still finds
            // a file when the program writes nothing. It is deleted after reading.
            string vartxt = rootfolder + "\\num_to_char.txt";
            StreamWriter vartxtstream = System.IO.File.CreateText(vartxt);
            vartxtstream.Close();
            varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;

            // 処理対象データのディレクトリ
            string libindata = rootfolder + "\\data\\" + data.Text;

            if (num_to_char_btn.Text == "...")
            {
                // Sets the input library, points the stored-macro library at the folder of the
                // macro file, and sets macro variables. _specnum starts at 0, so no exclusion
                // applies unless something raises it.
                string setopt = "options nofmterr;\r\n" +
                                String.Format("libname data \"{0}\";\r\n", libindata) +
                                String.Format("libname mstore1 \"{0}\";\r\n" +
                                              "options mstored sasmstore=mstore1;" +
                                              "%let nonotes=no;%let language=JAPAN;" +
                                              "%let _specnum=0;\r\n", Path.GetDirectoryName(lblSASMACR.Text));
                // When some names are already chosen, they are passed to %dmt_specinfo1 before the
                // listing macro runs. Whenever _specnum is at least 1, the listing excludes every
                // name held in spc1 to spc&_specnum.
                if (num_to_char.Text != "")
                {
                    setopt += String.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)", data.Text, num_to_char.Text);
                }

                // Macro x2 lists numeric variables whose distinct values in the first 10000 rows
                // number no more than maxcat and are all whole or missing. With maxcat 50, a
                // variable holding 12 distinct integers is listed, while one containing 2.5 or 60
                // distinct values is not. Matches are written in varnum order as 'varnum name N
                // label'.
                string macro1 = "libname library (data);\r\n" +
                                String.Format("proc contents data=data.{0} noprint out=_contents(keep=name type label varnum where=(type=1));run;\r\n" +
                                              "%macro x2;" +
                                              "data _null_;" +
                                              "call symput(\"nvars\",compress(put(nobs,best12.)));\r\n" +
                                              "set _contents nobs=nobs;call symput(compress(\"name\"||put(_n_,best12.)),trim(name));run;\r\n", data.Text) +
                                String.Format("%if &nvars.>=1 %then %do;proc freq data=data.{0}(obs=10000);\r\n", data.Text) +
                                              "%do i=1 %to &nvars.;tables &&name&i/noprint out=out&i;%end;run;\r\n" +
                                String.Format("%let exist=0;%do i=1 %to &nvars.;data _null_;if nobs>{0} then do;call symput(\"chk&i\",\"0\");stop;end;\r\n",maxcat.Text) +
                                              "else do p=1 to nobs;set out&i nobs=nobs point=p;\r\n" +
                                              "if mod(&&name&i,1) not in (0 .) then do;call symput(\"chk&i\",\"0\");stop;end;end;\r\n" +
                                              "call symput(\"chk&i\",\"1\");call symput(\"exist\",\"1\");stop;run;%end;\r\n" +
                                              "data _varlist;set _contents;" +
                                              "%if &exist=1 %then %do;if upcase(name) in (%do i=1 %to &nvars.;%if &&chk&i=1 %then %do;%upcase(%str( \"%trim(&&name&i)\" ))%end;%end;);%end;%else %do;delete;%end;\r\n" +
                                              "%if &_specnum>=1 %then %do;if upcase(name) not in (%do i=1 %to &_specnum;%upcase(%str( \"%trim(&&spc&i)\" ))%end;);%end;\r\n" +
                                              String.Format("if type=1;type2='N';run;proc sort data=_varlist;by varnum;run;data _null_;set _varlist;file \"{0}\";put varnum name type2 label;run;%end;%mend x2;%x2", vartxt);

                string all = setopt + macro1;
                


                // コードを保存するファイルの作成
                StreamWriter pgm_sas_stream = new StreamWriter(pgm_sas.Text);
                // SAS言語で記述されたコードを逐次読み込み，文字コードを指定して変数生成する
                pgm_sas_stream.WriteLine(all);
                // クエリファイルを閉じる
                pgm_sas_stream.Close();

                // SASを実行
                ProcessStartInfo psi = new ProcessStartInfo();
                // Runs the batch file with no window and waits for it to exit, so the form does
                // not respond until the helper program finishes.
                psi.FileName = submit_bat.Text;
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi);
                p.WaitForExit();

                // （テキスト」を表示
                varlistBox.Visible = true;
                string str = "";
                System.Collections.ArrayList list = new System.Collections.ArrayList();

                // Three lists are filled together. varlistBox is the visible list, varlistBox1 a
                // hidden copy in file order, and varlistBox2 a hidden copy sorted by name. Each
                // ends with a [クリア] entry.
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();

                // 変数リストボックスが表示されたら、変数リストボックスをABC順に並び替えてみる（並び替えボタンを押すと定義順に戻るように）
                varlistBox2.Items.Clear();
                if (System.IO.File.Exists(vartxt))
                {
                    using (FileStream fs = new FileStream(vartxt, FileMode.Open,
                        FileAccess.Read, FileShare.ReadWrite))
                    {
                        // Read in the settings encoding, the same code page that submit_Click uses
                        // when it rewrites the program file.
                        using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding(Settings.Default.settei_encoding)))
                        {
                            while ((str = sr.ReadLine()) != null)
                            {
                                list.Add(str);
                            }
                        }
                        string[] sorted = new string[list.Count];
                        for (int i = 0; i < list.Count; i++)
                        {
                            varlistBox.Items.Add(list[i]);
                            varlistBox1.Items.Add(list[i]);
                            // Reads back the text just added, so sorted starts as a copy of the
                            // file-order list.
                            sorted[i] = varlistBox.Items[i].ToString();
                        }
                        varlistBox.Items.Add("[クリア]");
                        varlistBox1.Items.Add("[クリア]");
                        // Sorts on the second space-separated field, the variable name. '3 age N
                        // Age' sorts by 'age', so '5 bmi N' follows '3 age N'.
                        Array.Sort(sorted, (a, b) => string.Compare(a.Split(' ')[1], b.Split(' ')[1]));
                        for (int i = 0; i < list.Count; i++)
                        {
                            varlistBox2.Items.Add(sorted[i]);
                        }
                        varlistBox2.Items.Add("[クリア]");
                    }
                }
                else
                {
                            // Reached only if the list file is missing after the run. The lists
                            // then offer just the [クリア] entry.
                            varlistBox.Items.Add("[クリア]");
                            varlistBox1.Items.Add("[クリア]");
                            varlistBox2.Items.Add("[クリア]");

                }
                // ボタンを「追加」ボタンに変更し、tempファイルを削除する
                num_to_char_btn.Text = "追加";
                // The list file is removed once read. The next '...' click creates a new empty
                // one.
                System.IO.File.Delete(vartxt);
                // The list opens in definition order, so the sort button first offers name order.
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;
                varlistBox.Refresh();
                return;
            }
            // 数値->文字変数に変換するボタンが追加になっている場合
            else if (num_to_char_btn.Text == "追加")
            {
                // 選択した変数名を連結して、num_to_charテキストボックスに格納
                int point;
                // Each selected line has the form 'varnum name type label', and the name is the
                // text between the first and second spaces. '3 age N Age' gives 'age'. Selecting
                // [クリア] empties the box and stops the loop.
                string str, varname;
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    str = varlistBox.SelectedItems[i].ToString();
                    if (str == "[クリア]")
                    {
                        num_to_char.Text = "";
                        break;
                    }
                    point = str.IndexOf(" ");
                    string strn = str.Substring(point + 1);
                    point = strn.IndexOf(" ");
                    varname = strn.Substring(0, point);
                    // Names are joined with single spaces, the separator generate_code splits on.
                    // Each assignment fires num_to_char_TextChanged, which regenerates the code.
                    num_to_char.Text = num_to_char.Text == "" ? varname : num_to_char.Text + " " + varname;
                }

                // Returning to '...' makes the next click list the variables again.
                num_to_char_btn.Text = "...";
                varlistBox.Visible = false;
                hissu_chk();
                sort_btn.Visible = false;
            }

        }


        // 文字->数値変換するボタンが押されたとき
        // 変数数値化で「...」ボタンを押した場合，数値に変換できる文字型変数をみつけて，一覧ボックスに表示
        private void char_to_num_btn_Click(object sender, EventArgs e)
        {
            // Same two-phase flow as num_to_char_btn_Click, but for character variables that can
            // be read as numbers. The candidate test is driven by effectpct instead of maxcat.
            code.Text = "";
            disp_code.Text = "";
            // クリックしたボタンのみ残して他のボタンを消す
            otherbtn_invisible(char_to_num_btn);

            // 生成したSASプログラムの読み込み先ディレクトリ
            string rootfolder = Settings.Default.rootfolder;

            // This list file is also created empty beforehand and deleted after reading.
            string vartxt = rootfolder + "\\char_to_num.txt";
            StreamWriter vartxtstream = System.IO.File.CreateText(vartxt);
            vartxtstream.Close();
            varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;

            // 処理対象データのディレクトリ
            string libindata = rootfolder + "\\data\\" + data.Text;

            if (char_to_num_btn.Text == "...")
            {
                string setopt = "options nofmterr;\r\n" +
                                String.Format("libname data \"{0}\";\r\n", libindata) +
                                String.Format("libname mstore1 \"{0}\";\r\n" +
                                              "options mstored sasmstore=mstore1;" +
                                              "%let nonotes=no;%let language=JAPAN;" +
                                              "%let _specnum=0;\r\n", Path.GetDirectoryName(lblSASMACR.Text));
                if (char_to_num.Text != "")
                {
                    // As in the numeric case, names already chosen are passed to %dmt_specinfo1,
                    // and the listing skips the spc names when _specnum is at least 1.
                    setopt += String.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)", data.Text, char_to_num.Text);
                }

                // 文字型数値変換の操作性に影響
                string macro1 = "libname library (data);\r\n" +
                                String.Format("proc contents data=data.{0} noprint out=_contents(keep=name type label varnum where=(type=2));run;\r\n", data.Text) +
                                "proc sort data=_contents;by varnum;run;options errors=1;\r\n" +
                                "%macro x3;" +
                                "data _null_;call symput(\"nvars\",compress(put(nobs,best12.)));set _contents nobs=nobs;\r\n" +
                                "call symput(compress(\"name\"||put(_n_,best12.)),trim(name));run;%put &nvars &&name1;\r\n" +
                                String.Format("%if &nvars.>=1 %then %do;%let exist=0;data _null_;set data.{0}(obs=1000 keep=\r\n", data.Text) +
                                "%do i=1 %to &nvars.;%str( &&name&i )%end;) end=eee;array __char__ {*}%do i=1 %to &nvars.;%str( &&name&i )%end;%str(;)\r\n"+
                                "length __chk__1-__chk__&nvars. 8;array __chk__ {*} __chk__1-__chk__&nvars.;\r\n" +
                                "do i=1 to dim(__char__);if input(__char__{i},best12.) ne . then __chk__{i}+1;end;\r\n" +
                                "if eee then do;do i=1 to dim(__char__);__macname__=compress(\"chk\"||put(i,8.));\r\n" +
                                "if __chk__{i}/_n_>=" +
                                String.Format("{0}/100 then do;call symput(__macname__,\"1\");call symput(\"exist\",\"1\");end;\r\n",effectpct.Text)+
                                "else call symput(__macname__,\"0\");end;end;run;\r\n" +
                                "%if &exist=1 %then %do;data _varlist;set _contents;if upcase(name) in (\r\n" +
                                "%do i=1 %to &nvars.;%if &&chk&i=1 %then %do;%upcase(%str( \"%trim(&&name&i)\" ))%end;%end;);\r\n" +
                                "%if &_specnum>=1 %then %do;if upcase(name) not in (%do i=1 %to &_specnum;%upcase(%str( \"%trim(&&spc&i)\" ))%end;);%end;\r\n" +
                                String.Format("if type=2;type2='C';run;proc sort data=_varlist;by varnum;run;data _null_;set _varlist;file \"{0}\";put varnum name type2 label;run;%end;\r\n", vartxt) +
                                String.Format("%else %do;data _null_;file \"{0}\";put ' ';run;%end;%end;%mend x3;%x3\r\n", vartxt);

                // Macro x3 reads up to the first 1000 rows of the character variables. It counts,
                // per variable, the rows where input(value,best12.) is not missing, and keeps a
                // variable when that count divided by the rows read is at least effectpct/100.
                // With effectpct 90 and 1000 rows, 950 readable values give 0.95 and the variable
                // is kept. If none qualifies, the program writes a single blank line.
                string all = setopt + macro1;

                // コードを保存するファイルの作成
                StreamWriter pgm_sas_stream = new StreamWriter(pgm_sas.Text);
                // SAS言語で記述されたコードを逐次読み込み，文字コードを指定して変数生成する
                pgm_sas_stream.WriteLine(all);
                // クエリファイルを閉じる
                pgm_sas_stream.Close();
                // SASを実行
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = submit_bat.Text;
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi);
                // Blocks the form until the helper program exits, as in the numeric case.
                p.WaitForExit();

                // （テキスト」を表示
                varlistBox.Visible = true;
                string str = "";
                System.Collections.ArrayList list = new System.Collections.ArrayList();

                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();

                // 変数リストボックスが表示されたら、変数リストボックスをABC順に並び替えてみる（並び替えボタンを押すと定義順に戻るように）
                varlistBox2.Items.Clear();
                if (System.IO.File.Exists(vartxt))
                {
                    using (FileStream fs = new FileStream(vartxt, FileMode.Open,
                        FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding(Settings.Default.settei_encoding)))
                        {
                            while ((str = sr.ReadLine()) != null)
                            {
                                list.Add(str);
                            }
                        }
                        string[] sorted = new string[list.Count];
                        for (int i = 0; i < list.Count; i++)
                        {
                            varlistBox.Items.Add(list[i]);
                            varlistBox1.Items.Add(list[i]);
                            sorted[i] = varlistBox.Items[i].ToString();
                        }
                        varlistBox.Items.Add("[クリア]");
                        varlistBox1.Items.Add("[クリア]");
                        // Sorts by the name field. A blank line from x3 splits into two empty
                        // strings, so its key is empty and no index error occurs.
                        Array.Sort(sorted, (a, b) => string.Compare(a.Split(' ')[1], b.Split(' ')[1]));
                        for (int i = 0; i < list.Count; i++)
                        {
                            varlistBox2.Items.Add(sorted[i]);
                        }
                        varlistBox2.Items.Add("[クリア]");
                    }
                }
                else
                {
                    varlistBox.Items.Add("[クリア]");
                    varlistBox1.Items.Add("[クリア]");
                    varlistBox2.Items.Add("[クリア]");
                }
                // ボタンを「追加」ボタンに変更し、tempファイルを削除する
                char_to_num_btn.Text = "追加";
                System.IO.File.Delete(vartxt);
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;
                varlistBox.Refresh();
                return;
            }
            // 文字型数値変換で「追加」ボタンを押した場合，選択した変数を文字型数値変換のテキストフィールドに移動する
            else if (char_to_num_btn.Text == "追加")
            {
                // 選択した変数名を連結して、char_to_numテキストボックスに格納
                int point;
                string str, varname;
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    // The item is either a variable line or the blank line x3 writes when nothing
                    // qualifies. [クリア] empties the box and stops.
                    str = varlistBox.SelectedItems[i].ToString();
                    if (str == "[クリア]")
                    {
                        char_to_num.Text = "";
                        break;
                    }
                    point = str.IndexOf(" ");
                    string strn = str.Substring(point + 1);
                    point = strn.IndexOf(" ");
                    // For the blank line, the first space is at index 0, leaving an empty
                    // remainder with no further space. point is then -1 and the item is skipped
                    // instead of failing in Substring.
                    if (point < 0) continue;
                    varname = strn.Substring(0, point);
                    // Joined with single spaces. Each assignment fires char_to_num_TextChanged,
                    // which regenerates the code.
                    char_to_num.Text = char_to_num.Text == "" ? varname : char_to_num.Text + " " + varname;
                }
                char_to_num_btn.Text = "...";
                varlistBox.Visible = false;
                hissu_chk();
                sort_btn.Visible = false;
            }

        }

        // 数字→文字変数化対象をテキストボックスに直接入力した際の処理
        private void num_to_char_TextChanged(object sender, EventArgs e)
        {
            // Typing in the box directly abandons any pending 追加 step and rebuilds the code from
            // the new text.
            data_btn.Text = "...";
            num_to_char_btn.Text = "...";
            char_to_num_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
            generate_code();
            hissu_chk();
        }

        // 文字→数値化対象をテキストボックスに直接入力した際の処理
        private void char_to_num_TextChanged(object sender, EventArgs e)
        {
            // Same reset as for num_to_char, so both boxes leave the buttons in the '...' state
            // after an edit.
            data_btn.Text = "...";
            num_to_char_btn.Text = "...";
            char_to_num_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// The user statements become codeparts[2], so every edit regenerates the program and its
        /// preview.
        /// </summary>
        private void saspgm_TextChanged(object sender, EventArgs e)
        {
            data_btn.Text = "...";
            num_to_char_btn.Text = "...";
            char_to_num_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
            generate_code();
            hissu_chk();
        }

        // 実行ボタンが押されたときの処理
        private void submit_Click(object sender, System.EventArgs e)
        {
            // The caption picks the role. 実行 starts a run, and 中断, set by the timer one second
            // after a start, opens the interrupt flow.
            if (submit.Text == "実行")
            {
                // 中断したかどうかの判定用ラベルを初期化
                chuudan.Text = "N";

                // キャンセルボタンと他のボタンを不可視化
                cancel.Visible = false;
                otherbtn_invisible(submit);
                // 実行結果取得用ラベルの初期化
                result.Text = "N";

                // 生成したSASプログラムの読み込み先ディレクトリ
                string rootfolder = Settings.Default.rootfolder;

                // 指定内容を保存
                Settings.Default.data_conv_data = data.Text;
                // The inputs are saved before the run, so the constructor restores them next time
                // even if the run fails.
                Settings.Default.data_conv_outdata = outdata.Text;
                Settings.Default.data_conv_num_to_char = num_to_char.Text;
                Settings.Default.data_conv_char_to_num = char_to_num.Text;
                Settings.Default.data_conv_saspgm = saspgm.Text;
                Settings.Default.data_conv_maxcat = maxcat.Text;
                Settings.Default.data_conv_effectpct = effectpct.Text;
                Settings.Default.Save();

                //　出力先ディレクトリ指定
                string liboutdata = rootfolder + "\\data\\" + outdata.Text;

                // 出力先ディレクトリ作成
                outdata_existed = System.IO.Directory.Exists(liboutdata);
                // Creating the folder after testing it lets outdata_existed tell a folder made by
                // this run from one that was already there.
                System.IO.Directory.CreateDirectory(rootfolder + "\\data\\" + outdata.Text + "\\");

                // コードを保存するファイルの作成
                StreamWriter pgm_sas_stream = new StreamWriter(pgm_sas.Text);
                // SAS言語で記述されたコードを逐次読み込み，文字コードを指定して変数生成する
                if (Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE")) // WPS
                {
                    // Whether the log redirection prefix is added depends on the configured
                    // executable name. Only the non-matching branch prepends it.
                    pgm_sas_stream.WriteLine(this.code.Text);
                }
                else
                {
                    // filename foo terminal;proc printto log=foo new;run;\r\n を入れるのは、PRINTTOでSAS画面にログを出さないようにしないとログが拾えないため
                    pgm_sas_stream.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + this.code.Text);
                }
                // クエリファイルを閉じる
                pgm_sas_stream.Close();

                // 生成したSASプログラムを文字コード指定して読み込む
                StreamReader encoding = new StreamReader(pgm_sas.Text, System.Text.Encoding.GetEncoding("utf-8"));
                // The program is first written with StreamWriter's default UTF-8, then read back
                // as UTF-8 and rewritten in the settings encoding. The batch therefore reads the
                // file in that code page.
                string incp_text = encoding.ReadToEnd();
                encoding.Close();
                StreamWriter writer = new StreamWriter(
                pgm_sas.Text, false, System.Text.Encoding.GetEncoding(Settings.Default.settei_encoding));
                writer.Write(incp_text);
                writer.Close();

                // ここから実行
                textBox1.Text = "";

                // イベントハンドラをデリゲートにセットしてイベント処理に関連付ける
                myEvent = new MyEventHandler(this.event_DataReceived);

                // Standard output is redirected and read asynchronously. Each line raises
                // OutputDataReceived on a worker thread, and process_DataReceived forwards it to
                // the UI thread.
                Process p = new Process();
                p.StartInfo.FileName = submit_bat.Text;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
                p.Start();
                p.BeginOutputReadLine();


                // プロセスの終了時にイベントを発生させる
                p.EnableRaisingEvents = true;
                // Setting SynchronizingObject to this form makes Exited run on the UI thread, so
                // Process_Exited can touch controls directly.
                p.SynchronizingObject = this;
                p.Exited += new EventHandler(Process_Exited);

                // 「実行中です」を表示。同時に実行開始時間を保存する
                status.Visible = true;
                status.Text = "実行中です";
                // The start time is kept as text. Later it is compared with the output file's
                // write time and used to pick the process to kill.
                Submit_time.Text = p.StartTime.ToString();
                // Fallback write time for when the output file does not exist. Process_Exited
                // compares it with the start time in the same way as a real write time.
                Update0.Text = DateTime.Parse("2011/7/1 00:00:00").ToString();
                // chk '0' arms the first timer tick to turn the button into 中断.
                chk.Text = "0";

                // A new one-second timer is created for each run and calls timer1_Tick. After the
                // first tick, chk is '1' and later ticks change nothing.
                Timer myTimer = new Timer();
                myTimer.Tick += new EventHandler(timer1_Tick);
                myTimer.Interval = 1000;
                myTimer.Enabled = true;

                // Stays hidden until timer1_Tick shows it again with the 中断 caption.
                submit.Visible = false;
            }
            else if (submit.Text == "中断")
            {
                // Publishes this form through crossInstance before showing the dialog.
                crossInstance = this;
                // マクロ実行を中断して，異常終了させる
                chuudan.Text = "Y";
                data_conv_chudan.Instance.ShowDialog();

                // データを保存しているディレクトリ
                string rootfolder = Settings.Default.rootfolder;
                string liboutdata = rootfolder + "\\data\\" + outdata.Text;

                // Processes are killed only when result reads 'Y' after the dialog closes.
                // Otherwise this branch does nothing and the run continues.
                if (result.Text == "Y")
                {
                    foreach (System.Diagnostics.Process pc in System.Diagnostics.Process.GetProcessesByName(Settings.Default.exename))
                    {
                        // 実行開始時刻が一致するプロセスのみを終了させる
                        if (sas_tools.Started_by_submit(pc, Submit_time.Text))
                        {
                            pc.Kill();
                            pc.Close();
                        }
                    }

                    submit.Visible = false;
                    // 処理したデータを格納しているディレクトリ
                    string dscname2 = liboutdata + string.Format("\\{0}", outdata.Text) + Settings.Default.datatype;

                    if (System.IO.File.Exists(dscname2))
                    {
                        DateTime Update2 = System.IO.File.GetLastWriteTime(dscname2);
                        // A write time later than the start means the step finished before the
                        // kill. This is treated as success: with a 10:00:00 start and a 10:00:05
                        // write, the completion path below runs.
                        if (Update2 > DateTime.Parse(Submit_time.Text))
                        {
                            textBox1.AppendText("\r\n お知らせ: " + "実行が終了しました! " + "\r\n");
                            MessageBox.Show("実行が終了しました",
                                            "お知らせ",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                            status.Visible = true;
                            status.Text = "実行が終了しました";

                            // varlist.txt lists every variable of the new dataset in varnum order
                            // as 'varnum name N|C label'.
                            string varlistname = liboutdata + "\\varlist.txt";
                            string SettingOption = "options nofmterr;\r\n" +
                                                   String.Format("libname data \"{0}\";\r\n", liboutdata);

                            string macro1 = "libname library (data);\r\n" +
                                             String.Format("proc contents data=data.{0} noprint out=_contents(keep=name type label varnum);run;" +
                                                           "proc sort data=_contents;by varnum;run;\r\n", outdata.Text);
                            string macro2 = String.Format("data _null_;set _contents;if type=1 then type2='N';else type2='C';" +
                                                          "file '{0}';put varnum name type2 label;run;\r\n", varlistname);
                            // code、data：完全修飾されたSAS表名を指定する際に使用
                            string forsasmacro = SettingOption + macro1 + macro2;

                            // コードを保存するファイルの作成
                            StreamWriter pgm_sas_stream = new StreamWriter(pgm_sas.Text);
                            // SAS言語で記述されたコードを逐次読み込み，文字コードを指定して変数生成する
                            pgm_sas_stream.WriteLine(forsasmacro);
                            // クエリファイルを閉じる
                            pgm_sas_stream.Close();

                            // SASを実行
                            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                            psi.FileName = submit_bat.Text;
                            psi.CreateNoWindow = true;
                            psi.UseShellExecute = false;
                            System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi);
                            // Runs the contents listing synchronously before the memo and time
                            // files are written.
                            p.WaitForExit();

                            // WPSビューワ対応
                            FileInfo fi_log = new FileInfo("incpgm.log");
                            // These two files are looked up in the current working directory, not
                            // in the root folder.
                            if (fi_log.Exists)
                            {
                                fi_log.Delete();
                            }
                            FileInfo fi_lst = new FileInfo("incpgm.lst");
                            if (fi_lst.Exists)
                            {
                                fi_lst.Delete();
                            }

                            // 処理のメモ
                            int pos1 = code.Text.IndexOf(';');
                            // Skips the text up to the third semicolon of the generated code,
                            // which falls just after 'options nofmterr;'. The rest starts with the
                            // library line, loses any remaining 'options nofmterr;', and has its
                            // line breaks removed. It is saved with a [CONVDATA] prefix as a
                            // one-line memo.
                            int len1 = code.Text.Length - pos1;
                            string codetemp = code.Text.Substring(pos1 + 1, len1 - 1);
                            int pos2 = codetemp.IndexOf(';');
                            int len2 = codetemp.Length - pos2;
                            string codetemp2 = codetemp.Substring(pos2 + 1, len2 - 1);
                            int pos3 = codetemp2.IndexOf(';');
                            int len3 = codetemp2.Length - pos3;
                            string codetemp3 = codetemp2.Substring(pos3 + 1, len3 - 1);
                            string codetemp4 = "[CONVDATA] " + codetemp3;
                            codetemp4 = codetemp4.ToString().Replace("options nofmterr;", "");
                            codetemp4 = codetemp4.ToString().Replace("\r\n", "");
                            StreamWriter modelparm_stream = new StreamWriter(liboutdata + "\\memo.txt");
                            modelparm_stream.WriteLine(codetemp4);
                            modelparm_stream.Close();

                            // 更新時刻を保存しておく
                            StreamWriter outsas_stream_date = new StreamWriter(liboutdata + "\\datetime.txt");
                            // The dataset's write time is stored to the minute, for example
                            // '2000/01/02 03:04' in the pattern yyyy/MM/dd HH:mm.
                            outsas_stream_date.WriteLine(Update2.ToString("yyyy/MM/dd HH:mm"));
                            outsas_stream_date.Close();

                            MessageBox.Show(String.Format("データセット {0} を 分析データディレクトリ {1} に保存しました", outdata.Text, liboutdata),
                                            "お知らせ",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);

                            // ・「処理実行」ボタンの可視化
                            submit.Visible = true;
                            cancel.Visible = true;

                            if (System.IO.File.Exists(dscname2))
                            {
                                outdata.BackColor = System.Drawing.Color.LightBlue;
                                // ・「すでに存在します」、のような注意を促すメッセージを表示
                                textBox1.AppendText("\r\n" + String.Format(" 注意: 保存データ名 {0}", outdata.Text) + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
                                // 表示ボタンを表示
                                sasdisp_btn2.Visible = true;
                                this.Refresh();
                            }
                        }
                        else
                        {
                            // The data file exists but was not written after the start, so the run
                            // counts as interrupted.
                            textBox1.AppendText("\r\n お知らせ: " + "ユーザーリクエストにより実行を中断しました! " + "\r\n");
                            MessageBox.Show("実行を中断しました",
                                            "お知らせ",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                            status.Visible = true;
                            status.Text = "実行を中断しました";
                            try
                            {
                                // The output folder is removed only if this run created it. A
                                // failure to delete is reported, and the folder must then be
                                // removed by hand.
                                if (!outdata_existed && System.IO.Directory.Exists(Settings.Default.rootfolder + "\\data\\" + outdata.Text))
                                {
                                    System.IO.Directory.Delete(Settings.Default.rootfolder + "\\data\\" + outdata.Text,
                                                               true);
                                }
                            }
                            catch
                            {
                                MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", (Settings.Default.rootfolder + "\\data\\" + outdata.Text)),
                                 "エラー",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);

                            }
                        }
                    }
                    else
                    {
                        // No output file at all after the kill, which is also treated as an
                        // interrupt.
                        textBox1.AppendText("\r\n お知らせ: " + "ユーザーリクエストにより実行を中断しました! " + "\r\n");
                        MessageBox.Show("実行を中断しました",
                                        "お知らせ",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        status.Visible = true;
                        status.Text = "実行を中断しました";
                        try
                        {
                            if (!outdata_existed && System.IO.Directory.Exists(Settings.Default.rootfolder + "\\data\\" + outdata.Text))
                            {
                                System.IO.Directory.Delete(Settings.Default.rootfolder + "\\data\\" + outdata.Text,
                                                           true);
                            }
                        }
                        catch
                        {
                            MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", (Settings.Default.rootfolder + "\\data\\" + outdata.Text)),
                             "エラー",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error);

                        }

                    }
                    // The caption returns to 実行 only on the kill path. If result was not 'Y', the
                    // button keeps 中断.
                    submit.Text = "実行";
                    // 「処理実行」ボタンの可視化
                    submit.Visible = true;
                    cancel.Visible = true;

                    FileInfo fi0 = new FileInfo("incpgm.log");
                    if (fi0.Exists)
                    {
                        fi0.Delete();
                    }
                    FileInfo fi = new FileInfo("incpgm.lst");
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }


                    // SASを実行したときに作られた一時ファイルを削除
                    fi0 = new FileInfo(Settings.Default.rootfolder + "\\num_to_char.txt");
                    // Removes any variable-list files left in the root folder by the listing
                    // helpers.
                    if (fi0.Exists)
                    {
                        fi0.Delete();
                    }
                    fi0 = new FileInfo(Settings.Default.rootfolder + "\\char_to_num.txt");
                    if (fi0.Exists)
                    {
                        fi0.Delete();
                    }
                }
            }
        }




        // StandardOutputへの出力が行われた場合に呼び出される
        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // 子プロセスの出力行をTextBoxに追加
            textBox1.Text += e.Data + "\r\n";

            // 子プロセスの出力内容が表示されるようスクロールさせる
            textBox1.SelectionStart = textBox1.Text.Length;
            // Moves the caret to the end and scrolls, so the newest output line stays visible. The
            // final callback after the stream closes carries null Data and appends an empty line.
            textBox1.Focus();
            textBox1.ScrollToCaret();
        }
        // StandardOutputから行を読み込むたびに呼び出される
        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // Invoke runs myEvent on the UI thread and blocks this worker thread until the line
            // has been appended.
            Invoke(myEvent, new object[] { sender, e });
        }




        // プロセス終了時に呼び出される
        private void Process_Exited(object sender, EventArgs e)
        {
            // Runs on the UI thread because of SynchronizingObject. The dialog is disposed only
            // when an interrupt opened it. Reporting and cleanup happen only while result is still
            // 'N', meaning no kill was confirmed. hissu_chk runs in every case.
            if (chuudan.Text == "Y") // 中断してダイアログを可視化していたならば，終了時にダイアログを消去する
            {
                data_conv_chudan.Instance.Dispose();
            }
            // WPSビューワ対応
            FileInfo fi0 = new FileInfo("incpgm.log");
            if (fi0.Exists)
            {
                fi0.Delete();
            }
            FileInfo fi = new FileInfo("incpgm.lst");
            if (fi.Exists)
            {
                fi.Delete();
            }

            // コード生成したり出力したりするディレクトリ
            string rootfolder = Settings.Default.rootfolder;

            // After a confirmed kill, result is 'Y' and the 中断 branch of submit_Click has already
            // reported, so only hissu_chk runs.
            if (result.Text == "N")
            {
                submit.Visible = false;

                // ・「実行は正常に終了しました」というようなメッセージをポップアップ表示
                MessageBox.Show("実行が終了しました",
                                "お知らせ",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);


                // 状態として「実行が終了しました」を表示
                status.Text = "実行が終了しました";

                // 更新時刻が保存プロセス直後でなければ作成失敗とみなす
                string liboutdata = rootfolder + "\\data\\" + outdata.Text;
                // Full path of the output data file, whose write time decides success below.
                string dscname = liboutdata + "\\" + outdata.Text + Settings.Default.datatype;
                DateTime lastwrite;

                if (File.Exists(dscname))
                {
                    lastwrite = System.IO.File.GetLastWriteTime(dscname);
                }
                else
                {
                    // Without a data file, the fixed Update0 value stands in for the write time.
                    // The comparison below then decides between success and failure.
                    lastwrite = DateTime.Parse(Update0.Text);
                }

                // Success requires the data file to be written after the process started. A file
                // left from an earlier run has an older time and counts as a failure.
                if (lastwrite > DateTime.Parse(Submit_time.Text))
                {
                    string varlistname = liboutdata + "\\varlist.txt";
                    string SettingOption = "options nofmterr;\r\n" +
                                           String.Format("libname data \"{0}\";\r\n", liboutdata);

                    string macro1 = "libname library (data);\r\n" +
                                     String.Format("proc contents data=data.{0} noprint out=_contents(keep=name type label varnum);run;" +
                                                   "proc sort data=_contents;by varnum;run;\r\n", outdata.Text);
                    string macro2 = String.Format("data _null_;set _contents;if type=1 then type2='N';else type2='C';" +
                                                  "file '{0}';put varnum name type2 label;run;\r\n", varlistname);
                    // code、data：完全修飾されたSAS表名を指定する際に使用
                    string forsasmacro = SettingOption + macro1 + macro2;

                    // コードを保存するファイルの作成
                    StreamWriter pgm_sas_stream = new StreamWriter(pgm_sas.Text);
                    // SAS言語で記述されたコードを逐次読み込み，文字コードを指定して変数生成する
                    pgm_sas_stream.WriteLine(forsasmacro);
                    // クエリファイルを閉じる
                    pgm_sas_stream.Close();

                    // SASを実行
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = submit_bat.Text;
                    psi.CreateNoWindow = true;
                    psi.UseShellExecute = false;
                    System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi);
                    // The contents listing runs synchronously and writes varlist.txt before the
                    // memo.
                    p.WaitForExit();

                    // WPSビューワ対応
                    fi0 = new FileInfo("incpgm.log");
                    if (fi0.Exists)
                    {
                        fi0.Delete();
                    }
                    fi = new FileInfo("incpgm.lst");
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }


                    // SASを実行したときに作られた一時ファイルを削除
                    fi0 = new FileInfo(Settings.Default.rootfolder + "\\num_to_char.txt");
                    if (fi0.Exists)
                    {
                        fi0.Delete();
                    }
                    fi0 = new FileInfo(Settings.Default.rootfolder + "\\char_to_num.txt");
                    if (fi0.Exists)
                    {
                        fi0.Delete();
                    }

                    // 処理のメモ
                    int pos1 = code.Text.IndexOf(';');
                    // Same parsing as the interrupt path: the memo keeps the code after its third
                    // semicolon, with line breaks removed and a [CONVDATA] prefix.
                    int len1 = code.Text.Length - pos1;
                    string codetemp = code.Text.Substring(pos1 + 1, len1 - 1);
                    int pos2 = codetemp.IndexOf(';');
                    int len2 = codetemp.Length - pos2;
                    string codetemp2 = codetemp.Substring(pos2 + 1, len2 - 1);
                    int pos3 = codetemp2.IndexOf(';');
                    int len3 = codetemp2.Length - pos3;
                    string codetemp3 = codetemp2.Substring(pos3 + 1, len3 - 1);
                    string codetemp4 = "[CONVDATA] " + codetemp3;
                    codetemp4 = codetemp4.ToString().Replace("options nofmterr;", "");
                    codetemp4 = codetemp4.ToString().Replace("\r\n", "");
                    StreamWriter modelparm_stream = new StreamWriter(liboutdata + "\\memo.txt");
                    modelparm_stream.WriteLine(codetemp4);
                    modelparm_stream.Close();

                    // 更新時刻を保存しておく
                    StreamWriter outsas_stream_date = new StreamWriter(liboutdata + "\\datetime.txt");
                    // The stored time comes from the file's write time, not from the clock at
                    // exit.
                    outsas_stream_date.WriteLine(lastwrite.ToString("yyyy/MM/dd HH:mm"));
                    outsas_stream_date.Close();

                    MessageBox.Show(String.Format("データセット {0} を 分析データディレクトリ {1} に保存しました", outdata.Text, liboutdata),
                                    "お知らせ",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);

                    // ・「処理実行」ボタンの可視化
                    submit.Visible = true;
                    cancel.Visible = true;

                    if (System.IO.File.Exists(dscname))
                    {
                        outdata.BackColor = System.Drawing.Color.LightBlue;
                        // ・「すでに存在します」、のような注意を促すメッセージを表示
                        textBox1.AppendText("\r\n" + String.Format(" 注意: 保存データ名 {0}", outdata.Text) + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
                        // 表示ボタンを表示
                        sasdisp_btn2.Visible = true;
                        this.Refresh();
                    }
                }
                else
                {
                    // The data file was not written during this run. A folder created by the run
                    // is removed unless it had existed before.
                    MessageBox.Show(String.Format("データセット {0} を 分析データディレクトリ {1} に作成できませんでした", outdata.Text, liboutdata),
                                    "エラー",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    try
                    {
                        if (!outdata_existed && System.IO.Directory.Exists(Settings.Default.rootfolder + "\\data\\" + outdata.Text))
                        {
                            System.IO.Directory.Delete(Settings.Default.rootfolder + "\\data\\" + outdata.Text,
                                                       true);
                        }
                    }
                    catch
                    {
                        MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", (Settings.Default.rootfolder + "\\data\\" + outdata.Text)),
                         "エラー",
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Error);
                    }

                }
                // chk '1' keeps the still-running timer from turning the button back into 中断.
                chk.Text = "1";
                submit.Text = "実行";
                submit.Visible = true;
                cancel.Visible = true;
            }
            // Runs even after an interrupt, so colours and buttons match the files now present.
            hissu_chk();

        }
        // 「戻る」ボタンがクリックされた時の挙動
        private void cancel_Click(object sender, System.EventArgs e)
        {
            // While a variable list is open, 戻る only cancels the pending 追加 step; otherwise it
            // closes the form.
            if (varlistBox.Visible) // 変数追加ボタンを押して変数リストボックスが可視になっている場合は，それだけを不可視にする
            {
                data_btn.Text = "...";
                num_to_char_btn.Text = "...";
                char_to_num_btn.Text = "...";
                sort_btn.Visible = false;
                varlistBox.Visible = false;
                hissu_chk();
            }
            else // それ以外は「戻る」クリック時に画面を閉じる
            {
                this.Close();
            }
        }

        // 並び替えボタン
        private void sort_btn_Click(object sender, EventArgs e)
        {
            // Copies the hidden lists item by item into the visible one. All three were filled
            // together with the same count, so indexes line up. Replacing items drops the current
            // selection.
            if (sort_btn.Text == "ABC順に並べ替え")
            {
                for (int i = 0; i < varlistBox.Items.Count; i++)
                {
                    varlistBox.Items[i] = varlistBox2.Items[i];
                }
                sort_btn.Text = "定義順に並べ替え";
            }
            else
            {
                for (int i = 0; i < varlistBox.Items.Count; i++)
                {
                    varlistBox.Items[i] = varlistBox1.Items[i];
                }
                sort_btn.Text = "ABC順に並べ替え";
            }
        }

        // SAS表示ボタン
        private void sasdisp_btn_Click(object sender, EventArgs e)
        {
            // 表示するデータ件数を確認
            DialogResult result;
            // 'MAX' asks about all rows; any other value is shown as the number of leading rows.
            if (disp_obs.Text == "MAX")
            {
                result = MessageBox.Show("コンテンツ情報と" +
                                         "全件のデータを表示しますか？",
                                         "確認",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Question);
            }
            else
            {
                result = MessageBox.Show("コンテンツ情報と" +
                                         String.Format("最初の {0} 件のデータを表示しますか？", disp_obs.Text),
                                         "確認",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Question);
            }
            if (result == DialogResult.Yes)
            {
                sas_tools file = new sas_tools();
                // The dataset is addressed relative to the root folder as data\\name.
                file.Sasdisp("data\\" + data.Text, data.Text, "Y");
            }
        }

        // SAS表示ボタン2---出力データの表示
        private void sasdisp_btn2_Click(object sender, EventArgs e)
        {
            // 表示するデータ件数を確認
            DialogResult result;
            if (disp_obs.Text == "MAX")
            {
                result = MessageBox.Show("コンテンツ情報と" +
                                         "全件のデータを表示しますか？",
                                         "確認",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Question);
            }
            else
            {
                result = MessageBox.Show("コンテンツ情報と" +
                                         String.Format("最初の {0} 件のデータを表示しますか？", disp_obs.Text),
                                         "確認",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Question);
            }
            if (result == DialogResult.Yes)
            {
                sas_tools file = new sas_tools();
                // Same display as sasdisp_btn_Click, but for the output dataset.
                file.Sasdisp("data\\" + outdata.Text, outdata.Text, "Y");
            }
        }

        // 経過時間を計測
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Fires only once per run. It swaps the hidden submit button to 中断 and shows it, and
            // chk '1' makes later ticks do nothing.
            if (chk.Text == "0")
            {
                // 実行ボタンを中断ボタンに変更
                submit.Text = "中断";
                chk.Text = "1";
                // このボタンを可視化
                submit.Visible = true;
            }
        }

        /// <summary>
        /// A changed threshold makes any shown candidate list stale, so the list is hidden and the
        /// buttons return to '...' for a fresh listing.
        /// </summary>
        private void effectpct_SelectedIndexChanged(object sender, EventArgs e)
        {
            data_btn.Text = "...";
            num_to_char_btn.Text = "...";
            char_to_num_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
        }

        /// <summary>
        /// maxcat changes the numeric candidate test, so a shown list is discarded in the same way.
        /// </summary>
        private void maxcat_SelectedIndexChanged(object sender, EventArgs e)
        {
            data_btn.Text = "...";
            num_to_char_btn.Text = "...";
            char_to_num_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires on every selection, including the one made in the constructor, and saves the
            // settings each time.
            disp_obs.Text = comboBox1.SelectedItem.ToString();
            Settings.Default.disp_obs = disp_obs.Text;
            Settings.Default.Save();
        }

        private void varlabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            // Each option is saved as soon as it changes. The display helpers presumably read it
            // from settings rather than from this form.
            if (varlabel_chk.Checked)
            {
                Settings.Default.varlabel_chk = true;
            }
            else
            {
                Settings.Default.varlabel_chk = false;
            }
            Settings.Default.Save();
        }

        private void vallabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            if (vallabel_chk.Checked)
            {
                Settings.Default.vallabel_chk = true;
            }
            else
            {
                Settings.Default.vallabel_chk = false;
            }
            Settings.Default.Save();
        }

        private void disp_modal_CheckedChanged(object sender, EventArgs e)
        {
            if (disp_modal.Checked)
            {
                // Stored as the string 'Y' or 'N', matching the constructor's test.
                Settings.Default.disp_modal = "Y";
            }
            else
            {
                Settings.Default.disp_modal = "N";
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// Container for designer components such as timer1. Dispose releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the TextChanged, Click and CheckedChanged handlers, which
        /// is why the constructor's assignments after this call already fire them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.process1 = new System.Diagnostics.Process();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chk = new System.Windows.Forms.Label();
            this.result = new System.Windows.Forms.Label();
            this.sasdisp_btn2 = new System.Windows.Forms.Button();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.reset_allparm_btn = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.modeldir = new System.Windows.Forms.TextBox();
            this.chuudan = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.Update0 = new System.Windows.Forms.Label();
            this.Submit_time = new System.Windows.Forms.Label();
            this.lblSASMACR = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.status = new System.Windows.Forms.Label();
            this.varlistBox = new System.Windows.Forms.ListBox();
            this.data_btn = new System.Windows.Forms.Button();
            this.disp_code = new System.Windows.Forms.Label();
            this.htmldir = new System.Windows.Forms.TextBox();
            this.datadir = new System.Windows.Forms.TextBox();
            this.pgm_sas = new System.Windows.Forms.TextBox();
            this.submit_bat = new System.Windows.Forms.TextBox();
            this.cancel = new System.Windows.Forms.Button();
            this.submit = new System.Windows.Forms.Button();
            this.code = new System.Windows.Forms.Label();
            this.outdata = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.data = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.num_to_char_btn = new System.Windows.Forms.Button();
            this.num_to_char = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.char_to_num_btn = new System.Windows.Forms.Button();
            this.char_to_num = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.saspgm = new System.Windows.Forms.TextBox();
            this.sort_btn = new System.Windows.Forms.Button();
            this.varlistBox2 = new System.Windows.Forms.ListBox();
            this.varlistBox1 = new System.Windows.Forms.ListBox();
            this.disp_obs = new System.Windows.Forms.Label();
            this.maxcat = new System.Windows.Forms.ComboBox();
            this.effectpct = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.varlabel_chk = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.vallabel_chk = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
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
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(563, 10);
            this.chk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(23, 12);
            this.chk.TabIndex = 564;
            this.chk.Text = "chk";
            this.chk.Visible = false;
            // 
            // result
            // 
            this.result.AutoSize = true;
            this.result.Location = new System.Drawing.Point(564, 23);
            this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(34, 12);
            this.result.TabIndex = 563;
            this.result.Text = "result";
            this.result.Visible = false;
            // 
            // sasdisp_btn2
            // 
            this.sasdisp_btn2.Location = new System.Drawing.Point(179, 82);
            this.sasdisp_btn2.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn2.Name = "sasdisp_btn2";
            this.sasdisp_btn2.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn2.TabIndex = 8;
            this.sasdisp_btn2.Text = "表示";
            this.sasdisp_btn2.UseVisualStyleBackColor = true;
            this.sasdisp_btn2.Click += new System.EventHandler(this.sasdisp_btn2_Click);
            // 
            // sasdisp_btn
            // 
            this.sasdisp_btn.Location = new System.Drawing.Point(226, 60);
            this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn.Name = "sasdisp_btn";
            this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn.TabIndex = 5;
            this.sasdisp_btn.Text = "表示";
            this.sasdisp_btn.UseVisualStyleBackColor = true;
            this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
            // 
            // reset_allparm_btn
            // 
            this.reset_allparm_btn.Location = new System.Drawing.Point(722, 19);
            this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
            this.reset_allparm_btn.TabIndex = 1;
            this.reset_allparm_btn.Text = "入力指定のリセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(9, 476);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 12);
            this.label6.TabIndex = 29;
            this.label6.Text = "[ログ]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(9, 318);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "[生成コード]";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(9, 63);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "対象データ";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(338, 10);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(153, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "データ加工";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // modeldir
            // 
            this.modeldir.Location = new System.Drawing.Point(810, 410);
            this.modeldir.Margin = new System.Windows.Forms.Padding(2);
            this.modeldir.Name = "modeldir";
            this.modeldir.Size = new System.Drawing.Size(28, 19);
            this.modeldir.TabIndex = 542;
            this.modeldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.modeldir.Visible = false;
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(812, 430);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 538;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(9, 331);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(619, 121);
            this.textBox2.TabIndex = 24;
            this.textBox2.Text = "textBox2";
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(762, 430);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 536;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(694, 430);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 26;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // lblSASMACR
            // 
            this.lblSASMACR.AutoSize = true;
            this.lblSASMACR.Location = new System.Drawing.Point(792, 410);
            this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSASMACR.Name = "lblSASMACR";
            this.lblSASMACR.Size = new System.Drawing.Size(15, 12);
            this.lblSASMACR.TabIndex = 534;
            this.lblSASMACR.Text = "??";
            this.lblSASMACR.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(9, 489);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(842, 126);
            this.textBox1.TabIndex = 30;
            this.textBox1.Text = "textBox1";
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(645, 430);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 532;
            this.status.Text = "status";
            // 
            // varlistBox
            // 
            this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.HorizontalScrollbar = true;
            this.varlistBox.ItemHeight = 12;
            this.varlistBox.Location = new System.Drawing.Point(643, 80);
            this.varlistBox.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.Size = new System.Drawing.Size(209, 316);
            this.varlistBox.TabIndex = 20;
            // 
            // data_btn
            // 
            this.data_btn.Location = new System.Drawing.Point(167, 60);
            this.data_btn.Margin = new System.Windows.Forms.Padding(2);
            this.data_btn.Name = "data_btn";
            this.data_btn.Size = new System.Drawing.Size(45, 20);
            this.data_btn.TabIndex = 4;
            this.data_btn.Text = "...";
            this.data_btn.UseVisualStyleBackColor = true;
            this.data_btn.Click += new System.EventHandler(this.data_btn_Click);
            // 
            // disp_code
            // 
            this.disp_code.AutoSize = true;
            this.disp_code.Location = new System.Drawing.Point(745, 410);
            this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_code.Name = "disp_code";
            this.disp_code.Size = new System.Drawing.Size(40, 12);
            this.disp_code.TabIndex = 528;
            this.disp_code.Text = "???????";
            this.disp_code.Visible = false;
            // 
            // htmldir
            // 
            this.htmldir.Location = new System.Drawing.Point(724, 407);
            this.htmldir.Margin = new System.Windows.Forms.Padding(2);
            this.htmldir.Name = "htmldir";
            this.htmldir.Size = new System.Drawing.Size(18, 19);
            this.htmldir.TabIndex = 527;
            this.htmldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\html\r\n";
            this.htmldir.Visible = false;
            // 
            // datadir
            // 
            this.datadir.Location = new System.Drawing.Point(647, 404);
            this.datadir.Margin = new System.Windows.Forms.Padding(2);
            this.datadir.Name = "datadir";
            this.datadir.Size = new System.Drawing.Size(28, 19);
            this.datadir.TabIndex = 526;
            this.datadir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.datadir.Visible = false;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(680, 404);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(18, 19);
            this.pgm_sas.TabIndex = 525;
            this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(696, 407);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(25, 19);
            this.submit_bat.TabIndex = 524;
            this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(782, 450);
            this.cancel.Margin = new System.Windows.Forms.Padding(2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 28;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(680, 450);
            this.submit.Margin = new System.Windows.Forms.Padding(2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 27;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(409, 331);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(10, 12);
            this.code.TabIndex = 521;
            this.code.Text = "?";
            this.code.Visible = false;
            // 
            // outdata
            // 
            this.outdata.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.outdata.Location = new System.Drawing.Point(74, 82);
            this.outdata.Margin = new System.Windows.Forms.Padding(2);
            this.outdata.MaxLength = 32;
            this.outdata.Name = "outdata";
            this.outdata.Size = new System.Drawing.Size(93, 19);
            this.outdata.TabIndex = 7;
            this.outdata.TextChanged += new System.EventHandler(this.outdata_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(9, 85);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "出力データ";
            // 
            // data
            // 
            this.data.BackColor = System.Drawing.Color.White;
            this.data.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.data.Location = new System.Drawing.Point(74, 60);
            this.data.Margin = new System.Windows.Forms.Padding(2);
            this.data.MaxLength = 32;
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.Size = new System.Drawing.Size(93, 19);
            this.data.TabIndex = 3;
            this.data.TextChanged += new System.EventHandler(this.data_TextChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label33.Location = new System.Drawing.Point(9, 107);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(122, 12);
            this.label33.TabIndex = 9;
            this.label33.Text = "数値→文字変数に変換";
            // 
            // num_to_char_btn
            // 
            this.num_to_char_btn.Location = new System.Drawing.Point(326, 104);
            this.num_to_char_btn.Margin = new System.Windows.Forms.Padding(2);
            this.num_to_char_btn.Name = "num_to_char_btn";
            this.num_to_char_btn.Size = new System.Drawing.Size(45, 20);
            this.num_to_char_btn.TabIndex = 11;
            this.num_to_char_btn.Text = "...";
            this.num_to_char_btn.UseVisualStyleBackColor = true;
            this.num_to_char_btn.Click += new System.EventHandler(this.num_to_char_btn_Click);
            // 
            // num_to_char
            // 
            this.num_to_char.BackColor = System.Drawing.Color.White;
            this.num_to_char.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.num_to_char.Location = new System.Drawing.Point(134, 104);
            this.num_to_char.Margin = new System.Windows.Forms.Padding(2);
            this.num_to_char.Name = "num_to_char";
            this.num_to_char.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.num_to_char.Size = new System.Drawing.Size(192, 19);
            this.num_to_char.TabIndex = 10;
            this.num_to_char.TextChanged += new System.EventHandler(this.num_to_char_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(9, 129);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "文字→数値変数に変換";
            // 
            // char_to_num_btn
            // 
            this.char_to_num_btn.Location = new System.Drawing.Point(326, 126);
            this.char_to_num_btn.Margin = new System.Windows.Forms.Padding(2);
            this.char_to_num_btn.Name = "char_to_num_btn";
            this.char_to_num_btn.Size = new System.Drawing.Size(45, 20);
            this.char_to_num_btn.TabIndex = 16;
            this.char_to_num_btn.Text = "...";
            this.char_to_num_btn.UseVisualStyleBackColor = true;
            this.char_to_num_btn.Click += new System.EventHandler(this.char_to_num_btn_Click);
            // 
            // char_to_num
            // 
            this.char_to_num.BackColor = System.Drawing.Color.White;
            this.char_to_num.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.char_to_num.Location = new System.Drawing.Point(134, 126);
            this.char_to_num.Margin = new System.Windows.Forms.Padding(2);
            this.char_to_num.Name = "char_to_num";
            this.char_to_num.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.char_to_num.Size = new System.Drawing.Size(192, 19);
            this.char_to_num.TabIndex = 15;
            this.char_to_num.TextChanged += new System.EventHandler(this.char_to_num_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(9, 152);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(222, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "変数作成・変換，条件抽出SASステートメント";
            // 
            // saspgm
            // 
            this.saspgm.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.saspgm.Location = new System.Drawing.Point(9, 168);
            this.saspgm.Margin = new System.Windows.Forms.Padding(2);
            this.saspgm.Multiline = true;
            this.saspgm.Name = "saspgm";
            this.saspgm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.saspgm.Size = new System.Drawing.Size(619, 146);
            this.saspgm.TabIndex = 22;
            this.saspgm.TextChanged += new System.EventHandler(this.saspgm_TextChanged);
            // 
            // sort_btn
            // 
            this.sort_btn.Location = new System.Drawing.Point(643, 58);
            this.sort_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sort_btn.Name = "sort_btn";
            this.sort_btn.Size = new System.Drawing.Size(208, 22);
            this.sort_btn.TabIndex = 19;
            this.sort_btn.Text = "sort_btn";
            this.sort_btn.UseVisualStyleBackColor = true;
            this.sort_btn.Click += new System.EventHandler(this.sort_btn_Click);
            // 
            // varlistBox2
            // 
            this.varlistBox2.FormattingEnabled = true;
            this.varlistBox2.ItemHeight = 12;
            this.varlistBox2.Location = new System.Drawing.Point(466, 80);
            this.varlistBox2.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox2.Name = "varlistBox2";
            this.varlistBox2.Size = new System.Drawing.Size(69, 16);
            this.varlistBox2.TabIndex = 575;
            this.varlistBox2.Visible = false;
            // 
            // varlistBox1
            // 
            this.varlistBox1.FormattingEnabled = true;
            this.varlistBox1.ItemHeight = 12;
            this.varlistBox1.Location = new System.Drawing.Point(397, 80);
            this.varlistBox1.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox1.Name = "varlistBox1";
            this.varlistBox1.Size = new System.Drawing.Size(66, 16);
            this.varlistBox1.TabIndex = 574;
            this.varlistBox1.Visible = false;
            // 
            // disp_obs
            // 
            this.disp_obs.AutoSize = true;
            this.disp_obs.Location = new System.Drawing.Point(518, 10);
            this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_obs.Name = "disp_obs";
            this.disp_obs.Size = new System.Drawing.Size(48, 12);
            this.disp_obs.TabIndex = 623;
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
            "100",
            "150",
            "200",
            "250",
            "300",
            "350",
            "400",
            "450",
            "500",
            "1000"});
            this.maxcat.Location = new System.Drawing.Point(581, 104);
            this.maxcat.Margin = new System.Windows.Forms.Padding(2);
            this.maxcat.Name = "maxcat";
            this.maxcat.Size = new System.Drawing.Size(58, 20);
            this.maxcat.TabIndex = 13;
            this.maxcat.SelectedIndexChanged += new System.EventHandler(this.maxcat_SelectedIndexChanged);
            // 
            // effectpct
            // 
            this.effectpct.FormattingEnabled = true;
            this.effectpct.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "85",
            "90",
            "95",
            "99",
            "99.5",
            "99.9",
            "100"});
            this.effectpct.Location = new System.Drawing.Point(581, 126);
            this.effectpct.Margin = new System.Windows.Forms.Padding(2);
            this.effectpct.Name = "effectpct";
            this.effectpct.Size = new System.Drawing.Size(58, 20);
            this.effectpct.TabIndex = 18;
            this.effectpct.SelectedIndexChanged += new System.EventHandler(this.effectpct_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(375, 130);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(207, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "最初の1,000件中の最小有効件数割合％";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(375, 109);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(187, 24);
            this.label3.TabIndex = 12;
            this.label3.Text = "最初の10,000件中の値の種類数上限\r\n\r\n";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.disp_modal);
            this.panel2.Controls.Add(this.varlabel_chk);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.vallabel_chk);
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Location = new System.Drawing.Point(74, 455);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(586, 30);
            this.panel2.TabIndex = 25;
            // 
            // disp_modal
            // 
            this.disp_modal.AutoSize = true;
            this.disp_modal.Location = new System.Drawing.Point(457, 8);
            this.disp_modal.Margin = new System.Windows.Forms.Padding(2);
            this.disp_modal.Name = "disp_modal";
            this.disp_modal.Size = new System.Drawing.Size(115, 16);
            this.disp_modal.TabIndex = 512;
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
            this.varlabel_chk.TabIndex = 2;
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
            this.label10.TabIndex = 0;
            this.label10.Text = "表示するデータ件数の上限";
            // 
            // vallabel_chk
            // 
            this.vallabel_chk.AutoSize = true;
            this.vallabel_chk.Location = new System.Drawing.Point(352, 8);
            this.vallabel_chk.Margin = new System.Windows.Forms.Padding(2);
            this.vallabel_chk.Name = "vallabel_chk";
            this.vallabel_chk.Size = new System.Drawing.Size(98, 16);
            this.vallabel_chk.TabIndex = 3;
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
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // data_conv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(860, 626);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.effectpct);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.maxcat);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.varlistBox2);
            this.Controls.Add(this.varlistBox1);
            this.Controls.Add(this.sort_btn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.saspgm);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.char_to_num_btn);
            this.Controls.Add(this.char_to_num);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.num_to_char_btn);
            this.Controls.Add(this.num_to_char);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.result);
            this.Controls.Add(this.sasdisp_btn2);
            this.Controls.Add(this.sasdisp_btn);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.modeldir);
            this.Controls.Add(this.chuudan);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.Update0);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.lblSASMACR);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.status);
            this.Controls.Add(this.varlistBox);
            this.Controls.Add(this.data_btn);
            this.Controls.Add(this.disp_code);
            this.Controls.Add(this.htmldir);
            this.Controls.Add(this.datadir);
            this.Controls.Add(this.pgm_sas);
            this.Controls.Add(this.submit_bat);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.submit);
            this.Controls.Add(this.code);
            this.Controls.Add(this.outdata);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.data);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "data_conv";
            this.Text = "データ加工 指定画面";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Diagnostics.Process process1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox saspgm;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button char_to_num_btn;
        private System.Windows.Forms.TextBox char_to_num;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button num_to_char_btn;
        private System.Windows.Forms.TextBox num_to_char;
        /// <summary>
        /// Hidden run flag. '0' after a start lets the first timer tick show 中断, and '1' makes
        /// later ticks do nothing.
        /// </summary>
        private System.Windows.Forms.Label chk;
        /// <summary>
        /// Hidden result flag: 'N' at run start, 'Y' when the interrupt is confirmed. It is also
        /// reached through textBoxText.
        /// </summary>
        private System.Windows.Forms.Label result;
        private System.Windows.Forms.Button sasdisp_btn2;
        private System.Windows.Forms.Button sasdisp_btn;
        private System.Windows.Forms.Button reset_allparm_btn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.TextBox modeldir;
        /// <summary>
        /// Hidden interrupt marker: 'N' at run start, 'Y' once 中断 is pressed. Process_Exited reads
        /// it to dispose the dialog.
        /// </summary>
        private System.Windows.Forms.Label chuudan;
        private System.Windows.Forms.TextBox textBox2;
        /// <summary>
        /// Hidden fallback write time, used when the output data file is missing at process exit.
        /// </summary>
        private System.Windows.Forms.Label Update0;
        /// <summary>
        /// Hidden start time of the batch process, as text. It is parsed back for the success test
        /// and used to choose the process to kill.
        /// </summary>
        private System.Windows.Forms.Label Submit_time;
        private System.Windows.Forms.Label lblSASMACR;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label status;
        private System.Windows.Forms.ListBox varlistBox;
        private System.Windows.Forms.Button data_btn;
        /// <summary>
        /// Hidden mirror of the generated program, copied to the textBox2 preview.
        /// </summary>
        private System.Windows.Forms.Label disp_code;
        private System.Windows.Forms.TextBox htmldir;
        private System.Windows.Forms.TextBox datadir;
        /// <summary>
        /// Path of the program file. Every run, including the listing helpers, overwrites it before
        /// starting submit_bat.
        /// </summary>
        private System.Windows.Forms.TextBox pgm_sas;
        private System.Windows.Forms.TextBox submit_bat;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button submit;
        /// <summary>
        /// Hidden holder of the generated program. submit_Click writes it, and the memo text is cut
        /// from it.
        /// </summary>
        private System.Windows.Forms.Label code;
        private System.Windows.Forms.TextBox outdata;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox data;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button sort_btn;
        /// <summary>
        /// Hidden copy of the variable list sorted by name, used by sort_btn_Click.
        /// </summary>
        private System.Windows.Forms.ListBox varlistBox2;
        /// <summary>
        /// Hidden copy of the variable list in definition order, used to restore that order.
        /// </summary>
        private System.Windows.Forms.ListBox varlistBox1;
        /// <summary>
        /// Hidden holder of the display row limit chosen in comboBox1.
        /// </summary>
        private System.Windows.Forms.Label disp_obs;
        /// <summary>
        /// Upper limit on distinct values for a numeric variable to be listed for conversion.
        /// </summary>
        private System.Windows.Forms.ComboBox maxcat;
        /// <summary>
        /// Minimum percentage of readable values for a character variable to be listed for
        /// conversion.
        /// </summary>
        private System.Windows.Forms.ComboBox effectpct;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox varlabel_chk;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox vallabel_chk;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox disp_modal;
    }
}
