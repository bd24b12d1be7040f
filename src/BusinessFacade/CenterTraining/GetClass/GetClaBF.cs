/*
 * Handles two kinds of records through one GetClaDA. The first is a class schedule for a date,
 * with six class slots, each holding a name, class and place. The second is a monthly course
 * statistics row, with three groups of string fields, ten, ten and eleven long. Each method calls
 * the data layer inside a try block whose catch rethrows the same exception. Read methods replace
 * an empty starting table with the data layer's result. Records are created with enterprise, staff
 * and creation-date values that the update methods do not take.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.GetClass;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.GetClass
{
	public class GetClaBF
	{
		/// <summary>
		/// Created along with the facade and shared by the scheduling and statistics methods.
		/// </summary>
		GetClaDA da = new  GetClaDA();

		public GetClaBF()
		{
		}
        #region 排课操作
        //添加
        public void Add(string CreateDate, int Enterprise_ID, string Teacher, string OneName, string OneClass, string OnePlace,
            string TwoName, string TwoClass, string TwoPlace, string ThreeName, string ThreeClass, string ThreePlace,
        string FourName,string FourClass,string FourPlace,string FiveName,string FiveClass,string FivePlace, 
        string SixName,string SixClass,string SixPlace,string ArrangePeo,string StaffID,string ClassDate)
        {
            try
            {
                // Arguments are forwarded in the same order as the data layer's parameters: the
                // six slots as name/class/place triples, then ArrangePeo, StaffID and ClassDate.
                // Reordering them here would store values in the wrong slots without any error.
                da.Add(CreateDate, Enterprise_ID, Teacher, OneName, OneClass, OnePlace,
             TwoName, TwoClass, TwoPlace, ThreeName, ThreeClass, ThreePlace,
                FourName, FourClass, FourPlace, FiveName, FiveClass, FivePlace,
                SixName, SixClass, SixPlace, ArrangePeo, StaffID, ClassDate);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }
        //检查时间
        public DataTable GetAllByDate(string ClassDate, int Enterprise_ID)
        {
            // Returns the schedules already stored for ClassDate in the enterprise, so a caller
            // can see whether that date is taken before calling Add.
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllByDate(ClassDate, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return dt;
        }
        //删除
        public void Del(string ID)
        {
            try
            {
                da.Del(ID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
       

        //显示数据
        public DataTable GetSingle(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingle(ID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return dt;
        }
        //修改
        public void Update(string ID, string Teacher, string OneName, string OneClass, string OnePlace,
         string TwoName, string TwoClass, string TwoPlace, string ThreeName, string ThreeClass, string ThreePlace,
             string FourName, string FourClass, string FourPlace, string FiveName, string FiveClass, string FivePlace, 
             string SixName, string SixClass, string SixPlace, string ArrangePeo,string ClassDate)
        {
            try
            {
                // No CreateDate, Enterprise_ID or StaffID is passed, so those keep their values
                // from Add; ClassDate and the six slots can change.
                da.Update(ID, Teacher, OneName, OneClass, OnePlace,
          TwoName, TwoClass, TwoPlace, ThreeName, ThreeClass, ThreePlace,
              FourName, FourClass, FourPlace, FiveName, FiveClass, FivePlace,
              SixName, SixClass, SixPlace, ArrangePeo, ClassDate);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }
        #endregion

        #region 课程统计
        //添加
        public void AddStat(int Enterprise_ID, string StaffID, string CreateDate,
        string Name, string Type,
            string Aone, string Atwo, string Athree, string Afour, string Afive, string Asix, string Aseven, string Aeight, string Anine, string Aten,
            string Bone, string Btwo, string Bthree, string Bfour, string Bfive, string Bsix, string Bseven, string Beight, string Bnine, string Bten,
            string Cone, string Ctwo, string Cthree, string Cfour, string Cfive, string Csix, string Cseven, string Ceight, string Cnine, string Cten, string Celeven,
            string Month, string Remark, string Year)
        {
            try
            {
                // All thirty-one group fields, and Month and Year, are strings, so no number or
                // date check happens at this layer.
                da.AddStat(Enterprise_ID, StaffID, CreateDate, Name, Type,
                     Aone, Atwo, Athree, Afour, Afive, Asix, Aseven, Aeight, Anine, Aten,
                    Bone, Btwo, Bthree, Bfour, Bfive, Bsix, Bseven, Beight, Bnine, Bten,
                    Cone, Ctwo, Cthree, Cfour, Cfive, Csix, Cseven, Ceight, Cnine, Cten, Celeven, Month, Remark, Year);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }
        //修改
        public void UpdateStat(string ID, string Name,
                string Aone, string Atwo, string Athree, string Afour, string Afive, string Asix, string Aseven, string Aeight, string Anine, string Aten,
            string Bone, string Btwo, string Bthree, string Bfour, string Bfive, string Bsix, string Bseven, string Beight, string Bnine, string Bten,
            string Cone, string Ctwo, string Cthree, string Cfour, string Cfive, string Csix, string Cseven, string Ceight, string Cnine, string Cten, string Celeven,
            string Month, string Remark, string Year)
        {
            try
            {
                // Takes no Enterprise_ID, StaffID, CreateDate or Type, so an update cannot move a
                // statistics row to another enterprise or type.
                da.UpdateStat(ID, Name,
                     Aone, Atwo, Athree, Afour, Afive, Asix, Aseven, Aeight, Anine, Aten,
                    Bone, Btwo, Bthree, Bfour, Bfive, Bsix, Bseven, Beight, Bnine, Bten,
                    Cone, Ctwo, Cthree, Cfour, Cfive, Csix, Cseven, Ceight, Cnine, Cten, Celeven, Month, Remark, Year);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        //读取
        public DataTable GetSingleStat(string ID, string TypeID)
        {
            DataTable dt = new DataTable();
            try
            {
                // The row is selected by both its ID and TypeID.
                dt = da.GetSingleStat(ID, TypeID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return dt;
        }

        //读取
        public DataTable GetAllStat(int Enterprise_ID, string TypeID)
        {
            DataTable dt = new DataTable();
            try
            {
                // Lists every statistics row of one type in the enterprise.
                dt = da.GetAllStat(Enterprise_ID, TypeID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return dt;
        }


        public void DelStat(string ID)
        {
            try
            {
                // Deletes the statistics row with this ID; schedule rows are removed separately by
                // Del.
                da.DelStat(ID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        //导出统计excle
        public DataTable GetStatByPro(string Name, string Month, string Year, string Type)
        {
            DataTable dt = new DataTable();
            try
            {
                // Selects by name, month, year and type, with no enterprise argument; the
                // resulting table is what is used for the spreadsheet export.
                dt = da.GetStatByPro(Name, Month, Year, Type);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return dt;
        }
        #endregion
	}
}
