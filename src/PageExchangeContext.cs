namespace AtDataModel;

/// <summary>
/// How a page reaches the meter in <see cref="Page.Exchange"/>.
/// </summary>
public class PageExchangeContext
{
}
