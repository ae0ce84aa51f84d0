/*
 * Shares one static mutex between calls: CreateMutex claims a named mutex and reports whether this
 * process became its owner, HandleRunningInstance restores and focuses another process's main
 * window, and ReleaseMutex frees the mutex. CreateMutex must run before ReleaseMutex.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace CloudMusic
{
    static class SingleInstance
    {
        private const int SW_SHOWNORMAL = 1;
        private static Mutex mutex;
        private static bool owned;

        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        public static bool CreateMutex(string name)
        {
            // owned is false whenever a mutex with this name already exists, so initial ownership
            // was not granted.
            mutex = new Mutex(true, name, out owned);
            return owned;
        }

        public static void HandleRunningInstance(Process instance)
        {
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }

        public static void ReleaseMutex()
        {
            // Releasing a mutex this thread does not own throws, so only the owner releases.
            if (owned)
            {
                mutex.ReleaseMutex();
            }
            mutex.Close();
        }
    }
}
