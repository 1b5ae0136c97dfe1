using System.IO;
using System.Text;

namespace SybeNixSetupHelperLibrary.Helper
{
	/// <summary>
	/// A Windows shortcut (.lnk) to a local file, written in the Shell Link binary format: header,
	/// link info holding the target path, and the arguments as Unicode string data.
	/// </summary>
	public class ShellLink
	{
		private const int LinkInfoHeaderSize = 0x1C;
		private const int VolumeIdSize = 0x11;

		public string Target { get; set; }

		public string Arguments { get; set; }

		public void Save(string filePath)
		{
			using (var writer = new BinaryWriter(File.Create(filePath)))
			{
				var hasArguments = !string.IsNullOrEmpty(Arguments);

				// Header: size, CLSID 00021401-0000-0000-C000-000000000046, flags HasLinkInfo and
				// IsUnicode (and HasArguments), then attributes, times, size, icon, show normal.
				writer.Write(0x4C);
				writer.Write(new byte[] { 0x01, 0x14, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46 });
				writer.Write(0x02 | 0x80 | (hasArguments ? 0x20 : 0));
				writer.Write(0x20);
				writer.Write(new byte[24]);
				writer.Write(0);
				writer.Write(0);
				writer.Write(1);
				writer.Write(new byte[12]);

				// Link info: a fixed volume without label, then the local base path and an empty
				// common path suffix, both ANSI and zero-terminated.
				var basePath = Encoding.Default.GetBytes(Target ?? string.Empty);
				var localBasePathOffset = LinkInfoHeaderSize + VolumeIdSize;
				writer.Write(localBasePathOffset + basePath.Length + 2);
				writer.Write(LinkInfoHeaderSize);
				writer.Write(1);
				writer.Write(LinkInfoHeaderSize);
				writer.Write(localBasePathOffset);
				writer.Write(0);
				writer.Write(localBasePathOffset + basePath.Length + 1);
				writer.Write(VolumeIdSize);
				writer.Write(3);
				writer.Write(0);
				writer.Write(0x10);
				writer.Write((byte)0);
				writer.Write(basePath);
				writer.Write((byte)0);
				writer.Write((byte)0);

				if (hasArguments)
				{
					writer.Write((short)Arguments.Length);
					writer.Write(Encoding.Unicode.GetBytes(Arguments));
				}

				writer.Write(0);
			}
		}
	}
}
