using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting;


namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Visiting
{
    /// <summary>
    /// Facade over AdviceDA. Record IDs here are strings, while single-attachment lookups and
    /// deletes take int attachment IDs.
    /// </summary>
    public class AdviceBF
    {
        private AdviceDA da;
        public AdviceBF()
        {
            // Each facade instance builds and holds its own AdviceDA.
            da = new AdviceDA();
        }
        /// <summary>
        /// 获取所有状态
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable GetAllState(int Enterprise_ID) {
            return da.GetAllState(Enterprise_ID);
        }
        /// <summary>
        /// 获取单条来函来访信息
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetSingeFiles(string ID)
        {
            return da.GetSingeFiles(ID);
        }
        /// <summary>
        /// 获取所有附件
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetAllAttach(string ID) {
            // GetAllAttach and GetAttach both take a string ID but forward to different
            // data-access methods, so the choice decides which query runs.
            return da.GetAllAttach(ID);
        }

        /// <summary>
        /// 修改来函来访
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="Dis"></param>
        public void UpdateFiles(string ID, string name, string station, DateTime Advicedate, string Dis, int Enterprise_ID, string StateID) {
             // Enterprise_ID is an int and StateID a string. Both are forwarded in the positions
             // the data layer expects.
             da.UpdateFiles(ID, name, station, Advicedate, Dis,Enterprise_ID,StateID);
        }
        /// <summary>
        /// 添加来函来访
        /// </summary>
        /// <param name="GetID"></param>
        /// <param name="StaffID"></param>
        /// <param name="Dis"></param>
        /// <param name="CreateTime"></param>
        /// <param name="Enterprise_ID"></param>
        public void AddFiles(string GetID, string name, string station, DateTime Advicedate, string StaffID, DateTime CreateTime, string Dis, int Enterprise_ID, string StateID)
        {
            // The order differs from UpdateFiles: StaffID and CreateTime sit between Advicedate
            // and Dis. Most of these are strings, so a misordered call still compiles.
            da.AddFiles(GetID, name, station, Advicedate, StaffID, CreateTime, Dis, Enterprise_ID, StateID);
        }
        /// <summary>
        /// 添加附件
        /// </summary>
        /// <param name="RandomName"></param>
        /// <param name="AddID"></param>
        /// <param name="TrueName"></param>
        public void AddAttach(string RandomName, string AddID, string TrueName,DateTime CreateTime) {
            // CreateTime comes from the caller and is not taken from the clock here.
            da.AddAttach(RandomName, AddID, TrueName,CreateTime);
        }
        /// <summary>
        /// 获取单个附件
        /// </summary>
        /// <param name="AttachID"></param>
        /// <returns></returns>
        public DataTable GetSingleAttach(int AttachID) {
            return da.GetSingleAttach(AttachID);
        }
        /// <summary>
        /// 删除单个附件
        /// </summary>
        /// <param name="AttachID"></param>
        public void DeleteAttach(int AttachID) {
            da.DeleteAttach(AttachID);
        }
        /// <summary>
        /// 获取所有信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllComInformation(int Enterprise_ID) {
            return da.GetAllComInformation(Enterprise_ID);
        }
        /// <summary>
        /// 删除信息
        /// </summary>
        /// <param name="ID"></param>
        public void DeleteInformation(string ID) {
            // This method does not call DelAttachByID, so removing the record's attachments is a
            // separate call.
            da.DeleteInformation(ID);
        }
        /// <summary>
        /// 获取来函来访的所有附件
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetAttach(string ID) {
            return da.GetAttach(ID);
        }
        /// <summary>
        /// 删除某个来函来访的所有附件
        /// </summary>
        /// <param name="DelID"></param>
        public void DelAttachByID(string DelID) {
            // DelID is the record whose attachments all go, not an attachment ID.
            da.DelAttachByID(DelID);
        }
        /// <summary>
        /// 通过检索来获取相应的信息
        /// </summary>
        /// <param name="Tile"></param>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public DataTable SearchInformation(string Tile, string startdate, string enddate,string Station,int Enterprise_ID,string StateID) {
            // startdate and enddate stay strings and are neither parsed nor validated here. The
            // text is forwarded exactly as given.
            return da.SearchInformation(Tile, startdate, enddate,Station,Enterprise_ID,StateID);
        }
    }
}
