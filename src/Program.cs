/*
 * Shows the initial settings dialog when the Disp_InitialForm setting is on, then runs the main
 * window in the mode the Operation_Server setting holds.
 */
using System;
using System.Windows.Forms;

namespace CuttingLink
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (Properties.Settings.Default.Disp_InitialForm)
            {
                new InitialSettingDialog().ShowDialog();
            }
            Application.Run(new CuttingDataManager(Properties.Settings.Default.Operation_Server));
        }
    }
}
