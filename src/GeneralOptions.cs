using System;
using System.Text;
using System.Xml;
using System.IO;

namespace Ixririo.Pulldown.Removal
{
    /// <summary>
    /// Options used internally to describe the state of the HV20 Pulldown Removal Tool.
    /// </summary>
    public class GeneralOptions
    {

        private DirectoryInfo workingDirectory = null;
        private FileInfo dgIndexFile = null;
        private FileInfo aviSynthTemplateFile = null;
        private FileInfo virtualDubFile = null;
        private bool delayAudio;
        private bool cleanupPost;
        private string virtualDubScript = String.Empty;

        /// <summary>
        /// Stays null after the parameterless constructor until Load runs; Save skips writing it
        /// while it is null.
        /// </summary>
        private Compressor compressor;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralOptions"/> class.
        /// </summary>
        public GeneralOptions() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralOptions"/> class.
        /// </summary>
        /// <param name="workingDirectory">The working directory for the options.</param>
        /// <param name="dgIndexApplication">The DGIndex application file.</param>
        /// <param name="virtualDubApplication">The VirtualDub application file.</param>
        /// <param name="aviSynthTemplate">The AVI Synth template file.</param>
        /// <param name="delayAudio">Whether the audio should be delayed.</param>
        /// <param name="cleanupPost">Whether the post-processing should be cleaned up.</param>
        /// <param name="compressor">The compressor settings.</param>
        public GeneralOptions(
            string workingDirectory, 
            string dgIndexApplication, 
            string virtualDubApplication, 
            string aviSynthTemplate, 
            bool delayAudio, 
            bool cleanupPost,
            Compressor compressor)
        {
            // validate our settings
            if (null == workingDirectory || 0 == workingDirectory.Length)
                throw new ArgumentNullException("workingDirectory", "The working directory is invalid.");
            // An empty or null path throws ArgumentNullException in both cases, not
            // ArgumentException.
            if (null == dgIndexApplication || 0 == dgIndexApplication.Length)
                throw new ArgumentNullException("dgIndexApplication", "The DGIndex application file is invalid.");
            if (null == virtualDubApplication || 0 == virtualDubApplication.Length)
                throw new ArgumentNullException("virtualDubApplication", "The VirtualDub application file is invalid.");
            if (null == aviSynthTemplate || 0 == aviSynthTemplate.Length)
                throw new ArgumentNullException("aviSynthTemplate", "The AVI Synth Template file is invalid.");

            // store our values
            this.workingDirectory = new DirectoryInfo(workingDirectory);
            this.dgIndexFile = new FileInfo(dgIndexApplication);
            this.virtualDubFile = new FileInfo(virtualDubApplication);
            this.aviSynthTemplateFile = new FileInfo(aviSynthTemplate);

            this.delayAudio = delayAudio;
            this.cleanupPost = cleanupPost;
            // The compressor is cloned, so later edits to the caller's compressor do not change
            // these options; a null compressor throws here.
            this.compressor = (Compressor)compressor.Clone();

            // make sure our working directory and application files exist
            if (false == this.workingDirectory.Exists)
                this.workingDirectory.Create();
            if (false == this.dgIndexFile.Exists)
                throw new FileNotFoundException("The DGIndex.exe application could not be found at the requested location.");
            if (false == this.virtualDubFile.Exists)
                throw new FileNotFoundException("The VirtualDub application could not be found at the requested location.");
            if (false == this.aviSynthTemplateFile.Exists)
                throw new FileNotFoundException("The AVI Synth template file could not be found at the requested location.");
        }

        /// <summary>
        /// Gets the working directory for the pulldown utility.
        /// </summary>
        /// <returns>The working directory for the pulldown utility.</returns>
        public DirectoryInfo WorkingDirectory
        {
            get
            {
                return this.workingDirectory;
            }
        }

