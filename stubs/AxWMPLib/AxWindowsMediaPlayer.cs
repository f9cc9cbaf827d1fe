// Stand-in for the Windows Media Player ActiveX control (AxInterop.WMPLib). It plays nothing;
// see the README.
namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : System.Windows.Forms.Control
    {
    }
}
