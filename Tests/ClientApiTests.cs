/*
 * Exercises the ClientAPI sign-in and protect-list calls against the server process that
 * StandInServer starts. The results are checked through ProtectListsService and RightClickProtect
 * rather than through the API itself.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using CalnoNo;
using CalnoNo.ValsafenClasses;
using NordaRix;
using ValsafenClientApi;
using Xunit;

namespace Tests
{
	public class ClientApiTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test calls EnsureStarted; only the
		/// first call starts the server.
		/// </summary>
		public ClientApiTests()
		{
			StandInServer.EnsureStarted();
		}

		[Fact]
		public void SignInIsRefusedForAWrongPasswordAndAnExpiredAccount()
		{
			Assert.False(ClientAPI.Initialize("demo", "wrong"));
			Assert.Throws<ValsafenApiException>(() => ClientAPI.Login("demo", "wrong"));

			string notice = null;
			// The expired account's notice comes in a message box that AnswerOk answers, handing
			// the box's text to the lambda. If no box appears, notice stays null.
			UiHelper.AnswerOk(text => notice = text);
			Assert.False(ClientAPI.Initialize("expired", "expired123"));
			Assert.Contains("expired", notice);
		}

		[Fact]
		public void ProtectThenUnprotectChangesTheStoredLists()
		{
			Assert.True(ClientAPI.Initialize("demo", "demo123"));
			Assert.Equal("demo", Config.LastLogin);
			ClientAPI api = ClientAPI.Login("demo", "demo123");
			api.ProtectFolders(new StringCollection { "/data/photos" });
			api.ProtectFiles(new StringCollection { "/data/notes.txt" });
			Assert.True(ProtectListsService.GetProtectList("demo", true, false).Contains("/data/photos"));
			Assert.Contains("/data/notes.txt", new RightClickProtect().GetProtectedFilesList());

			api.UnProtectFile(new StringCollection { "/data/notes.txt" });
			api.UnProtectFolder(new StringCollection { "/data/photos" });
			Assert.False(ProtectListsService.GetProtectList("demo", true, false).Contains("/data/photos"));
			Assert.DoesNotContain("/data/notes.txt", new RightClickProtect().GetProtectedFilesList());
			// Once both entries are removed the protected-file list is empty, and
			// GetProtectedFiles is expected to throw rather than return an empty list.
			Assert.Throws<ValsafenApiException>(() => api.GetProtectedFiles());
		}
	}
}
