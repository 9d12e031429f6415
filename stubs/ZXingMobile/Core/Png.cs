// Stand-in helper for ZXing.Net.Mobile's platform bitmaps: reads a PNG into RGBA pixels and writes a barcode matrix as a PNG.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using ZXing.Common;

namespace ZXing.Mobile
{
    internal static class Png
    {
        /// <summary>8-bit grey, grey+alpha, RGB, RGBA or palette images, not interlaced.</summary>
        public static (byte[] Rgba, int Width, int Height) Read(string path)
        {
            var data = File.ReadAllBytes(path);
            // Reading starts at offset 8 without checking the PNG signature, and each chunk's CRC
            // is skipped unread when pos moves on; a standard PNG decoder verifies both.
            int width = 0, height = 0, colorType = 0, pos = 8;
            byte[] palette = null;
            var idat = new MemoryStream();
            // Only IHDR, PLTE, IDAT and IEND are used, so a tRNS transparency chunk has no effect:
            // grey, RGB and palette pixels always come out with alpha 255.
            while (pos + 8 <= data.Length)
            {
                int len = BigEndian(data, pos);
                var type = Encoding.ASCII.GetString(data, pos + 4, 4);
                int start = pos + 8;
                if (type == "IHDR")
                {
                    width = BigEndian(data, start);
                    height = BigEndian(data, start + 4);
                    colorType = data[start + 9];
                    // Bit depths other than 8 and interlaced images throw, where a full PNG reader
                    // also accepts 1, 2, 4 and 16-bit and Adam7-interlaced pictures.
                    if (data[start + 8] != 8 || data[start + 12] != 0)
                        throw new NotSupportedException("Only 8-bit, non-interlaced PNG pictures are read.");
                }
                else if (type == "PLTE") palette = data.AsSpan(start, len).ToArray();
                else if (type == "IDAT") idat.Write(data, start, len);
                else if (type == "IEND") break;
                pos = start + len + 4;
            }

            int channels = colorType switch { 0 => 1, 2 => 3, 3 => 1, 4 => 2, 6 => 4, _ => throw new NotSupportedException("PNG color type " + colorType) };
            int stride = width * channels;
            var raw = new byte[height * (stride + 1)];
            idat.Position = 0;
            using (var z = new ZLibStream(idat, CompressionMode.Decompress))
                z.ReadExactly(raw);

            var pixels = new byte[height * stride];
            for (int y = 0; y < height; y++)
            {
                int filter = raw[y * (stride + 1)];
                for (int x = 0; x < stride; x++)
                {
                    int i = y * stride + x;
                    int a = x >= channels ? pixels[i - channels] : 0;
                    int b = y > 0 ? pixels[i - stride] : 0;
                    int c = x >= channels && y > 0 ? pixels[i - stride - channels] : 0;
                    int v = raw[y * (stride + 1) + 1 + x];
                    v += filter switch
                    {
                        1 => a,
                        2 => b,
                        3 => (a + b) / 2,
                        4 => Paeth(a, b, c),
                        _ => 0
                    };
                    pixels[i] = (byte)v;
                }
            }

            var rgba = new byte[width * height * 4];
            for (int p = 0; p < width * height; p++)
            {
                int s = p * channels;
                byte r, g, bl, al = 255;
                switch (colorType)
                {
                    case 0: r = g = bl = pixels[s]; break;
                    case 4: r = g = bl = pixels[s]; al = pixels[s + 1]; break;
                    case 3: r = palette[pixels[s] * 3]; g = palette[pixels[s] * 3 + 1]; bl = palette[pixels[s] * 3 + 2]; break;
                    default: r = pixels[s]; g = pixels[s + 1]; bl = pixels[s + 2]; if (colorType == 6) al = pixels[s + 3]; break;
                }
                rgba[p * 4] = r; rgba[p * 4 + 1] = g; rgba[p * 4 + 2] = bl; rgba[p * 4 + 3] = al;
            }
            return (rgba, width, height);
        }

        /// <summary>A black-on-white 8-bit grey PNG of the matrix.</summary>
        public static byte[] Write(BitMatrix matrix)
        {
            int w = matrix.Width, h = matrix.Height;
            var raw = new byte[h * (w + 1)];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    raw[y * (w + 1) + 1 + x] = matrix[x, y] ? (byte)0 : (byte)255;
            var packed = new MemoryStream();
            using (var z = new ZLibStream(packed, CompressionLevel.Fastest, true))
                z.Write(raw);

            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new byte[13];
            WriteBigEndian(header, 0, w);
            WriteBigEndian(header, 4, h);
            header[8] = 8;
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", packed.ToArray());
            Chunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        private static void Chunk(Stream s, string type, byte[] body)
        {
            var head = new byte[8];
            WriteBigEndian(head, 0, body.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
            s.Write(head);
            s.Write(body);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8; i++)
                crc = Crc(crc, head[i]);
            foreach (var b in body)
                crc = Crc(crc, b);
            var tail = new byte[4];
            WriteBigEndian(tail, 0, (int)~crc);
            s.Write(tail);
        }

        private static uint Crc(uint crc, byte b)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++)
                crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            return crc;
        }

        private static int Paeth(int a, int b, int c)
        {
            int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
            return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
        }

        private static int BigEndian(byte[] d, int i) => d[i] << 24 | d[i + 1] << 16 | d[i + 2] << 8 | d[i + 3];

        private static void WriteBigEndian(byte[] d, int i, int v)
        {
            d[i] = (byte)(v >> 24); d[i + 1] = (byte)(v >> 16); d[i + 2] = (byte)(v >> 8); d[i + 3] = (byte)v;
        }
    }
}
