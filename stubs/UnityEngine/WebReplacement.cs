// In-process replacement for the outside web servers the game calls through WWW / UnityWebRequest (there is
// no internet here, and nothing may call an outside host). It answers only:
//  - https://www.google.com/ (the connectivity check): 200 with a small page;
//  - the server-time script (script.googleusercontent.com/macros/echo, dbAccess.url): 200 with the current time
//    as "yyyy-MM-ddTHH:mm:ss", which dbAccess reads with DateTime.Parse;
//  - graph.facebook.com .../picture (profile pictures): 200 with a blank 50x50 PNG;
// and any other URL fails with the error "no network".
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    static class WebReplacement
    {
        internal sealed class Answer { public long code; public byte[] body; public string error; }

        internal static Answer Get(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url ?? "", UriKind.Absolute, out uri)) return new Answer { error = "no network" };
            string host = uri.Host.ToLowerInvariant();
            if (host == "www.google.com" && uri.AbsolutePath == "/")
                return Ok(Encoding.UTF8.GetBytes("<!doctype html><title>Google</title>"));
            if (host == "script.googleusercontent.com" && uri.AbsolutePath.StartsWith("/macros/echo"))
                return Ok(Encoding.UTF8.GetBytes(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)));
            if (host == "graph.facebook.com" && uri.AbsolutePath.EndsWith("/picture"))
                return Ok(BlankPng(50, 50));
            return new Answer { error = "no network" };
        }

        static Answer Ok(byte[] body) => new Answer { code = 200, body = body };

        // a white RGBA PNG of the given size
        static byte[] BlankPng(int w, int h)
        {
            var raw = new MemoryStream();
            for (int y = 0; y < h; y++)
            {
                raw.WriteByte(0);
                for (int x = 0; x < w * 4; x++) raw.WriteByte(255);
            }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) raw.WriteTo(zs);
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 });
            var ihdr = new byte[13];
            BE(ihdr, 0, w); BE(ihdr, 4, h);
            ihdr[8] = 8; ihdr[9] = 6;
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        static void BE(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var head = new byte[8];
            BE(head, 0, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFFu;
            for (int i = 4; i < 8; i++) crc = Crc(crc, head[i]);
            foreach (byte b in data) crc = Crc(crc, b);
            var tail = new byte[4];
            BE(tail, 0, (int)(crc ^ 0xFFFFFFFFu));
            s.Write(tail, 0, 4);
        }

        static uint Crc(uint crc, byte b)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
            return crc;
        }
    }
}
