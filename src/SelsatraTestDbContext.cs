/*
 * Defines a context over the user, host, role and user-role tables. Its DigiUser rows are limited
 * to the current tenant and to the application code "PMA". It applies the same assembly-wide
 * entity configurations as AcsampleDbContext.
 */
using Database.Core.Main;
using Database.Data.DbTenant;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace Database.Data
{
    public class SelsatraTestDbContext : DbContext
    {
        private readonly ITenantGetter TenantGetter;

        public SelsatraTestDbContext(DbContextOptions<SelsatraTestDbContext> options, ITenantGetter TenantGetter) : base(options)
        {
            this.TenantGetter = TenantGetter;
        }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            base.OnModelCreating(builder);
            // Unlike the account context, this filter is added unconditionally; under EF Core's
            // default null semantics, a null sdid matches only rows whose SDID is null.
            builder.Entity<DigiUser>()
                    .HasQueryFilter(h => h.SDID == TenantGetter.sdid && h.DigiAppId == "PMA");
            //Loading FluentApi Configuration from this assembly 
            IEnumerable<Type> typesToRegister = Assembly.GetExecutingAssembly().GetTypes()
                    .Where(type => type.IsClass
                                && !type.IsAbstract
                                && !type.ContainsGenericParameters);

            // The scan covers this whole assembly, so configurations written for the account
            // entities also add those entities to this model.
            foreach (var configurationItem in typesToRegister)
            {
                foreach (var i in configurationItem.GetInterfaces())
                {
                    if (i.IsConstructedGenericType
                        && i.GetGenericTypeDefinition() == typeof(IEntityTypeConfiguration<>))
                    {
                        dynamic configurations = Activator.CreateInstance(configurationItem);
                        builder.ApplyConfiguration(configurations);
                    }
                }
            }

        }

        public DbSet<DigiUser> Digiusers { get; set; }
        public DbSet<DigiHost> Digihost { get; set; }
        public DbSet<DigiRole> Digirole { get; set; }
        public DbSet<DigiUserRole> Digiuserrole { get; set; }
    }
}
