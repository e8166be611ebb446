using System;

namespace Zendelia.Register
{
    /// <summary>
    /// Place of a register property in the register image: byte address, bit length and first bit.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class RegStoreAttribute : Attribute
    {
        public readonly uint Addr;
        public readonly int BitLen;
        public readonly int BitStart;

        public RegStoreAttribute(uint addr, int bitLen = 8, int bitStart = 0)
        {
            Addr = addr;
            BitLen = bitLen;
            BitStart = bitStart;
        }
    }

    /// <summary>
    /// Name of a register group, used for its XML element and its Lng texts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class RegNameAttribute : Attribute
    {
        public readonly string Name;

        public RegNameAttribute(string name)
        {
            Name = name;
        }
    }
}
