namespace AtDataModel
{
    public enum ParExecStates
    {
        Empty,
        Success,
        Error,
        Changed,
        N // number of state
    }
}
