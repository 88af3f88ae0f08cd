/*
 * Shows a local page or file in a 900×700 window titled by the caller, through a browser control
 * that fills the form.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 結果表示画面: 指定のHTMLページ(またはテキストファイル)を表示する
    /// </summary>
    public class Browse : Form
    {
        private WebBrowser webBrowser1;

        public Browse(string title, string path)
        {
            this.webBrowser1 = new WebBrowser();
            this.webBrowser1.Dock = DockStyle.Fill;
            this.Controls.Add(this.webBrowser1);
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Name = "Browse";
            this.Text = title;
            // A relative path resolves against the current directory before it becomes a file URI.
            this.webBrowser1.Navigate(new Uri(System.IO.Path.GetFullPath(path)));
        }
    }
}
