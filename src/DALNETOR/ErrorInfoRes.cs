using System.Xml;

namespace DALNETOR
{
    /// <summary>
    /// Error texts of the engine's replies, from the language's EasyError.ini.
    /// </summary>
    public class ErrorInfoRes
    {
        /// <summary>
        /// The text for the reply's err code, or "" when the reply has none or the code has no
        /// text.
        /// </summary>
        public static string ErrorInfoCode(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XmlNode err = doc.DocumentElement.SelectSingleNode("err");
            return err == null ? "" : Program.ReadINIFileErr("Error", err.InnerText, "");
        }
    }
}
