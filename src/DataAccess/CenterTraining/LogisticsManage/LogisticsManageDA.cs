/*
 * Stores equipment in LogisticsEquipment and rooms in LogisticsRoom; each room carries a Type, so
 * one table holds several room kinds. Every read goes through Get, which adds the enterprise
 * condition. Every write goes through SQLHelper.Save with a column list whose order matches the
 * values passed. The caller supplies ID for new rows instead of having one generated.
 */
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.LogisticsManage
{
    /// <summary>
    /// 后勤管理：设备（LogisticsEquipment）和按类别 Type 分的房间（LogisticsRoom）
    /// </summary>
    public class LogisticsManageDA
    {
        /// <summary>
        /// Seven columns, in the order both equipment writes pass their values.
        /// </summary>
        private static readonly string[] EquipmentCols = "ID FacilityName Putlocated Users OutDate PutDate EnterPrise_ID".Split(' ');
        /// <summary>
        /// Twelve columns, with Type and EnterPrise_ID last, as in the room writes.
        /// </summary>
        private static readonly string[] RoomCols = "ID RoomNumber Regional Users ApplicationType Notes Occupancy Usage Maintenance Safeguard Type EnterPrise_ID".Split(' ');

        private static DataTable Get(string sql, params object[] p)
        {
            return SQLHelper.ExecuteDataTable(sql + " and EnterPrise_ID=@EnterPrise_ID", p);
        }

        public void AddEquipmentManage(string ID, string FacilityName, string Putlocated, string Users, string OutDate, string PutDate, int EnterPrise_ID)
        {
            SQLHelper.Save("LogisticsEquipment", null, true, EquipmentCols, ID, FacilityName, Putlocated, Users, OutDate, PutDate, EnterPrise_ID);
        }

        public void UpdateEquipmentManage(string ID, string FacilityName, string Putlocated, string Users, string OutDate, string PutDate, int EnterPrise_ID)
        {
            // EnterPrise_ID is among the columns an update writes.
            SQLHelper.Save("LogisticsEquipment", "ID", false, EquipmentCols, ID, FacilityName, Putlocated, Users, OutDate, PutDate, EnterPrise_ID);
        }

        public void DelEquipmentManage(string ID)
        {
            CentreRecordSql.Del("LogisticsEquipment", "ID", ID);
        }

        public DataTable GetAllEquipmentManage(int EnterPrise_ID)
        {
            // 'where 1=1' gives Get a where clause to extend when there is no other condition.
            return Get("select * from LogisticsEquipment where 1=1", "@EnterPrise_ID", EnterPrise_ID);
        }

        public DataTable GetSingleEquipmentManage(string ID, int EnterPrise_ID)
        {
            return Get("select * from LogisticsEquipment where ID=@ID", "@ID", ID, "@EnterPrise_ID", EnterPrise_ID);
        }

        public DataTable GetSingleEquipmentManageByName(string FacilityName, int EnterPrise_ID)
        {
            return Get("select * from LogisticsEquipment where FacilityName=@FacilityName", "@FacilityName", FacilityName, "@EnterPrise_ID", EnterPrise_ID);
        }

        public void AddRoomInfo(string ID, string RoomNumber, string Regional, string Users, string ApplicationType, string Notes, string Occupancy, string Usage, string Maintenance, string Safeguard, string Type, int EnterPrise_ID)
        {
            SQLHelper.Save("LogisticsRoom", null, true, RoomCols, ID, RoomNumber, Regional, Users, ApplicationType, Notes, Occupancy, Usage, Maintenance, Safeguard, Type, EnterPrise_ID);
        }

        public void UpdateRoomInfo(string ID, string RoomNumber, string Regional, string Users, string ApplicationType, string Notes, string Occupancy, string Usage, string Maintenance, string Safeguard, string Type, int EnterPrise_ID)
        {
            SQLHelper.Save("LogisticsRoom", "ID", false, RoomCols, ID, RoomNumber, Regional, Users, ApplicationType, Notes, Occupancy, Usage, Maintenance, Safeguard, Type, EnterPrise_ID);
        }

        public void DelRoomInfo(string ID)
        {
            CentreRecordSql.Del("LogisticsRoom", "ID", ID);
        }

        public DataTable GetAllRoomInfo(string Type, int EnterPrise_ID)
        {
            // Rooms are listed one Type at a time; an empty Type matches only rows whose Type is
            // ''.
            return Get("select * from LogisticsRoom where Type=@Type", "@Type", Type, "@EnterPrise_ID", EnterPrise_ID);
        }

        public DataTable GetSingleRoomInfo(string ID, int EnterPrise_ID)
        {
            return Get("select * from LogisticsRoom where ID=@ID", "@ID", ID, "@EnterPrise_ID", EnterPrise_ID);
        }

        public DataTable GetSingleRoomInfoByRoomNumber(string RoomNumber, string Type, int EnterPrise_ID)
        {
            // Both RoomNumber and Type must match, so the same number under another type is not
            // returned.
            return Get("select * from LogisticsRoom where RoomNumber=@RoomNumber and Type=@Type", "@RoomNumber", RoomNumber, "@Type", Type, "@EnterPrise_ID", EnterPrise_ID);
        }
    }
}
