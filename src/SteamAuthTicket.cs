/*
 * Holds a ticket string and returns it unchanged from ToString.
 */
namespace Launcher {
	public class SteamAuthTicket
	{
		private string data_;
		public SteamAuthTicket(string data) => data_ = data;
		public override string ToString() => data_;
	}
}
