/*
 * Holds one tenant's values, written together through SetTenant and read through ITenantGetter.
 * The setters are private, so SetTenant is the only way to change them. Until it is called, every
 * property is null. Each call replaces all eight values at once, including any nulls passed in.
 * The "this." prefixes are needed because the parameters share the properties' names.
 */
using System.Security.Cryptography.X509Certificates;

namespace Database.Data.DbTenant
{
    public class TenantService : ITenantSetter, ITenantGetter
    {
        public string sdid { get; private set; }
        public string digiorgid { get; private set; }
        public string tenantid { get;private set; }
        public string email { get;private set; }
        public string appPassword { get;private set; }
        public string smtp { get;private set; }
        public string OrgName { get;private set; }
        public string Remarks { get; private set; }

        public void SetTenant(string sdid, string digiorgid,string tenantid,string email, string appPassword, string smtp, string OrgName, string Remarks)
        {
            this.sdid = sdid;
            this.digiorgid = digiorgid;
            this.tenantid = tenantid;
            this.email = email;
            this.appPassword = appPassword;
            this.smtp = smtp;
            this.OrgName = OrgName;
			this.Remarks = Remarks;
        }
    }
    
}
