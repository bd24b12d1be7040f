/*
 * Forwards event-record, file, attachment and search requests straight to EventDA and returns its
 * DataTable results unchanged, with no validation of its own. The event and file methods build a
 * fresh EventDA for each call. GetSingeFiles, the attachment methods and SearchEvent instead share
 * the instance field da, which lives as long as the EventBF that owns it. Catch blocks rethrow the
 * caught exception object, so callers see the data-access exception's type and message. No call
 * order is required between the methods.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Event;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Event
{
    public class EventBF
    {
        public DataTable GetStaffInfo(int Enterprise_ID)
        {
            EventDA event_DA = new EventDA();
            return event_DA.GetStaffInfo(Enterprise_ID);
        }

        /// <summary>
        /// Deletion is keyed only by the Guid, with no Enterprise_ID, unlike the add and update
        /// calls.
        /// </summary>
        public void EventDele(Guid MemorabiliaID)
        {
            EventDA event_DA = new EventDA();
            event_DA.EventDele(MemorabiliaID);
        }

        /// <summary>
        /// The caller supplies the new record's Guid, so producing a unique id is done before this
        /// call.
        /// </summary>
        public void EventAdd(Guid id, string Title, string Matter, DateTime Date,int Enterprise_ID)
        {
            EventDA event_DA = new EventDA();
            event_DA.EventAdd(id, Title, Matter, Date, Enterprise_ID);
        }

        public void UpdateEvent(Guid event_memorabiliaID, string event_title, string event_matter, DateTime event_date, int Enterprise_ID)
        {
            EventDA event_DA = new EventDA();
            event_DA.UpdateEvent(event_memorabiliaID, event_title, event_matter, event_date, Enterprise_ID);
        }

        public DataTable GetEventByID(Guid gMemorabiliaID)
        {
            EventDA event_DA = new EventDA();
            return event_DA.GetEventByID(gMemorabiliaID);
        }
        /// <summary>
        /// This initializer runs when EventBF is constructed, even though it is declared mid-class.
        /// </summary>
        private EventDA da = new EventDA();
        public DataTable GetSingeFiles(string DatumFilesID, int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetSingeFiles(DatumFilesID,Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Files are keyed by a string DatumFilesID here but by a Guid in AddFiles, and the string
        /// goes to EventDA as is.
        /// </summary>
        public void UpdateFiles(string DatumFilesID, string Title, string Details, DateTime Date, int Enterprise_ID)
        {
            EventDA event_DA = new EventDA();
            event_DA.UpdateFiles(DatumFilesID, Title, Details, Date,Enterprise_ID);
        }

        public void AddFiles(Guid id, string Title, string Details, DateTime Date, int Enterprise_ID)
        {
            EventDA event_DA = new EventDA();
            event_DA.AddFiles(id, Title, Details, Date,  Enterprise_ID);
        }
        /// <summary>
        /// Attachments link to a file through DatumFilesID, the same key GetAttach below uses to
        /// list them.
        /// </summary>
        public void AddAttach(string AttachID, string DatumFilesID, string RandomName, string TrueName, int Enterprise_ID)
        {
            try
            {
                da.AddAttach(AttachID, DatumFilesID, RandomName, TrueName,Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DataTable GetSingleAttach(string AttachID, int Enterprise_ID)
        {
            try
            {
                return da.GetSingleAttach(AttachID, Enterprise_ID);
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

        /// <summary>
        /// Dates arrive as strings and are passed on unparsed, and no Enterprise_ID is given, so
        /// this layer applies no enterprise filter.
        /// </summary>
        public DataTable SearchEvent(string StartDate, string EndDate, string EventName)
        {
            DataTable dt;
            try
            {
                dt = da.SearchEvent(StartDate, EndDate, EventName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
    }
}
