/*
 * Builds a fixed 20-byte frame from row 5 of dataGridView1 and writes it to serialPort1 in a
 * single call. A constant four-byte header comes first. Next is the column 1 number, packed as
 * eight BCD digits with the least significant pair first, and that four-byte group is written
 * twice. Column 3 is either matched against a table of text codes or parsed as a number in tenths;
 * both give a two-byte value, low byte first, which is also written twice. Empty cells become 0xFF
 * bytes, a constant four-byte tail closes the frame, and any parse or range error throws before
 * anything is written.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {

        /// <summary>
        /// Has the standard event-handler signature, but sender and e are never read, so its only
        /// inputs are cells [1,5] and [3,5] and its only output is the serial write. Each call
        /// allocates a new buffer and sets all 20 positions on every path, so nothing carries over
        /// from an earlier call.
        /// </summary>
        private void sendChSix(Object sender, EventArgs e)
        {
            // Frame layout: 0-3 header, 4-7 and 8-11 the column 1 value, 12-13 and 14-15 the
            // column 3 value, 16-19 tail. The length 20 must match the count passed to Write at
            // the end.
            byte[] TxBuffer = new byte[20];

            // Header bytes are constants and do not depend on any cell.
            TxBuffer[0] = 0x57; //0x57
            TxBuffer[1] = 0x00; //00
            TxBuffer[2] = 0x60; //60
            TxBuffer[3] = 0x10; //10


            if (dataGridView1[1, 5].Value != null && dataGridView1[1, 5].Value.ToString() != String.Empty)
            {

                // Parsed with the invariant culture, so a dot is the decimal separator whatever
                // the user's locale. Text that is not a number throws FormatException out of the
                // handler, and nothing is sent.
                double frequency = Convert.ToDouble((dataGridView1.Rows[5].Cells[1].Value), CultureInfo.InvariantCulture);

                // Forces three integer digits and five decimals, rounding past the fifth, so once
                // the dot is removed any value under 1000 yields exactly eight digits. For example
                // 146.52 becomes "146.52000" and 7.1 becomes "007.10000".
                string formatted = String.Format(CultureInfo.InvariantCulture, "{0:000.00000}", frequency);
                // "146.52000" becomes "14652000"; the fixed pair offsets below rely on this
                // eight-character string.
                string digits = formatted.Replace(".", "");
                // Values of 1000 or more give nine or more digits (1000 gives "1000.00000", nine
                // digits) and are rejected here, before any byte reaches the port.
                if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }
                // Pairs are taken from the end of the string backwards, so pair1 holds the two
                // lowest digits and pair4 the two highest. For "14652000": pair1 "00", pair2 "20",
                // pair3 "65", pair4 "14". For 7.1 ("00710000"): "00", "00", "71", "00".
                char[] pair1 = digits.ToCharArray(6, 2);
                char[] pair2 = digits.ToCharArray(4, 2);
                char[] pair3 = digits.ToCharArray(2, 2);
                char[] pair4 = digits.ToCharArray(0, 2);

                // Each of these blocks packs one digit pair into a BCD byte. Subtracting 48, the
                // character code of '0', turns a digit character into 0-9. The first digit goes to
                // the high nibble, the second to the low nibble, and element 2 holds the combined
                // byte; elements 0 and 1 are only intermediates.
                byte[] bcd1 = new byte[3];
                bcd1[0] = (byte)(((pair1[0] - 48) << 4) & 0xF0);
                bcd1[1] = (byte)((pair1[1] - 48) & 0x0F);
                // For pair1 "00" the combined byte is 0x00.
                bcd1[2] = (byte)(bcd1[0] | bcd1[1]);

                // Same packing for the next pair, so "20" gives 0x20 | 0x00 = 0x20.
                byte[] bcd2 = new byte[3];
                bcd2[0] = (byte)(((pair2[0] - 48) << 4) & 0xF0);
                bcd2[1] = (byte)((pair2[1] - 48) & 0x0F);
                bcd2[2] = (byte)(bcd2[0] | bcd2[1]);

                // "65" gives 0x60 | 0x05 = 0x65, so each byte reads in hex as the two decimal
                // digits it came from.
                byte[] bcd3 = new byte[3];
                bcd3[0] = (byte)(((pair3[0] - 48) << 4) & 0xF0);
                bcd3[1] = (byte)((pair3[1] - 48) & 0x0F);
                bcd3[2] = (byte)(bcd3[0] | bcd3[1]);

                // pair4 holds the hundreds and tens of the integer part, so "14" gives 0x14, the
                // most significant byte.
                byte[] bcd4 = new byte[3];
                bcd4[0] = (byte)(((pair4[0] - 48) << 4) & 0xF0);
                bcd4[1] = (byte)((pair4[1] - 48) & 0x0F);
                bcd4[2] = (byte)(bcd4[0] | bcd4[1]);


                // Bytes 4-7 carry the value least significant pair first, so 146.52 is sent as
                // 0x00 0x20 0x65 0x14.
                TxBuffer[4] = bcd1[2];
                TxBuffer[5] = bcd2[2];
                TxBuffer[6] = bcd3[2];
                TxBuffer[7] = bcd4[2];
                // Bytes 8-11 repeat 4-7 exactly, so both groups always carry the same frequency.
                TxBuffer[8] = bcd1[2];
                TxBuffer[9] = bcd2[2];
                TxBuffer[10] = bcd3[2];
                TxBuffer[11] = bcd4[2];
            }
            else
            {
                // With no value in the cell all eight frequency bytes are 0xFF. The BCD packing
                // above cannot produce 0xFF, because each of its nibbles is 0-9.
                TxBuffer[4] = 0xFF;
                TxBuffer[5] = 0xFF;
                TxBuffer[6] = 0xFF;
                TxBuffer[7] = 0xFF;
                TxBuffer[8] = 0xFF;
                TxBuffer[9] = 0xFF;
                TxBuffer[10] = 0xFF;
                TxBuffer[11] = 0xFF;
            }

            // Column 3 of row 5. A null or empty cell sends 0xFF in bytes 12-15. Otherwise the
            // exact text is compared against the fixed code list, and only text not in the list is
            // parsed as a number.
            if (dataGridView1[3, 5].Value != null && dataGridView1[3, 5].Value.ToString() != String.Empty)
            {
                // Matching is exact string comparison, so "23" hits this branch while "023" or
                // "23.0" passes every listed code and reaches the numeric path at the end. Each
                // listed code's digits, read in base 8, give the bytes: "23" is 2*8+3 = 19 = 0x13,
                // sent as low byte 0x13 then high byte 0x28. No code appears twice, so branch
                // order does not affect the result.
                if (dataGridView1[3, 5].Value.ToString() == "23")
                {
                    // Low byte first, then high byte; the pair is repeated in 14-15, as the
                    // frequency group is.
                    TxBuffer[12] = 0x13;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x13;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "25")
                {
                    // Listed text never reaches the numeric path: "25" is 2*8+5 = 21 = 0x15 and is
                    // sent as 0x15 0x28, not as 250 tenths.
                    TxBuffer[12] = 0x15;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x15;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "26")
                {
                    TxBuffer[12] = 0x16;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x16;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "31")
                {
                    TxBuffer[12] = 0x19;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x19;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "32")
                {
                    TxBuffer[12] = 0x1A;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x1A;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "43")
                {
                    TxBuffer[12] = 0x23;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x23;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "47")
                {
                    TxBuffer[12] = 0x27;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x27;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "51")
                {
                    // "51" is 5*8+1 = 41 = 0x29, so the low byte can equal 0x29 while the high
                    // byte stays 0x28.
                    TxBuffer[12] = 0x29;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x29;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "54")
                {
                    TxBuffer[12] = 0x2C;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x2C;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "65")
                {
                    TxBuffer[12] = 0x35;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x35;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "71")
                {
                    // "71" is 7*8+1 = 57 = 0x39.
                    TxBuffer[12] = 0x39;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x39;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "72")
                {
                    TxBuffer[12] = 0x3A;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x3A;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "73")
                {
                    TxBuffer[12] = 0x3B;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x3B;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "74")
                {
                    TxBuffer[12] = 0x3C;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x3C;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "114")
                {
                    // "114" is 1*64+1*8+4 = 76 = 0x4C. Three-digit codes whose base-8 value stays
                    // below 256 keep 0x28 as the high byte.
                    TxBuffer[12] = 0x4C;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x4C;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "115")
                {
                    TxBuffer[12] = 0x4D;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x4D;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "116")
                {
                    TxBuffer[12] = 0x4E;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x4E;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "125")
                {
                    TxBuffer[12] = 0x55;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x55;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "131")
                {
                    // "131" is 64+3*8+1 = 89 = 0x59.
                    TxBuffer[12] = 0x59;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x59;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "132")
                {
                    TxBuffer[12] = 0x5A;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x5A;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "134")
                {
                    TxBuffer[12] = 0x5C;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x5C;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "143")
                {
                    TxBuffer[12] = 0x63;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x63;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "152")
                {
                    TxBuffer[12] = 0x6A;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x6A;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "155")
                {
                    TxBuffer[12] = 0x6D;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x6D;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "156")
                {
                    TxBuffer[12] = 0x6E;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x6E;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "162")
                {
                    TxBuffer[12] = 0x72;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x72;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "165")
                {
                    TxBuffer[12] = 0x75;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x75;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "172")
                {
                    TxBuffer[12] = 0x7A;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x7A;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "174")
                {
                    TxBuffer[12] = 0x7C;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x7C;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "205")
                {
                    // "205" is 2*64+0*8+5 = 133 = 0x85.
                    TxBuffer[12] = 0x85;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x85;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "223")
                {
                    TxBuffer[12] = 0x93;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x93;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "226")
                {
                    TxBuffer[12] = 0x96;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x96;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "243")
                {
                    // "243" is 2*64+4*8+3 = 163 = 0xA3.
                    TxBuffer[12] = 0xA3;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xA3;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "244")
                {
                    TxBuffer[12] = 0xA4;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xA4;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "245")
                {
                    TxBuffer[12] = 0xA5;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xA5;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "251")
                {
                    TxBuffer[12] = 0xA9;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xA9;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "261")
                {
                    TxBuffer[12] = 0xB1;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xB1;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "263")
                {
                    TxBuffer[12] = 0xB3;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xB3;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "265")
                {
                    TxBuffer[12] = 0xB5;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xB5;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "271")
                {
                    TxBuffer[12] = 0xB9;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xB9;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "306")
                {
                    // "306" is 3*64+0*8+6 = 198 = 0xC6.
                    TxBuffer[12] = 0xC6;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xC6;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "311")
                {
                    TxBuffer[12] = 0xC9;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xC9;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "315")
                {
                    TxBuffer[12] = 0xCD;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xCD;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "331")
                {
                    TxBuffer[12] = 0xD9;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xD9;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "343")
                {
                    TxBuffer[12] = 0xE3;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xE3;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "346")
                {
                    TxBuffer[12] = 0xE6;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xE6;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "351")
                {
                    TxBuffer[12] = 0xE9;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xE9;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "364")
                {
                    // "364" is 3*64+6*8+4 = 244 = 0xF4, still below 256, so the high byte is 0x28.
                    TxBuffer[12] = 0xF4;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xF4;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "365")
                {
                    TxBuffer[12] = 0xF5;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xF5;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "371")
                {
                    TxBuffer[12] = 0xF9;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xF9;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "411")
                {
                    // From here the base-8 value is 256 or more. "411" is 4*64+1*8+1 = 265 =
                    // 0x109, so the low byte is 0x09 and the carried 1 makes the high byte 0x29.
                    TxBuffer[12] = 0x09;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x09;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "412")
                {
                    TxBuffer[12] = 0x0A;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x0A;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "413")
                {
                    TxBuffer[12] = 0x0B;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x0B;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "423")
                {
                    // "423" is 4*64+2*8+3 = 275 = 0x113. It shares low byte 0x13 with "23", and
                    // only the high byte, 0x29 against 0x28, tells them apart.
                    TxBuffer[12] = 0x13;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x13;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "431")
                {
                    TxBuffer[12] = 0x19;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x19;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "432")
                {
                    TxBuffer[12] = 0x1A;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x1A;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "445")
                {
                    TxBuffer[12] = 0x25;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x25;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "464")
                {
                    TxBuffer[12] = 0x34;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x34;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "465")
                {
                    TxBuffer[12] = 0x35;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x35;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "466")
                {
                    TxBuffer[12] = 0x36;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x36;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "503")
                {
                    // "503" is 5*64+0*8+3 = 323 = 0x143.
                    TxBuffer[12] = 0x43;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x43;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "506")
                {
                    TxBuffer[12] = 0x46;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x46;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "516")
                {
                    TxBuffer[12] = 0x4E;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x4E;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "532")
                {
                    TxBuffer[12] = 0x5A;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x5A;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "546")
                {
                    TxBuffer[12] = 0x66;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x66;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "565")
                {
                    TxBuffer[12] = 0x75;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x75;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "606")
                {
                    // "606" is 6*64+0*8+6 = 390 = 0x186.
                    TxBuffer[12] = 0x86;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x86;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "612")
                {
                    TxBuffer[12] = 0x8A;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x8A;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "624")
                {
                    TxBuffer[12] = 0x94;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x94;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "627")
                {
                    TxBuffer[12] = 0x97;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x97;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "631")
                {
                    TxBuffer[12] = 0x99;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x99;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "632")
                {
                    TxBuffer[12] = 0x9A;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x9A;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "654")
                {
                    TxBuffer[12] = 0xAC;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0xAC;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "662")
                {
                    TxBuffer[12] = 0xB2;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0xB2;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "664")
                {
                    TxBuffer[12] = 0xB4;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0xB4;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "703")
                {
                    // "703" is 7*64+0*8+3 = 451 = 0x1C3.
                    TxBuffer[12] = 0xC3;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0xC3;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "712")
                {
                    TxBuffer[12] = 0xCA;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0xCA;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "723")
                {
                    TxBuffer[12] = 0xD3;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0xD3;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "731")
                {
                    TxBuffer[12] = 0xD9;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0xD9;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "732")
                {
                    TxBuffer[12] = 0xDA;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0xDA;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "734")
                {
                    TxBuffer[12] = 0xDC;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0xDC;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "743")
                {
                    TxBuffer[12] = 0xE3;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0xE3;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "754")
                {
                    // "754" is 7*64+5*8+4 = 492 = 0x1EC, giving 0xEC and 0x29.
                    TxBuffer[12] = 0xEC;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0xEC;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "36")
                {
                    // The codes listed after this point follow the same base-8 rule: "36" is 3*8+6
                    // = 30 = 0x1E.
                    TxBuffer[12] = 0x1E;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x1E;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "53")
                {
                    TxBuffer[12] = 0x2B;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x2B;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "122")
                {
                    TxBuffer[12] = 0x52;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x52;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "145")
                {
                    TxBuffer[12] = 0x65;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x65;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "212")
                {
                    // "212" is 2*64+1*8+2 = 138 = 0x8A. It shares its low byte with "612" (0x18A),
                    // which is sent with high byte 0x29.
                    TxBuffer[12] = 0x8A;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x8A;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "225")
                {
                    TxBuffer[12] = 0x95;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0x95;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "246")
                {
                    TxBuffer[12] = 0xA6;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xA6;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "252")
                {
                    TxBuffer[12] = 0xAA;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xAA;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "255")
                {
                    TxBuffer[12] = 0xAD;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xAD;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "266")
                {
                    TxBuffer[12] = 0xB6;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xB6;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "274")
                {
                    TxBuffer[12] = 0xBC;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xBC;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "325")
                {
                    // "325" is 3*64+2*8+5 = 213 = 0xD5.
                    TxBuffer[12] = 0xD5;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xD5;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "332")
                {
                    TxBuffer[12] = 0xDA;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xDA;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "356")
                {
                    TxBuffer[12] = 0xEE;
                    TxBuffer[13] = 0x28;
                    TxBuffer[14] = 0xEE;
                    TxBuffer[15] = 0x28;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "446")
                {
                    // "446" is 4*64+4*8+6 = 294 = 0x126, so its high byte is 0x29.
                    TxBuffer[12] = 0x26;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x26;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "452")
                {
                    TxBuffer[12] = 0x2A;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x2A;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "454")
                {
                    TxBuffer[12] = 0x2C;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x2C;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "455")
                {
                    TxBuffer[12] = 0x2D;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x2D;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "462")
                {
                    TxBuffer[12] = 0x32;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x32;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "523")
                {
                    // "523" is 5*64+2*8+3 = 339 = 0x153.
                    TxBuffer[12] = 0x53;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x53;
                    TxBuffer[15] = 0x29;
                }
                else if (dataGridView1[3, 5].Value.ToString() == "526")
                {
                    TxBuffer[12] = 0x56;
                    TxBuffer[13] = 0x29;
                    TxBuffer[14] = 0x56;
                    TxBuffer[15] = 0x29;
                }
                else
                {
                    // Any text not in the list arrives here and is read as a number with the
                    // invariant culture. Non-numeric text throws FormatException, and the frame is
                    // not sent.
                    double hertz = Convert.ToDouble((dataGridView1.Rows[5].Cells[3].Value), CultureInfo.InvariantCulture);

                    // Rounds to one decimal and always keeps exactly one digit after the dot, so
                    // removing the dot leaves the value in tenths. 88.5 gives "88.5" then "885",
                    // and 100 gives "100.0" then "1000".
                    string formatted = String.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz);
                    string digits = formatted.Replace(".", "");

                    // Digit strings beyond the range of int throw OverflowException here.
                    int tenths = int.Parse(digits);
                    // Produces at least four uppercase hex digits, zero-padded, so 885 gives
                    // "0375". Values of 65536 tenths or more produce five digits.
                    string hex = tenths.ToString("X4");
                    // Caps the tone at 6553.5, the largest value whose tenths fit in two bytes.
                    if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }
                    // The last two hex digits form the low byte and the first two the high byte,
                    // so "0375" gives 0x75 and 0x03.
                    string lowHex = hex.Substring(2, 2);
                    string highHex = hex.Substring(0, 2);

                    // Convert.ToByte with base 16 turns each two-character hex string into its
                    // byte value.
                    byte low = Convert.ToByte(lowHex, 16);
                    byte high = Convert.ToByte(highHex, 16);

                    // Stored low byte first, the same order as the table branches, so 88.5 is sent
                    // as 0x75 0x03 0x75 0x03.
                    TxBuffer[12] = low;
                    TxBuffer[13] = high;
                    TxBuffer[14] = low;
                    TxBuffer[15] = high;
                }
            }
            else
            {
                // An empty tone cell fills all four tone bytes with 0xFF, independent of the
                // frequency cell.
                TxBuffer[12] = 0xFF;
                TxBuffer[13] = 0xFF;
                TxBuffer[14] = 0xFF;
                TxBuffer[15] = 0xFF;
            }
            // Constant tail, the same on every call whatever the cell contents.
            TxBuffer[16] = 0x00;
            TxBuffer[17] = 0x2F;
            TxBuffer[18] = 0xA0;
            TxBuffer[19] = 0x00;


            // The whole frame goes out in one write, only after every field is built. A parse or
            // range error above therefore never leaves a partial frame on the port.
            try
            {
                serialPort1.Write(TxBuffer, 0, 20);
            }

            catch (System.Exception ex)
            {
                // The bare throw rethrows with the original stack trace, so the caller sees
                // exactly what Write raised, such as InvalidOperationException when the port is
                // not open.
                throw;
            }

        }
    }
}
