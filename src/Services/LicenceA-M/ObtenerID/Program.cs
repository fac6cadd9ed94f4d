/*
 * Prints or saves the serial number of the current drive's volume as a decimal string. With no
 * arguments it writes "ID:" plus the serial to the console, with one argument it writes only the
 * serial to that file, and with more it prints usage text.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace ObtenerID
{
	class Program
	{
		[DllImport("kernel32.dll")]
			private static extern long GetVolumeInformation(string PathName,StringBuilder VolumeNameBuffer, uint VolumeNameSize,out uint VolumeSerialNumber,out uint MaximumComponentLength,out uint FileSystemFlags,StringBuilder FileSystemNameBuffer, uint FileSystemNameSize);

		private static void Main(string[] args)
		{
			if(args==null)
				System.Console.WriteLine("ID:" + GetVolumeSerial());
			else if(args.Length == 0)
				System.Console.WriteLine("ID:" + GetVolumeSerial());
			else if(args.Length == 1)
			{
				string Archivo = args[0];
				
				// StreamWriter creates or overwrites the file; Close flushes the line to disk.
				StreamWriter Escritor = new StreamWriter(Archivo);
				Escritor.WriteLine(GetVolumeSerial());
				Escritor.Close();
			}
			else
			{
				System.Console.WriteLine("Obtiene el numero de serie del volúmen o unidad actual.");
				System.Console.WriteLine("");
				System.Console.WriteLine("ObtenerId [archivo]");
				System.Console.WriteLine("");
				System.Console.WriteLine("      [archivo]       Especifica el nombre del archivo donde se guardará el número de serie.");
				System.Console.WriteLine("");
			}
		}
		
		public static string GetVolumeSerial()
    	{
        	// GetVolumeInformation API retrive disk serial number
        	uint serNum;
        	uint maxCompLen;
        	StringBuilder VolLabel = new StringBuilder(256); // Label
        	uint VolFlags;
        	StringBuilder FSName = new StringBuilder(256); // File System Name
			
        	// A null path selects the root of the current directory's volume. Only serNum is used
        	// afterwards.
        	GetVolumeInformation(null, VolLabel, (uint)VolLabel.Capacity, out serNum, out maxCompLen, out VolFlags,  FSName, (uint)FSName.Capacity);
			
			// The unsigned serial becomes a decimal string, so 0x1A2B3C4D gives "439041101".
			return Convert.ToString(serNum);
    	}
	}
}
