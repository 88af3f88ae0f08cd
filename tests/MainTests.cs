using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class MainTests
    {
        [Fact]
        public void Main_screen_buttons_open_their_forms()
        {
            T.Root();
            var main = new obrazo_main();
            main.Show();
            foreach (Button b in main.Controls[0].Controls.OfType<Button>().ToList())
            {
                int before = Application.OpenForms.Count;
                b.PerformClick();
                Assert.True(Application.OpenForms.Count > before, b.Text);
                Application.OpenForms[Application.OpenForms.Count - 1].Close();
            }
            main.Close();
        }

        [Fact]
        public void Loaddata_manage_lists_and_renames_a_data_folder()
        {
            string root = T.Root();
            T.Data(root, "d1", "x1", "y");
            var f = new loaddata('D');
            f.Show();
            var names = T.Get<ListBox>(f, "listBox_name");
            Assert.Equal(new[] { "d1" }, names.Items.Cast<string>());
            names.SelectedIndex = 0;
            T.Answering(() => T.Click(f, "rename_btn"),
                (System.Action<Form>)(r => { T.Get<TextBox>(r, "textBox1").Text = "d2"; T.Click(r, "OK_btn"); }), "Yes", "OK");
            Assert.True(File.Exists(Path.Combine(root, "data", "d2", "d2.sas7bdat")));
            Assert.Equal(new[] { "d2" }, names.Items.Cast<string>());
            f.Close();
        }
    }
}
