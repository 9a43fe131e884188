// Stand-in for the _JniMarshal_* delegate types that Xamarin.Android's binding generator emits: the
// signatures through which Java calls managed overrides (JNIEnv, class or object, then the Java
// arguments). The letters after PP are the parameters and the one after _ the return: Z bool,
// B sbyte, C char, S short, I int, J long, F float, D double, L a reference, V void. These are the
// ones that binding parts use without declaring them.
using System;

public delegate bool _JniMarshal_PPILLI_Z(IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, int p3);
public delegate void _JniMarshal_PPIL_V(IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
public delegate IntPtr _JniMarshal_PPI_L(IntPtr jnienv, IntPtr klass, int p0);
public delegate void _JniMarshal_PPI_V(IntPtr jnienv, IntPtr klass, int p0);
public delegate void _JniMarshal_PPLIJ_V(IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, long p2);
public delegate void _JniMarshal_PPLIZ_V(IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, bool p2);
public delegate void _JniMarshal_PPLI_V(IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
public delegate void _JniMarshal_PPLLLI_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3);
public delegate void _JniMarshal_PPLLLL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
public delegate void _JniMarshal_PPLLL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
public delegate bool _JniMarshal_PPLLL_Z(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
public delegate int _JniMarshal_PPLL_I(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
public delegate IntPtr _JniMarshal_PPLL_L(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
public delegate void _JniMarshal_PPLL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
public delegate void _JniMarshal_PPLZJ_V(IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, long p2);
public delegate int _JniMarshal_PPL_I(IntPtr jnienv, IntPtr klass, IntPtr p0);
public delegate IntPtr _JniMarshal_PPL_L(IntPtr jnienv, IntPtr klass, IntPtr p0);
public delegate void _JniMarshal_PPL_V(IntPtr jnienv, IntPtr klass, IntPtr p0);
public delegate bool _JniMarshal_PPL_Z(IntPtr jnienv, IntPtr klass, IntPtr p0);
public delegate void _JniMarshal_PPZ_V(IntPtr jnienv, IntPtr klass, bool p0);
public delegate int _JniMarshal_PP_I(IntPtr jnienv, IntPtr klass);
public delegate long _JniMarshal_PP_J(IntPtr jnienv, IntPtr klass);
public delegate IntPtr _JniMarshal_PP_L(IntPtr jnienv, IntPtr klass);
public delegate void _JniMarshal_PP_V(IntPtr jnienv, IntPtr klass);
public delegate bool _JniMarshal_PP_Z(IntPtr jnienv, IntPtr klass);
