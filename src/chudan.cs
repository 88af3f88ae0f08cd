/*
 * Provides a small yes/no dialog that asks whether to stop a running job and sends "Y" or "N" back
 * to the screen that opened it. The generic base builds the controls and keeps one live dialog per
 * derived type through Instance. Each derived class only overrides answer, which writes into its
 * own screen's static crossInstance.textBoxText. A click calls answer first and then closes the
 * form, so the screen has the answer before the dialog goes away.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 中断確認ダイアログ: 実行中のプログラムを中断するか尋ね、答え(Y/N)を開いた画面の crossInstance に返す
    /// </summary>
    public abstract class chudan<T> : Form where T : chudan<T>, new()
    {
        /// <summary>
        /// One cached dialog per derived type, because each closed generic type such as
        /// chudan&lt;tree_chudan&gt; has its own copy of this static field.
        /// </summary>
        private static T _instance;
        /// <summary>
        /// Returns the cached dialog, or creates one when none exists or the last one was disposed;
        /// for example, once a closed dialog is disposed, the next read gives a fresh form with no
        /// leftover state.
        /// </summary>
        public static T Instance
        {
            get
            {
                // IsDisposed is checked as well as null, because a closed form stays referenced
                // here after it is disposed.
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new T();
                }
                return _instance;
            }
        }

        private Label label1;
        private Button yes_btn;
        private Button no_btn;

        /// <summary>
        /// Protected, so dialogs are created only through derived types; Instance reaches this
        /// through the new() constraint on T.
        /// </summary>
        protected chudan()
        {
            this.label1 = new Label();
            this.yes_btn = new Button();
            this.no_btn = new Button();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 25);
            this.label1.Text = "実行を中断しますか？";
            this.yes_btn.Location = new Point(30, 65);
            this.yes_btn.Name = "yes_btn";
            this.yes_btn.Text = "はい";
            // answer runs before Close, so the opening screen's textBoxText already holds Y when
            // this dialog closes; the No button does the same with N.
            this.yes_btn.Click += (sender, e) => { answer("Y"); Close(); };
            this.no_btn.Location = new Point(140, 65);
            this.no_btn.Name = "no_btn";
            this.no_btn.Text = "いいえ";
            this.no_btn.Click += (sender, e) => { answer("N"); Close(); };
            this.Controls.Add(this.label1);
            this.Controls.Add(this.yes_btn);
            this.Controls.Add(this.no_btn);
            this.ClientSize = new Size(250, 110);
            // A fixed border keeps the small dialog from being resized around its hand-placed
            // controls.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "確認";
        }

        /// <summary>答えを開いた画面の crossInstance.textBoxText に返す</summary>
        protected abstract void answer(string yn);
    }
    /// <summary>
    /// Each one-line subclass ties the dialog to one screen by naming that screen's static
    /// crossInstance. A new screen that needs the question gets its own subclass whose answer
    /// writes that screen's textBoxText.
    /// </summary>
    public class treetab_chudan : chudan<treetab_chudan> { protected override void answer(string yn) { obrazo_treetab.crossInstance.textBoxText = yn; } }
    public class treecut_chudan : chudan<treecut_chudan> { protected override void answer(string yn) { obrazo_treecut.crossInstance.textBoxText = yn; } }
    public class treeadd_chudan : chudan<treeadd_chudan> { protected override void answer(string yn) { obrazo_treeadd.crossInstance.textBoxText = yn; } }
    public class gainchart_chudan : chudan<gainchart_chudan> { protected override void answer(string yn) { obrazo_gainchart.crossInstance.textBoxText = yn; } }
    public class compareplot_chudan : chudan<compareplot_chudan> { protected override void answer(string yn) { obrazo_compareplot.crossInstance.textBoxText = yn; } }
    public class tree_chudan : chudan<tree_chudan> { protected override void answer(string yn) { obrazo_tree.crossInstance.textBoxText = yn; } }
    public class treescore_chudan : chudan<treescore_chudan> { protected override void answer(string yn) { obrazo_treescore.crossInstance.textBoxText = yn; } }
    public class treescore2_chudan : chudan<treescore2_chudan> { protected override void answer(string yn) { obrazo_treescore2.crossInstance.textBoxText = yn; } }
    public class treescore_model_chudan : chudan<treescore_model_chudan> { protected override void answer(string yn) { treescore_model.crossInstance.textBoxText = yn; } }
    public class treescore_data_chudan : chudan<treescore_data_chudan> { protected override void answer(string yn) { treescore_data.crossInstance.textBoxText = yn; } }
    public class cross_chudan : chudan<cross_chudan> { protected override void answer(string yn) { obrazo_cross.crossInstance.textBoxText = yn; } }
    public class crosstab_chudan : chudan<crosstab_chudan> { protected override void answer(string yn) { obrazo_crosstab.crossInstance.textBoxText = yn; } }
    public class crossplot_chudan : chudan<crossplot_chudan> { protected override void answer(string yn) { obrazo_crossplot.crossInstance.textBoxText = yn; } }
    public class data_read_chudan : chudan<data_read_chudan> { protected override void answer(string yn) { data_read.crossInstance.textBoxText = yn; } }
    public class format_def_chudan : chudan<format_def_chudan> { protected override void answer(string yn) { format_def.crossInstance.textBoxText = yn; } }
    public class data_conv_chudan : chudan<data_conv_chudan> { protected override void answer(string yn) { data_conv.crossInstance.textBoxText = yn; } }
    public class datasamp_chudan : chudan<datasamp_chudan> { protected override void answer(string yn) { obrazo_datasamp.crossInstance.textBoxText = yn; } }
    public class stat_model_build_chudan : chudan<stat_model_build_chudan> { protected override void answer(string yn) { stat_model_build.crossInstance.textBoxText = yn; } }
    public class correcttab_chudan : chudan<correcttab_chudan> { protected override void answer(string yn) { obrazo_correcttab.crossInstance.textBoxText = yn; } }
    public class upliftchart_chudan : chudan<upliftchart_chudan> { protected override void answer(string yn) { obrazo_upliftchart.crossInstance.textBoxText = yn; } }
}
