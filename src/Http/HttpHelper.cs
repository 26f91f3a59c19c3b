/*
 * Sends GET and POST requests through HttpWebRequest and returns one of three things: the decoded
 * body as a StringBuilder, the open response stream, or just the status code. Every request uses
 * the static CookieContainer CookieHeader, so cookies set by one call are sent by later calls from
 * any instance. After the POST and stream-returning reads, GetCookieValue walks that container,
 * copies session values into Common.UserInfo and re-adds selected cookies under one fixed host.
 * Failures are logged and turned into an empty result, null or NotFound rather than thrown, so
 * callers must check for those values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO.Compression;

using System.IO;
using System.Reflection;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using log4net;

namespace BaiduHelperV2.Http
{
    public class HttpHelper
    {
        private const string UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
        private const string UserAgent1 = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; Trident/4.0; SLCC1; .NET CLR 2.0.6334; Media Center PC 5.0; .NET CLR 3.5.8467; .NET CLR 3.0.30729; GreenBrowser)";
        private const string UserAgent2 = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.1; Trident/5.0; SLCC2; .NET CLR 2.0.5724; .NET CLR 3.5.9169; .NET CLR 3.0.30729; Media Center PC 6.0; .NET4.0E; .NET4.0C; Tablet PC 2.0)";
        private const string UserAgent3 = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.1; Trident/5.0; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0; .NET4.0C; .NET4.0E)";
        private const string UserAgent4 = "Mozilla/4.0 (compatible;MSIE 6.0;Windows 98;Q69629358)";
        /// <summary>
        /// Static, so it is shared by all instances and all requests; GetCookieValue both reads and
        /// writes it, making it the whole session's cookie state.
        /// </summary>
        public static CookieContainer CookieHeader = new CookieContainer();
        private const string Accept = "*/*";
        private static readonly ILog Logger = LogManager.GetLogger(typeof (HttpHelper));
        /// <summary>
        /// Cookies gathered by GetCookieValue, keyed by name; entries live for the process
        /// lifetime, and a later cookie with the same name overwrites the earlier value.
        /// </summary>
        private static Dictionary<string, string> dicookie=new Dictionary<string, string>();

  /// <summary>
  /// Posts with UTF-8 response decoding, the default form content type and the gzip-related
  /// headers.
  /// </summary>
  public  StringBuilder PostData(string strUrl, string strArgs, string strReferer,bool ispwd=false)
        {
            return PostData(strUrl, strArgs, strReferer, "UTF-8", "",true,ispwd);

        }
   /// <summary>
   /// Same as the full overload with isgzip fixed to true.
   /// </summary>
   public StringBuilder PostData(string strUrl, string strArgs, string strReferer, string code, string contentType,bool ispwd=false)
        {
            return PostData(strUrl, strArgs, strReferer, code, contentType, true,ispwd);
            
        }

    /// <param name="strArgs">UTF-8编码的字符串</param>
