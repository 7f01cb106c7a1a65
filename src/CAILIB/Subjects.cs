/*
 * Loads the subject list from CSFDATA\Subjects.xml under the program folder, filtered by exam,
 * year version and optionally CAI mode. Each matching Subject element is turned into a Subject,
 * with its CourseKind, SkillKind/TestItem and SkillFile children copied into the Subject
 * collections. The overload with a type code filters that result further.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace CAILIB
{
    /// <summary>
    /// 科目清單：讀取程式資料夾 CSFDATA\Subjects.xml
    /// </summary>
    public class Subjects
    {
        public string sTQCExam { get; set; }
        public string sYearVersion { get; set; }
        /// <summary>
        /// Null or empty turns the CAIMode filter off; any other value must equal the attribute
        /// exactly.
        /// </summary>
        public string sCAIMode { get; set; }

        /// <summary>
        /// 取得此考試、年度版本（TQC 另加 CAI 模式）的科目
        /// </summary>
        public List<Subject> GetSubjects()
        {
            // Unlike Store.Load, this does not create a missing file; XDocument.Load throws
            // FileNotFoundException.
            string sFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CSFDATA", "Subjects.xml");
            // The comparisons are ordinal and case-sensitive, and a null sTQCExam or sYearVersion
            // matches only elements lacking that attribute.
            var query = from x in XDocument.Load(sFileName).Root.Elements("Subject")
                        where (string)x.Attribute("Exam") == sTQCExam && (string)x.Attribute("YearVersion") == sYearVersion
                            && (string.IsNullOrEmpty(sCAIMode) || (string)x.Attribute("CAIMode") == sCAIMode)
                        select ReadSubject(x);
            // The query is deferred until ToList runs it, and ReadSubject is called once per
            // matching element.
            return query.ToList();
        }

        /// <summary>
        /// 2:只取有學科題目的科目
        /// </summary>
        public List<Subject> GetSubjects(short iType)
        {
            // Any iType other than 2 returns the full list. With 2, subjects whose CourseKind Num
            // values sum to 0, including those with no CourseKind at all, are dropped.
            return GetSubjects().Where(x => iType != 2 || x.CourseNum > 0).ToList();
        }

        private Subject ReadSubject(XElement x)
        {
            Subject objSubject = new Subject();
            objSubject.SubjectNo = (string)x.Attribute("SubjectNo");
            objSubject.SubjectName = (string)x.Attribute("SubjectName");
            objSubject.APNo = (string)x.Attribute("APNo");
            objSubject.APName = (string)x.Attribute("APName");
            objSubject.PaparNo = (string)x.Attribute("PaparNo");
            objSubject.DirNo = (string)x.Attribute("DirNo");
            objSubject.Model = (string)x.Attribute("Model");
            objSubject.SkillFolderName = (string)x.Attribute("SkillFolderName");
            objSubject.FileRouteAdd = (string)x.Attribute("FileRouteAdd");
            // The attribute must parse as an XML boolean such as true, false, 1 or 0, otherwise
            // FormatException is thrown.
            objSubject.SkillAutoScore = (bool?)x.Attribute("SkillAutoScore") ?? false;
            objSubject.CourseDis = (string)x.Attribute("CourseDis");

            foreach (XElement xKind in x.Elements("CourseKind"))
                objSubject.ListCourseKinds.Add((string)xKind.Attribute("Kind"), (int)xKind.Attribute("Num"));

            foreach (XElement xKind in x.Elements("SkillKind"))
            {
                Subject.TestKind objKind = new Subject.TestKind();
                objKind.sKind = (string)xKind.Attribute("Kind");
                objKind.sKindCaption = (string)xKind.Attribute("Caption");
                foreach (XElement xItem in xKind.Elements("TestItem"))
                    objKind.ListTestItems.Add((string)xItem.Attribute("No"), (string)xItem.Attribute("Title"));
                objSubject.ListSkillKinds.Add(objKind);
            }

            // Copies the text of each SkillFile element in document order.
            objSubject.ListSkillAllFiles.AddRange(x.Elements("SkillFile").Select(f => f.Value));
            return objSubject;
        }
    }
}
