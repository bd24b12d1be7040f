using System;
using System.Data;
using System.Data.SqlClient;
using Quavador.BraroVan.DradeVio.DataAccess.UnitiveDocument.ReciveDoc;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.UnitiveDocument.ReciveDoc
{
	/// <summary>
	/// ReciveDocBF 的摘要说明。
	/// </summary>
	public class ReciveDocBF
	{
		/// <summary>
		/// Created in the constructor and reused by every call on this instance.
		/// </summary>
		private ReciveDocDA da;
		public ReciveDocBF()
		{
			da = new ReciveDocDA();
		}
		/// <summary>
		/// 增加收文信息（未发送）
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <param name="ReciveNo"></param>
		/// <param name="ReciveStatus"></param>
		/// <param name="ComeUnits"></param>
		/// <param name="FileNo"></param>
		/// <param name="TimeSpan"></param>
		/// <param name="FileTitle"></param>
		/// <param name="Confidential"></param>
		/// <param name="Remarks"></param>
		/// <param name="Staff_ID"></param>
		/// <param name="Enterprise_ID"></param>
		public void AddDocInfo(string ReciveID,string ReciveNo,int ReciveStatus,DateTime ReciveDate,string ComeUnits,string FileNo,string TimeSpan,string FileTitle,string Confidential,string Remarks,string Staff_ID,int OrderID,string EventID,  int Enterprise_ID)
		{
			try
			{
				// Inside this method the name TimeSpan refers to the string parameter, not to
				// System.TimeSpan. EventID is supplied only here; UpdateDocInfo has no such
				// parameter, so the event link cannot be changed through this class.
				da.AddDocInfo(ReciveID,ReciveNo,ReciveStatus,ReciveDate,ComeUnits ,FileNo ,TimeSpan ,FileTitle ,Confidential ,Remarks ,Staff_ID ,OrderID,EventID   ,Enterprise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 修改收文信息
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <param name="ReciveNo"></param>
		/// <param name="ReciveStatus"></param>
		/// <param name="ComeUnits"></param>
		/// <param name="FileNo"></param>
		/// <param name="TimeSpan"></param>
		/// <param name="FileTitle"></param>
		/// <param name="Confidential"></param>
		/// <param name="Remarks"></param>
		/// <param name="Staff_ID"></param>
		/// <param name="Enterprise_ID"></param>
		public void UpdateDocInfo(string ReciveID,string ReciveNo,int ReciveStatus,DateTime ReciveDate,string ComeUnits,string FileNo,string TimeSpan,string FileTitle,string Confidential,string Remarks,string Staff_ID,  int OrderID,int Enterprise_ID)
		{
			try
			{
				// ReciveDate is a DateTime while TimeSpan stays a string; neither is checked here.
				da.UpdateDocInfo(ReciveID,ReciveNo,ReciveStatus,ReciveDate,ComeUnits ,FileNo ,TimeSpan ,FileTitle ,Confidential ,Remarks ,Staff_ID ,OrderID,Enterprise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 删除收文信息
		/// </summary>
		/// <param name="ReciveID"></param>
		public void DeleteDocInfo(string ReciveID)
		{
			try
			{
				da.DeleteDocInfo(ReciveID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 读取所有未发送收文信息
		/// </summary>
		/// <returns></returns>
		public DataTable GetAllDocOutSide(int Enterprise_ID)
		{
			// No initial value is needed because the catch always rethrows. The return below is
			// reached only after the data layer has assigned the table.
			DataTable dt;
			try
			{
				dt=da.GetAllDocOutSide(Enterprise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 读取所有历史公文信息
		/// </summary>
		/// <returns></returns>
		public DataTable GetAllHDocOutSide(int Enterprise_ID)
		{
			DataTable dt;
			try
			{
				dt=da.GetAllHDocOutSide(Enterprise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 读取单发送收文信息
		/// </summary>
		/// <returns></returns>
		public DataTable GetSingleDocInfo(string ReciveID)
		{
			DataTable dt;
			try
			{
				dt=da.GetSingleDocInfo(ReciveID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 获取所有的公文
		/// </summary>
		/// <returns></returns>
		public DataTable GetAllDocInfo()
		{
			DataTable dt;
			try
			{
				// Takes no enterprise ID, so this layer does not scope the result to one
				// enterprise.
				dt=da.GetAllDocInfo();
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 发送收文信息
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <param name="Staff_IDStr"></param>
		public void SendDocInfo(string ReciveID,string Staff_IDStr)
		{
			try
			{
				// Staff_IDStr is passed as one string and is not split or checked here.
				da.SendDocInfo(ReciveID,Staff_IDStr);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 获得下一步的员工信息
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <returns></returns>
		public DataTable GetNextStep(string ReciveID)
		{
			DataTable dt;
			try
			{
				dt=da.GetNextStep(ReciveID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 获得我的批示
		/// </summary>
		/// <param name="StaffID"></param>
		/// <returns></returns>
		public DataTable GetMyPostil(string StaffID)
		{
			DataTable dt;
			try
			{
				dt=da.GetMyPostil(StaffID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 获取下一步人员
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <param name="StepID"></param>
		/// <returns></returns>
		public DataTable GetNextStaffstr(string ReciveID,int StepID)
		{
			DataTable dt;
			try
			{
				dt=da.GetNextStaffstr(ReciveID,StepID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 获取总经办的Staff
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <returns></returns>
		public DataTable GetSumStepStaffByDocID(string ReciveID)
		{
			DataTable dt;
			try
			{
				dt=da.GetSumStepStaffByDocID(ReciveID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 公文批审
		/// </summary>
		/// <param name="Staff_ID"></param>
		/// <param name="ReciveID"></param>
		/// <param name="StepID"></param>
		/// <param name="Staff_IDStr"></param>
		/// <param name="PostilDesc"></param>
		/// <returns></returns>
		public int PostilDocInfo(string Staff_ID ,string ReciveID,int StepID,string Staff_IDStr, string PostilDesc)
		{
			try
			{
				// Only the empty string gets the default note. A null PostilDesc is passed through
				// unchanged, and the data layer's integer result is returned as is.
				if(PostilDesc=="")
				{
					PostilDesc="已阅";
				}
				return da.PostilDocInfo(Staff_ID ,ReciveID,StepID,Staff_IDStr ,PostilDesc);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 检测该文件是否被审核通过
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <returns></returns>
		public int ReciveIDIsPass(string ReciveID)
		{
			try
			{
				return da.ReciveIDIsPass(ReciveID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 收文管理的“待办工作”
		/// </summary>
		/// <returns></returns>
		public DataTable GetMydDocument(string StaffID)
		{
			DataTable dt;
			try
			{
				dt=da.GetMydDocument(StaffID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 获取我已批的公文
		/// </summary>
		/// <param name="StaffID"></param>
		/// <returns></returns>
		public DataTable GetMyPostiled(string StaffID)
		{
			DataTable dt;
			try
			{
				dt=da.GetMyPostiled(StaffID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 登录时感应提醒        ！！！已批提醒公文接口
		/// </summary>
		/// <param name="StaffID"></param>
		/// <returns></returns>
		public DataTable GetPostiledDocument(string StaffID)
		{
			DataTable dt;
			try
			{
				dt=da.GetPostiledDocument(StaffID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 获取所有在运行的文件
		/// </summary>
		/// <returns></returns>
		public DataTable GetAllRuningDoc(int Enterprise_ID)
		{
			DataTable dt;
			try
			{
				dt=da.GetAllRuningDoc(Enterprise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 获取批示信息
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <param name="StepID"></param>
		/// <returns></returns>
		public DataTable GetPostilByStepID(string ReciveID, int StepID)
		{
			DataTable dt;
			try
			{
				dt=da.GetPostilByStepID(ReciveID,StepID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 公文退回
		/// </summary>
		/// <param name="Staff_ID"></param>
		/// <param name="ReciveID"></param>
		/// <param name="StepID"></param>
		/// <param name="Staff_IDStr"></param>
		/// <param name="PostilDesc"></param>
		public void BackDocInfo(string Staff_ID ,string ReciveID,int StepID,string Staff_IDStr, string PostilDesc)
		{
			try
			{
				// No default note is applied on return, so an empty PostilDesc is forwarded as
				// empty, unlike PostilDocInfo and AddExamine.
				da.BackDocInfo(Staff_ID ,ReciveID,StepID,Staff_IDStr ,PostilDesc);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 删除批次未批人
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <param name="StepID"></param>
		public void DelNextstr(string ReciveID,int StepID)
		{
			try
			{
				da.DelNextstr(ReciveID,StepID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 获取所有被退批的批次号
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <returns></returns>
		public DataTable GetAllBackStep(string ReciveID)
		{
			DataTable dt;
			try
			{
				dt=da.GetAllBackStep(ReciveID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 依据公文ID和迭代数查找本步的所有的Staff
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <param name="StepID"></param>
		/// <returns></returns>
		public DataTable GetStep(string ReciveID,int StepID)
		{
			DataTable dt;
			try
			{
				dt=da.GetStep(ReciveID,StepID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}

		/// <summary>
		/// 依据公文ID查找当前的迭代数
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <returns></returns>
		public int GetStepIDByDocID(string ReciveID)
		{
			int StepID;
			try
			{
				// The catch always rethrows, so StepID is definitely assigned when the return
				// below runs.
				StepID=da.GetStepIDByDocID(ReciveID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return StepID;
		}
		/// <summary>
		/// 获取迭代数为Step的接受人
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <param name="Step"></param>
		/// <returns></returns>
		public DataTable GetReceiver(string ReciveID,int Step)
		{
			DataTable dt;
			try
			{
				dt=da.GetReceiver(ReciveID,Step);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 获取批审人员
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <param name="StepID"></param>
		/// <returns></returns>
		public DataTable GetPostiler(string ReciveID,int StepID)
		{
			DataTable dt;
			try
			{
				dt=da.GetPostiler(ReciveID,StepID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 获取所有收文附件
		/// </summary>
		/// <param name="ReciveID"></param>
		/// <returns></returns>
		public DataTable GetAllFiles(string ReciveID)
		{
			DataTable dt;
			try
			{
				dt=da.GetAllFiles(ReciveID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 增加文件
		/// </summary>
		/// <param name="FileID"></param>
		/// <param name="ReciveID"></param>
		/// <param name="FileName"></param>
		/// <param name="FileSize"></param>
		/// <param name="FilePath"></param>
		public void AddFiles(string FileID,string ReciveID,string FileName,int FileSize,string FilePath)
		{
			try
			{
				// FileSize is an int and is not range-checked, so zero or negative sizes are
				// forwarded.
				da.AddFiles(FileID,ReciveID,FileName,FileSize,FilePath);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 删除单个文件
		/// </summary>
		/// <param name="FileID"></param>
		public void DelFiles(string FileID)
		{
			try
			{
				da.DelFiles(FileID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 删除单条公文信息
		/// </summary>
		/// <param name="ReciveID"></param>
		public void DelRuningDoc(string ReciveID)
		{
			try
			{
				// This is a separate data-layer call from DeleteDocInfo, although both take only a
				// ReciveID.
				da.DelRuningDoc(ReciveID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 读取单个附件的信息
		/// </summary>
		/// <param name="FileID"></param>
		/// <returns></returns>
		public DataTable GetSingleFiles(string FileID)
		{
			DataTable dt;
			try
			{
				dt=da.GetSingleFiles(FileID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 依据公文ID查找Staff表信息集合（管理收文）
		/// </summary>
		/// <returns></returns>
		public DataTable GetStaffByStepID(string ReciveID, int Step)
		{
			DataTable dt;
			try
			{
				dt=da.GetStaffByStepID(ReciveID,Step);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 查询已结束的已办文件管理
		/// </summary>
		/// <param name="FileTitle"></param>
		/// <param name="ReciveNo"></param>
		/// <param name="StartTime"></param>
		/// <param name="EndTime"></param>
		/// <returns></returns>
		public DataTable SearchFinishRuningDoc(string FileTitle,string ReciveNo,string StartTime,string EndTime,int Enterprise_ID)
		{
			// This is the only method in the class without a try block. The others only rethrow,
			// so failures reach the caller the same way.
			return da.SearchFinishRuningDoc(FileTitle,ReciveNo,StartTime,EndTime,Enterprise_ID);
		}
		/// <summary>
		/// 依据外部事件查找公文
		/// </summary>
		/// <param name="EventID"></param>
		/// <returns></returns>
		public DataTable GetAllDocByEventID(string EventID)
		{
			// Both null and empty are replaced by the all-zero Guid text, so the data layer never
			// receives a null or empty EventID. Whitespace-only strings are not replaced.
			if(EventID==""||EventID==null)
			{
				EventID=Guid.Empty.ToString();
			}
			DataTable dt;
			try
			{
				dt=da.GetAllDocByEventID(EventID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}

		/// <summary>
		/// 查询公文记录的当前StepID并且修改为+1
		/// </summary>
		/// <returns></returns>
		public int GETNowStep(string ReciveID)
		{
			try
			{
				return da.GETNowStep(ReciveID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 领导批示
		/// </summary>
		/// <param name="Staff_ID"></param>
		/// <param name="ReciveID"></param>
		/// <param name="Staff_IDStr"></param>
		/// <param name="PostilDesc"></param>
		public void AddExamine(string Staff_ID,string ReciveID,string Staff_IDStr, string PostilDesc)
		{
			try
			{
				// Same rule as PostilDocInfo: only an empty string gets the default note, and null
				// passes through.
				if(PostilDesc=="")
				{
					PostilDesc="已阅";
				}
				da.AddExamine(Staff_ID ,ReciveID ,Staff_IDStr ,PostilDesc);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
	}
}
