/*
 * Abstract description of a device library for the UI: identifying symbols, version, file system,
 * name and icon, plus per-version factories for devices, protocol maps and default session,
 * channel and protocol settings.
 */
using AtDataModel.Contracts;
using Oblatia.Hes.Exchanger.Core;
using Oblatia.Hes.Exchanger.Core.Abstractions;
using System.Collections.Generic;

namespace AtDataModel.UILib;

public abstract class AtLibraryUI : ILibrary
{
    /// <summary>
    /// Always an empty string, since subclasses cannot override or assign it.
    /// </summary>
    public string TagDesc { get; } = "";

    public abstract string Symbol { get; }
    public abstract string HesDeviceLibSymbol { get; }
    public abstract CeVersion Version { get; }
    public abstract DeviceLibraryFs DeviceLibraryFs { get; }
    public abstract string GetProtocolMap(DeviceVersion version);
    public abstract SessionData GetDefaultSessionData(DeviceVersion version);
    public abstract AtDevice CreateDevice(DeviceVersion version, Runtime runtime);

    /// <summary>
    /// Both default-settings getters report their outcome as a bool and return symbol, settings and
    /// name through out parameters.
    /// </summary>
    public abstract bool GetDefaultChannelSettings(out string symbol, out IReadOnlyDictionary<string, string> settings, out string name);
    public abstract bool GetDefaultProtocolSettings(out string symbol, out IReadOnlyDictionary<string, string> settings, out string name);

    public abstract string Name { get; }
    public abstract string Description { get; }
    public abstract byte[] LibraryIcon { get; }

}
