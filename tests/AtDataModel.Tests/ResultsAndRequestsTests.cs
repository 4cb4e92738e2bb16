/*
 * Checks how result objects report success and errors, and that add-requests accept only a library
 * of the matching type. It also covers the null-to-empty filter case and the generation of a
 * unique caption.
 */
using AtDataModel;

namespace AtDataModel.Tests;

public class ResultsAndRequestsTests
{
    [Fact]
    public void ReturnResult_CreateAndResetChainOnOneInstance()
    {
        var result = ReturnResult.Create(LibErrCodes.SessionClosed, "closed");
        Assert.Equal((LibErrCodes.SessionClosed, "closed"), (result.ErrorCode, result.ErrorDescription));

        // Reset returns the same instance after clearing it to Ok with an empty description, so it
        // can be chained.
        Assert.Same(result, result.Reset());
        Assert.Equal((LibErrCodes.Ok, ""), (result.ErrorCode, result.ErrorDescription));
    }

    [Fact]
    public void OperationResult_SuccessAndError()
    {
        var success = OperationResult<IUpdate<AtNet>, AtNet>.CreateSuccessResult(new AtNet());
        var error = OperationResult<IUpdate<AtNet>, AtNet>.CreateErrorResult("failed");
        // The single-parameter form carries no result and reports success and error in the same
        // way.
        var deleted = OperationResult<IDelete<AtNetObject>>.CreateErrorResult("busy");

        Assert.True(success.Success);
        Assert.NotNull(success.Result);
        Assert.Equal((false, "failed"), (error.Success, error.Error));
        // An error result leaves Result null.
        Assert.Null(error.Result);
        Assert.Equal((false, "busy"), (deleted.Success, deleted.Error));
    }

    [Fact]
    public void Requests_RefuseLibraryOfAnotherType()
    {
        var channelLibrary = new DirectoryLibraryFs { LibraryType = LibTypes.CommChannel };
        var protocolLibrary = new DirectoryLibraryFs { LibraryType = LibTypes.Protocol };

        Assert.Equal("COM1", new AddAtNetCommChannelRequest(channelLibrary, "COM1").Name);
        // Assert.Throws needs the exact type, so the constructor throws a plain Exception when the
        // library's type does not match the request.
        Assert.Throws<Exception>(() => new AddAtNetCommChannelRequest(protocolLibrary, "x"));
        Assert.Same(protocolLibrary, new AddAtNetExchangeProtocolRequest(protocolLibrary, "p").DirectoryLibrary);
        Assert.Throws<Exception>(() => new AddAtNetExchangeProtocolRequest(channelLibrary, "x"));
    }

    [Fact]
    public void ProtocolListByIds_TurnsNullIntoEmptyFilter()
    {
        Assert.Empty(new AtNetExchangeProtocolListByIds(null!).Filter);
    }

    [Fact]
    public void GetUniqueCaption_SkipsTakenCaptions()
    {
        var taken = new[] { "A", "A (1)" };

        // Trace: "A" and "A (1)" are taken, so counting up from 1 gives "A (2)"; a caption that is
        // not taken, like "B", comes back unchanged.
        Assert.Equal("A (2)", Utility.GetUniqueCaption(taken, x => x, "A"));
        Assert.Equal("B", Utility.GetUniqueCaption(taken, x => x, "B"));
    }
}
