/*
 * Builds a fixed 20-byte frame from grid row 12 and writes it to serialPort1 in a single call.
 * Bytes 0–3 are a constant header, and bytes 4–11 hold the frequency from column 1 as four packed
 * BCD bytes, written twice. Bytes 12–15 hold the tone from column 3 as a low/high byte pair,
 * written twice, and bytes 16–19 are a constant trailer. A blank cell turns its field into 0xFF
 * bytes instead of failing. Every parse and range check runs before the write, so rejected input
 * sends nothing; sendChThree builds the same layout from row 2.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        /// <summary>
        /// Event-handler signature; sender and e are not read. buffer is a new array on every call,
        /// and each of its 20 bytes is assigned on every path before the write, so nothing carries
        /// over from an earlier press.
        /// </summary>
        private void sendChThirteen(object sender, EventArgs e)
        {
            // Twenty bytes: header 0–3, frequency 4–11, tone 12–15, trailer 16–19. The write at
            // the end sends exactly this length.
            byte[] buffer = new byte[20];
            // 'W' is byte 87, the same value sendChThree writes as a decimal literal.
            buffer[0] = (byte)'W';
            buffer[1] = 0x00;
            // Byte 2 is 0xD0 here and 0x30 in sendChThree. It is the only header byte that differs
            // between the two senders; bytes 0, 1 and 3 match.
            buffer[2] = 0xD0;
            buffer[3] = 0x10;

            // The DataGridView indexer takes the column first, so this is column 1 of row 12, the
            // same cell read below as Rows[12].Cells[1]. The || short-circuits, so ToString is
            // never called on a null value. A cell holding only spaces passes this test and then
            // fails in the conversion.
            if (!(dataGridView1[1, 12].Value == null || dataGridView1[1, 12].Value.ToString() == string.Empty))
            {
                // Parsing uses the invariant culture, so a period is the decimal separator
                // whatever the user's locale is; text that is not a number throws FormatException
                // before any byte is sent.
                var frequency = Convert.ToDouble(dataGridView1.Rows[12].Cells[1].Value, CultureInfo.InvariantCulture);
                // Pads to three integer digits and rounds to five decimals. 146.52 becomes
                // "146.52000" and 7.5 becomes "007.50000", so any finite value from 0 up to
                // 999.99999 gives exactly eight digits once the point is removed.
                string formatted = string.Format(CultureInfo.InvariantCulture, "{0:000.00000}", frequency);
                string digits = formatted.Replace(".", "");
                // Values that round to 1000 or more, and negatives, throw here because they leave
                // more than eight characters. The minus sign stays in the string: -1.5 gives
                // "-001.50000", then "-00150000".
                if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }
                // Pairs are taken from the right end of the digit string. For "14652000", pair1 is
                // "00", pair2 is "20", pair3 is "65" and pair4 is "14", so the least significant
                // pair goes first in the frame.
                char[] pair1 = digits.ToCharArray(6, 2);
                char[] pair2 = digits.ToCharArray(4, 2);
                char[] pair3 = digits.ToCharArray(2, 2);
                char[] pair4 = digits.ToCharArray(0, 2);

                byte[] bcd1 = new byte[3];
                // Subtraction binds tighter than the shift in C#, so this computes (digit - '0')
                // << 4. It matches the fully parenthesized form in sendChThree and puts the first
                // digit in the high nibble; for example, '6' gives 0x60.
                bcd1[0] = (byte)((pair1[0] - '0' << 4) & 0xf0);
                bcd1[1] = (byte)(pair1[1] - '0' & 0x0f);
                // OR-ing the two nibbles packs the pair into one BCD byte. '6' and '5' give 0x65,
                // so the hex spelling of each byte reads as the two decimal digits.
                bcd1[2] = (byte)(bcd1[0] | bcd1[1]);

                // The same packing is used for the other three pairs. Only element 2 of each
                // three-byte array goes into the frame; elements 0 and 1 hold the separate
                // nibbles.
                byte[] bcd2 = new byte[3];
                bcd2[0] = (byte)((pair2[0] - '0' << 4) & 0xf0);
                bcd2[1] = (byte)(pair2[1] - '0' & 0x0f);
                bcd2[2] = (byte)(bcd2[0] | bcd2[1]);

                byte[] bcd3 = new byte[3];
                bcd3[0] = (byte)((pair3[0] - '0' << 4) & 0xf0);
                bcd3[1] = (byte)(pair3[1] - '0' & 0x0f);
                bcd3[2] = (byte)(bcd3[0] | bcd3[1]);

                byte[] bcd4 = new byte[3];
                bcd4[0] = (byte)((pair4[0] - '0' << 4) & 0xf0);
                bcd4[1] = (byte)(pair4[1] - '0' & 0x0f);
                bcd4[2] = (byte)(bcd4[0] | bcd4[1]);

                // For 146.52 the frequency field becomes 0x00, 0x20, 0x65, 0x14.
                buffer[4] = bcd1[2];
                buffer[5] = bcd2[2];
                buffer[6] = bcd3[2];
                buffer[7] = bcd4[2];

                // Bytes 8–11 repeat the same four bytes from the same arrays, so on this path both
                // frequency slots always carry an identical value.
                buffer[8] = bcd1[2];
                buffer[9] = bcd2[2];
                buffer[10] = bcd3[2];
                buffer[11] = bcd4[2];
            }
            else
            {
                //No input data.
                buffer[4] = 0xff;
                // Each nibble of 0xFF is above 9, so no digit pair can pack to this byte. That
                // makes the blank-cell marker distinct from any encoded frequency.
                buffer[5] = 0xff;
                buffer[6] = 0xff;
                buffer[7] = 0xff;

                // The second frequency slot gets the same fill, keeping the two halves identical,
                // as they are on the filled path.
                buffer[8] = 0xff;
                buffer[9] = 0xff;
                buffer[10] = 0xff;
                buffer[11] = 0xff;
            }

            // Column 3 of row 12 holds the tone and gets the same null/empty test; a blank cell
            // leads to 0xFF in bytes 12–15.
            if (!(dataGridView1[3, 12].Value == null || dataGridView1[3, 12].Value.ToString() == string.Empty))
            {
                // Matching is exact string equality on the cell text, so "23" hits the table while
                // "023", " 23" or "23.0" fall through to the numeric conversion at the end. Each
                // entry writes a low byte and then a high byte, which is 0x28 for keys up to "371"
                // and 0x29 for keys from "411" up. It then repeats the pair in bytes 14–15. Every
                // key appears once, so the order of the tests does not change the result.
                if (dataGridView1[3, 12].Value.ToString() == "23") { buffer[12] = 0x13; buffer[13] = 0x28; buffer[14] = 0x13; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "25") { buffer[12] = 0x15; buffer[13] = 0x28; buffer[14] = 0x15; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "26") { buffer[12] = 0x16; buffer[13] = 0x28; buffer[14] = 0x16; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "31") { buffer[12] = 0x19; buffer[13] = 0x28; buffer[14] = 0x19; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "32") { buffer[12] = 0x1A; buffer[13] = 0x28; buffer[14] = 0x1A; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "43") { buffer[12] = 0x23; buffer[13] = 0x28; buffer[14] = 0x23; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "47") { buffer[12] = 0x27; buffer[13] = 0x28; buffer[14] = 0x27; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "51") { buffer[12] = 0x29; buffer[13] = 0x28; buffer[14] = 0x29; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "54") { buffer[12] = 0x2C; buffer[13] = 0x28; buffer[14] = 0x2C; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "65") { buffer[12] = 0x35; buffer[13] = 0x28; buffer[14] = 0x35; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "71") { buffer[12] = 0x39; buffer[13] = 0x28; buffer[14] = 0x39; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "72") { buffer[12] = 0x3A; buffer[13] = 0x28; buffer[14] = 0x3A; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "73") { buffer[12] = 0x3B; buffer[13] = 0x28; buffer[14] = 0x3B; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "74") { buffer[12] = 0x3C; buffer[13] = 0x28; buffer[14] = 0x3C; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "114") { buffer[12] = 0x4C; buffer[13] = 0x28; buffer[14] = 0x4C; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "115") { buffer[12] = 0x4D; buffer[13] = 0x28; buffer[14] = 0x4D; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "116") { buffer[12] = 0x4E; buffer[13] = 0x28; buffer[14] = 0x4E; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "125") { buffer[12] = 0x55; buffer[13] = 0x28; buffer[14] = 0x55; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "131") { buffer[12] = 0x59; buffer[13] = 0x28; buffer[14] = 0x59; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "132") { buffer[12] = 0x5A; buffer[13] = 0x28; buffer[14] = 0x5A; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "134") { buffer[12] = 0x5C; buffer[13] = 0x28; buffer[14] = 0x5C; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "143") { buffer[12] = 0x63; buffer[13] = 0x28; buffer[14] = 0x63; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "152") { buffer[12] = 0x6A; buffer[13] = 0x28; buffer[14] = 0x6A; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "155") { buffer[12] = 0x6D; buffer[13] = 0x28; buffer[14] = 0x6D; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "156") { buffer[12] = 0x6E; buffer[13] = 0x28; buffer[14] = 0x6E; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "162") { buffer[12] = 0x72; buffer[13] = 0x28; buffer[14] = 0x72; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "165") { buffer[12] = 0x75; buffer[13] = 0x28; buffer[14] = 0x75; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "172") { buffer[12] = 0x7A; buffer[13] = 0x28; buffer[14] = 0x7A; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "174") { buffer[12] = 0x7C; buffer[13] = 0x28; buffer[14] = 0x7C; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "205") { buffer[12] = 0x85; buffer[13] = 0x28; buffer[14] = 0x85; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "223") { buffer[12] = 0x93; buffer[13] = 0x28; buffer[14] = 0x93; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "226") { buffer[12] = 0x96; buffer[13] = 0x28; buffer[14] = 0x96; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "243") { buffer[12] = 0xA3; buffer[13] = 0x28; buffer[14] = 0xA3; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "244") { buffer[12] = 0xA4; buffer[13] = 0x28; buffer[14] = 0xA4; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "245") { buffer[12] = 0xA5; buffer[13] = 0x28; buffer[14] = 0xA5; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "251") { buffer[12] = 0xA9; buffer[13] = 0x28; buffer[14] = 0xA9; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "261") { buffer[12] = 0xB1; buffer[13] = 0x28; buffer[14] = 0xB1; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "263") { buffer[12] = 0xB3; buffer[13] = 0x28; buffer[14] = 0xB3; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "265") { buffer[12] = 0xB5; buffer[13] = 0x28; buffer[14] = 0xB5; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "271") { buffer[12] = 0xB9; buffer[13] = 0x28; buffer[14] = 0xB9; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "306") { buffer[12] = 0xC6; buffer[13] = 0x28; buffer[14] = 0xC6; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "311") { buffer[12] = 0xC9; buffer[13] = 0x28; buffer[14] = 0xC9; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "315") { buffer[12] = 0xCD; buffer[13] = 0x28; buffer[14] = 0xCD; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "331") { buffer[12] = 0xD9; buffer[13] = 0x28; buffer[14] = 0xD9; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "343") { buffer[12] = 0xE3; buffer[13] = 0x28; buffer[14] = 0xE3; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "346") { buffer[12] = 0xE6; buffer[13] = 0x28; buffer[14] = 0xE6; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "351") { buffer[12] = 0xE9; buffer[13] = 0x28; buffer[14] = 0xE9; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "364") { buffer[12] = 0xF4; buffer[13] = 0x28; buffer[14] = 0xF4; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "365") { buffer[12] = 0xF5; buffer[13] = 0x28; buffer[14] = 0xF5; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "371") { buffer[12] = 0xF9; buffer[13] = 0x28; buffer[14] = 0xF9; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "411") { buffer[12] = 0x09; buffer[13] = 0x29; buffer[14] = 0x09; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "412") { buffer[12] = 0x0A; buffer[13] = 0x29; buffer[14] = 0x0A; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "413") { buffer[12] = 0x0B; buffer[13] = 0x29; buffer[14] = 0x0B; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "423") { buffer[12] = 0x13; buffer[13] = 0x29; buffer[14] = 0x13; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "431") { buffer[12] = 0x19; buffer[13] = 0x29; buffer[14] = 0x19; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "432") { buffer[12] = 0x1A; buffer[13] = 0x29; buffer[14] = 0x1A; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "445") { buffer[12] = 0x25; buffer[13] = 0x29; buffer[14] = 0x25; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "464") { buffer[12] = 0x34; buffer[13] = 0x29; buffer[14] = 0x34; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "465") { buffer[12] = 0x35; buffer[13] = 0x29; buffer[14] = 0x35; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "466") { buffer[12] = 0x36; buffer[13] = 0x29; buffer[14] = 0x36; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "503") { buffer[12] = 0x43; buffer[13] = 0x29; buffer[14] = 0x43; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "506") { buffer[12] = 0x46; buffer[13] = 0x29; buffer[14] = 0x46; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "516") { buffer[12] = 0x4E; buffer[13] = 0x29; buffer[14] = 0x4E; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "532") { buffer[12] = 0x5A; buffer[13] = 0x29; buffer[14] = 0x5A; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "546") { buffer[12] = 0x66; buffer[13] = 0x29; buffer[14] = 0x66; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "565") { buffer[12] = 0x75; buffer[13] = 0x29; buffer[14] = 0x75; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "606") { buffer[12] = 0x86; buffer[13] = 0x29; buffer[14] = 0x86; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "612") { buffer[12] = 0x8A; buffer[13] = 0x29; buffer[14] = 0x8A; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "624") { buffer[12] = 0x94; buffer[13] = 0x29; buffer[14] = 0x94; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "627") { buffer[12] = 0x97; buffer[13] = 0x29; buffer[14] = 0x97; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "631") { buffer[12] = 0x99; buffer[13] = 0x29; buffer[14] = 0x99; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "632") { buffer[12] = 0x9A; buffer[13] = 0x29; buffer[14] = 0x9A; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "654") { buffer[12] = 0xAC; buffer[13] = 0x29; buffer[14] = 0xAC; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "662") { buffer[12] = 0xB2; buffer[13] = 0x29; buffer[14] = 0xB2; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "664") { buffer[12] = 0xB4; buffer[13] = 0x29; buffer[14] = 0xB4; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "703") { buffer[12] = 0xC3; buffer[13] = 0x29; buffer[14] = 0xC3; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "712") { buffer[12] = 0xCA; buffer[13] = 0x29; buffer[14] = 0xCA; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "723") { buffer[12] = 0xD3; buffer[13] = 0x29; buffer[14] = 0xD3; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "731") { buffer[12] = 0xD9; buffer[13] = 0x29; buffer[14] = 0xD9; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "732") { buffer[12] = 0xDA; buffer[13] = 0x29; buffer[14] = 0xDA; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "734") { buffer[12] = 0xDC; buffer[13] = 0x29; buffer[14] = 0xDC; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "743") { buffer[12] = 0xE3; buffer[13] = 0x29; buffer[14] = 0xE3; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "754") { buffer[12] = 0xEC; buffer[13] = 0x29; buffer[14] = 0xEC; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "36") { buffer[12] = 0x1E; buffer[13] = 0x28; buffer[14] = 0x1E; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "53") { buffer[12] = 0x2B; buffer[13] = 0x28; buffer[14] = 0x2B; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "122") { buffer[12] = 0x52; buffer[13] = 0x28; buffer[14] = 0x52; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "145") { buffer[12] = 0x65; buffer[13] = 0x28; buffer[14] = 0x65; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "212") { buffer[12] = 0x8A; buffer[13] = 0x28; buffer[14] = 0x8A; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "225") { buffer[12] = 0x95; buffer[13] = 0x28; buffer[14] = 0x95; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "246") { buffer[12] = 0xA6; buffer[13] = 0x28; buffer[14] = 0xA6; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "252") { buffer[12] = 0xAA; buffer[13] = 0x28; buffer[14] = 0xAA; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "255") { buffer[12] = 0xAD; buffer[13] = 0x28; buffer[14] = 0xAD; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "266") { buffer[12] = 0xB6; buffer[13] = 0x28; buffer[14] = 0xB6; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "274") { buffer[12] = 0xBC; buffer[13] = 0x28; buffer[14] = 0xBC; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "325") { buffer[12] = 0xD5; buffer[13] = 0x28; buffer[14] = 0xD5; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "332") { buffer[12] = 0xDA; buffer[13] = 0x28; buffer[14] = 0xDA; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "356") { buffer[12] = 0xEE; buffer[13] = 0x28; buffer[14] = 0xEE; buffer[15] = 0x28; }
                else if (dataGridView1[3, 12].Value.ToString() == "446") { buffer[12] = 0x26; buffer[13] = 0x29; buffer[14] = 0x26; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "452") { buffer[12] = 0x2A; buffer[13] = 0x29; buffer[14] = 0x2A; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "454") { buffer[12] = 0x2C; buffer[13] = 0x29; buffer[14] = 0x2C; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "455") { buffer[12] = 0x2D; buffer[13] = 0x29; buffer[14] = 0x2D; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "462") { buffer[12] = 0x32; buffer[13] = 0x29; buffer[14] = 0x32; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "523") { buffer[12] = 0x53; buffer[13] = 0x29; buffer[14] = 0x53; buffer[15] = 0x29; }
                else if (dataGridView1[3, 12].Value.ToString() == "526") { buffer[12] = 0x56; buffer[13] = 0x29; buffer[14] = 0x56; buffer[15] = 0x29; }
                else
                {
                    // Reached only when the text matches no table key. Non-numeric text throws
                    // FormatException here, so nothing is sent.
                    var hertz = Convert.ToDouble(dataGridView1.Rows[12].Cells[3].Value.ToString(), CultureInfo.InvariantCulture);
                    // Rounds to one decimal place and always shows that decimal, so 88.5 gives
                    // "88.5" and 100 gives "100.0".
                    string formatted = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz);
                    string digits = formatted.Replace(".", "");
                    // Removing the point scales by ten: "88.5" becomes 885 and "100.0" becomes
                    // 1000. A negative value parses to a negative int. A value too large for int
                    // makes int.Parse throw OverflowException.
                    int tenths = int.Parse(digits);
                    // X4 sets a minimum width of four uppercase hex digits and never truncates.
                    // 885 gives "0375" and 1000 gives "03E8", but 65536 gives "10000", and a
                    // negative int prints as eight digits.
                    string hex = tenths.ToString("X4");
                    // Rejects any hex string longer than four digits. This covers tones above
                    // 6553.5 and every negative value, so only 0 to 0xFFFF reaches the frame.
                    if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }
                    // Characters 2–3 are the low byte and 0–1 the high byte, so "0375" splits into
                    // 0x75 and 0x03.
                    string lowHex = hex.Substring(2, 2);
                    string highHex = hex.Substring(0, 2);

                    byte low = Convert.ToByte(lowHex, 16);
                    byte high = Convert.ToByte(highHex, 16);

                    // The low byte goes first, then a second copy in bytes 14–15. This is the same
                    // order the table entries use, so 88.5 sends 0x75, 0x03, 0x75, 0x03.
                    buffer[12] = low;
                    buffer[13] = high;
                    buffer[14] = low;
                    buffer[15] = high;
                }
            }
            else
            {
                //No input data (Default)
                buffer[12] = 0xff;
                buffer[13] = 0xff;
                buffer[14] = 0xff;
                buffer[15] = 0xff;
            }

            // A fixed trailer, byte for byte the same as sendChThree's, written the same way
            // whatever the grid holds.
            buffer[16] = 0x00;
            buffer[17] = 0x2F;
            buffer[18] = 0xA0;
            buffer[19] = 0x00;

            try
            {
                // Sends all 20 bytes in one call after the frame is complete. SerialPort.Write
                // throws InvalidOperationException if the port is not open.
                serialPort1.Write(buffer, 0, 20);
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its original stack trace, so a port
                // error reaches whatever raised this handler unchanged.
                throw;
            }
        }
    }
}
