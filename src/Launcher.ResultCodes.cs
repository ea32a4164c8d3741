/*
 * Declares the launcher's result codes in one sentence's worth of types: a parameterless callback
 * type, exit codes for a file check, and status codes that reuse HTTP numbers for success and
 * common errors, then add custom ranges for manager requests, databases and the main process.
 */
namespace Launcher
{
    public delegate void LaunchApplicationDelegate();

    /// <summary>
    /// Members take implicit values from 0, so Success is 0 and UnknownError is 7; inserting a
    /// member renumbers every member after it.
    /// </summary>
    public enum FileFuzzTestExitCode
    {
        Success,
        UnsupportedExtension,
        NotFoundFile,
        InvalidFileSize,
        InvalidEncryptedFileFormat,
        InvalidHash,
        InvalidTextKey,
        UnknownError,
    }

    public enum RADAR_CORE_HTTP_STATUS_CODE
    {
        // Success
        RADAR_SUCCESS = 200,
        RADAR_SUCCESS_EMPTY = 204,

        // For common error
        RADAR_ERR_BAD_REQUEST = 400,
        RADAR_ERR_UNAUTHORIZED = 401,
        RADAR_ERR_FORBIDDEN = 403,
        RADAR_ERR_NOT_FOUND = 404,
        RADAR_ERR_SERVER_INTERNAL_ERROR = 500,
        RADAR_ERR_AZURE_CACHING_ERROR = 520,
        /// <summary>
        /// Codes from 600 upward fall outside the standard HTTP status classes.
        /// </summary>
        RADAR_ERR_INVALID_VERSION = 600,
        RADAR_ERR_UNDER_MAINTENANCE = 601,

        // For request from Manager
        RADAR_ERR_IN_MANAGER = 700,
        RADAR_ERR_CANT_CONNECT_SERVER = 701,
        RADAR_ERR_CANT_CREATE_URL = 702,
        RADAR_ERR_GET_XSTS_TOKEN_FAILED = 703,
        RADAR_ERR_RESPONSE_FAILED = 704,
        RADAR_ERR_XSTS_RESPONSE_FAILED = 705,
        RADAR_ERR_OUT_OF_SERVICE = 706,
        RADAR_ERR_REFRESH_XSTS_TOKEN_FAILED = 707,

        // For MasterDB, UserDB
        RADAR_ERR_CANT_CONNECT_MASTERDB = 800,
        RADAR_ERR_CANT_CONNECT_USERDB = 801,
        RADAR_ERR_CANT_SAVE_USERDB = 802,
        RADAR_ERR_NODATA_IN_MASTERDB = 810,
        RADAR_ERR_NODATA_IN_USERDB = 811,
        RADAR_ERR_USER_ALREADY_EXIST = 812,
        RADAR_ERR_REMOVED_USER_ALREADY_EXIST = 813,

        // For Core
        RADAR_ERR_CANT_CREATE_JSON = 814,
        RADAR_ERR_ILLEGAL_XUID = 815,

        // For webview workarea check
        RADAR_ERR_INVALID_WORKAREA_SIZE = 820,

        // For main-exe process
        RADAR_ERR_PROCESS_BEGIN = 900,
        RADAR_ERR_PROCESS_ANY = 901,
        RADAR_ERR_PROCESS_END = 999,
    }
}
