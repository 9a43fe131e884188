using System;

namespace Com.Tencent.Tinker.Lib.Listener {
	// The handler that PatchListenerImplementor calls for onPatchReceived: the patch location in,
	// the listener's return code out.
	public delegate int PatchHandler (string? p0);
}
