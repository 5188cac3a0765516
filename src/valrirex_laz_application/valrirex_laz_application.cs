using System;
using System.Drawing;
using System.Windows.Forms;

namespace valrirex_laz_application
{
/// <summary>
/// The program's status-strip helpers: the green status label, the red error label, the progress
/// bar and the action picture that every action starts and stops.
/// </summary>
public static class valrirex_laz_application
{
    /// <summary>
    /// Shows sMessage and sProgressMessage, the progress bar over iMin..iMax (as a marquee when
    /// bMarquee) when bShowProgressBar, and the picture in lblAction.
    /// </summary>
    public static void StartProgressBarWithPicture(string sMessage, string sProgressMessage, bool bShowProgressBar, bool bMarquee, int iMin, int iMax, ref ToolStripStatusLabel lblStatus, ref ToolStripStatusLabel lblError, ref ToolStripProgressBar prgProgress, ref ToolStripStatusLabel lblAction, Image imgPicture)
    {
        lblStatus.Text = sMessage;
        lblError.Text = sProgressMessage;
        prgProgress.Minimum = iMin;
        prgProgress.Maximum = iMax;
        prgProgress.Value = iMin;
        prgProgress.Style = bMarquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
        prgProgress.Visible = bShowProgressBar;
        lblAction.Image = imgPicture;
        lblAction.Visible = true;
    }

    /// <summary>
    /// Shows sMessage and sProgressMessage and hides the progress bar and the action picture.
    /// </summary>
    public static void StopProgressBar(string sMessage, string sProgressMessage, ref ToolStripStatusLabel lblStatus, ref ToolStripStatusLabel lblError, ref ToolStripProgressBar prgProgress, ref ToolStripStatusLabel lblAction)
    {
        lblStatus.Text = sMessage;
        lblError.Text = sProgressMessage;
        prgProgress.Visible = false;
        lblAction.Visible = false;
    }
}
}
