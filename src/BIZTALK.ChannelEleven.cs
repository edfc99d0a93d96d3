/*
 * Encodes row 10 of dataGridView1 into a 20-byte frame and writes it to serialPort1. The frame has
 * a fixed header whose third byte is 0xB0, the column 1 frequency as four packed-decimal bytes
 * sent twice, the column 3 tone as a low/high pair sent twice, and a fixed trailer. Empty cells
 * are sent as 0xFF bytes. Tone text is first matched against a chain of literal codes and, failing
 * that, converted from hertz to tenths in hexadecimal. Frame layout and byte values are the same
 * as in sendChEight, which does this work with loops and the dcsCodes table.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        /// <summary>
        /// Rebuilds the whole frame from the current grid contents on every call, with nothing kept
        /// between calls; sender and e are not read.
        /// </summary>
        private void sendChEleven(object sender, EventArgs e)
        {
            /*Channel 11 manual control DataGridView */
            Byte[] byteData = new Byte[20];
            // Bytes 0, 1 and 3, like the trailer at 16-19, are the same in all three channel
            // handlers.
            byteData[0] = 0x57;
            byteData[1] = 0x00;
            // This is the one header byte that belongs to this handler; sendChEight writes 0x80
            // and sendChFifteen writes 0xF0, and they read rows 7 and 14 instead of row 10.
            byteData[2] = 0xB0;
            byteData[3] = 0x10;

            // The DataGridView indexer takes the column first, so [1, 10] is column 1 of row 10,
            // the same cell read below through Rows[10].Cells[1]. The null test must come before
            // ToString, which would throw on a null Value. Text of only spaces is not empty and
            // fails conversion instead.
            if (dataGridView1[1, 10].Value != null && dataGridView1[1, 10].Value.ToString() != String.Empty)
            {
                // InvariantCulture makes the period the decimal separator whatever the regional
                // settings are. Text that is not a number throws FormatException here, and nothing
                // is sent.
                double frequency = System.Convert.ToDouble(dataGridView1.Rows[10].Cells[1].Value, CultureInfo.InvariantCulture);
                // Three integer and five fraction digits: 446.00625 stays 446.00625, 7.5 becomes
                // 007.50000, and a sixth decimal is rounded away.
                string formatted = string.Format(CultureInfo.InvariantCulture, "{0:000.00000}", frequency);

                /* Now we remove the period */
                string digits = formatted.Replace(".", "");
                // Eight digits are all that four packed bytes hold. A frequency that rounds to
                // 1000 or more, or a leading minus sign, makes nine characters and throws with the
                // formatted value in the message.
                if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }
                // pair1 holds the two lowest-order digits and pair4 the two highest: for 44600625
                // they are 25, 06, 00 and 44.
                char[] pair1 = digits.ToCharArray(6, 2);
                char[] pair2 = digits.ToCharArray(4, 2);
                char[] pair3 = digits.ToCharArray(2, 2);
                char[] pair4 = digits.ToCharArray(0, 2);
                /* Now make a Byte from this BCD string*/

                Byte[] bcd1 = new Byte[3];
                // Subtracting 48, the code of '0', turns a digit character into 0-9. The shift
                // moves it into the high nibble, and the mask keeps it within 0x00-0xF0, so
                // Convert.ToByte cannot overflow for digit input.
                bcd1[0] = Convert.ToByte(((pair1[0] - 48) << 4) & 0xf0);
                // The second digit of the pair stays in the low nibble.
                bcd1[1] = Convert.ToByte((pair1[1] - 48) & 0x0f);
                // Joining the nibbles gives the packed byte, so the digits 2 and 5 become 0x25.
                // Only element 2 is sent; elements 0 and 1 hold the separate nibbles.
                bcd1[2] = Convert.ToByte((bcd1[0] | bcd1[1]));

                // bcd2 to bcd4 repeat the same packing for the next pairs; for 44600625 they end
                // as 0x06, 0x00 and 0x44.
                Byte[] bcd2 = new Byte[3];
                bcd2[0] = Convert.ToByte(((pair2[0] - 48) << 4) & 0xf0);
                bcd2[1] = Convert.ToByte((pair2[1] - 48) & 0x0f);
                bcd2[2] = Convert.ToByte((bcd2[0] | bcd2[1]));

                Byte[] bcd3 = new Byte[3];
                bcd3[0] = Convert.ToByte(((pair3[0] - 48) << 4) & 0xf0);
                bcd3[1] = Convert.ToByte((pair3[1] - 48) & 0x0f);
                bcd3[2] = Convert.ToByte((bcd3[0] | bcd3[1]));

                Byte[] bcd4 = new Byte[3];
                bcd4[0] = Convert.ToByte(((pair4[0] - 48) << 4) & 0xf0);
                bcd4[1] = Convert.ToByte((pair4[1] - 48) & 0x0f);
                bcd4[2] = Convert.ToByte((bcd4[0] | bcd4[1]));

                // Lowest-order pair first, so 446.00625 is sent as 25 06 00 44.
                byteData[4] = bcd1[2];
                byteData[5] = bcd2[2];
                byteData[6] = bcd3[2];
                byteData[7] = bcd4[2];
                // The same four bytes are written again at offsets 8-11.
                byteData[8] = bcd1[2];
                byteData[9] = bcd2[2];
                byteData[10] = bcd3[2];
                byteData[11] = bcd4[2];

            }
            else
            {
                // With no frequency, all eight frequency bytes become 0xFF.
                byteData[4] = 0xff;
                byteData[5] = 0xff;
                byteData[6] = 0xff;
                byteData[7] = 0xff;
                byteData[8] = 0xff;
                byteData[9] = 0xff;
                byteData[10] = 0xff;
                byteData[11] = 0xff;

            }
            // Column 3 of the same row is tested the same way; a missing tone skips both the code
            // chain and the numeric conversion.
            if (dataGridView1[3, 10].Value != null && dataGridView1[3, 10].Value.ToString() != String.Empty)
            {
                // Each branch compares the tone text with one literal code and writes a fixed byte
                // pair to 12-13 and again to 14-15. Codes below 400 have 0x28 as the high byte,
                // and codes from 411 upward have 0x29. The code and byte pairs are the same as in
                // dcsCodes, but they are held here separately, so changing one place does not
                // change the other. Matching is plain string equality, so only exact spellings hit
                // a branch, and text that matches none falls through to the numeric else at the
                // end.
                if (dataGridView1[3, 10].Value.ToString() == "23")
                { byteData[12] = 0x13; byteData[13] = 0x28; byteData[14] = 0x13; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "25")
                { byteData[12] = 0x15; byteData[13] = 0x28; byteData[14] = 0x15; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "26")
                { byteData[12] = 0x16; byteData[13] = 0x28; byteData[14] = 0x16; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "31")
                { byteData[12] = 0x19; byteData[13] = 0x28; byteData[14] = 0x19; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "32")
                { byteData[12] = 0x1a; byteData[13] = 0x28; byteData[14] = 0x1a; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "43")
                { byteData[12] = 0x23; byteData[13] = 0x28; byteData[14] = 0x23; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "47")
                { byteData[12] = 0x27; byteData[13] = 0x28; byteData[14] = 0x27; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "51")
                { byteData[12] = 0x29; byteData[13] = 0x28; byteData[14] = 0x29; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "54")
                { byteData[12] = 0x2c; byteData[13] = 0x28; byteData[14] = 0x2c; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "65")
                { byteData[12] = 0x35; byteData[13] = 0x28; byteData[14] = 0x35; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "71")
                { byteData[12] = 0x39; byteData[13] = 0x28; byteData[14] = 0x39; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "72")
                { byteData[12] = 0x3a; byteData[13] = 0x28; byteData[14] = 0x3a; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "73")
                { byteData[12] = 0x3b; byteData[13] = 0x28; byteData[14] = 0x3b; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "74")
                { byteData[12] = 0x3c; byteData[13] = 0x28; byteData[14] = 0x3c; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "114")
                { byteData[12] = 0x4c; byteData[13] = 0x28; byteData[14] = 0x4c; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "115")
                { byteData[12] = 0x4d; byteData[13] = 0x28; byteData[14] = 0x4d; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "116")
                { byteData[12] = 0x4e; byteData[13] = 0x28; byteData[14] = 0x4e; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "125")
                { byteData[12] = 0x55; byteData[13] = 0x28; byteData[14] = 0x55; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "131")
                { byteData[12] = 0x59; byteData[13] = 0x28; byteData[14] = 0x59; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "132")
                { byteData[12] = 0x5a; byteData[13] = 0x28; byteData[14] = 0x5a; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "134")
                { byteData[12] = 0x5c; byteData[13] = 0x28; byteData[14] = 0x5c; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "143")
                { byteData[12] = 0x63; byteData[13] = 0x28; byteData[14] = 0x63; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "152")
                { byteData[12] = 0x6a; byteData[13] = 0x28; byteData[14] = 0x6a; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "155")
                { byteData[12] = 0x6d; byteData[13] = 0x28; byteData[14] = 0x6d; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "156")
                { byteData[12] = 0x6e; byteData[13] = 0x28; byteData[14] = 0x6e; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "162")
                { byteData[12] = 0x72; byteData[13] = 0x28; byteData[14] = 0x72; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "165")
                { byteData[12] = 0x75; byteData[13] = 0x28; byteData[14] = 0x75; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "172")
                { byteData[12] = 0x7a; byteData[13] = 0x28; byteData[14] = 0x7a; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "174")
                { byteData[12] = 0x7c; byteData[13] = 0x28; byteData[14] = 0x7c; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "205")
                { byteData[12] = 0x85; byteData[13] = 0x28; byteData[14] = 0x85; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "223")
                { byteData[12] = 0x93; byteData[13] = 0x28; byteData[14] = 0x93; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "226")
                { byteData[12] = 0x96; byteData[13] = 0x28; byteData[14] = 0x96; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "243")
                { byteData[12] = 0xa3; byteData[13] = 0x28; byteData[14] = 0xa3; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "244")
                { byteData[12] = 0xa4; byteData[13] = 0x28; byteData[14] = 0xa4; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "245")
                { byteData[12] = 0xa5; byteData[13] = 0x28; byteData[14] = 0xa5; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "251")
                { byteData[12] = 0xa9; byteData[13] = 0x28; byteData[14] = 0xa9; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "261")
                { byteData[12] = 0xb1; byteData[13] = 0x28; byteData[14] = 0xb1; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "263")
                { byteData[12] = 0xb3; byteData[13] = 0x28; byteData[14] = 0xb3; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "265")
                { byteData[12] = 0xb5; byteData[13] = 0x28; byteData[14] = 0xb5; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "271")
                { byteData[12] = 0xb9; byteData[13] = 0x28; byteData[14] = 0xb9; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "306")
                { byteData[12] = 0xc6; byteData[13] = 0x28; byteData[14] = 0xc6; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "311")
                { byteData[12] = 0xc9; byteData[13] = 0x28; byteData[14] = 0xc9; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "315")
                { byteData[12] = 0xcd; byteData[13] = 0x28; byteData[14] = 0xcd; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "331")
                { byteData[12] = 0xd9; byteData[13] = 0x28; byteData[14] = 0xd9; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "343")
                { byteData[12] = 0xe3; byteData[13] = 0x28; byteData[14] = 0xe3; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "346")
                { byteData[12] = 0xe6; byteData[13] = 0x28; byteData[14] = 0xe6; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "351")
                { byteData[12] = 0xe9; byteData[13] = 0x28; byteData[14] = 0xe9; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "364")
                { byteData[12] = 0xf4; byteData[13] = 0x28; byteData[14] = 0xf4; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "365")
                { byteData[12] = 0xf5; byteData[13] = 0x28; byteData[14] = 0xf5; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "371")
                { byteData[12] = 0xf9; byteData[13] = 0x28; byteData[14] = 0xf9; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "411")
                { byteData[12] = 0x09; byteData[13] = 0x29; byteData[14] = 0x09; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "412")
                { byteData[12] = 0x0a; byteData[13] = 0x29; byteData[14] = 0x0a; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "413")
                { byteData[12] = 0x0b; byteData[13] = 0x29; byteData[14] = 0x0b; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "423")
                { byteData[12] = 0x13; byteData[13] = 0x29; byteData[14] = 0x13; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "431")
                { byteData[12] = 0x19; byteData[13] = 0x29; byteData[14] = 0x19; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "432")
                { byteData[12] = 0x1a; byteData[13] = 0x29; byteData[14] = 0x1a; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "445")
                { byteData[12] = 0x25; byteData[13] = 0x29; byteData[14] = 0x25; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "464")
                { byteData[12] = 0x34; byteData[13] = 0x29; byteData[14] = 0x34; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "465")
                { byteData[12] = 0x35; byteData[13] = 0x29; byteData[14] = 0x35; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "466")
                { byteData[12] = 0x36; byteData[13] = 0x29; byteData[14] = 0x36; byteData[15] = 0x29; }


                else if (dataGridView1[3, 10].Value.ToString() == "503")
                { byteData[12] = 0x43; byteData[13] = 0x29; byteData[14] = 0x43; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "506")
                { byteData[12] = 0x46; byteData[13] = 0x29; byteData[14] = 0x46; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "516")
                { byteData[12] = 0x4e; byteData[13] = 0x29; byteData[14] = 0x4e; byteData[15] = 0x29; }

                else if (dataGridView1[3, 10].Value.ToString() == "532")
                { byteData[12] = 0x5a; byteData[13] = 0x29; byteData[14] = 0x5a; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "546")
                { byteData[12] = 0x66; byteData[13] = 0x29; byteData[14] = 0x66; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "565")
                { byteData[12] = 0x75; byteData[13] = 0x29; byteData[14] = 0x75; byteData[15] = 0x29; }

                else if (dataGridView1[3, 10].Value.ToString() == "606")
                { byteData[12] = 0x86; byteData[13] = 0x29; byteData[14] = 0x86; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "612")
                { byteData[12] = 0x8a; byteData[13] = 0x29; byteData[14] = 0x8a; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "624")
                { byteData[12] = 0x94; byteData[13] = 0x29; byteData[14] = 0x94; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "627")
                { byteData[12] = 0x97; byteData[13] = 0x29; byteData[14] = 0x97; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "631")
                { byteData[12] = 0x99; byteData[13] = 0x29; byteData[14] = 0x99; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "632")
                { byteData[12] = 0x9a; byteData[13] = 0x29; byteData[14] = 0x9a; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "654")
                { byteData[12] = 0xac; byteData[13] = 0x29; byteData[14] = 0xac; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "662")
                { byteData[12] = 0xb2; byteData[13] = 0x29; byteData[14] = 0xb2; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "664")
                { byteData[12] = 0xb4; byteData[13] = 0x29; byteData[14] = 0xb4; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "703")
                { byteData[12] = 0xc3; byteData[13] = 0x29; byteData[14] = 0xc3; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "712")
                { byteData[12] = 0xca; byteData[13] = 0x29; byteData[14] = 0xca; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "723")
                { byteData[12] = 0xd3; byteData[13] = 0x29; byteData[14] = 0xd3; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "731")
                { byteData[12] = 0xd9; byteData[13] = 0x29; byteData[14] = 0xd9; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "732")
                { byteData[12] = 0xda; byteData[13] = 0x29; byteData[14] = 0xda; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "734")
                { byteData[12] = 0xdc; byteData[13] = 0x29; byteData[14] = 0xdc; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "743")
                { byteData[12] = 0xe3; byteData[13] = 0x29; byteData[14] = 0xe3; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "754")
                { byteData[12] = 0xec; byteData[13] = 0x29; byteData[14] = 0xec; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "36")
                { byteData[12] = 0x1e; byteData[13] = 0x28; byteData[14] = 0x1e; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "53")
                { byteData[12] = 0x2b; byteData[13] = 0x28; byteData[14] = 0x2b; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "122")
                { byteData[12] = 0x52; byteData[13] = 0x28; byteData[14] = 0x52; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "145")
                { byteData[12] = 0x65; byteData[13] = 0x28; byteData[14] = 0x65; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "212")
                { byteData[12] = 0x8a; byteData[13] = 0x28; byteData[14] = 0x8a; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "225")
                { byteData[12] = 0x95; byteData[13] = 0x28; byteData[14] = 0x95; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "246")
                { byteData[12] = 0xa6; byteData[13] = 0x28; byteData[14] = 0xa6; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "252")
                { byteData[12] = 0xaa; byteData[13] = 0x28; byteData[14] = 0xaa; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "255")
                { byteData[12] = 0xad; byteData[13] = 0x28; byteData[14] = 0xad; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "266")
                { byteData[12] = 0xb6; byteData[13] = 0x28; byteData[14] = 0xb6; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "274")
                { byteData[12] = 0xbc; byteData[13] = 0x28; byteData[14] = 0xbc; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "325")
                { byteData[12] = 0xd5; byteData[13] = 0x28; byteData[14] = 0xd5; byteData[15] = 0x28; }

                else if (dataGridView1[3, 10].Value.ToString() == "332")
                { byteData[12] = 0xda; byteData[13] = 0x28; byteData[14] = 0xda; byteData[15] = 0x28; }
                else if (dataGridView1[3, 10].Value.ToString() == "356")
                { byteData[12] = 0xee; byteData[13] = 0x28; byteData[14] = 0xee; byteData[15] = 0x28; }



                else if (dataGridView1[3, 10].Value.ToString() == "446")
                { byteData[12] = 0x26; byteData[13] = 0x29; byteData[14] = 0x26; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "452")
                { byteData[12] = 0x2a; byteData[13] = 0x29; byteData[14] = 0x2a; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "454")
                { byteData[12] = 0x2c; byteData[13] = 0x29; byteData[14] = 0x2c; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "455")
                { byteData[12] = 0x2d; byteData[13] = 0x29; byteData[14] = 0x2d; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "462")
                { byteData[12] = 0x32; byteData[13] = 0x29; byteData[14] = 0x32; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "523")
                { byteData[12] = 0x53; byteData[13] = 0x29; byteData[14] = 0x53; byteData[15] = 0x29; }
                else if (dataGridView1[3, 10].Value.ToString() == "526")
                { byteData[12] = 0x56; byteData[13] = 0x29; byteData[14] = 0x56; byteData[15] = 0x29; }
                else
                {
                    // Reached only when no listed code matched. The cell is read again as hertz,
                    // so 23.0 arrives here even though 23 matches a code.
                    double hertz = System.Convert.ToDouble(dataGridView1.Rows[10].Cells[3].Value, CultureInfo.InvariantCulture);
                    // One decimal place is kept and further digits are rounded: 100 becomes 100.0.
                    string formatted = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz);
                    // Dropping the point leaves tenths of a hertz as text, so 100.0 gives 1000.
                    string digits = formatted.Replace(".", "");
                    // A tone too large for an int throws OverflowException here, before the length
                    // check below. A negative tone parses to a negative count.
                    int tenths = int.Parse(digits);
                    /* Convert to hex */
                    string hex = tenths.ToString("X4");
                    // X4 pads to at least four hex digits, so 1000 becomes 03E8. A longer result
                    // means more than 0xFFFF tenths, or a negative count printed as eight hex
                    // digits.
                    if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }
                    // The last two hex digits form the low byte and the first two the high byte:
                    // E8 and 03 for 03E8.
                    string lowHex = hex.Substring(2, 2);
                    string highHex = hex.Substring(0, 2);
                    /* Now to Bytes */
                    Byte low = Convert.ToByte(lowHex, 16);
                    // Each string is two hex digits, so its value is always within 0-255 and the
                    // conversion cannot overflow.
                    Byte high = Convert.ToByte(highHex, 16);

                    // Written low byte before high, the same order the literal codes use, then
                    // repeated at 14-15: E8 03 E8 03 for 100 Hz.
                    byteData[12] = low;
                    byteData[13] = high;
                    byteData[14] = low;
                    byteData[15] = high;
                }
            }
            else
            {
                // With no tone, bytes 12-15 are all 0xFF.
                byteData[12] = 0xff;
                byteData[13] = 0xff;
                byteData[14] = 0xff;
                byteData[15] = 0xff;
            }
            // This trailer is the same in sendChEight and sendChFifteen.
            byteData[16] = 0x00;
            byteData[17] = 0x2f;
            byteData[18] = 0xa0;
            byteData[19] = 0x00;
            try
            {
                // All 20 bytes go out in one call, and only after every conversion above has
                // succeeded, so a bad cell never produces a partial frame.
                serialPort1.Write(byteData, 0, 20);

            }
            catch (Exception)
            {
                // The bare throw passes the exception from Write, with its original stack trace,
                // on to whatever raised the event.
                throw;
            }
        }
    }
}
