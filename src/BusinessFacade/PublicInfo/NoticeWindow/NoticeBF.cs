/*
 * Facade for information files grouped by an integer type, together with their attachments and
 * creators. Every method passes its arguments to one NoticeDA instance inside a catch that
 * rethrows, then returns the result. Most methods take Enterprise_ID. GetAllFilesAll, GetAttachALL
 * and GetSingeFilesALL take the same arguments as their counterparts minus Enterprise_ID.
 * Attachments are tied to a file through DatumFilesID: AddAttach, GetAttach and DelAttachByID all
 * take it. The facade holds no state beyond the data-access instance.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.PublicInfo.NoticeWindow 
{
    public class NoticeBF
    {
        /// <summary>
        /// Created once per facade instance and shared by every method.
        /// </summary>
        private Quavador.BraroVan.DradeVio.DataAccess.PublicInfo.NoticeWindow.NoticeDA da = new Quavador.BraroVan.DradeVio.DataAccess.PublicInfo.NoticeWindow.NoticeDA();
        public NoticeBF()
        { }

        #region   获取个人所有文件类型
        /// <summary>
        /// 获取个人所有文件类型
        /// </summary>
        public DataTable GetAllIfo(string staffid, int Enterprise_ID)
        {
            // dt is assigned only inside try. Because the catch always rethrows, the return is
            // reached only with the data-access result.
            DataTable dt;
            try
            {
                // Keyed by a staff id string plus enterprise, unlike the type-keyed list methods
                // below.
                dt = da.GetAllIfo(staffid, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion
        #region   获取文件列表
        /// <summary>
        /// 获取文件列表
        /// </summary>
        /// <param name="Type">文件类型</param>
        public DataTable GetAllFiles(int Type, int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllFiles(Type, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion
        #region   获取文件列表
        /// <summary>
        /// 获取文件列表
        /// </summary>
        /// <param name="Type">文件类型</param>
        public DataTable GetAllFilesAll(int Type)
        {
            DataTable dt;
            try
            {
                // Same call as GetAllFiles but without the enterprise argument.
                dt = da.GetAllFilesAll(Type);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion

        #region   创建者
        /// <summary>
        /// 获取文件创建者
        /// </summary>
        /// <param name="Type">文件类型</param> 
        public DataTable GetCreateBy(int Type, int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // Takes the same Type and Enterprise_ID pair as GetAllFiles.
                dt = da.GetCreateBy(Type, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion
        #region   添加资料
        /// <summary>
        /// 添加资料
        /// </summary>
        public void AddFiles(string DatumFilesID, string Title, string Details, string ArtSource, string CreateBy, int Type, string SubType, int Enterprise_ID)
        {
            try
            {
                // DatumFilesID is supplied by the caller, not generated here. AddAttach, GetAttach
                // and DelAttachByID later take the same id for this file's attachments.
                da.AddFiles(DatumFilesID, Title, Details, ArtSource, CreateBy, Type, SubType, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 修改资料
        /// </summary>
        public void UpdateFiles(string DatumFilesID, string Title, string Details, string ArtSource, int Type, string SubType, int Enterprise_ID)
        {
            try
            {
                // Has no CreateBy argument, so this call cannot change the creator given to
                // AddFiles.
                da.UpdateFiles(DatumFilesID, Title, Details, ArtSource, Type, SubType, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 添加附件
        /// </summary>
        public void AddAttach(string AttachID, string DatumFilesID, string RandomName, string TrueName, int Enterprise_ID)
        {
            try
            {
                // Both ids are supplied by the caller. RandomName comes before TrueName in the
                // forwarded order.
                da.AddAttach(AttachID, DatumFilesID, RandomName, TrueName, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取单个附件
        /// </summary>
        public DataTable GetSingleAttach(string AttachID, int Enterprise_ID)
        {
            try
            {
                // Returning inside try needs no local variable. The catch rethrows, so the method
                // never ends without either a value or an exception.
                return da.GetSingleAttach(AttachID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取附件
        /// </summary>
        public DataTable GetAttach(string DatumFilesID, int Enterprise_ID)
        {
            try
            {
                return da.GetAttach(DatumFilesID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DataTable GetAttachALL(string DatumFilesID)
        {
            try
            {
                // Same lookup as GetAttach without the enterprise argument.
                return da.GetAttachALL(DatumFilesID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 删除信息
        /// </summary>
        public void DeleteInformation(string DatumFilesID, int Enterprise_ID)
        {
            try
            {
                da.DeleteInformation(DatumFilesID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 删除附件
        /// </summary>
        public void DelAttachByID(string DatumFilesID, int Enterprise_ID)
        {
            try
            {
                // Keyed by the file id DatumFilesID rather than an attachment id. DeleteAttach
                // removes a single attachment by AttachID instead.
                da.DelAttachByID(DatumFilesID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void DeleteAttach(string AttachID, int Enterprise_ID)
        {
            try
            {
                da.DeleteAttach(AttachID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取单条信息
        /// </summary>
        public DataTable GetSingeFiles(string DatumFilesID, int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetSingeFiles(DatumFilesID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSingeFilesALL(string DatumFilesID)
        {
            DataTable dt;
            try
            {
                // Same lookup as GetSingeFiles without the enterprise argument.
                dt = da.GetSingeFilesALL(DatumFilesID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 根据条件检索
        /// </summary>
        public DataTable SearchGetAllFiles(string Tile, string startdate, string enddate, string NameID, int type, int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // This overload adds NameID. The dates arrive as strings and are forwarded
                // unparsed.
                dt = da.SearchGetAllFiles(Tile, startdate, enddate, NameID, type, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 根据条件检索
        /// </summary>
        public DataTable SearchGetAllFiles(string Tile, string startdate, string enddate, int type, int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // Same search without NameID; a call with five arguments resolves to this
                // overload.
                dt = da.SearchGetAllFiles(Tile, startdate, enddate, type, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion
    }
}
