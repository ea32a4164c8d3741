/*
 * Decode and Encode wrap DataContractJsonSerializer around UTF-8 bytes. The four load and save
 * methods move those bytes through Steam remote storage or the local disk by way of LauncherDll.
 * Each loader first asks for the file size, allocates a buffer of exactly that many bytes, reads
 * into it, then decodes it.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Launcher {
	/// <summary>
	/// Reads and writes T as UTF-8 JSON; every failure gives null or false.
	/// </summary>
	public static class JsonSupport<T> where T : class
	{
		public static T Decode(string json)
		{
			try
			{
				// A null json makes GetBytes throw, which the catch turns into null.
				using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
					return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static byte[] Encode(T value)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				new DataContractJsonSerializer(typeof(T)).WriteObject(stream, value);
				return stream.ToArray();
			}
		}

		public static T LoadFromRemoteStorage(string fileName)
		{
			int size = LauncherDll.SteamAPI_RemoteStorageGetFileSize(fileName);
			// A size of zero or less returns null without any read.
			if (size <= 0) return null;
			byte[] buffer = new byte[size];
			// The read result is tested with IsSucceeded, not as a bool.
			if (!LauncherDll.IsSucceeded(LauncherDll.SteamAPI_RemoteStorageFileRead(fileName, ref buffer))) return null;
			return Decode(Encoding.UTF8.GetString(buffer));
		}

		public static bool SaveToRemoteStorage(string fileName, T value)
			=> LauncherDll.IsSucceeded(LauncherDll.SteamAPI_RemoteStorageFileWrite(fileName, Encode(value)));

		public static T LoadFromLocalDisk(string fileName)
		{
			uint size = LauncherDll.SteamAPI_GetFileSize(fileName);
			// The local size is unsigned, so zero is the only value rejected here.
			if (size == 0) return null;
			byte[] buffer = new byte[size];
			if (!LauncherDll.SteamAPI_ReadFile(fileName, ref buffer)) return null;
			return Decode(Encoding.UTF8.GetString(buffer));
		}

		public static bool SaveToLocalDisk(string fileName, T value)
			=> LauncherDll.SteamAPI_WriteFile(fileName, Encode(value));
	}
}
