/*
 * Round-trips settings and compressor presets through files and checks what Load accepts and
 * refuses. Options keep all seven fields, a file with an XML declaration and only two fields
 * loads, a presets document given as settings throws, and presets keep count, order, names and
 * scripts.
 */
using System;
using System.IO;
using System.Text;
using NUnit.Framework;

namespace Ixririo.Pulldown.Removal.Tests
{
	[TestFixture]
	public class SettingsTests : TemporaryDirectoryTest
	{
		[Test]
		public void TemplateKeepsEveryField()
		{
			// A non-ASCII name and a script with quotes, a newline and a {0} placeholder test that
			// encoding and escaping survive the round trip.
			Compressor compressor = new Compressor("Custom é", "VirtualDub.Open(\"{0}\",1,0)\nvideo .. compression(\"lags\")");
			// Delay on and cleanup off differ, so two swapped flags would fail.
			GeneralOptions options = CreateOptions(true, false, compressor);
			options.Save("saved.xml");

			GeneralOptions loaded = new GeneralOptions();
			loaded.Load("saved.xml");

			Assert.AreEqual(options.WorkingDirectory.FullName, loaded.WorkingDirectory.FullName);
			Assert.AreEqual(options.DGIndex.FullName, loaded.DGIndex.FullName);
			Assert.AreEqual(options.VirtualDub.FullName, loaded.VirtualDub.FullName);
			Assert.AreEqual(options.AVISynthTemplate.FullName, loaded.AVISynthTemplate.FullName);
			Assert.IsTrue(loaded.DelayAudio);
			Assert.IsFalse(loaded.CleanupPost);
			Assert.AreEqual(compressor.Name, loaded.Compressor.Name);
			Assert.AreEqual(compressor.Script, loaded.Compressor.Script);
		}

		[Test]
		public void TemplateMayBeginWithXmlDeclaration()
		{
			WriteFile("declared.xml", Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
				"<HV20Template>\n  <WorkingDirectory>/tmp/work</WorkingDirectory>\n  <CleanupPost>True</CleanupPost>\n</HV20Template>\n"));

			GeneralOptions loaded = new GeneralOptions();
			loaded.Load("declared.xml");

			// An absolute Unix path, so FullName returns it unchanged.
			Assert.AreEqual("/tmp/work", loaded.WorkingDirectory.FullName);
			Assert.IsTrue(loaded.CleanupPost);
		}

		[Test]
		public void TemplateWithAnotherRootIsRefused()
		{
			WriteFile("other.xml", Encoding.UTF8.GetBytes("<Compressors><Compressor><Name>x</Name></Compressor></Compressors>"));

			Assert.Throws<InvalidOperationException>(delegate { new GeneralOptions().Load("other.xml"); });
		}

		[Test]
		public void PresetsKeepNamesAndScriptsInOrder()
		{
			Compressor.Collection presets = Compressor.Collection.GetDefaultCompressors();
			// A custom entry after the defaults checks that added presets are saved and keep their
			// place.
			presets.Add(new Compressor("Custom é", "video .. compression(\"Custom\")"));
			presets.Save("presets.xml");

			Compressor.Collection loaded = new Compressor.Collection();
			loaded.Load("presets.xml");

			Assert.AreEqual(presets.Count, loaded.Count);
			for (int i = 0; i < presets.Count; i++)
			{
				Assert.AreEqual(presets[i].Name, loaded[i].Name);
				Assert.AreEqual(presets[i].Script, loaded[i].Script);
			}
		}
	}
}
