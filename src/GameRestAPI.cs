using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;

namespace Launcher {
	/// <summary>
	/// Requests to the game's REST server, built from the strings of LauncherDll.
	/// </summary>
	public static class GameRestAPI
	{
		private static string LoadString(uint label)
			=> LauncherDll.LoadStringA((int)LauncherDll.GetLengthOfRString(label) + 1, label);

		/// <summary>
		/// Sends the function with the ticket and the Steam ID. An error status gives its response
		/// too; no answer at all gives null.
		/// </summary>
		public static HttpWebResponse Request(uint function, SteamAuthTicket steamAuthTicket)
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format(LoadString(LauncherDll.HW_RSTRING_GAME_RESTAPI_URL), LoadString(function)));
				request.Method = LoadString(LauncherDll.HW_RSTRING_GAME_RESTAPI_METHOD);
				request.Accept = LoadString(LauncherDll.HW_RSTRING_GAME_RESTAPI_HEADER_ACCEPT);
				request.Headers.Add(LoadString(LauncherDll.HW_RSTRING_GAME_RESTAPI_HEADER_NAME1), string.Format(LoadString(LauncherDll.HW_RSTRING_GAME_RESTAPI_HEADER_FORMAT1), steamAuthTicket));
				request.Headers.Add(LoadString(LauncherDll.HW_RSTRING_GAME_RESTAPI_HEADER_NAME2), LauncherDll.SteamAPI_GetSteamIDConvertToUint64().ToString());
				request.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip");
				return (HttpWebResponse)request.GetResponse();
			}
			catch (WebException e)
			{
				return e.Response as HttpWebResponse;
			}
		}

		/// <summary>
		/// The body as UTF-8 text, gunzipped first when isZipped; null on failure.
		/// </summary>
		public static string UnzipPolluxJson(HttpWebResponse response, bool isZipped)
		{
			try
			{
				using (Stream body = response.GetResponseStream())
				using (Stream stream = isZipped ? new GZipStream(body, CompressionMode.Decompress) : body)
				using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
					return reader.ReadToEnd();
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
