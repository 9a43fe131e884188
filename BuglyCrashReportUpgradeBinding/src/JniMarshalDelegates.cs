using System;

/// <summary>
/// B maps to sbyte because a Java byte is signed; here it is followed by one int, and the delegate
/// returns void.
/// </summary>
internal delegate void _JniMarshal_PPBI_V (IntPtr jnienv, IntPtr klass, sbyte p0, int p1);
/// <summary>
/// Eighteen parameters in total; this shape is the same as the next one apart from one extra
/// trailing object reference, p15.
/// </summary>
internal delegate void _JniMarshal_PPIIJJLLLLILIIILLL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, long p2, long p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, int p8, IntPtr p9, int p10, int p11, int p12, IntPtr p13, IntPtr p14, IntPtr p15);
internal delegate void _JniMarshal_PPIIJJLLLLILIIILL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, long p2, long p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, int p8, IntPtr p9, int p10, int p11, int p12, IntPtr p13, IntPtr p14);
internal delegate void _JniMarshal_PPIILLLLIIZL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, int p6, int p7, bool p8, IntPtr p9);
internal delegate void _JniMarshal_PPIILLLLJZ_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, long p6, bool p7);
internal delegate void _JniMarshal_PPIILLLLZL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, bool p6, IntPtr p7);
internal delegate void _JniMarshal_PPILJJZL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, long p2, long p3, bool p4, IntPtr p5);
internal delegate void _JniMarshal_PPILLLLJZ_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, long p5, bool p6);
internal delegate void _JniMarshal_PPILLLLZ_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, bool p5);
/// <summary>
/// Takes an int, three object references and a bool, and returns a bool.
/// </summary>
internal delegate bool _JniMarshal_PPILLLZ_Z (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, bool p4);
internal delegate void _JniMarshal_PPILZZ_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, bool p2, bool p3);
internal delegate IntPtr _JniMarshal_PPILZ_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, bool p2);
internal delegate bool _JniMarshal_PPJJL_Z (IntPtr jnienv, IntPtr klass, long p0, long p1, IntPtr p2);
internal delegate bool _JniMarshal_PPLILLZ_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2, IntPtr p3, bool p4);
internal delegate bool _JniMarshal_PPLJJ_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1, long p2);
internal delegate void _JniMarshal_PPLJZZZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1, bool p2, bool p3, bool p4);
/// <summary>
/// Takes two references, a long, eleven more references and two bools, and returns an object
/// reference as IntPtr.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLLJLLLLLLLLLLLZZ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, long p2, IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, IntPtr p8, IntPtr p9, IntPtr p10, IntPtr p11, IntPtr p12, IntPtr p13, bool p14, bool p15);
internal delegate IntPtr _JniMarshal_PPLLLLLZ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, bool p5);
internal delegate int _JniMarshal_PPLLLLZ_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, bool p4);
internal delegate void _JniMarshal_PPLZILI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, int p2, IntPtr p3, int p4);
internal delegate IntPtr _JniMarshal_PPZLLLIJ_L (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4, long p5);
internal delegate bool _JniMarshal_PPZLLLLIJLLLLL_Z (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, int p5, long p6, IntPtr p7, IntPtr p8, IntPtr p9, IntPtr p10, IntPtr p11);
internal delegate IntPtr _JniMarshal_PPZLLLLLLLLLZ_L (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, IntPtr p8, IntPtr p9, bool p10);
/// <summary>
/// Takes a single bool and returns a long, following the JNI J code for that return type.
/// </summary>
internal delegate long _JniMarshal_PPZ_J (IntPtr jnienv, IntPtr klass, bool p0);
