/*
 * Delegate taking jnienv, klass, an IntPtr and an int, returning bool.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate bool _JniMarshal_PPLI_Z(IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
