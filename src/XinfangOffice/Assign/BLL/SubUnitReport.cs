/*
 * Business layer for reports keyed by a task Guid and a unit id, including attachment uploads.
 * Each call forwards to a DAL SubUnitReport held in a static field, so all instances share that
 * one object.
 */
using System;
using System.Collections.Generic;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.Model;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.BLL
{
    public class SubUnitReport
    {
        /// <summary>
        /// static readonly: created once for the type and shared by every instance and thread.
        /// </summary>
        private static readonly Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.DAL.SubUnitReport dal = new Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.DAL.SubUnitReport();

        public IList<SubUnitReportInfo> GetReports(Guid taskID)
        {
            return dal.GetReports(taskID);
        }

        public SubUnitReportInfo GetReport(Guid taskID, int unitID)
        {
            return dal.GetReport(taskID, unitID);
        }

        public void Del(Guid taskID, int unitID)
        {
            dal.Del(taskID, unitID);
        }

        public void Add(SubUnitReportInfo repInfo)
        {
            dal.Add(repInfo);
        }

        /// <summary>
        /// The attachment content is a byte array, passed with its file name and a type string.
        /// </summary>
        public void AddAtt(Guid taskID, int unitID, string filename, byte[] att,string AttType)
        {
            dal.AddAtt(taskID, unitID, filename, att,AttType);
        }
    }
}
