/*
 * Lists the states a job can be in, and ties each one through its Display attribute to a localized
 * name in the project's resources.
 */
namespace AtDataModel
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Job statuses.
    /// </summary>
    public enum AtJobStatus
    {
        /// <summary>
        /// Display finds the shown text by reading the resource property that nameof names, so
        /// renaming a resource entry is caught at compile time instead of failing at lookup.
        /// </summary>
        [Display(Name = nameof(Properties.Resources.AtJobStatus_none), ResourceType = typeof(Properties.Resources))]
        none,

        [Display(Name = nameof(Properties.Resources.AtJobStatus_Scheduled), ResourceType = typeof(Properties.Resources))]
        Scheduled,

        [Display(Name = nameof(Properties.Resources.AtJobStatus_Running), ResourceType = typeof(Properties.Resources))]
        Running,

        [Display(Name = nameof(Properties.Resources.AtJobStatus_Complete), ResourceType = typeof(Properties.Resources))]
        Complete,

        [Display(Name = nameof(Properties.Resources.AtJobStatus_Cancelled), ResourceType = typeof(Properties.Resources))]
        Cancelled,

        [Display(Name = nameof(Properties.Resources.AtJobStatus_Error), ResourceType = typeof(Properties.Resources))]
        Error,
    }
}
