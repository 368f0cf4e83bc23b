using System.Runtime.InteropServices;

namespace mxLaserDevice
{
    /// <summary>
    /// Befehle an den 3D-Disto.
    /// </summary>
    public static class Disto3DCommands
    {
        /// <summary>
        /// Misst die Koordinate des angezielten Punkts.
        /// </summary>
        public const string cmdMeasureCoordinate = "MEASURE";
    }

    /// <summary>
    /// Bluetooth-Suche über den Microsoft-Stack (nur Windows).
    /// </summary>
    public static class MSStackInterface
    {
        [DllImport("MSStackInterface.dll")]
        public static extern bool dllMicrosoftStackAvailable();

        [DllImport("MSStackInterface.dll")]
        public static extern bool dllSearchLaser(int intensity);

        [DllImport("MSStackInterface.dll")]
        public static extern void dllShowBluetoothDialog();

        [DllImport("MSStackInterface.dll")]
        public static extern void dllConnectCOMPort();
    }
}
