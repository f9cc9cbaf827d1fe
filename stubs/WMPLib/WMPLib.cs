// Stand-in for the Windows Media Player type library (Interop.WMPLib). The real player is a
// Windows ActiveX control that this host lacks; see the README.
namespace WMPLib
{
    public interface IWMPControls
    {
        void stop();
    }
}
