/*
 * Stores and reads weekly training timetables through one TrainCourseDA instance, and also runs a
 * log search. A timetable is twenty course strings, four slots for each weekday from Monday to
 * Friday, followed by a class string, the enterprise ID and the course ID. Add takes the course ID
 * last while Update takes it first, so the two calls are not positional mirrors. Each method
 * rethrows any exception from the data layer.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TrainCourse;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TrainCourse
{
    public class TrainCourseBF
    {
        /// <summary>
        /// One data-access object per TrainCourseBF instance.
        /// </summary>
        TrainCourseDA da = new TrainCourseDA();

        /// <summary>
        /// 添加培训班程
        /// </summary>
        public void Add(string MonFirstCourse, string MonSecondCourse, string MonThirdCourse, string MonFourthCourse, string TuesdayFirstCourse,
            string TuesdaySecondCourse, string TuesdayThirdCourse, string TuesdayFourthCourse, string WedFirstCourse, string WedSecondCourse, string WedThirdCourse, string WedFourthCourse, string ThurFirstCourse,
            string ThurSecondCourse, string ThurThirdCourse, string ThurFourthCourse, string FriFirstCourse, string FriSecondCourse, string FriThirdCourse, string FriFourthCourse, string Class, int Enterprise_ID, string CourseID)
        {
            try
            {
                // Arguments go through in declared order; because every course slot is a string,
                // swapped slots still compile and are forwarded as passed.
                da.Add(MonFirstCourse, MonSecondCourse, MonThirdCourse, MonFourthCourse, TuesdayFirstCourse, TuesdaySecondCourse, TuesdayThirdCourse, TuesdayFourthCourse,
                    WedFirstCourse, WedSecondCourse, WedThirdCourse, WedFourthCourse, ThurFirstCourse, ThurSecondCourse, ThurThirdCourse, ThurFourthCourse,
                    FriFirstCourse, FriSecondCourse, FriThirdCourse, FriFourthCourse, Class, Enterprise_ID, CourseID);
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object so the failure reaches the caller.
                throw ex;
            }
        }

        /// <summary>
        /// 修改培训班程
        /// </summary>
        public void Update(string CourseID ,string MonFirstCourse, string MonSecondCourse, string MonThirdCourse, string MonFourthCourse, string TuesdayFirstCourse,
            string TuesdaySecondCourse, string TuesdayThirdCourse, string TuesdayFourthCourse, string WedFirstCourse, string WedSecondCourse, string WedThirdCourse, string WedFourthCourse, string ThurFirstCourse,
            string ThurSecondCourse, string ThurThirdCourse, string ThurFourthCourse, string FriFirstCourse, string FriSecondCourse, string FriThirdCourse, string FriFourthCourse, string Class, int EnterPrise_ID)
        {
            try
            {
                // CourseID leads here but trails in Add; the twenty slot values follow in the same
                // Monday-to-Friday, first-to-fourth order.
                da.Update(CourseID,MonFirstCourse, MonSecondCourse, MonThirdCourse, MonFourthCourse, TuesdayFirstCourse, TuesdaySecondCourse, TuesdayThirdCourse, TuesdayFourthCourse,
                    WedFirstCourse, WedSecondCourse, WedThirdCourse, WedFourthCourse, ThurFirstCourse, ThurSecondCourse, ThurThirdCourse, ThurFourthCourse,
                    FriFirstCourse, FriSecondCourse, FriThirdCourse, FriFourthCourse, Class, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有课程
        /// </summary>
        /// <returns></returns>
        public DataTable GetALL(int Enterprise_ID)
        {
            // The placeholder table is overwritten by the data layer's result on success.
            DataTable dt = new DataTable();

            try
            {
                // Lists all timetables for the enterprise.
                dt = da.GetALL(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 删除课程
        /// </summary>
        /// <returns></returns>
        public void Delete(string CourseID)
        {
            try
            {
                // Deletes by course ID alone, with no enterprise scope.
                da.Delete( CourseID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 情境单条数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetSingle(string CourseID)
        {
            DataTable dt = new DataTable();

            try
            {
                // Reads one timetable by course ID; no enterprise ID is passed.
                dt = da.GetSingle(CourseID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }


        /// <summary>
        /// 查询log
        /// </summary>
        /// <returns></returns>
        public DataTable SearhLog(string Recorder, string StartDate, string StopDate, int Enterprise_ID)
        {
            DataTable dt = new DataTable();

            try
            {
                // Recorder and the two date strings are forwarded unparsed, so this method sets no
                // rule on date format or empty filters.
                dt = da.SearhLog(Recorder, StartDate, StopDate, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
    }
}
