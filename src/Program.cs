/*
 * Entry point that echoes the command-line arguments to the console, then opens Form1. If any
 * argument is given, the first one is passed as the grep result file, so both path boxes are
 * prefilled.
 */
using System;
using System.Windows.Forms;

namespace grepfmt
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("コマンドラインから変換するファイルを指定していないので、画面から選定してください。");
            }
            else
            {
                Console.WriteLine("Length=" + args.Length);
                for (int i = 0; i < args.Length; i++)
                {
                    Console.WriteLine(args[i]);
                }

            }

            // Unlike args, GetCommandLineArgs also includes the program's own path as its first
            // element, so this listing is one entry longer.
            string[] tmpArr = Environment.GetCommandLineArgs();
            if (tmpArr.Length == 0)
            {
                Console.WriteLine("コマンドラインから変換するファイルを指定していないので、画面から選定してください。");
            }
            else
            {
                Console.WriteLine("Length=" + tmpArr.Length);
                for (int i = 0; i < tmpArr.Length; i++)
                {
                    Console.WriteLine(tmpArr[i]);
                }

            }

            foreach (string t in tmpArr)
                Console.WriteLine(t);

            // Visual styles and text rendering defaults are set before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 fm = new Form1();
            // Only args[0] is used; any further arguments are just printed.
            if (args.Length != 0)
                fm.FileName = args[0];
            Application.Run(fm);
        }
    }
}
