/*
 * Drives the processing dialog over small generated MPEG files with the DGIndex and VirtualDubMod
 * programs under the stubs directory, counting message boxes. One test checks that audio delays
 * reach the outputs and that cleanup removes intermediates; the other checks that a failing
 * VirtualDub stops the batch after one error.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace Ixririo.Pulldown.Removal.Tests
{
	[TestFixture]
	public class ProcessDialogTests : TemporaryDirectoryTest
	{
		/// <summary>
		/// Resolved three levels above the test assembly's folder, so it depends on the build
		/// output layout.
		/// </summary>
		private static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs"));

		/// <summary>
		/// An MPEG PES header of one stream that carries a presentation time stamp.
		/// </summary>
		private static byte[] PesHeader(byte streamId, long pts)
		{
			// A length of 8, PTS-only flags and header length 5, then the 33-bit PTS with marker
			// bits; 90000 gives 21 00 05 BF 21, which decodes back as 65536 + 24448 + 16.
			return new byte[] { 0, 0, 1, streamId, 0, 8, 0x80, 0x80, 5,
				(byte)(0x21 | ((pts >> 29) & 0x0E)), (byte)(pts >> 22), (byte)(((pts >> 14) & 0xFE) | 1),
				(byte)(pts >> 7), (byte)(((pts << 1) & 0xFE) | 1) };
		}

		private string WriteInput(string name, long videoPts, long audioPts)
		{
			MemoryStream input = new MemoryStream();
			// Bytes that are no start code, so the scan must step past them; each header fills its
			// packet, so the audio payload is empty.
			input.Write(new byte[] { 0x47, 0x40, 0x11 }, 0, 3);
			input.Write(PesHeader(0xE0, videoPts), 0, 14);
			input.Write(PesHeader(0xC0, audioPts), 0, 14);
			return WriteFile(name, input.ToArray());
		}

		/// <summary>
		/// Runs the processing dialog on the files and closes every message box the batch shows.
		/// </summary>
		/// <returns>How many message boxes were shown.</returns>
		private static int RunBatch(GeneralOptions options, params string[] files)
		{
			ConvertOptions[] convertFiles = new ConvertOptions[files.Length];
			for (int i = 0; i < files.Length; i++)
				convertFiles[i] = new ConvertOptions(options.WorkingDirectory.FullName, files[i], 0, 0);

			int boxes = 0;
			using (ProcessDialog dialog = new ProcessDialog())
			using (Timer timer = new Timer())
			{
				timer.Interval = 100;
				// A Windows Forms timer ticks on the UI thread while a modal box pumps messages;
				// the forms are copied first because closing one changes the collection.
				timer.Tick += delegate
				{
					foreach (Form form in new ArrayList(Application.OpenForms))
					{
						if (form != dialog && form.Visible)
						{
							boxes++;
							form.Invoke(new MethodInvoker(form.Close));
						}
					}
				};
				timer.Start();
				dialog.ProcessRequest(null, options, convertFiles);
			}
			return boxes;
		}

		[Test]
		public void RunsBatchThroughDGIndexAndVirtualDub()
		{
			// The space in the name checks that bracketed paths survive being split on spaces.
			string working = Path.Combine(TestDirectory, "work dir");
			string late = WriteInput("late.mpg", 90000, 90000 + 120 * 90);
			string early = WriteInput("early.mpg", 90000, 90000 - 50 * 90);
			// a template line that names the delay without an audio file is passed over
			string template = WriteFile("template.avs", System.Text.Encoding.ASCII.GetBytes("# the audio delay is set below" +
				Environment.NewLine + File.ReadAllText(Path.Combine(Stubs, "template.avs"))));
			GeneralOptions options = new GeneralOptions(working, Path.Combine(Stubs, "bin/DGIndex.exe"),
				Path.Combine(Stubs, "bin/VirtualDubMod.exe"), template, true, true,
				Compressor.Collection.GetDefaultCompressors()[0]);

			Assert.AreEqual(0, RunBatch(options, late, early));

			// The output holds the script text; audio 120 × 90 ticks after video gives a 120 ms
			// delay, written as 0.12 seconds.
			StringAssert.EndsWith("DelayAudio(0.12)", File.ReadAllText(Path.Combine(working, "late_24p.avi")).TrimEnd());
			string earlyOutput = File.ReadAllText(Path.Combine(working, "early_24p.avi"));
			StringAssert.Contains("MPASource", earlyOutput);
			StringAssert.EndsWith("DelayAudio(-0.05)", earlyOutput.TrimEnd());
			foreach (string file in Directory.GetFiles(working))
			{
				CollectionAssert.DoesNotContain(new string[] { ".d2v", ".mpa", ".avs", ".syl" }, Path.GetExtension(file));
			}
		}

		[Test]
		public void StopsBatchWithErrorWhenVirtualDubFails()
		{
			string working = Path.Combine(TestDirectory, "work");
			string first = WriteInput("first.mpg", 90000, 90000);
			string second = WriteInput("second.mpg", 90000, 90000);
			GeneralOptions options = new GeneralOptions(working, Path.Combine(Stubs, "bin/DGIndex.exe"),
				"/bin/false", Path.Combine(Stubs, "template.avs"), false, false,
				Compressor.Collection.GetDefaultCompressors()[0]);

			// /bin/false exits with failure; with cleanup off the first file's script stays, and
			// the absent second_.avs shows the batch stopped before the second file.
			Assert.AreEqual(1, RunBatch(options, first, second));

			Assert.IsTrue(File.Exists(Path.Combine(working, "first_.avs")));
			Assert.IsFalse(File.Exists(Path.Combine(working, "second_.avs")));
		}
	}
}
