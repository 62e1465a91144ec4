/*
 * Exercises VSBackup only through its events: each test writes random source files into its own
 * temporary folder, starts copies, polls until the completion or error records reach the expected
 * count, and then checks results and file contents. The handlers that Backup() attaches fill
 * _completed, _errors, _progress and _lastResult, and they lock or use Interlocked because the
 * test thread reads this state while copies report through events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using VSBackup;
using Xunit;

namespace Tests
{
	public class VSBackupTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so every test gets a fresh folder and empty
		/// records. Dispose removes the folder recursively.
		/// </summary>
		readonly string _folder = Path.Combine(Path.GetTempPath(), "vsbackup" + Guid.NewGuid().ToString("N"));
		readonly List<string> _completed = new List<string>();
		readonly List<string> _errors = new List<string>();
		int _progress;
		CopyResult _lastResult;

		public VSBackupTests()
		{
			Directory.CreateDirectory(Path.Combine(_folder, "to"));
		}

		public void Dispose()
		{
			Directory.Delete(_folder, true);
		}

		string Source(string name, int size)
		{
			string path = Path.Combine(_folder, name);
			byte[] bytes = new byte[size];
			// Seeding with the size makes the content repeatable, so the same size always gives
			// the same bytes.
			new Random(size).NextBytes(bytes);
			File.WriteAllBytes(path, bytes);
			return path;
		}

		string Target(string name)
		{
			return Path.Combine(_folder, "to", name);
		}

		/// <summary>
		/// Every VSBackup this builds writes into the same records, so the error test's three
		/// instances all add to one _errors list.
		/// </summary>
		VSBackup.VSBackup Backup()
		{
			VSBackup.VSBackup backup = new VSBackup.VSBackup();
			backup.OnCopyProgress += delegate { Interlocked.Increment(ref _progress); };
			backup.OnCopyComplete += delegate(string source, string destination, CopyResult result)
			{
				// Only the most recent result is kept, so checks on _lastResult see whichever copy
				// completed last.
				lock (_completed) { _completed.Add(destination); _lastResult = result; }
			};
			backup.OnCopyError += delegate(string source, string destination, CopyError error, string message)
			{
				lock (_errors) _errors.Add(message);
			};
			return backup;
		}

		/// <summary>
		/// Gives up silently after 30 seconds, polling every 50 ms; the assertions that follow
		/// report the timeout.
		/// </summary>
		void WaitFor(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!done() && DateTime.Now < end)
				Thread.Sleep(50);
		}

		[Fact]
		public void CopiesSeveralFilesWithProgressAndCompletion()
		{
			string[] sources = { Source("a.bin", 3 * 1024 * 1024), Source("b.txt", 100), Source("c.dat", 70000) };
			string[] targets = { Target("a.bin"), Target("b.txt"), Target("c.dat") };
			Backup().CopyFiles(sources, targets);
			WaitFor(() => { lock (_completed) return _completed.Count == 3; });

			Assert.Equal(3, _completed.Count);
			Assert.Equal(CopyResult.Success, _lastResult);
			Assert.True(_progress > 0);
			for (int i = 0; i < 3; i++)
				Assert.Equal(File.ReadAllBytes(sources[i]), File.ReadAllBytes(targets[i]));
			Assert.Empty(_errors);
		}

		[Fact]
		public void CancelStopsAndLeavesNoPartialFile()
		{
			string source = Source("big.bin", 16 * 1024 * 1024);
			VSBackup.VSBackup backup = Backup();
			// The progress handler signals copying and then holds the copier for up to 5 s. This
			// keeps a 16 MiB copy in mid-transfer while the test cancels it.
			ManualResetEvent copying = new ManualResetEvent(false), cancelled = new ManualResetEvent(false);
			backup.OnCopyProgress += delegate
			{
				copying.Set();
				cancelled.WaitOne(5000);
			};
			backup.CopyFile(source, Target("big.bin"));
			Assert.True(copying.WaitOne(10000));
			// Cancel is requested before cancelled releases the blocked handler, so the copier
			// sees the request when it continues.
			backup.CancelCopy();
			cancelled.Set();
			WaitFor(() => { lock (_completed) return _completed.Count == 1; });

			Assert.Equal(CopyResult.Cancelled, _lastResult);
			Assert.False(File.Exists(Target("big.bin")));
		}

		[Fact]
		public void ErrorOnOneFileIsReportedThroughTheErrorEvent()
		{
			string source = Source("taken.txt", 10);
			File.WriteAllText(Target("taken.txt"), "already here");
			// These two errors are asserted without WaitFor, so they must be reported before the
			// calls return: the existing destination first, then the missing source.
			Backup().CopyFiles(new[] { source }, new[] { Target("taken.txt") });
			Backup().CopyFile(Path.Combine(_folder, "missing.txt"), Target("missing.txt"));

			Assert.Equal(2, _errors.Count);
			Assert.Contains("already exists", _errors[0]);
			Assert.Contains("not found", _errors[1]);
			Assert.Equal("already here", File.ReadAllText(Target("taken.txt")));

			// A copy that fails in the copier itself (the destination is a folder) is an error, not a completed copy.
			Directory.CreateDirectory(Target("folder"));
			Backup().CopyFile(source, Target("folder"));
			// This error comes from the copier itself, so the test waits for it.
			WaitFor(() => { lock (_errors) return _errors.Count == 3; });
			Assert.Equal(3, _errors.Count);
			Assert.Empty(_completed);
		}
	}
}
