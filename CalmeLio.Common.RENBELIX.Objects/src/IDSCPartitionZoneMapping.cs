/*
 * Describes one link between a partition and a zone on a panel, holding each side's ID, number and
 * name together in one record, with PanelID naming the panel.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;

namespace CalmeLio.Common.RENBELIX.Objects
{
    public interface IDSCPartitionZoneMapping : IObject, IDataServiceObject
    {
        System.Guid GUID { get; set; }

        int PanelID { get; set; }

        int RENBELIXPartitionID { get; set; }

        int RENBELIXPartitionNumber { get; set; }

        string RENBELIXPartitionName { get; set; }

        int RENBELIXZoneID { get; set; }

        int RENBELIXZoneNumber { get; set; }

        string RENBELIXZoneName { get; set; }
    }
}
