/*
 * Builds the main menu: a top-down list of buttons, one per tool, each opening that tool's screen.
 * The constructor adds the buttons through tool_btn in on-screen order, passing a label and a
 * function that creates the screen.
 */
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
            this.ClientSize = new Size(540, 500);
            this.Name = "obrazo_main";
            this.Text = "OBRAZO メイン画面";

            tool_btn("設定", () => new settei());
            tool_btn("パラメータロード", () => new loadfolder());
            tool_btn("データ読込み", () => new data_read());
            tool_btn("ラベル・フォーマット", () => new format_def());
            tool_btn("データ加工", () => new data_conv());
            tool_btn("OBRAZO_DATASAMP", () => new obrazo_datasamp());
            tool_btn("OBRAZO_CROSS", () => new obrazo_cross());
            tool_btn("OBRAZO_CROSSTAB", () => new obrazo_crosstab());
            tool_btn("OBRAZO_CROSSPLOT", () => new obrazo_crossplot());
            tool_btn("OBRAZO_TREE", () => new obrazo_tree());
            tool_btn("OBRAZO_TREETAB", () => new obrazo_treetab());
            tool_btn("OBRAZO_TREECUT", () => new obrazo_treecut());
            tool_btn("OBRAZO_TREEADD", () => new obrazo_treeadd());
            tool_btn("OBRAZO_TREESCORE", () => new obrazo_treescore());
            tool_btn("OBRAZO_TREESCORE (OUTCODEのみ)", () => new obrazo_treescore2());
            tool_btn("treescore_model", () => new treescore_model());
            tool_btn("treescore_data", () => new treescore_data());
            tool_btn("OBRAZO_GAINCHART", () => new obrazo_gainchart());
            tool_btn("OBRAZO_UPLIFTCHART", () => new obrazo_upliftchart());
            tool_btn("OBRAZO_COMPAREPLOT", () => new obrazo_compareplot());
            tool_btn("OBRAZO_CORRECTTAB", () => new obrazo_correcttab());
            tool_btn("統計モデル作成", () => new stat_model_build());
            // The four management screens all receive the character 'D' as their constructor
            // argument.
            tool_btn("データの管理", () => new loaddata('D'));
            tool_btn("モデルの管理", () => new loadmodel('D'));
            tool_btn("クロス結果の管理", () => new loadcross('D'));
            tool_btn("スコアコードの管理", () => new loadscorecode('D'));
        }

        /// <summary>
        /// The function runs on every click, so each click opens a new, separate window; two clicks
        /// on one button give two screens. Setting Owner keeps each tool window above the menu and
        /// closes it when the menu closes. Show is modeless, so the menu stays usable while tools
        /// are open.
        /// </summary>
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
