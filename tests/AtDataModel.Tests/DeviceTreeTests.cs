/*
 * Tests how checking and expanding spread through the device tree. Node CheckAll and ExpandAll
 * reach the whole subtree, and a group's CheckAll follows the states of its parameters. With
 * ParametersGrouping on, checking one parameter selects the whole group, and a page's ExpandAll
 * reaches each of its groups. The file also tests ParValue validation, which collects every
 * failing message, and Parameter.CreateCopy.
 */
using AtDataModel;
using AtDataModel.Tests.Doubles;

namespace AtDataModel.Tests;

public class DeviceTreeTests
{
    public DeviceTreeTests() => ImmediateDispatcher.InitRuntime();

    /// <summary>
    /// Builds a group of parameterCount parameters captioned P0, P1 and so on, each linked back to
    /// the group through GroupObj.
    /// </summary>
    private static Group NewGroup(int parameterCount, bool grouping = false)
    {
        var group = new Group { ParametersGrouping = grouping };
        for (var i = 0; i < parameterCount; i++)
            group.Parameters.Add(new Parameter { Caption = $"P{i}", GroupObj = group });
        return group;
    }

    [Fact]
    public void CheckAll_OnRoot_ChecksNodesGroupsAndParameters()
    {
        var groups = new[] { NewGroup(2), NewGroup(1) };
        var page = new Page { Groups = groups.ToList() };
        // The child carries the page and also holds a node with no children, so the check must
        // reach two levels below the root.
        var child = new TreeNode { PageObj = page, TreeNodes = new() { new TreeNode() } };
        var root = new TreeNode { TreeNodes = new() { child } };

        // Set only on the root; the asserts cover both node levels plus every group and parameter
        // of the page.
        root.CheckAll = true;

        Assert.True(child.CheckAll);
        Assert.True(child.TreeNodes[0].CheckAll);
        Assert.All(groups, g => Assert.True(g.CheckAll));
        Assert.All(groups.SelectMany(g => g.Parameters), p => Assert.Equal(ParStates.Checked, p.State));
    }

    [Fact]
    public void UncheckingOneParameter_ClearsGroupCheckAll()
    {
        var group = NewGroup(3);
        group.CheckAll = true;

        // One Unchecked parameter clears the group flag but leaves the others Checked, so CheckAll
        // turning false does not uncheck the rest.
        group.Parameters[1].State = ParStates.Unchecked;

        Assert.False(group.CheckAll);
        Assert.Equal(ParStates.Checked, group.Parameters[0].State);
    }

    [Fact]
    public void CheckingAllParameters_SetsGroupCheckAll()
    {
        var group = NewGroup(2);

        group.Parameters[0].State = ParStates.Checked;
        // Executed does not count as checked: with the states Checked and Executed, CheckAll stays
        // false.
        group.Parameters[1].State = ParStates.Executed;
        Assert.False(group.CheckAll);

        // Both parameters are now Checked, so CheckAll turns true without being set directly.
        group.Parameters[1].State = ParStates.Checked;
        Assert.True(group.CheckAll);
    }

    [Fact]
    public void WithParametersGrouping_CheckingOneChecksTheGroup()
    {
        var group = NewGroup(3, grouping: true);

        // With grouping on, checking P0 alone sets the group's CheckAll and checks all three
        // parameters.
        group.Parameters[0].State = ParStates.Checked;

        Assert.True(group.CheckAll);
        Assert.All(group.Parameters, p => Assert.Equal(ParStates.Checked, p.State));
    }

    [Fact]
    public void ExpandAll_ExpandsWholeSubtree()
    {
        var leaf = new TreeNode();
        var root = new TreeNode { TreeNodes = new() { new TreeNode { TreeNodes = new() { leaf } } } };

        root.ExpandAll = true;

        // The flattened list includes the root itself as well as its child and the leaf.
        Assert.All(new[] { root }.LinearizeTree(n => n.TreeNodes ?? new()), n => Assert.True(n.IsExpanded));
    }

    [Fact]
    public void PageExpandAll_CollapsesGroups()
    {
        var page = new Page { Groups = { NewGroup(1), NewGroup(1) } };

        // Setting false collapses every group of the page.
        page.ExpandAll = false;

        Assert.All(page.Groups, g => Assert.False(g.Expanded));
    }

    [Fact]
    public void IsValid_ReturnsEveryFailingMessage()
    {
        // Each validator returns its verdict and writes its message to the out argument.
        var value = new ParValue(new List<ParValue.ValidationDelegate>
        {
            (object v, out string e) => { e = "not empty"; return v is string s && s.Length > 0; },
            (object v, out string e) => { e = "too short"; return v is string s && s.Length > 3; },
            (object v, out string e) => { e = "unused"; return true; },
        });

        // For "" the first two validators fail and the third passes, so errors holds both messages
        // in validator order, not only the first.
        Assert.False(value.IsValid("", out var errors));
        Assert.Equal(new[] { "not empty", "too short" }, errors);
        Assert.True(value.IsValid("long enough", out errors));
        // When every validator passes, errors is null rather than an empty list.
        Assert.Null(errors);
    }

    [Fact]
    public void CreateCopy_CopiesValuesAndLeavesGroupAlone()
    {
        var group = NewGroup(2);
        var source = group.Parameters[0];
        ParValue.ValidationDelegate validator = (object v, out string e) => { e = "x"; return false; };
        source.Values.Add(new ParValue(new() { validator }) { Value = 5, Editable = false });
        source.State = ParStates.Checked;
        // Only P0 is Checked, so the two-parameter group is not fully checked.
        Assert.False(group.CheckAll);

        var copy = source.CreateCopy();

        Assert.Equal(ParStates.Checked, copy.State);
        Assert.Same(group, copy.GroupObj);
        // Making the copy leaves the group's CheckAll unchanged, even though the copy is Checked
        // and points at the same group.
        Assert.False(group.CheckAll);
        var value = Assert.Single(copy.Values);
        // Each value is a new ParValue object, but the validator delegates are the same instances.
        Assert.NotSame(source.Values[0], value);
        Assert.Equal(5, value.Value);
        Assert.False(value.Editable);
        Assert.Equal(new[] { validator }, value.Validators);
    }
}
