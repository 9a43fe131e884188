// Stand-in for Mono.Android's Java.Util: UUID, as the Bluetooth GATT classes name services with it.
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
