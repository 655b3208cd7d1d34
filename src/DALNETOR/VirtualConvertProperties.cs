/*
 * Holds eight settings passed between parts of the program as a plain property bag. Each property
 * just reads or writes its backing field, with no checks or conversions.
 */
namespace DALNETOR
{
    public class VirtualConvertProperties
    {
        /// <summary>
        /// Server and VirtualType are kept as plain integers, and every other value is kept as a
        /// string.
        /// </summary>
        private int server;
        private string gPT;
        private string filePath;
        private string sourceName;
        private string sourceSize;
        private string sourceType;
        private string sourceLabel;
        private int virtualType;

        public int Server
        {
            get { return server; }
            set { server = value; }
        }

        public string GPT
        {
            get { return gPT; }
            set { gPT = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public string SourceName
        {
            get { return sourceName; }
            set { sourceName = value; }
        }

        public string SourceSize
        {
            get { return sourceSize; }
            set { sourceSize = value; }
        }

        public string SourceType
        {
            get { return sourceType; }
            set { sourceType = value; }
        }

        public string SourceLabel
        {
            get { return sourceLabel; }
            set { sourceLabel = value; }
        }

        public int VirtualType
        {
            get { return virtualType; }
            set { virtualType = value; }
        }

        /// <summary>
        /// Leaves every field at its default, so the strings read null and the integers read 0
        /// until they are set.
        /// </summary>
        public VirtualConvertProperties()
        {
        }
    }
}
