/*
 * Builds the 20-byte frame for grid row 2 and writes it to serialPort1 in one call. It uses the
 * same layout and encodings as sendChThirteen: a constant header, the frequency from column 1 as
 * four packed BCD bytes written twice, and the tone from column 3 as a low/high byte pair written
 * twice, followed by a constant trailer. Empty cells become 0xFF fields. Tone text is first
 * matched against a fixed table of string keys and is converted numerically only when no key
 * matches. Every check that can throw runs before the single Write, so a rejected input sends
 * nothing.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        /// <summary>
        /// Event-handler signature; sender and e are unused, and the frame is rebuilt from the grid
        /// on each call.
        /// </summary>
        private void sendChThree(Object sender, System.EventArgs e)
        {
            // temp is a new array on every call, and every one of its 20 bytes is assigned below
            // on each path, so no earlier frame leaks into this one.
            byte[] temp = new byte[20];
            // 87 is the character 'W', the header byte sendChThirteen spells as a char literal.
            temp[0] = 87;
            temp[1] = 0;
            // 48 is 0x30. This is the header byte that sets this sender apart from sendChThirteen,
            // which puts 0xD0 here; the 16 in byte 3 equals the 0x10 used there.
            temp[2] = 48;
            temp[3] = 16;
            // Indexer order is [column, row], so this is column 1 (frequency) of row 2. The &&
            // short-circuits, so ToString is never called on a null value.
            if ((dataGridView1[1, 2].Value != null) && (dataGridView1[1, 2].Value.ToString() != String.Empty))
            {
                // The invariant culture makes the period the decimal separator whatever the
                // machine's locale; non-numeric text throws FormatException here.
                double frequency = Convert.ToDouble(this.dataGridView1.Rows[2].Cells[1].Value, CultureInfo.InvariantCulture);
                // Formats with three integer digits and five decimals. 7.5 becomes "007.50000" and
                // 446.00625 becomes "446.00625"; values that round to 1000 or more, and negatives,
                // give a longer string.
                String formatted = String.Format(CultureInfo.InvariantCulture, "{0:000.00000}", frequency);
                string digits = formatted.Replace(".", "");
                // Throws before any byte is sent when more than eight characters remain. For
                // example, 1234.5 gives "1234.50000", which becomes "123450000" with nine
                // characters.
                if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }
                // Pairs are read from the right end of the string. "44600625" gives pair1 "25",
                // pair2 "06", pair3 "00" and pair4 "44", so the least significant pair is sent
                // first.
                char[] pair1 = digits.ToCharArray(6, 2);
                char[] pair2 = digits.ToCharArray(4, 2);
                char[] pair3 = digits.ToCharArray(2, 2);
                char[] pair4 = digits.ToCharArray(0, 2);

                byte[] bcd1 = new byte[3];
                // Subtracting 48 turns an ASCII digit into its value. The shift moves it into bits
                // 4–7, and the mask drops anything above them, so '2' becomes 0x20.
                bcd1[0] = (byte)(((pair1[0] - 48) << 4) & 0xf0);//高四位
                // The mask keeps only bits 0–3, so '5' gives 0x05.
                bcd1[1] = (byte)((pair1[1] - 48) & 0x0f);//低四位
                // Combining the nibbles gives 0x25 for "25", a byte whose hex form reads as the
                // two decimal digits.
                bcd1[2] = (byte)(bcd1[0] | bcd1[1]);

                // Same packing for the second pair: "06" gives 0x06.
                byte[] bcd2 = new byte[3];
                bcd2[0] = (byte)(((pair2[0] - 48) << 4) & 0xf0);//高四位
                bcd2[1] = (byte)((pair2[1] - 48) & 0x0f);//低四位
                bcd2[2] = (byte)(bcd2[0] | bcd2[1]);

                // The third pair: "00" gives 0x00.
                byte[] bcd3 = new byte[3];
                bcd3[0] = (byte)(((pair3[0] - 48) << 4) & 0xf0);//高四位
                bcd3[1] = (byte)((pair3[1] - 48) & 0x0f);//低四位
                bcd3[2] = (byte)(bcd3[0] | bcd3[1]);

                // The fourth pair holds the two most significant digits: "44" gives 0x44.
                byte[] bcd4 = new byte[3];
                bcd4[0] = (byte)(((pair4[0] - 48) << 4) & 0xf0);//高四位
                bcd4[1] = (byte)((pair4[1] - 48) & 0x0f);//低四位
                bcd4[2] = (byte)(bcd4[0] | bcd4[1]);

                // For 446.00625, bytes 4–7 become 0x25, 0x06, 0x00, 0x44.
                temp[4] = bcd1[2];
                temp[5] = bcd2[2];
                temp[6] = bcd3[2];
                temp[7] = bcd4[2];

                // Bytes 8–11 repeat bytes 4–7 from the same bcd arrays, so the two copies cannot
                // differ.
                temp[8] = bcd1[2];
                temp[9] = bcd2[2];
                temp[10] = bcd3[2];
                temp[11] = bcd4[2];

            }
            else
            {
                // 0xFF in all eight frequency bytes marks a blank cell. Neither nibble of 0xFF can
                // come from a digit, so it never collides with an encoded frequency.
                temp[4] = 0xff;
                temp[5] = 0xff;
                temp[6] = 0xff;
                temp[7] = 0xff;
                // The second slot gets the same fill, keeping both halves identical, as on the
                // filled path.
                temp[8] = 0xff;
                temp[9] = 0xff;
                temp[10] = 0xff;
                temp[11] = 0xff;
            }

            // Column 3 of row 2 holds the tone. A blank cell skips both the table and the
            // conversion and leads to the 0xFF fill at the end.
            if ((dataGridView1[3, 2].Value != null) && (dataGridView1[3, 2].Value.ToString() != String.Empty))
            {
                // Keys are compared as exact strings, so only the cell text as typed matters. "23"
                // matches, while "23.0", "023" or "23 " fall through to the numeric branch.
                if (dataGridView1[3, 2].Value.ToString() == "23")
                {
                    // Each entry writes its low byte at 12 and its high byte at 13, then repeats
                    // them at 14–15. This is the same order the computed fallback uses.
                    temp[12] = 0x13;
                    temp[13] = 0x28;
                    temp[14] = 0x13;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "25")
                {
                    // In the ascending run of keys from "23" to "754", the two-byte value (high
                    // byte, then low byte) increases with every key. "25" and "26" differ only in
                    // the low byte, 0x15 and 0x16.
                    temp[12] = 0x15;
                    temp[13] = 0x28;
                    temp[14] = 0x15;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "26")
                {
                    temp[12] = 0x16;
                    temp[13] = 0x28;
                    temp[14] = 0x16;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "31")
                {
                    temp[12] = 0x19;
                    temp[13] = 0x28;
                    temp[14] = 0x19;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "32")
                {
                    temp[12] = 0x1a;
                    temp[13] = 0x28;
                    temp[14] = 0x1a;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "43")
                {
                    temp[12] = 0x23;
                    temp[13] = 0x28;
                    temp[14] = 0x23;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "47")
                {
                    temp[12] = 0x27;
                    temp[13] = 0x28;
                    temp[14] = 0x27;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "51")
                {
                    temp[12] = 0x29;
                    temp[13] = 0x28;
                    temp[14] = 0x29;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "54")
                {
                    temp[12] = 0x2c;
                    temp[13] = 0x28;
                    temp[14] = 0x2c;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "65")
                {
                    temp[12] = 0x35;
                    temp[13] = 0x28;
                    temp[14] = 0x35;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "71")
                {
                    temp[12] = 0x39;
                    temp[13] = 0x28;
                    temp[14] = 0x39;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "72")
                {
                    temp[12] = 0x3a;
                    temp[13] = 0x28;
                    temp[14] = 0x3a;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "73")
                {
                    temp[12] = 0x3b;
                    temp[13] = 0x28;
                    temp[14] = 0x3b;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "74")
                {
                    temp[12] = 0x3c;
                    temp[13] = 0x28;
                    temp[14] = 0x3c;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "114")
                {
                    temp[12] = 0x4c;
                    temp[13] = 0x28;
                    temp[14] = 0x4c;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "115")
                {
                    temp[12] = 0x4d;
                    temp[13] = 0x28;
                    temp[14] = 0x4d;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "116")
                {
                    temp[12] = 0x4e;
                    temp[13] = 0x28;
                    temp[14] = 0x4e;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "125")
                {
                    temp[12] = 0x55;
                    temp[13] = 0x28;
                    temp[14] = 0x55;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "131")
                {
                    temp[12] = 0x59;
                    temp[13] = 0x28;
                    temp[14] = 0x59;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "132")
                {
                    temp[12] = 0x5a;
                    temp[13] = 0x28;
                    temp[14] = 0x5a;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "134")
                {
                    temp[12] = 0x5c;
                    temp[13] = 0x28;
                    temp[14] = 0x5c;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "143")
                {
                    temp[12] = 0x63;
                    temp[13] = 0x28;
                    temp[14] = 0x63;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "152")
                {
                    temp[12] = 0x6a;
                    temp[13] = 0x28;
                    temp[14] = 0x6a;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "155")
                {
                    temp[12] = 0x6d;
                    temp[13] = 0x28;
                    temp[14] = 0x6d;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "156")
                {
                    temp[12] = 0x6e;
                    temp[13] = 0x28;
                    temp[14] = 0x6e;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "162")
                {
                    temp[12] = 0x72;
                    temp[13] = 0x28;
                    temp[14] = 0x72;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "165")
                {
                    temp[12] = 0x75;
                    temp[13] = 0x28;
                    temp[14] = 0x75;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "172")
                {
                    temp[12] = 0x7a;
                    temp[13] = 0x28;
                    temp[14] = 0x7a;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "174")
                {
                    temp[12] = 0x7c;
                    temp[13] = 0x28;
                    temp[14] = 0x7c;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "205")
                {
                    temp[12] = 0x85;
                    temp[13] = 0x28;
                    temp[14] = 0x85;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "223")
                {
                    temp[12] = 0x93;
                    temp[13] = 0x28;
                    temp[14] = 0x93;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "226")
                {
                    temp[12] = 0x96;
                    temp[13] = 0x28;
                    temp[14] = 0x96;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "243")
                {
                    temp[12] = 0xa3;
                    temp[13] = 0x28;
                    temp[14] = 0xa3;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "244")
                {
                    temp[12] = 0xa4;
                    temp[13] = 0x28;
                    temp[14] = 0xa4;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "245")
                {
                    temp[12] = 0xa5;
                    temp[13] = 0x28;
                    temp[14] = 0xa5;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "251")
                {
                    temp[12] = 0xa9;
                    temp[13] = 0x28;
                    temp[14] = 0xa9;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "261")
                {
                    temp[12] = 0xb1;
                    temp[13] = 0x28;
                    temp[14] = 0xb1;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "263")
                {
                    temp[12] = 0xb3;
                    temp[13] = 0x28;
                    temp[14] = 0xb3;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "265")
                {
                    temp[12] = 0xb5;
                    temp[13] = 0x28;
                    temp[14] = 0xb5;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "271")
                {
                    temp[12] = 0xb9;
                    temp[13] = 0x28;
                    temp[14] = 0xb9;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "306")
                {
                    temp[12] = 0xc6;
                    temp[13] = 0x28;
                    temp[14] = 0xc6;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "311")
                {
                    temp[12] = 0xc9;
                    temp[13] = 0x28;
                    temp[14] = 0xc9;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "315")
                {
                    temp[12] = 0xcd;
                    temp[13] = 0x28;
                    temp[14] = 0xcd;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "331")
                {
                    temp[12] = 0xd9;
                    temp[13] = 0x28;
                    temp[14] = 0xd9;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "343")
                {
                    temp[12] = 0xe3;
                    temp[13] = 0x28;
                    temp[14] = 0xe3;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "346")
                {
                    temp[12] = 0xe6;
                    temp[13] = 0x28;
                    temp[14] = 0xe6;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "351")
                {
                    temp[12] = 0xe9;
                    temp[13] = 0x28;
                    temp[14] = 0xe9;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "364")
                {
                    temp[12] = 0xf4;
                    temp[13] = 0x28;
                    temp[14] = 0xf4;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "365")
                {
                    temp[12] = 0xf5;
                    temp[13] = 0x28;
                    temp[14] = 0xf5;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "371")
                {
                    temp[12] = 0xf9;
                    temp[13] = 0x28;
                    temp[14] = 0xf9;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "411")
                {
                    // Every key of "411" or above uses high byte 0x29, and every key up to "371"
                    // uses 0x28. This holds for the late entries too.
                    temp[12] = 0x9;
                    temp[13] = 0x29;
                    temp[14] = 0x9;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "412")
                {
                    temp[12] = 0xa;
                    temp[13] = 0x29;
                    temp[14] = 0xa;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "413")
                {
                    temp[12] = 0xb;
                    temp[13] = 0x29;
                    temp[14] = 0xb;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "423")
                {
                    // "423" has the same low byte, 0x13, as "23"; only the high byte, 0x29 versus
                    // 0x28, separates them. The same holds for "431"/"31" and "432"/"32", so both
                    // bytes of each entry matter.
                    temp[12] = 0x13;
                    temp[13] = 0x29;
                    temp[14] = 0x13;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "431")
                {
                    temp[12] = 0x19;
                    temp[13] = 0x29;
                    temp[14] = 0x19;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "432")
                {
                    temp[12] = 0x1a;
                    temp[13] = 0x29;
                    temp[14] = 0x1a;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "445")
                {
                    temp[12] = 0x25;
                    temp[13] = 0x29;
                    temp[14] = 0x25;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "464")
                {
                    temp[12] = 0x34;
                    temp[13] = 0x29;
                    temp[14] = 0x34;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "465")
                {
                    temp[12] = 0x35;
                    temp[13] = 0x29;
                    temp[14] = 0x35;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "466")
                {
                    temp[12] = 0x36;
                    temp[13] = 0x29;
                    temp[14] = 0x36;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "503")
                {
                    temp[12] = 0x43;
                    temp[13] = 0x29;
                    temp[14] = 0x43;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "506")
                {
                    temp[12] = 0x46;
                    temp[13] = 0x29;
                    temp[14] = 0x46;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "516")
                {
                    temp[12] = 0x4e;
                    temp[13] = 0x29;
                    temp[14] = 0x4e;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "532")
                {
                    temp[12] = 0x5a;
                    temp[13] = 0x29;
                    temp[14] = 0x5a;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "546")
                {
                    temp[12] = 0x66;
                    temp[13] = 0x29;
                    temp[14] = 0x66;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "565")
                {
                    temp[12] = 0x75;
                    temp[13] = 0x29;
                    temp[14] = 0x75;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "606")
                {
                    temp[12] = 0x86;
                    temp[13] = 0x29;
                    temp[14] = 0x86;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "612")
                {
                    temp[12] = 0x8a;
                    temp[13] = 0x29;
                    temp[14] = 0x8a;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "624")
                {
                    temp[12] = 0x94;
                    temp[13] = 0x29;
                    temp[14] = 0x94;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "627")
                {
                    temp[12] = 0x97;
                    temp[13] = 0x29;
                    temp[14] = 0x97;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "631")
                {
                    temp[12] = 0x99;
                    temp[13] = 0x29;
                    temp[14] = 0x99;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "632")
                {
                    temp[12] = 0x9a;
                    temp[13] = 0x29;
                    temp[14] = 0x9a;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "654")
                {
                    temp[12] = 0xac;
                    temp[13] = 0x29;
                    temp[14] = 0xac;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "662")
                {
                    temp[12] = 0xb2;
                    temp[13] = 0x29;
                    temp[14] = 0xb2;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "664")
                {
                    temp[12] = 0xb4;
                    temp[13] = 0x29;
                    temp[14] = 0xb4;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "703")
                {
                    temp[12] = 0xc3;
                    temp[13] = 0x29;
                    temp[14] = 0xc3;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "712")
                {
                    temp[12] = 0xca;
                    temp[13] = 0x29;
                    temp[14] = 0xca;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "723")
                {
                    temp[12] = 0xd3;
                    temp[13] = 0x29;
                    temp[14] = 0xd3;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "731")
                {
                    temp[12] = 0xd9;
                    temp[13] = 0x29;
                    temp[14] = 0xd9;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "732")
                {
                    temp[12] = 0xda;
                    temp[13] = 0x29;
                    temp[14] = 0xda;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "734")
                {
                    temp[12] = 0xdc;
                    temp[13] = 0x29;
                    temp[14] = 0xdc;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "743")
                {
                    // "743" shares low byte 0xe3 with "343" and differs only in its high byte.
                    temp[12] = 0xe3;
                    temp[13] = 0x29;
                    temp[14] = 0xe3;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "754")
                {
                    temp[12] = 0xec;
                    temp[13] = 0x29;
                    temp[14] = 0xec;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "36")
                {
                    // Entries from "36" on do not continue the ascending order above. Every key
                    // still appears only once, so the first match is the only match, and the order
                    // of the tests does not change the frame.
                    temp[12] = 0x1e;
                    temp[13] = 0x28;
                    temp[14] = 0x1e;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "53")
                {
                    temp[12] = 0x2b;
                    temp[13] = 0x28;
                    temp[14] = 0x2b;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "122")
                {
                    temp[12] = 0x52;
                    temp[13] = 0x28;
                    temp[14] = 0x52;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "145")
                {
                    temp[12] = 0x65;
                    temp[13] = 0x28;
                    temp[14] = 0x65;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "212")
                {
                    temp[12] = 0x8a;
                    temp[13] = 0x28;
                    temp[14] = 0x8a;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "225")
                {
                    temp[12] = 0x95;
                    temp[13] = 0x28;
                    temp[14] = 0x95;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "246")
                {
                    temp[12] = 0xa6;
                    temp[13] = 0x28;
                    temp[14] = 0xa6;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "252")
                {
                    temp[12] = 0xaa;
                    temp[13] = 0x28;
                    temp[14] = 0xaa;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "255")
                {
                    temp[12] = 0xad;
                    temp[13] = 0x28;
                    temp[14] = 0xad;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "266")
                {
                    temp[12] = 0xb6;
                    temp[13] = 0x28;
                    temp[14] = 0xb6;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "274")
                {
                    temp[12] = 0xbc;
                    temp[13] = 0x28;
                    temp[14] = 0xbc;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "325")
                {
                    temp[12] = 0xd5;
                    temp[13] = 0x28;
                    temp[14] = 0xd5;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "332")
                {
                    temp[12] = 0xda;
                    temp[13] = 0x28;
                    temp[14] = 0xda;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "356")
                {
                    temp[12] = 0xee;
                    temp[13] = 0x28;
                    temp[14] = 0xee;
                    temp[15] = 0x28;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "446")
                {
                    // "446" is the first late entry at or above "411", and it takes high byte 0x29
                    // like the rest of that range.
                    temp[12] = 0x26;
                    temp[13] = 0x29;
                    temp[14] = 0x26;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "452")
                {
                    temp[12] = 0x2a;
                    temp[13] = 0x29;
                    temp[14] = 0x2a;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "454")
                {
                    temp[12] = 0x2c;
                    temp[13] = 0x29;
                    temp[14] = 0x2c;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "455")
                {
                    temp[12] = 0x2d;
                    temp[13] = 0x29;
                    temp[14] = 0x2d;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "462")
                {
                    temp[12] = 0x32;
                    temp[13] = 0x29;
                    temp[14] = 0x32;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "523")
                {
                    temp[12] = 0x53;
                    temp[13] = 0x29;
                    temp[14] = 0x53;
                    temp[15] = 0x29;
                }
                else if (dataGridView1[3, 2].Value.ToString() == "526")
                {
                    // The last table key. Any other non-blank text goes on to the numeric
                    // conversion below.
                    temp[12] = 0x56;
                    temp[13] = 0x29;
                    temp[14] = 0x56;
                    temp[15] = 0x29;
                }
                else
                {
                    double hertz = Convert.ToDouble(this.dataGridView1.Rows[2].Cells[3].Value, CultureInfo.InvariantCulture);
                    // Always shows one decimal place, rounding to it, so 254.1 stays "254.1" and
                    // 67 becomes "67.0".
                    String formatted = String.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz);
                    string digits = formatted.Replace(".", "");
                    // Dropping the point multiplies by ten: "254.1" gives 2541 and "67.0" gives
                    // 670. Values too large for int make int.Parse throw OverflowException.
                    int tenths = int.Parse(digits);
                    // 2541 formats as "09ED" and 670 as "029E". X4 sets only a minimum width, so
                    // larger values produce more digits rather than being cut off.
                    string hex = tenths.ToString("X4");
                    // More than four hex digits means the value is above 0xFFFF (above 6553.5) or
                    // negative, since a negative int prints as eight hex digits. In either case
                    // nothing is sent.
                    if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }

                    // The last two characters are the low byte and the first two the high byte, so
                    // "09ED" gives lowHex "ED" and highHex "09".
                    string lowHex = hex.Substring(2, 2);
                    string highHex = hex.Substring(0, 2);
                    // Parsing two hex digits in base 16 always fits a byte, so these conversions
                    // succeed once the length check has passed.
                    byte low = Convert.ToByte(lowHex, 16);
                    byte high = Convert.ToByte(highHex, 16);
                    // Low byte first, matching the table entries, so 254.1 sends 0xED then 0x09.
                    temp[12] = low;
                    temp[13] = high;

                    // The second copy fills bytes 14–15, so both tone slots carry the same value.
                    temp[14] = low;
                    temp[15] = high;
                }
            }
            else
            {
                // A blank tone cell sets all four tone bytes to 0xFF, the same marker used for a
                // blank frequency.
                temp[12] = 0xff;
                temp[13] = 0xff;
                temp[14] = 0xff;
                temp[15] = 0xff;
            }
            // Trailer bytes 16–19 are constant and equal sendChThirteen's 0x00, 0x2F, 0xA0, 0x00
            // whatever the grid holds.
            temp[16] = 0;
            temp[17] = 0x2f;
            temp[18] = 0xa0;
            temp[19] = 0;
            try
            {
                // One Write of the full 20-byte array, reached only after every field is set.
                // SerialPort.Write throws InvalidOperationException when the port is closed.
                this.serialPort1.Write(temp, 0, 20);
            }
            catch (System.Exception)
            {
                // Rethrows the same exception with its stack intact, so a port failure reaches
                // whatever raised this handler.
                throw;
            }
        }
    }
}
