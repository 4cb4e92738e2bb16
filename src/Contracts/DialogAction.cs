/*
 * Bit-flag button sets. Each single action owns its own bit, and the combined members are OR-ed
 * unions, so Ok_Cancel equals 3.
 */
namespace AtDataModel.Contracts
{
    [Flags]
    public enum DialogAction
    {
        none = 0,
        Ok = 1,
        Cancel = 2,
        Yes = 4,
        No = 8,
        Info = 16,
        Abort = 32,
        Ok_Cancel = Ok | Cancel,
        Ok_Abort = Ok | Abort,
        Ok_Cancel_Info = Ok | Cancel | Info,
        Yes_No = Yes | No,
        Yes_No_Cancel = Yes | No | Cancel,
    }
}
