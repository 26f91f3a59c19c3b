/*
 * Looks up one named URL entry in an XML file embedded in the BdV2 assembly and copies its
 * attributes into a UrlConfigModel. Any exception along the way, including a missing assembly or
 * resource, is logged with the requested name and yields null.
 */
using System;
using System.Reflection;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using BdCore.Model;
using log4net;

namespace BaiduHelperV2.Common
{
    public static class XmlHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(XmlHelper));

        public static UrlConfigModel GetUrl(string name)
        {
            try
            {
                UrlConfigModel model = new UrlConfigModel();
                var assembly = Assembly.Load("BdV2");
                var stream = assembly.GetManifestResourceStream("BaiduHelperV2.Config.BaiduUrlConfig.xml");
                var xml = XElement.Load(stream);
                stream.Dispose();
                // If several url elements share the name, each pass overwrites the model, so the
                // last one wins. With no match, a model with default fields is returned rather
                // than null.
                var urls = xml.Elements("url").Where(u => (string)u.Attribute("name") == name);
                foreach (var ele in urls)
                {
                    model.Name= ele.Attribute("name").Value;
                    // gZip, referer, type and encoding are required: a missing one makes .Value
                    // throw, and the method returns null. A missing path or params becomes an
                    // empty string instead. bool.Parse accepts "true" or "false" in any letter
                    // case.
                    model.GZip = bool.Parse(ele.Attribute("gZip").Value);
                    model.Path = ele.Attribute("path") == null ? "" : ele.Attribute("path").Value;
                    model.Referer= ele.Attribute("referer").Value;
                    model.Type = ele.Attribute("type").Value;
                    model.Url = ele.Value;
                    model.Encoding = ele.Attribute("encoding").Value;
                    model.Params= ele.Attribute("params") == null ? "" : ele.Attribute("params").Value;
                }

                return model;
                
            }
            catch (Exception ex)
            {
                Logger.Error(name, ex);
                return null;
            } 
        }

    }
}
