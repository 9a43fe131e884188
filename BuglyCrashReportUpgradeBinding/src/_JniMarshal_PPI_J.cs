/*
 * Delegate taking jnienv, klass and a single int, returning a long.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate long _JniMarshal_PPI_J(IntPtr jnienv, IntPtr klass, int p0);
