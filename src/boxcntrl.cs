/*
 * Maps a 30-byte serial-settings frame to named fields and back. The constructor reads each field
 * at a fixed offset, and getBytes writes it back at the same offset, so an unchanged object
 * round-trips byte for byte. Two-byte fields go through BitConverter, which uses the host's byte
 * order; on little-endian hosts this matches the frame layout. getBaud extracts the baud code from
 * baud_fifo as a baudTable value.
 */
using System;

namespace cs26_cs_terminal
{
    public class boxcntrl
    {
        /* All of these values need to be in Little-Endian to work properly */
        public byte zero1;
        public UInt16 com_error; // actually a bitmask which represents the errors
        public UInt16 com_flags; // same as above
        public UInt16 inque;     // same as above
        public UInt16 outque;    // same as above
        public byte baud_fifo;
        public byte bits;
        public UInt16 rls_timeout; // millisec
        public UInt16 cts_timeout; // millisec
        public UInt16 dsr_timeout; // millisec
        public byte xon_char;
        public byte xoff_char;
        public UInt16 hs_on_limit;  // what limit fill level does xon have
        public UInt16 hs_off_limit; // what limit fill level does xoff have
        public byte pe_char;
        public byte commands;
        public UInt16 hs_flags;     // handshake flags for DTR/DSR and RTS/CTS
        public UInt16 f_flags;
        public byte zero2;

        /// <summary>
        /// data must hold at least 30 bytes; a shorter array makes the indexing or BitConverter
        /// throw. Bytes past offset 29 are ignored.
        /// </summary>
        public boxcntrl(byte[] data)
        {
            zero1       = data[0];
            com_error   = BitConverter.ToUInt16(data, 1);
            com_flags   = BitConverter.ToUInt16(data, 3);
            inque       = BitConverter.ToUInt16(data, 5);
            outque      = BitConverter.ToUInt16(data, 7);
            baud_fifo   = data[9];
            bits        = data[10];
            rls_timeout = BitConverter.ToUInt16(data, 11);
            cts_timeout = BitConverter.ToUInt16(data, 13);
            dsr_timeout = BitConverter.ToUInt16(data, 15);
            xon_char    = data[17];
            xoff_char   = data[18];
            hs_on_limit = BitConverter.ToUInt16(data, 19);
            hs_off_limit= BitConverter.ToUInt16(data, 21);
            pe_char     = data[23];
            commands    = data[24];
            hs_flags    = BitConverter.ToUInt16(data, 25);
            f_flags     = BitConverter.ToUInt16(data, 27);
            zero2       = data[29];
        }

        public byte[] getBytes()
        {
            // Single-byte fields sit at offsets 0, 9, 10, 17, 18, 23, 24 and 29, and the two-byte
            // fields fill the gaps between them, so offsets 0 to 29 are each written exactly once.
            byte[] data = new byte[30];
            data[0] = zero1;
            System.Array.Copy(BitConverter.GetBytes(com_error), 0, data, 1, 2);
            System.Array.Copy(BitConverter.GetBytes(com_flags), 0, data, 3, 2);
            System.Array.Copy(BitConverter.GetBytes(inque), 0, data, 5, 2);
            System.Array.Copy(BitConverter.GetBytes(outque), 0, data, 7, 2);
            data[9] = baud_fifo; data[10] = bits;
            System.Array.Copy(BitConverter.GetBytes(rls_timeout), 0, data, 11, 2);
            System.Array.Copy(BitConverter.GetBytes(cts_timeout), 0, data, 13, 2);
            System.Array.Copy(BitConverter.GetBytes(dsr_timeout), 0, data, 15, 2);
            data[17] = xon_char; data[18] = xoff_char;
            System.Array.Copy(BitConverter.GetBytes(hs_on_limit), 0, data, 19, 2);
            System.Array.Copy(BitConverter.GetBytes(hs_off_limit), 0, data, 21, 2);
            data[23] = pe_char; data[24] = commands;
            System.Array.Copy(BitConverter.GetBytes(hs_flags), 0, data, 25, 2);
            System.Array.Copy(BitConverter.GetBytes(f_flags), 0, data, 27, 2);
            data[29] = zero2;
            return data;
        }

        /// <summary>
        /// The codes are not in speed order, and 0x4 has no name. 110 uses 0x10, the only code that
        /// needs the fifth bit, which is why getBaud keeps five bits.
        /// </summary>
        public enum baudTable : byte
        {
            b230400=0xB,
            b153600=0xE,
            b115200=0xF,
            b57600=0x0,
            b38400=0x1,
            b19200=0x2,
            b9600=0x3,
            b4800=0x5,
            b2400=0x6,
            b1200=0x7,
            b600=0x8,
            b300=0x9,
            b150=0xA,
            b110=0x10,
            b75=0xC,
            b50=0xD
        }

        public baudTable getBaud()
        {
            // The mask keeps the five-bit baud code and drops the top three bits, which
            // bt_set_Click preserves when it changes the rate. For example, 0xD0 & 0x1F = 0x10
            // gives b110.
            return (baudTable)(baud_fifo & 0x1F);
        }
    }
}
