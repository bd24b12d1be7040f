/*
 * Keeps teacher profiles in TeacherInfo, split by a Type column. Add writes all twelve Cols in
 * order, but Update writes only the first eleven, so a teacher's Type is set once at insert and
 * left unchanged by edits.
 */
using System.Data;
using System.Linq;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining
{
    /// <summary>
    /// 教师信息，按类别 Type 分
    /// </summary>
    public class TeacherInfoDA
    {
        /// <summary>
        /// Twelve names. Type is last so that Take(11) in UpdateTeachInfo can leave it out.
        /// </summary>
        private static readonly string[] Cols = "teach_ID teach_name teach_sex teach_birthday teach_hobby teach_Trad teach_speciality teach_introduction image_path createDate EnterPrise_ID Type".Split(' ');

        public DataTable GetAllTeachInfo(string Type, int EnterPrise_ID)
        {
            // Only teachers of the given Type in the given enterprise are returned, newest
            // createDate first.
            return SQLHelper.ExecuteDataTable("select * from TeacherInfo where Type=@Type and EnterPrise_ID=@EnterPrise_ID order by createDate desc", "@Type", Type, "@EnterPrise_ID", EnterPrise_ID);
        }

        public DataTable GetSingleTeachInfo(string teach_ID)
        {
            return CentreRecordSql.Single("TeacherInfo", "teach_ID", teach_ID);
        }

        public void AddTeachInfo(string teach_name, string teach_sex, string teach_birthday, string teach_hobby, string teach_Trad, string teach_speciality, string teach_introduction, string image_path, string createDate, int EnterPrise_ID, string id, string Type)
        {
            // The id argument comes near the end of the parameter list but is passed first here,
            // to match teach_ID's place in Cols.
            SQLHelper.Save("TeacherInfo", null, true, Cols, id, teach_name, teach_sex, teach_birthday, teach_hobby, teach_Trad, teach_speciality, teach_introduction, image_path, createDate, EnterPrise_ID, Type);
        }

        public void DelTeachInfo(string teach_ID)
        {
            CentreRecordSql.Del("TeacherInfo", "teach_ID", teach_ID);
        }

        public void UpdateTeachInfo(string teach_ID, string teach_name, string teach_sex, string teach_birthday, string teach_hobby, string teach_Trad, string teach_speciality, string teach_introduction, string image_path, string createDate, int EnterPrise_ID)
        {
            // Take(11) stops at EnterPrise_ID, which matches the eleven values passed.
            SQLHelper.Save("TeacherInfo", "teach_ID", false, Cols.Take(11).ToArray(), teach_ID, teach_name, teach_sex, teach_birthday, teach_hobby, teach_Trad, teach_speciality, teach_introduction, image_path, createDate, EnterPrise_ID);
        }
    }
}
