/*
 * Supplies fixed strings from one byte table. The static constructor unmasks the whole table in
 * place once, so every later read sees plain UTF-8 bytes. Each numbered accessor returns its
 * cached string, or on first use calls Decode with its slot, start offset and byte length. Decode
 * reads that range as UTF-8 and stores the result in the slot. The ranges sit end to end in
 * accessor order, each starting where the previous one stops, from offset 0 up to 1495.
 */
using System.Text;

namespace StringResources
{
    class ResourceStrings
    {
        /// <summary>
        /// Holds the masked bytes until the static constructor runs, and the unmasked UTF-8 text of
        /// every string afterwards.
        /// </summary>
        internal static byte[] EncodedBytes;
        /// <summary>
        /// One slot per accessor, null until that accessor first decodes its string.
        /// </summary>
        internal static string[] StringCache;

        static ResourceStrings()
        {
            // The 52 slots match the accessors LocalizedString00 through LocalizedString51, whose
            // slot indices run from 0 to 51.
            StringCache = new string[52];
            EncodedBytes = new byte[]{222, 217, 201, 199, 221, 201, 195, 223, 207, 247, 201, 204, 195, 213, 223, 149, 199, 155, 144, 194, 143, 194, 149, 157, 215, 223, 209, 193, 197, 210, 208, 143, 170, 240, 186, 244, 227, 252, 237, 227, 230, 241, 239, 232, 226, 244, 242, 226, 225, 171, 229, 185, 250, 237, 253, 234, 243, 241, 252, 244, 237, 166, 233, 181, 140, 130, 132, 133, 163, 128, 136, 136, 216, 152, 210, 156, 198, 132, 133, 134, 146, 158, 156, 187, 145, 138, 146, 153, 129, 201, 139, 194, 139, 143, 143, 193, 183, 235, 171, 168, 173, 167, 169, 169, 141, 165, 166, 178, 163, 179, 254, 190, 239, 166, 160, 162, 232, 162, 252, 174, 164, 180, 146, 190, 163, 185, 176, 166, 16, 80, 31, 84, 86, 84, 20, 80, 2, 113, 116, 109, 28, 92, 29, 88, 26, 90, 77, 77, 81, 114, 85, 79, 64, 92, 66, 84, 82, 13, 79, 4, 58, 118, 40, 69, 111, 118, 99, 120, 118, 71, 105, 115, 99, 100, 112, 108, 117, 117, 34, 98, 47, 46, 97, 110, 100, 116, 107, 33, 107, 55, 112, 103, 11, 28, 9, 11, 2, 10, 23, 92, 31, 67, 52, 9, 3, 71, 11, 18, 20, 18, 22, 30, 94, 41, 21, 24, 5, 83, 25, 2, 86, 63, 21, 7, 46, 60, 41, 59, 43, 14, 47, 46, 39, 47, 37, 51, 39, 51, 33, 33, 122, 58, 54, 61, 126, 30, 44, 52, 30, 54, 38, 52, 58, 119, 104, 117, 152, 147, 134, 137, 253, 217, 203, 141, 213, 202, 204, 205, 134, 195, 214, 196, 205, 155, 203, 213, 209, 200, 208, 196, 156, 147, 229, 194, 211, 151, 231, 208, 254, 199, 233, 240, 235, 253, 216, 244, 242, 230, 168, 205, 231, 254, 225, 247, 206, 226, 232, 252, 176, 204, 243, 251, 230, 228, 241, 227, 243, 187, 180, 251, 159, 135, 132, 192, 213, 207, 152, 130, 194, 135, 137, 146, 135, 133, 136, 128, 218, 147, 153, 139, 154, 136, 157, 143, 151, 211, 145, 146, 149, 146, 152, 144, 184, 170, 188, 160, 161, 161, 236, 162, 172, 227, 180, 169, 163, 231, 178, 172, 191, 172, 248, 184, 176, 187, 252, 188, 164, 188, 185, 181, 246, 163, 188, 188, 89, 11, 69, 76, 93, 92, 77, 74, 71, 80, 86, 70, 93, 23, 89, 5, 94, 73, 89, 78, 95, 93, 80, 88, 73, 2, 77, 17, 101, 82, 64, 119, 101, 126, 102, 109, 125, 47, 120, 98, 34, 120, 50, 124, 42, 124, 55, 120, 54, 96, 44, 100, 50, 100, 41, 96, 97, 101, 119, 106, 38, 106, 52, 113, 24, 10, 31, 8, 12, 3, 9, 22, 83, 30, 64, 46, 8, 37, 11, 16, 20, 31, 11, 58, 22, 30, 18, 26, 23, 83, 11, 67, 11, 91, 15, 70, 55, 103, 51, 125, 51, 99, 55, 120, 63, 10, 19, 40, 50, 34, 100, 54, 63, 47, 118, 121, 26, 58, 47, 52, 53, 61, 29, 62, 50, 50, 110, 46, 154, 214, 219, 223, 201, 220, 218, 202, 217, 147, 221, 129, 239, 201, 210, 196, 214, 210, 220, 153, 221, 208, 208, 210, 192, 147, 221, 208, 198, 199, 221, 219, 237, 165, 168, 218, 230, 224, 249, 225, 230, 163, 226, 228, 188, 167, 166, 196, 219, 201, 202, 222, 217, 221, 222, 160, 172, 210, 209, 195, 196, 208, 211, 215, 168, 199, 169, 168, 188, 189, 171, 170, 160, 161, 221, 223, 167, 166, 182, 183, 189, 188, 186, 187, 210, 209, 210, 211, 208, 223, 208, 152, 133, 215, 143, 196, 183, 173, 161, 165, 171, 166, 168, 247, 237, 236, 187, 241, 187, 180, 178, 162, 161, 235, 165, 249, 152, 182, 178, 180, 161, 187, 153, 191, 191, 163, 244, 185, 69, 74, 76, 9, 72, 93, 67, 64, 2, 88, 17, 92, 111, 74, 69, 66, 95, 127, 74, 88, 73, 94, 94, 81, 87, 19, 67, 89, 89, 66, 88, 81, 42, 126, 120, 109, 111, 123, 105, 35, 34, 112, 104, 110, 115, 107, 96, 87, 127, 106, 109, 124, 109, 107, 80, 124, 107, 124, 101, 101, 44, 108, 36, 104, 74, 8, 9, 7, 13, 10, 0, 1, 7, 7, 90, 26, 87, 26, 45, 8, 27, 28, 29, 61, 12, 30, 11, 28, 16, 31, 21, 81, 3, 7, 16, 20, 62, 46, 44, 103, 110, 60, 36, 34, 55, 47, 36, 19, 35, 54, 49, 32, 41, 47, 20, 56, 39, 48, 41, 41, 104, 40, 96, 44, 118, 52, 53, 59, 201, 206, 196, 197, 203, 203, 150, 214, 147, 222, 211, 215, 193, 220, 148, 216, 154, 204, 209, 221, 202, 215, 239, 205, 215, 208, 253, 222, 210, 210, 142, 206, 187, 246, 168, 254, 231, 235, 248, 229, 209, 243, 229, 226, 213, 238, 254, 224, 160, 224, 170, 228, 190, 247, 249, 244, 245, 251, 228, 194, 230, 242, 247, 216, 133, 143, 141, 211, 149, 220, 145, 205, 138, 134, 137, 134, 142, 147, 183, 149, 159, 152, 171, 144, 132, 154, 198, 134, 198, 142, 208, 151, 159, 155, 152, 184, 165, 175, 173, 243, 181, 250, 177, 237, 134, 177, 161, 182, 167, 165, 168, 160, 141, 178, 188, 173, 182, 229, 167, 235, 175, 243, 148, 163, 183, 160, 181, 183, 70, 78, 96, 76, 71, 72, 68, 89, 24, 88, 23, 92, 85, 81, 67, 94, 10, 70, 24, 116, 91, 94, 79, 72, 64, 86, 84, 117, 95, 90, 81, 91, 121, 98, 103, 103, 46, 53, 44, 122, 63, 120, 49, 124, 42, 39, 108, 56, 97, 41, 101, 106, 104, 120, 103, 45, 111, 51, 67, 103, 113, 94, 121, 116, 13, 14, 62, 0, 11, 24, 76, 34, 12, 48, 9, 27, 3, 36, 12, 4, 20, 28, 29, 29, 94, 4, 77, 0, 82, 11, 80, 10, 68, 10, 7, 3, 45, 48, 120, 52, 110, 12, 35, 35, 36, 42, 39, 52, 52, 34, 6, 42, 47, 53, 60, 42, 126, 36, 109, 32, 42, 40, 98, 44, 37, 33, 51, 46, 154, 214, 136, 230, 192, 235, 222, 204, 213, 208, 214, 198, 221, 151, 217, 133, 201, 207, 217, 205, 219, 133, 199, 140, 207, 147, 244, 195, 215, 192, 148, 215, 229, 254, 230, 237, 253, 181, 247, 191, 255, 251, 251, 178, 251, 171, 164, 243, 243, 254, 239, 185, 237, 246, 230, 248, 168, 232, 164, 236, 238, 236, 161, 232, 198, 203, 140, 155, 143, 152, 141, 143, 142, 134, 192, 146, 143, 157, 129, 223, 129, 205, 133, 129, 133, 200, 129, 221, 129, 135, 145, 133, 147, 205, 143, 205, 183, 235, 161, 186, 138, 170, 170, 172, 183, 175, 180, 146, 178, 166, 176, 160, 158, 169, 185, 174, 191, 189, 176, 184, 232, 168, 233, 172, 246, 172, 229, 229, 87, 80, 24, 84, 93, 89, 75, 86, 18, 94, 0, 113, 84, 66, 87, 86, 95, 95, 24, 66, 15, 66, 79, 75, 85, 72, 0, 76, 22, 100, 81, 89, 111, 104, 124, 108, 106, 47, 119, 60, 127, 101, 105, 109, 99, 97, 109, 105, 127, 33, 55, 54, 120, 118, 112, 120, 123, 119, 42, 62, 57, 111, 109, 98, 3, 15, 28, 1, 6, 10, 5, 10, 10, 23, 18, 25, 20, 30, 3, 23, 27, 31, 17, 28, 16, 11, 41, 19, 27, 7, 3, 4, 5, 18, 6, 38, 58, 42, 43, 44, 1, 33, 25, 62, 39, 59, 113, 56, 119, 63, 118, 60, 104, 56, 32, 58, 39, 45, 59, 47, 51, 55, 57, 52, 56, 35, 0, 39, 203, 197, 219, 207, 193, 221, 193, 200, 212, 198, 206, 206, 194, 195, 212, 202, 211, 213, 204, 202, 205, 201, 219, 198, 130, 206, 144, 247, 223, 217, 221, 198, 226, 194, 230, 224, 250, 198, 226, 249, 231, 241, 238, 224, 234, 167, 255, 180, 231, 232, 238, 254, 229, 175, 225, 189, 215, 235, 243, 244, 230, 227, 253, 250, 132, 203, 152, 136, 156, 156, 133, 131, 133, 195, 131, 142, 136, 147, 129, 139, 142, 219, 131, 200, 131, 197, 220, 134, 192, 142, 202, 209, 141, 196, 137, 135, 171, 188, 155, 191, 169, 239, 173, 163, 166, 177, 175, 168, 162, 231, 182, 160, 169, 180, 173, 171, 189, 186, 252, 179, 189, 167, 240, 183, 185, 162, 186, 177, 10, 107, 90, 72, 89, 0, 78, 68, 86, 78, 65, 81, 113, 78, 64, 81, 82, 89, 81, 77, 83, 94, 76, 117, 87, 90, 87, 89, 66, 64, 93, 81, 126, 99, 40, 100, 123, 124, 120, 45, 96, 102, 32, 61, 59, 39, 102, 108, 110, 118, 121, 105, 73, 118, 120, 105, 122, 123, 117, 120, 113, 127, 96, 53, 7, 30, 27, 29, 78, 13, 9, 77, 94, 94, 64, 3, 15, 19, 9, 4, 10, 51, 29, 16, 25, 23, 8};

            // Unmasks every byte with its own position and the constant 170. Only the low eight
            // bits of the position count, because the result is cast to a byte: at position 258
            // the mask is 2 ^ 170 = 168. XOR undoes itself, so running this loop a second time
            // would mask the table again; the static constructor makes sure it runs only once.
            for (var i = 0; i < EncodedBytes.Length; i++)
            {
                EncodedBytes[i] = (byte)(EncodedBytes[i] ^ i ^ 170);
            }
        }

