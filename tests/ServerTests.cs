/*
 * Exercises GameManagerInterface's network calls from end to end. Proxy picks a free loopback
 * port, points HttpClient.DefaultProxy at it and starts the game. Serve then starts GameServer on
 * that port with the given CODE=GOODID arguments, so every request WWW posts reaches that server
 * whatever its URL. Call starts the interface's coroutine on the Callback object and runs frames
 * until Done has been called.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

/// <summary>
/// GameManagerInterface's login and code exchange against the game server stand-in, reached as
/// the client reaches any server: through the http proxy setting, here a free loopback port.
/// </summary>
public class ServerTests
{
	public class Callback : MonoBehaviour
	{
		public int calls = 0;

		void Done ()
		{
			calls++;
		}
	}

	static Callback callback;

	static string Proxy ()
	{
		// Port 0 makes the OS pick a free port; the listener is stopped at once so the server can
		// bind that port.
		TcpListener free = new TcpListener (IPAddress.Loopback, 0);
		free.Start ();
		string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop ();
		HttpClient.DefaultProxy = new WebProxy (url);
		Game.Start ();
		callback = new GameObject ("Callback").AddComponent<Callback> ();
		return url;
	}

	static async Task<WebApplication> Serve (params string[] codes)
	{
		WebApplication app = GameServer.Create (new string[] { "--urls", Proxy () }.Concat (codes).ToArray ());
		await app.StartAsync ();
		return app;
	}

	/// <summary>
	/// Runs frames until the request's callback has come.
	/// </summary>
	static void Call (System.Collections.IEnumerator request)
	{
		int before = callback.calls;
		callback.StartCoroutine (request);
		// The loop allows up to 500 frames 10 ms apart, about 5 seconds, for the reply, and the
		// assert then demands exactly one new callback.
		for (int i = 0; i < 500 && callback.calls == before; i++) {
			Thread.Sleep (10);
			Application.Frame (Commands.frame);
		}
		Assert.Equal (before + 1, callback.calls);
	}

	[Fact]
	public async Task LoginFillsTheSessionAndThePlayer ()
	{
		await using (WebApplication app = await Serve ()) {
			// The first login of dev-1 is a new player, so the server sends "false". A second
			// login from the same device gets the same id, "true" and a new session Guid.
			Call (GameR.gameManagerInterface.loginByDevNo (1, "dev-1", 1, 3, "Ann", callback.gameObject, "Done"));
			Assert.Equal (0, GameManagerInterface.ret);
			string session = GameManagerInterface.session;
			Assert.NotNull (session);
			Assert.Equal ("Ann", PlayerRManager.player.name);
			Assert.Equal (3, PlayerRManager.player.head);
			Assert.False (PlayerRManager.player.data);
			string pid = PlayerRManager.player.pid;
			Call (GameR.gameManagerInterface.loginByDevNo (1, "dev-1", 0, 3, "Ann", callback.gameObject, "Done"));
			Assert.Equal (pid, new PlayerR ().pid);
			Assert.True (PlayerRManager.player.data);
			Assert.NotEqual (session, GameManagerInterface.session);
			await app.StopAsync ();
		}
	}

	[Fact]
	public async Task AReplyThatIsNotJsonLeavesRetAtMinusOne ()
	{
		await using (WebApplication app = WebApplication.Create (new string[] { "--urls", Proxy () })) {
			app.MapPost ("/games3/api", () => "not json");
			await app.StartAsync ();
			// ret is set to 0 first, so the -1 can only come from this reply failing to parse.
			GameManagerInterface.ret = 0;
			Call (GameR.gameManagerInterface.loginByDevNo (1, "dev-1", 1, 3, "Ann", callback.gameObject, "Done"));
			Assert.Equal (-1, GameManagerInterface.ret);
			await app.StopAsync ();
		}
	}

	[Fact]
	public async Task ACodeGivesItsGoodOnce ()
	{
		await using (WebApplication app = await Serve ("GIFT=7")) {
			Call (GameR.gameManagerInterface.exchangeGood ("GIFT", 1, callback.gameObject, "Done"));
			Assert.Equal (0, GameManagerInterface.ret);
			Assert.Equal ("7", GameManagerInterface.good_id);
			Call (GameR.gameManagerInterface.exchangeGood ("GIFT", 1, callback.gameObject, "Done"));
			// The server dropped GIFT after the first exchange, so the second one gets rc 1 and no
			// good_id.
			Assert.NotEqual (0, GameManagerInterface.ret);
			Assert.Null (GameManagerInterface.good_id);
			Call (GameR.gameManagerInterface.exchangeGood ("NONE", 1, callback.gameObject, "Done"));
			Assert.Equal (1, GameManagerInterface.ret);
			await app.StopAsync ();
		}
	}

	[Fact]
	public void AnUnreachableServerShowsTheError ()
	{
		// No server listens on the proxy port, so the connection is refused and the exception text
		// reaches the message label.
		Proxy ();
		Call (GameR.gameManagerInterface.exchangeGood ("GIFT", 1, callback.gameObject, "Done"));
		Assert.Equal (-1, GameManagerInterface.ret);
		Assert.True (Game.Shown ("Message/Label"));
		Assert.Contains ("refused", Game.Text ("Message/Label"));
	}
}
