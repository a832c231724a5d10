/*
 * Carries one floor mapping: a group flag, elevator and floor keys, a door type and a floor
 * number, all filled by the constructor into public writable fields.
 */
namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    using SoftwareHouse.CrossFire.Common.Core;

    internal class FloorMappingData
    {
        public bool IsGroup;

        public ObjectKey ElevatorOK;
        
        public ObjectKey FloorOK;

        public string DoorType;

        public int FloorNumber;

        /// <summary>
        /// Copies each argument as given, with no checks on nulls or on the floor number's range.
        /// </summary>
        public FloorMappingData(bool isGroup, ObjectKey elevatorOK, ObjectKey floorOK, string doorType, int floorNumber)
        {
            this.IsGroup = isGroup;
            this.ElevatorOK = elevatorOK;
            this.FloorOK = floorOK;
            this.DoorType = doorType;
            this.FloorNumber = floorNumber;
        }
    }
}
