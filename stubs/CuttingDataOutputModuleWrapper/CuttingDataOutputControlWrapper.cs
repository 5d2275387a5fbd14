// Stand-in for the plotter-control module's wrapper DLL: the control class.
// Cutting data is kept in memory; plotters are read from StubDevices.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;

namespace CuttingDataOutputModuleWrapper
{
    /// <summary>
    /// Cutting data output control.
    /// </summary>
    public class CuttingDataOutputControlWrapper
    {
        /// <summary>
        /// One stored row of cutting data.
        /// </summary>
        private class Row
        {
            public int Id;
            public int Info;
            public string ReceiveTime = "";
            public string SendTime = "";
            public string FileName = "";
            public string Data = "";
        }

        /// <summary>
        /// State of plotter control.
        /// </summary>
        private enum PlotterControlState
        {
            Stopped,
            Running,
            Exited
        }

        private const string DeviceFileName = "StubDevices.txt";
        private const string TimeFormat = "yyyy/MM/dd HH:mm:ss";

        private readonly object syncRoot = new object();
        private readonly CuttingDataOutputModelWrapper outputModel = new CuttingDataOutputModelWrapper();
        private readonly CuttingOtherSettingsModelWrapper otherSettings = new CuttingOtherSettingsModelWrapper();
        private readonly List<SettingPlotterModelWrapper> plotters = new List<SettingPlotterModelWrapper>();
        private readonly List<Row> rows = new List<Row>();
        private int highestId;
        private PlotterControlState plotterControlState = PlotterControlState.Stopped;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CuttingDataOutputControlWrapper(bool serverMode, Dictionary<string, string> literals, Dictionary<string, string> messages, string productVersion)
        {
            outputModel.ServerDataAccess = serverMode;
        }

        /// <summary>
        /// Output settings (the same object on every call).
        /// </summary>
        public CuttingDataOutputModelWrapper GetCuttingDataOutputModel()
        {
            return outputModel;
        }

        /// <summary>
        /// A copy of the other settings.
        /// </summary>
        public CuttingOtherSettingsModelWrapper GetCuttingOtherSettingsModel()
        {
            lock (syncRoot)
            {
                return new CuttingOtherSettingsModelWrapper
                {
                    DataAccessPCName = otherSettings.DataAccessPCName,
                    DataAccessIP = otherSettings.DataAccessIP
                };
            }
        }

        /// <summary>
        /// Stores the values of the other settings.
        /// </summary>
        public void SetCuttingOtherSettingsModel(CuttingOtherSettingsModelWrapper model)
        {
            lock (syncRoot)
            {
                otherSettings.DataAccessPCName = model.DataAccessPCName;
                otherSettings.DataAccessIP = model.DataAccessIP;
            }
        }

        /// <summary>
        /// A new list of copies of the registered plotters.
        /// </summary>
        public List<SettingPlotterModelWrapper> GetSettingPlotterModel()
        {
            lock (syncRoot)
            {
                return plotters.Select(CopyPlotter).ToList();
            }
        }

        /// <summary>
        /// Replaces the registered plotters (copies are stored).
        /// </summary>
        public void SetSettingPlotterModelList(List<SettingPlotterModelWrapper> list)
        {
            List<SettingPlotterModelWrapper> copies = list.Select(CopyPlotter).ToList();
            lock (syncRoot)
            {
                plotters.Clear();
                plotters.AddRange(copies);
            }
        }

        /// <summary>
        /// Stores the text of the file at path under id.
        /// </summary>
        public bool SetCuttingDataFromPath(int id, string status, string path)
        {
            string data;
            try
            {
                data = File.ReadAllText(path);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException
                || ex is ArgumentException || ex is NotSupportedException || ex is SecurityException)
            {
                return false;
            }
            return StoreRow(id, status, data, Path.GetFileName(path));
        }

        /// <summary>
        /// Stores data under id.
        /// </summary>
        public bool SetCuttingData(int id, string status, string data)
        {
            return StoreRow(id, status, data ?? "", "");
        }

        /// <summary>
        /// Gets the data stored under id.
        /// </summary>
        public bool GetCuttingData(int id, ref string data)
        {
            lock (syncRoot)
            {
                Row row = FindRow(id);
                if (row == null)
                {
                    return false;
                }
                data = row.Data;
                return true;
            }
        }

