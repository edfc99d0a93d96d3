/*
 * Builds one 20-byte command from the ninth row of dataGridView1 and writes it to serialPort1 when
 * sendChNine runs as an event handler. Bytes 0-3 are a fixed header and bytes 16-19 a fixed
 * trailer. Bytes 4-11 hold the frequency from column index 1, packed as two-digit BCD pairs. Bytes
 * 12-15 hold a two-byte code taken from column index 3. An empty cell fills its section with 0xFF
 * instead. Every section is filled before the single serial write at the end, so one call always
 * sends one complete 20-byte command.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.IO.Ports;
 

namespace QUADATIX
{
    /// <summary>
    /// Main program.
    /// </summary>
    public partial class BIZTALK : Form
    {
        

        /// <summary>
        /// The sender and e arguments are never read, so the method does the same work whatever
        /// raised it. Only row index 8 is read, so each call sends exactly one row. A cell that
        /// cannot be parsed and a write that fails both go on to the caller.
        /// </summary>
        private void sendChNine(object sender, EventArgs e)
        {
            // A new zero-filled array is made on each call, and all 20 of its bytes are assigned
            // below, so no byte can keep a value from an earlier send.
            byte[] B_TXD99 = new byte[20];

            // The header bytes are the same on every call, and nothing below depends on any cell.
            B_TXD99[0] = 0x57;
            B_TXD99[1] = 0x00;
            B_TXD99[2] = 0x90;
            B_TXD99[3] = 0x10;

            // The grid indexer takes the column first, so [1, 8] is the same cell as
            // Rows[8].Cells[1] below. Null and empty text both count as no frequency.
            if (dataGridView1[1, 8].Value != null && dataGridView1[1, 8].Value.ToString() != "")
            {

                //Frequency R
                double frequency = Convert.ToDouble(dataGridView1.Rows[8].Cells[1].Value, CultureInfo.InvariantCulture);
                // Three integer and five decimal digits, dot-separated in any culture, with any
                // further decimals rounded. For example, 462.5625 becomes 462.56250, and once the
                // point is removed it becomes 46256250; 64.55 gives 06455000. A value of 1000 or
                // more, or below zero, has no eight-digit form and stops the write.
                string formatted = String.Format(CultureInfo.InvariantCulture, "{0:000.00000}", frequency);
                string digits = formatted.Replace(".", "");
                if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }

                // Pairs are taken from the end of the digit string backward, so the last pair goes
                // first into the packet. For 46256250 the pairs, in send order, are 50, 62, 25 and
                // 46.
                char[] pair1 = digits.ToCharArray(6, 2);
                char[] pair2 = digits.ToCharArray(4, 2);
                char[] pair3 = digits.ToCharArray(2, 2);
                char[] pair4 = digits.ToCharArray(0, 2);

                // Each pair becomes one packed BCD byte. The first digit goes into the high nibble
                // and the second into the low nibble, and element 2 holds their OR. Elements 0 and
                // 1 are only scratch values. For the pair 50 this gives 0x50 | 0x00 = 0x50.
                byte[] bcd1 = new byte[3];
                // Subtracting 0x30 turns an ASCII digit into its value 0-9, and the masks keep
                // each result inside its own nibble before the OR.
                bcd1[0] = (byte)(((pair1[0] - 0x30) << 4) & 0xf0);
                bcd1[1] = (byte)((pair1[1] - 0x30) & 0x0f);
                bcd1[2] = (byte)(bcd1[0] | bcd1[1]);

                // The same packing is applied to digits 4-5; in the example, 62 becomes 0x62.
                byte[] bcd2 = new byte[3];
                bcd2[0] = (byte)(((pair2[0] - 0x30) << 4) & 0xf0);
                bcd2[1] = (byte)((pair2[1] - 0x30) & 0x0f);
                bcd2[2] = (byte)(bcd2[0] | bcd2[1]);

                // Digits 2-3 are packed the same way; 25 becomes 0x25.
                byte[] bcd3 = new byte[3];
                bcd3[0] = (byte)(((pair3[0] - 0x30) << 4) & 0xf0);
                bcd3[1] = (byte)((pair3[1] - 0x30) & 0x0f);
                bcd3[2] = (byte)(bcd3[0] | bcd3[1]);

                // Digits 0-1 are the most significant pair; 46 becomes 0x46 and is sent last.
                byte[] bcd4 = new byte[3];
                bcd4[0] = (byte)(((pair4[0] - 0x30) << 4) & 0xf0);
                bcd4[1] = (byte)((pair4[1] - 0x30) & 0x0f);
                bcd4[2] = (byte)(bcd4[0] | bcd4[1]);

                // Bytes 4-7 carry the frequency least significant pair first, so 462.5625 is sent
                // as 50 62 25 46.
                B_TXD99[4] = bcd1[2];
                B_TXD99[5] = bcd2[2];
                B_TXD99[6] = bcd3[2];
                B_TXD99[7] = bcd4[2];

                // Bytes 8-11 repeat bytes 4-7 exactly, so both four-byte fields always hold the
                // same frequency.
                B_TXD99[8] = bcd1[2];
                B_TXD99[9] = bcd2[2];
                B_TXD99[10] = bcd3[2];
                B_TXD99[11] = bcd4[2];
            }
            else
            {
                // With no frequency, all eight frequency bytes are 0xFF, a value that two decimal
                // digits never pack to because each nibble from a digit is at most 9.
                B_TXD99[4] = 0xff;
                B_TXD99[5] = 0xff;
                B_TXD99[6] = 0xff;
                B_TXD99[7] = 0xff;

                B_TXD99[8] = 0xff;
                B_TXD99[9] = 0xff;
                B_TXD99[10] = 0xff;
                B_TXD99[11] = 0xff;   
            }

            // Null or empty text in column index 3 of the same row means no code, and bytes 12-15
            // become 0xFF.
            if (dataGridView1[3, 8].Value != null && dataGridView1[3, 8].Value.ToString() != "")
            {
                // The cell text is matched exactly against a fixed list. Each listed string sets a
                // low byte and a high byte of 0x28 or 0x29, written low byte first and then
                // repeated in bytes 14-15. For example, 23 gives 13 28 13 28 and 411 gives 09 29
                // 09 29. Matching is by whole string, so text with spaces or leading zeros does
                // not match and drops to the numeric branch below.
                if (dataGridView1[3, 8].Value.ToString() == "23") { B_TXD99[12] = 0x13; B_TXD99[13] = 0x28; B_TXD99[14] = 0x13; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "25") { B_TXD99[12] = 0x15; B_TXD99[13] = 0x28; B_TXD99[14] = 0x15; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "26") { B_TXD99[12] = 0x16; B_TXD99[13] = 0x28; B_TXD99[14] = 0x16; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "31") { B_TXD99[12] = 0x19; B_TXD99[13] = 0x28; B_TXD99[14] = 0x19; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "32") { B_TXD99[12] = 0x1A; B_TXD99[13] = 0x28; B_TXD99[14] = 0x1A; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "43") { B_TXD99[12] = 0x23; B_TXD99[13] = 0x28; B_TXD99[14] = 0x23; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "47") { B_TXD99[12] = 0x27; B_TXD99[13] = 0x28; B_TXD99[14] = 0x27; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "51") { B_TXD99[12] = 0x29; B_TXD99[13] = 0x28; B_TXD99[14] = 0x29; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "54") { B_TXD99[12] = 0x2C; B_TXD99[13] = 0x28; B_TXD99[14] = 0x2C; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "65") { B_TXD99[12] = 0x35; B_TXD99[13] = 0x28; B_TXD99[14] = 0x35; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "71") { B_TXD99[12] = 0x39; B_TXD99[13] = 0x28; B_TXD99[14] = 0x39; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "72") { B_TXD99[12] = 0x3A; B_TXD99[13] = 0x28; B_TXD99[14] = 0x3A; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "73") { B_TXD99[12] = 0x3B; B_TXD99[13] = 0x28; B_TXD99[14] = 0x3B; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "74") { B_TXD99[12] = 0x3C; B_TXD99[13] = 0x28; B_TXD99[14] = 0x3C; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "114") { B_TXD99[12] = 0x4c; B_TXD99[13] = 0x28; B_TXD99[14] = 0x4C; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "115") { B_TXD99[12] = 0x4d; B_TXD99[13] = 0x28; B_TXD99[14] = 0x4D; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "116") { B_TXD99[12] = 0x4e; B_TXD99[13] = 0x28; B_TXD99[14] = 0x4E; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "125") { B_TXD99[12] = 0x55; B_TXD99[13] = 0x28; B_TXD99[14] = 0x55; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "131") { B_TXD99[12] = 0x59; B_TXD99[13] = 0x28; B_TXD99[14] = 0x59; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "132") { B_TXD99[12] = 0x5A; B_TXD99[13] = 0x28; B_TXD99[14] = 0x5A; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "134") { B_TXD99[12] = 0x5C; B_TXD99[13] = 0x28; B_TXD99[14] = 0x5C; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "143") { B_TXD99[12] = 0x63; B_TXD99[13] = 0x28; B_TXD99[14] = 0x63; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "152") { B_TXD99[12] = 0x6A; B_TXD99[13] = 0x28; B_TXD99[14] = 0x6A; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "155") { B_TXD99[12] = 0x6D; B_TXD99[13] = 0x28; B_TXD99[14] = 0x6D; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "156") { B_TXD99[12] = 0x6E; B_TXD99[13] = 0x28; B_TXD99[14] = 0x6E; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "162") { B_TXD99[12] = 0x72; B_TXD99[13] = 0x28; B_TXD99[14] = 0x72; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "165") { B_TXD99[12] = 0x75; B_TXD99[13] = 0x28; B_TXD99[14] = 0x75; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "172") { B_TXD99[12] = 0x7A; B_TXD99[13] = 0x28; B_TXD99[14] = 0x7A; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "174") { B_TXD99[12] = 0x7C; B_TXD99[13] = 0x28; B_TXD99[14] = 0x7C; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "205") { B_TXD99[12] = 0x85; B_TXD99[13] = 0x28; B_TXD99[14] = 0x85; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "223") { B_TXD99[12] = 0x93; B_TXD99[13] = 0x28; B_TXD99[14] = 0x93; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "226") { B_TXD99[12] = 0x96; B_TXD99[13] = 0x28; B_TXD99[14] = 0x96; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "243") { B_TXD99[12] = 0xA3; B_TXD99[13] = 0x28; B_TXD99[14] = 0xA3; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "244") { B_TXD99[12] = 0xA4; B_TXD99[13] = 0x28; B_TXD99[14] = 0xA4; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "245") { B_TXD99[12] = 0xA5; B_TXD99[13] = 0x28; B_TXD99[14] = 0xA5; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "251") { B_TXD99[12] = 0xA9; B_TXD99[13] = 0x28; B_TXD99[14] = 0xA9; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "261") { B_TXD99[12] = 0xB1; B_TXD99[13] = 0x28; B_TXD99[14] = 0xB1; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "263") { B_TXD99[12] = 0xB3; B_TXD99[13] = 0x28; B_TXD99[14] = 0xB3; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "265") { B_TXD99[12] = 0xB5; B_TXD99[13] = 0x28; B_TXD99[14] = 0xB5; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "271") { B_TXD99[12] = 0xB9; B_TXD99[13] = 0x28; B_TXD99[14] = 0xB9; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "306") { B_TXD99[12] = 0xc6; B_TXD99[13] = 0x28; B_TXD99[14] = 0xc6; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "311") { B_TXD99[12] = 0xc9; B_TXD99[13] = 0x28; B_TXD99[14] = 0xc9; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "315") { B_TXD99[12] = 0xCD; B_TXD99[13] = 0x28; B_TXD99[14] = 0xCD; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "331") { B_TXD99[12] = 0xD9; B_TXD99[13] = 0x28; B_TXD99[14] = 0xD9; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "343") { B_TXD99[12] = 0xE3; B_TXD99[13] = 0x28; B_TXD99[14] = 0xE3; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "346") { B_TXD99[12] = 0xE6; B_TXD99[13] = 0x28; B_TXD99[14] = 0xE6; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "351") { B_TXD99[12] = 0xE9; B_TXD99[13] = 0x28; B_TXD99[14] = 0xE9; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "364") { B_TXD99[12] = 0xF4; B_TXD99[13] = 0x28; B_TXD99[14] = 0xF4; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "365") { B_TXD99[12] = 0xF5; B_TXD99[13] = 0x28; B_TXD99[14] = 0xF5; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "371") { B_TXD99[12] = 0xF9; B_TXD99[13] = 0x28; B_TXD99[14] = 0xF9; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "411") { B_TXD99[12] = 0x09; B_TXD99[13] = 0x29; B_TXD99[14] = 0x09; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "412") { B_TXD99[12] = 0x0A; B_TXD99[13] = 0x29; B_TXD99[14] = 0x0A; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "413") { B_TXD99[12] = 0x0B; B_TXD99[13] = 0x29; B_TXD99[14] = 0x0B; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "423") { B_TXD99[12] = 0x13; B_TXD99[13] = 0x29; B_TXD99[14] = 0x13; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "431") { B_TXD99[12] = 0x19; B_TXD99[13] = 0x29; B_TXD99[14] = 0x19; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "432") { B_TXD99[12] = 0x1A; B_TXD99[13] = 0x29; B_TXD99[14] = 0x1A; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "445") { B_TXD99[12] = 0x25; B_TXD99[13] = 0x29; B_TXD99[14] = 0x25; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "464") { B_TXD99[12] = 0x34; B_TXD99[13] = 0x29; B_TXD99[14] = 0x34; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "465") { B_TXD99[12] = 0x35; B_TXD99[13] = 0x29; B_TXD99[14] = 0x35; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "466") { B_TXD99[12] = 0x36; B_TXD99[13] = 0x29; B_TXD99[14] = 0x36; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "503") { B_TXD99[12] = 0x43; B_TXD99[13] = 0x29; B_TXD99[14] = 0x43; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "506") { B_TXD99[12] = 0x46; B_TXD99[13] = 0x29; B_TXD99[14] = 0x46; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "516") { B_TXD99[12] = 0x4E; B_TXD99[13] = 0x29; B_TXD99[14] = 0x4E; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "532") { B_TXD99[12] = 0x5A; B_TXD99[13] = 0x29; B_TXD99[14] = 0x5A; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "546") { B_TXD99[12] = 0x66; B_TXD99[13] = 0x29; B_TXD99[14] = 0x66; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "565") { B_TXD99[12] = 0x75; B_TXD99[13] = 0x29; B_TXD99[14] = 0x75; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "606") { B_TXD99[12] = 0x86; B_TXD99[13] = 0x29; B_TXD99[14] = 0x86; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "612") { B_TXD99[12] = 0x8A; B_TXD99[13] = 0x29; B_TXD99[14] = 0x8A; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "624") { B_TXD99[12] = 0x94; B_TXD99[13] = 0x29; B_TXD99[14] = 0x94; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "627") { B_TXD99[12] = 0x97; B_TXD99[13] = 0x29; B_TXD99[14] = 0x97; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "631") { B_TXD99[12] = 0x99; B_TXD99[13] = 0x29; B_TXD99[14] = 0x99; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "632") { B_TXD99[12] = 0x9A; B_TXD99[13] = 0x29; B_TXD99[14] = 0x9A; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "654") { B_TXD99[12] = 0xAC; B_TXD99[13] = 0x29; B_TXD99[14] = 0xAC; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "662") { B_TXD99[12] = 0xB2; B_TXD99[13] = 0x29; B_TXD99[14] = 0xB2; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "664") { B_TXD99[12] = 0xB4; B_TXD99[13] = 0x29; B_TXD99[14] = 0xB4; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "703") { B_TXD99[12] = 0xC3; B_TXD99[13] = 0x29; B_TXD99[14] = 0xC3; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "712") { B_TXD99[12] = 0xCA; B_TXD99[13] = 0x29; B_TXD99[14] = 0xCA; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "723") { B_TXD99[12] = 0xD3; B_TXD99[13] = 0x29; B_TXD99[14] = 0xD3; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "731") { B_TXD99[12] = 0xD9; B_TXD99[13] = 0x29; B_TXD99[14] = 0xD9; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "732") { B_TXD99[12] = 0xDA; B_TXD99[13] = 0x29; B_TXD99[14] = 0xDA; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "734") { B_TXD99[12] = 0xDC; B_TXD99[13] = 0x29; B_TXD99[14] = 0xDC; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "743") { B_TXD99[12] = 0xE3; B_TXD99[13] = 0x29; B_TXD99[14] = 0xE3; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "754") { B_TXD99[12] = 0xEC; B_TXD99[13] = 0x29; B_TXD99[14] = 0xEC; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "36") { B_TXD99[12] = 0x1E; B_TXD99[13] = 0x28; B_TXD99[14] = 0x1E; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "53") { B_TXD99[12] = 0x2B; B_TXD99[13] = 0x28; B_TXD99[14] = 0x2B; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "122") { B_TXD99[12] = 0x52; B_TXD99[13] = 0x28; B_TXD99[14] = 0x52; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "145") { B_TXD99[12] = 0x65; B_TXD99[13] = 0x28; B_TXD99[14] = 0x65; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "212") { B_TXD99[12] = 0x8A; B_TXD99[13] = 0x28; B_TXD99[14] = 0x8A; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "225") { B_TXD99[12] = 0x95; B_TXD99[13] = 0x28; B_TXD99[14] = 0x95; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "246") { B_TXD99[12] = 0xA6; B_TXD99[13] = 0x28; B_TXD99[14] = 0xA6; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "252") { B_TXD99[12] = 0xAA; B_TXD99[13] = 0x28; B_TXD99[14] = 0xAA; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "255") { B_TXD99[12] = 0xAD; B_TXD99[13] = 0x28; B_TXD99[14] = 0xAD; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "266") { B_TXD99[12] = 0xB6; B_TXD99[13] = 0x28; B_TXD99[14] = 0xB6; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "274") { B_TXD99[12] = 0xBC; B_TXD99[13] = 0x28; B_TXD99[14] = 0xBC; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "325") { B_TXD99[12] = 0xD5; B_TXD99[13] = 0x28; B_TXD99[14] = 0xD5; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "332") { B_TXD99[12] = 0xDA; B_TXD99[13] = 0x28; B_TXD99[14] = 0xDA; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "356") { B_TXD99[12] = 0xEE; B_TXD99[13] = 0x28; B_TXD99[14] = 0xEE; B_TXD99[15] = 0x28; }
                else if (dataGridView1[3, 8].Value.ToString() == "446") { B_TXD99[12] = 0x26; B_TXD99[13] = 0x29; B_TXD99[14] = 0x26; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "452") { B_TXD99[12] = 0x2A; B_TXD99[13] = 0x29; B_TXD99[14] = 0x2A; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "454") { B_TXD99[12] = 0x2C; B_TXD99[13] = 0x29; B_TXD99[14] = 0x2C; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "455") { B_TXD99[12] = 0x2D; B_TXD99[13] = 0x29; B_TXD99[14] = 0x2D; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "462") { B_TXD99[12] = 0x32; B_TXD99[13] = 0x29; B_TXD99[14] = 0x32; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "523") { B_TXD99[12] = 0x53; B_TXD99[13] = 0x29; B_TXD99[14] = 0x53; B_TXD99[15] = 0x29; }
                else if (dataGridView1[3, 8].Value.ToString() == "526") { B_TXD99[12] = 0x56; B_TXD99[13] = 0x29; B_TXD99[14] = 0x56; B_TXD99[15] = 0x29; }
                else
                {
                    double hertz = Convert.ToDouble(dataGridView1.Rows[8].Cells[3].Value, CultureInfo.InvariantCulture);
                    // The value is rounded to one decimal and the point is then removed, turning
                    // it into tenths: 67 becomes 67.0, then 670.
                    string formatted = String.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz);
                    string digits = formatted.Replace(".", "");
                    int tenths = int.Parse(digits);
                    // The tenths are written as four uppercase hex digits, so 670 is 0x29E and
                    // hex is 029E. A negative value or one above 6553.5 stops the write.
                    string hex = tenths.ToString("X4");
                    if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }
                    // Hex digits 2-3 become the low byte and digits 0-1 the high byte.
                    string lowHex = hex.Substring(2, 2);
                    string highHex = hex.Substring(0, 2);

                    // Both strings are parsed as base 16, so 9E gives 0x9E and 02 gives 0x02.
                    byte low = Convert.ToByte(lowHex, 16);
                    byte high = Convert.ToByte(highHex, 16);

                    // The low byte goes first, then the high byte, in the same order as the listed
                    // codes. So 67 is sent as 9E 02 9E 02.
                    B_TXD99[12] = low;
                    B_TXD99[13] = high;

                    B_TXD99[14] = low; 
                    B_TXD99[15] = high; 
                }
            }
            else
            {
                // With no code, all four code bytes are 0xFF.
                B_TXD99[12] = 0xFF;
                B_TXD99[13] = 0xFF;
                B_TXD99[14] = 0xFF;
                B_TXD99[15] = 0xFF; 
            }

            // Bytes 16-19 are a fixed trailer, written the same on every call whatever the cells
            // hold.
            B_TXD99[16] = 0x00;
            B_TXD99[17] = 0x2F;
            B_TXD99[18] = 0xA0;
            B_TXD99[19] = 0x00;

            // Any exception from the write, such as a port that is not open, goes on to the
            // write sequence, which stops and tells the user.
            try
            {
                // All 20 bytes go out in one Write call. This method never opens the port, so it
                // must already be open.
                serialPort1.Write(B_TXD99, 0, 20);
            }
            catch (Exception)
            {
                throw;
            } 
        }
    }
}
