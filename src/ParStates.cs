/*
 * Parameter check states, ordered Unchecked, Checked, Executed, with implicit zero-based values.
 */
namespace AtDataModel
{
    public enum ParStates
    {
        Unchecked,
        Checked,
        Executed
    }
}