        /// <summary>
        /// Length counts bytes, not characters, so a string with multibyte UTF-8 sequences comes
        /// out shorter than its length argument. A range that reaches past the table's end makes
        /// GetString throw ArgumentOutOfRangeException. The result is cached before returning, so
        /// the same accessor skips this work next time.
        /// </summary>
        private static string Decode(int index, int offset, int length)
        {
            var value = Encoding.UTF8.GetString(EncodedBytes, offset, length);
            StringCache[index] = value;
            return value;
        }

        /// <summary>
        /// The ?? pattern repeats in each accessor: a filled slot is returned directly, and only a
        /// null slot triggers Decode. This first range covers bytes 0 to 8.
        /// </summary>
        public static string LocalizedString00()
        {
            return StringCache[0] ?? Decode(0, 0, 9);
        }

        /// <summary>
        /// Starts at 9, right after the 9 bytes of slot 0, and ends at 37.
        /// </summary>
        public static string LocalizedString01()
        {
            return StringCache[1] ?? Decode(1, 9, 29);
        }

        /// <summary>
        /// Seven bytes, 38 through 44.
        /// </summary>
        public static string LocalizedString02()
        {
            return StringCache[2] ?? Decode(2, 38, 7);
        }

        /// <summary>
        /// 138 bytes, 45 through 182.
        /// </summary>
        public static string LocalizedString03()
        {
            return StringCache[3] ?? Decode(3, 45, 138);
        }

