using System;
using System.Collections.Generic;
using Xunit;

/// <summary>
/// Each test runs through the module as it started itself; the global state that a test changes is
/// restored after it.
/// </summary>
public unsafe class ModuleTests : IDisposable
{
	static readonly List<int> calls = new List<int>();
	readonly int db = Module1.db, dm = Module1.dm;
	readonly bool dj = Module1.dj, dl = Module1.dl, dq = Module1.dq;
	readonly __enative_startup_state state = Module1.__native_startup_state;
	readonly void** begin = Module1.__onexitbegin_app_domain, end = Module1.__onexitend_app_domain, dx = Module1.dx, dy = Module1.dy;
	readonly uint size = Module1.__exit_list_size_app_domain, dw = Module1.dw;

	public void Dispose() {
		Module1.db = db;
		Module1.dm = dm;
		Module1.cr = 0;
		Module1.dj = dj;
		Module1.dl = dl;
		Module1.dq = dq;
		Module1.__native_startup_state = state;
		Module1.__onexitbegin_app_domain = begin;
		Module1.__onexitend_app_domain = end;
		Module1.__exit_list_size_app_domain = size;
		Module1.dx = dx;
		Module1.dy = dy;
		Module1.dw = dw;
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
		Assert.Equal(1, Module1.db);
		Assert.True(Module1.dj);
		Assert.True(Module1.dl);
		Assert.True(Module1.nf());
		void** first = (void**)Module1._decode_pointer(begin);
		Assert.Equal(1, (void**)Module1._decode_pointer(end) - first);
		delegate*<void> nh = &Module1.nh;
		Assert.Equal((IntPtr)nh, (IntPtr)Module1._decode_pointer(*first));
	}

	[Fact]
	public void DomainExitListRunsLastAddedFirstAndOnce() {
		calls.Clear();
		Module1._initatexit_app_domain();
		Module1.__exit_list_size_app_domain = 2;
		Assert.Equal(0, Module1._atexit_m_appdomain(&First));
		Assert.Equal(0, Module1._atexit_m_appdomain(&Second));
		Assert.Equal(-1, Module1._atexit_m_appdomain(&First));
		Module1._app_exit_callback();
		Module1._app_exit_callback();
		Assert.Equal(new[] { 2, 1 }, calls);
		Assert.Equal(-1, Module1._atexit_m_appdomain(&First));
	}

	[Fact]
	public void UnloadRunsTheExitListsOnlyAfterInitializationAndOnce() {
		calls.Clear();
		Module1._initatexit_m();
		Module1._initatexit_app_domain();
		Module1._atexit_m_appdomain(&First);
		Module1.db = 0;
		Module1.mu(null, EventArgs.Empty);
		Assert.Empty(calls);
		Module1.db = 1;
		Module1.mu(null, EventArgs.Empty);
		Module1.mu(null, EventArgs.Empty);
		Assert.Equal(new[] { 1 }, calls);
		Assert.False(Module1.dj || Module1.dl);
	}

	[Fact]
	public void FailedLoadUndoesItsCountAndReportsTheCleanupFailureWithTheOriginal() {
		Module1.dm = 2;
		Module1._initatexit_app_domain();
		Module1._atexit_m_appdomain(&Failing);
		Exception original = new Exception("load failed");
		Exception reported = Assert.Throws<InvalidOperationException>(() => Module1.mv(null, original));
		Assert.Same(original, reported.InnerException);
		Assert.Contains("cleanup failed", reported.Message);
		Assert.Equal(1, Module1.dm);
	}
}
