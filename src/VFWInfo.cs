using System;
using System.Runtime.InteropServices;

namespace Ixririo.Pulldown.Removal
{
	/// <summary>
	/// Tells whether Video for Windows (avifil32.dll) can be opened on this machine.
	/// </summary>
	internal static class VFWInfo
	{
		[DllImport("avifil32.dll")]
		private static extern void AVIFileInit();

		[DllImport("avifil32.dll")]
		private static extern void AVIFileExit();

		/// <summary>
		/// Opens and closes the Video for Windows library.
		/// </summary>
		/// <returns>Whether the library could be opened; false where it cannot be loaded.</returns>
		public static bool TryOpen()
		{
			try
			{
				AVIFileInit();
				AVIFileExit();
				return true;
			}
			catch (DllNotFoundException)
			{
				return false;
			}
			catch (EntryPointNotFoundException)
			{
				return false;
			}
		}
	}
}
