/*
 * Collects parameters for a %dmt_crossplot SAS macro call, rebuilds the program text after input
 * changes, and runs it through a batch file. Input handlers reach generate_code and hissu_chk,
 * either directly or through the TextChanged events they raise, so code.Text, the textBox2 preview
 * and button visibility follow the fields. The x, dropx and no pickers share one list box, and
 * each picker button switches between a browse label and an add label. A run writes pgm.sas,
 * starts submit.bat without waiting, and streams its output into textBox1. When the process exits,
 * or an abort finds finished output, the HTML and images are moved into a per-level folder and a
 * timestamped snapshot; hidden labels such as chuudan, result, chk and Submit_time carry the run
 * state between submit_Click, the timer tick and Process_Exited.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Permissions;
using System.Threading;
using System.Drawing;
using System.Media;
using Microsoft.Win32;
using System.Drawing.Drawing2D;

using System.ComponentModel;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// The form keeps its run state in controls rather than fields. Hidden labels and text boxes
    /// hold flags, paths and timestamps as text, and Properties.Settings.Default carries parameters
    /// between sessions, so most decisions in this class are string comparisons against those
    /// controls.
    /// </summary>
    public class obrazo_crossplot : Form
    {
        /// <summary>
        /// Backing store for crossInstance. submit_Click sets it to this form just before the abort
        /// dialog opens, which gives that dialog a static route back to the running form.
        /// </summary>
        private static obrazo_crossplot _crossInstance;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox crossfmtdir;
        /// <summary>
        /// Hidden flag. It is N once a run starts and Y after an abort has been requested;
        /// Process_Exited reads it to decide whether the abort dialog must be disposed.
        /// </summary>
        private System.Windows.Forms.Label chuudan;
        private System.Windows.Forms.TextBox textBox2;
        /// <summary>
        /// Hidden label holding a fixed baseline time set at run start. When the combined HTML file
        /// is missing, its parsed value replaces the file time in the newer-than-start test, and
        /// being earlier than the start time it makes that test fail, so nothing is moved.
        /// </summary>
        private System.Windows.Forms.Label Update0;
        /// <summary>
        /// Run progress text. The picker handlers and cross_btn_Click also compare it against the
        /// finished message to decide whether to re-show the html button.
        /// </summary>
        private System.Windows.Forms.Label status;
        private System.Windows.Forms.Button dropx_btn;
        private System.Windows.Forms.Button x_btn;
        private System.Windows.Forms.ListBox varlistBox;
        private System.Windows.Forms.Button cross_btn;
        /// <summary>
        /// Hidden copy of the trimmed program preview. generate_code rebuilds it together with code
        /// and copies it into textBox2.
        /// </summary>
        private System.Windows.Forms.Label disp_code;
        private System.Windows.Forms.TextBox htmldir;
        private System.Windows.Forms.TextBox crossdir;
        /// <summary>
        /// Path of the program file. Both dropx_btn_Click and submit_Click overwrite it before
        /// launching submit_bat, so the two runs share this one file.
        /// </summary>
        private System.Windows.Forms.TextBox pgm_sas;
        /// <summary>
        /// Path of the batch file started by both runs. It is launched with no arguments right
        /// after pgm.sas has been written.
        /// </summary>
        private System.Windows.Forms.TextBox submit_bat;
        private System.Windows.Forms.Button cancel;
        /// <summary>
        /// Two-state button whose text picks the branch in submit_Click: the run label starts a run
        /// and the abort label handles an abort. The timer tick switches it to the abort label, and
        /// the end of a run switches it back.
        /// </summary>
        private System.Windows.Forms.Button submit;
        private System.Windows.Forms.TextBox title;
        /// <summary>
        /// The type radios mirror the hidden type box in both directions: their handlers write
        /// type.Text, and generate_code re-checks them from it. The constructor and
        /// cross_TextChanged disable SUM for datasets whose ytype.txt says C.
        /// </summary>
        private System.Windows.Forms.RadioButton radio_type_blank;
        private System.Windows.Forms.RadioButton radio_type_SUM;
        /// <summary>
        /// The level radios mirror the hidden crosslvl box the same way. Their handlers write
        /// crosslvl.Text, and generate_code checks the radio whose text matches.
        /// </summary>
        private System.Windows.Forms.RadioButton radio_crosslvl_1;
        private System.Windows.Forms.RadioButton radio_crosslvl_2;
        /// <summary>
        /// Start time of the current run, stored as text. It is parsed back for the newer-than
        /// checks, passed to Started_by_submit to pick the processes to kill, and reshaped into the
        /// snapshot folder name, so it must round-trip through DateTime.Parse in the same culture.
        /// </summary>
        private System.Windows.Forms.Label Submit_time;
        /// <summary>
        /// Holds the macro file path from settings. Only its directory is used, as the mstore1
        /// libname in both generated programs.
        /// </summary>
        private System.Windows.Forms.Label lblSASMACR;
        /// <summary>
        /// Opens the latest result for the current level. Handlers show it only while that level's
        /// HTML file exists, or after a run has finished.
        /// </summary>
        private System.Windows.Forms.Button html;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Hidden full program text: everything written to pgm.sas except the log-routing prefix
        /// that submit_Click may add.
        /// </summary>
        private System.Windows.Forms.Label code;
        /// <summary>
        /// Hidden mirror of the type radios. An empty value drops type= from the call; SUM gives
        /// ,type=SUM.
        /// </summary>
        private System.Windows.Forms.TextBox type;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Hidden level value. It chooses between the level-2 and default candidate files and html
        /// subfolders, and decides whether crosslvl= is emitted.
        /// </summary>
        private System.Windows.Forms.TextBox crosslvl;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Space-separated values taken from the first field of item_no lines. generate_code passes
        /// them unchanged as no=.
        /// </summary>
        private System.Windows.Forms.TextBox no;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Space-separated names to exclude. x_TextChanged empties it because dropx_btn_Click
        /// computes its candidates from the current x.
        /// </summary>
        private System.Windows.Forms.TextBox dropx;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Space-separated variable names. The x picker appends to it, and generate_code passes it
        /// as x=.
        /// </summary>
        private System.Windows.Forms.TextBox x;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Read-only dataset name filled in from the loadcross dialog. Every path under
        /// rootfolder\cross is built from it, and it is the one field required for a run.
        /// </summary>
        private System.Windows.Forms.TextBox cross;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Diagnostics.Process process1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button no_btn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button reset_allparm_btn;
        private System.Windows.Forms.CheckBox nolabel;
        private System.Windows.Forms.Button sasdisp_btn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Abort answer shared with the abort dialog through textBoxText. submit_Click sets it to N
        /// when a run starts; Process_Exited finishes the run only while it still holds N, and the
        /// abort branch kills processes only when it is Y.
        /// </summary>
        private System.Windows.Forms.Label result;
        /// <summary>
        /// One-shot flag for the timer tick. It is 0 right after a run starts and becomes 1 once
        /// the abort label has been shown or the run has ended.
        /// </summary>
        private System.Windows.Forms.Label chk;
        /// <summary>
        /// Designer timer wired to timer1_Tick. submit_Click creates a separate Timer for each run
        /// that uses the same handler.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label disp_obs;
        private System.Windows.Forms.Button sort_btn;
        /// <summary>
        /// Hidden name-ordered copy of the x candidates, filled by x_btn_Click and ending with the
        /// clear entry.
        /// </summary>
        private System.Windows.Forms.ListBox varlistBox2;
        /// <summary>
        /// Hidden file-order copy of the x candidates. x_btn_Click reads from it to build
        /// varlistBox2.
        /// </summary>
        private System.Windows.Forms.ListBox varlistBox1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox disp_modal;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radio_order_descending;
        private System.Windows.Forms.RadioButton radio_order_default;
        private System.Windows.Forms.RadioButton radio_order_ascending;
        /// <summary>
        /// Hidden mirror of the order radios. It holds empty, Ascending or Descending, and any text
        /// other than empty is passed as order=.
        /// </summary>
        private System.Windows.Forms.TextBox order;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Builds the macro call from sixteen fragments, then syncs the radio buttons to the hidden
        /// boxes. An optional argument produces an empty fragment when its field is empty, so it
        /// drops out of the call instead of being passed blank.
        /// </summary>
        internal void generate_code()
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            code.Text = "";
            disp_code.Text = "";
            // Fragments 0 to 2 are setup statements, 3 opens the macro call, 4 to 14 are arguments
            // and 15 is the output path. The loop below relies on this layout to decide what the
            // preview shows.
            string[] codepart = new string[16];
            // Points the cross libref at the dataset's own folder: cross abc gives
            // rootfolder\cross\abc, and the call then reads cross.abc.
            codepart[0] = String.Format("libname cross \"{0}\";\r\n", rootfolder + "\\cross\\" + cross.Text) +
                "options nofmterr;\r\n";
            // Only the directory of the macro file is used, so the stored compiled macros are
            // looked up in the folder that holds it.
            codepart[1] = String.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", Path.GetDirectoryName(lblSASMACR.Text));
            // Builds a work copy of the format table with each label cut to its first
            // blank-separated word; for example, a label of two words keeps only the first.
            codepart[2] = "ods listing;\r\ndata _fmt;set cross._fmt;label=scan(label,1,\" \");run;\r\n";
            codepart[3] = String.Format("%dmt_crossplot(cross=cross.{0}", cross.Text);
            codepart[4] = ",fmt=cross._fmt";
            // x= ends with a line break, so in the written program the arguments that follow start
            // on a new line.
            if ((x.Text == "") || (x.Text == ""))
            {
                codepart[5] = "";
            }
            else
            {
                codepart[5] = String.Format(",x={0}\r\n", x.Text);
            }
            if (dropx.Text == "")
            {
                codepart[6] = "";
            }
            else
            {
                codepart[6] = String.Format(",dropx={0}", dropx.Text);
            }
            if (no.Text == "")
            {
                codepart[7] = "";
            }
            else
            {
                codepart[7] = String.Format(",no={0}", no.Text);
            }
            // Level 1 is not written: crosslvl= appears only for other values, so level 2 gives
            // ,crosslvl=2.
            if (crosslvl.Text == "1")
            {
                codepart[8] = "";
            }
            else
            {
                codepart[8] = String.Format(",crosslvl={0}", crosslvl.Text);
            }
            if (type.Text == "")
            {
                codepart[9] = "";
            }
            else
            {
                codepart[9] = String.Format(",type={0}", type.Text);
            }
            if (order.Text == "")
            {
                codepart[10] = "";
            }
            else
            {
                codepart[10] = String.Format(",order={0}", order.Text);
            }
            // nolabel comes from the saved setting, not the check box, which is why
            // nolabel_CheckedChanged stores the setting before calling this method. An empty
            // setting yields ,nolabel= with nothing after it.
            codepart[11] = String.Format(",nolabel={0}", Properties.Settings.Default.obrazo_crossplot_nolabel);
            // dev comes from settings. The same value is the file extension that the finishing
            // code uses to delete and move image files.
            codepart[12] = String.Format(",dev={0}", Properties.Settings.Default.settei_dev);
            if (title.Text == "")
            {
                codepart[13] = "";
            }
            else
            {
                // The title is inserted without quoting, so a comma in it would be read by the
                // macro call as the start of another argument.
                codepart[13] = String.Format(",title={0}", title.Text);
            }
            // The language, format and label arguments come from settings and are emitted on every
            // call, whatever the fields hold.
            codepart[14] = String.Format(",language={0}, graph_language={1}", Properties.Settings.Default.settei_language, Properties.Settings.Default.settei_graph_language);
            codepart[14] = codepart[14] + String.Format(",pctf={0},meanf={1},aicf={2}\r\n",
    Properties.Settings.Default.settei_pctf, Properties.Settings.Default.settei_meanf, Properties.Settings.Default.settei_aicf);
            codepart[14] = codepart[14] + String.Format(",d_label={0},c_label={1},dif_label={2}\r\n",
    Properties.Settings.Default.settei_d_label, Properties.Settings.Default.settei_c_label, Properties.Settings.Default.settei_dif_label);
            // Output is written under rootfolder\html; the finishing code later moves it into the
            // per-level folder.
            codepart[15] = String.Format(",outpath={0}\r\n", rootfolder + "\\html");
            // Because && binds tighter than ||, the preview keeps fragment 0 plus the non-empty
            // fragments 3 to 14, while code gets all sixteen. For example, with only cross set to
            // abc, the preview is the libname and options lines followed by
            // %dmt_crossplot(cross=cross.abc,fmt=cross._fmt,nolabel=…,dev=…,language=… and the
            // closing parenthesis.
            for (int i = 0; i <= 15; i++)
            {
                code.Text += codepart[i];
                if ((i == 0) || (codepart[i] != "")&&(i>=3)&&(i<=14))
                {
                    disp_code.Text += codepart[i];
                }
            }
            // Both texts need the closing parenthesis, because fragment 15 in code and fragment 14
            // in the preview leave the call open.
            code.Text += ")\r\n";
            disp_code.Text += ")\r\n";
            textBox2.Text = disp_code.Text;
            // Setting Checked raises CheckedChanged only when the state actually changes. When it
            // does, the level handlers write crosslvl back and empty x, dropx and no.
            if (crosslvl.Text == "1") {
                radio_crosslvl_1.Checked = true;
            }
            if (crosslvl.Text == "2") {
                radio_crosslvl_2.Checked = true;
            }
            // An order text other than these three leaves the radios as they were, while it is
            // still passed as order=.
            if (order.Text == "") {
                radio_order_default.Checked = true;
            } else if (order.Text == "Ascending") {
                radio_order_ascending.Checked = true;
            } else if (order.Text == "Descending") {
                radio_order_descending.Checked = true; 
            }
            // The same holds for type: values other than empty and SUM leave both radios
            // unchanged.
            if (type.Text == "") {
                radio_type_blank.Checked = true;
            }
            if (type.Text == "SUM") {
                radio_type_SUM.Checked = true;
            }
        }

        /// <summary>
        /// Recomputes which controls are usable from the current field values. The dataset name is
        /// the only required input, and the run button appears only when it is set.
        /// </summary>
        internal void hissu_chk()
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            if (cross.Text != "")
            {
                submit.Visible = true;
            } else
            {
                submit.Visible = false;
            }
            cross_btn.Visible = true;
            cross.Visible = true;
            // With no dataset chosen, the dependent fields are hidden and emptied and the cross
            // box turns yellow. Emptying fields that still held text raises their TextChanged
            // handlers, which regenerate the code and call this method again; with cross still
            // empty they land in this same branch.
            if (cross.Text == "")
            {
                cross.BackColor = Color.Yellow;
                x_btn.Visible = false;
                x.Visible = false;
                x.Text = "";
                dropx_btn.Visible = false;
                dropx.Visible = false;
                dropx.Text = "";
                no_btn.Visible = false;
                no.Visible = false;
                no.Text = "";
                sasdisp_btn.Visible = false;
            }
            else
            {
                cross.BackColor = Color.White;              
                x_btn.Visible = true;
                x.Visible = true;
                no_btn.Visible = true;
                no.Visible = true;
                // The table-view button needs the dataset file itself,
                // rootfolder\cross\<name>\<name> followed by the datatype suffix from settings.
                if (File.Exists(rootfolder + "\\cross\\" + cross.Text + "\\" + cross.Text + Properties.Settings.Default.datatype))
                {
                    sasdisp_btn.Visible = true;
                }
                else
                {
                    sasdisp_btn.Visible = false;
                }
                // The exclusion list only applies once x has names, so dropx and its picker stay
                // hidden while x is empty; the other two branches both show them.
                if (x.Text == "")
                { 
                    dropx.Visible = false;
                    dropx_btn.Visible = false;
                } else if ((x.Text != "") && (x.Text == dropx.Text))
                {
                    dropx.Visible = true;
                    dropx_btn.Visible = true;
                } else
                {
                    dropx.Visible = true;
                    dropx_btn.Visible = true;
                }
            }
            reset_allparm_btn.Visible = true;
        }

        /// <summary>
        /// Hides every action button and then shows only pushbutton again. While a picker list or a
        /// run is active, that button is the only way forward; hissu_chk shows the rest again
        /// afterwards. The cancel button is left as it is.
        /// </summary>
        internal void otherbtn_invisible(Button pushbutton)
        {
            cross_btn.Visible = false;
            x_btn.Visible = false;
            dropx_btn.Visible = false;
            no_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sort_btn.Visible = false;
            pushbutton.Visible = true;
        }

        /// <summary>
        /// Holds the UI-thread handler for output lines. submit_Click assigns event_DataReceived to
        /// it before the process starts, and process_DataReceived passes it to Invoke.
        /// </summary>
        public event MyEventHandler myEvent;
        /// <summary>
        /// Has the same parameters as DataReceivedEventHandler, so process_DataReceived can forward
        /// its sender and event args through Invoke unchanged.
        /// </summary>
        public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);

        /// <summary>
        /// Restores the last saved parameters, throws them away if the saved dataset file is gone,
        /// then builds the code, html button state and visibility.
        /// </summary>
        public obrazo_crossplot()
        {
            InitializeComponent();
            string rootfolder = Properties.Settings.Default.rootfolder;
            string exefile = Properties.Settings.Default.exefile;
            lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;
            // Paths derived from rootfolder are stored in hidden text boxes; the later handlers
            // read pgm_sas and submit_bat from there.
            crossdir.Text = rootfolder + "\\cross";
            crossfmtdir.Text = rootfolder + "\\crossfmt";
            pgm_sas.Text = rootfolder + "\\pgm.sas";
            submit_bat.Text = rootfolder + "\\submit.bat";
            htmldir.Text = rootfolder + "\\html";
            // Assignment order matters because each assignment raises its TextChanged handler.
            // cross_TextChanged empties x, dropx and no, and x_TextChanged empties dropx, so x is
            // restored after cross and dropx after x.
            cross.Text = Properties.Settings.Default.obrazo_crossplot_cross;
            x.Text = Properties.Settings.Default.obrazo_crossplot_x;
            dropx.Text = Properties.Settings.Default.obrazo_crossplot_dropx;
            no.Text = Properties.Settings.Default.obrazo_crossplot_no;
            crosslvl.Text = Properties.Settings.Default.obrazo_crossplot_crosslvl;
            type.Text = Properties.Settings.Default.obrazo_crossplot_type;
            order.Text = Properties.Settings.Default.obrazo_crossplot_order;
            title.Text = Properties.Settings.Default.obrazo_crossplot_title;
            disp_obs.Text = Properties.Settings.Default.disp_obs;
            // Restoring the check box raises nolabel_CheckedChanged when the state changes, which
            // writes the same setting back and regenerates the code.
            if (Properties.Settings.Default.obrazo_crossplot_nolabel == "Y"){
                nolabel.Checked = true;
            } else
            {
                nolabel.Checked = false;
            }
            if (Properties.Settings.Default.disp_modal == "Y")
            {
                disp_modal.Checked = true;
            } else
            {
                disp_modal.Checked = false;
            }
            // A saved dataset whose file no longer exists invalidates all saved parameters. They
            // are reset to the same defaults reset_allparm_btn_Click uses, with level 1.
            if ((cross.Text != "") && (!File.Exists(rootfolder + "\\cross\\"
                            + cross.Text + "\\" + cross.Text + Properties.Settings.Default.datatype)))
            {
                cross.Text = "";
                x.Text = "";
                dropx.Text = "";
                no.Text = "";
                crosslvl.Text = "1";
                type.Text = "";
                order.Text = "";
                title.Text = "";
            }
            code.Text = "";
            disp_code.Text = "";
            varlistBox.Text = "";
            varlistBox.Visible = false;
            status.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            crosslvl.Visible = false;
            type.Visible = false;
            textBox1.Text = "";
            sasdisp_btn.Visible = false;
            sort_btn.Visible = false;
            if (!File.Exists(rootfolder + "\\cross\\"
                            + cross.Text + "\\" + cross.Text + Properties.Settings.Default.datatype))
            {
                cross.Text = "";
            }
            // ytype.txt decides whether SUM is offered. If the file's whole content is C followed
            // by a newline, SUM is disabled and the blank type is selected; any other content,
            // including C without the newline, enables SUM. Without the file, SUM keeps its
            // current Enabled state.
            if ((cross.Text != "") && (File.Exists(rootfolder + "\\cross\\" + cross.Text + "\\ytype.txt")))
            {
                string ytype = "";
                using (StreamReader sr = new StreamReader(rootfolder + "\\cross\\" + cross.Text + "\\ytype.txt",
                    Encoding.GetEncoding("Shift_JIS")))
                {
                    ytype = sr.ReadToEnd();
                }
                if (ytype == "C" + Environment.NewLine)
                {
                    radio_type_SUM.Enabled = false;
                    radio_type_blank.Checked = true;
                } else
                {
                    radio_type_SUM.Enabled = true;
                }
            }
            generate_code();
            string html_dir;
            // The html button depends on the current level's last result file; level 1 uses
            // crossplot1 and any other value uses crossplot2.
            if (crosslvl.Text == "1")
            {
                html_dir = rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html";
            } else
            {
                html_dir = rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html";
            }
            if (File.Exists(html_dir))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            hissu_chk();
        }

        /// <summary>
        /// A new dataset invalidates every dependent choice. The handler re-reads ytype.txt, closes
        /// any open picker, resets the level to 1 and empties the other fields before regenerating.
        /// </summary>
        private void cross_TextChanged(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            if ((cross.Text != "") && (File.Exists(rootfolder + "\\cross\\" + cross.Text + "\\ytype.txt")))
            {
                string ytype = "";
                using (StreamReader sr = new StreamReader(rootfolder + "\\cross\\" + cross.Text + "\\ytype.txt",
                    Encoding.GetEncoding("Shift_JIS")))
                {
                    ytype = sr.ReadToEnd();
                }
                if (ytype == "C" + Environment.NewLine)
                {
                    radio_type_SUM.Enabled = false;
                    radio_type_blank.Checked = true;
                } else
                {
                    radio_type_SUM.Enabled = true;
                }
            }
            // Putting every picker button back to the browse label abandons a half-finished
            // selection, because each picker applies its choice only while its button shows the
            // add label.
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            // Checking level 1 runs the level handlers, which also empty x, dropx and no. The
            // assignments below repeat that for the case where level 1 was already checked and no
            // event fires.
            radio_crosslvl_1.Checked = true;
            sort_btn.Visible = false;
            x.Text = "";
            dropx.Text = "";
            no.Text = "";
            crosslvl.Text = "1";
            type.Text = "";
            order.Text = "";
            title.Text = "";
            textBox1.Text = "";
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Closes any open picker and regenerates, without touching the field values.
        /// </summary>
        private void fmt_TextChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Checks the typed names with sas_tools.Sasnamelist_chk, then empties dropx, because the
        /// exclusion candidates were computed for the previous x.
        /// </summary>
        private void x_TextChanged(object sender, EventArgs e)
        {
            sas_tools Class1_obj = new sas_tools();
            Class1_obj.Sasnamelist_chk(x);
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            dropx.Text = "";
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Checks the names with Sasnamelist_chk, closes any open picker and regenerates.
        /// </summary>
        private void dropx_TextChanged(object sender, EventArgs e)
        {
            sas_tools Class1_obj = new sas_tools();
            Class1_obj.Sasnamelist_chk(dropx);
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
    }

        /// <summary>
        /// Checks the value with Seisuposnegbl_chk, closes any open picker and regenerates.
        /// </summary>
        private void no_TextChanged(object sender, EventArgs e)
        {
            sas_tools Class1_obj = new sas_tools();
            Class1_obj.Seisuposnegbl_chk(no);
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// A level change also changes which result file the html button opens, so its visibility
        /// is recomputed after regenerating.
        /// </summary>
        private void crosslvl_TextChanged(object sender, EventArgs e)
        {
            varlistBox.Text = "";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            string rootfolder = Properties.Settings.Default.rootfolder;
            string html_dir;
            if (crosslvl.Text == "1")
            {
                html_dir = rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html";
            } else
            {
                html_dir = rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html";
            }
            if (File.Exists(html_dir))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            hissu_chk();
        }

        /// <summary>
        /// Reached whenever a type radio writes type.Text; it only regenerates the code and the
        /// visibility.
        /// </summary>
        private void type_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// A title edit closes any open picker so its list cannot be applied to stale state.
        /// </summary>
        private void title_TextChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Checking one level radio raises CheckedChanged on both the button being unchecked and
        /// the one being checked. Each handler reads both states, so crosslvl ends at the checked
        /// button's text, 1 or 2, whichever handler runs last. Candidate files differ per level, so
        /// x, dropx and no are emptied; the crosslvl change then regenerates through
        /// crosslvl_TextChanged.
        /// </summary>
        private void radio_crosslvl_1_CheckedChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_crosslvl_1.Checked)
            {
                crosslvl.Text = radio_crosslvl_1.Text;
            }
            if (radio_crosslvl_2.Checked)
            {
                crosslvl.Text = radio_crosslvl_2.Text;
            }
            x.Text = "";
            dropx.Text = "";
            no.Text = "";
        }

        /// <summary>
        /// Same logic as radio_crosslvl_1_CheckedChanged, so the result does not depend on which of
        /// the two events arrives first.
        /// </summary>
        private void radio_crosslvl_2_CheckedChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_crosslvl_1.Checked)
            {
                crosslvl.Text = radio_crosslvl_1.Text;
            }
            if (radio_crosslvl_2.Checked)
            {
                crosslvl.Text = radio_crosslvl_2.Text;
            }
            x.Text = "";
            dropx.Text = "";
            no.Text = "";
        }

        /// <summary>
        /// radio_type_blank has no text, so checking it sets type to empty and drops type=, while
        /// SUM gives ,type=SUM. generate_code then runs through type_TextChanged.
        /// </summary>
        private void radio_type_blank_CheckedChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_type_blank.Checked)
            {
                type.Text = radio_type_blank.Text;
            }
            if (radio_type_SUM.Checked)
            {
                type.Text = radio_type_SUM.Text;
            }
        }

        /// <summary>
        /// Same logic as radio_type_blank_CheckedChanged, reading both radios so the order of the
        /// two events does not matter.
        /// </summary>
        private void radio_type_SUM_CheckedChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_type_blank.Checked)
            {
                type.Text = radio_type_blank.Text;
            }
            if (radio_type_SUM.Checked)
            {
                type.Text = radio_type_SUM.Text;
            }
        }

        /// <summary>
        /// While a picker list is open, the first press closes it without applying the selection;
        /// only when no list is showing does the press close the form.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            if (varlistBox.Visible)
            {
                cross_btn.Text = "...";
                x_btn.Text = "...";
                dropx_btn.Text = "...";
                no_btn.Text = "...";
                varlistBox.Visible = false;
                sort_btn.Visible = false;
                hissu_chk();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// The loadcross dialog reports its choice through
        /// Properties.Settings.Default.selected_item1, which is read after the dialog has been
        /// disposed. Assigning cross.Text then runs cross_TextChanged when the name differs,
        /// resetting the other fields.
        /// </summary>
        private void cross_btn_Click(object sender, EventArgs e)
        {
            loadcross LoadCross = new loadcross(' ');
            LoadCross.ShowDialog();
            LoadCross.Dispose();
            cross.Text = Properties.Settings.Default.selected_item1;
            string rootfolder = Properties.Settings.Default.rootfolder;
            string html_dir;
            if (crosslvl.Text == "1")
            {
                html_dir = rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html";
            }
            else
            {
                html_dir = rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html";
            }
            if (File.Exists(html_dir))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            // A finished status shows the html button even if the file check above hid it.
            if (status.Text == "実行が終了しました")
            {
                html.Visible = true;
            }
            cancel.Visible = true;
            hissu_chk();
        }

        /// <summary>
        /// Two-phase picker. With the browse label, it fills varlistBox with candidate variables;
        /// with the add label, it appends the chosen names to x. The html visibility check at the
        /// end runs in both phases.
        /// </summary>
        private void x_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(x_btn);
            // Moves focus to the previous control in tab order, away from the button that was just
            // pressed.
            SelectNextControl(ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            string neirroot = rootfolder + "\\x_list.txt";
            varlistBox.SelectionMode = SelectionMode.MultiExtended;
            if (x_btn.Text == "...")
            {
                if (crosslvl.Text == "2")
                {
                    // Candidates come from varlist2.txt at level 2 and from varlist.txt otherwise,
                    // read as Shift_JIS with sharing allowed.
                    neirroot = rootfolder + "\\cross\\" + cross.Text + "\\varlist2.txt";
                }
                else
                {
                    neirroot = rootfolder + "\\cross\\" + cross.Text + "\\varlist.txt";
                }
                string line = "";
                ArrayList arr1 = new ArrayList();
                varlistBox.Visible = true;
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();
                string[] itemArr1;
                try
                {
                    using (FileStream fs = new FileStream(neirroot, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (System.IO.StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((line = sr.ReadLine()) != null)
                            {
                                arr1.Add(line);
                            }
                        }
                        // Each line is space-separated, with the variable name in the second
                        // field. With x empty, every line is offered.
                        if (x.Text == "")
                        {
                            for (int i = 0; i < arr1.Count; i++)
                            {
                                String[] itemArr0 = arr1[i].ToString().Split(' ');
                                varlistBox.Items.Add(arr1[i]);
                                varlistBox1.Items.Add(arr1[i]);
                            }
                        }
                        else
                        {
                            char[] delimiterChars = { ' ' };
                            for (int i = 0; i < arr1.Count; i++)
                            {
                                String[] itemArr0 = arr1[i].ToString().Split(' ');
                                string dupl = "0";
                                foreach (string spc in x.Text.Split(delimiterChars))
                                {
                                    if (itemArr0[1] == spc)
                                    {
                                        dupl = "1";
                                    }
                                }
                                if (dupl == "0")
                                {
                                    varlistBox.Items.Add(arr1[i]);
                                    varlistBox1.Items.Add(arr1[i]);
                                }
                            }
                        }
                        // Builds a name-ordered copy by moving the second field to the front,
                        // sorting, and moving it back. For example, 3 AGE N Age becomes AGE 3 N
                        // Age for the sort and then 3 AGE N Age again for varlistBox2.
                        itemArr1 = new string[varlistBox.Items.Count];
                        if (varlistBox.Items.Count >= 1)
                        {
                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                string[] itemArr0 = varlistBox1.Items[i].ToString().Split(' ');
                                itemArr1[i] = itemArr0[1];
                                for (int j = 0; j < itemArr0.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        itemArr1[i] = itemArr1[i] + " " + itemArr0[j];
                                    }
                                }
                            }
                            // Array.Sort on strings compares with the current culture, so the name
                            // order follows culture rules rather than ordinal order.
                            Array.Sort(itemArr1);
                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                string[] itemArr0 = itemArr1[i].Split(' ');
                                itemArr1[i] = itemArr0[1];
                                for (int j = 0; j < itemArr0.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        itemArr1[i] = itemArr1[i] + " " + itemArr0[j];
                                    }
                                }
                                varlistBox2.Items.Add(itemArr1[i]);
                            }
                        }
                    }
                }
                catch
                {
                }
                // The clear entry is added last to each list so it is always the final item and
                // can be found by its text in the add phase.
                varlistBox.Items.Add("[クリア]");
                varlistBox1.Items.Add("[クリア]");
                varlistBox2.Items.Add("[クリア]");
                // Switches the button to the add label; the next press takes the add branch below.
                x_btn.Text = "追加";
                sort_btn.Text = "ABC順のみの表示";
                sort_btn.Visible = true;
                varlistBox.Refresh();
            }
            else if (x_btn.Text == "追加")
            {
                string xxx = "";
                foreach (string item in varlistBox.SelectedItems)
                {
                    string target = item.ToString();
                    // SelectedItems comes in list order and the clear entry is last, so the names
                    // collected before it survive the break and replace x. For example, selecting
                    // AGE together with the clear entry leaves x as AGE.
                    if (target == "[クリア]")
                    {
                        x.Text = "";
                        break;
                    }
                    // The name is the text between the first and second spaces: 3 AGE N Age gives
                    // AGE. A line like 3 AGE has no second space, and Substring with length -1
                    // throws.
                    int Num = target.IndexOf(" ");
                    string target1 = target.Substring(Num + 1);
                    Num = target1.IndexOf(" ");
                    string target2 = target1.Substring(0, Num);
                    if (xxx == "")
                    {
                        xxx = target2;
                    }
                    else
                    {
                        xxx = xxx + " " + target2;
                    }
                }
                if(xxx!="")
                {
                    if (x.Text == "")
                    {
                        x.Text = xxx;
                    } else
                    {
                        x.Text = x.Text + " " + xxx;
                    }
                }             
                x_btn.Text = "...";
                varlistBox.Visible = false;
                if (status.Text == "実行が終了しました")
                {
                    html.Visible = true;
                }
                hissu_chk();
                sort_btn.Visible = false;
            }
            string item_no_root;
            if (crosslvl.Text == "1")
            {
                item_no_root = rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html";
            } else
            {
                item_no_root = rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html";
            }
            if (File.Exists(item_no_root))
            {
                html.Visible = true;
            } else
            {
                html.Visible = false;
            }
        }

        /// <summary>
        /// Unlike the other pickers, the candidates are computed by running SAS. A generated
        /// program writes dropx_list.txt, the form waits for submit.bat to exit, then reads that
        /// file into the list and deletes it.
        /// </summary>
        private void dropx_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(dropx_btn);
            SelectNextControl(ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            string neirroot = rootfolder + "\\dropx_list.txt";
            varlistBox.SelectionMode = SelectionMode.MultiExtended;
            if (dropx_btn.Text == "...")
            {
                // %let _xlist1 receives one x name per line; x set to AGE SEX gives AGE and SEX on
                // separate lines, closed by a semicolon.
                string[] xlist = x.Text.Split(' ');
                string sasprogram1 = "%let _xlist1 =";
                foreach (string item in xlist)
                {
                    sasprogram1 = sasprogram1 + " " + item + "\r\n";
                }
                sasprogram1 = sasprogram1 + ";\r\n";
                sasprogram1 = sasprogram1 + String.Format("libname cross \"{0}\";\r\n", rootfolder + "\\cross\\" + cross.Text);
                // Takes the item_no and item1 pairs from rows with K=1 and transposes them, so
                // that each item1 value becomes a variable holding its item_no.
                string sasprogram2 = String.Format("proc freq data=cross.{0}(keep=K item_no item1 where=(K=1));", cross.Text) + "\r\n" +
                    "table item_no*item1/noprint out=_item1(keep=item_no item1);run;\r\n";
                string sasprogram3 = "proc transpose data=_item1 out=_data(drop=_name_);id item1;var item_no;run;\r\n" +
                String.Format("libname mstore1 \"{0}\";\r\n", Path.GetDirectoryName(lblSASMACR.Text)) +
                    "options mstored sasmstore=mstore1;\r\n" +
                    "%let nonotes=no;%let language=JAPAN;%let _specnum=0;\r\n";
                // Without x, the spec macro is not called and _specnum stays 0 from the %let
                // above, so nothing is written and the list shows only the clear entry.
                if (x.Text != "")
                {
                    sasprogram3 = sasprogram3 + "%dmt_specinfo1(_data, &_xlist1, maxspec=5000)\r\n";
                }
                // _contents lists the transposed variable names with an upper-case key, and
                // _varlist reads varnum, name, type and label from varlist.txt, the same file at
                // either level.
                string sasprogram4 = "proc contents data=_data noprint out=_contents(keep=name /*label varnum*/);run;\r\n" +
                "data _contents;set _contents;upcase_name=upcase(name);run;proc sort data=_contents;by upcase_name;run;\r\n" +
                "proc format cntlin=cross._fmt;run;\r\n" +
                String.Format("data _varlist;infile '{0}' lrecl=32000 missover;\r\n", rootfolder + "\\cross\\" + cross.Text + "\\varlist.txt") +
                "input varnum upcase_name:$32. type:$1. label:$256.;run;\r\n";
                string sasprogram5;
                // With no dropx yet, the program writes varnum, name, type and label for each
                // transposed variable whose upper-cased name is among spc1 to spc&_specnum. The
                // generated code expects %dmt_specinfo1 to set those macro variables.
                if (dropx.Text == "") {
                    sasprogram5 = "%macro x;%if &_specnum>=1 %then %do;data _null_;merge _contents(in=in1) _varlist;by upcase_name;if in1;\r\n" +
                        "if upcase(name) in (%do i=1 %to &_specnum;%upcase(%str( \"%trim(&&spc&i)\" ))%end;);\r\n" +
                        String.Format("file '{0}';put varnum name type label;run;%end;\r\n", neirroot) +
                        String.Format("%else %do; /*data _null_;varnum=.;name='';file '{0}';put varnum name;run;*/ %end;%mend x;%x\r\n", neirroot);
                    } else
                    {
                        // With dropx set, it keeps the variables found in the x spec list, calls
                        // the spec macro again on the dropx names, removes anything in that second
                        // list, and writes the rest in varnum order. Both passes read the
                        // _speclist dataset the macro leaves behind.
                        string[] dropxlist = dropx.Text.Split(' ');
                        string sasprogram5_1 = "%let _dlist1 =";
                        foreach (string item in dropxlist)
                        {
                            sasprogram5_1 = sasprogram5_1 + " " + item + "\r\n";
                        }
                        sasprogram5_1 = sasprogram5_1 + ";\r\n";
                        string sasprogram5_2 = "%macro x;%if &_specnum>=1 %then %do;proc sort data=_contents;by upcase_name;run;\r\n" +
                            "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n" +
                            "data _contents2;merge _contents(in=in1) _speclist2(in=in2) _varlist;by upcase_name;if in1 and in2;run;\r\n" +
                            "%dmt_specinfo1(_data, &_dlist1, maxspec=5000)\r\n" +
                            "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n" +
                            "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1 and in2 then delete;run;\r\n" +
                            "proc sort data=_contents3;by varnum;run;\r\n" +
                            String.Format("data _null_;set _contents3;file '{0}';put varnum name type label;run;%end;\r\n", neirroot) +
                            String.Format("%else %do; /*data _null_;varnum=.;name='';file '{0}';put varnum name;run;*/ %end;%mend x;%x\r\n", neirroot);
                        sasprogram5 = sasprogram5_1 + sasprogram5_2;
                    }
                string sasprogram = sasprogram1 + sasprogram2 + sasprogram3 + sasprogram4 + sasprogram5;
                string winDir = System.Environment.GetEnvironmentVariable("windir");
                StreamWriter sw = new StreamWriter(pgm_sas.Text);
                sw.WriteLine(sasprogram);
                sw.Close();
                Process ps1 = new Process();
                ps1.StartInfo.FileName = submit_bat.Text;
                ps1.StartInfo.CreateNoWindow = true;
                ps1.StartInfo.UseShellExecute = false;
                // WaitForExit blocks the UI thread until the batch ends; no output is redirected
                // for this run.
                ps1.Start();
                ps1.WaitForExit();
                DateTime now = System.DateTime.Now;
                DateTime Start = DateTime.Parse("2011/7/1 00:00:00");
                varlistBox.Visible = true;
                string line = "";
                ArrayList arr1 = new ArrayList();
                varlistBox.Items.Clear();
                try
                {
                    using (FileStream fs = new FileStream(neirroot, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (System.IO.StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((line = sr.ReadLine()) != null)
                            {
                                arr1.Add(line);
                            }
                        }
                        for (int i = 0; i < arr1.Count; i++)
                        {
                            varlistBox.Items.Add(arr1[i]);
                        }
                    }
                }
                catch
                {
                }
                // Like the x picker, the list always ends with the clear entry, even when the
                // result file could not be read.
                varlistBox.Items.Add("[クリア]");
                sort_btn.Text = "ABC順のみの表示";
                sort_btn.Visible = true;
                dropx_btn.Text = "追加";
                // The result file is removed after reading, so a later press cannot show stale
                // candidates; File.Delete does not throw when the file is absent.
                File.Delete(neirroot);
                varlistBox.Refresh();
            }
            else if (dropx_btn.Text == "追加")
            {
                // Same extraction and clear-entry rules as the add phase of x_btn_Click, applied
                // to dropx.
                string xxx = "";
                foreach (string item in varlistBox.SelectedItems)
                {
                    string target = item.ToString();
                    if (target == "[クリア]")
                    {
                        dropx.Text = "";
                        break;
                    }
                    int Num = target.IndexOf(" ");
                    string target1 = target.Substring(Num + 1);
                    Num = target1.IndexOf(" ");
                    string target2 = target1.Substring(0, Num);
                    if (xxx == "")
                    {
                        xxx = target2;
                    }
                    else
                    {
                        xxx = xxx + " " + target2;
                    }
                }
                if (xxx != "")
                {
                    if (dropx.Text == "")
                    {
                        dropx.Text = xxx;
                    }
                    else
                    {
                        dropx.Text = dropx.Text + " " + xxx;
                    }
                }
                dropx_btn.Text = "...";
                varlistBox.Visible = false;
                sort_btn.Visible = false;
                if (status.Text == "実行が終了しました")
                {
                    html.Visible = true;
                }
                hissu_chk();
            }
        }

        /// <summary>
        /// Static access to the form stored in _crossInstance. submit_Click sets it right before
        /// opening the abort dialog.
        /// </summary>
        public static obrazo_crossplot crossInstance
        {
            get { return _crossInstance; }
            set { _crossInstance = value; }
        }

        /// <summary>
        /// Public access to the hidden result label. The abort branch of submit_Click reads result
        /// after the dialog closes, so this property is the channel through which an answer can
        /// reach it.
        /// </summary>
        public string textBoxText
        {
            get { return result.Text; }
            set { result.Text = value; }
        }

        /// <summary>
        /// Starts a run when the button shows the run label, or handles an abort request once the
        /// timer has switched it to the abort label.
        /// </summary>
        private void submit_Click(object sender, EventArgs e)
        {
            if (submit.Text == "実行")
            {
                // Resets the abort flag so that Process_Exited does not dispose an abort dialog
                // that was never opened for this run.
                chuudan.Text = "N";
                html.Visible = false;
                cancel.Visible = false;
                otherbtn_invisible(submit);
                string rootfolder = Properties.Settings.Default.rootfolder;
                // Previous results for the chosen level are deleted before running, so old files
                // cannot pass the later existence checks. Directory.GetFiles throws if the level
                // folder does not exist.
                if (crosslvl.Text == "1")
                {
                    foreach (string p1 in Directory.GetFiles(rootfolder + "\\html\\crossplot1", "*.*"))
                    {
                        File.Delete(p1);
                    }
                }
                else if (crosslvl.Text == "2")
                {
                    foreach (string p1 in Directory.GetFiles(rootfolder + "\\html\\crossplot2", "*.*"))
                    {
                        File.Delete(p1);
                    }
                }
                // result starts at N; Process_Exited finishes the run only while it is still N.
                result.Text = "N";
                // Parameters are saved to settings only here, when a run starts. nolabel and
                // disp_modal are saved by their own handlers.
                Properties.Settings.Default.obrazo_crossplot_cross = cross.Text;
                Properties.Settings.Default.obrazo_crossplot_x = x.Text;
                Properties.Settings.Default.obrazo_crossplot_dropx = dropx.Text;
                Properties.Settings.Default.obrazo_crossplot_no = no.Text;
                Properties.Settings.Default.obrazo_crossplot_crosslvl = crosslvl.Text;
                Properties.Settings.Default.obrazo_crossplot_order = order.Text;
                Properties.Settings.Default.obrazo_crossplot_type = type.Text;
                Properties.Settings.Default.obrazo_crossplot_title = title.Text;
                Properties.Settings.Default.Save();
                generate_code();
                string winDir = System.Environment.GetEnvironmentVariable("windir");
                StreamWriter sw = new StreamWriter(pgm_sas.Text);
                // For an executable path ending in WPS.EXE, the code is written as it is.
                // Otherwise it is prefixed with statements that send the log to a fileref bound to
                // the terminal, starting a new log.
                if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE")) {
                    sw.WriteLine(code.Text);
                } else {
                    sw.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + code.Text);
                }

                sw.Close();
                // The file is first written in StreamWriter's default UTF-8, read back as UTF-8
                // and rewritten as Shift_JIS, so the batch receives Shift_JIS text, including any
                // Japanese title.
                StreamReader sr = new StreamReader(pgm_sas.Text, Encoding.GetEncoding("utf-8"));
                string sasprogram = sr.ReadToEnd();
                sr.Close();
                StreamWriter sw1 = new StreamWriter(pgm_sas.Text, false, Encoding.GetEncoding("shift_jis"));
                sw1.Write(sasprogram);
                sw1.Close();
                textBox1.Text = "";
                // myEvent must be set before Start, because output lines can arrive as soon as
                // reading begins.
                myEvent = new MyEventHandler(event_DataReceived);
                Process ps1 = new Process();
                ps1.StartInfo.FileName = submit_bat.Text;
                ps1.StartInfo.CreateNoWindow = true;
                ps1.StartInfo.UseShellExecute = false;
                // Output lines arrive on a worker thread through process_DataReceived, while
                // SynchronizingObject makes Exited run on the form's thread.
                ps1.StartInfo.RedirectStandardOutput = true;
                ps1.OutputDataReceived
                    += new DataReceivedEventHandler(process_DataReceived);
                ps1.Start();
                ps1.BeginOutputReadLine();
                ps1.EnableRaisingEvents = true;
                ps1.SynchronizingObject = this;
                ps1.Exited += new EventHandler(Process_Exited);
                status.Visible = true;
                status.Text = "実行中です";
                // The process start time is kept as text; later checks parse it back and compare
                // file times against it.
                DateTime sfin = ps1.StartTime;
                Submit_time.Text = sfin.ToString();
                // The fixed baseline goes into Update0 and stands in for the file time when the
                // combined HTML is missing.
                DateTime Start = DateTime.Parse("2011/7/1 00:00:00");
                Update0.Text = Start.ToString();
                chk.Text = "0";
                // A new timer ticks every second. Its first tick, while chk is still 0, turns the
                // hidden run button into the abort button, so abort becomes available about a
                // second after the start.
                System.Windows.Forms.Timer Timer1
                    = new System.Windows.Forms.Timer();
                Timer1.Tick += new EventHandler(timer1_Tick);
                Timer1.Interval = 1000;
                Timer1.Enabled = true;
                submit.Visible = false;
            }
            else if (submit.Text == "中断")
            {
                // crossInstance and result give the modal crossplot_chudan dialog a way to answer;
                // result stays N unless it is changed to Y.
                crossInstance = this;
                chuudan.Text = "Y";
                // If the run ends while this dialog is open, Process_Exited disposes it. result is
                // then still N, so the block below is skipped and Process_Exited has already done
                // the finishing work.
                crossplot_chudan.Instance.ShowDialog();
                if (result.Text == "Y")
                {
                    // Processes named by exename are killed only when sas_tools.Started_by_submit
                    // matches them against the recorded start time.
                    foreach (Process p in System.Diagnostics.Process.GetProcessesByName(Properties.Settings.Default.exename))
                    {
                        if(sas_tools.Started_by_submit(p, Submit_time.Text))
                        {
                            p.Kill();
                            p.Close();
                        }
                        
                    }
                    submit.Visible = false;
                    string rootfolder = Properties.Settings.Default.rootfolder;
                    // Even after a kill, a combined HTML newer than the start time means the run
                    // had already produced its output. It is treated as finished and moved the
                    // same way as in Process_Exited; otherwise the run is reported as aborted.
                    string obrazo_crossplot_path = rootfolder + "\\html\\obrazo_crossplot.html";
                    if (File.Exists(obrazo_crossplot_path))
                    {
                        if (File.GetLastWriteTime(obrazo_crossplot_path) > System.DateTime.Parse(Submit_time.Text))
                        {
                            textBox1.AppendText("\r\n" + " " + "お知らせ:" + " 実行が終了しました! " + "\r\n");
                            System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ",
                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                          System.Windows.Forms.MessageBoxIcon.Asterisk);
                            status.Visible = true;
                            status.Text = "実行が終了しました";
                            string pathString = rootfolder + "\\html\\obrazo_crossplot.html";
                            DateTime HTMLfsLastModified;
                            if (File.Exists(obrazo_crossplot_path))
                            {
                                HTMLfsLastModified = File.GetLastWriteTime(pathString);
                            }
                            else
                            {
                                HTMLfsLastModified = System.DateTime.Parse(Update0.Text);
                            }
                            if (HTMLfsLastModified > System.DateTime.Parse(Submit_time.Text))
                            {
                                // The snapshot name is the start time with slashes and colons
                                // removed and the space turned into an underscore; a text shaped
                                // yyyy/MM/dd HH:mm:ss becomes yyyyMMdd_HHmmss.
                                string html_name = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
                                StreamReader sr = new StreamReader(rootfolder + "\\html\\obrazo_crossplot.html",
                                        Encoding.GetEncoding("Shift_JIS"));
                                string html_dir = sr.ReadToEnd();
                                sr.Close();
                                // Removes the absolute prefix before rootfolder\html\ inside the
                                // HTML, so image references become relative and still resolve
                                // after the file is moved.
                                html_dir = html_dir.Replace("//" + rootfolder + "\\html\\", "");
                                StreamWriter sw = new StreamWriter(rootfolder + "\\html\\obrazo_crossplot.html",
                                        false, Encoding.GetEncoding("shift_jis"));
                                sw.Write(html_dir);
                                sw.Close();
                                // File.Move fails when the target exists, so the level's HTML and
                                // its old images are deleted first. Each new image is copied into
                                // the snapshot folder before being moved, so the snapshot keeps
                                // this run's full set.
                                if (crosslvl.Text == "1")
                                {
                                    File.Delete(rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html");
                                    Directory.CreateDirectory(string.Format(rootfolder + "\\html\\temp\\crossplot1_{0}", html_name));

                                    File.Copy(rootfolder + "\\html\\obrazo_crossplot.html",
                                      string.Format(rootfolder + "\\html\\temp\\crossplot1_{0}\\CROSSPLOT.html", html_name));

                                    File.Move(rootfolder + "\\html\\obrazo_crossplot.html", rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html");
                                    foreach (string p1 in Directory.GetFiles(rootfolder + "\\html\\crossplot1", "*." + Properties.Settings.Default.settei_dev))
                                    {
                                        File.Delete(p1);
                                    }
                                    foreach (string p1 in Directory.GetFiles(rootfolder + "\\html", "*." + Properties.Settings.Default.settei_dev))
                                    {
                                        string filename = Path.GetFileName(p1);
                                        File.Copy(p1, string.Format(rootfolder + "\\html\\temp\\crossplot1_{0}\\" + filename, html_name));
                                        File.Move(p1, rootfolder + "\\html\\crossplot1\\" + filename);
                                    }
                                }
                                else
                                {
                                    File.Delete(rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html");
                                    Directory.CreateDirectory(string.Format(rootfolder + "\\html\\temp\\crossplot2_{0}", html_name));
                                    File.Copy(rootfolder + "\\html\\obrazo_crossplot.html",
                                      string.Format(rootfolder + "\\html\\temp\\crossplot2_{0}\\CROSSPLOT.html", html_name));
                                    File.Move(rootfolder + "\\html\\obrazo_crossplot.html", rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html");
                                    foreach (string p1 in Directory.GetFiles(rootfolder + "\\html\\crossplot2", "*." + Properties.Settings.Default.settei_dev))
                                    {
                                        File.Delete(p1);
                                    }
                                    foreach (string p1 in Directory.GetFiles(rootfolder + "\\html", "*." + Properties.Settings.Default.settei_dev))
                                    {
                                        string filename = Path.GetFileName(p1);
                                        File.Copy(p1, string.Format(rootfolder + "\\html\\temp\\crossplot2_{0}\\" + filename, html_name));
                                        File.Move(p1, rootfolder + "\\html\\crossplot2\\" + filename);
                                    }
                                }
                                System.Windows.Forms.DialogResult result1;
                                // Answering yes opens the snapshot copy of the result rather than
                                // the per-level file.
                                result1 = System.Windows.Forms.MessageBox.Show("結果図を表示しますか？", "確認",
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                                {
                                    string html_ohana;
                                    if (crosslvl.Text == "1")
                                    {
                                        html_ohana = rootfolder + string.Format("\\html\\temp\\crossplot1_{0}\\CROSSPLOT.html", html_name);
                                    }
                                    else
                                    {
                                        html_ohana = rootfolder + string.Format("\\html\\temp\\crossplot2_{0}\\CROSSPLOT.html", html_name);
                                    }
                                    Browse browse = new Browse("表示", html_ohana);
                    // With disp_modal set to Y, the browser opens modeless and owned by the active
                    // form; otherwise it blocks until closed and is then disposed.
                    if (Properties.Settings.Default.disp_modal == "Y")
                    {
                        browse.Owner = ActiveForm;
                        browse.Show();
                    }
                    else
                    {
                        browse.ShowDialog();
                        browse.Dispose();
                    }
                                    // Clears the read-only attribute first because FileInfo.Delete
                                    // fails on read-only files.
                                    FileInfo htmlf = new FileInfo(rootfolder + "\\html\\obrazo_crossplot.html");
                                    if (htmlf.Exists)
                                    {
                                        if ((htmlf.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                        {
                                            htmlf.Attributes = FileAttributes.Normal;
                                        }
                                        htmlf.Delete();
                                    }
                                }
                                string html_chk;
                                if (crosslvl.Text == "1")
                                {
                                    html_chk = rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html";
                                }
                                else
                                {
                                    html_chk = rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html";
                                }
                                if (File.Exists(html_chk))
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
                        else
                        {
                            // The combined HTML exists but is older than the start time, so
                            // nothing new was produced and the run is reported as aborted.
                            textBox1.AppendText("\r\n" + " " + "お知らせ:" + " ユーザーリクエストにより実行を中断しました! " + "\r\n");
                            System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ",
                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                          System.Windows.Forms.MessageBoxIcon.Warning);
                            status.Visible = true;
                            status.Text = "実行を中断しました";
                            html.Visible = false;
                        }
                    }
                    else
                    {
                        textBox1.AppendText("\r\n" + " " + "お知らせ:" + " ユーザーリクエストにより実行を中断しました! " + "\r\n");
                        System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ",
                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                          System.Windows.Forms.MessageBoxIcon.Warning);
                        status.Visible = true;
                        status.Text = "実行を中断しました";
                        html.Visible = false;
                    }

                    // Whichever way the abort ended, the button returns to the run label and
                    // becomes visible.
                    submit.Text = "実行";
                    submit.Visible = true;
                    string html_chk_1;
                    if (crosslvl.Text == "1")
                    {
                        html_chk_1 = rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html";
                    }
                    else
                    {
                        html_chk_1 = rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html";
                    }
                    if (File.Exists(html_chk_1))
                    {
                        html.Visible = true;
                        Refresh();
                    }
                    else
                    {
                        html.Visible = false;
                    }
                    cancel.Visible = true;
                    // incpgm.log and incpgm.lst are looked up relative to the current working
                    // directory, not rootfolder.
                    FileInfo incpgmlogf = new FileInfo("incpgm.log");
                    if (incpgmlogf.Exists)
                    {
                        incpgmlogf.Delete();
                    }
                    FileInfo incpgmlstf = new FileInfo("incpgm.lst");
                    if (incpgmlstf.Exists)
                    {
                        incpgmlstf.Delete();
                    }
                }
            }
        }
    
        /// <summary>
        /// Appends one output line and scrolls to it, moving focus to textBox1 each time. At the
        /// end of output Data is null, which appends only a line break.
        /// </summary>
        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {
            textBox1.Text += e.Data + "\r\n";
            textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.Focus();
            textBox1.ScrollToCaret();
        }

        /// <summary>
        /// Runs on a worker thread. Invoke blocks until event_DataReceived has run on the UI
        /// thread, so lines are appended in the order they arrive.
        /// </summary>
        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {
            this.Invoke(myEvent, new object[] { sender, e });
        }

        /// <summary>
        /// Runs on the form thread for every exit, whether normal or after a kill. The output is
        /// moved and offered for display only when result is still N, meaning no abort was
        /// confirmed; every exit ends with hissu_chk.
        /// </summary>
        private void Process_Exited(object sender, EventArgs e)
        {
            // chuudan is Y only when an abort was requested, so only then is there a dialog to
            // dispose; disposing it ends its ShowDialog in submit_Click.
            if (chuudan.Text == "Y")
            {
                crossplot_chudan.Instance.Dispose();
            }
            FileInfo incpgmlogf = new FileInfo("incpgm.log");
            if (incpgmlogf.Exists)
            {
                incpgmlogf.Delete();
            }
            FileInfo incpgmlstf = new FileInfo("incpgm.lst");
            if (incpgmlstf.Exists)
            {
                incpgmlstf.Delete();
            }
            string rootfolder = Properties.Settings.Default.rootfolder;
            Process ps1 = (Process)sender;
            if (result.Text == "N")
            {
                submit.Visible = false;
                System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ",
                                             System.Windows.Forms.MessageBoxButtons.OK,
                                              System.Windows.Forms.MessageBoxIcon.Asterisk);
                status.Text = "実行が終了しました";
                string pathString = rootfolder + "\\html\\obrazo_crossplot.html";
                DateTime HTMLfsLastModified;
                if (File.Exists(pathString))
                {
                    HTMLfsLastModified = File.GetLastWriteTime(pathString);
                }
                else
                {
                    // A missing HTML falls back to the early baseline, so the newer-than-start
                    // test below fails and nothing is moved.
                    HTMLfsLastModified = System.DateTime.Parse(Update0.Text);
                }
                // Output older than the start time means the run produced nothing new. The status
                // still reads finished, but no files are moved.
                if (HTMLfsLastModified > System.DateTime.Parse(Submit_time.Text))
                {
                    // Same snapshot naming, link rewriting and move sequence as the abort path in
                    // submit_Click.
                    string html_name = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
                    StreamReader sr = new StreamReader(rootfolder + "\\html\\obrazo_crossplot.html",
                            Encoding.GetEncoding("Shift_JIS"));
                    string html_dir = sr.ReadToEnd();
                    sr.Close();
                    html_dir = html_dir.Replace("//" + rootfolder + "\\html\\", "");
                    StreamWriter sw = new StreamWriter(rootfolder + "\\html\\obrazo_crossplot.html",
                            false, Encoding.GetEncoding("shift_jis"));
                    sw.Write(html_dir);
                    sw.Close();
                    if (crosslvl.Text == "1")
                    {
                        File.Delete(rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html");
                        Directory.CreateDirectory(string.Format(rootfolder + "\\html\\temp\\crossplot1_{0}", html_name));
                        File.Copy(rootfolder + "\\html\\obrazo_crossplot.html",
                        string.Format(rootfolder + "\\html\\temp\\crossplot1_{0}\\CROSSPLOT.html", html_name));
                        File.Move(rootfolder + "\\html\\obrazo_crossplot.html", rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html");
                        foreach (string p1 in Directory.GetFiles(rootfolder + "\\html\\crossplot1", "*." + Properties.Settings.Default.settei_dev))
                        {
                            File.Delete(p1);
                        }
                        foreach (string p1 in Directory.GetFiles(rootfolder + "\\html", "*." + Properties.Settings.Default.settei_dev))
                        {
                            string filename = Path.GetFileName(p1);
                            File.Copy(p1, string.Format(rootfolder + "\\html\\temp\\crossplot1_{0}\\" + filename, html_name));
                            File.Move(p1, rootfolder + "\\html\\crossplot1\\" + filename);
                        }
                    }
                    else
                    {
                        File.Delete(rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html");
                        Directory.CreateDirectory(string.Format(rootfolder + "\\html\\temp\\crossplot2_{0}", html_name));
                        File.Copy(rootfolder + "\\html\\obrazo_crossplot.html",
                          string.Format(rootfolder + "\\html\\temp\\crossplot2_{0}\\CROSSPLOT.html", html_name));
                        File.Move(rootfolder + "\\html\\obrazo_crossplot.html", rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html");
                        foreach (string p1 in Directory.GetFiles(rootfolder + "\\html\\crossplot2", "*." + Properties.Settings.Default.settei_dev))
                        {
                            File.Delete(p1);
                        }
                        foreach (string p1 in Directory.GetFiles(rootfolder + "\\html", "*." + Properties.Settings.Default.settei_dev))
                        {
                            string filename = Path.GetFileName(p1);
                            File.Copy(p1, string.Format(rootfolder + "\\html\\temp\\crossplot2_{0}\\" + filename, html_name));
                            File.Move(p1, rootfolder + "\\html\\crossplot2\\" + filename);
                        }
                    }
                    DialogResult result1;
                    result1 = System.Windows.Forms.MessageBox.Show("結果図を表示しますか？", "確認",
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (result1 == DialogResult.Yes)
                    {
                        string html_ohana;
                        if (crosslvl.Text == "1")
                        {
                            html_ohana = rootfolder + string.Format("\\html\\temp\\crossplot1_{0}\\CROSSPLOT.html", html_name);
                        }
                        else
                        {
                            html_ohana = rootfolder + string.Format("\\html\\temp\\crossplot2_{0}\\CROSSPLOT.html", html_name);
                        }
                        Browse browse = new Browse("表示", html_ohana);
                        if (Properties.Settings.Default.disp_modal == "Y")
                        {
                            browse.Owner = ActiveForm;
                            browse.Show();
                        }
                        else
                        {
                            browse.ShowDialog();
                            browse.Dispose();
                        }
                        FileInfo htmlf = new FileInfo(rootfolder + "\\html\\obrazo_crossplot.html");
                        if (htmlf.Exists)
                        {
                            if ((htmlf.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                            {
                                htmlf.Attributes = FileAttributes.Normal;
                            }
                            htmlf.Delete();
                        }
                    }
                    string html_chk;
                    if (crosslvl.Text == "1")
                    {
                        html_chk = rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html";
                    }
                    else
                    {
                        html_chk = rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html";
                    }
                    if (File.Exists(html_chk))
                    {
                        html.Visible = true;
                        Refresh();
                    }
                    else
                    {
                        html.Visible = false;
                    }
                }
                // Setting chk to 1 stops a tick that arrives after a very short run from switching
                // the button to the abort label.
                chk.Text = "1";
                submit.Text = "実行";
                submit.Visible = true;
                cancel.Visible = true;
            }
            hissu_chk();
        }

        /// <summary>
        /// Opens the per-level file directly, not a snapshot, so it shows the last run finished at
        /// the current level.
        /// </summary>
        private void html_Click(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            string html_path;
            if (crosslvl.Text == "1") {
                html_path = rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html";
            } else {
                html_path = rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html";
            }
            
            Browse browse = new Browse("表示", html_path);
            if (Properties.Settings.Default.disp_modal == "Y")
            {
                browse.Owner = ActiveForm;
                browse.Show();
            }
            else
            {
                browse.ShowDialog();
                browse.Dispose();
            }
        }

        /// <summary>
        /// Picker for no values, read from item_no2.txt at level 2 and item_no.txt otherwise.
        /// Unlike x_btn_Click, the read has no try block, so a missing file raises an exception out
        /// of this handler.
        /// </summary>
        private void no_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(no_btn);
            string rootfolder = Properties.Settings.Default.rootfolder;
            string neirroot = rootfolder + "\\no_list.txt";
            varlistBox.SelectionMode = SelectionMode.MultiExtended;
            if (no_btn.Text == "...")
            {
                if (crosslvl.Text == "2")
                {
                    neirroot = rootfolder + "\\cross\\" + cross.Text + "\\item_no2.txt";
                }
                else
                {
                    neirroot = rootfolder + "\\cross\\" + cross.Text + "\\item_no.txt";
                }
                string line = "";
                ArrayList arr1 = new ArrayList();
                ArrayList arr2 = new ArrayList();
                varlistBox.Visible = true;
                varlistBox.Items.Clear();
                using (FileStream fs = new FileStream(neirroot, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (System.IO.StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((line = sr.ReadLine()) != null)
                        {
                            arr1.Add(line);
                        }
                    }
                    for (int i = 0; i < arr1.Count; i++)
                    {
                        varlistBox.Items.Add(arr1[i]);
                    }
                }
                varlistBox.Items.Add("[クリア]");
                no_btn.Text = "追加";
                varlistBox.Refresh();
            }
            else if (no_btn.Text == "追加")
            {
                foreach (string item in varlistBox.SelectedItems)
                {
                    string target = item.ToString();
                    // Names are appended to no.Text one by one before the clear entry is reached,
                    // so selecting items together with the clear entry leaves no empty, unlike the
                    // x picker.
                    if (target == "[クリア]")
                    {
                        no.Text = "";
                        break;
                    }
                    // The value is the first field, the text before the first space: 12 AGE gives
                    // 12. A line with no space makes Substring throw.
                    int Num = target.IndexOf(" ");
                    string target2 = target.Substring(0, Num);
                    if (no.Text == "")
                    {
                        no.Text = target2;
            }
                    else
                    {
                        no.Text = no.Text + " " + target2;
                    }
                }
                no_btn.Text = "...";
                varlistBox.Visible = false;
                // After a finished run, the html button is re-checked against the level's file
                // before hissu_chk runs.
                if (status.Text == "実行が終了しました")
                {
                    string pathString;
                    if (crosslvl.Text == "1")
                    {
                        pathString = rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html";
                    } else
                    {
                        pathString = rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html";
                    }
                    if (File.Exists(pathString))
                    {
                        html.Visible = true;
                    }
                    else
                    {
                        html.Visible = false;
                    }
                }
                hissu_chk();
            }
            string item_no_root;
            if (crosslvl.Text == "1")
            {
                item_no_root = rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html";
            }
            else
            {
                item_no_root = rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html";
            }
            if (File.Exists(item_no_root))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
        }

        /// <summary>
        /// Empties every parameter. Each assignment raises its TextChanged handler, which
        /// regenerates the code and visibility; saved settings stay untouched until the next run
        /// starts.
        /// </summary>
        private void reset_allparm_btn_Click(object sender, EventArgs e)
        {
            cross.Text = "";
            x.Text = "";
            dropx.Text = "";
            no.Text = "";
            crosslvl.Text = "1";
            type.Text = "";
            order.Text = "";
            title.Text = "";
            textBox1.Text = "";
            string rootfolder = Properties.Settings.Default.rootfolder;
            if (!File.Exists(rootfolder + "\\cross\\"
                            + cross.Text + Properties.Settings.Default.datatype))
            {
                cross.Text = "";
            }
        }

        /// <summary>
        /// Passes the dataset folder, relative to rootfolder, together with the dataset name to
        /// sas_tools.Sasdisp.
        /// </summary>
        private void sasdisp_btn_Click(object sender, EventArgs e)
        {
            sas_tools Class1_obj = new sas_tools();
            Class1_obj.Sasdisp("cross\\" + cross.Text, cross.Text, "N");
        }

        /// <summary>
        /// Acts only on the first tick after a run starts: it shows the button with the abort label
        /// and sets chk so that later ticks do nothing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (chk.Text == "0")
            {
                submit.Text = "中断";
                chk.Text = "1";
                submit.Visible = true;
            }
        }

        private void sort_btn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saved immediately, unlike the run parameters, so the choice also applies to the result
        /// shown by a run that is already in progress.
        /// </summary>
        private void disp_modal_CheckedChanged(object sender, EventArgs e)
        {
            if (disp_modal.Checked)
            {
                Properties.Settings.Default.disp_modal = "Y";
            }
            else
            {
                Properties.Settings.Default.disp_modal = "N";
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// An order change regenerates the code and re-checks the html button the same way as a
        /// level change.
        /// </summary>
        private void order_TextChanged(object sender, EventArgs e)
        {
            varlistBox.Text = "";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            string rootfolder = Properties.Settings.Default.rootfolder;
            string html_dir;
            if (crosslvl.Text == "1")
            {
                html_dir = rootfolder + "\\html\\crossplot1\\obrazo_crossplot1.html";
            }
            else
            {
                html_dir = rootfolder + "\\html\\crossplot2\\obrazo_crossplot2.html";
            }
            if (File.Exists(html_dir))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            hissu_chk();
        }

        /// <summary>
        /// The order radios share this logic: default maps to an empty order, which drops order=,
        /// and the other two map to Ascending and Descending. Each handler reads all three radios,
        /// so the event order does not matter.
        /// </summary>
        private void radio_order_default_CheckedChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_order_default.Checked) {
                order.Text = "";
            }
            if (radio_order_ascending.Checked) {
                order.Text = "Ascending";
            }
            if (radio_order_descending.Checked) {
                order.Text = "Descending";
            }
        }

        /// <summary>
        /// Same mapping as radio_order_default_CheckedChanged.
        /// </summary>
        private void radio_order_ascending_CheckedChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_order_default.Checked) {
                order.Text = "";
            }
            if (radio_order_ascending.Checked) {
                order.Text = "Ascending";
            }
            if (radio_order_descending.Checked) {
                order.Text = "Descending";
            }
        }

        /// <summary>
        /// Same mapping as radio_order_default_CheckedChanged.
        /// </summary>
        private void radio_order_descending_CheckedChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_order_default.Checked) {
                order.Text = "";
            }
            if (radio_order_ascending.Checked) {
                order.Text = "Ascending";
            }
            if (radio_order_descending.Checked) {
                order.Text = "Descending";
            }
        }

        /// <summary>
        /// Unchecked stores an empty string, not N, so the call gets ,nolabel= with an empty value;
        /// checked gives ,nolabel=Y. The setting is written before generate_code because that
        /// method reads it from settings.
        /// </summary>
        private void nolabel_CheckedChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (nolabel.Checked) {
                Properties.Settings.Default.obrazo_crossplot_nolabel = "Y";
            } else {
                Properties.Settings.Default.obrazo_crossplot_nolabel = "";
            }
            generate_code();
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer components such as timer1, which are disposed together
            // with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.crossfmtdir = new System.Windows.Forms.TextBox();
            this.chuudan = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.Update0 = new System.Windows.Forms.Label();
            this.status = new System.Windows.Forms.Label();
            this.dropx_btn = new System.Windows.Forms.Button();
            this.x_btn = new System.Windows.Forms.Button();
            this.varlistBox = new System.Windows.Forms.ListBox();
            this.cross_btn = new System.Windows.Forms.Button();
            this.disp_code = new System.Windows.Forms.Label();
            this.htmldir = new System.Windows.Forms.TextBox();
            this.crossdir = new System.Windows.Forms.TextBox();
            this.pgm_sas = new System.Windows.Forms.TextBox();
            this.submit_bat = new System.Windows.Forms.TextBox();
            this.cancel = new System.Windows.Forms.Button();
            this.submit = new System.Windows.Forms.Button();
            this.title = new System.Windows.Forms.TextBox();
            this.radio_type_blank = new System.Windows.Forms.RadioButton();
            this.radio_type_SUM = new System.Windows.Forms.RadioButton();
            this.radio_crosslvl_1 = new System.Windows.Forms.RadioButton();
            this.radio_crosslvl_2 = new System.Windows.Forms.RadioButton();
            this.Submit_time = new System.Windows.Forms.Label();
            this.lblSASMACR = new System.Windows.Forms.Label();
            this.html = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.code = new System.Windows.Forms.Label();
            this.type = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.crosslvl = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.no = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dropx = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.x = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cross = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.process1 = new System.Diagnostics.Process();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.no_btn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.reset_allparm_btn = new System.Windows.Forms.Button();
            this.nolabel = new System.Windows.Forms.CheckBox();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.result = new System.Windows.Forms.Label();
            this.chk = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.disp_obs = new System.Windows.Forms.Label();
            this.sort_btn = new System.Windows.Forms.Button();
            this.varlistBox2 = new System.Windows.Forms.ListBox();
            this.varlistBox1 = new System.Windows.Forms.ListBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radio_order_descending = new System.Windows.Forms.RadioButton();
            this.radio_order_default = new System.Windows.Forms.RadioButton();
            this.radio_order_ascending = new System.Windows.Forms.RadioButton();
            this.order = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // crossfmtdir
            // 
            this.crossfmtdir.Location = new System.Drawing.Point(664, 346);
            this.crossfmtdir.Margin = new System.Windows.Forms.Padding(2);
            this.crossfmtdir.Name = "crossfmtdir";
            this.crossfmtdir.Size = new System.Drawing.Size(28, 19);
            this.crossfmtdir.TabIndex = 198;
            this.crossfmtdir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.crossfmtdir.Visible = false;
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(651, 336);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 197;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(11, 277);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(462, 109);
            this.textBox2.TabIndex = 32;
            this.textBox2.Text = "textBox2";
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(615, 353);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 195;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(495, 353);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 33;
            this.status.Text = "status";
            // 
            // dropx_btn
            // 
            this.dropx_btn.Location = new System.Drawing.Point(434, 115);
            this.dropx_btn.Margin = new System.Windows.Forms.Padding(2);
            this.dropx_btn.Name = "dropx_btn";
            this.dropx_btn.Size = new System.Drawing.Size(45, 20);
            this.dropx_btn.TabIndex = 13;
            this.dropx_btn.Text = "...";
            this.dropx_btn.UseVisualStyleBackColor = true;
            this.dropx_btn.Click += new System.EventHandler(this.dropx_btn_Click);
            // 
            // x_btn
            // 
            this.x_btn.Location = new System.Drawing.Point(434, 76);
            this.x_btn.Margin = new System.Windows.Forms.Padding(2);
            this.x_btn.Name = "x_btn";
            this.x_btn.Size = new System.Drawing.Size(45, 20);
            this.x_btn.TabIndex = 8;
            this.x_btn.Text = "...";
            this.x_btn.UseVisualStyleBackColor = true;
            this.x_btn.Click += new System.EventHandler(this.x_btn_Click);
            // 
            // varlistBox
            // 
            this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.HorizontalScrollbar = true;
            this.varlistBox.ItemHeight = 12;
            this.varlistBox.Location = new System.Drawing.Point(497, 76);
            this.varlistBox.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.Size = new System.Drawing.Size(198, 256);
            this.varlistBox.TabIndex = 10;
            // 
            // cross_btn
            // 
            this.cross_btn.Location = new System.Drawing.Point(328, 56);
            this.cross_btn.Margin = new System.Windows.Forms.Padding(2);
            this.cross_btn.Name = "cross_btn";
            this.cross_btn.Size = new System.Drawing.Size(45, 20);
            this.cross_btn.TabIndex = 4;
            this.cross_btn.Text = "...";
            this.cross_btn.UseVisualStyleBackColor = true;
            this.cross_btn.Click += new System.EventHandler(this.cross_btn_Click);
            // 
            // disp_code
            // 
            this.disp_code.AutoSize = true;
            this.disp_code.Location = new System.Drawing.Point(604, 336);
            this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_code.Name = "disp_code";
            this.disp_code.Size = new System.Drawing.Size(40, 12);
            this.disp_code.TabIndex = 181;
            this.disp_code.Text = "???????";
            this.disp_code.Visible = false;
            // 
            // htmldir
            // 
            this.htmldir.Location = new System.Drawing.Point(582, 334);
            this.htmldir.Margin = new System.Windows.Forms.Padding(2);
            this.htmldir.Name = "htmldir";
            this.htmldir.Size = new System.Drawing.Size(18, 19);
            this.htmldir.TabIndex = 180;
            this.htmldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\html\r\n";
            this.htmldir.Visible = false;
            // 
            // crossdir
            // 
            this.crossdir.Location = new System.Drawing.Point(501, 334);
            this.crossdir.Margin = new System.Windows.Forms.Padding(2);
            this.crossdir.Name = "crossdir";
            this.crossdir.Size = new System.Drawing.Size(28, 19);
            this.crossdir.TabIndex = 179;
            this.crossdir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.crossdir.Visible = false;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(532, 334);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(18, 19);
            this.pgm_sas.TabIndex = 178;
            this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(555, 334);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(25, 19);
            this.submit_bat.TabIndex = 177;
            this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(628, 376);
            this.cancel.Margin = new System.Windows.Forms.Padding(2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 36;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(507, 376);
            this.submit.Margin = new System.Windows.Forms.Padding(2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 34;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // title
            // 
            this.title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.title.Location = new System.Drawing.Point(129, 221);
            this.title.Margin = new System.Windows.Forms.Padding(2);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(344, 19);
            this.title.TabIndex = 26;
            this.title.TextChanged += new System.EventHandler(this.title_TextChanged);
            // 
            // radio_type_blank
            // 
            this.radio_type_blank.AutoSize = true;
            this.radio_type_blank.Checked = true;
            this.radio_type_blank.Location = new System.Drawing.Point(6, 1);
            this.radio_type_blank.Margin = new System.Windows.Forms.Padding(2);
            this.radio_type_blank.Name = "radio_type_blank";
            this.radio_type_blank.Size = new System.Drawing.Size(14, 13);
            this.radio_type_blank.TabIndex = 0;
            this.radio_type_blank.TabStop = true;
            this.radio_type_blank.UseVisualStyleBackColor = true;
            this.radio_type_blank.CheckedChanged += new System.EventHandler(this.radio_type_blank_CheckedChanged);
            // 
            // radio_type_SUM
            // 
            this.radio_type_SUM.AutoSize = true;
            this.radio_type_SUM.Location = new System.Drawing.Point(35, 1);
            this.radio_type_SUM.Margin = new System.Windows.Forms.Padding(2);
            this.radio_type_SUM.Name = "radio_type_SUM";
            this.radio_type_SUM.Size = new System.Drawing.Size(47, 16);
            this.radio_type_SUM.TabIndex = 1;
            this.radio_type_SUM.TabStop = true;
            this.radio_type_SUM.Text = "SUM";
            this.radio_type_SUM.UseVisualStyleBackColor = true;
            this.radio_type_SUM.CheckedChanged += new System.EventHandler(this.radio_type_SUM_CheckedChanged);
            // 
            // radio_crosslvl_1
            // 
            this.radio_crosslvl_1.AutoSize = true;
            this.radio_crosslvl_1.Checked = true;
            this.radio_crosslvl_1.Location = new System.Drawing.Point(2, 3);
            this.radio_crosslvl_1.Margin = new System.Windows.Forms.Padding(2);
            this.radio_crosslvl_1.Name = "radio_crosslvl_1";
            this.radio_crosslvl_1.Size = new System.Drawing.Size(29, 16);
            this.radio_crosslvl_1.TabIndex = 0;
            this.radio_crosslvl_1.TabStop = true;
            this.radio_crosslvl_1.Text = "1";
            this.radio_crosslvl_1.UseVisualStyleBackColor = true;
            this.radio_crosslvl_1.CheckedChanged += new System.EventHandler(this.radio_crosslvl_1_CheckedChanged);
            // 
            // radio_crosslvl_2
            // 
            this.radio_crosslvl_2.AutoSize = true;
            this.radio_crosslvl_2.Location = new System.Drawing.Point(34, 4);
            this.radio_crosslvl_2.Margin = new System.Windows.Forms.Padding(2);
            this.radio_crosslvl_2.Name = "radio_crosslvl_2";
            this.radio_crosslvl_2.Size = new System.Drawing.Size(29, 16);
            this.radio_crosslvl_2.TabIndex = 1;
            this.radio_crosslvl_2.TabStop = true;
            this.radio_crosslvl_2.Text = "2";
            this.radio_crosslvl_2.UseVisualStyleBackColor = true;
            this.radio_crosslvl_2.CheckedChanged += new System.EventHandler(this.radio_crosslvl_2_CheckedChanged);
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(544, 353);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 194;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // lblSASMACR
            // 
            this.lblSASMACR.AutoSize = true;
            this.lblSASMACR.Location = new System.Drawing.Point(651, 336);
            this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSASMACR.Name = "lblSASMACR";
            this.lblSASMACR.Size = new System.Drawing.Size(15, 12);
            this.lblSASMACR.TabIndex = 193;
            this.lblSASMACR.Text = "??";
            this.lblSASMACR.Visible = false;
            // 
            // html
            // 
            this.html.Location = new System.Drawing.Point(568, 376);
            this.html.Margin = new System.Windows.Forms.Padding(2);
            this.html.Name = "html";
            this.html.Size = new System.Drawing.Size(56, 36);
            this.html.TabIndex = 35;
            this.html.Text = "前回\r\n表示";
            this.html.UseVisualStyleBackColor = true;
            this.html.Click += new System.EventHandler(this.html_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(11, 424);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(684, 145);
            this.textBox1.TabIndex = 38;
            this.textBox1.Text = "textBox1";
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(489, 336);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(10, 12);
            this.code.TabIndex = 174;
            this.code.Text = "?";
            this.code.Visible = false;
            // 
            // type
            // 
            this.type.Location = new System.Drawing.Point(200, 175);
            this.type.Margin = new System.Windows.Forms.Padding(2);
            this.type.Name = "type";
            this.type.Size = new System.Drawing.Size(15, 19);
            this.type.TabIndex = 21;
            this.type.Text = "N";
            this.type.TextChanged += new System.EventHandler(this.type_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(11, 180);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(192, 12);
            this.label7.TabIndex = 20;
            this.label7.Text = "ターゲット変数の合計値の表示 (type=)";
            // 
            // crosslvl
            // 
            this.crosslvl.Location = new System.Drawing.Point(163, 156);
            this.crosslvl.Margin = new System.Windows.Forms.Padding(2);
            this.crosslvl.Name = "crosslvl";
            this.crosslvl.Size = new System.Drawing.Size(17, 19);
            this.crosslvl.TabIndex = 18;
            this.crosslvl.Text = "1";
            this.crosslvl.TextChanged += new System.EventHandler(this.crosslvl_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(11, 158);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(142, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "クロス集計レベル (crosslvl=)";
            // 
            // no
            // 
            this.no.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.no.Location = new System.Drawing.Point(192, 135);
            this.no.Margin = new System.Windows.Forms.Padding(2);
            this.no.Name = "no";
            this.no.Size = new System.Drawing.Size(242, 19);
            this.no.TabIndex = 15;
            this.no.TextChanged += new System.EventHandler(this.no_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(11, 137);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "図示する説明変数No (no=)";
            // 
            // dropx
            // 
            this.dropx.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dropx.Location = new System.Drawing.Point(192, 115);
            this.dropx.Margin = new System.Windows.Forms.Padding(2);
            this.dropx.Name = "dropx";
            this.dropx.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dropx.Size = new System.Drawing.Size(242, 19);
            this.dropx.TabIndex = 12;
            this.dropx.TextChanged += new System.EventHandler(this.dropx_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(11, 119);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(176, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "除外する説明変数の指定 (dropx=)";
            // 
            // x
            // 
            this.x.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.x.Location = new System.Drawing.Point(177, 76);
            this.x.Margin = new System.Windows.Forms.Padding(2);
            this.x.Multiline = true;
            this.x.Name = "x";
            this.x.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.x.Size = new System.Drawing.Size(257, 38);
            this.x.TabIndex = 7;
            this.x.TextChanged += new System.EventHandler(this.x_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(11, 79);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(154, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "図示する説明変数の指定 (x=)";
            // 
            // cross
            // 
            this.cross.BackColor = System.Drawing.SystemColors.Window;
            this.cross.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cross.Location = new System.Drawing.Point(177, 56);
            this.cross.Margin = new System.Windows.Forms.Padding(2);
            this.cross.MaxLength = 32;
            this.cross.Name = "cross";
            this.cross.ReadOnly = true;
            this.cross.Size = new System.Drawing.Size(151, 19);
            this.cross.TabIndex = 3;
            this.cross.TextChanged += new System.EventHandler(this.cross_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(11, 59);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "入力クロスデータ (cross=)";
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
            this.richTextBox1.Location = new System.Drawing.Point(203, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(285, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "クロス分析結果の図示";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.Location = new System.Drawing.Point(11, 223);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 12);
            this.label21.TabIndex = 25;
            this.label21.Text = "表示タイトル (title=)";
            // 
            // no_btn
            // 
            this.no_btn.Location = new System.Drawing.Point(434, 135);
            this.no_btn.Margin = new System.Windows.Forms.Padding(2);
            this.no_btn.Name = "no_btn";
            this.no_btn.Size = new System.Drawing.Size(45, 20);
            this.no_btn.TabIndex = 16;
            this.no_btn.Text = "...";
            this.no_btn.UseVisualStyleBackColor = true;
            this.no_btn.Click += new System.EventHandler(this.no_btn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(11, 263);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 12);
            this.label3.TabIndex = 31;
            this.label3.Text = "[生成コード]";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(11, 410);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 12);
            this.label8.TabIndex = 37;
            this.label8.Text = "[ログ]";
            // 
            // reset_allparm_btn
            // 
            this.reset_allparm_btn.Location = new System.Drawing.Point(557, 23);
            this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
            this.reset_allparm_btn.TabIndex = 1;
            this.reset_allparm_btn.Text = "入力指定のリセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            // 
            // nolabel
            // 
            this.nolabel.AutoSize = true;
            this.nolabel.Checked = true;
            this.nolabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.nolabel.Location = new System.Drawing.Point(268, 246);
            this.nolabel.Margin = new System.Windows.Forms.Padding(2);
            this.nolabel.Name = "nolabel";
            this.nolabel.Size = new System.Drawing.Size(186, 16);
            this.nolabel.TabIndex = 30;
            this.nolabel.Text = "変数ラベルと値ラベルを使用しない";
            this.nolabel.UseVisualStyleBackColor = true;
            this.nolabel.CheckedChanged += new System.EventHandler(this.nolabel_CheckedChanged);
            // 
            // sasdisp_btn
            // 
            this.sasdisp_btn.Location = new System.Drawing.Point(388, 56);
            this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn.Name = "sasdisp_btn";
            this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn.TabIndex = 5;
            this.sasdisp_btn.Text = "表示";
            this.sasdisp_btn.UseVisualStyleBackColor = true;
            this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radio_crosslvl_1);
            this.panel1.Controls.Add(this.radio_crosslvl_2);
            this.panel1.Location = new System.Drawing.Point(190, 155);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 21);
            this.panel1.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radio_type_SUM);
            this.panel2.Controls.Add(this.radio_type_blank);
            this.panel2.Location = new System.Drawing.Point(225, 177);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(95, 19);
            this.panel2.TabIndex = 22;
            // 
            // result
            // 
            this.result.AutoSize = true;
            this.result.Location = new System.Drawing.Point(519, 30);
            this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(34, 12);
            this.result.TabIndex = 507;
            this.result.Text = "result";
            this.result.Visible = false;
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(529, 12);
            this.chk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(23, 12);
            this.chk.TabIndex = 510;
            this.chk.Text = "chk";
            this.chk.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // disp_obs
            // 
            this.disp_obs.AutoSize = true;
            this.disp_obs.Location = new System.Drawing.Point(481, 12);
            this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_obs.Name = "disp_obs";
            this.disp_obs.Size = new System.Drawing.Size(48, 12);
            this.disp_obs.TabIndex = 625;
            this.disp_obs.Text = "disp_obs";
            this.disp_obs.Visible = false;
            // 
            // sort_btn
            // 
            this.sort_btn.Location = new System.Drawing.Point(497, 57);
            this.sort_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sort_btn.Name = "sort_btn";
            this.sort_btn.Size = new System.Drawing.Size(198, 19);
            this.sort_btn.TabIndex = 9;
            this.sort_btn.Text = "sort_btn";
            this.sort_btn.UseVisualStyleBackColor = true;
            this.sort_btn.Click += new System.EventHandler(this.sort_btn_Click);
            // 
            // varlistBox2
            // 
            this.varlistBox2.FormattingEnabled = true;
            this.varlistBox2.ItemHeight = 12;
            this.varlistBox2.Location = new System.Drawing.Point(408, 159);
            this.varlistBox2.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox2.Name = "varlistBox2";
            this.varlistBox2.Size = new System.Drawing.Size(58, 16);
            this.varlistBox2.TabIndex = 632;
            this.varlistBox2.Visible = false;
            // 
            // varlistBox1
            // 
            this.varlistBox1.FormattingEnabled = true;
            this.varlistBox1.ItemHeight = 12;
            this.varlistBox1.Location = new System.Drawing.Point(345, 158);
            this.varlistBox1.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox1.Name = "varlistBox1";
            this.varlistBox1.Size = new System.Drawing.Size(59, 16);
            this.varlistBox1.TabIndex = 631;
            this.varlistBox1.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.disp_modal);
            this.panel4.Location = new System.Drawing.Point(340, 390);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(123, 32);
            this.panel4.TabIndex = 633;
            // 
            // disp_modal
            // 
            this.disp_modal.AutoSize = true;
            this.disp_modal.Location = new System.Drawing.Point(5, 10);
            this.disp_modal.Margin = new System.Windows.Forms.Padding(2);
            this.disp_modal.Name = "disp_modal";
            this.disp_modal.Size = new System.Drawing.Size(115, 16);
            this.disp_modal.TabIndex = 626;
            this.disp_modal.Text = "別々の画面に表示";
            this.disp_modal.UseVisualStyleBackColor = true;
            this.disp_modal.CheckedChanged += new System.EventHandler(this.disp_modal_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radio_order_descending);
            this.panel5.Controls.Add(this.radio_order_default);
            this.panel5.Controls.Add(this.radio_order_ascending);
            this.panel5.Location = new System.Drawing.Point(147, 198);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(345, 21);
            this.panel5.TabIndex = 636;
            // 
            // radio_order_descending
            // 
            this.radio_order_descending.AutoSize = true;
            this.radio_order_descending.Location = new System.Drawing.Point(230, 3);
            this.radio_order_descending.Margin = new System.Windows.Forms.Padding(2);
            this.radio_order_descending.Name = "radio_order_descending";
            this.radio_order_descending.Size = new System.Drawing.Size(112, 16);
            this.radio_order_descending.TabIndex = 2;
            this.radio_order_descending.TabStop = true;
            this.radio_order_descending.Text = "ターゲット値の降順";
            this.radio_order_descending.UseVisualStyleBackColor = true;
            this.radio_order_descending.CheckedChanged += new System.EventHandler(this.radio_order_descending_CheckedChanged);
            // 
            // radio_order_default
            // 
            this.radio_order_default.AutoSize = true;
            this.radio_order_default.Checked = true;
            this.radio_order_default.Location = new System.Drawing.Point(2, 3);
            this.radio_order_default.Margin = new System.Windows.Forms.Padding(2);
            this.radio_order_default.Name = "radio_order_default";
            this.radio_order_default.Size = new System.Drawing.Size(103, 16);
            this.radio_order_default.TabIndex = 0;
            this.radio_order_default.TabStop = true;
            this.radio_order_default.Text = "カテゴリ値の昇順";
            this.radio_order_default.UseVisualStyleBackColor = true;
            this.radio_order_default.CheckedChanged += new System.EventHandler(this.radio_order_default_CheckedChanged);
            // 
            // radio_order_ascending
            // 
            this.radio_order_ascending.AutoSize = true;
            this.radio_order_ascending.Location = new System.Drawing.Point(114, 3);
            this.radio_order_ascending.Margin = new System.Windows.Forms.Padding(2);
            this.radio_order_ascending.Name = "radio_order_ascending";
            this.radio_order_ascending.Size = new System.Drawing.Size(112, 16);
            this.radio_order_ascending.TabIndex = 1;
            this.radio_order_ascending.TabStop = true;
            this.radio_order_ascending.Text = "ターゲット値の昇順";
            this.radio_order_ascending.UseVisualStyleBackColor = true;
            this.radio_order_ascending.CheckedChanged += new System.EventHandler(this.radio_order_ascending_CheckedChanged);
            // 
            // order
            // 
            this.order.Location = new System.Drawing.Point(136, 198);
            this.order.Margin = new System.Windows.Forms.Padding(2);
            this.order.Name = "order";
            this.order.Size = new System.Drawing.Size(17, 19);
            this.order.TabIndex = 635;
            this.order.Text = "1";
            this.order.Visible = false;
            this.order.TextChanged += new System.EventHandler(this.order_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(11, 202);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 12);
            this.label2.TabIndex = 634;
            this.label2.Text = "カテゴリ表示順序 (order=)";
            // 
            // obrazo_crossplot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(703, 578);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.order);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.varlistBox2);
            this.Controls.Add(this.varlistBox1);
            this.Controls.Add(this.sort_btn);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.result);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.sasdisp_btn);
            this.Controls.Add(this.nolabel);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.no_btn);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.crossfmtdir);
            this.Controls.Add(this.chuudan);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.Update0);
            this.Controls.Add(this.status);
            this.Controls.Add(this.dropx_btn);
            this.Controls.Add(this.x_btn);
            this.Controls.Add(this.varlistBox);
            this.Controls.Add(this.cross_btn);
            this.Controls.Add(this.disp_code);
            this.Controls.Add(this.htmldir);
            this.Controls.Add(this.crossdir);
            this.Controls.Add(this.pgm_sas);
            this.Controls.Add(this.submit_bat);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.submit);
            this.Controls.Add(this.title);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.lblSASMACR);
            this.Controls.Add(this.html);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.code);
            this.Controls.Add(this.type);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.crosslvl);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.no);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dropx);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.x);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cross);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "obrazo_crossplot";
            this.Text = "OBRAZO_CROSSPLOT 指定画面";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
