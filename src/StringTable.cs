using System.Runtime.InteropServices;
using System.Text;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal class StringTable
{
	internal static byte[] EncodedData;

	internal static string[] CachedStrings;

	private static string Decode(int index, int offset, int length)
	{
		string value = Encoding.UTF8.GetString(EncodedData, offset, length);
		CachedStrings[index] = value;
		return value;
	}

	public static string GetString0()
	{
		return CachedStrings[0] ?? Decode(0, 0, 3);
	}

	public static string GetString1()
	{
		return CachedStrings[1] ?? Decode(1, 3, 48);
	}

	public static string GetString2()
	{
		return CachedStrings[2] ?? Decode(2, 51, 4);
	}

	public static string GetString3()
	{
		return CachedStrings[3] ?? Decode(3, 55, 2);
	}

	public static string GetString4()
	{
		return CachedStrings[4] ?? Decode(4, 57, 2);
	}

	public static string GetString5()
	{
		return CachedStrings[5] ?? Decode(5, 59, 2);
	}

	public static string GetString6()
	{
		return CachedStrings[6] ?? Decode(6, 61, 2);
	}

	public static string GetString7()
	{
		return CachedStrings[7] ?? Decode(7, 63, 2);
	}

	public static string GetString8()
	{
		return CachedStrings[8] ?? Decode(8, 65, 1);
	}

	public static string GetString9()
	{
		return CachedStrings[9] ?? Decode(9, 66, 4);
	}

	public static string GetString10()
	{
		return CachedStrings[10] ?? Decode(10, 70, 4);
	}

	public static string GetString11()
	{
		return CachedStrings[11] ?? Decode(11, 74, 49);
	}

	public static string GetString12()
	{
		return CachedStrings[12] ?? Decode(12, 123, 63);
	}

	public static string GetString13()
	{
		return CachedStrings[13] ?? Decode(13, 186, 30);
	}

	public static string GetString14()
	{
		return CachedStrings[14] ?? Decode(14, 216, 19);
	}

	public static string GetString15()
	{
		return CachedStrings[15] ?? Decode(15, 235, 15);
	}

	public static string GetString16()
	{
		return CachedStrings[16] ?? Decode(16, 250, 9);
	}

	public static string GetString17()
	{
		return CachedStrings[17] ?? Decode(17, 259, 27);
	}

	public static string GetString18()
	{
		return CachedStrings[18] ?? Decode(18, 286, 12);
	}

	public static string GetString19()
	{
		return CachedStrings[19] ?? Decode(19, 298, 19);
	}

	public static string GetString20()
	{
		return CachedStrings[20] ?? Decode(20, 317, 16);
	}

	public static string GetString21()
	{
		return CachedStrings[21] ?? Decode(21, 333, 38);
	}

	public static string GetString22()
	{
		return CachedStrings[22] ?? Decode(22, 371, 24);
	}

	public static string GetString23()
	{
		return CachedStrings[23] ?? Decode(23, 395, 20);
	}

	public static string GetString24()
	{
		return CachedStrings[24] ?? Decode(24, 415, 32);
	}

	public static string GetString25()
	{
		return CachedStrings[25] ?? Decode(25, 447, 6);
	}

	public static string GetString26()
	{
		return CachedStrings[26] ?? Decode(26, 453, 6);
	}

	public static string GetString27()
	{
		return CachedStrings[27] ?? Decode(27, 459, 11);
	}

	static StringTable()
	{
		CachedStrings = new string[28];
		EncodedData = new byte[]
		{
			209, 155, 213, 236, 214, 204, 201, 221, 214, 202, 207, 207, 156, 135, 223, 149, 199, 182, 178, 244,
			219, 204, 207, 220, 213, 214, 138, 145, 205, 134, 201, 184, 128, 216, 252, 232, 237, 228, 172, 217,
			240, 226, 227, 228, 188, 167, 255, 183, 231, 150, 146, 148, 148, 146, 150, 251, 225, 212, 210, 220,
			212, 252, 214, 181, 168, 217, 147, 217, 212, 161, 145, 150, 211, 158, 161, 149, 146, 130, 137, 149,
			142, 158, 156, 217, 138, 144, 220, 143, 135, 157, 208, 152, 152, 215, 157, 155, 169, 164, 165, 185,
			175, 187, 165, 175, 174, 166, 224, 150, 175, 169, 160, 170, 173, 168, 248, 175, 187, 173, 175, 180,
			189, 189, 254, 133, 190, 190, 167, 245, 90, 89, 71, 78, 92, 78, 65, 13, 75, 80, 0, 79,
			73, 83, 4, 65, 95, 72, 81, 94, 80, 90, 88, 29, 70, 92, 16, 67, 67, 89, 20, 90,
			100, 43, 95, 96, 96, 107, 99, 122, 113, 35, 50, 49, 54, 55, 36, 106, 104, 59, 125, 120,
			108, 115, 117, 120, 96, 61, 86, 112, 127, 123, 113, 113, 74, 31, 7, 73, 9, 10, 24, 77,
			14, 2, 19, 21, 70, 14, 10, 21, 15, 15, 88, 13, 23, 18, 25, 83, 9, 67, 13, 95,
			13, 70, 9, 85, 98, 9, 61, 32, 34, 43, 108, 54, 112, 62, 105, 58, 118, 58, 106, 62,
			107, 38, 118, 34, 108, 34, 114, 38, 97, 46, 7, 62, 36, 60, 39, 61, 207, 199, 196, 251,
			203, 200, 217, 193, 195, 209, 128, 228, 222, 215, 214, 192, 201, 200, 209, 214, 208, 159, 248, 216,
			193, 218, 215, 223, 211, 197, 199, 208, 254, 255, 225, 231, 233, 252, 162, 233, 227, 247, 237, 224,
			229, 239, 237, 235, 255, 182, 244, 240, 252, 237, 253, 239, 235, 189, 244, 240, 226, 226, 231, 240,
			152, 198, 132, 128, 140, 157, 141, 159, 155, 205, 132, 128, 146, 156, 167, 210, 204, 190, 187, 201,
			198, 205, 209, 185, 182, 193, 182, 220, 194, 182, 196, 177, 231, 242, 141, 141, 246, 226, 249, 137,
			241, 133, 242, 128, 254, 246, 240, 253, 158, 154, 165, 177, 170, 171, 172, 231, 253, 252, 167, 166,
			161, 249, 186, 176, 94, 89, 77, 78, 75, 87, 2, 78, 77, 78, 15, 66, 73, 73, 80, 68,
			89, 79, 120, 87, 91, 75, 78, 88, 85, 86, 72, 31, 85, 88, 89, 27, 68, 78, 92, 41,
			92, 106, 107, 120, 110, 98, 114, 33, 67, 127, 116, 119, 127, 104, 107, 112, 113, 113, 60, 89,
			119, 96, 121, 118, 120, 114, 102, 53, 71, 75, 19, 89, 19, 79, 41, 31, 16, 12, 18, 20,
			22, 3, 5, 17, 31, 85, 25, 10, 22, 7
		};
		for (int i = 0; i < EncodedData.Length; i++)
		{
			EncodedData[i] = (byte)(EncodedData[i] ^ i ^ 170);
		}
	}
}
