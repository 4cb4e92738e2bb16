/*
 * Observable holder of a device version; SerialNumber is a plain field and raises no change
 * notification.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace AtDataModel;

public partial class DeviceInformation : ObservableObject
{
    /// <summary>
    /// Версия прибора
    /// </summary>
    [ObservableProperty] DeviceVersion? _DeviceVersionObj;

    public string SerialNumber = "";
}
