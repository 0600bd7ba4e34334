/*
 * Calls the driver's entry points directly. A created driver answers a camera request as pending
 * and a PTZ request as an error. Camera start and stop replies set and clear the started flag at
 * offset 584 and stamp the tick count at offset 576.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class DriverTests
{
	[Fact]
	public void CreatedDriverAnswersRequests() {
		CqhVivotek* driver = (CqhVivotek*)Module1.HardwareCreate();
		Assert.True(driver != null);
		Assert.Equal(e_QSR_RESULT.QSR_RESULT_PENDING, Module1.nx(driver, 0, 1));
		Assert.Equal(e_QSR_RESULT.QSR_RESULT_ERROR, Module1.oq(driver, 0, null, 2));
		Module1.delete(driver);
	}

	[Fact]
	public void StartAndStopRepliesSetTheStartedFlagAndStampTheTick() {
		CqhVivotekCamera* camera = (CqhVivotekCamera*)Marshal.AllocHGlobal(sizeof(CqhVivotekCamera));
		// The block is zeroed so the failed start below can be seen to leave both the flag and the
		// tick at exactly 0.
		Marshal.Copy(new byte[sizeof(CqhVivotekCamera)], 0, (IntPtr)camera, sizeof(CqhVivotekCamera));
		sbyte* started = (sbyte*)((nint)camera + 584);
		long* tick = (long*)((nint)camera + 576);
		long before = (long)Module1.QSR_GetTickCount();

		Module1.StartCameraReply(camera, e_QSR_RESULT.QSR_RESULT_ERROR, 1, null);
		Assert.Equal(0, *started);
		Assert.Equal(0, *tick);
		Module1.StartCameraReply(camera, e_QSR_RESULT.QSR_RESULT_OK, 2, null);
		Assert.Equal(1, *started);
		// The tick must lie between the counts read before the replies and right after, so it was
		// stamped during this test.
		Assert.InRange(*tick, before, (long)Module1.QSR_GetTickCount());
		Module1.StopCameraReply(camera, e_QSR_RESULT.QSR_RESULT_OK, 3);
		Assert.Equal(0, *started);
		*tick = 0;
		Module1.UpdateTickCount(camera);
		Assert.InRange(*tick, Math.Max(before, 1), (long)Module1.QSR_GetTickCount());
		Marshal.FreeHGlobal((IntPtr)camera);
	}
}
