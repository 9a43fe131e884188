/*
 * Delegate taking jnienv, klass, IntPtr, bool and int, returning IntPtr.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate IntPtr _JniMarshal_PPLZI_L(IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, int p2);
