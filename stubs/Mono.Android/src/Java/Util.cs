// Stand-in for Mono.Android's Java.Util: UUID, as the Bluetooth GATT classes name services with it;
// Java.Util.Jar's JarFile and JarEntry only as the types binding signatures name.
using System;

namespace Java.Util
{
    public sealed class UUID : Java.Lang.Object
    {
        private readonly Guid _value;

        private UUID(Guid value) { _value = value; }

        public static UUID FromString(string name) => new UUID(Guid.Parse(name));

        public static UUID RandomUUID() => new UUID(Guid.NewGuid());

        public override string ToString() => _value.ToString("D");

        public override bool Equals(object obj) => obj is UUID other && other._value == _value;

        public override int GetHashCode() => _value.GetHashCode();
    }
}

namespace Java.Util.Jar
{
    public class JarFile : Java.Lang.Object
    {
        protected JarFile(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class JarEntry : Java.Lang.Object
    {
        protected JarEntry(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
