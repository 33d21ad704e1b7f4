// Stand-in for the native statistics server (COM class StatServerImpl of StatsServerPs): takes the
// statistics the scanners put, adds them up per component, key values and time step, keeps them in
// memory and, where the application setting "StatisticsServer.DataFolder" names a folder, in one
// file per component there (read at Init, written at Clear and Shutdown), and answers the
// registered requests with the "stats" XML the reports and the dashboard read. SQL Server, which
// the data access layer given to Init writes to, is not here: the stand-in keeps the counts itself.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using Statistics;

namespace StatsServerPs.Interop
{
    public class StatServerImplClass : IStatsServerMgr, IStatsPutter, IStatsGetter, IClearStats, IStatsServerCfg, IStatsRequests
    {
        public const string DataFolderSetting = "StatisticsServer.DataFolder";

        private const int E_FAIL = unchecked((int)0x80004005);
        private const int E_INVALIDARG = unchecked((int)0x80070057);

        private readonly object _sync = new object();
        private readonly Dictionary<string, StatsRequest> _requests = new Dictionary<string, StatsRequest>();
        private Dictionary<string, ComponentStore> _components;
        private IStatsLogger _logger;
        private string _dataFolder;
        private uint _storageDays;

        public void Init(IStatsLogger logger, string formatXml, IStatisticsDal statisticsDal)
        {
            if (logger == null)
            {
                throw new COMException("The logger is required.", E_INVALIDARG);
            }

            lock (_sync)
            {
                if (_components != null)
                {
                    logger.LogLogicError(LogicErrorCode.AlreadyInitialized);
                    throw new COMException("The statistics server is already initialized.", E_FAIL);
                }

                List<ComponentStore> components;
                try
                {
                    components = ComponentFormat.Parse(formatXml).Select(format => new ComponentStore(format)).ToList();
                }
                catch (Exception e) when (e is XmlException || e is FormatException || e is ArgumentException)
                {
                    logger.LogCannotRegisterStats();
                    throw new COMException("Invalid statistics format: " + e.Message, E_INVALIDARG);
                }

                _logger = logger;
                _dataFolder = ConfigurationManager.AppSettings[DataFolderSetting];
                _components = new Dictionary<string, ComponentStore>();
                foreach (var component in components)
                {
                    if (!string.IsNullOrEmpty(_dataFolder))
                    {
                        component.Load(GetFileName(component));
                    }
                    _components[component.Format.Name] = component;
                    logger.LogStatsRegisterd(component.Format.Name);
                }
            }
        }

        public void Shutdown()
        {
            lock (_sync)
            {
                Save(GetComponents());
                _components = null;
                _requests.Clear();
            }
        }

        public void RegisterRequests(string requestsFormat)
        {
            lock (_sync)
            {
                var components = GetComponents();
                List<StatsRequest> requests;
                try
                {
                    requests = StatsRequest.Parse(requestsFormat);
                    foreach (var request in requests)
                    {
                        ComponentStore component;
                        if (!components.TryGetValue(request.ComponentName, out component))
                        {
                            throw new FormatException("Request " + request.Id + " names an unknown component " + request.ComponentName + ".");
                        }
                        component.Verify(request);
                    }
                }
                catch (Exception e) when (e is XmlException || e is FormatException)
                {
                    _logger.LogCannotRegisterRequests();
                    throw new COMException("Invalid statistics requests: " + e.Message, E_INVALIDARG);
                }

                foreach (var request in requests)
                {
                    _requests[request.Id] = request;
                }
            }
        }

        public void PutData(string componentName, _FILETIME time, object data)
        {
            lock (_sync)
            {
                ComponentStore component;
                if (!GetComponents().TryGetValue(componentName ?? string.Empty, out component))
                {
                    _logger.LogCannotAddStats(componentName);
                    throw new COMException("Unknown statistics component " + componentName + ".", E_INVALIDARG);
                }

                try
                {
                    component.Add(ToTicks(time), data as object[]);
                }
                catch (FormatException e)
                {
                    _logger.LogCannotAddStats(componentName);
                    throw new COMException(e.Message, E_INVALIDARG);
                }

                RemoveExpired();
            }
        }

        public void RequestStats(string requestId, PeriodInfo periodInfo, out string xml)
        {
            lock (_sync)
            {
                var components = GetComponents();
                StatsRequest request;
                if (!_requests.TryGetValue(requestId ?? string.Empty, out request))
                {
                    _logger.LogRequestFailed(requestId);
                    throw new COMException("Unknown statistics request " + requestId + ".", E_INVALIDARG);
                }

                xml = components[request.ComponentName]
                    .Answer(request, (long)periodInfo.timeFrom, (long)periodInfo.timeTo, (long)periodInfo.quantum)
                    .ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
            }
        }

        public void Clear()
        {
            lock (_sync)
            {
                var components = GetComponents();
                _logger.LogDbClearStart();
                foreach (var component in components.Values)
                {
                    component.RemoveBefore(long.MaxValue);
                }
                Save(components);
                _logger.LogDbClearSuccess();
            }
        }

        /// <summary>
        /// Rows older than the given number of days are dropped from now on; 0 keeps everything.
        /// </summary>
        public void SetStoragePeriod(uint days)
        {
            lock (_sync)
            {
                GetComponents();
                _storageDays = days;
                RemoveExpired();
            }
        }

        private Dictionary<string, ComponentStore> GetComponents()
        {
            if (_components == null)
            {
                if (_logger != null)
                {
                    _logger.LogLogicError(LogicErrorCode.NotInitialized);
                }
                throw new COMException("The statistics server is not initialized.", E_FAIL);
            }

            return _components;
        }

        private void RemoveExpired()
        {
            if (_storageDays == 0)
            {
                return;
            }

            var oldest = DateTime.UtcNow.AddDays(-_storageDays).ToFileTimeUtc();
            foreach (var component in _components.Values)
            {
                component.RemoveBefore(oldest);
            }
        }

        private void Save(Dictionary<string, ComponentStore> components)
        {
            if (string.IsNullOrEmpty(_dataFolder))
            {
                return;
            }

            Directory.CreateDirectory(_dataFolder);
            foreach (var component in components.Values)
            {
                component.Save(GetFileName(component));
            }
        }

        private string GetFileName(ComponentStore component)
        {
            return Path.Combine(_dataFolder, component.Format.Name + ".xml");
        }

        private static long ToTicks(_FILETIME time)
        {
            return ((long)time.dwHighDateTime << 32) | time.dwLowDateTime;
        }
    }
}
