/*
 * Exposes mail operations as thin calls into one MailDA with no try/catch. Folder type and mail ID
 * pass straight through, and results and exceptions reach the caller unchanged.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.PersonOffice.Mail;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.PersonOffice.Mail
{
    public class MailBF
    {
        /// <summary>
        /// The field is named like its type. Inside the methods, MailDA.X resolves to calls on this
        /// instance.
        /// </summary>
        MailDA MailDA = new MailDA();
        public MailBF()
        { }
        public DataTable GetMails(int FolderType,string UsernameId)
        {
            return MailDA.GetMails(FolderType,UsernameId);
        }
        public bool MailDelete(string MailID,int type)
        {
            return MailDA.MailDelete(MailID,type);

        }
        /// <summary>
        /// Mail IDs are Guid here and in the read methods below, but MailDelete takes its ID as a
        /// string.
        /// </summary>
        public bool MailRemove(int FolderType,Guid MailID)
        {
            return MailDA.MailRemove(FolderType,MailID);
        }
        /// <summary>
        /// The parameter is spelled UsernId, and the user ID is a string as in GetMails.
        /// </summary>
        public bool FolderClear(string UsernId,int type)
        {
            return MailDA.FolderClear(UsernId,type);
        }
        public System.Data.DataTable GetMailCompleteInfoDbreader(Guid MailID)
        {
            return MailDA.GetMailCompleteInfoDbreader(MailID);

        }
        public DataTable GetMailAttInfoDbreader(Guid MailID)
        {
            return MailDA.GetMailAttInfoDbreader(MailID);
        }
        public void SetMailIsRead(Guid MailID)
        {
            MailDA.SetMailIsRead(MailID);
        }
        public DataTable TwoDataBind(Guid strInput, int Enterprise_ID)
        {
            return MailDA.TwoDataBind(strInput, Enterprise_ID);
        }
        public DataTable DeleteAttach(string AttachID)
        {
            return MailDA.DeleteAttach(AttachID);
        }
        public DataTable GetDepartmentList(int Enterprise_ID)
        {
            return MailDA.GetDepartmentList(Enterprise_ID);
        }

    }
}