        /// <summary>
        /// The longest range: 210 bytes, 183 through 392.
        /// </summary>
        public static string LocalizedString04()
        {
            return StringCache[4] ?? Decode(4, 183, 210);
        }

        /// <summary>
        /// 47 bytes, 393 through 439.
        /// </summary>
        public static string LocalizedString05()
        {
            return StringCache[5] ?? Decode(5, 393, 47);
        }

        public static string LocalizedString06()
        {
            return StringCache[6] ?? Decode(6, 440, 49);
        }

        public static string LocalizedString07()
        {
            return StringCache[7] ?? Decode(7, 489, 25);
        }

        /// <summary>
        /// Three bytes, 514 through 516, which can hold at most three UTF-8 characters.
        /// </summary>
        public static string LocalizedString08()
        {
            return StringCache[8] ?? Decode(8, 514, 3);
        }

        /// <summary>
        /// Runs from 517 to 608, starting where slot 8's three bytes end.
        /// </summary>
        public static string LocalizedString09()
        {
            return StringCache[9] ?? Decode(9, 517, 92);
        }

        public static string LocalizedString10()
        {
            return StringCache[10] ?? Decode(10, 609, 12);
        }

        public static string LocalizedString11()
        {
            return StringCache[11] ?? Decode(11, 621, 31);
        }

