/*
 * Flags telling a view what to reload, plus the node to focus.
 */
namespace AtDataModel;

public class RefreshView
{
    public TreeNode FocusedNode { get; set; }

    public bool RefreshPage = false;

    public bool RefreshBookmarksTree = false;
}
