/*
 * Builds one 20-byte frame from row 7 of dataGridView1 and writes it to serialPort1. Column 1
 * holds a frequency and becomes four packed-decimal bytes, and column 3 holds a tone and becomes a
 * low/high byte pair; each is written twice between a fixed header and a fixed trailer. A null or
 * empty cell is sent as 0xFF bytes instead. Tone text that is a key of dcsCodes takes its pair
 * from that table, and any other tone is read as hertz. Input that cannot be encoded throws before
 * anything reaches the port.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        //DCS code -> {low byte, high byte} of its tone
        static readonly Dictionary<string, byte[]> dcsCodes = new Dictionary<string, byte[]>
        {
            { "23", new byte[] { 19, 40 } },
            { "25", new byte[] { 21, 40 } },
            { "26", new byte[] { 22, 40 } },
            { "31", new byte[] { 25, 40 } },
            { "32", new byte[] { 26, 40 } },
            { "43", new byte[] { 35, 40 } },
            { "47", new byte[] { 39, 40 } },
            { "51", new byte[] { 41, 40 } },
            { "54", new byte[] { 44, 40 } },
            { "65", new byte[] { 53, 40 } },
            { "71", new byte[] { 57, 40 } },
            { "72", new byte[] { 58, 40 } },
            { "73", new byte[] { 59, 40 } },
            { "74", new byte[] { 60, 40 } },
            { "114", new byte[] { 76, 40 } },
            { "115", new byte[] { 77, 40 } },
            { "116", new byte[] { 78, 40 } },
            { "125", new byte[] { 85, 40 } },
            { "131", new byte[] { 89, 40 } },
            { "132", new byte[] { 90, 40 } },
            { "134", new byte[] { 92, 40 } },
            { "143", new byte[] { 99, 40 } },
            { "152", new byte[] { 106, 40 } },
            { "155", new byte[] { 109, 40 } },
            { "156", new byte[] { 110, 40 } },
            { "162", new byte[] { 114, 40 } },
            { "165", new byte[] { 117, 40 } },
            { "172", new byte[] { 122, 40 } },
            { "174", new byte[] { 124, 40 } },
            { "205", new byte[] { 133, 40 } },
            { "223", new byte[] { 147, 40 } },
            { "226", new byte[] { 150, 40 } },
            { "243", new byte[] { 163, 40 } },
            { "244", new byte[] { 164, 40 } },
            { "245", new byte[] { 165, 40 } },
            { "251", new byte[] { 169, 40 } },
            { "261", new byte[] { 177, 40 } },
            { "263", new byte[] { 179, 40 } },
            { "265", new byte[] { 181, 40 } },
            { "271", new byte[] { 185, 40 } },
            { "306", new byte[] { 198, 40 } },
            { "311", new byte[] { 201, 40 } },
            { "315", new byte[] { 205, 40 } },
            { "331", new byte[] { 217, 40 } },
            { "343", new byte[] { 227, 40 } },
            { "346", new byte[] { 230, 40 } },
            { "351", new byte[] { 233, 40 } },
            { "364", new byte[] { 244, 40 } },
            { "365", new byte[] { 245, 40 } },
            { "371", new byte[] { 249, 40 } },
            { "411", new byte[] { 9, 41 } },
            { "412", new byte[] { 10, 41 } },
            { "413", new byte[] { 11, 41 } },
            { "423", new byte[] { 19, 41 } },
            { "431", new byte[] { 25, 41 } },
            { "432", new byte[] { 26, 41 } },
            { "445", new byte[] { 37, 41 } },
            { "464", new byte[] { 52, 41 } },
            { "465", new byte[] { 53, 41 } },
            { "466", new byte[] { 54, 41 } },
            { "503", new byte[] { 67, 41 } },
            { "506", new byte[] { 70, 41 } },
            { "516", new byte[] { 78, 41 } },
            { "532", new byte[] { 90, 41 } },
            { "546", new byte[] { 102, 41 } },
            { "565", new byte[] { 117, 41 } },
            { "606", new byte[] { 134, 41 } },
            { "612", new byte[] { 138, 41 } },
            { "624", new byte[] { 148, 41 } },
            { "627", new byte[] { 151, 41 } },
            { "631", new byte[] { 153, 41 } },
            { "632", new byte[] { 154, 41 } },
            { "654", new byte[] { 172, 41 } },
            { "662", new byte[] { 178, 41 } },
            { "664", new byte[] { 180, 41 } },
            { "703", new byte[] { 195, 41 } },
            { "712", new byte[] { 202, 41 } },
            { "723", new byte[] { 211, 41 } },
            { "731", new byte[] { 217, 41 } },
            { "732", new byte[] { 218, 41 } },
            { "734", new byte[] { 220, 41 } },
            { "743", new byte[] { 227, 41 } },
            { "754", new byte[] { 236, 41 } },
            { "36", new byte[] { 30, 40 } },
            { "53", new byte[] { 43, 40 } },
            { "122", new byte[] { 82, 40 } },
            { "145", new byte[] { 101, 40 } },
            { "212", new byte[] { 138, 40 } },
            { "225", new byte[] { 149, 40 } },
            { "246", new byte[] { 166, 40 } },
            { "252", new byte[] { 170, 40 } },
            { "255", new byte[] { 173, 40 } },
            { "266", new byte[] { 182, 40 } },
            { "274", new byte[] { 188, 40 } },
            { "325", new byte[] { 213, 40 } },
            { "332", new byte[] { 218, 40 } },
            { "356", new byte[] { 238, 40 } },
            { "446", new byte[] { 38, 41 } },
            { "452", new byte[] { 42, 41 } },
            { "454", new byte[] { 44, 41 } },
            { "455", new byte[] { 45, 41 } },
            { "462", new byte[] { 50, 41 } },
            { "523", new byte[] { 83, 41 } },
            { "526", new byte[] { 86, 41 } }
        };

        /// <summary>
        /// Reads only the cells of row 7 and makes exactly one write per call; sender and e are not
        /// read, so any event with the standard EventHandler signature can trigger it.
        /// </summary>
        private void sendChEight(object sender, EventArgs e)
        {
            byte[] s = new byte[20];
            s[0] = 0x57;
            s[1] = 0x00;
            // Of the header and trailer bytes, only this one differs between the channel handlers:
            // 0x80 here with row 7, 0xB0 in sendChEleven with row 10, and 0xF0 in sendChFifteen
            // with row 14.
            s[2] = 0x80;
            s[3] = 0x10;

            //frequency: digit pairs packed as BCD, lowest pair first, sent twice
            object frequency = dataGridView1[1, 7].Value;
            if (frequency != null && frequency.ToString() != string.Empty)
            {
                // InvariantCulture keeps the period as the decimal separator on every machine, so
                // Replace always strips it. Example: 146.52 formats as 146.52000 and becomes
                // 14652000. A value under 100 gets leading zeros (7.1 gives 00710000), and any
                // decimals past the fifth are rounded away.
                string digits = string.Format(CultureInfo.InvariantCulture, "{0:000.00000}", Convert.ToDouble(dataGridView1.Rows[7].Cells[1].Value, CultureInfo.InvariantCulture)).Replace(".", "");
                // A frequency that rounds to 1000 or more, or a negative one whose minus sign adds
                // a character, gives nine characters and is rejected here.
                if (digits.Length > 8) { throw new FormatException(frequency + " MHz does not fit in a channel."); }
                char[][] pairs = new char[4][];
                for (int i = 0; i < 4; i++)
                {
                    // With i = 0 this takes characters 6-7, and with i = 3 characters 0-1, so
                    // 14652000 gives the pairs 00, 20, 65, 14.
                    pairs[i] = digits.ToCharArray(6 - i * 2, 2);
                }
                for (int i = 0; i < 4; i++)
                {
                    // The first digit goes into the high nibble and the second into the low
                    // nibble, so the pair 65 becomes 0x65.
                    byte packed = (byte)((((pairs[i][0] - '0') << 4) & 0xF0) | ((pairs[i][1] - '0') & 0x0F));
                    s[4 + i] = packed;
                    // The second copy starts at offset 8, so 14652000 is sent as 00 20 65 14 00 20
                    // 65 14.
                    s[8 + i] = packed;
                }
            }
            else
            {
                // An empty frequency is sent as eight 0xFF bytes rather than rejected.
                for (int i = 4; i < 12; i++) { s[i] = 0xFF; }
            }

            //tone: DCS codes from the table, otherwise the value in tenths as hex
            object tone = dataGridView1[3, 7].Value;
            if (tone != null && tone.ToString() != string.Empty)
            {
                byte[] code;
                // The lookup is an exact string match on the cell text, so 023, 23.0 or 23 with a
                // trailing space miss the table and take the numeric path below.
                if (dcsCodes.TryGetValue(tone.ToString(), out code))
                {
                    s[12] = code[0];
                    s[13] = code[1];
                    s[14] = code[0];
                    s[15] = code[1];
                }
                else
                {
                    double hertz = Convert.ToDouble(dataGridView1.Rows[7].Cells[3].Value, CultureInfo.InvariantCulture);
                    // One decimal is kept and the point removed, which gives tenths of a hertz
                    // printed as at least four hex digits. For example, 67 becomes 67.0, then 670,
                    // then 029E. A value beyond int range throws OverflowException in int.Parse
                    // instead.
                    string hex = int.Parse(string.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz).Replace(".", "")).ToString("X4");
                    // More than four hex digits means more than 0xFFFF tenths, that is above
                    // 6553.5 Hz. A negative tone also ends here, because X4 prints a negative int
                    // as eight hex digits.
                    if (hex.Length > 4) { throw new FormatException(tone + " does not fit in a tone."); }
                    string lowHex = hex.Substring(2, 2);
                    string highHex = hex.Substring(0, 2);
                    // For 029E the last two digits give low = 0x9E and the first two give high =
                    // 0x02, written below as 9E 02 9E 02.
                    byte low = Convert.ToByte(lowHex, 16);
                    byte high = Convert.ToByte(highHex, 16);
                    s[12] = low;
                    s[13] = high;
                    s[14] = low;
                    s[15] = high;
                }
            }
            else
            {
                // An empty tone is sent as four 0xFF bytes.
                s[12] = 0xFF;
                s[13] = 0xFF;
                s[14] = 0xFF;
                s[15] = 0xFF;
            }

            // This trailer is the same in all three channel handlers.
            s[16] = 0x00;
            s[17] = 0x2F;
            s[18] = 0xA0;
            s[19] = 0x00;
            try
            {
                // Every conversion and check runs before this call, so any exception above leaves
                // the port untouched. An exception from Write itself is rethrown unchanged to
                // whatever raised the event.
                serialPort1.Write(s, 0, 20);
            }
            catch (Exception) { throw; }
        }
    }
}