        public static string LocalizedString12()
        {
            return StringCache[12] ?? Decode(12, 652, 66);
        }

        public static string LocalizedString13()
        {
            return StringCache[13] ?? Decode(13, 718, 60);
        }

        /// <summary>
        /// 130 bytes, 778 through 907.
        /// </summary>
        public static string LocalizedString14()
        {
            return StringCache[14] ?? Decode(14, 778, 130);
        }

        public static string LocalizedString15()
        {
            return StringCache[15] ?? Decode(15, 908, 39);
        }

        public static string LocalizedString16()
        {
            return StringCache[16] ?? Decode(16, 947, 43);
        }

        public static string LocalizedString17()
        {
            return StringCache[17] ?? Decode(17, 990, 30);
        }

        /// <summary>
        /// 13 bytes, 1020 through 1032.
        /// </summary>
        public static string LocalizedString18()
        {
            return StringCache[18] ?? Decode(18, 1020, 13);
        }

        /// <summary>
        /// 120 bytes, 1033 through 1152.
        /// </summary>
        public static string LocalizedString19()
        {
            return StringCache[19] ?? Decode(19, 1033, 120);
        }

        /// <summary>
        /// Another three-byte range, 1153 through 1155.
        /// </summary>
        public static string LocalizedString20()
        {
            return StringCache[20] ?? Decode(20, 1153, 3);
        }

        public static string LocalizedString21()
        {
            return StringCache[21] ?? Decode(21, 1156, 18);
        }

        public static string LocalizedString22()
        {
            return StringCache[22] ?? Decode(22, 1174, 19);
        }

        public static string LocalizedString23()
        {
            return StringCache[23] ?? Decode(23, 1193, 4);
        }

        public static string LocalizedString24()
        {
            return StringCache[24] ?? Decode(24, 1197, 7);
        }

        public static string LocalizedString25()
        {
            return StringCache[25] ?? Decode(25, 1204, 9);
        }

