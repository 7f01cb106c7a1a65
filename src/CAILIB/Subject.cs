/*
 * Holds one subject as read by Subjects.ReadSubject. The collections are created once, exposed
 * without setters, and filled after construction. CourseNum and SkillNum are recomputed on every
 * read: CourseKinds with Num 20 and 30 give CourseNum 50, and two SkillKinds with 3 and 4
 * TestItems give SkillNum 7.
 */
using System.Collections.Generic;
using System.Linq;

namespace CAILIB
{
    /// <summary>
    /// 科目資訊
    /// </summary>
    public class Subject
    {
        #region 科目欄位

        public string SubjectNo { get; set; }
        public string SubjectName { get; set; }
        public string APNo { get; set; }
        public string APName { get; set; }
        public string PaparNo { get; set; }
        public string DirNo { get; set; }
        public string Model { get; set; }
        public string SkillFolderName { get; set; }
        public string FileRouteAdd { get; set; }
        /// <summary>
        /// Remains false unless the SkillAutoScore attribute parses as true, because ReadSubject
        /// substitutes false for a missing attribute.
        /// </summary>
        public bool SkillAutoScore { get; set; }
        public string CourseDis { get; set; }

        #endregion

        #region 學科類別、術科類別、術科檔案

        /// <summary>
        /// 學科類別 -> 題數
        /// </summary>
        public Dictionary<string, int> ListCourseKinds { get; } = new Dictionary<string, int>();

        /// <summary>
        /// 術科類別
        /// </summary>
        public List<TestKind> ListSkillKinds { get; } = new List<TestKind>();

        /// <summary>
        /// 術科練習檔
        /// </summary>
        public List<string> ListSkillAllFiles { get; } = new List<string>();

        /// <summary>
        /// 學科題數
        /// </summary>
        public int CourseNum { get { return ListCourseKinds.Values.Sum(); } }

        /// <summary>
        /// 術科題數
        /// </summary>
        public int SkillNum { get { return ListSkillKinds.Sum(x => x.ListTestItems.Count); } }

        #endregion

        /// <summary>
        /// 術科類別：題號 -> 題目名稱
        /// </summary>
        public class TestKind
        {
            public string sKind { get; set; }
            public string sKindCaption { get; set; }
            /// <summary>
            /// Keyed by TestItem No. Because this is a Dictionary, a No repeated within one
            /// SkillKind makes ReadSubject throw ArgumentException, and the entry count is what
            /// SkillNum adds up.
            /// </summary>
            public Dictionary<string, string> ListTestItems { get; } = new Dictionary<string, string>();
        }
    }
}
