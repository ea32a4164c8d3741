/*
 * Checks how the launcher finds, creates and starts a Steam user's game account through the local
 * server that Stage starts, which reads the JSON written by Account. Tests seed that file, run
 * Launcher or AccountCtrl.UserExistence, and compare the resulting user ID, status or dialog
 * caption. Serve answers one real HTTP request from an HttpListener, so
 * GameRestAPI.UnzipPolluxJson and PolluxUserInfo.SetUserInfo get a genuine HttpWebResponse, plain
 * or gzip-compressed.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Launcher.Tests
{
	public class AccountTests : Stage
	{
		/// <summary>
		/// Writes a one-entry accounts map keyed by SteamID; the user ID the tests expect is
		/// SteamID, an underscore and n, so n = 3 gives "1234567890_3".
		/// </summary>
		static void Account(string ticket, int n)
			=> File.WriteAllText(Accounts, "{\"" + SteamID + "\": {\"ticket\": \"" + ticket + "\", \"n\": " + n + "}}");

		[Fact]
		public void Play_WithAccount_LaunchesWithServersUserID()
		{
			Account(Ticket, 3);
			using (Launcher launcher = new Launcher())
			{
				PolluxUserID launchedWith = null;
				// The callback reads the private polluxUserID_ field when it runs, so the test
				// sees which ID the launcher would launch with.
				Assert.True(launcher.CheckUserOnGameServer(() => launchedWith = Field<PolluxUserID>(launcher, "polluxUserID_")));
				Assert.Equal(SteamID + "_3", launchedWith.ToString());
			}
		}

		[Fact]
		public void Play_NewSteamID_CreatesAccountAndStartsGameWithStartupData()
		{
			string startup = Path.Combine(Root, "startup.json");
			// The started game writes its startup data to the path in this variable.
			Environment.SetEnvironmentVariable("GAME_STARTUP_FILE", startup);
			// The relative target lands in Root, which Stage made the current directory.
			File.Copy(Path.Combine(Stubs, Properties.Resources.kExeFilePath), Properties.Resources.kExeFilePath);
			using (Launcher launcher = new Launcher())
			{
				launcher.Show();
				// With no account for this SteamID, Play asks in a modal dialog whether to create
				// one, and Yes is clicked.
				WhileModal(() => Find<Button>(launcher, "buttonPlay_").PerformClick(), dialog => Find<Button>(dialog, "buttonYes_").PerformClick());
			}
			// Waits up to 50 × 100 ms for the game to write the file; the extra sleep gives the
			// write time to finish before the read.
			for (int i = 0; i < 50 && !File.Exists(startup); ++i)
				Thread.Sleep(100);
			Thread.Sleep(100);
			// A newly created account gets number 1.
			Assert.Equal("{\"SteamAuthTicket\":\"" + Ticket + "\",\"UserID\":\"" + SteamID + "_1\"}", File.ReadAllText(startup));
		}

		[Fact]
		public void Play_WithoutGameFile_ShowsMessage()
		{
			Account(Ticket, 1);
			using (Launcher launcher = new Launcher())
			{
				launcher.Show();
				// Without the game executable, Play shows a message captioned with the application
				// name.
				Assert.Equal(Properties.Resources.kApplicationName, WhileModal(() => Find<Button>(launcher, "buttonPlay_").PerformClick(), dialog => dialog.Close()));
			}
		}

		[Theory]
		[InlineData(null, AccountCtrl.ResultCoreSaveData.kUnmatchSteamIDxXUID)]
		[InlineData("another-ticket", AccountCtrl.ResultCoreSaveData.kUnmatchXUID)]
		[InlineData("closed port", AccountCtrl.ResultCoreSaveData.kError)]
		public void UserExistence_MapsServerStatus(string storedTicket, AccountCtrl.ResultCoreSaveData expected)
		{
			// "closed port" is only a marker: it points the server port at one nothing listens on,
			// so the request fails with kError. null leaves the accounts file absent, and
			// "another-ticket" stores the SteamID with a different ticket.
			if (storedTicket == "closed port")
				Environment.SetEnvironmentVariable("GAME_SERVER_PORT", FreePort());
			else if (storedTicket != null)
				Account(storedTicket, 1);
			SteamAuthTicket ticket = new SteamAuthTicket(Ticket);
			PolluxUserID userID;
			Assert.Equal(expected, AccountCtrl.UserExistence(ref ticket, out userID));
			// None of the three outcomes yields a usable user ID.
			Assert.False(userID.IsValid());
		}

		[Fact]
		public void UserExistence_Unauthorized_RetriesWithFreshTicket()
		{
			Account(Ticket, 2);
			// Starting from an empty ticket, the ref parameter comes back holding Ticket once the
			// retry succeeds.
			SteamAuthTicket ticket = new SteamAuthTicket("");
			PolluxUserID userID;
			Assert.Equal(AccountCtrl.ResultCoreSaveData.kCorrect, AccountCtrl.UserExistence(ref ticket, out userID));
			Assert.Equal(Ticket, ticket.ToString());
			Assert.Equal(SteamID + "_2", userID.ToString());
		}

		/// <summary>
		/// A response from a one-request server on this machine with the given body.
		/// </summary>
		static HttpWebResponse Serve(byte[] body, bool gzip)
		{
			// Each call gets its own free loopback port.
			string prefix = "http://127.0.0.1:" + FreePort() + "/";
			using (HttpListener listener = new HttpListener())
			{
				listener.Prefixes.Add(prefix);
				listener.Start();
				// The listener starts waiting before the request is sent, and the request is sent
				// asynchronously, so this one thread can both ask and answer.
				IAsyncResult request = listener.BeginGetContext(null, null);
				HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(prefix);
				IAsyncResult answer = webRequest.BeginGetResponse(null, null);
				// Blocks until the request above arrives.
				HttpListenerContext context = listener.EndGetContext(request);
				if (gzip)
				{
					MemoryStream zipped = new MemoryStream();
					// The GZipStream must be disposed before ToArray so the compressed data is
					// complete.
					using (GZipStream stream = new GZipStream(zipped, CompressionMode.Compress))
						stream.Write(body, 0, body.Length);
					body = zipped.ToArray();
				}
				context.Response.ContentLength64 = body.Length;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
				return (HttpWebResponse)webRequest.EndGetResponse(answer);
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void UnzipPolluxJson_ReadsPlainAndGzippedBodies(bool gzip)
		{
			// The same flag tells UnzipPolluxJson whether the body is compressed; both cases give
			// back the original JSON.
			Assert.Equal("{\"UserID\":\"12_3\"}", GameRestAPI.UnzipPolluxJson(Serve(Encoding.UTF8.GetBytes("{\"UserID\":\"12_3\"}"), gzip), gzip));
		}

		/// <summary>
		/// A JSON body gives its UserID; otherwise text after "userid:" and whitespace is taken, as
		/// "45_6"; with neither, the result is false and userID_ stays empty.
		/// </summary>
		[Theory]
		[InlineData("{\"UserID\":\"12_3\"}", true, "12_3")]
		[InlineData("userid:\t45_6 and more", true, "45_6")]
		[InlineData("no id here", false, "")]
		public void SetUserInfo_ReadsJsonElseUserIDText(string body, bool found, string userID)
		{
			PolluxUserInfo userInfo = new PolluxUserInfo();
			Assert.Equal(found, userInfo.SetUserInfo(Serve(Encoding.UTF8.GetBytes(body), false), false));
			Assert.Equal(userID, userInfo.userID_);
		}
	}
}
