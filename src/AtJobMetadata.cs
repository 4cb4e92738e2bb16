namespace AtDataModel;

/// <summary>
/// Caller's data attached to a job through <see cref="AtJob.Meta"/>.
/// </summary>
public class AtJobMetadata
{
}
