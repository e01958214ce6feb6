using UnityEngine;
using Xunit;

public class TempScriptTests : TestHost
{
    private const string Session = "{\"UNIQUE_ID\":\"guest-7\",\"u\":{\"i\":\"U7\",\"n\":\"Tester\"},"
        + "\"m\":{\"List\":[{\"i\":0,\"m\":\"M00001\"}]},\"i\":{\"List\":[{\"i\":\"IT0035\",\"q\":900},{\"i\":\"IT0036\",\"q\":30}]},"
        + "\"s\":{\"List\":[]},\"q\":\"0,0\",\"c\":\"\",\"b\":\"\",\"w\":\"\"}";

    private readonly TempScript script;

    public TempScriptTests()
    {
        // Reply files are named by request code; the session is quoted so it travels as a string
        // inside the R field.
        Reply("l", "{\"R\":" + Quote(Session) + "}");
        script = new GameObject("TempScript").AddComponent<TempScript>();
        // Fails the test if the network has not logged in within the limit of 10 passed to
        // RunUntil.
        Assert.True(HostLoop.RunUntil(() => NetworkManager.Instance != null && NetworkManager.Instance.IsLoggedIn, 10));
        script.Login();
        HostLoop.RunFrames(2);
    }

    [Fact]
    public void LoginMakesTheReplyTheCurrentSession()
    {
        UserSession session = SessionManager.CurrentSession;

        Assert.Equal("guest-7", session.UniqueId);
        Assert.Equal("Tester", session.GetUserModel().UserName);
        Assert.Equal(900, session.GetCoin());
        Assert.Equal(1, session.GetMonsterBox().GetCount());
    }

    [Fact]
    public void GachaAddsTheMonsterAndTakesItsCost()
    {
        // IT0036 -10 moves gems from 30 to 20, and the m entry adds M00003 as the second monster,
        // at index 1.
        Reply("g", "{\"R\":" + Quote("{\"m\":[{\"i\":0,\"m\":\"M00003\"}],\"i\":[{\"i\":\"IT0036\",\"q\":-10}],\"o\":[]}") + "}");

        script.Gacha();
        HostLoop.RunFrames(2);

        UserSession session = SessionManager.CurrentSession;
        Assert.Equal(20, session.GetGem());
        Assert.Equal(2, session.GetMonsterBox().GetCount());
        Assert.Equal("M00003", session.GetMonsterBox().Get(1).MonsterId);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void ShopTemplateAddsTheItemAndTakesCoins()
    {
        // IT0035 -500 moves coins from 900 to 400, and IT0001 arrives with quantity 1.
        Reply("s", "{\"R\":" + Quote("{\"m\":[],\"i\":[{\"i\":\"IT0001\",\"q\":1},{\"i\":\"IT0035\",\"q\":-500}],\"o\":[]}") + "}");

        script.ShopTemplate();
        HostLoop.RunFrames(2);

        UserSession session = SessionManager.CurrentSession;
        Assert.Equal(400, session.GetCoin());
        Assert.Equal(1, session.GetInventory().Get("IT0001").Quantity);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void CodeWithoutReplyLeavesTheSessionAsItWas()
    {
        // No g reply is written, so the gacha call and this request get no answer; the request's
        // OnFailure supplies the message, and the session keeps 30 gems and one monster.
        string failure = null;
        NetworkRequest request = new NetworkRequest("g");
        request.OnFailure += msg => failure = msg;

        script.Gacha();
        NetworkManager.Instance.SendRequest(request);
        HostLoop.RunFrames(2);

        UserSession session = SessionManager.CurrentSession;
        Assert.NotNull(failure);
        Assert.Equal(30, session.GetGem());
        Assert.Equal(1, session.GetMonsterBox().GetCount());
        Assert.Empty(HostLoop.Errors);
    }
}
