/*
 * Process-wide holder for the runtime configuration; GetConfig throws InvalidOperationException
 * until Init has stored one.
 */
using System.Threading;

namespace AtDataModel;

public static class GlobalAdminToolsRuntimeContext
{
    private static          int                   _initDone;
    private static          AdminToolsRuntimeConfig? _runtimeConfig;

    public static AdminToolsRuntimeConfig GetConfig()
    {
        if (_initDone == 0 || _runtimeConfig == null)
            throw new InvalidOperationException("Init is not done yet");

        return _runtimeConfig;
    }

    public static void Init(AdminToolsRuntimeConfig runtimeConfig, bool isTestEnv = false)
    {
        // Outside tests, null throws, and CompareExchange lets only the first caller set the flag,
        // so later calls throw; test mode may reinitialise repeatedly.
        if (!isTestEnv)
        {
            ArgumentNullException.ThrowIfNull(runtimeConfig);

            if (Interlocked.CompareExchange(ref _initDone, 1, 0) != 0)
                throw new Exception("Init should be called once");
        }
        else
        {
            _initDone = 1;
        }

        _runtimeConfig = runtimeConfig;
    }
}
