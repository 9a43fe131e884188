/*
 * Declares internal delegate types that match the native shape of JNI method callbacks, with one
 * type for each distinct signature. Each name encodes its signature. PP stands for the leading
 * JNIEnv pointer and the class or object handle. The letters after PP are the parameters, and the
 * letter after the last underscore is the return type.
 */
using System;

internal delegate void _JniMarshal_PPIIIIIJIIIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, long p5, int p6, int p7, int p8, int p9, int p10);

internal delegate void _JniMarshal_PPIIIIIJIIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, long p5, int p6, int p7, int p8, int p9);

internal delegate void _JniMarshal_PPIIIIIJIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, long p5, int p6, int p7, int p8);

internal delegate void _JniMarshal_PPIIIIIJII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, long p5, int p6, int p7);

internal delegate void _JniMarshal_PPIIIIIJI_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, long p5, int p6);

internal delegate void _JniMarshal_PPIIIIIJ_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, long p5);

/// <summary>
/// L parameters arrive as raw IntPtr handles, so the fourth argument here is a JNI reference, not a
/// managed object.
/// </summary>
internal delegate void _JniMarshal_PPIIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, IntPtr p3);

internal delegate void _JniMarshal_PPIILII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2, int p3, int p4);

internal delegate void _JniMarshal_PPIILL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2, IntPtr p3);

internal delegate int _JniMarshal_PPII_I (IntPtr jnienv, IntPtr klass, int p0, int p1);

internal delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);

internal delegate bool _JniMarshal_PPII_Z (IntPtr jnienv, IntPtr klass, int p0, int p1);

internal delegate void _JniMarshal_PPIZ_V (IntPtr jnienv, IntPtr klass, int p0, bool p1);

internal delegate int _JniMarshal_PPI_I (IntPtr jnienv, IntPtr klass, int p0);

internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);

internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);

internal delegate bool _JniMarshal_PPI_Z (IntPtr jnienv, IntPtr klass, int p0);

internal delegate bool _JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);

internal delegate int _JniMarshal_PPL_I (IntPtr jnienv, IntPtr klass, IntPtr p0);

internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);

internal delegate void _JniMarshal_PPS_V (IntPtr jnienv, IntPtr klass, short p0);

internal delegate int _JniMarshal_PPZ_I (IntPtr jnienv, IntPtr klass, bool p0);

/// <summary>
/// The B return maps to sbyte, which matches the "()B" shape of readByte in IByteInput.
/// </summary>
internal delegate sbyte _JniMarshal_PP_B (IntPtr jnienv, IntPtr klass);

internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);

internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);

internal delegate short _JniMarshal_PP_S (IntPtr jnienv, IntPtr klass);

internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);

/// <summary>
/// A Z return maps to bool, and this shape takes no arguments beyond the two leading handles.
/// </summary>
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
