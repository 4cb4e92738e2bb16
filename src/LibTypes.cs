/*
 * Library kinds; N follows the three kinds and so equals their count, three.
 */
namespace AtDataModel
{
    public enum LibTypes
    {
        Device,
        CommChannel,
        Protocol,
        N
    }
}
