// Part of the Unity stand-in: the PNG writer behind Texture2D.EncodeToPNG.
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    internal static class Png
    {
        internal static byte[] Yaz(Texture2D t)
        {
            var ham = new MemoryStream();
            for (int y = t.height - 1; y >= 0; y--)
            {
                ham.WriteByte(0);
                for (int x = 0; x < t.width; x++)
                {
                    Color32 c = t.GetPixel(x, y);
                    ham.WriteByte(c.r); ham.WriteByte(c.g); ham.WriteByte(c.b); ham.WriteByte(c.a);
                }
            }
            var sikisik = new MemoryStream();
            using (var z = new ZLibStream(sikisik, CompressionLevel.Optimal, true)) ham.WriteTo(z);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var ihdr = new MemoryStream();
            BE(ihdr, (uint)t.width); BE(ihdr, (uint)t.height);
            ihdr.Write(new byte[] { 8, 6, 0, 0, 0 });
            Parca(png, "IHDR", ihdr.ToArray());
            Parca(png, "IDAT", sikisik.ToArray());
            Parca(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        static void BE(Stream s, uint v) { s.WriteByte((byte)(v >> 24)); s.WriteByte((byte)(v >> 16)); s.WriteByte((byte)(v >> 8)); s.WriteByte((byte)v); }
        static void Parca(Stream s, string tur, byte[] veri)
        {
            BE(s, (uint)veri.Length);
            byte[] t = System.Text.Encoding.ASCII.GetBytes(tur);
            s.Write(t); s.Write(veri);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in t) crc = Crc(crc, b);
            foreach (byte b in veri) crc = Crc(crc, b);
            BE(s, crc ^ 0xFFFFFFFF);
        }
        static uint Crc(uint crc, byte b)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            return crc;
        }
    }
}
