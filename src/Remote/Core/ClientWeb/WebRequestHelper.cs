using System.Net;
using System.IO;

namespace Remote.Core.ClientWeb
{
	public class WebRequestHelper
	{
		public static Stream GetStream(string url)
		{
			// The caller owns the returned stream and must close it to release the response; HTTP
			// error statuses throw WebException from GetResponse.
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			HttpWebResponse response = (HttpWebResponse)request.GetResponse();
			return response.GetResponseStream();
		}
	}
}
