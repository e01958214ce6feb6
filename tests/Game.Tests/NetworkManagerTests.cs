/*
 * Runs NetworkManager against the GameServer test double through the host loop, after the
 * constructor logs in for each test. Replies set with Reply reach the request of the same code,
 * and pushes reach every listener added for their code. A dropped connection fails waiting
 * requests with NoConnection and logs out. A request assigned as important gets one network error,
 * then is sent again once Initialize reconnects.
 */
using System.Collections.Generic;
using Server;
using UnityEngine;
using Xunit;

public class NetworkManagerTests : TestHost
{
    public NetworkManagerTests()
    {
        LogIn();
    }

    [Fact]
    public void ReplyGoesToTheRequestOfItsCode()
    {
        // The payload is a quoted JSON string nested under R; for code f it comes back as a
        // StaminaModel whose q becomes Stamina.
        Reply("f", "{\"R\":" + Quote("{\"q\":42}") + "}");
        object result = null;
        NetworkRequest request = new NetworkRequest("f");
        request.OnSuccess += r => result = r;

        NetworkManager.Instance.SendRequest(request);
        HostLoop.RunFrames(2);

        Assert.Equal(42, Assert.IsType<StaminaModel>(result).Stamina);
    }

    [Fact]
    public void ErrorReplyReachesTheFailurePath()
    {
        string failure = null;
        bool succeeded = false;
        // No reply is set for code zz, and the failure message is expected to name the code.
        NetworkRequest request = new NetworkRequest("zz");
        request.OnSuccess += r => succeeded = true;
        request.OnFailure += msg => failure = msg;

        NetworkManager.Instance.SendRequest(request);
        HostLoop.RunFrames(2);

        Assert.False(succeeded);
        Assert.Contains("zz", failure);
    }

    [Fact]
    public void ListenerGetsEveryPushOfItsCode()
    {
        List<string> messages = new List<string>();
        NetworkRequest listener = new NetworkRequest("O");
        listener.OnSuccess += r => messages.Add(((ChatModel)r).Message);
        NetworkManager.Instance.AddRequestListener(listener);

        GameServer.Push("O", "{\"R\":" + Quote("{\"q\":\"hello\"}") + "}");
        GameServer.Push("O", "{\"R\":" + Quote("{\"q\":\"again\"}") + "}");
        // The push on code a has no listener, so only the two O messages arrive, in push order.
        GameServer.Push("a", "{\"R\":" + Quote("{\"q\":\"other\"}") + "}");
        HostLoop.RunFrames(2);

        Assert.Equal(new[] { "hello", "again" }, messages);
    }

    [Fact]
    public void LostConnectionGivesEachWaitingRequestANetworkError()
    {
        Reply("f", "{\"R\":" + Quote("{\"q\":1}") + "}");
        List<ErrorCode> errors = new List<ErrorCode>();
        bool replied = false;
        NetworkRequest first = new NetworkRequest("f");
        NetworkRequest second = new NetworkRequest("g");
        first.OnNetworkError += (code, msg) => errors.Add(code);
        second.OnNetworkError += (code, msg) => errors.Add(code);
        first.OnSuccess += r => replied = true;

        // The drop comes before either send, so f fails as well even though a reply is set for it.
        GameServer.DropConnection();
        NetworkManager.Instance.SendRequest(first);
        NetworkManager.Instance.SendRequest(second);
        HostLoop.RunFrames(2);

        Assert.Equal(new[] { ErrorCode.NoConnection, ErrorCode.NoConnection }, errors);
        Assert.False(replied);
        Assert.False(NetworkManager.Instance.IsLoggedIn);
    }

    [Fact]
    public void ImportantRequestIsSentAgainAfterReconnecting()
    {
        Reply("f", "{\"R\":" + Quote("{\"q\":5}") + "}");
        object result = null;
        int networkErrors = 0;
        NetworkRequest request = new NetworkRequest("f");
        request.OnSuccess += r => result = r;
        request.OnNetworkError += (code, msg) => networkErrors++;
        NetworkManager.instance.AssignImportantRequest(request);

        GameServer.DropConnection();
        NetworkManager.Instance.SendRequest(request);
        HostLoop.RunFrames(2);

        // The drop gives exactly one network error and no result; after Initialize and three
        // frames the same request gets its reply.
        Assert.Equal(1, networkErrors);
        Assert.Null(result);

        NetworkManager.Initialize();
        HostLoop.RunFrames(3);

        Assert.Equal(5, Assert.IsType<StaminaModel>(result).Stamina);
    }
}
