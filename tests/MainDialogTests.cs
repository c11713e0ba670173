/*
 * Checks the main dialog on a first start and with saved settings. With none, it expects eight
 * presets with Uncompressed AVI selected, Run disabled and the status naming the working
 * directory. With HV20 Template.xml saved, it expects the controls to show the options and closing
 * to leave the file's bytes unchanged.
 */
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace Ixririo.Pulldown.Removal.Tests
{
	[TestFixture]
	public class MainDialogTests : TemporaryDirectoryTest
	{
		private static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches nested containers; a missing name throws on [0] and a control of another
			// type throws on the cast.
			return (T)parent.Controls.Find(name, true)[0];
		}

		private static ToolStripItem FindMenu(Form form, string menu, string item)
		{
			MenuStrip strip = Find<MenuStrip>(form, "menuStrip1");
			return ((ToolStripMenuItem)strip.Items[menu]).DropDownItems[item];
		}

		[Test]
		public void StartsWithPresetsAndNamesMissingSetting()
		{
			using (MainDialog dialog = new MainDialog())
			{
				// Showing raises Load, so whatever the dialog fills in there is set before the
				// checks.
				dialog.Show();

				ComboBox compression = Find<ComboBox>(dialog, "comboCompression");
				Assert.AreEqual(8, compression.Items.Count);
				Assert.AreEqual("Uncompressed AVI", compression.SelectedItem.ToString());
				Assert.IsFalse(FindMenu(dialog, "menuProcessing", "menuRun").Enabled);
				StringAssert.Contains("working directory", Find<StatusStrip>(dialog, "status").Items["statusLabel"].Text);
			}
		}

		[Test]
		public void KeepsSettingsBetweenSessions()
		{
			Compressor huffyuv = Compressor.Collection.GetDefaultCompressors()[2];
			GeneralOptions options = CreateOptions(false, false, huffyuv);
			// Saved in the test directory, which is the current directory the dialog reads from.
			options.Save("HV20 Template.xml");
			byte[] saved = File.ReadAllBytes("HV20 Template.xml");

			using (MainDialog dialog = new MainDialog())
			{
				dialog.Show();

				Assert.AreEqual(options.WorkingDirectory.FullName, Find<TextBox>(dialog, "textWorkingDirectory").Text);
				Assert.AreEqual(options.DGIndex.FullName, Find<TextBox>(dialog, "textDGIndex").Text);
				Assert.AreEqual(options.VirtualDub.FullName, Find<TextBox>(dialog, "textVirtualDub").Text);
				Assert.AreEqual(options.AVISynthTemplate.FullName, Find<TextBox>(dialog, "textTemplate").Text);
				Assert.IsFalse(Find<CheckBox>(dialog, "checkCalculateDelayAudio").Checked);
				Assert.IsFalse(Find<CheckBox>(dialog, "checkPostCleanup").Checked);
				Assert.AreEqual(huffyuv.Name, Find<ComboBox>(dialog, "comboCompression").SelectedItem.ToString());

				dialog.Close();
			}

			CollectionAssert.AreEqual(saved, File.ReadAllBytes("HV20 Template.xml"));
		}
	}
}
