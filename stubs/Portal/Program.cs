// Stand-in for the web portal that holds the XSLT modules, which can't be had here.
// It answers RichXmlClient's five calls from portal.xml, on the loopback address given
// on its command line; changes live in memory while it runs.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Portal {
    class Module {
        public XmlElement Row;
        public string Draft;
        public string Published;
    }

    static class Program {
        static readonly string[] Columns = { "ModuleID", "TabID", "TabName", "TabTitle", "ModuleTitle", "PaneName", "ConfigurationName", "ServiceName", "Status", "IsSuper" };
        static XmlDocument data = new XmlDocument();
        static Dictionary<int, Module> modules = new Dictionary<int, Module>();

        static void Main(string[] args) {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/";
            data.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "portal.xml"));
            foreach (XmlElement m in data.SelectNodes("/portal/module")) {
                Module module = new Module();
                module.Row = m;
                module.Draft = module.Published = m.InnerText;
                modules[int.Parse(m.GetAttribute("ModuleID"))] = module;
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Portal stand-in listening on " + prefix);
            while (true) {
                HttpListenerContext context = listener.GetContext();
                XmlDocument response = new XmlDocument();
                XmlElement result = response.CreateElement("response");
                response.AppendChild(result);
                try {
                    XmlDocument request = new XmlDocument();
                    request.PreserveWhitespace = true;
                    request.Load(context.Request.InputStream);
                    result.InnerText = Answer(request.DocumentElement);
                }
                catch (Exception ex) {
                    result.SetAttribute("error", ex.Message);
                }
                byte[] body = Encoding.UTF8.GetBytes(response.OuterXml);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        static string Answer(XmlElement request) {
            bool known = false;
            foreach (XmlElement user in data.SelectNodes("/portal/user")) {
                known |= user.GetAttribute("name") == request.GetAttribute("username")
                    && user.GetAttribute("password") == request.GetAttribute("password");
            }
            if (!known) {
                throw new Exception("Wrong user name or password");
            }
            switch (request.GetAttribute("method")) {
                case "GetXsltDbList":
                    DataTable dt = new DataTable("Modules");
                    foreach (string column in Columns) {
                        dt.Columns.Add(column);
                    }
                    foreach (Module m in modules.Values) {
                        DataRow dr = dt.NewRow();
                        foreach (string column in Columns) {
                            dr[column] = m.Row.GetAttribute(column);
                        }
                        dr["Status"] = m.Draft == m.Published ? "Published" : "Draft";
                        dt.Rows.Add(dr);
                    }
                    StringWriter sw = new StringWriter();
                    dt.WriteXml(sw, XmlWriteMode.WriteSchema);
                    return sw.ToString();
                case "GetXsltDb":
                    return Find(request).Draft;
                case "SaveXsltDb":
                    Find(request).Draft = request["xslt"].InnerText;
                    return string.Empty;
                case "PublishModule":
                    Module module = Find(request);
                    module.Published = module.Draft;
                    return string.Empty;
                case "PublishAll":
                    foreach (Module m in modules.Values) {
                        m.Published = m.Draft;
                    }
                    return string.Empty;
            }
            throw new Exception("Unknown call " + request.GetAttribute("method"));
        }

        static Module Find(XmlElement request) {
            Module module;
            if (!modules.TryGetValue(int.Parse(request["ModuleID"].InnerText), out module)) {
                throw new Exception("No module with ModuleID " + request["ModuleID"].InnerText);
            }
            return module;
        }
    }
}
