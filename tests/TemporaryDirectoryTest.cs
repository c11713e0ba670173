using System;
using System.IO;
using NUnit.Framework;

namespace Ixririo.Pulldown.Removal.Tests
{
	/// <summary>
	/// Runs each test in a new empty temporary directory that is also the current directory, so
	/// the program finds no saved settings but those the test writes.
	/// </summary>
	public abstract class TemporaryDirectoryTest
	{
		private string previousDirectory;

		protected string TestDirectory;

		[SetUp]
		public void CreateTestDirectory()
		{
			this.previousDirectory = Environment.CurrentDirectory;
			this.TestDirectory = Path.Combine(Path.GetTempPath(), "HV20Pulldown " + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(this.TestDirectory);
			Environment.CurrentDirectory = this.TestDirectory;
		}

		[TearDown]
		public void DeleteTestDirectory()
		{
			Environment.CurrentDirectory = this.previousDirectory;
			Directory.Delete(this.TestDirectory, true);
		}

		/// <summary>
		/// Writes a file in the test directory and returns its full path.
		/// </summary>
		protected string WriteFile(string name, byte[] content)
		{
			string path = Path.Combine(this.TestDirectory, name);
			File.WriteAllBytes(path, content);
			return path;
		}

		/// <summary>
		/// Builds options whose tool and template files exist in the test directory.
		/// </summary>
		protected GeneralOptions CreateOptions(bool delayAudio, bool cleanupPost, Compressor compressor)
		{
			return new GeneralOptions(Path.Combine(this.TestDirectory, "work"), WriteFile("DGIndex.exe", new byte[0]),
				WriteFile("VirtualDubMod.exe", new byte[0]), WriteFile("template.avs", new byte[0]), delayAudio, cleanupPost, compressor);
		}
	}
}
