/*
 * Wraps one Score element of the data file. Score objects are built only through the internal
 * constructor, which Student.Scores calls on a freshly loaded file. The property setters change
 * only the object, because nothing writes them back; Delete is the only way a Score alters the
 * file.
 */
using System.Linq;
using System.Xml.Linq;

namespace CAILIB
{
    /// <summary>
    /// 成績：ScoreType C 學科、S 術科
    /// </summary>
    public class Score
    {
        /// <summary>
        /// Holds the row's No attribute and is the only key Delete matches on. Later changes to the
        /// public properties do not affect which rows are removed.
        /// </summary>
        private string sNo;

        public string ScoreType { get; set; }
        public string AP { get; set; }
        public string CourseNums { get; set; }
        public string CourseDis { get; set; }
        public string TotalScore { get; set; }
        public string Topic { get; set; }
        public string TestDay { get; set; }
        public string FileNum { get; set; }
        public string FinalScore { get; set; }
        public string SourceScore { get; set; }

        /// <summary>
        /// Each explicit string cast of a missing attribute gives null, so absent fields become
        /// null properties instead of failing.
        /// </summary>
        internal Score(XElement x)
        {
            sNo = (string)x.Attribute("No");
            ScoreType = (string)x.Attribute("ScoreType");
            AP = (string)x.Attribute("AP");
            CourseNums = (string)x.Attribute("CourseNums");
            CourseDis = (string)x.Attribute("CourseDis");
            TotalScore = (string)x.Attribute("TotalScore");
            Topic = (string)x.Attribute("Topic");
            TestDay = (string)x.Attribute("TestDay");
            FileNum = (string)x.Attribute("FileNum");
            FinalScore = (string)x.Attribute("FinalScore");
            SourceScore = (string)x.Attribute("SourceScore");
        }

        /// <summary>
        /// 由資料檔刪除此成績，傳回刪除筆數
        /// </summary>
        public int Delete()
        {
            XDocument doc = Store.Load();
            // Every Score element with the same No is removed, so two rows sharing No "5" both go
            // and Delete returns 2. A null sNo matches every Score element that has no No
            // attribute.
            var Rows = doc.Root.Elements("Score").Where(x => (string)x.Attribute("No") == sNo).ToList();
            Rows.Remove();
            Store.Save(doc);
            // The list was materialised with ToList before Remove, so Count still reports how many
            // elements were detached.
            return Rows.Count;
        }
    }
}
