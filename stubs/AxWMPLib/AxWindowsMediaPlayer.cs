// Stand-in for the Windows Media Player ActiveX control (AxInterop.WMPLib, the Windows Forms
// wrapper of the player's ActiveX control). The real control plays through a Windows media
// renderer and sound device that this host lacks. This one shows the name of the file it was
// given and plays nothing. Only the members that PCFerret calls are here.
namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : System.Windows.Forms.Control
    {
        private readonly System.Windows.Forms.Label lblMedia;
        private readonly WMPLib.IWMPControls controls = new PlayerControls();
        private string url = "";

        public AxWindowsMediaPlayer()
        {
            lblMedia = new System.Windows.Forms.Label();
            lblMedia.Dock = System.Windows.Forms.DockStyle.Fill;
            lblMedia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMedia.BackColor = System.Drawing.Color.Black;
            lblMedia.ForeColor = System.Drawing.Color.White;
            Controls.Add(lblMedia);
        }

        /// <summary>
        /// The media to play. The stand-in shows its file name, the part after the last slash or
        /// backslash, since PCFerret passes Windows paths.
        /// </summary>
        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? "";
                lblMedia.Text = url.Substring(url.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            }
        }

        public WMPLib.IWMPControls Ctlcontrols
        {
            get { return controls; }
        }

        /// <summary>
        /// Nothing plays, so there is nothing to stop.
        /// </summary>
        private class PlayerControls : WMPLib.IWMPControls
        {
            public void stop()
            {
            }
        }
    }
}
