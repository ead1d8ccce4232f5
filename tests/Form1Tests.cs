/*
 * Tests that drive Form1 through its controls and check the tab-separated output it writes. Each
 * test writes a grep-style input file to its own temp folder, has the form convert it, then reads
 * back the "(4Excel)" file beside it. One test starts the program's entry point with the path as
 * its argument and clicks the convert button once the message loop is idle. The other builds the
 * form itself and fills in the input and output paths. The asserts read the key on row 1, column
 * titles on row 4 and results from row 5.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace grepfmt.Tests
{
    // Windows Forms の状態を共有するので、テストはこのクラス一つにまとめる
    public class Form1Tests
    {
        private static string WriteInput(string name, params string[] lines)
        {
            // A fresh folder per call lets the file keep the exact name the test gives; the
            // expected key rows show that the name matters, with "KEY" for grep_KEY_1.txt and an
            // empty key for grep__1.txt.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines, Encoding.Default);
            return path;
        }

        private static string[] ReadOutput(string input)
        {
            // The output path swaps ".txt" for "(4Excel).txt", so grep__1.txt is read back as
            // grep__1(4Excel).txt.
            return File.ReadAllLines(input.Replace(".txt", "(4Excel).txt"), Encoding.Default);
        }

        [Fact]
        public void MainConvertsTheFileGivenAsItsArgument()
        {
            string input = WriteInput("grep_KEY_1.txt",
                "src\\A.java(3):     private String key = KEY + \"x\";",
                "src\\B.cs(9): int other;");

            // The handler starts as null so the lambda can refer to it and remove itself.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Idle fires again and again, so it unsubscribes first to click only once.
                Application.Idle -= idle;
                Form fm = Application.OpenForms[0];
                ((Button)fm.Controls["btnConv"]).PerformClick();
                // Closing the only form ends the message loop, which lets Invoke return.
                fm.Close();
            };
            Application.Idle += idle;
            // The string array is wrapped in an object array because the entry point takes a
            // single string[] parameter.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { new string[] { input } });

            string[] rows = ReadOutput(input);
            Assert.Equal("grep Key:\tKEY", rows[1]);
            Assert.StartsWith("grep結果\tモジュール\t拡張子\t行番号\t内容\t判断結果\t出た回数\t内容のtrim\t", rows[4]);
            Assert.Equal("src\\A.java(3):     private String key = KEY + \"x\";\tsrc\\A.java\tjava\t3\t    private String key = KEY + \"x\";\t変数名\t2\tprivate String key = KEY + \"x\";\t", rows[5]);
            Assert.Equal(7, rows.Length);
        }

        [Fact]
        public void ButtonJudgesEachLineByItsExtensionAndContent()
        {
            string input = WriteInput("grep__1.txt",
                "src\\A.java(10):     public void run() {",
                "src\\B.cs(5):     private int count;",
                "src\\C.java(3):     // 1 + 1",
                "src\\D.java(7):     /* note */ int y = 0;",
                "src\\E.java(1): import java.util.List;",
                "src\\F.cs(1): using System;",
                "src\\G.java(1): package foo;",
                "src\\H.java(2): ab\u0001cd",
                "src\\I.xml(4):     public <a/>",
                "src\\J.java(4):x=foo;");

            using (Form1 fm = new Form1())
            {
                fm.Show();
                // Without the entry point, both the input and output path boxes must be set by
                // hand.
                fm.Controls["tbFileName"].Text = input;
                fm.Controls["tbFileNm"].Text = input.Replace(".txt", "(4Excel).txt");
                ((Button)fm.Controls["btnConv"]).PerformClick();
            }

            string[] rows = ReadOutput(input);
            Assert.Equal("grep Key:\t", rows[1]);
            string[][] expected =
            {
                new[] { "    public void run() {", "メソッド名" },
                new[] { "    private int count;", "変数名" },
                new[] { "    // 1 + 1", "×コメント行" },
                new[] { "int y = 0;", "" },
                new[] { "import java.util.List;", "×import文" },
                new[] { "using System;", "×import文" },
                new[] { "package foo;", "×package" },
                new[] { "", "×バイナリファイル" },
                new[] { "    public <a/>", "" },
                new[] { "x=foo;", "" },
            };
            for (int i = 0; i < expected.Length; i++)
            {
                // Column 4 holds the content as judged and column 5 holds the verdict; for D.java
                // the leading block comment is gone from the content.
                string[] cols = rows[5 + i].Split('\t');
                Assert.Equal(expected[i][0], cols[4]);
                Assert.Equal(expected[i][1], cols[5]);
                // The key is empty here, so every count is expected to be zero.
                Assert.Equal("0", cols[6]);
            }
        }
    }
}
