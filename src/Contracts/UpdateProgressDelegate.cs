/*
 * Progress callback that receives a RunningOperationData value and returns nothing.
 */
namespace AtDataModel.Contracts
{
    public delegate void UpdateProgressDelegate(RunningOperationData data);
}
