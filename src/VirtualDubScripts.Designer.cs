using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;

namespace Ixririo.Pulldown.Removal
{
	/// <summary>
	///   Strongly-typed and parameterized string resources.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class VirtualDubScripts
	{

		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal VirtualDubScripts()
		{
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ixririo.Pulldown.Removal.VirtualDubScripts", typeof(VirtualDubScripts).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		/// <summary>
		///   Looks up a localized string similar to # Options .... Cineform YUV 10bits-per-channel .
		///filtermode(2)
		///video .. compression(&quot;Cineform&quot;)
		///video .. quality(12)
		///video .. filters .. clear()
		///audio .. normalize(false)
		///audio .. compression(&quot;Default&quot;)
		///audio .. bias(32000)
		///
		///# Default Values for True Motion Deinterlace
		///SetPlanarLegacyAlignment(true)
		///
		///# Brightness and Contrast Modifications from GUI
		///levels(0, 1.0, 255, 0, 255, 1.0, 255, 1)		
		///
		///# Open Source and Output Streams
		///VirtualDub.Open(&quot;{0}&quot;,1,0)
		///VirtualDub.Output(&quot;{1}&quot;,&quot;Cineform&quot;,1)
		///VirtualDub.Append(&quot;{0}&quot;,1.0)
		///</summary>
		internal static string CineformHigherHD {
			get {
				return ResourceManager.GetString("CineformHigherHD", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to # Options .... Cineform YUV 8bits-per-channel .
		///filtermode(2)
		///video .. compression(&quot;Cineform&quot;)
		///video .. quality(8)
		///video .. filters .. clear()
		///audio .. normalize(false)
		///audio .. compression(&quot;Default&quot;)
		///audio .. bias(32000)
		///
		///# Default Values for True Motion Deinterlace
		///SetPlanarLegacyAlignment(true)
		///
		///# Brightness and Contrast Modifications from GUI
		///levels(0, 1.0, 255, 0, 255, 1.0, 255, 1)		
		///
		///# Open Source and Output Streams
		///VirtualDub.Open(&quot;{0}&quot;,1,0)
		///VirtualDub.Output(&quot;{1}&quot;,&quot;Cineform&quot;,1)
		///VirtualDub.Append(&quot;{0}&quot;,1.0)
		///</summary>
		internal static string CineformHighHD {
			get {
				return ResourceManager.GetString("CineformHighHD", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to # Options .... Cineform YUV 4bits-per-channel .
		///filtermode(2)
		///video .. compression(&quot;Cineform&quot;)
		///video .. quality(4)
		///video .. filters .. clear()
		///audio .. normalize(false)
		///audio .. compression(&quot;Default&quot;)
		///audio .. bias(32000)
		///
		///# Default Values for True Motion Deinterlace
		///SetPlanarLegacyAlignment(true)
		///
		///# Brightness and Contrast Modifications from GUI
		///levels(0, 1.0, 255, 0, 255, 1.0, 255, 1)		
		///
		///# Open Source and Output Streams
		///VirtualDub.Open(&quot;{0}&quot;,1,0)
		///VirtualDub.Output(&quot;{1}&quot;,&quot;Cineform&quot;,1)
		///VirtualDub.Append(&quot;{0}&quot;,1.0)
		///</summary>
		internal static string CineformLowHD {
			get {
				return ResourceManager.GetString("CineformLowHD", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to # Options .... Cineform YUV 6bits-per-channel .
		///filtermode(2)
		///video .. compression(&quot;Cineform&quot;)
		///video .. quality(6)
		///video .. filters .. clear()
		///audio .. normalize(false)
		///audio .. compression(&quot;Default&quot;)
		///audio .. bias(32000)
		///
		///# Default Values for True Motion Deinterlace
		///SetPlanarLegacyAlignment(true)
		///
		///# Brightness and Contrast Modifications from GUI
		///levels(0, 1.0, 255, 0, 255, 1.0, 255, 1)		
		///
		///# Open Source and Output Streams
		///VirtualDub.Open(&quot;{0}&quot;,1,0)
		///VirtualDub.Output(&quot;{1}&quot;,&quot;Cineform&quot;,1)
		///VirtualDub.Append(&quot;{0}&quot;,1.0)
		///</summary>
		internal static string CineformMediumHD {
			get {
				return ResourceManager.GetString("CineformMediumHD", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to # Options .... Huffyuv Lossless YUV 422 .
		///filtermode(2)
		///video .. compression(&quot;YUV422&quot;)
		///video .. filters .. clear()
		///audio .. normalize(false)
		///audio .. compression(&quot;Default&quot;)
		///audio .. bias(32000)
		///
		///# Default Values for True Motion Deinterlace
		///SetPlanarLegacyAlignment(true)
		///
		///# Brightness and Contrast Modifications from GUI
		///levels(0, 1.0, 255, 0, 255, 1.0, 255, 1)		
		///
		///# Open Source and Output Streams
		///VirtualDub.Open(&quot;{0}&quot;,1,0)
		///VirtualDub.Output(&quot;{1}&quot;,&quot;Huffyuv&quot;,1)
		///VirtualDub.Append(&quot;{0}&quot;,1.0)
		///</summary>
		internal static string Huffyuv {
			get {
				return ResourceManager.GetString("Huffyuv", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to # Options .... Lagarith Lossless YUV 422
		///filtermode(2)
		///video .. compression(&quot;lags&quot;)
		///video .. filters .. clear()
		///audio .. normalize(false)
		///audio .. compression(&quot;Default&quot;)
		///audio .. bias(32000)
		///
		///# Default Values for True Motion Deinterlace
		///SetPlanarLegacyAlignment(true)
		///
		///# Brightness and Contrast Modifications from GUI
		///levels(0, 1.0, 255, 0, 255, 1.0, 255, 1)		
		///
		///# Open Source and Output Streams
		///VirtualDub.Open(&quot;{0}&quot;,1,0)
		///VirtualDub.Output(&quot;{1}&quot;,&quot;lags&quot;,1)
		///VirtualDub.Append(&quot;{0}&quot;,1.0)
		///</summary>
		internal static string LagarithLossless {
			get {
				return ResourceManager.GetString("LagarithLossless", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to # Options .... Uncompressed AVI RGB
		///filtermode(2)
		///video .. compression()
		///video .. filters .. clear()
		///audio .. normalize(false)
		///audio .. compression(&quot;Default&quot;)
		///audio .. bias(32000)
		///
		///# Default Values for True Motion Deinterlace
		///SetPlanarLegacyAlignment(true)
		///
		///# Brightness and Contrast Modifications from GUI
		///levels(0, 1.0, 255, 0, 255, 1.0, 255, 1)
		///
		///# Open Source and Output Streams
		///VirtualDub.Open(&quot;{0}&quot;,1,0)
		///VirtualDub.Output(&quot;{1}&quot;,&quot;&quot;,1)
		///VirtualDub.Append(&quot;{0}&quot;,1.0)
		///</summary>
		internal static string Uncompressed {
			get {
				return ResourceManager.GetString("Uncompressed", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to # Options .... Windows Media Video 9 Lossy YUV422 .
		///
		///PlanarLegacyAlignment(2,2)
		///
		///# Options - Filtermode Direct - Direct stream copy
		///filtermode(2)
		///video .. compression(&quot;WMPhoto2&quot;, 919937, 56)
		///video .. filters .. clear()
		///
		///# Default Values for True Motion Deinterlace
		///SetPlanarLegacyAlignment(true)
		///
		///# Brightness and Contrast Modifications from GUI
		///levels(0, 1.0, 255, 0, 255, 1.0, 255, 1)
		///
		///# Encoding Options
		///VirtualDub.video.SetIVTC(0, 0, 0, 0)
		///VirtualDub.video.SetCompression([def]0x564d5733,0,10000,0)
		///VirtualDub.video.SetFrameRate2(0,1001,24000)
		///VirtualDub.video.SetRange([copy]156,24453)
		///VirtualDub.video.SetTargetFormat(0)
		///VirtualDub.video.filters.Clear()
		///VirtualDub.audio.SetSource(0)
		///VirtualDub.audio.SetClipMode(true, true)
		///VirtualDub.audio.SetConverslion(3,&quot;&quot;,0,0,0,0)
		///VirtualDub.audio.SetVolume(0)
		///VirtualDub.audio.SetCompression()
		///VirtualDub.audio.EnableFilterGraph(0)
		///VirtualDub.audio.EnableFilterGraphWithConversion(0)
		///VirtualDub.audio.EnableEconumicCo [rest of string was truncated]&quot;;.
		///</summary>
		internal static string WMV9Lossy {
			get {
				return ResourceManager.GetString("WMV9Lossy", resourceCulture);
			}
		}
	}
}
