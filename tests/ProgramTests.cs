/*
 * Runs the program's entry point in-process; Start closes the first open form once idle and
 * returns it, or null.
 */
using System.Threading;
using System.Windows.Forms;
using CloudMusic;
using Xunit;

public class ProgramTests
{
    static Form Start()
    {
        Form shown = null;
        System.EventHandler close = (s, e) =>
        {
            // Idle can fire repeatedly; this check closes only one form, once.
            if (shown == null)
            {
                shown = Application.OpenForms[0];
                shown.Close();
            }
        };
        Application.Idle += close;
        typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null);
        Application.Idle -= close;
        return shown;
    }

    [Fact]
    public void EachStartShowsMainWindow()
    {
        Assert.IsType<FrmMain>(Start());
        Assert.IsType<FrmMain>(Start());
    }

    [Fact]
    public void SecondCopyShowsNoWindow()
    {
        // Holds this name with initial ownership before Start runs the program.
        var held = new Mutex(true, "ab157b6c-ac55-40f1-a3fa-8e20514bc3bb");
        Assert.Null(Start());
        held.ReleaseMutex();
        held.Close();
    }
}
