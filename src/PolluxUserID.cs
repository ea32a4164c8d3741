/*
 * Wraps a user ID string and fills one from a server response, trying JSON decoding first and a
 * text pattern second.
 */
using System.Text.RegularExpressions;
using System.Net;
namespace Launcher {
	public class PolluxUserID 
	{
		private string data_;
		public PolluxUserID(string data) => data_ = data;
		public bool IsValid() => !string.IsNullOrEmpty(data_);
		public override string ToString() => data_;
	}

	[System.Runtime.Serialization.DataContractAttribute]
	public class PolluxUserInfo {
		[System.Runtime.Serialization.DataMemberAttribute(Name="UserID")]
		public string userID_;
		public PolluxUserInfo() => userID_ = "";
		public bool SetUserInfo(HttpWebResponse response, bool isZipped)
		{
			// Cleared first so that every false return leaves an empty ID.
			userID_ = "";
			string json = GameRestAPI.UnzipPolluxJson(response, isZipped);
			if (null == json) return false;
			PolluxUserInfo userInfo = JsonSupport<PolluxUserInfo>.Decode(json);
			if (null != userInfo)
			{
				userID_ = userInfo.userID_;
				return true;
			}
			else
			{
				// Fallback when decoding fails: for "UserID: 123_456" the index of ':' is 6 and
				// the trimmed remainder is "123_456"; matching ignores case.
				Match m = Regex.Match(json, @"(UserID:)[\t ]*(\d+_\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				if (m.Success)
				{
					int index = m.Value.IndexOf(":");
					userID_ = m.Value.Substring(index + 1).TrimStart();
					return true;
				}
			}
			return false;
		}
	}
}
