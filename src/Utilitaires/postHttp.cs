/*
 * Sends form-encoded text as a POST and returns the trimmed response body. A WebException while
 * writing the body is ignored and the response is still requested. Any failure while reading the
 * response shows an error and ends the process.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Text;


namespace VelmeTia.Utilitaires
{
    class postHttp
    {
        public postHttp() { }
        /// <summary>
        /// The parameters must arrive already URL-encoded, because nothing here encodes them.
        /// </summary>
        public string HttpPost(string uri, string parameters)
        {
            // parameters: name1=value1&name2=value2	
            WebRequest webRequest = WebRequest.Create(uri);
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Method = "POST";
            // ContentLength counts UTF-8 bytes, not characters, so "é" adds two.
            byte[] bytes = Encoding.UTF8.GetBytes(parameters);
            Stream os = null;

            // send static and changed information

            try
            { // send the Post
                webRequest.ContentLength = bytes.Length;   //Count bytes to send
                os = webRequest.GetRequestStream();
                os.Write(bytes, 0, bytes.Length);         //Send it
            }
            catch (WebException)
            {
            }
            finally
            {
                if (os != null)
                {
                    os.Close();
                }
            }

            // get the response

            try
            {
                WebResponse webResponse = webRequest.GetResponse();
                if (webResponse == null)
                {
                    return null;
                }

                StreamReader sr = new StreamReader(webResponse.GetResponseStream());
                string sResult = sr.ReadToEnd().Trim();
                // Closing hands the connection back; with two per host, a third post would wait.
                webResponse.Close();
                return sResult;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ToolKit.getMessage("569"),
                    "HttpPost: Response error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // Exit ends the process, so the "0" below is not returned after this message.
                Environment.Exit(1);
            }
            return "0";
        }
    }
}