        /// <summary>
        /// A new barcode ID: one more than the highest ever issued or stored.
        /// </summary>
        public int GetBarcodeID()
        {
            lock (syncRoot)
            {
                highestId++;
                return highestId;
            }
        }

        /// <summary>
        /// Stamps now on the chosen times; the send time marks the row sent.
        /// </summary>
        public void CuttingActionInfoUpdate(int id, bool receiveTime, bool sendTime)
        {
            lock (syncRoot)
            {
                Row row = FindRow(id);
                if (row == null)
                {
                    return;
                }
                string now = Now();
                if (receiveTime)
                {
                    row.ReceiveTime = now;
                }
                if (sendTime)
                {
                    row.SendTime = now;
                    row.Info = 1;
                }
            }
        }

        /// <summary>
        /// Deletes the row of id.
        /// </summary>
        public void DeleteCuttingData(int id)
        {
            lock (syncRoot)
            {
                rows.RemoveAll(r => r.Id == id);
            }
        }

        /// <summary>
        /// Deletes the rows of ids.
        /// </summary>
        public void DeleteCuttingData(List<int> ids)
        {
            HashSet<int> set = new HashSet<int>(ids);
            lock (syncRoot)
            {
                rows.RemoveAll(r => set.Contains(r.Id));
            }
        }

        /// <summary>
        /// Deletes every row that is not unsent (CuttingInfo not 0).
        /// </summary>
        public void DeleteTransmittedCuttingData()
        {
            lock (syncRoot)
            {
                rows.RemoveAll(r => r.Info != 0);
            }
        }

        /// <summary>
        /// Number of stored rows.
        /// </summary>
        public int GetCuttingActionInfoNum()
        {
            lock (syncRoot)
            {
                return rows.Count;
            }
        }

