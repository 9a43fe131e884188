/*
 * Adapts the base class's untyped item hooks to the Code-typed members. WritePatchedItem and
 * GetItemSize cast with as, so a non-Code argument is forwarded as null, and NextItem defers to
 * RawNextItem.
 */
using TinkerDex = Com.Tencent.Tinker.Android.Dex;

namespace Com.Tencent.Tinker.Commons.Dexpatcher.Algorithms.Patch
{
    public partial class CodeSectionPatchAlgorithm
    {
        protected override int WritePatchedItem(Java.Lang.Object p0)
        {
            return WritePatchedItem(p0 as TinkerDex.Code);
        }

        protected override int GetItemSize(Java.Lang.Object p0)
        {
            return GetItemSize(p0 as TinkerDex.Code);
        }

        protected override Java.Lang.Object? NextItem(TinkerDex.IO.DexDataBuffer p0)
        {
            return RawNextItem(p0);
        }
    }
}
