/*
 * Carries one code row as plain auto-properties. #nullable disable lets its strings be null
 * without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class PLCodeMast
    {
        public string PLCodeMastId { get; set; }
        public string PLCodeName { get; set; }
        public string PLParentId { get; set; }
        public int type { get; set; }
        /// <summary>
        /// IntCode, StrCode and PLCode are three separate fields, and none is built from another.
        /// </summary>
        public int IntCode { get; set; }
        public string StrCode { get; set; }
        public string PLEntityId { get; set; }
        public string remark { get; set; }
        public string TNo { get; set; }
        public string UId { get; set; }
        public string UCId { get; set; }
        /// <summary>
        /// The field is spelled Slno here, not SlNo as in most of the other classes.
        /// </summary>
        public int Slno { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string BId { get; set; }
        public string PLCode { get; set; }
        public string UN { get; set; }
        public string AP { get; set; }
        public string UC { get; set; }
        public string AId { get; set; }
        public DateTime EDt { get; set; }
        public DateTime CDt { get; set; }
        public string mid { get; set; }
        public string LocId { get; set; }
        public string phid { get; set; }
        /// <summary>
        /// isAllow is a short rather than a bool, so any short value can be stored in it.
        /// </summary>
        public short isAllow { get; set; }
        public string ValueType { get; set; }
        public string NameK { get; set; }
        public string PLGrpCode { get; set; }
        /// <summary>
        /// DecValue is a non-nullable decimal, so on a new instance it is 0. The class does not tie
        /// it to ValueType.
        /// </summary>
        public decimal DecValue { get; set; }
        public string OID { get; set; }
        public string BindField { get; set; }
    }
}
