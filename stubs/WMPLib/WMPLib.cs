// Stand-in for the Windows Media Player type library (Interop.WMPLib, the COM interop assembly
// of wmp.dll). The real player is a Windows ActiveX control that this host lacks, with no media
// renderer or sound device to play through. Only the members that PCFerret calls are here.
namespace WMPLib
{
    /// <summary>
    /// The player's transport controls (the real IWMPControls), reached through
    /// AxWindowsMediaPlayer.Ctlcontrols.
    /// </summary>
    public interface IWMPControls
    {
        void stop();
    }
}
