/*
 * Holds extra details for one party as plain get/set properties, with no logic or validation, and
 * keeps a reference back to a PartyMast. With nullable reference types disabled, every string
 * property starts as null without any compiler warning. Each non-nullable DateTime, such as EDt,
 * starts at DateTime.MinValue until it is set.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class PartyExtra
    {
        public string PartyExtraID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public int SlNo { get; set; }
        public string LocID { get; set; }
        public DateTime EDt { get; set; }
        public string phid { get; set; }
        public string TNo { get; set; }
        /// <summary>
        /// PartyMastId has the same name and type as PartyMast.PartyMastId, but nothing here keeps
        /// the two equal, so a caller that changes one must change the other.
        /// </summary>
        public string PartyMastId { get; set; }
        /// <summary>
        /// Fields like this one are shorts, not bools, so any value from -32768 to 32767 is
        /// accepted; nothing here limits them to 0 and 1.
        /// </summary>
        public short IsRcvForm15 { get; set; }
        public string RationCrdNo { get; set; }
        public string VoterIdNo { get; set; }
        public short TotFMembers { get; set; }
        public short TotDepdents { get; set; }
        public string TDSPartyClassID { get; set; }
        public string TaxSectionID { get; set; }
        public string ShgPromoterID { get; set; }
        public string IdNtMark1 { get; set; }
        public string IdNtMark2 { get; set; }
        public string ShgDistrictId { get; set; }
        public string ShgTalukId { get; set; }
        public string ShgCircleID { get; set; }
        public short IsMemGrp { get; set; }
        public string OrgMastId { get; set; }
        public string OrgBrMastId { get; set; }
        public string OrgAcNo { get; set; }
        public short Minor { get; set; }
        public string GnPartyMastId { get; set; }
        public short AddProofType { get; set; }
        public string PassportNo { get; set; }
        public string DLNo { get; set; }
        public string EduId { get; set; }
        public string BloodGroup { get; set; }
        public short IsSms { get; set; }
        public short IsEmail { get; set; }
        public short AgeOnOpDt { get; set; }
        public short DOBProofType { get; set; }
        public string AadharIdNo { get; set; }
        public short IsPausePost { get; set; }
        public short IsBorrower { get; set; }
        /// <summary>
        /// BorrowDt is the only nullable date in this class, so an unset value stays null instead
        /// of defaulting to DateTime.MinValue like EDt.
        /// </summary>
        public DateTime? BorrowDt { get; set; }
        public string PFNo { get; set; }
        public string OID { get; set; }
        public short RationCrdType { get; set; }
        public short IsHandiCap { get; set; }
        public string RupayCardNo { get; set; }
        public short IsIVR { get; set; }
        public string GstNo { get; set; }
        public string IFSCcode { get; set; }
        public string FMNO { get; set; }
        public short IsFMHead { get; set; }
        public string FMPartyID { get; set; }
        public string RDNo { get; set; }
        public string MaritalStatus { get; set; }
        public string EKYCNo { get; set; }
        public string collegeId { get; set; }
        public string courseID { get; set; }
        public string subjectID { get; set; }
        public string StudyYear { get; set; }
        public string MTongueId { get; set; }
        public string MName { get; set; }
        public string MOccupationId { get; set; }
        public string MMobileNo { get; set; }
        public string FOccupationId { get; set; }
        public string FMobileNo { get; set; }
        public string FarmerIdNo { get; set; }
        public string FAadharIdNo { get; set; }
        public string MAadharIdNo { get; set; }
        public string CasteCategoryID { get; set; }
        public short ResType { get; set; }
        /// <summary>
        /// PartyMast points back through its own PartyExtra property, but setting one side does not
        /// set the other, so both must be assigned to keep the pair consistent.
        /// </summary>
        public PartyMast PartyMast { get; set; }
    }
}
