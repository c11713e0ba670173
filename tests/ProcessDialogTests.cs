using System;
using System.IO;
using NUnit.Framework;

namespace Ixririo.Pulldown.Removal.Tests
{
	[TestFixture]
	public class ProcessDialogTests : TemporaryDirectoryTest
	{
		/// <summary>
		/// An MPEG PES header of one stream that carries a presentation time stamp.
		/// </summary>
		private static byte[] PesHeader(byte streamId, long pts)
		{
			return new byte[] { 0, 0, 1, streamId, 0, 8, 0x80, 0x80, 5,
				(byte)(0x21 | ((pts >> 29) & 0x0E)), (byte)(pts >> 22), (byte)(((pts >> 14) & 0xFE) | 1),
				(byte)(pts >> 7), (byte)(((pts << 1) & 0xFE) | 1) };
		}

		private string WriteInput(string name, long videoPts, long audioPts)
		{
			MemoryStream input = new MemoryStream();
			input.Write(new byte[] { 0x47, 0x40, 0x11 }, 0, 3);
			input.Write(PesHeader(0xE0, videoPts), 0, 14);
			input.Write(PesHeader(0xC0, audioPts), 0, 14);
			return WriteFile(name, input.ToArray());
		}

		[Test]
		public void RunsBatchThroughDGIndexAndVirtualDub()
		{
			string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs"));
			string working = Path.Combine(TestDirectory, "work dir");
			string late = WriteInput("late.mpg", 90000, 90000 + 120 * 90);
			string early = WriteInput("early.mpg", 90000, 90000 - 50 * 90);
			GeneralOptions options = new GeneralOptions(working, Path.Combine(stubs, "bin/DGIndex.exe"),
				Path.Combine(stubs, "bin/VirtualDubMod.exe"), Path.Combine(stubs, "template.avs"), true, true,
				Compressor.Collection.GetDefaultCompressors()[0]);
			ConvertOptions[] files = {
				new ConvertOptions(options.WorkingDirectory.FullName, late, 0, 0),
				new ConvertOptions(options.WorkingDirectory.FullName, early, 0, 0) };

			using (ProcessDialog dialog = new ProcessDialog())
			{
				dialog.ProcessRequest(null, options, files);
			}

			StringAssert.EndsWith("DelayAudio(0.12)", File.ReadAllText(Path.Combine(working, "late_24p.avi")).TrimEnd());
			string earlyOutput = File.ReadAllText(Path.Combine(working, "early_24p.avi"));
			StringAssert.Contains("MPASource", earlyOutput);
			Assert.IsFalse(earlyOutput.Contains("DelayAudio"));
			foreach (string file in Directory.GetFiles(working))
			{
				CollectionAssert.DoesNotContain(new string[] { ".d2v", ".mpa", ".avs", ".syl" }, Path.GetExtension(file));
			}
		}
	}
}
