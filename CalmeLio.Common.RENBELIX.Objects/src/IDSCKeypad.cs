/*
 * Declares the data-service record for a keypad: name, description, GUID, an enabled flag and a
 * template flag, plus integer IDs that tie it to a panel and a partition.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;

namespace CalmeLio.Common.RENBELIX.Objects
{
    public interface IDSCKeypad : IObject, IDataServiceObject
    {
        string Name { get; set; }

        string Description { get; set; }

        System.Guid GUID { get; set; }

        bool Enabled { get; set; }

        int PanelID { get; set; }

        bool Template { get; set; }

        int PartitionID { get; set; }
    }
}
