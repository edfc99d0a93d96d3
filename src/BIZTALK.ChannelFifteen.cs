/*
 * Sends the contents of row 14 of dataGridView1 over serialPort1 as one 20-byte frame whose third
 * byte is 0xF0. Column 1, a frequency, becomes eight packed decimal digits in four bytes, lowest
 * pair first, written twice. Column 3, a tone, becomes a low/high byte pair written twice; the
 * pair comes either from a chain of literal codes or from the value in tenths of a hertz converted
 * to hexadecimal. Empty cells become 0xFF bytes, and values that do not fit throw FormatException.
 * The frame is complete before the write, so a throw means nothing is sent.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
		/// <summary>
		/// Reads only row 14 of the grid and does not use sender or e. Each call ends in either one
		/// 20-byte write or an exception.
		/// </summary>
		private void sendChFifteen(object sender, EventArgs e)
        {
            // A new array is made on every call, and each index from 0 to 19 is assigned on every
            // path, so the zero default never shows through except where 0x00 is written on
            // purpose.
            byte[] sendData = new byte[20];
            // 0x57 and 0x00 at bytes 0-1 and 0x10 at byte 3 form the header shared by all three
            // channel handlers.
            sendData[0] = (byte)(0x57);
            sendData[1] = 0x00;
            // This byte belongs to this handler; sendChEight writes 0x80 here and sendChEleven
            // writes 0xB0.
            sendData[2] = (byte)(0xF0);
            sendData[3] = (byte)(0x10);

            // A null cell, or one whose text is empty, sends a blank frequency. The null test must
            // come first because ToString on a null Value would throw NullReferenceException.
            if (dataGridView1[1, 14].Value != null && dataGridView1[1, 14].Value.ToString() != String.Empty)
            { 
                // Parsed with InvariantCulture, so 27.185 is read with a period separator on any
                // locale. Non-numeric text, including a cell of spaces, throws FormatException.
                double frequency = Convert.ToDouble(dataGridView1.Rows[14].Cells[1].Value, CultureInfo.InvariantCulture);
                // Three integer and five fraction digits, zero-padded: 27.185 becomes 027.18500.
                string formatted = String.Format(CultureInfo.InvariantCulture, "{0:000.00000}", frequency);
                // Without the period the value is 02718500, exactly eight digits for any
                // non-negative frequency that rounds to below 1000.
                string digits = formatted.Replace(".", "");
                // A ninth character appears for frequencies that round to 1000 or more, or for
                // negative input, and the throw stops the method before the port is touched.
                if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }
                // Digits 6-7 form pair1, the least significant pair: 00 for 02718500.
                char[] pair1 = digits.ToCharArray(6, 2);
                // The walk continues toward the most significant digits: pair2 is 85, pair3 is 71
                // and pair4 is 02.
                char[] pair2 = digits.ToCharArray(4, 2);
                char[] pair3 = digits.ToCharArray(2, 2);
                char[] pair4 = digits.ToCharArray(0, 2);
                // Element 0 holds the high nibble, element 1 the low nibble and element 2 the
                // packed byte that is sent.
                byte[] bcd1 = new byte[3];
                // Subtraction binds tighter than the shift, so this is (digit - 48) << 4. For a
                // pair such as 85, '8' gives 8, which is shifted to 0x80.
                bcd1[0] = (byte)((pair1[0] - 48 << 4) & 0xf0);
                // The second character lands in the low nibble: '5' gives 0x05.
                bcd1[1] = (byte)((pair1[1] - 48) & 0x0f);
                // The OR joins both nibbles: 0x80 | 0x05 = 0x85.
                bcd1[2] = (byte)((bcd1[0] | bcd1[1]));
                // The remaining pairs are packed the same way; for 02718500, bcd1 to bcd4 end as
                // 0x00, 0x85, 0x71 and 0x02.
                byte[] bcd2 = new byte[3];
                bcd2[0] = (byte)((pair2[0] - 48 << 4) & 0xf0);
                bcd2[1] = (byte)((pair2[1] - 48) & 0x0f);
                bcd2[2] = (byte)((bcd2[0] | bcd2[1]));
                byte[] bcd3 = new byte[3];
                bcd3[0] = (byte)((pair3[0] - 48 << 4) & 0xf0);
                bcd3[1] = (byte)((pair3[1] - 48) & 0x0f);
                bcd3[2] = (byte)((bcd3[0] | bcd3[1]));
                byte[] bcd4 = new byte[3];
                bcd4[0] = (byte)((pair4[0] - 48 << 4) & 0xf0);
                bcd4[1] = (byte)((pair4[1] - 48) & 0x0f);
                bcd4[2] = (byte)((bcd4[0] | bcd4[1]));
                // Only element 2 of each bcd array reaches the frame, lowest-order pair at offset
                // 4.
                sendData[4] = bcd1[2];
                sendData[5] = bcd2[2];
                sendData[6] = bcd3[2];
                sendData[7] = bcd4[2];
                // A second copy of the same four bytes, so 27.185 goes out as 00 85 71 02 00 85 71
                // 02.
                sendData[8] = bcd1[2];
                sendData[9] = bcd2[2];
                sendData[10] = bcd3[2];
                sendData[11] = bcd4[2];

            }
            else
            {
                // With a blank frequency, offsets 4-11 are all 0xFF.
                sendData[4] = (byte)(0xff);
                sendData[5] = (byte)(0xff);
                sendData[6] = (byte)(0xff);
                sendData[7] = (byte)(0xff);
                sendData[8] = (byte)(0xff);
                sendData[9] = (byte)(0xff);
                sendData[10] = (byte)(0xff);
                sendData[11] = (byte)(0xff);
            }


            // The tone cell, column 3 of row 14, is tested the same way; a cell of spaces counts
            // as filled and later fails numeric conversion.
            if (dataGridView1[3, 14].Value != null && dataGridView1[3, 14].Value.ToString() != String.Empty)
            {
                // Each branch compares the tone text with one literal code and stores a fixed byte
                // pair at 12-13 and again at 14-15. Codes below 400 carry 0x28 as the high byte,
                // and codes from 411 upward carry 0x29. The pairs match the dcsCodes table used by
                // sendChEight entry for entry, but this chain holds its own copy, and so does
                // sendChEleven. Comparison is exact string equality, so 023, 23.0 or 23 with a
                // trailing space match nothing and drop to the numeric branch.
                if (dataGridView1[3, 14].Value.ToString() == "23")
                { sendData[12] = (byte)(0x13); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x13); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "25")
                { sendData[12] = (byte)(0x15); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x15); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "26")
                { sendData[12] = (byte)(0x16); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x16); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "31")
                { sendData[12] = (byte)(0x19); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x19); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "32")
                { sendData[12] = (byte)(0x1A); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x1A); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "43")
                { sendData[12] = (byte)(0x23); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x23); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "47")
                { sendData[12] = (byte)(0x27); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x27); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "51")
                { sendData[12] = (byte)(0x29); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x29); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "54")
                { sendData[12] = (byte)(0x2C); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x2C); sendData[15] = (byte)(0x28); }
                
                else if (dataGridView1[3, 14].Value.ToString() == "65")
                { sendData[12] = (byte)(0x35); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x35); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "71")
                { sendData[12] = (byte)(0x39); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x39); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "72")
                { sendData[12] = (byte)(0x3A); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x3A); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "73")
                { sendData[12] = (byte)(0x3B); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x3B); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "74")
                { sendData[12] = (byte)(0x3C); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x3C); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "114")
                { sendData[12] = (byte)(0x4C); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x4C); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "115")
                { sendData[12] = (byte)(0x4D); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x4D); sendData[15] = (byte)(0x28); }
                
                else if (dataGridView1[3, 14].Value.ToString() == "116")
                { sendData[12] = (byte)(0x4E); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x4E); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "125")
                { sendData[12] = (byte)(0x55); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x55); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "131")
                { sendData[12] = (byte)(0x59); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x59); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "132")
                { sendData[12] = (byte)(0x5A); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x5A); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "134")
                { sendData[12] = (byte)(0x5C); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x5C); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "143")
                { sendData[12] = (byte)(0x63); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x63); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "152")
                { sendData[12] = (byte)(0x6A); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x6A); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "155")
                { sendData[12] = (byte)(0x6D); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x6D); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "156")
                { sendData[12] = (byte)(0x6E); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x6E); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "162")
                { sendData[12] = (byte)(0x72); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x72); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "165")
                { sendData[12] = (byte)(0x75); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x75); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "172")
                { sendData[12] = (byte)(0x7A); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x7A); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "174")
                { sendData[12] = (byte)(0x7C); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x7C); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "205")
                { sendData[12] = (byte)(0x85); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x85); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "223")
                { sendData[12] = (byte)(0x93); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x93); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "226")
                { sendData[12] = (byte)(0x96); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x96); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "243")
                { sendData[12] = (byte)(0xA3); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xA3); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "244")
                { sendData[12] = (byte)(0xA4); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xA4); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "245")
                { sendData[12] = (byte)(0xA5); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xA5); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "251")
                { sendData[12] = (byte)(0xA9); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xA9); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "261")
                { sendData[12] = (byte)(0xB1); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xB1); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "263")
                { sendData[12] = (byte)(0xB3); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xB3); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "265")
                { sendData[12] = (byte)(0xB5); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xB5); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "271")
                { sendData[12] = (byte)(0xB9); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xB9); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "306")
                { sendData[12] = (byte)(0xC6); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xC6); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "311")
                { sendData[12] = (byte)(0xC9); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xC9); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "315")
                { sendData[12] = (byte)(0xCD); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xCD); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "331")
                { sendData[12] = (byte)(0xD9); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xD9); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "343")
                { sendData[12] = (byte)(0xE3); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xE3); sendData[15] = (byte)(0x28); }
                
                else if (dataGridView1[3, 14].Value.ToString() == "346")
                { sendData[12] = (byte)(0xE6); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xE6); sendData[15] = (byte)(0x28); }
                
                else if (dataGridView1[3, 14].Value.ToString() == "351")
                { sendData[12] = (byte)(0xE9); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xE9); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "364")
                { sendData[12] = (byte)(0xF4); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xF4); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "365")
                { sendData[12] = (byte)(0xF5); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xF5); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "371")
                { sendData[12] = (byte)(0xF9); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xF9); sendData[15] = (byte)(0x28); }
                
                else if (dataGridView1[3, 14].Value.ToString() == "411")
                { sendData[12] = (byte)(0x09); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x09); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "412")
                { sendData[12] = (byte)(0x0A); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x0A); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "413")
                { sendData[12] = (byte)(0x0B); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x0B); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "423")
                { sendData[12] = (byte)(0x13); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x13); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "431")
                { sendData[12] = (byte)(0x19); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x19); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "432")
                { sendData[12] = (byte)(0x1A); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x1A); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "445")
                { sendData[12] = (byte)(0x25); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x25); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "464")
                { sendData[12] = (byte)(0x34); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x34); sendData[15] = (byte)(0x29); }
                
                else if (dataGridView1[3, 14].Value.ToString() == "465")
                { sendData[12] = (byte)(0x35); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x35); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "466")
                { sendData[12] = (byte)(0x36); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x36); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "503")
                { sendData[12] = (byte)(0x43); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x43); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "506")
                { sendData[12] = (byte)(0x46); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x46); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "516")
                { sendData[12] = (byte)(0x4E); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x4E); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "532")
                { sendData[12] = (byte)(0x5A); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x5A); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "546")
                { sendData[12] = (byte)(0x66); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x66); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "565")
                { sendData[12] = (byte)(0x75); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x75); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "606")
                { sendData[12] = (byte)(0x86); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x86); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "612")
                { sendData[12] = (byte)(0x8A); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x8A); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "624")
                { sendData[12] = (byte)(0x94); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x94); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "627")
                { sendData[12] = (byte)(0x97); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x97); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "631")
                { sendData[12] = (byte)(0x99); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x99); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "632")
                { sendData[12] = (byte)(0x9A); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x9A); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "654")
                { sendData[12] = (byte)(0xAC); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0xAC); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "662")
                { sendData[12] = (byte)(0xB2); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0xB2); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "664")
                { sendData[12] = (byte)(0xB4); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0xB4); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "703")
                { sendData[12] = (byte)(0xC3); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0xC3); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "712")
                { sendData[12] = (byte)(0xCA); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0xCA); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "723")
                { sendData[12] = (byte)(0xD3); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0xD3); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "731")
                { sendData[12] = (byte)(0xD9); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0xD9); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "732")
                { sendData[12] = (byte)(0xDA); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0xDA); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "734")
                { sendData[12] = (byte)(0xDC); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0xDC); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "743")
                { sendData[12] = (byte)(0xE3); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0xE3); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "754")
                { sendData[12] = (byte)(0xEC); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0xEC); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "36")
                { sendData[12] = (byte)(0x1E); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x1E); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "53")
                { sendData[12] = (byte)(0x2B); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x2B); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "122")
                { sendData[12] = (byte)(0x52); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x52); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "145")
                { sendData[12] = (byte)(0x65); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x65); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "212")
                { sendData[12] = (byte)(0x8A); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x8A); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "225")
                { sendData[12] = (byte)(0x95); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0x95); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "246")
                { sendData[12] = (byte)(0xA6); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xA6); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "252")
                { sendData[12] = (byte)(0xAA); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xAA); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "255")
                { sendData[12] = (byte)(0xAD); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xAD); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "266")
                { sendData[12] = (byte)(0xB6); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xB6); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "274")
                { sendData[12] = (byte)(0xBC); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xBC); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "325")
                { sendData[12] = (byte)(0xD5); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xD5); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "332")
                { sendData[12] = (byte)(0xDA); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xDA); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "356")
                { sendData[12] = (byte)(0xEE); sendData[13] = (byte)(0x28); sendData[14] = (byte)(0xEE); sendData[15] = (byte)(0x28); }

                else if (dataGridView1[3, 14].Value.ToString() == "446")
                { sendData[12] = (byte)(0x26); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x26); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "452")
                { sendData[12] = (byte)(0x2A); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x2A); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "454")
                { sendData[12] = (byte)(0x2C); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x2C); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "455")
                { sendData[12] = (byte)(0x2D); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x2D); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "462")
                { sendData[12] = (byte)(0x32); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x32); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "523")
                { sendData[12] = (byte)(0x53); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x53); sendData[15] = (byte)(0x29); }

                else if (dataGridView1[3, 14].Value.ToString() == "526")
                { sendData[12] = (byte)(0x56); sendData[13] = (byte)(0x29); sendData[14] = (byte)(0x56); sendData[15] = (byte)(0x29); }

                else
                {
                    // Reached only when no code matched. The cell is converted again as hertz,
                    // with the same culture rule as the frequency.
                    double hertz = Convert.ToDouble(dataGridView1.Rows[14].Cells[3].Value, CultureInfo.InvariantCulture);
                    // Rounded to one decimal place: 156.7 stays 156.7, and 156.74 becomes 156.7.
                    string formatted = String.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz);
                    // Removing the point gives tenths of a hertz as text: 1567.
                    string digits = formatted.Replace(".", "");
                    // A value past int range throws OverflowException here, and a negative tone
                    // parses to a negative count.
                    int tenths = int.Parse(digits);
                    // At least four hex digits: 1567 becomes 061F.
                    string hex = tenths.ToString("X4");
                    // A fifth digit means more than 0xFFFF tenths, a tone above 6553.5 Hz. A
                    // negative count prints as eight hex digits and is rejected too.
                    if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }
                    // The last two hex digits hold the low byte: 1F for 061F.
                    string lowHex = hex.Substring(2, 2);
                    // The first two hold the high byte: 06.
                    string highHex = hex.Substring(0, 2);
                    // A base-16 parse of two hex digits, so the result is always within 0-255.
                    Byte low = Convert.ToByte(lowHex, 16);
                    Byte high = Convert.ToByte(highHex, 16);
                    // Stored low then high, in the same order as the literal codes, and duplicated
                    // at 14-15, giving 1F 06 1F 06 for 156.7.
                    sendData[12] = low;
                    sendData[13] = high;
                    sendData[14] = low;
                    sendData[15] = high;
                }
            }
            else
            {
                // With no tone, offsets 12-15 are all 0xFF.
                sendData[12] = (byte)(0xff);
                sendData[13] = (byte)(0xff);
                sendData[14] = (byte)(0xff);
                sendData[15] = (byte)(0xff);
            }

            // The trailer bytes are constant and the same in the other channel handlers.
            sendData[16] = (byte)(0x00);
            sendData[17] = (byte)(0x2F);
            sendData[18] = (byte)(0xA0);
            sendData[19] = (byte)(0x00);

            try
            {
                // The complete buffer is sent from offset 0 in one call. Every throw above happens
                // before this point, so the port only ever receives whole frames from this method.
                serialPort1.Write(sendData, 0, 20);


            }
            catch (Exception)
            {
                // The bare rethrow keeps the original exception and stack trace for whatever
                // raised the event.
                throw;
            }
        }
    }
}
