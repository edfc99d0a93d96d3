/*
 * Builds a 20-byte record for the fourth channel from row index 3 of dataGridView1 and writes it
 * to serialPort1 in a single call. The frequency cell becomes four packed-decimal bytes stored
 * twice. The tone cell becomes two bytes, stored twice, taken either from a fixed table of exact
 * strings or from a numeric conversion. An empty cell becomes 0xFF fill instead. Every byte is
 * computed before the port is touched, so a cell that fails to convert throws out of the handler
 * and nothing is sent.
 */
using System;
using System.Globalization;
using QUADATIX.Properties;

namespace QUADATIX
{
	public partial class BIZTALK : System.Windows.Forms.Form
	{
		/// <summary>
		/// Event handler; sender and e are not read. It reads only grid row index 3, using column 1
		/// for frequency and column 3 for tone. Record layout: bytes 0-3 fixed, 4-7 frequency, 8-11
		/// the same frequency again, 12-13 tone, 14-15 the same tone again, 16-19 fixed.
		/// </summary>
		private void sendChFour(object sender, System.EventArgs e)
		{
			// The array starts zeroed, but every index from 0 to 19 is assigned below on every
			// path that reaches the write, so no slot relies on that default.
			byte[] buffer = new byte[20];
			// Fixed leading bytes, identical for every record this method sends.
			buffer[0] = 87;
			buffer[1] = 0;
			buffer[2] = 64;
			buffer[3] = 16;

			// The grid indexer takes column first, then row, so [1, 3] is the same cell as
			// Rows[3].Cells[1] read below. A null cell, or one whose text is empty, skips
			// conversion and takes the 0xFF branch.
			if (this.dataGridView1[1, 3].Value != null &&
				this.dataGridView1[1, 3].Value.ToString() != string.Empty)
			{
				// Invariant culture means the decimal separator must be a dot whatever the
				// machine's regional settings; text that does not parse as a number throws
				// FormatException here, before anything is sent.
				double ch4freq = System.Convert.ToDouble(dataGridView1.Rows[3].Cells[1].Value, CultureInfo.InvariantCulture);
				// Pads to three integer digits and rounds to five decimals, so 145.5 becomes
				// "145.50000" and 7.125 becomes "007.12500"; removing the dot leaves exactly eight
				// digits for any non-negative value that stays under 1000 after rounding.
				string ch4freqs = string.Format(CultureInfo.InvariantCulture, "{0:000.00000}", ch4freq);
				string ch4freqn = (ch4freqs.Replace(".", ""));
				// A value of 1000 or more gives nine digits, and a negative value that keeps its
				// minus sign also makes the string longer than eight, so both throw here instead
				// of being packed.
				if (ch4freqn.Length > 8) { throw new FormatException(ch4freqs + " MHz does not fit in a channel."); }
				// The eight digits are split into four pairs counted from the right: ch4freq1
				// holds the last two digits and ch4freq1000 the first two. For "14550000" the
				// pairs are "00", "00", "55" and "14".
				char[] ch4freq1 = ch4freqn.ToCharArray(6, 2); //start from char[6 ] and take the next 2 chars
				char[] ch4freq10 = ch4freqn.ToCharArray(4, 2); //start from char[4 ] and take the next 2 chars
				char[] ch4freq100 = ch4freqn.ToCharArray(2, 2); //start from char[2 ] and take the next 2 chars
				char[] ch4freq1000 = ch4freqn.ToCharArray(0, 2); //start from char[0 ] and take the next 2 chars
				byte[] ch4freqb1 = new byte[3];
				// Each pair is packed into one byte with the first digit in the high nibble and
				// the second in the low nibble. Subtracting 48 turns a digit character into its
				// value 0-9, and the masks keep each digit inside its four bits. Pair "14" gives
				// 0x10 | 0x04 = 0x14, so the byte reads in hex as the two decimal digits. Only
				// element [2] of each three-byte array is used later; [0] and [1] hold the two
				// halves.
				ch4freqb1[0] = (byte)((ch4freq1[0] - 48) << 4 & 0xf0);
				ch4freqb1[1] = (byte)(ch4freq1[1] - 48 & 0xf);
				ch4freqb1[2] = (byte)(ch4freqb1[0] | ch4freqb1[1]);
				byte[] ch4freqb10 = new byte[3];
				ch4freqb10[0] = (byte)((ch4freq10[0] - 48) << 4 & 0xf0);
				ch4freqb10[1] = (byte)(ch4freq10[1] - 48 & 0xf);
				ch4freqb10[2] = (byte)(ch4freqb10[0] | ch4freqb10[1]);
				byte[] ch4freqb100 = new byte[3];
				ch4freqb100[0] = (byte)((ch4freq100[0] - 48) << 4 & 0xf0);
				ch4freqb100[1] = (byte)(ch4freq100[1] - 48 & 0xf);
				ch4freqb100[2] = (byte)(ch4freqb100[0] | ch4freqb100[1]);
				byte[] ch4freqb1000 = new byte[3];
				ch4freqb1000[0] = (byte)((ch4freq1000[0] - 48) << 4 & 0xf0);
				ch4freqb1000[1] = (byte)(ch4freq1000[1] - 48 & 0xf);
				ch4freqb1000[2] = (byte)(ch4freqb1000[0] | ch4freqb1000[1]);
				// The lowest pair goes first, so 145.5 is written as 0x00, 0x00, 0x55, 0x14 in
				// bytes 4 to 7.
				buffer[4] = ch4freqb1[2];
				buffer[5] = ch4freqb10[2];
				buffer[6] = ch4freqb100[2];
				buffer[7] = ch4freqb1000[2];
				// Bytes 8 to 11 repeat bytes 4 to 7 exactly, so both copies carry the same
				// frequency.
				buffer[8] = ch4freqb1[2];
				buffer[9] = ch4freqb10[2];
				buffer[10] = ch4freqb100[2];
				buffer[11] = ch4freqb1000[2];
			}
			else
			{
				// With no frequency, all eight frequency bytes become 0xFF instead of a packed
				// value.
				buffer[4] = 0xff;
				buffer[5] = 0xff;
				buffer[6] = 0xff;
				buffer[7] = 0xff;
				buffer[8] = 0xff;
				buffer[9] = 0xff;
				buffer[10] = 0xff;
				buffer[11] = 0xff;
			}

			// Same empty check as for the frequency, applied to column 3 of the same row.
			if (this.dataGridView1[3, 3].Value != null &&
				this.dataGridView1[3, 3].Value.ToString() != string.Empty)
			{
				// The cell text is compared as an exact string against a fixed list, so "23"
				// matches while "23.0" or "023" does not and falls through to the numeric
				// conversion at the end. In each entry, byte 13 is 0x28 or 0x29, and bytes 14 and
				// 15 repeat bytes 12 and 13. For example, "23" read as an octal number is 19,
				// which is 0x13. Likewise "411" read as octal is 265 (0x109), giving 0x09 in byte
				// 12 and 0x29 in byte 13.
				if (this.dataGridView1[3, 3].Value.ToString() == "23") { buffer[12] = 0x13; buffer[13] = 0x28; buffer[14] = 0x13; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "25") { buffer[12] = 0x15; buffer[13] = 0x28; buffer[14] = 0x15; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "26") { buffer[12] = 0x16; buffer[13] = 0x28; buffer[14] = 0x16; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "31") { buffer[12] = 0x19; buffer[13] = 0x28; buffer[14] = 0x19; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "32") { buffer[12] = 0x1a; buffer[13] = 0x28; buffer[14] = 0x1a; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "43") { buffer[12] = 0x23; buffer[13] = 0x28; buffer[14] = 0x23; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "47") { buffer[12] = 0x27; buffer[13] = 0x28; buffer[14] = 0x27; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "51") { buffer[12] = 0x29; buffer[13] = 0x28; buffer[14] = 0x29; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "54") { buffer[12] = 0x2c; buffer[13] = 0x28; buffer[14] = 0x2c; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "65") { buffer[12] = 0x35; buffer[13] = 0x28; buffer[14] = 0x35; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "71") { buffer[12] = 0x39; buffer[13] = 0x28; buffer[14] = 0x39; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "72") { buffer[12] = 0x3a; buffer[13] = 0x28; buffer[14] = 0x3a; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "73") { buffer[12] = 0x3b; buffer[13] = 0x28; buffer[14] = 0x3b; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "74") { buffer[12] = 0x3c; buffer[13] = 0x28; buffer[14] = 0x3c; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "114") { buffer[12] = 0x4c; buffer[13] = 0x28; buffer[14] = 0x4c; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "115") { buffer[12] = 0x4d; buffer[13] = 0x28; buffer[14] = 0x4d; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "116") { buffer[12] = 0x4e; buffer[13] = 0x28; buffer[14] = 0x4e; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "125") { buffer[12] = 0x55; buffer[13] = 0x28; buffer[14] = 0x55; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "131") { buffer[12] = 0x59; buffer[13] = 0x28; buffer[14] = 0x59; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "132") { buffer[12] = 0x5a; buffer[13] = 0x28; buffer[14] = 0x5a; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "134") { buffer[12] = 0x5c; buffer[13] = 0x28; buffer[14] = 0x5c; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "143") { buffer[12] = 0x63; buffer[13] = 0x28; buffer[14] = 0x63; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "152") { buffer[12] = 0x6a; buffer[13] = 0x28; buffer[14] = 0x6a; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "155") { buffer[12] = 0x6d; buffer[13] = 0x28; buffer[14] = 0x6d; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "156") { buffer[12] = 0x6e; buffer[13] = 0x28; buffer[14] = 0x6e; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "162") { buffer[12] = 0x72; buffer[13] = 0x28; buffer[14] = 0x72; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "165") { buffer[12] = 0x75; buffer[13] = 0x28; buffer[14] = 0x75; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "172") { buffer[12] = 0x7a; buffer[13] = 0x28; buffer[14] = 0x7a; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "174") { buffer[12] = 0x7c; buffer[13] = 0x28; buffer[14] = 0x7c; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "205") { buffer[12] = 0x85; buffer[13] = 0x28; buffer[14] = 0x85; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "223") { buffer[12] = 0x93; buffer[13] = 0x28; buffer[14] = 0x93; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "226") { buffer[12] = 0x96; buffer[13] = 0x28; buffer[14] = 0x96; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "243") { buffer[12] = 0xa3; buffer[13] = 0x28; buffer[14] = 0xa3; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "244") { buffer[12] = 0xa4; buffer[13] = 0x28; buffer[14] = 0xa4; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "245") { buffer[12] = 0xa5; buffer[13] = 0x28; buffer[14] = 0xa5; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "251") { buffer[12] = 0xa9; buffer[13] = 0x28; buffer[14] = 0xa9; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "261") { buffer[12] = 0xb1; buffer[13] = 0x28; buffer[14] = 0xb1; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "263") { buffer[12] = 0xb3; buffer[13] = 0x28; buffer[14] = 0xb3; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "265") { buffer[12] = 0xb5; buffer[13] = 0x28; buffer[14] = 0xb5; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "271") { buffer[12] = 0xb9; buffer[13] = 0x28; buffer[14] = 0xb9; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "306") { buffer[12] = 0xc6; buffer[13] = 0x28; buffer[14] = 0xc6; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "311") { buffer[12] = 0xc9; buffer[13] = 0x28; buffer[14] = 0xc9; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "315") { buffer[12] = 0xcd; buffer[13] = 0x28; buffer[14] = 0xcd; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "331") { buffer[12] = 0xd9; buffer[13] = 0x28; buffer[14] = 0xd9; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "343") { buffer[12] = 0xe3; buffer[13] = 0x28; buffer[14] = 0xe3; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "346") { buffer[12] = 0xe6; buffer[13] = 0x28; buffer[14] = 0xe6; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "351") { buffer[12] = 0xe9; buffer[13] = 0x28; buffer[14] = 0xe9; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "364") { buffer[12] = 0xf4; buffer[13] = 0x28; buffer[14] = 0xf4; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "365") { buffer[12] = 0xf5; buffer[13] = 0x28; buffer[14] = 0xf5; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "371") { buffer[12] = 0xf9; buffer[13] = 0x28; buffer[14] = 0xf9; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "411") { buffer[12] = 0x09; buffer[13] = 0x29; buffer[14] = 0x09; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "412") { buffer[12] = 0x0a; buffer[13] = 0x29; buffer[14] = 0x0a; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "413") { buffer[12] = 0x0b; buffer[13] = 0x29; buffer[14] = 0x0b; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "423") { buffer[12] = 0x13; buffer[13] = 0x29; buffer[14] = 0x13; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "431") { buffer[12] = 0x19; buffer[13] = 0x29; buffer[14] = 0x19; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "432") { buffer[12] = 0x1a; buffer[13] = 0x29; buffer[14] = 0x1a; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "445") { buffer[12] = 0x25; buffer[13] = 0x29; buffer[14] = 0x25; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "464") { buffer[12] = 0x34; buffer[13] = 0x29; buffer[14] = 0x34; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "465") { buffer[12] = 0x35; buffer[13] = 0x29; buffer[14] = 0x35; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "466") { buffer[12] = 0x36; buffer[13] = 0x29; buffer[14] = 0x36; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "503") { buffer[12] = 0x43; buffer[13] = 0x29; buffer[14] = 0x43; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "506") { buffer[12] = 0x46; buffer[13] = 0x29; buffer[14] = 0x46; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "516") { buffer[12] = 0x4e; buffer[13] = 0x29; buffer[14] = 0x4e; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "532") { buffer[12] = 0x5a; buffer[13] = 0x29; buffer[14] = 0x5a; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "546") { buffer[12] = 0x66; buffer[13] = 0x29; buffer[14] = 0x66; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "565") { buffer[12] = 0x75; buffer[13] = 0x29; buffer[14] = 0x75; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "606") { buffer[12] = 0x86; buffer[13] = 0x29; buffer[14] = 0x86; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "612") { buffer[12] = 0x8a; buffer[13] = 0x29; buffer[14] = 0x8a; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "624") { buffer[12] = 0x94; buffer[13] = 0x29; buffer[14] = 0x94; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "627") { buffer[12] = 0x97; buffer[13] = 0x29; buffer[14] = 0x97; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "631") { buffer[12] = 0x99; buffer[13] = 0x29; buffer[14] = 0x99; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "632") { buffer[12] = 0x9a; buffer[13] = 0x29; buffer[14] = 0x9a; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "654") { buffer[12] = 0xac; buffer[13] = 0x29; buffer[14] = 0xac; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "662") { buffer[12] = 0xb2; buffer[13] = 0x29; buffer[14] = 0xb2; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "664") { buffer[12] = 0xb4; buffer[13] = 0x29; buffer[14] = 0xb4; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "703") { buffer[12] = 0xc3; buffer[13] = 0x29; buffer[14] = 0xc3; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "712") { buffer[12] = 0xca; buffer[13] = 0x29; buffer[14] = 0xca; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "723") { buffer[12] = 0xd3; buffer[13] = 0x29; buffer[14] = 0xd3; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "731") { buffer[12] = 0xd9; buffer[13] = 0x29; buffer[14] = 0xd9; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "732") { buffer[12] = 0xda; buffer[13] = 0x29; buffer[14] = 0xda; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "734") { buffer[12] = 0xdc; buffer[13] = 0x29; buffer[14] = 0xdc; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "743") { buffer[12] = 0xe3; buffer[13] = 0x29; buffer[14] = 0xe3; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "754") { buffer[12] = 0xec; buffer[13] = 0x29; buffer[14] = 0xec; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "36") { buffer[12] = 0x1e; buffer[13] = 0x28; buffer[14] = 0x1e; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "53") { buffer[12] = 0x2b; buffer[13] = 0x28; buffer[14] = 0x2b; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "122") { buffer[12] = 0x52; buffer[13] = 0x28; buffer[14] = 0x52; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "145") { buffer[12] = 0x65; buffer[13] = 0x28; buffer[14] = 0x65; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "212") { buffer[12] = 0x8a; buffer[13] = 0x28; buffer[14] = 0x8a; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "225") { buffer[12] = 0x95; buffer[13] = 0x28; buffer[14] = 0x95; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "246") { buffer[12] = 0xa6; buffer[13] = 0x28; buffer[14] = 0xa6; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "252") { buffer[12] = 0xaa; buffer[13] = 0x28; buffer[14] = 0xaa; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "255") { buffer[12] = 0xad; buffer[13] = 0x28; buffer[14] = 0xad; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "266") { buffer[12] = 0xb6; buffer[13] = 0x28; buffer[14] = 0xb6; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "274") { buffer[12] = 0xbc; buffer[13] = 0x28; buffer[14] = 0xbc; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "325") { buffer[12] = 0xd5; buffer[13] = 0x28; buffer[14] = 0xd5; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "332") { buffer[12] = 0xda; buffer[13] = 0x28; buffer[14] = 0xda; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "356") { buffer[12] = 0xee; buffer[13] = 0x28; buffer[14] = 0xee; buffer[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "446") { buffer[12] = 0x26; buffer[13] = 0x29; buffer[14] = 0x26; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "452") { buffer[12] = 0x2a; buffer[13] = 0x29; buffer[14] = 0x2a; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "454") { buffer[12] = 0x2c; buffer[13] = 0x29; buffer[14] = 0x2c; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "455") { buffer[12] = 0x2d; buffer[13] = 0x29; buffer[14] = 0x2d; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "462") { buffer[12] = 0x32; buffer[13] = 0x29; buffer[14] = 0x32; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "523") { buffer[12] = 0x53; buffer[13] = 0x29; buffer[14] = 0x53; buffer[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "526") { buffer[12] = 0x56; buffer[13] = 0x29; buffer[14] = 0x56; buffer[15] = 0x29; }
				else
				{
					// Reached only for text that matched no entry above. The text is parsed as a
					// number with a dot separator; non-numeric text throws FormatException.
					double ch4Tone = System.Convert.ToDouble(dataGridView1.Rows[3].Cells[3].Value.ToString(), CultureInfo.InvariantCulture);// tone channel 4
					// Rounds to one decimal place, so 100 becomes "100.0"; dropping the dot below
					// turns the tone into tenths, giving "1000".
					string ch4Tones = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", ch4Tone);
					string ch4Tonen = (ch4Tones.Replace(".", ""));
					// Very large tones produce more digits than an int can hold and throw
					// OverflowException here.
					int ch4Toneni = int.Parse(ch4Tonen);
					// "X4" pads to at least four uppercase hex digits, so 1000 becomes "03E8".
					string ch4ToneHex = (ch4Toneni.ToString("X4"));
					// Tones of 6553.6 or more reach 65536 tenths and give five hex digits, and a
					// negative tone formats as eight hex digits, so both throw instead of being
					// cut to two bytes.
					if (ch4ToneHex.Length > 4) { throw new FormatException(ch4Tones + " does not fit in a tone."); }
					// The hex string is split into its low and high pairs: "03E8" gives "E8" and
					// "03".
					string ch4ToneLowHex = (ch4ToneHex.Substring(2, 2)); //start from char[2] and take the next 2 chars
					string ch4ToneHighHex = (ch4ToneHex.Substring(0, 2)); //take char[0] and char[1]
					byte ch4ToneLow = Convert.ToByte(ch4ToneLowHex, 16); //convert hex character form char to byte
					byte ch4ToneHigh = Convert.ToByte(ch4ToneHighHex, 16);// convert hex character form char to byte
					// Low byte goes first, so a tone of 100.0 is written as 0xE8 then 0x03, and
					// bytes 14 and 15 repeat that pair.
					buffer[12] = ch4ToneLow;
					buffer[13] = ch4ToneHigh;
					buffer[14] = ch4ToneLow;
					buffer[15] = ch4ToneHigh;
				}
			}
			else
			{
				// With no tone, all four tone bytes become 0xFF.
				buffer[12] = 0xff;
				buffer[13] = 0xff;
				buffer[14] = 0xff;
				buffer[15] = 0xff;
			}

			// Fixed closing bytes, the same on every path.
			buffer[16] = 0;
			buffer[17] = 0x2f;
			buffer[18] = 0xa0;
			buffer[19] = 0;

			try
			{
				// The whole 20-byte buffer goes out in one call, only after every field has been
				// filled.
				this.serialPort1.Write(buffer, 0, 20);
			}
			catch (System.Exception)
			{
				// A bare throw passes any write failure, such as writing to a closed port, up to
				// the caller with its original stack trace.
				throw;
			}
		}
	}
}
