using System.Text;
using Xunit;

namespace SolriRo.Tests
{
    /// <summary>
    /// The post data of a form on the LAN module's web pages (7001/7004), which the browser's BeforeNavigate2 hands
    /// on: its copy and its URL-decoded text.
    /// </summary>
    public class PostDataTests
    {
        [Fact]
        public void PostDataIsCopiedWholeAndDecodedAsUtf8UpToATruncatedEscape()
        {
            PostData copy = new PostData();
            copy.CopyFrom(new PostData(Encoding.ASCII.GetBytes("ssid=Bahnhof+S%C3%BCd&pw=1%2")));
            Assert.Equal("ssid=Bahnhof+S%C3%BCd&pw=1%2", Encoding.ASCII.GetString(copy.ArrayValue));
            // The escape cut short at the end ends the decoding; what came before it is kept.
            Assert.Equal("ssid=Bahnhof S\u00fcd\r\npw=1\r\n", copy.StringValue);
        }
    }
}
