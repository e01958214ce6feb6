/// <summary>
/// These keys live inside request parameters, apart from RequestCode. So "i" here means a user ID,
/// not FRIEND_DETAIL. Keys must still be unique within this class.
/// </summary>
public static class RequestParamId
{
    /*====================================
    Constant variable that used to be the parameter ID of every client request.
    You could write detail about the request param here by describing how this
    data is formed.
    ======================================*/

	// global parameter key
    //|| As : String - The user ID in DB
    //|| Usage : The user account reference
    public const string USER_ID = "i";
	// global parameter key
    //|| As : String - The user ID in DB
    //|| Usage : The user account reference
	public const string GOOGLE_ID = "gi";
	// global parameter key
    //|| As : String - The user ID in DB
    //|| Usage : The user account reference
	public const string FACEBOOK_ID = "fi";

    /*
    this param is to simplify error tracking if the server did not receive the data,
    */
    /// <summary>
    /// When the client send a request, user payload data will be contained with parameter below.
    /// As : Json String
    /// Usage : Report About What The User Do or Experience
    /// </summary>
    public const string NETWORK_PARAM = "P";

    /*
    device param key to the server
    */
    /// <summary>
    /// Client platform channel and device detail will be contained with parameter below.
    /// As : Json String
    /// Usage : Report About User Device and Game Client Platform.
    /// </summary>
    public const string DEVICE = "d";
    /// <summary>
    /// These device keys start with "d" like DEVICE, but each is its own key and must stay distinct
    /// from it.
    /// </summary>
    public const string DEVICE_OS = "ds";
    public const string DEVICE_IP = "dp";
    public const string DEVICE_ID = "dd";
    public const string DEVICE_NAME = "dn";
}
