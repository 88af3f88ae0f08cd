using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1.Properties;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class SetteiTests
    {
        /// <summary>
        /// Show rather than ShowDialog, so the test thread keeps running to click controls; every
        /// test closes the form itself at the end.
        /// </summary>
        static settei Open()
        {
            var f = new settei();
            f.Show();
            return f;
        }

        /// <summary>Answers the folder dialog by its OK button, then each message box by result, noting its caption.</summary>
        static List<string> Captions(Action action, params DialogResult[] results)
        {
            // Dialogs beyond the given results fall to Answering's default "OK" and are not
            // recorded, so a test that expects more message boxes sees fewer captions.
            var captions = new List<string>();
            var answers = new List<object> { "OK" };
            // Each lambda captures its own r, because C# gives a foreach variable a fresh binding
            // per iteration; with results Yes, OK the first message box gets Yes and the second
            // OK.
            foreach (DialogResult r in results)
                answers.Add((Action<Form>)(m => { captions.Add(m.Text); m.DialogResult = r; m.Close(); }));
            T.Answering(action, answers.ToArray());
            return captions;
        }

        [Fact]
        public void Typed_new_root_creates_its_folders_incpgm_and_submit_bat()
        {
            // The return value is discarded: T.Root is called only to reset Settings and set the
            // stub as the SAS location, while the root under test is a separate folder that does
            // not exist yet.
            T.Root();
            // Eight hex characters from a new Guid give a path that no earlier run has created.
            string root = Path.Combine(Path.GetTempPath(), "obrazo_new_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            var f = Open();
            // Every typed-path test clicks direct_input before it writes into a path box.
            T.Click(f, "direct_input");
            T.Get<TextBox>(f, "rootdir").Text = root;
            // "Yes" answers the question about the typed folder and "OK" the notice that follows.
            T.Answering(() => T.Click(f, "button1"), "Yes", "OK");
            foreach (string d in new[] { "data", "html/temp", "cross", "treemodel", "statmodel", "scorecode", "treetab_data", "nodetab_data",
                "compare_data", "correct_data", "gain_data", "uplift_data", "parmset", "sample" })
                Assert.True(Directory.Exists(Path.Combine(root, d)), d);
            // T.Root writes lrecl=3000000, so this expected lrecl=1000000 line can only come from
            // the form rewriting incpgm.sas for the new root.
            Assert.Equal("filename pgm \"" + root + "\\pgm.sas\" lrecl=1000000;%inc pgm/source2;", File.ReadAllText(Path.Combine(root, "incpgm.sas")).Trim());
            string bat = File.ReadAllText(Path.Combine(root, "submit.bat"));
            // Only the start is compared: SASLOC comes from Settings.exefile, which T.Root set to
            // the stub, and PGMLOC is the typed root.
            Assert.StartsWith("#!/bin/sh\nSASLOC='" + T.Stub + "'\nPGMLOC='" + root + "'\n", bat);
            Assert.Equal(root, Settings.Default.rootfolder);
            Assert.True(T.Get<Button>(f, "sample_btn").Enabled);
            f.Close();
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Chosen_root_is_accepted_when_it_is_a_root_and_refused_when_a_foreign_folder(bool root_again)
        {
            // With root_again, the chosen folder is the work root that T.Root has just laid out.
            string root = T.Root();
            string chosen = root;
            var f = Open();
            if (!root_again)
            {
                // The foreign folder is not empty (it holds memo.txt) and has none of the root's
                // subfolders.
                chosen = Path.Combine(Path.GetTempPath(), "foreign_" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(chosen);
                File.WriteAllText(Path.Combine(chosen, "memo.txt"), "x");
                T.Click(f, "direct_input");
                T.Get<TextBox>(f, "rootdir").Text = chosen;   // the folder dialog opens on it
            }
            var captions = Captions(() => T.Click(f, "rootfolder_btn"), DialogResult.Yes, DialogResult.OK);
            // An accepted root gives a question (確認) and then a notice (お知らせ); a refused folder
            // gives only an error box (エラー), so the Yes and OK answers go unused.
            Assert.Equal(root_again ? new[] { "確認", "お知らせ" } : new[] { "エラー" }, captions);
            // In the accepted case data already exists from T.Root; in the refused case its
            // absence shows that nothing was laid out in the foreign folder.
            Assert.Equal(root_again, Directory.Exists(Path.Combine(chosen, "data")));
            // The setting ends at root in both cases, because root_again re-chooses the same
            // folder and the refused choice leaves it unchanged.
            Assert.Equal(root, Settings.Default.rootfolder);
            f.Close();
        }

        /// <summary>The _LASTSAVE_ parameter set in root\parmset as the program keeps it: 223 "//name=value" lines, with saved stat model settings.</summary>
        static void LastSave(string root)
        {
            string dir = Path.Combine(root, "parmset", "_LASTSAVE_");
            Directory.CreateDirectory(dir);
            // Placeholder lines run from //p0= to //p222=; the lines below replace chosen indices,
            // so index 208 is the 209th line of parm.txt.
            var lines = Enumerable.Range(0, 223).Select(i => "//p" + i + "=").ToArray();
            lines[1] = "//exefile=" + T.Stub;
            lines[208] = "//stat_model_data=d1";
            lines[210] = "//stat_model_y=y";
            lines[213] = "//stat_model_numx=x1 x2";
            lines[215] = "//stat_model_maxiter=50";
            lines[221] = "//version=9.4";
            File.WriteAllLines(Path.Combine(dir, "parm.txt"), lines);
        }

        [Fact]
        public void Chosen_root_restores_the_stat_model_settings_of_its_last_save()
        {
            string root = T.Root();
            LastSave(root);
            var f = Open();
            Assert.Equal(new[] { "確認", "お知らせ" }, Captions(() => T.Click(f, "rootfolder_btn"), DialogResult.Yes, DialogResult.OK));
            var set = Settings.Default;
            // Comparing as arrays reports all five values when any one of them differs.
            Assert.Equal(new[] { "d1", "y", "x1 x2", "50", "9.4" }, new[] { set.stat_model_data, set.stat_model_y, set.stat_model_numx, set.stat_model_maxiter, set.version });
            f.Close();
        }

        [Fact]
        public void Typed_root_restores_the_stat_model_settings_of_its_last_save()
        {
            string root = T.Root();
            LastSave(root);
            var f = Open();
            T.Click(f, "direct_input");
            T.Get<TextBox>(f, "rootdir").Text = root;
            T.Answering(() => T.Click(f, "button1"), "Yes", "OK");
            var set = Settings.Default;
            Assert.Equal(new[] { "d1", "y", "x1 x2", "50", "9.4" }, new[] { set.stat_model_data, set.stat_model_y, set.stat_model_numx, set.stat_model_maxiter, set.version });
            f.Close();
        }

        [Fact]
        public void Chosen_and_typed_root_restore_the_uplift_chart_data_and_control_of_the_last_save_each_to_its_own_setting()
        {
            string root = T.Root();
            LastSave(root);
            // Range(223, 89) yields p223 to p311, and 223 existing lines plus 89 appended lines
            // give 312.
            var lines = Enumerable.Range(223, 89).Select(i => "//p" + i + "=").ToArray();   // a set of R2.10 or later: 312 entries
            // Index 290 - 223 = 67 in this array becomes line index 290 of the whole file.
            lines[290 - 223] = "//obrazo_upliftchart_control=c1";
            lines[295 - 223] = "//obrazo_upliftchart_data=d1";
            File.AppendAllLines(Path.Combine(root, "parmset", "_LASTSAVE_", "parm.txt"), lines);
            var f = Open();
            // Only the restored settings matter here, so the captions are ignored.
            Captions(() => T.Click(f, "rootfolder_btn"), DialogResult.Yes, DialogResult.OK);
            Assert.Equal(new[] { "d1", "c1" }, new[] { Settings.Default.obrazo_upliftchart_data, Settings.Default.obrazo_upliftchart_control });
            f.Close();
            // Only the data setting is cleared before the second pass, so the typed path is shown
            // to restore data afresh, while control still holds c1 from the first pass.
            Settings.Default.obrazo_upliftchart_data = "";
            f = Open();
            T.Click(f, "direct_input");
            T.Get<TextBox>(f, "rootdir").Text = root;
            T.Answering(() => T.Click(f, "button1"), "Yes", "OK");
            Assert.Equal(new[] { "d1", "c1" }, new[] { Settings.Default.obrazo_upliftchart_data, Settings.Default.obrazo_upliftchart_control });
            f.Close();
        }

        [Fact]
        public void Typed_folder_refused_at_the_question_leaves_the_root_and_gets_no_submit_bat()
        {
            string root = T.Root();
            // The folder is created empty, so the form asks whether to use it.
            string chosen = Path.Combine(Path.GetTempPath(), "obrazo_empty_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(chosen);
            var f = Open();
            T.Click(f, "direct_input");
            T.Get<TextBox>(f, "rootdir").Text = chosen;
            // A single "No" is enough, because refusing raises no further dialog.
            T.Answering(() => T.Click(f, "button1"), "No");
            // After the refusal the text box shows the old root again.
            Assert.Equal(root, T.Get<TextBox>(f, "rootdir").Text);
            Assert.False(File.Exists(Path.Combine(chosen, "submit.bat")));
            Assert.Equal(root, Settings.Default.rootfolder);
            f.Close();
        }

        [Fact]
        public void Typed_SAS_location_is_accepted_after_the_version_probe()
        {
            string root = T.Root();
            // This value is the form's not-set text, and the form shows it as is in exe_loc.
            Settings.Default.exefile = "まだ設定されていません";
            var f = Open();
            Assert.Equal("まだ設定されていません", T.Get<TextBox>(f, "exe_loc").Text);
            T.Click(f, "direct_input");
            T.Get<TextBox>(f, "exe_loc").Text = T.Stub;
            // button2 runs the version probe through the stub, which writes 9.4 to version.txt
            // under the root.
            T.Click(f, "button2");
            Assert.Equal(T.Stub, T.Get<TextBox>(f, "exe_loc").Text);
            Assert.Equal("9.4", File.ReadAllText(Path.Combine(root, "version.txt")).Trim());
            Assert.Equal("9.4", Settings.Default.version.Trim());
            Assert.Equal(T.Stub, Settings.Default.exefile);
            Assert.Equal("sas", Settings.Default.exename);
            Assert.True(T.Get<Button>(f, "SASMACR_btn").Enabled);
            Assert.True(T.Get<Button>(f, "sample_btn").Enabled);
            f.Close();
        }

        [Fact]
        public void Typed_SAS_location_is_accepted_when_the_last_version_probe_left_version_txt_empty()
        {
            string root = T.Root();
            // The empty version.txt left by an earlier probe must not block acceptance; the probe
            // rewrites it.
            File.WriteAllText(Path.Combine(root, "version.txt"), "");
            Settings.Default.exefile = "まだ設定されていません";
            var f = Open();
            T.Click(f, "direct_input");
            T.Get<TextBox>(f, "exe_loc").Text = T.Stub;
            T.Click(f, "button2");
            Assert.Equal(T.Stub, Settings.Default.exefile);
            Assert.Equal("9.4", File.ReadAllText(Path.Combine(root, "version.txt")).Trim());
            f.Close();
        }

        [Fact]
        public void Sample_creates_the_data_test_data_and_label_file()
        {
            string root = T.Root();
            var f = Open();
            // One "OK" answers the notice shown after the files are written.
            T.Answering(() => T.Click(f, "sample_btn"), "OK");
            string[] samp = File.ReadAllLines(Path.Combine(root, "sample", "samp_data.csv"));
            string[] test = File.ReadAllLines(Path.Combine(root, "sample", "test_data.csv"));
            // The label file is read as Shift-JIS because its second and fourth fields hold
            // Japanese text.
            string[] label = File.ReadAllLines(Path.Combine(root, "sample", "samp_label_fmt.csv"), System.Text.Encoding.GetEncoding("shift_jis"));
            Assert.Equal("id,y,age,income,sex,area", samp[0]);
            Assert.Equal(samp[0], test[0]);
            // 41 lines are the header plus 40 rows; test_data has the header plus 20 rows.
            Assert.Equal(41, samp.Length);
            Assert.Equal(21, test.Length);
            Assert.Equal("sex,性別,M,男性", label[4]);
            Assert.All(label, l => Assert.Equal(4, l.Split(',').Length));
            Assert.Equal("samp_data.csv, test_data.csv, samp_label_fmt.csv 等は存在します", T.Get<TextBox>(f, "sample").Text);
            f.Close();
        }

        [Fact]
        public void Macro_folder_typed_then_create_hands_the_licence_code_on_unchanged()
        {
            string root = T.Root();
            string mac = Path.Combine(root, "mac");
            Directory.CreateDirectory(mac);
            var f = Open();
            T.Click(f, "direct_input");
            T.Get<TextBox>(f, "SASMACR").Text = mac;
            // button3 takes the typed macro folder; since no catalog exists there yet, USEMACR
            // asks for the create/update button, which is now visible.
            T.Click(f, "button3");
            Assert.Equal("マクロ作成・更新ボタンを押してください", T.Get<TextBox>(f, "USEMACR").Text);
            Assert.True(T.Get<Button>(f, "create_SASMACR_btn").Visible);
            T.Get<TextBox>(f, "passcode").Text = "AB12-CD34";
            string caption = null;
            // The one dialog is closed without a DialogResult, after its caption is noted.
            T.Answering(() => T.Click(f, "create_SASMACR_btn"), (Action<Form>)(m => { caption = m.Text; m.Close(); }));
            string pgm = File.ReadAllText(Path.Combine(root, "pgm.sas"));
            // The form writes the libname and options lines together, joined by CRLF, into pgm.sas
            // under the root.
            Assert.Contains("libname mstore1 \"" + mac + "\";\r\noptions mstored sasmstore=mstore1;", pgm);
            Assert.Contains("%let passcode=AB12-CD34;", pgm);
            // the stand-in compiles nothing: no catalog, so the macro catalog stays to be made
            Assert.Equal("エラー", caption);
            Assert.Equal("マクロ作成・更新ボタンを押してください", T.Get<TextBox>(f, "USEMACR").Text);
            f.Close();
        }

        [Fact]
        public void Reset_clears_the_settings()
        {
            T.Root();
            var f = Open();
            // Before the reset, the box shows the stub location that T.Root put in Settings.
            Assert.Equal(T.Stub, T.Get<TextBox>(f, "exe_loc").Text);
            // "Yes" confirms the reset question.
            T.Answering(() => T.Click(f, "reset_allparm_btn"), "Yes");
            foreach (string box in new[] { "rootdir", "datadir", "exe_loc", "SASMACR", "USEMACR" })
                Assert.Equal("まだ設定されていません", T.Get<TextBox>(f, box).Text);
            Assert.False(T.Get<Button>(f, "exe_loc_btn").Enabled);
            Assert.False(T.Get<Button>(f, "sample_btn").Enabled);
            var set = Settings.Default;
            // parmsetdir returns to the not-set text as well, even though T.Root had pointed it at
            // root\parmset.
            Assert.Equal(new[] { "まだ設定されていません", "まだ設定されていません", "まだ設定されていません", "まだ設定されていません" },
                new[] { set.rootfolder, set.parmsetdir, set.exefile, set.SASMACRFILE });
            f.Close();
        }
    }
}
