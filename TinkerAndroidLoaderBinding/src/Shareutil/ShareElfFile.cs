/*
 * Wraps a Java ELF/odex reader so C# code can open a file, read its parsed program and section
 * headers, fetch the bytes of one section or segment as a ByteBuffer, and close it. Each C# member
 * forwards over JNI to the Java member named in its Register attribute, using a per-class _members
 * table that caches the JNI class and member lookups. The static n_ methods run the other way:
 * Java calls them when a managed subclass overrides a virtual member, and they dispatch to that
 * override. Construct with a File, query, then call Close. The nested header classes are field
 * views over Java objects that only Java creates.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Tinker.Loader.Shareutil {
    /// <summary>
    /// DoNotGenerateAcw means no extra Java class is emitted for this type, because the Java class
    /// already exists. The outer type implements ICloseable, so Close releases what the Java object
    /// holds. Disposing the C# wrapper only drops the JNI reference to the Java object.
    /// </summary>
    [global::Android.Runtime.Register ("com/tencent/tinker/loader/shareutil/ShareElfFile", DoNotGenerateAcw = true)]
    public class ShareElfFile : global::Java.Lang.Object, global::Java.IO.ICloseable
    {
        /// <summary>
        /// These are C# const copies of the Java constants with the registered names. Callers
        /// compile the values in, so they must be rebuilt if the Java values change.
        /// GetFileTypeByMagic returns a plain int that callers can compare against these.
        /// </summary>
        [global::Android.Runtime.Register ("FILE_TYPE_ELF")]
        public const int FileTypeElf = 1;
        [global::Android.Runtime.Register ("FILE_TYPE_ODEX")]
        public const int FileTypeOdex = 0;
        [global::Android.Runtime.Register ("FILE_TYPE_OTHERS")]
        public const int FileTypeOthers = -1;

        /// <summary>
        /// Each cb_ field caches the delegate that its Get...Handler method builds. The field stays
        /// null until Java first asks for that handler, and the same delegate is reused afterwards.
        /// </summary>
        static global::System.Delegate cb_getChannel;
        static global::System.Delegate cb_getDataOrder;
        static global::System.Delegate cb_close;
        static global::System.Delegate cb_getSection_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_SectionHeader_;
        static global::System.Delegate cb_getSectionHeaderByName_Ljava_lang_String_;
        static global::System.Delegate cb_getSegment_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_ProgramHeader_;
        static global::System.Delegate cb_is32BitElf;

        /// <summary>
        /// The Java field is an array of ProgramHeader objects. Each read crosses JNI, so cache the
        /// result when looping over it instead of reading the property on every iteration.
        /// </summary>
        [global::Android.Runtime.Register ("programHeaders")]
        public System.Collections.Generic.IList<ProgramHeader> ProgramHeaders
        {
            get{
                // The field descriptor string is "name.JNI-signature". Here the signature is an
                // array of the nested ProgramHeader class. TransferLocalRef hands the local
                // reference from the field read to the returned wrapper, which then owns and
                // releases it.
                return global::Android.Runtime.JavaArray<ProgramHeader>.FromJniHandle(global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile._members.InstanceFields.GetObjectValue("programHeaders.[Lcom/tencent/tinker/loader/shareutil/ShareElfFile$ProgramHeader;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // A new Java array is built from the managed list as a local reference. It is
                // valid only for this JNI frame until it is stored.
                global::System.IntPtr native_value = global::Android.Runtime.JavaArray<ProgramHeader>.ToLocalJniHandle (value);
                try {
                    // Storing the array into the field makes the Java object hold its own
                    // reference to it. Deleting the local reference afterwards therefore leaves
                    // the stored array intact.
                    _members.InstanceFields.SetValue("programHeaders.[Lcom/tencent/tinker/loader/shareutil/ShareElfFile$ProgramHeader;", this, new global::Java.Interop.JniObjectReference (native_value));
                } finally {
                    // The delete sits in finally so the local reference is freed even if SetValue
                    // throws. Local reference slots are limited, and each setter call would
                    // otherwise leak one.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
            }
        /// <summary>
        /// This is the same pattern as ProgramHeaders, but over the SectionHeader array field.
        /// Indexes into this list are the section indexes that ElfHeader.EShStrNdx refers to, when
        /// the Java side fills it in file order.
        /// </summary>
        [global::Android.Runtime.Register ("sectionHeaders")]
        public System.Collections.Generic.IList<SectionHeader> SectionHeaders
        {
            get{
                // Each get performs a fresh field read and builds a new wrapper over the current
                // Java array. Replacing the field through the setter is therefore visible on the
                // next get.
                return global::Android.Runtime.JavaArray<SectionHeader>.FromJniHandle(global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile._members.InstanceFields.GetObjectValue("sectionHeaders.[Lcom/tencent/tinker/loader/shareutil/ShareElfFile$SectionHeader;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // The managed list is turned into a local Java array reference, stored into the
                // field, and the local reference is then released in finally.
                global::System.IntPtr native_value = global::Android.Runtime.JavaArray<SectionHeader>.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue("sectionHeaders.[Lcom/tencent/tinker/loader/shareutil/ShareElfFile$SectionHeader;", this, new global::Java.Interop.JniObjectReference (native_value));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
            }

        /// <summary>
        /// This lookup table is shared by every instance and resolves JNI method and field IDs by
        /// the "name.signature" keys used below. Nested classes keep their own _members, bound to
        /// their own Java class names, so field keys never collide across the nested types.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/tinker/loader/shareutil/ShareElfFile", typeof (ShareElfFile));

        /// <summary>
        /// This is the raw JNI class handle for the Java class. It is internal so other binding
        /// code in the assembly can use it. The handle belongs to _members and must not be deleted.
        /// </summary>
        internal static global::System.IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The base class uses this to find the JNI member table for instance calls, and it must
        /// return this class's own table. It is hidden from the debugger and IntelliSense because
        /// it is plumbing.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The InvokeVirtual calls compare the runtime type against this class handle and
        /// ThresholdType. If a managed subclass overrides a member and calls base, the Java
        /// implementation of this exact class then runs, rather than dispatching virtually back
        /// into the override.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// This is the managed type that counts as "not a subclass" for the threshold check above.
        /// It is the ShareElfFile type passed to _members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists, for example
        /// one returned from a Java call. The transfer value says whether the wrapper takes over
        /// the given reference or makes its own.
        /// </summary>
        protected ShareElfFile (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// This constructor creates a new Java ShareElfFile for the file. Failures thrown by the
        /// Java constructor surface here as Java exceptions, and no usable wrapper results.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Ljava/io/File;)V", "")]
        public unsafe ShareElfFile (global::Java.IO.File file) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists and this managed peer is
            // being attached to it. In that case the Java constructor must not run a second time.
            if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
                return;

            try {
                // The argument array lives on the stack and holds one JNI value per Java
                // parameter. Its size must match the descriptor "(Ljava/io/File;)V".
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null file is passed as a null JNI reference instead of throwing on the C#
                // side. How that is handled is left to the Java constructor.
                __args [0] = new global::Java.Interop.JniArgumentValue ((file == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
                // The Java object is created in two steps. Passing GetType() lets the runtime
                // handle managed subclasses, where the object is allocated first and the
                // constructor is run afterwards.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;)V", ((object) this).GetType (), __args);
                // The wrapper takes ownership of the new local reference and binds itself to the
                // Java object before FinishCreateInstance. Any callbacks into managed code during
                // construction can then find this instance.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // This completes construction with the same descriptor and arguments. When the
                // object's type is exactly ShareElfFile, the Java constructor has already run in
                // the start step.
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;)V", this, __args);
            } finally {
                // KeepAlive keeps the managed File wrapper reachable until the JNI call returns.
                // Without it, the wrapper could be collected and its handle released while Java is
                // still reading the argument.
                global::System.GC.KeepAlive (file);
            }
        }

        /// <summary>
        /// The runtime calls this handler getter, named in the Register attribute on Channel, when
        /// it registers native methods for a Java subclass. The delegate is created once and cached
        /// in cb_getChannel.
        /// </summary>
        static global::System.Delegate GetGetChannelHandler ()
        {
            // CreateDelegate wraps n_GetChannel so that managed exceptions thrown inside it are
            // handled by the runtime, rather than unwinding through the Java frames.
            if (cb_getChannel == null)
                cb_getChannel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChannel);
            return cb_getChannel;
        }

        /// <summary>
        /// Java calls this when a managed subclass overrides Channel. Its arguments are the JNI
        /// environment and the Java this reference, and both are borrowed.
        /// </summary>
        static global::System.IntPtr n_GetChannel (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            // DoNotTransfer is used because the reference belongs to the Java caller's frame. The
            // lookup returns the existing managed peer for that Java object.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The override's result is returned as a new local reference for Java to own. A null
            // result becomes a null reference.
            return JNIEnv.ToLocalJniHandle (__this.Channel);
        }

        /// <summary>
        /// Each get crosses into Java and wraps the returned FileChannel. The channel belongs to
        /// the Java ShareElfFile, so closing the file may make it unusable. It is also the channel
        /// type that ReadUntilLimit accepts.
        /// </summary>
        public virtual unsafe global::Java.Nio.Channels.FileChannel Channel {
            [global::Android.Runtime.Register ("getChannel", "()Ljava/nio/channels/FileChannel;", "GetGetChannelHandler")]
            get {
                // The key is "name.descriptor". The call is virtual unless the threshold check in
                // the base class decides otherwise. A null argument pointer means the method takes
                // no parameters.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getChannel.()Ljava/nio/channels/FileChannel;", this, null);
                // The returned local reference is handed to the wrapper, which releases it. A null
                // Java result gives null here.
                return global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.FileChannel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// This has the same lazy, cached pattern as GetGetChannelHandler, for the DataOrder
        /// getter.
        /// </summary>
        static global::System.Delegate GetGetDataOrderHandler ()
        {
            if (cb_getDataOrder == null)
                cb_getDataOrder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDataOrder);
            return cb_getDataOrder;
        }

        /// <summary>
        /// This callback routes Java's getDataOrder call to a managed override of DataOrder and
        /// returns the result as a new local reference.
        /// </summary>
        static global::System.IntPtr n_GetDataOrder (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.DataOrder);
        }

        /// <summary>
        /// This is the byte order the Java object reports for the file's data. Any bytes read from
        /// a section or segment buffer must be decoded with this order to give correct multi-byte
        /// values.
        /// </summary>
        public virtual unsafe global::Java.Nio.ByteOrder DataOrder {
            [global::Android.Runtime.Register ("getDataOrder", "()Ljava/nio/ByteOrder;", "GetGetDataOrderHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDataOrder.()Ljava/nio/ByteOrder;", this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// This caches the delegate Java uses to reach a managed override of Close. Its marshal
        /// signature has no return value.
        /// </summary>
        static global::System.Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
            return cb_close;
        }

        /// <summary>
        /// This routes Java's close() on the peer to the managed Close. For a managed subclass, the
        /// override therefore runs even when Java code does the closing.
        /// </summary>
        static void n_Close (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close ();
        }

        /// <summary>
        /// This closes the Java file object. Call it once the headers and buffers are no longer
        /// needed. Use the wrapper's Dispose separately to drop the JNI reference.
        /// </summary>
        [global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            // This void call passes no arguments. A Java exception from close comes back to the
            // caller as an exception.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
        }

        /// <summary>
        /// This is a static check that needs no ShareElfFile instance. The returned int comes
        /// straight from Java and can be compared with the FileType constants above.
        /// </summary>
        [global::Android.Runtime.Register ("getFileTypeByMagic", "(Ljava/io/File;)I", "")]
        public static unsafe int GetFileTypeByMagic (global::Java.IO.File file)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null file is sent to Java as a null reference. The cast to Java.Lang.Object
                // picks the JNI handle of the File wrapper.
                __args [0] = new global::Java.Interop.JniArgumentValue ((file == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
                // Static calls go through StaticMethods and bind to the class itself, so the
                // threshold logic used for instance calls does not apply.
                return _members.StaticMethods.InvokeInt32Method ("getFileTypeByMagic.(Ljava/io/File;)I", __args);
            } finally {
                // This keeps the File wrapper alive across the static call, the same as in the
                // constructor.
                global::System.GC.KeepAlive (file);
            }
        }

        /// <summary>
        /// This is the handler getter named in GetSection's Register attribute. Its long name
        /// encodes the Java parameter type, so overloads would not collide.
        /// </summary>
        static global::System.Delegate GetGetSection_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_SectionHeader_Handler ()
        {
            if (cb_getSection_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_SectionHeader_ == null)
                cb_getSection_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_SectionHeader_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSection_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_SectionHeader_);
            return cb_getSection_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_SectionHeader_;
        }

        /// <summary>
        /// Java calls this with a borrowed reference to the SectionHeader argument, which is
        /// wrapped before the managed override runs.
        /// </summary>
        static global::System.IntPtr n_GetSection_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_SectionHeader_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_sectionHeader)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The header is looked up without taking ownership, because the Java frame still owns
            // that reference.
            var sectionHeader = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile.SectionHeader> (native_sectionHeader, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetSection (sectionHeader));
        }

        /// <summary>
        /// This asks Java for the bytes of the given section, returned as a ByteBuffer. The header
        /// should come from SectionHeaders or GetSectionHeaderByName on this same object, so that
        /// its offsets refer to this file.
        /// </summary>
        [global::Android.Runtime.Register ("getSection", "(Lcom/tencent/tinker/loader/shareutil/ShareElfFile$SectionHeader;)Ljava/nio/ByteBuffer;", "GetGetSection_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_SectionHeader_Handler")]
        public virtual unsafe global::Java.Nio.ByteBuffer GetSection (global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile.SectionHeader sectionHeader)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null header is forwarded as a null reference. The outcome for that case is
                // decided on the Java side.
                __args [0] = new global::Java.Interop.JniArgumentValue ((sectionHeader == null) ? global::System.IntPtr.Zero : sectionHeader.Handle);
                // The argument array carries the header's JNI handle. The key's descriptor must
                // match the Java signature exactly, or the method lookup fails.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSection.(Lcom/tencent/tinker/loader/shareutil/ShareElfFile$SectionHeader;)Ljava/nio/ByteBuffer;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // This keeps the SectionHeader wrapper alive until Java has finished reading the
                // reference.
                global::System.GC.KeepAlive (sectionHeader);
            }
        }

        /// <summary>
        /// This is the cached handler getter for overrides of GetSectionHeaderByName.
        /// </summary>
        static global::System.Delegate GetGetSectionHeaderByName_Ljava_lang_String_Handler ()
        {
            if (cb_getSectionHeaderByName_Ljava_lang_String_ == null)
                cb_getSectionHeaderByName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSectionHeaderByName_Ljava_lang_String_);
            return cb_getSectionHeaderByName_Ljava_lang_String_;
        }

        /// <summary>
        /// This callback converts the borrowed Java name to a managed string before calling the
        /// managed override.
        /// </summary>
        static global::System.IntPtr n_GetSectionHeaderByName_Ljava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_name)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string into a managed string without releasing the
            // reference Java passed in.
            var name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetSectionHeaderByName (name));
        }

        /// <summary>
        /// This looks up a section header by its name through Java. The match uses the name text
        /// that Java resolved for each header, which is the value ShNameStr exposes.
        /// </summary>
        [global::Android.Runtime.Register ("getSectionHeaderByName", "(Ljava/lang/String;)Lcom/tencent/tinker/loader/shareutil/ShareElfFile$SectionHeader;", "GetGetSectionHeaderByName_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile.SectionHeader GetSectionHeaderByName (string name)
        {
            // NewString creates a Java string as a local reference. It must be deleted once the
            // call returns.
            global::System.IntPtr native_name = JNIEnv.NewString (name);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_name);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSectionHeaderByName.(Ljava/lang/String;)Lcom/tencent/tinker/loader/shareutil/ShareElfFile$SectionHeader;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile.SectionHeader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The temporary Java string is freed in finally on both the normal and the
                // exception path, so repeated lookups do not build up local references.
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        /// <summary>
        /// This is the cached handler getter for overrides of GetSegment.
        /// </summary>
        static global::System.Delegate GetGetSegment_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_ProgramHeader_Handler ()
        {
            if (cb_getSegment_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_ProgramHeader_ == null)
                cb_getSegment_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_ProgramHeader_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSegment_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_ProgramHeader_);
            return cb_getSegment_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_ProgramHeader_;
        }

        /// <summary>
        /// This callback wraps the borrowed ProgramHeader reference and returns the override's
        /// ByteBuffer as a new local reference.
        /// </summary>
        static global::System.IntPtr n_GetSegment_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_ProgramHeader_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_programHeader)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var programHeader = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile.ProgramHeader> (native_programHeader, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetSegment (programHeader));
        }

        /// <summary>
        /// This is the counterpart of GetSection for program headers. It returns the segment's
        /// bytes as a ByteBuffer, so the header should come from ProgramHeaders on this same
        /// object.
        /// </summary>
        [global::Android.Runtime.Register ("getSegment", "(Lcom/tencent/tinker/loader/shareutil/ShareElfFile$ProgramHeader;)Ljava/nio/ByteBuffer;", "GetGetSegment_Lcom_tencent_tinker_loader_shareutil_ShareElfFile_ProgramHeader_Handler")]
        public virtual unsafe global::Java.Nio.ByteBuffer GetSegment (global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile.ProgramHeader programHeader)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((programHeader == null) ? global::System.IntPtr.Zero : programHeader.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSegment.(Lcom/tencent/tinker/loader/shareutil/ShareElfFile$ProgramHeader;)Ljava/nio/ByteBuffer;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (programHeader);
            }
        }

        /// <summary>
        /// This is the cached handler getter for overrides of Is32BitElf. The _Z marshal suffix
        /// matches a Java boolean return.
        /// </summary>
        static global::System.Delegate GetIs32BitElfHandler ()
        {
            if (cb_is32BitElf == null)
                cb_is32BitElf = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Is32BitElf);
            return cb_is32BitElf;
        }

        /// <summary>
        /// This returns the managed override's answer directly. A bool needs no reference handling.
        /// </summary>
        static bool n_Is32BitElf (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Loader.Shareutil.ShareElfFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Is32BitElf ();
        }

        /// <summary>
        /// This asks Java whether the file uses the 32-bit ELF layout. It relates to the
        /// ElfHeader.Elfclass32 and Elfclass64 values found at index EiClass of EIndent.
        /// </summary>
        [global::Android.Runtime.Register ("is32BitElf", "()Z", "GetIs32BitElfHandler")]
        public virtual unsafe bool Is32BitElf ()
        {
            // A boolean call needs no result wrapping. The threshold logic still applies if a
            // managed subclass overrides this method and calls base.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod ("is32BitElf.()Z", this, null);
        }

        /// <summary>
        /// This static helper passes a ByteBuffer to Java and gets back a string. It is the kind of
        /// helper that pairs with a string-table buffer from GetSection.
        /// </summary>
        [global::Android.Runtime.Register ("readCString", "(Ljava/nio/ByteBuffer;)Ljava/lang/String;", "")]
        public static unsafe string ReadCString (global::Java.Nio.ByteBuffer buffer)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((buffer == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) buffer).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("readCString.(Ljava/nio/ByteBuffer;)Ljava/lang/String;", __args);
                // The Java string's local reference is handed to GetString, which copies it into a
                // managed string and then releases it. A null Java result becomes a null string.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (buffer);
            }
        }

        /// <summary>
        /// This static helper takes a channel, an output buffer and a message string. Both
        /// reference arguments are passed as null JNI references when null in C#.
        /// </summary>
        [global::Android.Runtime.Register ("readUntilLimit", "(Ljava/nio/channels/FileChannel;Ljava/nio/ByteBuffer;Ljava/lang/String;)V", "")]
        public static unsafe void ReadUntilLimit (global::Java.Nio.Channels.FileChannel channel, global::Java.Nio.ByteBuffer bufferOut, string errMsg)
        {
            // The message is turned into a Java string before the call and freed in the finally
            // block.
            global::System.IntPtr native_errMsg = JNIEnv.NewString (errMsg);
            try {
                // Three argument slots are used, in the order of the Java descriptor: channel,
                // buffer, message.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
                __args [0] = new global::Java.Interop.JniArgumentValue ((channel == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) channel).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue ((bufferOut == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) bufferOut).Handle);
                __args [2] = new global::Java.Interop.JniArgumentValue (native_errMsg);
                _members.StaticMethods.InvokeVoidMethod ("readUntilLimit.(Ljava/nio/channels/FileChannel;Ljava/nio/ByteBuffer;Ljava/lang/String;)V", __args);
            } finally {
                // Cleanup runs on every path. The message's local reference is deleted, and both
                // wrappers are kept alive until after the JNI call.
                JNIEnv.DeleteLocalRef (native_errMsg);
                global::System.GC.KeepAlive (channel);
                global::System.GC.KeepAlive (bufferOut);
            }
        }

        /// <summary>
        /// This is a field view over a Java ELF header object. Its only constructor is the
        /// protected handle constructor, so C# code receives instances from Java and does not
        /// create them. Each property read or write is a separate JNI field access.
        /// </summary>
        [global::Android.Runtime.Register ("com/tencent/tinker/loader/shareutil/ShareElfFile$ElfHeader", DoNotGenerateAcw = true)]
        public class ElfHeader : global::Java.Lang.Object
        {
            /// <summary>
            /// EiClass, EiData and EiVersion are positions inside the EIndent byte array. For
            /// example, EIndent[EiClass] holds Elfclass32 or Elfclass64, and EIndent[EiData] holds
            /// Elfdata2lsb or Elfdata2msb.
            /// </summary>
            [global::Android.Runtime.Register ("EI_CLASS")]
            public const int EiClass = 4;
            [global::Android.Runtime.Register ("EI_DATA")]
            public const int EiData = 5;
            [global::Android.Runtime.Register ("EI_VERSION")]
            public const int EiVersion = 6;
            /// <summary>
            /// This is the value expected at EIndent[EiClass]: 1 means the 32-bit layout and 2
            /// means 64-bit.
            /// </summary>
            [global::Android.Runtime.Register ("ELFCLASS32")]
            public const int Elfclass32 = 1;
            [global::Android.Runtime.Register ("ELFCLASS64")]
            public const int Elfclass64 = 2;
            /// <summary>
            /// This is the value expected at EIndent[EiData]: 1 means little-endian data and 2
            /// means big-endian, which is the order DataOrder reports.
            /// </summary>
            [global::Android.Runtime.Register ("ELFDATA2LSB")]
            public const int Elfdata2lsb = 1;
            [global::Android.Runtime.Register ("ELFDATA2MSB")]
            public const int Elfdata2msb = 2;
            [global::Android.Runtime.Register ("ET_CORE")]
            public const int EtCore = 4;
            [global::Android.Runtime.Register ("ET_DYN")]
            public const int EtDyn = 3;
            [global::Android.Runtime.Register ("ET_EXEC")]
            public const int EtExec = 2;
            /// <summary>
            /// These values sit in the unsigned 16-bit type range. EtLoproc is 0xFF00 and EtHiproc
            /// is 0xFFFF, which a Java short field such as EType can only hold as negative numbers.
            /// </summary>
            [global::Android.Runtime.Register ("ET_HIPROC")]
            public const int EtHiproc = 65535;
            [global::Android.Runtime.Register ("ET_LOPROC")]
            public const int EtLoproc = 65280;
            [global::Android.Runtime.Register ("ET_NONE")]
            public const int EtNone = 0;
            [global::Android.Runtime.Register ("ET_REL")]
            public const int EtRel = 1;
            [global::Android.Runtime.Register ("EV_CURRENT")]
            public const int EvCurrent = 1;

            /// <summary>
            /// The "S" signature is a Java short, which is signed. Sizes above 32767 read as
            /// negative, so take value &amp; 0xFFFF to get the unsigned size.
            /// </summary>
            [global::Android.Runtime.Register ("eEhSize")]
            public short EEhSize {
                get { return _members.InstanceFields.GetInt16Value ("eEhSize.S", this); }
                set { _members.InstanceFields.SetValue ("eEhSize.S", this, value); }
            }

            [global::Android.Runtime.Register ("eEntry")]
            public long EEntry {
                get { return _members.InstanceFields.GetInt64Value ("eEntry.J", this); }
                set { _members.InstanceFields.SetValue ("eEntry.J", this, value); }
            }

            [global::Android.Runtime.Register ("eFlags")]
            public int EFlags {
                get { return _members.InstanceFields.GetInt32Value ("eFlags.I", this); }
                set { _members.InstanceFields.SetValue ("eFlags.I", this, value); }
            }

            /// <summary>
            /// This is the identification byte array, indexed by EiClass, EiData and EiVersion. C#
            /// byte is unsigned while Java byte is signed, and the JNI array conversion bridges the
            /// two.
            /// </summary>
            [global::Android.Runtime.Register ("eIndent")]
            public System.Collections.Generic.IList<byte> EIndent {
                get {
                    return global::Android.Runtime.JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("eIndent.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    global::System.IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("eIndent.[B", this, new global::Java.Interop.JniObjectReference (native_value));
                    } finally {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [global::Android.Runtime.Register ("eMachine")]
            public short EMachine {
                get { return _members.InstanceFields.GetInt16Value ("eMachine.S", this); }
                set { _members.InstanceFields.SetValue ("eMachine.S", this, value); }
            }

            [global::Android.Runtime.Register ("ePhEntSize")]
            public short EPhEntSize {
                get { return _members.InstanceFields.GetInt16Value ("ePhEntSize.S", this); }
                set { _members.InstanceFields.SetValue ("ePhEntSize.S", this, value); }
            }

            /// <summary>
            /// This program header count is a signed short. Mask it with 0xFFFF before looping; for
            /// example, a stored value of -25536 means 40000 entries.
            /// </summary>
            [global::Android.Runtime.Register ("ePhNum")]
            public short EPhNum {
                get { return _members.InstanceFields.GetInt16Value ("ePhNum.S", this); }
                set { _members.InstanceFields.SetValue ("ePhNum.S", this, value); }
            }

            [global::Android.Runtime.Register ("ePhOff")]
            public long EPhOff {
                get { return _members.InstanceFields.GetInt64Value ("ePhOff.J", this); }
                set { _members.InstanceFields.SetValue ("ePhOff.J", this, value); }
            }

            [global::Android.Runtime.Register ("eShEntSize")]
            public short EShEntSize {
                get { return _members.InstanceFields.GetInt16Value ("eShEntSize.S", this); }
                set { _members.InstanceFields.SetValue ("eShEntSize.S", this, value); }
            }

            /// <summary>
            /// This section header count is a signed short, in the same way as EPhNum.
            /// </summary>
            [global::Android.Runtime.Register ("eShNum")]
            public short EShNum {
                get { return _members.InstanceFields.GetInt16Value ("eShNum.S", this); }
                set { _members.InstanceFields.SetValue ("eShNum.S", this, value); }
            }

            [global::Android.Runtime.Register ("eShOff")]
            public long EShOff {
                get { return _members.InstanceFields.GetInt64Value ("eShOff.J", this); }
                set { _members.InstanceFields.SetValue ("eShOff.J", this, value); }
            }

            /// <summary>
            /// This is the index of the section holding section names, read as a signed short. Mask
            /// it with 0xFFFF before comparing it with SectionHeader constants such as ShnLoreserve
            /// (65280), which lie outside short's range.
            /// </summary>
            [global::Android.Runtime.Register ("eShStrNdx")]
            public short EShStrNdx {
                get { return _members.InstanceFields.GetInt16Value ("eShStrNdx.S", this); }
                set { _members.InstanceFields.SetValue ("eShStrNdx.S", this, value); }
            }

            [global::Android.Runtime.Register ("eType")]
            public short EType {
                get { return _members.InstanceFields.GetInt16Value ("eType.S", this); }
                set { _members.InstanceFields.SetValue ("eType.S", this, value); }
            }

            [global::Android.Runtime.Register ("eVersion")]
            public int EVersion {
                get { return _members.InstanceFields.GetInt32Value ("eVersion.I", this); }
                set { _members.InstanceFields.SetValue ("eVersion.I", this, value); }
            }

            /// <summary>
            /// This member table is bound to the nested Java class. Field keys such as "eType.S"
            /// resolve against ElfHeader, not against the outer class.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/tinker/loader/shareutil/ShareElfFile$ElfHeader", typeof (ElfHeader));

            internal static global::System.IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// This is the only constructor, and it wraps an existing Java object. The runtime
            /// calls it when a Java ElfHeader is returned across JNI.
            /// </summary>
            protected ElfHeader (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }
        }

        /// <summary>
        /// This is a field view over one Java program header object, obtained through
        /// ShareElfFile.ProgramHeaders and passed back to GetSegment. It has no public constructor.
        /// </summary>
        [global::Android.Runtime.Register ("com/tencent/tinker/loader/shareutil/ShareElfFile$ProgramHeader", DoNotGenerateAcw = true)]
        public class ProgramHeader : global::Java.Lang.Object
        {
            /// <summary>
            /// These PF_ values are bit flags meant to be tested against PFlags with a bitwise AND.
            /// For example, PFlags 5 is PfR | PfX: readable and executable, but not writable.
            /// </summary>
            [global::Android.Runtime.Register ("PF_R")]
            public const int PfR = 4;
            [global::Android.Runtime.Register ("PF_W")]
            public const int PfW = 2;
            [global::Android.Runtime.Register ("PF_X")]
            public const int PfX = 1;
            [global::Android.Runtime.Register ("PT_DYNAMIC")]
            public const int PtDynamic = 2;
            /// <summary>
            /// PtHiproc is 0x7FFFFFFF and PtLoproc is 0x70000000. A PType value from PtLoproc
            /// through PtHiproc falls in that processor range.
            /// </summary>
            [global::Android.Runtime.Register ("PT_HIPROC")]
            public const int PtHiproc = 2147483647;
            [global::Android.Runtime.Register ("PT_INTERP")]
            public const int PtInterp = 3;
            [global::Android.Runtime.Register ("PT_LOAD")]
            public const int PtLoad = 1;
            [global::Android.Runtime.Register ("PT_LOPROC")]
            public const int PtLoproc = 1879048192;
            [global::Android.Runtime.Register ("PT_NOTE")]
            public const int PtNote = 4;
            [global::Android.Runtime.Register ("PT_NULL")]
            public const int PtNull = 0;
            [global::Android.Runtime.Register ("PT_PHDR")]
            public const int PtPhdr = 6;
            [global::Android.Runtime.Register ("PT_SHLIB")]
            public const int PtShlib = 5;

            /// <summary>
            /// These fields are 64-bit longs for all ELF classes, so values from a 32-bit file also
            /// fit here.
            /// </summary>
            [global::Android.Runtime.Register ("pAlign")]
            public long PAlign {
                get { return _members.InstanceFields.GetInt64Value ("pAlign.J", this); }
                set { _members.InstanceFields.SetValue ("pAlign.J", this, value); }
            }

            [global::Android.Runtime.Register ("pFileSize")]
            public long PFileSize {
                get { return _members.InstanceFields.GetInt64Value ("pFileSize.J", this); }
                set { _members.InstanceFields.SetValue ("pFileSize.J", this, value); }
            }

            [global::Android.Runtime.Register ("pFlags")]
            public int PFlags {
                get { return _members.InstanceFields.GetInt32Value ("pFlags.I", this); }
                set { _members.InstanceFields.SetValue ("pFlags.I", this, value); }
            }

            [global::Android.Runtime.Register ("pMemSize")]
            public long PMemSize {
                get { return _members.InstanceFields.GetInt64Value ("pMemSize.J", this); }
                set { _members.InstanceFields.SetValue ("pMemSize.J", this, value); }
            }

            [global::Android.Runtime.Register ("pOffset")]
            public long POffset {
                get { return _members.InstanceFields.GetInt64Value ("pOffset.J", this); }
                set { _members.InstanceFields.SetValue ("pOffset.J", this, value); }
            }

            /// <summary>
            /// PPddr and PVddr are the names of the Java fields they read and write, and they keep
            /// those names.
            /// </summary>
            [global::Android.Runtime.Register ("pPddr")]
            public long PPddr {
                get { return _members.InstanceFields.GetInt64Value ("pPddr.J", this); }
                set { _members.InstanceFields.SetValue ("pPddr.J", this, value); }
            }

            [global::Android.Runtime.Register ("pType")]
            public int PType {
                get { return _members.InstanceFields.GetInt32Value ("pType.I", this); }
                set { _members.InstanceFields.SetValue ("pType.I", this, value); }
            }

            [global::Android.Runtime.Register ("pVddr")]
            public long PVddr {
                get { return _members.InstanceFields.GetInt64Value ("pVddr.J", this); }
                set { _members.InstanceFields.SetValue ("pVddr.J", this, value); }
            }

            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/tinker/loader/shareutil/ShareElfFile$ProgramHeader", typeof (ProgramHeader));

            internal static global::System.IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// This wraps an existing Java ProgramHeader. Instances come from ProgramHeaders on the
            /// file object.
            /// </summary>
            protected ProgramHeader (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }
        }

        /// <summary>
        /// This is a field view over one Java section header object, obtained from SectionHeaders
        /// or GetSectionHeaderByName and accepted by GetSection. It has no public constructor.
        /// </summary>
        [global::Android.Runtime.Register ("com/tencent/tinker/loader/shareutil/ShareElfFile$SectionHeader", DoNotGenerateAcw = true)]
        public class SectionHeader : global::Java.Lang.Object
        {
            [global::Android.Runtime.Register ("SHF_ALLOC")]
            public const int ShfAlloc = 2;
            [global::Android.Runtime.Register ("SHF_EXECINSTR")]
            public const int ShfExecinstr = 4;
            /// <summary>
            /// This is 0xF0000000 stored in a signed int, which is why it is negative. Mask ShFlags
            /// with it to isolate the top four flag bits; ShfWrite, ShfAlloc and ShfExecinstr are
            /// the low bits 1, 2 and 4.
            /// </summary>
            [global::Android.Runtime.Register ("SHF_MASKPROC")]
            public const int ShfMaskproc = -268435456;
            [global::Android.Runtime.Register ("SHF_WRITE")]
            public const int ShfWrite = 1;
            /// <summary>
            /// The SHN_ values are unsigned 16-bit section indexes. ShnLoreserve and ShnLoproc
            /// share 65280, and ShnHireserve is 65535.
            /// </summary>
            [global::Android.Runtime.Register ("SHN_ABS")]
            public const int ShnAbs = 65521;
            [global::Android.Runtime.Register ("SHN_COMMON")]
            public const int ShnCommon = 65522;
            [global::Android.Runtime.Register ("SHN_HIPROC")]
            public const int ShnHiproc = 65311;
            [global::Android.Runtime.Register ("SHN_HIRESERVE")]
            public const int ShnHireserve = 65535;
            [global::Android.Runtime.Register ("SHN_LOPROC")]
            public const int ShnLoproc = 65280;
            [global::Android.Runtime.Register ("SHN_LORESERVE")]
            public const int ShnLoreserve = 65280;
            [global::Android.Runtime.Register ("SHN_UNDEF")]
            public const int ShnUndef = 0;
            [global::Android.Runtime.Register ("SHT_DYNAMIC")]
            public const int ShtDynamic = 6;
            [global::Android.Runtime.Register ("SHT_DYNSYM")]
            public const int ShtDynsym = 11;
            [global::Android.Runtime.Register ("SHT_HASH")]
            public const int ShtHash = 5;
            [global::Android.Runtime.Register ("SHT_HIPROC")]
            public const int ShtHiproc = 2147483647;
            /// <summary>
            /// ShtHiuser is 0xFFFFFFFF and ShtLouser is 0x80000000, both shown as signed ints.
            /// Because they wrap negative, a range check on ShType must use unsigned comparison.
            /// </summary>
            [global::Android.Runtime.Register ("SHT_HIUSER")]
            public const int ShtHiuser = -1;
            [global::Android.Runtime.Register ("SHT_LOPROC")]
            public const int ShtLoproc = 1879048192;
            /// <summary>
            /// This is int.MinValue, which is 0x80000000 when read as unsigned.
            /// </summary>
            [global::Android.Runtime.Register ("SHT_LOUSER")]
            public const int ShtLouser = -2147483648;
            [global::Android.Runtime.Register ("SHT_NOBITS")]
            public const int ShtNobits = 8;
            [global::Android.Runtime.Register ("SHT_NOTE")]
            public const int ShtNote = 7;
            [global::Android.Runtime.Register ("SHT_NULL")]
            public const int ShtNull = 0;
            [global::Android.Runtime.Register ("SHT_PROGBITS")]
            public const int ShtProgbits = 1;
            [global::Android.Runtime.Register ("SHT_REL")]
            public const int ShtRel = 9;
            [global::Android.Runtime.Register ("SHT_RELA")]
            public const int ShtRela = 4;
            [global::Android.Runtime.Register ("SHT_SHLIB")]
            public const int ShtShlib = 10;
            [global::Android.Runtime.Register ("SHT_STRTAB")]
            public const int ShtStrtab = 3;
            [global::Android.Runtime.Register ("SHT_SYMTAB")]
            public const int ShtSymtab = 2;

            /// <summary>
            /// These fields are 64-bit longs, so values from 32-bit and 64-bit files both fit.
            /// </summary>
            [global::Android.Runtime.Register ("shAddr")]
            public long ShAddr {
                get { return _members.InstanceFields.GetInt64Value ("shAddr.J", this); }
                set { _members.InstanceFields.SetValue ("shAddr.J", this, value); }
            }

            [global::Android.Runtime.Register ("shAddrAlign")]
            public long ShAddrAlign {
                get { return _members.InstanceFields.GetInt64Value ("shAddrAlign.J", this); }
                set { _members.InstanceFields.SetValue ("shAddrAlign.J", this, value); }
            }

            [global::Android.Runtime.Register ("shEntSize")]
            public long ShEntSize {
                get { return _members.InstanceFields.GetInt64Value ("shEntSize.J", this); }
                set { _members.InstanceFields.SetValue ("shEntSize.J", this, value); }
            }

            [global::Android.Runtime.Register ("shFlags")]
            public long ShFlags {
                get { return _members.InstanceFields.GetInt64Value ("shFlags.J", this); }
                set { _members.InstanceFields.SetValue ("shFlags.J", this, value); }
            }

            [global::Android.Runtime.Register ("shInfo")]
            public int ShInfo {
                get { return _members.InstanceFields.GetInt32Value ("shInfo.I", this); }
                set { _members.InstanceFields.SetValue ("shInfo.I", this, value); }
            }

            [global::Android.Runtime.Register ("shLink")]
            public int ShLink {
                get { return _members.InstanceFields.GetInt32Value ("shLink.I", this); }
                set { _members.InstanceFields.SetValue ("shLink.I", this, value); }
            }

            [global::Android.Runtime.Register ("shName")]
            public int ShName {
                get { return _members.InstanceFields.GetInt32Value ("shName.I", this); }
                set { _members.InstanceFields.SetValue ("shName.I", this, value); }
            }

            /// <summary>
            /// ShNameStr is the resolved name text, while ShName is the numeric name field.
            /// GetSectionHeaderByName looks headers up by name.
            /// </summary>
            [global::Android.Runtime.Register ("shNameStr")]
            public string ShNameStr {
                get {
                    // This reads the Java string field and copies it into a managed string.
                    // GetString takes over the local reference from the field read and releases
                    // it.
                    return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("shNameStr.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // This creates a local Java string for the new value. It is stored into the
                    // field and then deleted in finally, and the field keeps its own reference.
                    global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("shNameStr.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
                    } finally {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [global::Android.Runtime.Register ("shOffset")]
            public long ShOffset {
                get { return _members.InstanceFields.GetInt64Value ("shOffset.J", this); }
                set { _members.InstanceFields.SetValue ("shOffset.J", this, value); }
            }

            [global::Android.Runtime.Register ("shSize")]
            public long ShSize {
                get { return _members.InstanceFields.GetInt64Value ("shSize.J", this); }
                set { _members.InstanceFields.SetValue ("shSize.J", this, value); }
            }

            [global::Android.Runtime.Register ("shType")]
            public int ShType {
                get { return _members.InstanceFields.GetInt32Value ("shType.I", this); }
                set { _members.InstanceFields.SetValue ("shType.I", this, value); }
            }

            /// <summary>
            /// This member table is bound to the nested SectionHeader Java class, so "shType.I" and
            /// the other keys resolve against that class.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/tinker/loader/shareutil/ShareElfFile$SectionHeader", typeof (SectionHeader));

            internal static global::System.IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// This wraps an existing Java SectionHeader. The runtime uses it whenever one is
            /// returned across JNI.
            /// </summary>
            protected SectionHeader (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }
        }
    }
}
