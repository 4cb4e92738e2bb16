/*
 * Invokes device methods by name with variadic arguments, either awaited or returning a
 * reference-type result.
 */
namespace AtDataModel.UILib;

public interface IDeviceCommandInvoker
{
    Task Invoke(string method, params object[] parameters);

    T Invoke<T>(string method, params object[] parameters)
        where T : class;
}
