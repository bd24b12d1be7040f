/*
 * Keeps student registration records in the StudentRegister table. Add and Update pass 28 values
 * through SQLHelper.Save in the order of the Cols array, with Update naming ID as the key, while
 * reads and deletes by ID go through CentreRecordSql. Listing and search are scoped to one
 * enterprise and return the newest registrations first.
 */
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.StudentRegister
{
    /// <summary>
    /// 学员登记
    /// </summary>
    public class StudentRegisterDA
    {
        /// <summary>
        /// These are twenty-eight column names. The first string ends with a space so that, after
        /// the two parts are joined, "RelationShip2" and "Phone_Name1" split as two names rather
        /// than one. Every value list below must follow this order, with EnterPrise_ID in
        /// twenty-second place.
        /// </summary>
        private static readonly string[] Cols = ("ID Name Sex Birthday Degree CardNumber DeformityKind DeformityCardNumber FamilyAddress Family_Name1 Family_Name2 RelationShip1 RelationShip2 "
            + "Phone_Name1 Phone_Name2 Health_Name1 Health_Name2 Study_Behave Study_Grade Daily_Behave PhotoPath EnterPrise_ID StaffID Speciality RegisterDate Telephone Work_Unit1 Work_Unit2").Split(' ');

        public void AddStudentRegister(System.Guid ID, string Name, string Sex, string Birthday, string Degree, string CardNumber, string DeformityKind, string DeformityCardNumber, string FamilyAddress, string Family_Name1, string Family_Name2, string RelationShip1, string RelationShip2, string Phone_Name1, string Phone_Name2, string Health_Name1, string Health_Name2, string Study_Behave, string Study_Grade, string Daily_Behave, string PhotoPath, int EnterPrise_ID, string StaffID, string Speciality, string RegisterDate, string Telephone, string Work_Unit1, string Work_Unit2)
        {
            // Inserts with no key column named; the values follow Cols one for one, ID first.
            SQLHelper.Save("StudentRegister", null, true, Cols, ID, Name, Sex, Birthday, Degree, CardNumber, DeformityKind, DeformityCardNumber, FamilyAddress, Family_Name1, Family_Name2, RelationShip1, RelationShip2,
                Phone_Name1, Phone_Name2, Health_Name1, Health_Name2, Study_Behave, Study_Grade, Daily_Behave, PhotoPath, EnterPrise_ID, StaffID, Speciality, RegisterDate, Telephone, Work_Unit1, Work_Unit2);
        }

        public void UpdateStudentRegister(string ID, string Name, string Sex, string Birthday, string Degree, string CardNumber, string DeformityKind, string DeformityCardNumber, string FamilyAddress, string Family_Name1, string Family_Name2, string RelationShip1, string RelationShip2, string Phone_Name1, string Phone_Name2, string Health_Name1, string Health_Name2, string Study_Behave, string Study_Grade, string Daily_Behave, string PhotoPath, int EnterPrise_ID, string StaffID, string Speciality, string RegisterDate, string Telephone, string Work_Unit1, string Work_Unit2)
        {
            // Uses the same order, with ID as the key of the row to replace.
            SQLHelper.Save("StudentRegister", "ID", false, Cols, ID, Name, Sex, Birthday, Degree, CardNumber, DeformityKind, DeformityCardNumber, FamilyAddress, Family_Name1, Family_Name2, RelationShip1, RelationShip2,
                Phone_Name1, Phone_Name2, Health_Name1, Health_Name2, Study_Behave, Study_Grade, Daily_Behave, PhotoPath, EnterPrise_ID, StaffID, Speciality, RegisterDate, Telephone, Work_Unit1, Work_Unit2);
        }

        public DataTable GetAllStudentRegister(int EnterPrise_ID)
        {
            // Lists the enterprise's students, newest registration date first.
            return SQLHelper.ExecuteDataTable("select * from StudentRegister where EnterPrise_ID=@EnterPrise_ID order by RegisterDate desc", "@EnterPrise_ID", EnterPrise_ID);
        }

        public DataTable GetSingleStudentRegister(string ID)
        {
            return CentreRecordSql.Single("StudentRegister", "ID", ID);
        }

        public void DelStudentRegister(string ID)
        {
            CentreRecordSql.Del("StudentRegister", "ID", ID);
        }

        /// <summary>姓名、文化程度、残疾类别、特长按包含查，登记日期在 SarDate..EndDate 内；空条件不限</summary>
        public DataTable SearchStudentRegister(string Name, string SarDate, string EndDate, string Degree, string DeformityKind, string Speciality, int Enterprise_ID)
        {
            // Each text filter wraps the column in ifnull and matches against '%'||x||'%', so a
            // null column counts as empty and an empty argument matches every row; null arguments
            // are bound as "". For example, an empty Name with a Degree filter returns only rows
            // whose Degree contains that text, whatever the name. The date pair is handed to
            // SQLHelper.DateBetween on RegisterDate.
            return SQLHelper.ExecuteDataTable("select * from StudentRegister where EnterPrise_ID=@Enterprise_ID and ifnull(Name,'') like '%'||@Name||'%' and ifnull(Degree,'') like '%'||@Degree||'%' "
                + "and ifnull(DeformityKind,'') like '%'||@DeformityKind||'%' and ifnull(Speciality,'') like '%'||@Speciality||'%' "
                + SQLHelper.DateBetween("RegisterDate", "@SarDate", "@EndDate") + " order by RegisterDate desc",
                "@Enterprise_ID", Enterprise_ID, "@Name", Name ?? "", "@Degree", Degree ?? "", "@DeformityKind", DeformityKind ?? "", "@Speciality", Speciality ?? "", "@SarDate", SarDate ?? "", "@EndDate", EndDate ?? "");
        }
    }
}
