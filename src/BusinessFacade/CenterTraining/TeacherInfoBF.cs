/*
 * Serves as the business-layer entry point for teacher records. It lists, fetches, adds, edits and
 * deletes them by delegating each call to one TeacherInfoDA. Each method passes its arguments
 * through unchanged and catches and rethrows any exception, so the data layer's exception reaches
 * the caller. Records are keyed by a string teach_ID, and lists are filtered by Type and an int
 * enterprise ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining
{
    /// <summary>
    /// Its only state is the data-access field declared at the end of the class. Field initializers
    /// run before any constructor body, so da is set before any method can use it.
    /// </summary>
    public class TeacherInfoBF
    {
        /// <summary>
        /// 取出所有的教师信息
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="EnterPrise_ID"></param>
        /// <returns></returns>
        public DataTable GetAllTeachInfo(string Type,int EnterPrise_ID)
        {
            // The new DataTable is discarded as soon as the data layer returns. On failure the
            // catch rethrows, so this empty table is never returned either.
            DataTable dt = new DataTable();
            try
            {
                // Type and EnterPrise_ID are forwarded as given; the filtering happens in the data
                // layer.
                dt = da.GetAllTeachInfo(Type,EnterPrise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }
        /// <summary>
        /// 取出某个教师信息
        /// </summary>
        /// <param name="teach_ID"></param>
        /// <returns></returns>
        public DataTable GetSingleTeachInfo(string teach_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleTeachInfo(teach_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }
        /// <summary>
        /// 添加教师信息
        /// </summary>
        /// <param name="teach_name"></param>
        /// <param name="teach_sex"></param>
        /// <param name="teach_birthday"></param>
        /// <param name="teach_hobby"></param>
        /// <param name="teach_Trad"></param>
        /// <param name="teach_speciality"></param>
        /// <param name="teach_introduction"></param>
        /// <param name="image_path"></param>
        /// <param name="createDate"></param>
        /// <param name="EnterPrise_ID"></param>
        public void AddTeachInfo(string teach_name,string teach_sex,string teach_birthday,
            string teach_hobby,string teach_Trad,string teach_speciality,string teach_introduction,
            string image_path,string createDate,int EnterPrise_ID,string id,string Type)
        {
            try
            {
                // The caller supplies id, so this layer creates no key. Dates such as
                // teach_birthday and createDate are plain strings passed through unparsed.
                da.AddTeachInfo(teach_name, teach_sex, teach_birthday,
            teach_hobby, teach_Trad, teach_speciality, teach_introduction, 
            image_path, createDate, EnterPrise_ID,id,Type);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// 删除教师信息
        /// </summary>
        /// <param name="teach_ID"></param>
        public void DelTeachInfo(string teach_ID)
        {
            try
            {
                da.DelTeachInfo(teach_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 编辑教师信息
        /// </summary>
        /// <param name="teach_ID"></param>
        /// <param name="teach_name"></param>
        /// <param name="teach_sex"></param>
        /// <param name="teach_birthday"></param>
        /// <param name="teach_hobby"></param>
        /// <param name="teach_Trad"></param>
        /// <param name="teach_speciality"></param>
        /// <param name="teach_introduction"></param>
        /// <param name="image_path"></param>
        /// <param name="createDate"></param>
        /// <param name="EnterPrise_ID"></param>
        public void UpdateTeachInfo(string teach_ID,string teach_name, string teach_sex, string teach_birthday, string teach_hobby,
            string teach_Trad, string teach_speciality, string teach_introduction, string image_path, string createDate, int EnterPrise_ID)
        {
            try
            {
                // There is no Type argument, so an edit through this facade does not resend the
                // Type given at creation.
                da.UpdateTeachInfo(teach_ID,teach_name, teach_sex, teach_birthday,
            teach_hobby, teach_Trad, teach_speciality, teach_introduction,
            image_path, createDate, EnterPrise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //数据访问类
        TeacherInfoDA da = new TeacherInfoDA();

    }
}
