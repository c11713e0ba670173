using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Ixririo.Pulldown.Removal
{
    /// <summary>
    /// A script dialog box.
    /// </summary>
    public partial class ScriptDialog : Form
    {

        /// <summary>
        /// Starts with the preset list so Compressors and the combo box have content even when
        /// EditScript is given no collection.
        /// </summary>
        private Compressor.Collection compressors = Compressor.Collection.GetDefaultCompressors();

        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptDialog"/> Form.
        /// </summary>
        public ScriptDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets the collection of compressors supported by this scripted dialog.
        /// </summary>
        /// <value>The collection of compressors supported by this scripted dialog.</value>
        public Compressor.Collection Compressors
        {
            get
            {
                return this.compressors;
            }
        }

        /// <summary>
        /// Gets the selected compressor in the form.
        /// </summary>
        /// <value>The selected compressor in the form.</value>
        public Compressor SelectedCompressor
        {
            get
            {
                return this.comboCompressor.SelectedItem as Compressor;
            }
        }

        /// <summary>
        /// View a compressor script.
        /// </summary>
        /// <param name="owner">The owner of this dialog box.</param>
        /// <param name="compressor">The compressor for which to view the script.</param>
        /// <returns>The DialogResult that indicates the response given to the dialog.</returns>
        public DialogResult ViewScript(IWin32Window owner, Compressor compressor)
        {
            // A null script is shown as empty text so the text box never receives null.
            this.textPreview.Text = (null == compressor.Script) ? String.Empty : compressor.Script;
            this.textPreview.ReadOnly = true;
            this.textPreview.Dock = DockStyle.Fill;
            this.buttonSave.Visible = false;
            this.buttonDelete.Visible = false;
            // View mode hides the name picker and the save and delete buttons, so the closing
            // prompt never fires here because it checks that the save button is visible.
            this.comboCompressor.Visible = false;
            this.labelInfo.Visible = true;
            return this.ShowDialog(owner);
        }

        /// <summary>
        /// Edit a compressor script.
        /// </summary>
        /// <param name="owner">The owner of this dialog box.</param>
        /// <param name="compressors">The compressors to consider when editing the script for this compressor.</param>
        /// <param name="compressor">The compressor for which to view the script.</param>
        /// <returns>The DialogResult that indicates the response given to the dialog.</returns>
        public DialogResult EditScript(IWin32Window owner, Compressor.Collection compressors, Compressor compressor)
        {
            // The editor works on a clone, so adding or deleting scripts changes only this
            // dialog's list until the caller reads Compressors; a null collection keeps whatever
            // list the dialog already holds.
            if (null != compressors)
                this.compressors = (Compressor.Collection)compressors.Clone();
            this.textPreview.Text = (null == compressor.Script) ? String.Empty : compressor.Script;
            this.textPreview.ReadOnly = false;
            this.labelInfo.Visible = false;

            // populate the list of supported compressors from our list of supported compressors
            foreach (Compressor c in this.compressors)
            {
                this.comboCompressor.Items.Add(c);
                // Matching is by name, so only an entry with exactly the same name as the passed
                // compressor becomes selected; with no match nothing is selected and SetSaveState
                // treats the text as a new entry.
                if (c.Name == compressor.Name) this.comboCompressor.SelectedItem = c;
            }

            return this.ShowDialog(owner);
        }

        /// <summary>
        /// Occurs when the selected compressor changes.
        /// </summary>
        /// <param name="sender">The object that changed.</param>
        /// <param name="e">The event trigger (unused).</param>
        private void OnCompressorSelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting an item replaces the script text, which raises the text-changed handler
            // and re-enables saving; the line after this turns saving back off so a freshly loaded
            // script does not count as an unsaved change. With nothing selected the text stays.
            if (null != this.comboCompressor.SelectedItem)
                this.textPreview.Text = ((Compressor)this.comboCompressor.SelectedItem).Script;
            this.buttonSave.Enabled = false;
        }

        /// <summary>
        /// Save this compressor script.
        /// </summary>
        /// <param name="sender">The object that changed.</param>
        /// <param name="e">The event trigger (unused).</param>
        private void OnSaveCompressorClicked(object sender, EventArgs e)
        {
            // SelectedItem becomes null once the user types a name that is not in the list, which
            // is how a new compressor is told apart from an existing one.
            Compressor compressor = this.comboCompressor.SelectedItem as Compressor;

            // if this is a new item, then we will create a new compressor, otherwise change the script for the compressor
            if (null == compressor)
            {
                compressor = new Compressor();
                compressor.Name = this.comboCompressor.Text;
                compressor.Script = this.textPreview.Text;
                this.compressors.Add(compressor);
                this.comboCompressor.Items.Add(compressor);
                // Selecting the new entry makes later saves update it rather than adding another
                // compressor with the same name.
                this.comboCompressor.SelectedItem = compressor;
            }
            else
                compressor.Script = this.textPreview.Text;

            // reset the button state
            this.SetSaveState();
        }

        /// <summary>
        /// Deletes the selected compressor from both the combo box and the working collection after
        /// the user confirms; the default button is No.
        /// </summary>
        private void OnButtonDeleteScript(object sender, EventArgs e)
        {
            Compressor compressor = this.comboCompressor.SelectedItem as Compressor;

            // confirm the action with the user
            if (null != compressor
                && DialogResult.Yes == MessageBox.Show(this, "Are you sure you wish to delete the current compressor?", "Remove Compressor",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                this.comboCompressor.Items.Remove(compressor);
                this.compressors.Remove(compressor);
            }
        }

        private void OnScriptTextChanged(object sender, EventArgs e)
        {
            this.SetSaveState();
        }

        private void OnCompressorNameTextChanged(object sender, EventArgs e)
        {
            this.SetSaveState();
        }

        private void OnScriptDialogClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only while the save button is enabled and visible, that is, while there are
            // unsaved edits in edit mode; answering No cancels the close.
            if (this.buttonSave.Enabled && this.buttonSave.Visible
                && DialogResult.No == MessageBox.Show(this, "You have made changes to the compressor. Are you sure you wish to exit without saving the changes?", "Exit Script Editor",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                e.Cancel = true;
        }

        /// <summary>
        /// Saving is enabled when the script or the name differs from the selected compressor, or
        /// when no compressor is selected, which means a new name is being typed; deleting needs a
        /// selected compressor.
        /// </summary>
        private void SetSaveState()
        {
            Compressor compressor = this.comboCompressor.SelectedItem as Compressor;
            // set our save button state
            if (null != compressor)
                this.buttonSave.Enabled = !(this.textPreview.Text == compressor.Script && this.comboCompressor.Text == compressor.Name);
            else
                this.buttonSave.Enabled = true;
            // set our delete state
            this.buttonDelete.Enabled = null != compressor;
        }
    }
}
