/*
 * Runs MainForm end to end inside a throwaway working folder: the constructor creates temp, undo
 * and string under a fresh temp directory and makes it current, and Dispose switches back and
 * deletes it. Tests make frames with ImageMagick's convert, fill the form through ShowForm, and
 * click buttons with PerformClick. They then pump messages until the form hides, or close dialogs
 * from a timer. Results are checked through frame bytes in temp and undo, the generated batch file
 * and String.dat, which the first test reaches by a path relative to the current directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace String
{
    // MainForm を本体と同じように動かすテスト。
    // カレントディレクトリと MainForm の static な設定を共有するので、一つのクラスに置いて順に実行する。
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Font path typed into cmbFontFile by ShowForm; it must exist on the machine running the
        /// tests for the annotate step to work.
        /// </summary>
        const string font = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";
        /// <summary>
        /// Captured during field initialisation, before the constructor changes the current
        /// directory, so Dispose can restore it.
        /// </summary>
        readonly string olddir = Directory.GetCurrentDirectory();
        readonly string workdir;

        public MainFormTests()
        {
            // 作業フォルダ（temp、undo、string）を作ってカレントディレクトリにする
            workdir = Path.Combine(Path.GetTempPath(), "String.Tests." + Guid.NewGuid().ToString("N"));
            foreach (string dir in new[] { "temp", "undo", "string" })
            {
                Directory.CreateDirectory(Path.Combine(workdir, dir));
            }
            // Set only after the three folders exist, so MainForm sees them as soon as it starts.
            Directory.SetCurrentDirectory(workdir);
        }

        public void Dispose()
        {
            // The working folder is left before the recursive delete, since a process's current
            // directory may not be removable.
            Directory.SetCurrentDirectory(olddir);
            Directory.Delete(workdir, true);
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too; Single throws on zero or several matches and the
            // cast throws on a wrong control type, so a renamed control fails loudly.
            return (T)form.Controls.Find(name, true).Single();
        }

        // フォームが閉じるまでメッセージを処理する
        static void WaitClosed(Form form)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Stops when the form hides or after 60 seconds; DoEvents lets the clicked handler's
            // queued messages run, and Sleep keeps the loop from spinning.
            while (form.Visible && sw.Elapsed < TimeSpan.FromSeconds(60))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.False(form.Visible, "フォームが閉じない");
        }

        // 紺色のフレーム 000000.jpg … を temp に作る
        void MakeFrames(int count)
        {
            for (int pos = 0; pos < count; pos++)
            {
                // Position 0 gives 000000.jpg and 12 gives 000012.jpg, the six-digit names the
                // form works on.
                string file = Path.Combine(workdir, "temp", pos.ToString("000000") + ".jpg");
                // Draws a plain 64x48 navy image; convert must be on PATH, since it is started
                // directly without the shell.
                Process convert = Process.Start(new ProcessStartInfo("convert", "-size 64x48 xc:navy " + file) { UseShellExecute = false });
                convert.WaitForExit();
                Assert.Equal(0, convert.ExitCode);
            }
        }

        // メッセージボックスを閉じながら action を実行し、閉じた数を返す
        static int CloseMessages(Action action)
        {
            int messages = 0;
            // A Windows Forms timer ticks on the UI thread, so it still fires while a modal box
            // runs its own message loop inside action; every open form other than MainForm is
            // counted and closed each 100 ms.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form shown in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToList())
                {
                    messages++;
                    shown.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return messages;
        }

        byte[] Frame(string dir, int pos)
        {
            return File.ReadAllBytes(Path.Combine(workdir, dir, pos.ToString("000000") + ".jpg"));
        }

        // 文字列と ImageMagick のコマンドを入れたフォームを開く
        static MainForm ShowForm(string disp)
        {
            // Uses bare mogrify instead of the default magick mogrify, with size 20.
            MainForm form = new MainForm();
            form.Show();
            Find<ComboBox>(form, "cmbConvert").Text = "mogrify";
            Find<ComboBox>(form, "cmbFontFile").Text = font;
            Find<TextBox>(form, "txtFontSize").Text = "20";
            Find<TextBox>(form, "txtDisp").Text = disp;
            return form;
        }

        [Fact]
        public void Start_WritesDefaults_AndShowsSavedSettings()
        {
            // The fresh folder has no String.dat, so showing the form must write the defaults:
            // size 12, magick mogrify and rad0.
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.Contains("<FontSize>12</FontSize>", File.ReadAllText("String.dat"));
                Assert.Equal("12", Find<TextBox>(form, "txtFontSize").Text);
                Assert.Equal("magick mogrify", Find<ComboBox>(form, "cmbConvert").Text);
                Assert.True(Find<RadioButton>(form, "rad0").Checked);
            }

            // Settings written by hand must come back in the controls; FrameMode 1 selects rad1.
            File.WriteAllText("String.dat", "<String><Disp>字幕</Disp><FontSize>30</FontSize>"
                + "<Start>5</Start><End>9</End><FrameMode>1</FrameMode><Convert>mogrify</Convert></String>");
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.Equal("字幕", Find<TextBox>(form, "txtDisp").Text);
                Assert.Equal("30", Find<TextBox>(form, "txtFontSize").Text);
                Assert.Equal("9", Find<TextBox>(form, "txtEnd").Text);
                Assert.True(Find<RadioButton>(form, "rad1").Checked);
                Assert.Equal("mogrify", Find<ComboBox>(form, "cmbConvert").Text);
            }
        }

        [Fact]
        public void Undo_RestoresFramesFromUndo()
        {
            // Plain text stands in for images because undo only has to copy the file back; the
            // form is expected to close itself after the copy.
            File.WriteAllText(Path.Combine(workdir, "temp", "000000.jpg"), "after");
            File.WriteAllText(Path.Combine(workdir, "undo", "000000.jpg"), "before");
            MainForm form = new MainForm();
            form.Show();
            Find<Button>(form, "cmdUndo").PerformClick();
            WaitClosed(form);
            Assert.Equal("before", File.ReadAllText(Path.Combine(workdir, "temp", "000000.jpg")));
        }

        [Fact]
        public void String_AllFrames_AnnotatesEveryFrame()
        {
            MakeFrames(2);
            byte[][] before = { Frame("temp", 0), Frame("temp", 1) };
            // " と % と末尾の \ は cmd 向けに引用される
            MainForm form = ShowForm("Say \"100%\" \\");
            Find<RadioButton>(form, "rad0").Checked = true;
            Find<Button>(form, "cmdString").PerformClick();
            WaitClosed(form);

            string bat = File.ReadAllText(Path.Combine(workdir, "temp", "image_string.bat"), Encoding.GetEncoding("shift_jis"));
            Assert.Contains(" -annotate 0 \"Say \"\"100%%\"\" \\\\\" ", bat);
            for (int pos = 0; pos < 2; pos++)
            {
                // Every frame must be changed in temp, while undo keeps the bytes from before the
                // run.
                Assert.NotEqual(before[pos], Frame("temp", pos));
                Assert.Equal(before[pos], Frame("undo", pos));
            }
            // String.dat keeps the raw text, not the batch-escaped form.
            string dat = File.ReadAllText(Path.Combine(workdir, "String.dat"));
            Assert.Contains("<Disp>Say \"100%\" \\</Disp>", dat);
            Assert.Contains("<Convert>mogrify</Convert>", dat);
        }

        [Fact]
        public void String_Range_AnnotatesOnlyStartToEnd()
        {
            MakeFrames(4);
            byte[][] before = Enumerable.Range(0, 4).Select(pos => Frame("temp", pos)).ToArray();
            // 初回で undo、string がまだない
            Directory.Delete(Path.Combine(workdir, "undo"));
            Directory.Delete(Path.Combine(workdir, "string"));
            MainForm form = ShowForm("Range");
            Find<RadioButton>(form, "rad1").Checked = true;
            Find<TextBox>(form, "txtStart").Text = "1";
            Find<TextBox>(form, "txtEnd").Text = "2";
            Find<Button>(form, "cmdString").PerformClick();
            WaitClosed(form);

            // The range is inclusive: with start 1 and end 2, frames 1 and 2 change and frames 0
            // and 3 stay as they were.
            Assert.Equal(before[0], Frame("temp", 0));
            Assert.NotEqual(before[1], Frame("temp", 1));
            Assert.NotEqual(before[2], Frame("temp", 2));
            Assert.Equal(before[3], Frame("temp", 3));
            Assert.Equal(before[1], Frame("undo", 1));
        }

        [Fact]
        public void String_RangeWithoutStartOrEnd_IsRefusedWithMessage()
        {
            File.WriteAllText(Path.Combine(workdir, "temp", "000000.jpg"), "after");
            File.WriteAllText(Path.Combine(workdir, "undo", "000000.jpg"), "before");
            MainForm form = ShowForm("Range");
            Find<RadioButton>(form, "rad1").Checked = true;
            // 開始フレーム、終了フレームを空に、または数字でなくしてクリックする
            int messages = CloseMessages(() =>
            {
                Find<TextBox>(form, "txtStart").Text = "";
                Find<Button>(form, "cmdString").PerformClick();
                Find<TextBox>(form, "txtStart").Text = "1";
                Find<TextBox>(form, "txtEnd").Text = "";
                Find<Button>(form, "cmdString").PerformClick();
                Find<TextBox>(form, "txtEnd").Text = "x";
                Find<Button>(form, "cmdString").PerformClick();
            });

            Assert.Equal(3, messages);
            // No work starts: the status stays empty, no batch is written, undo is untouched and
            // the form stays open, so it is closed here.
            Assert.Equal("", Find<Label>(form, "lblStatus").Text);
            Assert.False(File.Exists(Path.Combine(workdir, "string", "image_string.bat")));
            // 退避フォルダは前回のまま
            Assert.Equal("before", File.ReadAllText(Path.Combine(workdir, "undo", "000000.jpg")));
            Assert.True(form.Visible);
            form.Close();
        }

        [Fact]
        public void String_BatchCannotBeWritten_IsReported()
        {
            // image_string.bat と同じ名前のフォルダがあると、バッチファイルを書けない
            Directory.CreateDirectory(Path.Combine(workdir, "temp", "image_string.bat"));
            // A folder with the batch file's name sits in both temp and string, so writing fails
            // wherever each mode puts the batch.
            Directory.CreateDirectory(Path.Combine(workdir, "string", "image_string.bat"));
            MainForm form = ShowForm("Fail");
            foreach (string rad in new[] { "rad0", "rad1" })
            {
                Find<RadioButton>(form, rad).Checked = true;
                // Each mode must show exactly one message and set the failure status.
                Assert.Equal(1, CloseMessages(() => Find<Button>(form, "cmdString").PerformClick()));
                Assert.Equal("連続画像への文字列の追加に失敗しました", Find<Label>(form, "lblStatus").Text);
            }
            Assert.True(form.Visible);
            form.Close();
        }
    }
}
