using Database.Core.Domain;
using Database.Core.Main;
using Database.Data.DbTenant;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace Database.Data
{
    public class ApplicationIdentityDbContext : IdentityDbContext<ApplicationUser, ApplicationRole, string>
    {
        private readonly ITenantGetter TenantGetter;

        public ApplicationIdentityDbContext(DbContextOptions<ApplicationIdentityDbContext> options, ITenantGetter tenantGetter) : base(options)
        {
            TenantGetter = tenantGetter;
        }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            base.OnModelCreating(builder);
            // Maps the user-role many-to-many through the Identity join entity, so Roles and Users
            // navigate through the same user-role rows.
            builder.Entity<ApplicationUser>()
            .HasMany(u => u.Roles)
            .WithMany(r => r.Users).UsingEntity<IdentityUserRole<string>>();

            // AspNetUsers shares the AspNetUsers table with ApplicationUser, linked by its key.
            builder.Entity<AspNetUsers>().HasOne<ApplicationUser>().WithOne().HasForeignKey<AspNetUsers>(u => u.Id);

            // DigiUser rows are limited to the current tenant only when an sdid is present, read per
            // context instance as the model is built once; there is no shared-tenant exception here.
            if (TenantGetter != null)
            {
                builder.Entity<DigiUser>()
                                       .HasQueryFilter(h => TenantGetter.sdid == null || h.SDID == TenantGetter.sdid);
            }
        }


        public DbSet<DigiUser> Digiusers { get; set; }
        public DbSet<DigiRole> Digirole { get; set; }
        public DbSet<DigiUserRole> Digiuserrole { get; set; }
        public DbSet<AspNetUsers> AspNetUsers { get; set; }
        public DbSet<Digilogin> Digilogin { get; set; }

        public DbSet<DigiHost> DigiHost { get; set; }

        public DbSet<DigiOrgApp> digiOrgApp { get; set; }
        public DbSet<SDConn> SDConn { get; set; }
    }
}
