/*
 * Declares the main window form, which adds no members of its own.
 */
using System.Windows.Forms;

namespace CloudMusic
{
    public class FrmMain : Form
    {
    }
}
