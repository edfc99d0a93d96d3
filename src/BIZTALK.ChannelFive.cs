/*
 * Builds one 20-byte frame from row index 4 of dataGridView1 and writes it to serialPort1 when
 * sendChFive runs as an event handler. The frequency cell in column 1 is rounded to five decimals
 * and packed as four binary-coded-decimal bytes, least significant pair first. The tone cell in
 * column 3 is either matched against a fixed list of text codes, each with its own byte pair, or
 * parsed as a number and stored as a 16-bit count of tenths. Each value is written twice in
 * adjacent slots, an empty cell fills its slots with 0xFF, and the header and trailer bytes are
 * constants. Every check that can throw runs before the port is touched, so a rejected cell means
 * nothing is sent.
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
        /// Event handler with the standard sender and EventArgs signature; neither argument is
        /// read. It fills rfPayLoad slot by slot from two cells of row index 4, then hands the
        /// whole buffer to serialPort1 in a single write. Parse, range and port errors leave the
        /// handler as exceptions. Because every throw in the building code comes before the write,
        /// a bad cell never produces a partly sent frame.
        /// </summary>
        private void sendChFive(object sender, EventArgs e)
        {

            // Frame layout by index: 0 to 3 fixed header, 4 to 7 frequency, 8 to 11 a copy of 4 to
            // 7, 12 to 15 the tone byte pair written twice, and 16 to 19 a fixed trailer. Each
            // path below assigns every slot. The length of 20 must stay equal to the count passed
            // to Write at the end.
            byte[] rfPayLoad = new byte[20];
            // The char literal is cast to its one-byte character code, so slot 0 holds the letter
            // W.
            rfPayLoad[0] = (byte)'W';
            rfPayLoad[1] = (byte)0x00;
            rfPayLoad[2] = (byte)0x50;
            // Slots 1 to 3 get the constants 0x00, 0x50 and 0x10 on every call, before any cell is
            // read, so they never depend on the grid.
            rfPayLoad[3] = (byte)0x10;

            if (dataGridView1[1, 4].Value != null && dataGridView1[1, 4].Value.ToString() != String.Empty)
            {
                // Parsing with the invariant culture makes a point the decimal separator whatever
                // the machine's regional settings are. Text that is not a number throws
                // FormatException here. If the cell already holds a numeric object, Convert turns
                // it into a double directly.
                Double frequency = Convert.ToDouble(dataGridView1.Rows[4].Cells[1].Value, CultureInfo.InvariantCulture);
                // The custom format pads to at least three integer digits and rounds to exactly
                // five decimals. For example, 146.52 becomes "146.52000" and 7.1 becomes
                // "007.10000".
                string formatted = string.Format(CultureInfo.InvariantCulture, "{0:000.00000}", frequency);
                // With the point removed, any value from 0 up to 999.99999 leaves exactly eight
                // digit characters, for example "14652000". The pair extraction below depends on
                // that fixed length.
                string digits = formatted.Replace(".", "");
                // More than eight characters means the rounded value reached 1000 or more, or was
                // negative, because the minus sign stays in the string. For example, -5 gives
                // "-00500000", which is nine characters. The exception is raised before any byte
                // is sent.
                if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }

                // Pairs are taken from the right end, so pair1 holds the two least significant
                // digits. Tracing "14652000": pair1 is "00", pair2 is "20", pair3 is "65" and
                // pair4 is "14".
                char[] pair1 = digits.ToCharArray(6, 2);
                char[] pair2 = digits.ToCharArray(4, 2);
                char[] pair3 = digits.ToCharArray(2, 2);
                // ToCharArray(start, length) copies two characters from the given start index. All
                // four calls rely on the eight-character length, and a shorter string would make
                // them throw ArgumentOutOfRangeException.
                char[] pair4 = digits.ToCharArray(0, 2);

                // Subtracting '0' turns a digit character into its value 0 to 9. The first digit
                // is shifted into the high nibble and the second stays in the low nibble, and the
                // masks hold each one inside its four bits. For pair3 "65" this yields 0x60 and
                // 0x05.
                byte[] bcd1 = { System.Convert.ToByte(((pair1[0] - '0') << 4) & 0xF0),
                                           System.Convert.ToByte((pair1[1] - '0') & 0x0F), 0 };
                // OR joins the two nibbles into one packed decimal byte, 0x60 | 0x05 = 0x65,
                // stored in the array's third element. The first two elements only hold the
                // halves. The same three steps repeat for each remaining pair.
                bcd1[2] = (byte)(bcd1[0] | bcd1[1]);
                byte[] bcd2 = { System.Convert.ToByte(((pair2[0] - '0') << 4) & 0xF0),
                                           System.Convert.ToByte((pair2[1] - '0') & 0x0F), 0 };
                bcd2[2] = (byte)(bcd2[0] | bcd2[1]);
                byte[] bcd3 = { System.Convert.ToByte(((pair3[0] - '0') << 4) & 0xF0),
                                           System.Convert.ToByte((pair3[1] - '0') & 0x0F), 0 };
                bcd3[2] = (byte)(bcd3[0] | bcd3[1]);
                // bcd4 comes from the leftmost pair, the most significant digits. For 146.52 it
                // holds 0x10 and 0x04 before they are joined into 0x14.
                byte[] bcd4 = { System.Convert.ToByte(((pair4[0] - '0') << 4) & 0xF0),
                                           System.Convert.ToByte((pair4[1] - '0') & 0x0F), 0 };

                bcd4[2] = (byte)(bcd4[0] | bcd4[1]);

                // Slots 4 to 7 take the pairs least significant first, so 146.52 (digits
                // "14652000") is sent as 0x00, 0x20, 0x65, 0x14.
                rfPayLoad[4] = bcd1[2];
                rfPayLoad[5] = bcd2[2];
                rfPayLoad[6] = bcd3[2];
                rfPayLoad[7] = bcd4[2];

                // Slots 8 to 11 get the same four bytes, so the two frequency copies always match.
                // Any change to the encoding has to be made to both blocks of assignments.
                rfPayLoad[8] = bcd1[2];
                rfPayLoad[9] = bcd2[2];
                rfPayLoad[10] = bcd3[2];
                rfPayLoad[11] = bcd4[2];
            }
            else{

                // An empty frequency cell does not stop the send. All eight frequency slots become
                // 0xFF, and the rest of the frame is built as usual.
                rfPayLoad[4] = (byte)0xFF;
                rfPayLoad[5] = (byte)0xFF;
                rfPayLoad[6] = (byte)0xFF;
                rfPayLoad[7] = (byte)0xFF;

                rfPayLoad[8] = (byte)0xFF;
                rfPayLoad[9] = (byte)0xFF;
                rfPayLoad[10] = (byte)0xFF;
                rfPayLoad[11] = (byte)0xFF;

            }



            // This is the same null-or-empty test as for the frequency, now on column 3 of row
            // index 4, and its result decides what goes into slots 12 to 15.
            if (dataGridView1[3, 4].Value != null && dataGridView1[3, 4].Value.ToString() != String.Empty)
            {

                // Each test calls Value.ToString() again and compares the exact text. So " 23",
                // "023" or "23.0" match no listed code and reach the numeric branch at the end.
                // There "23.0" becomes 230 tenths and is sent as 0xE6, 0x00, not the listed bytes
                // for "23".
                if (dataGridView1[3, 4].Value.ToString() == "23")
                {
                    // For "23", slots 12 and 13 get 0x13 then 0x28, and slots 14 and 15 repeat
                    // them. The numeric fallback puts its low and high bytes in these same
                    // positions.
                    rfPayLoad[12] = (byte)0x13;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x13;
                    rfPayLoad[15] = (byte)0x28;

                }

                else if (dataGridView1[3, 4].Value.ToString() == "25")
                {
                    rfPayLoad[12] = (byte)0x15;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x15;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "26")
                {
                    rfPayLoad[12] = (byte)0x16;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x16;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "31")
                {
                    // Every listed branch has this same four-line shape: its own first byte in 12
                    // and 14, and a shared second byte in 13 and 15. A new code needs a new
                    // else-if written the same way. A dropped line would leave that slot at zero
                    // from the array's default.
                    rfPayLoad[12] = (byte)0x19;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x19;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "32")
                {
                    rfPayLoad[12] = (byte)0x1A;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x1A;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "43")
                {
                    rfPayLoad[12] = (byte)0x23;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x23;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "47")
                {
                    rfPayLoad[12] = (byte)0x27;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x27;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "51")
                {
                    rfPayLoad[12] = (byte)0x29;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x29;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "54")
                {
                    rfPayLoad[12] = (byte)0x2C;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x2C;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "65")
                {
                    rfPayLoad[12] = (byte)0x35;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x35;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "71")
                {
                    rfPayLoad[12] = (byte)0x39;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x39;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "72")
                {
                    rfPayLoad[12] = (byte)0x3A;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x3A;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "73")
                {
                    rfPayLoad[12] = (byte)0x3B;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x3B;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "74")
                {
                    rfPayLoad[12] = (byte)0x3C;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x3C;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "114")
                {
                    // Whole-string comparison means "114" never matches "11" or "14". A cell
                    // holding the integer 114 also lands here, because its ToString gives the same
                    // three characters.
                    rfPayLoad[12] = (byte)0x4C;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x4C;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "115")
                {
                    rfPayLoad[12] = (byte)0x4D;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x4D;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "116")
                {
                    rfPayLoad[12] = (byte)0x4E;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x4E;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "125")
                {
                    rfPayLoad[12] = (byte)0x55;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x55;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "131")
                {
                    rfPayLoad[12] = (byte)0x59;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x59;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "132")
                {
                    rfPayLoad[12] = (byte)0x5A;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x5A;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "134")
                {
                    rfPayLoad[12] = (byte)0x5C;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x5C;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "143")
                {
                    rfPayLoad[12] = (byte)0x63;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x63;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "152")
                {
                    rfPayLoad[12] = (byte)0x6A;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x6A;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "155")
                {
                    rfPayLoad[12] = (byte)0x6D;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x6D;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "156")
                {
                    rfPayLoad[12] = (byte)0x6E;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x6E;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "162")
                {
                    rfPayLoad[12] = (byte)0x72;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x72;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "165")
                {
                    rfPayLoad[12] = (byte)0x75;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x75;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "172")
                {
                    rfPayLoad[12] = (byte)0x7A;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x7A;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "174")
                {
                    rfPayLoad[12] = (byte)0x7C;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x7C;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "205")
                {
                    rfPayLoad[12] = (byte)0x85;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x85;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "223")
                {
                    rfPayLoad[12] = (byte)0x93;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x93;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "226")
                {
                    rfPayLoad[12] = (byte)0x96;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x96;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "243")
                {
                    rfPayLoad[12] = (byte)0xA3;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xA3;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "244")
                {
                    rfPayLoad[12] = (byte)0xA4;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xA4;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "245")
                {
                    rfPayLoad[12] = (byte)0xA5;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xA5;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "251")
                {
                    rfPayLoad[12] = (byte)0xA9;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xA9;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "261")
                {
                    rfPayLoad[12] = (byte)0xB1;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xB1;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "263")
                {
                    rfPayLoad[12] = (byte)0xB3;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xB3;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "265")
                {
                    rfPayLoad[12] = (byte)0xB5;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xB5;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "271")
                {
                    rfPayLoad[12] = (byte)0xB9;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xB9;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "306")
                {
                    rfPayLoad[12] = (byte)0xC6;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xC6;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "311")
                {
                    rfPayLoad[12] = (byte)0xC9;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xC9;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "315")
                {
                    rfPayLoad[12] = (byte)0xCD;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xCD;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "331")
                {
                    rfPayLoad[12] = (byte)0xD9;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xD9;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "343")
                {
                    rfPayLoad[12] = (byte)0xE3;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xE3;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "346")
                {
                    rfPayLoad[12] = (byte)0xE6;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xE6;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "351")
                {
                    rfPayLoad[12] = (byte)0xE9;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xE9;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "364")
                {
                    rfPayLoad[12] = (byte)0xF4;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xF4;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "365")
                {
                    rfPayLoad[12] = (byte)0xF5;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xF5;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "371")
                {
                    rfPayLoad[12] = (byte)0xF9;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xF9;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "411")
                {
                    // From here on the second byte is 0x29. Across the whole list, every code
                    // below 400 uses 0x28 and every code of 400 or above uses 0x29, while the
                    // first byte varies from code to code.
                    rfPayLoad[12] = (byte)0x09;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x09;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "412")
                {
                    rfPayLoad[12] = (byte)0x0A;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x0A;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "413")
                {
                    rfPayLoad[12] = (byte)0x0B;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x0B;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "423")
                {
                    // "423" shares its first byte 0x13 with "23". Only the second byte, 0x29 here
                    // against 0x28 there, keeps the two frames apart.
                    rfPayLoad[12] = (byte)0x13;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x13;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "431")
                {
                    rfPayLoad[12] = (byte)0x19;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x19;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "432")
                {
                    rfPayLoad[12] = (byte)0x1A;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x1A;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "445")
                {
                    rfPayLoad[12] = (byte)0x25;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x25;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "464")
                {
                    rfPayLoad[12] = (byte)0x34;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x34;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "465")
                {
                    rfPayLoad[12] = (byte)0x35;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x35;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "466")
                {
                    rfPayLoad[12] = (byte)0x36;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x36;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "503")
                {
                    rfPayLoad[12] = (byte)0x43;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x43;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "506")
                {
                    rfPayLoad[12] = (byte)0x46;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x46;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "516")
                {
                    rfPayLoad[12] = (byte)0x4E;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x4E;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "532")
                {
                    rfPayLoad[12] = (byte)0x5A;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x5A;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "546")
                {
                    rfPayLoad[12] = (byte)0x66;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x66;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "565")
                {
                    rfPayLoad[12] = (byte)0x75;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x75;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "606")
                {
                    rfPayLoad[12] = (byte)0x86;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x86;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "612")
                {
                    rfPayLoad[12] = (byte)0x8A;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x8A;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "624")
                {
                    rfPayLoad[12] = (byte)0x94;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x94;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "627")
                {
                    rfPayLoad[12] = (byte)0x97;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x97;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "631")
                {
                    rfPayLoad[12] = (byte)0x99;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x99;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "632")
                {
                    rfPayLoad[12] = (byte)0x9A;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x9A;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "654")
                {
                    rfPayLoad[12] = (byte)0xAC;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0xAC;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "662")
                {
                    rfPayLoad[12] = (byte)0xB2;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0xB2;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "664")
                {
                    rfPayLoad[12] = (byte)0xB4;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0xB4;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "703")
                {
                    rfPayLoad[12] = (byte)0xC3;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0xC3;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "712")
                {
                    rfPayLoad[12] = (byte)0xCA;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0xCA;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "723")
                {
                    rfPayLoad[12] = (byte)0xD3;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0xD3;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "731")
                {
                    rfPayLoad[12] = (byte)0xD9;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0xD9;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "732")
                {
                    rfPayLoad[12] = (byte)0xDA;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0xDA;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "734")
                {
                    rfPayLoad[12] = (byte)0xDC;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0xDC;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "743")
                {
                    rfPayLoad[12] = (byte)0xE3;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0xE3;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "754")
                {
                    rfPayLoad[12] = (byte)0xEC;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0xEC;
                    rfPayLoad[15] = (byte)0x29;

                }

                else if (dataGridView1[3, 4].Value.ToString() == "36")
                {
                    // The list returns to codes below 400 after "754", so it is not in numeric
                    // order. No code string appears twice, so every branch is reachable and the
                    // order of the tests changes no result. A code added again further down would
                    // never be reached.
                    rfPayLoad[12] = (byte)0x1E;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x1E;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "53")
                {
                    rfPayLoad[12] = (byte)0x2B;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x2B;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "122")
                {
                    rfPayLoad[12] = (byte)0x52;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x52;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "145")
                {
                    rfPayLoad[12] = (byte)0x65;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x65;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "212")
                {
                    rfPayLoad[12] = (byte)0x8A;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x8A;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "225")
                {
                    rfPayLoad[12] = (byte)0x95;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0x95;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "246")
                {
                    rfPayLoad[12] = (byte)0xA6;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xA6;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "252")
                {
                    rfPayLoad[12] = (byte)0xAA;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xAA;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "255")
                {
                    rfPayLoad[12] = (byte)0xAD;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xAD;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "266")
                {
                    rfPayLoad[12] = (byte)0xB6;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xB6;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "274")
                {
                    rfPayLoad[12] = (byte)0xBC;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xBC;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "325")
                {
                    rfPayLoad[12] = (byte)0xD5;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xD5;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "332")
                {
                    rfPayLoad[12] = (byte)0xDA;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xDA;
                    rfPayLoad[15] = (byte)0x28;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "356")
                {
                    // "356" is the last code below 400 in the list, so it is the last branch that
                    // writes 0x28 as the second byte.
                    rfPayLoad[12] = (byte)0xEE;
                    rfPayLoad[13] = (byte)0x28;
                    rfPayLoad[14] = (byte)0xEE;
                    rfPayLoad[15] = (byte)0x28;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "446")
                {
                    rfPayLoad[12] = (byte)0x26;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x26;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "452")
                {
                    rfPayLoad[12] = (byte)0x2A;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x2A;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "454")
                {
                    rfPayLoad[12] = (byte)0x2C;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x2C;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "455")
                {
                    rfPayLoad[12] = (byte)0x2D;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x2D;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "462")
                {
                    rfPayLoad[12] = (byte)0x32;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x32;
                    rfPayLoad[15] = (byte)0x29;
                }

                else if (dataGridView1[3, 4].Value.ToString() == "523")
                {
                    rfPayLoad[12] = (byte)0x53;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x53;
                    rfPayLoad[15] = (byte)0x29;
                }


                else if (dataGridView1[3, 4].Value.ToString() == "526")
                {
                    // "526" is the last listed code. Any other non-empty text falls into the else
                    // below.
                    rfPayLoad[12] = (byte)0x56;
                    rfPayLoad[13] = (byte)0x29;
                    rfPayLoad[14] = (byte)0x56;
                    rfPayLoad[15] = (byte)0x29;
                }

                else
                {

                    // This branch is reached by every non-empty tone text that matched no listed
                    // code. It uses the same invariant parse as the frequency, so non-numeric text
                    // throws FormatException and nothing is sent.
                    Double hertz = Convert.ToDouble(dataGridView1.Rows[4].Cells[3].Value, CultureInfo.InvariantCulture);
                    // This rounds to one decimal and always writes that decimal: 88.5 gives
                    // "88.5", 100 gives "100.0" and 67 gives "67.0".
                    string formatted = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz);
                    // Dropping the point leaves the value as a count of tenths in text form:
                    // "88.5" becomes "885" and "100.0" becomes "1000".
                    string digits = formatted.Replace(".", "");
                    // int.Parse turns that text into the number of tenths. A negative input keeps
                    // its minus sign, so -88.5 gives -885, and text too large for an int throws
                    // OverflowException.
                    int tenths = int.Parse(digits);
                    // "X4" writes uppercase hex padded to at least four digits, so 885 becomes
                    // "0375" and 1000 becomes "03E8". Values above 65535 need five or more digits.
                    // A negative int is written in two's complement as eight digits, such as
                    // "FFFFFC8B" for -885.
                    string hex = tenths.ToString("X4");
                    // Only 0.0 to 6553.5 pass this check. 6553.5 is 65535 tenths, "FFFF", while
                    // 6553.6 gives "10000" and throws. Every negative value also throws, before
                    // the port is used.
                    if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }
                    // With exactly four hex digits, the last two form the low byte and the first
                    // two the high byte, so "0375" splits into "75" and "03".
                    string lowHex = hex.Substring(2, 2);
                    string highHex = hex.Substring(0, 2);

         


                
                    // Base-16 parsing turns the two-character strings back into bytes, giving 0x75
                    // and 0x03 for 88.5.
                    byte low = Convert.ToByte(lowHex, 16);
                    byte high = Convert.ToByte(highHex, 16);

                    // The low byte goes first, then the high byte, and the pair is repeated in 14
                    // and 15. For 100.0 the four slots read 0xE8, 0x03, 0xE8, 0x03.
                    rfPayLoad[12] = low;
                    rfPayLoad[13] = high;
                    rfPayLoad[14] = low;
                    rfPayLoad[15] = high;

                }

            }
            else
            {
                // An empty tone cell fills all four tone slots with 0xFF, like the empty frequency
                // case, and the frame is still sent.
                rfPayLoad[12] = (byte)0xFF;
                rfPayLoad[13] = (byte)0xFF;
                rfPayLoad[14] = (byte)0xFF;
                rfPayLoad[15] = (byte)0xFF;
            }

            // The trailer is the same four constant bytes for every frame; nothing on the grid
            // changes them.
            rfPayLoad[16] = (byte)0x00;
            rfPayLoad[17] = (byte)0x2F;
            rfPayLoad[18] = (byte)0xA0;
            rfPayLoad[19] = (byte)0x00;

      // Only the write sits inside the try. Exceptions from the parsing and range checks above
      // leave the method without passing through this catch.
      try {
           // This writes all 20 bytes, starting at offset 0, in one call. SerialPort.Write throws
           // InvalidOperationException if the port is not open, and TimeoutException if the write
           // does not finish within the port's WriteTimeout.
           serialPort1.Write(rfPayLoad,0,20);

      }
       catch (Exception Err){
          // A bare throw rethrows the caught exception itself, keeping its original stack trace,
          // so whatever Write raised reaches the caller of this handler unchanged.
          throw;
          }
        }
    }
}
