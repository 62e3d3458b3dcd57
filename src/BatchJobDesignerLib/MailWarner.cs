/*
 * Collects error messages and recipients, each with a priority, and sends them as one summary
 * e-mail. AddMessage records each message and raises the highest priority seen so far. SendMail
 * then mails only the recipients whose level is not above that highest priority. From, SmtpClient
 * and ProgramName are write-only setters that must be set before SendMail. Without an SMTP host,
 * the mail is built and disposed but never sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;

namespace Pelrivex.BatchJobDesignerLib
{
    public class MailWarner
    {
        string programName = null;
        List<PriorityMessage> msgs = new List<PriorityMessage>();
        List<PriorityRecipient> recipients = new List<PriorityRecipient>();

        // Optional
        MailMessage mail;
        SmtpClient smtpClient;

        /// <summary>
        /// Starts at None and only rises in AddMessage. Messages are never removed, so it covers
        /// every message added.
        /// </summary>
        private Priority highestPriority = Priority.None;

        // Optional
        private string from;
        List<string> Attachments = new List<string>();
        public string From
        {
            set
            {
                from = value;
            }
        }
        /// <summary>
        /// Each set replaces the client with a new one for the given host name.
        /// </summary>
        public string SmtpClient
        {
            set
            {
                smtpClient = new SmtpClient(value);
            }
        }

        public string ProgramName
        {
            set
            {
                programName = value;
            }
        }

        public void AddAttachment(string file)
        {
            Attachments.Add(file);
        }

        public bool HasMessages
        {
            get
            {
                return msgs.Count > 0;
            }
        }

        public void SendMail()
        {
            // Returns before building anything when there is no recipient or no message, so From
            // and the attachments are not used.
            if (recipients.Count == 0 || msgs.Count == 0) { return; }
            mail = new MailMessage();
            // From must be set before sending, because MailAddress throws ArgumentNullException
            // for a null address.
            mail.From = new MailAddress(from);
            // Starting message and message body
            mail.Subject = "Error(s) detected(" + msgs.Count + ") on: " + programName;
            // Environment.ExitCode is read at send time, so the body shows whatever exit code the
            // process has set so far.
            mail.Body = "Program: " + programName + "\nHighest priority level: " + highestPriority + "\nProgram exit code: " + Environment.ExitCode + "\n\nPriority explaination\nNone: Should be ignored if received.\nLow: Should be solved within the work day\nMedium: Should be solved immidately but within the work day\nHigh: Should be solved immidately, even in weekends and off hours";

            // Add attachments
            foreach (string attach in Attachments)
            {
                // Each Attachment belongs to mail and is released by mail.Dispose in the finally
                // block.
                mail.Attachments.Add(new Attachment(attach));
            }

            // Add messages
            foreach (PriorityMessage msg in msgs)
            {
                // Messages are numbered from 1 in the order they were added. Each PriorityMessage
                // is a separate object with reference equality, so IndexOf gives the numbers 1, 2,
                // 3 in turn.
                mail.Body += "\n\nError: " + (msgs.IndexOf(msg) + 1);
                mail.Body += "\nPriority: " + msg.priority;
                mail.Body += "\nComment:\n" + msg.msg;
            }
            mail.Body += "\n\n-Drift";

            // Recipients
            foreach (PriorityRecipient recipient in recipients)
            {
                // A recipient qualifies when its level is not above the highest message priority.
                // A recipient registered higher than every message is left out of To.
                if (highestPriority >= recipient.priority)
                {
                    mail.To.Add(new MailAddress(recipient.mail));
                }
            }

            // Nothing is sent when no recipient qualified. The attached files are released
            // either way.
            try
            {
                // A null smtpClient, which remains when the SmtpClient setter was never used, also
                // skips sending without an error.
                if (smtpClient != null && mail.To.Count > 0)
                {
                    // Send mail
                    smtpClient.Send(mail);
                }
            }
            finally
            {
                mail.Dispose();
            }
        }

        /// <summary>
        /// Recipients are kept in a plain list, so adding the same address twice lists it twice in
        /// To.
        /// </summary>
        public void AddRecipient(string mailaddr, Priority priority)
        {
            PriorityRecipient recipient = new PriorityRecipient();
            recipient.mail = mailaddr;
            recipient.priority = priority;
            recipients.Add(recipient);
        }

        public void AddMessage(string msg, Priority priority)
        {
            PriorityMessage message = new PriorityMessage();
            // Removing \r leaves only \n line breaks, which matches the breaks the body is built
            // with.
            message.msg = msg.Replace("\r", "");
            message.priority = priority;
            msgs.Add(message);
            // Store highest occuring priority instance
            if (priority > highestPriority) { highestPriority = priority; }
        }

        private class PriorityMessage
        {
            public string msg;
            public Priority priority;
        }
    }

    /// <summary>
    /// Public record of an address and a Priority, of the same shape as the entries AddRecipient
    /// builds. MailWarnerCreateRecipient also returns one.
    /// </summary>
    public class PriorityRecipient
    {
        public string mail;
        public Priority priority;
    }
}
