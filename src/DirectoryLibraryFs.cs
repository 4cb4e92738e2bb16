/*
 * A library directory record that adds a SkiaSharp image and a tag description to AtLibraryFs. It
 * can be listed by two criteria types.
 */
using SkiaSharp;

namespace AtDataModel
{
    //Данные для хранения записи каталога библиотеки
    public class DirectoryLibraryFs : AtLibraryFs, IListItems<DirectoryLibraryFs, DirectoryLibraryFsCriteria>,
        IListItems<DirectoryLibraryFs, DirectoryLibraryFsFilterList>
    {
        public SKImage Image { get; set; }
        
        public string TagDesc { get; set; } = "";
    }
}
