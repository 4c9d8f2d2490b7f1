// Stands in for DevExpress: DevExpress.XtraPrinting.BarCode (bar code symbologies drawn by BarCodeControl), with only the
// members 001 uses. Code 128 and EAN-13 are encoded for real; QR codes are encoded in byte mode with error correction.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DevExpress.XtraPrinting.BarCode
{
    public enum BarCodeOrientation { Normal, UpsideDown, RotateLeft, RotateRight }
    public enum QRCodeErrorCorrectionLevel { L, M, Q, H }
    public enum QRCodeVersion { AutoVersion }
    public enum QRCodeCompactionMode { AlphaNumeric, Numeric, Byte }

    /// <summary>A symbology: turns a text into modules (true = dark), columns by rows; one row for linear codes.</summary>
    public abstract class BarCodeGeneratorBase
    {
        internal abstract bool[,] Encode(string text);

        internal static bool[,] Linear(IEnumerable<int> widths)
        {
            var bits = new List<bool>();
            bool dark = true;
            foreach (int w in widths) { for (int i = 0; i < w; i++) bits.Add(dark); dark = !dark; }
            var m = new bool[bits.Count, 1];
            for (int i = 0; i < bits.Count; i++) m[i, 0] = bits[i];
            return m;
        }
    }

    /// <summary>Code 128 (code set B, code set C for even digit runs).</summary>
    public class Code128Generator : BarCodeGeneratorBase
    {
        private static readonly string[] Patterns =
        {
            "212222","222122","222221","121223","121322","131222","122213","122312","132212","221213",
            "221312","231212","112232","122132","122231","113222","123122","123221","223211","221132",
            "221231","213212","223112","312131","311222","321122","321221","312212","322112","322211",
            "212123","212321","232121","111323","131123","131321","112313","132113","132311","211313",
            "231113","231311","112133","112331","132131","113123","113321","133121","313121","211331",
            "231131","213113","213311","213131","311123","311321","331121","312113","312311","332111",
            "314111","221411","431111","111224","111422","121124","121421","141122","141221","112214",
            "112412","122114","122411","142112","142211","241211","221114","413111","241112","134111",
            "111242","121142","121241","114212","124112","124211","411212","421112","421211","212141",
            "214121","412121","111143","111341","131141","114113","114311","411113","411311","113141",
            "114131","311141","411131","211412","211214","211232","2331112"
        };

        internal override bool[,] Encode(string text)
        {
            text = text ?? "";
            var codes = new List<int>();
            // Code set C is taken only when the whole text is an even-length run of digits;
            // otherwise set B is used for every character, with no switch inside the text.
            // DevExpress, in its automatic character set, switches sets where that makes the code
            // shorter.
            bool allDigits = text.Length >= 2 && text.Length % 2 == 0 && text.All(char.IsDigit);
            if (allDigits)
            {
                codes.Add(105);
                for (int i = 0; i < text.Length; i += 2) codes.Add(int.Parse(text.Substring(i, 2)));
            }
            else
            {
                codes.Add(104);
                foreach (char c in text) codes.Add(c >= 32 && c < 128 ? c - 32 : '?' - 32);
            }
            int sum = codes[0];
            for (int i = 1; i < codes.Count; i++) sum += codes[i] * i;
            codes.Add(sum % 103);
            codes.Add(106);
            var widths = new List<int> { };
            foreach (int code in codes) widths.AddRange(Patterns[code].Select(ch => ch - '0'));
            return Linear(widths);
        }
    }

    /// <summary>EAN-13 (12 digits get their check digit).</summary>
    public class EAN13Generator : BarCodeGeneratorBase
    {
        private static readonly string[] L = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
        private static readonly string[] Parity = { "LLLLLL", "LLGLGG", "LLGGLG", "LLGGGL", "LGLLGG", "LGGLLG", "LGGGLL", "LGLGLG", "LGLGGL", "LGGLGL" };

        internal override bool[,] Encode(string text)
        {
            string d = new string((text ?? "").Where(char.IsDigit).ToArray());
            if (d.Length < 12) return null;
            d = d.Substring(0, 12);
            int s = 0;
            for (int i = 0; i < 12; i++) s += (d[i] - '0') * (i % 2 == 0 ? 1 : 3);
            d += ((10 - s % 10) % 10).ToString();
            var bits = new StringBuilder("101");
            string parity = Parity[d[0] - '0'];
            for (int i = 1; i <= 6; i++)
            {
                string l = L[d[i] - '0'];
                bits.Append(parity[i - 1] == 'L' ? l : new string(Invert(l).Reverse().ToArray()));
            }
            bits.Append("01010");
            for (int i = 7; i <= 12; i++) bits.Append(Invert(L[d[i] - '0']));
            bits.Append("101");
            var m = new bool[bits.Length, 1];
            for (int i = 0; i < bits.Length; i++) m[i, 0] = bits[i] == '1';
            return m;
        }

        private static string Invert(string p) => new string(p.Select(c => c == '1' ? '0' : '1').ToArray());
    }

    /// <summary>QR code in byte mode (UTF-8), versions 1-10, with the chosen error correction level.</summary>
    public class QRCodeGenerator : BarCodeGeneratorBase
    {
        /// <summary>
        /// Encode never reads this property and always writes the data in byte mode. DevExpress
        /// encodes numeric and alphanumeric text in the compaction mode chosen here.
        /// </summary>
        public QRCodeCompactionMode CompactionMode { get; set; } = QRCodeCompactionMode.AlphaNumeric;
        public QRCodeErrorCorrectionLevel ErrorCorrectionLevel { get; set; } = QRCodeErrorCorrectionLevel.L;
        /// <summary>
        /// Encode never reads this property and always picks the smallest of versions 1 to 10 that
        /// holds the data. DevExpress honours a fixed version and can go up to version 40.
        /// </summary>
        public QRCodeVersion Version { get; set; }

        // Per version 1..10 and level L, M, Q, H: error correction codewords per block, blocks of group 1, data per block
        // in group 1, blocks of group 2, data per block in group 2.
        private static readonly int[,,] Blocks =
        {
            { { 7, 1, 19, 0, 0 }, { 10, 1, 16, 0, 0 }, { 13, 1, 13, 0, 0 }, { 17, 1, 9, 0, 0 } },
            { { 10, 1, 34, 0, 0 }, { 16, 1, 28, 0, 0 }, { 22, 1, 22, 0, 0 }, { 28, 1, 16, 0, 0 } },
            { { 15, 1, 55, 0, 0 }, { 26, 1, 44, 0, 0 }, { 18, 2, 17, 0, 0 }, { 22, 2, 13, 0, 0 } },
            { { 20, 1, 80, 0, 0 }, { 18, 2, 32, 0, 0 }, { 26, 2, 24, 0, 0 }, { 16, 4, 9, 0, 0 } },
            { { 26, 1, 108, 0, 0 }, { 24, 2, 43, 0, 0 }, { 18, 2, 15, 2, 16 }, { 22, 2, 11, 2, 12 } },
            { { 18, 2, 68, 0, 0 }, { 16, 4, 27, 0, 0 }, { 24, 4, 19, 0, 0 }, { 28, 4, 15, 0, 0 } },
            { { 20, 2, 78, 0, 0 }, { 18, 4, 31, 0, 0 }, { 18, 2, 14, 4, 15 }, { 26, 4, 13, 1, 14 } },
            { { 24, 2, 97, 0, 0 }, { 22, 2, 38, 2, 39 }, { 22, 4, 18, 2, 19 }, { 26, 4, 14, 2, 15 } },
            { { 30, 2, 116, 0, 0 }, { 22, 3, 36, 2, 37 }, { 20, 4, 16, 4, 17 }, { 24, 4, 12, 4, 13 } },
            { { 18, 2, 68, 2, 69 }, { 26, 4, 43, 1, 44 }, { 24, 6, 19, 2, 20 }, { 28, 6, 15, 2, 16 } },
        };
        private static readonly int[][] Align =
        {
            new int[0], new[] { 6, 18 }, new[] { 6, 22 }, new[] { 6, 26 }, new[] { 6, 30 }, new[] { 6, 34 },
            new[] { 6, 22, 38 }, new[] { 6, 24, 42 }, new[] { 6, 26, 46 }, new[] { 6, 28, 50 }
        };

        internal override bool[,] Encode(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text ?? "");
            int lvl = (int)ErrorCorrectionLevel;
            for (int ver = 1; ver <= 10; ver++)
            {
                int capacity = DataCodewords(ver, lvl);
                int lenBits = ver < 10 ? 8 : 16;
                if (4 + lenBits + data.Length * 8 <= capacity * 8) return Build(ver, lvl, data, capacity, lenBits);
            }
            // Text too long for version 10 at the chosen level gives null, and BarCodeControl then
            // draws no symbol. DevExpress would move on to a larger version.
            return null;
        }

        private static int DataCodewords(int ver, int lvl) =>
            Blocks[ver - 1, lvl, 1] * Blocks[ver - 1, lvl, 2] + Blocks[ver - 1, lvl, 3] * Blocks[ver - 1, lvl, 4];

        private static bool[,] Build(int ver, int lvl, byte[] data, int capacity, int lenBits)
        {
            var bits = new List<bool>();
            void Put(int value, int n) { for (int i = n - 1; i >= 0; i--) bits.Add(((value >> i) & 1) == 1); }
            Put(4, 4); Put(data.Length, lenBits);
            foreach (byte b in data) Put(b, 8);
            Put(0, Math.Min(4, capacity * 8 - bits.Count));
            while (bits.Count % 8 != 0) bits.Add(false);
            var cw = new List<byte>();
            for (int i = 0; i < bits.Count; i += 8) { int v = 0; for (int j = 0; j < 8; j++) v = (v << 1) | (bits[i + j] ? 1 : 0); cw.Add((byte)v); }
            for (int pad = 0; cw.Count < capacity; pad++) cw.Add(pad % 2 == 0 ? (byte)0xEC : (byte)0x11);

            int ecLen = Blocks[ver - 1, lvl, 0];
            var dataBlocks = new List<byte[]>();
            int pos = 0;
            for (int g = 0; g < 2; g++)
                for (int b = 0; b < Blocks[ver - 1, lvl, 1 + g * 2]; b++)
                {
                    int n = Blocks[ver - 1, lvl, 2 + g * 2];
                    dataBlocks.Add(cw.Skip(pos).Take(n).ToArray());
                    pos += n;
                }
            var ecBlocks = dataBlocks.Select(b => ReedSolomon(b, ecLen)).ToList();
            var final = new List<byte>();
            int maxData = dataBlocks.Max(b => b.Length);
            for (int i = 0; i < maxData; i++) foreach (var b in dataBlocks) if (i < b.Length) final.Add(b[i]);
            for (int i = 0; i < ecLen; i++) foreach (var b in ecBlocks) final.Add(b[i]);

            int size = 17 + ver * 4;
            var m = new bool[size, size];
            var fixedCell = new bool[size, size];
            void Set(int x, int y, bool v) { m[x, y] = v; fixedCell[x, y] = true; }
            void Finder(int cx, int cy)
            {
                for (int dy = -4; dy <= 4; dy++)
                    for (int dx = -4; dx <= 4; dx++)
                    {
                        int x = cx + dx, y = cy + dy;
                        if (x < 0 || y < 0 || x >= size || y >= size) continue;
                        int d = Math.Max(Math.Abs(dx), Math.Abs(dy));
                        Set(x, y, d != 2 && d != 4);
                    }
            }
            Finder(3, 3); Finder(size - 4, 3); Finder(3, size - 4);
            for (int i = 0; i < size; i++) { if (!fixedCell[6, i]) Set(6, i, i % 2 == 0); if (!fixedCell[i, 6]) Set(i, 6, i % 2 == 0); }
            var al = Align[ver - 1];
            foreach (int ax in al)
                foreach (int ay in al)
                {
                    if ((ax == 6 && ay == 6) || (ax == 6 && ay == al[al.Length - 1]) || (ax == al[al.Length - 1] && ay == 6)) continue;
                    for (int dy = -2; dy <= 2; dy++)
                        for (int dx = -2; dx <= 2; dx++)
                            Set(ax + dx, ay + dy, Math.Max(Math.Abs(dx), Math.Abs(dy)) != 1);
                }
            // Reserve format (and version) areas.
            for (int i = 0; i < 9; i++) { fixedCell[8, i] = true; fixedCell[i, 8] = true; }
            for (int i = 0; i < 8; i++) { fixedCell[size - 1 - i, 8] = true; fixedCell[8, size - 1 - i] = true; }
            Set(8, size - 8, true);
            if (ver >= 7)
                for (int i = 0; i < 6; i++) for (int j = 0; j < 3; j++) { fixedCell[size - 11 + j, i] = true; fixedCell[i, size - 11 + j] = true; }

            // Data, zigzag from the bottom right, mask 0 ((x + y) % 2 == 0).
            int bit = 0, totalBits = final.Count * 8;
            bool up = true;
            for (int right = size - 1; right >= 1; right -= 2)
            {
                if (right == 6) right = 5;
                for (int vert = 0; vert < size; vert++)
                {
                    int y = up ? size - 1 - vert : vert;
                    for (int j = 0; j < 2; j++)
                    {
                        int x = right - j;
                        if (fixedCell[x, y]) continue;
                        bool v = bit < totalBits && ((final[bit >> 3] >> (7 - (bit & 7))) & 1) == 1;
                        bit++;
                        m[x, y] = v ^ ((x + y) % 2 == 0);
                    }
                }
                up = !up;
            }

            // Format bits: level bits (L=01, M=00, Q=11, H=10), mask 000, BCH(15,5), xor 101010000010010.
            int[] lvlBits = { 1, 0, 3, 2 };
            int fmt = lvlBits[lvl] << 3;
            int rem = fmt;
            for (int i = 0; i < 10; i++) rem = (rem << 1) ^ (((rem >> 9) & 1) * 0x537);
            int format = ((fmt << 10) | (rem & 0x3FF)) ^ 0x5412;
            bool F(int i) => ((format >> i) & 1) == 1;
            for (int i = 0; i <= 5; i++) m[8, i] = F(i);
            m[8, 7] = F(6); m[8, 8] = F(7); m[7, 8] = F(8);
            for (int i = 9; i < 15; i++) m[14 - i, 8] = F(i);
            for (int i = 0; i < 8; i++) m[size - 1 - i, 8] = F(i);
            for (int i = 8; i < 15; i++) m[8, size - 15 + i] = F(i);
            m[8, size - 8] = true;

            if (ver >= 7)
            {
                int vrem = ver;
                for (int i = 0; i < 12; i++) vrem = (vrem << 1) ^ (((vrem >> 11) & 1) * 0x1F25);
                int vbits = (ver << 12) | (vrem & 0xFFF);
                for (int i = 0; i < 18; i++)
                {
                    bool v = ((vbits >> i) & 1) == 1;
                    int a = size - 11 + i % 3, b = i / 3;
                    m[a, b] = v; m[b, a] = v;
                }
            }

            // Quiet zone of four modules.
            var q = new bool[size + 8, size + 8];
            for (int x = 0; x < size; x++) for (int y = 0; y < size; y++) q[x + 4, y + 4] = m[x, y];
            return q;
        }

        private static byte[] ReedSolomon(byte[] data, int ecLen)
        {
            var exp = new int[512]; var log = new int[256];
            int v = 1;
            for (int i = 0; i < 255; i++) { exp[i] = v; log[v] = i; v <<= 1; if (v >= 256) v ^= 0x11D; }
            for (int i = 255; i < 512; i++) exp[i] = exp[i - 255];
            int Mul(int a, int b) => a == 0 || b == 0 ? 0 : exp[log[a] + log[b]];
            var gen = new int[] { 1 };
            for (int i = 0; i < ecLen; i++)
            {
                var next = new int[gen.Length + 1];
                for (int j = 0; j < gen.Length; j++) { next[j] ^= gen[j]; next[j + 1] ^= Mul(gen[j], exp[i]); }
                gen = next;
            }
            var res = new int[ecLen];
            foreach (byte b in data)
            {
                int factor = b ^ res[0];
                Array.Copy(res, 1, res, 0, ecLen - 1);
                res[ecLen - 1] = 0;
                for (int j = 0; j < ecLen; j++) res[j] ^= Mul(gen[j + 1], factor);
            }
            return res.Select(x => (byte)x).ToArray();
        }
    }
}
