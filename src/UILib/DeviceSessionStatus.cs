/*
 * Session connection states; Offline is zero, so it is the default value.
 */
namespace AtDataModel.UILib;

public enum DeviceSessionStatus
{
    Offline,
    Online,
    Idle
}
