// Stand-in for the Infralution licensing and localization libraries (not served by any package
// registry here). Only the types and the constructor the program names; it holds no licence and
// grants none.
namespace Infralution.Licensing.Forms
{
    public class AuthenticatedLicense
    {
    }

    public class AuthenticatedLicenseProvider
    {
        public AuthenticatedLicenseProvider(string parameters, string licenseFile)
        {
        }
    }
}

namespace Infralution.Localization
{
    public class CultureManager : System.ComponentModel.Component
    {
    }
}
