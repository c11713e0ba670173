/*
 * Collects processing settings and a list of media files in a form, then builds one GeneralOptions
 * and a ConvertOptions per listed file and hands them to a ProcessDialog. The compressor list and
 * the current settings are saved to per-user files when the form closes and reloaded in the
 * constructor. ValidateRunOption is called after nearly every user change: it writes the first
 * problem it finds to the status label, and an empty label is what enables the Run menu item. The
 * validateSettings flag keeps that check off until construction has filled every control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Ixririo.Pulldown.Removal
{
	public class MainDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Path of the template last chosen in Open or Save. While it is empty, the Save dialog
		/// proposes a default name. It is set before loading, so a failed load still leaves the
		/// chosen path here.
		/// </summary>
		private string customTemplate = string.Empty;
		private const string DefaultTemplateFile = "HV20 Template.xml";
		private const string DefaultScriptFile = "VDMCompressors.xml";
		/// <summary>
		/// Stays false until the constructor has built the controls and loaded compressors and
		/// template, so ValidateRunOption does nothing while controls are still being filled. For
		/// example, SelectedIndexChanged fires during LoadCompressors.
		/// </summary>
		private bool validateSettings;
		/// <summary>
		/// Starts from the default set. LoadDefaultCompressors calls Load on it when the saved file
		/// exists, and OnEditClicked replaces it with a clone of the edit dialog's collection.
		/// </summary>
		private Compressor.Collection compressors = Compressor.Collection.GetDefaultCompressors();
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusStrip status;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem menuOpen;
		private System.Windows.Forms.ToolStripMenuItem menuSave;
		private System.Windows.Forms.ToolStripSeparator menuSep1;
		private System.Windows.Forms.ToolStripMenuItem menuExit;
		private System.Windows.Forms.ToolStripMenuItem menuProcessing;
		private System.Windows.Forms.ToolStripMenuItem menuRun;
		private System.Windows.Forms.ToolStripSeparator menuSep2;
		private System.Windows.Forms.ToolStripMenuItem menuClean;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.ToolStripProgressBar currentStatusBar;
        private System.Windows.Forms.GroupBox groupDGIndex;
        private System.Windows.Forms.CheckBox checkPostCleanup;
        private System.Windows.Forms.CheckBox checkCalculateDelayAudio;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonAVSTemplate;
        private System.Windows.Forms.TextBox textTemplate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonWorkingDirectory;
        private System.Windows.Forms.TextBox textWorkingDirectory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonVirtualDub;
        private System.Windows.Forms.TextBox textVirtualDub;
        private System.Windows.Forms.Label labelDGIndex;
        private System.Windows.Forms.Button buttonDGIndex;
        private System.Windows.Forms.TextBox textDGIndex;
        private System.Windows.Forms.GroupBox groupOutput;
        private System.Windows.Forms.Button buttonEditScript;
        private System.Windows.Forms.Button buttonPreviewScript;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboCompression;
        private System.Windows.Forms.ListView listVideoFiles;
        private System.Windows.Forms.ColumnHeader columnFileName;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonClear;

        /// <summary>
        /// The order matters. Controls must exist before anything is loaded into them. Compressors
        /// are loaded before the template because LoadTemplateOptions picks the combo item whose
        /// Name matches the saved compressor, which needs the items already present. Validation
        /// then runs once at the end.
        /// </summary>
        public MainDialog()
		{
            VFWInfo.TryOpen();
			validateSettings = false;
			InitializeComponent();
            // Overrides the title set during InitializeComponent with one that carries the product
            // version.
            this.Text = string.Format("24p Pulldown Removal Workflow Engine ({0})", Application.ProductVersion);
			LoadDefaultCompressors();
            LoadDefaultTemplate();
			validateSettings = true;
			ValidateRunOption();
		}

		/// <summary>
		/// Writes the current settings and compressors to the per-user files. Each save shows its
		/// own error box and catches its own exception, and the outer empty catch absorbs anything
		/// else. Closing is therefore never cancelled by a failed save.
		/// </summary>
		private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				SaveDefaultTemplate();
				SaveCompressors();
			}
			catch
			{
			}
		}

		private void OnExitClicked(object sender, System.EventArgs e)
		{
			this.Close();
		}

        /// <summary>
        /// Each chosen path becomes one list item whose Text is the full path; OnRunClicked later
        /// reads that Text. Paths already in the list are added again, because no duplicate check
        /// is made.
        /// </summary>
        private void OnAddFilesClicked(object sender, System.EventArgs e)
        {
            OpenFileDialog dialog = null;

            try
            {
                dialog = new OpenFileDialog();
                dialog.CheckFileExists = true;
                dialog.Multiselect = true;
                dialog.Filter = "All files (*.*)|*.*";
                dialog.FilterIndex = 0;
                dialog.Title = "Add Media Files";
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (string fileName in dialog.FileNames)
                    {
                        ListViewItem item = new ListViewItem(fileName);
                        this.listVideoFiles.Items.Add(item);
                    }
                }
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, GetFormattedError("An error occurred while attempting to add the selected media files.", ex), "Add Media Files", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                // Revalidates even when the dialog was cancelled or an error occurred, so the
                // status label and Run state always match the list.
                ValidateRunOption();

                if (dialog != null)
                {
                    dialog.Dispose();
                    dialog = null;
                }
            }
        }

        private void OnRemoveFilesClicked(object sender, System.EventArgs e)
        {
            try
            {
                // The confirmation is asked only when something is selected; with no selection the
                // handler just revalidates.
                if (this.listVideoFiles.SelectedItems.Count > 0 && System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to remove the currently selected media files?", "Remove Media Files", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    foreach (ListViewItem item in this.listVideoFiles.SelectedItems)
                    {
                        item.Remove();
                    }
                }
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, GetFormattedError("An error occurred while attempting to remove the selected media files.", ex), "Remove Media Files", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                ValidateRunOption();
            }
        }

        private void OnClearClicked(object sender, System.EventArgs e)
        {
            try
            {
                if (this.listVideoFiles.Items.Count > 0 && System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to remove all of the selected media files?", "Remove Media Files", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.listVideoFiles.Items.Clear();
                }
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, GetFormattedError("An error occurred while attempting to remove the selected media files.", ex), "Remove Media Files", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                ValidateRunOption();
            }
        }

        /// <summary>
        /// Deletes only the files directly inside the working directory; subdirectories and their
        /// contents are left alone. A missing directory raises DirectoryNotFoundException, and an
        /// empty path makes DirectoryInfo throw. Either way the catch shows only the exception
        /// message. The confirmation defaults to the second button (No).
        /// </summary>
        private void OnCleanWorkingDirectoryClicked(object sender, System.EventArgs e)
        {
            try
            {
                DirectoryInfo workingDirectory = new DirectoryInfo(this.textWorkingDirectory.Text);

                if (!workingDirectory.Exists)
                {
                    throw new DirectoryNotFoundException();
                }

                if (System.Windows.Forms.MessageBox.Show(this, string.Format("The clean action will permanently delete all files currently in the specified working directory. This is an unrecoverable operation.{0}{0}The writer of this code assumes no responsibility if you delete anything in this directory.{0}{0}Are you sure you want to delete all files in '{1}'?", Environment.NewLine, workingDirectory.FullName), "Confirm Clean Working Directory", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    FileInfo[] files = workingDirectory.GetFiles();

                    foreach (FileInfo file in files)
                    {
                        // If one delete throws, the loop stops there: files already deleted stay
                        // deleted and the rest remain, and the catch reports the error instead of
                        // the success message.
                        file.Delete();
                    }

                    System.Windows.Forms.MessageBox.Show(this, "The working directory has been cleaned.", "Working Directory", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, "Working Directory Cleanup has been cancelled. No files were deleted.", "Working Directory", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }   
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "Working Directory", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the run request from the current controls. An empty list is rejected with a
        /// message, even though Run is normally disabled in that case. Every file shares one
        /// GeneralOptions, and any exception while building or processing is shown as a warning.
        /// The ProcessDialog is disposed and the Run state rechecked in every case.
        /// </summary>
        private void OnRunClicked(object sender, System.EventArgs e)
        {
            ProcessDialog processor = null;

            try
            {
                // Validate at least one video file.

                if (this.listVideoFiles.Items.Count <= 0)
                {
                    System.Windows.Forms.MessageBox.Show(this, "You do not currently have any media files checked for processing.", "No media files", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                // Prepare the general processing options.

                GeneralOptions generalOptions = GetGeneralOptions();

                // Create the ProcessDialog.

                processor = new ProcessDialog();

                // Prepare the convert options for each media file

                ConvertOptions[] convertOption = new ConvertOptions[this.listVideoFiles.Items.Count];

                for (int index = 0; index < convertOption.Length; index++)
                {
                    ListViewItem item = this.listVideoFiles.Items[index];
                    // Every file gets the resolved working directory path and its own list path;
                    // the two trailing zeros are passed as given for each file.
                    convertOption[index] = new ConvertOptions(generalOptions.WorkingDirectory.FullName, item.Text, 0, 0);
                }

                // Run the request

                processor.ProcessRequest(this, generalOptions, convertOption);
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, GetFormattedError("An error occurred while attempting to process the request.", ex), "Processing Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            finally
            {
                if (processor != null)
                {
                    processor.Dispose();
                    processor = null;
                }

                ValidateRunOption();
            }
        }

        /// <summary>
        /// The compressor collection is replaced with a clone of the dialog's collection whether
        /// the dialog returns OK or not, so edits made before a cancel are kept. On OK the combo
        /// selects the dialog's chosen compressor; otherwise it re-selects the previously selected
        /// one by Name.
        /// </summary>
        private void OnEditClicked(object sender, System.EventArgs e)
        {
            ScriptDialog scriptDialog = null;

            try
            {
                scriptDialog = new ScriptDialog();
                DialogResult scriptResult = scriptDialog.EditScript(this, compressors, (Compressor)this.comboCompression.SelectedItem);

                this.compressors = (Compressor.Collection)scriptDialog.Compressors.Clone();
                // LoadCompressors rebuilds the combo and matches by Name, so the old selection is
                // found again even though the collection is now a new clone.
                this.LoadCompressors(scriptResult == DialogResult.OK ? scriptDialog.SelectedCompressor : (Compressor)this.comboCompression.SelectedItem);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, GetFormattedError("An error occurred while Editing the VirtualDub job script.", ex), "Edit Script", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (scriptDialog != null)
                {
                    scriptDialog.Dispose();
                    scriptDialog = null;
                }
            }
        }

        /// <summary>
        /// Shows the selected compressor's job script in a ScriptDialog. GetVirtualDubScript is
        /// called first with placeholder strings, so any exception it raises, for example from an
        /// unusable VirtualDub path, stops the preview and is reported instead.
        /// </summary>
        private void OnPreviewClicked(object sender, System.EventArgs e)
        {
            ScriptDialog scriptDialog = null;

            try
            {
                scriptDialog = new ScriptDialog();

                string templateScript = GeneralOptions.GetVirtualDubScript(new FileInfo(this.textVirtualDub.Text), (Compressor)this.comboCompression.SelectedItem, "<< AVS FILE >>", "<< OUTPUT FILE >>", "<< FRAME START >>", "<< FRAME END >>");

                scriptDialog.ViewScript(this, (Compressor)this.comboCompression.SelectedItem);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, GetFormattedError("An error occurred while viewing the VirtualDub job script.", ex), "View Script", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (scriptDialog != null)
                {
                    scriptDialog.Dispose();
                    scriptDialog = null;
                }
            }
        }

        /// <summary>
        /// The paths shown are the ones GetWorkingFile resolves right now. When the per-user folder
        /// is missing, they are the bare file names.
        /// </summary>
        private void OnAboutMenuClicked(object sender, System.EventArgs e)
        {
            string compressFile = GetWorkingFile(MainDialog.DefaultScriptFile);
            string templateFile = GetWorkingFile(MainDialog.DefaultTemplateFile);
            
            string aboutText = string.Format("This application is intended to batch automate the process of removing 24p pulldown from video media. To accomplish these, the freeware tools DGIndex and VirtualDub are used.{0}{0}Written By: Steve Ixririo.{0}{0}The free use of this application is granted by the author. The author assumes no responsibility for lost data caused by the misuse of this application.{0}{0}Compressor File: {1}{0}Template File: {2}", Environment.NewLine, compressFile, templateFile);
            
            System.Windows.Forms.MessageBox.Show(this, aboutText, "HV20 Pulldown", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

		private void OnLoadProcessingTemplateClicked(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = null;

			try
			{
				dialog = new OpenFileDialog();
				dialog.CheckFileExists = true;
				dialog.Multiselect = false;
				dialog.Filter = "XML File (*.XML)|*.XML|All files (*.*)|*.*";
				dialog.FilterIndex = 0;
				dialog.Title = "Load Configuration Template";
				dialog.RestoreDirectory = true;

				if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					customTemplate = dialog.FileName;
					// LoadTemplateOptions copies the saved paths, flags and compressor into the
					// controls. The finally block then revalidates.
					LoadTemplateOptions(customTemplate);
				}
			}

			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(this, GetFormattedError("An error occurred while attempting to open the template.", ex), "Open Template", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			finally
			{
				if (dialog != null)
				{
					dialog.Dispose();
					dialog = null;
				}

				ValidateRunOption();
			}
		}

		/// <summary>
		/// Saves whatever the controls currently hold, through GetGeneralOptions, to the chosen
		/// file, and remembers that file in customTemplate for the next Save. This dialog is shown
		/// without an owner window.
		/// </summary>
		private void OnSaveProcessingTemplateClicked(object sender, System.EventArgs e)
		{
			SaveFileDialog dialog = null;

			try
			{
				dialog = new SaveFileDialog();
				dialog.Filter = "XML File (*.XML)|*.XML|All files (*.*)|*.*";
				dialog.FilterIndex = 0;
				dialog.RestoreDirectory = true;
				dialog.Title = "Save Configuration Template";
				dialog.FileName = (string.IsNullOrEmpty(customTemplate) ? "HV20 Template.XML" : customTemplate);

				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					customTemplate = dialog.FileName;
					GeneralOptions options = GetGeneralOptions();
					options.Save(customTemplate);
				}
			}

			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(this, GetFormattedError("An error occurred while attempting to save the template.", ex), "Save Template", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			finally
			{
				if (dialog != null)
				{
					dialog.Dispose();
					dialog = null;
				}
			}
		}

        private void OnWorkingDirectoryClicked(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dialog = null;

			try
			{
				dialog = new FolderBrowserDialog();
				dialog.Description = "Select Working Directory";
				// A blank or whitespace text box starts the browser at the application's startup
				// folder.
				dialog.SelectedPath = (string.IsNullOrEmpty(this.textWorkingDirectory.Text.Trim()) ? Application.StartupPath : this.textWorkingDirectory.Text);

				if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
                    DirectoryInfo directoryInfo = new DirectoryInfo(dialog.SelectedPath);
                    bool continueChoice = true;

                    // Only files directly in the folder count. A folder that holds only subfolders
                    // is accepted without the warning.
                    if (directoryInfo.GetFiles().Length > 0)
                    {
                        continueChoice = System.Windows.Forms.MessageBox.Show(this, "The specified working directory contains files. If you proceed, these files will be deleted. Are you sure you wish to use the specified location?", "Confirm Working Directory", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes;
                    }

                    // Answering No keeps the previous working directory text, though
                    // ValidateRunOption still runs.
                    if (continueChoice)
                    {                    
					    this.textWorkingDirectory.Text = directoryInfo.FullName;
                    }

					ValidateRunOption();
				}
			}

			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(this, GetFormattedError("An error occurred while attempting to set the working directory.", ex), "Working Directory", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			finally
			{
				if (dialog != null)
				{
					dialog.Dispose();
					dialog = null;
				}
			}
		}

		/// <summary>
		/// The filter matches only a file named DGIndex.exe. The text box is read-only, so this
		/// dialog and LoadTemplateOptions are the only ways its value changes. Errors are shown as
		/// full exception text with no owner window.
		/// </summary>
		private void OnDGIndexClicked(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = null;

			try
			{
				dialog = new OpenFileDialog();
				dialog.Title = "Select DGIndex Executable";
				dialog.Filter = "DGIndex Application|DGIndex.exe";
				dialog.FilterIndex = 0;
				dialog.FileName = this.textDGIndex.Text;
				dialog.Multiselect = false;
				dialog.AddExtension = true;
				dialog.RestoreDirectory = true;

				if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					this.textDGIndex.Text = dialog.FileName;
					ValidateRunOption();
				}
			}
			catch (Exception ex)
			{
                System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			finally
			{
				if (dialog != null)
				{
					dialog.Dispose();
					dialog = null;
				}
			}
		}

		/// <summary>
		/// Same pattern as OnDGIndexClicked; the filter accepts only VirtualDubMod.exe.
		/// </summary>
		private void OnVirtualDubClicked(object sender, System.EventArgs e)
		{
            OpenFileDialog dialog = null;

            try
            {
                dialog = new OpenFileDialog();
                dialog.Title = "Select Virtual Dub Executable";
                dialog.Filter = "Virtual Dub Application|VirtualDubMod.exe";
                dialog.FilterIndex = 0;
                dialog.FileName = this.textVirtualDub.Text;
                dialog.Multiselect = false;
                dialog.AddExtension = true;
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    this.textVirtualDub.Text = dialog.FileName;
                    ValidateRunOption();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Dispose();
                    dialog = null;
                }
            }
		}

		/// <summary>
		/// Same pattern; the filter accepts .avs files only.
		/// </summary>
		private void OnAVISynthTemplateClicked(object sender, System.EventArgs e)
		{
            OpenFileDialog dialog = null;

            try
            {
                dialog = new OpenFileDialog();
                dialog.Title = "Select AVI Synth Template";
                dialog.Filter = "AVI Synth Templates|*.avs";
                dialog.FilterIndex = 0;
                dialog.FileName = this.textTemplate.Text;
                dialog.Multiselect = false;
                dialog.AddExtension = true;
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    this.textTemplate.Text = dialog.FileName;
                    ValidateRunOption();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Dispose();
                    dialog = null;
                }
            }
		}

        /// <summary>
        /// This handler and the two below only revalidate. The two check boxes are wired through
        /// Click, and the combo through SelectedIndexChanged.
        /// </summary>
        private void OnDelayAudioCheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValidateRunOption();
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
        }

        private void OnCleanPostCheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValidateRunOption();
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
        }

        private void OnCompressorSelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValidateRunOption();
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
        }

		/// <summary>
		/// Produces the information text, a blank line, then the exception message. With a null
		/// error the result is the information followed by two newlines.
		/// </summary>
		private string GetFormattedError(string information, System.Exception error)
		{
            return string.Format("{1}{0}{0}{2}", Environment.NewLine, information, error == null ? string.Empty : error.Message);
		}

		/// <summary>
		/// Each later check overwrites the label, so only the last failing check's message remains.
		/// With no files and no compressor selected, the compression message is shown; if
		/// GetGeneralOptions then throws, its exception message replaces both. The Clean menu item
		/// is disabled first and is enabled only when GetGeneralOptions succeeds and the working
		/// directory exists.
		/// </summary>
		private void ValidateRunOption()
		{
            if (validateSettings)
            {
                try
                {
                    this.menuClean.Enabled = false;
                    this.statusLabel.Text = string.Empty;

                    if (this.listVideoFiles.Items.Count <= 0)
                    {
                        this.statusLabel.Text = "You must select at least one video file to convert. (Video Files Tab)";
                    }

                    if (this.comboCompression.SelectedIndex < 0)
                    {
                        this.statusLabel.Text = "You must specify a compression method. (General Tab)";
                    }

                    GeneralOptions options = GetGeneralOptions();
                    this.menuClean.Enabled = options.WorkingDirectory.Exists;
                }
                catch (ArgumentNullException argNull)
                {
                    this.statusLabel.Text = argNull.Message;
                }
                catch (Exception ex)
                {
                    this.statusLabel.Text = ex.Message;
                }

                // Run is enabled only when every check left the label blank.
                this.menuRun.Enabled = (statusLabel.Text.Trim() == string.Empty);
            }
		}

		/// <summary>
		/// Reads every setting straight from the controls each time it is called, so callers always
		/// get the current state. A missing compressor selection passes null through the cast.
		/// </summary>
		private GeneralOptions GetGeneralOptions()
		{
            return new GeneralOptions(this.textWorkingDirectory.Text, this.textDGIndex.Text, this.textVirtualDub.Text, this.textTemplate.Text, this.checkCalculateDelayAudio.Checked, checkPostCleanup.Checked, (Compressor)this.comboCompression.SelectedItem);
		}

		/// <summary>
		/// Returns the file path inside LocalApplicationData\Ixririo.HV20Pulldown\ when that
		/// folder exists. Otherwise it returns the bare file name, which resolves against the
		/// current directory. Example: "HV20 Template.xml" becomes
		/// "&lt;LocalAppData&gt;\Ixririo.HV20Pulldown\HV20 Template.xml". The folder is never
		/// created here.
		/// </summary>
		private string GetWorkingFile(string fileName)
		{
			string folderLocation = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			
			if (!folderLocation.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				folderLocation += Path.DirectorySeparatorChar;
			}

            folderLocation += "Ixririo.HV20Pulldown" + Path.DirectorySeparatorChar;
			
			DirectoryInfo di = new DirectoryInfo(folderLocation);
			
			if (!di.Exists)
			{
				return fileName;
			}

			folderLocation += fileName;
			
			return folderLocation;
		}

		/// <summary>
		/// The finally block always fills the combo, whether or not the saved file existed or
		/// loaded, and passes null so the first compressor gets selected.
		/// </summary>
		private void LoadDefaultCompressors()
		{
			try
			{
				// Get the default location for data storage.

				string fileName = GetWorkingFile(DefaultScriptFile);

				FileInfo fi = new FileInfo(fileName);

				if (fi.Exists)
				{
                    this.compressors.Load(fileName);
				}
			}

			catch (Exception exception)
			{
				System.Windows.Forms.MessageBox.Show(this, exception.Message, "Could not load default template.", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			finally
			{
				LoadCompressors(null);
			}
		}

		/// <summary>
		/// Rebuilds the combo from the current collection. Clearing the items drops the selection.
		/// With null the first item is selected. Otherwise the first item whose Name equals the
		/// given compressor's Name is selected; if none matches, nothing is selected and
		/// ValidateRunOption reports the missing compression method.
		/// </summary>
		private void LoadCompressors(Compressor defaultCompressor)
		{
			this.comboCompression.Items.Clear();

			foreach (Compressor cps in this.compressors)
			{
				this.comboCompression.Items.Add(cps);
			}

			if (defaultCompressor == null)
			{
				this.comboCompression.SelectedIndex = 0;
				return;
			}

			foreach (Compressor cps in this.comboCompression.Items)
			{
				if (cps.Name == defaultCompressor.Name)
				{
					this.comboCompression.SelectedItem = cps;
					break;
				}
			}
		}

		/// <summary>
		/// When the per-user folder is missing, GetWorkingFile returns the bare name, so the file
		/// is written relative to the current directory.
		/// </summary>
		private void SaveCompressors()
		{
			try
			{
				// Get the default location for data storage.

				string fileName = GetWorkingFile(DefaultScriptFile);
                this.compressors.Save(fileName);
			}

			catch (Exception exception)
			{
				System.Windows.Forms.MessageBox.Show(this, exception.Message, "Could not save default template.", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// A missing file is skipped silently, and the controls keep their designer defaults. A
		/// failed load shows the message and leaves whatever was already applied.
		/// </summary>
		private void LoadDefaultTemplate()
		{
			try
			{
				// Get the default location for data storage.

                string fileName = GetWorkingFile(DefaultTemplateFile);

				FileInfo fi = new FileInfo(fileName);

				if (fi.Exists)
				{
					LoadTemplateOptions(fileName);
				}
			}

			catch (Exception exception)
			{
				System.Windows.Forms.MessageBox.Show(this, exception.Message, "Could not load default template.", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes the same settings a manual Save would write, to the per-user default template
		/// path.
		/// </summary>
		private void SaveDefaultTemplate()
		{
			try
			{
				// Get the default location for data storage.

                string fileName = GetWorkingFile(DefaultTemplateFile);

				GeneralOptions options = GetGeneralOptions();

				options.Save(fileName);
			}

			catch (Exception exception)
			{
				System.Windows.Forms.MessageBox.Show(this, exception.Message, "Could not save default template.", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Null paths in the loaded options become empty text boxes. The compressor is matched by
		/// Name without a break, so the last matching item wins; if none matches, the current combo
		/// selection stays.
		/// </summary>
		private void LoadTemplateOptions(string fileName)
		{
			GeneralOptions options = new GeneralOptions();
			options.Load(fileName);

            this.textWorkingDirectory.Text = (options.WorkingDirectory == null ? string.Empty : options.WorkingDirectory.FullName);
            this.textDGIndex.Text = (options.DGIndex == null ? string.Empty : options.DGIndex.FullName);
            this.textVirtualDub.Text = (options.VirtualDub == null ? string.Empty : options.VirtualDub.FullName);
            this.textTemplate.Text = (options.AVISynthTemplate == null ? string.Empty : options.AVISynthTemplate.FullName);
            this.checkCalculateDelayAudio.Checked = options.DelayAudio;
            this.checkPostCleanup.Checked = options.CleanupPost;

            foreach (Compressor cps in this.comboCompression.Items)
			{
				if (cps.Name == options.Compressor.Name)
				{
					this.comboCompression.SelectedItem = cps;
				}
			}
		}

		/// <summary>
		/// Disposes the container that owns the tool tip component, then lets the base form release
		/// the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

        /// <summary>
        /// Builds and lays out every control and wires the handlers. Menu shortcuts are Ctrl+O
        /// open, Ctrl+S save, Ctrl+X exit, F5 run and F7 clean. The four path boxes are read-only
        /// so they change only through the browse buttons or a loaded template. Both check boxes
        /// start checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.status = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.currentStatusBar = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProcessing = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRun = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuClean = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.checkPostCleanup = new System.Windows.Forms.CheckBox();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.groupDGIndex = new System.Windows.Forms.GroupBox();
            this.checkCalculateDelayAudio = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonAVSTemplate = new System.Windows.Forms.Button();
            this.textTemplate = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonWorkingDirectory = new System.Windows.Forms.Button();
            this.textWorkingDirectory = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonVirtualDub = new System.Windows.Forms.Button();
            this.textVirtualDub = new System.Windows.Forms.TextBox();
            this.labelDGIndex = new System.Windows.Forms.Label();
            this.buttonDGIndex = new System.Windows.Forms.Button();
            this.textDGIndex = new System.Windows.Forms.TextBox();
            this.groupOutput = new System.Windows.Forms.GroupBox();
            this.buttonEditScript = new System.Windows.Forms.Button();
            this.buttonPreviewScript = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboCompression = new System.Windows.Forms.ComboBox();
            this.listVideoFiles = new System.Windows.Forms.ListView();
            this.columnFileName = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.status.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupDGIndex.SuspendLayout();
            this.groupOutput.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.currentStatusBar});
            this.status.Location = new System.Drawing.Point(0, 468);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(644, 22);
            this.status.SizingGrip = false;
            this.status.TabIndex = 13;
            this.status.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(629, 17);
            this.statusLabel.Spring = true;
            this.statusLabel.Text = "Information data will go here when needed";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // currentStatusBar
            // 
            this.currentStatusBar.Name = "currentStatusBar";
            this.currentStatusBar.Size = new System.Drawing.Size(100, 16);
            this.currentStatusBar.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuProcessing,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(644, 24);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpen,
            this.menuSave,
            this.menuSep1,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(37, 20);
            this.menuFile.Text = "&File";
            // 
            // menuOpen
            // 
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menuOpen.Size = new System.Drawing.Size(158, 22);
            this.menuOpen.Text = "&Open ...";
            this.menuOpen.Click += new System.EventHandler(this.OnLoadProcessingTemplateClicked);
            // 
            // menuSave
            // 
            this.menuSave.Name = "menuSave";
            this.menuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuSave.Size = new System.Drawing.Size(158, 22);
            this.menuSave.Text = "&Save ...";
            this.menuSave.Click += new System.EventHandler(this.OnSaveProcessingTemplateClicked);
            // 
            // menuSep1
            // 
            this.menuSep1.Name = "menuSep1";
            this.menuSep1.Size = new System.Drawing.Size(155, 6);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.menuExit.Size = new System.Drawing.Size(158, 22);
            this.menuExit.Text = "E&xit";
            this.menuExit.Click += new System.EventHandler(this.OnExitClicked);
            // 
            // menuProcessing
            // 
            this.menuProcessing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRun,
            this.menuSep2,
            this.menuClean});
            this.menuProcessing.Name = "menuProcessing";
            this.menuProcessing.Size = new System.Drawing.Size(76, 20);
            this.menuProcessing.Text = "&Processing";
            // 
            // menuRun
            // 
            this.menuRun.Name = "menuRun";
            this.menuRun.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menuRun.Size = new System.Drawing.Size(222, 22);
            this.menuRun.Text = "&Run";
            this.menuRun.Click += new System.EventHandler(this.OnRunClicked);
            // 
            // menuSep2
            // 
            this.menuSep2.Name = "menuSep2";
            this.menuSep2.Size = new System.Drawing.Size(219, 6);
            // 
            // menuClean
            // 
            this.menuClean.Name = "menuClean";
            this.menuClean.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.menuClean.Size = new System.Drawing.Size(222, 22);
            this.menuClean.Text = "&Clean Working Directory";
            this.menuClean.Click += new System.EventHandler(this.OnCleanWorkingDirectoryClicked);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.OnAboutMenuClicked);
            // 
            // checkPostCleanup
            // 
            this.checkPostCleanup.AutoSize = true;
            this.checkPostCleanup.Checked = true;
            this.checkPostCleanup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPostCleanup.Location = new System.Drawing.Point(102, 148);
            this.checkPostCleanup.Name = "checkPostCleanup";
            this.checkPostCleanup.Size = new System.Drawing.Size(267, 17);
            this.checkPostCleanup.TabIndex = 9;
            this.checkPostCleanup.Text = "Remove DGIndex temporary files when job is done.";
            this.toolTips.SetToolTip(this.checkPostCleanup, resources.GetString("checkPostCleanup.ToolTip"));
            this.checkPostCleanup.UseVisualStyleBackColor = true;
            this.checkPostCleanup.Click += new System.EventHandler(this.OnCleanPostCheckedChanged);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(10, 48);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 14;
            this.buttonRemove.Text = "Remove";
            this.toolTips.SetToolTip(this.buttonRemove, "The remove button will remove the selected video files from the list of files to " +
        "be processed.");
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.OnRemoveFilesClicked);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(10, 19);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 13;
            this.buttonAdd.Text = "Add ...";
            this.toolTips.SetToolTip(this.buttonAdd, "The add button will allow you to add to the list of video files that you wish to " +
        "process.");
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.OnAddFilesClicked);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(10, 77);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.TabIndex = 16;
            this.buttonClear.Text = "Clear";
            this.toolTips.SetToolTip(this.buttonClear, "Removes all of the items from the video file list.");
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.OnClearClicked);
            // 
            // groupDGIndex
            // 
            this.groupDGIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupDGIndex.Controls.Add(this.checkPostCleanup);
            this.groupDGIndex.Controls.Add(this.checkCalculateDelayAudio);
            this.groupDGIndex.Controls.Add(this.label6);
            this.groupDGIndex.Controls.Add(this.buttonAVSTemplate);
            this.groupDGIndex.Controls.Add(this.textTemplate);
            this.groupDGIndex.Controls.Add(this.label3);
            this.groupDGIndex.Controls.Add(this.buttonWorkingDirectory);
            this.groupDGIndex.Controls.Add(this.textWorkingDirectory);
            this.groupDGIndex.Controls.Add(this.label2);
            this.groupDGIndex.Controls.Add(this.buttonVirtualDub);
            this.groupDGIndex.Controls.Add(this.textVirtualDub);
            this.groupDGIndex.Controls.Add(this.labelDGIndex);
            this.groupDGIndex.Controls.Add(this.buttonDGIndex);
            this.groupDGIndex.Controls.Add(this.textDGIndex);
            this.groupDGIndex.Location = new System.Drawing.Point(8, 27);
            this.groupDGIndex.Name = "groupDGIndex";
            this.groupDGIndex.Size = new System.Drawing.Size(624, 171);
            this.groupDGIndex.TabIndex = 17;
            this.groupDGIndex.TabStop = false;
            this.groupDGIndex.Text = "Files and Paths";
            // 
            // checkCalculateDelayAudio
            // 
            this.checkCalculateDelayAudio.AutoSize = true;
            this.checkCalculateDelayAudio.Checked = true;
            this.checkCalculateDelayAudio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkCalculateDelayAudio.Location = new System.Drawing.Point(102, 125);
            this.checkCalculateDelayAudio.Name = "checkCalculateDelayAudio";
            this.checkCalculateDelayAudio.Size = new System.Drawing.Size(179, 17);
            this.checkCalculateDelayAudio.TabIndex = 8;
            this.checkCalculateDelayAudio.Text = "Calculate Required DelayAudio()";
            this.checkCalculateDelayAudio.UseVisualStyleBackColor = true;
            this.checkCalculateDelayAudio.Click += new System.EventHandler(this.OnDelayAudioCheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 102);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 27;
            this.label6.Text = "AVS Template:";
            // 
            // buttonAVSTemplate
            // 
            this.buttonAVSTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAVSTemplate.Location = new System.Drawing.Point(595, 97);
            this.buttonAVSTemplate.Name = "buttonAVSTemplate";
            this.buttonAVSTemplate.Size = new System.Drawing.Size(24, 23);
            this.buttonAVSTemplate.TabIndex = 7;
            this.buttonAVSTemplate.Text = "...";
            this.buttonAVSTemplate.UseVisualStyleBackColor = true;
            this.buttonAVSTemplate.Click += new System.EventHandler(this.OnAVISynthTemplateClicked);
            // 
            // textTemplate
            // 
            this.textTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textTemplate.Location = new System.Drawing.Point(102, 99);
            this.textTemplate.Name = "textTemplate";
            this.textTemplate.ReadOnly = true;
            this.textTemplate.Size = new System.Drawing.Size(487, 20);
            this.textTemplate.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Working Directory:";
            // 
            // buttonWorkingDirectory
            // 
            this.buttonWorkingDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWorkingDirectory.Location = new System.Drawing.Point(595, 17);
            this.buttonWorkingDirectory.Name = "buttonWorkingDirectory";
            this.buttonWorkingDirectory.Size = new System.Drawing.Size(24, 23);
            this.buttonWorkingDirectory.TabIndex = 1;
            this.buttonWorkingDirectory.Text = "...";
            this.buttonWorkingDirectory.UseVisualStyleBackColor = true;
            this.buttonWorkingDirectory.Click += new System.EventHandler(this.OnWorkingDirectoryClicked);
            // 
            // textWorkingDirectory
            // 
            this.textWorkingDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textWorkingDirectory.Location = new System.Drawing.Point(102, 19);
            this.textWorkingDirectory.Name = "textWorkingDirectory";
            this.textWorkingDirectory.ReadOnly = true;
            this.textWorkingDirectory.Size = new System.Drawing.Size(487, 20);
            this.textWorkingDirectory.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Virtual Dub Path:";
            // 
            // buttonVirtualDub
            // 
            this.buttonVirtualDub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonVirtualDub.Location = new System.Drawing.Point(595, 71);
            this.buttonVirtualDub.Name = "buttonVirtualDub";
            this.buttonVirtualDub.Size = new System.Drawing.Size(24, 23);
            this.buttonVirtualDub.TabIndex = 5;
            this.buttonVirtualDub.Text = "...";
            this.buttonVirtualDub.UseVisualStyleBackColor = true;
            this.buttonVirtualDub.Click += new System.EventHandler(this.OnVirtualDubClicked);
            // 
            // textVirtualDub
            // 
            this.textVirtualDub.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textVirtualDub.Location = new System.Drawing.Point(102, 73);
            this.textVirtualDub.Name = "textVirtualDub";
            this.textVirtualDub.ReadOnly = true;
            this.textVirtualDub.Size = new System.Drawing.Size(487, 20);
            this.textVirtualDub.TabIndex = 4;
            // 
            // labelDGIndex
            // 
            this.labelDGIndex.AutoSize = true;
            this.labelDGIndex.Location = new System.Drawing.Point(9, 49);
            this.labelDGIndex.Name = "labelDGIndex";
            this.labelDGIndex.Size = new System.Drawing.Size(80, 13);
            this.labelDGIndex.TabIndex = 12;
            this.labelDGIndex.Text = "DG Index Path:";
            // 
            // buttonDGIndex
            // 
            this.buttonDGIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDGIndex.Location = new System.Drawing.Point(595, 44);
            this.buttonDGIndex.Name = "buttonDGIndex";
            this.buttonDGIndex.Size = new System.Drawing.Size(24, 23);
            this.buttonDGIndex.TabIndex = 3;
            this.buttonDGIndex.Text = "...";
            this.buttonDGIndex.UseVisualStyleBackColor = true;
            this.buttonDGIndex.Click += new System.EventHandler(this.OnDGIndexClicked);
            // 
            // textDGIndex
            // 
            this.textDGIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDGIndex.Location = new System.Drawing.Point(102, 46);
            this.textDGIndex.Name = "textDGIndex";
            this.textDGIndex.ReadOnly = true;
            this.textDGIndex.Size = new System.Drawing.Size(487, 20);
            this.textDGIndex.TabIndex = 2;
            // 
            // groupOutput
            // 
            this.groupOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupOutput.Controls.Add(this.buttonEditScript);
            this.groupOutput.Controls.Add(this.buttonPreviewScript);
            this.groupOutput.Controls.Add(this.label1);
            this.groupOutput.Controls.Add(this.comboCompression);
            this.groupOutput.Location = new System.Drawing.Point(8, 204);
            this.groupOutput.Name = "groupOutput";
            this.groupOutput.Size = new System.Drawing.Size(624, 51);
            this.groupOutput.TabIndex = 18;
            this.groupOutput.TabStop = false;
            this.groupOutput.Text = "Virtual Dub Job Script";
            // 
            // buttonEditScript
            // 
            this.buttonEditScript.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditScript.Location = new System.Drawing.Point(461, 16);
            this.buttonEditScript.Name = "buttonEditScript";
            this.buttonEditScript.Size = new System.Drawing.Size(75, 23);
            this.buttonEditScript.TabIndex = 11;
            this.buttonEditScript.Text = "Manage ...";
            this.buttonEditScript.UseVisualStyleBackColor = true;
            this.buttonEditScript.Click += new System.EventHandler(this.OnEditClicked);
            // 
            // buttonPreviewScript
            // 
            this.buttonPreviewScript.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreviewScript.Location = new System.Drawing.Point(542, 16);
            this.buttonPreviewScript.Name = "buttonPreviewScript";
            this.buttonPreviewScript.Size = new System.Drawing.Size(75, 23);
            this.buttonPreviewScript.TabIndex = 12;
            this.buttonPreviewScript.Text = "Preview ...";
            this.buttonPreviewScript.UseVisualStyleBackColor = true;
            this.buttonPreviewScript.Click += new System.EventHandler(this.OnPreviewClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Compression:";
            // 
            // comboCompression
            // 
            this.comboCompression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboCompression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCompression.FormattingEnabled = true;
            this.comboCompression.Location = new System.Drawing.Point(90, 17);
            this.comboCompression.Name = "comboCompression";
            this.comboCompression.Size = new System.Drawing.Size(365, 21);
            this.comboCompression.TabIndex = 10;
            this.comboCompression.SelectedIndexChanged += new System.EventHandler(this.OnCompressorSelectedIndexChanged);
            // 
            // listVideoFiles
            // 
            this.listVideoFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listVideoFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFileName});
            this.listVideoFiles.FullRowSelect = true;
            this.listVideoFiles.Location = new System.Drawing.Point(91, 19);
            this.listVideoFiles.Name = "listVideoFiles";
            this.listVideoFiles.Size = new System.Drawing.Size(526, 174);
            this.listVideoFiles.TabIndex = 15;
            this.listVideoFiles.UseCompatibleStateImageBehavior = false;
            this.listVideoFiles.View = System.Windows.Forms.View.Details;
            // 
            // columnFileName
            // 
            this.columnFileName.Text = "FileName";
            this.columnFileName.Width = 377;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.buttonClear);
            this.groupBox1.Controls.Add(this.buttonRemove);
            this.groupBox1.Controls.Add(this.listVideoFiles);
            this.groupBox1.Controls.Add(this.buttonAdd);
            this.groupBox1.Location = new System.Drawing.Point(8, 261);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(624, 199);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Video Files";
            // 
            // MainDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 490);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupDGIndex);
            this.Controls.Add(this.groupOutput);
            this.Controls.Add(this.status);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(629, 364);
            this.Name = "MainDialog";
            this.Text = "24p Pulldown Removal using DGIndex and VirtualDub";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupDGIndex.ResumeLayout(false);
            this.groupDGIndex.PerformLayout();
            this.groupOutput.ResumeLayout(false);
            this.groupOutput.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
