/*
 * Exposes the Dalvik opcode table of a Java class to C# as integer constants, along with one
 * static helper that forwards to the Java method of the same name through JNI. The constants are
 * plain C# values and need no Java object at run time. The helper goes through the shared
 * peer-members instance, which the class-handle and threshold properties also read from. Each
 * `Register` attribute ties a C# member to its Java field or method name, so that the binding
 * layer can map between the two sides.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.DX.Instruction {

	/// <summary>
	/// DoNotGenerateAcw means no Android callable wrapper is generated, so the Java class must
	/// already be present in the app. The type is sealed and its only constructor is internal, so
	/// code outside this assembly can't subclass or create it and can only use the constants and
	/// the static method.
	/// </summary>
	[Register ("com/tencent/tinker/android/dx/instruction/Opcodes", DoNotGenerateAcw=true)]
	public sealed class Opcodes : Java.Lang.Object {

		/// <summary>
		/// Every constant keeps the Java field name in its `Register` attribute and is a C#
		/// `const`, so its value is copied into each caller at compile time. If a value here
		/// changes, every assembly that uses it must be rebuilt, or it keeps the old number.
		/// </summary>
		[Register ("ADD_DOUBLE")]
		public const int AddDouble = 171;
		[Register ("ADD_DOUBLE_2ADDR")]
		public const int AddDouble2addr = 203;
		[Register ("ADD_FLOAT")]
		public const int AddFloat = 166;
		[Register ("ADD_FLOAT_2ADDR")]
		public const int AddFloat2addr = 198;
		/// <summary>
		/// In the shown values, each `_2ADDR` arithmetic form sits 32 above its three-register
		/// form. For example, AddInt is 144 and AddInt2addr is 176, and AddLong is 155 and
		/// AddLong2addr is 187, so a new entry that breaks this spacing is easy to spot.
		/// </summary>
		[Register ("ADD_INT")]
		public const int AddInt = 144;
		[Register ("ADD_INT_2ADDR")]
		public const int AddInt2addr = 176;
		/// <summary>
		/// Within each pair shown here, the `LIT8` form is 8 above the `LIT16` form, for example
		/// AddIntLit16 208 and AddIntLit8 216. The shift operations ShlIntLit8, ShrIntLit8 and
		/// UshrIntLit8 have no `LIT16` partner in this table.
		/// </summary>
		[Register ("ADD_INT_LIT16")]
		public const int AddIntLit16 = 208;
		[Register ("ADD_INT_LIT8")]
		public const int AddIntLit8 = 216;
		[Register ("ADD_LONG")]
		public const int AddLong = 155;
		[Register ("ADD_LONG_2ADDR")]
		public const int AddLong2addr = 187;
		/// <summary>
		/// The array-get opcodes run from 68 to 74 in the order plain, WIDE, OBJECT, BOOLEAN, BYTE,
		/// CHAR, SHORT. The array-put opcodes use the same order from 75 to 81, so each put is 7
		/// above its matching get, for example AgetByte 72 and AputByte 79.
		/// </summary>
		[Register ("AGET")]
		public const int Aget = 68;
		[Register ("AGET_BOOLEAN")]
		public const int AgetBoolean = 71;
		[Register ("AGET_BYTE")]
		public const int AgetByte = 72;
		[Register ("AGET_CHAR")]
		public const int AgetChar = 73;
		[Register ("AGET_OBJECT")]
		public const int AgetObject = 70;
		[Register ("AGET_SHORT")]
		public const int AgetShort = 74;
		[Register ("AGET_WIDE")]
		public const int AgetWide = 69;
		[Register ("AND_INT")]
		public const int AndInt = 149;
		[Register ("AND_INT_2ADDR")]
		public const int AndInt2addr = 181;
		[Register ("AND_INT_LIT16")]
		public const int AndIntLit16 = 213;
		[Register ("AND_INT_LIT8")]
		public const int AndIntLit8 = 221;
		[Register ("AND_LONG")]
		public const int AndLong = 160;
		[Register ("AND_LONG_2ADDR")]
		public const int AndLong2addr = 192;
		[Register ("APUT")]
		public const int Aput = 75;
		[Register ("APUT_BOOLEAN")]
		public const int AputBoolean = 78;
		[Register ("APUT_BYTE")]
		public const int AputByte = 79;
		[Register ("APUT_CHAR")]
		public const int AputChar = 80;
		[Register ("APUT_OBJECT")]
		public const int AputObject = 77;
		[Register ("APUT_SHORT")]
		public const int AputShort = 81;
		[Register ("APUT_WIDE")]
		public const int AputWide = 76;
		[Register ("ARRAY_LENGTH")]
		public const int ArrayLength = 33;
		[Register ("CHECK_CAST")]
		public const int CheckCast = 31;
		[Register ("CMPG_DOUBLE")]
		public const int CmpgDouble = 48;
		[Register ("CMPG_FLOAT")]
		public const int CmpgFloat = 46;
		[Register ("CMPL_DOUBLE")]
		public const int CmplDouble = 47;
		[Register ("CMPL_FLOAT")]
		public const int CmplFloat = 45;
		[Register ("CMP_LONG")]
		public const int CmpLong = 49;
		/// <summary>
		/// The constant-load opcodes fill 18 to 28. The narrow forms Const4, Const16, Const and
		/// ConstHigh16 take 18 to 21, the wide forms take 22 to 25, and the string and class loads
		/// follow at 26 to 28.
		/// </summary>
		[Register ("CONST")]
		public const int Const = 20;
		[Register ("CONST_16")]
		public const int Const16 = 19;
		[Register ("CONST_4")]
		public const int Const4 = 18;
		[Register ("CONST_CLASS")]
		public const int ConstClass = 28;
		[Register ("CONST_HIGH16")]
		public const int ConstHigh16 = 21;
		[Register ("CONST_STRING")]
		public const int ConstString = 26;
		[Register ("CONST_STRING_JUMBO")]
		public const int ConstStringJumbo = 27;
		[Register ("CONST_WIDE")]
		public const int ConstWide = 24;
		[Register ("CONST_WIDE_16")]
		public const int ConstWide16 = 22;
		[Register ("CONST_WIDE_32")]
		public const int ConstWide32 = 23;
		[Register ("CONST_WIDE_HIGH16")]
		public const int ConstWideHigh16 = 25;
		[Register ("DIV_DOUBLE")]
		public const int DivDouble = 174;
		[Register ("DIV_DOUBLE_2ADDR")]
		public const int DivDouble2addr = 206;
		[Register ("DIV_FLOAT")]
		public const int DivFloat = 169;
		[Register ("DIV_FLOAT_2ADDR")]
		public const int DivFloat2addr = 201;
		[Register ("DIV_INT")]
		public const int DivInt = 147;
		[Register ("DIV_INT_2ADDR")]
		public const int DivInt2addr = 179;
		[Register ("DIV_INT_LIT16")]
		public const int DivIntLit16 = 211;
		[Register ("DIV_INT_LIT8")]
		public const int DivIntLit8 = 219;
		[Register ("DIV_LONG")]
		public const int DivLong = 158;
		[Register ("DIV_LONG_2ADDR")]
		public const int DivLong2addr = 190;
		[Register ("DOUBLE_TO_FLOAT")]
		public const int DoubleToFloat = 140;
		[Register ("DOUBLE_TO_INT")]
		public const int DoubleToInt = 138;
		[Register ("DOUBLE_TO_LONG")]
		public const int DoubleToLong = 139;
		[Register ("FILLED_NEW_ARRAY")]
		public const int FilledNewArray = 36;
		[Register ("FILLED_NEW_ARRAY_RANGE")]
		public const int FilledNewArrayRange = 37;
		[Register ("FILL_ARRAY_DATA")]
		public const int FillArrayData = 38;
		/// <summary>
		/// At 768, this value is larger than any single-byte opcode in the table, so it has to be
		/// compared against a whole 16-bit code unit. Comparing it against an extracted opcode byte
		/// will never match.
		/// </summary>
		[Register ("FILL_ARRAY_DATA_PAYLOAD")]
		public const int FillArrayDataPayload = 768;
		[Register ("FLOAT_TO_DOUBLE")]
		public const int FloatToDouble = 137;
		[Register ("FLOAT_TO_INT")]
		public const int FloatToInt = 135;
		[Register ("FLOAT_TO_LONG")]
		public const int FloatToLong = 136;
		[Register ("GOTO")]
		public const int Goto = 40;
		[Register ("GOTO_16")]
		public const int Goto16 = 41;
		[Register ("GOTO_32")]
		public const int Goto32 = 42;
		/// <summary>
		/// The two-register comparisons IfEq to IfLe take 50 to 55. Each zero-comparing form is 6
		/// above its partner, for example IfEq 50 and IfEqz 56, and IfLe 55 and IfLez 61.
		/// </summary>
		[Register ("IF_EQ")]
		public const int IfEq = 50;
		[Register ("IF_EQZ")]
		public const int IfEqz = 56;
		[Register ("IF_GE")]
		public const int IfGe = 53;
		[Register ("IF_GEZ")]
		public const int IfGez = 59;
		[Register ("IF_GT")]
		public const int IfGt = 54;
		[Register ("IF_GTZ")]
		public const int IfGtz = 60;
		[Register ("IF_LE")]
		public const int IfLe = 55;
		[Register ("IF_LEZ")]
		public const int IfLez = 61;
		[Register ("IF_LT")]
		public const int IfLt = 52;
		[Register ("IF_LTZ")]
		public const int IfLtz = 58;
		[Register ("IF_NE")]
		public const int IfNe = 51;
		[Register ("IF_NEZ")]
		public const int IfNez = 57;
		/// <summary>
		/// Instance-field get and put (82 to 95) and static-field get and put (96 to 109) follow
		/// the same seven-member order as the array opcodes. Each group therefore starts 7 after
		/// the one before it: Iget 82, Iput 89, Sget 96, Sput 103.
		/// </summary>
		[Register ("IGET")]
		public const int Iget = 82;
		[Register ("IGET_BOOLEAN")]
		public const int IgetBoolean = 85;
		[Register ("IGET_BYTE")]
		public const int IgetByte = 86;
		[Register ("IGET_CHAR")]
		public const int IgetChar = 87;
		[Register ("IGET_OBJECT")]
		public const int IgetObject = 84;
		[Register ("IGET_SHORT")]
		public const int IgetShort = 88;
		[Register ("IGET_WIDE")]
		public const int IgetWide = 83;
		[Register ("INSTANCE_OF")]
		public const int InstanceOf = 32;
		[Register ("INT_TO_BYTE")]
		public const int IntToByte = 141;
		[Register ("INT_TO_CHAR")]
		public const int IntToChar = 142;
		[Register ("INT_TO_DOUBLE")]
		public const int IntToDouble = 131;
		[Register ("INT_TO_FLOAT")]
		public const int IntToFloat = 130;
		[Register ("INT_TO_LONG")]
		public const int IntToLong = 129;
		[Register ("INT_TO_SHORT")]
		public const int IntToShort = 143;
		/// <summary>
		/// The invoke kinds run virtual, super, direct, static, interface from 110 to 114. Each
		/// `_RANGE` form is 6 higher, for example InvokeStatic 113 and InvokeStaticRange 119.
		/// </summary>
		[Register ("INVOKE_DIRECT")]
		public const int InvokeDirect = 112;
		[Register ("INVOKE_DIRECT_RANGE")]
		public const int InvokeDirectRange = 118;
		[Register ("INVOKE_INTERFACE")]
		public const int InvokeInterface = 114;
		[Register ("INVOKE_INTERFACE_RANGE")]
		public const int InvokeInterfaceRange = 120;
		[Register ("INVOKE_STATIC")]
		public const int InvokeStatic = 113;
		[Register ("INVOKE_STATIC_RANGE")]
		public const int InvokeStaticRange = 119;
		[Register ("INVOKE_SUPER")]
		public const int InvokeSuper = 111;
		[Register ("INVOKE_SUPER_RANGE")]
		public const int InvokeSuperRange = 117;
		[Register ("INVOKE_VIRTUAL")]
		public const int InvokeVirtual = 110;
		[Register ("INVOKE_VIRTUAL_RANGE")]
		public const int InvokeVirtualRange = 116;
		[Register ("IPUT")]
		public const int Iput = 89;
		[Register ("IPUT_BOOLEAN")]
		public const int IputBoolean = 92;
		[Register ("IPUT_BYTE")]
		public const int IputByte = 93;
		[Register ("IPUT_CHAR")]
		public const int IputChar = 94;
		[Register ("IPUT_OBJECT")]
		public const int IputObject = 91;
		[Register ("IPUT_SHORT")]
		public const int IputShort = 95;
		[Register ("IPUT_WIDE")]
		public const int IputWide = 90;
		[Register ("LONG_TO_DOUBLE")]
		public const int LongToDouble = 134;
		[Register ("LONG_TO_FLOAT")]
		public const int LongToFloat = 133;
		[Register ("LONG_TO_INT")]
		public const int LongToInt = 132;
		[Register ("MONITOR_ENTER")]
		public const int MonitorEnter = 29;
		[Register ("MONITOR_EXIT")]
		public const int MonitorExit = 30;
		/// <summary>
		/// The register moves take 1 to 9 in groups of three (plain, FROM16, 16) for normal, wide
		/// and object values. The result moves follow at 10 to 12, and MoveException comes after
		/// them at 13.
		/// </summary>
		[Register ("MOVE")]
		public const int Move = 1;
		[Register ("MOVE_16")]
		public const int Move16 = 3;
		[Register ("MOVE_EXCEPTION")]
		public const int MoveException = 13;
		[Register ("MOVE_FROM16")]
		public const int MoveFrom16 = 2;
		[Register ("MOVE_OBJECT")]
		public const int MoveObject = 7;
		[Register ("MOVE_OBJECT_16")]
		public const int MoveObject16 = 9;
		[Register ("MOVE_OBJECT_FROM16")]
		public const int MoveObjectFrom16 = 8;
		[Register ("MOVE_RESULT")]
		public const int MoveResult = 10;
		[Register ("MOVE_RESULT_OBJECT")]
		public const int MoveResultObject = 12;
		[Register ("MOVE_RESULT_WIDE")]
		public const int MoveResultWide = 11;
		[Register ("MOVE_WIDE")]
		public const int MoveWide = 4;
		[Register ("MOVE_WIDE_16")]
		public const int MoveWide16 = 6;
		[Register ("MOVE_WIDE_FROM16")]
		public const int MoveWideFrom16 = 5;
		[Register ("MUL_DOUBLE")]
		public const int MulDouble = 173;
		[Register ("MUL_DOUBLE_2ADDR")]
		public const int MulDouble2addr = 205;
		[Register ("MUL_FLOAT")]
		public const int MulFloat = 168;
		[Register ("MUL_FLOAT_2ADDR")]
		public const int MulFloat2addr = 200;
		[Register ("MUL_INT")]
		public const int MulInt = 146;
		[Register ("MUL_INT_2ADDR")]
		public const int MulInt2addr = 178;
		[Register ("MUL_INT_LIT16")]
		public const int MulIntLit16 = 210;
		[Register ("MUL_INT_LIT8")]
		public const int MulIntLit8 = 218;
		[Register ("MUL_LONG")]
		public const int MulLong = 157;
		[Register ("MUL_LONG_2ADDR")]
		public const int MulLong2addr = 189;
		[Register ("NEG_DOUBLE")]
		public const int NegDouble = 128;
		[Register ("NEG_FLOAT")]
		public const int NegFloat = 127;
		[Register ("NEG_INT")]
		public const int NegInt = 123;
		[Register ("NEG_LONG")]
		public const int NegLong = 125;
		[Register ("NEW_ARRAY")]
		public const int NewArray = 35;
		[Register ("NEW_INSTANCE")]
		public const int NewInstance = 34;
		[Register ("NOP")]
		public const int Nop = 0;
		[Register ("NOT_INT")]
		public const int NotInt = 124;
		[Register ("NOT_LONG")]
		public const int NotLong = 126;
		[Register ("OR_INT")]
		public const int OrInt = 150;
		[Register ("OR_INT_2ADDR")]
		public const int OrInt2addr = 182;
		[Register ("OR_INT_LIT16")]
		public const int OrIntLit16 = 214;
		[Register ("OR_INT_LIT8")]
		public const int OrIntLit8 = 222;
		[Register ("OR_LONG")]
		public const int OrLong = 161;
		[Register ("OR_LONG_2ADDR")]
		public const int OrLong2addr = 193;
		[Register ("PACKED_SWITCH")]
		public const int PackedSwitch = 43;
		/// <summary>
		/// Like the other payload markers, this value lies above the one-byte opcode range. The
		/// three payload kinds are 256, 512 and 768.
		/// </summary>
		[Register ("PACKED_SWITCH_PAYLOAD")]
		public const int PackedSwitchPayload = 256;
		[Register ("REM_DOUBLE")]
		public const int RemDouble = 175;
		[Register ("REM_DOUBLE_2ADDR")]
		public const int RemDouble2addr = 207;
		[Register ("REM_FLOAT")]
		public const int RemFloat = 170;
		[Register ("REM_FLOAT_2ADDR")]
		public const int RemFloat2addr = 202;
		[Register ("REM_INT")]
		public const int RemInt = 148;
		[Register ("REM_INT_2ADDR")]
		public const int RemInt2addr = 180;
		[Register ("REM_INT_LIT16")]
		public const int RemIntLit16 = 212;
		[Register ("REM_INT_LIT8")]
		public const int RemIntLit8 = 220;
		[Register ("REM_LONG")]
		public const int RemLong = 159;
		[Register ("REM_LONG_2ADDR")]
		public const int RemLong2addr = 191;
		[Register ("RETURN")]
		public const int Return = 15;
		[Register ("RETURN_OBJECT")]
		public const int ReturnObject = 17;
		[Register ("RETURN_VOID")]
		public const int ReturnVoid = 14;
		[Register ("RETURN_WIDE")]
		public const int ReturnWide = 16;
		[Register ("RSUB_INT")]
		public const int RsubInt = 209;
		[Register ("RSUB_INT_LIT8")]
		public const int RsubIntLit8 = 217;
		[Register ("SGET")]
		public const int Sget = 96;
		[Register ("SGET_BOOLEAN")]
		public const int SgetBoolean = 99;
		[Register ("SGET_BYTE")]
		public const int SgetByte = 100;
		[Register ("SGET_CHAR")]
		public const int SgetChar = 101;
		[Register ("SGET_OBJECT")]
		public const int SgetObject = 98;
		[Register ("SGET_SHORT")]
		public const int SgetShort = 102;
		[Register ("SGET_WIDE")]
		public const int SgetWide = 97;
		[Register ("SHL_INT")]
		public const int ShlInt = 152;
		[Register ("SHL_INT_2ADDR")]
		public const int ShlInt2addr = 184;
		[Register ("SHL_INT_LIT8")]
		public const int ShlIntLit8 = 224;
		[Register ("SHL_LONG")]
		public const int ShlLong = 163;
		[Register ("SHL_LONG_2ADDR")]
		public const int ShlLong2addr = 195;
		[Register ("SHR_INT")]
		public const int ShrInt = 153;
		[Register ("SHR_INT_2ADDR")]
		public const int ShrInt2addr = 185;
		[Register ("SHR_INT_LIT8")]
		public const int ShrIntLit8 = 225;
		[Register ("SHR_LONG")]
		public const int ShrLong = 164;
		[Register ("SHR_LONG_2ADDR")]
		public const int ShrLong2addr = 196;
		[Register ("SPARSE_SWITCH")]
		public const int SparseSwitch = 44;
		[Register ("SPARSE_SWITCH_PAYLOAD")]
		public const int SparseSwitchPayload = 512;
		/// <summary>
		/// At -1, this value differs from every other constant in the table, all of which run from
		/// 0 to 768. It can therefore mark a special-format case without being mistaken for a real
		/// opcode.
		/// </summary>
		[Register ("SPECIAL_FORMAT")]
		public const int SpecialFormat = -1;
		[Register ("SPUT")]
		public const int Sput = 103;
		[Register ("SPUT_BOOLEAN")]
		public const int SputBoolean = 106;
		[Register ("SPUT_BYTE")]
		public const int SputByte = 107;
		[Register ("SPUT_CHAR")]
		public const int SputChar = 108;
		[Register ("SPUT_OBJECT")]
		public const int SputObject = 105;
		[Register ("SPUT_SHORT")]
		public const int SputShort = 109;
		[Register ("SPUT_WIDE")]
		public const int SputWide = 104;
		[Register ("SUB_DOUBLE")]
		public const int SubDouble = 172;
		[Register ("SUB_DOUBLE_2ADDR")]
		public const int SubDouble2addr = 204;
		[Register ("SUB_FLOAT")]
		public const int SubFloat = 167;
		[Register ("SUB_FLOAT_2ADDR")]
		public const int SubFloat2addr = 199;
		[Register ("SUB_INT")]
		public const int SubInt = 145;
		[Register ("SUB_INT_2ADDR")]
		public const int SubInt2addr = 177;
		[Register ("SUB_LONG")]
		public const int SubLong = 156;
		[Register ("SUB_LONG_2ADDR")]
		public const int SubLong2addr = 188;
		[Register ("THROW")]
		public const int Throw = 39;
		[Register ("USHR_INT")]
		public const int UshrInt = 154;
		[Register ("USHR_INT_2ADDR")]
		public const int UshrInt2addr = 186;
		[Register ("USHR_INT_LIT8")]
		public const int UshrIntLit8 = 226;
		[Register ("USHR_LONG")]
		public const int UshrLong = 165;
		[Register ("USHR_LONG_2ADDR")]
		public const int UshrLong2addr = 197;
		[Register ("XOR_INT")]
		public const int XorInt = 151;
		[Register ("XOR_INT_2ADDR")]
		public const int XorInt2addr = 183;
		[Register ("XOR_INT_LIT16")]
		public const int XorIntLit16 = 215;
		[Register ("XOR_INT_LIT8")]
		public const int XorIntLit8 = 223;
		[Register ("XOR_LONG")]
		public const int XorLong = 162;
		[Register ("XOR_LONG_2ADDR")]
		public const int XorLong2addr = 194;

		/// <summary>
		/// The single peer-members object behind every JNI lookup for this type. The class handle,
		/// the threshold properties and the static method call all read from it, and the Java class
		/// name given here must match the `Register` name on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dx/instruction/Opcodes", typeof (Opcodes));

		/// <summary>
		/// Gives code in this assembly the raw JNI class handle. The handle comes from the shared
		/// members object, so it refers to the same Java class that the static method call uses.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference and passes it straight to the base constructor. The
		/// `transfer` value decides how the handle's ownership is treated there, and this
		/// constructor adds no setup of its own.
		/// </summary>
		internal Opcodes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static JNI bridge to the Java method `extractOpcodeFromUnit`, which takes an int and
		/// returns an int. It needs no instance, and the result is whatever the Java side returns.
		/// </summary>
		[Register ("extractOpcodeFromUnit", "(I)I", "")]
		public static unsafe int ExtractOpcodeFromUnit (int opcodeUnit)
		{
			// The lookup key joins the Java method name and its JNI signature. It must match the
			// `Register` attribute exactly, or the method lookup fails at run time.
			const string __id = "extractOpcodeFromUnit.(I)I";
			// The one-element argument buffer is allocated on the stack, which is why the method
			// is `unsafe`. The buffer only lives for the length of this call, so the invoke has to
			// happen before the method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (opcodeUnit);
			// Looks up the static method on the shared members' Java class and calls it with the
			// packed argument, returning the Java `int` result unchanged as a C# `int`.
			return _members.StaticMethods.InvokeInt32Method (__id, __args);
		}
	}
}
