/*
 * Exercises the static runtime context, which holds one configuration for the whole process. The
 * isTestEnv flag decides whether Init may run more than once.
 */
using AtDataModel;
using AtDataModel.Tests.Doubles;

namespace AtDataModel.Tests;

public class RuntimeContextTests
{
    [Fact]
    public void GetConfig_ReturnsWhatInitWasGiven()
    {
        var config = new AdminToolsRuntimeConfig { MainThreadDispatcher = new ImmediateDispatcher() };

        // With isTestEnv true, this call must succeed even when another test has already
        // initialised the context.
        GlobalAdminToolsRuntimeContext.Init(config, isTestEnv: true);

        Assert.Same(config, GlobalAdminToolsRuntimeContext.GetConfig());
    }

    [Fact]
    public void Init_OutsideTests_RunsOnce()
    {
        var config = new AdminToolsRuntimeConfig { MainThreadDispatcher = new ImmediateDispatcher() };
        // Another test may have initialised the context already, so the first call may throw too.
        try { GlobalAdminToolsRuntimeContext.Init(config); } catch (Exception) { }

        // Without the flag, a repeated Init throws a plain Exception with this exact message.
        var ex = Assert.Throws<Exception>(() => GlobalAdminToolsRuntimeContext.Init(config));
        Assert.Equal("Init should be called once", ex.Message);
    }
}
