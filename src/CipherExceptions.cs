/*
 * Empty exception types that tell apart a bad text key, file size, hash or encrypted file format.
 */
using System;

namespace Launcher {
	public class InvalidTextKeyException : Exception {}
	public class InvalidFileSizeException : Exception {}
	public class InvalidHashException : Exception {}
	public class InvalidEncryptedFileFormatException : Exception {}
}
