/*
 * Exercises the client comms library against a game server on the local machine: logins, packages
 * between accounts, inbox reads, a purchase check, and the TCP loop's reading of a split message.
 * The tests share the SpringCommManager singleton, which Comms sets up on first use with one
 * Listener that records session connects and login outcomes; replies come in only while WaitFor
 * pumps the manager. LogIn opens a new session before each login, and Ask turns a callback request
 * into a typed reply. SocialManagerTests reuses LogIn and WaitFor for its sign-in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.Comms.Interface;
using Spring.Comms.Request;
using Spring.Comms.Response;
using Spring.Comms.TCP;
using Spring.Comms.Utils;
using Xunit;

// Talks to the stand-in game server on 127.0.0.1:11000, started as the README says (.ci/run starts it).
[Collection("GameServer")]
public class NetworkTests
{
    /// <summary>
    /// Receives the session and login callbacks: Sessions counts connects, and Login holds the last
    /// LoginResponse or ErrorDataPacket.
    /// </summary>
    class Listener : SpringSessionInteface, SpringLoginInteface
    {
        public volatile int Sessions;
        public volatile object Login;
        public void SessionConnected() { Sessions++; }
        public void SessionDisconnected() { }
        public void LoginSucceded(LoginResponse inResponse) { Login = inResponse; }
        public void LoginFailed(ErrorDataPacket inErrorDataPacket) { Login = inErrorDataPacket; }
    }

    /// <summary>
    /// Null until the first use of Comms, which creates it and connects; it also marks that this
    /// set-up has run.
    /// </summary>
    static Listener L;

    static SpringCommManager Comms
    {
        get
        {
            if (L == null)
            {
                L = new Listener();
                SpringCommManager.Singleton.Initialize();
                SpringCommManager.Singleton.AddClientSpringComSessionInterface(L);
                SpringCommManager.Singleton.AddClientSpringComLoginInterface(L);
                Assert.True(SpringCommManager.Singleton.StartConnection("127.0.0.1", 11000));
            }
            return SpringCommManager.Singleton;
        }
    }

    /// <summary>
    /// Pumps the manager's queued messages and polls done every 50 ms, up to 300 times (about 15
    /// seconds), then fails if done still does not hold.
    /// </summary>
    internal static void WaitFor(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++)
        {
            SpringCommManager.Singleton.PumpAndDump();
            Thread.Sleep(50);
        }
        Assert.True(done());
    }

    // Opens a new session, then logs in with a game account: the LoginResponse or the error comes back.
    internal static object LogIn(string token, string gameID)
    {
        // With no session connected, −1 lets any connect count; otherwise a connect beyond the
        // current count is needed.
        int sessions = Comms.IsSessionConnected ? L.Sessions : -1;
        Comms.StartSession();
        WaitFor(() => L.Sessions > sessions && Comms.IsSessionConnected);
        // Cleared so that only the reply to this login ends the wait.
        L.Login = null;
        Comms.LoginWithGameAccount(token, gameID, SocialType.Vikings_UID);
        WaitFor(() => L.Login != null);
        return L.Login;
    }

    /// <summary>
    /// The callback stores the reply; a null reply becomes the string "no reply", so the wait ends
    /// and IsType fails instead of the wait running out.
    /// </summary>
    static T Ask<T>(Func<RequestProcessed, bool> send)
    {
        object reply = null;
        Assert.True(send(r => reply = r ?? "no reply"));
        WaitFor(() => reply != null);
        return Assert.IsType<T>(reply);
    }

    /// <summary>
    /// A new account ID on each call: the prefix and the 32 hex digits of a new GUID, so each
    /// test's accounts are new.
    /// </summary>
    internal static string NewID() { return "LVK|" + Guid.NewGuid().ToString("N"); }

    [Fact]
    public void PackageSentByOneAccountIsInTheOthersInbox()
    {
        // An empty token with an unknown ID creates the account, which is reported as NEW.
        string bobID = NewID();
        var bob = Assert.IsType<LoginResponse>(LogIn("", bobID));
        Assert.True(bob.NEW);
        var alice = Assert.IsType<LoginResponse>(LogIn("", NewID()));
        Assert.NotEqual(bob.PIXID, alice.PIXID);

        var package = new PixPackage() { PLOH = "Message_AddFriend", PLO = "{\"From\":\"alice\"}" };
        var sent = Ask<SendPixBoxPackageResponse>(done => Comms.SendServerProcessedPackage(new List<string>() { bobID }, package, done));
        Assert.Empty(sent.REFAIL);

        // Logging in again with the token the first login returned reaches the same account rather
        // than a new one.
        var bobAgain = Assert.IsType<LoginResponse>(LogIn(bob.ATOK, bobID));
        Assert.False(bobAgain.NEW);
        Assert.Equal(bob.PIXID, bobAgain.PIXID);
        var inbox = Ask<CheckPixBoxInboxResponse>(done => Comms.DoRequest<CheckPixBoxInboxResponse>(new CheckPixBoxInbox() { PID = bob.PIXID }, done));
        var got = Assert.Single(inbox.PMSG);
        Assert.Equal(package.PLOH, got.PLOH);
        Assert.Equal(package.PLO, got.PLO);
    }

    [Fact]
    public void LoginWithAWrongTokenIsAnsweredWithItsError()
    {
        string id = NewID();
        Assert.IsType<LoginResponse>(LogIn("", id));
        var error = Assert.IsType<ErrorDataPacket>(LogIn("not-the-token", id));
        // The error's first header names the wrong token, and the connection is dropped.
        Assert.Equal(LoginError.PIX_ACCES_TOKEN_WRONG, error.MsgHeadStacks[0]);
        Assert.False(Comms.ConnectedToServer);
    }

    [Fact]
    public void GooglePurchaseCheckIsRefused()
    {
        Assert.IsType<LoginResponse>(LogIn("", NewID()));
        var check = new IAP_GoogleCheck() { PName = "gems_pack", PToken = "token-without-payment" };
        Assert.False(Ask<IAP_GoogleCheckResponse>(done => Comms.DoGoogleIAPValidation(check, done)).SUCCED);
    }

    // Kept open for the rest of the run: when it closes, the link's other end tells every listener it is disconnected.
    static Socket SplitServer;

    [Fact]
    public void AReplyWhoseTerminatorComesInTwoReceivesIsRead()
    {
        // Port 0 lets the system pick a free port; the test plays the server side for a
        // TCPMainLoop built by reflection.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        object loop = Activator.CreateInstance(typeof(SpringCommManager).Assembly.GetType("Spring.Comms.TCP.TCPMainLoop"));
        loop.GetType().GetMethod("InitMainLoop").Invoke(loop, new object[] { "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port });
        SplitServer = listener.AcceptSocket();
        byte[] key = null;
        StringCipher.GetRijndaelManaged("TCP_HASH_KEY_PLACEHOLDER", ref key);
        byte[] body = Encoding.ASCII.GetBytes(StringCipher.Encrypt("{\"Res\":\"ok\"}", null, ref key));
        // The frame is the body length, the message ID 7, the encrypted body and only the first
        // byte of the terminator; the rest of the terminator follows half a second later in a
        // separate send.
        SplitServer.Send(BitConverter.GetBytes(body.Length).Concat(BitConverter.GetBytes(7)).Concat(body).Concat(TCPHelper.CharacterTerminate.Take(1)).ToArray());
        Thread.Sleep(500);
        SplitServer.Send(TCPHelper.CharacterTerminate.Skip(1).ToArray());
        var replies = (IDictionary)GameRun.Field(loop, "MsgReturned");
        // Polls for up to about two seconds for message 7 to show up among the loop's returned
        // messages.
        for (int i = 0; i < 40 && !replies.Contains(7); i++)
            Thread.Sleep(50);
        Assert.Equal("{\"Res\":\"ok\"}", GameRun.Field(replies[7], "Data"));
    }
}

[Collection("GameServer")]
public class SocialManagerTests
{
    [Fact]
    public void SelvanexSignInWithAPlatformAccountGivesTheUserItsSelvanexID()
    {
        // Logs in first, over the shared connection, before the sign-in.
        Assert.IsType<LoginResponse>(NetworkTests.LogIn("", NetworkTests.NewID()));
        var user = new BrasaVel.User.UserData();
        user.AddSocialType(SocialType.Email, "Bob", Guid.NewGuid().ToString("N"), "");
        var selvanex = new BrasaVel.Selvanex.SelvanexManager(null);
        selvanex.SignIn(SocialType.Email, user);
        // Signing in is still under way when SignIn returns; it ends when WaitFor sees IsSigningIn
        // turn false.
        Assert.True(selvanex.IsSigningIn);
        NetworkTests.WaitFor(() => !selvanex.IsSigningIn);
        Assert.True(selvanex.SignInSuccess);
        bool signedIn;
        Assert.StartsWith("PIX|", user.GetThisSocialPair(SocialType.Selvanex, out signedIn).UID);
    }
}
