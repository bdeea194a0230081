// Stand-in for Pkcs11Interop 4.x (Net.Pkcs11Interop.HighLevelAPI): the module, its slots, sessions
// and object attributes, over the software key (Token.cs).
using System;
using System.Collections.Generic;
using Net.Pkcs11Interop.Common;

namespace Net.Pkcs11Interop.HighLevelAPI
{
    public class Pkcs11 : IDisposable
    {
        public Pkcs11(string libraryPath, AppType appType)
        {
            LibraryPath = libraryPath;
        }

        public Pkcs11(string libraryPath, AppType appType, InitType initType) : this(libraryPath, appType)
        {
        }

        public string LibraryPath { get; private set; }

        public List<Slot> GetSlotList(SlotsType slotsType)
        {
            List<Slot> slots = new List<Slot>();
            if (slotsType == SlotsType.WithOrWithoutTokenPresent || Token.Present)
                slots.Add(new Slot(this, Token.SlotId));
            return slots;
        }

        public void Dispose()
        {
        }
    }

    public class Slot
    {
        internal Slot(Pkcs11 pkcs11, ulong slotId)
        {
            Pkcs11 = pkcs11;
            SlotId = slotId;
        }

        public Pkcs11 Pkcs11 { get; private set; }

        public ulong SlotId { get; private set; }
    }

    public class ObjectAttribute
    {
        public ObjectAttribute(ulong type)
        {
            Type = type;
        }

        public ObjectAttribute(ulong type, string value) : this(type)
        {
            CannotBeRead = false;
            _bytes = value == null ? null : System.Text.Encoding.UTF8.GetBytes(value);
        }

        public ObjectAttribute(ulong type, byte[] value) : this(type)
        {
            _bytes = value;
        }

        public ObjectAttribute(ulong type, bool value) : this(type, new byte[] { (byte)(value ? 1 : 0) })
        {
        }

        public ObjectAttribute(ulong type, ulong value) : this(type, BitConverter.GetBytes(value))
        {
        }

        private byte[] _bytes;

        public ulong Type { get; private set; }

        public bool CannotBeRead { get; set; }

        public byte[] GetValueAsByteArray()
        {
            return _bytes;
        }

        public string GetValueAsString()
        {
            return _bytes == null ? null : System.Text.Encoding.UTF8.GetString(_bytes);
        }

        public bool GetValueAsBool()
        {
            return _bytes != null && _bytes.Length > 0 && _bytes[0] != 0;
        }

        public ulong GetValueAsUlong()
        {
            return _bytes == null || _bytes.Length < 8 ? 0 : BitConverter.ToUInt64(_bytes, 0);
        }
    }
}
