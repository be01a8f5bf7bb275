/*
 * Converts byte arrays to and from Base-64 text, held as ASCII bytes, behind a byte-in, byte-out
 * interface.
 */
using System.Text;
using System;

namespace EncodingTools
{
    public interface IEncoder
    {
        byte[] Encode( byte[] value );
        byte[] Decode( byte[] value );
    }

    public class Base64Encoder : IEncoder
    {
        public byte[] Encode( byte[] inArray )
        {
            string txt = System.Convert.ToBase64String( inArray );
            // Base-64 output is pure ASCII, so each character becomes one byte; for example, input
            // byte 77 gives "TQ==", then bytes 84, 81, 61, 61.
            return Encoding.ASCII.GetBytes( txt );
        }

        public byte[] Decode( byte[] inArray )
        {
            string txt = Encoding.ASCII.GetString(inArray);
            return System.Convert.FromBase64String( txt );
        }
    }
}
