/*
 * Delegate taking jnienv, klass and a single int, returning a bool.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate bool _JniMarshal_PPI_Z(IntPtr jnienv, IntPtr klass, int p0);
