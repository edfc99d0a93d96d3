/*
 * Builds a 20-byte frame from the seventh row of dataGridView1 and writes it to serialPort1 in one
 * call whenever sendChSeven runs. The frame starts from a fixed template. Bytes 4–11 are then
 * filled from the frequency cell (column 1), and bytes 12–15 from the tone/code cell (column 3);
 * each group gets 0xFF when its cell is empty. The frequency becomes four BCD bytes, least
 * significant digit pair first, stored twice. A code found in the lookup chain is copied as a
 * fixed byte pair; any other value is read as a decimal tone in tenths and stored as two binary
 * bytes, also twice.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.IO.Compression;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        /// <summary>
        /// Event handler with the standard sender/EventArgs signature. It reads only row index 6 of
        /// dataGridView1 and builds a fresh buffer on every call, so no state carries over between
        /// clicks. Parsing exceptions from either cell are not caught here, so a bad cell stops the
        /// handler before anything is written to the port.
        /// </summary>
        private void sendChSeven(object sender, EventArgs e)
        {
            // Template frame. Bytes 4–15 are always overwritten below and bytes 16–19 are set
            // again before the write, so only bytes 0–3 come from this initializer alone.
            Byte[] txbuf = new Byte[] { 0x57, 0x00, 0x70, 0x10, 0x55, 0x55, 0x55, 0x55, 0x55, 0x55, 0x55, 0x55, 0x09, 0x28, 0x09, 0x28, 0x00, 0x2F, 0xA0, 0x00 };

            // The grid indexer takes the column first, so [1, 6] is column 1 of the seventh row:
            // the same cell read below through Rows[6].Cells[1]. A null or empty cell sends the
            // 0xFF filler instead of a frequency.
            if (dataGridView1[1, 6].Value != null && dataGridView1[1, 6].Value.ToString() != String.Empty)
            {
                double frequency = Convert.ToDouble(this.dataGridView1.Rows[6].Cells[1].Value, CultureInfo.InvariantCulture);
                // Three integer and five fixed decimal digits, dot-separated in any culture. For
                // example, 446.00625 becomes "446.00625" and 64.55 becomes "064.55000", and
                // anything past the fifth decimal is rounded.
                string formatted = string.Format(CultureInfo.InvariantCulture, "{0:000.00000}", frequency);
                // Removing the point leaves "44600625". A value of 1000 or more, or below zero,
                // has no eight-digit form, so it stops the write with a message.
                string digits = formatted.Replace(".", "");
                if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }
                // Splits the eight digits into pairs counted from the right: for "44600625",
                // pair1 = "25", pair2 = "06", pair3 = "60" and pair4 = "44".
                char[] pair1 = digits.ToCharArray(6, 2);
                char[] pair2 = digits.ToCharArray(4, 2);
                char[] pair3 = digits.ToCharArray(2, 2);
                char[] pair4 = digits.ToCharArray(0, 2);
                //Преобразование в BCD
                Byte[] msresults1 = new Byte[3];
                Byte[] lsresults1 = new Byte[3];
                // Packs one digit pair into a BCD byte. The first character minus '0' (48) is
                // shifted into the high nibble and masked with 240, and the second minus 48 is
                // masked to the low nibble with 15. For "25" that gives 0x20 + 0x05 = 0x25. Only
                // the slots named here in each three-element scratch array are used.
                msresults1[0] = (Byte)(((pair1[0] - 48) << 4) & 240);
                lsresults1[1] = (Byte)((pair1[1] - 48) & 15);
                // Adding acts like OR here because the high part has a zero low nibble and the low
                // part has a zero high nibble, so no carry can occur.
                msresults1[2] = (Byte)(msresults1[0] + lsresults1[1]);
                Byte[] msresults2 = new Byte[3];
                Byte[] lsresults2 = new Byte[3];
                msresults2[0] = (Byte)(((pair2[0] - 48) << 4) & 240);
                lsresults2[1] = (Byte)((pair2[1] - 48) & 15);
                // Same packing for pair2; "06" gives 0x00 + 0x06 = 0x06.
                msresults2[2] = (Byte)(msresults2[0] + lsresults2[1]);
                Byte[] msresults3 = new Byte[3];
                Byte[] lsresults3 = new Byte[3];
                msresults3[0] = (Byte)(((pair3[0] - 48) << 4) & 240);
                lsresults3[1] = (Byte)((pair3[1] - 48) & 15);
                // Same packing for pair3; "60" gives 0x60 + 0x00 = 0x60.
                msresults3[2] = (Byte)(msresults3[0] + lsresults3[1]);
                Byte[] msresults4 = new Byte[3];
                Byte[] lsresults4 = new Byte[3];
                msresults4[0] = (Byte)(((pair4[0] - 48) << 4) & 240);
                lsresults4[1] = (Byte)((pair4[1] - 48) & 15);
                // Same packing for pair4, the leading pair; "44" gives 0x40 + 0x04 = 0x44.
                msresults4[2] = (Byte)(msresults4[0] + lsresults4[1]);

                // Bytes 4–7 take the BCD pairs least significant first, so 446.00625 is sent as
                // 0x25 0x06 0x60 0x44.
                txbuf[4] = msresults1[2];
                txbuf[5] = msresults2[2];
                txbuf[6] = msresults3[2];
                txbuf[7] = msresults4[2];
                // Bytes 8–11 repeat the same four bytes, so the two frequency copies always hold
                // identical values.
                txbuf[8] = msresults1[2];
                txbuf[9] = msresults2[2];
                txbuf[10] = msresults3[2];
                txbuf[11] = msresults4[2];
            }
            else
            {
                // With no frequency, all eight frequency bytes (both copies) are set to 0xFF.
                txbuf[4] = 0xFF;
                txbuf[5] = 0xFF;
                txbuf[6] = 0xFF;
                txbuf[7] = 0xFF;
                txbuf[8] = 0xFF;
                txbuf[9] = 0xFF;
                txbuf[10] = 0xFF;
                txbuf[11] = 0xFF;
            }

            // Column 3 of the same row holds the tone or code. A null or empty cell sends 0xFF in
            // bytes 12–15.
            if (dataGridView1[3, 6].Value != null && dataGridView1[3, 6].Value.ToString() != String.Empty)
            {
                // Each branch compares the cell text exactly, so "23" matches but "023" or "23.0"
                // does not and falls through to the final else. A match writes a fixed low/high
                // byte pair into bytes 12–13 and the same pair into 14–15. The chain is checked
                // top to bottom, and each listed string appears only once, so at most one branch
                // can apply.
                if (dataGridView1[3, 6].Value.ToString() == "23") { txbuf[12] = 0x13; txbuf[13] = 0x28; txbuf[14] = 0x13; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "25") { txbuf[12] = 0x15; txbuf[13] = 0x28; txbuf[14] = 0x15; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "26") { txbuf[12] = 0x16; txbuf[13] = 0x28; txbuf[14] = 0x16; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "31") { txbuf[12] = 0x19; txbuf[13] = 0x28; txbuf[14] = 0x19; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "32") { txbuf[12] = 0x1A; txbuf[13] = 0x28; txbuf[14] = 0x1A; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "43") { txbuf[12] = 0x23; txbuf[13] = 0x28; txbuf[14] = 0x23; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "47") { txbuf[12] = 0x27; txbuf[13] = 0x28; txbuf[14] = 0x27; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "51") { txbuf[12] = 0x29; txbuf[13] = 0x28; txbuf[14] = 0x29; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "54") { txbuf[12] = 0x2C; txbuf[13] = 0x28; txbuf[14] = 0x2C; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "65") { txbuf[12] = 0x35; txbuf[13] = 0x28; txbuf[14] = 0x35; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "71") { txbuf[12] = 0x39; txbuf[13] = 0x28; txbuf[14] = 0x39; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "72") { txbuf[12] = 0x3A; txbuf[13] = 0x28; txbuf[14] = 0x3A; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "73") { txbuf[12] = 0x3B; txbuf[13] = 0x28; txbuf[14] = 0x3B; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "74") { txbuf[12] = 0x3C; txbuf[13] = 0x28; txbuf[14] = 0x3C; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "114") { txbuf[12] = 0x4C; txbuf[13] = 0x28; txbuf[14] = 0x4C; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "115") { txbuf[12] = 0x4D; txbuf[13] = 0x28; txbuf[14] = 0x4D; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "116") { txbuf[12] = 0x4E; txbuf[13] = 0x28; txbuf[14] = 0x4E; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "125") { txbuf[12] = 0x55; txbuf[13] = 0x28; txbuf[14] = 0x55; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "131") { txbuf[12] = 0x59; txbuf[13] = 0x28; txbuf[14] = 0x59; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "132") { txbuf[12] = 0x5A; txbuf[13] = 0x28; txbuf[14] = 0x5A; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "134") { txbuf[12] = 0x5C; txbuf[13] = 0x28; txbuf[14] = 0x5C; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "143") { txbuf[12] = 0x63; txbuf[13] = 0x28; txbuf[14] = 0x63; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "152") { txbuf[12] = 0x6A; txbuf[13] = 0x28; txbuf[14] = 0x6A; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "155") { txbuf[12] = 0x6D; txbuf[13] = 0x28; txbuf[14] = 0x6D; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "156") { txbuf[12] = 0x6E; txbuf[13] = 0x28; txbuf[14] = 0x6E; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "162") { txbuf[12] = 0x72; txbuf[13] = 0x28; txbuf[14] = 0x72; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "165") { txbuf[12] = 0x75; txbuf[13] = 0x28; txbuf[14] = 0x75; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "172") { txbuf[12] = 0x7A; txbuf[13] = 0x28; txbuf[14] = 0x7A; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "174") { txbuf[12] = 0x7C; txbuf[13] = 0x28; txbuf[14] = 0x7C; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "205") { txbuf[12] = 0x85; txbuf[13] = 0x28; txbuf[14] = 0x85; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "223") { txbuf[12] = 0x93; txbuf[13] = 0x28; txbuf[14] = 0x93; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "226") { txbuf[12] = 0x96; txbuf[13] = 0x28; txbuf[14] = 0x96; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "243") { txbuf[12] = 0xA3; txbuf[13] = 0x28; txbuf[14] = 0xA3; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "244") { txbuf[12] = 0xA4; txbuf[13] = 0x28; txbuf[14] = 0xA4; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "245") { txbuf[12] = 0xA5; txbuf[13] = 0x28; txbuf[14] = 0xA5; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "251") { txbuf[12] = 0xA9; txbuf[13] = 0x28; txbuf[14] = 0xA9; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "261") { txbuf[12] = 0xB1; txbuf[13] = 0x28; txbuf[14] = 0xB1; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "263") { txbuf[12] = 0xB3; txbuf[13] = 0x28; txbuf[14] = 0xB3; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "265") { txbuf[12] = 0xB5; txbuf[13] = 0x28; txbuf[14] = 0xB5; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "271") { txbuf[12] = 0xB9; txbuf[13] = 0x28; txbuf[14] = 0xB9; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "306") { txbuf[12] = 0xC6; txbuf[13] = 0x28; txbuf[14] = 0xC6; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "311") { txbuf[12] = 0xC9; txbuf[13] = 0x28; txbuf[14] = 0xC9; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "315") { txbuf[12] = 0xCD; txbuf[13] = 0x28; txbuf[14] = 0xCD; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "331") { txbuf[12] = 0xD9; txbuf[13] = 0x28; txbuf[14] = 0xD9; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "343") { txbuf[12] = 0xE3; txbuf[13] = 0x28; txbuf[14] = 0xE3; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "346") { txbuf[12] = 0xE6; txbuf[13] = 0x28; txbuf[14] = 0xE6; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "351") { txbuf[12] = 0xE9; txbuf[13] = 0x28; txbuf[14] = 0xE9; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "364") { txbuf[12] = 0xF4; txbuf[13] = 0x28; txbuf[14] = 0xF4; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "365") { txbuf[12] = 0xF5; txbuf[13] = 0x28; txbuf[14] = 0xF5; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "371") { txbuf[12] = 0xF9; txbuf[13] = 0x28; txbuf[14] = 0xF9; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "411") { txbuf[12] = 0x09; txbuf[13] = 0x29; txbuf[14] = 0x09; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "412") { txbuf[12] = 0x0A; txbuf[13] = 0x29; txbuf[14] = 0x0A; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "413") { txbuf[12] = 0x0B; txbuf[13] = 0x29; txbuf[14] = 0x0B; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "423") { txbuf[12] = 0x13; txbuf[13] = 0x29; txbuf[14] = 0x13; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "431") { txbuf[12] = 0x19; txbuf[13] = 0x29; txbuf[14] = 0x19; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "432") { txbuf[12] = 0x1A; txbuf[13] = 0x29; txbuf[14] = 0x1A; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "445") { txbuf[12] = 0x25; txbuf[13] = 0x29; txbuf[14] = 0x25; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "464") { txbuf[12] = 0x34; txbuf[13] = 0x29; txbuf[14] = 0x34; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "465") { txbuf[12] = 0x35; txbuf[13] = 0x29; txbuf[14] = 0x35; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "466") { txbuf[12] = 0x36; txbuf[13] = 0x29; txbuf[14] = 0x36; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "503") { txbuf[12] = 0x43; txbuf[13] = 0x29; txbuf[14] = 0x43; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "506") { txbuf[12] = 0x46; txbuf[13] = 0x29; txbuf[14] = 0x46; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "516") { txbuf[12] = 0x4E; txbuf[13] = 0x29; txbuf[14] = 0x4E; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "532") { txbuf[12] = 0x5A; txbuf[13] = 0x29; txbuf[14] = 0x5A; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "546") { txbuf[12] = 0x66; txbuf[13] = 0x29; txbuf[14] = 0x66; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "565") { txbuf[12] = 0x75; txbuf[13] = 0x29; txbuf[14] = 0x75; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "606") { txbuf[12] = 0x86; txbuf[13] = 0x29; txbuf[14] = 0x86; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "612") { txbuf[12] = 0x8A; txbuf[13] = 0x29; txbuf[14] = 0x8A; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "624") { txbuf[12] = 0x94; txbuf[13] = 0x29; txbuf[14] = 0x94; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "627") { txbuf[12] = 0x97; txbuf[13] = 0x29; txbuf[14] = 0x97; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "631") { txbuf[12] = 0x99; txbuf[13] = 0x29; txbuf[14] = 0x99; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "632") { txbuf[12] = 0x9A; txbuf[13] = 0x29; txbuf[14] = 0x9A; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "654") { txbuf[12] = 0xAC; txbuf[13] = 0x29; txbuf[14] = 0xAC; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "662") { txbuf[12] = 0xB2; txbuf[13] = 0x29; txbuf[14] = 0xB2; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "664") { txbuf[12] = 0xB4; txbuf[13] = 0x29; txbuf[14] = 0xB4; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "703") { txbuf[12] = 0xC3; txbuf[13] = 0x29; txbuf[14] = 0xC3; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "712") { txbuf[12] = 0xCA; txbuf[13] = 0x29; txbuf[14] = 0xCA; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "723") { txbuf[12] = 0xD3; txbuf[13] = 0x29; txbuf[14] = 0xD3; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "731") { txbuf[12] = 0xD9; txbuf[13] = 0x29; txbuf[14] = 0xD9; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "732") { txbuf[12] = 0xDA; txbuf[13] = 0x29; txbuf[14] = 0xDA; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "734") { txbuf[12] = 0xDC; txbuf[13] = 0x29; txbuf[14] = 0xDC; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "743") { txbuf[12] = 0xE3; txbuf[13] = 0x29; txbuf[14] = 0xE3; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "754") { txbuf[12] = 0xEC; txbuf[13] = 0x29; txbuf[14] = 0xEC; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "36") { txbuf[12] = 0x1E; txbuf[13] = 0x28; txbuf[14] = 0x1E; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "53") { txbuf[12] = 0x2B; txbuf[13] = 0x28; txbuf[14] = 0x2B; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "122") { txbuf[12] = 0x52; txbuf[13] = 0x28; txbuf[14] = 0x52; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "145") { txbuf[12] = 0x65; txbuf[13] = 0x28; txbuf[14] = 0x65; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "212") { txbuf[12] = 0x8A; txbuf[13] = 0x28; txbuf[14] = 0x8A; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "225") { txbuf[12] = 0x95; txbuf[13] = 0x28; txbuf[14] = 0x95; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "246") { txbuf[12] = 0xA6; txbuf[13] = 0x28; txbuf[14] = 0xA6; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "252") { txbuf[12] = 0xAA; txbuf[13] = 0x28; txbuf[14] = 0xAA; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "255") { txbuf[12] = 0xAD; txbuf[13] = 0x28; txbuf[14] = 0xAD; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "266") { txbuf[12] = 0xB6; txbuf[13] = 0x28; txbuf[14] = 0xB6; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "274") { txbuf[12] = 0xBC; txbuf[13] = 0x28; txbuf[14] = 0xBC; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "325") { txbuf[12] = 0xD5; txbuf[13] = 0x28; txbuf[14] = 0xD5; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "332") { txbuf[12] = 0xDA; txbuf[13] = 0x28; txbuf[14] = 0xDA; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "356") { txbuf[12] = 0xEE; txbuf[13] = 0x28; txbuf[14] = 0xEE; txbuf[15] = 0x28; }
                else if (dataGridView1[3, 6].Value.ToString() == "446") { txbuf[12] = 0x26; txbuf[13] = 0x29; txbuf[14] = 0x26; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "452") { txbuf[12] = 0x2A; txbuf[13] = 0x29; txbuf[14] = 0x2A; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "454") { txbuf[12] = 0x2C; txbuf[13] = 0x29; txbuf[14] = 0x2C; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "455") { txbuf[12] = 0x2D; txbuf[13] = 0x29; txbuf[14] = 0x2D; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "462") { txbuf[12] = 0x32; txbuf[13] = 0x29; txbuf[14] = 0x32; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "523") { txbuf[12] = 0x53; txbuf[13] = 0x29; txbuf[14] = 0x53; txbuf[15] = 0x29; }
                else if (dataGridView1[3, 6].Value.ToString() == "526") { txbuf[12] = 0x56; txbuf[13] = 0x29; txbuf[14] = 0x56; txbuf[15] = 0x29; }
                else
                {
                    // Any text not in the chain is parsed as a decimal tone with a dot, for
                    // example 88.5, in any culture. Non-numeric text throws here, outside the try
                    // block.
                    double hertz = Convert.ToDouble(this.dataGridView1.Rows[6].Cells[3].Value, CultureInfo.InvariantCulture);
                    // One decimal is kept and the rest is rounded, so 88.5 stays "88.5" and 67
                    // becomes "67.0".
                    string formatted = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz);
                    // Dropping the point gives the tone in tenths: "88.5" becomes "885" and "67.0"
                    // becomes "670".
                    string digits = formatted.Replace(".", "");
                    // int.Parse needs plain digits here. The resulting number is sent in binary
                    // below, not in BCD.
                    int tenths = int.Parse(digits);
                    // Four hex digits, zero-padded: 885 becomes "0375" and 670 becomes "029E". A
                    // negative tone or one above 6553.5 has no four-digit form and stops the write.
                    String hex = tenths.ToString("X4");
                    if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }
                    // The last two hex digits form the low byte ("75") and the first two form the
                    // high byte ("03").
                    string lowHex = hex.Substring(2, 2);
                    string highHex = hex.Substring(0, 2);
                    // Base-16 parsing turns "75" into 0x75 and "03" into 0x03, so 885 is sent low
                    // byte first as 0x75 0x03.
                    Byte low = Convert.ToByte(lowHex, 16);
                    Byte high = Convert.ToByte(highHex, 16);
                    // Bytes 12–13 and 14–15 get the same low/high pair, the same layout the lookup
                    // branches use.
                    txbuf[12] = low;
                    txbuf[13] = high;
                    txbuf[14] = low;
                    txbuf[15] = high;
                }
            }
            else
            {
                // With no tone or code, all four bytes are set to 0xFF.
                txbuf[12] = 0xFF;
                txbuf[13] = 0xFF;
                txbuf[14] = 0xFF;
                txbuf[15] = 0xFF;
            }

            // The last four bytes are written again with the template's values, so they are
            // identical in every frame regardless of the branches above.
            txbuf[16] = 0x00;
            txbuf[17] = 0x2F;
            txbuf[18] = 0xA0;
            txbuf[19] = 0x00;
            try
            {
                // Sends all 20 bytes in one call. Any exception from it, such as from a port that
                // is not open, goes on to the write sequence, which stops and tells the user.
                serialPort1.Write(txbuf, 0, 20);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
