/*
 * Manages notice and material files in NoticeFiles and their attachments in NoticeAttach. Most
 * methods filter by Enterprise_ID, while the *All and ALL variants drop that filter and read
 * across enterprises. List queries start from the shared Files prefix so each row carries the
 * creator's RealName. Deleting a file and deleting its attachments are separate calls,
 * DeleteInformation and DelAttachByID.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.PublicInfo.NoticeWindow
{
    /// <summary>
    /// 通知及资料文件 数据访问类：文件(NoticeFiles，Type 为文件类型)及附件(NoticeAttach)，列表带创建者姓名
    /// </summary>
    public class NoticeDA
    {
        /// <summary>
        /// The left join keeps files whose CreateBy has no Staff row, with RealName null. The
        /// trailing space lets callers append a where clause directly.
        /// </summary>
        private const string Files = "select f.*,s.RealName from NoticeFiles f left join Staff s on s.Staff_ID=f.CreateBy ";

        /// <summary>
        /// 某人创建过的文件类型
        /// </summary>
        public DataTable GetAllIfo(string staffid, int Enterprise_ID)
        {
            // Returns distinct Type and SubType pairs, so a type used with three subtypes gives
            // three rows.
            return SQLHelper.ExecuteDataTable("select distinct Type,SubType from NoticeFiles where CreateBy=@S and Enterprise_ID=@E order by Type,SubType", "@S", staffid, "@E", Enterprise_ID);
        }

        public DataTable GetAllFiles(int Type, int Enterprise_ID)
        {
            // Scoped to one enterprise; GetAllFilesAll is the same query without that scope.
            return SQLHelper.ExecuteDataTable(Files + "where f.Type=@Type and f.Enterprise_ID=@E order by f.CreateTime desc", "@Type", Type, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 所有单位的某类型文件
        /// </summary>
        public DataTable GetAllFilesAll(int Type)
        {
            return SQLHelper.ExecuteDataTable(Files + "where f.Type=@Type order by f.CreateTime desc", "@Type", Type);
        }

        public DataTable GetCreateBy(int Type, int Enterprise_ID)
        {
            // Unlike the Files prefix, this is an inner join, so creators with no Staff row are
            // left out; distinct gives one row per creator.
            return SQLHelper.ExecuteDataTable("select distinct f.CreateBy,s.RealName from NoticeFiles f join Staff s on s.Staff_ID=f.CreateBy where f.Type=@Type and f.Enterprise_ID=@E order by s.RealName",
                "@Type", Type, "@E", Enterprise_ID);
        }

        public void AddFiles(string DatumFilesID, string Title, string Details, string ArtSource, string CreateBy, int Type, string SubType, int Enterprise_ID)
        {
            // DatumFilesID is supplied by the caller and is the key that attachment rows refer to.
            SQLHelper.ExecuteNonQuery("insert into NoticeFiles(DatumFilesID,Title,Details,ArtSource,CreateBy,Type,SubType,Enterprise_ID) values(@ID,@Title,@Details,@Source,@By,@Type,@Sub,@E)",
                "@ID", DatumFilesID, "@Title", Title, "@Details", Details, "@Source", ArtSource, "@By", CreateBy, "@Type", Type, "@Sub", SubType, "@E", Enterprise_ID);
        }

        public void UpdateFiles(string DatumFilesID, string Title, string Details, string ArtSource, int Type, string SubType, int Enterprise_ID)
        {
            // CreateBy and Enterprise_ID are not updated. Because of the Enterprise_ID condition,
            // an ID that belongs to another enterprise changes no rows.
            SQLHelper.ExecuteNonQuery("update NoticeFiles set Title=@Title,Details=@Details,ArtSource=@Source,Type=@Type,SubType=@Sub where DatumFilesID=@ID and Enterprise_ID=@E",
                "@ID", DatumFilesID, "@Title", Title, "@Details", Details, "@Source", ArtSource, "@Type", Type, "@Sub", SubType, "@E", Enterprise_ID);
        }

        public void AddAttach(string AttachID, string DatumFilesID, string RandomName, string TrueName, int Enterprise_ID)
        {
            // Both RandomName and TrueName are stored; attachment lists are ordered by TrueName.
            SQLHelper.ExecuteNonQuery("insert into NoticeAttach(AttachID,DatumFilesID,RandomName,TrueName,Enterprise_ID) values(@ID,@File,@Random,@True,@E)",
                "@ID", AttachID, "@File", DatumFilesID, "@Random", RandomName, "@True", TrueName, "@E", Enterprise_ID);
        }

        public DataTable GetSingleAttach(string AttachID, int Enterprise_ID)
        {
            // Scoped by enterprise, so an AttachID from another enterprise returns an empty table.
            return SQLHelper.ExecuteDataTable("select * from NoticeAttach where AttachID=@ID and Enterprise_ID=@E", "@ID", AttachID, "@E", Enterprise_ID);
        }

        public DataTable GetAttach(string DatumFilesID, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from NoticeAttach where DatumFilesID=@ID and Enterprise_ID=@E order by TrueName", "@ID", DatumFilesID, "@E", Enterprise_ID);
        }

        public DataTable GetAttachALL(string DatumFilesID)
        {
            return SQLHelper.ExecuteDataTable("select * from NoticeAttach where DatumFilesID=@ID order by TrueName", "@ID", DatumFilesID);
        }

        public void DeleteInformation(string DatumFilesID, int Enterprise_ID)
        {
            // Removes only the file row; its NoticeAttach rows remain until DelAttachByID is
            // called for the same DatumFilesID.
            SQLHelper.ExecuteNonQuery("delete from NoticeFiles where DatumFilesID=@ID and Enterprise_ID=@E", "@ID", DatumFilesID, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 删除文件的全部附件
        /// </summary>
        public void DelAttachByID(string DatumFilesID, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from NoticeAttach where DatumFilesID=@ID and Enterprise_ID=@E", "@ID", DatumFilesID, "@E", Enterprise_ID);
        }

        public void DeleteAttach(string AttachID, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from NoticeAttach where AttachID=@ID and Enterprise_ID=@E", "@ID", AttachID, "@E", Enterprise_ID);
        }

        public DataTable GetSingeFiles(string DatumFilesID, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Files + "where f.DatumFilesID=@ID and f.Enterprise_ID=@E", "@ID", DatumFilesID, "@E", Enterprise_ID);
        }

        public DataTable GetSingeFilesALL(string DatumFilesID)
        {
            return SQLHelper.ExecuteDataTable(Files + "where f.DatumFilesID=@ID", "@ID", DatumFilesID);
        }

        /// <summary>
        /// 检索某类型文件：标题包含 Tile，创建日期在 startdate 与 enddate 之间，创建者为 NameID；空的条件不限
        /// </summary>
        public DataTable SearchGetAllFiles(string Tile, string startdate, string enddate, string NameID, int type, int Enterprise_ID)
        {
            // An empty or null Tile becomes '%%', which matches every title, including null ones
            // through ifnull. An empty NameID skips the creator test. @Start and @End are bound
            // for the date condition that SQLHelper.DateBetween appends for f.CreateTime, with
            // null dates passed as ''.
            return SQLHelper.ExecuteDataTable(Files + "where f.Type=@Type and f.Enterprise_ID=@E and ifnull(f.Title,'') like '%'||@Title||'%' and (@By='' or f.CreateBy=@By)"
                + SQLHelper.DateBetween("f.CreateTime") + " order by f.CreateTime desc",
                "@Type", type, "@E", Enterprise_ID, "@Title", Tile ?? "", "@By", NameID ?? "", "@Start", startdate ?? "", "@End", enddate ?? "");
        }

        public DataTable SearchGetAllFiles(string Tile, string startdate, string enddate, int type, int Enterprise_ID)
        {
            // Passing '' for NameID turns off the creator filter.
            return SearchGetAllFiles(Tile, startdate, enddate, "", type, Enterprise_ID);
        }
    }
}
