// Stand-in for the analytics server that startGame pings on the first launch: it listens on
// 127.0.0.1 at the port given, records each ping's query and answers "true" when the ping
// carries app_id and devices_id, "false" otherwise.
//   dotnet run --project stubs/PingServer -- 8080
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

public class PingServer
{
	public readonly List<string> pings = new List<string>();
	readonly HttpListener listener = new HttpListener();

	public PingServer (int port)
	{
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	void Serve ()
	{
		while (listener.IsListening) {
			var context = listener.GetContext();
			var query = context.Request.QueryString;
			bool valid = !string.IsNullOrEmpty(query["app_id"]) && !string.IsNullOrEmpty(query["devices_id"]);
			lock (pings)
				pings.Add(context.Request.Url.PathAndQuery);
			Console.WriteLine("ping: " + context.Request.Url.PathAndQuery + " -> " + valid.ToString().ToLowerInvariant());
			byte[] answer = Encoding.UTF8.GetBytes(valid ? "true" : "false");
			context.Response.OutputStream.Write(answer, 0, answer.Length);
			context.Response.Close();
		}
	}

	static void Main (string[] args)
	{
		new PingServer(args.Length > 0 ? int.Parse(args[0]) : 8080);
		Console.WriteLine("ping server listening on 127.0.0.1");
		Thread.Sleep(Timeout.Infinite);
	}
}
