/*
 * Read-only view of tenant identifiers, mail settings (email, app password, SMTP), organisation
 * name and remarks, which TenantService fills through ITenantSetter.
 */
namespace Database.Data.DbTenant
{
    public interface ITenantGetter
    {
        public string sdid { get;  }
        public string digiorgid { get; }
        public string tenantid { get; }
        public string email { get;  }
        public string appPassword { get;  }
        public string smtp { get;  }
        public string OrgName { get;  }
        public string Remarks { get;  }
    }
}
