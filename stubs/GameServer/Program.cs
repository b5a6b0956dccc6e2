// Stands in for the game's server: an HTTP listener on 127.0.0.1 for the game messages and the resource files.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text.Json;
using ProtoBuf;
using pritanex.game;

namespace GameServer
{
	/// <summary>
	/// GameServer [port] [--port N] [--state FILE] [--res DIR] [--data pb.bytes] [--battles]
	/// GameServer make-data
	/// POST /game.lc answers a MessageBody; GET /NAME serves res/NAME, and res/X/ zipped as X.assetbundle.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			if (args.Length > 0 && args[0] == "make-data")
			{
				GameData.Make();
				return;
			}
			string root = findRoot();
			int port = 8081;
			string state = Path.Combine(root, "stubs/GameServer/state/players.bin");
			string res = Path.Combine(root, "stubs/GameServer/res");
			string data = Path.Combine(root, "Assets/Resources/data/pb.bytes");
			bool battles = false;
			for (int i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
				case "--port": port = int.Parse(args[++i]); break;
				case "--state": state = args[++i]; break;
				case "--res": res = args[++i]; break;
				case "--data": data = args[++i]; break;
				case "--battles": battles = true; break;
				default: port = int.Parse(args[i]); break;
				}
			}
			gameRes.GameResource config = null;
			if (File.Exists(data))
				using (FileStream fs = File.OpenRead(data))
					config = Serializer.Deserialize<gameRes.GameResource>(fs);
			Handler handler = new Handler(state, config);
			handler.battles = battles;
			string notices = Path.Combine(root, "stubs/GameServer/data/notices.json");
			if (File.Exists(notices))
			{
				handler.notices = new SCGameNotice();
				handler.notices.gammeNotices.AddRange(JsonSerializer.Deserialize<List<GameNotice>>(File.ReadAllText(notices)));
			}

			// A connection that comes while the listener starts (a port probe) can fail the first
			// accept inside Start and leave the port held by that attempt's socket until it is
			// collected; the start is then tried again.
			HttpListener listener = null;
			for (int tries = 1; listener == null; tries++)
			{
				listener = new HttpListener();
				listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
				try
				{
					listener.Start();
				}
				catch (Exception e) when (tries < 10)
				{
					Console.WriteLine("start failed, trying again: " + e.Message);
					listener = null;
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
			}
			Console.WriteLine("game server on 127.0.0.1:" + port + ", state " + Path.GetFullPath(state) + ", res " + Path.GetFullPath(res));
			while (true)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = listener.GetContext();
				}
				catch (Exception e) when (listener.IsListening)
				{
					// A connection that fails before its request is read ends only that connection.
					Console.WriteLine("accept failed: " + e.Message);
					continue;
				}
				try
				{
					serve(ctx, handler, res);
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
					ctx.Response.StatusCode = 500;
				}
				ctx.Response.Close();
			}
		}

		static void serve(HttpListenerContext ctx, Handler handler, string res)
		{
			string name = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/');
			MemoryStream body = new MemoryStream();
			if (ctx.Request.HttpMethod == "POST")
			{
				ctx.Request.InputStream.CopyTo(body);
				body.Position = 0;
				MessageBody req = Serializer.Deserialize<MessageBody>(body);
				MessageBody reply = handler.Handle(req);
				Console.WriteLine(req.messageType + " -> " + reply.messageCode);
				body = new MemoryStream();
				Serializer.Serialize(body, reply);
			}
			else
			{
				string file = Path.GetFullPath(Path.Combine(res, name));
				string dir = Path.ChangeExtension(file, null);
				if (!file.StartsWith(Path.GetFullPath(res)))
					ctx.Response.StatusCode = 404;
				else if (File.Exists(file))
					body = new MemoryStream(File.ReadAllBytes(file));
				else if (name.EndsWith(".assetbundle") && Directory.Exists(dir))
					using (ZipArchive zip = new ZipArchive(body, ZipArchiveMode.Create, true))
						foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
							zip.CreateEntryFromFile(f, Path.GetRelativePath(dir, f).Replace('\\', '/'));
				else
					ctx.Response.StatusCode = 404;
				Console.WriteLine("GET " + name + " -> " + ctx.Response.StatusCode);
			}
			ctx.Response.ContentLength64 = body.Length;
			body.WriteTo(ctx.Response.OutputStream);
		}

		/// <summary>The checkout holding stubs/GameServer, looked for above the program and the current folder.</summary>
		static string findRoot()
		{
			foreach (string start in new[] { AppContext.BaseDirectory, Environment.CurrentDirectory })
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
					if (File.Exists(Path.Combine(d.FullName, "stubs/GameServer/GameServer.csproj")))
						return d.FullName;
			return Environment.CurrentDirectory;
		}
	}
}
