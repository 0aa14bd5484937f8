/*
 * Extends the remote application server contract (T111, through its alias) with helpdesk
 * operations. These cover customer logon, refreshing messages, employees and customers, sending
 * mail, saving projects, reading templates and managing attachment files. They also include
 * call-detail records with notes, call files, call deletion and access to an AsteriskServer.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Net.Mail;
using IApplicationServer = LanmeRel.Core.Data.Remoting.T111;
using TLogon = LanmeRel.Core.Data.Remoting.AuthenticationResult;
using MailResult = LanmeRel.HelpDesk.Business.SendMailResult;
using CallDetailFilter = LanmeRel.HelpDesk.Business.CallFilter;

namespace LanmeRel.HelpDesk.Business
{
    public interface IHelpDeskApplicationServer : IApplicationServer
    {
        TLogon LogonCustomer(string loginName, string password);

        void RefreshMessages();

        void RefreshEmployees();

        void RefreshCustomers();

        void SendMail(string to, string subject, string body, MailPriority priority, string textAttachment);

        /// <summary>
        /// Unlike the other overload, this one takes recipient, copy and blind-copy lists plus a
        /// directory instead of a text attachment, and returns a SendMailResult.
        /// </summary>
        MailResult SendMail(StringCollection to, StringCollection cc, StringCollection bcc, string subject, string body, MailPriority priority, string directory);

        void SaveProject(int idProjectGroup, int idProjectManager, int idCustomer, int projectNumber, string projectName, DateTime created);

        byte[] GetTemplate(string templateName);

        bool ExistsTemplate(string templateName);

        byte[] GetAttachment(string fileName);

        void SaveAttachment(byte[] content, string fileName);

        void DeleteAttachment(string fileName);

        AttachmentFileInfo[] GetAttachmentsFileInfo(string directory);

        /// <summary>
        /// CallDetailFilter is an alias for CallFilter, and the matching records come back as a
        /// Collection of CallDetailItem.
        /// </summary>
        Collection<CallDetailItem> GetCallDetailItems(CallDetailFilter filter);

        void UpdateNote(string note, string uniqueId);

        byte[] GetCallFile(string uniqueId);

        void DeleteCall(int id);

        AsteriskServer GetAsteriskServer();
    }
}
