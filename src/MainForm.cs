/*
 * Adds a text caption to a numbered sequence of JPEG frames by writing an ImageMagick command into
 * a batch file and running it through cmd. Settings live in static fields: loadString fills them
 * from String.dat or defaults, MainForm_Load shows them, cmdString_Click reads the controls back,
 * and saveString writes them out. Before each run the frames in the temp folder are copied to the
 * undo folder, which cmdUndo_Click copies back. In range mode the chosen frames are edited in a
 * separate string folder and copied into temp by p_Exited once the command ends.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace String
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Base folder for String.dat and the temp, undo and string folders; it must be set before
        /// loadString or saveString build paths from it.
        /// </summary>
        static string curdir;
        static string strDisp;
        static string strGravity;
        static string strFontFile;
        static string strFontSize;
        static string strFontColor;
        static string strBackColor;
        static string strStart;
        static string strEnd;
        /// <summary>
        /// 0 captions every frame in temp, 1 only the frames from strStart to strEnd; set by the
        /// radio button handlers and stored as FrameMode.
        /// </summary>
        static int iFrameMode;
        static string strconvert;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captures the working directory first, because loadString and every later path depend on
        /// curdir, then copies the loaded fields into the controls.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // 実行パスの取得
            curdir = Directory.GetCurrentDirectory();

            // 文字列設定の読み込み
            loadString();

            // 文字列設定を表示
            txtDisp.Text = strDisp;
            cmbGravity.Text = strGravity;
            cmbFontFile.Text = strFontFile;
            txtFontSize.Text = strFontSize;
            cmbFontColor.Text = strFontColor;
            cmbBackColor.Text = strBackColor;

            txtStart.Text = strStart;
            txtEnd.Text = strEnd;

            if (iFrameMode == 0)
            {
                rad0.Checked = true;
            }
            else
            {
                rad1.Checked = true;
            }

            // A settings file without a Convert element leaves strconvert null, and an empty
            // element leaves it empty; both fall back to the magick mogrify command.
            if (strconvert == null)
            {
                strconvert = "magick mogrify";
            }
            if (strconvert.Equals(""))
            {
                strconvert = "magick mogrify";
            }
            cmbConvert.Text = strconvert;
        }

        // 文字列設定の保存
        public static void saveString()
        {
            // Rewrites String.dat from the static fields as one String element with a child per
            // setting, replacing any earlier file; loadString reads the same element names back.
            string xmlfname = Path.Combine(curdir, "String.dat");

            XmlTextWriter xw = new XmlTextWriter(xmlfname, new System.Text.UTF8Encoding());
            xw.Formatting = Formatting.Indented;
            xw.WriteStartElement("String");
            // 表示テキストを保存
            xw.WriteElementString("Disp", strDisp);
            // 文字の配置を保存
            xw.WriteElementString("Gravity", strGravity);
            // フォントファイル
            xw.WriteElementString("FontFile", strFontFile);
            // フォントサイズ
            xw.WriteElementString("FontSize", strFontSize);
            // 文字の色
            xw.WriteElementString("FontColor", strFontColor);
            // 文字の背景色
            xw.WriteElementString("BackColor", strBackColor);

            // 開始フレーム
            xw.WriteElementString("Start", strStart);
            // 終了フレーム
            xw.WriteElementString("End", strEnd);
            // 文字挿入フレーム指定モード
            xw.WriteElementString("FrameMode", iFrameMode.ToString());

            // ImageMagickコマンド名
            xw.WriteElementString("Convert", strconvert);

            xw.WriteEndElement();
            xw.Close();
        }

        // 文字列設定の読み込み
        public static void loadString()
        {
            // Fills the static fields from String.dat when it exists, otherwise sets defaults and
            // saves them at once so the file exists at the next start.
            string xmlfname = Path.Combine(curdir, "String.dat");

            if (File.Exists(xmlfname))
            {
                // XMLファイルを読む
                XmlTextReader xr = new XmlTextReader(xmlfname);

                while (xr.Read())
                {
                    // Each node is matched by local name, so element order in the file does not
                    // matter; an absent element leaves its field as it was.
                    switch (xr.LocalName)
                    {
                        // 表示テキスト
                        case "Disp":
                            strDisp = xr.ReadString();
                            break;
                        // 文字の配置
                        case "Gravity":
                            strGravity = xr.ReadString();
                            break;
                        // フォントファイル名
                        case "FontFile":
                            strFontFile = xr.ReadString();
                            break;
                        // フォントサイズ
                        case "FontSize":
                            strFontSize = xr.ReadString();
                            break;
                        // 文字の色
                        case "FontColor":
                            strFontColor = xr.ReadString();
                            break;
                        // 背景色
                        case "BackColor":
                            strBackColor = xr.ReadString();
                            break;
                        // 開始フレーム
                        case "Start":
                            strStart = xr.ReadString();
                            break;
                        // 終了フレーム
                        case "End":
                            strEnd = xr.ReadString();
                            break;

                        case "FrameMode":
                            // FrameMode has to hold integer text such as 0 or 1; int.Parse throws
                            // on anything else, and the exception leaves loadString.
                            iFrameMode = int.Parse(xr.ReadString());
                            break;

                        // ImageMagickコマンド名
                        case "Convert":
                            strconvert = xr.ReadString();
                            break;

                    }
                }
                xr.Close();
            }
            else
            {
                // Defaults: an empty caption, bottom-centre placement, 12-point white text with no
                // background, frames 0 to 100 and whole-sequence mode.
                strDisp = "";
                strGravity = "south";
                strFontFile = "c:\\windows\\fonts\\meiryo.ttc";
                strFontSize = "12";
                strFontColor = "white";
                strBackColor = "none";
                strStart = "0";
                strEnd = "100";
                iFrameMode = 0;
                strconvert = "magick mogrify";

                saveString();
            }
        }

        // バッチファイルに書く引数を引用符で囲む
        private static string quoteArg(string arg)
        {
            // Wraps a value in double quotes for the batch line: null becomes an empty quoted
            // argument, trailing backslashes are doubled so they do not escape the closing quote,
            // percent signs are doubled so cmd does not expand them, and embedded quotes are
            // doubled.
            if (arg == null)
            {
                arg = "";
            }
            // Example: for C:\fonts\ the count is 1, giving C:\fonts\\ and the returned text
            // "C:\fonts\\"; 50% is returned as "50%%".
            int trailing = arg.Length - arg.TrimEnd('\\').Length;
            arg = arg + new string('\\', trailing);
            return "\"" + arg.Replace("%", "%%").Replace("\"", "\"\"") + "\"";
        }

        private void cmdString_Click(object sender, EventArgs e)
        {
            string savedir;
            string targetdir;

            // The controls are copied into the static fields here so both the batch line and the
            // final saveString use what is on screen.
            strconvert = cmbConvert.Text;
            strDisp = txtDisp.Text;
            strGravity = cmbGravity.Text;
            strFontFile = cmbFontFile.Text;
            strFontSize = txtFontSize.Text;
            strFontColor = cmbFontColor.Text;
            strBackColor = cmbBackColor.Text;

            // 画像番号の取得
            int istart = 0;
            int iend = 100;

            // Only range mode reads and checks the frame boxes, and each failed check returns
            // before any folder is touched; in whole-sequence mode strStart and strEnd keep their
            // loaded values and are saved unchanged.
            if (iFrameMode == 1)
            {
                // 開始フレーム、終了フレームの取得
                strStart = txtStart.Text;
                strEnd = txtEnd.Text;
                // 開始フレームの指定がない場合
                if (strStart.Equals(""))
                {
                    MessageBox.Show("開始フレームを入力してください");
                    return;
                }
                // 終了フレームの指定がない場合
                if (strEnd.Equals(""))
                {
                    MessageBox.Show("終了フレームを入力してください");
                    return;
                }

                // フレーム番号のセット
                if (int.TryParse(strStart, out istart) == false || int.TryParse(strEnd, out iend) == false)
                {
                    MessageBox.Show("開始フレーム、終了フレームには数字を入力してください");
                    return;
                }
            }

            // 修正前のデータの退避
            targetdir = Path.Combine(curdir, "temp");
            // The undo folder is cleared of JPEGs and then receives a copy of temp, so it holds
            // the frames as they were before this run.
            savedir = Path.Combine(curdir, "undo");
            // 退避フォルダ内のjpgを削除
            DeleteJpgFiles(savedir);
            // 退避
            CopyDirectory(targetdir, savedir);

            lblStatus.Text = "連続画像に文字列を追加しています。しばらくお待ちください…";

            // 要文字列モードの場合、実作業フォルダ内の作業ファイルをstringフォルダにコピー
            if (iFrameMode == 1)
            {
                string orgfile;
                string tmpfile;

                // The string folder is cleared first so only frames of this range are captioned,
                // since the command targets every matching file in it.
                string workdir = Path.Combine(curdir, "string");
                // 要文字列フォルダ内を一度削除
                DeleteJpgFiles(workdir);

                // The range is inclusive and names use six digits: start 5 and end 7 copy
                // 000005.jpg, 000006.jpg and 000007.jpg. An absent frame makes File.Copy throw and
                // the empty catch skips it; a start above the end copies nothing.
                for (int pos = istart; pos <= iend; pos++)
                {
                    orgfile = Path.Combine(curdir, "temp", pos.ToString("000000") + ".jpg");
                    tmpfile = Path.Combine(curdir, "string", pos.ToString("000000") + ".jpg");
                    try
                    {
                        File.Copy(orgfile, tmpfile);
                    }
                    catch
                    {
                    }
                }

                string dirname = Path.Combine(curdir, "string");

                // ImageMagickコマンド呼び出しバッチファイル名取得
                string batfile = Path.Combine(dirname, "image_string.bat");

                // ImageMagickの文字追加用のファイル作成
                try
                {
                    // The batch file is written in Shift_JIS, replacing any earlier one, and
                    // closed before cmd runs it.
                    StreamWriter sw = new StreamWriter(batfile, false, System.Text.Encoding.GetEncoding("shift_jis"));
                    // ImageMagick実行
                    string bat;
                    // strconvert goes in unquoted because it may be two words, such as magick
                    // mogrify. mogrify edits files in place, and 0*.jpg matches names starting
                    // with 0, such as 000123.jpg, in the working directory.
                    bat = strconvert + " -font " + quoteArg(strFontFile) 
                        + " -pointsize " + quoteArg(strFontSize) 
                        + " -gravity " + quoteArg(strGravity) 
                        + " -annotate 0 " + quoteArg(strDisp) 
                        + " -undercolor " + quoteArg(strBackColor) 
                        + " -fill " + quoteArg(strFontColor) 
                        + " 0*.jpg";

                    sw.Write(bat);
                    sw.Close();
                    Process process = new Process();
                    process.StartInfo.FileName = "cmd";
                    // cmd /c runs the batch file and exits; quoting the path allows spaces in
                    // curdir.
                    process.StartInfo.Arguments = "/c \"" + batfile + "\"";
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.WorkingDirectory = dirname;
                    // SynchronizingObject makes Exited run on the form's UI thread, so p_Exited
                    // can update lblStatus and close the form; EnableRaisingEvents is needed for
                    // Exited to be raised at all.
                    process.SynchronizingObject = this; //←注意
                    process.Exited += new EventHandler(p_Exited);
                    process.EnableRaisingEvents = true;
                    process.Start();
                }
                catch (Exception ex)
                {
                    lblStatus.Text = "連続画像への文字列の追加に失敗しました";
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {

                // Whole-sequence mode runs the same command directly in temp, so every frame there
                // whose name starts with 0 is edited in place.
                string dirname = Path.Combine(curdir, "temp");

                // ImageMagickコマンド呼び出しバッチファイル名取得
                string batfile = Path.Combine(dirname, "image_string.bat");

                // ImageMagickの文字追加用のファイル作成
                try
                {
                    StreamWriter sw = new StreamWriter(batfile, false, System.Text.Encoding.GetEncoding("shift_jis"));
                    // ImageMagick実行
                    string bat;
                    bat = strconvert + " -font " + quoteArg(strFontFile) 
                        + " -pointsize " + quoteArg(strFontSize) 
                        + " -gravity " + quoteArg(strGravity) 
                        + " -annotate 0 " + quoteArg(strDisp) 
                        + " -undercolor " + quoteArg(strBackColor) 
                        + " -fill " + quoteArg(strFontColor) 
                        + " 0*.jpg";

                    sw.Write(bat);
                    sw.Close();
                    Process process = new Process();
                    process.StartInfo.FileName = "cmd";
                    process.StartInfo.Arguments = "/c \"" + batfile + "\"";
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.WorkingDirectory = dirname;
                    process.SynchronizingObject = this; //←注意
                    process.Exited += new EventHandler(p_Exited);
                    process.EnableRaisingEvents = true;
                    process.Start();
                }
                catch (Exception ex)
                {
                    lblStatus.Text = "連続画像への文字列の追加に失敗しました";
                    MessageBox.Show(ex.Message);
                }
            }
            // Start does not wait, so this save runs while ImageMagick may still be working, and
            // also after a failure reported above.
            saveString();
        }

        /// <summary>
        /// Runs on the UI thread once cmd exits. In range mode every file in string, the batch file
        /// included, is copied over the same-named file in temp; frames outside the range stay as
        /// they were.
        /// </summary>
        private void p_Exited(object sender, System.EventArgs e)
        {
            // 要文字列モードの場合、stringフォルダ内の作業ファイルを実作業フォルダにコピー
            if (iFrameMode == 1)
            {
                string srcdir = Path.Combine(curdir, "string");
                string targetdir = Path.Combine(curdir, "temp");
                CopyDirectory(srcdir, targetdir);
            }

            // Close ends the application, because this is the form passed to Application.Run.
            lblStatus.Text = "連続画像への文字列の追加が完了しました";
            // 終了する
            this.Close();
        }

        /// <summary>
        /// Copies the undo folder back over temp, overwriting files of the same name; files present
        /// only in temp are kept, and the form then closes.
        /// </summary>
        private void cmdUndo_Click(object sender, EventArgs e)
        {
            string savedir;
            string targetdir;

            lblStatus.Text = "ファイルを元に戻しています";

            // 退避フォルダと実作業フォルダ
            targetdir = Path.Combine(curdir, "temp");
            savedir = Path.Combine(curdir, "undo");
            // 退避から復活
            CopyDirectory(savedir, targetdir);

            lblStatus.Text = "ファイルを元に戻しました";
            // 終了する
            this.Close();
        }

        /// <summary>
        /// Creates the folder when absent, so callers can clear a folder that does not exist yet,
        /// then deletes its top-level JPEGs; a file that cannot be deleted is skipped without
        /// notice.
        /// </summary>
        public static void DeleteJpgFiles(string strdir)
        {
            // フォルダがなければ作成する
            Directory.CreateDirectory(strdir);
            // jpgファイル
            foreach (string file in Directory.GetFiles(strdir, "*.jpg"))
            {
                try
                {
                    File.Delete(file);
                }
                catch
                {
                }
            }
        }

        // ディレクトリのコピー
        public static void CopyDirectory(string sourceDirName, string destDirName)
        {
            // コピー先のディレクトリがなければ作成する
            if (Directory.Exists(destDirName) == false)
            {
                Directory.CreateDirectory(destDirName);
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }

            // A trailing separator lets file names be appended by plain concatenation below.
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
            {
                destDirName = destDirName + Path.DirectorySeparatorChar;
            }

            string[] files = Directory.GetFiles(sourceDirName);
            foreach (string file in files)
            {
                try
                {
                    // Existing files are overwritten; a failed copy is shown in a message box and
                    // the loop goes on with the next file.
                    File.Copy(file, destDirName + Path.GetFileName(file), true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            string[] dirs = Directory.GetDirectories(sourceDirName);
            foreach (string dir in dirs)
            {
                // 再帰を使用する
                try
                {
                    // Subfolders are copied recursively under the same name; file copy failures
                    // inside them still show their messages, while other exceptions from the
                    // recursive call are swallowed.
                    CopyDirectory(dir, destDirName + Path.GetFileName(dir));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets whole-sequence mode when this button's CheckedChanged is raised; the value reaches
        /// String.dat through cmdString_Click.
        /// </summary>
        private void rad0_CheckedChanged(object sender, EventArgs e)
        {
            iFrameMode = 0;
        }

        /// <summary>
        /// Sets range mode, which makes cmdString_Click read and check the start and end frame
        /// boxes.
        /// </summary>
        private void rad1_CheckedChanged(object sender, EventArgs e)
        {
            iFrameMode = 1;
        }

    }
}
