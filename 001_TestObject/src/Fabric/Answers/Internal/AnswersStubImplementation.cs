/*
 * Implements IAnswers with empty bodies, so code can log sign-ups, logins, purchases, levels and
 * custom events without checking which implementation it holds. No argument is read, so nulls,
 * empty dictionaries and missing nullable values are all accepted. Nothing is stored, buffered or
 * sent, so events logged here are lost rather than delivered later.
 */
using System.Collections.Generic;

namespace Fabric.Answers.Internal
{
	//stub class for platforms that don't implement Answers.
	internal class AnswersStubImplementation : IAnswers
	{
		public void LogSignUp(string method, bool? success, Dictionary<string, object> customAttributes)
		{
			//noop
		}

		public void LogLogin(string method, bool? success, Dictionary<string, object> customAttributes)
		{
			//noop
		}

		public void LogShare(string method, string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes)
		{
			//noop
		}

		public void LogInvite(string method, Dictionary<string, object> customAttributes)
		{
			//noop
		}

		public void LogLevelStart(string level, Dictionary<string, object> customAttributes)
		{
			//noop
		}

		public void LogLevelEnd(string level, double? score, bool? success, Dictionary<string, object> customAttributes)
		{
			//noop
		}

		/// <summary>
		/// The nullable price lets callers omit it, but here the value is discarded either way.
		/// </summary>
		public void LogAddToCart(decimal? itemPrice, string currency, string itemName, string itemType, string itemId, Dictionary<string, object> customAttributes)
		{
			//noop
		}

		public void LogPurchase(decimal? price, string currency, bool? success, string itemName, string itemType, string itemId, Dictionary<string, object> customAttributes)
		{
			//noop
		}

		/// <summary>
		/// Total price and item count are likewise ignored, including any null values.
		/// </summary>
		public void LogStartCheckout(decimal? totalPrice, string currency, int? itemCount, Dictionary<string, object> customAttributes)
		{
			//noop
		}

		public void LogRating(int? rating, string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes)
		{
			//noop
		}

		public void LogContentView(string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes)
		{
			//noop
		}

		public void LogSearch(string query, Dictionary<string, object> customAttributes)
		{
			//noop
		}

		/// <summary>
		/// Custom events are dropped the same way, whatever the event name or number of attributes.
		/// </summary>
		public void LogCustom(string eventName, Dictionary<string, object> customAttributes)
		{
			//noop
		}
	}
}
