/*
 * Delegate taking jnienv, klass and a single int, returning an IntPtr.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate IntPtr _JniMarshal_PPI_L(IntPtr jnienv, IntPtr klass, int p0);
