/*
 * Holds one configuration entry whose value is spread over several typed slots: AnyValue and
 * CharValue as strings, NumValue as a nullable decimal and DtValue as a nullable date, next to a
 * ValueType string. Nothing here picks a slot from ValueType or checks that only one slot is
 * filled, so a reader must choose the slot itself.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class UserConfig
    {
        public string UserConfigId { get; set; }
        public string RuleSetId { get; set; }
        public string AppUserId { get; set; }
        public string ConfigMastId { get; set; }
        public int SlNo { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string BId { get; set; }
        public string UId { get; set; }
        public string UCId { get; set; }
        public string TranNo { get; set; }
        public string UN { get; set; }
        public string AP { get; set; }
        public string UC { get; set; }
        public string AId { get; set; }
        public DateTime EDt { get; set; }
        /// <summary>
        /// ErrorMessage and ResponseType are stored on the entity itself and start as null and 0
        /// until set.
        /// </summary>
        public string ErrorMessage { get; set; }
        public int ResponseType { get; set; }
        public DateTime CDt { get; set; }
        public string mid { get; set; }
        public string LocId { get; set; }
        public string TNO { get; set; }
        public string phid { get; set; }
        public string ParentID { get; set; }
        public int Type { get; set; }
        public string ValueType { get; set; }
        public string AnyValue { get; set; }
        /// <summary>
        /// NumValue and DtValue are nullable, so an unset number or date stays null rather than 0
        /// or DateTime.MinValue, unlike the non-nullable EDt and CDt.
        /// </summary>
        public decimal? NumValue { get; set; }
        public string CharValue { get; set; }
        public DateTime? DtValue { get; set; }
        public string AcMastID { get; set; }
        public string AcActID { get; set; }
        public string AcSuperID { get; set; }
        public string ConfigKindFieldName { get; set; }
        public string ConfigKindFieldValue { get; set; }
        public string CharSubValue { get; set; }
        public string ConfigLocID { get; set; }
        public string ConfigSecID { get; set; }
        public string RoleOrUser { get; set; }
        public string OID { get; set; }
        public DateTime? ConfigDt { get; set; }
        public string AnyText { get; set; }
        public string SoftwareID { get; set; }
        public string SDID { get; set; }
        public short RankType { get; set; }
        public short AcRankType { get; set; }
        public short RURankType { get; set; }
    }
}
