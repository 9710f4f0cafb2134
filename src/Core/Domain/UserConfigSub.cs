/*
 * Holds one entry with string keys ConfigMastId, ConfigSubId and UserConfigId and the same value
 * slots as UserConfig: AnyValue, CharValue, a nullable NumValue and a nullable DtValue, next to a
 * ValueType string.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class UserConfigSub
    {
        public string UserConfigSubID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public int SlNo { get; set; }
        public string LocID { get; set; }
        public DateTime EDt { get; set; }
        public string phid { get; set; }
        public string TNo { get; set; }
        public string ConfigMastId { get; set; }
        public string ConfigCode { get; set; }
        public string ConfigName { get; set; }
        public string ValueType { get; set; }
        public string AnyValue { get; set; }
        public decimal? NumValue { get; set; }
        public string CharValue { get; set; }
        public DateTime? DtValue { get; set; }
        public string Remark { get; set; }
        public short IsPwdChar { get; set; }
        /// <summary>
        /// PrintOrder is a decimal, so values between whole numbers, such as 1.5, are allowed.
        /// </summary>
        public decimal PrintOrder { get; set; }
        public short IsQueryString { get; set; }
        public string QueryString { get; set; }
        public string UserConfigId { get; set; }
        public string SDID { get; set; }
        public string ConfigSubId { get; set; }
        public short RankType { get; set; }
    }
}
