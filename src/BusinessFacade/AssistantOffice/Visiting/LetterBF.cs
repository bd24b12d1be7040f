using System;
using System.Data;
using System.Data.SqlClient;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting;


namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Visiting
{
    /// <summary>
    /// Thin facade over LetterDA. Each method passes its arguments on unchanged and returns
    /// whatever LetterDA gives back. Validation, null handling and enterprise scoping are therefore
    /// left entirely to LetterDA.
    /// </summary>
    public class LetterBF
    {
        /// <summary>
        /// One LetterDA is created with each facade instance, and the facade holds no other state.
        /// </summary>
        LetterDA lda = new LetterDA();

        public LetterBF() { }

        /// <summary>
        /// 获取查询出所有符合条件的来信来信的信息
        /// </summary>
        /// <param name="Tile">标题</param>
        /// <param name="startdate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="Type">来信种类</param>
        /// <param name="people">来信人</param>
        /// <param name="Enterprise_ID">企业ID</param>
        /// <returns>结果列表</returns>
        public DataTable SearchAllLetterInfo(string Tile, string startdate, string enddate, int Type, string people, int Enterprise_ID, string state)
        {
            // startdate and enddate stay strings and are not parsed here, so their format must
            // match what LetterDA expects. state goes last, after Enterprise_ID.
            return lda.SearchAllLetterInfo(Tile, startdate, enddate, Type, people,Enterprise_ID, state);
        }

        /// <summary>
        /// 查询出所有来信种类
        /// </summary>
        /// <param name="Enterprise_ID">企业编号</param>
        /// <returns>结果列表</returns>
        public DataTable GetAllLetterType(int Enterprise_ID)
        {
            return lda.GetAllLetterType(Enterprise_ID);
        }

        ///<summary>
        ///查询某种来信种类
        /// </summary>
        /// <param name="DelID">来信种类ID</param>
        /// <returns>结果列表</returns>
        public DataTable GetLetterTypeByType_ID(int DelID)
        {
            return lda.GetLetterTypeByType_ID(DelID);
        }

        /// <summary>
        /// 删除来信种类
        /// </summary>
        /// <param name="DelID">来信种类ID</param>
        public void DeleteLetterType(int DelID)
        {
            lda.DeleteLetterType(DelID);
        }

        /// <summary>
        /// 查看来信种类是否存在
        /// </summary>
        /// <param name="Type_Name">种类名称</param>
        /// <param name="Enterprise_ID">企业编号</param>
        /// <returns></returns>
        public int CheckLetterType(string Type_Name, int Enterprise_ID)
        {
            // The int comes straight from LetterDA and this layer gives it no meaning. Check
            // LetterDA before treating it as a count or a flag.
            return lda.CheckLetterType(Type_Name, Enterprise_ID);
        }

        /// <summary>
        /// 添加来信种类
        /// </summary>
        /// <param name="Type_Name">种类名称</param>
        /// <param name="CreateTime">创建时间</param>
        /// <param name="Enterprise_ID">企业编号</param>
        public void AddLetterType(string Type_Name, DateTime CreateTime, int Enterprise_ID)
        {
            // CreateTime comes from the caller rather than the clock, so the caller decides the
            // recorded creation time.
            lda.AddLetterType(Type_Name, CreateTime, Enterprise_ID);
        }

        /// <summary>
        /// 修改来信种类
        /// </summary>
        /// <param name="Type_ID">种类ID</param>
        /// <param name="Type_Name">种类名称</param>
        public void UpdateLetterType(int Type_ID, string Type_Name)
        {
            // Only the ID and the new name are passed and no enterprise is given, so this call
            // picks the type by Type_ID alone.
            lda.UpdateLetterType(Type_ID, Type_Name);
        }

        /// <summary>
        /// 查看符合一定条件的来信的详细信息
        /// </summary>
        /// <param name="LetterType">来信种类ID</param>
        /// <returns></returns>
        public DataTable GetDtByLetterType(int LetterType)
        {
            return lda.GetDtByLetterType(LetterType);
        }

        /// <summary>
        /// 查看所有来信的详细信息
        /// </summary>
        /// <param name="Enterprise_ID">企业编号</param>
        /// <returns></returns>
        public DataTable GetAllLetterInfo(int Enterprise_ID)
        {
            return lda.GetAllLetterInfo(Enterprise_ID);
        }

        /// <summary>
        /// 删除来信
        /// </summary>
        /// <param name="LXF_ID">来信ID</param>
        public void DeleteLetterInfo(string LXF_ID)
        {
            // Letter IDs are strings in this facade, while letter type IDs are ints.
            lda.DeleteLetterInfo(LXF_ID);
        }

        /// <summary>
        /// 查询来信的附近
        /// </summary>
        /// <param name="ID">来信ID</param>
        /// <returns></returns>
        public DataTable GetAttach(string ID)
        {
            return lda.GetAttach(ID);
        }

        /// <summary>
        /// 删除附近
        /// </summary>
        /// <param name="DelID">附近ID</param>
        public void DelAttachByID(string DelID)
        {
            // This takes the attachment ID as a string, while DeleteAttach below takes an int. The
            // two go to different LetterDA methods.
            lda.DelAttachByID(DelID);
        }

        /// <summary>
        /// 添加来信信息
        /// </summary>
        /// <param name="GetID">增加者ID</param>
        /// <param name="LetterName">来信人</param>
        /// <param name="LetterEnterprise">来信单位</param>
        /// <param name="LetterType">种类ID</param>
        /// <param name="LetterTime">来信时间</param>
        /// <param name="CreateTime">创建时间</param>
        /// <param name="Detail">来信内容</param>
        /// <param name="Enterprise_ID">企业编号</param>
        public void AddLetterInfo(string GetID, string LetterName, string LetterEnterprise, int LetterType, DateTime LetterTime, DateTime CreateTime,string Detail, int Enterprise_ID, string state)
        {
            // LetterTime and CreateTime are separate values and both are passed as given. Nothing
            // here derives one from the other.
            lda.AddLetterInfo(GetID, LetterName, LetterEnterprise, LetterType, LetterTime, CreateTime, Detail, Enterprise_ID, state);
        }

        /// <summary>
        /// 修改来信信息
        /// </summary>
        /// <param name="LXF_ID">来信ID</param>
        /// <param name="LetterName">来信人</param>
        /// <param name="LetterEnterprise">来信单位</param>
        /// <param name="LetterType">来信种类</param>
        /// <param name="LetterTime">来信时间</param>
        /// <param name="Detail">来信内容</param>
        /// <param name="Enterprise_ID">企业编号</param>
        public void UpdateLetterInfo(string LXF_ID, string LetterName, string LetterEnterprise, int LetterType, DateTime LetterTime,string Detail, int Enterprise_ID, string state)
        {
            // Unlike AddLetterInfo, this passes no adder ID and no creation time, so an update
            // through this method cannot set them.
            lda.UpdateLetterInfo(LXF_ID, LetterName, LetterEnterprise, LetterType, LetterTime, Detail, Enterprise_ID, state);
        }

        /// <summary>
        /// 查询来信附近
        /// </summary>
        /// <param name="ID">来信ID</param>
        /// <returns></returns>
        public DataTable GetAllAttach(string ID)
        {
            return lda.GetAllAttach(ID);
        }

        /// <summary>
        /// 查询单项来信信息
        /// </summary>
        /// <param name="LXF_ID">来信ID</param>
        /// <returns></returns>
        public DataTable GetSingleLetterInfo(string LXF_ID)
        {
            return lda.GetSingleLetterInfo(LXF_ID);
        }


        /// <summary>
        /// 查询单项附近
        /// </summary>
        /// <param name="AttachID">附证ID</param>
        /// <returns></returns>
        public DataTable GetSingleAttach(int AttachID)
        {
            return lda.GetSingleAttach(AttachID);
        }

        /// <summary>
        /// 删除附近
        /// </summary>
        /// <param name="AttachID">附近ID</param>
        public void DeleteAttach(int AttachID)
        {
            lda.DeleteAttach(AttachID);
        }

        /// <summary>
        /// 添加附近
        /// </summary>
        /// <param name="RandomName">随机名</param>
        /// <param name="AddID">增加者ID</param>
        /// <param name="TrueName">真实姓名</param>
        /// <param name="CreateTime">创建时间</param>
        public void AddAttach(string RandomName, string AddID, string TrueName, DateTime CreateTime)
        {
            // No letter ID is passed, so this call does not tie the attachment to a letter.
            // RandomName and TrueName are passed as separate values.
            lda.AddAttach(RandomName, AddID, TrueName, CreateTime);
        }
    }
}
