/*
 * Keeps the identity and score data as one XML document in the program folder. Load returns an
 * empty CAILVData root when the file is absent, and nothing reaches disk until Save writes the
 * whole document. Every caller therefore does load, modify, save.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace CAILIB
{
    /// <summary>
    /// 身分與成績資料檔：程式資料夾的 CAILVData.xml，不存在時建立
    /// </summary>
    internal static class Store
    {
        private static string sFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CAILVData.xml");

        public static XDocument Load()
        {
            if (!File.Exists(sFileName))
                return new XDocument(new XElement("CAILVData"));
            return XDocument.Load(sFileName);
        }

        public static void Save(XDocument doc)
        {
            doc.Save(sFileName);
        }
    }
}
