/*
 * Builds a %dmt_gainchart macro call for the gain chart and keeps this screen's controls in step
 * with what has been filled in. generate_code assembles the call from fourteen pieces: the full
 * text goes to code, and a shorter text without the macro library, listing and output path lines
 * goes to disp_code and textBox2. hissu_chk decides whether submit may show, colours missing
 * inputs yellow and shows only the controls that fit the chosen source, a model folder or input
 * data. profit_chk shows the profit-only inputs when type is PROFIT, and otherbtn_invisible hides
 * every action button but the pressed one.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class obrazo_gainchart : Form
    {
        //%dmt_gainchart の呼び出しを組み立てる (code: 実行用, disp_code/textBox2: 表示用)
        internal void generate_code()
        {
            // Every folder used below (data, treemodel, html) is built under this setting with
            // backslash separators.
            string rootfolder = Properties.Settings.Default.rootfolder;

            code.Text = "";
            disp_code.Text = "";

            // One slot per piece of the call: 0 libraries, 1 stored macro catalog, 2 listing
            // output, 3 macro name and source, 4 to 7 source-specific parameters, 8 type and
            // count, 9 profit parameters, 10 to 12 device, title, language and formats, 13 output
            // path. Every branch below sets every slot, so the joining loop sees no unset slot.
            string[] strcod = new string[14];

            // A non-empty data name wins: model and test are then ignored even when they are
            // filled in.
            if (data.Text != "")
            {
                strcod[0] = string.Format("libname data \"{0}\";\r\n", rootfolder + "\\data\\" + data.Text) +
                    "options nofmterr;\r\n";
            }
            else
            {
                // Model source: model and test each get a libref on the folder of the same name
                // under treemodel.
                strcod[0] = string.Format("libname model \"{0}\";\r\n", rootfolder + "\\treemodel\\" + model.Text) +
                    string.Format("libname test \"{0}\";\r\n", rootfolder + "\\treemodel\\" + test.Text) +
                    "options nofmterr;\r\n";
            }
            // The stored macro library is the folder that holds the catalog file named in
            // lblSASMACR, so the call runs the compiled macros in that catalog.
            strcod[1] = string.Format("libname mstore1 \"{0}\";\r\n" +
                "options mstored sasmstore=mstore1;\r\n", Path.GetDirectoryName(lblSASMACR.Text));

            strcod[2] = "ods listing;\r\n";
            if (data.Text != "")
            {
                // Makes the data library the format library as well, so formats saved with the
                // data are found.
                strcod[3] = "libname library (data);\r\n";
                if (data_where_var.Text == "")
                {
                    strcod[3] = strcod[3] + string.Format("%dmt_gainchart(data=data.{0}", data.Text);
                }
                else
                {
                    // Variable, operator and value are joined with nothing between them; for
                    // example age, > and 40 with data name sales give
                    // data=data.sales(where=(age>40)).
                    strcod[3] = strcod[3] + string.Format("%dmt_gainchart(data=data.{0}(where=({1}{2}{3}))", data.Text, data_where_var.Text, data_where_hikaku.Text, data_where_value.Text);
                }
                strcod[4] = string.Format(",y={0}", y.Text);
                strcod[5] = string.Format(",target={0}\r\n", target.Text);
                strcod[6] = string.Format(",pred={0}\r\n", pred.Text);
                // Grouping is by a group count, by a grouping variable, or not at all when neither
                // radio button is checked.
                if (radio_groupnum.Checked)
                {
                    strcod[7] = string.Format(",groupnum={0}\r\n", groupnum.Text);
                }
                else if (radio_groupvar.Checked)
                {
                    strcod[7] = string.Format(",groupvar={0}\r\n", groupvar.Text);
                }
                else
                {
                    strcod[7] = "";
                }
            }
            else
            {
                // The model source passes only model and, when given, test; the y, target, pred
                // and grouping slots stay empty.
                strcod[3] = string.Format("%dmt_gainchart(model=model.{0}", model.Text);
                if (test.Text == "")
                { strcod[4] = ""; }
                else
                {
                    strcod[4] = string.Format(",test=test.{0}\r\n", test.Text);
                }
                strcod[5] = "";
                strcod[6] = "";
                strcod[7] = "";
            }
            strcod[8] = string.Format(",type={0}", type.Text);
            // count is written only when it is neither empty nor 1, so a blank entry and an entry
            // of 1 produce the same call.
            if (count.Text != "" && count.Text != "1")
            {
                strcod[8] = strcod[8] + string.Format(",count={0}", count.Text);
            }
            strcod[8] = strcod[8] + "\r\n";

            //収益チャートだけのパラメータ: 出現する判断(pos=Y)は TP/FP、出現しない判断(pos=N)は TN/FN
            if (type.Text == "PROFIT")
            {
                if (pos.Text == "Y")
                {
                    strcod[9] = string.Format(",pos={0},TP={1},FP={2}", pos.Text, TP.Text, FP.Text);
                }
                else
                {
                    strcod[9] = string.Format(",pos={0},TN={1},FN={2}", pos.Text, TP.Text, FP.Text);
                }
                // relative is appended in both directions, after the two amounts.
                strcod[9] = strcod[9] + string.Format(",relative={0}\r\n", relative.Text);
            }
            else
            {
                strcod[9] = "";
            }

            // dev, both languages and the three number formats come from the saved settings, not
            // from this form; hissu_chk also requires dev before submit shows.
            strcod[10] = string.Format(",dev={0}", Properties.Settings.Default.settei_dev);
            if (title.Text == "")
            { strcod[11] = ""; }
            else
            {
                strcod[11] = string.Format(",title={0}", title.Text);
            }
            strcod[12] = string.Format(",language={0},graph_language={1}" + "\r\n",
                Properties.Settings.Default.settei_language, Properties.Settings.Default.settei_graph_language);
            strcod[12] = strcod[12] + string.Format(",amountf={0},pctf={1},ar_rocf={2}" + "\r\n",
                Properties.Settings.Default.settei_amountf, Properties.Settings.Default.settei_pctf, Properties.Settings.Default.settei_r2f);
            strcod[13] = string.Format(",outpath={0}\r\n", rootfolder + "\\html");

            // Every slot goes into code, while disp_code keeps slot 0 and the non-empty slots 3 to
            // 12, leaving out slots 1, 2 and 13.
            for (int i = 0; i <= 13; i++)
            {
                code.Text = code.Text + strcod[i];
                // For example, with data input, no where clause, no grouping, type other than
                // PROFIT and no title, disp_code gets slots 0, 3, 4, 5, 6, 8, 10 and 12.
                if (i == 0 || (strcod[i] != "" && i >= 3 && i <= 12))
                {
                    disp_code.Text = disp_code.Text + strcod[i];
                }
            }
            // The closing parenthesis ends the macro call opened in slot 3, in both texts.
            code.Text = code.Text + ")\r\n";
            disp_code.Text = disp_code.Text + ")\r\n";

            textBox2.Text = disp_code.Text;
        }

        //必須項目のチェック: 揃えば実行ボタンを表示し、足りない項目を黄色にする
        internal void hissu_chk()
        {
            // datatype is a suffix added straight after dataset names when this method checks that
            // their files exist.
            string rootfolder = Properties.Settings.Default.rootfolder;
            string datatype = Properties.Settings.Default.datatype;

            // submit shows only with an output name in _gain and a dev setting, plus either a
            // model or data with y, target and pred; with a where variable, operator and value
            // must also be set. Later checks can still hide it again.
            if (_gain.Text != "" && Properties.Settings.Default.settei_dev != "")
            {
                if (model.Text != "" ||
                    (data.Text != "" && (data_where_var.Text == "" ||
                                         (data_where_hikaku.Text != "" && data_where_value.Text != ""))
                     && y.Text != "" && target.Text != "" && pred.Text != ""))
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

            //収益チャートは収入単価と損失単価が必須
            if (type.Text == "PROFIT" && TP.Text == "")
            {
                TP_value.BackColor = Color.Yellow;
                TP_var.BackColor = Color.Yellow;
                submit.Visible = false;
            }
            else
            {
                TP_value.BackColor = Color.White;
                TP_var.BackColor = Color.White;
            }
            if (type.Text == "PROFIT" && FP.Text == "")
            {
                FP_value.BackColor = Color.Yellow;
                FP_var.BackColor = Color.Yellow;
                submit.Visible = false;
            }
            else
            {
                FP_value.BackColor = Color.White;
                FP_var.BackColor = Color.White;
            }
            // The amount variable pickers show only for data input with the variable option
            // chosen.
            TP_var_btn.Visible = data.Text != "" && radio_TP_var.Checked;
            FP_var_btn.Visible = data.Text != "" && radio_FP_var.Checked;

            // Yellow marks an empty output name; light blue means a file of that name already
            // exists under gain_data, which also shows sasdisp_btn4.
            if (_gain.Text == "")
            {
                _gain.BackColor = Color.Yellow;
                sasdisp_btn4.Visible = false;
            }
            else if (File.Exists(rootfolder + "\\gain_data\\" + _gain.Text + datatype))
            {
                _gain.BackColor = Color.LightBlue;
                sasdisp_btn4.Visible = true;
            }
            else
            {
                _gain.BackColor = Color.White;
                sasdisp_btn4.Visible = false;
            }

            model_btn.Visible = true;
            model.Visible = true;
            data_btn.Visible = true;
            data.Visible = true;
            // Either a model or data is enough, so both boxes turn yellow only when both are
            // empty.
            if (model.Text == "" && data.Text == "")
            {
                model.BackColor = Color.Yellow;
                data.BackColor = Color.Yellow;
            }
            else
            {
                model.BackColor = Color.White;
                data.BackColor = Color.White;
            }

            // test can be chosen only with a model; each sasdisp button shows only when its
            // dataset file exists inside a folder of the same name.
            if (model.Text != "")
            {
                label3.Visible = true;
                test_btn.Visible = true;
                test.Visible = true;
                sasdisp_btn.Visible = File.Exists(rootfolder + "\\treemodel\\" + model.Text + "\\" + model.Text + datatype);
                sasdisp_btn2.Visible = test.Text != "" && File.Exists(rootfolder + "\\treemodel\\" + test.Text + "\\" + test.Text + datatype);
            }
            else
            {
                label3.Visible = false;
                test_btn.Visible = false;
                test.Visible = false;
                sasdisp_btn.Visible = false;
                sasdisp_btn2.Visible = false;
            }

            if (data.Text != "")
            {
                sasdisp_btn3.Visible = File.Exists(rootfolder + "\\data\\" + data.Text + "\\" + data.Text + datatype);
                y_btn.Visible = true;
                y.Visible = true;
                pred_btn.Visible = true;
                pred.Visible = true;
                // target is offered only once y is chosen, so clearing y hides target again.
                if (y.Text != "")
                {
                    y.BackColor = Color.White;
                    target_btn.Visible = true;
                    target.Visible = true;
                }
                else
                {
                    y.BackColor = Color.Yellow;
                    target_btn.Visible = false;
                    target.Visible = false;
                }
                if (target.Text != "")
                {
                    target.BackColor = Color.White;
                }
                else
                {
                    target.BackColor = Color.Yellow;
                }
                if (pred.Text != "")
                {
                    pred.BackColor = Color.White;
                }
                else
                {
                    pred.BackColor = Color.Yellow;
                }

                radio_group_nasi.Visible = true;
                radio_groupnum.Visible = true;
                radio_groupvar.Visible = true;
                groupnum.Visible = radio_groupnum.Checked;
                groupvar.Visible = radio_groupvar.Checked;
                groupvar_btn.Visible = radio_groupvar.Checked;
                // Grouping is checked only for data input; a chosen grouping mode with an empty
                // value hides submit.
                if (radio_groupnum.Checked && groupnum.Text == "")
                {
                    groupnum.BackColor = Color.Yellow;
                    submit.Visible = false;
                }
                else
                {
                    groupnum.BackColor = Color.White;
                }
                if (radio_groupvar.Checked && groupvar.Text == "")
                {
                    groupvar.BackColor = Color.Yellow;
                    submit.Visible = false;
                }
                else
                {
                    groupvar.BackColor = Color.White;
                }

                label14.Visible = true;
                data_where_var.Visible = true;
                data_where_var_btn.Visible = true;
                // Clearing the where variable also clears the value, so the value starts empty
                // when a variable is picked again.
                if (data_where_var.Text == "")
                {
                    data_where_hikaku_combo.Visible = false;
                    data_where_value.Text = "";
                    data_where_value.Visible = false;
                    data_where_value_btn.Visible = false;
                }
                else
                {
                    data_where_hikaku_combo.Visible = true;
                    data_where_value.Visible = true;
                    data_where_value_btn.Visible = true;
                    if (data_where_value.Text == "")
                    {
                        data_where_value.BackColor = Color.Yellow;
                    }
                    else
                    {
                        data_where_value.BackColor = Color.White;
                    }
                }
            }
            else
            {
                sasdisp_btn3.Visible = false;
                y_btn.Visible = false;
                y.Visible = false;
                target_btn.Visible = false;
                target.Visible = false;
                pred_btn.Visible = false;
                pred.Visible = false;
                radio_group_nasi.Visible = false;
                radio_groupnum.Visible = false;
                radio_groupvar.Visible = false;
                groupnum.Visible = false;
                groupvar.Visible = false;
                groupvar_btn.Visible = false;
                label14.Visible = false;
                data_where_var.Visible = false;
                data_where_var_btn.Visible = false;
                data_where_hikaku_combo.Visible = false;
                data_where_value.Visible = false;
                data_where_value_btn.Visible = false;
            }

            // html shows when a gain chart page already exists under html\gainchart.
            html.Visible = File.Exists(rootfolder + "\\html\\gainchart\\obrazo_gainchart.html");
            reset_allparm_btn.Visible = true;
        }

        //収益チャートの時だけ、収入単価・損失単価・判断の向き・相対表示を表示する
        internal void profit_chk()
        {
            // Only visibility changes here; the entries keep their text when type leaves PROFIT,
            // and generate_code then leaves them out of slot 9.
            if (type.Text == "PROFIT")
            {
                label1.Visible = true;
                panel8.Visible = true;
                label5.Visible = true;
                label6.Visible = true;
                panel4.Visible = true;
                panel6.Visible = true;
                label_plus.Visible = true;
                label_minus.Visible = true;
                relative_label.Visible = true;
                radio_relative_Y.Visible = true;
                radio_relative_N.Visible = true;
                //変数での指定は入力データの場合だけ
                radio_TP_var.Visible = data.Text != "";
                radio_FP_var.Visible = data.Text != "";
            }
            else
            {
                label1.Visible = false;
                panel8.Visible = false;
                label5.Visible = false;
                label6.Visible = false;
                panel4.Visible = false;
                panel6.Visible = false;
                label_plus.Visible = false;
                label_minus.Visible = false;
                relative_label.Visible = false;
                radio_relative_Y.Visible = false;
                radio_relative_N.Visible = false;
            }
        }

        //押したボタン以外の操作ボタンを隠す
        internal void otherbtn_invisible(Button pushbutton)
        {
            // Hides the action buttons while one action is under way; hissu_chk sets many of them
            // visible again from the inputs.
            model_btn.Visible = false;
            test_btn.Visible = false;
            data_btn.Visible = false;
            y_btn.Visible = false;
            target_btn.Visible = false;
            pred_btn.Visible = false;
            TP_var_btn.Visible = false;
            FP_var_btn.Visible = false;
            count_var_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            sasdisp_btn4.Visible = false;
            data_where_var_btn.Visible = false;
            data_where_value_btn.Visible = false;
            groupvar_btn.Visible = false;

            // Shown last, so the pressed button stays visible even when it is one of those hidden
            // above.
            pushbutton.Visible = true;
        }
    }
}
