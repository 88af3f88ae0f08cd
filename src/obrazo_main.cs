using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// メイン画面: ツールごとに一つのボタンで、その指定画面を開く
    /// </summary>
    public class obrazo_main : Form
    {
        private FlowLayoutPanel panel;

        public obrazo_main()
        {
            this.panel = new FlowLayoutPanel();
            this.panel.Dock = DockStyle.Fill;
            this.panel.FlowDirection = FlowDirection.TopDown;
            this.panel.Padding = new Padding(10);
            this.Controls.Add(this.panel);
            this.ClientSize = new Size(560, 460);
            this.Name = "obrazo_main";
            this.Text = "OBRAZO メイン画面";

            tool_btn("パラメータロード", () => new loadfolder());
            tool_btn("データの管理", () => new loaddata('D'));
            tool_btn("モデルの管理", () => new loadmodel('D'));
            tool_btn("スコアコードの管理", () => new loadscorecode('D'));
            tool_btn("統計モデル作成", () => new stat_model_build());
            tool_btn("OBRAZO_CORRECTTAB", () => new obrazo_correcttab());
            tool_btn("OBRAZO_UPLIFTCHART", () => new obrazo_upliftchart());
        }

        private void tool_btn(string text, Func<Form> open)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Name = text;
            btn.Size = new Size(250, 28);
            btn.Click += (sender, e) => { Form fm = open(); fm.Owner = this; fm.Show(); };
            this.panel.Controls.Add(btn);
        }
    }
}
