/*
 * A Windows Forms screen that gathers the inputs for an uplift chart, turns them into a
 * %dmt_upliftchart macro call, runs that program through a batch file and publishes the resulting
 * HTML chart and its images. Saved settings seed the boxes at start, and each box's TextChanged
 * handler clears the boxes that depend on it, then calls generate_code to rebuild the program text
 * and hissu_chk to decide what shows, what is highlighted and whether the run button appears.
 * Picker buttons work in two clicks: the first fills the shared varlistBox from a varlist.txt file
 * or from a small frequency program it runs, and the second copies the selection back into a box.
 * submit_Click saves the inputs and starts the run, and Process_Exited or the interrupt branch
 * moves the output into the upliftchart folder and a time-stamped copy under html\temp.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Form for the uplift chart settings. Many hidden labels on it act as state variables shared
    /// between handlers, such as the operator labels, the type flags, chk, result, chuudan and the
    /// two time labels, so reading the handlers needs those labels in mind.
    /// </summary>
    public class obrazo_upliftchart : Form
    {
        /// <summary>
        /// Backing store for the static crossInstance property. submit_Click stores this form here
        /// just before it shows the interrupt dialog, so code that only has the static property can
        /// reach the running form and its result label.
        /// </summary>
        private static obrazo_upliftchart _crossInstance;
        /// <summary>
        /// Designer container for components such as the timer; Dispose releases it only when
        /// called with disposing set to true.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Hidden label holding the comparison operator of the control filter. generate_code and
        /// hissu_chk read this label, not the combo box, and the combo's SelectedIndexChanged
        /// handler copies the chosen text into it.
        /// </summary>
        private Label control_where_hikaku;
        /// <summary>
        /// Hidden label holding the comparison operator of the data filter. Besides the combo
        /// handler, submit_Click copies the combo's selected item into it, when there is one, just
        /// before the value is saved to settings.
        /// </summary>
        private Label data_where_hikaku;
        /// <summary>
        /// Hidden label holding the first character of the type field of the chosen control filter
        /// variable; control_where_value_btn_Click leaves a picked value unquoted only when this is
        /// 'N'.
        /// </summary>
        private Label control_where_vartype;
        /// <summary>
        /// Hidden label holding the first character of the type field of the chosen data filter
        /// variable; a picked data filter value stays unquoted only when this is 'N'.
        /// </summary>
        private Label data_where_vartype;
        private Button control_where_value_btn;
        /// <summary>
        /// Control filter value, placed directly after the variable and operator inside
        /// where=(...), so a character value must carry its own double quotes, which the value
        /// picker adds.
        /// </summary>
        private TextBox control_where_value;
        private Button control_where_var_btn;
        /// <summary>
        /// Control filter variable name. It is read-only, so only the picker or the clearing code
        /// changes it, and every change clears the filter value through
        /// control_where_var_TextChanged.
        /// </summary>
        private TextBox control_where_var;
        private ComboBox control_where_hikaku_combo;
        private Label label6;
        private Button sasdisp_btn3;
        private Label label7;
        private Button control_btn;
        /// <summary>
        /// Name of the control data set folder under rootfolder\data. Choosing a non-empty name
        /// clears model and test, because the model inputs and the data inputs are never used
        /// together.
        /// </summary>
        private TextBox control;
        private Button data_where_value_btn;
        private TextBox data_where_value;
        private Button data_where_var_btn;
        private TextBox data_where_var;
        private ComboBox data_where_hikaku_combo;
        private Label label4;
        private Panel panel5;
        private CheckBox disp_modal;
        private CheckBox varlabel_chk;
        private Label label1;
        private CheckBox vallabel_chk;
        private ComboBox comboBox1;
        /// <summary>
        /// Hidden label holding the row limit for data set previews, loaded from the disp_obs
        /// setting; the value 'MAX' switches the preview prompt to its all-rows wording.
        /// </summary>
        private Label disp_obs;
        /// <summary>
        /// Hidden run flag for the timer: submit_Click sets it to '0' when a run starts, and the
        /// first tick turns the run button into the interrupt button and sets it to '1', so later
        /// ticks do nothing.
        /// </summary>
        private Label chk;
        /// <summary>
        /// Hidden label exposed through textBoxText. submit_Click sets it to 'N' before a run, the
        /// interrupt branch acts only when it reads 'Y' after the dialog, and Process_Exited
        /// publishes output only while it is still 'N'.
        /// </summary>
        private Label result;
        private Button sasdisp_btn5;
        private Button sasdisp_btn2;
        private Button sasdisp_btn;
        /// <summary>
        /// Hidden copy of the picker list in the order the lines appear in varlist.txt;
        /// sort_btn_Click copies from it to restore that order.
        /// </summary>
        private ListBox varlistBox1;
        private Button sort_btn;
        /// <summary>
        /// Hidden copy of the picker list sorted by variable name. The variable pickers fill it
        /// with the same number of items as varlistBox, trailing clear entry included, so
        /// sort_btn_Click can copy index by index.
        /// </summary>
        private ListBox varlistBox2;
        private TextBox labeldat;
        private Label labfext;
        private Label lablibdir;
        private Button reset_allparm_btn;
        private Label label5;
        private Label label3;
        private Label predtype;
        /// <summary>
        /// Hidden label holding the first character of the type field of the y variable picked with
        /// y_btn; target_btn_Click wraps the chosen target value in quotes unless this is 'N'.
        /// </summary>
        private Label ytype;
        private Label label34;
        private Label label35;
        private Label label11;
        private Label label36;
        private Label label8;
        private RichTextBox richTextBox1;
        private Button target_btn;
        private Button y_btn;
        private TextBox target;
        private TextBox y;
        private TextBox modeldir;
        /// <summary>
        /// Hidden flag set to 'N' when a run starts and to 'Y' once the interrupt dialog has been
        /// shown; Process_Exited disposes the dialog's shared instance when it finds 'Y'.
        /// </summary>
        private Label chuudan;
        private TextBox textBox2;
        /// <summary>
        /// Hidden label holding a fixed early timestamp set at submit; Process_Exited uses it as
        /// the output time when the HTML file is missing, so the newer-than-start test fails and
        /// nothing is published.
        /// </summary>
        private Label Update0;
        /// <summary>
        /// Hidden label holding the start time of the running batch process as text. It is parsed
        /// back for comparison with the HTML file's write time and also becomes the suffix of the
        /// archive folder name.
        /// </summary>
        private Label Submit_time;
        /// <summary>
        /// Hidden label holding the macro file path from settings; generate_code points the mstore1
        /// library at the directory that contains this file.
        /// </summary>
        private Label lblSASMACR;
        private TextBox textBox1;
        private Label status;
        /// <summary>
        /// Shared visible picker list. Whichever picker button was pressed fills it on its first
        /// click and reads its selection on its second click; its selection mode is set by each
        /// picker.
        /// </summary>
        private ListBox varlistBox;
        private Button data_btn;
        private Button model_btn;
        /// <summary>
        /// Shorter program text shown to the user through textBox2; generate_code fills it together
        /// with code.
        /// </summary>
        private Label disp_code;
        /// <summary>
        /// htmldir, datadir, pgm_sas and submit_bat hold paths built from rootfolder in the
        /// constructor. datadir is the data folder used by the frequency programs, pgm_sas is the
        /// program file that each picker run and each submit overwrites, and submit_bat is the
        /// batch file that runs it.
        /// </summary>
        private TextBox htmldir;
        private TextBox datadir;
        private TextBox pgm_sas;
        private TextBox submit_bat;
        private Button cancel;
        private Button submit;
        /// <summary>
        /// Full program text that submit_Click writes to the program file; generate_code rebuilds
        /// it on nearly every input change.
        /// </summary>
        private Label code;
        private TextBox _uplift;
        private TextBox data;
        private TextBox model;
        private Button control_pred_btn;
        private Button data_pred_btn;
        private Label label2;
        private TextBox control_pred;
        private Label label31;
        private TextBox data_pred;
        private Button sasdisp_btn4;
        private Label label9;
        private Button test_btn;
        private TextBox test;
        private Panel panel1;
        private RadioButton radio_relative_Y;
        private RadioButton radio_relative_N;
        private Label label10;
        /// <summary>
        /// Hidden mirror of the relative radio buttons holding 'Y' or 'N'; generate_code emits it
        /// as RELATIVE= and submit_Click saves it.
        /// </summary>
        private TextBox relative;
        private Button html;
        private Label label21;
        private TextBox title;
        private Timer timer1;
        private OpenFileDialog dlgFileOpen;
        private Process process1;
        private GroupBox groupBox1;
        private Panel panel3;
        private TextBox groupnum;
        private RadioButton radio_groupvar;
        private Button groupvar_btn;
        private RadioButton radio_groupnum;
        private RadioButton radio_group_nasi;
        private TextBox groupvar;
        /// <summary>
        /// Hidden text encoding the grouping choice: 'N' for none, 'Y' for a group variable and 'R'
        /// for rank groups as written by the radio handlers. The constructor treats any value other
        /// than 'N' and 'Y' as rank groups.
        /// </summary>
        private TextBox groupnode;

        /// <summary>
        /// Delegate that process_DataReceived invokes on the UI thread; submit_Click points it at
        /// event_DataReceived before starting the process.
        /// </summary>
        public event MyEventHandler myEvent;

        /// <summary>
        /// Builds the controls, restores the last run's inputs from settings, drops saved names
        /// whose files no longer exist and hides the optional controls until hissu_chk shows those
        /// that apply. The event handlers are already attached, so each text assignment here runs
        /// its TextChanged handler, and because those handlers clear dependent boxes, the order of
        /// the assignments decides which saved values survive.
        /// </summary>
        public obrazo_upliftchart()
        {
            this.InitializeComponent();
            // rootfolder anchors every path used by this form, both the hidden helper paths and
            // the folders checked for models, data, output and HTML.
            string rootfolder = Properties.Settings.Default.rootfolder;
            string exefile = Properties.Settings.Default.exefile;
            this.lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;
            this.datadir.Text = rootfolder + @"\data";
            this.pgm_sas.Text = rootfolder + @"\pgm.sas";
            this.submit_bat.Text = rootfolder + @"\submit.bat";
            this.htmldir.Text = rootfolder + @"\html";
            // Setting model runs model_TextChanged, which clears data, control and the variable
            // boxes when the name is non-empty and looks up a matching test model. The data and
            // control assignments that follow clear model again when they are non-empty, so a
            // saved data or control set wins over a saved model.
            this.model.Text = Properties.Settings.Default.obrazo_upliftchart_model;
            this.data.Text = Properties.Settings.Default.obrazo_upliftchart_data;
            // control_TextChanged also resets the control filter and, while data is empty, clears
            // y, target and both predictor lists; those boxes are set only after this line, so
            // their saved values remain.
            this.control.Text = Properties.Settings.Default.obrazo_upliftchart_control;
            // y comes before target because y_TextChanged empties target, and target must be
            // restored afterwards.
            this.y.Text = Properties.Settings.Default.obrazo_upliftchart_y;
            this.target.Text = Properties.Settings.Default.obrazo_upliftchart_target;
            this.data_pred.Text = Properties.Settings.Default.obrazo_upliftchart_data_pred;
            this.control_pred.Text = Properties.Settings.Default.obrazo_upliftchart_control_pred;
            // The output name is restored after model and data because their handlers reset it to
            // the default name.
            this._uplift.Text = Properties.Settings.Default.obrazo_upliftchart_uplift;
            this.disp_obs.Text = Properties.Settings.Default.disp_obs;
            // Each filter variable is set before its value because the variable's TextChanged
            // handler clears the value box.
            this.data_where_var.Text = Properties.Settings.Default.obrazo_upliftchart_data_where_var;
            this.data_where_hikaku.Text = Properties.Settings.Default.obrazo_upliftchart_data_where_hikaku;
            this.data_where_value.Text = Properties.Settings.Default.obrazo_upliftchart_data_where_value;
            this.control_where_var.Text = Properties.Settings.Default.obrazo_upliftchart_control_where_var;
            this.control_where_hikaku.Text = Properties.Settings.Default.obrazo_upliftchart_control_where_hikaku;
            this.control_where_value.Text = Properties.Settings.Default.obrazo_upliftchart_control_where_value;
            // Selecting the saved items in the combo boxes fires their SelectedIndexChanged
            // handlers, which copy the same operator text back into the hidden operator labels and
            // rebuild the code.
            this.comboBox1.SelectedItem = this.disp_obs.Text;
            this.data_where_hikaku_combo.SelectedItem = this.data_where_hikaku.Text;
            this.control_where_hikaku_combo.SelectedItem = this.control_where_hikaku.Text;
            // groupnode, groupnum and groupvar are restored here and mapped onto the radio buttons
            // below.
            this.groupnode.Text = Properties.Settings.Default.obrazo_upliftchart_groupnode;
            this.groupnum.Text = Properties.Settings.Default.obrazo_upliftchart_groupnum;
            this.groupvar.Text = Properties.Settings.Default.obrazo_upliftchart_groupvar;
            this.relative.Text = Properties.Settings.Default.obrazo_upliftchart_relative;
            if (Properties.Settings.Default.varlabel_chk)
            {
                this.varlabel_chk.Checked = true;
            }
            else
            {
                this.varlabel_chk.Checked = false;
            }
            if (Properties.Settings.Default.vallabel_chk)
            {
                this.vallabel_chk.Checked = true;
            }
            else
            {
                this.vallabel_chk.Checked = false;
            }
            // disp_modal is stored as the text 'Y' rather than a boolean, unlike the two label
            // check boxes above.
            if (Properties.Settings.Default.disp_modal == "Y")
            {
                this.disp_modal.Checked = true;
            }
            else
            {
                this.disp_modal.Checked = false;
            }
            // A saved model is kept only if rootfolder\treemodel\<name>\<name> followed by the
            // datatype extension exists. Otherwise the model and every input tied to it are
            // cleared and grouping falls back to 'N'.
            if ((this.model.Text != "") && !File.Exists(rootfolder + @"\treemodel\" + this.model.Text + @"\" + this.model.Text + Properties.Settings.Default.datatype))
            {
                this.model.Text = "";
                this.data.Text = "";
                this.y.Text = "";
                this.target.Text = "";
                this.groupnode.Text = "N";
                this.data_where_var.Text = "";
                this.data_where_hikaku_combo.Text = "";
                this.data_where_value.Text = "";
                this.control_where_var.Text = "";
                this.control_where_hikaku_combo.Text = "";
                this.control_where_value.Text = "";
            }
            // A saved data set is kept only if rootfolder\data\<name>\<name> followed by the
            // datatype extension exists; otherwise it and its filter are cleared.
            if ((this.data.Text != "") && !File.Exists(rootfolder + @"\data\" + this.data.Text + @"\" + this.data.Text + Properties.Settings.Default.datatype))
            {
                this.data.Text = "";
                this.data_where_var.Text = "";
                this.data_where_hikaku_combo.Text = "";
                this.data_where_value.Text = "";
            }
            // Same existence check for the control set under rootfolder\data, clearing the control
            // filter when the file is missing.
            if ((this.control.Text != "") && !File.Exists(rootfolder + @"\data\" + this.control.Text + @"\" + this.control.Text + Properties.Settings.Default.datatype))
            {
                this.control.Text = "";
                this.control_where_var.Text = "";
                this.control_where_hikaku_combo.Text = "";
                this.control_where_value.Text = "";
            }
            // The picker list, run button, previous-chart button, preview buttons and filter
            // inputs start hidden; hissu_chk shows the ones that fit the restored inputs.
            this.varlistBox.Text = "";
            this.varlistBox.Visible = false;
            this.status.Visible = false;
            this.submit.Visible = false;
            this.html.Visible = false;
            // The previous-chart button gets a two-line caption.
            this.html.Text = "前回" + Environment.NewLine + "表示";
            this.textBox1.Text = "";
            this.code.Text = "";
            this.disp_code.Text = "";
            this.sort_btn.Visible = false;
            this.sasdisp_btn.Visible = false;
            this.sasdisp_btn2.Visible = false;
            this.sasdisp_btn4.Visible = false;
            this.sasdisp_btn3.Visible = false;
            this.sasdisp_btn5.Visible = false;
            this.data_where_var.Visible = false;
            this.data_where_var_btn.Visible = false;
            this.data_where_hikaku_combo.Visible = false;
            this.data_where_value.Visible = false;
            this.data_where_value_btn.Visible = false;
            this.control_where_var.Visible = false;
            this.control_where_var_btn.Visible = false;
            this.control_where_hikaku_combo.Visible = false;
            this.control_where_value.Visible = false;
            this.control_where_value_btn.Visible = false;
            this.groupnode.Visible = false;
            this.groupvar_btn.Visible = false;
            // groupnode decides which grouping radio is checked; setting Checked here also fires
            // the radio handlers, which write groupnode back from the resulting states.
            if (this.groupnode.Text == "N")
            {
                this.radio_group_nasi.Checked = true;
                this.radio_groupvar.Checked = false;
                this.radio_groupnum.Checked = false;
            }
            else if (this.groupnode.Text == "Y")
            {
                this.radio_group_nasi.Checked = false;
                this.radio_groupvar.Checked = true;
                this.radio_groupnum.Checked = false;
            }
            else
            {
                this.radio_group_nasi.Checked = false;
                this.radio_groupvar.Checked = false;
                this.radio_groupnum.Checked = true;
            }
            // Only 'Y' selects relative display; any other saved value selects 'N'.
            if (this.relative.Text == "Y")
            {
                this.radio_relative_Y.Checked = true;
                this.radio_relative_N.Checked = false;
            }
            else
            {
                this.radio_relative_Y.Checked = false;
                this.radio_relative_N.Checked = true;
            }
            // Rebuild the program preview from the restored values, then let hissu_chk set
            // visibility, highlights and the run button.
            this.generate_code();
            this.hissu_chk();
            // The same three-way check on the output name appears in _uplift_TextChanged and
            // Process_Exited: yellow when empty, light blue with an overwrite warning in the log
            // when the data set file already exists, and white otherwise.
            if (this._uplift.Text == "")
            {
                this._uplift.BackColor = Color.Yellow;
                this.sasdisp_btn5.Visible = false;
            }
            else if (File.Exists(rootfolder + @"\uplift_data\" + this._uplift.Text + Properties.Settings.Default.datatype))
            {
                this._uplift.BackColor = Color.LightBlue;
                TextBox box = this.textBox1;
                box.AppendText("\r\n" + string.Format(" 注意: 座標値出力データ={0}", this._uplift.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                this.sasdisp_btn5.Visible = true;
                this.Refresh();
            }
            else
            {
                this._uplift.BackColor = Color.White;
                this.sasdisp_btn5.Visible = false;
            }
        }

        /// <summary>
        /// Back button with two levels: while a picker list is open it abandons the pick by
        /// returning each listed picker button to its first state and hiding the list; only when no
        /// list is showing does it close the form.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            if (this.varlistBox.Visible)
            {
                this.model_btn.Text = "...";
                this.test_btn.Text = "...";
                this.data_btn.Text = "...";
                this.control_btn.Text = "...";
                this.data_pred_btn.Text = "...";
                this.control_pred_btn.Text = "...";
                this.y_btn.Text = "...";
                this.target_btn.Text = "...";
                this.data_where_var_btn.Text = "...";
                this.data_where_value_btn.Text = "...";
                this.control_where_var_btn.Text = "...";
                this.control_where_value_btn.Text = "...";
                this.sort_btn.Visible = false;
                this.varlistBox.Visible = false;
                // hissu_chk brings back the buttons that otherbtn_invisible hid when the picker
                // opened.
                this.hissu_chk();
            }
            else
            {
                // No picker is open, so the form itself is closed.
                base.Close();
            }
        }

        /// <summary>
        /// Runs on every change to the control set name, including programmatic ones. It drops the
        /// control filter, resets its operator label to '=', and keeps the model inputs and the
        /// data inputs apart by clearing model and test when a control set is chosen.
        /// </summary>
        internal void control_TextChanged(object sender, EventArgs e)
        {
            this.control_btn.Text = "...";
            this.varlistBox.Visible = false;
            this.control_where_var.Text = "";
            this.control_where_var_btn.Text = "...";
            // The operator label is reset to '=' while the combo box keeps its own text until
            // another item is chosen.
            this.control_where_hikaku.Text = "=";
            this.control_where_value.Text = "";
            this.control_where_value_btn.Text = "...";
            if (this.control.Text != "")
            {
                this.model.Text = "";
                this.test.Text = "";
            }
            // Target and predictor lists are cleared only when no data set remains, because the
            // variable pickers read varlist.txt from the data set first and fall back to the
            // control set.
            if (this.data.Text == "")
            {
                this.y.Text = "";
                this.target.Text = "";
                this.data_pred.Text = "";
                this.control_pred.Text = "";
            }
            this.varlistBox.Visible = false;
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Opens the data set chooser modally and takes the chosen name from the shared
        /// selected_item1 setting after it closes; this handler does not store the current control
        /// name there first, unlike data_btn_Click.
        /// </summary>
        internal void control_btn_Click(object sender, EventArgs e)
        {
            loaddata dialog = new loaddata(' ');
            dialog.ShowDialog();
            dialog.Dispose();
            // Assigning the name runs control_TextChanged only if the text actually changes.
            this.control.Text = Properties.Settings.Default.selected_item1;
            // The previous-chart button is shown only when a published chart exists in the
            // upliftchart folder; the same check follows each picker and each run.
            if (File.Exists(Properties.Settings.Default.rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
            {
                this.html.Visible = true;
            }
            else
            {
                this.html.Visible = false;
            }
            // The back button is made visible again in case a run had hidden it.
            this.cancel.Visible = true;
            this.hissu_chk();
        }

        /// <summary>
        /// Two-click picker for the control predictor list. With '...' it lists numeric variables
        /// that are neither y nor already in either predictor list and switches to '追加' (add); with
        /// '追加' it appends the selected names to control_pred.
        /// </summary>
        internal void control_pred_btn_Click(object sender, EventArgs e)
        {
            // Only this button stays visible, so the user finishes or cancels this pick before
            // touching another input.
            this.otherbtn_invisible(this.control_pred_btn);
            // Moves focus to the previous control in tab order.
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            // Several predictors can be chosen at once here, unlike the single-choice pickers.
            this.varlistBox.SelectionMode = SelectionMode.MultiExtended;
            // Splitting an empty box yields one empty element, so these arrays are never empty and
            // the exclusion loops below run at least once.
            string[] strArray = this.data_pred.Text.Split(new char[] { ' ' });
            string[] strArray2 = this.control_pred.Text.Split(new char[] { ' ' });
            // The button text is the picker state: '...' opens the list and '追加' applies the
            // selection.
            if (this.control_pred_btn.Text == "...")
            {
                string str2;
                // Variables come from the data set's varlist.txt when a data set is chosen, and
                // from the control set's file otherwise.
                if (this.data.Text != "")
                {
                    str2 = rootfolder + @"\data\" + this.data.Text + @"\varlist.txt";
                }
                else
                {
                    str2 = rootfolder + @"\data\" + this.control.Text + @"\varlist.txt";
                }
                // The list is shown before loading so that it is visible even when reading fails.
                this.varlistBox.Visible = true;
                string str3 = "";
                ArrayList list = new ArrayList();
                this.varlistBox.Items.Clear();
                this.varlistBox1.Items.Clear();
                this.varlistBox2.Items.Clear();
                // Any exception in this block, such as a missing varlist.txt or a line with fewer
                // than three space-separated fields, is swallowed; the list then keeps whatever
                // was added before and still receives the clear entry.
                try
                {
                    using (FileStream stream = new FileStream(str2, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((str3 = reader.ReadLine()) != null)
                            {
                                // Each varlist line is split on single spaces; field 1 is the
                                // variable name, and only lines whose field 2 is exactly 'N' are
                                // kept.
                                if (str3.Split(new char[] { ' ' })[2] == "N")
                                {
                                    list.Add(str3);
                                }
                            }
                        }
                        // Both branches exclude the same names: y, anything already in data_pred
                        // and anything already in control_pred. The second branch tests
                        // control_pred once more before the shared exclusion loop.
                        if (this.control_pred.Text == "")
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                string[] strArray3 = list[i].ToString().Split(new char[] { ' ' });
                                if ((strArray3[1] != this.y.Text) && (strArray3[2] == "N"))
                                {
                                    bool flag = false;
                                    // The control_pred loop sits inside the data_pred loop, but
                                    // since the data_pred array has at least one element it always
                                    // runs, so a match in either list sets flag.
                                    for (int j = 0; j < strArray.Length; j++)
                                    {
                                        if (strArray3[1] == strArray[j])
                                        {
                                            flag = true;
                                        }
                                        for (int k = 0; k < strArray2.Length; k++)
                                        {
                                            if (strArray3[1] == strArray2[k])
                                            {
                                                flag = true;
                                            }
                                        }
                                    }
                                    // varlistBox and varlistBox1 receive the same lines in file
                                    // order, which keeps their indexes aligned for the sort step.
                                    if (!flag)
                                    {
                                        this.varlistBox.Items.Add(list[i]);
                                        this.varlistBox1.Items.Add(list[i]);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The first check marks names already in control_pred through str4;
                            // the loop after it repeats the exclusion for both lists.
                            char[] separator = new char[] { ' ' };
                            for (int m = 0; m < list.Count; m++)
                            {
                                string[] strArray5 = list[m].ToString().Split(new char[] { ' ' });
                                string str4 = "0";
                                foreach (string str5 in this.control_pred.Text.Split(separator))
                                {
                                    if (strArray5[1] == str5)
                                    {
                                        str4 = "1";
                                    }
                                }
                                if (((str4 == "0") && (strArray5[1] != this.y.Text)) && (strArray5[2] == "N"))
                                {
                                    bool flag2 = false;
                                    for (int n = 0; n < strArray.Length; n++)
                                    {
                                        if (strArray5[1] == strArray[n])
                                        {
                                            flag2 = true;
                                        }
                                        for (int num7 = 0; num7 < strArray2.Length; num7++)
                                        {
                                            if (strArray5[1] == strArray2[num7])
                                            {
                                                flag2 = true;
                                            }
                                        }
                                    }
                                    if (!flag2)
                                    {
                                        this.varlistBox.Items.Add(list[m]);
                                        this.varlistBox1.Items.Add(list[m]);
                                    }
                                }
                            }
                        }
                        // Builds the name-sorted copy by moving the name to the front, sorting and
                        // moving it back. For a line 'x AGE N y' the sort key is 'AGE x N y';
                        // after sorting, splitting it gives [AGE, x, N, y] and the rebuild puts
                        // element 1 first again, giving 'x AGE N y'.
                        string[] strArray6 = new string[this.varlistBox.Items.Count];
                        if (this.varlistBox.Items.Count >= 1)
                        {
                            for (int num8 = 0; num8 < this.varlistBox.Items.Count; num8++)
                            {
                                // Reads from varlistBox1 by the same index, which holds the same
                                // lines as varlistBox at this point.
                                string[] strArray7 = this.varlistBox1.Items[num8].ToString().Split(new char[] { ' ' });
                                strArray6[num8] = strArray7[1];
                                for (int num9 = 0; num9 < strArray7.Length; num9++)
                                {
                                    if (num9 != 1)
                                    {
                                        strArray6[num8] = strArray6[num8] + " " + strArray7[num9];
                                    }
                                }
                            }
                            // Array.Sort with the default string comparer orders by the current
                            // culture's rules, not by character codes.
                            Array.Sort<string>(strArray6);
                            // Each sorted key is turned back into the original line layout before
                            // it goes into varlistBox2.
                            for (int num10 = 0; num10 < this.varlistBox.Items.Count; num10++)
                            {
                                string[] strArray8 = strArray6[num10].Split(new char[] { ' ' });
                                strArray6[num10] = strArray8[1];
                                for (int num11 = 0; num11 < strArray8.Length; num11++)
                                {
                                    if (num11 != 1)
                                    {
                                        strArray6[num10] = strArray6[num10] + " " + strArray8[num11];
                                    }
                                }
                                this.varlistBox2.Items.Add(strArray6[num10]);
                            }
                        }
                    }
                }
                catch
                {
                }
                // The clear entry is added last to all three lists, so the counts stay equal and
                // sort_btn_Click's index-by-index copy keeps it at the bottom.
                this.varlistBox.Items.Add("[クリア]");
                this.varlistBox1.Items.Add("[クリア]");
                this.varlistBox2.Items.Add("[クリア]");
                // The next click on this button runs the add branch.
                this.control_pred_btn.Text = "追加";
                // The sort button starts in name-order mode because the list was loaded in file
                // order.
                this.sort_btn.Text = "ABC順に並べ替え";
                this.sort_btn.Visible = true;
                this.varlistBox.Refresh();
            }
            else if (this.control_pred_btn.Text == "追加")
            {
                // Builds a space-separated list of the selected names. The clear entry is the last
                // item, so it comes last among the selections; it empties control_pred and stops
                // the loop, and names gathered before it are then appended to the empty box,
                // replacing the old list.
                string text = "";
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    int num1;
                    string str7 = this.varlistBox.SelectedItems[i].ToString();
                    // Selecting only the clear entry leaves text empty, so control_pred simply
                    // ends up empty.
                    if (str7 == "[クリア]")
                    {
                        this.control_pred.Text = "";
                        break;
                    }
                    // Parses a line 'x NAME N ...': the text after the first space starts with the
                    // name, and the name ends at the next space.
                    num1 = str7.IndexOf(" ");
                    string str8 = str7.Substring(num1 + 1);
                    num1 = str8.IndexOf(" ");
                    string str9 = str8.Substring(0, num1);
                    if (text == "")
                    {
                        text = str9;
                    }
                    else
                    {
                        text = text + " " + str9;
                    }
                }
                if (text != "")
                {
                    // Each change to control_pred runs control_pred_TextChanged, which closes
                    // pickers and rebuilds the code.
                    if (this.control_pred.Text == "")
                    {
                        this.control_pred.Text = text;
                    }
                    else
                    {
                        this.control_pred.Text = this.control_pred.Text + " " + text;
                    }
                }
                // Returning the button to '...' makes its next click reopen the list.
                this.control_pred_btn.Text = "...";
                this.varlistBox.Visible = false;
                if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
                {
                    this.html.Visible = true;
                }
                else
                {
                    this.html.Visible = false;
                }
                this.hissu_chk();
                this.sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// Passes the box to sas_tools for its name-list check, then closes any open picker by
        /// resetting the listed picker buttons to '...' and hiding the list, and rebuilds code and
        /// visibility.
        /// </summary>
        internal void control_pred_TextChanged(object sender, EventArgs e)
        {
            // The check receives the text box itself, so it can act on the box directly.
            new sas_tools().Sasnamelist_chk(this.control_pred);
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.control_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.sort_btn.Visible = false;
            this.varlistBox.Visible = false;
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Copies the chosen operator into the hidden label that generate_code and hissu_chk read,
        /// then rebuilds the code.
        /// </summary>
        internal void control_where_hikaku_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.control_where_hikaku.Text = this.control_where_hikaku_combo.Text;
            this.generate_code();
        }

        /// <summary>
        /// Two-click picker for the control filter value. The first click writes a small program
        /// listing the distinct values of control_where_var, runs it to completion through the
        /// batch file and loads the written file into the list; the second click stores the chosen
        /// value, quoted unless the variable's type flag is 'N'.
        /// </summary>
        internal void control_where_value_btn_Click(object sender, EventArgs e)
        {
            string str4;
            this.otherbtn_invisible(this.control_where_value_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            // Scratch file the generated program writes values into; it is deleted right after
            // loading.
            string path = rootfolder + @"\control_where_value.txt";
            this.varlistBox.SelectionMode = SelectionMode.One;
            // Only one value can be chosen, as the where clause compares against a single value.
            if (this.control_where_value_btn.Text == "...")
            {
                // The program points the data library at the control set folder and the library
                // libref at the same location, so stored formats resolve. proc freq with noprint
                // writes one row per distinct value into _contents, and the data _null_ step puts
                // each value on its own line in the scratch file.
                string str2 = string.Format("libname data \"{0}\";\r\n", this.datadir.Text + @"\" + this.control.Text);
                string str3 = "libname library (data);\r\n" + string.Format("proc freq data=data.{0}(keep={1});tables {1}/noprint out=_contents(keep={1});format {1};run;", this.control.Text, this.control_where_var.Text) + "\r\n";
                // The bare format statement removes any format from the variable, so raw values
                // are written rather than formatted labels.
                str4 = string.Format("data _null_;set _contents;file '{0}';put {1};run;", path, this.control_where_var.Text);
                string str5 = str2 + str3 + str4;
                // The program file is overwritten on each picker run and each submit, so it holds
                // only the latest program.
                StreamWriter writer = new StreamWriter(this.pgm_sas.Text);
                writer.WriteLine(str5);
                writer.Close();
                // Blocks the UI thread until the batch file finishes; no output is captured here,
                // and the values come only from the scratch file.
                Process.Start(new ProcessStartInfo { FileName = this.submit_bat.Text, CreateNoWindow = true, UseShellExecute = false }).WaitForExit();
                this.varlistBox.Visible = true;
                string str6 = "";
                ArrayList list = new ArrayList();
                this.varlistBox.Items.Clear();
                // If the program wrote nothing, the file is absent and the list shows only the
                // clear entry.
                if (File.Exists(path))
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((str6 = reader.ReadLine()) != null)
                        {
                            list.Add(str6);
                        }
                    }
                    // Each line of the scratch file becomes one list item, in the order proc freq
                    // produced them.
                    for (int i = 0; i < list.Count; i++)
                    {
                        this.varlistBox.Items.Add(list[i]);
                    }
                    this.varlistBox.Refresh();
                }
                // The clear entry comes after the values so that choosing it empties the filter
                // value.
                this.varlistBox.Items.Add("[クリア]");
                this.control_where_value_btn.Text = "セット";
                // File.Delete does not throw for a missing file, so this runs whether or not the
                // program produced one.
                File.Delete(path);
            }
            else if (this.control_where_value_btn.Text == "セット")
            {
                // At most one item is selected; a character value M becomes "M", so generate_code
                // later emits a clause such as SEX="M".
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    str4 = this.varlistBox.SelectedItems[i].ToString();
                    if (str4 == "[クリア]")
                    {
                        this.control_where_value.Text = "";
                        break;
                    }
                    // The type flag is the first character of the varlist type field stored by the
                    // variable picker; only 'N' leaves the value bare.
                    if (this.control_where_vartype.Text == "N")
                    {
                        this.control_where_value.Text = str4;
                    }
                    else
                    {
                        this.control_where_value.Text = string.Format("\"{0}\"", str4);
                    }
                }
                // Resetting the button closes the picker; the value assignment has already
                // triggered a code rebuild, which is repeated below together with hissu_chk.
                this.control_where_value_btn.Text = "...";
                this.varlistBox.Visible = false;
                if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
                {
                    this.html.Visible = true;
                }
                else
                {
                    this.html.Visible = false;
                }
                this.generate_code();
                this.hissu_chk();
            }
        }

        /// <summary>
        /// Typed or picked values both rebuild the where clause and recheck the required inputs.
        /// </summary>
        internal void control_where_value_TextChanged(object sender, EventArgs e)
        {
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Two-click picker for the control filter variable. It lists each variable of the control
        /// set except y, builds the same name-sorted copy as the predictor pickers, and on the
        /// second click stores the name and the first character of its type field.
        /// </summary>
        internal void control_where_var_btn_Click(object sender, EventArgs e)
        {
            this.otherbtn_invisible(this.control_where_var_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            // This default path is replaced before use; the list is read from the control set's
            // varlist.txt.
            string path = rootfolder + @"\control_where_var.txt";
            this.varlistBox.SelectionMode = SelectionMode.One;
            if (this.control_where_var_btn.Text == "...")
            {
                // The control set folder is used directly, since this filter applies only to the
                // control set.
                path = rootfolder + @"\data\" + this.control.Text + @"\varlist.txt";
                this.varlistBox.Visible = true;
                string str2 = "";
                ArrayList list = new ArrayList();
                this.varlistBox.Items.Clear();
                this.varlistBox1.Items.Clear();
                this.varlistBox2.Items.Clear();
                try
                {
                    using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((str2 = reader.ReadLine()) != null)
                            {
                                list.Add(str2);
                            }
                        }
                        for (int i = 0; i < list.Count; i++)
                        {
                            // Only y is left out here; numeric and character variables alike can
                            // serve as a filter.
                            if (list[i].ToString().Split(new char[] { ' ' })[1] != this.y.Text)
                            {
                                this.varlistBox.Items.Add(list[i]);
                                this.varlistBox1.Items.Add(list[i]);
                            }
                        }
                        // Same sort round trip as in the predictor pickers: name moved to the
                        // front, sorted, then moved back.
                        string[] strArray2 = new string[this.varlistBox.Items.Count];
                        if (this.varlistBox.Items.Count >= 1)
                        {
                            for (int j = 0; j < this.varlistBox.Items.Count; j++)
                            {
                                string[] strArray3 = this.varlistBox1.Items[j].ToString().Split(new char[] { ' ' });
                                strArray2[j] = strArray3[1];
                                for (int k = 0; k < strArray3.Length; k++)
                                {
                                    if (k != 1)
                                    {
                                        strArray2[j] = strArray2[j] + " " + strArray3[k];
                                    }
                                }
                            }
                            Array.Sort<string>(strArray2);
                            for (int m = 0; m < this.varlistBox.Items.Count; m++)
                            {
                                string[] strArray4 = strArray2[m].Split(new char[] { ' ' });
                                strArray2[m] = strArray4[1];
                                for (int n = 0; n < strArray4.Length; n++)
                                {
                                    if (n != 1)
                                    {
                                        strArray2[m] = strArray2[m] + " " + strArray4[n];
                                    }
                                }
                                this.varlistBox2.Items.Add(strArray2[m]);
                            }
                        }
                    }
                }
                catch
                {
                }
                this.varlistBox.Items.Add("[クリア]");
                this.varlistBox1.Items.Add("[クリア]");
                this.varlistBox2.Items.Add("[クリア]");
                // The button now applies the selection on its next click.
                this.control_where_var_btn.Text = "セット";
                this.sort_btn.Text = "ABC順に並べ替え";
                this.sort_btn.Visible = true;
                this.varlistBox.Refresh();
            }
            else if (this.control_where_var_btn.Text == "セット")
            {
                // A single-selection list, so the loop below takes at most one item.
                int num1;
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    string str5 = this.varlistBox.SelectedItems[i].ToString();
                    if (str5 == "[クリア]")
                    {
                        this.control_where_var.Text = "";
                        break;
                    }
                    // For a line 'x SEX C ...', SEX goes into the variable box and C into the type
                    // label.
                    num1 = str5.IndexOf(" ");
                    string str6 = str5.Substring(num1 + 1);
                    num1 = str6.IndexOf(" ");
                    string str7 = str6.Substring(0, num1);
                    // Setting the name runs control_where_var_TextChanged, which clears the
                    // previously chosen value before the type label is updated.
                    this.control_where_var.Text = str7;
                    // Only the first character of the type field is kept, and later handlers
                    // compare it with 'N'.
                    this.control_where_vartype.Text = str6.Substring(num1 + 1, 1);
                }
                this.control_where_var_btn.Text = "...";
                this.varlistBox.Visible = false;
                if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
                {
                    this.html.Visible = true;
                }
                else
                {
                    this.html.Visible = false;
                }
                this.generate_code();
                this.hissu_chk();
                this.sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// A new filter variable makes the old value meaningless, so the value is cleared before
        /// the code is rebuilt.
        /// </summary>
        internal void control_where_var_TextChanged(object sender, EventArgs e)
        {
            this.control_where_value.Text = "";
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Runs whenever the data set name changes. It closes any open picker, clears model and the
        /// variable choices when a data set is chosen, and resets title, filters, log, grouping,
        /// relative display and the output name to their defaults even when the name is cleared.
        /// </summary>
        internal void data_TextChanged(object sender, EventArgs e)
        {
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.control_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.sort_btn.Visible = false;
            this.varlistBox.Visible = false;
            // Choosing a data set clears model; model_TextChanged then runs with an empty name,
            // and that path does not clear data back.
            if (this.data.Text != "")
            {
                this.model.Text = "";
                this.test.Text = "";
                this.y.Text = "";
                this.target.Text = "";
                this.data_pred.Text = "";
                this.control_pred.Text = "";
            }
            // These resets apply on every change, so switching data sets discards the previous
            // filters and output settings.
            this.title.Text = "";
            // The output name returns to its default each time the data set changes.
            this._uplift.Text = "_uplift";
            this.data_where_var.Text = "";
            this.data_where_value.Text = "";
            this.control_where_var.Text = "";
            this.control_where_value.Text = "";
            this.textBox1.Text = "";
            this.groupvar.Text = "";
            // Rank grouping returns to 10 groups, matching the designer default.
            this.groupnum.Text = "10";
            this.relative.Text = "N";
            this.radio_relative_N.Checked = true;
            this.varlistBox.Visible = false;
            // Both calls follow the resets so the preview and visibility match the cleared state.
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Stores the current data name in selected_item1 so the chooser can start from it, shows
        /// the chooser modally and reads the result back from the same setting; the assignment runs
        /// data_TextChanged only if the name changed.
        /// </summary>
        internal void data_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            // selected_item1 is shared application state, written before the dialog and read after
            // it.
            Properties.Settings.Default.selected_item1 = this.data.Text;
            loaddata dialog = new loaddata(' ');
            dialog.ShowDialog();
            dialog.Dispose();
            // If the chooser leaves selected_item1 unchanged, the data name stays the same and no
            // handler runs.
            this.data.Text = Properties.Settings.Default.selected_item1;
            if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
            {
                this.html.Visible = true;
            }
            else
            {
                this.html.Visible = false;
            }
            this.cancel.Visible = true;
            this.hissu_chk();
        }

        /// <summary>
        /// Same two-click picker as control_pred_btn_Click, but the chosen names are appended to
        /// data_pred; the exclusion rules are identical, so the picker never offers a name already
        /// in either list.
        /// </summary>
        internal void data_pred_btn_Click(object sender, EventArgs e)
        {
            this.otherbtn_invisible(this.data_pred_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            this.varlistBox.SelectionMode = SelectionMode.MultiExtended;
            if (this.data_pred_btn.Text == "...")
            {
                // Variables come from the data set when one is chosen, otherwise from the control
                // set.
                string path;
                if (this.data.Text != "")
                {
                    path = rootfolder + @"\data\" + this.data.Text + @"\varlist.txt";
                }
                else
                {
                    path = rootfolder + @"\data\" + this.control.Text + @"\varlist.txt";
                }
                this.varlistBox.Visible = true;
                string str3 = "";
                ArrayList list = new ArrayList();
                this.varlistBox.Items.Clear();
                this.varlistBox1.Items.Clear();
                this.varlistBox2.Items.Clear();
                try
                {
                    using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((str3 = reader.ReadLine()) != null)
                            {
                                if (str3.Split(new char[] { ' ' })[2] == "N")
                                {
                                    list.Add(str3);
                                }
                            }
                        }
                        // Split arrays of the current lists; an empty box gives one empty element.
                        string[] strArray2 = this.data_pred.Text.Split(new char[] { ' ' });
                        string[] strArray3 = this.control_pred.Text.Split(new char[] { ' ' });
                        // With an empty data_pred, only y and control_pred names are effectively
                        // excluded, since the data_pred array holds just an empty string.
                        if (this.data_pred.Text == "")
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                string[] strArray4 = list[i].ToString().Split(new char[] { ' ' });
                                if ((strArray4[1] != this.y.Text) && (strArray4[2] == "N"))
                                {
                                    bool flag = false;
                                    for (int j = 0; j < strArray2.Length; j++)
                                    {
                                        if (strArray4[1] == strArray2[j])
                                        {
                                            flag = true;
                                        }
                                        for (int k = 0; k < strArray3.Length; k++)
                                        {
                                            if (strArray4[1] == strArray3[k])
                                            {
                                                flag = true;
                                            }
                                        }
                                    }
                                    if (!flag)
                                    {
                                        this.varlistBox.Items.Add(list[i]);
                                        this.varlistBox1.Items.Add(list[i]);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The first check marks names already in data_pred; the following loop
                            // applies the exclusion for both lists.
                            char[] separator = new char[] { ' ' };
                            for (int m = 0; m < list.Count; m++)
                            {
                                string[] strArray6 = list[m].ToString().Split(new char[] { ' ' });
                                string str4 = "0";
                                foreach (string str5 in this.data_pred.Text.Split(separator))
                                {
                                    if (strArray6[1] == str5)
                                    {
                                        str4 = "1";
                                    }
                                }
                                if (((str4 == "0") && (strArray6[1] != this.y.Text)) && (strArray6[2] == "N"))
                                {
                                    bool flag2 = false;
                                    for (int n = 0; n < strArray2.Length; n++)
                                    {
                                        if (strArray6[1] == strArray2[n])
                                        {
                                            flag2 = true;
                                        }
                                        for (int num7 = 0; num7 < strArray3.Length; num7++)
                                        {
                                            if (strArray6[1] == strArray3[num7])
                                            {
                                                flag2 = true;
                                            }
                                        }
                                    }
                                    if (!flag2)
                                    {
                                        this.varlistBox.Items.Add(list[m]);
                                        this.varlistBox1.Items.Add(list[m]);
                                    }
                                }
                            }
                        }
                        // Name-sorted copy built through the same front-and-back swap of fields 0
                        // and 1.
                        string[] strArray7 = new string[this.varlistBox.Items.Count];
                        if (this.varlistBox.Items.Count >= 1)
                        {
                            for (int num8 = 0; num8 < this.varlistBox.Items.Count; num8++)
                            {
                                string[] strArray8 = this.varlistBox1.Items[num8].ToString().Split(new char[] { ' ' });
                                strArray7[num8] = strArray8[1];
                                for (int num9 = 0; num9 < strArray8.Length; num9++)
                                {
                                    if (num9 != 1)
                                    {
                                        strArray7[num8] = strArray7[num8] + " " + strArray8[num9];
                                    }
                                }
                            }
                            Array.Sort<string>(strArray7);
                            for (int num10 = 0; num10 < this.varlistBox.Items.Count; num10++)
                            {
                                string[] strArray9 = strArray7[num10].Split(new char[] { ' ' });
                                strArray7[num10] = strArray9[1];
                                for (int num11 = 0; num11 < strArray9.Length; num11++)
                                {
                                    if (num11 != 1)
                                    {
                                        strArray7[num10] = strArray7[num10] + " " + strArray9[num11];
                                    }
                                }
                                this.varlistBox2.Items.Add(strArray7[num10]);
                            }
                        }
                    }
                }
                catch
                {
                }
                this.varlistBox.Items.Add("[クリア]");
                this.varlistBox1.Items.Add("[クリア]");
                this.varlistBox2.Items.Add("[クリア]");
                this.data_pred_btn.Text = "追加";
                this.sort_btn.Text = "ABC順に並べ替え";
                this.sort_btn.Visible = true;
                this.varlistBox.Refresh();
            }
            else if (this.data_pred_btn.Text == "追加")
            {
                // Same accumulation as the control picker: a selected clear entry empties
                // data_pred, and names selected before it are then appended to the empty box.
                string text = "";
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    int num1;
                    // Selected items come in list order, so the clear entry, added last, is read
                    // last.
                    string str7 = this.varlistBox.SelectedItems[i].ToString();
                    if (str7 == "[クリア]")
                    {
                        this.data_pred.Text = "";
                        break;
                    }
                    num1 = str7.IndexOf(" ");
                    string str8 = str7.Substring(num1 + 1);
                    num1 = str8.IndexOf(" ");
                    string str9 = str8.Substring(0, num1);
                    if (text == "")
                    {
                        text = str9;
                    }
                    else
                    {
                        text = text + " " + str9;
                    }
                }
                if (text != "")
                {
                    if (this.data_pred.Text == "")
                    {
                        this.data_pred.Text = text;
                    }
                    else
                    {
                        this.data_pred.Text = this.data_pred.Text + " " + text;
                    }
                }
                this.data_pred_btn.Text = "...";
                this.varlistBox.Visible = false;
                if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
                {
                    this.html.Visible = true;
                }
                else
                {
                    this.html.Visible = false;
                }
                this.hissu_chk();
                this.sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// Passes the box to sas_tools for its name-list check, closes any open picker and rebuilds
        /// code and visibility; hissu_chk also reports a mismatch in predictor counts.
        /// </summary>
        internal void data_pred_TextChanged(object sender, EventArgs e)
        {
            // The check runs first so the later steps see the box as the check left it.
            new sas_tools().Sasnamelist_chk(this.data_pred);
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.control_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.sort_btn.Visible = false;
            this.varlistBox.Visible = false;
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Copies the chosen operator into the hidden data operator label and rebuilds the code.
        /// </summary>
        internal void data_where_hikaku_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.data_where_hikaku.Text = this.data_where_hikaku_combo.Text;
            this.generate_code();
        }

        /// <summary>
        /// Data-set counterpart of control_where_value_btn_Click: the frequency program lists the
        /// distinct values of data_where_var from the chosen data set, and the picked value is
        /// quoted unless data_where_vartype is 'N'.
        /// </summary>
        internal void data_where_value_btn_Click(object sender, EventArgs e)
        {
            string str4;
            this.otherbtn_invisible(this.data_where_value_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            // Scratch file for the listed values, removed after loading.
            string path = rootfolder + @"\data_where_value.txt";
            this.varlistBox.SelectionMode = SelectionMode.One;
            if (this.data_where_value_btn.Text == "...")
            {
                // Same three-step program as for the control filter, pointed at the data set
                // folder.
                string str2 = string.Format("libname data \"{0}\";\r\n", this.datadir.Text + @"\" + this.data.Text);
                string str3 = "libname library (data);\r\n" + string.Format("proc freq data=data.{0}(keep={1});tables {1}/noprint out=_contents(keep={1});format {1};run;", this.data.Text, this.data_where_var.Text) + "\r\n";
                str4 = string.Format("data _null_;set _contents;file '{0}';put {1};run;", path, this.data_where_var.Text);
                string str5 = str2 + str3 + str4;
                StreamWriter writer = new StreamWriter(this.pgm_sas.Text);
                writer.WriteLine(str5);
                writer.Close();
                // The form waits for the batch run; the list is filled only after it ends.
                Process.Start(new ProcessStartInfo { FileName = this.submit_bat.Text, CreateNoWindow = true, UseShellExecute = false }).WaitForExit();
                this.varlistBox.Visible = true;
                string str6 = "";
                ArrayList list = new ArrayList();
                this.varlistBox.Items.Clear();
                // Without the scratch file only the clear entry is shown.
                if (File.Exists(path))
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((str6 = reader.ReadLine()) != null)
                        {
                            list.Add(str6);
                        }
                    }
                    for (int i = 0; i < list.Count; i++)
                    {
                        this.varlistBox.Items.Add(list[i]);
                    }
                    this.varlistBox.Refresh();
                }
                // Clear entry appended after the values; choosing it empties the filter value.
                this.varlistBox.Items.Add("[クリア]");
                this.data_where_value_btn.Text = "セット";
                File.Delete(path);
            }
            else if (this.data_where_value_btn.Text == "セット")
            {
                // One value at most; it is quoted for non-numeric variables, as with the control
                // filter.
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    str4 = this.varlistBox.SelectedItems[i].ToString();
                    if (str4 == "[クリア]")
                    {
                        this.data_where_value.Text = "";
                        break;
                    }
                    // 'N' from the type field keeps the value bare so the where clause compares
                    // numbers.
                    if (this.data_where_vartype.Text == "N")
                    {
                        this.data_where_value.Text = str4;
                    }
                    else
                    {
                        this.data_where_value.Text = string.Format("\"{0}\"", str4);
                    }
                }
                this.data_where_value_btn.Text = "...";
                this.varlistBox.Visible = false;
                if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
                {
                    this.html.Visible = true;
                }
                else
                {
                    this.html.Visible = false;
                }
                this.generate_code();
                this.hissu_chk();
            }
        }

        /// <summary>
        /// Any edit to the filter value rebuilds the where clause and rechecks whether the filter
        /// is complete.
        /// </summary>
        internal void data_where_value_TextChanged(object sender, EventArgs e)
        {
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Two-click picker for the data filter variable: it lists the lines of the data set's
        /// varlist.txt with a name-sorted copy, and on the second click stores the chosen name and
        /// the first character of its type field.
        /// </summary>
        internal void data_where_var_btn_Click(object sender, EventArgs e)
        {
            this.otherbtn_invisible(this.data_where_var_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            // This default path is replaced before use by the data set's varlist.txt.
            string path = rootfolder + @"\data_where_var.txt";
            this.varlistBox.SelectionMode = SelectionMode.One;
            if (this.data_where_var_btn.Text == "...")
            {
                // The list is read from the data set folder, since this filter applies only to the
                // data set.
                path = rootfolder + @"\data\" + this.data.Text + @"\varlist.txt";
                this.varlistBox.Visible = true;
                string str2 = "";
                ArrayList list = new ArrayList();
                this.varlistBox.Items.Clear();
                this.varlistBox1.Items.Clear();
                this.varlistBox2.Items.Clear();
                try
                {
                    using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((str2 = reader.ReadLine()) != null)
                            {
                                list.Add(str2);
                            }
                        }
                        // Each line from the file is added to both the visible list and the
                        // file-order copy.
                        for (int i = 0; i < list.Count; i++)
                        {
                            this.varlistBox.Items.Add(list[i]);
                            this.varlistBox1.Items.Add(list[i]);
                        }
                        // Name-sorted copy built through the same field swap used by the other
                        // pickers.
                        string[] strArray2 = new string[this.varlistBox.Items.Count];
                        if (this.varlistBox.Items.Count >= 1)
                        {
                            for (int j = 0; j < this.varlistBox.Items.Count; j++)
                            {
                                string[] strArray3 = this.varlistBox1.Items[j].ToString().Split(new char[] { ' ' });
                                strArray2[j] = strArray3[1];
                                for (int k = 0; k < strArray3.Length; k++)
                                {
                                    if (k != 1)
                                    {
                                        strArray2[j] = strArray2[j] + " " + strArray3[k];
                                    }
                                }
                            }
                            Array.Sort<string>(strArray2);
                            for (int m = 0; m < this.varlistBox.Items.Count; m++)
                            {
                                string[] strArray4 = strArray2[m].Split(new char[] { ' ' });
                                strArray2[m] = strArray4[1];
                                for (int n = 0; n < strArray4.Length; n++)
                                {
                                    if (n != 1)
                                    {
                                        strArray2[m] = strArray2[m] + " " + strArray4[n];
                                    }
                                }
                                this.varlistBox2.Items.Add(strArray2[m]);
                            }
                        }
                    }
                }
                catch
                {
                }
                this.varlistBox.Items.Add("[クリア]");
                this.varlistBox1.Items.Add("[クリア]");
                this.varlistBox2.Items.Add("[クリア]");
                this.data_where_var_btn.Text = "セット";
                this.sort_btn.Text = "ABC順に並べ替え";
                this.sort_btn.Visible = true;
                this.varlistBox.Refresh();
            }
            else if (this.data_where_var_btn.Text == "セット")
            {
                int num1;
                // A single-selection list, so at most one item is processed.
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    string str5 = this.varlistBox.SelectedItems[i].ToString();
                    if (str5 == "[クリア]")
                    {
                        this.data_where_var.Text = "";
                        break;
                    }
                    // The name is the second space-separated field and the type flag is the first
                    // character of the third.
                    num1 = str5.IndexOf(" ");
                    string str6 = str5.Substring(num1 + 1);
                    num1 = str6.IndexOf(" ");
                    string str7 = str6.Substring(0, num1);
                    // Setting the name runs data_where_var_TextChanged, which clears the old
                    // filter value.
                    this.data_where_var.Text = str7;
                    // Only the first character of the type field is kept as the type flag.
                    this.data_where_vartype.Text = str6.Substring(num1 + 1, 1);
                }
                this.data_where_var_btn.Text = "...";
                this.varlistBox.Visible = false;
                if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
                {
                    this.html.Visible = true;
                }
                else
                {
                    this.html.Visible = false;
                }
                this.generate_code();
                this.hissu_chk();
                this.sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// A changed filter variable clears its value before rebuilding code and visibility.
        /// </summary>
        internal void data_where_var_TextChanged(object sender, EventArgs e)
        {
            this.data_where_value.Text = "";
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Standard form disposal: designer components are released only when disposing is true,
        /// then the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Appends one line of batch output to the log on the UI thread and scrolls to the end; at
        /// end of stream the event carries null Data, which appends only a line break.
        /// </summary>
        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {
            TextBox box = this.textBox1;
            box.AppendText(e.Data + "\r\n");
            this.textBox1.SelectionStart = this.textBox1.Text.Length;
            // Focus moves to the log so ScrollToCaret brings the caret at the end into view.
            this.textBox1.Focus();
            this.textBox1.ScrollToCaret();
        }

        /// <summary>
        /// Rebuilds two versions of the %dmt_upliftchart call from the current inputs: code, the
        /// full program written at submit, and disp_code, shown in textBox2. The call is assembled
        /// in 13 segments; code joins all of them, while disp_code keeps segment 0 and the
        /// non-empty segments 3 to 11, leaving out the macro-store setup, the listing and
        /// format-library lines, and outpath.
        /// </summary>
        internal void generate_code()
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            this.code.Text = "";
            this.disp_code.Text = "";
            // Each slot from 0 to 12 is assigned on both paths below, so the join never meets a
            // null slot.
            string[] strArray = new string[13];
            // Model path: segment 0 assigns libraries for the model folder and the test folder
            // under rootfolder\treemodel, and only model= and an optional test= are passed.
            if (this.model.Text != "")
            {
                // The test library is assigned even when test is empty, in which case it points at
                // the treemodel folder itself.
                strArray[0] = string.Format("libname model \"{0}\";\r\n", rootfolder + @"\treemodel\" + this.model.Text) + string.Format("libname test \"{0}\";\r\n", rootfolder + @"\treemodel\" + this.test.Text) + "options nofmterr;\r\n";
                // Stored compiled macros are read from the folder that holds the macro file.
                strArray[1] = string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", Path.GetDirectoryName(this.lblSASMACR.Text));
                strArray[2] = "ods listing;\r\n";
                // For a model named TREE1 this segment is '%dmt_upliftchart(model=model.TREE1'.
                strArray[3] = string.Format("%dmt_upliftchart(model=model.{0}", this.model.Text);
                // test= is added only when a test model is chosen.
                if (this.test.Text == "")
                {
                    strArray[4] = "";
                }
                else
                {
                    strArray[4] = string.Format(",test=test.{0}\r\n", this.test.Text);
                }
                strArray[5] = "";
                strArray[6] = "";
                strArray[7] = "";
            }
            else
            {
                // Data path: libraries data and control point at the two data set folders, even if
                // one of the names is empty.
                strArray[0] = string.Format("libname data \"{0}\";\r\n", rootfolder + @"\data\" + this.data.Text) + string.Format("libname control \"{0}\";\r\n", rootfolder + @"\data\" + this.control.Text) + "options nofmterr;\r\n";
                strArray[1] = string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", Path.GetDirectoryName(this.lblSASMACR.Text));
                strArray[2] = "ods listing;\r\n";
                // The library libref is set to the data library so formats stored with the data
                // set are found.
                strArray[2] = strArray[2] + "libname library (data);\r\n";
                // The opening of the call; the data= and control= arguments follow without a
                // leading comma.
                strArray[3] = "%dmt_upliftchart(";
                // Which of data= and control= appear depends on which names are set; with both
                // set, control= follows data= after a comma. A filter adds a where= option: data
                // SALES with variable AGE, operator >= and value 30 gives
                // data=data.SALES(where=(AGE>=30)).
                if ((this.data.Text != "") && (this.control.Text == ""))
                {
                    if (this.data_where_var.Text == "")
                    {
                        strArray[3] = strArray[3] + string.Format("data=data.{0}", this.data.Text);
                    }
                    else
                    {
                        // Variable, operator and value are joined with no spaces, so the value
                        // must already carry quotes when the variable is character.
                        strArray[3] = strArray[3] + string.Format("data=data.{0}(where=({1}{2}{3}))", new object[] { this.data.Text, this.data_where_var.Text, this.data_where_hikaku.Text, this.data_where_value.Text });
                    }
                }
                else if ((this.data.Text == "") && (this.control.Text != ""))
                {
                    if (this.control_where_var.Text == "")
                    {
                        strArray[3] = strArray[3] + string.Format("control=control.{0}", this.control.Text);
                    }
                    else
                    {
                        strArray[3] = strArray[3] + string.Format("control=control.{0}(where=({1}{2}{3}))", new object[] { this.control.Text, this.control_where_var.Text, this.control_where_hikaku.Text, this.control_where_value.Text });
                    }
                }
                else if ((this.data.Text != "") && (this.control.Text != ""))
                {
                    // With both sets chosen, data= is written first and control= is appended after
                    // it.
                    if (this.data_where_var.Text == "")
                    {
                        strArray[3] = strArray[3] + string.Format("data=data.{0}", this.data.Text);
                    }
                    else
                    {
                        strArray[3] = strArray[3] + string.Format("data=data.{0}(where=({1}{2}{3}))", new object[] { this.data.Text, this.data_where_var.Text, this.data_where_hikaku.Text, this.data_where_value.Text });
                    }
                    // The control argument starts with a comma here because data= already precedes
                    // it.
                    if (this.control_where_var.Text == "")
                    {
                        strArray[3] = strArray[3] + string.Format(",control=control.{0}", this.control.Text);
                    }
                    else
                    {
                        strArray[3] = strArray[3] + string.Format(",control=control.{0}(where=({1}{2}{3}))", new object[] { this.control.Text, this.control_where_var.Text, this.control_where_hikaku.Text, this.control_where_value.Text });
                    }
                }
                // y=, target=, data_pred= and control_pred= are emitted on this path whether or
                // not they are empty.
                strArray[4] = string.Format(",y={0}", this.y.Text);
                strArray[5] = string.Format(",target={0}\r\n", this.target.Text);
                strArray[6] = string.Format(",data_pred={0}\r\n", this.data_pred.Text);
                strArray[7] = string.Format(",control_pred={0}\r\n", this.control_pred.Text);
                // At most one grouping argument is added: groupnum= for rank groups, groupvar= for
                // a group variable, and neither when no grouping is chosen.
                if (this.radio_groupnum.Checked)
                {
                    strArray[7] = strArray[7] + string.Format(",groupnum={0}\r\n", this.groupnum.Text);
                }
                else if (this.radio_groupvar.Checked)
                {
                    strArray[7] = strArray[7] + string.Format(",groupvar={0}\r\n", this.groupvar.Text);
                }
            }
            // title= is added only when a title is entered, and it is written unquoted.
            if (this.title.Text == "")
            {
                strArray[8] = "";
            }
            else
            {
                strArray[8] = string.Format(",title={0}\r\n", this.title.Text);
            }
            // RELATIVE= comes from the hidden relative box; the amount and percent formats come
            // from application settings.
            strArray[8] = strArray[8] + string.Format(",RELATIVE={0},AMOUNTF={1},PCTF={2}\r\n", this.relative.Text, Properties.Settings.Default.settei_amountf, Properties.Settings.Default.settei_pctf);
            // The graph device setting also decides which image files the publishing step moves.
            strArray[9] = string.Format(",dev={0}", Properties.Settings.Default.settei_dev);
            strArray[10] = string.Format(",language={0}, graph_language={1}", Properties.Settings.Default.settei_language, Properties.Settings.Default.settei_graph_language);
            strArray[11] = string.Format(",d_label={0},c_label={1},dif_label={2}\r\n", Properties.Settings.Default.settei_d_label, Properties.Settings.Default.settei_c_label, Properties.Settings.Default.settei_dif_label);
            // outpath points the macro at rootfolder\html, where the publishing step looks for the
            // chart file and images.
            strArray[12] = string.Format(",outpath={0}\r\n", rootfolder + @"\html");
            // Every segment goes to code, while disp_code takes segment 0 plus non-empty segments
            // 3 to 11. For the model path with no test and no title, disp_code holds segment 0,
            // '%dmt_upliftchart(model=model.M', the RELATIVE line, dev=, the language options and
            // the label options, followed by ')'.
            for (int i = 0; i <= 12; i++)
            {
                this.code.Text = this.code.Text + strArray[i];
                // Segment 0 is always shown; segments 1, 2 and 12 never are.
                if ((i == 0) || ((strArray[i] != "") && ((i >= 3) && (i <= 11))))
                {
                    this.disp_code.Text = this.disp_code.Text + strArray[i];
                }
            }
            // Both texts end with the closing parenthesis of the macro call.
            this.code.Text = this.code.Text + ")\r\n";
            this.disp_code.Text = this.disp_code.Text + ")\r\n";
            // The shorter version is what the user sees in the code box.
            this.textBox2.Text = this.disp_code.Text;
        }

        /// <summary>
        /// Passes the rank count box to sas_tools for its check, closes any open picker and
        /// rebuilds code and visibility; hissu_chk highlights an empty count and hides run.
        /// </summary>
        internal void groupnum_TextChanged(object sender, EventArgs e)
        {
            // The check gets the text box itself before any other step reads its value.
            new sas_tools().Seisupos_chk(this.groupnum);
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.varlistBox.Visible = false;
            this.sort_btn.Visible = false;
            this.groupvar_btn.Text = "...";
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Two-click picker for the group variable. It lists variables that are not y and not in
        /// either predictor list, of any type, and on the second click copies the single chosen
        /// name into groupvar.
        /// </summary>
        internal void groupvar_btn_Click(object sender, EventArgs e)
        {
            this.otherbtn_invisible(this.groupvar_btn);
            string rootfolder = Properties.Settings.Default.rootfolder;
            // Placeholder path replaced below by the data or control set's varlist.txt.
            string path = rootfolder + @"\x_list.txt";
            this.varlistBox.SelectionMode = SelectionMode.One;
            string[] strArray = this.data_pred.Text.Split(new char[] { ' ' });
            string[] strArray2 = this.control_pred.Text.Split(new char[] { ' ' });
            // '...' opens the list and 'セット' (set) applies the choice.
            if (this.groupvar_btn.Text == "...")
            {
                if (this.data.Text != "")
                {
                    path = rootfolder + @"\data\" + this.data.Text + @"\varlist.txt";
                }
                else
                {
                    path = rootfolder + @"\data\" + this.control.Text + @"\varlist.txt";
                }
                this.varlistBox.Visible = true;
                string str3 = "";
                ArrayList list = new ArrayList();
                this.varlistBox.Items.Clear();
                this.varlistBox1.Items.Clear();
                this.varlistBox2.Items.Clear();
                try
                {
                    using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((str3 = reader.ReadLine()) != null)
                            {
                                list.Add(str3);
                            }
                        }
                        // With both predictor lists empty, every variable except y is offered.
                        if ((this.data_pred.Text == "") && (this.control_pred.Text == ""))
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                string[] strArray4 = list[i].ToString().Split(new char[] { ' ' });
                                if (strArray4[1] != this.y.Text)
                                {
                                    bool flag = false;
                                    for (int j = 0; j < strArray.Length; j++)
                                    {
                                        if (strArray4[1] == strArray[j])
                                        {
                                            flag = true;
                                        }
                                        for (int k = 0; k < strArray2.Length; k++)
                                        {
                                            if (strArray4[1] == strArray2[k])
                                            {
                                                flag = true;
                                            }
                                        }
                                    }
                                    if (!flag)
                                    {
                                        this.varlistBox.Items.Add(list[i]);
                                        this.varlistBox1.Items.Add(list[i]);
                                    }
                                }
                            }
                        }
                        else if ((this.data_pred.Text != "") && (this.control_pred.Text != ""))
                        {
                            char[] separator = new char[] { ' ' };
                            for (int m = 0; m < list.Count; m++)
                            {
                                string[] strArray6 = list[m].ToString().Split(new char[] { ' ' });
                                string str4 = "0";
                                foreach (string str5 in this.data_pred.Text.Split(separator))
                                {
                                    if (strArray6[1] == str5)
                                    {
                                        str4 = "1";
                                    }
                                }
                                foreach (string str6 in this.control_pred.Text.Split(separator))
                                {
                                    if (strArray6[1] == str6)
                                    {
                                        str4 = "1";
                                    }
                                }
                                // With both lists filled, names present in either list and y are
                                // skipped.
                                if ((str4 == "0") && (strArray6[1] != this.y.Text))
                                {
                                    bool flag2 = false;
                                    for (int n = 0; n < strArray.Length; n++)
                                    {
                                        if (strArray6[1] == strArray[n])
                                        {
                                            flag2 = true;
                                        }
                                        for (int num7 = 0; num7 < strArray2.Length; num7++)
                                        {
                                            if (strArray6[1] == strArray2[num7])
                                            {
                                                flag2 = true;
                                            }
                                        }
                                    }
                                    if (!flag2)
                                    {
                                        this.varlistBox.Items.Add(list[m]);
                                        this.varlistBox1.Items.Add(list[m]);
                                    }
                                }
                            }
                        }
                        // Name-sorted copy built through the same field swap as the other pickers.
                        string[] strArray7 = new string[this.varlistBox.Items.Count];
                        if (this.varlistBox.Items.Count >= 1)
                        {
                            for (int num8 = 0; num8 < this.varlistBox.Items.Count; num8++)
                            {
                                string[] strArray8 = this.varlistBox1.Items[num8].ToString().Split(new char[] { ' ' });
                                strArray7[num8] = strArray8[1];
                                for (int num9 = 0; num9 < strArray8.Length; num9++)
                                {
                                    if (num9 != 1)
                                    {
                                        strArray7[num8] = strArray7[num8] + " " + strArray8[num9];
                                    }
                                }
                            }
                            Array.Sort<string>(strArray7);
                            for (int num10 = 0; num10 < this.varlistBox.Items.Count; num10++)
                            {
                                string[] strArray9 = strArray7[num10].Split(new char[] { ' ' });
                                strArray7[num10] = strArray9[1];
                                for (int num11 = 0; num11 < strArray9.Length; num11++)
                                {
                                    if (num11 != 1)
                                    {
                                        strArray7[num10] = strArray7[num10] + " " + strArray9[num11];
                                    }
                                }
                                this.varlistBox2.Items.Add(strArray7[num10]);
                            }
                        }
                    }
                }
                catch
                {
                }
                this.varlistBox.Items.Add("[クリア]");
                this.varlistBox1.Items.Add("[クリア]");
                this.varlistBox2.Items.Add("[クリア]");
                this.groupvar_btn.Text = "セット";
                this.sort_btn.Text = "ABC順に並べ替え";
                this.sort_btn.Visible = true;
                this.varlistBox.Refresh();
            }
            else if (this.groupvar_btn.Text == "セット")
            {
                // Single selection, so the loop stores at most one name.
                int num1;
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    string str8 = this.varlistBox.SelectedItems[i].ToString();
                    if (str8 == "[クリア]")
                    {
                        this.groupvar.Text = "";
                        break;
                    }
                    // The name is the second space-separated field of the chosen line.
                    num1 = str8.IndexOf(" ");
                    string str9 = str8.Substring(num1 + 1);
                    num1 = str9.IndexOf(" ");
                    string str10 = str9.Substring(0, num1);
                    // Only the name is stored; the type field is not kept for the group variable.
                    this.groupvar.Text = str10;
                }
                this.groupvar_btn.Text = "...";
                this.varlistBox.Visible = false;
                if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
                {
                    this.html.Visible = true;
                }
                else
                {
                    this.html.Visible = false;
                }
                this.generate_code();
                this.hissu_chk();
                this.sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// Recomputes which inputs, buttons and highlights apply and whether the run button may
        /// show. It first decides run visibility from the required-field rule, then lays out one of
        /// three states: nothing chosen, the model inputs, or the data and control inputs; the last
        /// state can hide run again when grouping input is missing or the predictor counts
        /// disagree.
        /// </summary>
        internal void hissu_chk()
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            // Run is allowed in three cases: an output name together with a model; both predictor
            // lists, y, and complete filters on both data and control; or, with no y, a data set
            // with a complete filter, or any control set with a complete filter. A filter is
            // complete when its variable is empty, or when variable, operator and value are all
            // set.
            if (((this._uplift.Text != "") && (this.model.Text != "")) || (((((this.data_pred.Text != "") && (this.control_pred.Text != "")) && (this.y.Text != "")) && (((this.data.Text != "") && ((this.data_where_var.Text == "") || (((this.data_where_var.Text != "") && (this.data_where_hikaku.Text != "")) && (this.data_where_value.Text != "")))) && ((this.control.Text != "") && ((this.control_where_var.Text == "") || (((this.control_where_var.Text != "") && (this.control_where_hikaku.Text != "")) && (this.control_where_value.Text != "")))))) || ((((this.y.Text == "") && ((this.data.Text != "") && ((this.data_where_var.Text == "") || (((this.data_where_var.Text != "") && (this.data_where_hikaku.Text != "")) && (this.data_where_value.Text != ""))))) || ((this.control.Text != "") && ((this.control_where_var.Text == "") || (((this.control_where_var.Text != "") && (this.control_where_hikaku.Text != "")) && (this.control_where_value.Text != ""))))))))
            {
                this.submit.Visible = true;
            }
            else
            {
                this.submit.Visible = false;
            }
            // The three source pickers and their boxes are shown here; the states below only show
            // or hide the remaining controls.
            this.model_btn.Visible = true;
            this.model.Visible = true;
            this.data_btn.Visible = true;
            this.data.Visible = true;
            this.control_btn.Visible = true;
            this.control.Visible = true;
            // The output preview button and light blue colour appear only when the output data set
            // file already exists.
            if (File.Exists(rootfolder + @"\uplift_data\" + this._uplift.Text + Properties.Settings.Default.datatype))
            {
                this._uplift.BackColor = Color.LightBlue;
                this.sasdisp_btn5.Visible = true;
                this.Refresh();
            }
            else
            {
                this._uplift.BackColor = Color.White;
                this.sasdisp_btn5.Visible = false;
            }
            // Nothing chosen: model, data and control are highlighted in yellow, dependent inputs
            // are hidden and both filters are cleared.
            if (((this.model.Text == "") && (this.data.Text == "")) && (this.control.Text == ""))
            {
                this.model.BackColor = Color.Yellow;
                this.data.BackColor = Color.Yellow;
                this.control.BackColor = Color.Yellow;
                this.test_btn.Visible = false;
                this.y_btn.Visible = false;
                this.target_btn.Visible = false;
                this.reset_allparm_btn.Visible = false;
                this.sasdisp_btn.Visible = false;
                this.sasdisp_btn4.Visible = false;
                this.sasdisp_btn2.Visible = false;
                this.sasdisp_btn3.Visible = false;
                this.sasdisp_btn5.Visible = false;
                this.reset_allparm_btn.Visible = false;
                this.data_where_var_btn.Visible = false;
                this.data_where_value_btn.Visible = false;
                this.control_where_var_btn.Visible = false;
                this.control_where_value_btn.Visible = false;
                this.data_pred_btn.Visible = false;
                this.control_pred_btn.Visible = false;
                this.data_btn.Visible = true;
                this.control_btn.Visible = true;
                this.test.Visible = false;
                this.y.Visible = false;
                this.target.Visible = false;
                this.data_pred.Visible = false;
                this.control_pred.Visible = false;
                this.label4.Visible = false;
                this.data_where_var.Text = "";
                this.data_where_var.Visible = false;
                this.data_where_value.Text = "";
                this.data_where_hikaku_combo.Visible = false;
                this.data_where_value.Visible = false;
                this.label6.Visible = false;
                this.control_where_var.Text = "";
                this.control_where_var.Visible = false;
                this.control_where_value.Text = "";
                this.control_where_hikaku_combo.Visible = false;
                this.control_where_value.Visible = false;
                this.radio_group_nasi.Visible = false;
                this.radio_groupnum.Visible = false;
                this.radio_groupvar.Visible = false;
                this.groupnum.Visible = false;
                this.groupvar.Visible = false;
                this.groupvar_btn.Visible = false;
            }
            else
            {
                this.model.BackColor = Color.White;
                this.data.BackColor = Color.White;
                this.control.BackColor = Color.White;
                // Model inputs: only test and the model and test preview buttons apply, and each
                // preview button appears only when its data set file exists; data inputs are
                // hidden and both filters are cleared.
                if (this.model.Text != "")
                {
                    this.test_btn.Visible = false;
                    this.y_btn.Visible = false;
                    this.target_btn.Visible = false;
                    this.reset_allparm_btn.Visible = false;
                    this.sasdisp_btn.Visible = false;
                    this.sasdisp_btn4.Visible = false;
                    this.sasdisp_btn2.Visible = false;
                    this.sasdisp_btn3.Visible = false;
                    this.sasdisp_btn5.Visible = false;
                    this.reset_allparm_btn.Visible = false;
                    this.data_where_var_btn.Visible = false;
                    this.data_where_value_btn.Visible = false;
                    this.control_where_var_btn.Visible = false;
                    this.control_where_value_btn.Visible = false;
                    this.data_pred_btn.Visible = false;
                    this.control_pred_btn.Visible = false;
                    this.data_btn.Visible = true;
                    this.control_btn.Visible = true;
                    this.sasdisp_btn.Visible = true;
                    this.test.Visible = true;
                    this.test_btn.Visible = true;
                    // The test preview button needs both a test name and the matching file under
                    // treemodel.
                    if (this.test.Text != "")
                    {
                        if (File.Exists(rootfolder + @"\treemodel\" + this.test.Text + @"\" + this.test.Text + Properties.Settings.Default.datatype))
                        {
                            this.sasdisp_btn4.Visible = true;
                            this.Refresh();
                        }
                        else
                        {
                            this.sasdisp_btn4.Visible = false;
                        }
                    }
                    else
                    {
                        this.sasdisp_btn4.Visible = false;
                    }
                    // The model preview button is shown first and then hidden again if the model
                    // file is missing.
                    if (File.Exists(rootfolder + @"\treemodel\" + this.model.Text + @"\" + this.model.Text + Properties.Settings.Default.datatype))
                    {
                        this.sasdisp_btn.Visible = true;
                        this.Refresh();
                    }
                    else
                    {
                        this.sasdisp_btn.Visible = false;
                    }
                    // Data-path inputs make no sense with a model, so they are hidden and the
                    // filter texts cleared.
                    this.y.Visible = false;
                    this.target.Visible = false;
                    this.data_pred.Visible = false;
                    this.control_pred.Visible = false;
                    this.label4.Visible = false;
                    this.data_where_var.Text = "";
                    this.data_where_var.Visible = false;
                    this.data_where_value.Text = "";
                    this.data_where_hikaku_combo.Visible = false;
                    this.data_where_value.Visible = false;
                    this.label6.Visible = false;
                    this.control_where_var.Text = "";
                    this.control_where_var.Visible = false;
                    this.control_where_value.Text = "";
                    this.control_where_hikaku_combo.Visible = false;
                    this.control_where_value.Visible = false;
                    this.radio_group_nasi.Visible = false;
                    this.radio_groupnum.Visible = false;
                    this.radio_groupvar.Visible = false;
                    this.groupnum.Visible = false;
                    this.groupvar.Visible = false;
                    this.groupvar_btn.Visible = false;
                }
                else if ((this.data.Text != "") || (this.control.Text != ""))
                {
                    // Grouping radios appear only once y is set; a chosen grouping mode with an
                    // empty count or variable is highlighted and hides run.
                    if (this.y.Text != "")
                    {
                        this.radio_group_nasi.Visible = true;
                        this.radio_groupnum.Visible = true;
                        this.radio_groupvar.Visible = true;
                        // No grouping needs neither the count box nor the variable picker.
                        if (this.radio_group_nasi.Checked)
                        {
                            this.groupnum.Visible = false;
                            this.groupvar.Visible = false;
                            this.groupvar_btn.Visible = false;
                        }
                        else if (this.radio_groupnum.Checked)
                        {
                            this.groupnum.Visible = true;
                            this.groupvar.Visible = false;
                            this.groupvar_btn.Visible = false;
                            // An empty rank count blocks the run even when the required-field rule
                            // allowed it.
                            if (this.groupnum.Text == "")
                            {
                                this.groupnum.BackColor = Color.Yellow;
                                if (this.submit.Visible)
                                {
                                    this.submit.Visible = false;
                                }
                            }
                            else
                            {
                                this.groupnum.BackColor = Color.White;
                            }
                        }
                        else if (this.radio_groupvar.Checked)
                        {
                            this.groupnum.Visible = false;
                            this.groupvar.Visible = true;
                            this.groupvar_btn.Visible = true;
                            if (this.groupvar.Text == "")
                            {
                                this.groupvar.BackColor = Color.Yellow;
                                if (this.submit.Visible)
                                {
                                    this.submit.Visible = false;
                                }
                            }
                            else
                            {
                                this.groupvar.BackColor = Color.White;
                            }
                        }
                    }
                    // Both sets chosen: both preview buttons and both filter rows apply; a
                    // filter's operator and value appear only after its variable is picked, and an
                    // empty value is highlighted.
                    if ((this.data.Text != "") && (this.control.Text != ""))
                    {
                        this.test_btn.Visible = false;
                        this.reset_allparm_btn.Visible = false;
                        this.sasdisp_btn.Visible = false;
                        this.sasdisp_btn4.Visible = false;
                        this.sasdisp_btn2.Visible = false;
                        this.sasdisp_btn3.Visible = false;
                        this.sasdisp_btn5.Visible = false;
                        this.reset_allparm_btn.Visible = false;
                        this.data_where_var_btn.Visible = false;
                        this.data_where_value_btn.Visible = false;
                        this.control_where_var_btn.Visible = false;
                        this.control_where_value_btn.Visible = false;
                        this.data_btn.Visible = true;
                        this.control_btn.Visible = true;
                        // The data preview button appears only when the data set file exists.
                        if (File.Exists(rootfolder + @"\data\" + this.data.Text + @"\" + this.data.Text + Properties.Settings.Default.datatype))
                        {
                            this.sasdisp_btn2.Visible = true;
                            this.Refresh();
                        }
                        else
                        {
                            this.sasdisp_btn2.Visible = false;
                        }
                        this.test.Visible = false;
                        this.label4.Visible = true;
                        this.data_where_var.Visible = true;
                        this.data_where_var_btn.Visible = true;
                        // Without a filter variable the value is cleared and the operator and
                        // value controls stay hidden.
                        if (this.data_where_var.Text == "")
                        {
                            this.data_where_value.Text = "";
                            this.data_where_hikaku_combo.Visible = false;
                            this.data_where_value.Visible = false;
                            this.data_where_value_btn.Visible = false;
                        }
                        else
                        {
                            this.data_where_hikaku_combo.Visible = true;
                            this.data_where_value.Visible = true;
                            this.data_where_value_btn.Visible = true;
                            if (this.data_where_value.Text == "")
                            {
                                this.data_where_value.BackColor = Color.Yellow;
                            }
                            else
                            {
                                this.data_where_value.BackColor = Color.White;
                            }
                        }
                        // The control preview button appears only when the control set file
                        // exists.
                        if (File.Exists(rootfolder + @"\data\" + this.control.Text + @"\" + this.control.Text + Properties.Settings.Default.datatype))
                        {
                            this.sasdisp_btn3.Visible = true;
                            this.Refresh();
                        }
                        else
                        {
                            this.sasdisp_btn3.Visible = false;
                        }
                        this.test.Visible = false;
                        this.label6.Visible = true;
                        this.control_where_var.Visible = true;
                        this.control_where_var_btn.Visible = true;
                        if (this.control_where_var.Text == "")
                        {
                            this.control_where_value.Text = "";
                            this.control_where_hikaku_combo.Visible = false;
                            this.control_where_value.Visible = false;
                            this.control_where_value_btn.Visible = false;
                        }
                        else
                        {
                            this.control_where_hikaku_combo.Visible = true;
                            this.control_where_value.Visible = true;
                            this.control_where_value_btn.Visible = true;
                            if (this.control_where_value.Text == "")
                            {
                                this.control_where_value.BackColor = Color.Yellow;
                            }
                            else
                            {
                                this.control_where_value.BackColor = Color.White;
                            }
                        }
                    }
                    else if ((this.data.Text != "") && (this.control.Text == ""))
                    {
                        // Only a data set chosen: the data filter row applies, and the control
                        // filter is hidden and cleared.
                        this.test_btn.Visible = false;
                        this.reset_allparm_btn.Visible = false;
                        this.sasdisp_btn.Visible = false;
                        this.sasdisp_btn4.Visible = false;
                        this.sasdisp_btn2.Visible = false;
                        this.sasdisp_btn3.Visible = false;
                        this.sasdisp_btn5.Visible = false;
                        this.reset_allparm_btn.Visible = false;
                        this.data_where_var_btn.Visible = false;
                        this.data_where_value_btn.Visible = false;
                        this.control_where_var_btn.Visible = false;
                        this.control_where_value_btn.Visible = false;
                        this.data_btn.Visible = true;
                        this.control_btn.Visible = true;
                        if (File.Exists(rootfolder + @"\data\" + this.data.Text + @"\" + this.data.Text + Properties.Settings.Default.datatype))
                        {
                            this.sasdisp_btn2.Visible = true;
                            this.Refresh();
                        }
                        else
                        {
                            this.sasdisp_btn2.Visible = false;
                        }
                        this.test.Visible = false;
                        this.label4.Visible = true;
                        this.data_where_var.Visible = true;
                        this.data_where_var_btn.Visible = true;
                        if (this.data_where_var.Text == "")
                        {
                            this.data_where_value.Text = "";
                            this.data_where_hikaku_combo.Visible = false;
                            this.data_where_value.Visible = false;
                            this.data_where_value_btn.Visible = false;
                        }
                        else
                        {
                            this.data_where_hikaku_combo.Visible = true;
                            this.data_where_value.Visible = true;
                            this.data_where_value_btn.Visible = true;
                            if (this.data_where_value.Text == "")
                            {
                                this.data_where_value.BackColor = Color.Yellow;
                            }
                            else
                            {
                                this.data_where_value.BackColor = Color.White;
                            }
                        }
                        // The control filter is cleared so generate_code emits no control where
                        // clause.
                        this.label6.Visible = false;
                        this.control_where_var.Text = "";
                        this.control_where_var.Visible = false;
                        this.control_where_value.Text = "";
                        this.control_where_hikaku_combo.Visible = false;
                        this.control_where_value.Visible = false;
                    }
                    else if ((this.data.Text == "") && (this.control.Text != ""))
                    {
                        // Only a control set chosen: the control filter row applies, and the data
                        // filter is hidden and cleared.
                        this.test_btn.Visible = false;
                        this.reset_allparm_btn.Visible = false;
                        this.sasdisp_btn.Visible = false;
                        this.sasdisp_btn4.Visible = false;
                        this.sasdisp_btn2.Visible = false;
                        this.sasdisp_btn3.Visible = false;
                        this.sasdisp_btn5.Visible = false;
                        this.reset_allparm_btn.Visible = false;
                        this.data_where_var_btn.Visible = false;
                        this.data_where_value_btn.Visible = false;
                        this.control_where_var_btn.Visible = false;
                        this.control_where_value_btn.Visible = false;
                        this.data_btn.Visible = true;
                        this.control_btn.Visible = true;
                        if (File.Exists(rootfolder + @"\data\" + this.control.Text + @"\" + this.control.Text + Properties.Settings.Default.datatype))
                        {
                            this.sasdisp_btn3.Visible = true;
                            this.Refresh();
                        }
                        else
                        {
                            this.sasdisp_btn3.Visible = false;
                        }
                        this.test.Visible = false;
                        this.label6.Visible = true;
                        this.control_where_var.Visible = true;
                        this.control_where_var_btn.Visible = true;
                        if (this.control_where_var.Text == "")
                        {
                            this.control_where_value.Text = "";
                            this.control_where_hikaku_combo.Visible = false;
                            this.control_where_value.Visible = false;
                            this.control_where_value_btn.Visible = false;
                        }
                        else
                        {
                            this.control_where_hikaku_combo.Visible = true;
                            this.control_where_value.Visible = true;
                            this.control_where_value_btn.Visible = true;
                            if (this.control_where_value.Text == "")
                            {
                                this.control_where_value.BackColor = Color.Yellow;
                            }
                            else
                            {
                                this.control_where_value.BackColor = Color.White;
                            }
                        }
                        // The data filter is cleared so generate_code emits no data where clause.
                        this.label4.Visible = false;
                        this.data_where_var.Text = "";
                        this.data_where_var.Visible = false;
                        this.data_where_value.Text = "";
                        this.data_where_hikaku_combo.Visible = false;
                        this.data_where_value.Visible = false;
                    }
                    // y is offered whenever a data or control set is chosen; target is offered
                    // only after y is set.
                    this.y.Visible = true;
                    this.y_btn.Visible = true;
                    if (this.y.Text != "")
                    {
                        this.target.Visible = true;
                        this.target_btn.Visible = true;
                    }
                    else
                    {
                        this.target.Visible = false;
                        this.target_btn.Visible = false;
                    }
                    // Both predictor boxes and their pickers are shown on this path.
                    this.data_pred.Visible = true;
                    this.control_pred.Visible = true;
                    this.data_pred_btn.Visible = true;
                    this.control_pred_btn.Visible = true;
                    // Predictor count rule: each list may hold at most 4 names, and both lists
                    // must hold the same number; an empty box splits to one element, so its count
                    // is 1.
                    string[] strArray = this.data_pred.Text.Split(new char[] { ' ' });
                    string[] strArray2 = this.control_pred.Text.Split(new char[] { ' ' });
                    // flag records whether the predictor lists passed; it can only hide run
                    // further down.
                    bool flag = true;
                    // With data_pred 'a b c' and control_pred 'x y', data_pred passes since 3 is
                    // under 5 and not below 2, while control_pred fails because 3 is more than 2;
                    // control_pred turns yellow, gets the mismatch message, flag becomes false and
                    // run is hidden.
                    if (((this.data_pred.Text == "") || (strArray.Length >= 5)) || ((strArray.Length < strArray2.Length) && (strArray2.Length <= 4)))
                    {
                        this.data_pred.BackColor = Color.Yellow;
                        if (strArray.Length >= 5)
                        {
                            TextBox box = this.textBox1;
                            box.AppendText("\r\n" + string.Format(" エラー: data_pred={0}", this.data_pred.Text) + " 指定できる変数の数は最大4です。変更してください! \r\n");
                        }
                        if (strArray.Length < strArray2.Length)
                        {
                            TextBox box2 = this.textBox1;
                            box2.AppendText("\r\n" + string.Format(" エラー: data_pred={0},", this.data_pred.Text) + " 指定した変数の数が control_pred=と一致しません。変更してください! \r\n");
                        }
                        flag = false;
                    }
                    // Mirror of the data_pred test from the control side, with the counts swapped.
                    if (((this.control_pred.Text == "") || (strArray2.Length >= 5)) || ((strArray.Length > strArray2.Length) && (strArray.Length <= 4)))
                    {
                        this.control_pred.BackColor = Color.Yellow;
                        if (strArray2.Length >= 5)
                        {
                            TextBox box3 = this.textBox1;
                            box3.AppendText("\r\n" + string.Format(" エラー: control_pred={0}", this.control_pred.Text) + " 指定できる変数の数は最大4です。変更してください! \r\n");
                        }
                        if (strArray2.Length < strArray.Length)
                        {
                            TextBox box4 = this.textBox1;
                            box4.AppendText("\r\n" + string.Format(" エラー: control_pred={0},", this.control_pred.Text) + " 指定した変数の数が data_pred=と一致しません。変更してください! \r\n");
                        }
                        flag = false;
                    }
                    // Both lists filled with equal counts turns both boxes white and sets flag
                    // back to true, overriding the checks above.
                    if (((this.data_pred.Text != "") && (this.control_pred.Text != "")) && (strArray.Length == strArray2.Length))
                    {
                        this.data_pred.BackColor = Color.White;
                        this.control_pred.BackColor = Color.White;
                        flag = true;
                    }
                    // This step only hides run; showing it is left to the rule at the start of the
                    // method.
                    if (this.submit.Visible && !flag)
                    {
                        this.submit.Visible = false;
                    }
                }
            }
            // The reset button is shown at the end in every state.
            this.reset_allparm_btn.Visible = true;
        }

        /// <summary>
        /// Opens the last published chart from the upliftchart folder in a Browse window: modeless
        /// and owned by the active form when disp_modal is 'Y', otherwise modal and disposed on
        /// close. Afterwards it deletes any unpublished chart file left directly under html.
        /// </summary>
        private void html_Click(object sender, EventArgs e)
        {
            // The chart path is built from rootfolder; the button is shown only while this file
            // exists.
            string rootfolder = Properties.Settings.Default.rootfolder;
            string path = rootfolder + @"\html\upliftchart\obrazo_upliftchart.html";
            Form form = new Browse("表示", path);
            // With 'Y' the window stays open beside this form; otherwise this handler waits until
            // it is closed.
            if (Properties.Settings.Default.disp_modal == "Y")
            {
                form.Owner = Form.ActiveForm;
                form.Show();
            }
            else
            {
                form.ShowDialog();
                form.Dispose();
            }
            // The leftover file sits directly under html, not in the upliftchart folder that was
            // just shown.
            FileInfo info = new FileInfo(rootfolder + @"\html\obrazo_upliftchart.html");
            if (info.Exists)
            {
                // FileInfo.Delete fails on read-only files, so the attribute is reset to Normal
                // first.
                if ((info.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    info.Attributes = FileAttributes.Normal;
                }
                info.Delete();
            }
        }

        /// <summary>
        /// Designer layout: creates the controls, wires every handler and sets defaults. model,
        /// test, data, control, y, groupvar and the two filter variable boxes are read-only, so
        /// only pickers and clearing code change them; the operator combos offer seven choices
        /// including a blank; relative starts at 'N' and grouping at none.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.control_where_hikaku = new Label();
            this.data_where_hikaku = new Label();
            this.control_where_vartype = new Label();
            this.data_where_vartype = new Label();
            this.control_where_value_btn = new Button();
            this.control_where_value = new TextBox();
            this.control_where_var_btn = new Button();
            this.control_where_var = new TextBox();
            this.control_where_hikaku_combo = new ComboBox();
            this.label6 = new Label();
            this.sasdisp_btn3 = new Button();
            this.label7 = new Label();
            this.control_btn = new Button();
            this.control = new TextBox();
            this.data_where_value_btn = new Button();
            this.data_where_value = new TextBox();
            this.data_where_var_btn = new Button();
            this.data_where_var = new TextBox();
            this.data_where_hikaku_combo = new ComboBox();
            this.label4 = new Label();
            this.panel5 = new Panel();
            this.disp_modal = new CheckBox();
            this.varlabel_chk = new CheckBox();
            this.label1 = new Label();
            this.vallabel_chk = new CheckBox();
            this.comboBox1 = new ComboBox();
            this.disp_obs = new Label();
            this.chk = new Label();
            this.result = new Label();
            this.sasdisp_btn5 = new Button();
            this.sasdisp_btn2 = new Button();
            this.sasdisp_btn = new Button();
            this.varlistBox1 = new ListBox();
            this.sort_btn = new Button();
            this.varlistBox2 = new ListBox();
            this.labeldat = new TextBox();
            this.labfext = new Label();
            this.lablibdir = new Label();
            this.reset_allparm_btn = new Button();
            this.label5 = new Label();
            this.label3 = new Label();
            this.predtype = new Label();
            this.ytype = new Label();
            this.label34 = new Label();
            this.label35 = new Label();
            this.label11 = new Label();
            this.label36 = new Label();
            this.label8 = new Label();
            this.richTextBox1 = new RichTextBox();
            this.target_btn = new Button();
            this.y_btn = new Button();
            this.target = new TextBox();
            this.y = new TextBox();
            this.modeldir = new TextBox();
            this.chuudan = new Label();
            this.textBox2 = new TextBox();
            this.Update0 = new Label();
            this.Submit_time = new Label();
            this.lblSASMACR = new Label();
            this.textBox1 = new TextBox();
            this.status = new Label();
            this.varlistBox = new ListBox();
            this.data_btn = new Button();
            this.model_btn = new Button();
            this.disp_code = new Label();
            this.htmldir = new TextBox();
            this.datadir = new TextBox();
            this.pgm_sas = new TextBox();
            this.submit_bat = new TextBox();
            this.cancel = new Button();
            this.submit = new Button();
            this.code = new Label();
            this._uplift = new TextBox();
            this.data = new TextBox();
            this.model = new TextBox();
            this.control_pred_btn = new Button();
            this.data_pred_btn = new Button();
            this.label2 = new Label();
            this.control_pred = new TextBox();
            this.label31 = new Label();
            this.data_pred = new TextBox();
            this.sasdisp_btn4 = new Button();
            this.label9 = new Label();
            this.test_btn = new Button();
            this.test = new TextBox();
            this.panel1 = new Panel();
            this.radio_relative_Y = new RadioButton();
            this.radio_relative_N = new RadioButton();
            this.label10 = new Label();
            this.relative = new TextBox();
            this.html = new Button();
            this.label21 = new Label();
            this.title = new TextBox();
            this.timer1 = new Timer(this.components);
            this.dlgFileOpen = new OpenFileDialog();
            this.process1 = new Process();
            this.groupBox1 = new GroupBox();
            this.panel3 = new Panel();
            this.groupnum = new TextBox();
            this.radio_groupvar = new RadioButton();
            this.groupvar_btn = new Button();
            this.radio_groupnum = new RadioButton();
            this.radio_group_nasi = new RadioButton();
            this.groupvar = new TextBox();
            this.groupnode = new TextBox();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            base.SuspendLayout();
            this.control_where_hikaku.AutoSize = true;
            this.control_where_hikaku.Location = new Point(0x216, 0x27);
            this.control_where_hikaku.Margin = new Padding(2, 0, 2, 0);
            this.control_where_hikaku.Name = "control_where_hikaku";
            this.control_where_hikaku.Size = new Size(0x6f, 12);
            this.control_where_hikaku.TabIndex = 0x356;
            this.control_where_hikaku.Text = "control_where_hikaku";
            this.control_where_hikaku.Visible = false;
            this.data_where_hikaku.AutoSize = true;
            this.data_where_hikaku.Location = new Point(0x81, 0x17);
            this.data_where_hikaku.Margin = new Padding(2, 0, 2, 0);
            this.data_where_hikaku.Name = "data_where_hikaku";
            this.data_where_hikaku.Size = new Size(0x62, 12);
            this.data_where_hikaku.TabIndex = 0x355;
            this.data_where_hikaku.Text = "data_where_hikaku";
            this.data_where_hikaku.Visible = false;
            this.control_where_vartype.AutoSize = true;
            this.control_where_vartype.Location = new Point(0x21e, 9);
            this.control_where_vartype.Margin = new Padding(2, 0, 2, 0);
            this.control_where_vartype.Name = "control_where_vartype";
            this.control_where_vartype.Size = new Size(0x74, 12);
            this.control_where_vartype.TabIndex = 0x354;
            this.control_where_vartype.Text = "control_where_vartype";
            this.control_where_vartype.Visible = false;
            this.data_where_vartype.AutoSize = true;
            this.data_where_vartype.Location = new Point(0x7c, 10);
            this.data_where_vartype.Margin = new Padding(2, 0, 2, 0);
            this.data_where_vartype.Name = "data_where_vartype";
            this.data_where_vartype.Size = new Size(0x67, 12);
            this.data_where_vartype.TabIndex = 0x353;
            this.data_where_vartype.Text = "data_where_vartype";
            this.data_where_vartype.Visible = false;
            this.control_where_value_btn.Location = new Point(0x2e4, 0x69);
            this.control_where_value_btn.Margin = new Padding(2);
            this.control_where_value_btn.Name = "control_where_value_btn";
            this.control_where_value_btn.Size = new Size(0x2d, 0x13);
            this.control_where_value_btn.TabIndex = 850;
            this.control_where_value_btn.Text = "...";
            this.control_where_value_btn.UseVisualStyleBackColor = true;
            this.control_where_value_btn.Click += new EventHandler(this.control_where_value_btn_Click);
            this.control_where_value.BackColor = Color.White;
            this.control_where_value.ImeMode = ImeMode.Disable;
            this.control_where_value.Location = new Point(0x27f, 0x69);
            this.control_where_value.Margin = new Padding(2);
            this.control_where_value.MaxLength = 0x100;
            this.control_where_value.Name = "control_where_value";
            this.control_where_value.Size = new Size(100, 0x13);
            this.control_where_value.TabIndex = 0x351;
            this.control_where_value.TextChanged += new EventHandler(this.control_where_value_TextChanged);
            this.control_where_var_btn.Location = new Point(0x222, 0x69);
            this.control_where_var_btn.Margin = new Padding(2);
            this.control_where_var_btn.Name = "control_where_var_btn";
            this.control_where_var_btn.Size = new Size(0x2d, 0x13);
            this.control_where_var_btn.TabIndex = 0x350;
            this.control_where_var_btn.Text = "...";
            this.control_where_var_btn.UseVisualStyleBackColor = true;
            this.control_where_var_btn.Click += new EventHandler(this.control_where_var_btn_Click);
            this.control_where_var.BackColor = Color.White;
            this.control_where_var.ImeMode = ImeMode.Disable;
            this.control_where_var.Location = new Point(0x1be, 0x69);
            this.control_where_var.Margin = new Padding(2);
            this.control_where_var.MaxLength = 0x20;
            this.control_where_var.Name = "control_where_var";
            this.control_where_var.ReadOnly = true;
            this.control_where_var.Size = new Size(100, 0x13);
            this.control_where_var.TabIndex = 0x34f;
            this.control_where_var.TextChanged += new EventHandler(this.control_where_var_TextChanged);
            this.control_where_hikaku_combo.FormattingEnabled = true;
            this.control_where_hikaku_combo.Items.AddRange(new object[] { "=", "^=", ">", ">=", "<", "<=", " " });
            this.control_where_hikaku_combo.Location = new Point(0x251, 0x68);
            this.control_where_hikaku_combo.Name = "control_where_hikaku_combo";
            this.control_where_hikaku_combo.Size = new Size(0x2b, 20);
            this.control_where_hikaku_combo.TabIndex = 0x34e;
            this.control_where_hikaku_combo.SelectedIndexChanged += new EventHandler(this.control_where_hikaku_combo_SelectedIndexChanged);
            this.label6.AutoSize = true;
            this.label6.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label6.Location = new Point(380, 0x6c);
            this.label6.Margin = new Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x3b, 12);
            this.label6.TabIndex = 0x34d;
            this.label6.Text = "where条件";
            this.sasdisp_btn3.Location = new Point(0x145, 0x68);
            this.sasdisp_btn3.Margin = new Padding(2);
            this.sasdisp_btn3.Name = "sasdisp_btn3";
            this.sasdisp_btn3.Size = new Size(0x2d, 20);
            this.sasdisp_btn3.TabIndex = 0x34c;
            this.sasdisp_btn3.Text = "表示";
            this.sasdisp_btn3.UseVisualStyleBackColor = true;
            this.sasdisp_btn3.Click += new EventHandler(this.sasdisp_btn3_Click);
            this.label7.AutoSize = true;
            this.label7.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label7.Location = new Point(14, 0x6c);
            this.label7.Margin = new Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(110, 12);
            this.label7.TabIndex = 0x349;
            this.label7.Text = "対照データ (control=)";
            this.control_btn.Location = new Point(0x108, 0x69);
            this.control_btn.Margin = new Padding(2);
            this.control_btn.Name = "control_btn";
            this.control_btn.Size = new Size(0x2d, 0x13);
            this.control_btn.TabIndex = 0x34b;
            this.control_btn.Text = "...";
            this.control_btn.UseVisualStyleBackColor = true;
            this.control_btn.Click += new EventHandler(this.control_btn_Click);
            this.control.BackColor = Color.White;
            this.control.ImeMode = ImeMode.Disable;
            this.control.Location = new Point(0x83, 0x69);
            this.control.Margin = new Padding(2);
            this.control.MaxLength = 0x20;
            this.control.Name = "control";
            this.control.ReadOnly = true;
            this.control.Size = new Size(0x85, 0x13);
            this.control.TabIndex = 0x34a;
            this.control.TextChanged += new EventHandler(this.control_TextChanged);
            this.data_where_value_btn.Location = new Point(740, 0x54);
            this.data_where_value_btn.Margin = new Padding(2);
            this.data_where_value_btn.Name = "data_where_value_btn";
            this.data_where_value_btn.Size = new Size(0x2d, 0x13);
            this.data_where_value_btn.TabIndex = 840;
            this.data_where_value_btn.Text = "...";
            this.data_where_value_btn.UseVisualStyleBackColor = true;
            this.data_where_value_btn.Click += new EventHandler(this.data_where_value_btn_Click);
            this.data_where_value.BackColor = Color.White;
            this.data_where_value.ImeMode = ImeMode.Disable;
            this.data_where_value.Location = new Point(0x27f, 0x53);
            this.data_where_value.Margin = new Padding(2);
            this.data_where_value.MaxLength = 0x100;
            this.data_where_value.Name = "data_where_value";
            this.data_where_value.Size = new Size(100, 0x13);
            this.data_where_value.TabIndex = 0x347;
            this.data_where_value.TextChanged += new EventHandler(this.data_where_value_TextChanged);
            this.data_where_var_btn.Location = new Point(0x222, 0x54);
            this.data_where_var_btn.Margin = new Padding(2);
            this.data_where_var_btn.Name = "data_where_var_btn";
            this.data_where_var_btn.Size = new Size(0x2d, 0x13);
            this.data_where_var_btn.TabIndex = 0x346;
            this.data_where_var_btn.Text = "...";
            this.data_where_var_btn.UseVisualStyleBackColor = true;
            this.data_where_var_btn.Click += new EventHandler(this.data_where_var_btn_Click);
            this.data_where_var.BackColor = Color.White;
            this.data_where_var.ImeMode = ImeMode.Disable;
            this.data_where_var.Location = new Point(0x1be, 0x54);
            this.data_where_var.Margin = new Padding(2);
            this.data_where_var.MaxLength = 0x20;
            this.data_where_var.Name = "data_where_var";
            this.data_where_var.ReadOnly = true;
            this.data_where_var.Size = new Size(100, 0x13);
            this.data_where_var.TabIndex = 0x345;
            this.data_where_var.TextChanged += new EventHandler(this.data_where_var_TextChanged);
            this.data_where_hikaku_combo.FormattingEnabled = true;
            this.data_where_hikaku_combo.Items.AddRange(new object[] { "=", "^=", ">", ">=", "<", "<=", " " });
            this.data_where_hikaku_combo.Location = new Point(0x251, 0x53);
            this.data_where_hikaku_combo.Name = "data_where_hikaku_combo";
            this.data_where_hikaku_combo.Size = new Size(0x2b, 20);
            this.data_where_hikaku_combo.TabIndex = 0x344;
            this.data_where_hikaku_combo.SelectedIndexChanged += new EventHandler(this.data_where_hikaku_combo_SelectedIndexChanged);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label4.Location = new Point(380, 0x57);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x3b, 12);
            this.label4.TabIndex = 0x343;
            this.label4.Text = "where条件";
            this.panel5.Controls.Add(this.disp_modal);
            this.panel5.Controls.Add(this.varlabel_chk);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.vallabel_chk);
            this.panel5.Controls.Add(this.comboBox1);
            this.panel5.Location = new Point(0x34, 0x1cf);
            this.panel5.Margin = new Padding(2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(0x22f, 0x22);
            this.panel5.TabIndex = 0x326;
            this.disp_modal.AutoSize = true;
            this.disp_modal.Location = new Point(0x1b4, 8);
            this.disp_modal.Margin = new Padding(2);
            this.disp_modal.Name = "disp_modal";
            this.disp_modal.Size = new Size(0x73, 0x10);
            this.disp_modal.TabIndex = 0x275;
            this.disp_modal.Text = "別々の画面に表示";
            this.disp_modal.UseVisualStyleBackColor = true;
            this.varlabel_chk.AutoSize = true;
            this.varlabel_chk.Location = new Point(0xd8, 8);
            this.varlabel_chk.Margin = new Padding(2);
            this.varlabel_chk.Name = "varlabel_chk";
            this.varlabel_chk.Size = new Size(110, 0x10);
            this.varlabel_chk.TabIndex = 2;
            this.varlabel_chk.Text = "変数ラベルの表示";
            this.varlabel_chk.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(4, 10);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x86, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "表示するデータ件数の上限";
            this.vallabel_chk.AutoSize = true;
            this.vallabel_chk.Location = new Point(0x14e, 8);
            this.vallabel_chk.Margin = new Padding(2);
            this.vallabel_chk.Name = "vallabel_chk";
            this.vallabel_chk.Size = new Size(0x62, 0x10);
            this.vallabel_chk.TabIndex = 3;
            this.vallabel_chk.Text = "値ラベルの表示";
            this.vallabel_chk.UseVisualStyleBackColor = true;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "1", "2", "5", "10", "20", "50", "100", "200", "500", "MAX" });
            this.comboBox1.Location = new Point(0x91, 6);
            this.comboBox1.Margin = new Padding(2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x37, 20);
            this.comboBox1.TabIndex = 1;
            this.disp_obs.AutoSize = true;
            this.disp_obs.Location = new Point(0x4c, 0x17);
            this.disp_obs.Margin = new Padding(2, 0, 2, 0);
            this.disp_obs.Name = "disp_obs";
            this.disp_obs.Size = new Size(0x30, 12);
            this.disp_obs.TabIndex = 0x342;
            this.disp_obs.Text = "disp_obs";
            this.disp_obs.Visible = false;
            this.chk.AutoSize = true;
            this.chk.Location = new Point(20, 9);
            this.chk.Margin = new Padding(2, 0, 2, 0);
            this.chk.Name = "chk";
            this.chk.Size = new Size(0x17, 12);
            this.chk.TabIndex = 0x341;
            this.chk.Text = "chk";
            this.chk.Visible = false;
            this.result.AutoSize = true;
            this.result.Location = new Point(0x287, 0x27);
            this.result.Margin = new Padding(2, 0, 2, 0);
            this.result.Name = "result";
            this.result.Size = new Size(0x22, 12);
            this.result.TabIndex = 0x340;
            this.result.Text = "result";
            this.result.Visible = false;
            this.sasdisp_btn5.Location = new Point(0x1ce, 0x129);
            this.sasdisp_btn5.Margin = new Padding(2);
            this.sasdisp_btn5.Name = "sasdisp_btn5";
            this.sasdisp_btn5.Size = new Size(0x2d, 20);
            this.sasdisp_btn5.TabIndex = 0x31d;
            this.sasdisp_btn5.Text = "表示";
            this.sasdisp_btn5.UseVisualStyleBackColor = true;
            this.sasdisp_btn5.Click += new EventHandler(this.sasdisp_btn5_Click);
            this.sasdisp_btn2.Location = new Point(0x145, 0x53);
            this.sasdisp_btn2.Margin = new Padding(2);
            this.sasdisp_btn2.Name = "sasdisp_btn2";
            this.sasdisp_btn2.Size = new Size(0x2d, 20);
            this.sasdisp_btn2.TabIndex = 0x314;
            this.sasdisp_btn2.Text = "表示";
            this.sasdisp_btn2.UseVisualStyleBackColor = true;
            this.sasdisp_btn2.Click += new EventHandler(this.sasdisp_btn2_Click);
            this.sasdisp_btn.Location = new Point(0x145, 0x3e);
            this.sasdisp_btn.Margin = new Padding(2);
            this.sasdisp_btn.Name = "sasdisp_btn";
            this.sasdisp_btn.Size = new Size(0x2d, 20);
            this.sasdisp_btn.TabIndex = 0x30e;
            this.sasdisp_btn.Text = "表示";
            this.sasdisp_btn.UseVisualStyleBackColor = true;
            this.sasdisp_btn.Click += new EventHandler(this.sasdisp_btn_Click);
            this.varlistBox1.FormattingEnabled = true;
            this.varlistBox1.ItemHeight = 12;
            this.varlistBox1.Location = new Point(0x18e, 0x94);
            this.varlistBox1.Margin = new Padding(2);
            this.varlistBox1.Name = "varlistBox1";
            this.varlistBox1.Size = new Size(0x3b, 0x10);
            this.varlistBox1.TabIndex = 0x33f;
            this.varlistBox1.Visible = false;
            this.sort_btn.Location = new Point(0x25f, 0xa8);
            this.sort_btn.Margin = new Padding(2);
            this.sort_btn.Name = "sort_btn";
            this.sort_btn.Size = new Size(0xdd, 0x13);
            this.sort_btn.TabIndex = 0x30f;
            this.sort_btn.Text = "sort_btn";
            this.sort_btn.UseVisualStyleBackColor = true;
            this.sort_btn.Click += new EventHandler(this.sort_btn_Click);
            this.varlistBox2.FormattingEnabled = true;
            this.varlistBox2.ItemHeight = 12;
            this.varlistBox2.Location = new Point(0x1cd, 0x94);
            this.varlistBox2.Margin = new Padding(2);
            this.varlistBox2.Name = "varlistBox2";
            this.varlistBox2.Size = new Size(70, 0x10);
            this.varlistBox2.TabIndex = 0x33e;
            this.varlistBox2.Visible = false;
            this.labeldat.BackColor = SystemColors.Window;
            this.labeldat.ImeMode = ImeMode.Disable;
            this.labeldat.Location = new Point(0x145, 0x91);
            this.labeldat.Margin = new Padding(2);
            this.labeldat.Name = "labeldat";
            this.labeldat.ReadOnly = true;
            this.labeldat.Size = new Size(0x4a, 0x13);
            this.labeldat.TabIndex = 0x33d;
            this.labeldat.Text = "&data";
            this.labeldat.Visible = false;
            this.labfext.AutoSize = true;
            this.labfext.Location = new Point(0x2db, 0x9b);
            this.labfext.Margin = new Padding(2, 0, 2, 0);
            this.labfext.Name = "labfext";
            this.labfext.Size = new Size(40, 12);
            this.labfext.TabIndex = 0x33c;
            this.labfext.Text = "labfext";
            this.labfext.Visible = false;
            this.lablibdir.AutoSize = true;
            this.lablibdir.Location = new Point(0x2d6, 0x91);
            this.lablibdir.Margin = new Padding(2, 0, 2, 0);
            this.lablibdir.Name = "lablibdir";
            this.lablibdir.Size = new Size(0x2d, 12);
            this.lablibdir.TabIndex = 0x33b;
            this.lablibdir.Text = "lablibdir";
            this.lablibdir.Visible = false;
            this.reset_allparm_btn.Location = new Point(0x2bc, 0x10);
            this.reset_allparm_btn.Margin = new Padding(2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new Size(0x80, 0x13);
            this.reset_allparm_btn.TabIndex = 0x30a;
            this.reset_allparm_btn.Text = "入力指定のリセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new EventHandler(this.reset_allparm_btn_Click);
            this.label5.AutoSize = true;
            this.label5.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label5.Location = new Point(12, 0x1e1);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x1f, 12);
            this.label5.TabIndex = 0x329;
            this.label5.Text = "[ログ]";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label3.Location = new Point(12, 0x141);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x40, 12);
            this.label3.TabIndex = 0x323;
            this.label3.Text = "[生成コード]";
            this.predtype.AutoSize = true;
            this.predtype.Location = new Point(0x2b3, 0x27);
            this.predtype.Margin = new Padding(2, 0, 2, 0);
            this.predtype.Name = "predtype";
            this.predtype.Size = new Size(0x31, 12);
            this.predtype.TabIndex = 0x33a;
            this.predtype.Text = "predtype";
            this.predtype.Visible = false;
            this.ytype.AutoSize = true;
            this.ytype.Location = new Point(0x2e8, 0x27);
            this.ytype.Margin = new Padding(2, 0, 2, 0);
            this.ytype.Name = "ytype";
            this.ytype.Size = new Size(0x21, 12);
            this.ytype.TabIndex = 0x339;
            this.ytype.Text = "ytype";
            this.ytype.Visible = false;
            this.label34.AutoSize = true;
            this.label34.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label34.Location = new Point(0x146, 0x81);
            this.label34.Margin = new Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new Size(0x6c, 12);
            this.label34.TabIndex = 0x318;
            this.label34.Text = "ターゲット値 (target=)";
            this.label35.AutoSize = true;
            this.label35.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label35.Location = new Point(14, 0x81);
            this.label35.Margin = new Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new Size(0x60, 12);
            this.label35.TabIndex = 0x315;
            this.label35.Text = "ターゲット変数 (y=)";
            this.label11.AutoSize = true;
            this.label11.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label11.Location = new Point(0xfb, 0x12d);
            this.label11.Margin = new Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x61, 12);
            this.label11.TabIndex = 0x31b;
            this.label11.Text = "座標値出力データ ";
            this.label36.AutoSize = true;
            this.label36.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label36.Location = new Point(14, 0x57);
            this.label36.Margin = new Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new Size(0x61, 12);
            this.label36.TabIndex = 785;
            this.label36.Text = "入力データ (data=)";
            this.label8.AutoSize = true;
            this.label8.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label8.Location = new Point(14, 0x42);
            this.label8.Margin = new Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x6a, 12);
            this.label8.TabIndex = 0x30b;
            this.label8.Text = "入力モデル (model=)";
            this.richTextBox1.BackColor = SystemColors.Control;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.ForeColor = Color.Black;
            this.richTextBox1.Location = new Point(0xea, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new Size(0x179, 0x27);
            this.richTextBox1.TabIndex = 0x309;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "アップリフトチャートの作成";
            this.richTextBox1.ZoomFactor = 2.5f;
            this.target_btn.Location = new Point(0x250, 0x7d);
            this.target_btn.Margin = new Padding(2);
            this.target_btn.Name = "target_btn";
            this.target_btn.Size = new Size(0x2d, 20);
            this.target_btn.TabIndex = 0x31a;
            this.target_btn.Text = "...";
            this.target_btn.UseVisualStyleBackColor = true;
            this.target_btn.Click += new EventHandler(this.target_btn_Click);
            this.y_btn.Location = new Point(0x108, 0x7d);
            this.y_btn.Margin = new Padding(2);
            this.y_btn.Name = "y_btn";
            this.y_btn.Size = new Size(0x2d, 20);
            this.y_btn.TabIndex = 0x317;
            this.y_btn.Text = "...";
            this.y_btn.UseVisualStyleBackColor = true;
            this.y_btn.Click += new EventHandler(this.y_btn_Click);
            this.target.Location = new Point(0x1be, 0x7e);
            this.target.Margin = new Padding(2);
            this.target.Name = "target";
            this.target.Size = new Size(0x91, 0x13);
            this.target.TabIndex = 0x319;
            this.target.TextChanged += new EventHandler(this.target_TextChanged);
            this.y.BackColor = Color.White;
            this.y.ImeMode = ImeMode.Disable;
            this.y.Location = new Point(0x83, 0x7e);
            this.y.Margin = new Padding(2);
            this.y.MaxLength = 0x20;
            this.y.Name = "y";
            this.y.ReadOnly = true;
            this.y.Size = new Size(0x85, 0x13);
            this.y.TabIndex = 0x316;
            this.y.TextChanged += new EventHandler(this.y_TextChanged);
            this.modeldir.Location = new Point(0x290, 0x92);
            this.modeldir.Margin = new Padding(2);
            this.modeldir.Name = "modeldir";
            this.modeldir.Size = new Size(0x1c, 0x13);
            this.modeldir.TabIndex = 0x336;
            this.modeldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.modeldir.Visible = false;
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new Point(0x2fc, 0x1bd);
            this.chuudan.Margin = new Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new Size(0x2f, 12);
            this.chuudan.TabIndex = 0x335;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            this.textBox2.Location = new Point(12, 0x14d);
            this.textBox2.Margin = new Padding(2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = ScrollBars.Vertical;
            this.textBox2.Size = new Size(580, 0x79);
            this.textBox2.TabIndex = 0x324;
            this.textBox2.Text = "textBox2";
            this.Update0.AutoSize = true;
            this.Update0.Location = new Point(0x2ca, 0x1bd);
            this.Update0.Margin = new Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new Size(0x2f, 12);
            this.Update0.TabIndex = 0x334;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new Point(0x291, 0x1bd);
            this.Submit_time.Margin = new Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new Size(60, 12);
            this.Submit_time.TabIndex = 0x333;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            this.lblSASMACR.AutoSize = true;
            this.lblSASMACR.Location = new Point(0x26f, 0x94);
            this.lblSASMACR.Margin = new Padding(2, 0, 2, 0);
            this.lblSASMACR.Name = "lblSASMACR";
            this.lblSASMACR.Size = new Size(15, 12);
            this.lblSASMACR.TabIndex = 0x332;
            this.lblSASMACR.Text = "??";
            this.lblSASMACR.Visible = false;
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.Location = new Point(8, 0x1f5);
            this.textBox1.Margin = new Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(820, 0xab);
            this.textBox1.TabIndex = 810;
            this.textBox1.Text = "textBox1";
            this.status.AutoSize = true;
            this.status.Location = new Point(0x268, 0x1bd);
            this.status.Margin = new Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new Size(0x25, 12);
            this.status.TabIndex = 0x325;
            this.status.Text = "status";
            this.varlistBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.HorizontalScrollbar = true;
            this.varlistBox.ItemHeight = 12;
            this.varlistBox.Location = new Point(0x25f, 0xbb);
            this.varlistBox.Margin = new Padding(2);
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.Size = new Size(0xdd, 0x100);
            this.varlistBox.TabIndex = 0x310;
            this.data_btn.Location = new Point(0x108, 0x53);
            this.data_btn.Margin = new Padding(2);
            this.data_btn.Name = "data_btn";
            this.data_btn.Size = new Size(0x2d, 20);
            this.data_btn.TabIndex = 0x313;
            this.data_btn.Text = "...";
            this.data_btn.UseVisualStyleBackColor = true;
            this.data_btn.Click += new EventHandler(this.data_btn_Click);
            this.model_btn.Location = new Point(0x108, 0x3e);
            this.model_btn.Margin = new Padding(2);
            this.model_btn.Name = "model_btn";
            this.model_btn.Size = new Size(0x2d, 20);
            this.model_btn.TabIndex = 0x30d;
            this.model_btn.Text = "...";
            this.model_btn.UseVisualStyleBackColor = true;
            this.model_btn.Click += new EventHandler(this.model_btn_Click);
            this.disp_code.AutoSize = true;
            this.disp_code.Location = new Point(0x242, 0x94);
            this.disp_code.Margin = new Padding(2, 0, 2, 0);
            this.disp_code.Name = "disp_code";
            this.disp_code.Size = new Size(40, 12);
            this.disp_code.TabIndex = 0x331;
            this.disp_code.Text = "???????";
            this.disp_code.Visible = false;
            this.htmldir.Location = new Point(0x224, 0x91);
            this.htmldir.Margin = new Padding(2);
            this.htmldir.Name = "htmldir";
            this.htmldir.Size = new Size(0x12, 0x13);
            this.htmldir.TabIndex = 0x330;
            this.htmldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\html\r\n";
            this.htmldir.Visible = false;
            this.datadir.Location = new Point(0x2c2, 0x94);
            this.datadir.Margin = new Padding(2);
            this.datadir.Name = "datadir";
            this.datadir.Size = new Size(0x1c, 0x13);
            this.datadir.TabIndex = 0x32f;
            this.datadir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.datadir.Visible = false;
            this.pgm_sas.Location = new Point(0x2b0, 0x92);
            this.pgm_sas.Margin = new Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new Size(0x12, 0x13);
            this.pgm_sas.TabIndex = 0x32e;
            this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            this.submit_bat.Location = new Point(0x217, 0x91);
            this.submit_bat.Margin = new Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new Size(0x19, 0x13);
            this.submit_bat.TabIndex = 0x32d;
            this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            this.cancel.Location = new Point(0x2f3, 0x1cd);
            this.cancel.Margin = new Padding(2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new Size(0x38, 0x24);
            this.cancel.TabIndex = 0x328;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new EventHandler(this.cancel_Click);
            this.submit.Location = new Point(0x269, 0x1cd);
            this.submit.Margin = new Padding(2);
            this.submit.Name = "submit";
            this.submit.Size = new Size(0x38, 0x24);
            this.submit.TabIndex = 0x327;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new EventHandler(this.submit_Click);
            this.code.AutoSize = true;
            this.code.Location = new Point(0x282, 0x97);
            this.code.Margin = new Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new Size(10, 12);
            this.code.TabIndex = 0x32c;
            this.code.Text = "?";
            this.code.Visible = false;
            this._uplift.ImeMode = ImeMode.Disable;
            this._uplift.Location = new Point(0x165, 0x12a);
            this._uplift.Margin = new Padding(2);
            this._uplift.MaxLength = 0x20;
            this._uplift.Name = "_uplift";
            this._uplift.Size = new Size(90, 0x13);
            this._uplift.TabIndex = 0x31c;
            this._uplift.TextChanged += new EventHandler(this._uplift_TextChanged);
            this.data.BackColor = SystemColors.Window;
            this.data.ImeMode = ImeMode.Disable;
            this.data.Location = new Point(0x83, 0x54);
            this.data.Margin = new Padding(2);
            this.data.MaxLength = 0x20;
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.Size = new Size(0x85, 0x13);
            this.data.TabIndex = 0x312;
            this.data.TextChanged += new EventHandler(this.data_TextChanged);
            this.model.BackColor = Color.White;
            this.model.ImeMode = ImeMode.Disable;
            this.model.Location = new Point(0x83, 0x3f);
            this.model.Margin = new Padding(2);
            this.model.MaxLength = 0x20;
            this.model.Name = "model";
            this.model.ReadOnly = true;
            this.model.Size = new Size(0x85, 0x13);
            this.model.TabIndex = 0x30c;
            this.model.TextChanged += new EventHandler(this.model_TextChanged);
            this.control_pred_btn.Location = new Point(0x108, 0xd5);
            this.control_pred_btn.Margin = new Padding(2);
            this.control_pred_btn.Name = "control_pred_btn";
            this.control_pred_btn.Size = new Size(0x2d, 20);
            this.control_pred_btn.TabIndex = 0x35c;
            this.control_pred_btn.Text = "...";
            this.control_pred_btn.UseVisualStyleBackColor = true;
            this.control_pred_btn.Click += new EventHandler(this.control_pred_btn_Click);
            this.data_pred_btn.Location = new Point(0x108, 0x94);
            this.data_pred_btn.Margin = new Padding(2);
            this.data_pred_btn.Name = "data_pred_btn";
            this.data_pred_btn.Size = new Size(0x2d, 20);
            this.data_pred_btn.TabIndex = 0x359;
            this.data_pred_btn.Text = "...";
            this.data_pred_btn.UseVisualStyleBackColor = true;
            this.data_pred_btn.Click += new EventHandler(this.data_pred_btn_Click);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label2.Location = new Point(14, 0xd9);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x9c, 12);
            this.label2.TabIndex = 0x35b;
            this.label2.Text = "対照予測変数 (control_pred=)";
            this.control_pred.BackColor = Color.White;
            this.control_pred.ImeMode = ImeMode.Disable;
            this.control_pred.Location = new Point(14, 0xe9);
            this.control_pred.Margin = new Padding(2);
            this.control_pred.Multiline = true;
            this.control_pred.Name = "control_pred";
            this.control_pred.ScrollBars = ScrollBars.Vertical;
            this.control_pred.Size = new Size(0x127, 0x24);
            this.control_pred.TabIndex = 0x35d;
            this.control_pred.TextChanged += new EventHandler(this.control_pred_TextChanged);
            this.label31.AutoSize = true;
            this.label31.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label31.Location = new Point(14, 0x98);
            this.label31.Margin = new Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new Size(0x8f, 12);
            this.label31.TabIndex = 0x358;
            this.label31.Text = "実施予測変数 (data_pred=)";
            this.data_pred.BackColor = Color.White;
            this.data_pred.ImeMode = ImeMode.Disable;
            this.data_pred.Location = new Point(14, 0xa8);
            this.data_pred.Margin = new Padding(2);
            this.data_pred.Multiline = true;
            this.data_pred.Name = "data_pred";
            this.data_pred.ScrollBars = ScrollBars.Vertical;
            this.data_pred.Size = new Size(0x127, 0x26);
            this.data_pred.TabIndex = 0x35a;
            this.data_pred.TextChanged += new EventHandler(this.data_pred_TextChanged);
            this.sasdisp_btn4.Location = new Point(0x2b7, 0x3e);
            this.sasdisp_btn4.Margin = new Padding(2);
            this.sasdisp_btn4.Name = "sasdisp_btn4";
            this.sasdisp_btn4.Size = new Size(0x2d, 20);
            this.sasdisp_btn4.TabIndex = 0x361;
            this.sasdisp_btn4.Text = "表示";
            this.sasdisp_btn4.UseVisualStyleBackColor = true;
            this.sasdisp_btn4.Click += new EventHandler(this.sasdisp_btn4_Click);
            this.label9.AutoSize = true;
            this.label9.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label9.Location = new Point(0x179, 0x42);
            this.label9.Margin = new Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(120, 12);
            this.label9.TabIndex = 0x35e;
            this.label9.Text = "入力検証モデル (test=)";
            this.test_btn.Location = new Point(0x27e, 0x3e);
            this.test_btn.Margin = new Padding(2);
            this.test_btn.Name = "test_btn";
            this.test_btn.Size = new Size(0x2d, 20);
            this.test_btn.TabIndex = 0x360;
            this.test_btn.Text = "...";
            this.test_btn.UseVisualStyleBackColor = true;
            this.test_btn.Click += new EventHandler(this.test_btn_Click);
            this.test.BackColor = Color.White;
            this.test.ImeMode = ImeMode.Disable;
            this.test.Location = new Point(0x1f9, 0x3f);
            this.test.Margin = new Padding(2);
            this.test.MaxLength = 0x20;
            this.test.Name = "test";
            this.test.ReadOnly = true;
            this.test.Size = new Size(0x85, 0x13);
            this.test.TabIndex = 0x35f;
            this.test.TextChanged += new EventHandler(this.test_TextChanged);
            this.panel1.Controls.Add(this.radio_relative_Y);
            this.panel1.Controls.Add(this.radio_relative_N);
            this.panel1.Location = new Point(0x83, 0x129);
            this.panel1.Margin = new Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x4e, 0x16);
            this.panel1.TabIndex = 0x364;
            this.radio_relative_Y.AutoSize = true;
            this.radio_relative_Y.Location = new Point(2, 3);
            this.radio_relative_Y.Margin = new Padding(2);
            this.radio_relative_Y.Name = "radio_relative_Y";
            this.radio_relative_Y.Size = new Size(30, 0x10);
            this.radio_relative_Y.TabIndex = 0;
            this.radio_relative_Y.Text = "Y";
            this.radio_relative_Y.UseVisualStyleBackColor = true;
            this.radio_relative_Y.CheckedChanged += new EventHandler(this.radio_relative_Y_CheckedChanged);
            this.radio_relative_N.AutoSize = true;
            this.radio_relative_N.Checked = true;
            this.radio_relative_N.Location = new Point(0x22, 3);
            this.radio_relative_N.Margin = new Padding(2);
            this.radio_relative_N.Name = "radio_relative_N";
            this.radio_relative_N.Size = new Size(0x1f, 0x10);
            this.radio_relative_N.TabIndex = 1;
            this.radio_relative_N.TabStop = true;
            this.radio_relative_N.Text = "N";
            this.radio_relative_N.UseVisualStyleBackColor = true;
            this.radio_relative_N.CheckedChanged += new EventHandler(this.radio_relative_N_CheckedChanged);
            this.label10.AutoSize = true;
            this.label10.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label10.Location = new Point(14, 0x12d);
            this.label10.Margin = new Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x6d, 12);
            this.label10.TabIndex = 0x362;
            this.label10.Text = "相対表示 (relative=)";
            this.relative.Location = new Point(0x75, 0x129);
            this.relative.Margin = new Padding(2);
            this.relative.Name = "relative";
            this.relative.Size = new Size(0x18, 0x13);
            this.relative.TabIndex = 0x363;
            this.relative.Visible = false;
            this.html.Location = new Point(0x2af, 0x1cd);
            this.html.Margin = new Padding(2);
            this.html.Name = "html";
            this.html.Size = new Size(0x38, 0x24);
            this.html.TabIndex = 0x365;
            this.html.Text = "前回\r\n表示";
            this.html.UseVisualStyleBackColor = true;
            this.html.Click += new EventHandler(this.html_Click);
            this.label21.AutoSize = true;
            this.label21.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label21.Location = new Point(14, 0x115);
            this.label21.Margin = new Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new Size(0x66, 12);
            this.label21.TabIndex = 870;
            this.label21.Text = "表示タイトル (title=)";
            this.title.Location = new Point(0x75, 0x112);
            this.title.Margin = new Padding(2);
            this.title.Name = "title";
            this.title.Size = new Size(390, 0x13);
            this.title.TabIndex = 0x367;
            this.title.TextChanged += new EventHandler(this.title_TextChanged);
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.dlgFileOpen.FileName = "openFileDialog1";
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Location = new Point(0x13b, 0xb3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x120, 90);
            this.groupBox1.TabIndex = 0x368;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "グループ別集計";
            this.panel3.Controls.Add(this.groupnum);
            this.panel3.Controls.Add(this.radio_groupvar);
            this.panel3.Controls.Add(this.groupvar_btn);
            this.panel3.Controls.Add(this.radio_groupnum);
            this.panel3.Controls.Add(this.radio_group_nasi);
            this.panel3.Controls.Add(this.groupvar);
            this.panel3.Controls.Add(this.groupnode);
            this.panel3.Location = new Point(0x10, 0x11);
            this.panel3.Margin = new Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x106, 0x44);
            this.panel3.TabIndex = 0x1c;
            this.groupnum.BackColor = Color.White;
            this.groupnum.Location = new Point(0xce, 0x17);
            this.groupnum.Margin = new Padding(2);
            this.groupnum.Name = "groupnum";
            this.groupnum.RightToLeft = RightToLeft.Yes;
            this.groupnum.Size = new Size(0x2d, 0x13);
            this.groupnum.TabIndex = 0x34a;
            this.groupnum.Text = "10";
            this.groupnum.TextChanged += new EventHandler(this.groupnum_TextChanged);
            this.radio_groupvar.AutoSize = true;
            this.radio_groupvar.Location = new Point(3, 0x2c);
            this.radio_groupvar.Margin = new Padding(2);
            this.radio_groupvar.Name = "radio_groupvar";
            this.radio_groupvar.Size = new Size(105, 0x10);
            this.radio_groupvar.TabIndex = 2;
            this.radio_groupvar.Text = "変数(groupvar=)";
            this.radio_groupvar.UseVisualStyleBackColor = true;
            this.radio_groupvar.CheckedChanged += new EventHandler(this.radio_groupvar_CheckedChanged);
            this.groupvar_btn.Location = new Point(0xce, 0x2b);
            this.groupvar_btn.Margin = new Padding(2);
            this.groupvar_btn.Name = "groupvar_btn";
            this.groupvar_btn.Size = new Size(0x2d, 0x13);
            this.groupvar_btn.TabIndex = 0x34a;
            this.groupvar_btn.Text = "...";
            this.groupvar_btn.UseVisualStyleBackColor = true;
            this.groupvar_btn.Click += new EventHandler(this.groupvar_btn_Click);
            this.radio_groupnum.AutoSize = true;
            this.radio_groupnum.Location = new Point(3, 0x18);
            this.radio_groupnum.Margin = new Padding(2);
            this.radio_groupnum.Name = "radio_groupnum";
            this.radio_groupnum.Size = new Size(0x87, 0x10);
            this.radio_groupnum.TabIndex = 1;
            this.radio_groupnum.Text = "ランク分類(groupnum=)";
            this.radio_groupnum.UseVisualStyleBackColor = true;
            this.radio_groupnum.CheckedChanged += new EventHandler(this.radio_groupnum_CheckedChanged);
            this.radio_group_nasi.AutoSize = true;
            this.radio_group_nasi.Checked = true;
            this.radio_group_nasi.Location = new Point(3, 4);
            this.radio_group_nasi.Margin = new Padding(2);
            this.radio_group_nasi.Name = "radio_group_nasi";
            this.radio_group_nasi.Size = new Size(0x2a, 0x10);
            this.radio_group_nasi.TabIndex = 0;
            this.radio_group_nasi.TabStop = true;
            this.radio_group_nasi.Text = "なし";
            this.radio_group_nasi.UseVisualStyleBackColor = true;
            this.radio_group_nasi.CheckedChanged += new EventHandler(this.radio_group_nasi_CheckedChanged);
            this.groupvar.BackColor = Color.White;
            this.groupvar.Location = new Point(0x71, 0x2b);
            this.groupvar.Margin = new Padding(2);
            this.groupvar.Name = "groupvar";
            this.groupvar.ReadOnly = true;
            this.groupvar.Size = new Size(0x5d, 0x13);
            this.groupvar.TabIndex = 0x340;
            this.groupvar.Text = "_NODE";
            this.groupnode.Location = new Point(0xaf, 4);
            this.groupnode.Margin = new Padding(2);
            this.groupnode.Name = "groupnode";
            this.groupnode.Size = new Size(15, 0x13);
            this.groupnode.TabIndex = 0x1a;
            this.groupnode.Text = "%sysfunc(getoption(LOCALE))";
            this.groupnode.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            base.ClientSize = new Size(0x347, 0x2a9);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.label21);
            base.Controls.Add(this.title);
            base.Controls.Add(this.html);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.relative);
            base.Controls.Add(this.sasdisp_btn4);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.test_btn);
            base.Controls.Add(this.test);
            base.Controls.Add(this.control_pred_btn);
            base.Controls.Add(this.data_pred_btn);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.control_pred);
            base.Controls.Add(this.label31);
            base.Controls.Add(this.data_pred);
            base.Controls.Add(this.control_where_hikaku);
            base.Controls.Add(this.data_where_hikaku);
            base.Controls.Add(this.control_where_vartype);
            base.Controls.Add(this.data_where_vartype);
            base.Controls.Add(this.control_where_value_btn);
            base.Controls.Add(this.control_where_value);
            base.Controls.Add(this.control_where_var_btn);
            base.Controls.Add(this.control_where_var);
            base.Controls.Add(this.control_where_hikaku_combo);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.sasdisp_btn3);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.control_btn);
            base.Controls.Add(this.control);
            base.Controls.Add(this.data_where_value_btn);
            base.Controls.Add(this.data_where_value);
            base.Controls.Add(this.data_where_var_btn);
            base.Controls.Add(this.data_where_var);
            base.Controls.Add(this.data_where_hikaku_combo);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.panel5);
            base.Controls.Add(this.disp_obs);
            base.Controls.Add(this.chk);
            base.Controls.Add(this.result);
            base.Controls.Add(this.sasdisp_btn5);
            base.Controls.Add(this.sasdisp_btn2);
            base.Controls.Add(this.sasdisp_btn);
            base.Controls.Add(this.varlistBox1);
            base.Controls.Add(this.sort_btn);
            base.Controls.Add(this.varlistBox2);
            base.Controls.Add(this.labeldat);
            base.Controls.Add(this.labfext);
            base.Controls.Add(this.lablibdir);
            base.Controls.Add(this.reset_allparm_btn);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.predtype);
            base.Controls.Add(this.ytype);
            base.Controls.Add(this.label34);
            base.Controls.Add(this.label35);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.label36);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.richTextBox1);
            base.Controls.Add(this.target_btn);
            base.Controls.Add(this.y_btn);
            base.Controls.Add(this.target);
            base.Controls.Add(this.y);
            base.Controls.Add(this.modeldir);
            base.Controls.Add(this.chuudan);
            base.Controls.Add(this.textBox2);
            base.Controls.Add(this.Update0);
            base.Controls.Add(this.Submit_time);
            base.Controls.Add(this.lblSASMACR);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.status);
            base.Controls.Add(this.varlistBox);
            base.Controls.Add(this.data_btn);
            base.Controls.Add(this.model_btn);
            base.Controls.Add(this.disp_code);
            base.Controls.Add(this.htmldir);
            base.Controls.Add(this.datadir);
            base.Controls.Add(this.pgm_sas);
            base.Controls.Add(this.submit_bat);
            base.Controls.Add(this.cancel);
            base.Controls.Add(this.submit);
            base.Controls.Add(this.code);
            base.Controls.Add(this._uplift);
            base.Controls.Add(this.data);
            base.Controls.Add(this.model);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Name = "obrazo_upliftchart";
            this.Text = "OBRAZO_UPLIFTCHART アップリフトチャート作成指定画面";
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Same flow as data_btn_Click with the model chooser, created with 'U'; the chosen name
        /// comes back through selected_item1 and runs model_TextChanged only if it changed.
        /// </summary>
        internal void model_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            // The current model name is offered to the chooser through the shared setting.
            Properties.Settings.Default.selected_item1 = this.model.Text;
            // The chooser is built with the character 'U' and shown modally.
            loadmodel dialog = new loadmodel('U');
            dialog.ShowDialog();
            dialog.Dispose();
            this.model.Text = Properties.Settings.Default.selected_item1;
            if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
            {
                this.html.Visible = true;
            }
            else
            {
                this.html.Visible = false;
            }
            this.cancel.Visible = true;
            this.hissu_chk();
        }

        /// <summary>
        /// Runs when the model name changes. Besides clearing the data inputs and resetting
        /// defaults, it searches every model folder's memo for a scoring run of this model and
        /// fills test with the folder name of the newest match.
        /// </summary>
        internal void model_TextChanged(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            this.sort_btn.Visible = false;
            this.varlistBox.Visible = false;
            // Only a non-empty model clears the data inputs; clearing the model keeps data and
            // control.
            if (this.model.Text != "")
            {
                this.test.Text = "";
                this.data.Text = "";
                this.control.Text = "";
                this.y.Text = "";
                this.target.Text = "";
                this.data_pred.Text = "";
                this.control_pred.Text = "";
            }
            // Title, output name, filters, log, grouping and relative display are reset on every
            // change, as in data_TextChanged.
            this.title.Text = "";
            this._uplift.Text = "_uplift";
            this.data_where_var.Text = "";
            this.data_where_value.Text = "";
            this.control_where_var.Text = "";
            this.control_where_value.Text = "";
            this.textBox1.Text = "";
            this.groupvar.Text = "";
            this.groupnum.Text = "10";
            this.relative.Text = "N";
            this.radio_relative_N.Checked = true;
            // Every subfolder of rootfolder\treemodel is opened without a check, so each one must
            // contain both memo.txt and datetime.txt.
            string path = rootfolder + @"\treemodel";
            ArrayList list = new ArrayList();
            string str3 = "";
            // The newline appended here is removed in the next loop, leaving bare folder paths.
            foreach (string str4 in Directory.GetDirectories(path))
            {
                list.Add(str4 + Environment.NewLine);
            }
            for (int i = 0; i < list.Count; i++)
            {
                list[i] = list[i].ToString().Replace(System.Environment.NewLine, "");
            }
            // memo texts, indexed like the folder list.
            string[] strArray3 = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                // Only the last line of memo.txt survives the loop.
                using (FileStream stream = new FileStream(list[i] + @"\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        while ((str3 = reader.ReadLine()) != null)
                        {
                            strArray3[i] = str3;
                        }
                        // After reading, the loop moves on to the next folder.
                        continue;
                    }
                }
            }
            // Last line of each folder's datetime.txt, indexed like the folder list.
            string[] strArray4 = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                using (FileStream stream2 = new FileStream(list[i] + @"\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader reader = new StreamReader(stream2))
                    {
                        while ((str3 = reader.ReadLine()) != null)
                        {
                            strArray4[i] = str3;
                        }
                        continue;
                    }
                }
            }
            // Each entry is 'datetime{}?*?{}folder//?*?//memo', so sorting the entries orders them
            // by their datetime text.
            string[] items = new string[list.Count];
            for (int k = 0; k < list.Count; k++)
            {
                items[k] = strArray4[k] + "{}?*?{}" + System.IO.Path.GetFileName(list[k].ToString()) + "//?*?//" + strArray3[k];
            }
            // Default string order on the combined text, so the datetime text decides the order.
            Array.Sort<string>(items);
            // Walks from the end of the sorted array, so the greatest datetime text is checked
            // first and the first match wins.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                string str8;
                string str9;
                string str7 = items[i].ToString();
                int index = str7.IndexOf("{}?*?{}");
                int num4 = str7.IndexOf("//?*?//");
                // With an empty datetime the first marker sits at position 0; both branches cut
                // out the folder name between the two 7-character markers and the memo after the
                // second one.
                if (index == 0)
                {
                    str9 = str7.Substring(7, num4 - 7);
                    str8 = str7.Substring(num4 + 7, str7.Length - (num4 + 7));
                }
                else
                {
                    str9 = str7.Substring(index + 7, num4 - (index + 7));
                    str8 = str7.Substring(num4 + 7, str7.Length - (num4 + 7));
                }
                // Only memos that contain both 'model=' and '%dmt_treescore' are candidates.
                if ((str8.IndexOf("model=") >= 0) && (str8.IndexOf("%dmt_treescore") >= 0))
                {
                    int num5 = str8.IndexOf("model=");
                    string str5 = "";
                    // Reads at most 42 characters after 'model=', stopping at a comma; for
                    // 'model=model.TREE1,data=...' this gives 'model.TREE1'.
                    for (int j = 0; (j <= 0x29) && (((num5 + 6) + j) < str8.Length); j++)
                    {
                        if (str8.Substring((num5 + 6) + j, 1) == ",")
                        {
                            break;
                        }
                        str5 = str5 + str8.Substring((num5 + 6) + j, 1);
                    }
                    // Drops everything up to the first dot, giving 'TREE1'; without a dot IndexOf
                    // returns -1 and the whole text is kept.
                    str5 = str5.Substring(str5.IndexOf(".") + 1, (str5.Length - 1) - str5.IndexOf("."));
                    // The comparison ignores case, so 'tree1' in a memo matches a model named
                    // TREE1.
                    if (str5.ToUpper() == this.model.Text.ToUpper())
                    {
                        // Setting test runs test_TextChanged; the loop stops at the newest match.
                        this.test.Text = str9;
                        break;
                    }
                }
            }
            // Code and visibility are rebuilt after test has been filled.
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Hides the run, chart, reset, preview and picker buttons listed here, then shows only the
        /// pressed button, so the second click or the back button are the only ways forward.
        /// hissu_chk brings the others back once the pick ends.
        /// </summary>
        internal void otherbtn_invisible(Button pushbutton)
        {
            this.model_btn.Visible = false;
            this.test_btn.Visible = false;
            this.data_btn.Visible = false;
            this.y_btn.Visible = false;
            this.target_btn.Visible = false;
            this.submit.Visible = false;
            this.html.Visible = false;
            this.reset_allparm_btn.Visible = false;
            this.sasdisp_btn.Visible = false;
            this.sasdisp_btn4.Visible = false;
            this.sasdisp_btn2.Visible = false;
            this.sasdisp_btn3.Visible = false;
            this.sasdisp_btn5.Visible = false;
            this.reset_allparm_btn.Visible = false;
            this.data_where_var_btn.Visible = false;
            this.data_where_value_btn.Visible = false;
            this.control_btn.Visible = false;
            this.control_where_var_btn.Visible = false;
            this.control_where_value_btn.Visible = false;
            this.data_pred_btn.Visible = false;
            this.control_pred_btn.Visible = false;
            // The pressed button is shown last, so it stays visible even though it also appears in
            // the list above.
            pushbutton.Visible = true;
        }

        /// <summary>
        /// OutputDataReceived is raised on a worker thread, so the event is passed synchronously to
        /// the UI thread through Invoke and myEvent.
        /// </summary>
        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {
            this.Invoke(this.myEvent, new object[] { sender, e });
        }

        /// <summary>
        /// Runs on the UI thread when the batch process ends, because submit_Click sets this form
        /// as SynchronizingObject. Unless an interrupt was confirmed, it publishes the chart when
        /// the HTML file is newer than the start time, then resets the run button and refreshes the
        /// form.
        /// </summary>
        private void Process_Exited(object sender, EventArgs e)
        {
            // chuudan is 'Y' only after the interrupt dialog was shown during this run.
            if (this.chuudan.Text == "Y")
            {
                upliftchart_chudan.Instance.Dispose();
            }
            // incpgm.log and incpgm.lst are looked up in the current working directory and
            // removed.
            FileInfo info = new FileInfo("incpgm.log");
            if (info.Exists)
            {
                info.Delete();
            }
            FileInfo info2 = new FileInfo("incpgm.lst");
            if (info2.Exists)
            {
                info2.Delete();
            }
            // The paths below are built from the current rootfolder setting.
            string rootfolder = Properties.Settings.Default.rootfolder;
            // result stays 'N' unless the interrupt branch saw 'Y', in which case that branch has
            // already reported and published.
            if (this.result.Text == "N")
            {
                this.submit.Visible = false;
                MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.status.Text = "実行が終了しました";
                string path = rootfolder + @"\html\obrazo_upliftchart.html";
                // A missing HTML file falls back to the fixed early time in Update0, so the
                // comparison fails and nothing is published.
                DateTime time = File.Exists(path) ? File.GetLastWriteTime(path) : DateTime.Parse(this.Update0.Text);
                // Only output written after the run started counts as this run's result.
                if (time > DateTime.Parse(this.Submit_time.Text))
                {
                    // Archive suffix from the start time text: slashes and colons are dropped and
                    // the space becomes an underscore, so a time shown as 'Y/M/D h:m:s' yields
                    // 'YMD_hms'.
                    string str3 = this.Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
                    StreamReader reader = new StreamReader(rootfolder + @"\html\obrazo_upliftchart.html", Encoding.GetEncoding("Shift_JIS"));
                    string str4 = reader.ReadToEnd();
                    reader.Close();
                    // Absolute references to rootfolder\html\ are removed so the page names its
                    // images relative to its own folder, where the images are moved next.
                    str4 = str4.Replace(rootfolder + @"\html\", "");
                    StreamWriter writer = new StreamWriter(rootfolder + @"\html\obrazo_upliftchart.html", false, Encoding.GetEncoding("shift_jis"));
                    writer.Write(str4);
                    writer.Close();
                    // The old published chart is removed before the new one is archived and moved
                    // in.
                    File.Delete(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html");
                    // Archive folder named <output>_<suffix> under html\temp; CreateDirectory does
                    // nothing if it already exists.
                    Directory.CreateDirectory(string.Format(rootfolder + @"\html\temp\{0}_{1}", this._uplift.Text, str3));
                    // The archive copy is named <output>CHART.html.
                    File.Copy(rootfolder + @"\html\obrazo_upliftchart.html", string.Format(rootfolder + @"\html\temp\{0}_{1}\{0}CHART.html", this._uplift.Text, str3));
                    // The fresh chart becomes the published chart that the previous-chart button
                    // opens.
                    File.Move(rootfolder + @"\html\obrazo_upliftchart.html", rootfolder + @"\html\upliftchart\obrazo_upliftchart.html");
                    // Old images with the graph device extension are removed from upliftchart
                    // before the new ones are brought in.
                    foreach (string str5 in Directory.GetFiles(rootfolder + @"\html\upliftchart", "*." + Properties.Settings.Default.settei_dev))
                    {
                        File.Delete(str5);
                    }
                    // Each new image is copied to the archive folder and then moved into
                    // upliftchart, matching the relative references in the page.
                    foreach (string str6 in Directory.GetFiles(rootfolder + @"\html", "*." + Properties.Settings.Default.settei_dev))
                    {
                        string fileName = Path.GetFileName(str6);
                        File.Copy(str6, string.Format(rootfolder + @"\html\temp\{0}_{1}\" + fileName, this._uplift.Text, str3));
                        File.Move(str6, rootfolder + @"\html\upliftchart\" + fileName);
                    }
                    // The archived copy is shown, not the published one.
                    if (MessageBox.Show("図を表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string str7 = string.Format(rootfolder + @"\html\temp\{0}_{1}\{0}CHART.html", this._uplift.Text, str3);
                        Form form = new Browse("表示", str7);
                        if (Properties.Settings.Default.disp_modal == "Y")
                        {
                            form.Owner = Form.ActiveForm;
                            form.Show();
                        }
                        else
                        {
                            form.ShowDialog();
                            form.Dispose();
                        }
                        // Removes a chart file left directly under html, clearing read-only first
                        // so the delete succeeds.
                        FileInfo info3 = new FileInfo(rootfolder + @"\html\obrazo_upliftchart.html");
                        if (info3.Exists)
                        {
                            if ((info3.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                            {
                                info3.Attributes = FileAttributes.Normal;
                            }
                            info3.Delete();
                        }
                    }
                    // The previous-chart button follows the published file.
                    if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
                    {
                        this.html.Visible = true;
                    }
                    else
                    {
                        this.html.Visible = false;
                    }
                }
                // chk '1' keeps the timer from switching the button back to interrupt.
                this.chk.Text = "1";
                this.submit.Text = "実行";
                this.submit.Visible = true;
                this.cancel.Visible = true;
            }
            // Visibility and the output name colour are refreshed whether or not anything was
            // published.
            this.hissu_chk();
            if (this._uplift.Text == "")
            {
                this._uplift.BackColor = Color.Yellow;
                this.sasdisp_btn5.Visible = false;
            }
            else if (File.Exists(rootfolder + @"\uplift_data\" + this._uplift.Text + Properties.Settings.Default.datatype))
            {
                this._uplift.BackColor = Color.LightBlue;
                TextBox box = this.textBox1;
                box.AppendText("\r\n" + string.Format(" 注意: 座標値出力データ={0}", this._uplift.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                this.sasdisp_btn5.Visible = true;
                this.Refresh();
            }
            else
            {
                this._uplift.BackColor = Color.White;
                this.sasdisp_btn5.Visible = false;
            }
        }

        /// <summary>
        /// The three grouping radios share this body. CheckedChanged fires both for the button
        /// losing the check and for the one gaining it, so each switch runs it twice; every run
        /// derives groupnode from the current states, so the final run leaves the right value.
        /// </summary>
        internal void radio_group_nasi_CheckedChanged(object sender, EventArgs e)
        {
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.varlistBox.Visible = false;
            this.sort_btn.Visible = false;
            this.groupvar_btn.Text = "...";
            // Group variable gives 'Y', none gives 'N', and any other state, including the moment
            // between the two events, gives 'R'.
            if (this.radio_groupvar.Checked)
            {
                this.groupnode.Text = "Y";
            }
            else if (this.radio_group_nasi.Checked)
            {
                this.groupnode.Text = "N";
            }
            else
            {
                this.groupnode.Text = "R";
            }
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Same body as radio_group_nasi_CheckedChanged: close pickers, derive groupnode, rebuild
        /// code and visibility.
        /// </summary>
        internal void radio_groupnum_CheckedChanged(object sender, EventArgs e)
        {
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.varlistBox.Visible = false;
            this.sort_btn.Visible = false;
            this.groupvar_btn.Text = "...";
            if (this.radio_groupvar.Checked)
            {
                this.groupnode.Text = "Y";
            }
            else if (this.radio_group_nasi.Checked)
            {
                this.groupnode.Text = "N";
            }
            else
            {
                this.groupnode.Text = "R";
            }
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Same body as radio_group_nasi_CheckedChanged, run for the group variable radio.
        /// </summary>
        internal void radio_groupvar_CheckedChanged(object sender, EventArgs e)
        {
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.varlistBox.Visible = false;
            this.sort_btn.Visible = false;
            this.groupvar_btn.Text = "...";
            if (this.radio_groupvar.Checked)
            {
                this.groupnode.Text = "Y";
            }
            else if (this.radio_group_nasi.Checked)
            {
                this.groupnode.Text = "N";
            }
            else
            {
                this.groupnode.Text = "R";
            }
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Mirrors the relative radios into the hidden relative box, which generate_code emits as
        /// RELATIVE=; only generate_code is called because no visibility depends on this choice.
        /// </summary>
        internal void radio_relative_N_CheckedChanged(object sender, EventArgs e)
        {
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.control_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.sort_btn.Visible = false;
            this.varlistBox.Visible = false;
            // Both radios are read, so the box matches whichever one ends up checked.
            if (this.radio_relative_Y.Checked)
            {
                this.relative.Text = "Y";
            }
            if (this.radio_relative_N.Checked)
            {
                this.relative.Text = "N";
            }
            // Only the program text needs rebuilding after the choice changes.
            this.generate_code();
        }

        /// <summary>
        /// Same body as radio_relative_N_CheckedChanged for the Y radio.
        /// </summary>
        internal void radio_relative_Y_CheckedChanged(object sender, EventArgs e)
        {
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.control_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.sort_btn.Visible = false;
            this.varlistBox.Visible = false;
            if (this.radio_relative_Y.Checked)
            {
                this.relative.Text = "Y";
            }
            if (this.radio_relative_N.Checked)
            {
                this.relative.Text = "N";
            }
            this.generate_code();
        }

        /// <summary>
        /// Clears every input and restores the defaults. Each assignment runs its TextChanged
        /// handler, so code and visibility are already rebuilt along the way before the final
        /// hissu_chk.
        /// </summary>
        internal void reset_allparm_btn_Click(object sender, EventArgs e)
        {
            this.model.Text = "";
            this.test.Text = "";
            this.data.Text = "";
            this.control.Text = "";
            this.y.Text = "";
            this.target.Text = "";
            this.data_pred.Text = "";
            this.control_pred.Text = "";
            this.title.Text = "";
            // The output name returns to its default rather than becoming empty.
            this._uplift.Text = "_uplift";
            this.data_where_var.Text = "";
            this.data_where_value.Text = "";
            this.control_where_var.Text = "";
            this.control_where_value.Text = "";
            this.textBox1.Text = "";
            this.groupvar.Text = "";
            this.groupnum.Text = "10";
            this.relative.Text = "N";
            // A final pass so the nothing-chosen state is laid out.
            this.hissu_chk();
        }

        /// <summary>
        /// Asks for confirmation, worded for all rows when disp_obs is 'MAX' and for the first N
        /// rows otherwise, then hands the data folder and name to sas_tools().Sasdisp with 'Y' as
        /// third argument.
        /// </summary>
        internal void sasdisp_btn2_Click(object sender, EventArgs e)
        {
            DialogResult result;
            // 'MAX' is one of the row-limit choices; any other value is shown as a number of rows
            // in the prompt.
            if (this.disp_obs.Text == "MAX")
            {
                result = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                result = MessageBox.Show(string.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", this.disp_obs.Text), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            if (result == DialogResult.Yes)
            {
                // The folder argument is relative, as data\<name>.
                new sas_tools().Sasdisp(@"data\" + this.data.Text, this.data.Text, "Y");
            }
        }

        /// <summary>
        /// Same confirmation and preview as sasdisp_btn2_Click, for the control set.
        /// </summary>
        internal void sasdisp_btn3_Click(object sender, EventArgs e)
        {
            DialogResult result;
            if (this.disp_obs.Text == "MAX")
            {
                result = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                result = MessageBox.Show(string.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", this.disp_obs.Text), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            if (result == DialogResult.Yes)
            {
                new sas_tools().Sasdisp(@"data\" + this.control.Text, this.control.Text, "Y");
            }
        }

        /// <summary>
        /// Test model preview without confirmation; the folder is treemodel\&lt;test&gt; and the
        /// third argument is 'N'.
        /// </summary>
        internal void sasdisp_btn4_Click(object sender, EventArgs e)
        {
            new sas_tools().Sasdisp(@"treemodel\" + this.test.Text, this.test.Text, "N");
        }

        /// <summary>
        /// Output data preview; the folder is uplift_data itself and the data set name is the
        /// output name.
        /// </summary>
        internal void sasdisp_btn5_Click(object sender, EventArgs e)
        {
            new sas_tools().Sasdisp(@"uplift_data", this._uplift.Text, "N");
        }

        /// <summary>
        /// Model preview without confirmation; the folder is treemodel\&lt;model&gt;.
        /// </summary>
        internal void sasdisp_btn_Click(object sender, EventArgs e)
        {
            new sas_tools().Sasdisp(@"treemodel\" + this.model.Text, this.model.Text, "N");
        }

        /// <summary>
        /// Toggles the picker list between name order and file order by overwriting varlistBox item
        /// by item from varlistBox2 or varlistBox1; the button text holds the current mode.
        /// </summary>
        internal void sort_btn_Click(object sender, EventArgs e)
        {
            if (this.sort_btn.Text == "ABC順に並べ替え")
            {
                // Relies on varlistBox2 having at least as many items as varlistBox, which the
                // variable pickers guarantee by filling them together.
                for (int i = 0; i < this.varlistBox.Items.Count; i++)
                {
                    this.varlistBox.Items[i] = this.varlistBox2.Items[i];
                }
                this.sort_btn.Text = "定義順に並べ替え";
            }
            else
            {
                // Restores file order from the copy made when the list was loaded.
                for (int i = 0; i < this.varlistBox.Items.Count; i++)
                {
                    this.varlistBox.Items[i] = this.varlistBox1.Items[i];
                }
                this.sort_btn.Text = "ABC順に並べ替え";
            }
        }

        /// <summary>
        /// Run button with two roles chosen by its text. '実行' (run) saves the inputs, writes and
        /// starts the program without waiting and arms a timer that turns the button into '中断'
        /// (interrupt); '中断' shows the interrupt dialog and, on confirmation, stops the run and
        /// either publishes finished output or reports the interruption.
        /// </summary>
        internal void submit_Click(object sender, EventArgs e)
        {
            // The button text is the run state.
            if (this.submit.Text == "実行")
            {
                // chuudan 'N' tells Process_Exited that no interrupt dialog exists for this run
                // yet.
                this.chuudan.Text = "N";
                this.html.Visible = false;
                this.cancel.Visible = false;
                // Only the run button stays visible; it is hidden again below until the timer
                // turns it into the interrupt button.
                this.otherbtn_invisible(this.submit);
                this.data_where_var_btn.Visible = false;
                this.data_where_value_btn.Visible = false;
                string rootfolder = Properties.Settings.Default.rootfolder;
                // The upliftchart folder is emptied before the run, so the previous-chart button
                // has nothing to open until new output is published.
                foreach (string str2 in Directory.GetFiles(rootfolder + @"\html\upliftchart", "*.*"))
                {
                    File.Delete(str2);
                }
                // result 'N' lets Process_Exited publish unless an interrupt is confirmed.
                this.result.Text = "N";
                // The combo's selection is copied only when there is one; otherwise the label
                // keeps its value.
                if (this.data_where_hikaku_combo.SelectedItem != null)
                {
                    this.data_where_hikaku.Text = this.data_where_hikaku_combo.SelectedItem.ToString();
                }
                // The current inputs are saved so the next opening of the form restores them.
                Properties.Settings.Default.obrazo_upliftchart_model = this.model.Text;
                Properties.Settings.Default.obrazo_upliftchart_test = this.test.Text;
                Properties.Settings.Default.obrazo_upliftchart_data = this.data.Text;
                Properties.Settings.Default.obrazo_upliftchart_y = this.y.Text;
                Properties.Settings.Default.obrazo_upliftchart_target = this.target.Text;
                Properties.Settings.Default.obrazo_upliftchart_data_pred = this.data_pred.Text;
                Properties.Settings.Default.obrazo_upliftchart_control_pred = this.control_pred.Text;
                Properties.Settings.Default.obrazo_upliftchart_title = this.title.Text;
                Properties.Settings.Default.obrazo_upliftchart_data_where_var = this.data_where_var.Text;
                Properties.Settings.Default.obrazo_upliftchart_data_where_hikaku = this.data_where_hikaku.Text;
                Properties.Settings.Default.obrazo_upliftchart_data_where_value = this.data_where_value.Text;
                Properties.Settings.Default.obrazo_upliftchart_control = this.control.Text;
                Properties.Settings.Default.obrazo_upliftchart_control_where_var = this.control_where_var.Text;
                Properties.Settings.Default.obrazo_upliftchart_control_where_hikaku = this.control_where_hikaku.Text;
                Properties.Settings.Default.obrazo_upliftchart_control_where_value = this.control_where_value.Text;
                Properties.Settings.Default.obrazo_upliftchart_relative = this.relative.Text;
                Properties.Settings.Default.obrazo_upliftchart_uplift = this._uplift.Text;
                Properties.Settings.Default.obrazo_upliftchart_groupnode = this.groupnode.Text;
                Properties.Settings.Default.obrazo_upliftchart_groupnum = this.groupnum.Text;
                Properties.Settings.Default.obrazo_upliftchart_groupvar = this.groupvar.Text;
                // Settings are persisted before the program starts, so they survive even if the
                // run fails.
                Properties.Settings.Default.Save();
                // Rebuild code from the current values so the file matches the preview.
                this.generate_code();
                StreamWriter writer = new StreamWriter(this.pgm_sas.Text);
                if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
                {
                    writer.WriteLine(this.code.Text + string.Format("libname out \"{0}\";\r\n", rootfolder + @"\uplift_data") + string.Format("data out.{0};\r\n", this._uplift.Text) + string.Format("set {0};", "_uplift") + "run;\r\n");
                }
                else
                {
                    // For other executables the log is first redirected to the terminal with proc
                    // printto, so it reaches standard output, which is read below.
                    writer.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + this.code.Text + string.Format("libname out \"{0}\";\r\n", rootfolder + @"\uplift_data") + string.Format("data out.{0};\r\n", this._uplift.Text) + string.Format("set {0};", "_uplift") + "run;\r\n");
                }
                writer.Close();
                // The file was written with the StreamWriter default of UTF-8; it is read back as
                // UTF-8 and rewritten as Shift_JIS.
                StreamReader reader = new StreamReader(this.pgm_sas.Text, Encoding.GetEncoding("utf-8"));
                string contents = reader.ReadToEnd();
                reader.Close();
                StreamWriter writer2 = new StreamWriter(this.pgm_sas.Text, false, Encoding.GetEncoding("shift_jis"));
                writer2.Write(contents);
                writer2.Close();
                // Output lines are routed through myEvent to event_DataReceived.
                this.myEvent = new MyEventHandler(this.event_DataReceived);
                // Standard output is redirected so each line can reach the log as it arrives.
                Process process1 = new Process {
                    StartInfo = { 
                        FileName = this.submit_bat.Text, CreateNoWindow = true, UseShellExecute = false, RedirectStandardOutput = true
                    }
                };
                // The handler is attached before Start so no early line is missed.
                process1.OutputDataReceived += new DataReceivedEventHandler(this.process_DataReceived);
                process1.Start();
                // Starts the asynchronous line reading that raises OutputDataReceived.
                process1.BeginOutputReadLine();
                // Exited is raised on the UI thread because SynchronizingObject is this form.
                process1.EnableRaisingEvents = true;
                process1.SynchronizingObject = this;
                process1.Exited += new EventHandler(this.Process_Exited);
                // The status label shows that a run is in progress.
                this.status.Visible = true;
                this.status.Text = "実行中です";
                // The start time is stored as text; Process_Exited and the interrupt branch parse
                // it back to compare with the HTML write time and to build the archive name.
                DateTime time = process1.StartTime;
                this.Submit_time.Text = time.ToString();
                // Update0 gets a fixed early time used when no HTML file exists.
                DateTime time2 = DateTime.Parse("2011/7/1 00:00:00");
                this.Update0.Text = time2.ToString();
                // chk '0' arms the timer's one-time switch to the interrupt button.
                this.chk.Text = "0";
                // A new one-second timer; on its first tick timer1_Tick sees chk '0' and offers
                // the interrupt button.
                Timer timer = new Timer();
                timer.Tick += new EventHandler(this.timer1_Tick);
                // 1000 milliseconds.
                timer.Interval = 0x3e8;
                timer.Enabled = true;
                // Run is hidden until the first tick brings it back as the interrupt button.
                this.submit.Visible = false;
            }
            else if (this.submit.Text == "中断")
            {
                // The dialog can reach this form through the static property while it is open.
                crossInstance = this;
                // Marks that the dialog was shown, so Process_Exited disposes its instance later.
                this.chuudan.Text = "Y";
                // Modal, so the code below runs after the dialog closes.
                upliftchart_chudan.Instance.ShowDialog();
                // 'Y' in result means the interrupt was confirmed; any other value leaves the run
                // going.
                if (this.result.Text == "Y")
                {
                    // Only processes with the configured executable name that
                    // sas_tools.Started_by_submit matches to this run's start time are killed.
                    foreach (Process process2 in Process.GetProcessesByName(Properties.Settings.Default.exename))
                    {
                        if (sas_tools.Started_by_submit(process2, this.Submit_time.Text))
                        {
                            process2.Kill();
                            process2.Close();
                        }
                    }
                    // The button stays hidden while the outcome is worked out.
                    this.submit.Visible = false;
                    string str6 = Properties.Settings.Default.rootfolder;
                    string str7 = str6 + @"\html\obrazo_upliftchart.html";
                    // The chart file decides whether the run had finished before the kill.
                    if (File.Exists(str7))
                    {
                        // Output newer than the start time means the run had already finished; it
                        // is published the same way Process_Exited does.
                        if (File.GetLastWriteTime(str7) > DateTime.Parse(this.Submit_time.Text))
                        {
                            // Same suffix rule: slashes and colons dropped, the space replaced by
                            // an underscore.
                            string str8 = this.Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
                            TextBox box = this.textBox1;
                            box.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
                            MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.status.Visible = true;
                            this.status.Text = "実行が終了しました";
                            StreamReader reader2 = new StreamReader(str6 + @"\html\obrazo_upliftchart.html", Encoding.GetEncoding("Shift_JIS"));
                            string str9 = reader2.ReadToEnd();
                            reader2.Close();
                            // Absolute html paths are removed so the page points at images next to
                            // it.
                            str9 = str9.Replace(str6 + @"\html\", "");
                            StreamWriter writer3 = new StreamWriter(str6 + @"\html\obrazo_upliftchart.html", false, Encoding.GetEncoding("shift_jis"));
                            writer3.Write(str9);
                            writer3.Close();
                            File.Delete(str6 + @"\html\upliftchart\obrazo_upliftchart.html");
                            Directory.CreateDirectory(string.Format(str6 + @"\html\temp\{0}_{1}", this._uplift.Text, str8));
                            File.Copy(str6 + @"\html\obrazo_upliftchart.html", string.Format(str6 + @"\html\temp\{0}_{1}\{0}CHART.html", this._uplift.Text, str8));
                            File.Move(str6 + @"\html\obrazo_upliftchart.html", str6 + @"\html\upliftchart\obrazo_upliftchart.html");
                            foreach (string str10 in Directory.GetFiles(str6 + @"\html\upliftchart", "*." + Properties.Settings.Default.settei_dev))
                            {
                                File.Delete(str10);
                            }
                            foreach (string str11 in Directory.GetFiles(str6 + @"\html", "*." + Properties.Settings.Default.settei_dev))
                            {
                                string str12 = Path.GetFileName(str11);
                                File.Copy(str11, string.Format(str6 + @"\html\temp\{0}_{1}\" + str12, this._uplift.Text, str8));
                                File.Move(str11, str6 + @"\html\upliftchart\" + str12);
                            }
                            if (MessageBox.Show("図を表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                string str13 = string.Format(str6 + @"\html\temp\{0}_{1}\{0}CHART.html", this._uplift.Text, str8);
                                Form form = new Browse("表示", str13);
                                if (Properties.Settings.Default.disp_modal == "Y")
                                {
                                    form.Owner = Form.ActiveForm;
                                    form.Show();
                                }
                                else
                                {
                                    form.ShowDialog();
                                    form.Dispose();
                                }
                                FileInfo info = new FileInfo(str6 + @"\html\obrazo_upliftchart.html");
                                if (info.Exists)
                                {
                                    if ((info.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                    {
                                        info.Attributes = FileAttributes.Normal;
                                    }
                                    info.Delete();
                                }
                            }
                        }
                        else
                        {
                            // A chart file older than the start time belongs to an earlier run, so
                            // the run is reported as interrupted.
                            TextBox box2 = this.textBox1;
                            box2.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                            MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.status.Visible = true;
                            this.status.Text = "実行を中断しました";
                            this.html.Visible = false;
                        }
                    }
                    else
                    {
                        // No chart file at all: the run is reported as interrupted.
                        TextBox box3 = this.textBox1;
                        box3.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                        MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.status.Visible = true;
                        this.status.Text = "実行を中断しました";
                        this.html.Visible = false;
                    }
                    // The button returns to its run role for the next submit.
                    this.submit.Text = "実行";
                    this.submit.Visible = true;
                    if (File.Exists(str6 + @"\html\upliftchart\obrazo_upliftchart.html"))
                    {
                        this.html.Visible = true;
                        this.Refresh();
                    }
                    else
                    {
                        this.html.Visible = false;
                    }
                    this.cancel.Visible = true;
                    // Working-directory log and listing files are removed, as Process_Exited also
                    // does.
                    FileInfo info2 = new FileInfo("incpgm.log");
                    if (info2.Exists)
                    {
                        info2.Delete();
                    }
                    FileInfo info3 = new FileInfo("incpgm.lst");
                    if (info3.Exists)
                    {
                        info3.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Two-click picker for the target value of y: the first click runs a frequency program
        /// over y in the data set, or in the control set when no data set is chosen, and lists its
        /// distinct values; the second click stores the chosen value, quoted unless ytype is 'N'.
        /// </summary>
        internal void target_btn_Click(object sender, EventArgs e)
        {
            this.otherbtn_invisible(this.target_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            // Scratch file for the distinct values of y, deleted after loading.
            string path = rootfolder + @"\target.txt";
            this.varlistBox.SelectionMode = SelectionMode.One;
            if (this.target_btn.Text == "...")
            {
                string str2;
                // The data library points at the data set folder when one is chosen, otherwise at
                // the control set folder.
                if (this.data.Text != "")
                {
                    str2 = string.Format("libname data \"{0}\";\r\n", this.datadir.Text + @"\" + this.data.Text);
                }
                else
                {
                    str2 = string.Format("libname data \"{0}\";\r\n", this.datadir.Text + @"\" + this.control.Text);
                }
                // The same choice picks the data set name used in proc freq.
                string dataset = (this.data.Text != "") ? this.data.Text : this.control.Text;
                // proc freq writes one row per distinct value of y, with formats removed, into
                // _contents.
                string str3 = "libname library (data);\r\n" + string.Format("proc freq data=data.{0}(keep={1});tables {1}/noprint out=_contents(keep={1});format {1};run;", dataset, this.y.Text) + "\r\n";
                string str4 = string.Format("data _null_;set _contents;file '{0}';put {1};run;", path, this.y.Text);
                string str5 = str2 + str3 + str4;
                StreamWriter writer = new StreamWriter(this.pgm_sas.Text);
                writer.WriteLine(str5);
                writer.Close();
                // Runs the batch file and waits for it before reading the scratch file.
                Process.Start(new ProcessStartInfo { FileName = this.submit_bat.Text, CreateNoWindow = true, UseShellExecute = false }).WaitForExit();
                this.varlistBox.Visible = true;
                string str7 = "";
                ArrayList list = new ArrayList();
                this.varlistBox.Items.Clear();
                // Without the scratch file only the clear entry is listed.
                if (File.Exists(path))
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((str7 = reader.ReadLine()) != null)
                        {
                            list.Add(str7);
                        }
                    }
                    for (int i = 0; i < list.Count; i++)
                    {
                        this.varlistBox.Items.Add(list[i]);
                    }
                    this.varlistBox.Refresh();
                }
                this.varlistBox.Items.Add("[クリア]");
                this.target_btn.Text = "セット";
                File.Delete(path);
            }
            else if (this.target_btn.Text == "セット")
            {
                // Single selection; the clear entry empties target and stops.
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    string str8 = this.varlistBox.SelectedItems[i].ToString();
                    if (str8 == "[クリア]")
                    {
                        this.target.Text = "";
                        break;
                    }
                    // ytype is set only by the y picker, and any value other than 'N' quotes the
                    // target.
                    if (this.ytype.Text == "N")
                    {
                        this.target.Text = str8;
                    }
                    else
                    {
                        this.target.Text = string.Format("\"{0}\"", str8);
                    }
                }
                this.target_btn.Text = "...";
                this.varlistBox.Visible = false;
                if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
                {
                    this.html.Visible = true;
                }
                else
                {
                    this.html.Visible = false;
                }
                this.hissu_chk();
            }
            // The log and listing files in the working directory are removed after either click.
            FileInfo info = new FileInfo("incpgm.log");
            if (info.Exists)
            {
                info.Delete();
            }
            FileInfo info2 = new FileInfo("incpgm.lst");
            if (info2.Exists)
            {
                info2.Delete();
            }
        }

        /// <summary>
        /// Trims the target, closes any open picker and rebuilds code and visibility.
        /// </summary>
        internal void target_TextChanged(object sender, EventArgs e)
        {
            // Trimming reassigns Text, which raises this handler once more; the second pass finds
            // nothing to trim and the text no longer changes, so the recursion stops.
            this.target.Text = this.target.Text.Trim();
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.control_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.sort_btn.Visible = false;
            this.varlistBox.Visible = false;
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Same chooser flow as model_btn_Click for the test model; the name comes back through
        /// selected_item1.
        /// </summary>
        internal void test_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            // The current test name is offered to the chooser through the shared setting.
            Properties.Settings.Default.selected_item1 = this.test.Text;
            loadmodel dialog = new loadmodel('U');
            dialog.ShowDialog();
            dialog.Dispose();
            this.test.Text = Properties.Settings.Default.selected_item1;
            if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
            {
                this.html.Visible = true;
            }
            else
            {
                this.html.Visible = false;
            }
            this.cancel.Visible = true;
            this.hissu_chk();
        }

        /// <summary>
        /// Closes any open picker and rebuilds code and visibility when the test model changes.
        /// </summary>
        internal void test_TextChanged(object sender, EventArgs e)
        {
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.control_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.sort_btn.Visible = false;
            this.varlistBox.Visible = false;
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Switches the run button to '中断' once per run: chk is '0' only between the start of a run
        /// and the first tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // After this tick chk is '1', so the following ticks leave the button alone.
            if (this.chk.Text == "0")
            {
                this.submit.Text = "中断";
                this.chk.Text = "1";
                this.submit.Visible = true;
            }
        }

        /// <summary>
        /// A title edit closes any open picker and rebuilds code, which adds title= only when the
        /// text is non-empty.
        /// </summary>
        internal void title_TextChanged(object sender, EventArgs e)
        {
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.control_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.sort_btn.Visible = false;
            this.varlistBox.Visible = false;
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Static access to the form stored by submit_Click before the interrupt dialog opens.
        /// </summary>
        public static obrazo_upliftchart crossInstance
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

        /// <summary>
        /// Exposes the hidden result label so another form can read or set the interrupt decision.
        /// </summary>
        public string textBoxText
        {
            get
            {
                return this.result.Text;
            }
            set
            {
                this.result.Text = value;
            }
        }

        /// <summary>
        /// Two-click picker for y. It lists each variable except the current y, with a name-sorted
        /// copy, and on the second click stores the chosen name in y and the first character of its
        /// type field in ytype; setting y clears target through y_TextChanged.
        /// </summary>
        internal void y_btn_Click(object sender, EventArgs e)
        {
            this.otherbtn_invisible(this.y_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            // Placeholder path replaced by the data or control set's varlist.txt.
            string path = rootfolder + @"\y.txt";
            this.varlistBox.SelectionMode = SelectionMode.One;
            // '...' opens the list and 'セット' applies the choice.
            if (this.y_btn.Text == "...")
            {
                if (this.data.Text != "")
                {
                    path = rootfolder + @"\data\" + this.data.Text + @"\varlist.txt";
                }
                else
                {
                    path = rootfolder + @"\data\" + this.control.Text + @"\varlist.txt";
                }
                this.varlistBox.Visible = true;
                string str2 = "";
                ArrayList list = new ArrayList();
                this.varlistBox.Items.Clear();
                this.varlistBox1.Items.Clear();
                this.varlistBox2.Items.Clear();
                try
                {
                    using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((str2 = reader.ReadLine()) != null)
                            {
                                list.Add(str2);
                            }
                        }
                        for (int i = 0; i < list.Count; i++)
                        {
                            // The current y is left out, so picking the same variable again is not
                            // offered.
                            if (list[i].ToString().Split(new char[] { ' ' })[1] != this.y.Text)
                            {
                                this.varlistBox.Items.Add(list[i]);
                                this.varlistBox1.Items.Add(list[i]);
                            }
                        }
                        // Name-sorted copy built through the same field swap as the other pickers.
                        string[] strArray2 = new string[this.varlistBox.Items.Count];
                        if (this.varlistBox.Items.Count >= 1)
                        {
                            for (int j = 0; j < this.varlistBox.Items.Count; j++)
                            {
                                string[] strArray3 = this.varlistBox1.Items[j].ToString().Split(new char[] { ' ' });
                                strArray2[j] = strArray3[1];
                                for (int k = 0; k < strArray3.Length; k++)
                                {
                                    if (k != 1)
                                    {
                                        strArray2[j] = strArray2[j] + " " + strArray3[k];
                                    }
                                }
                            }
                            Array.Sort<string>(strArray2);
                            for (int m = 0; m < this.varlistBox.Items.Count; m++)
                            {
                                string[] strArray4 = strArray2[m].Split(new char[] { ' ' });
                                strArray2[m] = strArray4[1];
                                for (int n = 0; n < strArray4.Length; n++)
                                {
                                    if (n != 1)
                                    {
                                        strArray2[m] = strArray2[m] + " " + strArray4[n];
                                    }
                                }
                                this.varlistBox2.Items.Add(strArray2[m]);
                            }
                        }
                    }
                }
                catch
                {
                }
                this.varlistBox.Items.Add("[クリア]");
                this.varlistBox1.Items.Add("[クリア]");
                this.varlistBox2.Items.Add("[クリア]");
                this.y_btn.Text = "セット";
                this.sort_btn.Text = "ABC順に並べ替え";
                this.sort_btn.Visible = true;
                this.varlistBox.Refresh();
            }
            else if (this.y_btn.Text == "セット")
            {
                int num1;
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    // Single selection; the clear entry empties y and stops.
                    string str5 = this.varlistBox.SelectedItems[i].ToString();
                    if (str5 == "[クリア]")
                    {
                        this.y.Text = "";
                        break;
                    }
                    // The name is the second space-separated field and the type flag the first
                    // character of the third.
                    num1 = str5.IndexOf(" ");
                    string str6 = str5.Substring(num1 + 1);
                    num1 = str6.IndexOf(" ");
                    string str7 = str6.Substring(0, num1);
                    // Setting y runs y_TextChanged, which clears target before ytype is updated.
                    this.y.Text = str7;
                    // ytype decides later whether target_btn_Click quotes a picked value.
                    this.ytype.Text = str6.Substring(num1 + 1, 1);
                }
                this.y_btn.Text = "...";
                this.varlistBox.Visible = false;
                if (File.Exists(rootfolder + @"\html\upliftchart\obrazo_upliftchart.html"))
                {
                    this.html.Visible = true;
                }
                else
                {
                    this.html.Visible = false;
                }
                this.hissu_chk();
                this.sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// A new y invalidates the target value, so target is cleared before the code is rebuilt.
        /// </summary>
        internal void y_TextChanged(object sender, EventArgs e)
        {
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.control_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.sort_btn.Visible = false;
            this.varlistBox.Visible = false;
            // Clearing target runs target_TextChanged, which rebuilds code too.
            this.target.Text = "";
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Trims the output name, passes the box to sas_tools for its name check, closes any open
        /// picker and recolours the box from whether a data set of that name already exists.
        /// </summary>
        private void _uplift_TextChanged(object sender, EventArgs e)
        {
            // Reassigning the trimmed text raises this handler once more; that pass changes
            // nothing, so it ends there.
            this._uplift.Text = this._uplift.Text.Trim();
            // The check receives the text box itself, after trimming.
            new sas_tools().Sasname_chk(this._uplift);
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.control_btn.Text = "...";
            this.data_pred_btn.Text = "...";
            this.control_pred_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";
            this.control_where_var_btn.Text = "...";
            this.control_where_value_btn.Text = "...";
            this.sort_btn.Visible = false;
            this.varlistBox.Visible = false;
            string rootfolder = Properties.Settings.Default.rootfolder;
            // Yellow for an empty name, light blue with an overwrite warning for an existing file,
            // white otherwise.
            if (this._uplift.Text == "")
            {
                this._uplift.BackColor = Color.Yellow;
                this.sasdisp_btn5.Visible = false;
            }
            else if (File.Exists(rootfolder + @"\uplift_data\" + this._uplift.Text + Properties.Settings.Default.datatype))
            {
                this._uplift.BackColor = Color.LightBlue;
                TextBox box = this.textBox1;
                box.AppendText("\r\n" + string.Format(" 注意: 座標値出力データ={0}", this._uplift.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                this.sasdisp_btn5.Visible = true;
                this.Refresh();
            }
            else
            {
                this._uplift.BackColor = Color.White;
                this.sasdisp_btn5.Visible = false;
            }
        }

        /// <summary>
        /// Signature shared by the Invoke call in process_DataReceived and by event_DataReceived.
        /// </summary>
        public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);
    }
}
