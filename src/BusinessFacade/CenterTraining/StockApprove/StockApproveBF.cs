/*
 * Passes stock-application work through to the one StockApproveDA held in da. That work covers
 * staff and approver setup, the type and unit lists, applications and their item rows, refund
 * records and their approval states, and stock listings. Every public method forwards its
 * arguments unchanged, in the same order, to the same-named da method and returns that method's
 * result as is. Every call is wrapped in a try/catch that rethrows the caught exception, so
 * failures reach the caller with no handling here. The class enforces no call order. Steps such as
 * checking a name before adding it, or creating an application before its items, are left to the
 * caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.StockApprove;
namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.StockApprove
{

    /// <summary>
    /// Summary description for StockApproveBF.
    /// </summary>
    public class StockApproveBF
    {
        /// <summary>
        /// This is the class's only field: one StockApproveDA per facade instance, created by the
        /// initializer before the empty constructor runs and used by every method.
        /// </summary>
        StockApproveDA da = new StockApproveDA();

        public StockApproveBF()
        {
        }

        #region  人员安排
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:得到所有物品审批部门负责人的信息
        /// 调用地点: 人员安排操作页面-人员填写框
        /// </summary>
        /// <returns>返回DataTable with StaffName,Staff_ID</returns>
        public DataTable GetAllStaff(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                //调用方法
                dt = da.GetAllStaff(Enterprise_ID);
            }
            catch (Exception ex)
            {
                // The catch rethrows the same exception object without acting on it, and every
                // method below repeats this pattern.
                throw ex;

            }
            // dt is assigned only inside the try. Returning it here compiles because the catch
            // always throws, so this line runs only after a successful call.
            return dt;
        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:得到所有权限为审批者的信息
        /// 调用地点: 人员安排操作页面-人员填写框
        /// </summary>
        /// <returns>返回DataTable with StaffName,Staff_ID</returns>
        public DataTable GetAllDirector(int Enterprise_ID)
        {
            // This has the same shape as GetAllStaff; the two differ only in which da method they
            // call.
            DataTable dt;
            try
            {
                //调用方法
                dt = da.GetAllDirector(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:添加审核负责人的信息
        /// 调用地点: 添加页面
        /// </summary>
        /// <returns>无</returns>
        public void AddStaffByType(string StaffID, int Enterprise_ID)
        {
            // StaffID is a string here, while GetStockByStaffID and AddRefundRecord take staff ids
            // as a Guid, so the caller must supply the form each data-layer method expects.
            try
            {
                //调用方法
                da.AddStaffByType(StaffID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:添加审核者的信息
        /// 调用地点: 添加页面
        /// </summary>
        /// <returns>无</returns>
        public void AddDirector(string StaffID, int Enterprise_ID)
        {
            // This pairs with GetAllDirector just as AddStaffByType pairs with GetAllStaff. A
            // StaffID that was already added is forwarded again just the same.
            try
            {
                //调用方法
                da.AddDirector(StaffID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        #endregion



        #region 种类设置
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:绑定物品种类
        /// 调用地点: 任何与种类有关的操作页面
        /// </summary>
        /// <returns>返回Datatable</returns>
        public DataTable bindThingsName(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // Whatever table da returns, including an empty one, reaches the binding caller
                // unchanged.
                dt = da.bindThingsName(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;

        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:添加种类
        /// 调用地点:添加按钮页面
        /// </summary>
        /// <returns>无</returns>
        public void AddTypeName(Guid Thingsid, string TypeName, int Enterprise_ID)
        {
            try
            {
                // The caller supplies the Guid key and no duplicate check runs here, so
                // CheckTypeName must be called first if names are to stay distinct.
                da.AddTypeName(Thingsid, TypeName, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:查看选择种类
        /// 调用地点:选择需查看的种类页面
        /// </summary>
        /// <returns>返回Datatable</returns>
        public DataTable getTypeNameByID(Guid typeid)
        {
            DataTable dt;
            try
            {
                // This lookup takes a Guid, while DeleteTypeName takes the same kind of id as a
                // string.
                dt = da.getTypeNameByID(typeid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:删除种类
        /// 调用地点:选择需删除的种类页面
        /// </summary>
        /// <returns>返回Int用来判断是否有此种类已被使用</returns>
        public int DeleteTypeName(string Typenameid)
        {
            try
            {
                // The int from da is returned unread, and Typenameid is not parsed into a Guid, so
                // both the format of the id and the meaning of the result are the caller's
                // concern.
                return da.DeleteTypeName(Typenameid);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:检查添加的种类名是否已存在
        /// 调用地点:任何与物品种类有关的页面
        /// </summary>
        /// <returns>返回Int,用来确定此种类名存在数据库中</returns>
        public int CheckTypeName(string TypeName, int Enterprise_ID)
        {
            try
            {
                // TypeName is forwarded with no trimming or case change, so "Pen" and " Pen" reach
                // the data layer as different strings.
                return da.CheckTypeName(TypeName, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:编辑种类
        /// 调用地点:编辑种类页面
        /// </summary>
        /// <returns>无</returns>
        public void EditTypeName(Guid Thingsid, string TypeName)
        {
            try
            {
                // No Enterprise_ID is passed and the new TypeName is not compared with existing
                // names here, so call CheckTypeName first if the new name must not clash.
                da.EditTypeName(Thingsid, TypeName);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #region 单位设置
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:绑定库存设置的单位
        /// 调用地点: 库存设置的添加物品页面
        /// </summary>
        /// <returns>返回Datatable</returns>
        public DataTable bindStockUnit(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // The unit methods in this region mirror the type methods above one for one, with
                // matching parameter lists, but each calls the unit version in da.
                dt = da.bindStockUnit(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;

        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:根据ID查看单位
        /// 调用地点: 选择具体的库存设置的种类名进行查看页面
        /// </summary>
        /// <returns>返回Datatable</returns>
        public DataTable getTypeUnitByID(Guid typeid)
        {
            DataTable dt;
            try
            {
                dt = da.getTypeUnitByID(typeid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:根据ID删除单位
        /// 调用地点: 选择具体的库存设置的种类名进行删除页面
        /// </summary>
        /// <returns>返回int用来判断是否物品使用此单位</returns>
        public int DeleteTypeUnit(string Typenameid)
        {
            try
            {
                // As with DeleteTypeName, the id arrives as a string, although getTypeUnitByID and
                // EditTypeUnit take a Guid.
                return da.DeleteTypeUnit(Typenameid);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:判断单位是否已经存在
        /// 调用地点:增加单位操作页面
        /// </summary>
        /// <returns>返回int用来判断是否已存在该单位</returns>
        public int CheckTypeUnit(string TypeName, int Enterprise_ID)
        {
            try
            {
                return da.CheckTypeUnit(TypeName, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:增加单位
        /// 调用地点:增加单位操作页面
        /// </summary>
        /// <returns>无</returns>
        public void AddTypeUnit(Guid Thingsid, string TypeName, int Enterprise_ID)
        {
            try
            {
                // Thingsid keys the new unit. The parameter shares its name with AddTypeName's,
                // but the call goes to da.AddTypeUnit.
                da.AddTypeUnit(Thingsid, TypeName, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 创建：2007-12-12
        /// 功能说明:编辑种类世界单位
        /// 调用地点:编辑种类页面
        /// </summary>
        /// <returns>无</returns>
        public void EditTypeUnit(Guid Thingsid, string TypeName)
        {
            try
            {
                da.EditTypeUnit(Thingsid, TypeName);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #region 添加物品

        /// <summary>
        /// 创建：2007-12-13
        /// 功能说明:增加物品
        /// 调用地点:增加物品操作页面
        /// </summary>
        /// <returns>无</returns>
        public void AddStockCheck(Guid StockApplyID, string Motif, string StockName, Guid StockDepartment, Guid ApplicationName, Guid ApplicationDepartment, int StockState, int Enterprise_ID, Guid StockOneLeader, Guid StockNowLeader, string Remark)
        {
            try
            {
                // Every id comes from the caller: StockApplyID, the department and applicant
                // Guids, and both leader Guids. StockState is an int passed as given. No approval
                // times are taken here; UpDteStock and UpdateStockCheck accept them later.
                da.AddStockCheck(StockApplyID, Motif, StockName, StockDepartment, ApplicationName, ApplicationDepartment, StockState, Enterprise_ID, StockOneLeader, StockNowLeader, Remark);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 创建：2007-12-13
        /// 功能说明:增加物品
        /// 调用地点:增加物品操作页面
        /// </summary>
        /// <returns>无</returns>
        public void AddMyThings(Guid ThingsID, Guid StockApplyID, Guid ThingsName, Guid ThingsUnit, int ThingsNum, decimal UnitPrise)
        {
            try
            {
                // Four Guid parameters in a row (ThingsID, StockApplyID, ThingsName, ThingsUnit)
                // mean a swapped argument still compiles, so keep this order. StockApplyID is the
                // same kind of id that GetThingsByStockApplyID takes.
                da.AddMyThings(ThingsID, StockApplyID, ThingsName, ThingsUnit, ThingsNum, UnitPrise);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion


        #region 物品列表
        /// <summary>
        /// 创建：2007-12-14
        /// 功能说明:返回所有申请物品列表
        /// 调用地点: 物品申请列表页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetAllStock(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllStock(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        /// <summary>
        /// 创建：2007-12-14
        /// 功能说明:返回单申请物品列表
        /// 调用地点: 单申请物品列表页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetSingleAllStock(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // This takes the same single Enterprise_ID as GetAllStock, so any difference
                // between their tables comes from the da method called.
                dt = da.GetSingleAllStock(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        /// <summary>
        /// 创建：2007-12-14
        /// 功能说明:根据staff_id返回申请物品列表
        /// 调用地点: 申请物品列表页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetAllStockByStaffId(int Enterprise_ID, string Staff_ID)
        {
            DataTable dt;
            try
            {
                // Staff_ID is a string here but a Guid in GetStockByStaffID. Enterprise_ID comes
                // first in both.
                dt = da.GetAllStockByStaffId(Enterprise_ID, Staff_ID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        /// <summary>
        /// This takes no enterprise id or any other argument, so the caller cannot narrow what the
        /// da call acts on.
        /// </summary>
        public void DelAllNoUse()
        {
            try
            {
                da.DelAllNoUse();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// 创建：2007-12-14
        /// 功能说明:根据staff_id返回审批中的物品列表
        /// 调用地点: 审批中的物品列表页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetStockByStaffID(int Enterprise_ID, Guid Staff_ID, int snum)
        {
            DataTable dt;
            try
            {
                // snum is forwarded untouched, and this layer gives it no meaning.
                dt = da.GetStockByStaffID(Enterprise_ID, Staff_ID, snum);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        #endregion

        #region 查看物品
        /// <summary>
        /// 创建：2007-12-14
        /// 功能说明:根据ID查看申请物品
        /// 调用地点: 查看物品申请页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetByStockApplyID(int Enterprise_ID, Guid StockApplyID)
        {
            DataTable dt;
            try
            {
                // Enterprise_ID comes before StockApplyID here, the reverse of DeleteStock.
                // Because the types differ, a swap will not compile.
                dt = da.GetByStockApplyID(Enterprise_ID, StockApplyID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        /// <summary>
        /// 创建：2007-12-14
        /// 功能说明:绑定部门
        /// 调用地点: 查看物品申请页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetDepartment(Guid typeid)
        {
            DataTable dt;
            try
            {
                dt = da.GetDepartment(typeid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;

        }
        /// <summary>
        /// 创建：2007-12-14
        /// 功能说明:根据ID绑定StockItem
        /// 调用地点: 查看物品申请页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetThingsByStockApplyID(Guid StockApplyID)
        {
            DataTable dt;
            try
            {
                dt = da.GetThingsByStockApplyID(StockApplyID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        /// <summary>
        /// 创建：2007-12-14
        /// 功能说明:根据ID绑定StockItem
        /// 调用地点: 查看物品申请操作中的修改列表页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetThingsByStockApplyID2(Guid StockApplyID)
        {
            DataTable dt;
            try
            {
                // This has the same signature as GetThingsByStockApplyID, so which items come back
                // depends only on which da method is called. The other numbered pairs
                // (AddMyThings1/2, DeleteThingsByID/2, GetSingle/2, UpdateMyThings1/2) likewise
                // have identical signatures and differ only in their da target.
                dt = da.GetThingsByStockApplyID2(StockApplyID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        #endregion


        #region 公共方法/处理申请操作
        /// <summary>
        /// 创建：2007-12-14
        /// 功能说明:根据ID审批
        /// 调用地点: 审批页面
        /// </summary>
        /// <returns>无</returns>
        public void UpDteStock(Guid StockApplyID, int StockState, int Enterprise_ID, string StockOneTime, Guid StockTwoLeader, string StockTwoTime, Guid StockNowLeader)
        {
            try
            {
                // The approval times are strings passed without parsing, so their format must be
                // one the data layer accepts. StockTwoLeader and StockNowLeader are Guids, and
                // Guid.Empty is forwarded like any other value.
                da.UpDteStock(StockApplyID, StockState, Enterprise_ID, StockOneTime, StockTwoLeader, StockTwoTime, StockNowLeader);
            }
            catch (Exception ex)
            {
                throw ex;

            }

        }
        /// <summary>
        /// 创建：2007-12-14
        /// 功能说明:根据ID删除
        /// 调用地点: 列表页面
        /// </summary>
        /// <returns>无</returns>
        public void DeleteStock(Guid StockApplyID, int Enterprise_ID)
        {
            try
            {
                // This makes a single da call and does not call DeleteThingsByID or
                // DeleteThingsByID2 for the application's items.
                da.DeleteStock(StockApplyID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;

            }

        }
        #endregion

        #region 对当前操作修改处理
        /// <summary>
        /// 创建：2007-12-15
        /// 功能说明:对当前操作修改
        /// 调用地点: 列表页面
        /// </summary>
        /// <returns>无</returns>
        public void UpdateStockCheck(Guid StockApplyID, string Motif, string StockName, Guid StockDepartment, Guid ApplicationDepartment, int StockState, int Enterprise_ID, Guid StockOneLeader, string StockOneTime, Guid StockTwoLeader, string StockTwoTime, Guid StockNowLeader, string Remark)
        {
            try
            {
                // There is no ApplicationName parameter, so the applicant given to AddStockCheck
                // cannot be changed here. Every other AddStockCheck field is passed, plus both
                // approval times and StockTwoLeader.
                da.UpdateStockCheck(StockApplyID, Motif, StockName, StockDepartment, ApplicationDepartment, StockState, Enterprise_ID, StockOneLeader, StockOneTime, StockTwoLeader, StockTwoTime, StockNowLeader, Remark);
            }
            catch (Exception ex)
            {
                throw ex;

            }

        }
        #endregion

        #region 修改处理
        /// <summary>
        /// 创建：2007-12-15
        /// 功能说明:根据ID修改物品
        /// 调用地点: 物品修改页面
        /// </summary>
        /// <returns>无</returns>
        public void UpDateMyThings(Guid ThingsID, Guid ThingsName, decimal UnitPrise, int ThingsNum, Guid ThingsUnit)
        {
            try
            {
                // The order differs from AddMyThings because UnitPrise comes before ThingsNum.
                // Swapping those two will not compile, since a decimal does not convert to int
                // implicitly, but ThingsName and ThingsUnit are both Guids and would swap
                // silently.
                da.UpDateMyThings(ThingsID, ThingsName, UnitPrise, ThingsNum, ThingsUnit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 按条件搜索处理
        /// <summary>
        /// 创建：2007-12-17
        /// 功能说明:物品列表中按条件搜索
        /// 调用地点: 物品列表页面
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable SearchStock(int Enterprise_ID, string ApplicationName, string Motif, string STime, string ETime)
        {
            try
            {
                // The filters are strings with no parsing or range check here, so an STime later
                // than ETime is passed on as is.
                return da.SearchStock(Enterprise_ID, ApplicationName, Motif, STime, ETime);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #region 公共方法/添加处理
        /// <summary>
        /// 创建：2007-12-17
        /// 功能说明:添加物品
        /// 调用地点: 添加物品页面
        /// </summary>
        /// <returns>无</returns>
        public void AddMyThings1(Guid ThingsID, Guid StockApplyID, Guid ThingsName, decimal UnitPrise, int ThingsNum, Guid ThingsUnit, int FactNum, decimal FactValue, DateTime FactGotDate, string Purpose, string BankrollFrom, string Remark, decimal PlanValue)
        {
            try
            {
                // PlanValue and FactValue are taken as given, not worked out from the other
                // arguments. For example, ThingsNum 3 with UnitPrise 2.50 does not make PlanValue
                // 7.50 here, and FactNum and FactValue are likewise independent inputs.
                da.AddMyThings1(ThingsID, StockApplyID, ThingsName, UnitPrise, ThingsNum, ThingsUnit, FactNum, FactValue, FactGotDate, Purpose, BankrollFrom, Remark, PlanValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 创建：2007-12-17
        /// 功能说明:添加物品
        /// 调用地点: 添加物品页面
        /// </summary>
        /// <returns>无</returns>
        public void AddMyThings2(Guid ThingsID, Guid StockApplyID, Guid ThingsName, decimal UnitPrise, int ThingsNum, Guid ThingsUnit, int FactNum, decimal FactValue, DateTime FactGotDate, string Purpose, string BankrollFrom, string Remark, decimal PlanValue)
        {
            try
            {
                da.AddMyThings2(ThingsID, StockApplyID, ThingsName, UnitPrise, ThingsNum, ThingsUnit, FactNum, FactValue, FactGotDate, Purpose, BankrollFrom, Remark, PlanValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 公共方法/删除物品处理
        /// <summary>
        /// 创建：2007-12-17
        /// 功能说明:根据ID删除物品
        /// 调用地点: 添加修改物品页面
        /// </summary>
        /// <returns>无</returns>
        public void DeleteThingsByID(Guid ThingsID)
        {
            try
            {
                // Only ThingsID is passed, with no StockApplyID or Enterprise_ID, so that id alone
                // must pick out the item.
                da.DeleteThingsByID(ThingsID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 创建：2007-12-17
        /// 功能说明:根据ID删除物品
        /// 调用地点: 添加修改物品页面
        /// </summary>
        /// <returns>无</returns>
        public void DeleteThingsByID2(Guid ThingsID)
        {
            try
            {
                da.DeleteThingsByID2(ThingsID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 修改处理根据ID指定查询
        /// <summary>
        /// 创建：2007-12-17
        /// 功能说明:根据ID查询
        /// 调用地点: 修改物品页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetSingle(Guid ThingsID)
        {
            DataTable dt;
            try
            {
                dt = da.GetSingle(ThingsID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        /// <summary>
        /// 创建：2007-12-17
        /// 功能说明:根据ID查询
        /// 调用地点: 修改物品页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetSingle2(Guid ThingsID)
        {
            DataTable dt;
            try
            {
                dt = da.GetSingle2(ThingsID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        #endregion

        #region 修改申请者对列表物品的操作
        /// <summary>
        /// 创建：2007-12-17
        /// 功能说明:删除临时物品列表
        /// 调用地点: 物品申请者对物品的修改页面
        /// </summary>
        /// <returns>无</returns>
        public void DeleteTemporaryThings()
        {
            try
            {
                // Neither this method nor SelectInToTemporary takes an argument, so no
                // application, staff or enterprise id from the caller limits them. Calling them in
                // the right order is left to the caller.
                da.DeleteTemporaryThings();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 创建：2007-12-17
        /// 功能说明:把主列表物品插入到临时物品列表
        /// 调用地点: 物品申请者对物品的修改页面
        /// </summary>
        public void SelectInToTemporary()
        {
            try
            {
                da.SelectInToTemporary();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 修改当前操作列表
        /// <summary>
        /// 创建：2007-12-18
        /// 功能说明:根据物品修改列表
        /// 调用地点: 物品的审核者对物品的修改页面
        /// </summary>
        /// <returns>无</returns>
        public void UpdateMyThings1(Guid ThingsID, Guid ThingsName, decimal UnitPrise, int ThingsNum, Guid ThingsUnit, DateTime CreateDate, int FactNum, decimal FactValue, DateTime FactGotDate, string Purpose, string BankrollFrom, string Remark, decimal PlanValue)
        {
            try
            {
                // Compared with AddMyThings1, this adds CreateDate after ThingsUnit and drops
                // StockApplyID, so an item cannot be moved to another application through it.
                da.UpdateMyThings1(ThingsID, ThingsName, UnitPrise, ThingsNum, ThingsUnit, CreateDate, FactNum, FactValue, FactGotDate, Purpose, BankrollFrom, Remark, PlanValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 创建：2007-12-18
        /// 功能说明:根据物品修改列表
        /// 调用地点: 物品的审核者对物品的修改页面
        /// </summary>
        /// <returns>无</returns>
        public void UpdateMyThings2(Guid ThingsID, Guid ThingsName, decimal UnitPrise, int ThingsNum, Guid ThingsUnit, DateTime CreateDate, int FactNum, decimal FactValue, DateTime FactGotDate, string Purpose, string BankrollFrom, string Remark, decimal PlanValue)
        {
            try
            {
                da.UpdateMyThings2(ThingsID, ThingsName, UnitPrise, ThingsNum, ThingsUnit, CreateDate, FactNum, FactValue, FactGotDate, Purpose, BankrollFrom, Remark, PlanValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 报销处理
        #region 绑定
        /// <summary>
        /// 创建：2007-12-19
        /// 功能说明:根据ID查询
        /// 调用地点: 添加报销页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetByChargeID(string ChargeID, int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // ChargeID is a string, the same type that AddRefundRecord,
                // GetAllRoomPaymentRecord1 and tui_Search take.
                dt = da.GetByChargeID(ChargeID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        /// <summary>
        /// 创建：2007-12-19
        /// 功能说明:获得房间付费记录表1
        /// 调用地点: 添加退费页面
        /// </summary>
        /// <returns>返回dt</returns>
        public DataTable GetAllRoomPaymentRecord1(string ChargeID, int EnterPrise_ID)
        {
            DataTable dt;
            try
            {
                // The arguments are ChargeID then EnterPrise_ID, the same order as GetByChargeID.
                dt = da.GetAllRoomPaymentRecord1(ChargeID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion
        #region 添加
        /// <summary>
        /// 创建：2007-12-19
        /// 功能说明:添加报销记录
        /// 调用地点:添加报销页面
        /// </summary>
        /// <returns>无</returns>
        public void AddRefundRecord(Guid ID, string Title, string Name, string Sex, string RefundmentTime, string Cause, decimal RefundmentMoney, string RefundmentPeople, Guid Staff_ID, Guid OneLeader, int Enterprise_ID, string StartDate, string EndDate, string State, string ChargeID, Guid NowLeader)
        {
            try
            {
                // RefundmentTime, StartDate, EndDate and State are strings forwarded unparsed.
                // OneLeader and NowLeader are Guids here, whereas UpdateState takes leaders as
                // strings.
                da.AddRefundRecord(ID, Title, Name, Sex, RefundmentTime, Cause, RefundmentMoney, RefundmentPeople, Staff_ID, OneLeader, Enterprise_ID, StartDate, EndDate, State, ChargeID, NowLeader);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 指定查询
        /// <summary>
        /// 创建：2007-12-19
        /// 功能说明:根据ID查询
        /// 调用地点: 添加报销页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetByRID(Guid ID, int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetByRID(ID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        #endregion
        #region 修改
        /// <summary>
        /// 创建：2007-12-19
        /// 功能说明:根据ID修改
        /// 调用地点:添加报销页面
        /// </summary>
        /// <returns>无</returns>
        public void Update(Guid ID, string Title, string Name, string Sex, string RefundmentTime, string Cause, decimal RefundmentMoney, string RefundmentPeople, Guid OneLeader, string StartDate, string EndDate, string State, Guid NowLeader)
        {
            try
            {
                // There is no Staff_ID, Enterprise_ID or ChargeID, so the values given to
                // AddRefundRecord for those cannot be changed here, and no enterprise id reaches
                // the data layer with ID.
                da.Update(ID, Title, Name, Sex, RefundmentTime, Cause, RefundmentMoney, RefundmentPeople, OneLeader, StartDate, EndDate, State, NowLeader);
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        #endregion
        #region DataList
        /// <summary>
        /// 创建：2008-01-23
        /// 功能说明:根据ID显示列表
        /// 调用地点: 报销页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetAllRefundByID(int Enterprise_ID, string StaffID)
        {
            DataTable dt;
            try
            {
                // StaffID is a string here, while AddRefundRecord takes Staff_ID as a Guid, so the
                // caller must pass the string form the data layer matches on.
                dt = da.GetAllRefundByID(Enterprise_ID, StaffID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        #endregion
        #region 删除
        /// <summary>
        /// 创建：2007-12-19
        /// 功能说明:根据ID删除报损记录信息
        /// 调用地点:报销页面
        /// </summary>
        /// <returns>无</returns>
        public void DeleteRefundRecord(Guid ID, int Enterprise_ID)
        {
            try
            {
                da.DeleteRefundRecord(ID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 审核方法

        /// <summary>
        /// 创建：2007-12-19
        /// 功能说明:根据权限得到审批者的工作流
        /// 调用地点:审批操作页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetAuditing(int Enterprise_ID, Guid Staff_ID, int snum)
        {
            DataTable dt;
            try
            {
                // This has the same parameters as GetStockByStaffID, including snum, but calls
                // da.GetAuditing. snum is not read here.
                dt = da.GetAuditing(Enterprise_ID, Staff_ID, snum);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        /// <summary>
        /// 创建：2007-12-19
        /// 功能说明:根据ID修改领导者
        /// 调用地点:审批操作页面
        /// </summary>
        /// <returns>无</returns>
        public void UpdateState(Guid ID, string OneTime, string TwoLeader, string TwoTime, string ThreeLeader, string ThreeTime, int Enterprise_ID, string State, string NowLeader)
        {
            try
            {
                // Every leader and time here is a string, and NowLeader comes last, after State.
                // The caller builds these strings, and this layer neither parses nor compares
                // them.
                da.UpdateState(ID, OneTime, TwoLeader, TwoTime, ThreeLeader, ThreeTime, Enterprise_ID, State, NowLeader);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 创建：2007-12-19
        /// 功能说明:根据ID修改状态
        /// 调用地点:审批操作页面
        /// </summary>
        /// <returns>无</returns>
        public void State(string RecordID, int RecordState)
        {
            try
            {
                // This takes a string RecordID and an int RecordState, while UpdateState takes
                // State as a string, so the two methods reach the data layer by separate paths.
                da.State(RecordID, RecordState);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 查询
        /// <summary>
        /// 创建：2007-12-22
        /// 功能说明:审批处的条件查询--->公共方法
        /// 调用地点:审批处操作页面
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable tui_Search(string title, string name, string SDate, string EDate, string state_droplist, string ChargeID, int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // Every argument except Enterprise_ID is a string forwarded as given,
                // state_droplist included, so values read from the caller's controls go straight
                // to the data layer.
                dt = da.tui_Search(title, name, SDate, EDate, state_droplist, ChargeID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        #endregion
        #endregion


        #region 库存管理
        /// <summary>
        /// 创建：2007-12-28
        /// 功能说明:得到库存显示
        /// 调用地点:库存列表页面
        /// </summary>
        /// <returns>返回Datatable</returns>
        public DataTable GetAllStockByEnterpriseId(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // This takes the same single Enterprise_ID argument as GetAllStock but calls a
                // different da method.
                dt = da.GetAllStockByEnterpriseId(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return dt;
        }
        /// <summary>
        /// 创建：2007-12-28
        /// 功能说明:得到库存领导者
        /// 调用地点:库存列表页面
        /// </summary>
        /// <returns>返回Datatable</returns>
        public DataTable GetAllManage(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllManage(Enterprise_ID);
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
