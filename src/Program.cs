/*
 * Starts the application with visual styles and GDI text rendering, both set before any window
 * exists, then runs ShowYUV as the main form.
 */
using System;
using System.Windows.Forms;

namespace ShowImagYUV
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ShowYUV());
        }
    }
}
