using System;
using System.IO;
using AceDllWrapped;
using AceWrapper;
using Xunit;

namespace Tests
{
	/// <summary>
	/// No ACE archive can be made here (no ACE compressor is served), so extraction is followed
	/// through the code on a file that is not an archive.
	/// </summary>
	public class AceTests
	{
		[Fact]
		public void ExtractionGoesThroughTheDllAndAddingIsNotSupported()
		{
			string folder = Path.Combine(Path.GetTempPath(), "ace" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string notAnArchive = Path.Combine(folder, "plain.ace");
			File.WriteAllText(notAnArchive, "not an ACE archive");

			AceWrap ace = new AceWrap();
			Assert.True(ace.CallAceInitDll(folder));
			Assert.False(ace.CallAceExtract(notAnArchive, Path.Combine(folder, "out"), 0));
			Assert.False(ace.CallAceAdd(notAnArchive, Path.Combine(folder, "plain.txt"), "", 0, false));
			Assert.False(Directory.Exists(Path.Combine(folder, "out")) && Directory.GetFiles(Path.Combine(folder, "out")).Length > 0);

			UncompressAceProcess unpack = new UncompressAceProcess(notAnArchive, Path.Combine(folder, "out"));
			unpack.Start();
			Assert.Equal(UncompressState.ErrorComplete, unpack.State);

			// Packing onto an existing archive fails here, so the old archive must stay as it was.
			string archive = Path.Combine(folder, "kept.ace");
			File.WriteAllText(archive, "an older archive");
			Assert.Throws<IOException>(() => new CompressProcess(notAnArchive, archive).Start());
			Assert.Equal("an older archive", File.ReadAllText(archive));
			Directory.Delete(folder, true);
		}
	}
}
