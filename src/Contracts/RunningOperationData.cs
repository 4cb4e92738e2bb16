namespace AtDataModel.Contracts;

/// <summary>
/// Progress of a long-running operation, handed to <see cref="UpdateProgressDelegate"/>.
/// </summary>
public class RunningOperationData
{
}
