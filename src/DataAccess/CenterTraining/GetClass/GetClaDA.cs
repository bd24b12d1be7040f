/*
 * Stores and reads two record kinds: a day's six-lesson timetable per teacher in GetClaTable, and
 * per-person course statistics with thirty-one count fields in GetClaStat. Column-name arrays are
 * built once in static fields and joined by Cols. Each Save call lists its values in the same
 * order as those columns, so a parameter that is added or moved must go in the matching position
 * in both. Inserts get a fresh Guid for ID. Updates write fewer columns, leaving out the
 * enterprise, staff and creation-date columns, and also Type for statistics.
 */
using System;
using System.Data;
using System.Linq;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.GetClass
{
    /// <summary>
    /// 排课（GetClaTable：一天六节，每节课程名、班级、地点）与课程统计（GetClaStat：Aone…Aten、Bone…Bten、Cone…Celeven 各项）
    /// </summary>
    public class GetClaDA
    {
        /// <summary>
        /// Eighteen names, three per lesson in lesson order: OneName, OneClass, OnePlace, then
        /// TwoName and so on up to SixPlace. The order must match the argument order in Add and
        /// Update.
        /// </summary>
        private static readonly string[] Six = "One,Two,Three,Four,Five,Six".Split(',').SelectMany(n => new[] { n + "Name", n + "Class", n + "Place" }).ToArray();
        /// <summary>
        /// Lower-case so that prefixing gives names like Aone and Bten.
        /// </summary>
        private static readonly string[] Ten = "one,two,three,four,five,six,seven,eight,nine,ten".Split(',');
        /// <summary>
        /// Thirty names: Aone to Aten, Bone to Bten, Cone to Cten. Celeven has no match in Ten, so
        /// each statistic write adds it separately in its tail list.
        /// </summary>
        private static readonly string[] Stat = Ten.Select(n => "A" + n).Concat(Ten.Select(n => "B" + n)).Concat(Ten.Select(n => "C" + n)).ToArray();

        /// <summary>
        /// Joins a comma-separated head, a prebuilt middle array and a comma-separated tail into
        /// one column list. For Add this gives 4 + 18 + 3 = 25 names, matching the 25 values
        /// passed.
        /// </summary>
        private static string[] Cols(string head, string[] middle, string tail)
        {
            return head.Split(',').Concat(middle).Concat(tail.Split(',')).ToArray();
        }

        #region 排课
        public void Add(string CreateDate, int Enterprise_ID, string Teacher, string OneName, string OneClass, string OnePlace, string TwoName, string TwoClass, string TwoPlace, string ThreeName, string ThreeClass, string ThreePlace, string FourName, string FourClass, string FourPlace, string FiveName, string FiveClass, string FivePlace, string SixName, string SixClass, string SixPlace, string ArrangePeo, string StaffID, string ClassDate)
        {
            // True marks an insert, and the new Guid fills ID, so callers cannot choose the key.
            SQLHelper.Save("GetClaTable", "ID", true, Cols("ID,CreateDate,Enterprise_ID,Teacher", Six, "ArrangePeo,StaffID,ClassDate"), Guid.NewGuid(), CreateDate, Enterprise_ID, Teacher,
                OneName, OneClass, OnePlace, TwoName, TwoClass, TwoPlace, ThreeName, ThreeClass, ThreePlace, FourName, FourClass, FourPlace, FiveName, FiveClass, FivePlace, SixName, SixClass, SixPlace,
                ArrangePeo, StaffID, ClassDate);
        }

        public void Update(string ID, string Teacher, string OneName, string OneClass, string OnePlace, string TwoName, string TwoClass, string TwoPlace, string ThreeName, string ThreeClass, string ThreePlace, string FourName, string FourClass, string FourPlace, string FiveName, string FiveClass, string FivePlace, string SixName, string SixClass, string SixPlace, string ArrangePeo, string ClassDate)
        {
            // 22 columns and 22 values: ID and Teacher, the 18 lesson fields, then ArrangePeo and
            // ClassDate.
            SQLHelper.Save("GetClaTable", "ID", false, Cols("ID,Teacher", Six, "ArrangePeo,ClassDate"), ID, Teacher,
                OneName, OneClass, OnePlace, TwoName, TwoClass, TwoPlace, ThreeName, ThreeClass, ThreePlace, FourName, FourClass, FourPlace, FiveName, FiveClass, FivePlace, SixName, SixClass, SixPlace,
                ArrangePeo, ClassDate);
        }

        /// <summary>
        /// 单位某一天的排课
        /// </summary>
        public DataTable GetAllByDate(string ClassDate, int Enterprise_ID)
        {
            // date() on both sides compares only the calendar day, so a ClassDate stored with a
            // time part still matches a day-only argument.
            return SQLHelper.ExecuteDataTable("select * from GetClaTable where Enterprise_ID=@Enterprise_ID and date(ClassDate)=date(@ClassDate) order by Teacher",
                "@ClassDate", ClassDate, "@Enterprise_ID", Enterprise_ID);
        }

        public void Del(string ID) { CentreRecordSql.Del("GetClaTable", "ID", ID); }
        public DataTable GetSingle(string ID) { return CentreRecordSql.Single("GetClaTable", "ID", ID); }
        #endregion

        #region 课程统计
        public void AddStat(int Enterprise_ID, string StaffID, string CreateDate, string Name, string Type, string Aone, string Atwo, string Athree, string Afour, string Afive, string Asix, string Aseven, string Aeight, string Anine, string Aten, string Bone, string Btwo, string Bthree, string Bfour, string Bfive, string Bsix, string Bseven, string Beight, string Bnine, string Bten, string Cone, string Ctwo, string Cthree, string Cfour, string Cfive, string Csix, string Cseven, string Ceight, string Cnine, string Cten, string Celeven, string Month, string Remark, string Year)
        {
            // 40 columns: six head names, the thirty from Stat, then Celeven, Month, Remark and
            // Year. The values follow the same order.
            SQLHelper.Save("GetClaStat", "ID", true, Cols("ID,Enterprise_ID,StaffID,CreateDate,Name,Type", Stat, "Celeven,Month,Remark,Year"), Guid.NewGuid(), Enterprise_ID, StaffID, CreateDate, Name, Type,
                Aone, Atwo, Athree, Afour, Afive, Asix, Aseven, Aeight, Anine, Aten, Bone, Btwo, Bthree, Bfour, Bfive, Bsix, Bseven, Beight, Bnine, Bten,
                Cone, Ctwo, Cthree, Cfour, Cfive, Csix, Cseven, Ceight, Cnine, Cten, Celeven, Month, Remark, Year);
        }

        public void UpdateStat(string ID, string Name, string Aone, string Atwo, string Athree, string Afour, string Afive, string Asix, string Aseven, string Aeight, string Anine, string Aten, string Bone, string Btwo, string Bthree, string Bfour, string Bfive, string Bsix, string Bseven, string Beight, string Bnine, string Bten, string Cone, string Ctwo, string Cthree, string Cfour, string Cfive, string Csix, string Cseven, string Ceight, string Cnine, string Cten, string Celeven, string Month, string Remark, string Year)
        {
            // Type, Enterprise_ID, StaffID and CreateDate are not among the columns written here.
            SQLHelper.Save("GetClaStat", "ID", false, Cols("ID,Name", Stat, "Celeven,Month,Remark,Year"), ID, Name,
                Aone, Atwo, Athree, Afour, Afive, Asix, Aseven, Aeight, Anine, Aten, Bone, Btwo, Bthree, Bfour, Bfive, Bsix, Bseven, Beight, Bnine, Bten,
                Cone, Ctwo, Cthree, Cfour, Cfive, Csix, Cseven, Ceight, Cnine, Cten, Celeven, Month, Remark, Year);
        }

        public DataTable GetSingleStat(string ID, string TypeID)
        {
            // Both ID and Type must match, so an ID asked for under the wrong type returns an
            // empty table.
            return SQLHelper.ExecuteDataTable("select * from GetClaStat where ID=@ID and Type=@Type", "@ID", ID, "@Type", TypeID);
        }

        public DataTable GetAllStat(int Enterprise_ID, string TypeID)
        {
            // Month is cast to int so months sort numerically as 12, 11, 10, 9, rather than in the
            // text order 9, 12, 11, 10.
            return SQLHelper.ExecuteDataTable("select * from GetClaStat where Enterprise_ID=@Enterprise_ID and Type=@Type order by Year desc,cast(Month as int) desc,Name",
                "@Enterprise_ID", Enterprise_ID, "@Type", TypeID);
        }

        public void DelStat(string ID) { CentreRecordSql.Del("GetClaStat", "ID", ID); }

        /// <summary>
        /// 导出用：按姓名、月、年、类别取统计，空条件不限
        /// </summary>
        public DataTable GetStatByPro(string Name, string Month, string Year, string Type)
        {
            // An empty Name gives the pattern '%%', which matches every row, and ifnull lets rows
            // with a null Name match too. The other filters are switched off by the @X='' test. A
            // % or _ inside Name acts as a wildcard.
            return SQLHelper.ExecuteDataTable("select * from GetClaStat where ifnull(Name,'') like '%'||@Name||'%' and (@Month='' or Month=@Month) and (@Year='' or Year=@Year) and (@Type='' or Type=@Type) order by Name",
                "@Name", Name ?? "", "@Month", Month ?? "", "@Year", Year ?? "", "@Type", Type ?? "");
        }
        #endregion
    }
}