        /// <summary>
        /// Rows first .. first+count-1, counted from 1.
        /// </summary>
        public List<CuttingActionInfoModelWrapper> GetCuttingActionInfo_No(int first, uint count)
        {
            List<CuttingActionInfoModelWrapper> result = new List<CuttingActionInfoModelWrapper>();
            lock (syncRoot)
            {
                long start = Math.Max(first, 1);
                long end = Math.Min((long)first + count - 1, rows.Count);
                for (long no = start; no <= end; no++)
                {
                    Row row = rows[(int)no - 1];
                    result.Add(new CuttingActionInfoModelWrapper
                    {
                        BarcodeID = row.Id,
                        CuttingInfo = row.Info,
                        CuttingDataReceiveTime = row.ReceiveTime,
                        CuttingDataSendTime = row.SendTime,
                        CutdataFilename = row.FileName
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Starts plotter control (records the state only).
        /// </summary>
        public void PlotterControlStart()
        {
            if (plotterControlState != PlotterControlState.Exited)
            {
                plotterControlState = PlotterControlState.Running;
            }
        }

        /// <summary>
        /// Stops plotter control (records the state only).
        /// </summary>
        public void PlotterControlStop()
        {
            if (plotterControlState == PlotterControlState.Running)
            {
                plotterControlState = PlotterControlState.Stopped;
            }
        }

        /// <summary>
        /// Ends plotter control (records the state only).
        /// </summary>
        public void PlotterControlExit()
        {
            plotterControlState = PlotterControlState.Exited;
        }

        /// <summary>
        /// The supported models.
        /// </summary>
        public List<ModelNameModelWrapper> GetModelNameModel()
        {
            List<ModelNameModelWrapper> models = new List<ModelNameModelWrapper>();
            foreach (string[] f in ReadDeviceFile("model", 5))
            {
                int offset;
                int size;
                if (int.TryParse(f[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out offset)
                    && int.TryParse(f[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out size))
                {
                    models.Add(new ModelNameModelWrapper { ModelName = f[1], VersionOffset = offset, VersionSize = size, StartVersion = f[4] });
                }
            }
            return models;
        }

        /// <summary>
        /// The devices of type that answer.
        /// </summary>
        public List<DeviceModelWrapper> GetPlotterList(ProtterDeviceType type)
        {
            return ReadDevices().Where(d => d.Item1.DeviceType == type).Select(d => d.Item1).ToList();
        }

        /// <summary>
        /// The TCPIP devices whose address is ip.
        /// </summary>
        public List<DeviceModelWrapper> GetPlotterList_IP(string ip)
        {
            return ReadDevices()
                .Where(d => d.Item1.DeviceType == ProtterDeviceType.TCPIP && d.Item1.DeviceName == ip)
                .Select(d => d.Item1).ToList();
        }

        /// <summary>
        /// The status bytes of a device; empty when it is not listed.
        /// </summary>
        public List<byte> GetPlotterStatus(ProtterDeviceType type, string deviceName, string plotterName)
        {
            foreach (Tuple<DeviceModelWrapper, string> d in ReadDevices())
            {
                if (d.Item1.DeviceType == type && d.Item1.DeviceName == deviceName && d.Item1.PlotterName == plotterName)
                {
                    return Encoding.ASCII.GetBytes(d.Item2).ToList();
                }
            }
            return new List<byte>();
        }

        /// <summary>
        /// Stores a row; an id already stored is replaced and keeps its place.
        /// </summary>
        private bool StoreRow(int id, string status, string data, string fileName)
        {
            int info = 0;
            if (status == null || (status != "" && !int.TryParse(status, NumberStyles.Integer, CultureInfo.InvariantCulture, out info)))
            {
                return false;
            }
            Row row = new Row { Id = id, Info = info, ReceiveTime = Now(), FileName = fileName, Data = data };
            lock (syncRoot)
            {
                int index = rows.FindIndex(r => r.Id == id);
                if (index >= 0)
                {
                    rows[index] = row;
                }
                else
                {
                    rows.Add(row);
                }
                highestId = Math.Max(highestId, id);
            }
            return true;
        }

        private Row FindRow(int id)
        {
            return rows.Find(r => r.Id == id);
        }

        private static string Now()
        {
            return DateTime.Now.ToString(TimeFormat, CultureInfo.InvariantCulture);
        }

        private static SettingPlotterModelWrapper CopyPlotter(SettingPlotterModelWrapper p)
        {
            ModelNameModelWrapper m = p.ModelInfo;
            DeviceModelWrapper d = p.PlotterModel;
            return new SettingPlotterModelWrapper
            {
                No = p.No,
                PlotterName = p.PlotterName,
                ModelInfo = m == null ? null : new ModelNameModelWrapper
                {
                    ModelName = m.ModelName, VersionOffset = m.VersionOffset, VersionSize = m.VersionSize, StartVersion = m.StartVersion
                },
                PlotterModel = d == null ? null : new DeviceModelWrapper
                {
                    DeviceType = d.DeviceType, PlotterName = d.PlotterName, DeviceName = d.DeviceName
                }
            };
        }

        /// <summary>
        /// The device lines: each device and its status text.
        /// </summary>
        private static List<Tuple<DeviceModelWrapper, string>> ReadDevices()
        {
            List<Tuple<DeviceModelWrapper, string>> devices = new List<Tuple<DeviceModelWrapper, string>>();
            foreach (string[] f in ReadDeviceFile("device", 5))
            {
                ProtterDeviceType type;
                if (Enum.TryParse(f[1], out type) && Enum.IsDefined(typeof(ProtterDeviceType), type))
                {
                    DeviceModelWrapper device = new DeviceModelWrapper { DeviceType = type, DeviceName = f[2], PlotterName = f[3] };
                    devices.Add(Tuple.Create(device, f[4]));
                }
            }
            return devices;
        }

        /// <summary>
        /// The fields of the lines of StubDevices.txt that start with kind.
        /// </summary>
        private static IEnumerable<string[]> ReadDeviceFile(string kind, int fieldCount)
        {
            string folder = Path.GetDirectoryName(typeof(CuttingDataOutputControlWrapper).Assembly.Location);
            string path = Path.Combine(folder ?? "", DeviceFileName);
            string[] lines;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is SecurityException)
            {
                return new string[0][];
            }
            return lines
                .Where(line => !line.StartsWith("#"))
                .Select(line => line.TrimEnd('\r').Split('\t'))
                .Where(f => f.Length == fieldCount && f[0] == kind)
                .ToList();
        }
    }
}
