using System.Collections.Generic;

namespace AtDataModel
{
    /// <summary> Представляет механизм доступа к ресурсам плагина для конкретного языка </summary>
    public class DirectoryLibData
    {
        public DirectoryLibraryFs DirectoryLibFs { get; set; }
        public List<SettingsPage> SettingsPages { get; set; }
        public DirectoryLibData(DirectoryLibraryFs directoryLibFs)
        {
            DirectoryLibFs = directoryLibFs;
        }
    }
}
