// Stand-in for DGIndex.exe, the Windows MPEG-2 indexer that these machines lack. It reads
// -if=[input] -OF=[output prefix] -AT=[AviSynth template], takes the audio delay from the first
// video and audio PES headers that carry a PTS, and writes the .d2v index, the
// "<prefix> DELAY <n>ms.mpa" audio file and the .avs script made from the template.
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Stubs
{
	static class DGIndex
	{
		static int Main(string[] args)
		{
			// the process start splits the bracketed paths on spaces: join them back
			string line = string.Join(" ", args);
			string input = GetValue(line, "if");
			string prefix = GetValue(line, "OF");
			string template = GetValue(line, "AT");

			if (input == null || prefix == null || template == null || !File.Exists(input))
				return 1;

			byte[] data = File.ReadAllBytes(input);
			long videoPts;
			long audioPts;
			int video = FindPts(data, 0xE0, 0xEF, out videoPts);
			int audio = FindPts(data, 0xC0, 0xDF, out audioPts);

			string d2vFile = prefix + ".d2v";
			File.WriteAllText(d2vFile, "DGIndex stand-in index" + Environment.NewLine + input + Environment.NewLine);

			string mpaFile = string.Empty;
			if (audio >= 0)
			{
				long delay = (video >= 0) ? (audioPts - videoPts) / 90 : 0;
				mpaFile = string.Format("{0} DELAY {1}ms.mpa", prefix, delay);
				File.WriteAllBytes(mpaFile, GetPayloads(data, data[audio + 3]));
			}

			string script = File.ReadAllText(template).Replace("__vid__", d2vFile).Replace("__aud__", mpaFile);
			File.WriteAllText(prefix + ".avs", script);
			return 0;
		}

		/// <summary>
		/// Returns the text between the brackets of -name=[...], or null.
		/// </summary>
		static string GetValue(string line, string name)
		{
			Match match = Regex.Match(line, "-" + name + @"=\[([^\]]*)\]", RegexOptions.IgnoreCase);
			return match.Success ? match.Groups[1].Value : null;
		}

		/// <summary>
		/// Whether the bytes at offset are the 00 00 01 prefix of a PES header.
		/// </summary>
		static bool IsStartCode(byte[] data, int offset)
		{
			return data[offset] == 0 && data[offset + 1] == 0 && data[offset + 2] == 1;
		}

		/// <summary>
		/// Finds the first PES header of a stream id in [first, last] that carries a PTS.
		/// </summary>
		/// <returns>The header's offset, or -1.</returns>
		static int FindPts(byte[] data, int first, int last, out long pts)
		{
			pts = 0;
			for (int i = 0; i + 14 <= data.Length; i++)
			{
				if (!IsStartCode(data, i) || data[i + 3] < first || data[i + 3] > last)
					continue;
				if ((data[i + 7] & 0x80) == 0)
					continue;

				int p = i + 9;
				pts = ((long)((data[p] >> 1) & 7) << 30) | ((long)data[p + 1] << 22) | ((long)(data[p + 2] >> 1) << 15)
					| ((long)data[p + 3] << 7) | ((long)data[p + 4] >> 1);
				return i;
			}
			return -1;
		}

		/// <summary>
		/// Joins the payloads of every PES packet of one stream, as far as the data reaches.
		/// </summary>
		static byte[] GetPayloads(byte[] data, byte streamId)
		{
			MemoryStream payloads = new MemoryStream();
			for (int i = 0; i + 9 <= data.Length; i++)
			{
				if (!IsStartCode(data, i) || data[i + 3] != streamId)
					continue;

				int start = i + 9 + data[i + 8];
				int end = Math.Min(data.Length, i + 6 + ((data[i + 4] << 8) | data[i + 5]));
				if (end > start)
					payloads.Write(data, start, end - start);
			}
			return payloads.ToArray();
		}
	}
}
