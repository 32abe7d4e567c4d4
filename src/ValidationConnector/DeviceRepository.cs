/*
 * Serves device reads and writes on top of the connector's Devices member, adding localisation and
 * validation. Most reads pass the connector's result through
 * DeviceCommandsTranslator.TranslateCommands and then through TranslateDevice, which uses Culture
 * to rename only the device tree root. LoadNakedDevices, both FilterDevice overloads and
 * GetAllParents apply only the renaming. Create, update, delete, archive and restore run a
 * DevicesValidator first, and the subtree loads ask it whether to load at all. That validator is
 * built lazily, on first use, from definitions read through the connector and from this repository
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class DeviceRepository : IDeviceRepository
    {
        /// <summary>
        /// Set from outside after construction; the command-translating reads dereference it
        /// without a null check, so it must be assigned before they are called.
        /// </summary>
        public DeviceCommandsTranslator DeviceCommandsTranslator { get; set; }

        private static readonly Logger _log = Norvivia.Logging.Log.CreateLogger(typeof(DeviceRepository).FullName);

        private readonly IConnector _connector;
        /// <summary>
        /// Wrapped in Lazy so the connector queries in CreateDeviceValidator run at first
        /// validation rather than in the constructor. With the default Lazy mode the factory runs
        /// once even under concurrent access, and an exception it throws is cached and rethrown on
        /// every later access.
        /// </summary>
        private readonly Lazy<DevicesValidator> _devicesValidator;

        private DevicesValidator DevicesValidator => _devicesValidator.Value;

        /// <summary>
        /// Used only by TranslateDevice; whatever value it holds, including null, is passed on to
        /// Translator.Translate as is.
        /// </summary>
        public CultureInfo Culture { get; set; }

        internal DeviceRepository(IConnector connector)
        {
            _connector = connector;
            _devicesValidator = new Lazy<DevicesValidator>(CreateDeviceValidator);
        }

        #region IDeviceRepository Members

        public List<RawDevice> LoadDevices()
        {
            _log.TraceMethod();
            var result = _connector.Devices.LoadDevices();

            DeviceCommandsTranslator.TranslateCommands(result);

            // TranslateDevice returns the same instance it receives, so reassigning each slot
            // leaves the list's order and count unchanged; with three devices where only the
            // second is the root, only the second one's Name changes.
            for (var i = 0; i < result.Count; i++)
                result[i] = TranslateDevice(result[i]);

            return result;
        }

        public List<RawDevice> LoadNakedDevices()
        {
            var result = _connector.Devices.LoadNakedDevices();

            for (var i = 0; i < result.Count; i++)
                result[i] = TranslateDevice(result[i]);

            return result;
        }

        public List<RawDevice> LoadDevicesBasic()
        {
            _log.TraceMethod();
            var result = _connector.Devices.LoadDevicesBasic();

            DeviceCommandsTranslator.TranslateCommands(result);

            for (var i = 0; i < result.Count; i++)
                result[i] = TranslateDevice(result[i]);

            return result;
        }

        public List<RawDevice> LoadDevicesSubtree(Guid subtreeRootId)
        {
            _log.TraceMethod($"SubtreeRootId='{subtreeRootId}'");
            // A false answer from the validator yields an empty list and skips the connector call
            // entirely, so callers cannot tell a refused subtree from an empty one.
            if (!DevicesValidator.AssertCanLoadDevicesSubtree(subtreeRootId))
                return new List<RawDevice>();
            var result = _connector.Devices.LoadDevicesSubtree(subtreeRootId);
            DeviceCommandsTranslator.TranslateCommands(result);

            for (var i = 0; i < result.Count; i++)
                result[i] = TranslateDevice(result[i]);

            return result;
        }

        public List<RawDevice> LoadDevicesSubtreeBasic(Guid subtreeRootId)
        {
            _log.TraceMethod($"SubtreeRootId='{subtreeRootId}'");
            if (!DevicesValidator.AssertCanLoadDevicesSubtree(subtreeRootId))
                return new List<RawDevice>();
            var result = _connector.Devices.LoadDevicesSubtreeBasic(subtreeRootId);
            DeviceCommandsTranslator.TranslateCommands(result);

            for (var i = 0; i < result.Count; i++)
                result[i] = TranslateDevice(result[i]);

            return result;
        }

        public RawDevice GetDevice(Guid deviceId)
        {
            _log.TraceMethod($"DeviceId='{deviceId}'");
            var result = _connector.Devices.GetDevice(deviceId);
            // A missing device returns null before either translator runs, since TranslateDevice
            // would dereference it.
            if (result == null)
                return null;

            // TranslateCommands takes a list, so the single device is wrapped in a one-element
            // list.
            DeviceCommandsTranslator.TranslateCommands(new List<RawDevice> { result });
            result = TranslateDevice(result);

            return result;
        }

        public RawDevice GetDeviceBasic(Guid deviceId)
        {
            _log.TraceMethod($"DeviceId='{deviceId}'");
            var result = _connector.Devices.GetDeviceBasic(deviceId);
            if (result == null)
                return null;

            DeviceCommandsTranslator.TranslateCommands(new List<RawDevice> { result });
            result = TranslateDevice(result);

            return result;
        }

        public List<RawDevice> FilterDevice(Guid filterId)
        {
            _log.TraceMethod($"FilterId='{filterId}'");
            var result = _connector.Devices.FilterDevice(filterId);

            for (var i = 0; i < result.Count; i++)
                result[i] = TranslateDevice(result[i]);

            return result;
        }

        public List<RawDevice> FilterDevice(string filter)
        {
           _log.TraceMethod("Filter='"+filter+"'");
            var result = _connector.Devices.FilterDevice(filter);

            for (var i = 0; i < result.Count; i++)
                result[i] = TranslateDevice(result[i]);

            return result;
        }

        public void CreateDevice(RawDevice device)
        {
            _log.TraceMethod($"DeviceId='{device.Id}'");
            DevicesValidator.AssertCanCreateDevice(device);
            _connector.Devices.CreateDevice(device);
        }

        public void UpdateDevice(RawDevice device)
        {
            _log.TraceMethod($"DeviceId='{device.Id}'");
            DevicesValidator.AssertCanUpdateDevice(device);
            _connector.Devices.UpdateDevice(device);
        }

        /// <summary>
        /// Imports go straight to the connector with no validator call, unlike CreateDevice.
        /// </summary>
        public void ImportDevice(List<RawDevice> devices)
        {
            _log.TraceMethod();
            _connector.Devices.ImportDevice(devices);
        }

        public void DeleteDevice(RawDevice device)
        {
            _log.TraceMethod();
            DevicesValidator.AssertCanDeleteDevice(device);
            // The device id is traced only after the validator call returns, just before the
            // connector delete.
            _log.Trace($"DeviceId='{device.Id}'");
            _connector.Devices.DeleteDevice(device);
        }

        public void ArchiveDevice(RawDevice device)
        {
            _log.TraceMethod();
            DevicesValidator.AssertCanArchiveDevice(device);
            _log.Trace($"DeviceId='{device.Id}'");
            _connector.Devices.ArchiveDevice(device);
        }

        public void RestoreDevice(RawDevice device)
        {
            _log.TraceMethod();
            DevicesValidator.AssertCanRestoreDevice(device);
            _log.Trace($"DeviceId='{device.Id}'");
            _connector.Devices.RestoreDevice(device);
        }

        public Dictionary<Guid, List<Guid>> GetStatuses(DateTime changedFrom)
        {
            _log.TraceMethod($"{nameof(changedFrom)}='{changedFrom}'");
            return _connector.Devices.GetStatuses(changedFrom);
        }

        public Dictionary<Guid, string> GetSubStatuses()
        {
            _log.TraceMethod();
            return _connector.Devices.GetSubStatuses();
        }

        public Dictionary<Guid, List<Guid>> GetCanAddUnderDefinition()
        {
            _log.TraceMethod();
            return _connector.Devices.GetCanAddUnderDefinition();
        }

        public List<Guid> GetIngressPointDefinition()
        {
            _log.TraceMethod();
            return _connector.Devices.GetIngressPointDefinition();
        }

        public List<RawDevice> GetAllParents(Guid deviceId)
        {
            _log.Trace($"DeviceId='{deviceId}'");
            var result = _connector.Devices.GetAllParents(deviceId);
            for (var i = 0; i < result.Count; i++)
                result[i] = TranslateDevice(result[i]);
            return result;
        }

        public Dictionary<Guid, IDictionary<string, object>> LoadLazyData(List<string> prefixes, List<Guid> deviceIds)
        {
            _log.TraceMethod();
            return _connector.Devices.LoadLazyData(prefixes, deviceIds);
        }
        #endregion IDeviceRepository Members

        #region Internals

        /// <summary>
        /// Reads the can-add-under map and the ingress point list from the connector once. The list
        /// is copied into a HashSet for lookups, and the checker is also handed this repository.
        /// </summary>
        private DevicesValidator CreateDeviceValidator()
        {
            var canAddUnderDefinition = _connector.Devices.GetCanAddUnderDefinition();
            var deviceCategoryChecker = new DeviceCategoryChecker(new HashSet<Guid>(_connector.Devices.GetIngressPointDefinition()), canAddUnderDefinition, this);
            return new DevicesValidator(_connector, deviceCategoryChecker);
        }

        /// <summary>
        /// Mutates the device in place and returns the same object; only the device whose Id equals
        /// EntityRoot.Device is renamed, and all others pass through untouched.
        /// </summary>
        private RawDevice TranslateDevice(RawDevice device)
        {
            if (device.Id == EntityRoot.Device)
                device.Name = Translator.Translate(device.Name, Culture);

            return device;
        }

        #endregion Internals
    }
}
