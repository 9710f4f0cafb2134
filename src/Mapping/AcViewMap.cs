/*
 * Describes to Entity Framework Core how the AcView entity maps onto a keyless table or view named
 * "AcView", fixing each column's SQL Server type, length, precision and nullability. EF Core runs
 * Configure once while it builds the model, when this configuration is applied to the
 * ModelBuilder. Because the entity has no key, EF Core can read and query its rows but cannot
 * track them for insert, update or delete.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace Database.Data.Mapping
{
	/// <summary>
	/// Holds no state; all of its work happens in Configure, through the builder it is given.
	/// </summary>
	public class AcViewMap
		: IEntityTypeConfiguration<AcView>
	{
		/// <summary>
		/// Each call below returns a property builder that is chained to set the store type and
		/// constraints; properties not named here keep EF Core's conventions.
		/// </summary>
		public void Configure(EntityTypeBuilder<AcView> builder)
		{
			// HasNoKey is needed because the table or view has no primary key EF Core could use;
			// without it, model validation would demand a key for AcView.
			builder.ToTable("AcView").HasNoKey();
  // The explicit column type decides the store type, and HasMaxLength records the same length of
  // 40 in the model so the two agree. IsRequired makes the column NOT NULL.
  builder.Property(p => p.AcMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
  builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
  builder.Property(p => p.Account).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
  builder.Property(p => p.Type).HasColumnType("int").IsRequired();
  // With no IsRequired call, nullability follows the property's CLR type, so a nullable reference
  // or value type maps to a NULL-allowed column.
  builder.Property(p => p.AcSuperId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.BalSheet).HasColumnType("int").IsRequired();
  builder.Property(p => p.AcActId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.LinkSub).HasColumnType("int").IsRequired();
  builder.Property(p => p.HasSubAc).HasColumnType("int").IsRequired();
  builder.Property(p => p.AcParentId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.Pfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired();
  builder.Property(p => p.Vcno).HasColumnType("int").IsRequired();
  builder.Property(p => p.Sfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired();
  builder.Property(p => p.PartyMastId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.Name).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
  builder.Property(p => p.Prelation).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
  builder.Property(p => p.Pname).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
  builder.Property(p => p.DoorNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
  builder.Property(p => p.Add1).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
  builder.Property(p => p.Add2).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
  builder.Property(p => p.Add3).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
  builder.Property(p => p.Post).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
  builder.Property(p => p.PinCode).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
  builder.Property(p => p.VillageId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.OccupationId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.AreaId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.DesignationId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
  builder.Property(p => p.UID).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.UCID).HasColumnType("varchar(40)").HasMaxLength(40);
  // smallint maps to a 16-bit integer, so values must lie between -32768 and 32767; R, T and the
  // other smallint flags below share this range.
  builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.BID).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.isvatHead).HasColumnType("int").IsRequired();
  builder.Property(p => p.vatClassId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.NoEntryType).HasColumnType("smallint").IsRequired();
  // Unlike EDT further down, AcOpenDt has no IsRequired, so it may be NULL whenever its property
  // type allows null.
  builder.Property(p => p.AcOpenDt).HasColumnType("datetime");
  builder.Property(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
  builder.Property(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
  builder.Property(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
  builder.Property(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
  builder.Property(p => p.AID).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.EDT).HasColumnType("datetime").IsRequired();
  // numeric(18,3) keeps 18 digits in total, 3 of them after the point, leaving 15 before it. For
  // example, 12.3456 is stored as 12.346 by SQL Server, and 1,000,000,000,000,000 (sixteen integer
  // digits) does not fit.
  builder.Property(p => p.PrintOrder).HasColumnType("numeric(18,3)").HasPrecision(18, 3).IsRequired();
  builder.Property(p => p.ShrinkType).HasColumnType("int").IsRequired();
  builder.Property(p => p.BillToBill).HasColumnType("int").IsRequired();
  builder.Property(p => p.QuickAdd).HasColumnType("int").IsRequired();
  builder.Property(p => p.TNO).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
  builder.Property(p => p.Inveffect).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.PartyRefType).HasColumnType("smallint").IsRequired();
  // This int has no IsRequired, unlike the int columns around it, so its nullability rests on the
  // property type alone.
  builder.Property(p => p.AcparentType).HasColumnType("int");
  builder.Property(p => p.CstNo).HasColumnType("varchar(30)").HasMaxLength(30);
  builder.Property(p => p.Contactperson).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
  builder.Property(p => p.TaxNo).HasColumnType("varchar(50)").HasMaxLength(50);
  builder.Property(p => p.faxNo).HasColumnType("varchar(50)").HasMaxLength(50);
  builder.Property(p => p.Email).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
  builder.Property(p => p.CasteId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.MobileNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
  builder.Property(p => p.ResPhoneCode).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired();
  builder.Property(p => p.ResPhoneNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
  builder.Property(p => p.RefAcmastId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.RefAcSubId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.salute).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
  builder.Property(p => p.CategoryId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.BirthDt).HasColumnType("datetime");
  builder.Property(p => p.OfficePhoneNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
  builder.Property(p => p.OfficePhoneCode).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired();
  builder.Property(p => p.sex).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
  builder.Property(p => p.AcparentName).HasColumnType("varchar(50)").HasMaxLength(50);
  builder.Property(p => p.AcParentPrintOrder).HasColumnType("numeric(18,3)").HasPrecision(18, 3);
  // CDT is filled by the database on insert with getutcdate(), so it holds UTC time, not local
  // time. smalldatetime keeps only minutes: a value of 10:15:40 is rounded to 10:16.
  // ValueGeneratedOnAdd tells EF Core to take the value from the store rather than send one.
  builder.Property(p => p.CDT).HasColumnType("smalldatetime").ValueGeneratedOnAdd().HasDefaultValueSql("(getutcdate())").IsRequired();
  builder.Property(p => p.SecId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.TinNo).HasColumnType("varchar(30)").HasMaxLength(30);
  builder.Property(p => p.DrCr).HasColumnType("int").IsRequired();
  // This is the only nvarchar column in the mapping, so it can hold Unicode text. The varchar
  // columns use the database's code page, and characters outside that code page may be lost.
  builder.Property(p => p.AcparentNameK).HasColumnType("nvarchar(50)").HasMaxLength(50);
  builder.Property(p => p.Grade).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
  builder.Property(p => p.ApplyTDS).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.IntToPr).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.IntwlPrd).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.IntwlPrdtype).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.TDSAcmastId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.LinkSubState).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.TDSNatureId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.IsLnUsedMast).HasColumnType("smallint").IsRequired();
  // Short codes like this one are NOT NULL varchar(10), so a required value longer than ten
  // characters fails when SQL Server stores it.
  builder.Property(p => p.LnUsdClassCode).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
  builder.Property(p => p.IsUsdDispTrk).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.IsUsdDispTlTrk).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.IsUsdRepayTrk).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.IsUsdRepayTlTrk).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.IntTrPrdType).HasColumnType("smallint").IsRequired();
  // varchar(5) bounds this code to five characters; LnSecuCode below uses the same width.
  builder.Property(p => p.NpaLnCode).HasColumnType("varchar(5)").HasMaxLength(5).IsRequired();
  builder.Property(p => p.PaySalDmdMastID).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.VatHeadId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.DpIntCalcType).HasColumnType("smallint").IsRequired();
  builder.Property(p => p.LnSecuCode).HasColumnType("varchar(5)").HasMaxLength(5).IsRequired();
  builder.Property(p => p.ExtCode).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
  builder.Property(p => p.ItVatGrpId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.LnSCalcTmpId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.TaxActId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.LnPurpId).HasColumnType("varchar(40)").HasMaxLength(40);
  builder.Property(p => p.SecurityType).HasColumnType("smallint").IsRequired();
  // SDID is required and capped at ten characters; nothing else in the mapping constrains its
  // content.
  builder.Property(p => p.SDID).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
  // L3, L2 and L1 are optional varchar(50) columns, mapped in this order; the order here has no
  // effect on the schema, which EF Core builds from property metadata.
  builder.Property(p => p.L3).HasColumnType("varchar(50)").HasMaxLength(50);
  builder.Property(p => p.L2).HasColumnType("varchar(50)").HasMaxLength(50);
  builder.Property(p => p.L1).HasColumnType("varchar(50)").HasMaxLength(50);
		}
	}
}
