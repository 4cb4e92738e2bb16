/*
 * Single async initialisation step for the core, cancellable through an optional token.
 */
namespace AtDataModel
{
    public interface IAdminToolsCoreInitializer
    {
        Task Init(CancellationToken cancellationToken = default);
    }
}
