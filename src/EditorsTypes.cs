/*
 * Editor kinds in declaration order, from Group through FileSelector, with implicit values
 * starting at zero.
 */
namespace AtDataModel
{
    public enum EditorsTypes
    {
        Group,
        TextBox,
        PasswordBox,
        CheckBox,
        ComboBox,
        ListBox,
        Image,
        TariffSchedulesEditor,

        TimeSpan,

        FileSelector,
    }
}