        /// <summary>
        /// Gets the job file for the pulldown utility.
        /// </summary>
        /// <returns>The job file for the pulldown utility.</returns>
        public FileInfo JobFile
        {
            get
            {
                // build our job file based on the working directory
                string fileName = this.workingDirectory.FullName;
                // Appends a separator only when one is missing, so a root such as "C:\" does not
                // end up with a doubled backslash.
                if (false == fileName.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    fileName += Path.DirectorySeparatorChar;
                fileName += "32Pulldown.syl";
                return new FileInfo(fileName);
            }
        }

        /// <summary>
        /// Gets the DGIndex.exe file for the pulldown utility.
        /// </summary>
        /// <returns>The DGIndex executable for the pulldown utility.</returns>
        public FileInfo DGIndex
        {
            get
            {
                return this.dgIndexFile;
            }
        }

        /// <summary>
        /// Gets the AVI Synth Template file for the pulldown utility.
        /// </summary>
        /// <returns>The AVI Synth template for the pulldown utility.</returns>
        public FileInfo AVISynthTemplate
        {
            get
            {
                return this.aviSynthTemplateFile;
            }
        }

        /// <summary>
        /// Gets the VirtualDub.exe file for the pulldown utility.
        /// </summary>
        /// <returns>>The VirtualDub executable for the pulldown utility.</returns>
        public FileInfo VirtualDub
        {
            get
            {
                return this.virtualDubFile;
            }
        }

        /// <summary>
        /// Gets whether the audio should be shifted by one frame.
        /// </summary>
        /// <returns>Whether the audio should be shifted by one frame.</returns>
        public bool DelayAudio
        {
            get
            {
                return this.delayAudio;
            }
        }

        /// <summary>
        /// Gets whether the post-processed items should be cleaned up.
        /// Default value is false.
        /// </summary>
        /// <returns>Whether the post-processed items should be cleaned up.</returns>
        public bool CleanupPost
        {
            get
            {
                return this.cleanupPost;
            }
        }

        /// <summary>
        /// Gets the compressor object.
        /// </summary>
        public Compressor Compressor
        {
            get
            {
                return compressor;
            }
        }

        /// <summary>
        /// Gets the script for processing the AVI file.
        /// </summary>
        /// <returns>The script for processing the AVI file.</returns>
        public string VirtualDubScript
        {
            get
            {
                // Nothing in this class assigns this field, so it stays empty unless something
                // outside these methods sets it.
                return this.virtualDubScript;
            }
        }

        /// <summary>
        /// Loads the general options from an XML file on disk.
        /// </summary>
        /// <param name="fileName">The XML file to load the options from.</param>
        public void Load(string fileName)
        {
            // Loading resets every field first, so a setting missing from the file falls back to
            // null, false or the uncompressed compressor rather than keeping the previous value.
            XmlTextReader tr = null;
            try
            {
                // initialize our current state
                this.workingDirectory = null;
                this.dgIndexFile = null;
                this.virtualDubFile = null;
                this.aviSynthTemplateFile = null;
                this.delayAudio = false;
                this.cleanupPost = false;
                this.compressor = new Compressor("Uncompressed AVI", VirtualDubScripts.Uncompressed);

                // create our text reader for the file name
                tr = new XmlTextReader(fileName);
                // With a null resolver, no external entities or DTDs are fetched while the
                // settings file is parsed.
                tr.XmlResolver = null;

                // read the root node
                if (false == tr.Read())
                    throw new InvalidOperationException("Unexpected end of the XML stream.");
                // Skips the XML declaration and leading whitespace so the root element is the
                // first node checked; comments before the root are not skipped and cause the
                // structure error.
                while(XmlNodeType.XmlDeclaration == tr.NodeType || XmlNodeType.ProcessingInstruction == tr.NodeType 
                    || XmlNodeType.Whitespace == tr.NodeType || XmlNodeType.SignificantWhitespace == tr.NodeType)
                    tr.Read();

                // make sure the node type is correct
                if (tr.LocalName.ToLower() != "hv20template")
                    throw new InvalidOperationException("The specified XML file does not have the correct structure.");

                // Element names are compared in lower case, so the file may use any casing;
                // unknown elements are ignored, and empty elements are skipped so ReadString is
                // not called on them.
                while (tr.Read())
                {
                    // if its an element, figure out the properties
                    if (XmlNodeType.Element == tr.NodeType && false == tr.IsEmptyElement)
                    {
                        switch (tr.LocalName.ToLower())
                        {
                            case "workingdirectory":
                                this.workingDirectory = new DirectoryInfo(tr.ReadString());
                                break;
                            case "dgindexapplication":
                                this.dgIndexFile = new FileInfo(tr.ReadString());
                                break;
                            case "virtualdubapplication":
                                this.virtualDubFile = new FileInfo(tr.ReadString());
                                break;
                            case "avisynthtemplate":
                                this.aviSynthTemplateFile = new FileInfo(tr.ReadString());
                                break;
                            case "delayaudio":
                                // Convert.ToBoolean accepts only "True" or "False" in any casing
                                // and throws a FormatException for any other text.
                                this.delayAudio = Convert.ToBoolean(tr.ReadString());
                                break;
                            case "cleanuppost":
                                this.cleanupPost = Convert.ToBoolean(tr.ReadString());
                                break;
                            case "compressor":
                                // The Compressor constructor reads its own element from the same
                                // reader, so it must leave the reader positioned so this loop can
                                // continue.
                                this.compressor = new Compressor(tr);
                                break;
                        }
                    }

                    // break when the HV20 closing element is reached
                    if (XmlNodeType.EndElement == tr.NodeType && tr.LocalName.ToLower() == "hv20template")
                        break;
                }
            }
            finally
            {
                if (null != tr)
                {
                    // Closes the reader even when parsing throws, which releases the file handle.
                    if (ReadState.Closed != tr.ReadState) tr.Close();
                    tr = null;
                }
            }
        }

        /// <summary>
        /// Saves the general options to an XML file on disk.
        /// </summary>
        /// <param name="fileName">The XML file to save the options to.</param>
        public void Save(string fileName)
        {
            XmlTextWriter tw = null;
            try
            {
                // create our xml writer
                tw = new XmlTextWriter(fileName, Encoding.UTF8);
                tw.Formatting = Formatting.Indented;
                tw.Indentation = 2;

                // write our root element
                tw.WriteStartElement("HV20Template");

                // write our working directory
                if (null != this.workingDirectory)
                    tw.WriteElementString("WorkingDirectory", this.workingDirectory.FullName);

                // write our DGIndex application
                if (null != this.dgIndexFile)
                    tw.WriteElementString("DGIndexApplication", this.dgIndexFile.FullName);

                // write our VirtualDub application
                if (null != this.virtualDubFile)
                    tw.WriteElementString("VirtualDubApplication", this.virtualDubFile.FullName);

                // write our AVI Synth template file
                if (null != this.aviSynthTemplateFile)
                    tw.WriteElementString("AVISynthTemplate", this.aviSynthTemplateFile.FullName);

                // write our delay audio flag
                tw.WriteElementString("DelayAudio", Convert.ToString(this.delayAudio));

                // write our cleanup post flag
                tw.WriteElementString("CleanupPost", Convert.ToString(this.cleanupPost));

                // output our compressor
                if (null != this.compressor) compressor.SaveToWriter(tw);

                // write our closing element
                tw.WriteEndElement();
                tw.Flush();
                tw.Close();
            }
            finally
            {
                if (null != tw)
                {
                    // Closes the writer even when a write throws, which releases the file handle.
                    if (WriteState.Closed != tw.WriteState) tw.Close();
                    tw = null;
                }
            }
        }

        /// <summary>
        /// Gets the VirtualDub script for processing the output.
        /// </summary>
        /// <param name="virtualDubFile">The VirtualDub application file that will process the AVI Synth input.</param>
        /// <param name="compressor">The compressor for encoding the output file.</param>
        /// <param name="aviSynthFile">The AVI Synth file to use when processing the output.</param>
        /// <param name="outputFile">The output file that will be written from VirtualDub.</param>
        /// <param name="frameStart">The starting frame within the AVI Synth output that should be processed.</param>
        /// <param name="frameEnd">The ending frame within the AVI Synth output that should be processed.</param>
        /// <returns>A script for processing in VirtualDub.</returns>
        public static string GetVirtualDubScript(FileInfo virtualDubFile, Compressor compressor, string aviSynthFile, string outputFile, string frameStart, string frameEnd)
        {
            // The compressor script must supply its own frame-range lines; String.Format only
            // fills {0} and {1} in the wrapper, but any {2} or {3} in the script becomes the frame
            // start or end.
            string script = compressor.Script;

            // get our script for calling VirtualDub
            string ret = "VirtualDub.Open(\"{0}\", \"\", 0);" + Environment.NewLine +
                script + Environment.NewLine +
                "VirtualDub.SaveAVI(\"{1}\");" + Environment.NewLine +
                "VirtualDub.Close();" + Environment.NewLine;

            // Literal braces in the compressor script must be doubled, otherwise String.Format
            // throws a FormatException.
            return String.Format(ret, aviSynthFile, outputFile, frameStart, frameEnd);
        }
        

        /// <summary>
        /// Gets the default VirtualDub compression script for the specified SupportedCompressor value.
        /// </summary>
        /// <param name="compressor">The preset value of the compression script location.</param>
        /// <returns>The default compression script value for this compressor.</returns>
        internal static string GetVirtualDubScript(SupportedCompressors compressor)
        {
            // Custom, Uncompressed and any undefined value all fall through to the uncompressed
            // script.
            switch (compressor)
            {
                case SupportedCompressors.LagarithLossless: 
                    return VirtualDubScripts.LagarithLossless;
                case SupportedCompressors.Huffyuv: 
                    return VirtualDubScripts.Huffyuv;
                case SupportedCompressors.WMV9: 
                    return VirtualDubScripts.WMV9Lossy;
                case SupportedCompressors.CineformLowHD: 
                    return VirtualDubScripts.CineformLowHD;
                case SupportedCompressors.CineformMediumHD: 
                    return VirtualDubScripts.CineformMediumHD;
                case SupportedCompressors.CineformHighHD: 
                    return VirtualDubScripts.CineformHighHD;
                case SupportedCompressors.CineformHigherHD: 
                    return VirtualDubScripts.CineformHigherHD;
                default:
                    return VirtualDubScripts.Uncompressed;
            }
        }

    }

}
