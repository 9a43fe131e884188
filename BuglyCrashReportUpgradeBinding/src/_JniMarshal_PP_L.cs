/*
 * Delegate taking only the jnienv and klass pointers, returning an IntPtr.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate IntPtr _JniMarshal_PP_L(IntPtr jnienv, IntPtr klass);
