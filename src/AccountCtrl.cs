/*
 * Checks or prepares the player's save data on the game server and returns the Pollux user ID.
 * Each of the three public calls sends one server function through Call, passing the caller's
 * Steam ticket by ref. If the first answer is unauthorized, Call fetches a new ticket, writes it
 * back into the caller's variable and sends the same function once more. It then maps the final
 * HTTP status to a ResultCoreSaveData value. Only a success status is read for its body, which
 * gives the user ID.
 */
using System;
using System.Net;

namespace Launcher {
	/// <summary>
	/// The account checks on the game server.
	/// </summary>
	public static class AccountCtrl
	{
		/// <summary>
		/// Call returns kError for no answer, an unauthorized answer after the retry and any status
		/// not listed.
		/// </summary>
		public enum ResultCoreSaveData
		{
			kCorrect,
			kUnmatchXUID,
			kUnmatchSteamIDxXUID,
			kError,
		}

		public static ResultCoreSaveData UserExistence(ref SteamAuthTicket steamAuthTicket, out PolluxUserID polluxUserID)
			=> Call(LauncherDll.HW_RSTRING_GAME_RESTAPI_FUNC_USEREXISTENCE_CS, ref steamAuthTicket, out polluxUserID);

		public static ResultCoreSaveData CreateSaveData(ref SteamAuthTicket steamAuthTicket, out PolluxUserID polluxUserID)
			=> Call(LauncherDll.HW_RSTRING_GAME_RESTAPI_FUNC_CORESAVEDATACREATE_CS, ref steamAuthTicket, out polluxUserID);

		public static ResultCoreSaveData RestartSaveData(ref SteamAuthTicket steamAuthTicket, out PolluxUserID polluxUserID)
			=> Call(LauncherDll.HW_RSTRING_GAME_RESTAPI_FUNC_CORESAVEDATARESTART_CS, ref steamAuthTicket, out polluxUserID);

		/// <summary>
		/// An unauthorized answer fetches a fresh ticket, which replaces the caller's, and sends the
		/// call once more.
		/// </summary>
		private static ResultCoreSaveData Call(uint function, ref SteamAuthTicket steamAuthTicket, out PolluxUserID polluxUserID)
		{
			// An out value must be set on every path, so each result other than kCorrect leaves an
			// empty ID.
			polluxUserID = new PolluxUserID("");
			HttpWebResponse response = GameRestAPI.Request(function, steamAuthTicket);
			// There is only one retry: a second unauthorized status falls through to the default
			// case.
			if (response != null && RADAR_CORE_HTTP_STATUS_CODE.RADAR_ERR_UNAUTHORIZED == (RADAR_CORE_HTTP_STATUS_CODE)response.StatusCode)
			{
				// The first response is closed before the new request so its connection is
				// released.
				response.Close();
				string ticket;
				LauncherDll.SteamAPI_GetSteamAuthTicket(out ticket);
				steamAuthTicket = new SteamAuthTicket(ticket);
				response = GameRestAPI.Request(function, steamAuthTicket);
			}
			// Request gives null when no response came at all, for example on a connection
			// failure.
			if (response == null)
				return ResultCoreSaveData.kError;

			using (response)
			{
				switch ((RADAR_CORE_HTTP_STATUS_CODE)response.StatusCode)
				{
				case RADAR_CORE_HTTP_STATUS_CODE.RADAR_SUCCESS:
					PolluxUserInfo userInfo = new PolluxUserInfo();
					// The Content-Encoding is compared without case, so "GZIP" is also unzipped.
					userInfo.SetUserInfo(response, "gzip".Equals(response.ContentEncoding, StringComparison.OrdinalIgnoreCase));
					polluxUserID = new PolluxUserID(userInfo.userID_);
					return ResultCoreSaveData.kCorrect;
				case RADAR_CORE_HTTP_STATUS_CODE.RADAR_ERR_ILLEGAL_XUID:
					return ResultCoreSaveData.kUnmatchXUID;
				case RADAR_CORE_HTTP_STATUS_CODE.RADAR_ERR_NODATA_IN_USERDB:
					return ResultCoreSaveData.kUnmatchSteamIDxXUID;
				default:
					return ResultCoreSaveData.kError;
				}
			}
		}
	}
}
