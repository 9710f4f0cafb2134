/*
 * Carries one item row as plain auto-properties: names, units, several groups of linked ids, pipe
 * measures, rates and codes. No property computes or checks another, so any consistency among them
 * is the job of whoever fills them. #nullable disable lets its strings be null without compiler
 * warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class ItMast
    {
        public string ITMastId { get; set; }
        public string ItName { get; set; }
        public string ItAliasName { get; set; }
        public string ItParentId { get; set; }
        public int Type { get; set; }
        public string CitCode { get; set; }
        public string BasicUnitId { get; set; }
        /// <summary>
        /// HasMultiUnit and hasItSub are ints, while HasMultiTUnit further down is a short. Code
        /// that copies one into the other has to convert the type.
        /// </summary>
        public int HasMultiUnit { get; set; }
        public int hasItSub { get; set; }
        public string UnitId { get; set; }
        public decimal ConvQty { get; set; }
        public string MakeMastId { get; set; }
        /// <summary>
        /// Each Acmastid property has an Acsubid partner under the same prefix: s, p, tp, ts, sRtn
        /// and pRtn, six pairs in all. Setting one does not set its partner.
        /// </summary>
        public string sAcmastid { get; set; }
        public string sAcsubid { get; set; }
        public string pAcmastid { get; set; }
        public string pAcsubid { get; set; }
        public string tpAcmastid { get; set; }
        public string tpAcsubid { get; set; }
        public string tsAcmastid { get; set; }
        public string tsAcsubid { get; set; }
        public string sRtnAcmastId { get; set; }
        public string sRtnAcsubid { get; set; }
        public string pRtnAcmastid { get; set; }
        public string pRtnAcsubid { get; set; }
        public string pipeProductId { get; set; }
        public string pipegaugeid { get; set; }
        public string pipesizeid { get; set; }
        public string pipeDimId { get; set; }
        /// <summary>
        /// The pipe measures are independent decimals. pipetonpermtr and pipekgpermtr are not
        /// worked out from pipeton, PipeKg or pipemtr.
        /// </summary>
        public decimal pipemtr { get; set; }
        public decimal pipeton { get; set; }
        public decimal PipeKg { get; set; }
        public decimal pipetonpermtr { get; set; }
        public decimal pipekgpermtr { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string BID { get; set; }
        public int SlNo { get; set; }
        public string TNO { get; set; }
        public string UCID { get; set; }
        public string UID { get; set; }
        public string UN { get; set; }
        public string AP { get; set; }
        public string UC { get; set; }
        public string AID { get; set; }
        public DateTime EDT { get; set; }
        public DateTime CDT { get; set; }
        public string mid { get; set; }
        public string Locid { get; set; }
        public string ItVatGrpId { get; set; }
        public string phid { get; set; }
        public string rackid { get; set; }
        public short IsBatch { get; set; }
        public string subName { get; set; }
        public string TUnitId { get; set; }
        public string BasicTUnitId { get; set; }
        public short HasMultiTUnit { get; set; }
        public string ItNameK { get; set; }
        /// <summary>
        /// SaleRate and PurchRate are non-nullable decimals, so on a new instance they are 0.
        /// </summary>
        public decimal SaleRate { get; set; }
        public decimal PurchRate { get; set; }
        public string ExtCode { get; set; }
        public string PricelistId { get; set; }
        public string Pname { get; set; }
        public decimal PrintOrder { get; set; }
        public string BarCode { get; set; }
        public string OID { get; set; }
        public string TaxActId { get; set; }
        public string StockUnitID { get; set; }
        public short IsControledItem { get; set; }
        public string SDID { get; set; }
        public decimal SQPMth { get; set; }
        public short isCons { get; set; }
    }
}
