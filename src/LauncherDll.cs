/*
 * Wraps the exports of the native LauncherDll.dll in static C# helpers that turn its integer
 * result codes into bools, strings, byte arrays and structs. Most wrappers hand the raw code to
 * the native HW_IsSucceeded or compare it with HW_FALSE, so the native side decides what a code
 * means; a few test for a negative value or for HW_SUCCESS directly. Text comes back through
 * fixed-capacity StringBuilder or byte buffers that each wrapper allocates itself. The encode,
 * decode and signing helpers first size their output arrays from native queries, then let the
 * native call fill them. The Steam region forwards to native Steam helpers and returns the raw
 * code where callers need more than a bool.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Json;

namespace Launcher
{
	/// <summary>
	/// Every member is static, so the class is used through its type name and never needs an
	/// instance.
	/// </summary>
	public class LauncherDll
    {
        ////////////
        // Result //
        public const int HW_TRUE = 1;
        public const int HW_FALSE = 0;
        public const int HW_SUCCESS = 0;
        public const int HW_FAILED = -1;
        public const int HW_INVALIDARG = -2;
        public const int HW_INVALIDCALL = -3;
        public const int HW_NOT_FOUND = -4;
        public const int HW_BAD_ALLOC = -5;
        /// <summary>
        /// Codes from -1000 to -1006 describe file and cipher failures. ThrowCipherError maps four
        /// of them to dedicated exception types.
        /// </summary>
        public const int HW_CAN_NOT_OPEN_FILE = -1000;
        public const int HW_CAN_NOT_WRITE_TO_FILE = -1001;
        public const int HW_CAN_NOT_READ_FROM_FILE = -1002;
        public const int HW_INVALID_ENCRYPTED_FILE_FORMAT = -1003;
        public const int HW_INVALID_HASH_FILE = -1004;
        public const int HW_INVALID_FILE_SIZE = -1005;
        public const int HW_INVALID_TEXT_KEY = -1006;

        ////////////
        // RString //
        public const int HW_RSTRING_GAME_RESTAPI_METHOD = 1000;
        public const int HW_RSTRING_GAME_RESTAPI_URL = 1001;
        public const int HW_RSTRING_GAME_RESTAPI_HEADER_ACCEPT = 1011;
        public const int HW_RSTRING_GAME_RESTAPI_HEADER_NAME1 = 1012;
        public const int HW_RSTRING_GAME_RESTAPI_HEADER_FORMAT1 = 1013;
        public const int HW_RSTRING_GAME_RESTAPI_HEADER_NAME2 = 1014;
        public const int HW_RSTRING_GAME_RESTAPI_FUNC_CORESAVEDATACREATE_CS = 1100;
        public const int HW_RSTRING_GAME_RESTAPI_FUNC_CORESAVEDATARESTART_CS = 1101;
        public const int HW_RSTRING_GAME_RESTAPI_FUNC_USEREXISTENCE_CS = 1102;
        public const int HW_RSTRING_SSL_ISSUER_POLLUXQA = 5000;
        public const int HW_RSTRING_SSL_ISSUER_POLLUXCI = 5001;
        public const int HW_RSTRING_SSL_SUBJECT_ = 5100;
        public const int HW_RSTRING_BLOWFISH_KEY = 11000;
        public const int HW_RSTRING_TEXT_KEY = 11001;

        /// <summary>
        /// These lengths are the SizeConst of the two inline byte arrays in HW_SystemInformation,
        /// so each must equal the size the native struct uses.
        /// </summary>
        public const int HW_LENGTH_BUILD_MODE = 32;
        public const int HW_LENGTH_CORPORATE_NAME = 128;

		/// <summary>
		/// Fields are laid out in declaration order: four 4-byte uints, then 32 and 128 inline
		/// bytes, so Marshal.SizeOf gives 16 + 32 + 128 = 176 bytes. Reordering or resizing fields
		/// breaks the match with the native layout. The byte arrays are returned raw and are not
		/// decoded here.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		public struct HW_SystemInformation
		{
			[MarshalAs(UnmanagedType.U4)]
			public uint versionMajor;
			[MarshalAs(UnmanagedType.U4)]
			public uint versionMinor;
			[MarshalAs(UnmanagedType.U4)]
			public uint versionTitleUpdate;
			[MarshalAs(UnmanagedType.U4)]
			public uint versionRevision;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = HW_LENGTH_BUILD_MODE)]
			public byte[] buildMode;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = HW_LENGTH_CORPORATE_NAME)]
			public byte[] corporateName;
		}

		/// <summary>
		/// HW_Allocate writes the new pointer back through the ref argument. HW_Deallocate takes
		/// that pointer back when the caller is done with it.
		/// </summary>
		[DllImport("LauncherDll.dll")] public static extern int HW_GetSystemInformation(System.IntPtr buffer, uint size);
		[DllImport("LauncherDll.dll")] public static extern int HW_Allocate(ref System.IntPtr buffer, uint size);
		[DllImport("LauncherDll.dll")] public static extern int HW_Deallocate(System.IntPtr pointer);
		[DllImport("LauncherDll.dll")] public static extern int HW_CreateProcess(string filepath, System.IntPtr data, uint size);
		[DllImport("LauncherDll.dll")] public static extern int HW_IsSucceeded(int value);
		[DllImport("LauncherDll.dll")] public static extern int HW_IsFailed(int value);

		[DllImport("LauncherDll.dll")] public static extern uint HW_GetLengthOfRString(uint label);
		[DllImport("LauncherDll.dll")] public static extern int HW_LoadString(uint label, StringBuilder buffer, uint size);

		[DllImport("LauncherDll.dll")] public static extern uint HW_GetSignatureSize();
		/// <summary>
		/// The bool return uses the default P/Invoke marshalling as a 4-byte BOOL and is used
		/// directly, without IsSucceeded.
		/// </summary>
		[DllImport("LauncherDll.dll")] public static extern bool HW_SignSignature(byte[] dataOut, uint dataSizeOutBytes, byte[] dataIn, uint dataSizeInBytes);
		[DllImport("LauncherDll.dll")] public static extern int HW_Encode(byte[] dataOut, byte[] dataIn, uint dataSizeInBytes);
        [DllImport("LauncherDll.dll")] public static extern uint HW_GetEncodeDataSize(uint dataSize);
		/// <summary>
		/// The data is decoded inside dataInOut itself. The two ref outputs give the length of the
		/// result and where it starts inside the same array.
		/// </summary>
		[DllImport("LauncherDll.dll")] public static extern int HW_Decode(byte[] dataInOut, uint dataSizeInBytes, ref uint dataSizeOutBytes, ref uint dataOutOffset, bool checkTextKey);

        [DllImport("LauncherDll.dll")] public static extern int HW_RemoveFile(string filePath);
		[DllImport("LauncherDll.dll")] public static extern int HW_RemoveDirectory(string directoryPath, int onlyChildren);
		/// <summary>
		/// bufferSizeInBytes is passed by reference, so any value the native call writes back is
		/// visible to the caller.
		/// </summary>
		[DllImport("LauncherDll.dll")] public static extern int HW_Unzip(byte[] buffer, ref uint bufferSizeInBytes, byte[] data, uint dataSizeInBytes);
		
        [DllImport("LauncherDll.dll")] public static extern bool HW_IsStaging();
        [DllImport("LauncherDll.dll")] public static extern bool HW_CheckCert(string subject, string issuer);
        
        [DllImport("LauncherDll.dll")] public static extern int HW_ResetIllegalValue();
        [DllImport("LauncherDll.dll")] public static extern int HW_GetIllegalValue();

        /// <summary>
        /// The uint return is compared only with HW_FALSE by EnumDisplayMode. The display modes
        /// arrive as JSON text in the buffer.
        /// </summary>
        [DllImport("LauncherDll.dll")] public static extern uint HW_EnumDisplayMode(uint adapterNo, string displayFormat, StringBuilder buffer, uint size);
		[DllImport("LauncherDll.dll")] public static extern int HW_CheckDisplayMode(uint adapterNo, string displayFormat, uint width, uint height, uint hz);

		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_IsSteamRunning();
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_RestartAppIfNecessary(uint id);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_Init();
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_IsLoggedOn();
		[DllImport("LauncherDll.dll")] public static extern void HW_SteamAPI_Shutdown();
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_GetPersonaName(byte[] buffer, int size);
		[DllImport("LauncherDll.dll")] public static extern ulong HW_SteamAPI_GetSteamIDConvertToUint64();
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_GetUserDataFolder(StringBuilder buffer, int size);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_CatUserFilePath(StringBuilder buffer, int size, string fileName);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_WriteFile(string fileName, byte[] buffer, uint size);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_IsFileExist(string fileName);
		[DllImport("LauncherDll.dll")] public static extern uint HW_SteamAPI_GetFileSize(string fileName);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_ReadFile(string fileName, byte[] buffer, uint size);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_HTTPRequest(string url, int method, string contentType, byte[] bodyData, uint bodySize);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_GetCurrentGameLanguage(StringBuilder buffer, uint bodySize);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_GetAvailableGameLanguages(StringBuilder buffer, uint bodySize);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_RemoteStorageFileExist(string fileName);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_RemoteStorageGetFileSize(string fileName);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_RemoteStorageFileWrite(string fileName, byte[] data, int size);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_RemoteStorageFileRead(string fileName, byte[] buffer, int size);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_RemoteStorageFileForget(string fileName);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_RemoteStorageFileDelete(string fileName);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_RemoteStorageGetFileCount();
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_RemoteStorageGetFileName(int index, StringBuilder buffer, uint size);
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_RemoteStorageIsCloudEnabledForAccount();
		[DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_RemoteStorageIsCloudEnabledForApp();
        [DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_RemoteStorageSetCloudEnabledForApp(int enable);
        [DllImport("LauncherDll.dll")] public static extern int HW_SteamAPI_GetSteamAuthTicket(StringBuilder authTicket, uint size);

		/// <summary>
		/// Allocates an unmanaged block the size of the struct and lets the native call fill it.
		/// The block is marshalled back only when the call succeeds.
		/// </summary>
		public static LauncherDll.HW_SystemInformation GetSystemInformation()
        {
			LauncherDll.HW_SystemInformation systemInformation = new LauncherDll.HW_SystemInformation();

			IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(systemInformation));

			try
			{
				// When the call fails, the default struct is returned: all four versions are zero
				// and both byte arrays are null.
				if (LauncherDll.IsSucceeded(LauncherDll.HW_GetSystemInformation(pointer, (uint)Marshal.SizeOf(systemInformation))))
				{
					systemInformation = (LauncherDll.HW_SystemInformation)Marshal.PtrToStructure(pointer, typeof(LauncherDll.HW_SystemInformation));
				}
			}
			finally
			{
				// Freeing in finally releases the block even if PtrToStructure throws.
				Marshal.FreeHGlobal(pointer);
			}

			return systemInformation;
		}

		public static bool Allocate(ref IntPtr buffer, uint size)
		{
			return LauncherDll.IsSucceeded(LauncherDll.HW_Allocate(ref buffer, size));
		}

		public static bool Deallocate(IntPtr pointer)
		{
			return LauncherDll.IsSucceeded(LauncherDll.HW_Deallocate(pointer));
		}

		public static bool CreateProcess(string filepath, IntPtr data, uint size)
		{
			return LauncherDll.IsSucceeded(LauncherDll.HW_CreateProcess(filepath, data, size));
		}

		/// <summary>
		/// Copies the managed bytes into an unmanaged block, because the native call takes a
		/// pointer plus a size rather than an array. The block is freed after CreateProcess
		/// returns.
		/// </summary>
		public static bool CreateProcessWithBlowfish(string filepath, byte[] source)
		{
			uint size = (uint)source.Length;
			IntPtr pointer = Marshal.AllocHGlobal(source.Length);
			Marshal.Copy(source, 0, pointer, source.Length);

			bool success = LauncherDll.CreateProcess(filepath, pointer, size);

			Marshal.FreeHGlobal(pointer);

			return success;
		}

		/// <summary>
		/// Which codes count as success is decided by the native HW_IsSucceeded, not by the sign of
		/// the value. Any nonzero answer maps to true.
		/// </summary>
		public static bool IsSucceeded(int value)
		{
            return LauncherDll.HW_IsSucceeded(value) != LauncherDll.HW_FALSE;
		}

		public static bool IsFailed(int value)
		{
            return LauncherDll.HW_IsFailed(value) != LauncherDll.HW_FALSE;
		}

		public static uint GetLengthOfRString(uint label)
        {
			return LauncherDll.HW_GetLengthOfRString(label);
		}

		/// <summary>
		/// capacity sets the StringBuilder size that is passed as the buffer size. On failure an
		/// empty string is returned, so callers cannot tell a failed load from an empty resource.
		/// </summary>
		public static string LoadStringA(int capacity, uint label)
		{
			StringBuilder buffer = new StringBuilder(capacity);
			return LauncherDll.IsSucceeded(LauncherDll.HW_LoadString(label, buffer, (uint)buffer.Capacity)) ? buffer.ToString() : "";
		}

		/// <summary>
		/// With the Conditional attribute, calls to this method are dropped at compile time unless
		/// FILE_FUZZ is defined. Success codes return without throwing; any other code not listed
		/// below throws a plain Exception.
		/// </summary>
		[Conditional("FILE_FUZZ")]
        private static void ThrowCipherError(int code)
        {
            if (LauncherDll.IsSucceeded(code))
                return;

            switch (code)
            {
                case LauncherDll.HW_INVALID_TEXT_KEY:
                    throw new InvalidTextKeyException();
                case LauncherDll.HW_INVALID_FILE_SIZE:
                    throw new InvalidFileSizeException();
                case LauncherDll.HW_INVALID_HASH_FILE:
                    throw new InvalidHashException();
                case LauncherDll.HW_INVALID_ENCRYPTED_FILE_FORMAT:
                    throw new InvalidEncryptedFileFormatException();
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Returns a buffer of signature size plus input length, or null when signing fails. For
        /// example, a 64-byte signature and 100 input bytes give a 164-byte array. A null dataIn
        /// throws before any native call.
        /// </summary>
        public static byte[] SignSignature(byte[] dataIn)
        {
            byte[] dataOut = null;

            var size = HW_GetSignatureSize();
			var buffer = new byte[size + dataIn.Length];

			if (LauncherDll.HW_SignSignature(buffer, (uint)buffer.Length, dataIn, (uint)dataIn.Length))
				dataOut = buffer;

			return dataOut;
		}

		public static byte[] Encode(byte[] dataIn)
		{
            // The output array is sized by the native query for this input length, not by
            // dataIn.Length.
            var size = HW_GetEncodeDataSize((uint)dataIn.Length);
			var dataOut = new byte[size];

			if (!LauncherDll.IsSucceeded(LauncherDll.HW_Encode(dataOut, dataIn, (uint)dataIn.Length)))
				dataOut = null;

			return dataOut;
		}

		/// <summary>
		/// Decodes in place, then copies only the decoded span into a new array. dataIn is modified
		/// by the native call, and null is returned on failure.
		/// </summary>
		public static byte[] Decode(byte[] dataIn, bool checkTextKey)
		{
			uint dataOutSize = 0;
			uint dataOutOffset = 0;
			byte[] dataOut;

			if (!LauncherDll.IsSucceeded(LauncherDll.HW_Decode(dataIn, (uint)dataIn.Length, ref dataOutSize, ref dataOutOffset, checkTextKey)))
			{
				dataOut = null;
			}
			else
			{
				dataOut = new byte[dataOutSize];
                // If the native call reports offset 16 and size 100, bytes 16 to 115 of dataIn
                // become the result.
                Array.Copy(dataIn, dataOutOffset, dataOut, 0, dataOutSize);
			}

			return dataOut;
		}

		public static bool RemoveFile(string filePath)
        {
			return LauncherDll.IsSucceeded(LauncherDll.HW_RemoveFile(filePath));
		}

		/// <summary>
		/// The bool is converted to the HW_TRUE/HW_FALSE integers the native export expects.
		/// </summary>
		public static bool RemoveDirectory(string directoryPath, bool onlyChildren)
		{
            return LauncherDll.IsSucceeded(LauncherDll.HW_RemoveDirectory(directoryPath, onlyChildren ? LauncherDll.HW_TRUE : LauncherDll.HW_FALSE));
		}

		public static bool Unzip(byte[] buffer, ref uint bufferSizeInBytes, byte[] data, uint dataSizeInBytes)
		{
			return LauncherDll.IsSucceeded(LauncherDll.HW_Unzip(buffer, ref bufferSizeInBytes, data, dataSizeInBytes));
		}

		public static bool IsStaging()
        {
			return LauncherDll.HW_IsStaging();
		}

		public static bool CheckCert(string subject, string issuer)
        {
			return LauncherDll.HW_CheckCert(subject, issuer);
		}

		/// <summary>
		/// Asks for the modes of adapter 0 in the back-buffer format taken from resources, into a
		/// 5120-character buffer. A zero return exits with buffer untouched. Otherwise the JSON is
		/// deserialized into DisplayModeList, and malformed JSON makes ReadObject throw rather than
		/// return false.
		/// </summary>
		public static bool EnumDisplayMode(ref DisplayModeList buffer)
		{
			StringBuilder builder = new StringBuilder(5120);

			if (LauncherDll.HW_EnumDisplayMode(0U, global::Launcher.Properties.Resources.kBackbufferFormat, builder, (uint)builder.Capacity) == LauncherDll.HW_FALSE)
				return false;

			Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(builder.ToString()));
			DataContractJsonSerializer contractJsonSerializer = new DataContractJsonSerializer(typeof(DisplayModeList));
			buffer = (DisplayModeList)contractJsonSerializer.ReadObject(stream);

			return true;
		}

		public static bool CheckDisplayMode(uint width, uint height, uint hz)
		{
			// Uses the same adapter 0 and resource format as EnumDisplayMode, so it checks a mode
			// against the same set that method lists.
			return LauncherDll.IsSucceeded(LauncherDll.HW_CheckDisplayMode(0U, global::Launcher.Properties.Resources.kBackbufferFormat, width, height, hz));
		}

		#region steam
        /// <summary>
        /// These native calls return a flag rather than a result code, so any nonzero value means
        /// true.
        /// </summary>
        public static bool SteamAPI_IsSteamRunning()
        {
            return LauncherDll.HW_SteamAPI_IsSteamRunning() != LauncherDll.HW_FALSE;
        }
        
        public static bool SteamAPI_RestartAppIfNecessary(uint id)
        {
            return LauncherDll.IsSucceeded(LauncherDll.HW_SteamAPI_RestartAppIfNecessary(id));
        }
                
        public static bool SteamAPI_Init()
        {
            return LauncherDll.IsSucceeded(LauncherDll.HW_SteamAPI_Init());
        }
                
        public static bool SteamAPI_IsLoggedOn()
        {
            return LauncherDll.HW_SteamAPI_IsLoggedOn() != LauncherDll.HW_FALSE;
        }
                
        /// <summary>
        /// The native shutdown returns nothing, so this wrapper always reports true.
        /// </summary>
        public static bool SteamAPI_Shutdown()
        {
			LauncherDll.HW_SteamAPI_Shutdown();
			return true;
		}
                
        /// <summary>
        /// Reads the name as raw bytes into a 5120-byte array. A negative return yields an empty
        /// string and false; otherwise the bytes up to the first zero are decoded as UTF-8.
        /// </summary>
        public static bool SteamAPI_GetPersonaName(out string buffer)
        {
            byte[] targetArray = new byte[5120];

            if (LauncherDll.HW_SteamAPI_GetPersonaName(targetArray, targetArray.Length) < 0)
            {
				buffer = "";
				return false;
			} 

            // With no zero byte, the whole array is decoded. For bytes 41 62 00 the length is 2
            // and the name is "Ab".
            int length = Array.IndexOf(targetArray, (byte)0);
            if (length < 0) 
                length = targetArray.Length;

            buffer = Encoding.UTF8.GetString(targetArray, 0, length);
			return true;
		}
                
        public static ulong SteamAPI_GetSteamIDConvertToUint64()
        {
            return LauncherDll.HW_SteamAPI_GetSteamIDConvertToUint64();
        }
                
        public static bool SteamAPI_GetUserDataFolder(out string buffer)
        {
            StringBuilder builder = new StringBuilder(5120);

            // Failure here means a negative return, tested directly instead of through
            // IsSucceeded.
            if (LauncherDll.HW_SteamAPI_GetUserDataFolder(builder, builder.Capacity) < 0)
            {
				buffer = "";
				return false;
			} 

            buffer = builder.ToString();
			return true;
		}
                
        /// <summary>
        /// On failure buffer keeps the value the caller passed in, because it is assigned only
        /// after success.
        /// </summary>
        public static bool SteamAPI_CatUserFilePath(ref string buffer, string fileName)
        {
            StringBuilder builder = new StringBuilder(5120);

            if (!LauncherDll.IsSucceeded(LauncherDll.HW_SteamAPI_CatUserFilePath(builder, builder.Capacity, fileName)))
                return false;

            buffer = builder.ToString();
            return true;
        }
                
        public static bool SteamAPI_WriteFile(string fileName, byte[] buffer)
        {
            return LauncherDll.IsSucceeded(LauncherDll.HW_SteamAPI_WriteFile(fileName, buffer, (uint)buffer.Length));
        }

        public static bool SteamAPI_IsFileExist(string fileName)
        {
            return LauncherDll.HW_SteamAPI_IsFileExist(fileName) != LauncherDll.HW_FALSE;
        }
        
        public static uint SteamAPI_GetFileSize(string fileName)
        {
            return LauncherDll.HW_SteamAPI_GetFileSize(fileName);
        }
        
        /// <summary>
        /// The buffer's current length is the read size, so the caller must allocate it beforehand.
        /// The method never replaces the array, even though it is passed by ref.
        /// </summary>
        public static bool SteamAPI_ReadFile(string fileName, ref byte[] buffer)
        {
            return LauncherDll.IsSucceeded(LauncherDll.HW_SteamAPI_ReadFile(fileName, buffer, (uint)buffer.Length));
        }
                
        public static bool SteamAPI_HTTPRequest(string url, int method, string contentType, byte[] bodyData)
        {
            // bodyData must not be null because its Length is read; an empty array sends a body
            // size of 0.
            return LauncherDll.IsSucceeded(LauncherDll.HW_SteamAPI_HTTPRequest(url, method, contentType, bodyData, (uint)bodyData.Length));
        }
                        
        public static bool SteamAPI_GetCurrentGameLanguage(out string language)
        {
            StringBuilder stringBuilder = new StringBuilder(64);
            int result = LauncherDll.HW_SteamAPI_GetCurrentGameLanguage(stringBuilder, (uint)stringBuilder.Capacity);

            // Only an exact HW_SUCCESS counts as success here, so any other value, positive or
            // negative, returns false with an empty string.
            if (result == LauncherDll.HW_SUCCESS)
            {
                language = stringBuilder.ToString();
                return true;
            }

            language = string.Empty;
            return false;
        }
                
        public static bool SteamAPI_GetAvailableGameLanguages(out string buffer)
        {
            StringBuilder builder = new StringBuilder(5120);

            if (LauncherDll.IsSucceeded(LauncherDll.HW_SteamAPI_GetAvailableGameLanguages(builder, (uint)builder.Capacity)))
            {
                buffer = builder.ToString();
                return true;
            }

            buffer = "";
            return false;
        }
                
        public static bool SteamAPI_RemoteStorageFileExist(string fileName)
        {
            return LauncherDll.HW_SteamAPI_RemoteStorageFileExist(fileName) != LauncherDll.HW_FALSE;
        }
                
        /// <summary>
        /// The remote-storage wrappers below return the native int unchanged, leaving callers to
        /// interpret it.
        /// </summary>
        public static int SteamAPI_RemoteStorageGetFileSize(string fileName)
        {
            return LauncherDll.HW_SteamAPI_RemoteStorageGetFileSize(fileName);
        }

        public static int SteamAPI_RemoteStorageFileWrite(string fileName, byte[] data)
        {
            return LauncherDll.HW_SteamAPI_RemoteStorageFileWrite(fileName, data, data.Length);
        }

        public static int SteamAPI_RemoteStorageFileRead(string fileName, ref byte[] buffer)
        {
            return LauncherDll.HW_SteamAPI_RemoteStorageFileRead(fileName, buffer, buffer.Length);
        }

        public static int SteamAPI_RemoteStorageFileForget(string fileName)
        {
            return LauncherDll.HW_SteamAPI_RemoteStorageFileForget(fileName);
        }

        public static int SteamAPI_RemoteStorageFileDelete(string fileName)
        {
            return LauncherDll.HW_SteamAPI_RemoteStorageFileDelete(fileName);
        }

        public static int SteamAPI_RemoteStorageGetFileCount()
        {
            return LauncherDll.HW_SteamAPI_RemoteStorageGetFileCount();
        }

        /// <summary>
        /// name is updated only when IsSucceeded accepts the result, and the raw code is returned
        /// either way.
        /// </summary>
        public static int SteamAPI_RemoteStorageGetFileName(int index, ref string name)
        {
            StringBuilder builder = new StringBuilder(5120);

            var result = LauncherDll.HW_SteamAPI_RemoteStorageGetFileName(index, builder, (uint)builder.Capacity);
            if (LauncherDll.IsSucceeded(result))
                name = builder.ToString();

            return result;
        }

        public static bool SteamAPI_RemoteStorageIsCloudEnabledForAccount()
        {
            return LauncherDll.HW_SteamAPI_RemoteStorageIsCloudEnabledForAccount() != LauncherDll.HW_FALSE;
        }

        public static bool SteamAPI_RemoteStorageIsCloudEnabledForApp()
        {
            return LauncherDll.HW_SteamAPI_RemoteStorageIsCloudEnabledForApp() != LauncherDll.HW_FALSE;
        }

        /// <summary>
        /// The bool is converted to HW_TRUE or HW_FALSE, and the native result is returned
        /// unchanged.
        /// </summary>
        public static int SteamAPI_RemoteStorageSetCloudEnabledForApp(bool enable)
        {
            return LauncherDll.HW_SteamAPI_RemoteStorageSetCloudEnabledForApp(enable ? LauncherDll.HW_TRUE : LauncherDll.HW_FALSE);
        }

        /// <summary>
        /// ticket is set to an empty string on failure, and the raw result is returned so callers
        /// can inspect the specific code.
        /// </summary>
        public static int SteamAPI_GetSteamAuthTicket(out string ticket)
        {
            StringBuilder returnTicket = new StringBuilder(5120);

            var result = LauncherDll.HW_SteamAPI_GetSteamAuthTicket(returnTicket, (uint)returnTicket.Capacity);
            ticket = LauncherDll.IsSucceeded(result) ? returnTicket.ToString() : "";

            return result;
        }
        #endregion
    }
}
