/*
 * A page with a caption that is empty by default and visibility that is on by default.
 */
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AtDataModel
{
    public class SettingsPage : Page
    {
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
    }
}
