/*
 * Observable base for network directory libraries with a notifying caption, language-specific data
 * and an overridable language-change hook.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Globalization;

namespace AtDataModel
{
    public abstract partial class NetDirectoryLib : ObservableObject
    {
        /// <summary>
        /// The toolkit generator turns this field into a Caption property that raises
        /// PropertyChanged, which is why the class must stay partial.
        /// </summary>
        [ObservableProperty]
        private string _caption = "";

        //Данные библиотеки для конкретного языка
        public DirectoryLibData Data { get; protected set; }
        //Смена языка
        public virtual void LanguageSet(CultureInfo culture) { }
    }
}
