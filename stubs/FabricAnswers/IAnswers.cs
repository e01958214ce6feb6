// Stand-in for the Fabric Answers SDK's Fabric.Answers.Internal.IAnswers interface (an analytics
// service, not rebuilt): the logging calls a platform implementation of Answers provides; the game's own
// AnswersStubImplementation implements it.
using System.Collections.Generic;

namespace Fabric.Answers.Internal
{
    public interface IAnswers
    {
        void LogSignUp(string method, bool? success, Dictionary<string, object> customAttributes);

        void LogLogin(string method, bool? success, Dictionary<string, object> customAttributes);

        void LogShare(string method, string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes);

        void LogInvite(string method, Dictionary<string, object> customAttributes);

        void LogLevelStart(string level, Dictionary<string, object> customAttributes);

        void LogLevelEnd(string level, double? score, bool? success, Dictionary<string, object> customAttributes);

        void LogAddToCart(decimal? itemPrice, string currency, string itemName, string itemType, string itemId, Dictionary<string, object> customAttributes);

        void LogPurchase(decimal? price, string currency, bool? success, string itemName, string itemType, string itemId, Dictionary<string, object> customAttributes);

        void LogStartCheckout(decimal? totalPrice, string currency, int? itemCount, Dictionary<string, object> customAttributes);

        void LogRating(int? rating, string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes);

        void LogContentView(string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes);

        void LogSearch(string query, Dictionary<string, object> customAttributes);

        void LogCustom(string eventName, Dictionary<string, object> customAttributes);
    }
}
