// Stand-in for the plotter-control module's wrapper DLL: the model (data) classes.
using System;

namespace CuttingDataOutputModuleWrapper
{
    /// <summary>
    /// Kind of plotter connection.
    /// </summary>
    public enum ProtterDeviceType
    {
        Serial,
        TCPIP
    }

    /// <summary>
    /// Cutting data output settings.
    /// </summary>
    public class CuttingDataOutputModelWrapper
    {
        /// <summary>
        /// Port number of the data access server.
        /// </summary>
        public int ServerDataAccessPortNo { get; set; } = 48153;

        /// <summary>
        /// True in server mode.
        /// </summary>
        public bool ServerDataAccess { get; set; }

        /// <summary>
        /// True when cutting data is received.
        /// </summary>
        public bool CuttingDataReception { get; set; }

        /// <summary>
        /// Largest number of clients that may connect.
        /// </summary>
        public int MaxConnectableNumber { get; set; } = 4;
    }

    /// <summary>
    /// Other settings: the data access PC.
    /// </summary>
    public class CuttingOtherSettingsModelWrapper
    {
        /// <summary>
        /// Name of the data access PC.
        /// </summary>
        public string DataAccessPCName { get; set; } = "";

        /// <summary>
        /// IP address of the data access PC.
        /// </summary>
        public string DataAccessIP { get; set; } = "";
    }

    /// <summary>
    /// A supported plotter model.
    /// </summary>
    public class ModelNameModelWrapper
    {
        /// <summary>
        /// Model name.
        /// </summary>
        public string ModelName { get; set; } = "";

        /// <summary>
        /// Offset of the firmware version in the status.
        /// </summary>
        public int VersionOffset { get; set; }

        /// <summary>
        /// Length of the firmware version in the status.
        /// </summary>
        public int VersionSize { get; set; }

        /// <summary>
        /// Lowest supported firmware version.
        /// </summary>
        public string StartVersion { get; set; } = "";
    }

    /// <summary>
    /// A plotter device.
    /// </summary>
    public class DeviceModelWrapper
    {
        /// <summary>
        /// Kind of connection.
        /// </summary>
        public ProtterDeviceType DeviceType { get; set; }

        /// <summary>
        /// Plotter name (model name, a space, then the rest).
        /// </summary>
        public string PlotterName { get; set; } = "";

        /// <summary>
        /// Port or IP address.
        /// </summary>
        public string DeviceName { get; set; } = "";
    }

    /// <summary>
    /// A registered plotter.
    /// </summary>
    public class SettingPlotterModelWrapper : IDisposable
    {
        /// <summary>
        /// Number.
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// Plotter name.
        /// </summary>
        public string PlotterName { get; set; } = "";

        /// <summary>
        /// Model.
        /// </summary>
        public ModelNameModelWrapper ModelInfo { get; set; }

        /// <summary>
        /// Device.
        /// </summary>
        public DeviceModelWrapper PlotterModel { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SettingPlotterModelWrapper()
        {
        }

        /// <summary>
        /// Release (nothing to release in the stand-in).
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// One row of cutting data.
    /// </summary>
    public class CuttingActionInfoModelWrapper : IDisposable
    {
        /// <summary>
        /// Barcode ID.
        /// </summary>
        public int BarcodeID { get; set; }

        /// <summary>
        /// State (0 = unsent, 1 = sent).
        /// </summary>
        public int CuttingInfo { get; set; }

        /// <summary>
        /// Time received.
        /// </summary>
        public string CuttingDataReceiveTime { get; set; } = "";

        /// <summary>
        /// Time sent.
        /// </summary>
        public string CuttingDataSendTime { get; set; } = "";

        /// <summary>
        /// File name of the cutting data.
        /// </summary>
        public string CutdataFilename { get; set; } = "";

        /// <summary>
        /// Release (nothing to release in the stand-in).
        /// </summary>
        public void Dispose()
        {
        }
    }
}
