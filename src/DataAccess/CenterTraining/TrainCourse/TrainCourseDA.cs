/*
 * Keeps weekly class timetables in TrainCourse: twenty lesson slots, four a day from Monday to
 * Friday, plus Class, Enterprise_ID and CourseID. The Cols array is built once from day and lesson
 * names, so every Add and Update must pass its values in that generated order. SearhLog has no
 * timetable query of its own and hands off to TeachLogDA.
 */
using System.Data;
using System.Linq;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TrainCourse
{
    /// <summary>
    /// 培训班课程表：周一到周五每天四节，按班级 Class
    /// </summary>
    public class TrainCourseDA
    {
        /// <summary>
        /// Days are the outer loop and lessons the inner one: MonFirstCourse to MonFourthCourse,
        /// then TuesdayFirstCourse and so on up to FriFourthCourse, then Class, Enterprise_ID and
        /// CourseID, 23 names in all. The day prefixes are used as they stand, so changing one
        /// changes the column name written.
        /// </summary>
        private static readonly string[] Cols = new[] { "Mon", "Tuesday", "Wed", "Thur", "Fri" }.SelectMany(d => new[] { "First", "Second", "Third", "Fourth" }.Select(n => d + n + "Course"))
            .Concat(new[] { "Class", "Enterprise_ID", "CourseID" }).ToArray();

        public void Add(string MonFirstCourse, string MonSecondCourse, string MonThirdCourse, string MonFourthCourse, string TuesdayFirstCourse, string TuesdaySecondCourse, string TuesdayThirdCourse, string TuesdayFourthCourse, string WedFirstCourse, string WedSecondCourse, string WedThirdCourse, string WedFourthCourse, string ThurFirstCourse, string ThurSecondCourse, string ThurThirdCourse, string ThurFourthCourse, string FriFirstCourse, string FriSecondCourse, string FriThirdCourse, string FriFourthCourse, string Class, int Enterprise_ID, string CourseID)
        {
            // Values are passed in Cols order, with CourseID last.
            SQLHelper.Save("TrainCourse", null, true, Cols, MonFirstCourse, MonSecondCourse, MonThirdCourse, MonFourthCourse, TuesdayFirstCourse, TuesdaySecondCourse, TuesdayThirdCourse, TuesdayFourthCourse,
                WedFirstCourse, WedSecondCourse, WedThirdCourse, WedFourthCourse, ThurFirstCourse, ThurSecondCourse, ThurThirdCourse, ThurFourthCourse, FriFirstCourse, FriSecondCourse, FriThirdCourse, FriFourthCourse, Class, Enterprise_ID, CourseID);
        }

        public void Update(string CourseID, string MonFirstCourse, string MonSecondCourse, string MonThirdCourse, string MonFourthCourse, string TuesdayFirstCourse, string TuesdaySecondCourse, string TuesdayThirdCourse, string TuesdayFourthCourse, string WedFirstCourse, string WedSecondCourse, string WedThirdCourse, string WedFourthCourse, string ThurFirstCourse, string ThurSecondCourse, string ThurThirdCourse, string ThurFourthCourse, string FriFirstCourse, string FriSecondCourse, string FriThirdCourse, string FriFourthCourse, string Class, int EnterPrise_ID)
        {
            // CourseID is the first parameter but is passed last, at its place in Cols, and is
            // also named as the key.
            SQLHelper.Save("TrainCourse", "CourseID", false, Cols, MonFirstCourse, MonSecondCourse, MonThirdCourse, MonFourthCourse, TuesdayFirstCourse, TuesdaySecondCourse, TuesdayThirdCourse, TuesdayFourthCourse,
                WedFirstCourse, WedSecondCourse, WedThirdCourse, WedFourthCourse, ThurFirstCourse, ThurSecondCourse, ThurThirdCourse, ThurFourthCourse, FriFirstCourse, FriSecondCourse, FriThirdCourse, FriFourthCourse, Class, EnterPrise_ID, CourseID);
        }

        public DataTable GetALL(int Enterprise_ID)
        {
            // Timetables are returned in class-name order.
            return SQLHelper.ExecuteDataTable("select * from TrainCourse where Enterprise_ID=@Enterprise_ID order by Class", "@Enterprise_ID", Enterprise_ID);
        }

        public void Delete(string CourseID)
        {
            CentreRecordSql.Del("TrainCourse", "CourseID", CourseID);
        }

        public DataTable GetSingle(string CourseID)
        {
            return CentreRecordSql.Single("TrainCourse", "CourseID", CourseID);
        }

        /// <summary>课程表没有记录人和日期：按记录人、日期查的是教学日志</summary>
        public DataTable SearhLog(string Recorder, string StartDate, string StopDate, int Enterprise_ID)
        {
            // Returns teaching-log rows, with the same filters and ordering as
            // TeachLogDA.SearhLog.
            return new TeachLog.TeachLogDA().SearhLog(Recorder, StartDate, StopDate, Enterprise_ID);
        }
    }
}
