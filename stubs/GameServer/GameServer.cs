// Stand-in for the game's server: not that server, a plain one that answers the two calls of
// GameManagerInterface (loginByDevNo, exchangeGood_NS) on 127.0.0.1 only. Start it with
//   dotnet run --project stubs/GameServer -- --urls http://127.0.0.1:PORT CODE=GOODID ...
// where each CODE=GOODID is an exchange code that gives that good once.
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

public static class GameServer
{
	public static void Main (string[] args)
	{
		Create (args).Run ();
	}

	public static WebApplication Create (string[] args)
	{
		WebApplicationBuilder builder = WebApplication.CreateBuilder (args);
		Uri url = new Uri (builder.Configuration ["urls"] ?? "http://127.0.0.1:5080");
		builder.WebHost.UseUrls ("http://127.0.0.1:" + url.Port);
		Dictionary<string, string> goods = new Dictionary<string, string> ();
		foreach (string arg in args) {
			if (!arg.StartsWith ("-") && arg.Contains ('=')) {
				goods [arg.Split ('=') [0]] = arg.Split ('=') [1];
			}
		}
		Dictionary<string, string> players = new Dictionary<string, string> ();
		WebApplication app = builder.Build ();
		app.MapPost ("/games3/api", async (HttpRequest request) => {
			JsonNode body = await JsonNode.ParseAsync (request.Body);
			lock (players) {
				return Results.Json (Answer (request.Query ["func"], body, players, goods));
			}
		});
		return app;
	}

	/// <summary>
	/// rc 0 with the call's data, or rc 1 with a message.
	/// </summary>
	static JsonObject Answer (string func, JsonNode body, Dictionary<string, string> players, Dictionary<string, string> goods)
	{
		JsonObject data = new JsonObject ();
		if (func == "loginByDevNo") {
			string devn = (string)body ["devn"];
			bool known = players.ContainsKey (devn);
			if (!known) {
				players [devn] = "" + (players.Count + 1);
			}
			data ["sesn"] = Guid.NewGuid ().ToString ("N");
			data ["id"] = players [devn];
			data ["name"] = body ["name"]?.DeepClone ();
			data ["himg"] = body ["himg"]?.DeepClone ();
			data ["data"] = known ? "true" : "false";
		} else if (func == "exchangeGood_NS" && goods.ContainsKey ((string)body ["code"] ?? "")) {
			data ["good_id"] = goods [(string)body ["code"]];
			goods.Remove ((string)body ["code"]);
		} else {
			return new JsonObject { ["rc"] = 1, ["msg"] = func == "exchangeGood_NS" ? "invalid or used code" : "unknown func", ["data"] = data };
		}
		return new JsonObject { ["rc"] = 0, ["msg"] = "ok", ["data"] = data };
	}
}
