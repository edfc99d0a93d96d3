/*
 * Turns row 15 of dataGridView1 into one 20-byte frame and writes it to serialPort1 in a single
 * call. Column 1 is read as a number with five decimals and packed two decimal digits per byte
 * into bytes 4..7, then copied to 8..11. Column 3 becomes a low/high byte pair in 12..15, taken
 * from a fixed table of code strings or, when no entry matches, from the number counted in tenths.
 * A null or empty cell fills its field with 0xFF, and every field is built before the write, so a
 * value that fails to parse or does not fit throws and nothing is sent.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        /// <summary>
        /// Has the standard event-handler signature but reads neither sender nor e; everything
        /// comes from row 15 of the grid. No state survives between calls, since a fresh frame is
        /// built each time. Conversion errors (FormatException, OverflowException) and serial-port
        /// errors are not handled here and reach whoever invoked the handler.
        /// </summary>
        private void sendChSixteen(Object sender, EventArgs e)
        {
            // Frame layout used below: bytes 0..3 header, 4..11 frequency as two identical
            // four-byte copies, 12..15 tone as two identical low/high pairs, 16..19 trailer. The
            // initializer supplies the header and trailer; the zeros in 4..15 are placeholders,
            // because exactly one branch of each if/else below overwrites them before the write.
            byte[] settingdata = new byte[20] { 0x57, 0x01, 0x00, 0x10, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x2F, 0xA0, 0x00 };




            if (dataGridView1[1, 15].Value != null && dataGridView1[1, 15].Value.ToString() != string.Empty)
            {
                // InvariantCulture fixes '.' as the decimal separator whatever the user's regional
                // settings, which matches the '.' removed two lines down. A cell that already
                // holds a numeric value is converted rather than parsed.
                double frequency = Convert.ToDouble(dataGridView1.Rows[15].Cells[1].Value, CultureInfo.InvariantCulture);
                // The pattern forces at least three integer digits and exactly five decimals,
                // rounding anything finer: 146.52 gives "146.52000" and 7.1 gives "007.10000".
                string formatted = string.Format(CultureInfo.InvariantCulture, "{0:000.00000}", frequency);
                // Dropping the point leaves exactly eight digits for any value from 0 up to just
                // under 1000 after rounding: "146.52000" becomes "14652000", and 0 becomes
                // "00000000".
                string digits = formatted.Replace(".", "");
                // More than eight characters means the value rounded to 1000 or more (999.999996
                // formats as "1000.00000", nine digits) or is negative, because the minus sign
                // survives the Replace (-1 gives "-00100000"). Throwing here stops the method
                // before anything reaches the port.
                if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }
                // Pairs are read from the right, so pair1 holds the last two decimals and pair4
                // the two leading integer digits: for "14652000", pair1 = "00", pair2 = "20",
                // pair3 = "65", pair4 = "14".
                char[] pair1 = digits.ToCharArray(6, 2);
                char[] pair2 = digits.ToCharArray(4, 2);
                char[] pair3 = digits.ToCharArray(2, 2);
                char[] pair4 = digits.ToCharArray(0, 2);

                byte[] bcd1 = new byte[3];
                // Subtracting 48, the character code of '0', turns a digit character into 0..9;
                // shifting left four and masking with 0xF0 puts it in the high nibble, so '6'
                // becomes 0x60.
                bcd1[0] = (byte)((((pair1[0] - 48) << 4) & 0xF0));      //upper data
                // The second digit stays in the low nibble: '5' becomes 0x05.
                bcd1[1] = (byte)((pair1[1] - 48) & 0x0F);             //lower data
                // OR-ing the two nibbles gives one packed-decimal byte whose hex form reads like
                // the two digits: "65" becomes 0x65, not 65 decimal. Elements 0 and 1 are only
                // intermediates and are not sent.
                bcd1[2] = (byte)(bcd1[0] | bcd1[1]);
                byte[] bcd2 = new byte[3];
                // Same packing for the second pair from the right; for 146.52 this yields 0x20.
                bcd2[0] = (byte)((((pair2[0] - 48) << 4) & 0xF0));      //upper data
                bcd2[1] = (byte)((pair2[1] - 48) & 0x0F);             //lower data
                bcd2[2] = (byte)(bcd2[0] | bcd2[1]);
                byte[] bcd3 = new byte[3];
                // For 146.52, pair3 ("65") spans the units digit of the integer part and the first
                // decimal, giving 0x65.
                bcd3[0] = (byte)((((pair3[0] - 48) << 4) & 0xF0));      //upper data
                bcd3[1] = (byte)((pair3[1] - 48) & 0x0F);             //lower data
                bcd3[2] = (byte)(bcd3[0] | bcd3[1]);
                byte[] bcd4 = new byte[3];
                // pair4 carries the two leading integer digits; for 146.52 this is 0x14, and for
                // 7.1 ("00710000") it is 0x00, with 0x71 landing in pair3.
                bcd4[0] = (byte)((((pair4[0] - 48) << 4) & 0xF0));      //upper data
                bcd4[1] = (byte)((pair4[1] - 48) & 0x0F);             //lower data
                bcd4[2] = (byte)(bcd4[0] | bcd4[1]);

                // Bytes 4..7 take the pairs least significant first, so 146.52 is sent as 00 20 65
                // 14.
                settingdata[4] = bcd1[2];
                settingdata[5] = bcd2[2];
                settingdata[6] = bcd3[2];
                settingdata[7] = bcd4[2];
                // Bytes 8..11 repeat 4..7 in the same order, so the two copies match byte for byte
                // whenever a frequency is given.
                settingdata[8] = bcd1[2];
                settingdata[9] = bcd2[2];
                settingdata[10] = bcd3[2];
                settingdata[11] = bcd4[2];
            }
            else
            {
                // With no frequency all eight bytes become 0xFF. Packed digits never exceed 9 in
                // either nibble, so 0xFF cannot come from the encoding above.
                settingdata[4] = 0xFF;
                settingdata[5] = 0xFF;
                settingdata[6] = 0xFF;
                settingdata[7] = 0xFF;
                settingdata[8] = 0xFF;
                settingdata[9] = 0xFF;
                settingdata[10] = 0xFF;
                settingdata[11] = 0xFF;
            }

            // Column 3 of the same row holds the tone. Null or empty text skips all parsing and
            // sends 0xFF in bytes 12..15.
            if (dataGridView1[3, 15].Value != null && dataGridView1[3, 15].Value.ToString() != string.Empty)
            {
                // Matching compares the cell's text exactly: "23" hits this branch, but "23.0", "
                // 23" or "023" match nothing and reach the numeric fallback at the end, where
                // "23.0" is read as 230 tenths instead. Every matched branch writes a low byte to
                // 12 and a high byte to 13, then repeats the pair in 14 and 15, and the first
                // match ends the chain.
                if (dataGridView1[3, 15].Value.ToString() == "23")              //1.129
                {
                    // For code "23" bytes 12..15 become 13 28 13 28.
                    settingdata[12] = 0x13; settingdata[13] = 0x28; settingdata[14] = 0x13; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "25")     //1.228
                {
                    settingdata[12] = 0x15; settingdata[13] = 0x28; settingdata[14] = 0x15; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "26")     //1.280
                {
                    settingdata[12] = 0x16; settingdata[13] = 0x28; settingdata[14] = 0x16; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "31")     //1.510
                {
                    settingdata[12] = 0x19; settingdata[13] = 0x28; settingdata[14] = 0x19; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "32")     //1.563
                {
                    settingdata[12] = 0x1A; settingdata[13] = 0x28; settingdata[14] = 0x1A; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "43")     //2.093
                {
                    settingdata[12] = 0x23; settingdata[13] = 0x28; settingdata[14] = 0x23; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "47")     //2.287
                {
                    settingdata[12] = 0x27; settingdata[13] = 0x28; settingdata[14] = 0x27; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "51")     //2.481
                {
                    // Nothing derives these bytes from the code string; each entry is a literal
                    // pair, so a new code needs its two bytes written out the same way.
                    settingdata[12] = 0x29; settingdata[13] = 0x28; settingdata[14] = 0x29; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "54")     //2.615
                {
                    settingdata[12] = 0x2C; settingdata[13] = 0x28; settingdata[14] = 0x2C; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "65")     //3.076
                {
                    settingdata[12] = 0x35; settingdata[13] = 0x28; settingdata[14] = 0x35; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "71")     //3.371
                {
                    settingdata[12] = 0x39; settingdata[13] = 0x28; settingdata[14] = 0x39; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "72")     //3.414
                {
                    settingdata[12] = 0x3A; settingdata[13] = 0x28; settingdata[14] = 0x3A; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "73")     //3.458
                {
                    settingdata[12] = 0x3B; settingdata[13] = 0x28; settingdata[14] = 0x3B; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "74")     //3.505
                {
                    settingdata[12] = 0x3C; settingdata[13] = 0x28; settingdata[14] = 0x3C; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "114")     //5.176
                {
                    // ToString is called again for each comparison, so a code late in the chain is
                    // compared against every earlier string first; the result is the same, only
                    // the number of checks grows.
                    settingdata[12] = 0x4C; settingdata[13] = 0x28; settingdata[14] = 0x4C; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "115")     //5.233
                {
                    settingdata[12] = 0x4D; settingdata[13] = 0x28; settingdata[14] = 0x4D; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "116")     //5.293
                {
                    settingdata[12] = 0x4E; settingdata[13] = 0x28; settingdata[14] = 0x4E; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "125")     //5.732
                {
                    settingdata[12] = 0x55; settingdata[13] = 0x28; settingdata[14] = 0x55; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "131")     //6.152
                {
                    settingdata[12] = 0x59; settingdata[13] = 0x28; settingdata[14] = 0x59; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "132")     //6.227
                {
                    settingdata[12] = 0x5A; settingdata[13] = 0x28; settingdata[14] = 0x5A; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "134")     //6.357
                {
                    settingdata[12] = 0x5C; settingdata[13] = 0x28; settingdata[14] = 0x5C; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "143")     //6.979
                {
                    settingdata[12] = 0x63; settingdata[13] = 0x28; settingdata[14] = 0x63; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "152")     //7.568
                {
                    settingdata[12] = 0x6A; settingdata[13] = 0x28; settingdata[14] = 0x6A; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "155")     //7.742
                {
                    settingdata[12] = 0x6D; settingdata[13] = 0x28; settingdata[14] = 0x6D; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "156")     //7.835
                {
                    settingdata[12] = 0x6E; settingdata[13] = 0x28; settingdata[14] = 0x6E; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "162")     //8.180
                {
                    settingdata[12] = 0x72; settingdata[13] = 0x28; settingdata[14] = 0x72; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "165")     //8.375
                {
                    settingdata[12] = 0x75; settingdata[13] = 0x28; settingdata[14] = 0x75; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "172")     //8.827
                {
                    settingdata[12] = 0x7A; settingdata[13] = 0x28; settingdata[14] = 0x7A; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "174")     //8.987
                {
                    settingdata[12] = 0x7C; settingdata[13] = 0x28; settingdata[14] = 0x7C; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "205")     //10.873
                {
                    // Code "205" gives 85 28 85 28; entries in this first run all share 0x28 as
                    // the high byte.
                    settingdata[12] = 0x85; settingdata[13] = 0x28; settingdata[14] = 0x85; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "223")     //12.382
                {
                    settingdata[12] = 0x93; settingdata[13] = 0x28; settingdata[14] = 0x93; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "226")     //12.781
                {
                    settingdata[12] = 0x96; settingdata[13] = 0x28; settingdata[14] = 0x96; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "243")     //15.407
                {
                    settingdata[12] = 0xA3; settingdata[13] = 0x28; settingdata[14] = 0xA3; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "244")     //15.735
                {
                    settingdata[12] = 0xA4; settingdata[13] = 0x28; settingdata[14] = 0xA4; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "245")     //16.074
                {
                    settingdata[12] = 0xA5; settingdata[13] = 0x28; settingdata[14] = 0xA5; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "251")     //18.277
                {
                    settingdata[12] = 0xA9; settingdata[13] = 0x28; settingdata[14] = 0xA9; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "261")     //22.425
                {
                    settingdata[12] = 0xB1; settingdata[13] = 0x28; settingdata[14] = 0xB1; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "263")     //23.595
                {
                    settingdata[12] = 0xB3; settingdata[13] = 0x28; settingdata[14] = 0xB3; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "265")     //24.834
                {
                    settingdata[12] = 0xB5; settingdata[13] = 0x28; settingdata[14] = 0xB5; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "271")     //28.951
                {
                    settingdata[12] = 0xB9; settingdata[13] = 0x28; settingdata[14] = 0xB9; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "306")     //50.102
                {
                    settingdata[12] = 0xC6; settingdata[13] = 0x28; settingdata[14] = 0xC6; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "311")     //58.487
                {
                    settingdata[12] = 0xC9; settingdata[13] = 0x28; settingdata[14] = 0xC9; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "315")     //66.293
                {
                    settingdata[12] = 0xCD; settingdata[13] = 0x28; settingdata[14] = 0xCD; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "331")     //104.050
                {
                    settingdata[12] = 0xD9; settingdata[13] = 0x28; settingdata[14] = 0xD9; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "343")     //142.807
                {
                    settingdata[12] = 0xE3; settingdata[13] = 0x28; settingdata[14] = 0xE3; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "346")     //160.461
                {
                    settingdata[12] = 0xE6; settingdata[13] = 0x28; settingdata[14] = 0xE6; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "351")     //199.270
                {
                    settingdata[12] = 0xE9; settingdata[13] = 0x28; settingdata[14] = 0xE9; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "364")     //294.010
                {
                    settingdata[12] = 0xF4; settingdata[13] = 0x28; settingdata[14] = 0xF4; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "365")     //311.073
                {
                    settingdata[12] = 0xF5; settingdata[13] = 0x28; settingdata[14] = 0xF5; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "371")     //396.573
                {
                    settingdata[12] = 0xF9; settingdata[13] = 0x28; settingdata[14] = 0xF9; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "411")     //692.896
                {
                    // From this entry the codes use 0x29 as the high byte instead of 0x28. Low
                    // bytes recur between the two groups, for example "23" and "423" both give
                    // 0x13, so only the high byte tells them apart and the two bytes have to be
                    // edited together.
                    settingdata[12] = 0x09; settingdata[13] = 0x29; settingdata[14] = 0x09; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "412")     //751.401
                {
                    settingdata[12] = 0x0A; settingdata[13] = 0x29; settingdata[14] = 0x0A; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "413")     //817.740
                {
                    settingdata[12] = 0x0B; settingdata[13] = 0x29; settingdata[14] = 0x0B; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "423")     //1018.935
                {
                    // Shares low byte 0x13 with "23"; the 0x29 high byte is the only difference.
                    settingdata[12] = 0x13; settingdata[13] = 0x29; settingdata[14] = 0x13; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "431")     //1165.227
                {
                    settingdata[12] = 0x19; settingdata[13] = 0x29; settingdata[14] = 0x19; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "432")     //1196.371
                {
                    settingdata[12] = 0x1A; settingdata[13] = 0x29; settingdata[14] = 0x1A; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "445")     //1516.154
                {
                    settingdata[12] = 0x25; settingdata[13] = 0x29; settingdata[14] = 0x25; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "464")     //2063.459
                {
                    settingdata[12] = 0x34; settingdata[13] = 0x29; settingdata[14] = 0x34; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "465")     //2235.552
                {
                    settingdata[12] = 0x35; settingdata[13] = 0x29; settingdata[14] = 0x35; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "466")     //2420.648
                {
                    settingdata[12] = 0x36; settingdata[13] = 0x29; settingdata[14] = 0x36; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "503")     //5091.490
                {
                    settingdata[12] = 0x43; settingdata[13] = 0x29; settingdata[14] = 0x43; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "506")     //5458.241
                {
                    settingdata[12] = 0x46; settingdata[13] = 0x29; settingdata[14] = 0x46; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "516")     //6727.057
                {
                    settingdata[12] = 0x4E; settingdata[13] = 0x29; settingdata[14] = 0x4E; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "532")     //9437.063
                {
                    settingdata[12] = 0x5A; settingdata[13] = 0x29; settingdata[14] = 0x5A; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "546")     //13030.560
                {
                    settingdata[12] = 0x66; settingdata[13] = 0x29; settingdata[14] = 0x66; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "565")     //19488.140
                {
                    settingdata[12] = 0x75; settingdata[13] = 0x29; settingdata[14] = 0x75; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "606")     //42941.870
                {
                    settingdata[12] = 0x86; settingdata[13] = 0x29; settingdata[14] = 0x86; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "612")     //49714.750
                {
                    settingdata[12] = 0x8A; settingdata[13] = 0x29; settingdata[14] = 0x8A; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "624")     //65591.950
                {
                    settingdata[12] = 0x94; settingdata[13] = 0x29; settingdata[14] = 0x94; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "627")     //72662.830
                {
                    settingdata[12] = 0x97; settingdata[13] = 0x29; settingdata[14] = 0x97; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "631")     //78999.750
                {
                    settingdata[12] = 0x99; settingdata[13] = 0x29; settingdata[14] = 0x99; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "632")     //79787.080
                {
                    settingdata[12] = 0x9A; settingdata[13] = 0x29; settingdata[14] = 0x9A; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "654")     //99324.240
                {
                    settingdata[12] = 0xAC; settingdata[13] = 0x29; settingdata[14] = 0xAC; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "662")     //107531.000
                {
                    settingdata[12] = 0xB2; settingdata[13] = 0x29; settingdata[14] = 0xB2; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "664")
                {
                    settingdata[12] = 0xB4; settingdata[13] = 0x29; settingdata[14] = 0xB4; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "703")     //207526.810
                {
                    settingdata[12] = 0xC3; settingdata[13] = 0x29; settingdata[14] = 0xC3; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "712")     //260714.750
                {
                    settingdata[12] = 0xCA; settingdata[13] = 0x29; settingdata[14] = 0xCA; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "723")     //352036.730
                {
                    settingdata[12] = 0xD3; settingdata[13] = 0x29; settingdata[14] = 0xD3; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "731")     //423093.670
                {
                    settingdata[12] = 0xD9; settingdata[13] = 0x29; settingdata[14] = 0xD9; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "732")     //492227.910
                {
                    settingdata[12] = 0xDA; settingdata[13] = 0x29; settingdata[14] = 0xDA; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "734")     //607285.440
                {
                    settingdata[12] = 0xDC; settingdata[13] = 0x29; settingdata[14] = 0xDC; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "743")     //781150.310
                {
                    settingdata[12] = 0xE3; settingdata[13] = 0x29; settingdata[14] = 0xE3; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "754")     //1164337.6
                {
                    // Highest code in the first, ascending run of the table: EC 29 EC 29.
                    settingdata[12] = 0xEC; settingdata[13] = 0x29; settingdata[14] = 0xEC; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "36")     //3.619
                {
                    // The chain is not sorted: from here it lists codes that sort below ones
                    // already tested. Order does not change the result because each branch
                    // compares a different exact string, so a new code can go anywhere; a code
                    // entered twice would only ever reach its first branch.
                    settingdata[12] = 0x1E; settingdata[13] = 0x28; settingdata[14] = 0x1E; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "53")     //2.589
                {
                    settingdata[12] = 0x2B; settingdata[13] = 0x28; settingdata[14] = 0x2B; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "122")     //5.512
                {
                    settingdata[12] = 0x52; settingdata[13] = 0x28; settingdata[14] = 0x52; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "145")     //7.157
                {
                    settingdata[12] = 0x65; settingdata[13] = 0x28; settingdata[14] = 0x65; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "212")     //10.071
                {
                    settingdata[12] = 0x8A; settingdata[13] = 0x28; settingdata[14] = 0x8A; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "225")     //12.585
                {
                    settingdata[12] = 0x95; settingdata[13] = 0x28; settingdata[14] = 0x95; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "246")     //16.415
                {
                    settingdata[12] = 0xA6; settingdata[13] = 0x28; settingdata[14] = 0xA6; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "252")     //18.657
                {
                    settingdata[12] = 0xAA; settingdata[13] = 0x28; settingdata[14] = 0xAA; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "255")     //19.920
                {
                    settingdata[12] = 0xAD; settingdata[13] = 0x28; settingdata[14] = 0xAD; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "266")     //25.166
                {
                    settingdata[12] = 0xB6; settingdata[13] = 0x28; settingdata[14] = 0xB6; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "274")     //29.346
                {
                    settingdata[12] = 0xBC; settingdata[13] = 0x28; settingdata[14] = 0xBC; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "325")     //72.617
                {
                    settingdata[12] = 0xD5; settingdata[13] = 0x28; settingdata[14] = 0xD5; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "332")     //107.881
                {
                    settingdata[12] = 0xDA; settingdata[13] = 0x28; settingdata[14] = 0xDA; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "356")     //276.104
                {
                    settingdata[12] = 0xEE; settingdata[13] = 0x28; settingdata[14] = 0xEE; settingdata[15] = 0x28;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "446")     //1547.841
                {
                    settingdata[12] = 0x26; settingdata[13] = 0x29; settingdata[14] = 0x26; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "452")     //1697.324
                {
                    settingdata[12] = 0x2A; settingdata[13] = 0x29; settingdata[14] = 0x2A; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "454")     //1764.279
                {
                    settingdata[12] = 0x2C; settingdata[13] = 0x29; settingdata[14] = 0x2C; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "455")     //1799.803
                {
                    settingdata[12] = 0x2D; settingdata[13] = 0x29; settingdata[14] = 0x2D; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "462")     //1984.074
                {
                    settingdata[12] = 0x32; settingdata[13] = 0x29; settingdata[14] = 0x32; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "523")     //7324.804
                {
                    settingdata[12] = 0x53; settingdata[13] = 0x29; settingdata[14] = 0x53; settingdata[15] = 0x29;
                }
                else if (dataGridView1[3, 15].Value.ToString() == "526")     //7856.854
                {
                    // Last table entry; any text not matched above, including numbers written with
                    // a decimal point, falls to the computation below.
                    settingdata[12] = 0x56; settingdata[13] = 0x29; settingdata[14] = 0x56; settingdata[15] = 0x29;
                }
                else
                {

                    double hertz = Convert.ToDouble(dataGridView1.Rows[15].Cells[3].Value, CultureInfo.InvariantCulture);
                    // Rounds to one decimal: 100.04 gives "100.0", and an integer string such as
                    // "67" gives "67.0".
                    string formatted = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz);
                    // Removing the point scales the value by ten: "67.0" becomes "670", the tone
                    // counted in tenths.
                    string digits = formatted.Replace(".", "");
                    // Int32.Parse accepts the digits and a leading minus sign; tenths beyond the
                    // int range throw OverflowException.
                    int tenths = Int32.Parse(digits);
                    // X4 pads to at least four uppercase hex digits but never truncates: 670 gives
                    // "029E", 65535 gives "FFFF", 65536 gives "10000", and a negative int prints
                    // all eight digits of its two's-complement form, such as "FFFFFFFF" for -1.
                    string hex = tenths.ToString("X4");
                    // Anything longer than four digits, meaning above 6553.5 after rounding or any
                    // negative value, cannot be held in two bytes and throws before the port is
                    // touched.
                    if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }
                    // The right two hex digits form the low byte and the left two the high byte:
                    // for "029E", lowHex = "9E" and highHex = "02".
                    string lowHex = hex.Substring(2, 2);
                    string highHex = hex.Substring(0, 2);
                    // Both substrings come from four-digit X4 output, so each is valid base-16
                    // text within 00..FF.
                    byte low = Convert.ToByte(lowHex, 16);
                    byte high = Convert.ToByte(highHex, 16);
                    // Low byte first, the same order the table entries use: 67 becomes 9E 02 9E 02
                    // in bytes 12..15.
                    settingdata[12] = low;
                    settingdata[13] = high;
                    settingdata[14] = low;
                    settingdata[15] = high;
                }
                
            }
            else
            {
                // No tone: all four tone bytes are 0xFF.
                settingdata[12] = 0xFF;
                settingdata[13] = 0xFF;
                settingdata[14] = 0xFF;
                settingdata[15] = 0xFF;
            }
            // Trailer bytes get fixed values on every call, independent of either cell.
            settingdata[16] = 0x00;
            settingdata[17] = 0x2F;
            settingdata[18] = 0xA0;
            settingdata[19] = 0x00;
            try
            {
                // Sends the whole frame in one call, reached only after every field was filled.
                // SerialPort.Write throws InvalidOperationException when the port is not open and
                // can throw TimeoutException if the write does not finish within WriteTimeout.
                serialPort1.Write(settingdata, 0, 20);
            }
            catch (Exception E)
            {
                // A bare throw rethrows with the original stack trace; nothing is logged or
                // retried, so the caller sees the same exception it would without the try block.
                throw;
            }
        }
    }
}
