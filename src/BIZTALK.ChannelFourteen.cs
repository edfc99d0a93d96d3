/*
 * Builds one fixed 20-byte frame from the grid row at index 13 (the fourteenth row) and writes it
 * to serialPort1 each time the handler fires. Column 1 becomes four packed-decimal bytes. Column 3
 * becomes a low/high byte pair: it is either picked from a long list of exact text codes or, for
 * any other text, computed from the number in tenths. Each field is written twice and framed by a
 * constant four-byte header and a constant four-byte trailer. The only shared state is
 * dataGridView1, read at the moment of the call, and serialPort1, which has to be open already for
 * the bytes to go out.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        /// <summary>
        /// Has the event-handler signature, but sender and e are never read, so any caller gets the
        /// same frame from the current grid contents. A new array is built on every call, and every
        /// one of its 20 positions is assigned: 0-3 header, 4-11 frequency (four bytes twice), 12-15
        /// code (two bytes twice), 16-19 trailer. Parsing errors in either cell are not caught, so
        /// they leave the method before the write and no frame is sent for that call.
        /// </summary>
        private void sendChFourteen(object sender, EventArgs e)
        {
            Byte[] thirdData = new Byte[20];
            // The first four bytes are constants set before either field is looked at, so they
            // never depend on what is in the grid.
            thirdData[0] = 0x57;
            thirdData[1] = 0;
            thirdData[2] = 0xE0;
            thirdData[3] = 0x10;
            // frequency
            if (dataGridView1[1, 13].Value != null && dataGridView1[1, 13].Value.ToString() != string.Empty)
            {

                double frequency = Convert.ToDouble(dataGridView1.Rows[13].Cells[1].Value, CultureInfo.InvariantCulture);
                // Formats the value with three integer digits and exactly five decimals, rounding
                // if needed: 123.45678 stays "123.45678", 100.000004 becomes "100.00000" and 64.55
                // becomes "064.55000". The invariant culture always gives a dot as separator, which
                // the next line strips.
                string formatted = String.Format(CultureInfo.InvariantCulture, "{0:000.00000}", frequency);

                // Removing the point leaves only digits, e.g. "123.45678" becomes "12345678". The
                // next lines read character indices 0 through 7. A value of 1000 or more, or below
                // zero, has no eight-digit form, so it stops the write with a message instead.
                string digits = formatted.Replace(".", "");
                if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }

                // The pairs are taken from the right-hand end first: pair1 gets characters 6-7 and pair4
                // gets 0-1, so the packed bytes come out least significant pair first. For
                // "12345678" the arrays hold pair1 '7','8', pair2 '5','6', pair3 '3','4' and
                // pair4 '1','2'.
                char[] pair1 = digits.ToCharArray(6, 2);
                char[] pair2 = digits.ToCharArray(4, 2);
                char[] pair3 = digits.ToCharArray(2, 2);
                char[] pair4 = digits.ToCharArray(0, 2);

                // Each pair becomes one packed-decimal byte. Subtracting 48, the character code of
                // '0', turns a digit character into its value. The first digit goes into the high
                // nibble and the second into the low nibble, and index 2 holds their OR. For
                // '7','8': 7 << 4 = 0x70, 8 & 0xF = 0x08, combined 0x78. Indices 0 and 1 are only
                // intermediate values.
                Byte[] bcd1 = new Byte[3];
                // The shift is applied before the mask, because << binds tighter than &, so 0xf0
                // keeps the digit confined to the high nibble.
                bcd1[0] = (Byte)((pair1[0] - 48) << 4 & 0xf0);
                // Masking with 0xf keeps only the low nibble, so the second digit cannot overlap
                // the first digit's bits when the two are ORed.
                bcd1[1] = (Byte)((pair1[1] - 48) & 0xf);
                bcd1[2] = (Byte)(bcd1[0] | bcd1[1]);

                Byte[] bcd2 = new Byte[3];
                bcd2[0] = (Byte)((pair2[0] - 48) << 4 & 0xf0);
                bcd2[1] = (Byte)((pair2[1] - 48) & 0xf);
                bcd2[2] = (Byte)(bcd2[0] | bcd2[1]);

                Byte[] bcd3 = new Byte[3];
                bcd3[0] = (Byte)((pair3[0] - 48) << 4 & 0xf0);
                bcd3[1] = (Byte)((pair3[1] - 48) & 0xf);
                bcd3[2] = (Byte)(bcd3[0] | bcd3[1]);

                // bcd4 holds the two leftmost digits, the most significant part of the value, and it
                // is placed last in the field below.
                Byte[] bcd4 = new Byte[3];
                bcd4[0] = (Byte)((pair4[0] - 48) << 4 & 0xf0);
                bcd4[1] = (Byte)((pair4[1] - 48) & 0xf);
                bcd4[2] = (Byte)(bcd4[0] | bcd4[1]);

                // Bytes 4-7 receive the pairs least significant first. For 123.45678 they are
                // 0x78, 0x56, 0x34, 0x12. Since every nibble comes from a decimal digit, no byte
                // here can exceed 0x99.
                thirdData[4] = bcd1[2];
                thirdData[5] = bcd2[2];
                thirdData[6] = bcd3[2];
                thirdData[7] = bcd4[2];

                // Bytes 8-11 repeat the same four bytes in the same order, so the two copies of
                // the frequency field always agree.
                thirdData[8] = bcd1[2];
                thirdData[9] = bcd2[2];
                thirdData[10] = bcd3[2];
                thirdData[11] = bcd4[2];
            }
            else
            {
                // This branch runs when column 1 is null or its text is empty. The null test comes
                // first with &&, so ToString is never called on a null cell. All eight frequency
                // bytes become 0xFF, which the packing above can never produce because packed
                // digits stop at 0x99, so an empty field cannot be mistaken for a real value.
                thirdData[4] = 0xFF;
                thirdData[5] = 0xFF;
                thirdData[6] = 0xFF;
                thirdData[7] = 0xFF;
                thirdData[8] = 0xFF;
                thirdData[9] = 0xFF;
                thirdData[10] = 0xFF;
                thirdData[11] = 0xFF;
            }

            // tone
            if (dataGridView1[3, 13].Value != null && dataGridView1[3, 13].Value.ToString() != string.Empty)
            {
                // Column 3 is compared as exact text against each code in turn, and the first
                // equal string decides the bytes. Matching uses the ToString output, so "023" or
                // "23.0" match no entry and fall through to the numeric conversion at the end.
                // Every listed branch has the same shape: a low byte at 12, 0x28 or 0x29 as the
                // high byte at 13, and the same pair again at 14-15.
                if (dataGridView1[3, 13].Value.ToString() == "23")
                {
                    // Worked case: text "23" makes bytes 12-15 equal 0x13, 0x28, 0x13, 0x28.
                    thirdData[12] = 0x13;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x13;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "25")
                {
                    thirdData[12] = 0x15;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x15;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "26")
                {
                    thirdData[12] = 0x16;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x16;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "31")
                {
                    thirdData[12] = 0x19;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x19;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "32")
                {
                    thirdData[12] = 0x1A;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x1A;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "43")
                {
                    thirdData[12] = 0x23;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x23;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "47")
                {
                    thirdData[12] = 0x27;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x27;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "51")
                {
                    thirdData[12] = 0x29;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x29;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "54")
                {
                    thirdData[12] = 0x2c;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x2c;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "65")
                {
                    thirdData[12] = 0x35;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x35;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "71")
                {
                    thirdData[12] = 0x39;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x39;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "72")
                {
                    thirdData[12] = 0x3A;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x3A;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "73")
                {
                    thirdData[12] = 0x3B;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x3B;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "74")
                {
                    thirdData[12] = 0x3c;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x3c;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "114")
                {
                    // Three-digit codes keep the 0x28 high byte through "371". For example, "114"
                    // gives 0x4c, 0x28, 0x4c, 0x28.
                    thirdData[12] = 0x4c;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x4c;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "115")
                {
                    thirdData[12] = 0x4d;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x4d;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "116")
                {
                    thirdData[12] = 0x4e;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x4e;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "125")
                {
                    thirdData[12] = 0x55;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x55;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "131")
                {
                    thirdData[12] = 0x59;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x59;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "132")
                {
                    thirdData[12] = 0x5a;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x5a;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "134")
                {
                    thirdData[12] = 0x5c;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x5c;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "143")
                {
                    thirdData[12] = 0x63;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x63;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "152")
                {
                    thirdData[12] = 0x6a;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x6a;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "155")
                {
                    thirdData[12] = 0x6d;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x6d;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "156")
                {
                    thirdData[12] = 0x6e;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x6e;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "162")
                {
                    thirdData[12] = 0x72;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x72;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "165")
                {
                    thirdData[12] = 0x75;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x75;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "172")
                {
                    thirdData[12] = 0x7a;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x7a;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "174")
                {
                    thirdData[12] = 0x7c;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x7c;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "205")
                {
                    thirdData[12] = 0x85;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x85;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "223")
                {
                    thirdData[12] = 0x93;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x93;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "226")
                {
                    thirdData[12] = 0x96;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x96;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "243")
                {
                    thirdData[12] = 0xa3;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xa3;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "244")
                {
                    thirdData[12] = 0xa4;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xa4;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "245")
                {
                    thirdData[12] = 0xa5;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xa5;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "251")
                {
                    thirdData[12] = 0xa9;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xa9;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "261")
                {
                    thirdData[12] = 0xb1;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xb1;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "263")
                {
                    thirdData[12] = 0xb3;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xb3;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "265")
                {
                    thirdData[12] = 0xb5;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xb5;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "271")
                {
                    thirdData[12] = 0xb9;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xb9;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "306")
                {
                    thirdData[12] = 0xc6;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xc6;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "311")
                {
                    thirdData[12] = 0xc9;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xc9;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "315")
                {
                    thirdData[12] = 0xcd;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xcd;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "331")
                {
                    thirdData[12] = 0xd9;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xd9;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "343")
                {
                    thirdData[12] = 0xE3;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xE3;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "346")
                {
                    thirdData[12] = 0xE6;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xE6;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "351")
                {
                    thirdData[12] = 0xE9;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xE9;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "364")
                {
                    thirdData[12] = 0xf4;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xf4;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "365")
                {
                    thirdData[12] = 0xf5;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xf5;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "371")
                {
                    thirdData[12] = 0xf9;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xf9;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "411")
                {
                    // From "411" on, the high byte is 0x29 instead of 0x28. This lets low bytes
                    // already used above come back without producing the same pair: "23" sends
                    // 0x13 0x28, while "423" sends 0x13 0x29.
                    thirdData[12] = 0x09;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x09;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "412")
                {
                    thirdData[12] = 0x0a;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x0a;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "413")
                {
                    thirdData[12] = 0x0b;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x0b;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "423")
                {
                    // Same low byte as "23" and different high byte, so the two codes stay
                    // distinguishable only through byte 13.
                    thirdData[12] = 0x13;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x13;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "431")
                {
                    thirdData[12] = 0x19;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x19;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "432")
                {
                    thirdData[12] = 0x1a;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x1a;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "445")
                {
                    thirdData[12] = 0x25;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x25;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "464")
                {
                    thirdData[12] = 0x34;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x34;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "465")
                {
                    thirdData[12] = 0x35;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x35;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "466")
                {
                    thirdData[12] = 0x36;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x36;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "503")
                {
                    thirdData[12] = 0x43;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x43;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "506")
                {
                    thirdData[12] = 0x46;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x46;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "516")
                {
                    thirdData[12] = 0x4e;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x4e;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "532")
                {
                    thirdData[12] = 0x5a;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x5a;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "546")
                {
                    thirdData[12] = 0x66;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x66;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "565")
                {
                    thirdData[12] = 0x75;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x75;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "606")
                {
                    thirdData[12] = 0x86;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x86;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "612")
                {
                    thirdData[12] = 0x8a;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x8a;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "624")
                {
                    thirdData[12] = 0x94;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x94;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "627")
                {
                    thirdData[12] = 0x97;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x97;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "631")
                {
                    thirdData[12] = 0x99;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x99;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "632")
                {
                    thirdData[12] = 0x9a;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x9a;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "654")
                {
                    thirdData[12] = 0xac;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0xac;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "662")
                {
                    thirdData[12] = 0xb2;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0xb2;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "664")
                {
                    thirdData[12] = 0xb4;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0xb4;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "703")
                {
                    thirdData[12] = 0xc3;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0xc3;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "712")
                {
                    thirdData[12] = 0xca;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0xca;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "723")
                {
                    thirdData[12] = 0xd3;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0xd3;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "731")
                {
                    thirdData[12] = 0xd9;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0xd9;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "732")
                {
                    thirdData[12] = 0xda;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0xda;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "734")
                {
                    thirdData[12] = 0xdc;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0xdc;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "743")
                {
                    thirdData[12] = 0xe3;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0xe3;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "754")
                {
                    // "754" ends the ascending 0x29 run. The chain then goes on with further codes
                    // that were not listed earlier.
                    thirdData[12] = 0xec;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0xec;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "36")
                {
                    // From "36" onward the codes are no longer in ascending order, and the high
                    // byte goes back to 0x28. No code text appears twice in the chain, so a
                    // branch's position has no effect on which one runs.
                    thirdData[12] = 0x1e;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x1e;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "53")
                {
                    thirdData[12] = 0x2b;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x2b;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "122")
                {
                    thirdData[12] = 0x52;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x52;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "145")
                {
                    thirdData[12] = 0x65;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x65;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "212")
                {
                    // "212" shares low byte 0x8a with "612" but has high byte 0x28 where "612" has
                    // 0x29.
                    thirdData[12] = 0x8a;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x8a;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "225")
                {
                    thirdData[12] = 0x95;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0x95;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "246")
                {
                    thirdData[12] = 0xA6;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xA6;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "252")
                {
                    // 0xaa and 0xAA are the same value, because the case of hex digits in a
                    // literal does not matter, so both copies of the pair agree.
                    thirdData[12] = 0xaa;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xAA;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "255")
                {
                    thirdData[12] = 0xad;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xad;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "266")
                {
                    thirdData[12] = 0xb6;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xb6;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "274")
                {
                    thirdData[12] = 0xbc;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xbc;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "325")
                {
                    thirdData[12] = 0xd5;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xd5;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "332")
                {
                    // "332" gives 0xda, 0x28, while "732" above gives 0xda, 0x29.
                    thirdData[12] = 0xda;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xda;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "356")
                {
                    thirdData[12] = 0xee;
                    thirdData[13] = 0x28;
                    thirdData[14] = 0xee;
                    thirdData[15] = 0x28;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "446")
                {
                    // From "446" the high byte is 0x29 again, up to the last listed code, "526".
                    thirdData[12] = 0x26;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x26;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "452")
                {
                    thirdData[12] = 0x2a;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x2a;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "454")
                {
                    thirdData[12] = 0x2c;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x2c;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "455")
                {
                    thirdData[12] = 0x2d;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x2d;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "462")
                {
                    thirdData[12] = 0x32;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x32;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "523")
                {
                    thirdData[12] = 0x53;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x53;
                    thirdData[15] = 0x29;
                }
                else if (dataGridView1[3, 13].Value.ToString() == "526")
                {
                    thirdData[12] = 0x56;
                    thirdData[13] = 0x29;
                    thirdData[14] = 0x56;
                    thirdData[15] = 0x29;
                }
                else
                {
                    //convert numbers and convert to hex
                    double hertz = Convert.ToDouble(dataGridView1.Rows[13].Cells[3].Value, CultureInfo.InvariantCulture);
                    string formatted = String.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz);
                    // Dropping the point gives the value in tenths as a digit string: "25.3"
                    // becomes "253" and "24.0" becomes "240".
                    string digits = formatted.Replace(".", "");
                    // The tenths string is turned into an integer, e.g. 253, ready for hex
                    // formatting.
                    int tenths = int.Parse(digits);
                    // Formats as four upper-case hex digits, zero-padded: 253 becomes "00FD" and
                    // 240 becomes "00F0". That holds for tenths 0 to 65535, that is values 0.0 to
                    // 6553.5; a negative or larger value stops the write with a message.
                    string hex = tenths.ToString("X4");
                    if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }
                    //get order of hex and length and convert first two then second two
                    string lowHex = hex.Substring(2, 2);
                    // The first two hex digits are the high part and the last two the low part, so
                    // "00FD" splits into highHex "00" and lowHex "FD".
                    string highHex = hex.Substring(0, 2);
                    // Parses the text as base 16: "FD" becomes 0xFD and "00" becomes 0x00.
                    Byte low = Convert.ToByte(lowHex, 16);
                    Byte high = Convert.ToByte(highHex, 16);
                    // Writes the low byte first, then the high byte, and then the pair again: 25.3
                    // sends 0xFD, 0x00, 0xFD, 0x00. Below 1024.0 the high byte is at most 0x27,
                    // so it never equals the 0x28 or 0x29 used by the listed codes.
                    thirdData[12] = low;
                    thirdData[13] = high;
                    thirdData[14] = low;
                    thirdData[15] = high;
                }
            }
            else
            {
                // A null or empty column 3 sends 0xFF in all four code bytes. This is set
                // independently of the frequency field, so either field can be empty while the
                // other carries a value.
                thirdData[12] = 0xFF;
                thirdData[13] = 0xFF;
                thirdData[14] = 0xFF;
                thirdData[15] = 0xFF;
            }

            // The last four bytes are constants and close every frame. With the four-byte header
            // they keep the length at exactly 20, whichever branches ran above.
            thirdData[16] = 0x00;
            thirdData[17] = 0x2F;
            thirdData[18] = 0xA0;
            thirdData[19] = 0x00;
            try
            {
                // Writes all 20 bytes from offset 0 in one call. SerialPort.Write throws
                // InvalidOperationException when the port is not open and TimeoutException when
                // the write times out. Both go on to the write sequence, which stops and tells
                // the user.
                serialPort1.Write(thirdData, 0, 20);
            }
            catch (System.Exception err)
            {
                throw;
            }
        }
    }
}
