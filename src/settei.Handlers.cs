/*
 * Handles the settings screen's buttons for the macro catalog, the program file and the sample
 * data, saving each choice to application settings as it is made. The catalog path comes from a
 * picked file, from a sasmacr file found in a typed folder, or from compiling the macro sources
 * with an external batch; each way stores it in SASMACRFILE and saves. The catalog build button
 * and the passcode show only when the root folder and the program file both exist. Closing the
 * form saves all settings again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class settei : System.Windows.Forms.Form
    {
        // 直接入力された exe ファイルを、ファイル選択ダイアログで選んだものとして exe_loc_btn_Click に渡す
        private bool exe_loc_typed = false;

        private void SASMACR_btn_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(SASMACR.Text))
            {
                openFileDialog2.InitialDirectory = SASMACR.Text;
            }
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                // The picked file becomes the catalog in use, and its folder becomes the macro
                // folder.
                SASMACR.Text = Path.GetDirectoryName(openFileDialog2.FileName);
                USEMACR.Text = openFileDialog2.FileName;
                Properties.Settings.Default.SASMACRFILE = USEMACR.Text;
                Properties.Settings.Default.Save();
                SASMACR.BackColor = Color.White;
                USEMACR.BackColor = Color.White;
                // The chained assignment gives all four controls the same visibility from one
                // check.
                create_SASMACR_btn.Visible = label30.Visible = passcode.Visible = label4.Visible = Directory.Exists(rootdir.Text) && File.Exists(exe_loc.Text);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // A typed path is checked first; an unknown file restores the saved path and stops.
            if (!File.Exists(exe_loc.Text))
            {
                MessageBox.Show(String.Format("存在しないファイル {0} です", exe_loc.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                exe_loc.Text = Properties.Settings.Default.exefile;
                return;
            }
            // The typed name goes into the dialog's file name and the box reverts to the saved
            // path before the call; exe_loc_typed is true only for the length of that call.
            openFileDialog1.FileName = exe_loc.Text;
            exe_loc.Text = Properties.Settings.Default.exefile;
            exe_loc_typed = true;
            exe_loc_btn_Click(sender, e);
            exe_loc_typed = false;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(SASMACR.Text))
            {
                MessageBox.Show(String.Format("存在しないフォルダ {0} です", SASMACR.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Falls back to the saved catalog's folder, or to a not-set message when that file
                // no longer exists.
                SASMACR.Text = File.Exists(Properties.Settings.Default.SASMACRFILE) ? Path.GetDirectoryName(Properties.Settings.Default.SASMACRFILE) : "まだ設定されていません";
                return;
            }
            // The catalog is looked for as sasmacr plus the catalogtype suffix in the typed
            // folder; when it is absent, the user is asked to build it.
            string catalog = SASMACR.Text + @"\sasmacr" + Properties.Settings.Default.catalogtype;
            if (File.Exists(catalog))
            {
                USEMACR.Text = catalog;
                Properties.Settings.Default.SASMACRFILE = catalog;
                Properties.Settings.Default.Save();
            }
            else
            {
                USEMACR.Text = "マクロ作成・更新ボタンを押してください";
            }
            SASMACR.BackColor = Color.White;
            // Yellow is keyed to the exact prompt text set just above, so that text must match in
            // both places.
            USEMACR.BackColor = USEMACR.Text != "マクロ作成・更新ボタンを押してください" ? Color.White : Color.Yellow;
            create_SASMACR_btn.Visible = label30.Visible = passcode.Visible = label4.Visible = Directory.Exists(rootdir.Text) && File.Exists(exe_loc.Text);
        }

        private void sample_btn_Click(object sender, EventArgs e)
        {
            // サンプルデータ: 目的変数 y (0/1) と説明変数 age, income (数値), sex, area (文字) の 60 件を、サンプル 40 件とテスト 20 件に分けたもの
            string[] samp_data = {
                "id,y,age,income,sex,area",
                "1,1,40,390,F,C", "2,1,54,320,F,C", "3,1,52,470,M,A", "4,0,24,500,M,C", "5,0,56,350,M,C",
                "6,0,23,930,F,A", "7,1,22,910,M,B", "8,0,54,350,F,C", "9,1,31,330,M,B", "10,1,65,280,M,C",
                "11,1,63,880,F,B", "12,1,49,660,F,A", "13,1,64,1190,M,A", "14,1,53,830,F,C", "15,0,58,290,M,C",
                "16,1,68,630,M,B", "17,0,62,290,F,B", "18,1,58,830,F,A", "19,0,37,800,M,A", "20,1,39,1020,F,B",
                "21,1,62,640,M,B", "22,1,59,340,F,A", "23,0,38,360,M,B", "24,0,51,300,M,B", "25,0,37,370,F,C",
                "26,1,46,650,F,A", "27,0,31,390,M,C", "28,1,51,950,M,B", "29,0,29,730,F,C", "30,0,28,1080,M,B",
                "31,1,69,1070,F,B", "32,1,26,810,F,A", "33,1,33,760,M,A", "34,0,23,330,M,C", "35,0,26,660,M,A",
                "36,1,59,680,M,C", "37,1,42,970,F,B", "38,1,51,790,F,B", "39,0,29,330,F,C", "40,0,64,400,M,A" };
            string[] test_data = {
                "id,y,age,income,sex,area",
                "41,0,53,660,M,C", "42,0,21,1170,F,C", "43,1,64,530,F,A", "44,1,34,880,F,C", "45,0,68,440,M,B",
                "46,0,34,450,F,B", "47,1,21,550,F,B", "48,0,58,640,F,C", "49,1,43,300,M,A", "50,0,32,630,M,B",
                "51,1,59,200,F,C", "52,0,61,300,M,B", "53,1,68,450,F,A", "54,1,60,620,M,C", "55,1,45,1150,M,C",
                "56,0,28,230,M,C", "57,0,61,380,F,C", "58,1,29,900,M,A", "59,1,66,1030,M,C", "60,1,28,750,M,A" };
            // ラベル定義ファイル (format_def の 4 項目形式: 変数名, 変数ラベル, カテゴリ, カテゴリラベル)
            string[] samp_label_fmt = {
                "id,顧客番号,,", "y,購入フラグ,,", "age,年齢,,", "income,年収(万円),,",
                "sex,性別,M,男性", ",,F,女性",
                "area,地域,A,都市部", ",,B,郊外", ",,C,地方" };

            // The three files go to the sample folder under rootdir in Shift-JIS, replacing any
            // earlier copies.
            Directory.CreateDirectory(rootdir.Text + @"\sample");
            File.WriteAllLines(rootdir.Text + @"\sample\samp_data.csv", samp_data, Encoding.GetEncoding("shift_jis"));
            File.WriteAllLines(rootdir.Text + @"\sample\test_data.csv", test_data, Encoding.GetEncoding("shift_jis"));
            File.WriteAllLines(rootdir.Text + @"\sample\samp_label_fmt.csv", samp_label_fmt, Encoding.GetEncoding("shift_jis"));
            sample.Text = "samp_data.csv, test_data.csv, samp_label_fmt.csv 等は存在します";
            sample_data_btn.Visible = true;
            MessageBox.Show(String.Format("{0} に samp_data.csv, test_data.csv, samp_label_fmt.csv を作成しました", sampledir.Text), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void create_SASMACR_btn_Click(object sender, EventArgs e)
        {
            // マクロ保存ディレクトリにあるマクロのソースを、そのディレクトリのマクロカタログにコンパイルする (ライセンスコードはそのまま渡す)
            string catalog = SASMACR.Text + @"\sasmacr" + Properties.Settings.Default.catalogtype;
            // The program points the stored macro library at the macro folder, sets passcode and
            // includes every .sas file in that folder.
            string program = String.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", SASMACR.Text) +
                "%let passcode=" + passcode.Text + ";\r\n" +
                String.Format("filename macsrc \"{0}\\*.sas\";\r\n%inc macsrc;\r\n", SASMACR.Text);
            // The program file is written and closed before the batch starts.
            StreamWriter sw = new StreamWriter(pgm_sas.Text);
            sw.WriteLine(program);
            sw.Close();
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = submit_bat.Text;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                p.BeginOutputReadLine();
                // WaitForExit holds the screen until the batch ends; the redirected output is read
                // asynchronously, which keeps its pipe drained.
                p.WaitForExit();
            }
            catch
            {
            }
            // The result is judged only by whether the catalog file exists afterwards, so a batch
            // that cannot start also ends in the error message.
            if (File.Exists(catalog))
            {
                USEMACR.Text = catalog;
                USEMACR.BackColor = Color.White;
                Properties.Settings.Default.SASMACRFILE = catalog;
                Properties.Settings.Default.Save();
                MessageBox.Show(String.Format("マクロカタログ {0} を作成・更新しました", catalog), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(String.Format("マクロカタログ {0} を作成できませんでした", catalog), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void settei1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves every setting changed since the last save when the form closes.
            Properties.Settings.Default.Save();
        }
    }
}
