/*
 * Shipment states Shipped (1) and InTransit (2), with None as zero.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum ShipmentStatus
    {
        None = 0,
        Shipped = 1,
        InTransit = 2,
    }
}
