// The host's part: creates the driver, sends it requests and camera replies, and asks the camera
// over HTTP, as the video recording system that loads the plug-in would.
using System;
using System.Runtime.InteropServices;

internal static class Host
{
	unsafe static int Main(string[] args) {
		// Exactly four arguments are required: ADDRESS, PORT, USER and PASSWORD. Any other count
		// prints usage and exits with code 2 before anything is created.
		if (args.Length != 4)
		{
			Console.Error.WriteLine("usage: Host.exe ADDRESS PORT USER PASSWORD");
			return 2;
		}
		CqhVivotek* driver = (CqhVivotek*)Module1.HardwareCreate();
		Console.WriteLine("driver created at 0x{0:x}", (long)driver);
		// The driver tests expect this camera request to return QSR_RESULT_PENDING and the PTZ
		// request below to return QSR_RESULT_ERROR.
		Console.WriteLine("camera request (nx): {0}", Module1.nx(driver, 0, 1));
		Console.WriteLine("PTZ request (oq): {0}", Module1.oq(driver, 0, null, 2));

		// AllocHGlobal does not clear memory. The next line zeroes all bytes so the started flag
		// at offset 584 and the tick at offset 576 begin at 0.
		CqhVivotekCamera* camera = (CqhVivotekCamera*)Marshal.AllocHGlobal(sizeof(CqhVivotekCamera));
		Marshal.Copy(new byte[sizeof(CqhVivotekCamera)], 0, (IntPtr)camera, sizeof(CqhVivotekCamera));
		Module1.StartCameraReply(camera, e_QSR_RESULT.QSR_RESULT_OK, 7, null);
		// The replies work on raw offsets into the camera block: a signed byte at 584 holds the
		// started flag, and a 64-bit value at 576 holds the tick count.
		Console.WriteLine("after start: started {0}, tick {1}", *(sbyte*)((nint)camera + 584), *(long*)((nint)camera + 576));
		Module1.StopCameraReply(camera, e_QSR_RESULT.QSR_RESULT_OK, 8);
		Console.WriteLine("after stop: started {0}", *(sbyte*)((nint)camera + 584));

		CqhVivotekHttpClient* client = (CqhVivotekHttpClient*)Marshal.AllocHGlobal(sizeof(CqhVivotekHttpClient));
		IntPtr address = Marshal.StringToHGlobalAnsi(args[0]);
		IntPtr user = Marshal.StringToHGlobalAnsi(args[2]);
		IntPtr password = Marshal.StringToHGlobalAnsi(args[3]);
		// PORT goes through int.Parse, so a non-numeric port throws here, after the driver and
		// camera have been allocated.
		Module1.ConstructCqhVivotekHttpClient(client, (sbyte*)address, int.Parse(args[1]), (sbyte*)user, (sbyte*)password, 5000);
		Module1.EnableUnsafeHeaderParsing(client);
		Console.WriteLine("address query (CheckConnection): {0}", Module1.CheckConnection(client));
		Console.WriteLine("PTZ capability (IsPtzEnabled): {0}", Module1.IsPtzEnabled(client));
		// The host asks for streams 0 and 1; width and height are reset to 0 before each query.
		for (int stream = 0; stream < 2; stream++)
		{
			int width = 0, height = 0;
			bool known = Module1.GetStreamResolution(client, stream, &width, &height);
			Console.WriteLine("stream {0} resolution (GetStreamResolution): {1}, {2}x{3}", stream, known, width, height);
		}
		Console.WriteLine("RTSP port (GetRtspPort): {0}", Module1.GetRtspPort(client));

		Marshal.FreeHGlobal(password);
		Marshal.FreeHGlobal(user);
		Marshal.FreeHGlobal(address);
		Marshal.FreeHGlobal((IntPtr)client);
		Marshal.FreeHGlobal((IntPtr)camera);
		// The driver from HardwareCreate is released through delete, after the memory blocks.
		Module1.delete(driver);
		return 0;
	}
}
