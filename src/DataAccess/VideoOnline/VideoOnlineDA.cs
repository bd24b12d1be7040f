/*
 * Stores and lists uploaded video file records in VideoOnlineFile; none of these queries filters
 * by enterprise. VideoID is not supplied on insert, so the database assigns it, and the edit and
 * delete methods find rows by it.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.VideoOnline
{
    /// <summary>
    /// 在线视频 数据访问类：上传的视频文件(VideoOnlineFile)
    /// </summary>
    public class VideoOnlineDA
    {
        public DataTable GetAllFiles()
        {
            return SQLHelper.ExecuteDataTable("select * from VideoOnlineFile order by FileUpload desc");
        }

        public DataTable GetOneFileForEdit(int VideoID)
        {
            return SQLHelper.ExecuteDataTable("select * from VideoOnlineFile where VideoID=@ID", "@ID", VideoID);
        }

        public void InsertUploadFile(string strFileName, DateTime dateFileUpload, string strFileSize, string RandomName, int videoType, string strFileDescribe)
        {
            // The file size is stored as text next to the original FileName and the RandomName;
            // the list is sorted newest upload first.
            SQLHelper.ExecuteNonQuery("insert into VideoOnlineFile(FileName,FileUpload,FileSize,RandomName,VideoType,FileDescribe) values(@Name,@Upload,@Size,@Random,@Type,@Describe)",
                "@Name", strFileName, "@Upload", dateFileUpload, "@Size", strFileSize, "@Random", RandomName, "@Type", videoType, "@Describe", strFileDescribe);
        }

        public void DelFiles(int VideoID)
        {
            SQLHelper.ExecuteNonQuery("delete from VideoOnlineFile where VideoID=@ID", "@ID", VideoID);
        }
    }
}