        /// <summary>
        /// One byte at 1213, which always decodes to exactly one character.
        /// </summary>
        public static string LocalizedString26()
        {
            return StringCache[26] ?? Decode(26, 1213, 1);
        }

        /// <summary>
        /// One byte at 1214, directly after slot 26.
        /// </summary>
        public static string LocalizedString27()
        {
            return StringCache[27] ?? Decode(27, 1214, 1);
        }

        public static string LocalizedString28()
        {
            return StringCache[28] ?? Decode(28, 1215, 5);
        }

        public static string LocalizedString29()
        {
            return StringCache[29] ?? Decode(29, 1220, 6);
        }

        /// <summary>
        /// Two bytes, 1226 and 1227; slot 31 takes the next two.
        /// </summary>
        public static string LocalizedString30()
        {
            return StringCache[30] ?? Decode(30, 1226, 2);
        }

        public static string LocalizedString31()
        {
            return StringCache[31] ?? Decode(31, 1228, 2);
        }

        /// <summary>
        /// 13 bytes, 1230 through 1242, following the two-byte slots 30 and 31.
        /// </summary>
        public static string LocalizedString32()
        {
            return StringCache[32] ?? Decode(32, 1230, 13);
        }

        /// <summary>
        /// 14 bytes, 1243 through 1256, ending just before the run of two-byte slots.
        /// </summary>
        public static string LocalizedString33()
        {
            return StringCache[33] ?? Decode(33, 1243, 14);
        }

        /// <summary>
        /// This slot and the next five each take two bytes, together covering 1257 through 1268.
        /// </summary>
        public static string LocalizedString34()
        {
            return StringCache[34] ?? Decode(34, 1257, 2);
        }

        public static string LocalizedString35()
        {
            return StringCache[35] ?? Decode(35, 1259, 2);
        }

        public static string LocalizedString36()
        {
            return StringCache[36] ?? Decode(36, 1261, 2);
        }

        public static string LocalizedString37()
        {
            return StringCache[37] ?? Decode(37, 1263, 2);
        }

        public static string LocalizedString38()
        {
            return StringCache[38] ?? Decode(38, 1265, 2);
        }

        public static string LocalizedString39()
        {
            return StringCache[39] ?? Decode(39, 1267, 2);
        }

        /// <summary>
        /// One byte at 1269.
        /// </summary>
        public static string LocalizedString40()
        {
            return StringCache[40] ?? Decode(40, 1269, 1);
        }

        /// <summary>
        /// 17 bytes, 1270 through 1286, right after the single byte of slot 40.
        /// </summary>
        public static string LocalizedString41()
        {
            return StringCache[41] ?? Decode(41, 1270, 17);
        }

        /// <summary>
        /// Read by AndroidPathBuilder.SetFillType, which picks even-odd filling only when the fill
        /// rule equals this string. It covers bytes 1287 through 1293.
        /// </summary>
        public static string LocalizedString42()
        {
            return StringCache[42] ?? Decode(42, 1287, 7);
        }

        public static string LocalizedString43()
        {
            return StringCache[43] ?? Decode(43, 1294, 6);
        }

        public static string LocalizedString44()
        {
            return StringCache[44] ?? Decode(44, 1300, 29);
        }

        /// <summary>
        /// 46 bytes, 1329 through 1374.
        /// </summary>
        public static string LocalizedString45()
        {
            return StringCache[45] ?? Decode(45, 1329, 46);
        }

        public static string LocalizedString46()
        {
            return StringCache[46] ?? Decode(46, 1375, 3);
        }

        public static string LocalizedString47()
        {
            return StringCache[47] ?? Decode(47, 1378, 36);
        }

        public static string LocalizedString48()
        {
            return StringCache[48] ?? Decode(48, 1414, 11);
        }

        public static string LocalizedString49()
        {
            return StringCache[49] ?? Decode(49, 1425, 12);
        }

        /// <summary>
        /// 28 bytes, 1437 through 1464.
        /// </summary>
        public static string LocalizedString50()
        {
            return StringCache[50] ?? Decode(50, 1437, 28);
        }

        /// <summary>
        /// The last range, 1465 through 1494, so the accessors read the first 1495 bytes of the
        /// table.
        /// </summary>
        public static string LocalizedString51()
        {
            return StringCache[51] ?? Decode(51, 1465, 30);
        }
    }
}
