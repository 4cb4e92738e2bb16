namespace AtDataModel;

/// <summary>
/// Marks the events carried by <see cref="IAtEventHub"/>.
/// </summary>
public interface IAtEvent
{
}
