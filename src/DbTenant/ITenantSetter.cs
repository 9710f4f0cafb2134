/*
 * Takes all tenant values in one call, and because every parameter is a string, argument order
 * must be kept exactly.
 */
namespace Database.Data.DbTenant
{
    public interface ITenantSetter
    {
        void SetTenant(string sdid,string digiorgid, string tenantid, string email, string appPassword, string smtp, string orgName,string DigiorgRemarks);
    }
}
