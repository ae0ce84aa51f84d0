/*
 * Runs the WinForms main form only when SingleInstance.CreateMutex accepts the fixed GUID;
 * otherwise it passes another running process with this assembly's name to
 * SingleInstance.HandleRunningInstance. Any exception is shown in a message box.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using CloudMusic;

namespace VelnoTix
{
    static class Program
    {
        private const string GuidStr = "ab157b6c-ac55-40f1-a3fa-8e20514bc3bb";

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                if (SingleInstance.CreateMutex(GuidStr))
                {
                    Application.Run(new FrmMain());
                }
                else
                {
                    // Excludes the current process by Id. If no other process matches, nothing is
                    // handed off and Main simply ends.
                    var processes = Array.FindAll(Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name), p => p.Id != Process.GetCurrentProcess().Id);
                    if (processes != null && processes.Length > 0)
                    {
                        SingleInstance.HandleRunningInstance(processes[0]);
                    }
                }
                // Runs in both branches, after the form closes or after the handoff.
                SingleInstance.ReleaseMutex();
            }
            catch (Exception ex)
            {
                MessageBox.Show("发生错误:" + ex.Message);
            }
        }
    }
}
