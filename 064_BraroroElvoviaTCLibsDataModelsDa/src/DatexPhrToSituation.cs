/*
 * Turns short phrase codes into new SituationRecord objects, with one static method per family of
 * codes. Each method switches on the exact, case-sensitive code and builds a fresh record subtype.
 * It sets that record's type enum and, in some cases, an Impact, a Delays, a Subjects or a
 * Specified flag. The class keeps no state of its own, so the methods can be called in any order.
 * A code a method does not list falls to its default: a GeneralObstruction of type incident in
 * fifteen methods, an Accident of type other in Accident, and null in Ctt and ActionVS.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Datex.V2_3
{
    /// <summary>
    /// Based on datex phrases, situation record object will be generated.
    /// </summary>
    public static class DatexPhrToSituation
    {
        /// <summary>
        /// Generate a new situation record object from given datexPhr value.
        /// </summary>
        /// <param name="datexPhr"></param>
        /// <returns>A new situation record</returns>
        public static SituationRecord RoadOrCarriageway(string datexPhr)
        {
            // Maps lane, carriageway and road management codes, plus a few roadside service and
            // operator codes, to a record. A C# switch on a string uses ordinal, case-sensitive
            // equality, so "lca" or "LCA " match no label and reach the default. A null code also
            // reaches the default rather than throwing, because no label is null. Every call
            // allocates a new object, so a caller can change the returned record without affecting
            // any other call's result.
            switch (datexPhr)
            {
                // The fourteen labels from LCA down to LC3 stack onto one body, so each of them
                // yields the same lane-closure record with a lanesBlocked impact. Adding another
                // label to this stack gives that code the identical result without writing any new
                // construction code. The compiler rejects a label that already appears elsewhere
                // in the same switch, so each code can sit in only one place per method.
                case "LCA":
                case "LCB":
                case "LCD":
                case "LCE":
                case "LCH":
                case "LCC":
                case "LCL":
                case "LCR":
                case "LCP":
                case "LCT":
                case "LCV":
                case "LC1":
                case "LC2":
                case "LC3":
                    // This group is the only one in this method that pairs a management type with
                    // an Impact. The type is laneClosures, and the impact's
                    // trafficConstrictionType is lanesBlocked, with
                    // trafficConstrictionTypeSpecified set true beside it so the value is flagged
                    // as present.
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.laneClosures,
                        impact = new Impact
                        {
                            trafficConstrictionType = TrafficConstrictionTypeEnum.lanesBlocked,
                            trafficConstrictionTypeSpecified = true
                        }
                    };

                // LCS chooses carriagewayClosures and assigns no Impact, so the result carries
                // only the management type. It is the one closure code here that names the
                // carriageway rather than lanes or the whole road.
                case "LCS":
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.carriagewayClosures
                    };

                // RCA gets the same laneClosures type as the LCA group but no Impact. A consumer
                // that compares only the management type sees RCA and LCA as equal; only the
                // missing lanesBlocked impact tells them apart.
                case "RCA":
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.laneClosures
                    };

                // RCD gives roadClosed, which covers the whole road, a wider state than the lane
                // and carriageway closures above it.
                case "RCD":
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.roadClosed
                    };

                // NLS gives narrowLanes; like most single-code cases here it sets only the
                // management type and leaves every other field unassigned.
                case "NLS":
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.narrowLanes
                    };

                // RET maps to weightRestrictionInOperation, a restriction rather than a closure,
                // but it still uses the same record family as the closure codes.
                case "RET":
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.weightRestrictionInOperation
                    };

                // RIN maps to intermittentShortTermClosures; the record holds no timing detail,
                // only the type value.
                case "RIN":
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.intermittentShortTermClosures
                    };

                // COW leaves the management family and returns a GeneralNetworkManagement with
                // convoyService. PoorEnvironment maps COW to an identical record, so the two
                // methods agree on this code.
                case "COW":
                    return new GeneralNetworkManagement
                    {
                        generalNetworkManagementType = GeneralNetworkManagementTypeEnum.convoyService
                    };

                // CON maps to overnightClosures; as with the other single-type cases, no Impact is
                // attached.
                case "CON":
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.overnightClosures
                    };

                // CPW maps to closedPermanentlyForTheWinter, again as a bare management type.
                case "CPW":
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.closedPermanentlyForTheWinter
                    };

                // RCT gives roadCleared. In Obstruction the code RCL, not RCT, produces a record
                // with the same roadCleared value.
                case "RCT":
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.roadCleared
                    };

                // CTR maps to contraflow as a bare management type.
                case "CTR":
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.contraflow
                    };

                // CAA maps to carPoolLaneInOperation as a bare management type.
                case "CAA":
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.carPoolLaneInOperation
                    };

                // The four service-area codes SAB, SAO, SFC and SRC return
                // RoadsideServiceDisruption, whose type field is an array. Each array is built
                // with exactly one element, so a consumer reading element zero finds the mapped
                // value and one that iterates sees a single entry.
                case "SAB":
                    return new RoadsideServiceDisruption
                    {
                        roadsideServiceDisruptionType = new RoadsideServiceDisruptionTypeEnum[]
                        {
                            RoadsideServiceDisruptionTypeEnum.serviceAreaBusy,
                        }
                    };

                // SAO uses the same record shape as SAB, with
                // serviceAreaOvercrowdedDriveToAnotherServiceArea as its single array element.
                case "SAO":
                    return new RoadsideServiceDisruption
                    {
                        roadsideServiceDisruptionType = new RoadsideServiceDisruptionTypeEnum[]
                        {
                            RoadsideServiceDisruptionTypeEnum.serviceAreaOvercrowdedDriveToAnotherServiceArea,
                        }
                    };

                // SFC uses the same one-element array shape, with serviceAreaFuelStationClosed.
                case "SFC":
                    return new RoadsideServiceDisruption
                    {
                        roadsideServiceDisruptionType = new RoadsideServiceDisruptionTypeEnum[]
                        {
                            RoadsideServiceDisruptionTypeEnum.serviceAreaFuelStationClosed,
                        }
                    };

                // SRC uses the same one-element array shape, with serviceAreaRestaurantClosed.
                case "SRC":
                    return new RoadsideServiceDisruption
                    {
                        roadsideServiceDisruptionType = new RoadsideServiceDisruptionTypeEnum[]
                        {
                            RoadsideServiceDisruptionTypeEnum.serviceAreaRestaurantClosed,
                        }
                    };

                // RCB returns an OperatorAction that carries only an Impact of roadBlocked, with
                // its Specified flag set. It names no management type, so the whole meaning of
                // this record sits in the impact.
                case "RCB":
                    return new OperatorAction
                    {
                        impact = new Impact
                        {
                            trafficConstrictionType = TrafficConstrictionTypeEnum.roadBlocked,
                            trafficConstrictionTypeSpecified = true
                        }
                    };

                // CAN marks a cancellation with an OperatorAction whose actionPlanIdentifier is a
                // fixed text. In this method the text starts lower case, while Rou, General, Ctt,
                // ActionVS and ActionPlan use a capitalised form. A caller that matches this text
                // exactly must therefore allow for both spellings.
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "message cancelled"
                    };

                // Any unlisted code, null or wrong-cased input included, gets a new
                // GeneralObstruction holding a one-element array with incident. The result is
                // never null in this method.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Maps equipment and system fault codes to EquipmentOrSystemFault records, each pairing a
        /// fault kind (notWorking or workingIncorrectly) with the faulty system type. Most systems
        /// come as two codes that differ only in fault kind. For example, VNW gives notWorking and
        /// VWI gives workingIncorrectly, both for variableMessageSigns. CAN, IAV, MSR and TSR leave
        /// the fault family. Unlisted codes, null included, reach the incident obstruction default.
        /// </summary>
        public static SituationRecord Equipment(string datexPhr)
        {
            // The switch compares the whole string with exact ordinal equality, so the order of
            // the case labels never affects which one is chosen.
            switch (datexPhr)
            {
                // TSC and TCC form the trafficSignals pair: TSC gives workingIncorrectly and TCC
                // gives notWorking.
                case "TSC":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.workingIncorrectly,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.trafficSignals,
                    };
                // TVX is the only code here for tunnelVentilation and maps it to notWorking; there
                // is no working-incorrectly code for that system in this table.
                case "TVX":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.notWorking,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.tunnelVentilation,
                    };
                // TWI and TNW form the temporaryTrafficLights pair: TWI gives workingIncorrectly
                // and TNW gives notWorking.
                case "TWI":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.workingIncorrectly,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.temporaryTrafficLights,
                    };
                // VNW and VWI form the variableMessageSigns pair; only the fault kind differs
                // between the two records.
                case "VNW":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.notWorking,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.variableMessageSigns,
                    };
                case "VWI":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.workingIncorrectly,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.variableMessageSigns,
                    };
                // COO and NOO both give notWorking for emergencyRoadsideTelephones, so these two
                // codes produce equal records and cannot be told apart after mapping.
                case "COO":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.notWorking,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.emergencyRoadsideTelephones,
                    };
                // LCF is the only levelCrossing code and always gives workingIncorrectly.
                case "LCF":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.workingIncorrectly,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.levelCrossing,
                    };
                case "NOO":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.notWorking,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.emergencyRoadsideTelephones,
                    };
                case "TNW":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.notWorking,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.temporaryTrafficLights,
                    };
                // TLI and TLO form the trafficLightSets pair, a separate system type from
                // trafficSignals and temporaryTrafficLights: TLI gives workingIncorrectly and TLO
                // gives notWorking.
                case "TLI":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.workingIncorrectly,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.trafficLightSets,
                    };
                case "TCC":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.notWorking,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.trafficSignals,
                    };
                // SWI and SNW form the laneControlSigns pair, with SWI as workingIncorrectly and
                // SNW as notWorking.
                case "SWI":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.workingIncorrectly,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.laneControlSigns,
                    };
                case "SNW":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.notWorking,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.laneControlSigns,
                    };
                // RCI and RNW form the rampControls pair, with RCI as workingIncorrectly and RNW
                // as notWorking.
                case "RCI":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.workingIncorrectly,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.rampControls,
                    };
                case "RNW":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.notWorking,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.rampControls,
                    };
                case "TLO":
                    return new EquipmentOrSystemFault
                    {
                        equipmentOrSystemFaultType = EquipmentOrSystemFaultTypeEnum.notWorking,
                        faultyEquipmentOrSystemType = EquipmentOrSystemTypeEnum.trafficLightSets,
                    };
                // CAN uses the lower-case cancellation text, the same as RoadOrCarriageway.
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "message cancelled"
                    };
                // IAV here is an OperatorAction with actionPlanIdentifier "Information available".
                // Information and PoorEnvironment answer the same code with a TransitInformation
                // whose journeyReference carries lower-case text.
                case "IAV":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "Information available"
                    };
                // MSR and TSR leave the fault family. Both give a MaintenanceWorks with a single
                // repairWork entry, so the record no longer names the affected system.
                case "MSR":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.repairWork }, };
                case "TSR":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.repairWork }, };

                // Unlisted codes get the shared incident obstruction, exactly as in
                // RoadOrCarriageway.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Maps notices about whether information exists to records. Most are TransitInformation
        /// objects whose journeyReference field holds a fixed English phrase, so a consumer reading
        /// journeyReference gets that text rather than any reference value. PRX is the one code
        /// mapped to a CarParks record. CAN gives the usual lower-case cancellation OperatorAction.
        /// </summary>
        public static SituationRecord Information(string datexPhr)
        {
            switch (datexPhr)
            {
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "message cancelled"
                    };

                // IAV and NIA differ only in the phrase placed in journeyReference; no other field
                // is set on either record.
                case "IAV":
                    return new TransitInformation
                    {
                        journeyReference = "information available"
                    };

                case "NIA":
                    return new TransitInformation
                    {
                        journeyReference = "no information available"
                    };

                // PRX builds the same CarParks record as the PRX case in CarParks, Specified flag
                // included, so either method gives an equal result for this code.
                case "PRX":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.noParkAndRideInformation,
                        carParkStatusSpecified = true
                    };

                // TXN, TXP and TXV follow the IAV pattern: a TransitInformation whose only
                // assigned field is the phrase in journeyReference.
                case "TXN":
                    return new TransitInformation
                    {
                        journeyReference = "no new traffic information available"
                    };

                case "TXP":
                    return new TransitInformation
                    {
                        journeyReference = "no public transport information available"
                    };

                case "TXV":
                    return new TransitInformation
                    {
                        journeyReference = "information is no longer valid"
                    };

                // Unlisted codes, including any text a caller might hope would be free-form,
                // become the incident obstruction.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Maps traffic-level codes to AbnormalTraffic records. Each record sets exactly one of
        /// three independent fields together with its Specified flag: abnormalTrafficType for LS0
        /// to LS4, relativeTrafficFlow for LTH, LTM and TLN, and trafficTrendType for TBU and TEA.
        /// The other two fields are never assigned here. A consumer must therefore check which flag
        /// is true before reading a field.
        /// </summary>
        public static SituationRecord Abnormal(string datexPhr)
        {
            switch (datexPhr)
            {
                // The digit in the LS codes does not follow a scale in this table. LS1 gives
                // stationaryTraffic, LS2 queuingTraffic, LS3 slowTraffic, LS4 heavyTraffic and LS0
                // unspecifiedAbnormalTraffic, so a mapping built from the digit alone would not
                // reproduce these results.
                case "LS2":
                    return new AbnormalTraffic
                    {
                        abnormalTrafficType = AbnormalTrafficTypeEnum.queuingTraffic,
                        abnormalTrafficTypeSpecified = true
                    };

                case "LS3":
                    return new AbnormalTraffic
                    {
                        abnormalTrafficType = AbnormalTrafficTypeEnum.slowTraffic,
                        abnormalTrafficTypeSpecified = true
                    };

                case "LS1":
                    return new AbnormalTraffic
                    {
                        abnormalTrafficType = AbnormalTrafficTypeEnum.stationaryTraffic,
                        abnormalTrafficTypeSpecified = true
                    };

                // LS0 still sets abnormalTrafficTypeSpecified true even though the value is the
                // unspecified member, so the field counts as present with that value.
                case "LS0":
                    return new AbnormalTraffic
                    {
                        abnormalTrafficType = AbnormalTrafficTypeEnum.unspecifiedAbnormalTraffic,
                        abnormalTrafficTypeSpecified = true
                    };

                case "LS4":
                    return new AbnormalTraffic
                    {
                        abnormalTrafficType = AbnormalTrafficTypeEnum.heavyTraffic,
                        abnormalTrafficTypeSpecified = true
                    };

                // LTH, LTM and TLN switch to relativeTrafficFlow: heavier, very much heavier and
                // lighter than normal. abnormalTrafficType stays unassigned on these records.
                case "LTH":
                    return new AbnormalTraffic
                    {
                        relativeTrafficFlow = RelativeTrafficFlowEnum.trafficHeavierThanNormal,
                        relativeTrafficFlowSpecified = true
                    };

                case "LTM":
                    return new AbnormalTraffic
                    {
                        relativeTrafficFlow = RelativeTrafficFlowEnum.trafficVeryMuchHeavierThanNormal,
                        relativeTrafficFlowSpecified = true
                    };

                case "TLN":
                    return new AbnormalTraffic
                    {
                        relativeTrafficFlow = RelativeTrafficFlowEnum.trafficLighterThanNormal,
                        relativeTrafficFlowSpecified = true
                    };

                // TBU and TEA describe a trend, building up or easing, through trafficTrendType.
                // These records say nothing about the current level.
                case "TBU":
                    return new AbnormalTraffic
                    {
                        trafficTrendType = TrafficTrendTypeEnum.trafficBuildingUp,
                        trafficTrendTypeSpecified = true
                    };

                case "TEA":
                    return new AbnormalTraffic
                    {
                        trafficTrendType = TrafficTrendTypeEnum.trafficEasing,
                        trafficTrendTypeSpecified = true
                    };

                // CAN gives the lower-case cancellation OperatorAction rather than an
                // AbnormalTraffic record.
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "message cancelled"
                    };

                // An unknown traffic code becomes the incident obstruction, not an AbnormalTraffic
                // record, so callers cannot assume the result type from the method name.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Recognises only two codes. CAN and IAV each give an OperatorAction with a fixed
        /// actionPlanIdentifier text, and every other code, null included, becomes the incident
        /// obstruction. The cancellation text here is capitalised, unlike the one in
        /// RoadOrCarriageway.
        /// </summary>
        public static SituationRecord Rou(string datexPhr)
        {
            switch (datexPhr)
            {
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "Message cancelled"
                    };

                // IAV carries the same "Information available" text as IAV in Equipment and
                // CarParks.
                case "IAV":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "Information available"
                    };

                // All other input reaches this default, so the method never returns null.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Only CAN is recognised. Every other value, including null and the empty string, yields a
        /// new GeneralObstruction of type incident, so this method never returns null.
        /// </summary>
        public static SituationRecord General(string datexPhr)
        {
            switch (datexPhr)
            {
                // The cancellation text is capitalised here, matching Rou, Ctt, ActionVS and
                // ActionPlan.
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "Message cancelled"
                    };

                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Ctt returns null for any code it does not list, so callers must test the result before
        /// using it. CAN gives the capitalised cancellation OperatorAction, and CTT gives the same
        /// incident obstruction that other methods use as their fallback.
        /// </summary>
        public static SituationRecord Ctt(string datexPhr)
        {
            switch (datexPhr)
            {
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "Message cancelled"
                    };

                // CTT builds the incident obstruction explicitly, so a CTT record is equal in
                // content to the fallback record of the other methods.
                case "CTT":
                    return new GeneralObstruction()
                    {
                        obstructionType = new ObstructionTypeEnum[]
                        {
                            ObstructionTypeEnum.incident
                        }
                    };

                // The null result, also reached for a null or lower-case code, is the only way a
                // caller can tell an unknown code from CTT, since CTT itself returns the incident
                // record.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Follows the same pattern as Ctt: AVS gives the incident obstruction, CAN gives the
        /// capitalised cancellation, and any other code, null included, returns null, so callers
        /// must check for null.
        /// </summary>
        public static SituationRecord ActionVS(string datexPhr)
        {
            switch (datexPhr)
            {
                // AVS produces a record equal in content to the fallback of most other methods;
                // only the null default of this method marks a code as unknown.
                case "AVS":
                    return new GeneralObstruction()
                    {
                        obstructionType = new ObstructionTypeEnum[]
                        {
                            ObstructionTypeEnum.incident
                        }
                    };

                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "Message cancelled"
                    };

                // Returning null rather than a record is what distinguishes ActionVS and Ctt from
                // the fifteen methods that always return an object.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gives the same mapping as Rou: CAN and IAV become OperatorAction records with
        /// capitalised fixed texts, and everything else becomes the incident obstruction.
        /// </summary>
        public static SituationRecord ActionPlan(string datexPhr)
        {
            switch (datexPhr)
            {
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "Message cancelled"
                    };

                // The IAV text matches Rou's, Equipment's and CarParks' exactly, character for
                // character.
                case "IAV":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "Information available"
                    };

                // Unknown codes, null included, become the incident obstruction, so the method
                // never returns null.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Maps event and disturbance codes to four record families. AuthorityOperation covers SPC,
        /// ACW and SCI, DisturbanceActivity covers unrest and alerts, PublicEvent covers organised
        /// events, and GeneralObstruction covers people, children or cyclists on the road. Six
        /// codes, CAN among them, map to DisturbanceActivity with type other. In this method,
        /// therefore, a cancellation is not told apart from those codes.
        /// </summary>
        public static SituationRecord Activity(string datexPhr)
        {
            switch (datexPhr)
            {
                // SPC and ACW return AuthorityOperation records with a single type value and no
                // other fields set.
                case "SPC":
                    return new AuthorityOperation
                    {
                        authorityOperationType = AuthorityOperationTypeEnum.policeCheckPoint,
                    };
                case "ACW":
                    return new AuthorityOperation
                    {
                        authorityOperationType = AuthorityOperationTypeEnum.accidentInvestigationWork
                    };
                // The disturbance cases from ESS onward each set only disturbanceActivityType; no
                // Impact or Specified flag is involved.
                case "ESS":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.sightseersObstructingAccess
                    };
                case "AIR":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.airRaid
                    };
                case "EBA":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.bombAlert
                    };
                // SCI sits among the disturbance cases but returns an AuthorityOperation with
                // civilEmergency. The record family comes from each case body, not from where its
                // label sits.
                case "SCI":
                    return new AuthorityOperation
                    {
                        authorityOperationType = AuthorityOperationTypeEnum.civilEmergency
                    };
                case "ECR":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.crowd
                    };
                case "EVD":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.demonstration
                    };
                case "GUN":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.gunfireOnRoadway
                    };
                case "EMR":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.march
                    };
                // EST gives a strike DisturbanceActivity; TransitInformation maps PTS to an equal
                // record.
                case "EST":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.strike
                    };
                case "STI":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.terroristIncident
                    };
                case "EVA":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.evacuation
                    };
                case "ESI":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.securityIncident
                    };
                case "ESA":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.securityAlert
                    };
                case "EPD":
                    return new DisturbanceActivity
                    {
                        disturbanceActivityType = DisturbanceActivityTypeEnum.publicDisturbance
                    };
                // From FUN to EVP every case returns a PublicEvent carrying one publicEventType,
                // with no other field assigned.
                case "FUN":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.funfair
                    };
                case "EPR":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.procession
                    };
                case "RRU":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.rugbyMatch
                    };
                case "EWS":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.waterSportsMeeting
                    };
                case "EFM":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.footballMatch
                    };
                case "MKT":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.market
                    };
                case "EFA":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.fair
                    };
                case "TRA":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.tradeFair
                    };
                case "EBF":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.bullFight
                    };
                case "MAR":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.marathon
                    };
                case "EWT":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.winterSportsMeeting
                    };
                case "EGT":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.golfTournament
                    };
                case "ESJ":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.showJumping
                    };
                case "ERA":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.horseRaceMeeting
                    };
                case "ESO":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.stateOccasion
                    };
                case "EMT":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.match
                    };
                case "ESH":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.show
                    };
                case "ECY":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.bicycleRace
                    };
                case "ECM":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.cricketMatch
                    };
                case "EBT":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.boxingTournament
                    };
                case "EBG":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.ballGame
                    };
                case "EAM":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.athleticsMeeting
                    };
                // EVM and ESM differ only in single versus several major events; both keep the
                // same PublicEvent shape.
                case "EVM":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.majorEvent
                    };
                case "EIS":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.internationalSportsMeeting
                    };
                case "ESM":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.severalMajorEvents
                    };
                case "ESP":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.sportsMeeting
                    };
                case "EVX":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.exhibition
                    };
                case "ETO":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.tournament
                    };
                case "EVF":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.festival
                    };
                case "EVC":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.ceremonialEvent
                    };
                case "ETT":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.tennisTournament
                    };
                case "EVP":
                    return new PublicEvent
                    {
                        publicEventType = PublicEventTypeEnum.parade
                    };
                // PEO, CHI and CYC return GeneralObstruction records with a one-element array. CHI
                // and CYC match the records that Obstruction builds for the same codes.
                case "PEO":
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.peopleOnRoadway } };
                case "CHI":
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.childrenOnRoadway } };
                case "CYC":
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.cyclistsOnRoadway } };
                // CAN, DCL, ESX, ESY, ETN and SEX each build the same DisturbanceActivity of type
                // other, so after mapping these six codes can no longer be told apart. Unlike most
                // methods, this one answers CAN with something other than an OperatorAction.
                case "CAN":
                    return new DisturbanceActivity { disturbanceActivityType = DisturbanceActivityTypeEnum.other };
                case "DCL":
                    return new DisturbanceActivity { disturbanceActivityType = DisturbanceActivityTypeEnum.other };
                case "ESX":
                    return new DisturbanceActivity { disturbanceActivityType = DisturbanceActivityTypeEnum.other };
                case "ESY":
                    return new DisturbanceActivity { disturbanceActivityType = DisturbanceActivityTypeEnum.other };
                case "ETN":
                    return new DisturbanceActivity { disturbanceActivityType = DisturbanceActivityTypeEnum.other };
                case "SEX":
                    return new DisturbanceActivity { disturbanceActivityType = DisturbanceActivityTypeEnum.other };
                // Codes outside all three groups, null included, become the incident obstruction.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Maps accident codes to Accident records, each holding a one-element accidentType array.
        /// This is the one method whose default is an Accident of type other rather than the
        /// incident obstruction, so any unknown code, null included, still yields an accident. SHL
        /// is the only listed code that leaves the Accident family.
        /// </summary>
        public static SituationRecord Accident(string datexPhr)
        {
            switch (datexPhr)
            {
                // ACI gives the generic accident value; the more specific codes below each pick
                // one narrower member.
                case "ACI":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.accident }
                    };

                case "ACB":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.accidentInvolvingBuses }
                    };

                case "ACZ":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.accidentInvolvingHazardousMaterials }
                    };

                // ACH and AOL both concern heavy lorries: ACH is accidentInvolvingHeavyLorries and
                // AOL is overturnedHeavyLorry.
                case "ACH":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.accidentInvolvingHeavyLorries }
                    };

                case "AOL":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.overturnedHeavyLorry }
                    };

                case "AOV":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.overturnedVehicle }
                    };

                // ACD maps to secondaryAccident and ACA, further down, to earlierAccident; neither
                // links to the other record, as each call builds a standalone object.
                case "ACD":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.secondaryAccident }
                    };

                case "ACS":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.seriousAccident }
                    };

                case "ASP":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.vehicleSpunAround }
                    };

                case "ACF":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.fuelSpillageAccident }
                    };

                // AJC, AJT and AJA are the jackknife codes, split by caravan, trailer and
                // articulated lorry.
                case "AJC":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.jackknifedCaravan }
                    };

                case "AOI":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.oilSpillageAccident }
                    };

                case "ACM":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.multivehicleAccident }
                    };

                case "AJT":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.jackknifedTrailer }
                    };

                case "ACE":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.chemicalSpillageAccident }
                    };

                case "AJA":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.jackknifedArticulatedLorry }
                    };

                case "ACA":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.earlierAccident }
                    };

                // ACX, ALL, CAN, TDX and VSA share a body that builds the same record as the
                // default. Removing these labels would leave their results unchanged as long as
                // the default stays as it is. Obstruction maps TDX and VSA to an equal Accident as
                // well.
                case "ACX":
                case "ALL":
                case "CAN":
                case "TDX":
                case "VSA":
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.other }
                    };

                // SHL returns a GeneralObstruction with shedLoad, identical to Obstruction's SHL,
                // rather than an Accident.
                case "SHL":
                    return new GeneralObstruction()
                    {
                        obstructionType = new ObstructionTypeEnum[]
                        {
                            ObstructionTypeEnum.shedLoad
                        }
                    };

                // The default builds a fresh Accident of type other, so this method never returns
                // null and never returns the incident obstruction.
                default:
                    return new Accident
                    {
                        accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.other }
                    };
            }
        }

        /// <summary>
        /// Maps weather and air-quality codes to PoorEnvironmentConditions records, each holding
        /// one poorEnvironmentType entry in an array. COW, CAN and IAV are answered with records
        /// from other families. Codes that look alike often map to graded values, so a consumer
        /// must read the enum member, not guess from the code.
        /// </summary>
        public static SituationRecord PoorEnvironment(string datexPhr)
        {
            switch (datexPhr)
            {
                // FOD, FOG, FOF and FOP map to denseFog, fog, freezingFog and patchyFog
                // respectively, each a separate member.
                case "FOD":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.denseFog },
                    };

                // GAL, STM, HUR, WIS and WIG each map to their own wind member (gales,
                // stormForceWinds, hurricaneForceWinds, strongWinds, gustyWinds); WIC further down
                // adds crosswinds.
                case "GAL":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.gales },
                    };

                case "HUR":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.hurricaneForceWinds, },
                    };

                case "STM":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.stormForceWinds },
                    };

                case "TOR":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.tornadoes },
                    };

                case "SAN":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.sandStorms },
                    };

                case "BLI":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.blizzard },
                    };

                case "VIR":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.visibilityReduced },
                    };

                // HAD and HAI split hail into damagingHail and plain hail.
                case "HAD":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.damagingHail },
                    };

                case "HAI":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.hail },
                    };

                case "PRA":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.precipitationInTheArea },
                    };

                // RAI and RAH split rain into rain and heavyRain; PRA gives the broader
                // precipitationInTheArea.
                case "RAI":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.rain },
                    };

                case "RAH":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.heavyRain },
                    };

                case "SFH":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.heavySnowfall },
                    };

                case "WIG":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.gustyWinds },
                    };

                case "SMO":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.smokeHazard },
                    };

                // SMG and SMC, near the end, both map to smogAlert, so they give equal records;
                // SSM gives the separate severeSmog.
                case "SMG":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.smogAlert },
                    };

                case "EXS":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.severeExhaustPollution },
                    };

                case "FOF":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.freezingFog },
                    };

                case "SWA":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.swarmsOfInsects },
                    };

                case "FOG":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.fog },
                    };

                case "WIS":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.strongWinds },
                    };

                case "BLO":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.blowingDust },
                    };

                case "SSM":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.severeSmog },
                    };

                case "BLS":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.blowingSnow },
                    };

                case "WHI":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.whiteOut },
                    };

                case "SPY":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.sprayHazard },
                    };

                case "LSG":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.lowSunGlare },
                    };

                case "FOP":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.patchyFog },
                    };

                // TXC and TEX give the temperature extremes, extremeCold and extremeHeat; TFA
                // gives temperatureFalling.
                case "TXC":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.extremeCold },
                    };

                case "WIC":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.crosswinds },
                    };

                case "SLT":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.sleet },
                    };

                case "SWS":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.showers },
                    };

                case "THU":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.thunderstorms },
                    };

                case "WST":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.winterStorm },
                    };

                // FRO and FRH split frost into frost and heavyFrost.
                case "FRO":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.frost },
                    };

                case "FRH":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.heavyFrost },
                    };

                case "TEX":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.extremeHeat },
                    };

                case "TFA":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.temperatureFalling },
                    };

                case "SFL":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.snowfall },
                    };

                // COW yields a GeneralNetworkManagement with convoyService, the same record
                // RoadOrCarriageway builds for COW.
                case "COW":
                    return new GeneralNetworkManagement
                    {
                        generalNetworkManagementType = GeneralNetworkManagementTypeEnum.convoyService
                    };

                // CAN uses the lower-case cancellation text.
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "message cancelled"
                    };

                // IAV returns a TransitInformation whose journeyReference holds the lower-case
                // phrase, matching Information's IAV case.
                case "IAV":
                    return new TransitInformation
                    {
                        journeyReference = "information available"
                    };

                // SMC gives smogAlert like SMG.
                case "SMC":
                    return new PoorEnvironmentConditions
                    {
                        poorEnvironmentType = new PoorEnvironmentTypeEnum[] { PoorEnvironmentTypeEnum.smogAlert },
                    };

                // Unknown codes become the incident obstruction, not a PoorEnvironmentConditions
                // record.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Maps public transport codes to records. Most cases set transitServiceInformation. The
        /// delay codes DUD, DLL, DLY, DVL, BSI and RSI instead put a Delays object inside an Impact
        /// with delaysTypeSpecified set. PRN and PRO give CarParks records, and PTS gives a strike
        /// DisturbanceActivity. Inside this method, new TransitInformation names the record type,
        /// not the method, because object creation looks up only type names.
        /// </summary>
        public static SituationRecord TransitInformation(string datexPhr)
        {
            switch (datexPhr)
            {
                // CAC gives cancellations and SCN gives serviceWithdrawn;
                // transitServiceInformation is set without any Specified flag in these cases.
                case "CAC":
                    return new TransitInformation
                    {
                        transitServiceInformation = TransitServiceInformationEnum.cancellations
                    };

                case "SNS":
                    return new TransitInformation
                    {
                        transitServiceInformation = TransitServiceInformationEnum.serviceNotOperatingSubstituteServiceAvailable
                    };

                case "SCN":
                    return new TransitInformation
                    {
                        transitServiceInformation = TransitServiceInformationEnum.serviceWithdrawn
                    };

                case "DPN":
                    return new TransitInformation
                    {
                        transitServiceInformation = TransitServiceInformationEnum.serviceSuspended
                    };

                case "SSF":
                    return new TransitInformation
                    {
                        transitServiceInformation = TransitServiceInformationEnum.freeShuttleServiceOperating
                    };

                case "DEU":
                    return new TransitInformation
                    {
                        transitServiceInformation = TransitServiceInformationEnum.delayedUntilFurtherNotice
                    };

                case "SSO":
                    return new TransitInformation
                    {
                        transitServiceInformation = TransitServiceInformationEnum.shuttleServiceOperating
                    };

                case "SFB":
                    return new TransitInformation
                    {
                        transitServiceInformation = TransitServiceInformationEnum.serviceFullyBooked
                    };

                // FSN, BUN, PRS, PTN, RIS, RSN and USN all map to serviceNotOperating, so after
                // mapping these seven codes give equal records.
                case "FSN":
                    return new TransitInformation { transitServiceInformation = TransitServiceInformationEnum.serviceNotOperating };

                // The delay cases build an Impact holding a Delays object with delaysType and
                // delaysTypeSpecified set. transitServiceInformation is not assigned on these
                // records, so consumers must read impact.delays to find their meaning.
                case "DUD":
                    return new TransitInformation { impact = new Impact { delays = new Delays { delaysType = DelaysTypeEnum.delaysOfUncertainDuration, delaysTypeSpecified = true } } };

                case "DLL":
                    return new TransitInformation { impact = new Impact { delays = new Delays { delaysType = DelaysTypeEnum.longDelays, delaysTypeSpecified = true } } };

                // DLY gives plain delays; BSI and RSI further down build an equal record, so the
                // three codes cannot be told apart after mapping.
                case "DLY":
                    return new TransitInformation { impact = new Impact { delays = new Delays { delaysType = DelaysTypeEnum.delays, delaysTypeSpecified = true } } };

                case "DVL":
                    return new TransitInformation { impact = new Impact { delays = new Delays { delaysType = DelaysTypeEnum.veryLongDelays, delaysTypeSpecified = true } } };

                // PRN and PRO build the same CarParks records as the CarParks method's PRN and PRO
                // cases, Specified flag included.
                case "PRN":
                    return new CarParks { carParkStatus = CarParkStatusEnum.parkAndRideServiceNotOperating, carParkStatusSpecified = true };

                case "PRO":
                    return new CarParks { carParkStatus = CarParkStatusEnum.parkAndRideServiceOperating, carParkStatusSpecified = true };

                case "BSI":
                    return new TransitInformation { impact = new Impact { delays = new Delays { delaysType = DelaysTypeEnum.delays, delaysTypeSpecified = true } } };

                case "BUN":
                    return new TransitInformation { transitServiceInformation = TransitServiceInformationEnum.serviceNotOperating };

                // CAN gives a TransitInformation with the other value instead of an
                // OperatorAction, so here a cancellation looks like an ordinary transit record.
                case "CAN":
                    return new TransitInformation { transitServiceInformation = TransitServiceInformationEnum.other };

                // IAV keeps the journeyReference phrase used by Information and PoorEnvironment.
                case "IAV":
                    return new TransitInformation { journeyReference = "information available" };

                case "PRS":
                    return new TransitInformation { transitServiceInformation = TransitServiceInformationEnum.serviceNotOperating };

                case "PTN":
                    return new TransitInformation { transitServiceInformation = TransitServiceInformationEnum.serviceNotOperating };

                // PTS is answered with a DisturbanceActivity of type strike, equal to Activity's
                // EST record.
                case "PTS":
                    return new DisturbanceActivity { disturbanceActivityType = DisturbanceActivityTypeEnum.strike };

                case "RIS":
                    return new TransitInformation { transitServiceInformation = TransitServiceInformationEnum.serviceNotOperating };

                case "RSN":
                    return new TransitInformation { transitServiceInformation = TransitServiceInformationEnum.serviceNotOperating };

                case "RSI":
                    return new TransitInformation { impact = new Impact { delays = new Delays { delaysType = DelaysTypeEnum.delays, delaysTypeSpecified = true } } };

                // USI sets irregularServiceDelays through transitServiceInformation rather than
                // through an Impact with Delays, unlike the other delay-like codes above.
                case "USI":
                    return new TransitInformation { transitServiceInformation = TransitServiceInformationEnum.irregularServiceDelays };

                case "USN":
                    return new TransitInformation { transitServiceInformation = TransitServiceInformationEnum.serviceNotOperating };

                // Unknown codes become the incident obstruction.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Maps roadworks codes to MaintenanceWorks, ConstructionWorks,
        /// RoadOrCarriagewayOrLaneManagement, VehicleObstruction or OperatorAction records. The
        /// two-letter codes SN and GP match only in their exact form, like every other label.
        /// MaintenanceWorks records carry a one-element roadMaintenanceType array.
        /// ConstructionWorks records use constructionWorkType, and some add a Subjects object
        /// naming what is being worked on.
        /// </summary>
        public static SituationRecord MaintenanceWorks(string datexPhr)
        {
            switch (datexPhr)
            {
                case "CLE":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.cleaning }, };

                case "SAL":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.saltingInProgress }, };

                // SN is a two-letter code; "SN " with a trailing space, or "sn", would not match
                // and would reach the default.
                case "SN":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.snowploughsInUse }, };

                case "RMW":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.roadMarkingWork }, };

                case "RCW":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.installationWork }, };

                // RWK, RMK, RWL and RWM all give roadworks. RWL adds roadworksDuration longTerm
                // and RWM adds roadworksScale major, so only those extra fields tell the four
                // apart.
                case "RWK":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.roadworks }, };

                case "RWL":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.roadworks }, roadworksDuration = RoadworksDurationEnum.longTerm };

                case "RWM":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.roadworks }, roadworksScale = RoadworksScaleEnum.major };

                case "RMK":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.roadworks }, };

                case "RWR":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.resurfacingWork }, };

                case "RWX":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.roadworksClearance }, };

                // TLT, RLU and OSI all give a bare maintenanceWork record and are equal after
                // mapping.
                case "TLT":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.maintenanceWork }, };

                case "RLU":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.maintenanceWork }, };

                // RNL and RRW give a ConstructionWorks with constructionWork and the Specified
                // flag set, and no Subjects.
                case "RNL":
                    return new ConstructionWorks { constructionWorkType = ConstructionWorkTypeEnum.constructionWork, constructionWorkTypeSpecified = true };

                case "OSI":
                    return new MaintenanceWorks { roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.maintenanceWork } };

                // SAT switches family to a lane management record with singleAlternateLineTraffic.
                case "SAT":
                    return new RoadOrCarriagewayOrLaneManagement { roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.singleAlternateLineTraffic, };

                // GMW and RBM attach a Subjects object naming gasMainWork or bridge alongside
                // constructionWork.
                case "GMW":
                    return new ConstructionWorks { constructionWorkType = ConstructionWorkTypeEnum.constructionWork, subjects = new Subjects { subjectTypeOfWorks = SubjectTypeOfWorksEnum.gasMainWork } };

                case "RBM":
                    return new ConstructionWorks { constructionWorkType = ConstructionWorkTypeEnum.constructionWork, subjects = new Subjects { subjectTypeOfWorks = SubjectTypeOfWorksEnum.bridge } };

                case "RRW":
                    return new ConstructionWorks { constructionWorkType = ConstructionWorkTypeEnum.constructionWork, constructionWorkTypeSpecified = true };

                // WBC, WBS and WMW set constructionWork with its Specified flag and a Subjects
                // naming buriedCables, buriedServices or waterMain.
                case "WBC":
                    return new ConstructionWorks { constructionWorkType = ConstructionWorkTypeEnum.constructionWork, constructionWorkTypeSpecified = true, subjects = new Subjects { subjectTypeOfWorks = SubjectTypeOfWorksEnum.buriedCables } };

                case "WBS":
                    return new ConstructionWorks { constructionWorkType = ConstructionWorkTypeEnum.constructionWork, constructionWorkTypeSpecified = true, subjects = new Subjects { subjectTypeOfWorks = SubjectTypeOfWorksEnum.buriedServices } };

                case "WMW":
                    return new ConstructionWorks { constructionWorkType = ConstructionWorkTypeEnum.constructionWork, constructionWorkTypeSpecified = true, subjects = new Subjects { subjectTypeOfWorks = SubjectTypeOfWorksEnum.waterMain } };

                // RMM is the only case that fills maintenanceVehicles, building it with a one-slot
                // maintenanceVehicleActions array beside the maintenanceWork type.
                case "RMM":
                    return new MaintenanceWorks
                    {
                        roadMaintenanceType = new RoadMaintenanceTypeEnum[] { RoadMaintenanceTypeEnum.maintenanceWork },
                        maintenanceVehicles = new MaintenanceVehicles
                        {
                            maintenanceVehicleActions = new MaintenanceVehicleActionsEnum[1]
                        }
                    };

                // RMV gives a VehicleObstruction with slowMovingMaintenanceVehicle, equal to
                // Obstruction's RMV record.
                case "RMV":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.slowMovingMaintenanceVehicle };

                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "message cancelled"
                    };

                // GP gives saltingOrGrittingVehicleInUse, equal to Obstruction's GP record, while
                // SAL above gives a MaintenanceWorks with saltingInProgress.
                case "GP":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.saltingOrGrittingVehicleInUse };

                // NRL gives a lane management record with newRoadworksLayout rather than a works
                // record.
                case "NRL":
                    return new RoadOrCarriagewayOrLaneManagement { roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.newRoadworksLayout };

                // RBD matches RRW and RNL in result: constructionWork with the Specified flag set.
                case "RBD":
                    return new ConstructionWorks
                    {
                        constructionWorkType = ConstructionWorkTypeEnum.constructionWork,
                        constructionWorkTypeSpecified = true
                    };

                // RBL is the only case here whose constructionWorkType is blastingWork rather than
                // constructionWork.
                case "RBL":
                    return new ConstructionWorks { constructionWorkType = ConstructionWorkTypeEnum.blastingWork, constructionWorkTypeSpecified = true };

                // Unknown codes become the incident obstruction, not a works record.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Maps parking codes to CarParks records, each with one carParkStatus value and
        /// carParkStatusSpecified set true. CAN and IAV instead give OperatorAction records.
        /// </summary>
        public static SituationRecord CarParks(string datexPhr)
        {
            switch (datexPhr)
            {
                case "PSR":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.specialParkingRestrictionsInForce,
                        carParkStatusSpecified = true
                    };

                // PRO and PRN build records equal to TransitInformation's PRO and PRN cases.
                case "PRO":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.parkAndRideServiceOperating,
                        carParkStatusSpecified = true
                    };

                case "PRN":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.parkAndRideServiceNotOperating,
                        carParkStatusSpecified = true
                    };

                // PFS gives onlyAFewSpacesAvailable and PSA gives enoughSpacesAvailable; the
                // record carries the status word only, never a count.
                case "PFS":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.onlyAFewSpacesAvailable,
                        carParkStatusSpecified = true
                    };

                case "PRL":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.normalParkingRestrictionsLifted,
                        carParkStatusSpecified = true
                    };

                // PIX gives noParkingInformationAvailable, a different member from the
                // noParkAndRideInformation that PRX and PRC produce.
                case "PIX":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.noParkingInformationAvailable,
                        carParkStatusSpecified = true
                    };

                // PRX and PRC both give noParkAndRideInformation, so they are equal after mapping,
                // and PRX also matches Information's PRX record.
                case "PRX":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.noParkAndRideInformation,
                        carParkStatusSpecified = true
                    };

                // PMN, PMS, PKO and APF each pick their own full-or-no-space member:
                // noMoreParkingSpacesAvailable, multiStoryCarParksFull, carParkFull and
                // allCarParksFull.
                case "PMN":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.noMoreParkingSpacesAvailable,
                        carParkStatusSpecified = true
                    };

                case "PMS":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.multiStoryCarParksFull,
                        carParkStatusSpecified = true
                    };

                case "PSA":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.enoughSpacesAvailable,
                        carParkStatusSpecified = true
                    };

                case "PKO":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.carParkFull,
                        carParkStatusSpecified = true
                    };

                case "APF":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.allCarParksFull,
                        carParkStatusSpecified = true
                    };

                // PFN maps to noParkingAllowed, a restriction, unlike the occupancy members above
                // it.
                case "PFN":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.noParkingAllowed,
                        carParkStatusSpecified = true
                    };

                // CAN uses the lower-case cancellation text, while IAV below uses the capitalised
                // "Information available" text shared with Equipment, Rou and ActionPlan.
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "message cancelled"
                    };

                case "IAV":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "Information available"
                    };

                case "PRC":
                    return new CarParks
                    {
                        carParkStatus = CarParkStatusEnum.noParkAndRideInformation,
                        carParkStatusSpecified = true
                    };

                // Unknown codes become the incident obstruction rather than a CarParks record.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Maps winter equipment codes to WinterDrivingManagement records. Two pairs give equal
        /// records: WRM and WR give winterEquipmentOnBoardRequired, and SM and SR give
        /// useSnowChains. TM and TR both use useSnowTyres, but TR adds a vehicle filter, so only
        /// that filter tells them apart. CAN gives the lower-case cancellation.
        /// </summary>
        public static SituationRecord WinterDriving(string datexPhr)
        {
            switch (datexPhr)
            {
                // WRM and WR build the same record; only the type value is set.
                case "WRM":
                    return new WinterDrivingManagement
                    {
                        winterEquipmentManagementType = WinterEquipmentManagementTypeEnum.winterEquipmentOnBoardRequired,
                    };

                // SM and SR both give useSnowChains.
                case "SM":
                    return new WinterDrivingManagement
                    {
                        winterEquipmentManagementType = WinterEquipmentManagementTypeEnum.useSnowChains,
                    };

                case "TM":
                    return new WinterDrivingManagement
                    {
                        winterEquipmentManagementType = WinterEquipmentManagementTypeEnum.useSnowTyres,
                    };

                // STF gives the doNoUseStudTyres member, spelled exactly as the enum declares it.
                case "STF":
                    return new WinterDrivingManagement
                    {
                        winterEquipmentManagementType = WinterEquipmentManagementTypeEnum.doNoUseStudTyres,
                    };

                // TR is the only case that fills forVehiclesWithCharacteristicsOf, with a
                // one-element VehicleCharacteristics array, so the snow-tyre rule is tied to
                // vehicles matching that entry.
                case "TR":
                    return new WinterDrivingManagement
                    {
                        winterEquipmentManagementType = WinterEquipmentManagementTypeEnum.useSnowTyres,
                        forVehiclesWithCharacteristicsOf = new VehicleCharacteristics[]
                        {
                            new VehicleCharacteristics
                            {
                                // The vehicle entry sets vehicleEquipment to snowTyresInUse and
                                // marks it present with vehicleEquipmentSpecified.
                                vehicleEquipment = VehicleEquipmentEnum.snowTyresInUse,
                                vehicleEquipmentSpecified = true
                            }
                        },
                    };

                case "WR":
                    return new WinterDrivingManagement
                    {
                        winterEquipmentManagementType = WinterEquipmentManagementTypeEnum.winterEquipmentOnBoardRequired,
                    };

                case "SR":
                    return new WinterDrivingManagement
                    {
                        winterEquipmentManagementType = WinterEquipmentManagementTypeEnum.useSnowChains,
                    };

                // CAN gives the lower-case cancellation OperatorAction.
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "message cancelled"
                    };

                // The default builds the same one-element incident array as the other methods,
                // only written across several lines.
                default:
                    return new GeneralObstruction()
                    {
                        obstructionType = new ObstructionTypeEnum[]
                        {
                            ObstructionTypeEnum.incident
                        }
                    };
            }
        }

        /// <summary>
        /// Maps obstruction codes to five record families: AnimalPresenceObstruction,
        /// EnvironmentalObstruction, InfrastructureDamageObstruction, GeneralObstruction and
        /// VehicleObstruction. It also returns an OperatorAction for CAN, an Accident for TDX and
        /// VSA, and a roadCleared management record for RCL. Each record sets a single type value,
        /// or a one-element array for GeneralObstruction.
        /// </summary>
        public static SituationRecord Obstruction(string datexPhr)
        {
            switch (datexPhr)
            {
                // ANM, ANL and ANH grade animals on the road into animalsOnTheRoad,
                // largeAnimalsOnTheRoad and herdOfAnimalsOnTheRoad.
                case "ANM":
                    return new AnimalPresenceObstruction
                    {
                        animalPresenceType = AnimalPresenceTypeEnum.animalsOnTheRoad,
                    };

                case "ANL":
                    return new AnimalPresenceObstruction
                    {
                        animalPresenceType = AnimalPresenceTypeEnum.largeAnimalsOnTheRoad,
                    };

                case "ANH":
                    return new AnimalPresenceObstruction
                    {
                        animalPresenceType = AnimalPresenceTypeEnum.herdOfAnimalsOnTheRoad,
                    };

                // FLD through FLF return EnvironmentalObstruction records; FLD gives flooding and
                // FLF gives the separate flashFloods member.
                case "FLD":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.flooding,
                    };

                case "MUD":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.mudSlide
                    };

                case "AVL":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.avalanches
                    };

                case "FIG":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.grassFire
                    };

                case "EQD":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.earthquakeDamage
                    };

                case "FIR":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.seriousFire
                    };

                case "LSL":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.landslips
                    };

                case "ROC":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.rockfalls
                    };

                case "SEW":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.sewerOverflow
                    };

                case "STD":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.stormDamage
                    };

                case "FLT":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.fallenTrees
                    };

                case "SUB":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.subsidence
                    };

                case "FLF":
                    return new EnvironmentalObstruction
                    {
                        environmentalObstructionType = EnvironmentalObstructionTypeEnum.flashFloods
                    };

                // GAS, SWC, BRP, FPC and BWM return InfrastructureDamageObstruction records. BRP
                // gives burstPipe, while BWM gives the separate burstWaterMain member.
                case "GAS":
                    return new InfrastructureDamageObstruction { infrastructureDamageType = InfrastructureDamageTypeEnum.gasLeak, };

                case "SWC":
                    return new InfrastructureDamageObstruction { infrastructureDamageType = InfrastructureDamageTypeEnum.collapsedSewer, };

                case "BRP":
                    return new InfrastructureDamageObstruction { infrastructureDamageType = InfrastructureDamageTypeEnum.burstPipe, };

                case "FPC":
                    return new InfrastructureDamageObstruction { infrastructureDamageType = InfrastructureDamageTypeEnum.fallenPowerCables, };

                case "BWM":
                    return new InfrastructureDamageObstruction { infrastructureDamageType = InfrastructureDamageTypeEnum.burstWaterMain, };

                // From AIC to REW every case returns a GeneralObstruction with a one-element
                // obstructionType array.
                case "AIC":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.airCrash }, };

                // INS builds the same incident obstruction as the default, so an explicit INS and
                // an unknown code give equal records.
                case "INS":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident }, };

                case "CYC":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.cyclistsOnRoadway }, };

                case "HSC":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.highSpeedChase }, };

                case "MHR":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.hazardsOnTheRoad }, };

                case "OMV":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.objectsFallingFromMovingVehicle }, };

                case "OHX":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.obstructionOnTheRoad }, };

                case "SMV":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.spillageOccurringFromMovingVehicle }, };

                case "RDW":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.recklessDriver }, };

                // SHL gives shedLoad, equal to the Accident method's SHL record, so the two
                // methods agree on this code.
                case "SHL":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.shedLoad }, };

                case "CLW":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.clearanceWork } };

                case "CHI":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.childrenOnRoadway }, };

                case "SPL":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.spillageOnTheRoad }, };

                case "OBR":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.objectOnTheRoad }, };

                case "RAC":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.railCrash }, };

                case "REW":
                    return new GeneralObstruction { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.rescueAndRecoveryWork } };

                // From HBD to RMV every case returns a VehicleObstruction with one
                // vehicleObstructionType and no other fields.
                case "HBD":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.brokenDownHeavyLorry };

                case "BDB":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.brokenDownBus };

                case "BKD":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.brokenDownVehicle };

                case "OHV":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.overheightVehicle };

                case "VFR":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.vehicleOnFire };

                case "TLV":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.trackLayingVehicle };

                case "SVH":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.slowVehicle };

                case "PRV":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.prohibitedVehicleOnTheRoadway };

                case "MIL":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.militaryConvoy };

                case "LLD":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.longLoad };

                case "VWC":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.vehicleOnWrongCarriageway };

                case "VSM":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.dangerousSlowMovingVehicle };

                case "VOD":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.vehicleWithOverheightLoad };

                case "HAZ":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.vehicleCarryingHazardousMaterials };

                case "EMV":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.emergencyVehicle };

                case "WLD":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.vehicleWithOverwideLoad };

                case "ABL":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.abnormalLoad };

                case "CVY":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.convoy };

                // EMH gives highSpeedEmergencyVehicle, separate from EMV's emergencyVehicle.
                case "EMH":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.highSpeedEmergencyVehicle };

                case "RMV":
                    return new VehicleObstruction { vehicleObstructionType = VehicleObstructionTypeEnum.slowMovingMaintenanceVehicle };

                // CAN uses the lower-case cancellation text.
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "message cancelled"

                    };

                // TDX and VSA give an Accident of type other, the same record the Accident method
                // builds for them and for unknown codes.
                case "TDX":
                    return new Accident { accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.other } };

                case "VSA":
                    return new Accident { accidentType = new AccidentTypeEnum[] { AccidentTypeEnum.other } };

                // GP gives saltingOrGrittingVehicleInUse, equal to MaintenanceWorks' GP record.
                case "GP":
                    return new VehicleObstruction
                    {
                        vehicleObstructionType = VehicleObstructionTypeEnum.saltingOrGrittingVehicleInUse
                    };

                // RCL gives roadCleared, the value RoadOrCarriageway assigns to RCT.
                case "RCL":
                    return new RoadOrCarriagewayOrLaneManagement
                    {
                        roadOrCarriagewayOrLaneManagementType = RoadOrCarriagewayOrLaneManagementTypeEnum.roadCleared
                    };

                // Unknown codes, null included, become the incident obstruction, which is also
                // what INS returns.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }

        /// <summary>
        /// Maps road-surface codes to three families: WeatherRelatedRoadConditions for snow, ice
        /// and water, Conditions for general driving ratings, and NonWeatherRelatedRoadConditions
        /// for mud, sand, oil, fuel, leaves and chippings. The two road-condition families hold
        /// one-element arrays. Conditions records use a single value with its Specified flag.
        /// </summary>
        public static SituationRecord Weather(string datexPhr)
        {
            switch(datexPhr)
            {
                // From RWI to AQD every case returns a WeatherRelatedRoadConditions holding one
                // weatherRelatedRoadConditionType entry.
                case "RWI":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.wetAndIcyRoad,
                        }
                    };

                // SNR, SND, SNF, SNP and SRO grade snow into snowDrifts, deepSnow, freshSnow,
                // packedSnow and snowOnTheRoad.
                case "SNR":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.snowDrifts,
                        }
                    };

                case "SND":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.deepSnow,
                        }
                    };

                case "IBU":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.iceBuildUp,
                        }
                    };

                case "SLU":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.slushOnRoad,
                        }
                    };

                case "SNF":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.freshSnow
                        }
                    };

                case "SNP":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.packedSnow
                        }
                    };

                case "SRO":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.snowOnTheRoad
                        }
                    };

                // ICP, RBI, RIC and IBU split ice into icyPatches, blackIce, ice and iceBuildUp;
                // RWI gives wetAndIcyRoad and RAF gives freezingRain.
                case "ICP":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.icyPatches
                        }
                    };

                case "RBI":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.blackIce
                        }
                    };

                case "RIC":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.ice
                        }
                    };

                case "RAF":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.freezingRain
                        }
                    };

                case "SWH":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.surfaceWater
                        }
                    };

                case "AQD":
                    return new WeatherRelatedRoadConditions
                    {
                        weatherRelatedRoadConditionType = new WeatherRelatedRoadConditionTypeEnum[]
                        {
                            WeatherRelatedRoadConditionTypeEnum.slipperyRoad
                        }
                    };

                // DCE, DCZ, PAC and RSL return Conditions records rating driving as veryHazardous,
                // hazardous, passableWithCare or other, each with drivingConditionTypeSpecified
                // set true.
                case "DCE":
                    return new Conditions
                    {
                        drivingConditionType = DrivingConditionTypeEnum.veryHazardous,
                        drivingConditionTypeSpecified = true
                    };

                case "DCZ":
                    return new Conditions
                    {
                        drivingConditionType = DrivingConditionTypeEnum.hazardous,
                        drivingConditionTypeSpecified = true
                    };

                case "PAC":
                    return new Conditions
                    {
                        drivingConditionType = DrivingConditionTypeEnum.passableWithCare,
                        drivingConditionTypeSpecified = true
                    };

                case "RSL":
                    return new Conditions
                    {
                        drivingConditionType = DrivingConditionTypeEnum.other,
                        drivingConditionTypeSpecified = true
                    };

                // From RMD to LCI every case returns a NonWeatherRelatedRoadConditions with one
                // nonWeatherRelatedRoadConditionType entry. The record keeps only that enum value,
                // not the code that produced it.
                case "RMD":
                    return new NonWeatherRelatedRoadConditions
                    {
                        nonWeatherRelatedRoadConditionType = new NonWeatherRelatedRoadConditionTypeEnum[] { NonWeatherRelatedRoadConditionTypeEnum.mudOnRoad },
                    };

                case "LSR":
                    return new NonWeatherRelatedRoadConditions
                    {
                        nonWeatherRelatedRoadConditionType = new NonWeatherRelatedRoadConditionTypeEnum[] { NonWeatherRelatedRoadConditionTypeEnum.looseSandOnRoad },
                    };

                case "FUE":
                    return new NonWeatherRelatedRoadConditions
                    {
                        nonWeatherRelatedRoadConditionType = new NonWeatherRelatedRoadConditionTypeEnum[] { NonWeatherRelatedRoadConditionTypeEnum.oilOnRoad },
                    };

                case "OIL":
                    return new NonWeatherRelatedRoadConditions
                    {
                        nonWeatherRelatedRoadConditionType = new NonWeatherRelatedRoadConditionTypeEnum[] { NonWeatherRelatedRoadConditionTypeEnum.petrolOnRoad },
                    };

                case "RPC":
                    return new NonWeatherRelatedRoadConditions
                    {
                        nonWeatherRelatedRoadConditionType = new NonWeatherRelatedRoadConditionTypeEnum[] { NonWeatherRelatedRoadConditionTypeEnum.roadSurfaceInPoorCondition },
                    };

                case "RLS":
                    return new NonWeatherRelatedRoadConditions
                    {
                        nonWeatherRelatedRoadConditionType = new NonWeatherRelatedRoadConditionTypeEnum[] { NonWeatherRelatedRoadConditionTypeEnum.leavesOnRoad },
                    };

                case "LCI":
                    return new NonWeatherRelatedRoadConditions
                    {
                        nonWeatherRelatedRoadConditionType = new NonWeatherRelatedRoadConditionTypeEnum[] { NonWeatherRelatedRoadConditionTypeEnum.looseChippings },
                    };

                // CAN uses the lower-case cancellation text shared by most methods.
                case "CAN":
                    return new OperatorAction
                    {
                        actionPlanIdentifier = "message cancelled"
                    };

                // Unknown codes become the incident obstruction, so this method never returns
                // null.
                default:
                    return new GeneralObstruction() { obstructionType = new ObstructionTypeEnum[] { ObstructionTypeEnum.incident } };
            }
        }
    }
}
