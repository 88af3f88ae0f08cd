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
        private static T _instance;
        public static T Instance
        {
            get
            {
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
            this.yes_btn.Click += (sender, e) => { answer("Y"); Close(); };
            this.no_btn.Location = new Point(140, 65);
            this.no_btn.Name = "no_btn";
            this.no_btn.Text = "いいえ";
            this.no_btn.Click += (sender, e) => { answer("N"); Close(); };
            this.Controls.Add(this.label1);
            this.Controls.Add(this.yes_btn);
            this.Controls.Add(this.no_btn);
            this.ClientSize = new Size(250, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "確認";
        }

        /// <summary>答えを開いた画面の crossInstance.textBoxText に返す</summary>
        protected abstract void answer(string yn);
    }
    public class stat_model_build_chudan : chudan<stat_model_build_chudan> { protected override void answer(string yn) { stat_model_build.crossInstance.textBoxText = yn; } }
    public class correcttab_chudan : chudan<correcttab_chudan> { protected override void answer(string yn) { obrazo_correcttab.crossInstance.textBoxText = yn; } }
    public class upliftchart_chudan : chudan<upliftchart_chudan> { protected override void answer(string yn) { obrazo_upliftchart.crossInstance.textBoxText = yn; } }
}
