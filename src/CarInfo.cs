/*
 * Holds a license number string and a full license string, both settable.
 */
namespace SOSSData
{
    public class CarInfo
    {
        public string LicenseNumber { get; set; }
        public string FullLicense { get; set; }
    }
}
