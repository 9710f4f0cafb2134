/*
 * Maps the AcMast entity onto the AcMast table for Entity Framework Core, fixing the column types,
 * lengths, nullability, key, default and concurrency token that the database schema and generated
 * SQL use. Everything happens in one Configure pass over an entity type builder, and each property
 * call only adds facts to the model, so the order of the calls has no effect. No relationships or
 * indexes are declared here, so the many Id-style string columns are plain nullable or required
 * text as far as this mapping is concerned.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping
{
    /// <summary>
    /// EF Core picks up this class through the IEntityTypeConfiguration contract when the context
    /// builds its model, so changes here change the model for every context that applies it.
    /// </summary>
    public class AcMastMap : IEntityTypeConfiguration<AcMast>
    {
        /// <summary>
        /// Runs while the model is being built, not per query, so a change here only takes effect
        /// in new model builds and in migrations generated afterwards.
        /// </summary>
        public void Configure(EntityTypeBuilder<AcMast> builder)
        {
            // The table name is set explicitly, so renaming the entity class or its DbSet does not
            // move the data to another table.
            builder.ToTable("AcMast");
            // The string AcMastId is the whole primary key, and this mapping sets no value
            // generation for it, so each new row must carry its own unique 40-character-or-shorter
            // id before it is saved.
            builder.HasKey(k => k.AcMastId);
            // HasColumnType sets the SQL type while HasMaxLength records the same limit in the
            // model, so when a width changes both numbers need to change together or the model and
            // the schema will disagree.
            builder.Property(p => p.AcMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.TNO).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property(p => p.Account).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.Type).HasColumnType("int").IsRequired();
            builder.Property(p => p.BalSheet).HasColumnType("int").IsRequired();
            // Properties without IsRequired, like this one, map to nullable columns, so these
            // reference-style ids may be left empty, while those marked IsRequired become NOT NULL
            // and an insert with a null value fails at the database.
            builder.Property(p => p.AcSuperId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AcActId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AcParentId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.HasSubAc).HasColumnType("int").IsRequired();
            builder.Property(p => p.LinkSub).HasColumnType("int").IsRequired();
            builder.Property(p => p.Inveffect).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.Pfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired();
            builder.Property(p => p.Vcno).HasColumnType("int").IsRequired();
            builder.Property(p => p.Sfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired();
            builder.Property(p => p.PartyMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.name).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.Pname).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.DoorNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.Add1).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.Add2).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.Add3).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.Post).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.PinCode).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.VillageId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AreaId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.OccupationId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.DesignationId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            // Accountk is the only text column here stored as nvarchar, so it keeps Unicode
            // characters that the varchar columns cannot hold.
            builder.Property(p => p.Accountk).HasColumnType("nvarchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.UID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UCID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.isvatHead).HasColumnType("int").IsRequired();
            builder.Property(p => p.vatClassId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.BID).HasColumnType("varchar(40)").HasMaxLength(40);
            // The AcOpenDt and BirthDt dates are nullable datetime columns, while EDT below is
            // required and has no default, so the caller has to set it on every insert.
            builder.Property(p => p.AcOpenDt).HasColumnType("datetime");
            builder.Property(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.AID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.EDT).HasColumnType("datetime").IsRequired();
            builder.Property(p => p.BillToBill).HasColumnType("int").IsRequired();
            builder.Property(p => p.QuickAdd).HasColumnType("int").IsRequired();
            builder.Property(p => p.ShrinkType).HasColumnType("int").IsRequired();
            // numeric(18,3) keeps 15 digits before the decimal point and 3 after it, so the
            // largest storable PrintOrder is 999999999999999.999, and a value such as 2.0005 is
            // rounded to three decimal places by the database.
            builder.Property(p => p.PrintOrder).HasColumnType("numeric(18,3)").HasPrecision(18, 3).IsRequired();
            // The database fills CDT with the UTC time through getutcdate() when a row is
            // inserted, and ValueGeneratedOnAdd lets EF leave the column out of the INSERT when
            // the property still holds its CLR default and read the stored value back.
            // smalldatetime keeps only whole minutes and covers 1900 to 2079, so any value set by
            // the caller is cut to that precision.
            builder.Property(p => p.CDT).HasColumnType("smalldatetime").HasDefaultValueSql("(getutcdate())").IsRequired()
                .ValueGeneratedOnAdd();
            builder.Property(p => p.SecId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.TinNo).HasColumnType("varchar(30)").HasMaxLength(30);
            builder.Property(p => p.CstNo).HasColumnType("varchar(30)").HasMaxLength(30);
            builder.Property(p => p.EccNo).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.Contactperson).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.TaxNo).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.faxNo).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.Email).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.PartyRefType).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.Prelation).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property(p => p.CasteId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.MobileNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.ResPhoneCode).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired();
            builder.Property(p => p.ResPhoneNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.OfficePhoneCode).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired();
            builder.Property(p => p.OfficePhoneNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.BirthDt).HasColumnType("datetime");
            builder.Property(p => p.CategoryId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.salute).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property(p => p.NoEntryType).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.RefAcmastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.RefAcSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.isFromCenter).HasColumnType("int").IsRequired();
            builder.Property(p => p.NoLocid).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.sex).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property(p => p.Grade).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property(p => p.KindId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            // AddToParty is the one smallint column left nullable, unlike the other smallint flags
            // here, so code reading it has to handle a null value.
            builder.Property(p => p.AddToParty).HasColumnType("smallint");
            builder.Property(p => p.IsClosed).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.DrCr).HasColumnType("int").IsRequired();
            builder.Property(p => p.Pzero).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property(p => p.BillMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.PinMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.PanNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property(p => p.NomastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.MobileCode).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property(p => p.ExtCode).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.OID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.SplitFlag).HasColumnType("int").IsRequired();
            builder.Property(p => p.SDID).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            // RowVer is a concurrency token that the database updates on each write. EF adds the
            // loaded value to the WHERE clause of updates and deletes, and if another writer
            // changed the row first, no rows match and SaveChanges throws
            // DbUpdateConcurrencyException instead of overwriting that change.
            builder.Property(p => p.RowVer).IsRowVersion();
        }
    }
}
