/*
 * Delegate taking only the jnienv and klass pointers, returning an int.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate int _JniMarshal_PP_I(IntPtr jnienv, IntPtr klass);
