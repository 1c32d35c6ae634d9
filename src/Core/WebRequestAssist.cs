using System.Net.Http;
using System.Threading.Tasks;

namespace Core
{
    /// <summary>
    /// 网络请求
    /// </summary>
    public static class WebRequestAssist
    {
        private static readonly HttpClient mClient = new HttpClient();

        /// <summary>
        /// A finished download.
        /// </summary>
        public class Request
        {
            /// <summary>
            /// The downloaded text.
            /// </summary>
            public string Text;
        }

        /// <summary>
        /// Downloads rUrl; null when the download fails. The text is kept in memory: rSavePath is
        /// not used by this form.
        /// </summary>
        public static async Task<Request> DownloadFile(string rUrl, string rSavePath)
        {
            try
            {
                return new Request { Text = await mClient.GetStringAsync(rUrl) };
            }
            catch (HttpRequestException)
            {
                return null;
            }
        }
    }
}
