using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.GZip;
using Pelrimex.Common;
using Pelrimex.Common.VFS;
using Xunit;

namespace Pelrimex.Tests
{
	public class EngineTests
	{
		[Fact]
		public void GZipFilterWritesGzFileThatReadsBack()
		{
			string dir = Path.Combine(Path.GetTempPath(), "gzipfilter-test");
			if (Directory.Exists(dir)) Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			byte[] data = Enumerable.Range(0, 5000).Select(i => (byte)(i % 7)).ToArray();

			GZipFilter root = new GZipFilter(new LocalFSNode(dir, BackupOption.Compress), true);
			using (Stream s = root.CreateChild("a.txt", NodeType.File).Open(FileAccess.Write))
				s.Write(data, 0, data.Length);

			Assert.True(File.Exists(Path.Combine(dir, "a.txt.gz")));
			MemoryStream plain = new MemoryStream();
			using (Stream gz = new GZipInputStream(File.OpenRead(Path.Combine(dir, "a.txt.gz"))))
				gz.CopyTo(plain);
			Assert.Equal(data, plain.ToArray());

			AccessNode child = new GZipFilter(new LocalFSNode(dir, BackupOption.Compress), true).Children.Single();
			Assert.Equal("a.txt", child.Name);
			MemoryStream back = new MemoryStream();
			using (Stream s = child.Open(FileAccess.Read))
				s.CopyTo(back);
			Assert.Equal(data, back.ToArray());
		}
	}
}
