/*
 * Builds one 20-byte frame for channel 2 from row 1 of dataGridView1 and writes it to serialPort1
 * in a single call. The frame opens with four fixed bytes. Next comes the frequency from column 1
 * as four packed-BCD bytes, written twice, then the tone from column 3 as a low/high byte pair,
 * also written twice. It ends with four more fixed bytes. An empty or null cell turns its whole
 * section into 0xFF bytes. All work uses local variables read from the grid at call time, and any
 * parse or range error throws before the single write at the end, so no partly built frame is
 * sent.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.IO.Ports;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        /// <summary>
        /// The signature is that of an event handler; sender and e are never read. Each call builds
        /// its frame in a fresh local array, so nothing carries over from an earlier frame. A
        /// section whose cell is empty is filled with 0xFF explicitly rather than left at zero.
        /// </summary>
        private void sendChTwo(System.Object sender, EventArgs e)
        {
            // The frame length is 20. Every index from 0 to 19 is assigned on each path that
            // reaches the write, so none of the default zero elements is sent by accident.
            byte[] DataByte = new byte[20];
            // This variable is reused: it holds the frequency first and, when the tone text misses
            // the table, the tone afterwards.
            double value;
            String formatted;       
            // Holds the formatted text with its dot removed, which is either the frequency's BCD
            // digits or the tone in tenths.
            string digits;
            // Holds two digit characters at a time, which are packed into one BCD byte.
            char[] pair;
            //Channel 2
            DataByte[0] = 0x57;
            DataByte[1] = 0;
            DataByte[2]= 0x20;
            DataByte[3] = 0x10;
            // The indexer takes the column first and then the row, so this is column 1 of row 1,
            // the same cell that Rows[1].Cells[1] reads below. Null or empty text skips parsing
            // and sends 0xFF in all eight frequency bytes. Text of only spaces is not empty, so it
            // reaches the conversion and throws there.
            if (!(dataGridView1[1, 1].Value == null || dataGridView1[1, 1].Value.ToString() == String.Empty))
            {
                // The invariant culture means a dot is the decimal separator. Text that is not a
                // number throws FormatException here, before any byte reaches the port.
                value = System.Convert.ToDouble(dataGridView1.Rows[1].Cells[1].Value, CultureInfo.InvariantCulture);
                // The format pads to three integer digits and rounds to five decimals. For
                // example, 145.5 becomes "145.50000" and 5 becomes "005.00000". A value such as
                // 999.999996 rounds up to "1000.00000".
                formatted = String.Format(CultureInfo.InvariantCulture, "{0:000.00000}", value);
                // Removing the dot leaves the digits scaled by 100000, so 145.5 gives "14550000".
                // For values from 0 up to 999.99999 the result is always eight characters.
                digits = formatted.Replace(".", "");
                // Values of 1000 or more, values that round up to 1000, and any text carrying a
                // minus sign give more than eight characters and throw here. The exception stops
                // the frame from being sent.
                if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }
                // Digits are packed from the end of the string. Characters 6 and 7, the two lowest
                // decimals, go into byte 4, so the frequency is sent with the least significant
                // pair first. For "14550000" this pair is "00".
                pair = digits.ToCharArray(6, 2);
                byte[] bcd1 = new byte[3];
                // Subtracting 48 turns an ASCII digit into its value from 0 to 9, and the left
                // shift by four puts the first digit of the pair in the high nibble.
                bcd1[0] =(byte)(((pair[0]-48) << 4) & 0xF0);
                // The second digit of the pair fills the low nibble.
                bcd1[1] =(byte)(((pair[1]-48) ) & 0x0F);
               // OR-ing the nibbles gives the packed byte, whose hex digits read as the decimal
               // pair: "07" becomes 0x07 and "14" becomes 0x14. Each nibble is at most 9, so a
               // packed byte is never above 0x99.
               bcd1[2] = (byte)(bcd1[0] | bcd1[1]);
               DataByte[4] = bcd1[2];

                // Characters 4 and 5, the third and fourth decimals, go into byte 5. For
                // "14550000" both are zero, so the byte is 0x00.
                pair = digits.ToCharArray(4, 2);
                byte[] bcd2 = new byte[3];
                bcd2[0] = (byte)(((pair[0]-48) << 4) & 0xF0);
                bcd2[1] =(byte)(((pair[1]-48)) & 0x0F);
                bcd2[2] =(byte)( bcd2[0] | bcd2[1]);
                DataByte[5] = bcd2[2];

                // Characters 2 and 3 are the units digit and the first decimal. For "14550000" the
                // pair is "55": 5 << 4 gives 0x50, OR 0x05 gives 0x55, which goes into byte 6.
                pair = digits.ToCharArray(2, 2);
                byte[] bcd3 = new byte[3];
                bcd3[0] = (byte)(((pair[0]-48) << 4) & 0xF0);
               bcd3[1] =(byte)(((pair[1] -48)) & 0x0F);
               bcd3[2] =(byte)( bcd3[0] | bcd3[1]);
               DataByte[6] = bcd3[2];

               // Characters 0 and 1 are the hundreds and tens digits, so byte 7 carries the most
               // significant pair. For 145.5 this byte is 0x14, and bytes 4 to 7 read 00 00 55 14.
               pair = digits.ToCharArray(0, 2);
               byte[] bcd4 = new byte[3];
               bcd4[0] =(byte)( ((pair[0]-48) << 4) & 0xF0);
               bcd4[1] =(byte)(((pair[1]-48)) & 0x0F);
               bcd4[2] =(byte)( bcd4[0] | bcd4[1]);
               DataByte[7] = bcd4[2];

               // Bytes 8 to 11 repeat bytes 4 to 7 in the same order, so the frame carries the
               // frequency twice.
               DataByte[8] = bcd1[2];
               DataByte[9] = bcd2[2];
               DataByte[10] = bcd3[2];
               DataByte[11] = bcd4[2];
            }
            else
            {
                // For an empty frequency cell, all eight bytes in both copies become 0xFF. Because
                // packed BCD never exceeds 0x99, this filler cannot match any real frequency.
                DataByte[4]= 0xFF;
                DataByte[5] =0xFF;
                DataByte[6] = 0xFF;
                DataByte[7]= 0xFF;
                DataByte[8]=0xFF;
                DataByte[9]= 0xFF;
                DataByte[10]= 0xFF;
                DataByte[11]= 0xFF;
                }

            // Column 3 of row 1 holds the tone. Empty or null text fills bytes 12 to 15 with 0xFF.
            // Any other text is first matched exactly against the fixed table below and is parsed
            // as a number only if no entry matches.
            if (!(dataGridView1[3, 1].Value == null || dataGridView1[3, 1].Value.ToString() == String.Empty))
            {
                // Matching compares exact text, so "023" or "23.0" misses the table and falls
                // through to the numeric branch at the end. Each table entry writes the same two
                // bytes twice, low byte first. Read as an octal number, each key gives a nine-bit
                // value. Its low eight bits are the first byte, and the high byte is 0x28 when the
                // value is below 256 and 0x29 from 256 on. For example, "23" is 2*8+3 = 19 = 0x13,
                // with high byte 0x28.
                if (dataGridView1[3, 1].Value.ToString() == "23")
                {
                    DataByte[12] = 0x13;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x13;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "25")
                {
                    DataByte[12] = 0x15;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x15;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "26")
                {
                    DataByte[12] = 0x16;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x16;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "31")
                {
                    DataByte[12] = 0x19;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x19;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "32")
                {
                    DataByte[12] = 0x1A;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x1A;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "43")
                {
                    DataByte[12] = 0x23;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x23;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "47")
                {
                    DataByte[12] = 0x27;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x27;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "51")
                {
                    DataByte[12] = 0x29;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x29;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "54")
                {
                    DataByte[12] = 0x2C;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x2C;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "65")
                {
                    DataByte[12] = 0x35;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x35;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "71")
                {
                    // "71" is 7*8+1 = 57 = 0x39, so the low byte is 0x39 and the high byte is
                    // 0x28.
                    DataByte[12] = 0x39;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x39;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "72")
                {
                    DataByte[12] = 0x3A;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x3A;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "73")
                {
                    DataByte[12] = 0x3B;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x3B;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "74")
                {
                    DataByte[12] = 0x3C;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x3C;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "114")
                {
                    DataByte[12] = 0x4C;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x4C;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "115")
                {
                    DataByte[12] = 0x4D;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x4D;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "116")
                {
                    DataByte[12] = 0x4E;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x4E;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "125")
                {
                    DataByte[12] = 0x55;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x55;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "131")
                {
                    DataByte[12] = 0x59;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x59;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "132")
                {
                    DataByte[12] = 0x5A;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x5A;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "134")
                {
                    DataByte[12] = 0x5C;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x5C;
                    DataByte[15] = 0x28;
                }

                else if (dataGridView1[3, 1].Value.ToString() == "143")
                {
                    // "143" is 1*64+4*8+3 = 99 = 0x63, so the low byte is 0x63 and the high byte
                    // is 0x28.
                    DataByte[12] = 0x63;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x63;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "152")
                {
                    DataByte[12] = 0x6A;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x6A;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "155")
                {
                    DataByte[12] = 0x6D;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x6D;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "156")
                {
                    DataByte[12] = 0x6E;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x6E;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "162")
                {
                    DataByte[12] = 0x72;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x72;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "165")
                {
                    DataByte[12] = 0x75;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x75;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "172")
                {
                    DataByte[12] = 0x7A;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x7A;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "174")
                {
                    DataByte[12] = 0x7C;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x7C;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "205")
                {
                    // "205" is 2*64+5 = 133 = 0x85. That is still below 256, so the high byte
                    // stays 0x28.
                    DataByte[12] = 0x85;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x85;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "223")
                {
                    DataByte[12] = 0x93;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x93;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "226")
                {
                    DataByte[12] = 0x96;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x96;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "243")
                {
                    DataByte[12] = 0xA3;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xA3;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "244")
                {
                    DataByte[12] = 0xA4;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xA4;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "245")
                {
                    DataByte[12] = 0xA5;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xA5;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "251")
                {
                    DataByte[12] = 0xA9;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xA9;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "261")
                {
                    DataByte[12] = 0xB1;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xB1;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "263")
                {
                    DataByte[12] = 0xB3;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xB3;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "265")
                {
                    DataByte[12] = 0xB5;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xB5;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "271")
                {
                    DataByte[12] = 0xB9;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xB9;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "306")
                {
                    DataByte[12] = 0xC6;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xC6;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "311")
                {
                    DataByte[12] = 0xC9;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xC9;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "315")
                {
                    DataByte[12] = 0xCD;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xCD;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "331")
                {
                    DataByte[12] = 0xD9;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xD9;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "343")
                {
                    DataByte[12] = 0xE3;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xE3;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "346")
                {
                    DataByte[12] = 0xE6;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xE6;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "351")
                {
                    DataByte[12] = 0xE9;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xE9;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "364")
                {
                    DataByte[12] = 0xF4;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xF4;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "365")
                {
                    DataByte[12] = 0xF5;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xF5;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "371")
                {
                    // "371" is 3*64+7*8+1 = 249 = 0xF9. This is the highest value in the table
                    // that still uses the high byte 0x28.
                    DataByte[12] = 0xF9;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xF9;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "411")
                {
                    // "411" is 4*64+1*8+1 = 265 = 0x109. The ninth bit shows as the high byte
                    // 0x29, leaving 0x09 as the low byte. Every entry from here through "754" uses
                    // 0x29.
                    DataByte[12] = 0x09;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x09;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "412")
                {
                    DataByte[12] = 0x0A;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x0A;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "413")
                {
                    DataByte[12] = 0x0B;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x0B;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "423")
                {
                    // "423" gives 275 = 0x113, so its low byte 0x13 is the same as for "23". Only
                    // the high byte, 0x29 instead of 0x28, tells the two apart in the frame.
                    DataByte[12] = 0x13;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x13;
                    DataByte[15] = 0x29;
                    
                }
                else if (dataGridView1[3, 1].Value.ToString() == "431")
                {
                    DataByte[12] = 0x19;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x19;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "432")
                {
                    DataByte[12] = 0x1A;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x1A;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "445")
                {
                    DataByte[12] = 0x25;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x25;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "464")
                {
                    DataByte[12] = 0x34;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x34;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "465")
                {
                    DataByte[12] = 0x35;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x35;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "466")
                {
                    DataByte[12] = 0x36;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x36;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "503")
                {
                    // "503" is 5*64+3 = 323 = 0x143, so the low byte is 0x43 and the high byte is
                    // 0x29.
                    DataByte[12] = 0x43;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x43;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "506")
                {
                    DataByte[12] = 0x46;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x46;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "516")
                {
                    DataByte[12] = 0x4E;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x4E;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "532")
                {
                    DataByte[12] = 0x5A;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x5A;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "546")
                {
                    DataByte[12] = 0x66;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x66;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "565")
                {
                    DataByte[12] = 0x75;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x75;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "606")
                {
                    DataByte[12] = 0x86;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x86;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "612")
                {
                    DataByte[12] = 0x8A;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x8A;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "624")
                {
                    DataByte[12] = 0x94;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x94;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "627")
                {
                    DataByte[12] = 0x97;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x97;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "631")
                {
                    DataByte[12] = 0x99;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x99;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "632")
                {
                    DataByte[12] = 0x9A;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x9A;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "654")
                {
                    // "654" is 6*64+5*8+4 = 428 = 0x1AC, so it is sent as 0xAC followed by 0x29.
                    DataByte[12] = 0xAC;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0xAC;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "662")
                {
                    DataByte[12] = 0xB2;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0xB2;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "664")
                {
                    DataByte[12] = 0xB4;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0xB4;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "703")
                {
                    DataByte[12] = 0xC3;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0xC3;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "712")
                {
                    DataByte[12] = 0xCA;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0xCA;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "723")
                {
                    DataByte[12] = 0xD3;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0xD3;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "731")
                {
                    DataByte[12] = 0xD9;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0xD9;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "732")
                {
                    DataByte[12] = 0xDA;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0xDA;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "734")
                {
                    DataByte[12] = 0xDC;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0xDC;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "743")
                {
                    DataByte[12] = 0xE3;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0xE3;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "754")
                {
                    DataByte[12] = 0xEC;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0xEC;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "36")
                {
                    // From here the entries are out of numeric order but follow the same rule:
                    // "36" is 3*8+6 = 30 = 0x1E. The order of the chain does not change the
                    // result, because no key appears twice and each test is an exact match.
                    DataByte[12] = 0x1E;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x1E;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "53")
                {
                    DataByte[12] = 0x2B;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x2B;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "122")
                {
                    DataByte[12] = 0x52;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x52;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "145")
                {
                    DataByte[12] = 0x65;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x65;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "212")
                {
                    // "212" is 2*64+8+2 = 138 = 0x8A. "612" shares the low byte 0x8A but sends
                    // 0x29 as its high byte.
                    DataByte[12] = 0x8A;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x8A;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "225")
                {
                    DataByte[12] = 0x95;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0x95;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "246")
                {
                    DataByte[12] = 0xA6;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xA6;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "252")
                {
                    DataByte[12] = 0xAA;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xAA;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "255")
                {
                    DataByte[12] = 0xAD;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xAD;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "266")
                {
                    DataByte[12] = 0xB6;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xB6;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "274")
                {
                    DataByte[12] = 0xBC;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xBC;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "325")
                {
                    DataByte[12] = 0xD5;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xD5;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "332")
                {
                    DataByte[12] = 0xDA;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xDA;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "356")
                {
                    DataByte[12] = 0xEE;
                    DataByte[13] = 0x28;
                    DataByte[14] = 0xEE;
                    DataByte[15] = 0x28;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "446")
                {
                    // "446" is 4*64+4*8+6 = 294 = 0x126, so the low byte is 0x26 and the high byte
                    // is 0x29.
                    DataByte[12] = 0x26;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x26;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "452")
                {
                    DataByte[12] = 0x2A;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x2A;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "454")
                {
                    DataByte[12] = 0x2C;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x2C;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "455")
                {
                    DataByte[12] = 0x2D;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x2D;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "462")
                {
                    DataByte[12] = 0x32;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x32;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "523")
                {
                    DataByte[12] = 0x53;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x53;
                    DataByte[15] = 0x29;
                }
                else if (dataGridView1[3, 1].Value.ToString() == "526")
                {
                    // "526" is the last table entry: 5*64+2*8+6 = 342 = 0x156, giving a low byte
                    // of 0x56 and a high byte of 0x29.
                    DataByte[12] = 0x56;
                    DataByte[13] = 0x29;
                    DataByte[14] = 0x56;
                    DataByte[15] = 0x29;
                }
                else{
                    // No table entry matched, so the tone text is converted as a number. Text that
                    // is not a number throws FormatException here, after the frequency bytes are
                    // built but before anything is written.
                    value = System.Convert.ToDouble(dataGridView1.Rows[1].Cells[3].Value, CultureInfo.InvariantCulture);
                    // The value is rounded to one decimal with at least one integer digit, so
                    // 88.54 gives "88.5" and 0.5 gives "0.5". This path does not use the table's
                    // octal rule: "23.0" becomes 230 = 0x00E6, not 0x13 with 0x28.
                    formatted = String.Format(CultureInfo.InvariantCulture, "{0:0.0}", value);
                    digits = formatted.Replace(".", "");
                    // Removing the dot gives the value in tenths, so "88.5" becomes "885", which
                    // parses as 885. A minus sign is kept, so a negative tone parses as a negative
                    // int.
                    int tenths = int.Parse(digits);
                   // X4 gives at least four uppercase hex digits padded with leading zeros, so 885
                   // becomes "0375". A negative int formats as eight hex digits of its
                   // two's-complement form.
                   var hex =(tenths.ToString("X4"));
                    // More than four hex digits means the tenths exceed 65535 or are negative. For
                    // example, 6553.5 gives "FFFF" and passes, while 6553.6 gives "10000" and
                    // throws before the frame is sent.
                    if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }
                   // Characters 2 and 3 are the low byte and characters 0 and 1 are the high byte.
                   // For "0375" the low byte is "75" and the high byte is "03".
                   var lowHex=hex.Substring(2,2);
                    var highHex=hex.Substring(0,2);
                    // Parsing two hex characters in base 16 always gives a value from 0 to 255, so
                    // the conversion to byte fits.
                    byte low = System.Convert.ToByte(lowHex,16);
                    byte high =System.Convert.ToByte(highHex,16);
                    // The layout matches the table entries: low byte first, with the pair written
                    // twice. For 88.5, bytes 12 to 15 read 75 03 75 03.
                    DataByte[12] =low;
                    DataByte[13] = high;
                    DataByte[14] = low;
                    DataByte[15]= high;
                     }
                }
                           
            else
            {
                // For an empty tone cell, all four tone bytes in both copies become 0xFF.
                DataByte[12]= 0xFF;
                DataByte[13]= 0xFF;
                DataByte[14]= 0xFF;
                DataByte[15]= 0xFF;
            }
            // The closing four bytes are fixed and are the same on every call, whatever the grid
            // holds.
            DataByte[16] =0;
            DataByte[17] =0x2F;
            DataByte[18] =0xA0;
            DataByte[19] =0;

            try
            {
                // The whole frame goes out in one Write of 20 bytes starting at offset 0.
                // SerialPort.Write throws InvalidOperationException if the port is not open, and
                // TimeoutException if a set write timeout expires first.
                serialPort1.Write(DataByte, 0, 20);
            }
            catch (Exception)
            {
                // The bare throw rethrows the same exception with its stack trace. Write failures,
                // like the parse and range errors above, therefore propagate out of this handler
                // with no report or retry here.
                throw;
            }
            }
    }
}
