/*
 * Maps a numeric file id to one resource XML file under Program.m_DMexePath, then returns the
 * inner text of the STRING element whose ID attribute equals the requested id. Ids 0–4 pick a file
 * in the folder for the current product language, and id 5 picks a fixed folder.
 */
using System;

using System.Xml;

namespace DALNETOR
{
    public class ReadXmlSource
    {
        /// <summary>
        /// ReadNodeString's file ids that are named.
        /// </summary>
        public enum NodeType { TBRLinkNode = 5 }

        /// <summary>
        /// readFileId 指定XML文件，StringID 为其中的 string id
        /// </summary>
        public static string ReadNodeString(int readFileId, string StringID)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading the document does not fetch external resources such as
            // DTDs.
            doc.XmlResolver = null;
            String readFileXmlName = @"";
            // An id outside 0–5 leaves the path empty, so Load throws.
            switch (readFileId)
            {
                case 0:
                    readFileXmlName = Program.m_DMexePath + @"resource\" + Program.registerInfo.ProductLanguage + @"\dcn-main.xml";
                    break;
                case 1:
                    readFileXmlName = Program.m_DMexePath + @"resource\" + Program.registerInfo.ProductLanguage + @"\dcn-backup.xml";
                    break;
                case 2:
                    readFileXmlName = Program.m_DMexePath + @"resource\" + Program.registerInfo.ProductLanguage + @"\dcn-restore.xml";
                    break;
                case 3:
                    readFileXmlName = Program.m_DMexePath + @"resource\" + Program.registerInfo.ProductLanguage + @"\dcn-ErrCode.xml";
                    break;
                case 4:
                    readFileXmlName = Program.m_DMexePath + @"resource\" + Program.registerInfo.ProductLanguage + @"\dcn-Example.xml";
                    break;
                case 5:
                    readFileXmlName = Program.m_DMexePath + @"resource\TBRNETLINK\dcn_tbrlink.xml";
                    break;
            }

            // If loading fails, doc stays empty, the lookup below finds nothing, and the caller
            // gets the fallback text.
            try
            {
                doc.Load(readFileXmlName);
            }
            catch (Exception e)
            {
            }

            // StringID goes into the quoted attribute test unchanged. For example, "Btn_GoHome"
            // gives RESOURCES/STRING[@ID='Btn_GoHome'].
            XmlNode nodeSp = doc.SelectSingleNode("RESOURCES/STRING[@ID='" + StringID + "']");
            return nodeSp == null ? "Can't find string." : nodeSp.InnerText;

        }

    }
}
