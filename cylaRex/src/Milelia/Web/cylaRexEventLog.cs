/*
 * Wraps the Windows event log for one named source. The constructor registers the source under the
 * Application log if it is missing and binds an EventLog to it. WriteLog appends entries under
 * that source, and ReadLog returns the Application entries from that source as a DataTable. Both
 * methods rely on the eventlog field, so the constructor must succeed first.
 */
using System;
using System.Diagnostics;   //定义和事件交叉写操作
using System.Data;

namespace Milelia.Web
{
    /// <summary>
    /// EventLog 的摘要说明。
    /// </summary>
    public class cylaRexEventLog
    {
        /// <summary>
        /// Set once in the constructor, and left null only if construction threw.
        /// </summary>
        protected EventLog eventlog;
        /// <summary>
        /// Overwritten by the constructor argument on every instance, and later used by ReadLog to
        /// filter entries.
        /// </summary>
        protected string EVENT_LOG_SOURCE = "WebApplication";   //日志的类型
        public cylaRexEventLog(string Source)
        {
            try
            {
                EVENT_LOG_SOURCE = Source;
                // A newly registered source is tied to the Application log, while an existing
                // source is reused as it is.
                if (!System.Diagnostics.EventLog.SourceExists(EVENT_LOG_SOURCE))
                {
                    System.Diagnostics.EventLog.CreateEventSource(EVENT_LOG_SOURCE, "Application");
                }
                if (eventlog == null)
                {
                    eventlog = new EventLog("Application");
                    eventlog.Source = EVENT_LOG_SOURCE;

                }
            }
            catch (Exception ex)
            {
                // Only the message is kept, so the original exception type and stack trace are
                // lost.
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// 写日志文件到Log文件
        /// </summary>
        /// <param name="type">日志类型</param>
        /// <param name="Message">信息</param>
        public void WriteLog(EventLogEntryType type, string Message)
        {
            try
            {
                eventlog.WriteEntry(Message, type);
            }
            catch
            {
                throw new Exception("写入日志出误,请在合适的地方修改源代码");
            }
        }
        /// <summary>
        /// 读出日志
        /// </summary>
        public DataTable ReadLog()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("EntryType", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("TimeGenerated", System.Type.GetType("System.DateTime")));
            dt.Columns.Add(new DataColumn("Message", System.Type.GetType("System.String")));
            try
            {
                // Entries covers the whole Application log and not just this source, so every
                // entry is scanned.
                foreach (EventLogEntry entry in eventlog.Entries)
                {
                    if (entry.Source == EVENT_LOG_SOURCE)
                    {
                        // Values are given in the column order declared above.
                        dt.Rows.Add(new Object[] { entry.EntryType.ToString(), entry.TimeGenerated, entry.Message.ToString() });
                    }
                }
            }
            catch
            {
                throw new Exception("读取日志出错....");
            }
            return dt;
        }
    }
}
