/*
 * Represents a user identity stored as a Student element keyed by sID. Login, Logout and Save each
 * load the whole data file fresh, change it and save it back; Login also copies the stored name
 * and class into the object. Scores is re-queried on every read, so each access goes to disk and
 * returns new Score objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace CAILIB
{
    /// <summary>
    /// 使用者身分
    /// </summary>
    public class Student
    {
        public string sID { get; set; }
        public string sStuName { get; set; }
        public string sClassName { get; set; }
        public string sClassNum { get; set; }

        /// <summary>
        /// 此身分的成績，每次由資料檔讀取
        /// </summary>
        public List<Score> Scores
        {
            get
            {
                // Scores are linked to the student only by their sID attribute. A student with no
                // matching rows gets an empty list.
                return (from x in Store.Load().Root.Elements("Score")
                        where (string)x.Attribute("sID") == sID
                        select new Score(x)).ToList();
            }
        }

        #region 登入、登出

        /// <summary>
        /// 以 sID 登入：讀取身分資料並記錄登入，找不到身分時傳回 false
        /// </summary>
        public bool Login()
        {
            XDocument doc = Store.Load();
            XElement xStudent = FindStudent(doc);
            // On failure no Record is written, and the name and class properties keep whatever
            // they held before.
            if (xStudent == null)
                return false;
            sStuName = (string)xStudent.Attribute("sStuName");
            sClassName = (string)xStudent.Attribute("sClassName");
            sClassNum = (string)xStudent.Attribute("sClassNum");
            // The same document that was searched is passed on, so the record is appended and
            // saved in a single write.
            WriteRecord(doc, "Login");
            return true;
        }

        /// <summary>
        /// 記錄登出
        /// </summary>
        public void Logout()
        {
            // Logout does not check that the student exists, and a null sID makes the XAttribute
            // constructor throw ArgumentNullException.
            WriteRecord(Store.Load(), "Logout");
        }

        private void WriteRecord(XDocument doc, string sAction)
        {
            // In this custom format, "/" is replaced by the current culture's date separator and
            // ":" by its time separator. A culture that uses "-" therefore stores dates like
            // 2000-01-31.
            doc.Root.Add(new XElement("Record",
                new XAttribute("sID", sID),
                new XAttribute("Action", sAction),
                new XAttribute("Time", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))));
            Store.Save(doc);
        }

        #endregion

        /// <summary>
        /// 儲存身分：新增或修改
        /// </summary>
        public void Save()
        {
            XDocument doc = Store.Load();
            XElement xStudent = FindStudent(doc);
            if (xStudent == null)
            {
                // A new element starts with only sID; the three attributes below are then set for
                // both new and existing elements.
                xStudent = new XElement("Student", new XAttribute("sID", sID));
                doc.Root.Add(xStudent);
            }
            // SetAttributeValue with null removes the attribute, so a null property deletes that
            // field from the stored element.
            xStudent.SetAttributeValue("sStuName", sStuName);
            xStudent.SetAttributeValue("sClassName", sClassName);
            xStudent.SetAttributeValue("sClassNum", sClassNum);
            Store.Save(doc);
        }

        private XElement FindStudent(XDocument doc)
        {
            // With duplicate sID elements, the first in document order wins; null is returned when
            // none match.
            return doc.Root.Elements("Student").FirstOrDefault(x => (string)x.Attribute("sID") == sID);
        }
    }
}
