/*
 * Derives, from one source video and a working folder, the paths a conversion job uses: the
 * source, its counterpart in the working folder, the AviSynth script and the output AVI.
 */
using System;
using System.IO;

namespace Ixririo.Pulldown.Removal
{
	/// <create>1/20/2008</create>
	/// <update>1/20/2008</update>
    public class ConvertOptions
    {
        #region Field Members

        private FileInfo originalFile;
        private FileInfo videoFile;
        private FileInfo avsFile;
        private FileInfo outputFile;
        private long startFrame;
        private long endFrame;

        #endregion

        #region Constructor Methods

        public ConvertOptions(string workingDirectory, string fileName, long startFrame, long endFrame)
        {
            // create file infos for conversion
            originalFile = new FileInfo(fileName);
            this.startFrame = startFrame;
            this.endFrame = endFrame;

            // setup working directory
            if (!(workingDirectory.EndsWith(Path.DirectorySeparatorChar.ToString())))
                workingDirectory += Path.DirectorySeparatorChar;

            // Only the file name is kept, so the source folder is swapped for the working one.
            // Example: C:\work and D:\in\clip.m2v give C:\work\clip.m2v, then C:\work\clip_.avs
            // and C:\work\clip_24p.avi.
            videoFile = new FileInfo(workingDirectory + originalFile.Name);

            // working video file
            avsFile = new FileInfo(Path.ChangeExtension(videoFile.FullName, null) + "_.avs");
            outputFile = new FileInfo(Path.ChangeExtension(videoFile.FullName, null) + "_24p.avi");
        }

        #endregion

        #region Properties

        public FileInfo OriginalFile
        {
            get { return originalFile; }
        }

        public FileInfo VideoFile
        {
            get { return videoFile; }
        }

        public FileInfo AVSFile
        {
            get { return avsFile; }
        }

        public FileInfo OutputFile
        {
            get { return outputFile; }
        }     

        #endregion
    }
}
