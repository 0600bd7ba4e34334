/*
 * Tests the module's startup and exit bookkeeping through Module1's globals. First use leaves the
 * module initialized, with one exit entry that releases the at-exit lock. The domain exit list
 * runs newest first and only once. Domain unload runs the lists only when initialized. A failed
 * load rolls back its domain count and wraps the cleanup error around the original. Each test
 * instance captures every global a test changes in its field initializers, and Dispose writes them
 * back, also resetting Uninitialized to 0.
 */
using System;
using System.Collections.Generic;
using Xunit;

/// <summary>
/// Each test runs through the module as it started itself; the global state that a test changes is
/// restored after it.
/// </summary>
public unsafe class ModuleTests : IDisposable
{
	/// <summary>
	/// The static list records the order in which First and Second run. Each test that reads it
	/// clears it first.
	/// </summary>
	static readonly List<int> calls = new List<int>();
	readonly int initialized = Module1.Initialized, domainCount = Module1.DomainCount;
	readonly bool initializedPerProcess = Module1.InitializedPerProcess, initializedNative = Module1.InitializedNative, nativeStartedByModule = Module1.NativeStartedByModule;
	readonly __enative_startup_state state = Module1.__native_startup_state;
	readonly void** begin = Module1.__onexitbegin_app_domain, end = Module1.__onexitend_app_domain, processBegin = Module1.__onexitbegin_m, processEnd = Module1.__onexitend_m;
	readonly uint size = Module1.__exit_list_size_app_domain, processSize = Module1.__exit_list_size;

	public void Dispose() {
		Module1.Initialized = initialized;
		Module1.DomainCount = domainCount;
		Module1.Uninitialized = 0;
		Module1.InitializedPerProcess = initializedPerProcess;
		Module1.InitializedNative = initializedNative;
		Module1.NativeStartedByModule = nativeStartedByModule;
		Module1.__native_startup_state = state;
		Module1.__onexitbegin_app_domain = begin;
		Module1.__onexitend_app_domain = end;
		Module1.__exit_list_size_app_domain = size;
		Module1.__onexitbegin_m = processBegin;
		Module1.__onexitend_m = processEnd;
		Module1.__exit_list_size = processSize;
	}

	static void First() {
		calls.Add(1);
	}

	static void Second() {
		calls.Add(2);
	}

	static void Failing() {
		throw new InvalidOperationException("cleanup failed");
	}

	[Fact]
	public void FirstUseStartsTheModule() {
		Assert.Equal(1, Module1.Initialized);
		Assert.True(Module1.InitializedPerProcess);
		Assert.True(Module1.InitializedNative);
		Assert.True(Module1.IsAtExitLockValid());
		// The list bounds and their entries are kept encoded, so each must pass through
		// _decode_pointer before it is compared or dereferenced.
		void** first = (void**)Module1._decode_pointer(begin);
		// Exactly one entry lies between begin and end, and it must be the function that releases
		// the at-exit lock.
		Assert.Equal(1, (void**)Module1._decode_pointer(end) - first);
		delegate*<void> release = &Module1.ReleaseAtExitLock;
		Assert.Equal((IntPtr)release, (IntPtr)Module1._decode_pointer(*first));
	}

	[Fact]
	public void DomainExitListRunsLastAddedFirstAndOnce() {
		calls.Clear();
		Module1._initatexit_app_domain();
		// Capping the list at two entries makes the third registration return -1 instead of
		// growing the list.
		Module1.__exit_list_size_app_domain = 2;
		Assert.Equal(0, Module1._atexit_m_appdomain(&First));
		Assert.Equal(0, Module1._atexit_m_appdomain(&Second));
		Assert.Equal(-1, Module1._atexit_m_appdomain(&First));
		Module1._app_exit_callback();
		// The second exit callback adds nothing to calls, so calls stays [2, 1]: Second, added
		// last, runs first, and each runs once.
		Module1._app_exit_callback();
		Assert.Equal(new[] { 2, 1 }, calls);
		// After the exit callback has run, registration still fails with -1.
		Assert.Equal(-1, Module1._atexit_m_appdomain(&First));
	}

	[Fact]
	public void UnloadRunsTheExitListsOnlyAfterInitializationAndOnce() {
		calls.Clear();
		Module1._initatexit_m();
		Module1._initatexit_app_domain();
		Module1._atexit_m_appdomain(&First);
		// With Initialized at 0, DomainUnload must skip the exit lists, so calls stays empty.
		Module1.Initialized = 0;
		Module1.DomainUnload(null, EventArgs.Empty);
		Assert.Empty(calls);
		Module1.Initialized = 1;
		Module1.DomainUnload(null, EventArgs.Empty);
		// A repeated unload runs nothing more, and unloading clears both the per-process and the
		// native initialized flags.
		Module1.DomainUnload(null, EventArgs.Empty);
		Assert.Equal(new[] { 1 }, calls);
		Assert.False(Module1.InitializedPerProcess || Module1.InitializedNative);
	}

	[Fact]
	public void FailedLoadUndoesItsCountAndReportsTheCleanupFailureWithTheOriginal() {
		// Starting the count at 2 makes the single decrement done by CleanupFailedLoad visible as
		// 1.
		Module1.DomainCount = 2;
		Module1._initatexit_app_domain();
		Module1._atexit_m_appdomain(&Failing);
		Exception original = new Exception("load failed");
		// Failing makes the exit list throw during cleanup. The thrown InvalidOperationException
		// carries the original load exception as InnerException and includes the cleanup message.
		Exception reported = Assert.Throws<InvalidOperationException>(() => Module1.CleanupFailedLoad(null, original));
		Assert.Same(original, reported.InnerException);
		Assert.Contains("cleanup failed", reported.Message);
		Assert.Equal(1, Module1.DomainCount);
	}
}
