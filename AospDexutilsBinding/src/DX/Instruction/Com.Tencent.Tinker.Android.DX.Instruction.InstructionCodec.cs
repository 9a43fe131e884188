/*
 * Wraps a static Java helper class whose int constants are mirrored as C# `const` fields. Each
 * static method copies its arguments, in parameter order, into a stack-allocated
 * `JniArgumentValue` array. It then calls the Java static method chosen by the name and JNI
 * signature in `__id`. The letter after the closing parenthesis selects the invoker: `S` returns a
 * Java short through `InvokeInt16Method`, and `I` returns an int through `InvokeInt32Method`.
 * Managed code never creates an instance, because the only constructor is internal and wraps an
 * existing handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.DX.Instruction
{
    /// <summary>
    /// The const fields are compile-time constants, so their numbers are copied into every assembly
    /// that uses them. If the Java values change, callers keep the old numbers until rebuilt.
    /// `IndexType` values run from 0 to 5 and `InsnFormat` values from 0 to 28; in both sets the
    /// unknown value is 0.
    /// </summary>
    [Register("com/tencent/tinker/android/dx/instruction/InstructionCodec", DoNotGenerateAcw = true)]
    public sealed class InstructionCodec : global::Java.Lang.Object
    {

        // Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']"
        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INDEX_TYPE_FIELD_REF']"
        [Register("INDEX_TYPE_FIELD_REF")]
        public const int IndexTypeFieldRef = (int) 5;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INDEX_TYPE_METHOD_REF']"
        [Register("INDEX_TYPE_METHOD_REF")]
        public const int IndexTypeMethodRef = (int) 4;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INDEX_TYPE_NONE']"
        [Register("INDEX_TYPE_NONE")]
        public const int IndexTypeNone = (int) 1;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INDEX_TYPE_STRING_REF']"
        [Register("INDEX_TYPE_STRING_REF")]
        public const int IndexTypeStringRef = (int) 3;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INDEX_TYPE_TYPE_REF']"
        [Register("INDEX_TYPE_TYPE_REF")]
        public const int IndexTypeTypeRef = (int) 2;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INDEX_TYPE_UNKNOWN']"
        [Register("INDEX_TYPE_UNKNOWN")]
        public const int IndexTypeUnknown = (int) 0;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_00X']"
        [Register("INSN_FORMAT_00X")]
        public const int InsnFormat00x = (int) 1;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_10T']"
        [Register("INSN_FORMAT_10T")]
        public const int InsnFormat10t = (int) 2;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_10X']"
        [Register("INSN_FORMAT_10X")]
        public const int InsnFormat10x = (int) 3;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_11N']"
        [Register("INSN_FORMAT_11N")]
        public const int InsnFormat11n = (int) 4;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_11X']"
        [Register("INSN_FORMAT_11X")]
        public const int InsnFormat11x = (int) 5;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_12X']"
        [Register("INSN_FORMAT_12X")]
        public const int InsnFormat12x = (int) 6;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_20T']"
        [Register("INSN_FORMAT_20T")]
        public const int InsnFormat20t = (int) 7;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_21C']"
        [Register("INSN_FORMAT_21C")]
        public const int InsnFormat21c = (int) 8;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_21H']"
        [Register("INSN_FORMAT_21H")]
        public const int InsnFormat21h = (int) 9;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_21S']"
        [Register("INSN_FORMAT_21S")]
        public const int InsnFormat21s = (int) 10;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_21T']"
        [Register("INSN_FORMAT_21T")]
        public const int InsnFormat21t = (int) 11;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_22B']"
        [Register("INSN_FORMAT_22B")]
        public const int InsnFormat22b = (int) 12;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_22C']"
        [Register("INSN_FORMAT_22C")]
        public const int InsnFormat22c = (int) 13;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_22S']"
        [Register("INSN_FORMAT_22S")]
        public const int InsnFormat22s = (int) 14;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_22T']"
        [Register("INSN_FORMAT_22T")]
        public const int InsnFormat22t = (int) 15;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_22X']"
        [Register("INSN_FORMAT_22X")]
        public const int InsnFormat22x = (int) 16;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_23X']"
        [Register("INSN_FORMAT_23X")]
        public const int InsnFormat23x = (int) 17;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_30T']"
        [Register("INSN_FORMAT_30T")]
        public const int InsnFormat30t = (int) 18;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_31C']"
        [Register("INSN_FORMAT_31C")]
        public const int InsnFormat31c = (int) 19;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_31I']"
        [Register("INSN_FORMAT_31I")]
        public const int InsnFormat31i = (int) 20;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_31T']"
        [Register("INSN_FORMAT_31T")]
        public const int InsnFormat31t = (int) 21;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_32X']"
        [Register("INSN_FORMAT_32X")]
        public const int InsnFormat32x = (int) 22;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_35C']"
        [Register("INSN_FORMAT_35C")]
        public const int InsnFormat35c = (int) 23;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_3RC']"
        [Register("INSN_FORMAT_3RC")]
        public const int InsnFormat3rc = (int) 24;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_51L']"
        [Register("INSN_FORMAT_51L")]
        public const int InsnFormat51l = (int) 25;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_FILL_ARRAY_DATA_PAYLOAD']"
        [Register("INSN_FORMAT_FILL_ARRAY_DATA_PAYLOAD")]
        public const int InsnFormatFillArrayDataPayload = (int) 26;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_PACKED_SWITCH_PAYLOAD']"
        [Register("INSN_FORMAT_PACKED_SWITCH_PAYLOAD")]
        public const int InsnFormatPackedSwitchPayload = (int) 27;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_SPARSE_SWITCH_PAYLOAD']"
        [Register("INSN_FORMAT_SPARSE_SWITCH_PAYLOAD")]
        public const int InsnFormatSparseSwitchPayload = (int) 28;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/field[@name='INSN_FORMAT_UNKNOWN']"
        [Register("INSN_FORMAT_UNKNOWN")]
        public const int InsnFormatUnknown = (int) 0;

        /// <summary>
        /// One JNI member table for the Java class. Every static method below resolves its Java
        /// method through it by the `__id` string, so a misspelled name or signature is only
        /// detected when that call runs.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/tinker/android/dx/instruction/InstructionCodec", typeof(InstructionCodec));

        internal static IntPtr class_ref
        {
            // Raw JNI class handle; static calls resolve against this class, since none of them
            // needs an instance.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            // Returns the same table that the static methods use.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Internal and handle-based only, so outside code cannot construct this class. None of the
        /// static members needs an instance.
        /// </summary>
        internal InstructionCodec(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='asUnsignedUnit' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("asUnsignedUnit", "(I)S", "")]
        public static unsafe short AsUnsignedUnit(int value)
        {
            // `(I)S`: one int in and a Java short out. The short arrives as a signed C# short, so
            // a result with bits 0xFFFF reads as -1; masking it with 0xFFFF gives 65535.
            const string __id = "asUnsignedUnit.(I)S";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            // A Java exception thrown inside the call surfaces as a managed exception here, before
            // the return line runs.
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='byte0' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("byte0", "(I)I", "")]
        public static unsafe int Byte0(int value)
        {
            // `(I)I`: the int argument goes out and the int result comes back unchanged, with no
            // narrowing on the managed side.
            const string __id = "byte0.(I)I";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            // The argument array lives on this method's stack, so no heap allocation is made and
            // the array disappears once the method returns. Java only reads it during the call.
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='byte1' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("byte1", "(I)I", "")]
        public static unsafe int Byte1(int value)
        {
            // Same signature as `Byte0`; only the name in `__id` tells the two apart, so a copied
            // wrapper with an unchanged name would silently call the other Java method.
            const string __id = "byte1.(I)I";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='codeUnit' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register("codeUnit", "(II)S", "")]
        public static unsafe short CodeUnit(int lowByte, int highByte)
        {
            // Overload of the four-argument `CodeUnit`. C# picks between them by argument count,
            // and JNI by the signature in `__id`. `lowByte` goes in slot 0 and `highByte` in slot
            // 1, matching the Java parameter order.
            const string __id = "codeUnit.(II)S";
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(lowByte);
            __args[1] = new JniArgumentValue(highByte);
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='codeUnit' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [Register("codeUnit", "(IIII)S", "")]
        public static unsafe short CodeUnit(int nibble0, int nibble1, int nibble2, int nibble3)
        {
            // `nibble0` to `nibble3` fill slots 0 to 3 in that order. All four are ints, so
            // reordering them at a call site compiles but sends different values to Java.
            const string __id = "codeUnit.(IIII)S";
            var __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue(nibble0);
            __args[1] = new JniArgumentValue(nibble1);
            __args[2] = new JniArgumentValue(nibble2);
            __args[3] = new JniArgumentValue(nibble3);
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='getAUnit' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getAUnit", "(I)S", "")]
        public static unsafe short GetAUnit(int a)
        {
            // `(I)S`: an int goes in and a signed short comes out, with the same negative reading
            // above 32767 as `AsUnsignedUnit`.
            const string __id = "getAUnit.(I)S";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(a);
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='getBUnit' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getBUnit", "(I)S", "")]
        public static unsafe short GetBUnit(int b)
        {
            // Same shape as `GetAUnit`, but it targets the Java method named `getBUnit`.
            const string __id = "getBUnit.(I)S";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(b);
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='getInstructionFormat' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getInstructionFormat", "(I)I", "")]
        public static unsafe int GetInstructionFormat(int opcode)
        {
            // The int result is returned as is. Nothing in this wrapper maps it to the
            // `InsnFormat` constants, so comparing against them is left to the caller, who sees
            // the constant values fixed at build time.
            const string __id = "getInstructionFormat.(I)I";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(opcode);
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='getInstructionIndexType' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getInstructionIndexType", "(I)I", "")]
        public static unsafe int GetInstructionIndexType(int opcode)
        {
            // Same pattern as `GetInstructionFormat`. Any match of the result against the
            // `IndexType` constants, 0 to 5, is left to the caller.
            const string __id = "getInstructionIndexType.(I)I";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(opcode);
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='getLiteralByte' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("getLiteralByte", "(J)I", "")]
        public static unsafe int GetLiteralByte(long literal)
        {
            // `(J)I`: the parameter is a long. An int argument is widened with sign extension, so
            // -1 reaches Java as 0xFFFFFFFFFFFFFFFF, not 0x00000000FFFFFFFF.
            const string __id = "getLiteralByte.(J)I";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(literal);
            // The result is returned as the int Java produces; no range check is done on the
            // managed side.
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='getLiteralInt' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("getLiteralInt", "(J)I", "")]
        public static unsafe int GetLiteralInt(long literal)
        {
            // Long in, int out, like `GetLiteralByte`; only the Java method name in `__id`
            // differs.
            const string __id = "getLiteralInt.(J)I";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(literal);
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='getLiteralNibble' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("getLiteralNibble", "(J)I", "")]
        public static unsafe int GetLiteralNibble(long literal)
        {
            // Long in, int out. `JniArgumentValue` holds the full 64-bit value, so no bits are
            // lost on the way out.
            const string __id = "getLiteralNibble.(J)I";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(literal);
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='getLiteralUnit' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("getLiteralUnit", "(J)S", "")]
        public static unsafe short GetLiteralUnit(long literal)
        {
            // `(J)S`: long in, signed short out, so results with the top bit set arrive negative
            // in C#.
            const string __id = "getLiteralUnit.(J)S";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(literal);
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='getTarget' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register("getTarget", "(II)I", "")]
        public static unsafe int GetTarget(int target, int baseAddress)
        {
            // `(II)I`: `target` goes in slot 0 and `baseAddress` in slot 1. Both are ints, so the
            // compiler cannot catch a swapped pair.
            const string __id = "getTarget.(II)I";
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(target);
            __args[1] = new JniArgumentValue(baseAddress);
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='getTargetByte' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register("getTargetByte", "(II)I", "")]
        public static unsafe int GetTargetByte(int target, int baseAddress)
        {
            // Same argument layout as `GetTarget`, but it calls the Java `getTargetByte` and
            // returns its int.
            const string __id = "getTargetByte.(II)I";
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(target);
            __args[1] = new JniArgumentValue(baseAddress);
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='getTargetUnit' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register("getTargetUnit", "(II)S", "")]
        public static unsafe short GetTargetUnit(int target, int baseAddress)
        {
            // Same arguments as `GetTarget`, but the `S` in the signature means the result comes
            // back through `InvokeInt16Method` as a signed short.
            const string __id = "getTargetUnit.(II)S";
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(target);
            __args[1] = new JniArgumentValue(baseAddress);
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='makeByte' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register("makeByte", "(II)I", "")]
        public static unsafe int MakeByte(int lowNibble, int highNibble)
        {
            // `lowNibble` is sent first and `highNibble` second, and the int result is passed
            // through unchanged.
            const string __id = "makeByte.(II)I";
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(lowNibble);
            __args[1] = new JniArgumentValue(highNibble);
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='nibble0' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("nibble0", "(I)I", "")]
        public static unsafe int Nibble0(int value)
        {
            // `Nibble0` to `Nibble3` share the `(I)I` shape and differ only in the Java method
            // name.
            const string __id = "nibble0.(I)I";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='nibble1' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("nibble1", "(I)I", "")]
        public static unsafe int Nibble1(int value)
        {
            // Same shape as `Nibble0`; a wrong index in the name here would still compile and run
            // against another Java method.
            const string __id = "nibble1.(I)I";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='nibble2' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("nibble2", "(I)I", "")]
        public static unsafe int Nibble2(int value)
        {
            // Same `(I)I` pattern, forwarding to the Java method named `nibble2`.
            const string __id = "nibble2.(I)I";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='nibble3' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("nibble3", "(I)I", "")]
        public static unsafe int Nibble3(int value)
        {
            // Same `(I)I` pattern, forwarding to the Java method named `nibble3`.
            const string __id = "nibble3.(I)I";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            var __rm = _members.StaticMethods.InvokeInt32Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='unit0' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("unit0", "(I)S", "")]
        public static unsafe short Unit0(int value)
        {
            // This overload takes an int and calls Java `unit0(I)`. C# overload resolution picks
            // it for `Unit0(5)`, while `Unit0(5L)` or a long variable picks the `(J)S` overload
            // below.
            const string __id = "unit0.(I)S";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='unit0' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("unit0", "(J)S", "")]
        public static unsafe short Unit0(long value)
        {
            // Long overload that calls a separate Java method, `unit0(J)`. Casting an int argument
            // to long switches which Java method runs.
            const string __id = "unit0.(J)S";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='unit1' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("unit1", "(I)S", "")]
        public static unsafe short Unit1(int value)
        {
            // Int overload of `Unit1`, selected for int arguments; it calls Java `unit1(I)`.
            const string __id = "unit1.(I)S";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='unit1' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("unit1", "(J)S", "")]
        public static unsafe short Unit1(long value)
        {
            // Long overload of `Unit1`; it calls Java `unit1(J)`, a separate Java method from the
            // int form.
            const string __id = "unit1.(J)S";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='unit2' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("unit2", "(J)S", "")]
        public static unsafe short Unit2(long value)
        {
            // Only a long overload exists, so an int argument is widened implicitly with sign
            // extension, for example -2 becomes 0xFFFFFFFFFFFFFFFE.
            const string __id = "unit2.(J)S";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dx.instruction']/class[@name='InstructionCodec']/method[@name='unit3' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("unit3", "(J)S", "")]
        public static unsafe short Unit3(long value)
        {
            // Long-only like `Unit2`; the short result is signed, so a value with the top bit set
            // reads as negative.
            const string __id = "unit3.(J)S";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            var __rm = _members.StaticMethods.InvokeInt16Method(__id, __args);
            return __rm;
        }

    }
}
