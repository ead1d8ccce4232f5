/*
 * Turns a grep result text file into a tab-separated file for spreadsheet use. Setting FileName
 * fills the input box and derives an output name beside it. The button handler then reads each
 * grep line and splits it into module path, extension, line number and matched content. It
 * classifies that content and counts occurrences of the search key, which it takes from the input
 * file name. chkBinary supplies the binary test that runs before the extension-specific checks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace grepfmt
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Path most recently assigned through FileName; the conversion itself reads the text
        /// boxes, so edits typed into them take effect.
        /// </summary>
        private string strFile;

        public Form1()
        {
            InitializeComponent();
        }

        public string FileName
        {
            get { return strFile; }
            set
            {
                strFile = value;
                tbFileName.Visible = false;
                tbFileName.Text = strFile;
                tbFileName.Visible = true;

                tbFileNm.Visible = false;
                string fm = tbFileName.Text;
                // Inserts "(4Excel)" before the last dot, e.g. "C:\w\grep_foo_1.txt" becomes
                // "C:\w\grep_foo_1(4Excel).txt"; the name is expected to contain a dot, since
                // LastIndexOf would otherwise return -1.
                tbFileNm.Text = fm.Substring(0, fm.LastIndexOf('.')) + "(4Excel)" + fm.Substring(fm.LastIndexOf('.'));

                tbFileNm.Visible = true;
            }
        }

        private void btnConv_Click(object sender, EventArgs e)
        {
            Console.WriteLine("input:" + tbFileName.Text + ",output:" + tbFileNm.Text);

            //元ファイル
            StreamReader rd = new StreamReader(tbFileName.Text, Encoding.Default);

            StreamWriter wrt = null;
            try
            {
                //出力ファイルが存在していたら削除
                if (File.Exists(tbFileNm.Text))
                    File.Delete(tbFileNm.Text);

                // The old output was just deleted, so append mode starts from an empty file; a
                // blank line then precedes the key line.
                wrt = new StreamWriter(tbFileNm.Text, true, Encoding.Default);
                wrt.WriteLine();
                // The key is the text between the first "grep_" in the input path and the next
                // underscore, e.g. ".../grep_foo_1.txt" gives "foo"; the path must contain both.
                string grepKey = tbFileName.Text.Substring(tbFileName.Text.IndexOf("grep_") + 5,
                    tbFileName.Text.IndexOf("_", tbFileName.Text.IndexOf("grep_") + 5) -
                    tbFileName.Text.IndexOf("grep_") - 5);
                wrt.WriteLine("grep Key:\t" + grepKey);
                wrt.WriteLine();
                wrt.WriteLine();
                // Rows written below fill only the first eight of these columns; the remaining
                // ones stay empty.
                wrt.WriteLine("grep結果\tモジュール\t拡張子\t行番号\t内容\t判断結果\t出た回数\t内容のtrim\tリポジトリ\tサブシステム\t画面／帳票ID\t画面／帳票名称\t項目");

                string temp = string.Empty;//一行読込
                while ((temp = rd.ReadLine()) != null)
                {
                    // Tabs inside the grep line become spaces so they cannot shift the output
                    // columns.
                    string stemp = temp.Replace("\t", "    ");

                    //以下の変数は項目位置を特定するために用いる
                    int i = stemp.IndexOf("): ");
                    // When "): " is absent or sits at index 0, falls back to "):" with no space.
                    if (!(i > 0))
                        i = stemp.IndexOf("):");
                    string wkStr01 = stemp.Substring(0, i);//モジュール＋行数
                    // Skips whichever separator matched, three or two characters. Example:
                    // "src\A.java(12): int x;" gives "src\A.java(12" and content "int x;", then
                    // module "src\A.java", extension "java" and line "12".
                    string wkStr02 = stemp.Substring(i + (stemp.IndexOf("): ") == i ? 3 : 2));//内容（見つかった区切りの直後から）
                    int iwk = wkStr01.LastIndexOf("(");
                    string wkStr03 = wkStr01.Substring(0, iwk);//モジュール
                    string wkStr04 = wkStr03.Substring(wkStr03.LastIndexOf(".") + 1);//拡張子
                    string wkStr05 = wkStr01.Substring(iwk + 1);//行数
                    string checkStr = "";

                    //バイナリ判定
                    if (chkBinary(wkStr02))
                    {
                        // The content is emptied, so the later checks match nothing and the count
                        // stays 0, which keeps this verdict.
                        checkStr = "×バイナリファイル";
                        wkStr02 = "";
                    }

                    //拡張子ごとの判定を始める
                    if (wkStr04 != null)
                        if ("JAVA".Equals(wkStr04.ToUpper()) || "CS".Equals(wkStr04.ToUpper()))
                        {
                            int ipublic = wkStr02.IndexOf("public");
                            int iprotected = wkStr02.IndexOf("protected");
                            int iprivate = wkStr02.IndexOf("private");
                            // Any later assignment below overwrites this verdict, so comment,
                            // import and package results take precedence.
                            if (ipublic > 0 || iprotected > 0 || iprivate > 0)
                            {
                                int iWord = wkStr02.IndexOf("(");
                                if (iWord > 0)
                                    checkStr = "メソッド名";
                                else
                                    checkStr = "変数名";
                            }

                            // Trimmed once from the original content, so the import and package
                            // tests below see the text as it was before any comment removal.
                            string wkStrTrim = wkStr02.Trim();
                            if (wkStrTrim.StartsWith("//") || wkStrTrim.StartsWith("/*"))
                            {
                                int iWord2K = wkStr02.IndexOf("*/");
                                if (!(iWord2K > 0))
                                    checkStr = "×コメント行";
                                else
                                {
                                    int iWordK = wkStr02.IndexOf("/*");
                                    if (iWordK >= 0)
                                    {
                                        string wkStrCmt = wkStr02.Substring(iWordK, iWord2K - iWordK + 2);//コメントをかっこで抜き出す
                                        string wkStrCmtR = wkStr02.Replace(wkStrCmt, "").Trim();
                                        if (!(wkStrCmtR.Length > 0))
                                            checkStr = "×コメント行";
                                        else
                                            wkStr02 = wkStrCmtR;
                                    }
                                }
                            }

                            if (wkStrTrim.StartsWith("import ") || wkStrTrim.StartsWith("using "))
                                checkStr = "×import文";

                            if (wkStrTrim.StartsWith("package"))
                                checkStr = "×package";
                        }
                    //拡張子ごとの判定を終える

                    //Key語が見つかった回数をカウント
                    int countIt = 0;
                    if (grepKey.Length > 0 && wkStr02.Length > 0)
                        //Key語と内容の大文字小文字を無視して比較検証する
                        countIt = (wkStr02.Length - wkStr02.ToUpper().Replace(grepKey.ToUpper(), "").Length) / grepKey.Length;

                    //ここまでいろいろ処理したものを書いていく
                    wrt.WriteLine(stemp + "\t" +
                        wkStr03 + "\t" +
                        wkStr04 + "\t" +
                        wkStr05 + "\t" +
                        wkStr02 + "\t" +
                        checkStr + "\t" +
                        countIt.ToString() + "\t" +
                        wkStr02.Trim() + "\t");
                }
            }
            finally
            {
                //途中で例外が起きても両ファイルを閉じる
                rd.Close();
                // wrt stays null if creating the output failed, so only a writer that was actually
                // opened gets closed.
                if (wrt != null)
                    wrt.Close();
            }
            Console.WriteLine("input:" + tbFileName.Text + ",output:" + tbFileNm.Text + " end.");
        }

        //バイナリ判定
        private Boolean chkBinary(String str)
        {
            Char[] arrChar = str.ToCharArray();
            Dictionary<String, int> dic = new Dictionary<String, int>();
            dic["printable"] = 0;
            dic["unprintable"] = 0;

            foreach (Char a in arrChar)
            {
                // Only characters below space and DEL (127) count as unprintable; tabs never reach
                // here because they were replaced with spaces earlier.
                if ((' ' <= a && a < 127) || 127 < a) { dic["printable"]++; }
                else { dic["unprintable"]++; }
            }
            // A single unprintable character marks the whole content as binary.
            return 0 != dic["unprintable"];
        }
    }
}
