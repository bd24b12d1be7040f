/*
 * Passes calls from the layer above straight through to a single VisitTelephoneDA instance, with
 * no checks, conversions or added logic. It covers two groups of operations: maintaining type
 * names per enterprise, and keeping information records with their attached files. Record and
 * attachment keys are strings, while type and single-attachment keys are ints. Every result, and
 * every exception from the data layer, reaches the caller unchanged.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Visiting
{
    public class VisitTelephoneBF
    {
        /// <summary>
        /// Created once per facade in the constructor and shared by every method, so each call
        /// through one instance uses the same data-access object.
        /// </summary>
        VisitTelephoneDA da;

        public VisitTelephoneBF()
        {
            da = new VisitTelephoneDA();
        }


        public DataTable GetSingleType(int TypeID)
        {
            return da.GetSingleType(TypeID);
        }

        
        /// <summary>
        /// Returns the integer the data layer computes for this name within the given enterprise;
        /// this method does not interpret it.
        /// </summary>
        public int CheckTypeName(string TypeName, int Enterprise_ID)
        {
            return da.CheckTypeName(TypeName, Enterprise_ID);
        }

        public void AddTypeName(string TypeName, DateTime Createdate, int Enterprise_ID)
        {
            da.AddTypeName(TypeName, Createdate, Enterprise_ID); 
        }

        public void UpdateType(int TypeID,string TypeName)
        {
            da.UpdateType(TypeID,TypeName);
        }

        //读取
        public DataTable GetAllTypeType(int Enterprise_ID)
        {
            return da.GetAllTypeType(Enterprise_ID);
        }

        public DataTable GetDtByType(int DelID)
        {
            return da.GetDtByType(DelID);
        }

        public void DeleteType(int DelID)
        {
            da.DeleteType(DelID);
        }



        //往来信息
        public DataTable GetAllComInformation(int Enterprise_ID)
        {
            return da.GetAllComInformation(Enterprise_ID);
        }
        public void DeleteInformation(string ID)
        {
            da.DeleteInformation(ID); 
        }
        public DataTable GetAttach(string ID)
        {
            return da.GetAttach(ID); 
        }
        public void DelAttachByID(string DelID)
        {
            da.DelAttachByID(DelID); 
        }
        public DataTable GetSingeFiles(string ID)
        {
            return da.GetSingeFiles(ID); 
        }

        public DataTable GetAllType(int Enterprise_ID)
        {
            return da.GetAllType(Enterprise_ID); 
        }
        public DataTable GetAllAttach(string ID)
        {
            return da.GetAllAttach(ID);
        }

        /// <summary>
        /// Unlike AddFiles, this takes no creation time or staff ID, so those values keep whatever
        /// was stored when the record was added.
        /// </summary>
        public void UpdateFiles(string ID, string Name, string contect,
            DateTime Teledate, int TeleType, string Dis, int Enterprise_ID, string StateID)
        {
            da.UpdateFiles(ID, Name,contect, Teledate, TeleType, Dis, Enterprise_ID, StateID); 
        }

        /// <summary>
        /// GetID is the key supplied by the caller for the new record; nothing here generates or
        /// checks it.
        /// </summary>
        public void AddFiles(string GetID, string Name, string contect, DateTime Teledate, int TeleType, string Dis,
            DateTime CreateTime, string StaffID, int Enterprise_ID, string StateID)
        {
            da.AddFiles(GetID, Name,contect, Teledate, TeleType, Dis, CreateTime, StaffID, Enterprise_ID, StateID);
        }

        /// <summary>
        /// AddID links the attachment to a record key, and RandomName and TrueName are both stored
        /// exactly as given.
        /// </summary>
        public void AddAttach(string RandomName, string AddID, string TrueName, DateTime CreateTime)
        {
            da.AddAttach(RandomName, AddID, TrueName, CreateTime); 
        }
        public DataTable GetSingleAttach(int AttachID)
        {
            return da.GetSingleAttach(AttachID);
        }

        public void DeleteAttach(int AttachID)
        {
            da.DeleteAttach(AttachID); 
        }
        /// <summary>
        /// The date bounds are strings that are passed on unparsed, so any date parsing or
        /// empty-value handling happens in the data layer.
        /// </summary>
        public DataTable SearchInformation(string Tile, string startdate, string enddate,
            int Type,int Enterprise_ID, string StateID)
        {
            return da.SearchInformation(Tile, startdate, enddate, Type, Enterprise_ID, StateID); 
        }

   
    }
    
}
