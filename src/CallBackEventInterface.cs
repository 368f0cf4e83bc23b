/*
 * Declares the callback signatures for distance values, errors, connection changes, key presses
 * and measured coordinates, and a dispatch-only COM interface through which the same laser events
 * are raised to COM clients.
 */
using System.Runtime.InteropServices;

namespace mxLaserForm
{
    public delegate void OnValueReceivedHandler(double value);
    public delegate void OnErrorReceivedHandler(string message);
    public delegate void OnConnectionChangedHandler(bool connected, bool isDisto3D);
    public delegate void OnKeyPressedHandler(int keyNo, string portName);
    public delegate void OnCoordinateMeasuredHandler(double x, double y, double z);

    /// <summary>
    /// Late-bound COM clients bind to these events by DispIds 1 to 4, so renumbering them changes
    /// which method a client's handler receives.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CallBackEventInterface
    {
        [DispId(1)]
        void LaserConnectionChanged(bool connected);
        [DispId(2)]
        void LaserValueReceived(double value);
        [DispId(3)]
        void LaserKeyPressed(int keyNo, string portName);
        [DispId(4)]
        void CoordinateMeasured(double x, double y, double z);
    }
}
