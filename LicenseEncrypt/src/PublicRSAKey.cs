/*
 * Holds the RSA public key, in XML modulus-and-exponent form, that RSAEncrypt passes to each
 * Encrypt call.
 */
namespace LicenseEncrypt
{
    public class PublicRSAKey
    {
        public const string PublicKey = "<RSAKeyValue><Modulus>my9j5k5NRye5ms9uRF8X8mdugQ5aEnmZWSyvhil5rRiKJDMJ4w4XZO8kzmFdopHWjNIJoaFQL/5phnbZ8FdM/ecum7alnQedpFqyYZiIyZzpNW2BoPeNZeq09srSRBHVE9JAwygTUgPF1Gjgv0w4JBI8Vgepq/avn5syIYMivTE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
    }
}
