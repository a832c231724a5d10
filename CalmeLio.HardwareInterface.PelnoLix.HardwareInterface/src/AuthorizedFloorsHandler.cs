/*
 * Works out which Telmerio floor numbers a person, or a single button, maps to on one elevator.
 * Each call to a static entry point makes a fresh instance, and that instance holds the state for
 * one request. GetAuthorizedFloorlist runs two steps in order. First it gathers the person's
 * clearances that are within their dates, and keeps the clearance items that have an active
 * schedule and apply to this elevator. It expands floor groups, collecting host floor IDs. Then it
 * maps each floor through a three-step lookup: the elevator's own mapping, then a mapping for a
 * group the elevator belongs to, then the all-elevator mapping. The button lookup uses the same
 * three steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CalmeLio.Common.PelnoLix.Common;
using CalmeLio.Common.PelnoLix.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using Floor = SoftwareHouse.NextGen.Common.SecurityObjects.Floor;

namespace CalmeLio.HardwareInterface.PelnoLix.HardwareInterface
{
    class AuthorizedFloorsHandler
    {
        /// <summary>
        /// Group ID that both floor mappings and clearance items use to cover every elevator. A
        /// clearance item naming it matches without any check of group membership.
        /// </summary>
        public static readonly int _allElevatorGroupId = 1669;//“All elevator”
        /// <summary>
        /// A floor group with this ID is not read from group members. It is expanded to the floors
        /// that have a Button on the current elevator.
        /// </summary>
        public static readonly int _allFloorGroupId = 1671;  //“All Floor”
        /// <summary>
        /// A clearance item with this schedule ID counts as active without loading its schedule.
        /// </summary>
        public static readonly int _alwaysScheduleId = 2;
        

        #region private field
        /// <summary>
        /// Set after the first query, even when the query finds nothing, so group membership is
        /// read at most once per instance.
        /// </summary>
        private bool _hasGottenElevatorGroupMembers;
        private int _elevatorID;
        private List<TelmerioFloorMapping> _floorMappings;
        private TelmerioDDS _dds;
        /// <summary>
        /// Host floor IDs the person may reach on this elevator, without duplicates. GetCCFloorList
        /// fills it, and the Telmerio mapping step reads it afterwards.
        /// </summary>
        private readonly List<int> _ccureFloorlist = new List<int>();
        /// <summary>
        /// Output lists. A mapping whose door type is Front goes here, and every other door type
        /// goes to the rear list. The caller receives these list instances themselves.
        /// </summary>
        private readonly List<int> _telmerioFrontFloorlist = new List<int>();
        private readonly List<int> _telmerioRearFloorlist = new List<int>();
        /// <summary>
        /// Floor groups already expanded for this request. Later clearance items naming one of them
        /// are skipped.
        /// </summary>
        private readonly List<int> _searchedFloorGroupIds = new List<int>();
        private readonly List<GroupMember> _elevatorGroupMembers = new List<GroupMember>();


        #endregion

        #region properties
        /// <summary>
        /// Lazily loads the GroupMember rows whose target is this elevator with the elevator group
        /// type. Their GroupID values are the elevator groups this elevator belongs to, in the
        /// order the query returns them.
        /// </summary>
        private List<GroupMember> ElevatorGroupMembers
        {
            get
            {
                if (!_hasGottenElevatorGroupMembers)
                {
                    string whereClause = "TargetObjectID=? and GroupType=?";
                    object[] paramValues = {_elevatorID, typeof(SoftwareHouse.NextGen.Common.SecurityObjects.Elevator).FullName};
                    var groupMembers =
                        ClientServerConnection.Instance.FindCollection(typeof (GroupMember), whereClause, paramValues) as
                        IDataServiceCollection;
                    groupMembers.LoadContainerOnEnumeration = false;
                
                    if (groupMembers != null)
                    {
                        _elevatorGroupMembers.Clear();
                        _elevatorGroupMembers.AddRange(groupMembers.Cast<GroupMember>());
                    }
                    _hasGottenElevatorGroupMembers = true;
                }

                return _elevatorGroupMembers;
            }
        } 
        #endregion

        #region  Constructor
        /// <summary>
        /// Private so that each request gets its own instance with empty lists and an unloaded
        /// group cache.
        /// </summary>
        private AuthorizedFloorsHandler(int elevatorID, List<TelmerioFloorMapping> floorMappings, TelmerioDDS dds)
        {
            _elevatorID = elevatorID;
            _floorMappings = floorMappings;
            _dds = dds;
        } 
        #endregion

        #region public methods
        /// <summary>
        /// GetTelmerioFloorNumberByButton
        /// </summary>
        /// <param name="doorType"></param>
        /// <param name="telmerioFloorNumber"></param>
        /// <param name="button"></param>
        public void GetTelmerioFloorNumberByButton(Button button, out TelmerioDoorType doorType,
            out int telmerioFloorNumber) 
        {
            // If no mapping is found at any step, the outputs stay Front and int.MinValue, which
            // the caller can test for. Unlike the list path, nothing is journalled here.
            bool mappingFound = false;
            doorType = TelmerioDoorType.Front;
            telmerioFloorNumber = int.MinValue;
            var ccureFloorID = button.FloorID;

            //Find Telmerio Floor mapping with floor ID and elevator ID.
            var floorMapping =
                _floorMappings.FirstOrDefault(x => (x.FloorID == ccureFloorID && x.ElevatorID == _elevatorID));
            if (floorMapping != null)
            {
                mappingFound = true;
                doorType = floorMapping.DoorType;
                telmerioFloorNumber = floorMapping.TelmerioFloorNumber;
            }
            //Find Telmerio Floor mapping with floor ID and elevator Group ID.
            if (!mappingFound)
            {
                // The elevator's groups are tried in query order, and the first group that has a
                // mapping for the floor wins.
                foreach (var groupMember in ElevatorGroupMembers)
                {
                    var groupFloorMapping =
                        _floorMappings.FirstOrDefault(x => (x.FloorID == ccureFloorID && x.ElevatorGroupID == groupMember.GroupID));
                    if (groupFloorMapping != null)
                    {
                        mappingFound = true;
                        doorType = groupFloorMapping.DoorType;
                        telmerioFloorNumber = groupFloorMapping.TelmerioFloorNumber;
                        break;
                    }
                }
            }
            //Find Telmerio Floor mapping for any elevator and elevator group.
            if (!mappingFound)
            {
                // Last resort: a mapping made for every elevator through the all-elevator group
                // ID.
                var allElevatorFloorMapping =
                 _floorMappings.FirstOrDefault(x => (x.FloorID == ccureFloorID && x.ElevatorGroupID == _allElevatorGroupId));
                if (allElevatorFloorMapping != null)
                {
                    mappingFound = true;
                    doorType = allElevatorFloorMapping.DoorType;
                    telmerioFloorNumber = allElevatorFloorMapping.TelmerioFloorNumber;
                }
            }


        }

        /// <summary>
        /// GetTelmerioFloorNumberByButton
        /// </summary>
        /// <param name="button"></param>
        /// <param name="floorMappings"></param>
        /// <param name="dds"></param>
        /// <param name="doorType"></param>
        /// <param name="telmerioFloorNumber"></param>
        public static void GetTelmerioFloorNumberByButton(Button button, List<TelmerioFloorMapping> floorMappings,
           TelmerioDDS dds, out TelmerioDoorType doorType, out int telmerioFloorNumber)
        {
            // Times the whole lookup, including any group-membership query, for the trace.
            var start = DateTime.Now;

            // The elevator comes from the button itself, so only mappings for that button's
            // elevator or its groups can match.
            var helper = new AuthorizedFloorsHandler(button.ElevatorID, floorMappings, dds);
            helper.GetTelmerioFloorNumberByButton(button, out doorType, out telmerioFloorNumber);

            var end = DateTime.Now;
            var timeSpan = end - start;
            ServerComponentTrace.WriteLine("TotalMilliseconds for GetTelmerioFloorNumberByButton:" + timeSpan.TotalMilliseconds);
        }

        /// <summary>
        /// GetAuthorizedFloorlist
        /// </summary>
        /// <param name="personnelID"></param>
        /// <param name="elevatorID"></param>
        /// <param name="floorMappings"></param>
        /// <param name="dds"></param>
        /// <param name="frontFloorList"></param>
        /// <param name="rearFloorList"></param>
        public static void GetAuthorizedFloorlist(int personnelID, int elevatorID, List<TelmerioFloorMapping> floorMappings,
           TelmerioDDS dds, out List<int> frontFloorList, out List<int> rearFloorList)
        {
            var start = DateTime.Now;
            var helper = new AuthorizedFloorsHandler(elevatorID, floorMappings, dds);
            // Order matters: the mapping step reads the floor list that this call fills.
            helper.GetCCFloorList(personnelID);
            helper.GetTelmerioFloorListFormCCFloorList();


            var end = DateTime.Now;
            var timeSpan = end - start;
            ServerComponentTrace.WriteLine("TotalMilliseconds for GetAuthorizedFloorlist:" + timeSpan.TotalMilliseconds);
            // Hands out the instance's own lists. The instance is dropped after this, so the
            // caller becomes their only user.
            frontFloorList = helper._telmerioFrontFloorlist;
            rearFloorList = helper._telmerioRearFloorlist;
        } 
        #endregion

        #region private method
        private void GetTelmerioFloorListFormCCFloorList()
        {
            var start = DateTime.Now;

            // Cleared so that the output holds only the floors of the current floor list.
            _telmerioFrontFloorlist.Clear();
            _telmerioRearFloorlist.Clear();
            // Each floor is mapped separately. A floor with no mapping is journalled and adds
            // nothing to either list.
            foreach (var ccFloorID in _ccureFloorlist)
            {
                FindInTelmerioFloorMapping(ccFloorID);
            }

            var end = DateTime.Now;
            var timeSpan = end - start;
            ServerComponentTrace.WriteLine("TotalMilliseconds for GetTelmerioFloorList By Floor mapping: " + timeSpan.TotalMilliseconds);

        }

        private void GetCCFloorList(int personnelID)
        {
            // Cleared first. If the person has no clearances that pass the checks, the result
            // stays empty.
            _ccureFloorlist.Clear();
            string whereClause = "PersonnelID = ?";
            object[] values = { personnelID };
            var dataServiceCollection = ClientServerConnection.Instance.FindCollection(typeof(PersonnelClearancePair),
               whereClause, values) as IDataServiceCollection;
            dataServiceCollection.LoadContainerOnEnumeration = false;

            if (dataServiceCollection != null)
            {
                var clearancesOfPerson = new List<Clearance>();
                foreach (PersonnelClearancePair pair in dataServiceCollection)
                {
                    // Each clearance is loaded one by one from its pair's key, and keys that do
                    // not resolve to a Clearance are ignored.
                    Clearance clearance = ClientServerConnection.Instance.FindObject(pair.ClearanceKey, false) as Clearance;
                    if (clearance != null)
                    {
                        // A clearance whose activation time is now or later is skipped. A start
                        // exactly equal to the current time still counts as not yet active.
                        if (clearance.UseActivationDate)
                        {
                            if (clearance.ActivationDate >= DateTime.Now)
                            {
                                continue;
                            }
                        }

                        // A clearance whose expiry time is now or earlier is skipped. For example,
                        // an expiry of 10:00 checked at 10:00 is excluded.
                        if (clearance.UseExpirationDate)
                        {
                            if (clearance.ExpirationDate <= DateTime.Now)
                            {
                                continue;
                            }

                        }
                        clearancesOfPerson.Add(clearance);
                    }
                }
                // Only clearances within their dates reach the item query.
                FindActiveClearanceItems(clearancesOfPerson);
            }
        }

        private void FindActiveClearanceItems(List<Clearance> Clearances)
        {
            // With no clearances, no query is issued, which also avoids building an empty where
            // clause.
            if (Clearances.Count == 0)
            {
                return;
            }
            // Builds one OR clause for all clearances. For IDs 7 and 9 it becomes "ClearanceID = ?
            // OR ClearanceID = ? OR ". The trailing "OR " is then cut off, and the values are [7,
            // 9].
            var wherClause = new StringBuilder();
            var values = new List<object>();
            foreach (var clearance in Clearances)
            {
                wherClause.Append("ClearanceID = ? OR ");
                values.Add(clearance.ObjectID);
            }
            var tempstring = wherClause.ToString();
            var count = tempstring.Length - "OR ".Length;
            tempstring = tempstring.Substring(0, count);
            {
                var coll = ClientServerConnection.Instance.FindCollection(typeof(ClearanceItem), tempstring, values.ToArray()) as IDataServiceCollection;
                coll.LoadContainerOnEnumeration = false;
                if (coll != null)
                {
                    foreach (var result in coll)
                    {
                        var item = result as ClearanceItem;
                        // An item for a single floor that has already been collected adds nothing,
                        // so its schedule lookup is skipped.
                        if (item.FloorID > 0 && _ccureFloorlist.Contains(item.FloorID))
                        {
                            continue;
                        }
                        if (item.FloorGroupID > 0 && _searchedFloorGroupIds.Contains(item.FloorGroupID))//to save time, if the item affected floor group is searched, no need to search for it twice
                        {
                            continue;
                        }


                        // Any other schedule is loaded by key. A missing schedule counts as
                        // inactive, so its item grants nothing.
                        bool isScheduleActive = false;
                        if (item.ScheduleID == _alwaysScheduleId)
                        {
                           isScheduleActive = true;
                        }
                        else
                        {
                           var scheduleItem = ClientServerConnection.Instance.FindObject(item.ScheduleKey, false) as ScheduleItem;
                           isScheduleActive = scheduleItem != null && scheduleItem.Active;
                        }
                        if (isScheduleActive)
                        {
                            // Only items with an active schedule are checked against this
                            // elevator.
                            FindInClearanceItemForCurrentElevator(item);   
                        }
                    }//end of foreach result
                }


            }
        }


        private void FindInClearanceItemForCurrentElevator(ClearanceItem item)
        {
            // An item that names an elevator group is judged by the group alone. Its ElevatorID is
            // then not compared.
            if(item.ElevatorGroupID >0)
            {
                bool found= false;
                if(item.ElevatorGroupID == _allElevatorGroupId)
                {
                    found= true;
                }else
                {
                    // Membership is tested against the cached group list of this elevator. The
                    // first use triggers the query.
                    found = ElevatorGroupMembers.Any(x => x.GroupID == item.ElevatorGroupID);
                }

                if (found)
                {
                    FindInClearanceItemForFloor(item);
                }
                   
            }else if (item.ElevatorID ==_elevatorID)
            {
                FindInClearanceItemForFloor(item);
            }

        }

        private void FindInClearanceItemForFloor(ClearanceItem item)
        {
            // A floor group takes precedence over the item's FloorID.
            if (item.FloorGroupID > 0)
            {
                // The returned IDs may repeat, for example when one floor has several buttons. The
                // Contains check below keeps the list free of duplicates.
                var floors = GetFloorIdsFormFloorGoupId(item.FloorGroupID);
                foreach (var floor in floors)
                {
                    if (!_ccureFloorlist.Contains(floor))
                    {
                        _ccureFloorlist.Add(floor);
                    }
                }
                // Only groups that passed the elevator and schedule checks are recorded. A group
                // skipped for another elevator can still be expanded by a later item.
                _searchedFloorGroupIds.Add(item.FloorGroupID);//do not search for the same floor group id for performance improvement
            }
            else
            {
                var floorid = item.FloorID;
                if (!_ccureFloorlist.Contains(floorid))
                {
                    _ccureFloorlist.Add(floorid);
                }
            }
        }

        private List<int> GetFloorIdsFormFloorGoupId(int floorGroupID)
        {
            var floors = new List<int>();            
            {
                
                // The all-floor group is expanded to the FloorID of every Button on this elevator,
                // and only that column is requested.
                if (floorGroupID == _allFloorGroupId)
                {
                    var whereClause = "ElevatorID = ? ";
                    object[] paramValues = { _elevatorID };
                    var result = ClientServerConnection.Instance.FindCollection(typeof(Button), whereClause, paramValues, new string[] { "FloorID" }) as IDataServiceCollection;
                    foreach (var tempresult in result)
                    {
                        var button = tempresult as Button;
                        floors.Add(button.FloorID);
                    }

                }
                else
                {
                    // Any other floor group yields the TargetObjectID of each member, taken as a
                    // floor ID.
                    var whereClause = "GroupID = ? ";
                    object[] paramValues = { floorGroupID };
                    var result = ClientServerConnection.Instance.FindCollection(typeof(GroupMember), whereClause, paramValues, new string[] { "TargetObjectID" }) as IDataServiceCollection;
                    foreach (var tempresult in result)
                    {
                        var groupMember = tempresult as GroupMember;
                        floors.Add(groupMember.TargetObjectID);
                    }
                }
            }
            return floors;
        }

        /// <summary>
        /// Applies the same three-step lookup as the button path, but adds each match to the front
        /// or rear list.
        /// </summary>
        private void FindInTelmerioFloorMapping(int ccureFloorID)
        {
            bool mappingFound = false;
            //Find Telmerio Floor mapping with floor ID and elevator ID.
            var floorMapping = _floorMappings.FirstOrDefault(x => (x.FloorID == ccureFloorID && x.ElevatorID == _elevatorID));
            if (floorMapping != null)
            {
                mappingFound = true;
                AddFloorListResultByFloorPair(floorMapping);
            }
            //Find Telmerio Floor mapping with floor ID and elevator Group ID.
            if (!mappingFound)
            {
                // The first group in query order that has a mapping wins, and later groups are not
                // consulted.
                foreach (var groupMember in ElevatorGroupMembers)
                {
                    var groupFloorMapping = _floorMappings.FirstOrDefault(x => (x.FloorID == ccureFloorID && x.ElevatorGroupID == groupMember.GroupID));
                    if (groupFloorMapping != null)
                    {
                        mappingFound = true;
                        AddFloorListResultByFloorPair(groupFloorMapping);
                        break;
                    }
                }
            }
            if (!mappingFound)
            {
                var allElevatorFloorMapping = _floorMappings.FirstOrDefault(x => (x.FloorID == ccureFloorID && x.ElevatorGroupID == _allElevatorGroupId));//"All elevator”
                if (allElevatorFloorMapping != null)
                {
                    mappingFound = true;
                    AddFloorListResultByFloorPair(allElevatorFloorMapping);
                }



            }
            //No Telmerio Floor mapping found: report the configuration error.
            if (!mappingFound)
            {
                // Names for the error message. If an object cannot be found, its numeric ID is
                // used instead.
                var internalFloor = ClientServerConnection.Instance.FindObject(typeof(Floor), ccureFloorID, false) as Floor;                
                String ccureFloorName = "";
                if(internalFloor!=null){
                    ccureFloorName = internalFloor.Name;
                }else{
                    ccureFloorName = "ID " + ccureFloorID;
                }

                var internalElevator = ClientServerConnection.Instance.FindObject(typeof(SoftwareHouse.NextGen.Common.SecurityObjects.Elevator), _elevatorID, false) as SoftwareHouse.NextGen.Common.SecurityObjects.Elevator;
                String ccureElevatorName = "";
                if (internalElevator != null)
                {
                    ccureElevatorName = internalElevator.Name;
                }
                else
                {
                    ccureElevatorName = "ID " + _elevatorID;
                }

                // The configuration error is journalled against the DDS passed in by the caller,
                // and then traced at Error level.
                Journal.JournalDataConfigurationError(_dds.ObjectKey, ccureFloorName, ccureElevatorName, JournalLogDataConfigurationStateCodes.FloorMappingError);
                
                string messageStr = "Can\'t find telmerio floor mappting for floor :({0}) in elevator :({1})";
                string traceMessage = string.Format(messageStr, ccureFloorName, ccureElevatorName);
                ServerComponentTrace.WriteLine(traceMessage, System.Diagnostics.TraceLevel.Error);
            }
        }

        private void AddFloorListResultByFloorPair(TelmerioFloorMapping floorPair)
        {
            // Each list keeps a Telmerio floor number only once. Several host floors that map to
            // the same number add it a single time.
            if (floorPair.DoorType == TelmerioDoorType.Front)
            {
                if (!_telmerioFrontFloorlist.Contains(floorPair.TelmerioFloorNumber))
                {
                    _telmerioFrontFloorlist.Add(floorPair.TelmerioFloorNumber);
                }

            }
            else
            {
                if (!_telmerioRearFloorlist.Contains(floorPair.TelmerioFloorNumber))
                {
                    _telmerioRearFloorlist.Add(floorPair.TelmerioFloorNumber);
                }
            }
        } 
        #endregion
    }



}
