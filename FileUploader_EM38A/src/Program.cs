/*
 * Starts the Windows Forms application on a single-threaded apartment thread and runs the
 * FileUploader form until that form closes.
 */
using System;
using System.Windows.Forms;

namespace FileUploader_EM38A
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FileUploader());
        }
    }
}
