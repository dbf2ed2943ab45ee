/*
 * Sends each portal call as an XML document over HTTP POST and hands back the reply as a string, a
 * DataTable or nothing. Every public method goes through Call, which puts the stored credentials
 * on the request, builds argument elements from name/value pairs, and raises the portal's error
 * attribute as an exception, so callers see either a result or a thrown message.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace XsltDbClient {
    /// <summary>
    /// Calls the portal: each call is one POST of
    /// &lt;request method="..." username="..." password="..."&gt;&lt;argument&gt;value&lt;/argument&gt;...&lt;/request&gt;,
    /// answered by &lt;response&gt;result&lt;/response&gt; or &lt;response error="..."/&gt;.
    /// </summary>
    public class RichXmlClient {
        string portal;
        string username;
        string password;

        public RichXmlClient(string portal, string username, string password) {
            this.portal = portal;
            this.username = username;
            this.password = password;
        }

        /// <summary>
        /// The args are read in pairs: an even index gives an element name and the next one its
        /// value through ToString. For example, ("ModuleID", 418, "xslt", s) gives
        /// &lt;ModuleID&gt;418&lt;/ModuleID&gt;&lt;xslt&gt;…&lt;/xslt&gt;. An odd count fails at
        /// the last name, and a null value throws on ToString.
        /// </summary>
        private string Call(string method, params object[] args) {
            XmlDocument request = new XmlDocument();
            XmlElement root = request.CreateElement("request");
            root.SetAttribute("method", method);
            root.SetAttribute("username", username);
            root.SetAttribute("password", password);
            for (int i = 0; i < args.Length; i += 2) {
                // Setting InnerText escapes markup, so XSLT text is sent as text inside the
                // element rather than as child nodes.
                root.AppendChild(request.CreateElement((string)args[i])).InnerText = args[i + 1].ToString();
            }
            request.AppendChild(root);

            XmlDocument response = new XmlDocument();
            // Keeps line breaks and indentation of the returned module text through the parse.
            response.PreserveWhitespace = true;
            using (WebClient wc = new WebClient()) {
                wc.Encoding = Encoding.UTF8;
                wc.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                // UploadString posts the body, and the UTF-8 encoding matches the charset named in
                // the header. Network and XML parse failures propagate to the caller unchanged.
                response.LoadXml(wc.UploadString(portal, request.OuterXml));
            }
            // A reply with an error attribute becomes a plain Exception that carries the portal's
            // message.
            if (response.DocumentElement.HasAttribute("error")) {
                throw new Exception(response.DocumentElement.GetAttribute("error"));
            }
            return response.DocumentElement.InnerText;
        }

        public DataTable GetXsltDbList() {
            DataTable dt = new DataTable();
            // The reply text is a DataTable's own XML, here read back into a table.
            // DataTable.ReadXml needs that XML to carry its schema.
            dt.ReadXml(new StringReader(Call("GetXsltDbList")));
            return dt;
        }

        public string GetXsltDb(int ModuleID) {
            return Call("GetXsltDb", "ModuleID", ModuleID);
        }

        public void SaveXsltDb(int ModuleID, string xslt) {
            Call("SaveXsltDb", "ModuleID", ModuleID, "xslt", xslt);
        }

        public void PublishModule(int ModuleID) {
            Call("PublishModule", "ModuleID", ModuleID);
        }

        public void PublishAll() {
            Call("PublishAll");
        }
    }
}
