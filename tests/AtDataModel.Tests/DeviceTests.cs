/*
 * Tests AtNetDevice over a device-library double. It checks where the caption comes from and which
 * nodes are accepted as the selected node. It also checks how a new channel is passed on, which
 * token Cancel affects, and when AtDevice calls its store hook.
 */
using AtDataModel;
using AtDataModel.Tests.Doubles;

namespace AtDataModel.Tests;

public class DeviceTests
{
    public DeviceTests() => ImmediateDispatcher.InitRuntime();

    [Fact]
    public void Caption_ComesFromTheDeviceLibrary()
    {
        // The caption is the one given to DeviceLibraryFs in the double's constructor.
        var device = new AtNetDevice(new TestLibraryDevice("Meter X"));

        Assert.Equal("Meter X", device.Caption);
    }

    [Fact]
    public void SelectedNode_AcceptsNodesOfTheTreeOnly()
    {
        var library = new TestLibraryDevice("Meter");
        var grandchild = new TreeNode { Caption = "grandchild" };
        // The grandchild sits two levels below a top-level node, so the selection check has to
        // search below the top level.
        library.Data.TreeNodes.Add(new TreeNode { TreeNodes = new() { new TreeNode { TreeNodes = new() { grandchild } } } });
        var device = new AtNetDevice(library);

        device.SelectedNode = grandchild;

        Assert.Same(grandchild, device.SelectedNode);
        // A node that is not in the tree is refused with a plain Exception, and the previous
        // selection stays in place.
        Assert.Throws<Exception>(() => device.SelectedNode = new TreeNode());
        Assert.Same(grandchild, device.SelectedNode);
    }

    [Fact]
    public void CommChannel_ClosesSessionAndHandsChannelToLibrary()
    {
        var library = new TestLibraryDevice("Meter");
        var device = new AtNetDevice(library);
        var channel = new PipeChannel();

        // Setting the channel closes the library's session once and hands the same channel object
        // to the library.
        device.CommChannel = channel;

        Assert.Equal(1, library.CloseSessionCalls);
        Assert.Same(channel, library.CommChannel);
    }

    [Fact]
    public void Cancel_CancelsTheLastToken()
    {
        var device = new AtNetDevice(new TestLibraryDevice("Meter"));
        // Cancel affects the token handed out by this call.
        var token = device.CreateCancellationToken();

        device.Cancel();

        Assert.True(token.IsCancellationRequested);
    }

    [Fact]
    public void SetStore_CallsOnStoreSetForANewStoreOnly()
    {
        var device = new TestAtDevice();
        var store = new MemoryStore();

        device.SetStore(store);
        // Setting the same store again does not call OnStoreSet but a different store does, so
        // three sets give 2 calls.
        device.SetStore(store);
        device.SetStore(new MemoryStore());

        Assert.Equal(2, device.StoreSetCalls);
    }
}
