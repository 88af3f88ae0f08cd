using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    partial class obrazo_tree
    {
        /// <summary>
        /// 指定画面の部品を作り、簡素に並べ(左に項目名、右に入力欄とボタン)、イベントをつなぐ
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chuudan = new Label(); this.Update0 = new Label(); this.Submit_time = new Label(); this.lblSASMACR = new Label();
            this.status = new Label(); this.disp_code = new Label(); this.code = new Label(); this.fext = new Label();
            this.libdir = new Label(); this.tfext = new Label(); this.testdir = new Label(); this.ytype = new Label();
            this.labfext = new Label(); this.lablibdir = new Label(); this.result = new Label(); this.chk = new Label();
            this.disp_obs = new Label(); this.data_where_hikaku = new Label(); this.data_where_vartype = new Label();
            this.control_where_hikaku = new Label(); this.control_where_vartype = new Label();
            this.testdata_where_hikaku = new Label(); this.testdata_where_vartype = new Label();
            this.testcontrol_where_hikaku = new Label(); this.testcontrol_where_vartype = new Label();
            this.label1 = new Label(); this.label2 = new Label(); this.label3 = new Label(); this.label4 = new Label();
            this.label5 = new Label(); this.label6 = new Label(); this.label7 = new Label(); this.label8 = new Label();
            this.label9 = new Label(); this.label10 = new Label(); this.label11 = new Label(); this.label12 = new Label();
            this.label13 = new Label(); this.label14 = new Label(); this.label15 = new Label(); this.label16 = new Label();
            this.label17 = new Label(); this.label18 = new Label(); this.label19 = new Label(); this.label20 = new Label();
            this.label21 = new Label(); this.label22 = new Label(); this.label23 = new Label(); this.label24 = new Label();
            this.label25 = new Label(); this.label26 = new Label(); this.label28 = new Label(); this.label32 = new Label();
            this.label33 = new Label(); this.label34 = new Label(); this.label35 = new Label(); this.label36 = new Label();
            this.data = new TextBox(); this.control = new TextBox(); this.testdata = new TextBox(); this.testcontrol = new TextBox();
            this.data_where_var = new TextBox(); this.data_where_value = new TextBox();
            this.control_where_var = new TextBox(); this.control_where_value = new TextBox();
            this.testdata_where_var = new TextBox(); this.testdata_where_value = new TextBox();
            this.testcontrol_where_var = new TextBox(); this.testcontrol_where_value = new TextBox();
            this.y = new TextBox(); this.target = new TextBox(); this.x = new TextBox(); this.dropx = new TextBox();
            this.ordinalx = new TextBox(); this.cyclicx = new TextBox(); this.outmodel = new TextBox(); this.err_rate = new TextBox();
            this.mincnt = new TextBox(); this.mincnt_txtBox = new TextBox(); this.splitpts = new TextBox(); this.lastcatm = new TextBox();
            this.maxcatn = new TextBox(); this.nomergen = new TextBox(); this.nomergen_txtBox = new TextBox(); this.precat = new TextBox();
            this.labeldat = new TextBox(); this.cv_seed = new TextBox(); this.save_CV_models = new TextBox(); this.testdata_CV_flg = new TextBox();
            this.htmldir = new TextBox(); this.datadir = new TextBox(); this.pgm_sas = new TextBox(); this.submit_bat = new TextBox();
            this.textBox1 = new TextBox(); this.textBox2 = new TextBox();
            this.data_btn = new Button(); this.control_btn = new Button(); this.testdata_btn = new Button(); this.testcontrol_btn = new Button();
            this.data_where_var_btn = new Button(); this.data_where_value_btn = new Button();
            this.control_where_var_btn = new Button(); this.control_where_value_btn = new Button();
            this.testdata_where_var_btn = new Button(); this.testdata_where_value_btn = new Button();
            this.testcontrol_where_var_btn = new Button(); this.testcontrol_where_value_btn = new Button();
            this.y_btn = new Button(); this.target_btn = new Button(); this.x_btn = new Button(); this.dropx_btn = new Button();
            this.ordinalx_btn = new Button(); this.cyclicx_btn = new Button(); this.labeldat_btn = new Button();
            this.sasdisp_btn = new Button(); this.sasdisp_btn2 = new Button(); this.sasdisp_btn3 = new Button();
            this.sasdisp_btn4 = new Button(); this.sasdisp_btn5 = new Button();
            this.submit = new Button(); this.html = new Button(); this.html2 = new Button(); this.cancel = new Button();
            this.reset_allparm_btn = new Button(); this.sort_btn = new Button();
            this.radio_CV_Y = new RadioButton(); this.radio_CV_N = new RadioButton();
            this.save_CV_models_Y = new RadioButton(); this.save_CV_models_N = new RadioButton();
            this.radio_mincnt_AUTO = new RadioButton(); this.radio_mincnt_nodeN = new RadioButton();
            this.radio_splitpts_1 = new RadioButton(); this.radio_splitpts_2 = new RadioButton();
            this.radio_lastcatm_Y = new RadioButton(); this.radio_lastcatm_N = new RadioButton();
            this.radio_nomergen_STURGES = new RadioButton(); this.radio_nomergen_CATN = new RadioButton();
            this.radio_precat_Y = new RadioButton(); this.radio_precat_N = new RadioButton();
            this.panel1 = new Panel(); this.panel2 = new Panel(); this.panel3 = new Panel(); this.panel4 = new Panel();
            this.panel5 = new Panel(); this.panel6 = new Panel(); this.panel7 = new Panel(); this.panel8 = new Panel();
            this.maxlvl = new ComboBox(); this.cv_fold = new ComboBox(); this.comboBox1 = new ComboBox();
            this.data_where_hikaku_combo = new ComboBox(); this.control_where_hikaku_combo = new ComboBox();
            this.testdata_where_hikaku_combo = new ComboBox(); this.testcontrol_where_hikaku_combo = new ComboBox();
            this.varlistBox = new ListBox(); this.varlistBox1 = new ListBox(); this.varlistBox2 = new ListBox();
            this.varlabel_chk = new CheckBox(); this.vallabel_chk = new CheckBox(); this.disp_modal = new CheckBox();
            this.richTextBox1 = new RichTextBox();
            this.timer1 = new Timer(this.components);
            this.process1 = new System.Diagnostics.Process();
            this.dlgFileOpen = new OpenFileDialog();
            this.SuspendLayout();

            // 部品を置く: 名前(テストや他の画面が Name で探す)、表示文字、位置、大きさ
            Action<Control, Control, string, string, int, int, int, int> put = (parent, c, name, text, left, top, width, height) =>
            {
                c.Name = name;
                c.Text = text;
                c.Location = new Point(left, top);
                c.Size = new Size(width, height);
                parent.Controls.Add(c);
            };
            // 1行: 項目名、入力欄、"..."ボタン
            Action<int, Label, string, string, Control, string, Button> row = (top, lbl, lblname, caption, box, boxname, btn) =>
            {
                put(this, lbl, lblname, caption, 10, top + 3, 230, 18);
                put(this, box, boxname, "", 245, top, 200, 20);
                if (btn != null) put(this, btn, boxname + "_btn", "...", 450, top - 1, 30, 22);
            };
            // where条件: 見出し、変数、"..."、比較、値、"..."
            Action<int, Label, string, TextBox, string, Button, ComboBox, string, TextBox, string, Button> where_row =
                (top, lbl, lblname, wvar, varname, var_btn, combo, comboname, value, valuename, value_btn) =>
            {
                put(this, lbl, lblname, "where条件", 535, top + 3, 60, 18);
                put(this, wvar, varname, "", 600, top, 90, 20);
                put(this, var_btn, varname + "_btn", "...", 692, top - 1, 30, 22);
                put(this, combo, comboname, "", 725, top, 45, 20);
                combo.Items.AddRange(new object[] { "=", "^=", ">", ">=", "<", "<=", " " });
                put(this, value, valuename, "", 773, top, 90, 20);
                put(this, value_btn, valuename + "_btn", "...", 866, top - 1, 30, 22);
            };
            // 画面には出さない値の置き場
            Action<Control, string> hide = (c, name) =>
            {
                put(this, c, name, "", 0, 0, 10, 10);
                c.Visible = false;
            };
            // ラジオボタンの対: 一対ずつ自分のパネルに
            Action<Panel, string, int, int, RadioButton, string, string, RadioButton, string, string> pair =
                (panel, panelname, left, top, r1, r1name, r1text, r2, r2name, r2text) =>
            {
                put(this, panel, panelname, "", left, top, 170, 22);
                put(panel, r1, r1name, r1text, 0, 1, 75, 20);
                put(panel, r2, r2name, r2text, 80, 1, 90, 20);
            };

            put(this, this.richTextBox1, "richTextBox1", "デシジョンツリー", 10, 5, 300, 26);
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            put(this, this.label22, "label22", "(* は必須)", 320, 10, 150, 18);

            row(40, this.label36, "label36", "入力データ (*data=)", this.data, "data", this.data_btn);
            put(this, this.sasdisp_btn, "sasdisp_btn", "表示", 485, 39, 45, 22);
            where_row(40, this.label16, "label16", this.data_where_var, "data_where_var", this.data_where_var_btn, this.data_where_hikaku_combo, "data_where_hikaku_combo", this.data_where_value, "data_where_value", this.data_where_value_btn);
            row(66, this.label15, "label15", "対照データ (control=)", this.control, "control", this.control_btn);
            put(this, this.sasdisp_btn4, "sasdisp_btn4", "表示", 485, 65, 45, 22);
            where_row(66, this.label7, "label7", this.control_where_var, "control_where_var", this.control_where_var_btn, this.control_where_hikaku_combo, "control_where_hikaku_combo", this.control_where_value, "control_where_value", this.control_where_value_btn);

            put(this, this.label20, "label20", "交差検証 (CV)", 10, 95, 230, 18);
            pair(this.panel8, "panel8", 245, 92, this.radio_CV_Y, "radio_CV_Y", "Y", this.radio_CV_N, "radio_CV_N", "N");
            put(this, this.label21, "label21", "分割数 (fold=)", 420, 95, 85, 18);
            put(this, this.cv_fold, "cv_fold", "", 505, 92, 50, 20);
            this.cv_fold.Items.AddRange(new object[] { "2", "3", "4", "5", "6", "7", "8", "9", "10", "20" });
            put(this, this.label23, "label23", "乱数シード (seed=)", 560, 95, 110, 18);
            put(this, this.cv_seed, "cv_seed", "", 670, 92, 60, 20);
            put(this, this.label24, "label24", "CVモデル保存", 735, 95, 80, 18);
            pair(this.panel1, "panel1", 815, 92, this.save_CV_models_Y, "save_CV_models_Y", "Y", this.save_CV_models_N, "save_CV_models_N", "N");

            row(118, this.label14, "label14", "テストデータ (test)", this.testdata, "testdata", this.testdata_btn);
            put(this, this.sasdisp_btn2, "sasdisp_btn2", "表示", 485, 117, 45, 22);
            where_row(118, this.label17, "label17", this.testdata_where_var, "testdata_where_var", this.testdata_where_var_btn, this.testdata_where_hikaku_combo, "testdata_where_hikaku_combo", this.testdata_where_value, "testdata_where_value", this.testdata_where_value_btn);
            row(144, this.label19, "label19", "テスト対照データ", this.testcontrol, "testcontrol", this.testcontrol_btn);
            put(this, this.sasdisp_btn5, "sasdisp_btn5", "表示", 485, 143, 45, 22);
            where_row(144, this.label18, "label18", this.testcontrol_where_var, "testcontrol_where_var", this.testcontrol_where_var_btn, this.testcontrol_where_hikaku_combo, "testcontrol_where_hikaku_combo", this.testcontrol_where_value, "testcontrol_where_value", this.testcontrol_where_value_btn);

            row(170, this.label35, "label35", "目的変数 (*y=)", this.y, "y", this.y_btn);
            row(196, this.label34, "label34", "ターゲット値 (target=)", this.target, "target", this.target_btn);
            row(222, this.label33, "label33", "説明変数 (*x=)", this.x, "x", this.x_btn);
            row(248, this.label32, "label32", "除外する説明変数 (dropx=)", this.dropx, "dropx", this.dropx_btn);
            row(274, this.label11, "label11", "順序説明変数 (ordinalx=)", this.ordinalx, "ordinalx", this.ordinalx_btn);
            row(300, this.label13, "label13", "巡回説明変数 (cyclicx=)", this.cyclicx, "cyclicx", this.cyclicx_btn);
            row(326, this.label6, "label6", "出力モデル (*outmodel=)", this.outmodel, "outmodel", null);
            put(this, this.sasdisp_btn3, "sasdisp_btn3", "表示", 450, 325, 45, 22);

            put(this, this.label10, "label10", "最小ノードサイズ (mincnt=)", 10, 355, 230, 18);
            pair(this.panel2, "panel2", 245, 352, this.radio_mincnt_AUTO, "radio_mincnt_AUTO", "AUTO", this.radio_mincnt_nodeN, "radio_mincnt_nodeN", "件数指定");
            put(this, this.mincnt_txtBox, "mincnt_txtBox", "", 420, 352, 60, 20);
            put(this, this.label12, "label12", "誤分類率 (err_rate=)", 490, 355, 130, 18);
            put(this, this.err_rate, "err_rate", "", 620, 352, 60, 20);
            put(this, this.label9, "label9", "最大レベル (maxlvl=)", 10, 381, 230, 18);
            put(this, this.maxlvl, "maxlvl", "", 245, 378, 60, 20);
            this.maxlvl.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            put(this, this.label8, "label8", "分岐数 (splitpts=)", 10, 407, 230, 18);
            pair(this.panel3, "panel3", 245, 404, this.radio_splitpts_1, "radio_splitpts_1", "1", this.radio_splitpts_2, "radio_splitpts_2", "2");
            put(this, this.label28, "label28", "最終カテゴリ併合 (lastcatm=)", 10, 433, 230, 18);
            pair(this.panel4, "panel4", 245, 430, this.radio_lastcatm_Y, "radio_lastcatm_Y", "Y", this.radio_lastcatm_N, "radio_lastcatm_N", "N");
            put(this, this.label26, "label26", "文字変数の最大カテゴリ数 (maxcatn=)", 10, 459, 230, 18);
            put(this, this.maxcatn, "maxcatn", "", 245, 456, 60, 20);
            put(this, this.label25, "label25", "非併合カテゴリ数 (nomergen=)", 10, 485, 230, 18);
            pair(this.panel5, "panel5", 245, 482, this.radio_nomergen_STURGES, "radio_nomergen_STURGES", "STURGES", this.radio_nomergen_CATN, "radio_nomergen_CATN", "カテゴリ件数");
            put(this, this.nomergen_txtBox, "nomergen_txtBox", "", 420, 482, 60, 20);
            put(this, this.label4, "label4", "事前カテゴリ化 (precat=)", 10, 511, 230, 18);
            pair(this.panel6, "panel6", 245, 508, this.radio_precat_Y, "radio_precat_Y", "Y", this.radio_precat_N, "radio_precat_N", "N");
            row(534, this.label3, "label3", "ラベルデータ (labeldat=)", this.labeldat, "labeldat", this.labeldat_btn);

            put(this, this.sort_btn, "sort_btn", "ABC順に並べ替え", 690, 170, 150, 22);
            put(this, this.varlistBox, "varlistBox", "", 690, 196, 290, 330);
            this.varlistBox.HorizontalScrollbar = true;

            put(this, this.label1, "label1", "[生成コード]", 10, 566, 200, 16);
            put(this, this.textBox2, "textBox2", "", 10, 584, 480, 110);
            put(this, this.label2, "label2", "[ログ]", 500, 566, 200, 16);
            put(this, this.textBox1, "textBox1", "", 500, 584, 480, 110);
            this.textBox2.Multiline = true; this.textBox2.ReadOnly = true; this.textBox2.ScrollBars = ScrollBars.Both;
            this.textBox1.Multiline = true; this.textBox1.ReadOnly = true; this.textBox1.ScrollBars = ScrollBars.Both;

            put(this, this.submit, "submit", "実行", 10, 704, 90, 42);
            put(this, this.html, "html", "結果表示", 105, 704, 90, 42);
            put(this, this.html2, "html2", "前回表示", 200, 704, 90, 42);
            put(this, this.reset_allparm_btn, "reset_allparm_btn", "入力指定のリセット", 295, 704, 140, 42);
            put(this, this.cancel, "cancel", "戻る", 440, 704, 90, 42);
            put(this, this.status, "status", "status", 535, 716, 100, 18);

            put(this, this.panel7, "panel7", "", 640, 700, 345, 52);
            put(this.panel7, this.label5, "label5", "表示するデータ件数の上限", 0, 4, 145, 18);
            put(this.panel7, this.comboBox1, "comboBox1", "", 148, 0, 60, 20);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "1", "2", "5", "10", "20", "50", "100", "200", "500", "MAX" });
            put(this.panel7, this.disp_modal, "disp_modal", "別々の画面に表示", 215, 0, 130, 20);
            put(this.panel7, this.varlabel_chk, "varlabel_chk", "変数ラベルの表示", 0, 26, 130, 20);
            put(this.panel7, this.vallabel_chk, "vallabel_chk", "値ラベルの表示", 140, 26, 130, 20);

            hide(this.chuudan, "chuudan"); hide(this.Update0, "Update0"); hide(this.Submit_time, "Submit_time"); hide(this.lblSASMACR, "lblSASMACR");
            hide(this.code, "code"); hide(this.disp_code, "disp_code"); hide(this.fext, "fext"); hide(this.libdir, "libdir");
            hide(this.tfext, "tfext"); hide(this.testdir, "testdir"); hide(this.ytype, "ytype"); hide(this.labfext, "labfext");
            hide(this.lablibdir, "lablibdir"); hide(this.result, "result"); hide(this.chk, "chk"); hide(this.disp_obs, "disp_obs");
            hide(this.data_where_hikaku, "data_where_hikaku"); hide(this.data_where_vartype, "data_where_vartype"); hide(this.control_where_hikaku, "control_where_hikaku"); hide(this.control_where_vartype, "control_where_vartype");
            hide(this.testdata_where_hikaku, "testdata_where_hikaku"); hide(this.testdata_where_vartype, "testdata_where_vartype"); hide(this.testcontrol_where_hikaku, "testcontrol_where_hikaku"); hide(this.testcontrol_where_vartype, "testcontrol_where_vartype");
            hide(this.htmldir, "htmldir"); hide(this.datadir, "datadir"); hide(this.pgm_sas, "pgm_sas"); hide(this.submit_bat, "submit_bat");
            hide(this.mincnt, "mincnt"); hide(this.splitpts, "splitpts"); hide(this.lastcatm, "lastcatm"); hide(this.nomergen, "nomergen");
            hide(this.precat, "precat"); hide(this.save_CV_models, "save_CV_models"); hide(this.testdata_CV_flg, "testdata_CV_flg");
            hide(this.varlistBox1, "varlistBox1"); hide(this.varlistBox2, "varlistBox2");
            this.process1.SynchronizingObject = this;

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(990, 760);
            this.Name = "obrazo_tree";
            this.Text = "OBRAZO_TREE 指定画面";

            // イベント
            this.data_btn.Click += new EventHandler(this.data_btn_Click);
            this.control_btn.Click += new EventHandler(this.control_btn_Click);
            this.testdata_btn.Click += new EventHandler(this.testdata_btn_Click);
            this.testcontrol_btn.Click += new EventHandler(this.testcontrol_btn_Click);
            this.data_where_var_btn.Click += new EventHandler(this.data_where_var_btn_Click);
            this.data_where_value_btn.Click += new EventHandler(this.data_where_value_btn_Click);
            this.control_where_var_btn.Click += new EventHandler(this.control_where_var_btn_Click);
            this.control_where_value_btn.Click += new EventHandler(this.control_where_value_btn_Click);
            this.testdata_where_var_btn.Click += new EventHandler(this.testdata_where_var_btn_Click);
            this.testdata_where_value_btn.Click += new EventHandler(this.testdata_where_value_btn_Click);
            this.testcontrol_where_var_btn.Click += new EventHandler(this.testcontrol_where_var_btn_Click);
            this.testcontrol_where_value_btn.Click += new EventHandler(this.testcontrol_where_value_btn_Click);
            this.y_btn.Click += new EventHandler(this.y_btn_Click);
            this.target_btn.Click += new EventHandler(this.target_btn_Click);
            this.x_btn.Click += new EventHandler(this.x_btn_Click);
            this.dropx_btn.Click += new EventHandler(this.dropx_btn_Click);
            this.ordinalx_btn.Click += new EventHandler(this.ordinalx_btn_Click);
            this.cyclicx_btn.Click += new EventHandler(this.cyclicx_btn_Click);
            this.labeldat_btn.Click += new EventHandler(this.labeldat_btn_Click);
            this.sasdisp_btn.Click += new EventHandler(this.sasdisp_btn_Click);
            this.sasdisp_btn2.Click += new EventHandler(this.sasdisp_btn2_Click);
            this.sasdisp_btn3.Click += new EventHandler(this.sasdisp_btn3_Click);
            this.sasdisp_btn4.Click += new EventHandler(this.sasdisp_btn4_Click);
            this.sasdisp_btn5.Click += new EventHandler(this.sasdisp_btn5_Click);
            this.submit.Click += new EventHandler(this.submit_Click);
            this.html.Click += new EventHandler(this.html_Click);
            this.html2.Click += new EventHandler(this.html2_Click);
            this.cancel.Click += new EventHandler(this.cancel_Click);
            this.reset_allparm_btn.Click += new EventHandler(this.reset_allparm_btn_Click);
            this.sort_btn.Click += new EventHandler(this.sort_btn_Click);
            this.data.TextChanged += new EventHandler(this.data_TextChanged);
            this.control.TextChanged += new EventHandler(this.control_TextChanged);
            this.testdata.TextChanged += new EventHandler(this.testdata_TextChanged);
            this.testcontrol.TextChanged += new EventHandler(this.testcontrol_TextChanged);
            this.data_where_var.TextChanged += new EventHandler(this.data_where_var_TextChanged);
            this.data_where_value.TextChanged += new EventHandler(this.data_where_value_TextChanged);
            this.control_where_var.TextChanged += new EventHandler(this.control_where_var_TextChanged);
            this.control_where_value.TextChanged += new EventHandler(this.control_where_value_TextChanged);
            this.testdata_where_var.TextChanged += new EventHandler(this.testdata_where_var_TextChanged);
            this.testdata_where_value.TextChanged += new EventHandler(this.testdata_where_value_TextChanged);
            this.testcontrol_where_var.TextChanged += new EventHandler(this.testcontrol_where_var_TextChanged);
            this.testcontrol_where_value.TextChanged += new EventHandler(this.testcontrol_where_value_TextChanged);
            this.y.TextChanged += new EventHandler(this.y_TextChanged);
            this.target.TextChanged += new EventHandler(this.target_TextChanged);
            this.x.TextChanged += new EventHandler(this.x_TextChanged);
            this.dropx.TextChanged += new EventHandler(this.dropx_TextChanged);
            this.ordinalx.TextChanged += new EventHandler(this.ordinalx_TextChanged);
            this.cyclicx.TextChanged += new EventHandler(this.cyclicx_TextChanged);
            this.outmodel.TextChanged += new EventHandler(this.outmodel_TextChanged);
            this.err_rate.TextChanged += new EventHandler(this.err_rate_TextChanged);
            this.mincnt.TextChanged += new EventHandler(this.mincnt_TextChanged);
            this.mincnt_txtBox.TextChanged += new EventHandler(this.mincnt_txtBox_TextChanged);
            this.splitpts.TextChanged += new EventHandler(this.splitpts_TextChanged);
            this.lastcatm.TextChanged += new EventHandler(this.lastcatm_TextChanged);
            this.maxcatn.TextChanged += new EventHandler(this.maxcatn_TextChanged);
            this.nomergen.TextChanged += new EventHandler(this.nomergen_TextChanged);
            this.nomergen_txtBox.TextChanged += new EventHandler(this.nomergen_txtBox_TextChanged);
            this.precat.TextChanged += new EventHandler(this.precat_TextChanged);
            this.labeldat.TextChanged += new EventHandler(this.labeldat_TextChanged);
            this.testdata_CV_flg.TextChanged += new EventHandler(this.testdata_CV_flg_TextChanged);
            this.maxlvl.TextChanged += new EventHandler(this.maxlvl_TextChanged);
            this.maxlvl.SelectedIndexChanged += new EventHandler(this.maxlvl_SelectedIndexChanged);
            this.cv_fold.SelectedIndexChanged += new EventHandler(this.cv_fold_SelectedIndexChanged);
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.data_where_hikaku_combo.SelectedIndexChanged += new EventHandler(this.data_where_hikaku_combo_SelectedIndexChanged);
            this.control_where_hikaku_combo.SelectedIndexChanged += new EventHandler(this.control_where_hikaku_combo_SelectedIndexChanged);
            this.testdata_where_hikaku_combo.SelectedIndexChanged += new EventHandler(this.testdata_where_hikaku_combo_SelectedIndexChanged);
            this.testcontrol_where_hikaku_combo.SelectedIndexChanged += new EventHandler(this.testcontrol_where_hikaku_combo_SelectedIndexChanged);
            this.radio_CV_Y.CheckedChanged += new EventHandler(this.radio_CV_Y_CheckedChanged);
            this.radio_CV_N.CheckedChanged += new EventHandler(this.radio_CV_N_CheckedChanged);
            this.save_CV_models_Y.CheckedChanged += new EventHandler(this.save_CV_model_Y_CheckedChanged);
            this.save_CV_models_N.CheckedChanged += new EventHandler(this.save_CV_model_N_CheckedChanged);
            this.radio_mincnt_AUTO.CheckedChanged += new EventHandler(this.radio_mincnt_AUTO_CheckedChanged);
            this.radio_mincnt_nodeN.CheckedChanged += new EventHandler(this.radio_mincnt_nodeN_CheckedChanged);
            this.radio_splitpts_1.CheckedChanged += new EventHandler(this.radio_splitpts_1_CheckedChanged);
            this.radio_splitpts_2.CheckedChanged += new EventHandler(this.radio_splitpts_2_CheckedChanged);
            this.radio_lastcatm_Y.CheckedChanged += new EventHandler(this.radio_lastcatm_Y_CheckedChanged);
            this.radio_lastcatm_N.CheckedChanged += new EventHandler(this.radio_lastcatm_N_CheckedChanged);
            this.radio_nomergen_STURGES.CheckedChanged += new EventHandler(this.radio_nomergen_STURGES_CheckedChanged);
            this.radio_nomergen_CATN.CheckedChanged += new EventHandler(this.radio_nomergen_CATN_CheckedChanged);
            this.radio_precat_Y.CheckedChanged += new EventHandler(this.radio_precat_Y_CheckedChanged);
            this.radio_precat_N.CheckedChanged += new EventHandler(this.radio_precat_N_CheckedChanged);
            this.varlabel_chk.CheckedChanged += new EventHandler(this.varlabel_chk_CheckedChanged);
            this.vallabel_chk.CheckedChanged += new EventHandler(this.vallabel_chk_CheckedChanged);
            this.disp_modal.CheckedChanged += new EventHandler(this.disp_modal_CheckedChanged);
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
