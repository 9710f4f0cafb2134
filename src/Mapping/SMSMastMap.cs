/*
 * Maps the SMSMast entity onto the SMSMast table for EF Core by fixing a column type, maximum
 * length and nullability for each configured property. When this configuration is applied while
 * the model is built, EF Core calls Configure once with the entity's builder. The chained calls
 * only record metadata; nothing touches the database until the model is used by a context or a
 * migration.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping
{
    public class SMSMastMap : IEntityTypeConfiguration<SMSMast>
    {
        /// <summary>
        /// The Property calls below all extend the same builder and are independent of one another,
        /// so their order does not matter; setting the same property twice leaves the later setting
        /// in effect.
        /// </summary>
        public void Configure(EntityTypeBuilder<SMSMast> builder)
        {
            
            // SMSMastID is the single primary key, so EF Core tracks, updates and deletes rows by
            // it; attaching two instances with the same ID to one context raises a tracking
            // conflict.
            builder.ToTable("SMSMast").HasKey(k => k.SMSMastID);
            builder.Property(p => p.SMSMastID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property(p => p.LocID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            // On SQL Server, datetime accepts only years 1753 to 9999 and rounds times to about
            // 1/300 of a second, so DateTime.MinValue cannot be saved and stored times may differ
            // slightly from the ones sent.
            builder.Property(p => p.EDt).HasColumnType("datetime").IsRequired();
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            // Without IsRequired this column is nullable if the property's type allows null; the
            // same holds for UCID, AID, SecID, TriggerModeID, ParentID and uid, and for the
            // datetime columns DtTime, StopTime, StartTime, LastExDt, DueDt and InnerLEDt.
            builder.Property(p => p.OID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.UCID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.AID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.CDt).HasColumnType("datetime").IsRequired();
            builder.Property(p => p.SecID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.TNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property(p => p.TriggerModeID).HasColumnType("varchar(40)").HasMaxLength(40);
            // HasMaxLength matches the column size, so EF sizes string parameters to 3000; EF does
            // not check the length when saving, so a longer value is rejected by the database
            // rather than caught by EF.
            builder.Property(p => p.SQLString).HasColumnType("varchar(3000)").HasMaxLength(3000).IsRequired();
            // nvarchar keeps Unicode text, while the varchar columns hold only characters of the
            // column's code page, so other characters sent to them may be replaced; AppMessage is
            // the only other nvarchar column here.
            builder.Property(p => p.Message).HasColumnType("nvarchar(500)").HasMaxLength(500).IsRequired();
            builder.Property(p => p.EventName).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.DtTime).HasColumnType("datetime");
            // The is-prefixed columns use smallint rather than bit, so the database accepts any
            // value from -32768 to 32767 in them, not just 0 and 1.
            builder.Property(p => p.isSchedule).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.StopTime).HasColumnType("datetime");
            builder.Property(p => p.StartTime).HasColumnType("datetime");
            builder.Property(p => p.Hours).HasColumnType("int").IsRequired();
            builder.Property(p => p.Mins).HasColumnType("int").IsRequired();
            builder.Property(p => p.WeekDays).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.ScopeType).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property(p => p.LastExDt).HasColumnType("datetime");
            builder.Property(p => p.DueDt).HasColumnType("datetime");
            builder.Property(p => p.DueMins).HasColumnType("int").IsRequired();
            builder.Property(p => p.InnerLEDt).HasColumnType("datetime");
            builder.Property(p => p.InnerLTNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property(p => p.Signature).HasColumnType("varchar(25)").HasMaxLength(25).IsRequired();
            builder.Property(p => p.TRSqlString).HasColumnType("varchar(150)").HasMaxLength(150).IsRequired();
            builder.Property(p => p.Subject).HasColumnType("varchar(60)").HasMaxLength(60).IsRequired();
            builder.Property(p => p.isSMS).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.isEmail).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.isHTML).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.Type).HasColumnType("int").IsRequired();
            builder.Property(p => p.ParentID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.FreqCode).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property(p => p.isNotifySend).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.IsBusinessObj).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.ObjectName).HasColumnType("varchar(80)").HasMaxLength(80).IsRequired();
            builder.Property(p => p.MethodName).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.ParaCount).HasColumnType("smallint").IsRequired();
            // Parameter allows 175 characters, while Parameter1 to Parameter3 each allow 100.
            builder.Property(p => p.Parameter).HasColumnType("varchar(175)").HasMaxLength(175).IsRequired();
            builder.Property(p => p.Parameter1).HasColumnType("varchar(100)").HasMaxLength(100).IsRequired();
            builder.Property(p => p.Parameter2).HasColumnType("varchar(100)").HasMaxLength(100).IsRequired();
            builder.Property(p => p.Parameter3).HasColumnType("varchar(100)").HasMaxLength(100).IsRequired();
            builder.Property(p => p.AlertMode).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.IsIVR).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.IsUnicode).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.uid).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.SdId).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property(p => p.AppMessage).HasColumnType("nvarchar(500)").HasMaxLength(500).IsRequired();
        }
    }
}
