using System.Runtime.Serialization;

namespace Launcher {
	/// <summary>
	/// The data the game is started with: the Steam ticket and the Pollux user ID, as UTF-8 JSON.
	/// </summary>
	[DataContract]
	public class GameStartupData
	{
		[DataMember(Name="SteamAuthTicket")]
		public string steamAuthTicket_;
		[DataMember(Name="UserID")]
		public string polluxUserID_;

		public GameStartupData(SteamAuthTicket steamAuthTicket, PolluxUserID polluxUserID)
		{
			steamAuthTicket_ = steamAuthTicket.ToString();
			polluxUserID_ = polluxUserID.ToString();
		}

		public byte[] GetBytes() => JsonSupport<GameStartupData>.Encode(this);
	}
}
