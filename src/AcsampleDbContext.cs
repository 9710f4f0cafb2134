/*
 * Defines the tenant-scoped EF Core context for the account, party, order, item and bill tables.
 * Construction passes the tenant getter and connection cache to TenantDbContextBase. Model
 * building then adds row filters that limit several entities to the current tenant's sdid or the
 * shared ATenant code. It also applies every IEntityTypeConfiguration class found in this
 * assembly. The filters read TenantGetter through the context instance, so each query uses the
 * sdid of the context that runs it.
 */
using Database.Core.Domain;
using Database.Data.CloudConnection;
using Database.Data.DbTenant;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;




namespace Database.Data
{
    public class AcsampleDbContext:TenantDbContextBase
    {
        private readonly IConfiguration _configuration;
        private readonly ITenantGetter? TenantGetter;

        /// <summary>
        /// Rows tagged with this fixed code pass every filter below, together with the current
        /// tenant's own rows; for example, a context whose sdid is "X" sees rows with SDID "X" or
        /// "A".
        /// </summary>
        public string ATenant
        {
            get { return "A"; } 
        }

        public AcsampleDbContext(ITenantGetter TenantGetter, IConnectionCache connectionCache):base(TenantGetter, connectionCache)
        {
            this.TenantGetter = TenantGetter;
        }



        protected override void OnModelCreating(ModelBuilder builder)
        {
            base.OnModelCreating(builder);
            // The check runs when the model is built, not on each query, so a model built while no
            // sdid is present carries none of these filters.
            if (TenantGetter != null && TenantGetter.sdid != null)
            {
                // On these five entities T == 0 is required as well as the tenant match;
                // MemberShipView and BillMast below filter on tenant only.
                builder.Entity<AcMast>()
                    .HasQueryFilter(h => (h.SDID == TenantGetter.sdid || h.SDID == ATenant) && h.T == 0);

                builder.Entity<PartyMast>()
                    .HasQueryFilter(h => (h.SDID == TenantGetter.sdid || h.SDID == ATenant) && h.T == 0);

                // OrderMast, BillMast and MemShipAcNoSetting spell the tenant column differently
                // (SdId, sdid), so each lambda names its own property.
                builder.Entity<OrderMast>()
                    .HasQueryFilter(h => (h.SdId == TenantGetter.sdid || h.SdId == ATenant) && h.T == 0);

                builder.Entity<MemShipAcNoSetting>()
                    .HasQueryFilter(h => (h.sdid == TenantGetter.sdid || h.sdid == ATenant) && h.T == 0);

                builder.Entity<ItMast>()
                   .HasQueryFilter(h => (h.SDID == TenantGetter.sdid || h.SDID == ATenant) && h.T == 0);

                builder.Entity<MemberShipView>()
                   .HasQueryFilter(h => (h.SDID == TenantGetter.sdid || h.SDID == ATenant));

                builder.Entity<BillMast>()
                    .HasQueryFilter(h => (h.SdId == TenantGetter.sdid || h.SdId == ATenant));

               
            }

            //Loading FluentApi Configuration from this assembly 
            IEnumerable<Type> typesToRegister = Assembly.GetExecutingAssembly().GetTypes()
                    .Where(type => type.IsClass
                                && !type.IsAbstract
                                && !type.ContainsGenericParameters);

            // Each class implementing IEntityTypeConfiguration<T> is created through its
            // parameterless constructor; Activator.CreateInstance throws if there is no public
            // one, and model building fails.
            foreach (Type? configurationItem in typesToRegister)
            {
                foreach (var i in configurationItem.GetInterfaces())
                {
                    if (i.IsConstructedGenericType
                        && i.GetGenericTypeDefinition() == typeof(IEntityTypeConfiguration<>))
                    {
                        dynamic? configurations = Activator.CreateInstance(configurationItem);
                        // dynamic defers overload resolution to run time, so the generic
                        // ApplyConfiguration<T> binds to the concrete entity type. Configurations
                        // run after the filters above, and any entity they configure joins this
                        // model even without a DbSet.
                        builder.ApplyConfiguration(configurations);
                    }
                }
            }

        }

        /// <summary>
        /// Sets whose entity has a filter above return only the current tenant's and shared rows;
        /// the others are unfiltered here unless an applied configuration adds a filter.
        /// </summary>
        public DbSet<AcMast> AcMast { get; set; }
        public DbSet<BillMast> BillMast { get; set; }
        public DbSet<CourseMast> CourseMast { get; set; }
        public DbSet<PartyMast> partyMast { get; set; }
        public DbSet<PartyExtra> partyExtra { get; set; }
        public DbSet<voucher> voucher { get; set; }
        public DbSet<FeeMast> FeeMast { get; set; }
        public DbSet<PhotoMast> PhotoMast { get; set; }
        public DbSet<AcPromote> AcPromote { get; set; }
        public DbSet<PLCodeMast> PLCodeMast { get; set; }
        public DbSet<AcNoSec> AcNoSec { get; set; }
        public DbSet<LocSec> LocSec { get; set; }
        public DbSet<AcView> AcView { get; set; }
        public DbSet<NoMastMask> NoMastMask { get; set; }
        public DbSet<NoMast> NoMast { get; set; }
        public DbSet<NoMask> NoMask { get; set; }
        public DbSet<NarrationX> Narration { get; set; }
        public DbSet<ConfigSub> ConfigSub { get; set; }
        public DbSet<AllMast> AllMast { get; set; }
        public DbSet<Village> Village { get; set; }
        public DbSet<ItMast> ITMast { get; set; }
        public DbSet<ItRef_F> ItRef_F { get; set; }
        public DbSet<BillPayMode> BillPayMode { get; set; }
        public DbSet<Country> Country { get; set; }
        public DbSet<State> State { get; set; }
        public DbSet<Taluk> Taluk { get; set; }
        public DbSet<District> District { get; set; }
        public DbSet<PinMast> PinMast { get; set; }
        public DbSet<placemast> PlaceMast { get; set; }
        public DbSet<TradeItConfig> TradeItConfig { get; set; }
        public DbSet<OrderMast> OrderMast { get; set; }
        public DbSet<ElementAc> ElementAc { get; set; }
        public DbSet<address> Address{ get; set; }
        public DbSet<MemberShipView> MemberShipView { get; set; }
        public DbSet<PartyAll> PartyAll { get; set; }
        public DbSet<MemShipAcNoSetting> MemShipAcNoSetting { get; set; }
        public DbSet<SMSMast> SMSMast { get; set; }
        public DbSet<SMSLoc> SMSLoc { get; set; }
        public DbSet<UserConfigSub> UserConfigSub { get; set; }
        public DbSet<UserConfig> UserConfig { get; set; }
        public DbSet<BillAdd> BillAdd { get; set; }
    }
}
