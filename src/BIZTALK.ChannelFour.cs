using System;
using System.Globalization;
using QUADATIX.Properties;

namespace QUADATIX
{
	public partial class BIZTALK : System.Windows.Forms.Form
	{
		private void sendChFour(object sender, System.EventArgs e)
		{
			byte[] i = new byte[20];
			i[0] = 87;
			i[1] = 0;
			i[2] = 64;
			i[3] = 16;

			if (this.dataGridView1[1, 3].Value != null &&
				this.dataGridView1[1, 3].Value.ToString() != string.Empty)
			{
				double ch4freq = System.Convert.ToDouble(dataGridView1.Rows[3].Cells[1].Value, CultureInfo.InvariantCulture);
				string ch4freqs = string.Format(CultureInfo.InvariantCulture, "{0:000.00000}", ch4freq);
				string ch4freqn = (ch4freqs.Replace(".", ""));
				if (ch4freqn.Length > 8) { throw new FormatException(ch4freqs + " MHz does not fit in a channel."); }
				char[] ch4freq1 = ch4freqn.ToCharArray(6, 2); //start from char[6 ] and take the next 2 chars
				char[] ch4freq10 = ch4freqn.ToCharArray(4, 2); //start from char[4 ] and take the next 2 chars
				char[] ch4freq100 = ch4freqn.ToCharArray(2, 2); //start from char[2 ] and take the next 2 chars
				char[] ch4freq1000 = ch4freqn.ToCharArray(0, 2); //start from char[0 ] and take the next 2 chars
				byte[] ch4freqb1 = new byte[3];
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
				i[4] = ch4freqb1[2];
				i[5] = ch4freqb10[2];
				i[6] = ch4freqb100[2];
				i[7] = ch4freqb1000[2];
				i[8] = ch4freqb1[2];
				i[9] = ch4freqb10[2];
				i[10] = ch4freqb100[2];
				i[11] = ch4freqb1000[2];
			}
			else
			{
				i[4] = 0xff;
				i[5] = 0xff;
				i[6] = 0xff;
				i[7] = 0xff;
				i[8] = 0xff;
				i[9] = 0xff;
				i[10] = 0xff;
				i[11] = 0xff;
			}

			if (this.dataGridView1[3, 3].Value != null &&
				this.dataGridView1[3, 3].Value.ToString() != string.Empty)
			{
				if (this.dataGridView1[3, 3].Value.ToString() == "23") { i[12] = 0x13; i[13] = 0x28; i[14] = 0x13; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "25") { i[12] = 0x15; i[13] = 0x28; i[14] = 0x15; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "26") { i[12] = 0x16; i[13] = 0x28; i[14] = 0x16; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "31") { i[12] = 0x19; i[13] = 0x28; i[14] = 0x19; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "32") { i[12] = 0x1a; i[13] = 0x28; i[14] = 0x1a; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "43") { i[12] = 0x23; i[13] = 0x28; i[14] = 0x23; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "47") { i[12] = 0x27; i[13] = 0x28; i[14] = 0x27; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "51") { i[12] = 0x29; i[13] = 0x28; i[14] = 0x29; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "54") { i[12] = 0x2c; i[13] = 0x28; i[14] = 0x2c; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "65") { i[12] = 0x35; i[13] = 0x28; i[14] = 0x35; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "71") { i[12] = 0x39; i[13] = 0x28; i[14] = 0x39; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "72") { i[12] = 0x3a; i[13] = 0x28; i[14] = 0x3a; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "73") { i[12] = 0x3b; i[13] = 0x28; i[14] = 0x3b; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "74") { i[12] = 0x3c; i[13] = 0x28; i[14] = 0x3c; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "114") { i[12] = 0x4c; i[13] = 0x28; i[14] = 0x4c; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "115") { i[12] = 0x4d; i[13] = 0x28; i[14] = 0x4d; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "116") { i[12] = 0x4e; i[13] = 0x28; i[14] = 0x4e; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "125") { i[12] = 0x55; i[13] = 0x28; i[14] = 0x55; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "131") { i[12] = 0x59; i[13] = 0x28; i[14] = 0x59; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "132") { i[12] = 0x5a; i[13] = 0x28; i[14] = 0x5a; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "134") { i[12] = 0x5c; i[13] = 0x28; i[14] = 0x5c; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "143") { i[12] = 0x63; i[13] = 0x28; i[14] = 0x63; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "152") { i[12] = 0x6a; i[13] = 0x28; i[14] = 0x6a; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "155") { i[12] = 0x6d; i[13] = 0x28; i[14] = 0x6d; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "156") { i[12] = 0x6e; i[13] = 0x28; i[14] = 0x6e; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "162") { i[12] = 0x72; i[13] = 0x28; i[14] = 0x72; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "165") { i[12] = 0x75; i[13] = 0x28; i[14] = 0x75; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "172") { i[12] = 0x7a; i[13] = 0x28; i[14] = 0x7a; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "174") { i[12] = 0x7c; i[13] = 0x28; i[14] = 0x7c; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "205") { i[12] = 0x85; i[13] = 0x28; i[14] = 0x85; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "223") { i[12] = 0x93; i[13] = 0x28; i[14] = 0x93; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "226") { i[12] = 0x96; i[13] = 0x28; i[14] = 0x96; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "243") { i[12] = 0xa3; i[13] = 0x28; i[14] = 0xa3; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "244") { i[12] = 0xa4; i[13] = 0x28; i[14] = 0xa4; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "245") { i[12] = 0xa5; i[13] = 0x28; i[14] = 0xa5; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "251") { i[12] = 0xa9; i[13] = 0x28; i[14] = 0xa9; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "261") { i[12] = 0xb1; i[13] = 0x28; i[14] = 0xb1; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "263") { i[12] = 0xb3; i[13] = 0x28; i[14] = 0xb3; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "265") { i[12] = 0xb5; i[13] = 0x28; i[14] = 0xb5; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "271") { i[12] = 0xb9; i[13] = 0x28; i[14] = 0xb9; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "306") { i[12] = 0xc6; i[13] = 0x28; i[14] = 0xc6; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "311") { i[12] = 0xc9; i[13] = 0x28; i[14] = 0xc9; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "315") { i[12] = 0xcd; i[13] = 0x28; i[14] = 0xcd; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "331") { i[12] = 0xd9; i[13] = 0x28; i[14] = 0xd9; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "343") { i[12] = 0xe3; i[13] = 0x28; i[14] = 0xe3; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "346") { i[12] = 0xe6; i[13] = 0x28; i[14] = 0xe6; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "351") { i[12] = 0xe9; i[13] = 0x28; i[14] = 0xe9; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "364") { i[12] = 0xf4; i[13] = 0x28; i[14] = 0xf4; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "365") { i[12] = 0xf5; i[13] = 0x28; i[14] = 0xf5; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "371") { i[12] = 0xf9; i[13] = 0x28; i[14] = 0xf9; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "411") { i[12] = 0x09; i[13] = 0x29; i[14] = 0x09; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "412") { i[12] = 0x0a; i[13] = 0x29; i[14] = 0x0a; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "413") { i[12] = 0x0b; i[13] = 0x29; i[14] = 0x0b; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "423") { i[12] = 0x13; i[13] = 0x29; i[14] = 0x13; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "431") { i[12] = 0x19; i[13] = 0x29; i[14] = 0x19; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "432") { i[12] = 0x1a; i[13] = 0x29; i[14] = 0x1a; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "445") { i[12] = 0x25; i[13] = 0x29; i[14] = 0x25; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "464") { i[12] = 0x34; i[13] = 0x29; i[14] = 0x34; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "465") { i[12] = 0x35; i[13] = 0x29; i[14] = 0x35; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "466") { i[12] = 0x36; i[13] = 0x29; i[14] = 0x36; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "503") { i[12] = 0x43; i[13] = 0x29; i[14] = 0x43; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "506") { i[12] = 0x46; i[13] = 0x29; i[14] = 0x46; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "516") { i[12] = 0x4e; i[13] = 0x29; i[14] = 0x4e; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "532") { i[12] = 0x5a; i[13] = 0x29; i[14] = 0x5a; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "546") { i[12] = 0x66; i[13] = 0x29; i[14] = 0x66; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "565") { i[12] = 0x75; i[13] = 0x29; i[14] = 0x75; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "606") { i[12] = 0x86; i[13] = 0x29; i[14] = 0x86; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "612") { i[12] = 0x8a; i[13] = 0x29; i[14] = 0x8a; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "624") { i[12] = 0x94; i[13] = 0x29; i[14] = 0x94; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "627") { i[12] = 0x97; i[13] = 0x29; i[14] = 0x97; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "631") { i[12] = 0x99; i[13] = 0x29; i[14] = 0x99; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "632") { i[12] = 0x9a; i[13] = 0x29; i[14] = 0x9a; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "654") { i[12] = 0xac; i[13] = 0x29; i[14] = 0xac; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "662") { i[12] = 0xb2; i[13] = 0x29; i[14] = 0xb2; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "664") { i[12] = 0xb4; i[13] = 0x29; i[14] = 0xb4; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "703") { i[12] = 0xc3; i[13] = 0x29; i[14] = 0xc3; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "712") { i[12] = 0xca; i[13] = 0x29; i[14] = 0xca; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "723") { i[12] = 0xd3; i[13] = 0x29; i[14] = 0xd3; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "731") { i[12] = 0xd9; i[13] = 0x29; i[14] = 0xd9; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "732") { i[12] = 0xda; i[13] = 0x29; i[14] = 0xda; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "734") { i[12] = 0xdc; i[13] = 0x29; i[14] = 0xdc; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "743") { i[12] = 0xe3; i[13] = 0x29; i[14] = 0xe3; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "754") { i[12] = 0xec; i[13] = 0x29; i[14] = 0xec; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "36") { i[12] = 0x1e; i[13] = 0x28; i[14] = 0x1e; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "53") { i[12] = 0x2b; i[13] = 0x28; i[14] = 0x2b; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "122") { i[12] = 0x52; i[13] = 0x28; i[14] = 0x52; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "145") { i[12] = 0x65; i[13] = 0x28; i[14] = 0x65; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "212") { i[12] = 0x8a; i[13] = 0x28; i[14] = 0x8a; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "225") { i[12] = 0x95; i[13] = 0x28; i[14] = 0x95; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "246") { i[12] = 0xa6; i[13] = 0x28; i[14] = 0xa6; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "252") { i[12] = 0xaa; i[13] = 0x28; i[14] = 0xaa; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "255") { i[12] = 0xad; i[13] = 0x28; i[14] = 0xad; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "266") { i[12] = 0xb6; i[13] = 0x28; i[14] = 0xb6; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "274") { i[12] = 0xbc; i[13] = 0x28; i[14] = 0xbc; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "325") { i[12] = 0xd5; i[13] = 0x28; i[14] = 0xd5; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "332") { i[12] = 0xda; i[13] = 0x28; i[14] = 0xda; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "356") { i[12] = 0xee; i[13] = 0x28; i[14] = 0xee; i[15] = 0x28; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "446") { i[12] = 0x26; i[13] = 0x29; i[14] = 0x26; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "452") { i[12] = 0x2a; i[13] = 0x29; i[14] = 0x2a; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "454") { i[12] = 0x2c; i[13] = 0x29; i[14] = 0x2c; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "455") { i[12] = 0x2d; i[13] = 0x29; i[14] = 0x2d; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "462") { i[12] = 0x32; i[13] = 0x29; i[14] = 0x32; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "523") { i[12] = 0x53; i[13] = 0x29; i[14] = 0x53; i[15] = 0x29; }
				else
				if (this.dataGridView1[3, 3].Value.ToString() == "526") { i[12] = 0x56; i[13] = 0x29; i[14] = 0x56; i[15] = 0x29; }
				else
				{
					double ch4Tone = System.Convert.ToDouble(dataGridView1.Rows[3].Cells[3].Value.ToString(), CultureInfo.InvariantCulture);// tone channel 4
					string ch4Tones = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", ch4Tone);
					string ch4Tonen = (ch4Tones.Replace(".", ""));
					int ch4Toneni = int.Parse(ch4Tonen);
					string ch4ToneHex = (ch4Toneni.ToString("X4"));
					if (ch4ToneHex.Length > 4) { throw new FormatException(ch4Tones + " does not fit in a tone."); }
					string ch4ToneLowHex = (ch4ToneHex.Substring(2, 2)); //start from char[2] and take the next 2 chars
					string ch4ToneHighHex = (ch4ToneHex.Substring(0, 2)); //take char[0] and char[1]
					byte ch4ToneLow = Convert.ToByte(ch4ToneLowHex, 16); //convert hex character form char to byte
					byte ch4ToneHigh = Convert.ToByte(ch4ToneHighHex, 16);// convert hex character form char to byte
					i[12] = ch4ToneLow;
					i[13] = ch4ToneHigh;
					i[14] = ch4ToneLow;
					i[15] = ch4ToneHigh;
				}
			}
			else
			{
				i[12] = 0xff;
				i[13] = 0xff;
				i[14] = 0xff;
				i[15] = 0xff;
			}

			i[16] = 0;
			i[17] = 0x2f;
			i[18] = 0xa0;
			i[19] = 0;

			try
			{
				this.serialPort1.Write(i, 0, 20);
			}
			catch (System.Exception)
			{
				throw;
			}
		}
	}
}