public StringBuilder PostData(string strUrl, string strArgs, string strReferer, string code, string contentType, bool isgzip,bool ispwd=false)
        {
            // Any failure is logged with the URL and yields an empty StringBuilder instead of an
            // exception. This includes a non-success status, a timeout or an unknown encoding name
            // in code.
            try
            {
                if (strUrl.StartsWith("https",StringComparison.OrdinalIgnoreCase))
                {
                    // The callback is set process-wide on ServicePointManager, so it stays in
                    // force for every later HTTPS request, including GETs.
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
                request.ProtocolVersion = HttpVersion.Version10;
                request.AllowAutoRedirect = true;
                request.KeepAlive = true;
                request.ServicePoint.Expect100Continue = false;
                // With write buffering off, the body length must be known before sending, which is
                // why ContentLength is set from the encoded bytes before the request stream is
                // opened.
                request.AllowWriteStreamBuffering = false;
                request.Accept = Accept;
                request.Timeout = 30000;
                if (!string.IsNullOrEmpty(strReferer))
                {
                    request.Referer = strReferer;
                }
                  request.UserAgent = GetBrowserUserAgent();
 
                request.ContentType = string.IsNullOrEmpty(contentType) ? "application/x-www-form-urlencoded" : contentType;
                if (isgzip)
                {
                    request.Headers.Add("Cache-Control", "no-cache");
                    request.Headers.Add("Accept-Encoding", "gzip,deflate");
                    request.Headers.Add("Accept-Language", "zh-CN,zh;q=0.8");
                }
                request.Method = "POST";
                request.CookieContainer = CookieHeader;
                // With ispwd false the text goes through Uri.EscapeUriString, so "a=1 b" is sent
                // as "a=1%20b" while & and = stay intact. With ispwd true the bytes are sent as
                // given, so the caller must have encoded them already.
                byte[] bytes = ispwd? Encoding.UTF8.GetBytes(strArgs): Encoding.UTF8.GetBytes(Uri.EscapeUriString(strArgs));
                request.ContentLength = bytes.Length;
                Stream stream = request.GetRequestStream();
                stream.Write(bytes, 0, bytes.Length);// Send the data.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    string gz = response.ContentEncoding;
                    Stream responseStream;
                    // Only a Content-Encoding of gzip, compared case-insensitively, is wrapped in
                    // a GZipStream; any other value is read as returned.
                    if (string.IsNullOrEmpty(gz) || gz.ToLower() != "gzip")
                    {
                        responseStream = response.GetResponseStream();
                    }
                    else
                    {
                        responseStream = new GZipStream(response.GetResponseStream(), CompressionMode.Decompress);
                    }
                    stream.Close();
                    stream.Dispose();
                    
                    // Called after the response so that cookies it set are already in CookieHeader
                    // and get mirrored into UserInfo and the stored cookies.
                    GetCookieValue();
                    if (ReferenceEquals(responseStream, null))
                    {
                        return new StringBuilder("");
                    }
                    StreamReader reader = new StreamReader(responseStream, Encoding.GetEncoding(code));
                    return new StringBuilder().Append(reader.ReadToEnd());
                }
            }
            catch (Exception ex)
            {
                string msg = ex.StackTrace + strUrl;
                Logger.Error(msg);
                return new StringBuilder("");
            }
        }
 /// <summary>
 /// These overloads pass no referer; the first requests gzip and decodes as UTF-8, and the next two
 /// let the caller choose those settings.
 /// </summary>
 public StringBuilder GetPage(string strUrl)
        {
            return GetPage(strUrl, "", true, "UTF-8");
        }
        public StringBuilder GetPage(string strUrl, bool isgzip)
        {
            return GetPage(strUrl, "", isgzip, "UTF-8");
        }
        public StringBuilder GetPage(string strUrl, bool isgzip,string code)
        {
            return GetPage(strUrl, "", isgzip, code);
        }

        public StringBuilder GetPage(string strUrl, string strReferer, bool isgzip, string code)
        {
            if (!strUrl.Contains("http://")&&!strUrl.Contains("https://") )
            {
                strUrl = "http://" + strUrl;
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
                request.CookieContainer = CookieHeader;
                request.ProtocolVersion = HttpVersion.Version10;
                request.ServicePoint.Expect100Continue = false;
                request.Headers.Add("Cache-Control", "no-cache");
                request.KeepAlive = false;
                request.Timeout = 30000;
                request.UserAgent = GetBrowserUserAgent();
                request.Accept = Accept;
                if (!string.IsNullOrEmpty(strReferer))
                {
                    request.Referer = strReferer;
                }
                if (isgzip)
                {
                    request.Headers.Add("Accept-Encoding", "gzip, deflate");
                }
                // This variant does not call GetCookieValue, so cookies from the reply land in
                // CookieHeader without being copied into UserInfo.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    string gz = response.ContentEncoding;
                    Stream responseStream;
                    if (string.IsNullOrEmpty(gz) || gz.ToLower() != "gzip")
                    {
                        responseStream = response.GetResponseStream();
                    }
                    else
                    {
                        responseStream = new GZipStream(response.GetResponseStream(), CompressionMode.Decompress);
                    }

                    if (ReferenceEquals(responseStream, null))
                    {
                        return new StringBuilder("");
                    }
                    StreamReader reader = new StreamReader(responseStream, Encoding.GetEncoding(code));
                    return new StringBuilder().Append(reader.ReadToEnd());
                }

            }
            catch (Exception ex)
            {
                string msg = ex.StackTrace + strUrl;
                Logger.Error(msg);
                return new StringBuilder("");
            }
        }

        /// <summary>
        /// HttpWebRequest throws a WebException for error statuses and timeouts, so those cases,
        /// like any other failure, come back as NotFound.
        /// </summary>
        public HttpStatusCode GetPageCode(string strUrl)
        {
            if (!strUrl.Contains("http://") && !strUrl.Contains("https://"))
            {
                strUrl = "http://" + strUrl;
            }
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
                request.CookieContainer = CookieHeader;
                request.ProtocolVersion = HttpVersion.Version10;
                request.ServicePoint.Expect100Continue = false;

                request.Headers.Add("Cache-Control", "no-cache");
                request.KeepAlive = false;
                request.Timeout = 30000;
                request.UserAgent = GetBrowserUserAgent();
                request.Accept = Accept;
                response = (HttpWebResponse)request.GetResponse();

                return response.StatusCode;


            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                return HttpStatusCode.NotFound;
            }
            finally
            {
                // Closing in finally releases the connection whether StatusCode was read or an
                // exception occurred.
                if (response != null)
                {
                    response.Close();
                }
            }
            
        }

        /// <summary>
        /// The response is not disposed here, so the caller owns the returned stream and must close
        /// it to release the connection; null means the request failed.
        /// </summary>
        public Stream GetPage(string strUrl, string strReferer, bool isgzip)
        {
            if (!strUrl.Contains("http://") && !strUrl.Contains("https://"))
            {
                strUrl = "http://" + strUrl;
            }
            
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
                request.CookieContainer = CookieHeader;
                request.ProtocolVersion = HttpVersion.Version10;
                request.ServicePoint.Expect100Continue = false;
                request.Headers.Add("Cache-Control", "no-cache");
                request.KeepAlive = false;
                request.Timeout = 30000;
                request.UserAgent = GetBrowserUserAgent();
                request.Accept = Accept;
                if (!string.IsNullOrEmpty(strReferer))
                {
                    request.Referer = strReferer;
                }
                if (isgzip)
                {
                    request.Headers.Add("Accept-Encoding", "gzip, deflate");
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string gz = response.ContentEncoding;
                GetCookieValue();
                Stream responseStream;
                if (string.IsNullOrEmpty(gz) || gz.ToLower() != "gzip")
                {
                    responseStream = response.GetResponseStream();
                }
                else
                {
                    responseStream = new GZipStream(response.GetResponseStream(), CompressionMode.Decompress);
                }
                return responseStream;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                return null;
            }
        }

        /// <summary>
        /// Works like the stream overload, but the finally block passes the response and then the
        /// request to the callbacks on success and failure alike. Either argument may be null:
        /// response is null when GetResponse threw, and both are null when Create threw. An
        /// exception from a callback escapes, because it is raised outside the catch.
        /// </summary>
        public Stream GetPage(string strUrl, string strReferer, bool isgzip, Action<HttpWebResponse> onResponse, Action<HttpWebRequest> onRequest)
        {
            if (!strUrl.Contains("http://") && !strUrl.Contains("https://"))
            {
                strUrl = "http://" + strUrl;
            }
            HttpWebResponse response=null;
            HttpWebRequest request = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(strUrl);
                request.CookieContainer = CookieHeader;
                request.ProtocolVersion = HttpVersion.Version10;
                request.ServicePoint.Expect100Continue = false;
                request.Headers.Add("Cache-Control", "no-cache");
                request.KeepAlive = false;
                request.Timeout = 30000;
                request.UserAgent = GetBrowserUserAgent();
                request.Accept = Accept;
                if (!string.IsNullOrEmpty(strReferer))
                {
                    request.Referer = strReferer;
                }
                if (isgzip)
                {
                    request.Headers.Add("Accept-Encoding", "gzip, deflate");
                }
                 response = (HttpWebResponse)request.GetResponse();
                string gz = response.ContentEncoding;
                Stream responseStream;
                if (string.IsNullOrEmpty(gz) || gz.ToLower() != "gzip")
                {
                    responseStream = response.GetResponseStream();
                }
                else
                {
                    responseStream = new GZipStream(response.GetResponseStream(), CompressionMode.Decompress);
                }
                GetCookieValue();
                return responseStream;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                return  null;
            }
            finally
            {
                onResponse(response);
                onRequest(request);
            }
        }


        /// <summary>
        /// Accepts a certificate only when the platform's chain and name checks reported no errors.
        /// </summary>
        private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }
        /// <summary>
        /// Picks an agent string at random for each request so successive requests need not present
        /// the same browser.
        /// </summary>
        private string GetBrowserUserAgent()
        {

            Random r = new Random();

            int ranum = r.Next(0, 4);

            switch (ranum)
            {
                case 0:
                    return UserAgent;
                case 1:
                    return UserAgent1;
                case 2:
                    return UserAgent2;
                case 3:
                    return UserAgent3;
                case 4:
                    return UserAgent4;
                default:
                    return UserAgent;
            }

        }

        #region Cookie
        /// <summary>
        /// Reads CookieContainer's private m_domainTable and m_list fields by reflection, since the
        /// public API lists cookies only per URI. It therefore depends on the runtime's internal
        /// layout, and InvokeMember throws if those fields are absent. Each cookie is checked for
        /// the token, session id and login id, and cookies from the listed domains are stored in
        /// dicookie.
        /// </summary>
        public void GetCookieValue()
        {

            Hashtable table = (Hashtable)CookieHeader.GetType().InvokeMember("m_domainTable", BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, CookieHeader, new object[] { });
            foreach (object pathList in table.Values)
            {

                SortedList lstCookieCol = (SortedList)pathList.GetType().InvokeMember("m_list", BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, pathList, new object[] { });
                foreach (CookieCollection colCookies in lstCookieCol.Values)
                    foreach (Cookie c in colCookies)
                    {
                     
                        // Matched by Contains, so any cookie whose name includes this text sets
                        // the token; when several match, the last one visited wins.
                        if (c.Name.Contains("__cas__st__3"))
                        {
                            Common.UserInfo.Token = c.Value;
                        }
                        if (c.Name == ("JSESSIONID"))
                        {
                            Common.UserInfo.httpSessionId = c.Value;
                        }
                        if (c.Name == ("LOGINUID"))
                        {
                            Common.UserInfo.LOGINUID = c.Value;
                        }
                        // Domains match by substring. The three cas names are kept out of dicookie
                        // because the token and id are re-added explicitly below.
                        if (c.Domain.Contains("www2")||c.Domain.Contains("fengchao")|| c.Domain.Contains("cas.baidu")||c.Domain.Contains("tuiguang"))
                        {
               

                            if (c.Name != ("__cas__id__3") && c.Name != ("__cas__rn__") && c.Name != ("__cas__st__3"))
                            {
                                if (dicookie.ContainsKey(c.Name))
                                {
                                    dicookie[c.Name] = c.Value;
                                }
                                else
                                    dicookie.Add(c.Name, c.Value);
                            }
                        }

                        
                    }
            }
            // The token and the login id are re-added under the fixed host only when a token
            // exists; an empty token skips both.
            if (!string.IsNullOrEmpty(Common.UserInfo.Token)) 
            {
                CookieHeader.Add(new Uri("http://fengchao.baidu.com"), new Cookie("__cas__st__3", Common.UserInfo.Token));
                CookieHeader.Add(new Uri("http://fengchao.baidu.com"), new Cookie("__cas__id__3", Common.UserInfo.LOGINUID));
            }
          
  
  
            // Every stored cookie is re-added under that host on each call. CookieContainer
            // replaces an existing cookie with the same name, domain and path, so repeated calls
            // do not pile up duplicates.
            foreach (var item in dicookie)
            {
                CookieHeader.Add(new Uri("http://fengchao.baidu.com"), new Cookie(item.Key, item.Value));
            }
        }
        #endregion
        /// <summary>
        /// Percent-encodes every byte as two uppercase hex digits and leaves none unescaped: bytes
        /// 0x0A, 0xFF give "%0A%FF", and an empty array gives "".
        /// </summary>
        public string UrlEncode(byte[] byt)
        {
            string result = "";
            for (int i = 0; i < byt.Length; i++)
            {
                result += "%";
                result += byt[i].ToString("X2");
            }
            return result;
        }
    }
}
