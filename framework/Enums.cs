/*
 * Numeric codes for agency statuses and for the two kinds of vehicle symbol.
 */
namespace CysaRio.Framework.Enums
{
    public enum AgencyStatuses
    {
        Active = 1,
        Inactive = 2,
        Suspended = 3
    }

    public enum VehicleSymbolType
    {
        Physical = 1,
        Liability = 2
    }
}
