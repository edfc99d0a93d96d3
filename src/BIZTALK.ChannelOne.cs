/*
 * Builds a fixed 20-byte frame from the first row of dataGridView1 and writes it to serialPort1
 * when sendChOne runs. Bytes 0–3 are a constant header. Bytes 4–11 hold the frequency from column
 * 1 as packed BCD, written twice. Bytes 12–15 hold the tone from column 3 as a low/high byte pair,
 * also written twice. Bytes 16–19 are a constant trailer, and an empty or null cell fills its
 * section with 0xFF. The whole frame is assembled before the single write, so a parse or range
 * exception leaves nothing sent and reaches the caller.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace QUADATIX
{
	public partial class BIZTALK : System.Windows.Forms.Form
	{
		/// <summary>
		/// Event-handler signature; neither sender nor e is used. Only row 0 is read, so the grid
		/// must have a first row and at least four columns, because the cell lookups index them
		/// directly.
		/// </summary>
		private void sendChOne(System.Object sender, System.EventArgs e)
		{
			//이쪽에서 dataGrid에 있는 정보를 Bytearray에 쓴뒤 이것을 시리얼 버퍼에 송신해준다.

			Byte[] data = new Byte[20];

			// Constant header bytes, the same in every frame whatever the grid holds.
			data[0] = 87;
			data[1] = 0x00;
			data[2] = 16;
			data[3] = 16;

			{

				// The indexer takes [column, row], so this tests column 1 of row 0, the same cell
				// read below through Rows[0].Cells[1]. A whitespace-only string is not empty, so
				// it passes this test and fails later in the numeric parse.
				if ((dataGridView1[1, 0].Value != null) && (dataGridView1[1, 0].Value.ToString() != String.Empty))
				{
					{
						#region Frequency

						double frequency;
						// Parsing with the invariant culture makes '.' the decimal separator
						// whatever the user's locale is. A non-numeric string throws
						// FormatException here, and the frame is never sent.
						frequency =  Convert.ToDouble(dataGridView1.Rows[0].Cells[1].Value, CultureInfo.InvariantCulture);
						
						String formatted;
						// The pattern pads to at least three integer digits and rounds to five
						// decimals, so 145.5 gives "145.50000" and 7.125 gives "007.12500".
						formatted = String.Format(CultureInfo.InvariantCulture, "{0:000.00000}", frequency);
						
						//소숫점은 필요없으니 제거

						String digits = formatted.Replace(".", "");
						// With the point removed, any value from 0 up to (but not including) 1000
						// gives exactly eight digits. A value of 1000 or more, or any negative
						// value, gives nine or more characters and is rejected; for example -1
						// gives "-001.00000", which becomes the nine characters "-00100000". Fewer
						// than eight digits cannot occur, so the substrings below always stay in
						// range.
						if (digits.Length > 8) { throw new FormatException(formatted + " MHz does not fit in a channel."); }

						// The pairs are taken from the right end. pair1 is the two least
						// significant digits and pair4 the two most significant, so the frame
						// carries the frequency least significant byte first.
						char[] pair1 = digits.ToCharArray(6, 2);
						char[] pair2 = digits.ToCharArray(4, 2);
						char[] pair3 = digits.ToCharArray(2, 2);
						char[] pair4 = digits.ToCharArray(0, 2);

						// Each pair becomes one BCD byte, with the first digit in the high nibble
						// and the second in the low nibble; for example "55" gives 0x50 | 0x05 =
						// 0x55. Elements 0 and 1 are scratch and element 2 is the result. Because
						// the digits are 0–9, no packed byte goes above 0x99.
						var bcd1 = new byte[3];
						bcd1[0] = (byte)(((pair1[0] - '0') << 4) & 0xF0);
						bcd1[1] = (byte)((pair1[1] - '0') & 0x0F);
						bcd1[2] = (byte)(bcd1[0] | bcd1[1]);

						var bcd2 = new byte[3];
						bcd2[0] = (byte)(((pair2[0] - '0') << 4) & 0xF0);
						bcd2[1] = (byte)((pair2[1] - '0') & 0x0F);
						bcd2[2] = (byte)(bcd2[0] | bcd2[1]);

						var bcd3 = new byte[3];
						bcd3[0] = (byte)(((pair3[0] - '0') << 4) & 0xF0);
						bcd3[1] = (byte)((pair3[1] - '0') & 0x0F);
						bcd3[2] = (byte)(bcd3[0] | bcd3[1]);

						var bcd4 = new byte[3];
						bcd4[0] = (byte)(((pair4[0] - '0') << 4) & 0xF0);
						bcd4[1] = (byte)((pair4[1] - '0') & 0x0F);
						bcd4[2] = (byte)(bcd4[0] | bcd4[1] );

						
						// Worked case: 145.5 gives "14550000". The pairs are "00", "00", "55" and
						// "14", so bytes 4–7 become 0x00, 0x00, 0x55, 0x14.
						data[4] = bcd1[2];
						data[5] = bcd2[2];
						data[6] = bcd3[2];
						data[7] = bcd4[2];

						// The same four bytes are repeated in 8–11, so both copies of the
						// frequency are always identical.
						data[8] = bcd1[2];
						data[9] = bcd2[2];
						data[10] = bcd3[2];
						data[11] = bcd4[2];

						#endregion   
					}
					
				}
				else
				{
					// An empty frequency cell fills both copies with 0xFF. A packed BCD byte never
					// reaches 0xFF, so this fill cannot be confused with any encoded frequency.
					data[4] = 0xff;
					data[5] = 0xff;
					data[6] = 0xff;
					data[7] = 0xff;

					data[8] = 0xff;
					data[9] = 0xff;
					data[10] = 0xff;
					data[11] = 0xff;
				}

				// Column 3 of row 0 holds the tone. The same null-or-empty test decides between
				// encoding it and the 0xFF fill.
				if ((dataGridView1[3, 0].Value != null) && (dataGridView1[3, 0].Value.ToString() != String.Empty))
				{
					#region Tone

					// These are exact string comparisons against a fixed list of codes. Each match
					// writes its listed low byte to 12 with 40 or 41 as the high byte in 13, then
					// copies both bytes to 14–15. Because the list is checked first, a bare "23"
					// is always treated as a listed code, while "023", " 23" or "23.0" match
					// nothing and fall through to the numeric path at the end.
					if (dataGridView1[3, 0].Value.ToString() == "23")
					{
						data[12] = 0x13;
						data[13] = 40;
						data[14] = 0x13;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "25")
					{
						data[12] = 0x15;
						data[13] = 40;
						data[14] = 0x15;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "26")
					{
						data[12] = 0x16;
						data[13] = 40;
						data[14] = 0x16;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "31")
					{
						data[12] = 0x19;
						data[13] = 40;
						data[14] = 0x19;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "32")
					{
						data[12] = 0x1a;
						data[13] = 40;
						data[14] = 0x1a;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "43")
					{
						data[12] = 0x23;
						data[13] = 40;
						data[14] = 0x23;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "47")
					{
						data[12] = 0x27;
						data[13] = 40;
						data[14] = 0x27;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "51")
					{
						data[12] = 0x29;
						data[13] = 40;
						data[14] = 0x29;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "54")
					{
						data[12] = 0x2c;
						data[13] = 40;
						data[14] = 0x2c;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "65")
					{
						data[12] = 0x35;
						data[13] = 40;
						data[14] = 0x35;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "71")
					{
						data[12] = 0x39;
						data[13] = 40;
						data[14] = 0x39;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "72")
					{
						data[12] = 0x3a;
						data[13] = 40;
						data[14] = 0x3a;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "73")
					{
						data[12] = 0x3b;
						data[13] = 40;
						data[14] = 0x3b;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "74")
					{
						data[12] = 0x3c;
						data[13] = 40;
						data[14] = 0x3c;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "114")
					{
						data[12] = 0x4c;
						data[13] = 40;
						data[14] = 0x4c;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "115")
					{
						data[12] = 0x4d;
						data[13] = 40;
						data[14] = 0x4d;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "116")
					{
						data[12] = 0x4e;
						data[13] = 40;
						data[14] = 0x4e;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "125")
					{
						data[12] = 0x55;
						data[13] = 40;
						data[14] = 0x55;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "131")
					{
						data[12] = 0x59;
						data[13] = 40;
						data[14] = 0x59;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "132")
					{
						data[12] = 0x5a;
						data[13] = 40;
						data[14] = 0x5a;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "134")
					{
						data[12] = 0x5c;
						data[13] = 40;
						data[14] = 0x5c;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "143")
					{
						data[12] = 0x63;
						data[13] = 40;
						data[14] = 0x63;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "152")
					{
						data[12] = 0x6a;
						data[13] = 40;
						data[14] = 0x6a;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "155")
					{
						data[12] = 0x6D;
						data[13] = 40;
						data[14] = 0x6D;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "156")
					{
						data[12] = 0x6e;
						data[13] = 40;
						data[14] = 0x6e;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "162")
					{
						data[12] = 0x72;
						data[13] = 40;
						data[14] = 0x72;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "165")
					{
						data[12] = 0x75;
						data[13] = 40;
						data[14] = 0x75;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "172")
					{
						data[12] = 0x7a;
						data[13] = 40;
						data[14] = 0x7a;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "174")
					{
						data[12] = 0x7c;
						data[13] = 40;
						data[14] = 0x7c;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "205")
					{
						data[12] = 0x85;
						data[13] = 40;
						data[14] = 0x85;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "223")
					{
						data[12] = 0x93;
						data[13] = 40;
						data[14] = 0x93;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "226")
					{
						data[12] = 0x96;
						data[13] = 40;
						data[14] = 0x96;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "243")
					{
						data[12] = 0xa3;
						data[13] = 40;
						data[14] = 0xa3;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "244")
					{
						data[12] = 0xa4;
						data[13] = 40;
						data[14] = 0xa4;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "245")
					{
						data[12] = 0xa5;
						data[13] = 40;
						data[14] = 0xa5;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "251")
					{
						data[12] = 0xa9;
						data[13] = 40;
						data[14] = 0xa9;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "261")
					{
						data[12] = 0xb1;
						data[13] = 40;
						data[14] = 0xb1;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "263")
					{
						data[12] = 0xb3;
						data[13] = 40;
						data[14] = 0xb3;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "265")
					{
						data[12] = 0xb5;
						data[13] = 40;
						data[14] = 0xb5;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "271")
					{
						data[12] = 0xb9;
						data[13] = 40;
						data[14] = 0xb9;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "306")
					{
						data[12] = 0xc6;
						data[13] = 40;
						data[14] = 0xc6;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "311")
					{
						data[12] = 0xc9;
						data[13] = 40;
						data[14] = 0xc9;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "315")
					{
						data[12] = 0xcd;
						data[13] = 40;
						data[14] = 0xcd;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "331")
					{
						data[12] = 0xd9;
						data[13] = 40;
						data[14] = 0xd9;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "343")
					{
						data[12] = 0xe3;
						data[13] = 40;
						data[14] = 0xe3;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "346")
					{
						data[12] = 0xe6;
						data[13] = 40;
						data[14] = 0xe6;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "351")
					{
						data[12] = 0xe9;
						data[13] = 40;
						data[14] = 0xe9;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "364")
					{
						data[12] = 0xf4;
						data[13] = 40;
						data[14] = 0xf4;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "365")
					{
						data[12] = 0xf5;
						data[13] = 40;
						data[14] = 0xf5;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "371")
					{
						data[12] = 0xf9;
						data[13] = 40;
						data[14] = 0xf9;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "411")
					{
						// The codes from "411" use 41 as the high byte. The low bytes can repeat
						// across the two groups, so the high byte is what tells them apart: "23"
						// gives 0x13/40 and "423" gives 0x13/41.
						data[12] = 0x09;
						data[13] = 41;
						data[14] = 0x09;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "412")
					{
						data[12] = 0x0a;
						data[13] = 41;
						data[14] = 0x0a;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "413")
					{
						data[12] = 0x0b;
						data[13] = 41;
						data[14] = 0x0b;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "423")
					{
						data[12] = 0x13;
						data[13] = 41;
						data[14] = 0x13;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "431")
					{
						data[12] = 0x19;
						data[13] = 41;
						data[14] = 0x19;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "432")
					{
						data[12] = 0x1a;
						data[13] = 41;
						data[14] = 0x1a;
						data[15] = 41;
					}


					else if (dataGridView1[3, 0].Value.ToString() == "445")
					{
						data[12] = 0x25;
						data[13] = 41;
						data[14] = 0x25;
						data[15] = 41;
					}


					else if (dataGridView1[3, 0].Value.ToString() == "464")
					{
						data[12] = 0x34;
						data[13] = 41;
						data[14] = 0x34;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "465")
					{
						data[12] = 0x35;
						data[13] = 41;
						data[14] = 0x35;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "466")
					{
						data[12] = 0x36;
						data[13] = 41;
						data[14] = 0x36;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "503")
					{
						data[12] = 0x43;
						data[13] = 41;
						data[14] = 0x43;
						data[15] = 41;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "506")
					{
						data[12] = 0x46;
						data[13] = 41;
						data[14] = 0x46;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "516")
					{
						data[12] = 0x4e;
						data[13] = 41;
						data[14] = 0x4e;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "532")
					{
						data[12] = 0x5a;
						data[13] = 41;
						data[14] = 0x5a;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "546")
					{
						data[12] = 0x66;
						data[13] = 41;
						data[14] = 0x66;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "565")
					{
						data[12] = 0x75;
						data[13] = 41;
						data[14] = 0x75;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "606")
					{
						data[12] = 0x86;
						data[13] = 41;
						data[14] = 0x86;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "612")
					{
						data[12] = 0x8a;
						data[13] = 41;
						data[14] = 0x8a;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "624")
					{
						data[12] = 0x94;
						data[13] = 41;
						data[14] = 0x94;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "627")
					{
						data[12] = 0x97;
						data[13] = 41;
						data[14] = 0x97;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "631")
					{
						data[12] = 0x99;
						data[13] = 41;
						data[14] = 0x99;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "632")
					{
						data[12] = 0x9a;
						data[13] = 41;
						data[14] = 0x9a;
						data[15] = 41;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "654")
					{
						data[12] = 0xac;
						data[13] = 41;
						data[14] = 0xac;
						data[15] = 41;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "662")
					{
						data[12] = 0xb2;
						data[13] = 41;
						data[14] = 0xb2;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "664")
					{
						data[12] = 0xb4;
						data[13] = 41;
						data[14] = 0xb4;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "703")
					{
						data[12] = 0xc3;
						data[13] = 41;
						data[14] = 0xc3;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "712")
					{
						data[12] = 0xca;
						data[13] = 41;
						data[14] = 0xca;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "723")
					{
						data[12] = 0xd3;
						data[13] = 41;
						data[14] = 0xd3;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "731")
					{
						data[12] = 0xd9;
						data[13] = 41;
						data[14] = 0xd9;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "732")
					{
						data[12] = 0xda;
						data[13] = 41;
						data[14] = 0xda;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "734")
					{
						data[12] = 0xdc;
						data[13] = 41;
						data[14] = 0xdc;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "743")
					{
						data[12] = 0xe3;
						data[13] = 41;
						data[14] = 0xe3;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "754")
					{
						data[12] = 0xec;
						data[13] = 41;
						data[14] = 0xec;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "36")
					{
						// From here the entries return to high byte 40 and leave numeric order. No
						// string appears twice in the chain, so the order of the tests does not
						// change which branch a value takes.
						data[12] = 0x1E;
						data[13] = 40;
						data[14] = 0x1E;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "53")
					{
						data[12] = 0x2B;
						data[13] = 40;
						data[14] = 0x2B;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "122")
					{
						data[12] = 0x52;
						data[13] = 40;
						data[14] = 0x52;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "145")
					{
						data[12] = 0x65;
						data[13] = 40;
						data[14] = 0x65;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "212")
					{
						data[12] = 0x8A;
						data[13] = 40;
						data[14] = 0x8A;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "225")
					{
						data[12] = 0x95;
						data[13] = 40;
						data[14] = 0x95;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "246")
					{
						data[12] = 0xa6;
						data[13] = 40;
						data[14] = 0xa6;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "252")
					{
						data[12] = 0xaa;
						data[13] = 40;
						data[14] = 0xaa;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "255")
					{
						data[12] = 0xad;
						data[13] = 40;
						data[14] = 0xad;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "266")
					{
						data[12] = 0xb6;
						data[13] = 40;
						data[14] = 0xb6;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "274")
					{
						data[12] = 0xbc;
						data[13] = 40;
						data[14] = 0xbc;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "325")
					{
						data[12] = 0xd5;
						data[13] = 40;
						data[14] = 0xd5;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "332")
					{
						data[12] = 0xda;
						data[13] = 40;
						data[14] = 0xda;
						data[15] = 40;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "356")
					{
						data[12] = 0xee;
						data[13] = 40;
						data[14] = 0xee;
						data[15] = 40;
					}

					else if (dataGridView1[3, 0].Value.ToString() == "446")
					{
						// These entries use 41 as the high byte again. The high byte is fixed per
						// entry, not by the entry's position in the chain.
						data[12] = 0x26;
						data[13] = 41;
						data[14] = 0x26;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "452")
					{
						data[12] = 0x2a;
						data[13] = 41;
						data[14] = 0x2a;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "454")
					{
						data[12] = 0x2c;
						data[13] = 41;
						data[14] = 0x2c;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "455")
					{
						data[12] = 0x2d;
						data[13] = 41;
						data[14] = 0x2d;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "462")
					{
						data[12] = 0x32;
						data[13] = 41;
						data[14] = 0x32;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "523")
					{
						data[12] = 0x53;
						data[13] = 41;
						data[14] = 0x53;
						data[15] = 41;
					}
					else if (dataGridView1[3, 0].Value.ToString() == "526")
					{
						data[12] = 0x56;
						data[13] = 41;
						data[14] = 0x56;
						data[15] = 41;
					}
					else
					{
						{
							double hertz;
							// This is the fallback for any value not in the list. The cell is
							// parsed as a number with the invariant culture, and a non-numeric
							// string throws FormatException.
							hertz = Convert.ToDouble(dataGridView1.Rows[0].Cells[3].Value, CultureInfo.InvariantCulture);
							String formatted;
							// The value is rounded to one decimal and the point removed, which
							// yields tenths. For example 88.5 gives "88.5", then "885", then 885,
							// and 100 gives "100.0", then "1000", then 1000.
							formatted = String.Format(CultureInfo.InvariantCulture, "{0:0.0}", hertz);
							String digits = formatted.Replace(".", "");
							int tenths;
							tenths = int.Parse(digits);
							String hex;
							// "X4" pads to at least four hex digits, so 885 gives "0375" and 1000
							// gives "03E8". From 6553.6 upward the tenths reach 65536 and produce
							// five digits, which the check rejects. A negative value formats as
							// eight two's-complement digits and is rejected too. int.Parse throws
							// OverflowException before this point if the tenths go past the int
							// range.
							hex = tenths.ToString("X4");
							if (hex.Length > 4) { throw new FormatException(formatted + " does not fit in a tone."); }


							// The last two hex digits become the low byte and the first two the
							// high byte, so 0x0375 gives low 0x75 and high 0x03. The frame stores
							// the low byte first, the reverse of the string's order.
							String lowHex = hex.Substring(2, 2);
							String highHex = hex.Substring(0, 2);
							Byte low, high;
							low = Convert.ToByte(lowHex, 16);
							high = Convert.ToByte(highHex, 16);

							// As with the frequency, the same pair is written twice, in 12–13 and
							// again in 14–15.
							data[12] = low;
							data[13] = high;
							data[14] = low;
							data[15] = high;

						}
					}


					#endregion		
				}
				else
				{
					// An empty or null tone cell sets all four tone bytes to 0xFF, regardless of
					// the frequency section.
					data[12] = 0xff;
					data[13] = 0xff;
					data[14] = 0xff;
					data[15] = 0xff;
				}

			}



			// Constant trailer bytes, the same in every frame.
			data[16] = 0x00;
			data[17] = 47;
			data[18] = 160;
			data[19] = 0x00;

			try
			{
				// Sends all 20 bytes in one call, so the port must already be open. The bare
				// "throw;" rethrows with the original stack trace, so any write failure reaches
				// this handler's caller unchanged.
				serialPort1.Write(data, 0, 20);
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
