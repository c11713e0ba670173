/*
 * Runs a batch of conversions in a modal dialog while a worker thread drives two external tools
 * per file. ProcessRequest stores the options and file list and shows the dialog. Its Shown
 * handler starts the worker, which for each file runs DGIndex to produce an AviSynth script, may
 * append an audio delay to it, writes a VirtualDub job and runs VirtualDub, then may delete
 * intermediate files. Across threads the code shares the cancelOperation flag, set by Cancel and
 * polled by the worker. Worker UI updates go through Invoke, and the worker closes the dialog when
 * it ends.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Ixririo.Pulldown.Removal
{
	/// <create>1/20/2008</create>
	/// <update>1/20/2008</update>
	public partial class ProcessDialog : Form
	{
		#region Field Members
		private GeneralOptions		options;
		/// <summary>
		/// Set by ProcessRequest before the dialog is shown and only read by the worker thread
		/// afterwards.
		/// </summary>
		private ConvertOptions[]	convertFiles;
		/// <summary>
		/// Set on the UI thread by Cancel and read by the worker; cancellation is cooperative and
		/// interrupts a step only by killing the running tool.
		/// </summary>
		private bool				cancelOperation;
		#endregion

		#region Constructor Methods
		public ProcessDialog()
		{
			InitializeComponent();
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// shows a dialog that processes all of the files in the specified 
		/// array.
		/// </summary>
		/// <create>1/20/2008</create>
		/// <update>1/20/2008</update>
		public DialogResult ProcessRequest( IWin32Window owner, GeneralOptions options, ConvertOptions[] convertFiles )
		{
			// A null argument is rejected before any state or UI changes.
			if (options == null)
				throw new ArgumentNullException("options");

			if (convertFiles == null)
				throw new ArgumentNullException("convertFiles");

			// store the passed references
			this.options = options;
			this.convertFiles = convertFiles;

			// intialize the overall progress bar
			overallProgress.Maximum = this.convertFiles.Length;
			// The overall bar counts whole files, from 0 to the array length; the current bar
			// shows the stage values 20 to 100 passed to LogInformation.
			overallProgress.Value = 0;

			// intialize the current progress bar
			currentProgress.Value = 0;

			// display the dialog
			return ShowDialog(owner);
		}
		#endregion

		#region Event Handlers
		/// <create>1/20/2008</create>
		/// <update>1/20/2008</update>
		private void OnProcessDialogShown( object sender, EventArgs e )
		{
			// start processing on a background thread
			Thread thread;

			// Started from Shown so the dialog is on screen and has a window handle before the
			// worker begins calling Invoke.
			thread = new Thread(ExecuteScriptProcess);
			thread.Name = "Pulldown Removal Thread";

			// The flag is reset on every showing, so a dialog used for another request does not
			// start out cancelled.
			cancelOperation = false;
			buttonCancel.Enabled = true;
			thread.Start();
		}

		private void OnCancelProcessingClicked( object sender, EventArgs e )
		{
			try
			{
				if (MessageBox.Show(this, string.Format("Are you sure you wish to cancel the " + 
					"processing operation?{0}{0}It may take a few moments for the cancel request to be " +
					"processed.", Environment.NewLine), "Canel Processing", MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// set the cancel operation
					cancelOperation = true;
					// Disabling the button prevents a second prompt; the worker notices the flag
					// at its next check, such as the next 250 ms poll of a running tool.
					buttonCancel.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "An error occurred while attempting to cancel " +
					"the operation." + Environment.NewLine + ex.Message, "Cancel Processing",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Methods
		/// <create>1/20/2008</create>
		/// <update>1/20/2008</update>
		private void ExecuteScriptProcess()
		{
			try
			{
				ConvertOptions					convertData;

				// An empty array skips the loop, and the dialog closes at once.
				for (int i = 0; i < convertFiles.Length; i++)
				{
					// check for cancellation
					if (cancelOperation)
						break;

					// update the status
					convertData = convertFiles[i];
					// Each step below raises an error only when cancelOperation is clear, because
					// a cancel kills the running tool and makes that step report failure; the flag
					// is then checked again so the loop exits without an error.
					SetStatus(string.Format("Preparing to process: {0}",
						convertData.OriginalFile.FullName));

					// execute the DGIndex
					if (!ExecuteDGIndex(convertData) && !cancelOperation)
						throw new Exception(string.Format("DGIndex failed to process: {0}", convertData.OriginalFile.FullName));

					// check for cancellation
					if (cancelOperation)
						break;

					// check for audio delayed
					if (options.DelayAudio)
						UpdateTemplateDelay(convertData);

					// check for cancellation
					if (cancelOperation)
						break;

					// execute the virtual Dub
					if (!ExecuteVirtualDub(convertData) && !cancelOperation)
						throw new Exception(string.Format("Virtual Dub failed to process: {0}", convertData.OriginalFile.FullName));

					// check for cancellation
					if (cancelOperation)
						break;

					// cleanup any post-processing files
					if (options.CleanupPost)
						CleanupPostFiles();

					// target completed
					LogInformation(100, string.Format("Completed processing: {0}",
						convertData.OriginalFile.FullName));

					// update the progress
					UpdateOverallProgress(i + 1);
				}
			}
			catch (Exception ex)
			{
				// Any failure ends the whole batch, including files not yet started. Close is then
				// marshalled to the UI thread, which ends ShowDialog.
				MessageBox.Show(ex.Message);
			}

			// check for cross threading
			if (this.InvokeRequired)
				this.Invoke(new CloseEventHandler(Close));
			else
				Close();
		}

		/// <create>1/20/2008</create>
		/// <update>1/20/2008</update>
		private bool ExecuteDGIndex( ConvertOptions convertData )
		{
			Process dgIndexProcess = null;

			try
			{
				LogInformation(20, "Preparing to execute DGIndex . . .");

				// refresh the input source file
				convertData.OriginalFile.Refresh();

				// check for existence of the file
				if (convertData.OriginalFile.Exists)
				{
					if (cancelOperation)
						return false;

					dgIndexProcess = new Process();

					// setup the DGIndex for execution
					dgIndexProcess.StartInfo.FileName = options.DGIndex.FullName;
					// The output base is the working-folder video path minus its extension plus an
					// underscore, the same stem ConvertOptions uses for AVSFile, so success is
					// judged by that script appearing. Example: C:\work\clip.m2v gives
					// C:\work\clip_.
					dgIndexProcess.StartInfo.Arguments = string.Format("-if=[{0}] -FO=0 -OF=[{2}_] -AT=[{1}] -EXIT",
						convertData.OriginalFile.FullName, options.AVISynthTemplate.FullName, Path.ChangeExtension(convertData.VideoFile.FullName, null));
					dgIndexProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

					// check for existence of the AVS script
					convertData.AVSFile.Refresh();
					// A leftover script is deleted first so an old file can't make a failed run
					// look successful.
					if (convertData.AVSFile.Exists)
						convertData.AVSFile.Delete();

					LogInformation(25, "Executing DGIndex . . .");

					if (dgIndexProcess.Start())
					{
						// Polls every 250 ms rather than blocking until exit, so a cancel request
						// can kill the tool.
						while (!dgIndexProcess.HasExited)
						{
							Thread.Sleep(250);

							// check for cancellation
							if (cancelOperation && !dgIndexProcess.HasExited)
								dgIndexProcess.Kill();
						}

						LogInformation(40, "Completed Executing DGIndex . . .");

						convertData.AVSFile.Refresh();
						// Success needs both a zero exit code and the script present; Refresh is
						// needed because FileInfo caches Exists from before the run.
						return (dgIndexProcess.ExitCode == 0) && convertData.AVSFile.Exists;
					}
				}

				return false;
			}
			finally
			{
				// cleanup
				if (dgIndexProcess != null)
				{
					// Kills the tool if an exception left it running, so no process outlives the
					// method.
					if (!dgIndexProcess.HasExited)
						dgIndexProcess.Kill();

					dgIndexProcess.Dispose();
					dgIndexProcess = null;
				}
			}
		}

		/// <create>1/20/2008</create>
		/// <update>1/20/2008</update>
		private bool UpdateTemplateDelay( ConvertOptions convertData )
		{
			StreamReader reader = null;
			StreamWriter writer = null;

			try
			{
				LogInformation(45, "Updating Audio Delay . . .");

				if (convertData.AVSFile != null)
				{
					// make sure the AVS file exists
					convertData.AVSFile.Refresh();
					if (!convertData.AVSFile.Exists)
						throw new Exception("The specified AVS file could not be found");

					// read the content of the AVS
					reader = new StreamReader(convertData.AVSFile.Open(FileMode.Open));

					string line = string.Empty;
					TimeSpan delayTime = new TimeSpan(0, 0, 0);
					bool delayUpdated = false;

					// Uses the first line holding "delay " with "ms.mpa" after it and parses the
					// text between. Example: delay -120ms.mpa gives a start 6 past "delay " and a
					// length of 4, yielding -120, so delayTime is -120 ms.
					while (!reader.EndOfStream)
					{
						// read the entire line
						line = reader.ReadLine().ToLower();

						// check for existence of the mpa call
						int position = line.IndexOf("delay ", 0);
						int position2 = line.IndexOf("ms.mpa");

						// check for valid audio call
						if (position >= 0 && position2 > position)
						{
							// extract the delay value
							position += 6;
							// position2 becomes a length for Substring, not an index.
							position2 -= position;

							line = line.Substring(position, position2);

							int delay = 0;

							// Text that is not an integer leaves delayTime at zero, and then
							// nothing is appended.
							if (int.TryParse(line, out delay))
								delayTime = new TimeSpan(0, 0, 0, 0, delay);

							delayUpdated = true;

							break;
						}
					}

					// close the reader
					if (reader != null)
					{
						// The reader must be released before appending: FileInfo.Open grants
						// read-write access with no sharing, so the writer could not open the file
						// while it is held.
						reader.Dispose();
						reader = null;
					}

					// check for audio delay
					if (delayUpdated && delayTime.TotalSeconds != 0)
					{
						// open the file for appending
						writer = new StreamWriter(convertData.AVSFile.FullName, true);

						// write the new text
						writer.WriteLine(Environment.NewLine);
						// Seconds use the invariant culture so the decimal separator is a period;
						// -120 ms is written as DelayAudio(-0.12).
						writer.WriteLine(String.Format("DelayAudio({0})", delayTime.TotalSeconds.ToString(System.Globalization.CultureInfo.InvariantCulture)));
						writer.Flush();
						writer.Close();
					}

					// Returns true whenever the script exists, whether or not a delay was found.
					return true;
				}

				return false;
			}
			finally
			{
				// cleanup
				if (reader != null)
				{
					reader.Dispose();
					reader = null;
				}

				if (writer != null)
				{
					writer.Dispose();
					writer = null;
				}
			}
		}
		/// <create>1/20/2008</create>
		/// <update>1/20/2008</update>
		private bool ExecuteVirtualDub( ConvertOptions convertData )
		{
			Process virtualDubProcess = null;

			try
			{
				LogInformation(50, "Preparing to execute Virtual Dub . . .");

				// Exists is the cached value from the last Refresh in the earlier steps, taken
				// after DGIndex finished.
				if (convertData.AVSFile.Exists)
				{
					// setup the job control file
					CreateVirtualDubJob(convertData);
					// Refreshed again so Exists reflects the job file just written.
					options.JobFile.Refresh();

					if (!options.JobFile.Exists)
					{
						throw new Exception("Failed to create the Virtual Dub Job File");
					}

					// check for cancellation
					if (cancelOperation)
						return false;

					virtualDubProcess = new Process();

					// initialize the virtual dub process
					virtualDubProcess.StartInfo.FileName = options.VirtualDub.FullName;
					// /s runs the given job script, and /x makes VirtualDub exit afterwards.
					virtualDubProcess.StartInfo.Arguments = string.Format("/s\"{0}\" /x", options.JobFile.FullName);
					virtualDubProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;

					// execute
					LogInformation(75, "Executing Virtual Dub. Please wait ...");

					// execute the process
					if (virtualDubProcess.Start())
					{
						while (!virtualDubProcess.HasExited)
						{
							Thread.Sleep(250);

							// check for cancellation
							if (cancelOperation && !virtualDubProcess.HasExited)
								virtualDubProcess.Kill();
						}

						LogInformation(90, "Completed Executing Virtual Dub . . .");

						// Success rests on the exit code alone; the output file is not checked.
						return (virtualDubProcess.ExitCode == 0);
					}
				}

				return false;
			}
			finally
			{
				// cleanup
				if (virtualDubProcess != null)
				{
					if (!virtualDubProcess.HasExited)
						virtualDubProcess.Kill();

					virtualDubProcess.Dispose();
					virtualDubProcess = null;
				}
			}
		}

		/// <create>1/20/2008</create>
		/// <update>1/20/2008</update>
		private void CreateVirtualDubJob(ConvertOptions convertData)
		{
			StreamWriter writer = null;

			try
			{
				// Backslashes are doubled so each path survives inside the quoted string literals
				// of the job script, such as VirtualDub.Open("{0}").
				string scriptText = GeneralOptions.GetVirtualDubScript(options.VirtualDub, options.Compressor,
					convertData.AVSFile.FullName.Replace("\\", "\\\\"), convertData.OutputFile.FullName.Replace("\\", "\\\\"),
					"0", "0");

				options.JobFile.Refresh();
				if (options.JobFile.Exists)
					options.JobFile.Delete();

				writer = new StreamWriter(options.JobFile.Create());
				writer.WriteLine(scriptText);
				writer.Flush();
				writer.Close();
			}
			finally
			{
				// cleanup
				if (writer != null)
				{
					writer.Dispose();
					writer = null;
				}

				// Refresh leaves options.JobFile reporting the new file's existence to the caller.
				if (options.JobFile != null)
					options.JobFile.Refresh();
			}
		}

		/// <create>1/20/2008</create>
		/// <update>1/20/2008</update>
		private void CleanupPostFiles()
		{
			// Errors are swallowed, so a file that can't be deleted silently stops the rest of the
			// cleanup but not the batch.
			try
			{
				LogInformation(95, "Cleaning up temporary files ...");

				FileInfo file;

				options.WorkingDirectory.Refresh();
				if (options.WorkingDirectory.Exists)
				{
					// Every file in the working folder with one of these extensions is deleted,
					// not only files from the current job.
					FileInfo[] files = options.WorkingDirectory.GetFiles();

					for (int i = 0; i < files.Length; i++)
					{
						file = files[i];
						switch (file.Extension.ToLower())
						{
							case ".syl":
								file.Delete();
								break;

							case ".mpa":
								file.Delete();
								break;

							case ".d2a":
								file.Delete();
								break;

							case ".avs":
								file.Delete();
								break;

							case ".d2v":
								file.Delete();
								break;
						}
					}
				}
			}
			catch
			{
				// do nothing
			}

		}


		/// <create>1/20/2008</create>
		/// <update>1/20/2008</update>
		private void UpdateOverallProgress(int progress)
		{
			// Invoke is synchronous, so the worker waits until the UI thread has applied the
			// value; the other update helpers follow the same pattern.
			if (this.InvokeRequired)
				this.Invoke(new UpdateProgressEventHandler(UpdateOverallProgress), progress);
			else
				overallProgress.Value = progress;
		}

		/// <create>1/20/2008</create>
		/// <update>1/20/2008</update>
		private void UpdateCurrentProgress(int progress)
		{
			if (this.InvokeRequired)
				this.Invoke(new UpdateProgressEventHandler(UpdateCurrentProgress), progress);
			else
				currentProgress.Value = progress;
		}

		/// <create>1/20/2008</create>
		/// <update>1/20/2008</update>
		private void LogInformation(int progress, string information)
		{
			// The stage value sets the current bar, whose range is 0 to 100 by default, and the
			// same call shows the stage text.
			UpdateCurrentProgress(progress);
			SetStatus(information);
		}

		/// <create>1/20/2008</create>
		/// <update>1/20/2008</update>
		private void SetStatus(string information)
		{
			if (this.InvokeRequired)
				this.Invoke(new UpdateStatusInformationEventHandler(SetStatus), information);
			else
				labelStatus.Text = information;
		}
		#endregion

		#region Delegates
		/// <summary>
		/// Delegate types matching the marshalled methods' signatures, so those methods can be
		/// passed to Invoke.
		/// </summary>
		private delegate void CloseEventHandler();
		private delegate void UpdateStatusInformationEventHandler(string information);
		private delegate void UpdateProgressEventHandler(int progress);
		#endregion
	}
}
