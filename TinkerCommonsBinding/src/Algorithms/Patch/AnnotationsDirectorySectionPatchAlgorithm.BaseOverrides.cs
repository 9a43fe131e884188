/*
 * Lets DexSectionPatchAlgorithm's untyped Java.Lang.Object members reach the
 * AnnotationsDirectory-typed Java methods by casting each argument and forwarding the call.
 */
using System;
using Android.Runtime;
using Com.Tencent.Tinker.Android.Dex.IO;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch
{
    public partial class AnnotationsDirectorySectionPatchAlgorithm : global::Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch.DexSectionPatchAlgorithm
    {

        protected override int WritePatchedItem(global::Java.Lang.Object p0)
        {
            // Any argument that is not an AnnotationsDirectory becomes null through the as cast,
            // and the typed overload then passes Java a null reference.
            return WritePatchedItem(p0 as Android.Dex.AnnotationsDirectory);
        }

        protected override int GetItemSize(global::Java.Lang.Object p0)
        {
            return GetItemSize(p0 as Android.Dex.AnnotationsDirectory);
        }

        protected override global::Java.Lang.Object NextItem(DexDataBuffer p0)
        {
            return RawNextItem(p0);
        }
    }
}
