/*
 * Holds the settings for one SMSMast entry as plain properties: text in Message, AppMessage and
 * Subject, SQL text in SQLString and TRSqlString, several nullable dates, and shorts named for
 * SMS, email, HTML and IVR. Nothing here runs the SQL or schedules anything; the class only
 * carries values.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class SMSMast
    {
        public string SMSMastID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public int SlNo { get; set; }
        public string LocID { get; set; }
        public DateTime EDt { get; set; }
        public string phid { get; set; }
        public string mid { get; set; }
        public string OID { get; set; }
        public string UN { get; set; }
        public string UCID { get; set; }
        public string UC { get; set; }
        public string AID { get; set; }
        public string AP { get; set; }
        public DateTime CDt { get; set; }
        public string SecID { get; set; }
        public string TNo { get; set; }
        public string TriggerModeID { get; set; }
        /// <summary>
        /// SQLString and TRSqlString store SQL as text; nothing here quotes or checks it, so any
        /// string that is set is kept unchanged.
        /// </summary>
        public string SQLString { get; set; }
        public string Message { get; set; }
        public string EventName { get; set; }
        public DateTime? DtTime { get; set; }
        public short isSchedule { get; set; }
        public DateTime? StopTime { get; set; }
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// Hours and Mins are separate ints with no range check, so nothing here stops Mins from
        /// exceeding 59 or either field from being negative.
        /// </summary>
        public int Hours { get; set; }
        public int Mins { get; set; }
        public short WeekDays { get; set; }
        public string ScopeType { get; set; }
        public DateTime? LastExDt { get; set; }
        public DateTime? DueDt { get; set; }
        public int DueMins { get; set; }
        public DateTime? InnerLEDt { get; set; }
        public string InnerLTNo { get; set; }
        public string Signature { get; set; }
        public string TRSqlString { get; set; }
        public string Subject { get; set; }
        public short isSMS { get; set; }
        public short isEmail { get; set; }
        public short isHTML { get; set; }
        public int Type { get; set; }
        public string ParentID { get; set; }
        public string FreqCode { get; set; }
        public short isNotifySend { get; set; }
        public short IsBusinessObj { get; set; }
        public string ObjectName { get; set; }
        public string MethodName { get; set; }
        public short ParaCount { get; set; }
        /// <summary>
        /// Parameter through Parameter3 are four separate strings next to ParaCount; nothing here
        /// keeps ParaCount in step with how many of them are set.
        /// </summary>
        public string Parameter { get; set; }
        public string Parameter1 { get; set; }
        public string Parameter2 { get; set; }
        public string Parameter3 { get; set; }
        public short AlertMode { get; set; }
        public short IsIVR { get; set; }
        public short IsUnicode { get; set; }
        public string uid { get; set; }
        public string SdId { get; set; }
        public string AppMessage { get; set; }
    }
}
