/*
 * Delegate taking jnienv, klass and a single IntPtr, returning an int.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate int _JniMarshal_PPL_I(IntPtr jnienv, IntPtr klass, IntPtr p0);
