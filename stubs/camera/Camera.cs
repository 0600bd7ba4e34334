// Stand-in for the IP camera (a device, not rebuilt): an HTTP server on 127.0.0.1 that answers
// GET /cgi-bin/admin/getparam.cgi?NAME with NAME='VALUE' from camera.params beside it, 404 for a
// name it does not hold, and 401 with a Basic challenge when it was started with a user name and
// password and the request does not carry them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public static class Camera
{
	public static int Main(string[] args) {
		if (args.Length != 1 && args.Length != 3)
		{
			Console.Error.WriteLine("usage: Camera.exe PORT [USER PASSWORD]");
			return 2;
		}
		Start(int.Parse(args[0]), args.Length == 3 ? args[1] : null, args.Length == 3 ? args[2] : null);
		Console.WriteLine("camera listening on http://127.0.0.1:{0}/", args[0]);
		Thread.Sleep(Timeout.Infinite);
		return 0;
	}

	/// <summary>
	/// Starts answering on the port until the returned listener is closed.
	/// </summary>
	public static HttpListener Start(int port, string user, string password) {
		string folder = Path.GetDirectoryName(typeof(Camera).Assembly.Location);
		Dictionary<string, string> parameters = File.ReadAllLines(Path.Combine(folder, "camera.params"))
			.Where(line => line.Contains('='))
			.ToDictionary(line => line.Substring(0, line.IndexOf('=')), line => line.Substring(line.IndexOf('=') + 1));
		string expected = user == null ? null : "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
		listener.Start();
		new Thread(() => {
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				Answer(context, parameters, expected);
			}
		}) { IsBackground = true }.Start();
		return listener;
	}

	static void Answer(HttpListenerContext context, Dictionary<string, string> parameters, string expectedAuthorization) {
		HttpListenerResponse response = context.Response;
		string name = context.Request.Url.Query.TrimStart('?');
		string value;
		string body = "";
		if (expectedAuthorization != null && context.Request.Headers["Authorization"] != expectedAuthorization)
		{
			response.StatusCode = 401;
			response.AddHeader("WWW-Authenticate", "Basic realm=\"camera\"");
		}
		else if (context.Request.Url.AbsolutePath != "/cgi-bin/admin/getparam.cgi" || !parameters.TryGetValue(name, out value))
			response.StatusCode = 404;
		else
			body = string.Format("{0}='{1}'\r\n", name, value);
		byte[] bytes = Encoding.ASCII.GetBytes(body);
		response.ContentLength64 = bytes.Length;
		response.OutputStream.Write(bytes, 0, bytes.Length);
		response.Close();
	}
}
