/*
 * Application directory locations as strings, plus a flag for whether the application is
 * installed.
 */
namespace Oblatia.AdminTools.Core.Abstractions;

public interface IAppDirs
{
    string StaticDir { get; }
    string PluginsDir { get; }
    string DataDir { get; }
    bool IsInstalled { get;  }
}
