/*
 * Runs the HTTP client against the Camera server on a free loopback port. Matching credentials
 * give OK and the values in camera.params. A wrong password, or a port with no server, gives an
 * error. An empty password means the client holds no credentials.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class HttpTests
{
	/// <summary>
	/// Binding port 0 lets the system pick an unused port. The listener is stopped before returning
	/// so Camera.Start or the client can use that number.
	/// </summary>
	static int FreePort() {
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	static CqhVivotekHttpClient* Client(int port, string user, string password) {
		CqhVivotekHttpClient* client = (CqhVivotekHttpClient*)Marshal.AllocHGlobal(sizeof(CqhVivotekHttpClient));
		IntPtr address = Marshal.StringToHGlobalAnsi("127.0.0.1"), userName = Marshal.StringToHGlobalAnsi(user), pass = Marshal.StringToHGlobalAnsi(password);
		Module1.ConstructCqhVivotekHttpClient(client, (sbyte*)address, port, (sbyte*)userName, (sbyte*)pass, 5000);
		Marshal.FreeHGlobal(address);
		Marshal.FreeHGlobal(userName);
		Marshal.FreeHGlobal(pass);
		return client;
	}

	[Fact]
	public void CameraAnswersTheQueriesWithTheRightCredentials() {
		int port = FreePort();
		using (HttpListener camera = Camera.Start(port, "admin", "secret"))
		{
			CqhVivotekHttpClient* client = Client(port, "admin", "secret");
			Assert.Equal(e_QSR_RESULT.QSR_RESULT_OK, Module1.CheckConnection(client));
			Assert.True(Module1.IsPtzEnabled(client));
			int width = 0, height = 0;
			Assert.True(Module1.GetStreamResolution(client, 0, &width, &height));
			// These expected values come from camera.params beside the Camera assembly: 640x480
			// for stream 0, 320x240 for stream 1 and RTSP port 554.
			Assert.Equal((640, 480), (width, height));
			Assert.True(Module1.GetStreamResolution(client, 1, &width, &height));
			Assert.Equal((320, 240), (width, height));
			Assert.Equal(554, Module1.GetRtspPort(client));
			Marshal.FreeHGlobal((IntPtr)client);
		}
	}

	[Fact]
	public void WrongPasswordOrNoCameraGivesError() {
		int port = FreePort();
		using (HttpListener camera = Camera.Start(port, "admin", "secret"))
		{
			// The server expects admin:secret, so this client's Basic header does not match, and
			// the 401 reply becomes QSR_RESULT_ERROR.
			CqhVivotekHttpClient* client = Client(port, "admin", "wrong");
			Assert.Equal(e_QSR_RESULT.QSR_RESULT_ERROR, Module1.CheckConnection(client));
			Marshal.FreeHGlobal((IntPtr)client);
		}
		// A fresh free port has no listener behind it, so the connection itself fails and
		// CheckConnection again returns QSR_RESULT_ERROR.
		CqhVivotekHttpClient* nobody = Client(FreePort(), "admin", "secret");
		Assert.Equal(e_QSR_RESULT.QSR_RESULT_ERROR, Module1.CheckConnection(nobody));
		Marshal.FreeHGlobal((IntPtr)nobody);
	}

	[Fact]
	public void EmptyPasswordSendsNoCredentials() {
		int port = FreePort();
		// The server is started with a null user, so it demands no Authorization header.
		using (HttpListener camera = Camera.Start(port, null, null))
		{
			// A user name with an empty password leaves HasCredentials false, and the query still
			// succeeds against the open server.
			CqhVivotekHttpClient* client = Client(port, "admin", "");
			Assert.False(Module1.HasCredentials(client));
			Assert.Equal(e_QSR_RESULT.QSR_RESULT_OK, Module1.CheckConnection(client));
			Marshal.FreeHGlobal((IntPtr)client);
		}
	}
}
