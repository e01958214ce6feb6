using Sfs2X.Entities.Data;

namespace NetworkInterface 
{
    public interface INetworkRequest {
        void OnRequestSuccess(SFSObject result);
        void OnRequestFailure(string message);
        /// <summary>
        /// Transport errors arrive here, apart from OnRequestFailure, which carries the failure
        /// message.
        /// </summary>
        void OnNetworkError(ErrorCode e, string msg);

        SFSObject GetParam();
        string GetRequestCode();

        // field data - ready to send?
        bool IsCompleted();

        //myaccount as basic access control for the app
        bool IsToSend();
    }
}
