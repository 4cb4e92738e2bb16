/*
 * Tree node view-model holding a caption, icon, optional Page and child nodes. Setting ExpandAll
 * walks down the children and then sets each node's own IsExpanded, whose changes go to
 * OnExpandedChangedProc. Setting CheckAll spreads to child nodes and to every Group of the
 * attached page, which then checks or unchecks its parameters.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.ObjectModel;

namespace AtDataModel;

public partial class TreeNode : ObservableObject
{
    private Page _page;

    public NodesTypes NodesType { get; set; } = NodesTypes.Custom;

    [ObservableProperty]
    private string _caption = "";
    public object SourceTag { get; set; }
    public bool IsExternal { get; set; }

    public byte[] Icon { get; set; }
    private bool _visible = true;
    public bool Visible
    {
        get { return _visible; }
        set
        {
            if (value == _visible)
                return;
            // Change notification goes through the main-thread dispatcher, unlike PageObj, which
            // raises it on the calling thread.
            _visible = value;
            // попадается в AT_Browser - не понятно почему -> нужен MainThreadDispatcher
            GlobalAdminToolsRuntimeContext.GetConfig().MainThreadDispatcher.Invoke(() => OnPropertyChanged(nameof(Visible)));
        }
    }

    [ObservableProperty]
    private bool _isExpanded;
    public System.Action<bool> OnExpandedChangedProc;
    partial void OnIsExpandedChanged(bool value)
    {
        OnExpandedChangedProc?.Invoke(value);
    }
    public Page PageObj
    {
        get { return _page; }
        set
        {
            if (_page != value)
            {
                _page = value;
                OnPropertyChanged(nameof(PageObj));
            }
        }
    }

    public ExchangeCallback ExchangeCallbackObj;

    // Развернуть все уровни узлов
    [ObservableProperty]
    private bool _ExpandAll;
    partial void OnExpandAllChanged(bool value)
    {
        ExpandedForSubNodesSet(value);
    }

    public ObservableCollection<TreeNode> TreeNodes
    {
        get;
        set;
    }

    public override string ToString()
    {
       // A Custom node titled Root with three children prints "Custom - Root(3 sub)"; a null child
       // list counts as 0.
       return $"{NodesType} - {Caption}({TreeNodes?.Count ?? 0} sub)";
    }

    /// <summary>
    /// The generated ExpandAll setter skips its change handler when the value is unchanged, so a
    /// child whose ExpandAll already equals val is not descended into again.
    /// </summary>
    public void ExpandedForSubNodesSet(bool val)
    {

        if (TreeNodes is not null)
        {
            foreach (var subNode in TreeNodes)
            {
                subNode.ExpandAll = val;
            }
        }
        if (IsExpanded == val)
            return;
        IsExpanded = val;
    }

    [ObservableProperty] private bool _Checked;

    [ObservableProperty]
    private bool _CheckAll;
    partial void OnCheckAllChanged(bool value)
    {
        if (TreeNodes != null)
        {
            foreach (var nodeChild in TreeNodes)
            {
                nodeChild.CheckAll = value;
            }
        }

        // Group.CheckAll sets each of its parameters to Checked or Unchecked unless that group's
        // CheckAllChangedPrevent is set.
        if (PageObj != null)
        {
            foreach (Group grp in PageObj.Groups)
            {
                grp.CheckAll = value;
            }
        }

        if (CheckAll == value)
            return;
        CheckAll = value;
    }
}
