namespace Drarorix.Toolkit.Visual
{
	using System;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Drawing;
	
	/// <summary>
	/// Wraps shell32 icon extraction; paths may carry an icon index as "file,index".
	/// </summary>
	public class IconExtractor
	{
		/* http://msdn.microsoft.com/en-us/library/ms648069(VS.85).aspx 
		 
	        HINSTANCE ExtractIcon(
	            HINSTANCE hInst,
	            LPCTSTR lpszExeFileName,
	            UINT nIconIndex
	        );
	        
	        Parameters
        	hInst [in]
		   		A handle to the instance of the application calling ExtractIcon.
		   		
			lpszExeFileName [in]
		   		A pointer to a null-terminated string that specifies the name of an executable file, 
		   		DLL, or icon file from which an icon will be extracted.
		   		If this parameter specifies an EXE or DLL file, the system searches the file's resources 
		   		for a RT_GROUP_ICON resource that identifies an icon. 
		   		If this parameter specifies an ICO file, nIconIndex must be 0 or -1. 
		   		In both cases, if an icon is found, the system allocates memory for the associated icon 
		   		resource and returns the icon handle associated with the memory.
		   		
		   		If lpszExeFileName specifies neither an EXE, DLL, nor an ICO file, 
		   		ExtractIcon returns the number of executable files that start with Program.
		   		
			nIconIndex [in]
		   		The zero-based index of the icon to be retrieved.
		   		If this value is 0, ExtractIcon returns the handle of the first icon in the specified file.
		   		If this value is n, ExtractIcon returns the handle of the nth icon in the file.
		   		If this value is -1, ExtractIcon returns the total number of icons in the specified file.
		   
		   
		   Return values
		   
		   The return value depends on nIconIndex:
			nIconIndex 	Return value
			0 	If successful, the handle of the first icon in the specified file; 
				otherwise, 1 if the file was found but it did not contain any icons; 
				otherwise, NULL.
				
				
				HANDLE ExtractIconEx(
				  __in      LPCTSTR lpszFile,
				  __in      int nIconIndex,
				  __out     HICON* phiconLarge,
				  __out     HICON* phiconSmall,
				  __in      UINT nIcons
				);
			
			Parameters
			
			lpszFile [in]
			nIconIndex [in]
			phiconLarge [out, optional]
			phiconSmall [out, optional]
			nIcons [in]
			
		 */

		[DllImport("shell32.dll", EntryPoint = "ExtractIconA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		private static extern IntPtr ExtractIcon(int hInst, string lpszExeFileName, int nIconIndex);
		
		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern uint ExtractIconEx(
			string szFileName, 
	        int nIconIndex,
	        IntPtr[] phiconLarge,
	        IntPtr[] phiconSmall,
	        uint nIcons);
		
		public static Icon ExtractIconFromFile(string fileName, int iconIndex)
		{
			try
			{
				// hInst 0 is passed as the calling instance. A failed lookup returns a zero
				// handle, and the resulting exception from Icon.FromHandle is turned into null.
				IntPtr iconPtr = ExtractIcon(0, fileName, iconIndex);
				return Icon.FromHandle(iconPtr);
			}
			catch (Exception) { return null; }
		}
		
		public static Icon ExtractIconFromFile(string iconPath)
		{
			// Separate out the filename from the icon index (if available).
			// Extract the Icon from the file.
			
			string fileName = iconPath;
			int iconIndex = 0;
			
			if(iconPath.Contains(","))
			{
				// Splits at the last comma so commas earlier in the path survive: "shell32.dll,3"
				// gives file "shell32.dll" and index 3.
				fileName = iconPath.Substring(0, iconPath.LastIndexOf(','));
				// This conversion runs outside the try in the other overload, so a non-numeric
				// index throws FormatException here.
				iconIndex = Convert.ToInt32(iconPath.Substring(iconPath.LastIndexOf(',') + 1));
			}
			
			return ExtractIconFromFile(fileName, iconIndex);
		}
	}
}
