/*
 * Manages a staff member's personal contacts. Custom contacts live in LinkmanCustom and are
 * grouped under that staff member's own types in LinkmanCustomType. A per-staff list in
 * LinkmanList points either at a Staff row or at a custom contact. Custom-contact readers share
 * the Custom query and type readers share Types. LinkmanList rows have their own generated key,
 * separate from the contact ID they point to.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.PersonOffice.LinkMan
{
    /// <summary>
    /// 个人联系人 数据访问类：自定义联系人（LinkmanCustom）及其类别（LinkmanCustomType），
    /// 我的联系人列表（LinkmanList，Type 见 LinkmanTypeRelation：1 内部员工，2 自定义联系人）
    /// </summary>
    public class MyLinkman
    {
        /// <summary>
        /// Ends in "where " for the caller's condition; the left join keeps contacts whose TypeId
        /// matches no type, with TypeName null.
        /// </summary>
        private const string Custom = "select c.*,t.Type as TypeName from LinkmanCustom c left join LinkmanCustomType t on t.ID=c.TypeId where ";
        private const string Types = "select * from LinkmanCustomType where Staff_ID=@S and Enterprise_ID=@E";

        /// <summary>
        /// 员工的某自定义类别的联系人
        /// </summary>
        public DataTable GetCustomLinkmanByType(int type, Guid staffid)
        {
            // The number is turned into text, e.g. 5 becomes "5", because TypeId is held as a
            // string.
            return GetCustomLinkmanByTypeId(type.ToString(), staffid);
        }

        public DataTable GetCustomLinkmanByTypeId(string type, Guid staffid)
        {
            return SQLHelper.ExecuteDataTable(Custom + "c.TypeId=@T and c.ClientAddmanID=@S order by c.Name", "@T", type, "@S", staffid);
        }

        /// <summary>
        /// 联系人列表的类别（1 内部员工，2 自定义联系人）
        /// </summary>
        public DataTable GetLinkmanTypeRelation()
        {
            return SQLHelper.ExecuteDataTable("select * from LinkmanTypeRelation order by Type");
        }

        public void UpdateCustomLinkman(CustomLinkman clinkman)
        {
            // Passes the whole object, TypeId included, to CenterTraining.CentreRecordSql.Save
            // with false.
            CenterTraining.CentreRecordSql.Save("LinkmanCustom", clinkman, false);
        }

        /// <summary>
        /// 改一个联系人的类别
        /// </summary>
        public void UpdateCustomLinkmanType(CustomLinkman clinkman)
        {
            SQLHelper.ExecuteNonQuery("update LinkmanCustom set TypeId=@T where ID=@ID", "@T", clinkman.TypeId, "@ID", clinkman.ID);
        }

        public void UpCustomLinkmanType(string id, string type, string typedescription, string Staff_ID, int Enterprise_ID)
        {
            // The Staff_ID and Enterprise_ID conditions leave a type owned by someone else
            // unchanged.
            SQLHelper.ExecuteNonQuery("update LinkmanCustomType set Type=@T,TypeDescription=@D where ID=@ID and Staff_ID=@S and Enterprise_ID=@E",
                "@ID", id, "@T", type, "@D", typedescription, "@S", Staff_ID, "@E", Enterprise_ID);
        }

        public DataTable GetCustomLinkmanType(Guid id)
        {
            return SQLHelper.ExecuteDataTable("select * from LinkmanCustomType where ID=@ID", "@ID", id);
        }

        public DataTable GetCustomLinkman(Guid id)
        {
            return SQLHelper.ExecuteDataTable(Custom + "c.ID=@ID", "@ID", id);
        }

        public bool HaveInList(int type, Guid staffid, Guid id)
        {
            // Counts rows for the exact type, owner and contact. AddLinkmanToList does not check
            // on its own, so this call is what keeps a contact from being listed twice.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from LinkmanList where Type=@T and Staff_ID=@S and Linkman_ID=@ID", "@T", type, "@S", staffid, "@ID", id)) > 0;
        }

        public void AddLinkmanToList(int type, Guid id, Guid staffid, int Enterprise_ID)
        {
            // Each row gets a fresh Guid as its ID; DelLinkmanFromList deletes by that row ID, not
            // by Linkman_ID.
            SQLHelper.ExecuteNonQuery("insert into LinkmanList(ID,Type,Linkman_ID,Staff_ID,Enterprise_ID) values(@Key,@T,@ID,@S,@E)", "@Key", Guid.NewGuid(), "@T", type, "@ID", id, "@S", staffid, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 增加自定义联系人，返回其 ID
        /// </summary>
        public string AddCustomLinkman(CustomLinkman clinkman, Guid staffid, int Enterprise_ID)
        {
            // Writes the new ID back into the caller's object; the same ID is returned as text.
            if (clinkman.ID == Guid.Empty) clinkman.ID = Guid.NewGuid();
            // ClientAddmanID and Enterprise_ID come from the arguments, not from the object; the
            // values must follow the order of the column array.
            SQLHelper.Save("LinkmanCustom", "ID", true, new[] { "ID", "Name", "Sex", "Company", "Duty", "OfficePhone", "Mobile", "Email", "Address", "Memo", "TypeId", "ClientAddmanID", "Enterprise_ID" },
                clinkman.ID, clinkman.Name, clinkman.Sex, clinkman.Company, clinkman.Duty, clinkman.OfficePhone, clinkman.Mobile, clinkman.Email, clinkman.Address, clinkman.Memo, clinkman.TypeId, staffid, Enterprise_ID);
            return clinkman.ID.ToString();
        }

        /// <summary>
        /// 某员工加的全部自定义联系人
        /// </summary>
        public DataTable GetLinkmenByClientAddmanID(Guid id)
        {
            return SQLHelper.ExecuteDataTable(Custom + "c.ClientAddmanID=@S order by c.Name", "@S", id);
        }

        public DataTable GetCustomLinkmanType(string Staff_ID, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Types + " order by Type", "@S", Staff_ID, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 员工的全部自定义类别，带各类别的联系人数
        /// </summary>
        public DataTable GetAllCustomLinkmanType(string Staff_ID, int Enterprise_ID)
        {
            // Wraps Types as a derived table so its filters still apply. The count subquery counts
            // every LinkmanCustom row with that TypeId, whoever added it, and types with no
            // contacts show 0. Sorted by CreateTime.
            return SQLHelper.ExecuteDataTable("select t.*,(select count(*) from LinkmanCustom c where c.TypeId=t.ID) as LinkmanCount from (" + Types + ") t order by t.CreateTime",
                "@S", Staff_ID, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 某自定义类别的联系人
        /// </summary>
        public DataTable GetCustomLinkmanInfoByType(string type)
        {
            return SQLHelper.ExecuteDataTable(Custom + "c.TypeId=@T order by c.Name", "@T", type);
        }

        public void DelLinkmanFromList(Guid linkmanid)
        {
            SQLHelper.ExecuteNonQuery("delete from LinkmanList where ID=@ID", "@ID", linkmanid);
        }

        /// <summary>
        /// 我的联系人列表中某类的联系人，带姓名、电话、邮箱
        /// </summary>
        public DataTable GetMyLinkman(int type, Guid staffid, int Enterprise_ID)
        {
            // Linkman_ID is tried against both Staff and LinkmanCustom, and coalesce takes the
            // Staff value when there is one and the custom contact's otherwise. A row that matches
            // only a custom contact gets c.Name; if neither matches, all four fields are null.
            // Sorting uses the Name alias.
            return SQLHelper.ExecuteDataTable("select l.*,coalesce(s.RealName,c.Name) as Name,coalesce(s.OfficePhone,c.OfficePhone) as OfficePhone,coalesce(s.Mobile,c.Mobile) as Mobile,coalesce(s.Email,c.Email) as Email"
                + " from LinkmanList l left join Staff s on s.Staff_ID=l.Linkman_ID left join LinkmanCustom c on c.ID=l.Linkman_ID where l.Type=@T and l.Staff_ID=@S and l.Enterprise_ID=@E order by Name",
                "@T", type, "@S", staffid, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 删类别前查其联系人
        /// </summary>
        public DataTable GetInfoByCustomLinkmanType(string delid)
        {
            // Same query as GetCustomLinkmanInfoByType; DeleteCustomLinkmanType removes only the
            // type row, so the contacts found here keep their TypeId.
            return GetCustomLinkmanInfoByType(delid);
        }

        public void DeleteCustomLinkmanType(string id, string Staff_ID, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from LinkmanCustomType where ID=@ID and Staff_ID=@S and Enterprise_ID=@E", "@ID", id, "@S", Staff_ID, "@E", Enterprise_ID);
        }

        public DataTable GetSingleCustomLinkmanType(string id, string Staff_ID, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Types + " and ID=@ID", "@ID", id, "@S", Staff_ID, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 员工已有同名类别的个数
        /// </summary>
        public int CheckCustomLinkmanType(string type, string Staff_ID, int Enterprise_ID)
        {
            // Exact match on Type; 0 means the name is still free for this staff member.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from LinkmanCustomType where Type=@T and Staff_ID=@S and Enterprise_ID=@E", "@T", type, "@S", Staff_ID, "@E", Enterprise_ID));
        }

        public void InsertCustomLinkmanType(string id, string type, string createtime, string typedescription, string Staff_ID, int Enterprise_ID)
        {
            // There is no column list, so the table must have exactly six columns in the order
            // these values are given.
            SQLHelper.ExecuteNonQuery("insert into LinkmanCustomType values(@ID,@T,@C,@D,@S,@E)", "@ID", id, "@T", type, "@C", createtime, "@D", typedescription, "@S", Staff_ID, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 员工的职位
        /// </summary>
        public DataTable GetPositionByUserId(string UserId)
        {
            return SQLHelper.ExecuteDataTable("select p.* from Position p join StaffPosition sp on sp.Position_ID=p.Position_ID where sp.Staff_ID=@U", "@U", UserId);
        }

        /// <summary>
        /// 某职位（空为全部）的本单位员工，带部门名
        /// </summary>
        public DataTable GetSearchPosition(string positionid, int Enterprise_ID)
        {
            // A null or empty positionid makes @P='' true and lists every staff member of the
            // enterprise; otherwise only holders of that position are listed.
            return SQLHelper.ExecuteDataTable("select s.Staff_ID,s.RealName,s.OfficePhone,s.Mobile,s.Email,d.Department_Name from Staff s left join Department d on d.Department_ID=s.Department_ID"
                + " where s.Enterprise_ID=@E and (@P='' or s.Staff_ID in (select Staff_ID from StaffPosition where Position_ID=@P)) order by s.OrderID",
                "@P", positionid ?? "", "@E", Enterprise_ID);
        }
    }
}
