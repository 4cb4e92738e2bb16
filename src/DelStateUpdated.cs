namespace AtDataModel
{
    /// <summary>The method that handles delegate invocation.</summary>
    public delegate void DelStateUpdated(RefreshView rview, ParValue parValue);
}
