/*
 * Facade for uploaded video entries. The constructor creates one VideoOnlineDA, and each method
 * forwards listing, fetching, inserting and deleting to it with no checks or exception handling.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.VideoOnline 
{
    public class VideoOnlineBF
    {
        private Quavador.BraroVan.DradeVio.DataAccess.VideoOnline.VideoOnlineDA da;

        public VideoOnlineBF()
        {

            // Assigned in the constructor, so it exists before any method can run.
            da = new Quavador.BraroVan.DradeVio.DataAccess.VideoOnline.VideoOnlineDA();

        }
        /// <summary>
        /// 获得所有视频案件
        /// </summary>
        public DataTable GetAllFiles()
        {
            return da.GetAllFiles();
        }
        /// <summary>
        /// 获得单个视频案件
        /// </summary>
        public DataTable GetOneFileForEdit(int VideoID)
        {
            return da.GetOneFileForEdit(VideoID);
        }
        /// <summary>
        /// 上传视频文件
        /// </summary>
        public void InsertUploadFile(string strFileName, System.DateTime dateFileUpload, string strFileSize, string RandomName, int videoType, string strFileDescribe)
        {
            // The size arrives as a string and the upload time as a DateTime. The display name and
            // RandomName are both forwarded unchanged.
            da.InsertUploadFile(strFileName, dateFileUpload, strFileSize, RandomName, videoType, strFileDescribe);
        }
        /// <summary>
        /// 删除视频文件
        /// </summary>
        public void DelFiles(int VideoID)
        {
            da.DelFiles(VideoID);
        }

    }
}
