/*
 * Builds a 20-byte frame from row 9 of dataGridView1 and writes it to serialPort1 in one call,
 * following the same layout as the row 15 handler but with its own header bytes. The frequency in
 * column 1 is packed two decimal digits per byte, least significant pair first, and stored twice
 * in bytes 4..11. The tone in column 3 is looked up in a table of exact code strings or, when none
 * matches, converted to tenths and stored as a little-endian pair, twice, in bytes 12..15. An
 * empty cell sends 0xFF for its field, and any conversion error throws before the write.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Timers;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        /// <summary>
        /// Event-handler signature; sender and e are not read. The frame is rebuilt from the grid
        /// on every call, so the handler can run repeatedly without setup, but it sends only after
        /// all fields convert; a FormatException or OverflowException from the cells, or any error
        /// from the port, propagates to the caller.
        /// </summary>
        private void sendChTen(object sender, EventArgs e)
        {
            // A new byte[20] starts zero-filled; the header is set right below and every byte from
            // 4 to 19 is assigned on each path before the write.
            byte[] Serial_Data = new byte[20];

            // Header bytes 0..3: byte 0 and byte 3 equal those sendChSixteen sends, while bytes 1
            // and 2 are 0x00 and 0xa0 here instead of its 0x01 and 0x00.
            Serial_Data[0] = 0x57;
            Serial_Data[1] = 0x00;
            Serial_Data[2] = 0xa0;
            Serial_Data[3] = 0x10;

            //frequency
            if (dataGridView1[1, 9].Value != null && dataGridView1[1, 9].Value.ToString() != string.Empty)
            {
                // Reached only when column 1 of row 9 is non-null with non-empty text; the indexer
                // in the test is [column, row], so it names the same cell as Rows[9].Cells[1].
                // Invariant culture makes '.' the decimal separator, and text that is not a number
                // throws FormatException.
                double frequency = Convert.ToDouble(dataGridView1.Rows[9].Cells[1].Value, CultureInfo.InvariantCulture);
                // At least three integer digits and exactly five decimals, rounded: 433.92 gives
                // "433.92000" and 51.5 gives "051.50000".
                string formatted = string.Format(CultureInfo.InvariantCulture, "{0:000.00000}", frequency);
                // Removing the point leaves eight digits for 0 up to just under 1000: "433.92000"
                // becomes "43392000".
                string digits = formatted.Replace(".", "");
                // Nine or more characters arise from a rounded value of 1000 or more, or from a
                // negative value whose minus sign stays in the string (-0.5 gives "-00050000");
                // both throw before any byte is sent.
                if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }

                // Last two characters, i.e. the fourth and fifth decimals: "00" for 433.92.
                char[] pair1 = digits.ToCharArray(6, 2);

                // Third and second decimals: "20" for 433.92.
                char[] pair2 = digits.ToCharArray(4, 2);

                // Units digit and first decimal: "39" for 433.92.
                char[] pair3 = digits.ToCharArray(2, 2);

                // Hundreds and tens digits: "43" for 433.92, and "05" for 51.5.
                char[] pair4 = digits.ToCharArray(0, 2);
                // Casting a digit character to byte keeps its code, 0x30 for '0' through 0x39 for
                // '9'; the array is then rewritten in place with the two nibbles.
                byte[] nibbles1 = new byte[] { (byte)pair1[0],(byte)pair1[1] };
                // Subtracting 0x30 leaves the digit 0..9; the shift and the 0xf0 mask place it in
                // the high nibble, so '3' becomes 0x30.
                nibbles1[0] = (byte)(((nibbles1[0] - 0x30) << 4) & 0xf0);
                // The 0x0f mask keeps the second digit in the low nibble: '9' becomes 0x09.
                nibbles1[1] = (byte)((nibbles1[1] - 0x30) & 0x0f);
                // Combining gives a packed-decimal byte that reads like the digits in hex: "39"
                // becomes 0x39, and "00" becomes 0x00.
                byte bcd1 = (byte)(nibbles1[0] | nibbles1[1]);

                // Same steps for pair2; for 433.92 this gives 0x20.
                byte[] nibbles2 = new byte[] { (byte)pair2[0], (byte)pair2[1] };
                nibbles2[0] = (byte)(((nibbles2[0] - 0x30) << 4) & 0xf0);
                nibbles2[1] = (byte)((nibbles2[1] - 0x30) & 0x0f);
                byte bcd2 = (byte)(nibbles2[0] | nibbles2[1]);

                // Same steps for pair3; for 433.92 this gives 0x39.
                byte[] nibbles3 = new byte[] { (byte)pair3[0], (byte)pair3[1] };
                nibbles3[0] = (byte)(((nibbles3[0] - 0x30) << 4) & 0xf0);
                nibbles3[1] = (byte)((nibbles3[1] - 0x30) & 0x0f);
                byte bcd3 = (byte)(nibbles3[0] | nibbles3[1]);

                // Same steps for pair4; for 433.92 this gives 0x43, and for 51.5 ("05150000") it
                // gives 0x05.
                byte[] nibbles4 = new byte[] { (byte)pair4[0], (byte)pair4[1] };
                nibbles4[0] = (byte)(((nibbles4[0] - 0x30) << 4) & 0xf0);
                nibbles4[1] = (byte)((nibbles4[1] - 0x30) & 0x0f);
                byte bcd4 = (byte)(nibbles4[0] | nibbles4[1]);

                // Bytes 4..7 go least significant first: 433.92 is sent as 00 20 39 43, and 0 as
                // 00 00 00 00.
                Serial_Data[4] = bcd1;
                Serial_Data[5] = bcd2;
                Serial_Data[6] = bcd3;
                Serial_Data[7] = bcd4;
                // Bytes 8..11 repeat the same four bytes in the same order, so both copies of the
                // frequency match.
                Serial_Data[8] = bcd1;
                Serial_Data[9] = bcd2;
                Serial_Data[10] = bcd3;
                Serial_Data[11] = bcd4;
            }
            else
            {
                // Empty or null frequency cell: all eight bytes 0xFF, a value the digit packing
                // above never produces because each of its nibbles is at most 9.
                Serial_Data[4] = 0xFF;
                Serial_Data[5] = 0xFF;
                Serial_Data[6] = 0xFF;
                Serial_Data[7] = 0xFF;
                Serial_Data[8] = 0xFF;
                Serial_Data[9] = 0xFF;
                Serial_Data[10] = 0xFF;
                Serial_Data[11] = 0xFF;
            }

            //tone
            if (dataGridView1[3, 9].Value != null && dataGridView1[3, 9].Value.ToString() != string.Empty)
            {
                // The tone cell's text is compared exactly against each code in turn; "23"
                // matches, while "23.0" or " 23" fall through to the numeric branch at the end.
                // The codes and bytes are the same entries, in the same order, as sendChSixteen
                // uses for row 15, so the two rows accept the same codes only while both tables
                // are changed together.
                if (dataGridView1[3, 9].Value.ToString() == "23")
                {
                    // Each branch writes a low byte at 12 and a high byte at 13, then repeats them
                    // at 14 and 15; code "23" gives 13 28 13 28.
                    Serial_Data[12] = 0x13;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x13;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "25")
                {
                    Serial_Data[12] = 0x15;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x15;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "26")
                {
                    Serial_Data[12] = 0x16;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x16;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "31")
                {
                    Serial_Data[12] = 0x19;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x19;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "32")
                {
                    Serial_Data[12] = 0x1a;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x1a;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "43")
                {
                    Serial_Data[12] = 0x23;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x23;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "47")
                {
                    Serial_Data[12] = 0x27;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x27;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "51")
                {
                    Serial_Data[12] = 0x29;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x29;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "54")
                {
                    Serial_Data[12] = 0x2c;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x2c;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "65")
                {
                    Serial_Data[12] = 0x35;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x35;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "71")
                {
                    Serial_Data[12] = 0x39;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x39;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "72")
                {
                    Serial_Data[12] = 0x3a;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x3a;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "73")
                {
                    Serial_Data[12] = 0x3b;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x3b;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "74")
                {
                    Serial_Data[12] = 0x3c;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x3c;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "114")
                {
                    // These pairs are literals, not computed from the code string, so an added
                    // code needs both bytes supplied by hand like this one (4c 28).
                    Serial_Data[12] = 0x4c;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x4c;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "115")
                {
                    Serial_Data[12] = 0x4d;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x4d;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "116")
                {
                    Serial_Data[12] = 0x4e;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x4e;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "125")
                {
                    Serial_Data[12] = 0x55;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x55;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "131")
                {
                    Serial_Data[12] = 0x59;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x59;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "132")
                {
                    Serial_Data[12] = 0x5a;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x5a;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "134")
                {
                    Serial_Data[12] = 0x5c;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x5c;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "143")
                {
                    Serial_Data[12] = 0x63;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x63;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "152")
                {
                    Serial_Data[12] = 0x6a;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x6a;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "155")
                {
                    Serial_Data[12] = 0x6d;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x6d;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "156")
                {
                    Serial_Data[12] = 0x6e;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x6e;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "162")
                {
                    Serial_Data[12] = 0x72;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x72;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "165")
                {
                    Serial_Data[12] = 0x75;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x75;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "172")
                {
                    Serial_Data[12] = 0x7a;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x7a;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "174")
                {
                    Serial_Data[12] = 0x7c;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x7c;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "205")
                {
                    Serial_Data[12] = 0x85;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x85;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "223")
                {
                    Serial_Data[12] = 0x93;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x93;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "226")
                {
                    Serial_Data[12] = 0x96;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x96;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "243")
                {
                    Serial_Data[12] = 0xa3;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xa3;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "244")
                {
                    Serial_Data[12] = 0xa4;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xa4;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "245")
                {
                    Serial_Data[12] = 0xa5;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xa5;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "251")
                {
                    Serial_Data[12] = 0xa9;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xa9;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "261")
                {
                    Serial_Data[12] = 0xb1;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xb1;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "263")
                {
                    Serial_Data[12] = 0xb3;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xb3;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "265")
                {
                    Serial_Data[12] = 0xb5;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xb5;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "271")
                {
                    Serial_Data[12] = 0xb9;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xb9;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "306")
                {
                    // The chain is evaluated top to bottom and stops at the first equal string;
                    // ToString is re-evaluated on each comparison but returns the same text each
                    // time.
                    Serial_Data[12] = 0xc6;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xc6;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "311")
                {
                    Serial_Data[12] = 0xc9;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xc9;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "315")
                {
                    Serial_Data[12] = 0xcd;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xcd;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "331")
                {
                    Serial_Data[12] = 0xd9;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xd9;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "343")
                {
                    Serial_Data[12] = 0xe3;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xe3;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "346")
                {
                    Serial_Data[12] = 0xe6;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xe6;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "351")
                {
                    Serial_Data[12] = 0xe9;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xe9;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "364")
                {
                    Serial_Data[12] = 0xf4;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xf4;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "365")
                {
                    Serial_Data[12] = 0xf5;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xf5;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "371")
                {
                    Serial_Data[12] = 0xf9;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xf9;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "411")
                {
                    // From "411" on in this run the high byte is 0x29 rather than 0x28; low bytes
                    // repeat between the two groups, so the high byte is what distinguishes, for
                    // instance, "23" from "423".
                    Serial_Data[12] = 0x09;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x09;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "412")
                {
                    Serial_Data[12] = 0x0a;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x0a;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "413")
                {
                    Serial_Data[12] = 0x0b;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x0b;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "423")
                {
                    // Same low byte 0x13 as code "23"; only the 0x29 high byte differs.
                    Serial_Data[12] = 0x13;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x13;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "431")
                {
                    Serial_Data[12] = 0x19;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x19;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "432")
                {
                    Serial_Data[12] = 0x1a;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x1a;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "445")
                {
                    Serial_Data[12] = 0x25;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x25;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "464")
                {
                    Serial_Data[12] = 0x34;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x34;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "465")
                {
                    Serial_Data[12] = 0x35;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x35;
                    Serial_Data[15] = 0x29;

                }
                else if (dataGridView1[3, 9].Value.ToString() == "466")
                {
                    Serial_Data[12] = 0x36;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x36;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "503")
                {
                    Serial_Data[12] = 0x43;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x43;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "506")
                {
                    Serial_Data[12] = 0x46;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x46;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "516")
                {
                    Serial_Data[12] = 0x4e;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x4e;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "532")
                {
                    Serial_Data[12] = 0x5a;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x5a;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "546")
                {
                    Serial_Data[12] = 0x66;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x66;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "565")
                {
                    // Code "565" gives 75 29 75 29.
                    Serial_Data[12] = 0x75;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x75;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "606")
                {
                    Serial_Data[12] = 0x86;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x86;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "612")
                {
                    Serial_Data[12] = 0x8a;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x8a;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "624")
                {
                    Serial_Data[12] = 0x94;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x94;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "627")
                {
                    Serial_Data[12] = 0x97;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x97;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "631")
                {
                    Serial_Data[12] = 0x99;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x99;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "632")
                {
                    Serial_Data[12] = 0x9a;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x9a;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "654")
                {
                    Serial_Data[12] = 0xac;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0xac;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "662")
                {
                    Serial_Data[12] = 0xb2;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0xb2;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "664")
                {
                    Serial_Data[12] = 0xb4;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0xb4;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "703")
                {
                    Serial_Data[12] = 0xc3;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0xc3;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "712")
                {
                    Serial_Data[12] = 0xca;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0xca;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "723")
                {
                    Serial_Data[12] = 0xd3;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0xd3;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "731")
                {
                    Serial_Data[12] = 0xd9;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0xd9;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "732")
                {
                    Serial_Data[12] = 0xda;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0xda;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "734")
                {
                    Serial_Data[12] = 0xdc;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0xdc;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "743")
                {
                    Serial_Data[12] = 0xe3;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0xe3;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "754")
                {
                    // Highest code in the ascending part of the chain: ec 29 ec 29.
                    Serial_Data[12] = 0xec;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0xec;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "36")
                {
                    // Entries from here sort below codes already tested, so the chain is not
                    // ordered; that is harmless because each string appears once, and a new code
                    // may be added anywhere, while a duplicate would never reach its second
                    // branch.
                    Serial_Data[12] = 0x1e;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x1e;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "53")
                {
                    Serial_Data[12] = 0x2b;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x2b;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "122")
                {
                    Serial_Data[12] = 0x52;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x52;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "145")
                {
                    Serial_Data[12] = 0x65;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x65;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "212")
                {
                    Serial_Data[12] = 0x8a;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x8a;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "225")
                {
                    Serial_Data[12] = 0x95;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0x95;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "246")
                {
                    Serial_Data[12] = 0xa6;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xa6;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "252")
                {
                    Serial_Data[12] = 0xaa;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xaa;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "255")
                {
                    Serial_Data[12] = 0xad;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xad;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "266")
                {
                    Serial_Data[12] = 0xb6;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xb6;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "274")
                {
                    Serial_Data[12] = 0xbc;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xbc;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "325")
                {
                    Serial_Data[12] = 0xd5;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xd5;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "332")
                {
                    Serial_Data[12] = 0xda;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xda;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "356")
                {
                    Serial_Data[12] = 0xee;
                    Serial_Data[13] = 0x28;
                    Serial_Data[14] = 0xee;
                    Serial_Data[15] = 0x28;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "446")
                {
                    Serial_Data[12] = 0x26;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x26;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "452")
                {
                    Serial_Data[12] = 0x2a;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x2a;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "454")
                {
                    Serial_Data[12] = 0x2c;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x2c;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "455")
                {
                    Serial_Data[12] = 0x2d;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x2d;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "462")
                {
                    Serial_Data[12] = 0x32;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x32;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "523")
                {
                    Serial_Data[12] = 0x53;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x53;
                    Serial_Data[15] = 0x29;
                }
                else if (dataGridView1[3, 9].Value.ToString() == "526")
                {
                    // Last entry; text that matched nothing, including numbers with a decimal
                    // point, goes to the computation below.
                    Serial_Data[12] = 0x56;
                    Serial_Data[13] = 0x29;
                    Serial_Data[14] = 0x56;
                    Serial_Data[15] = 0x29;
                }
                else
                {
                    // Reached for non-empty text outside the table. Non-numeric text throws
                    // FormatException here, before the port is used.
                    double hertz = Convert.ToDouble(dataGridView1.Rows[9].Cells[3].Value, CultureInfo.InvariantCulture);
                    // One decimal place with rounding: 250.3 stays "250.3", 0.5 gives "0.5", and
                    // an integer string such as "67" gives "67.0".
                    string formatted = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz);
                    // Removing the point multiplies by ten: "250.3" becomes "2503" and "0.5"
                    // becomes "05".
                    string digits = formatted.Replace(".", "");

                    // int.Parse reads the tenths, accepting a leading minus sign; values outside
                    // the int range throw OverflowException.
                    int tenths = int.Parse(digits);
                    // X4 pads to four uppercase hex digits without truncating: 2503 gives "09C7",
                    // 5 gives "0005", while 65536 gives five digits and a negative value gives
                    // eight.
                    string hex = tenths.ToString("X4");
                    // More than four hex digits means the tone exceeds 6553.5 after rounding or is
                    // negative; either throws rather than sending a clipped value.
                    if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }
                    // Right-hand digits form the low byte: "C7" from "09C7".
                    string lowHex = hex.Substring(2, 2);
                    // Left-hand digits form the high byte: "09" from "09C7".
                    string highHex = hex.Substring(0, 2);


                    // Both substrings are two hex digits from X4 output, so parsing base 16 stays
                    // within 0x00..0xFF.
                    byte low = Convert.ToByte(lowHex, 16);
                    byte high = Convert.ToByte(highHex, 16);

                    // Low byte first, then high, matching the table branches: 250.3 gives C7 09 C7
                    // 09, and 0.5 gives 05 00 05 00.
                    Serial_Data[12] = low;
                    Serial_Data[13] = high;
                    Serial_Data[14] = low;
                    Serial_Data[15] = high;
                }
            }
            else
            {
                // Empty or null tone cell: bytes 12..15 are all 0xff.
                Serial_Data[12] = 0xff;
                Serial_Data[13] = 0xff;
                Serial_Data[14] = 0xff;
                Serial_Data[15] = 0xff;
            }

            // Trailer bytes 16..19 are set explicitly because the array started zero-filled; they
            // are the same values sendChSixteen sends and do not depend on either cell.
            Serial_Data[16] = 0x00;
            Serial_Data[17] = 0x2F;
            Serial_Data[18] = 0xa0;
            Serial_Data[19] = 0x00;

            try
            {
                // One write of all 20 bytes, reached only once every field is filled.
                // SerialPort.Write throws InvalidOperationException if the port is not open and
                // TimeoutException if the write does not complete within WriteTimeout.
                serialPort1.Write(Serial_Data, 0, 20);
            }
            catch (Exception)
            {
                // Rethrows the same exception with its stack trace intact; no recovery or partial
                // resend happens here, so the caller decides what to do.
                throw;
            }

        }
    }
}
