/*
 * Maps the BillMast entity to the BillMast table for EF Core when this configuration is applied to
 * a model builder. It sets the string key and, for each scalar property, the SQL Server column
 * type, length, precision and nullability. It also marks the dates the store generates on insert
 * and the row-version concurrency token. Finally it links BillMast to many voucher rows and to
 * four one-to-one dependents. BillPayModeMap declares one of those one-to-one links again from the
 * other side, so both maps must use the same navigation pair.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping
{
    public class BillMastMap : IEntityTypeConfiguration<BillMast>
    {
        public void Configure(EntityTypeBuilder<BillMast> builder)
        {
            // The key is a string with no value generation configured, so each BillMast needs its
            // BillMastId assigned before it is added.
            builder.ToTable("BillMast").HasKey(k => k.BillMastId);

              // HasColumnType sets the type in the generated DDL, and HasMaxLength records the
              // same limit in model metadata, so the two numbers are kept equal throughout this
              // map.
              builder.Property(p=>p.BillMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property(p => p.TNO).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
           
                        // ValueGeneratedOnAdd makes EF Core send Dt on insert only when it differs
                        // from the CLR default. A default value is left out of the INSERT, and
                        // smalldatetime keeps only whole minutes.
                        builder.Property(p => p.Dt).HasColumnType("smalldatetime").ValueGeneratedOnAdd();
            builder.Property(p => p.Tm).HasColumnType("datetime");

            builder.Property(p => p.BillNo).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.Pfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired();
            builder.Property(p => p.Vcno).HasColumnType("int").IsRequired();

              builder.Property(p => p.Sfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired();
              builder.Property(p => p.RefNo).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();

             builder.Property(p => p.NoMastId).HasColumnType("varchar(40)").HasMaxLength(40);

            builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.SecId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.AcmastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.VcTypeId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.VcTypeSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.VoTrTypeId).HasColumnType("varchar(40)").HasMaxLength(40);
            // numeric(18,2) leaves 16 digits before the decimal point and 2 after, so totals up to
            // 9999999999999999.99 fit.
            builder.Property(p => p.TotDr).HasColumnType("numeric(18,2)").HasPrecision(18, 2).IsRequired();
            builder.Property(p => p.TotCr).HasColumnType("numeric(18,2)").HasPrecision(18, 2).IsRequired();

            builder.Property(p => p.AcSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AcHeadId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.DescAcMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.DescAcSubId).HasColumnType("varchar(40)").HasMaxLength(40);              

            builder.Property(p => p.Hide).HasColumnType("int").IsRequired();
           
             builder.Property(p => p.FactTableId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UCID).HasColumnType("varchar(40)").HasMaxLength(40);
       
              builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired();

            builder.Property(p => p.BID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.AID).HasColumnType("varchar(40)").HasMaxLength(40);
             builder.Property(p => p.EDT).HasColumnType("datetime").IsRequired();

             builder.Property(p => p.ShrinkType).HasColumnType("int").IsRequired();

            // Unlike Dt and DayBookDt, CDT also has a SQL default. An entity added with CDT still
            // at its CLR default gets the server's UTC time, rounded to the minute by
            // smalldatetime.
            builder.Property(p => p.CDT).HasColumnType("smalldatetime").ValueGeneratedOnAdd().HasDefaultValueSql("(getutcdate())")
                .IsRequired();

            builder.Property(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.NoEntryType).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.MandiMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.VoFormType).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.IsTranSkip).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.Shift).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.CID).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.OID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.DayBookDt).HasColumnType("smalldatetime").ValueGeneratedOnAdd();
            builder.Property(p => p.UCDT).HasColumnType("datetime");
            builder.Property(p => p.SdId).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();

            // As a row-version token, RowVer's original value goes into the WHERE clause of every
            // UPDATE and DELETE. If the row changed in the meantime, no row matches and
            // SaveChanges throws DbUpdateConcurrencyException.
            builder.Property(p => p.RowVer).IsRowVersion();

            // One BillMast has many voucher rows, and the foreign key on the voucher side is left
            // to convention because none is named here.
            builder.HasMany(a => a.voucher).WithOne(a => a.BillMast);

            // No HasForeignKey is given for these one-to-one links, so EF Core conventions decide
            // which side is dependent and which property holds the foreign key.
            builder.HasOne(a => a.BillPayMode).WithOne(a => a.BillMast);
            builder.HasOne(a => a.ItRef_F).WithOne(a => a.BillMast);
            builder.HasOne(a => a.NarrationX).WithOne(a => a.BillMast);
            builder.HasOne(a => a.BillAdd).WithOne(a => a.BillMast);
        
        }
    }
}
