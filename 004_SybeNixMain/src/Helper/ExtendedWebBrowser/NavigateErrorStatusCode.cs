namespace SybeNix.Main.Helper.ExtendedWebBrowser
{
    /// <summary>
    /// <see cref="http://support.microsoft.com/kb/193625"/>
    /// </summary>
    public enum NavigateErrorStatusCode : uint
    {
        /// <summary>
        /// custom value to signal we do not know this value map it to ...
        /// </summary>
        Unknown = 0,

        // http://www.w3.org/Protocols/rfc2068/rfc2068
        HTTP_STATUS_BAD_REQUEST = 400, // invalid syntax
        HTTP_STATUS_DENIED = 401, // access denied
        HTTP_STATUS_PAYMENT_REQ = 402, // payment required
        HTTP_STATUS_FORBIDDEN = 403, // request forbidden
        HTTP_STATUS_NOT_FOUND = 404, // object not found
        HTTP_STATUS_BAD_METHOD = 405, // method is not allowed
        HTTP_STATUS_NONE_ACCEPTABLE = 406, // no response acceptable to client found
        HTTP_STATUS_PROXY_AUTH_REQ = 407, // proxy authentication required
        HTTP_STATUS_REQUEST_TIMEOUT = 408, // server timed out waiting for request
        HTTP_STATUS_CONFLICT = 409, // user should resubmit with more info
        HTTP_STATUS_GONE = 410, // the resource is no longer available
        HTTP_STATUS_LENGTH_REQUIRED = 411, // the server refused to accept request w/o a length
        HTTP_STATUS_PRECOND_FAILED = 412, // precondition given in request failed
        HTTP_STATUS_REQUEST_TOO_LARGE = 413, // request entity was too large
        HTTP_STATUS_URI_TOO_LONG = 414, // request URI too long
        HTTP_STATUS_UNSUPPORTED_MEDIA = 415, // unsupported media type
        HTTP_STATUS_RETRY_WITH = 449, // retry after doing the appropriate action

        HTTP_STATUS_SERVER_ERROR = 500, // internal server error
        HTTP_STATUS_NOT_SUPPORTED = 501, // required not supported
        HTTP_STATUS_BAD_GATEWAY = 502, // error response received from gateway
        HTTP_STATUS_SERVICE_UNAVAIL = 503, // temporarily overloaded
        HTTP_STATUS_GATEWAY_TIMEOUT = 504, // timed out waiting for gateway
        HTTP_STATUS_VERSION_NOT_SUP = 505, // HTTP version not supported

        // Navigation canceled
        INET_E_INVALID_URL = 0x800C0002, // URL could not be parsed
        INET_E_NO_SESSION = 0x800C0003, // No Internet session established.
        INET_E_CANNOT_CONNECT = 0x800C0004, // unable to connect to the target server.
        INET_E_RESOURCE_NOT_FOUND = 0x800C0005, // target server was not found.
        INET_E_OBJECT_NOT_FOUND = 0x800C0006, // object was not found.
        INET_E_DATA_NOT_AVAILABLE = 0x800C0007, // data is not available.
        INET_E_DOWNLOAD_FAILURE = 0x800C0008, // download of object failed.
        INET_E_AUTHENTICATION_REQUIRED = 0x800C0009, //Authentication is required
        INET_E_NO_VALID_MEDIA = 0x800C000A, // no media that client understands found.
        INET_E_CONNECTION_TIMEOUT = 0x800C000B, // timed out while attempting to connect to target server.
        INET_E_INVALID_REQUEST = 0x800C000C, // The request is not valid.
        INET_E_UNKNOWN_PROTOCOL = 0x800C000D, // The protocol is not known and no pluggable protocols are registered that handle the specific protocol.
        INET_E_SECURITY_PROBLEM = 0x800C000E, // A security problem was encountered that was not described by one of the other INET errors.
        INET_E_CANNOT_LOAD_DATA = 0x800C000F, // cannot load the requested resource.
        INET_E_CANNOT_INSTANTIATE_OBJECT = 0x800C0010, // cannot instantiate the requested object.

        INET_E_REDIRECT_FAILED = 0x800C0014, // attempt to redirect to a different target has failed.
        INET_E_REDIRECT_TO_DIR = 0x800C0015, // Attempt to redirect to a different directory
        INET_E_CANNOT_LOCK_REQUEST = 0x800C0016, // cannot lock the requested resource
        INET_E_USE_EXTEND_BINDING = 0x800C0017,
        INET_E_TERMINATED_BIND = 0x800C0018,

        // Navigation holded
        INET_E_CODE_DOWNLOAD_DECLINED = 0x800C0100, // User pressed the "no" button on prompt.

        INET_E_RESULT_DISPATCHED = 0x800C0200,
        INET_E_CANNOT_REPLACE_SFP_FILE = 0x800C0300 // System file protection prevented the URL moniker from replacing an existing file.
    }
}
