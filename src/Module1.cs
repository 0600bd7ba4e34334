/*
 * Loads a mixed native and managed C++ module into each application domain, tears it down again on
 * unload, and adds an HTTP client and camera objects that query a networked camera through CGI
 * commands. The static constructor creates a handle-held message slot. LoadModule counts the
 * domain and calls InitializeModule stage by stage; on failure it undoes the count and rethrows
 * with the message of the stage that was running. Teardown runs through two encoded exit lists,
 * one per process and one per domain, both tied to a lock handle kept in AtExitLock; DomainUnload
 * runs the domain list and, for the last domain, the process list. The HTTP side builds GET
 * requests from fields stored at fixed byte offsets in the client object, reads replies through
 * handle holders and parses quoted values out of getparam replies. Many of the device request
 * methods return a fixed PENDING or ERROR result without using their arguments.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Configuration;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using Microsoft.VisualC;

internal partial class Module1
{
	/// <summary>
	/// Set to 1 by the first DomainUnload call through Interlocked.Exchange, which stops any later
	/// call from tearing down again; InitializeModule resets it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int Uninitialized;

	/// <summary>
	/// InitializeModule sets it to Ready through mj.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State cu;

	/// <summary>
	/// Records whether the current domain is the default one; InitializeModule clears it and then
	/// sets it from IsDefaultAppDomain.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsDefaultDomain;

	/// <summary>
	/// InitializeModule sets it to Ready through mh.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State cz;

	/// <summary>
	/// Set to 1 as the next-to-last step of InitializeModule. DomainUnload does nothing while it is
	/// 0, so after a failed load the cleanup is left to CleanupFailedLoad.
	/// </summary>
	[FixedAddressValueType]
	internal static int Initialized;

	/// <summary>
	/// InitializeModule sets it to Ready through mg.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State de;

	/// <summary>
	/// InitializeModule sets it to Ready through mi.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State dh;

	/// <summary>
	/// True once the process exit list has been allocated; UninitializeDefaultDomain checks it
	/// together with InitializedNative to decide whether teardown is due.
	/// </summary>
	[FixedAddressValueType]
	internal static bool InitializedPerProcess;

	/// <summary>
	/// Set to true by every InitializeModule that gets past the native step, and cleared by
	/// UninitializeDefaultDomainCallback.
	/// </summary>
	[FixedAddressValueType]
	internal static bool InitializedNative;

	/// <summary>
	/// Number of domains that have begun loading the module. LoadModule increments it, DomainUnload
	/// or CleanupFailedLoad decrement it, and the decrement that reaches 0 triggers process
	/// teardown.
	/// </summary>
	[FixedAddressValueType]
	internal static int DomainCount;

	/// <summary>
	/// True only when this module itself moved the native startup state out of __uninitialized;
	/// teardown calls _cexit and resets that state only in that case.
	/// </summary>
	[FixedAddressValueType]
	internal static bool NativeStartedByModule;

	/// <summary>
	/// Capacity of the domain exit list, counted in entries; _atexit_m_appdomain refuses to add an
	/// entry once the list holds this many.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Holds a GCHandle value in its first int, written and read through a pointer taken with
	/// fixed; 0 means no lock exists.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.LockHandle AtExitLock;

	/// <summary>
	/// Capacity of the process exit list in entries, set to 32 by _initatexit_m.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size;

	/// <summary>
	/// Encoded pointer to the first entry of the process exit list; it must go through
	/// _decode_pointer before use.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void** __onexitbegin_m;

	/// <summary>
	/// Encoded pointer one past the last entry of the process exit list; it equals the begin
	/// pointer while the list is empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void** __onexitend_m;

	// The exit lists hold encoded function pointers as void**: Mono cannot compile a pointer to a
	// function pointer type.
	[FixedAddressValueType]
	internal unsafe static void** __onexitbegin_app_domain;

	/// <summary>
	/// Encoded pointer one past the last registered entry of the domain exit list; each
	/// registration in _atexit_m_appdomain advances it by one entry.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void** __onexitend_app_domain;

	/// <summary>
	/// InitializeModule moves it from __uninitialized to __initialized, and
	/// UninitializeDefaultDomainCallback puts it back to __uninitialized, but only when
	/// NativeStartedByModule is true.
	/// </summary>
	[FixedAddressValueType]
	internal static __enative_startup_state __native_startup_state;

	/// <summary>
	/// uint.MaxValue means no reason has been recorded; IsSafeForManagedCode reads it.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __native_dllmain_reason = uint.MaxValue;

	/// <summary>
	/// Uses the same uint.MaxValue sentinel; any other value makes IsSafeForManagedCode return
	/// true.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __native_vcclrit_reason = uint.MaxValue;

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _getFiberPtrId();

	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _amsg_exit(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public extern static void __security_init_cookie();

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void Sleep(uint dwMilliseconds);

	/// <summary>
	/// Wraps the stage message and the caught exception, which may be null, in an
	/// InvalidOperationException; LoadModule calls this after any cleanup has run.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static void ThrowModuleLoadException(string message, Exception innerException) {
		throw new InvalidOperationException(message, innerException);
	}

	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void ThrowModuleLoadException(string p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void rw();

	/// <summary>
	/// The cleanup failure supplies the message text and the original load failure becomes the
	/// inner exception, so both stay visible. Example: the load throws A, then cleanup throws B
	/// with message "x"; the result ends in "failed too: x" and has A as its inner exception.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static void ThrowNestedModuleLoadException(Exception outerException, Exception innerException) {
		string cleanupFailure = innerException != null ? innerException.Message : "an exception of unknown type";
		throw new InvalidOperationException("The C++ module failed to load, and cleaning up after it failed too: " + cleanupFailure, outerException);
	}

	/// <summary>
	/// The same handler is attached to both events, so it can run twice in one domain; the guard in
	/// DomainUnload makes the second call do nothing.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static void RegisterModuleUninitializer(EventHandler handler) {
		AppDomain.CurrentDomain.DomainUnload += handler;
		AppDomain.CurrentDomain.ProcessExit += handler;
	}

	/// <summary>
	/// Called only from UninitializeDefaultDomainCallback, and only when NativeStartedByModule is
	/// set.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void _cexit();

	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void terminate();

	/// <summary>
	/// Exit-list pointers and entries are stored only in encoded form and every read goes through
	/// _decode_pointer, so the two calls must stay paired.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* _encode_pointer(void* p0);

	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void* _decode_pointer(void* p0);

	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* _encoded_null();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static std.ak* sa(std.ak* p0, std.ak* p1);

	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void sb(std.ak* p0);

	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static std.ak* sa(std.ak* p0, sbyte* p1);

	/// <summary>
	/// HardwareCreate allocates its 1120-byte object with this.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	public unsafe extern static void* @new(uint p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void OutputDebugValueFunc(sbyte* p0, int p1, sbyte* p2, uint p3, sbyte* p4, ulong p5, s_DebugStream* p6, uint p7, void* p8, sbyte* p9);

	[DllImport("VCRUNTIME140.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static int __CxxQueryExceptionSize();

	[DllImport("VCRUNTIME140.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __CxxDetectRethrow(void* p0);

	[DllImport("qiu/oid/qshlp.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CloseHandle(void* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* QSSYS_AllocBasic(uint p0);

	/// <summary>
	/// HardwareCreate passes its newly built object to this with the size 1120 and 0, and returns
	/// what comes back.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("qshlp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	public unsafe extern static void* QSSYS_NewBasic(void* p0, uint p1, int p2);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int DebugInitializeOnce(sbyte* p0, sbyte* p1, sbyte* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("VCRUNTIME140.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	public unsafe extern static void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void TerminateDebugEntity(s_DebugEntity* p0);

	/// <summary>
	/// ConstructCqhVivotek runs this on the object and does nothing else.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[DllImport("qshlp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	public unsafe extern static CqhHardware* ConstructCqhHardware(CqhHardware* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void sd(CqhHardware* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static s_QSR_HWVFrame* se(CqhHardware* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT sf(CqhHardware* p0, uint p1, s_QSR_HWVFrame* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static s_QSR_HWAFrame* sg(CqhHardware* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT sh(CqhHardware* p0, uint p1, s_QSR_HWAFrame* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT si(CqhHardware* p0, CqhHardware.Message* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT sj(CqhHardware* p0, uint p1, s_QSR_DirectDisplayRequest* p2, uint p3, uint p4, uint p5);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT sk(CqhHardware* p0, uint p1, s_QSR_DirectDisplayRequest* p2, uint p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT sl(CqhHardware* p0, e_QS_DeviceType p1, uint p2, e_QSD_LedMode p3, uint p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void sm(CqhHardware* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void sn(CqhHardware* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void so(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, void* pVivotekCamera, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void sp(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, int bStarted, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void sq(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void sr(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void ss(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void st(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void su(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void sv(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, void* pVivotekCamera, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void sw(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void sx(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void sy(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void sz(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void ta(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tb(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tc(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void td(CqhHardware* p0, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void te(CqhHardware* p0, e_QS_DeviceType eDeviceType, uint nDeviceNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tf(CqhHardware* p0, uint nCameraNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tg(CqhHardware* p0, uint nMicrophoneNumber, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void th(CqhHardware* p0, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void ti(CqhHardware* p0, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tj(CqhHardware* p0, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tk(CqhHardware* p0, uint nStreamAddress, uint nSize, void* pData, uint nFlags);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tl(CqhHardware* p0, uint nStreamAddress, uint nAllocSize, e_QS_DeviceType eDevType, void* pData, uint nSize);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tm(CqhHardware* p0, e_QSR_RESULT eResult, uint nContextID, uint nStreamAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tn(CqhHardware* p0, uint nStreamAddress, uint nSize, void* pData, uint nFlags);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void to(CqhHardware* p0, void* pData, uint nSize);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tp(CqhHardware* p0, uint nCameraNumber, void* pData);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static uint tq(CqhHardware* p0, uint nCameraNumber);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tr(CqhHardware* p0, s_QS_Time* pTime);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT ts(CqhHardware* p0, uint nCameraNumber);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static CqhCamera* tt(CqhHardware* p0, uint nCameraNumber);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tu(CqhHardware* p0, void* pQueue);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tv(CqhHardware* p0, void* pQueue);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tw(CqhHardware* p0, void* pQueueUDP);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void tx(CqhHardware* p0, [MarshalAs(UnmanagedType.U1)] bool bStarted);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void ty(CqhHardware* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("VCRUNTIME140.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	public unsafe extern static void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// HardwareCreate uses this to free its block when construction throws, and pc uses it to free
	/// a node.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("VCRUNTIME140.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void delete(void* p0);

	/// <summary>
	/// ConstructCqhVivotekHttpClient copies its strings with this, bounded by the destination sizes
	/// 16 and 256.
	/// </summary>
	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void QSSYS_FreeBasic(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("VCRUNTIME140.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	public unsafe extern static void tz(void* p0);

	[DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int vsprintf_s(sbyte* p0, uint p1, sbyte* p2, sbyte* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void QSSYS_DeleteBasic(void* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	public unsafe extern static void* CreateEventA(_SECURITY_ATTRIBUTES* p0, int p1, int p2, sbyte* p3);

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int TerminateThread(void* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void InitializeDebugEntity(s_DebugStream* p0, s_DebugEntity* p1, uint p2, void* p3, sbyte* p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("VCRUNTIME140.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	public unsafe extern static int __CxxRegisterExceptionObject(void* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT GetLocalQS_Time(s_QS_Time* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void OutputDebugMessageFunc(sbyte* p0, int p1, sbyte* p2, uint p3, sbyte* p4, s_DebugStream* p5, uint p6, void* p7, sbyte* p8);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	public unsafe extern static int SetEvent(void* p0);

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint WaitForSingleObject(void* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static sbyte* ua(CqhDevice* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static uint ub(CqhDevice* p0);

	/// <summary>
	/// UpdateTickCount and the CqhVivotekCamera overload of StartCameraReply store this value into
	/// the camera object.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[DllImport("qshlp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	public extern static ulong QSR_GetTickCount();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static std.exception* ud(std.exception* p0, std.exception* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.exception* ud(std.exception* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void ue(std.exception* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcp80.dll", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static sbyte* uf(std.exception* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static s_QSR_HWVFrame* ug(CqhCamera* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT uh(CqhCamera* p0, s_QSR_HWVFrame* p1, [MarshalAs(UnmanagedType.U1)] bool bGrowGrid);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void ui(CqhCamera* p0, s_QS_Time* pLocalTime);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void uj(CqhCamera* p0, s_QS_Time* pLocalTime, e_QS_CameraSystem eSystem);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void uk(CqhCamera* p0, s_QS_Time* pLastFrameTime);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void ul(CqhCamera* p0, s_QS_Time* pLastTime);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static CqhCamera* um(CqhCamera* p0, CqhHardware* pHardware, e_QS_ActivityState eActiveState, uint nCameraNumber, sbyte* pCameraName, s_DebugEntity* pParentDebug);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void un(CqhCamera* p0);

	/// <summary>
	/// The CqhVivotekCamera overload of StartCameraReply forwards to this one after doing its own
	/// bookkeeping.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[DllImport("qshlp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	public unsafe extern static void StartCameraReply(CqhCamera* p0, e_QSR_RESULT eResult, uint nContextID, s_QSD_MoreInfoStartCamera* pMoreInfo);

	/// <summary>
	/// The CqhVivotekCamera overload of StopCameraReply forwards to this one after clearing its
	/// byte at offset 584.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[DllImport("qshlp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	public unsafe extern static void StopCameraReply(CqhCamera* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void uq(CqhCamera* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void ur(CqhCamera* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void us(CqhCamera* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void ut(CqhCamera* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void uu(CqhCamera* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void uv(CqhCamera* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void uw(CqhCamera* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void ux(CqhCamera* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void uy(CqhCamera* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void uz(CqhCamera* p0, e_QSR_RESULT eResult, uint nContextID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void va(CqhCamera* p0, s_QSR_VideoRequest* pVideoRequest);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void vb(CqhCamera* p0, s_QS_WinRect* pImageWindowRect, s_QS_WinRect* pAlarmWindowRect);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public extern static void QSR_ExitThread(uint nExitCode);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void QSR_CopyDevAddr(s_QS_DeviceAddress* p0, s_QS_DeviceAddress* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void* QSR_CreateThread(void* pAttributes, void* pThreadFunction, uint* pThreadID);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT QSMEM_CreateBuffer(s_QSMEM_Buffer* p0, uint nSize, sbyte* pName);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT vc(CqhCamera* p0, s_QSR_HWVFrame* pVFrame);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void ConvertQSTimeToQSSystemTime(s_QS_Time* p0, s_QS_SystemTime* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static CqhRtpPacketsHandler* ve(CqhRtpPacketsHandler* p0, s_DebugEntity* pParentDebug, [MarshalAs(UnmanagedType.U1)] bool bTracing, [MarshalAs(UnmanagedType.U1)] bool bWaitForCGI, e_QS_FrameFormat eFormat, [MarshalAs(UnmanagedType.U1)] bool bRegisterForNewVolMessages);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void vf(CqhRtpPacketsHandler* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void vg(CqhRtpPacketsHandler* p0, CqhRTPPacket* pPacket);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void vh(CqhRtpPacketsHandler* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe extern static bool MP4AV_Mpeg4ParseVol(byte* p0, uint p1, byte* p2, ushort* p3, ushort* p4, ushort* p5, ushort* p6);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void vi(CqhRTSPClient* p0, sbyte* pURI);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void vj(CqhRTSPClient* p0, sbyte* pIPAddress);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void vk(CqhRTSPClient* p0, sbyte* pUserName, sbyte* pPassword);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void vl(CqhRTSPClient* p0, ICqhRtpPacketsHandler* pRtpPacketsHandler);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void vm(CqhRTSPClient* p0, ICqhRTSPClientReplies* pRTSPClientReplies);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT vn(CqhRTSPClient* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT vo(CqhRTSPClient* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT vp(CqhRTSPClient* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT vq(CqhRTSPClient* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static CqhRTSPClientOverUDPM* vr(CqhRTSPClientOverUDPM* p0, byte* pIPAddress, s_DebugEntity* pParentDebug, ushort nPortNumber, e_QS_FrameFormat eFormat);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT vs(CqhHardware* p0, IEventHandler* pEventHandler, void* pContext, CqhHardware.EventHandlerPriorities ePriority);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static e_QSR_RESULT vt(CqhHardware* p0, IEventHandler* pEventHandler, void* pContext);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("VCRUNTIME140.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static int _purecall();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static CqhRTSPClientOverTCP* vu(CqhRTSPClientOverTCP* p0, byte* pIPAddress, s_DebugEntity* pParentDebug, ushort nPortNumber, e_QS_FrameFormat eFormat);

	/// <summary>
	/// The module's start: LanguageSupport is built on the stack, initializes the module and is
	/// torn down again whether or not the initialization threw.
	/// </summary>
	unsafe static Module1() {
		CrtImplementationDetails.LanguageSupport languageSupport;
		// The holder gets its GC handle here, before LoadModule writes any stage message into it.
		ConstructLanguageSupport(&languageSupport);
		try
		{
			LoadModule(&languageSupport);
		}
		finally
		{
			// Frees the holder's handle on success and on failure alike; by this point any
			// exception already holds the message string itself.
			DestructLanguageSupport(&languageSupport);
		}
	}

	/// <summary>
	/// Returns true when no DllMain reason is recorded or when a vcclrit reason is recorded;
	/// otherwise it returns false only for reason 0 or 1. Example: dllmain reason 1 with vcclrit
	/// reason uint.MaxValue gives false; dllmain reason 2 gives true; dllmain reason uint.MaxValue
	/// gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		bool dllMainReasonSet;
		if (__native_dllmain_reason == uint.MaxValue)
			dllMainReasonSet = false;
		else
			dllMainReasonSet = true;
		if (!dllMainReasonSet)
			return true;
		if (__native_vcclrit_reason != uint.MaxValue)
			return true;
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Returns 0 and has no effect that callers depend on; cookie is ignored.
	/// </summary>
	internal unsafe static int DoNothing(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// The module has per-process initializers (HasPerProcess) and native initializers (HasNative).
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasPerProcess() {
		// Constant true, so every HasPerProcess check in InitializeModule and NeedsInitialization
		// takes its branch.
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNative() {
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization() {
		// True while per-process setup or native startup is still pending. Example: on the first
		// load into a non-default domain, InitializedPerProcess is false, so this returns true and
		// InitializeModule runs InitializeDefaultAppDomain first. Once both flags are set and the
		// startup state is __initialized, it returns false.
		return (HasPerProcess() && !InitializedPerProcess) || (HasNative() && !InitializedNative && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	/// <summary>
	/// Initializes the default domain; this module has nothing there but the do-nothing callback.
	/// </summary>
	internal unsafe static void InitializeDefaultDomain() {
		// This call is the default-domain step's only work.
		DoNothing(null);
	}

	/// <summary>
	/// Cleared at the start of each initialization so that DomainUnload ignores the domain until
	/// InitializeModule finishes.
	/// </summary>
	internal static void ResetInitialized() {
		Initialized = 0;
	}

	/// <summary>
	/// Clearing this re-arms the once-only guard in DomainUnload for the new load.
	/// </summary>
	internal static void ResetUninitialized() {
		Uninitialized = 0;
	}

	/// <summary>
	/// Cleared here, then set to the real value later in InitializeModule.
	/// </summary>
	internal static void ResetIsDefaultDomain() {
		IsDefaultDomain = false;
	}

	/// <summary>
	/// Sets de to Ready; InitializeModule calls mg, mh, mi and mj in that order.
	/// </summary>
	internal static void mg() {
		de = CrtImplementationDetails.Progress.State.Ready;
	}

	/// <summary>
	/// Sets cz to Ready.
	/// </summary>
	internal static void mh() {
		cz = CrtImplementationDetails.Progress.State.Ready;
	}

	/// <summary>
	/// Sets dh to Ready.
	/// </summary>
	internal static void mi() {
		dh = CrtImplementationDetails.Progress.State.Ready;
	}

	/// <summary>
	/// Sets cu to Ready.
	/// </summary>
	internal static void mj() {
		cu = CrtImplementationDetails.Progress.State.Ready;
	}

	/// <summary>
	/// The message is set before the work, so a throw from InitializeDefaultDomain is reported with
	/// this text.
	/// </summary>
	internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* t) {
		AssignGcroot((GcrootString*) t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* t) {
		// Registration is the last stage of InitializeModule and comes after Initialized is set,
		// so the handler never acts on a partly initialized module.
		AssignGcroot((GcrootString*) t, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(DomainUnload);
	}

	/// <summary>
	/// Initializes the module in stages: the default domain when another domain needs it, the
	/// native part once per process, the per-process part once, then this domain, and last the
	/// unload registration. Each stage first sets the message that a failure in it reports.
	/// </summary>
	internal unsafe static void InitializeModule(CrtImplementationDetails.LanguageSupport* t) {
		// Read once and used twice: to decide whether the default-domain step is needed and,
		// later, to set IsDefaultDomain.
		bool isDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
		// The default domain never takes this step; another domain takes it only while
		// NeedsInitialization still reports pending work.
		if (!isDefaultDomain && NeedsInitialization())
			InitializeDefaultAppDomain(t);
		AssignGcroot((GcrootString*) t, "The C++ module failed to load during native initialization.\n");
		// Native startup runs only if nothing has started it yet. If the state is already
		// __initializing or __initialized, NativeStartedByModule stays false and this module will
		// not shut the C runtime down.
		if (HasNative() && __native_startup_state == __enative_startup_state.__uninitialized)
		{
			// Both states are written back to back, so the state passes through __initializing
			// with no work in between.
			__native_startup_state = __enative_startup_state.__initializing;
			__native_startup_state = __enative_startup_state.__initialized;
			NativeStartedByModule = true;
		}
		// Set whether or not this module did the startup, because in both cases native code is
		// ready.
		InitializedNative = true;
		AssignGcroot((GcrootString*) t, "The C++ module failed to load during process initialization.\n");
		if (HasPerProcess())
		{
			// Creates the at-exit lock if needed and allocates the process exit list.
			_initatexit_m();
			InitializedPerProcess = true;
		}
		AssignGcroot((GcrootString*) t, "The C++ module failed to load during appdomain initialization.\n");
		// The domain exit list has to exist before RegisterAtExitLockRelease; without it,
		// _atexit_m_appdomain has nowhere to store the entry and returns -1.
		_initatexit_app_domain();
		// The flags are cleared first and set again at the end, so a failure in between leaves
		// Initialized at 0 and DomainUnload inert.
		ResetInitialized();
		ResetUninitialized();
		ResetIsDefaultDomain();
		mg();
		mh();
		mi();
		mj();
		IsDefaultDomain = isDefaultDomain;
		// ReleaseAtExitLock becomes the first entry of the fresh domain list, so when the list
		// runs in reverse it goes last, after any entries added later.
		RegisterAtExitLockRelease();
		// From here on DomainUnload will act; this is set before the next step attaches the
		// handlers.
		Initialized = 1;
		InitializeUninitializer(t);
	}

	/// <summary>
	/// Runs and empties the domain exit list; CleanupFailedLoad uses it.
	/// </summary>
	internal static void UninitializeAppDomain() {
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callbacks and clears the init flags. The C runtime is shut down and the
	/// startup state reset only if this module started it (NativeStartedByModule).
	/// </summary>
	internal unsafe static int UninitializeDefaultDomainCallback(void* cookie) {
		// The process exit list runs first, while the C runtime is still up.
		_exit_callback();
		InitializedPerProcess = false;
		if (NativeStartedByModule)
		{
			// The C runtime is shut down only when this module started it, and startup is then
			// marked as undone so a later load can redo it.
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			NativeStartedByModule = false;
		}
		// Cleared in both cases, so a later UninitializeDefaultDomain does not call this again.
		InitializedNative = false;
		return 0;
	}

	/// <summary>
	/// Uninitializes the default domain, if it was initialized.
	/// </summary>
	internal unsafe static void UninitializeDefaultDomain() {
		// After one run both flags are false, so repeated calls do nothing.
		if (InitializedPerProcess || InitializedNative)
			UninitializeDefaultDomainCallback(null);
	}

	/// <summary>
	/// Handles domain unload. It runs nothing unless initialization completed (Initialized nonzero),
	/// and the exchange on Uninitialized makes only the first caller continue, so a repeat unload
	/// event does nothing.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void DomainUnload(object source, EventArgs arguments) {
		if (Initialized == 0)
			return;
		if (Interlocked.Exchange(ref Uninitialized, 1) != 0)
			return;
		// Example with two domains loaded: DomainCount is 2. The first unload leaves 1 and runs
		// only its own domain list; the second reaches 0 and also runs process teardown.
		bool lastDomain = Interlocked.Decrement(ref DomainCount) == 0;
		// The domain list runs in every domain that passed both guards, whether or not it is the
		// last one.
		_app_exit_callback();
		if (lastDomain)
			UninitializeDefaultDomain();
	}

	/// <summary>
	/// Undoes what LoadModule counted: it decrements DomainCount, runs the domain exit list and, if
	/// this was the last domain, runs process teardown. An exception during these steps is rethrown
	/// as a nested exception with the load failure as its inner exception.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void CleanupFailedLoad(CrtImplementationDetails.LanguageSupport* t, Exception innerException) {
		try
		{
			bool lastDomain = Interlocked.Decrement(ref DomainCount) == 0;
			UninitializeAppDomain();
			if (lastDomain)
				UninitializeDefaultDomain();
		}
		catch (Exception ex)
		{
			ThrowNestedModuleLoadException(innerException, ex);
		}
		catch
		{
			// Exceptions that are not Exception objects land here; with nothing to read, the
			// nested message uses its fixed text.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// The domain count and the flag that records it change together, so cleanup undoes the count
	/// only when it was made. After cleanup, the failure is rethrown with the message of the stage
	/// that was running.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void LoadModule(CrtImplementationDetails.LanguageSupport* t) {
		bool initialized = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			AssignGcroot((GcrootString*) t, "The C++ module failed to load.\n");
			// The empty try with the work in its finally makes the increment and the flag update a
			// constrained region that is not interrupted by a thread abort, so DomainCount and
			// initialized never disagree.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref DomainCount);
				initialized = true;
			}
			InitializeModule(t);
		}
		catch (Exception ex)
		{
			// If the failure came before counting, no cleanup runs and only the rethrow happens.
			if (initialized)
				CleanupFailedLoad(t, ex);
			// GetGcroot yields the last stage message that was set. Example: a throw in
			// _initatexit_app_domain is reported with the appdomain initialization message.
			ThrowModuleLoadException(GetGcroot((GcrootString*) t), ex);
		}
		catch
		{
			if (initialized)
				CleanupFailedLoad(t, null);
			ThrowModuleLoadException(GetGcroot((GcrootString*) t), (Exception) null);
		}
	}

	/// <summary>
	/// The LanguageSupport struct serves only as one handle slot holding the current message
	/// string.
	/// </summary>
	internal unsafe static CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* t) {
		ConstructGcroot((GcrootString*) t);
		return t;
	}

	internal unsafe static void DestructLanguageSupport(CrtImplementationDetails.LanguageSupport* t) {
		DestructGcroot((GcrootString*) t);
	}

	/// <summary>
	/// Allocates a normal GC handle with no target and stores its value in the first int of the
	/// holder; each ConstructGcroot needs a matching DestructGcroot to free the handle.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static GcrootString* ConstructGcroot(GcrootString* t) {
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)t = (int)handle.ToPointer();
		return t;
	}

	/// <summary>
	/// Frees the handle and then zeroes the holder's slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void DestructGcroot(GcrootString* t) {
		IntPtr value = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)t = 0;
	}

	/// <summary>
	/// Replaces the handle's target in place; the handle and the holder's slot stay the same.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static GcrootString* AssignGcroot(GcrootString* t, string value) {
		IntPtr value2 = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)value2;
		gCHandle.Target = value;
		return t;
	}

	/// <summary>
	/// A null target gives null; otherwise the target is cast to string.
	/// </summary>
	internal unsafe static string GetGcroot(GcrootString* t) {
		IntPtr value = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)value;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Makes the at-exit lock: a handle to a new object, kept in AtExitLock.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void ConstructAtExitLock() {
		// Allocates a handle to a fresh object and writes its value into AtExitLock through the
		// pinned address.
		fixed (CrtImplementationDetails.LockHandle* lockHandle = &AtExitLock)
			*(int*)lockHandle = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new object())).ToPointer();
	}

	/// <summary>
	/// True only when AtExitLock holds a nonzero value whose handle is still allocated;
	/// ReleaseAtExitLock zeroes the slot, so afterwards this returns false.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsAtExitLockValid() {
		fixed (CrtImplementationDetails.LockHandle* lockHandle = &AtExitLock)
		{
			ValueType handle = GetAtExitLockHandle(lockHandle);
			return handle != null && ((GCHandle)handle).IsAllocated;
		}
	}

	/// <summary>
	/// Adds ReleaseAtExitLock to the domain exit list, so the list has to be allocated before this
	/// runs.
	/// </summary>
	internal unsafe static void RegisterAtExitLockRelease() {
		_atexit_m_appdomain(&ReleaseAtExitLock);
	}

	/// <summary>
	/// Frees the at-exit lock and clears AtExitLock.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void ReleaseAtExitLock() {
		// Rebuilds the GCHandle from the stored value, frees it and zeroes the slot, so
		// IsAtExitLockValid reports false afterwards.
		fixed (CrtImplementationDetails.LockHandle* lockHandle = &AtExitLock)
		{
			((GCHandle)GetAtExitLockHandle(lockHandle)).Free();
			*(int*)lockHandle = 0;
		}
	}

	/// <summary>
	/// Runs an encoded exit list once, the last added first, then frees it and leaves both ends at
	/// the encoded null, so that a second run does nothing.
	/// </summary>
	internal unsafe static void RunExitList(ref void** onexitbegin, ref void** onexitend) {
		// Example: three entries stored at B, B+1 and B+2 with the end at B+3; the loop calls B+2,
		// then B+1, then B, and stops when end drops below B.
		void** begin = (void**)_decode_pointer(onexitbegin);
		void** end = (void**)_decode_pointer(onexitend);
		// A list that was never allocated, or has already run, decodes to null, and nothing
		// happens.
		if (begin == null)
			return;
		// Both ends are reset before any callback runs, so a callback that triggers another run of
		// the same list finds it empty.
		onexitbegin = (void**)_encode_pointer(null);
		onexitend = onexitbegin;
		while (--end >= begin)
			((delegate*<void>)_decode_pointer(*end))();
		// The block came from Marshal.AllocHGlobal in _initatexit_m or _initatexit_app_domain, so
		// FreeHGlobal matches it.
		Marshal.FreeHGlobal((IntPtr)begin);
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureAtExitLock() {
		if (!IsAtExitLockValid())
		{
			ConstructAtExitLock();
		}
		return IsAtExitLockValid();
	}

	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m() {
		// Returns 1 after allocating; it returns 0 if no lock could be made, and then the process
		// list pointers are left as they were.
		int result = 0;
		if (EnsureAtExitLock()) {
			// A 128-byte unmanaged block; the capacity checked against it is 32 entries.
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (void**)_encode_pointer(intPtr.ToPointer());
			// Begin and end being equal marks an empty list.
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain() {
		if (EnsureAtExitLock()) {
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (void**)_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Adds fn, encoded, at the end of this domain's exit list. Returns 0, or -1 when the list is
	/// missing or full.
	/// </summary>
	internal unsafe static int _atexit_m_appdomain(delegate*<void> fn) {
		// Example: begin B, end B+5, capacity 32. Since 5 < 32, fn is stored at B+5 and the end
		// becomes B+6. With the end at B+32, the call returns -1 and stores nothing.
		void** begin = (void**)_decode_pointer(__onexitbegin_app_domain);
		void** end = (void**)_decode_pointer(__onexitend_app_domain);
		if (begin == null || end - begin >= __exit_list_size_app_domain)
			return -1;
		*end = _encode_pointer(fn);
		// The begin pointer is re-encoded unchanged; only the end pointer advances, by one entry.
		__onexitbegin_app_domain = (void**)_encode_pointer(begin);
		__onexitend_app_domain = (void**)_encode_pointer(end + 1);
		return 0;
	}

	internal unsafe static void _app_exit_callback() {
		// Runs the domain exit list.
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
	}

	internal unsafe static void _exit_callback() {
		// Runs the process exit list.
		RunExitList(ref __onexitbegin_m, ref __onexitend_m);
	}

	[DebuggerStepThrough]
	internal unsafe static ValueType GetAtExitLockHandle(CrtImplementationDetails.LockHandle* t) {
		// A slot value of 0 gives null; any other value gives the GCHandle rebuilt from it, boxed
		// so callers can test for null.
		uint num = *(uint*)t;
		if (num != 0)
		{
			IntPtr value = new IntPtr(num);
			return (ValueType)GCHandle.FromIntPtr(value);
		}
		return null;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle() {
		// ThisModule is defined in this module, so tokens are resolved against this module's
		// metadata.
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethod(delegate*<void*> methodToken) {
		// The pointer argument carries a method token rather than an address: its low 32 bits are
		// resolved in this module, and the method's real entry address is returned.
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(uint)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	internal unsafe static e_QSR_RESULT nx(CqhVivotek* t, uint nCameraNumber, uint nContextID) {
		// Returns PENDING and uses none of its arguments; nx through og all do the same.
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT ny(CqhVivotek* t, uint nCameraNumber, s_QSR_Sensitivity* pSensitivity, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT nz(CqhVivotek* t, uint nCameraNumber, int nSeconds, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT oa(CqhVivotek* t, uint nSensorNumber, int bStart, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT ob(CqhVivotek* t, uint nCameraNumber, e_QS_AlarmType eAlarmType, int bActivate, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT oc(CqhVivotek* t, s_QS_Time* pNewTime, s_QS_Time* pTimeBeforeChange, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT od(CqhVivotek* t, uint nCameraNumber, byte* aBlockmap, uint nBMSize, uint nMinimumNumberOfBlocks, int nSensitivityPercent, e_QSD_BlockmapType eBMType, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT oe(CqhVivotek* t, uint nRelayNumber, e_QS_RelayAction eRelayAction, uint nMomentaryTime, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT of(CqhVivotek* t, uint nNumOfOutputs, uint* aInputIDsForOutput, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT og(CqhVivotek* t, int bEnableFPS, uint nNumOfDevices, s_QS_FPSDevice* aFpsDevice, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	/// <summary>
	/// The CqhVivotek constructor: runs the CqhHardware base constructor on the object.
	/// </summary>
	internal unsafe static CqhVivotek* ConstructCqhVivotek(CqhVivotek* t) {
		ConstructCqhHardware((CqhHardware*)t);
		return t;
	}

	internal unsafe static CqhHardware* HardwareCreate() {
		CqhVivotek* ptr = (CqhVivotek*)@new(1120u);
		bool flag = false;
		CqhVivotek* ptr2;
		try
		{
			// If @new returned null, no constructor runs and null is passed on.
			if (ptr != null)
			{
				ptr2 = ConstructCqhVivotek(ptr);
			}
			else
			{
				ptr2 = null;
			}
			// Reached only when no exception was thrown, so the finally below frees the block only
			// on the throwing path.
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr);
			}
		}
		return (CqhHardware*)QSSYS_NewBasic(ptr2, 1120u, 0);
	}

	internal unsafe static e_QSR_RESULT oq(CqhVivotek* t, uint nCameraNumber, s_QS_PtzAction* pPtzAction, uint nContextID) {
		// oq, os and ot each return ERROR and have no other effect.
		return e_QSR_RESULT.QSR_RESULT_ERROR;
	}

	internal unsafe static e_QSR_RESULT os(CqhVivotek* t, uint nMicrophoneNumber, s_QSR_AudioRequest* pRequest, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_ERROR;
	}

	internal unsafe static e_QSR_RESULT ot(CqhVivotek* t, uint nMicrophoneNumber, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_ERROR;
	}

	internal unsafe static void pc(std.an* t, std.am._Node* _Ptr, uint __unnamed001) {
		// Frees _Ptr; t and the third argument are not used.
		delete(_Ptr);
	}

	internal unsafe static e_QSR_RESULT pd(CqhVivotekCamera* t, s_QSR_VideoRequest* pVideoRequest, s_QS_PictureSettings* pPictrueSettings, s_QS_FpsRequest* pFpsRequest, int bOptimize, uint nContextID) {
		// pd through pr each return PENDING and read none of their arguments.
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT pe(CqhVivotekCamera* t, int bOptimize, int bRestarting, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT pf(CqhVivotekCamera* t, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT pg(CqhVivotekCamera* t, s_QSR_DirectDisplayRequest* pRequest, uint SurfaceAddress, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT ph(CqhVivotekCamera* t, s_QSR_DirectDisplayRequest* pRequest, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT pi(CqhVivotekCamera* t, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT pj(CqhVivotekCamera* t, s_QSR_Sensitivity* pSensitivity, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT pk(CqhVivotekCamera* t, int nSeconds, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT pl(CqhVivotekCamera* t, e_QS_AlarmType eAlarmType, int bActivate, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT pm(CqhVivotekCamera* t, byte* aBlockmap, uint nBMSize, uint nMinimumNumberOfBlocks, int nSensitivityPercent, e_QSD_BlockmapType eBMType, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT pq(CqhVivotekCamera* t, s_QS_PictureSettings* pPictureSettings, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	internal unsafe static e_QSR_RESULT pr(CqhVivotekCamera* t, s_QS_PtzAction* pPtzAction, uint nContextID) {
		return e_QSR_RESULT.QSR_RESULT_PENDING;
	}

	/// <summary>
	/// Overwrites the 8-byte value at byte offset 576 of the camera object with the current
	/// QSR_GetTickCount result.
	/// </summary>
	internal unsafe static void UpdateTickCount(CqhVivotekCamera* t) {
		*(long*)((nint)t + 576) = (long)QSR_GetTickCount();
	}

	internal unsafe static void StartCameraReply(CqhVivotekCamera* t, e_QSR_RESULT eResult, uint nContextID, s_QSD_MoreInfoStartCamera* pMoreInfo) {
		// Only an OK reply records the tick at offset 576 and sets the byte at 584 to 1; any other
		// result leaves both unchanged.
		if (eResult == e_QSR_RESULT.QSR_RESULT_OK)
		{
			*(long*)((nint)t + 576) = (long)QSR_GetTickCount();
			*(sbyte*)((nint)t + 584) = 1;
		}
		// The base reply runs for every result, after the fields are updated.
		StartCameraReply((CqhCamera*)t, eResult, nContextID, pMoreInfo);
	}

	internal unsafe static void StopCameraReply(CqhVivotekCamera* t, e_QSR_RESULT eResult, uint nContextID) {
		*(sbyte*)((nint)t + 584) = 0;
		StopCameraReply((CqhCamera*)t, eResult, nContextID);
	}

	/// <summary>
	/// The CqhVivotekHttpClient constructor: stores the camera's port, address, user name,
	/// password and timeout in milliseconds where the requests read them.
	/// </summary>
	internal unsafe static CqhVivotekHttpClient* ConstructCqhVivotekHttpClient(CqhVivotekHttpClient* t, sbyte* pIPAddress, int nPort, sbyte* pUserName, sbyte* pPassword, int nTimeout) {
		*(int*)((nint)t + 4) = nPort;
		// The buffers sit back to back: the address gets 16 bytes at offset 8, the user name 256
		// bytes at 24 (8+16), and the password 256 bytes at 280 (24+256). The timeout follows at
		// 536 (280+256), and the port sits at 4.
		strcpy_s((sbyte*)((nint)t + 8), 16u, pIPAddress);
		strcpy_s((sbyte*)((nint)t + 24), 256u, pUserName);
		strcpy_s((sbyte*)((nint)t + 280), 256u, pPassword);
		*(int*)((nint)t + 536) = nTimeout;
		return t;
	}

	internal unsafe static HttpWebResponse GetHttpWebResponse(CqhVivotekHttpClient* t, string sCommand, s_DebugEntity* pDebugEntity) {
		string text = string.Format("Http://{0}:{1}/{2}", new string((sbyte*)((nint)t + 8)), (uint)(*(int*)((nint)t + 4)), sCommand);
		HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(text);
		httpWebRequest.Method = "GET";
		// The value is in milliseconds, as HttpWebRequest.Timeout expects.
		httpWebRequest.Timeout = *(int*)((nint)t + 536);
		httpWebRequest.KeepAlive = true;
		// Credentials are attached only when both the user name and the password are nonempty.
		if (HasCredentials(t))
		{
			CredentialCache credentialCache = new CredentialCache();
			NetworkCredential credentials = new NetworkCredential(new string((sbyte*)((nint)t + 24)), new string((sbyte*)((nint)t + 280)));
			// The same credentials are registered for Basic and Digest on the request URI, so the
			// request can answer whichever of the two schemes the server challenges with.
			credentialCache.Add(new Uri(text), "Basic", credentials);
			credentialCache.Add(new Uri(text), "Digest", credentials);
			httpWebRequest.Credentials = credentialCache;
		}
		try
		{
			// GetResponse throws on timeouts, connection errors and HTTP error statuses, and all
			// of these end in the catch below.
			return (HttpWebResponse)httpWebRequest.GetResponse();
		}
		catch (Exception ex)
		{
			WriteDebugLog(t, "CqhVivotekHttpClient::GetHttpWebResponse", ex.Message, pDebugEntity);
			// A null result tells the caller that the request failed; SendCommand counts it as a
			// failed attempt.
			return null;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasCredentials(CqhVivotekHttpClient* t) {
		// True only when both strings, read from offsets 24 and 280, are nonempty; a single empty
		// string means no credentials are sent.
		string text = new string((sbyte*)((nint)t + 24));
		string text2 = new string((sbyte*)((nint)t + 280));
		if (text != "" && text2 != "")
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// The debug log.
	/// </summary>
	internal unsafe static void WriteDebugLog(CqhVivotekHttpClient* t, string sFunction, string sMessage, s_DebugEntity* pDebugEntity) {
		// Ignores t and pDebugEntity and writes "function: message" to Trace, for example
		// "CqhVivotekHttpClient::GetHttpWebResponse: timed out".
		Trace.WriteLine(sFunction + ": " + sMessage);
	}

	/// <summary>
	/// Sends a command to the camera, trying 1 + nRetries times, and reads the whole reply into
	/// sValue. The response, its stream and the reader are closed and their holders freed on every
	/// path.
	/// </summary>
	internal unsafe static e_QSR_RESULT SendCommand(CqhVivotekHttpClient* t, string sCommand, ref string sValue, int nRetries, [MarshalAs(UnmanagedType.U1)] bool bTracing) {
		// nRetries 0 means one attempt and 2 means up to three; a negative count makes no attempt,
		// and the method returns ERROR.
		for (int i = 0; i <= nRetries; i++)
		{
			HttpWebResponse response = GetHttpWebResponse(t, sCommand, null);
			// Only a failed request, signalled by a null response, moves on to the next attempt.
			if (response == null)
				continue;
			GcrootHttpWebResponse responseHolder;
			GcrootStream streamHolder;
			GcrootStreamReader readerHolder;
			// The response goes straight into its holder; the stream and reader holders start
			// empty so the finally can tell whether they were ever set.
			ConstructGcroot(&responseHolder, response);
			ConstructGcroot(&streamHolder);
			ConstructGcroot(&readerHolder);
			try
			{
				// An exception while getting the stream or reading is not caught here; after the
				// finally runs it leaves SendCommand, and no further attempt is made.
				AssignGcroot(&streamHolder, GetGcroot(&responseHolder).GetResponseStream());
				AssignGcroot(&readerHolder, new StreamReader(GetGcroot(&streamHolder)));
				sValue = GetGcroot(&readerHolder).ReadToEnd();
			}
			finally
			{
				// The null checks cover a reader or stream that was never assigned because an
				// earlier step threw; the reader is closed first, then the stream, then the
				// response.
				GetGcroot(&readerHolder)?.Close();
				GetGcroot(&streamHolder)?.Close();
				GetGcroot(&responseHolder).Close();
				// Each holder's handle is freed only after its object has been closed.
				DestructGcroot(&readerHolder);
				DestructGcroot(&streamHolder);
				DestructGcroot(&responseHolder);
			}
			// With tracing on, the command and the full reply are written to Trace.
			if (bTracing)
				WriteDebugLog(t, sCommand, sValue, null);
			return e_QSR_RESULT.QSR_RESULT_OK;
		}
		// Reached only when every attempt got a null response.
		return e_QSR_RESULT.QSR_RESULT_ERROR;
	}

	internal unsafe static e_QSR_RESULT CheckConnection(CqhVivotekHttpClient* t) {
		string value = null;
		string sCommand = "cgi-bin/admin/getparam.cgi?network_ipaddress";
		// One attempt, with no tracing.
		e_QSR_RESULT result = SendCommand(t, sCommand, ref value, 0, false);
		// Any result other than OK is passed straight back to the caller.
		if (result != e_QSR_RESULT.QSR_RESULT_OK)
		{
			return result;
		}
		// A send that succeeds but returns an empty reply still counts as a failed connection.
		return string.IsNullOrEmpty(value) ? e_QSR_RESULT.QSR_RESULT_ERROR : e_QSR_RESULT.QSR_RESULT_OK;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsPtzEnabled(CqhVivotekHttpClient* t) {
		string value = null;
		string sCommand = "cgi-bin/admin/getparam.cgi?capability_ptzenabled";
		if (SendCommand(t, sCommand, ref value, 0, false) != e_QSR_RESULT.QSR_RESULT_OK)
		{
			return false;
		}
		if (string.IsNullOrEmpty(value))
		{
			return false;
		}
		// The reply must contain the exact text capability_ptzenabled='1'; any other value or
		// quoting gives false.
		if (!value.Contains("capability_ptzenabled='1'"))
		{
			return false;
		}
		return true;
	}

	internal unsafe static void EnableUnsafeHeaderParsing(CqhVivotekHttpClient* t) {
		// Uses reflection to reach the internal settings behind System.Net configuration and set
		// their useUnsafeHeaderParsing field to true, which relaxes how HttpWebRequest parses
		// response headers across the process. Each lookup that comes back null ends the method
		// without an error, so on a runtime without these members it does nothing.
		Assembly assembly = Assembly.GetAssembly(typeof(SettingsSection));
		if (assembly == null)
		{
			return;
		}
		Type type = assembly.GetType("System.Net.Configuration.SettingsSectionInternal");
		if (type == null)
		{
			return;
		}
		object[] args = new object[0];
		// Reads the static non-public Section property to get the current settings object; args is
		// empty because the property takes no index.
		object obj = type.InvokeMember("Section", BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, args);
		if (obj == null)
		{
			return;
		}
		// The field is an instance field of that settings object, so the value is set on obj.
		FieldInfo field = type.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
		if (field != null)
		{
			field.SetValue(obj, true);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetStreamResolution(CqhVivotekHttpClient* t, int iStream, int* nWidth, int* nHeight) {
		string value = null;
		// iStream chooses the stream number in the key; for example, 1 gives
		// videoin_c0_s1_resolution.
		string sCommand = string.Format("cgi-bin/admin/getparam.cgi?videoin_c0_s{0}_resolution", iStream);
		if (SendCommand(t, sCommand, ref value, 0, false) != e_QSR_RESULT.QSR_RESULT_OK)
		{
			return false;
		}
		if (string.IsNullOrEmpty(value))
		{
			return false;
		}
		// Example: the reply videoin_c0_s0_resolution='640x480' splits on the quote into three
		// parts, and the middle part "640x480" splits on x into 640 and 480. Any other part count
		// returns false.
		string[] array = value.Split('\'');
		if (array != null && array.Length == 3)
		{
			array = array[1].Split('x');
			// The outputs are written only when both sizes parse. Convert.ToInt32 throws
			// FormatException on non-numeric text, and that exception leaves this method.
			if (array != null && array.Length == 2)
			{
				*nWidth = Convert.ToInt32(array[0]);
				*nHeight = Convert.ToInt32(array[1]);
				return true;
			}
			return false;
		}
		return false;
	}

	internal unsafe static int GetRtspPort(CqhVivotekHttpClient* t) {
		// Example: the reply network_rtsp_port='554' gives 554. The result is 0 after a failed
		// send, an empty reply, or a reply that does not split into exactly three quote-separated
		// parts.
		string value = null;
		string sCommand = "cgi-bin/admin/getparam.cgi?network_rtsp_port";
		if (SendCommand(t, sCommand, ref value, 0, false) != e_QSR_RESULT.QSR_RESULT_OK)
		{
			return 0;
		}
		if (string.IsNullOrEmpty(value))
		{
			return 0;
		}
		string[] array = value.Split('\'');
		if (array != null && array.Length == 3)
		{
			return Convert.ToInt32(array[1]);
		}
		return 0;
	}

	internal unsafe static byte GetFrameSizeCode(CqhVivotekMJpegCamera* t, ushort nWidth, ushort nHeight) {
		// Picks one of four codes from thresholds on width and then height. Examples: 640x480
		// gives 128; 800x300 gives 129; 352x288 gives 130; 640x200 gives 131, because its height
		// passes neither check; 160x120 gives 131.
		if (nWidth >= 640)
		{
			if (nHeight >= 480)
			{
				return 128;
			}
			if (nHeight >= 240)
			{
				return 129;
			}
		}
		if (nWidth >= 320 && nHeight >= 240)
		{
			return 130;
		}
		return 131;
	}

	/// <summary>
	/// The holders' constructors: GcrootHttpWebResponse allocates its handle with the response;
	/// GcrootStream and GcrootStreamReader allocate an empty handle that AssignGcroot sets.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static GcrootHttpWebResponse* ConstructGcroot(GcrootHttpWebResponse* t, HttpWebResponse value) {
		// The response is the handle's target from the start, so it needs no AssignGcroot.
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)t = (int)handle.ToPointer();
		return t;
	}

	[DebuggerStepThrough]
	internal unsafe static GcrootStream* ConstructGcroot(GcrootStream* t) {
		// These holders share the string holder's layout, one handle value in the first int, so
		// its constructor is reused.
		ConstructGcroot((GcrootString*) t);
		return t;
	}

	[DebuggerStepThrough]
	internal unsafe static GcrootStreamReader* ConstructGcroot(GcrootStreamReader* t) {
		ConstructGcroot((GcrootString*) t);
		return t;
	}

	[DebuggerStepThrough]
	internal unsafe static void DestructGcroot(GcrootHttpWebResponse* t) {
		// Frees the handle and zeroes the slot, the same as for the string holder.
		IntPtr value = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)t = 0;
	}

	internal unsafe static HttpWebResponse GetGcroot(GcrootHttpWebResponse* t) {
		IntPtr value = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)value;
		return (HttpWebResponse)gCHandle.Target;
	}

	[DebuggerStepThrough]
	internal unsafe static void DestructGcroot(GcrootStream* t) {
		IntPtr value = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)t = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static GcrootStream* AssignGcroot(GcrootStream* t, Stream value) {
		IntPtr value2 = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)value2;
		gCHandle.Target = value;
		return t;
	}

	internal unsafe static Stream GetGcroot(GcrootStream* t) {
		IntPtr value = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)value;
		return (Stream)gCHandle.Target;
	}

	internal unsafe static Stream ra(GcrootStream* t) {
		// Returns the holder's Stream target, exactly as GetGcroot does for GcrootStream.
		IntPtr value = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)value;
		return (Stream)gCHandle.Target;
	}

	[DebuggerStepThrough]
	internal unsafe static void DestructGcroot(GcrootStreamReader* t) {
		IntPtr value = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)t = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static GcrootStreamReader* AssignGcroot(GcrootStreamReader* t, StreamReader value) {
		IntPtr value2 = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)value2;
		gCHandle.Target = value;
		return t;
	}

	internal unsafe static StreamReader GetGcroot(GcrootStreamReader* t) {
		IntPtr value = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)value;
		return (StreamReader)gCHandle.Target;
	}

	/// <summary>
	/// The body is empty, and neither argument is used; rp below is the same.
	/// </summary>
	internal unsafe static void ro(CqhVivotekMpegCamera* t, e_QSR_RESULT eResult) {
	}

	internal unsafe static void rp(CqhVivotekMpegCamera* t, e_QSR_RESULT eResult) {
	}
}
