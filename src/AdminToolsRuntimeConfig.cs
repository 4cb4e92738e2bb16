/*
 * Carries the main-thread dispatcher, required at creation and fixed afterwards.
 */
namespace AtDataModel;

public class AdminToolsRuntimeConfig
{
    public required IMainThreadDispatcher MainThreadDispatcher { get; init; }
}
