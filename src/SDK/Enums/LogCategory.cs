/*
 * Defines a table of named Guid values, held as static read-only fields of one internal static
 * class, for the rest of the assembly to read as log category identifiers. Each field is set once,
 * when the class is first used, by parsing its string with new Guid(string). No field depends on
 * another, and the class has no methods. Its only behaviour is that parse and the value each field
 * holds. The fields follow no alphabetical or numeric order, so a new entry can go anywhere, and
 * callers reach a value by field name, never by position.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    /// <summary>
    /// The class is static and internal, so it cannot be instantiated and its fields are visible
    /// only inside this assembly. C# has no compile-time constant form for Guid, so every field is
    /// static readonly rather than const. That means these values cannot be constant case labels in
    /// a switch: code that branches on them needs if/else chains, when-guarded patterns or a
    /// Guid-keyed dictionary. The runtime runs the static initialization once, so concurrent first
    /// reads all see the same parsed values. Guid is a struct, so reading a field hands the caller
    /// a copy.
    /// </summary>
    internal static class LogCategory
    {
        /// <summary>
        /// Each initializer parses a hyphenated string of 32 hex digits. All of them run together
        /// in the class's static initialization, before first use. If any single literal were
        /// malformed, new Guid would throw FormatException there. That would surface as
        /// TypeInitializationException on the first access to any field of this class, not only the
        /// broken one, and the class would stay unusable afterwards.
        /// </summary>
        public static readonly Guid ExitButtonPushedEvent =
            new Guid("08e6d42f-09c4-4341-8c13-e36e7c800cae");

        /// <summary>
        /// Guid equality compares all 128 bits. A Guid read from stored data or parsed from text
        /// therefore equals this field whenever its bits match, whatever its source. The compiler
        /// does not require the fields to hold distinct values, so two names given the same literal
        /// would both match the same entries.
        /// </summary>
        public static readonly Guid DevicePropertyChanged =
            new Guid("e5bfce29-866b-4200-ac21-fca7eb0b7195");

        public static readonly Guid ModeDeactivatedPresenceEvent =
            new Guid("f1dd4050-71af-49a1-8f6b-5644e4621b16");

        public static readonly Guid SynchronisationEndedEvent =
            new Guid("e9a48d05-45cc-48af-bb27-ce7d82e61705");

        public static readonly Guid MapPropertyRemovedFromRegion =
            new Guid("dc4d9b54-b7f7-42b4-bfa1-5c17513a28a3");

        public static readonly Guid CommunicationFailureEvent =
            new Guid("fa6c41ee-8740-4d14-aa3f-cea179ffe867");

        public static readonly Guid UserSignedIn =
            new Guid("12f2ec13-2571-489c-a646-3ae88e839618");

        public static readonly Guid FireFightingFailureEvent =
            new Guid("95272164-c04a-4684-80f3-e5cc38d538c5");

        public static readonly Guid TestStartedSoakEvent =
            new Guid("1a4e2191-ca1e-42fd-8d80-489375638d58");

        public static readonly Guid MapDeleted =
            new Guid("3412ed3c-ef6b-4253-b26b-ccfa725c641a");

        public static readonly Guid TimerAborted =
            new Guid("8f1e0543-5916-462e-a9d7-a13d4628f2a2");

        public static readonly Guid SounderDisabledEvent =
            new Guid("e23ac880-432b-43f1-89e5-0e5125506a16");

        public static readonly Guid SmsReceivedEvent =
            new Guid("4dcb885f-4c3a-4281-90e2-9df7f5b07f8e");

        public static readonly Guid RegionArchived =
            new Guid("06c4407c-9363-4984-b90c-ce11a89cd080");

        public static readonly Guid TestSecureFinishedEvent =
            new Guid("f7fc40f1-aeed-4cfe-bb30-ab3fb95551ca");

        public static readonly Guid DoorOpenedForciblyEvent =
            new Guid("616dc78a-f323-47b6-a2dd-4f58aa927ca7");

        public static readonly Guid ConfigurationErrorInvalidPropertyValueEvent =
            new Guid("94a44c12-597b-4e27-b22a-ffd9bbe57249");

        public static readonly Guid PersonPermanentlyDeleted =
            new Guid("06666f64-a112-43d2-ab37-6d121c6a17a5");

        public static readonly Guid RoleCreated =
            new Guid("a4549dc0-f9cf-4d32-8991-e83e73fcd9d6");

        public static readonly Guid FireFightingDelayDisabledEvent =
            new Guid("b1d33fb8-a9b2-45f0-ad85-f4a7f0f9e30e");

        public static readonly Guid DeviceLinkCreated =
            new Guid("7e01ef31-5156-456f-bc8b-fedb1dac06f1");

        public static readonly Guid ServiceOutEvent =
            new Guid("8c19eea0-0ca4-4a5f-96a1-452016b5a4dc");

        public static readonly Guid RuleCreated =
            new Guid("2722f748-cdcc-4b55-842b-f27f4ed05a53");

        public static readonly Guid VisitClosed =
            new Guid("afe4b768-1624-49a7-a703-b929ed0fb250");

        public static readonly Guid DiallerRetryAttemptEvent =
            new Guid("2aae4412-e481-4cf2-8161-d0980656a4f3");

        public static readonly Guid DisarmFailureTooEarlyEvent =
            new Guid("d098b774-0b73-41a9-a904-b6ee8e718b1d");

        public static readonly Guid CallFailureFireBrigadeEvent =
            new Guid("c6fd9ba3-6764-460f-a4c6-a48b5fbc47c6");

        public static readonly Guid DisarmRemoteEvent =
            new Guid("fa18bb59-b8d7-490d-b9cf-059523e3207f");

        public static readonly Guid DeviceAccessMemoryForcedUploadEvent =
            new Guid("cd9c8653-f9c1-4b3a-bee9-140b1029ffa3");

        public static readonly Guid PrivilegeUnassigned =
            new Guid("0030c40f-5f8a-4fcb-a436-806ed362c677");

        public static readonly Guid KeyTurnEnableEvent =
            new Guid("d9807c22-dbc6-4dc0-bdbe-98be7b50ede0");

        public static readonly Guid TimeFramePropertyChanged =
            new Guid("316988ee-86ea-47ee-a9d9-1c4d2407670b");

        public static readonly Guid AttendanceMovementEvent =
            new Guid("bde7ecc0-828a-4e96-8402-4a9aa965decb");

        public static readonly Guid ReceptionDeleted =
            new Guid("64a26783-1e91-403e-b6e3-ce4e27921179");

        public static readonly Guid MotionDetectedEvent =
            new Guid("ef71bd0b-cf2c-4e62-b60b-332ef16e8185");

        public static readonly Guid RoleAssigned =
            new Guid("c580402c-4a86-4cac-97cd-df059f086f1f");

        public static readonly Guid CardTypeAssignedToPanel =
            new Guid("1ef2c5cb-9881-48f1-92bd-04eed459e2d2");

        public static readonly Guid TestStartedBatteryEvent =
            new Guid("b70b85a0-decd-4151-a732-1e6530355467");

        public static readonly Guid AppBehaviorDisabled =
            new Guid("9f5bf475-fcc4-454f-9d70-120de9669b6d");

        public static readonly Guid LiveVideoStreamRequested =
            new Guid("dce17a43-5019-4825-814e-ad02757f2431");

        public static readonly Guid AlarmCancelByKeyswitchEvent =
            new Guid("757ff670-c188-4b3e-99f0-32a3189cca4a");

        public static readonly Guid AuthenticationFailureEvent =
            new Guid("6c2d8fef-28ac-4a5e-a6ee-b072411e0186");

        public static readonly Guid UnknownEventDefinition =
            new Guid("e414241c-97a9-4f75-ade8-c248b72d393a");

        public static readonly Guid MemoryWarningAlmostFullEvent =
            new Guid("35051b4f-cd8d-44a9-b193-d978d70a9720");

        public static readonly Guid CallEndedEvent =
            new Guid("86f57046-96ac-495d-afca-2e8276c6c874");

        public static readonly Guid DevicePermanentlyDeleted =
            new Guid("f14a49cd-dc09-4c97-8564-a601505ee937");

        public static readonly Guid FireBrigadeDisabledActivationDelayEvent =
            new Guid("a6d65ca6-5554-4922-b51b-4dbd93d8f1b7");

        public static readonly Guid DisarmPartiallyEvent =
            new Guid("49fe7cac-c1a5-4321-a02a-606c36a8597d");

        public static readonly Guid DisarmDuringAlarmEvent =
            new Guid("63db8531-0c37-4469-b704-812888cc577f");

        public static readonly Guid MemoryLockedEvent =
            new Guid("4b1bc71a-9496-480b-92ad-ce3d3f5056dd");

        public static readonly Guid PersonArchived =
            new Guid("24aea4b6-cdf6-4570-ada4-3c2a7def7ea8");

        public static readonly Guid SmsConnectionTestManualCallEvent =
            new Guid("ad2937f8-ce11-40fd-aa77-1b2161b47bf7");

        public static readonly Guid AutomationZoneOnLevelEvent =
            new Guid("f2fa1af1-3e22-4a3e-bd7a-3b529c9c2bf6");

        public static readonly Guid AccessLevelAssigned =
            new Guid("9f409ba3-7a5f-40d1-8331-5cb6d8662bcb");

        public static readonly Guid DeviceCameraCreated =
            new Guid("808e22f6-d546-476a-b333-10a651f9a1d9");

        public static readonly Guid AppBehaviorEnabled =
            new Guid("a14783f2-ec12-469e-8e71-31050b4a3396");

        public static readonly Guid ShortCircuitRecoveredEvent =
            new Guid("f51ca90a-6126-4d9d-bf27-06d58d5d8d61");

        public static readonly Guid CardUnassignedFromDeck =
            new Guid("0dc0993b-8413-4c17-b173-37182e9892b9");

        public static readonly Guid ReportShown =
            new Guid("6001aec0-91f3-4416-9f5d-3be7f11c90df");

        public static readonly Guid AccessInExitTimeEvent =
            new Guid("53c84a3a-9377-4098-907f-6d72b7902200");

        public static readonly Guid CommunicationTestEvent =
            new Guid("309f1efb-67ab-4a75-8e25-108dcbf67563");

        public static readonly Guid RegionEvacuated =
            new Guid("6ad138c1-4246-4859-a1e7-24a597bb9505");

        public static readonly Guid ImportStartedEvent =
            new Guid("f392e65d-e1b1-45ae-89a5-92ace6563324");

        public static readonly Guid MemoryUnlockedEvent =
            new Guid("3bdbab9b-ca91-4d6a-8e0b-4094c954bc25");

        public static readonly Guid DoorOpenedEvent =
            new Guid("8cbda41e-753f-46f3-aa4c-f3468109b9e7");

        public static readonly Guid FuseFailureEvent =
            new Guid("79338dd0-b0d0-4405-a405-a9565857889b");

        public static readonly Guid BuzzerFailureRecoveredEvent =
            new Guid("d932af22-fdee-434b-a798-eca1f28f56ec");

        public static readonly Guid ArmAutomaticEvent =
            new Guid("0f1c8bdd-efc2-480d-9e72-5f2dd49cb8f4");

        public static readonly Guid RegionPermanentlyDeleted =
            new Guid("53a1ddd7-15e6-45c9-92fe-7c67c15bab9c");

        public static readonly Guid FailureSignalizationEnabledEvent =
            new Guid("4a82ea04-3fb2-4d10-a157-7f63ee9db283");

        public static readonly Guid FireAlarmPreconditionEvent =
            new Guid("c051f415-aae3-4179-9e35-f15da5dc77b3");

        public static readonly Guid ControlDeskDeletedNotificationEvent =
            new Guid("64912d3f-9275-4e72-a69e-60ddbed8bb06");

        public static readonly Guid RuleScriptChanged =
            new Guid("9af30081-a48a-4fbe-b2a7-d3d63fd7e388");

        public static readonly Guid ConversationEndedEvent =
            new Guid("894e64b2-3e0c-471f-9e42-7c0652dcab5c");

        public static readonly Guid FireBrigadeEnabledActivationDelayEvent =
            new Guid("f2fa54c0-21ac-42b7-b3a6-35f6f99713a0");

        public static readonly Guid AccessGrantedEvent =
            new Guid("16877f05-e96f-48d9-a85a-488bf67d7d18");

        public static readonly Guid RandomCheckReportFailed =
            new Guid("d28de866-a436-4a1f-972a-13d81b81b557");

        public static readonly Guid HolidaySetCreated =
            new Guid("523a734c-d76e-45f7-97d0-128b8f5cd8b4");

        public static readonly Guid RegionPropertyChanged =
            new Guid("dd0c283c-e3b1-4d41-b881-d4b7ba94851a");

        public static readonly Guid RemoteDisconnectActivatedEvent =
            new Guid("a4032dfa-bbbd-433c-a406-b1f296a2d421");

        public static readonly Guid ShortSupervisionEvent =
            new Guid("5c9e71c2-fa49-4bb7-bec1-e7ae3ae4a4f5");

        public static readonly Guid NotEnoughHighSecurerUsersOutputsActivatedEvent =
            new Guid("28d02181-4538-4c09-b86e-6c6ea7368b0a");

        public static readonly Guid CardProgrammedSuccessful =
            new Guid("b0ad894a-d03f-45d0-800b-6cbbde130f3b");

        public static readonly Guid CardDeckPropertyChanged =
            new Guid("364818f7-f88f-4b0b-8f07-c53ab401db41");

        public static readonly Guid AccessDeniedEvent =
            new Guid("6cfdf852-f227-4228-bfc3-e2556c174d5a");

        public static readonly Guid FireAlarmManualActivationEvent =
            new Guid("02f2e694-075f-4043-b88e-ed3edc3c563c");

        public static readonly Guid PanelAccessAllowed =
            new Guid("e2ca1332-9bed-4bc5-8e57-ed6d3c5b064d");

        public static readonly Guid PermissionDenied =
            new Guid("bdc14df4-353d-4900-a6c9-98b23fa26878");

        public static readonly Guid DefocusDetectedEvent =
            new Guid("68e931be-5f15-4195-bd6a-8d8cdd9fd073");

        public static readonly Guid TimeoutIngressEvent =
            new Guid("e6d401e2-a593-4713-ba8f-15225dd45c96");

        public static readonly Guid LockedEvent =
            new Guid("1084052c-4e40-4809-b0d1-1b45f9fd9e79");

        public static readonly Guid TimeDifferenceWarningTooBigEvent =
            new Guid("8aa223c5-80b4-49be-8f2b-1e94e2d39ad9");

        public static readonly Guid LineCrossedEvent =
            new Guid("2c07ac5a-1362-4c16-b113-65572d626713");

        public static readonly Guid DriverLinkFailureEvent =
            new Guid("ee1ba72b-35c5-4887-90fa-046b989ce84d");

        public static readonly Guid ActivationDelayEnabledSounderEvent =
            new Guid("1fb4bda7-c462-456f-b66b-d6901f9bcf8f");

        public static readonly Guid DriverSignatureMismatchDetectedEvent =
            new Guid("ada4e941-ef06-46de-86b6-145fc6c9e10d");

        public static readonly Guid SynchronisationFailedEvent =
            new Guid("aacb4946-ea2d-4112-a74d-9e77f9274d0f");

        public static readonly Guid DoorOpenedTooLongEvent =
            new Guid("c75e6055-55c4-4a3b-b42a-289b0e1cd487");

        public static readonly Guid AlarmSoonAfterArmEvent =
            new Guid("e9e42f04-436c-4b45-abae-969961c13e3c");

        public static readonly Guid StorageFailureRecoveredFullEvent =
            new Guid("e5609cd8-510b-4a31-8650-43206209433e");

        public static readonly Guid CardAssignedToDeck =
            new Guid("a7dbb6fa-dea7-458b-b3cf-0b52355cd79b");

        public static readonly Guid FailureSignalizationDeactivatedEvent =
            new Guid("3567610b-c485-4fec-b9ae-0e4a3080847c");

        public static readonly Guid DialInAnswerEvent =
            new Guid("a8f16e56-d094-4fef-a22b-f4f527feebb5");

        public static readonly Guid TimeFrameDayAdded =
            new Guid("c28a2799-c569-4d76-bc7f-7f1fd45883c5");

        public static readonly Guid MemoryFailureEvent =
            new Guid("b64fd23e-3dcb-4bef-8c59-585f9a84b53b");

        public static readonly Guid RedirectCallsActivatedEvent =
            new Guid("107445c3-5367-44d4-9b48-774561f78b6a");

        public static readonly Guid WarningBeforeAutomaticArmingEvent =
            new Guid("04bc6b29-c833-43ab-a16b-5a27a56a8ecf");

        public static readonly Guid AudioTransmissionStarted =
            new Guid("558bc37b-38b2-4eef-85db-b38eb78a2c66");

        public static readonly Guid AutomationZoneOnEvent =
            new Guid("9b665317-31d5-4f2d-88cf-3b365a217cd4");

        public static readonly Guid PersonCreated =
            new Guid("c967183a-8d42-4c42-9457-47276e008c77");

        public static readonly Guid PersonRestored =
            new Guid("e43dc2ec-a43f-4299-85f7-88ee36b0289e");

        public static readonly Guid UserPinChangedOnDeviceEvent =
            new Guid("59344b07-e595-4144-a75a-506beed4803d");

        public static readonly Guid AlarmInundationEvent =
            new Guid("05e37ff4-1e61-4047-ac03-5f9936d5b852");

        public static readonly Guid InternalCommunicationErrorEvent =
            new Guid("3d072d43-96fc-4893-a859-161862cad5c3");

        public static readonly Guid JournalClearedEvent =
            new Guid("f1619c3c-e57b-4c0a-8aa3-9f5d95b7ddd4");

        public static readonly Guid SounderActiveEvent =
            new Guid("9aa4edb8-4dbf-4272-b8b4-19a2e0f76c0d");

        public static readonly Guid TestSecureFailedEvent =
            new Guid("a6670f25-e1b3-409c-99e3-02423b609a51");

        public static readonly Guid AccessPointUnassigned =
            new Guid("c252e48e-e9a7-438d-b785-c0dfc953f7b7");

        public static readonly Guid ContinualRecordingFinishedEvent =
            new Guid("1861b6de-908b-41a1-a1cf-d2e78952e739");

        public static readonly Guid MonitoringCompanyCommandRestoredEvent =
            new Guid("168d885c-007c-4ddc-a1b8-434555756be6");

        public static readonly Guid TestStartedEvent =
            new Guid("ebeaf511-bc9b-4783-848c-8bb7b167d4f7");

        public static readonly Guid BuzzerEnableEvent =
            new Guid("f9eea7ab-f11c-4ca3-ac86-33c0967d99ed");

        public static readonly Guid ConfigurationChangedTimeEvent =
            new Guid("b4244812-bce4-4957-90b2-969ed76b306b");

        public static readonly Guid DeviceAccessMemoryClearedEvent =
            new Guid("bb937615-7811-4867-919b-a1fddb100b1f");

        public static readonly Guid EventPropertyChanged =
            new Guid("03bd50f3-0ad7-4757-ab08-9ef6ff49b54e");

        public static readonly Guid RingInterruptedRecoveredEvent =
            new Guid("7231392f-48d9-402f-a107-608e70f48d76");

        public static readonly Guid VideosignalLostEvent =
            new Guid("aa7d7fc1-12a1-4588-a9ab-3dd15270f077");

        public static readonly Guid MapParentChanged =
            new Guid("3bd2fad5-9b9b-464c-8cc9-e7bb2d5d3247");

        public static readonly Guid ArmFailureEvent =
            new Guid("7d7fd64e-7d03-46dc-9708-bf2038982999");

        public static readonly Guid SoundIntensityChangeSuddenEvent =
            new Guid("0d2ed8c5-b8a0-42ff-a362-a93e77d40a83");

        public static readonly Guid VisitCreated =
            new Guid("331b0b4f-9392-49a4-9d98-0fefdf3adc99");

        public static readonly Guid StorageFailureRecoveredEvent =
            new Guid("c4bacbef-b15c-4146-979b-73e40d1b49cd");

        public static readonly Guid ServiceOnEvent =
            new Guid("3f396f81-1566-4c90-9af7-a240efe643f3");

        public static readonly Guid ReceptionPropertyChanged =
            new Guid("2a7c0a6c-7e09-4cdf-a699-973a30cd7624");

        public static readonly Guid CardProgrammedFailed =
            new Guid("e8af9df1-9703-4c04-8bff-1be54f6df59a");

        public static readonly Guid CredentialPropertyChanged =
            new Guid("0cc8e017-57c0-4772-ae3e-aa17eef0fa9b");

        public static readonly Guid TestFailureInTestEvent =
            new Guid("35e32c0b-472d-4319-be6b-1962c4b3d0a7");

        public static readonly Guid PersonAddedToRegionManually =
            new Guid("ebdb8285-eb97-45f1-a876-2836ee099d38");

        public static readonly Guid DriverInstalled =
            new Guid("2e1231eb-a5a5-4e32-8a03-58925cf81cf6");

        public static readonly Guid RuleDisabled =
            new Guid("2c42f6a0-cf98-4cfd-bcfc-37964ce32769");

        public static readonly Guid AlarmFlowEvent =
            new Guid("b2a6125d-4ef1-4cb2-8da2-e6a88cdf3ccd");

        public static readonly Guid RulePropertyChanged =
            new Guid("15e449b8-d53d-420a-b6a7-dbccbb866f4f");

        public static readonly Guid DialRemoteEvent =
            new Guid("b367e43c-f19a-4932-b8fc-39a8539d12dd");

        public static readonly Guid ActiveCallRedirectedEvent =
            new Guid("68505ba3-e22b-4e87-bf7e-9757cf9d999a");

        public static readonly Guid FailureSignalizationActivatedEvent =
            new Guid("22ef2434-3491-4468-9d2e-e96a5dd64f21");

        public static readonly Guid MissingPrivilegeOperationAttempted =
            new Guid("9faabde8-f808-4631-aea6-24187261b39e");

        public static readonly Guid UnauthorizedOperationAttempted =
            new Guid("8093488d-a2ed-4847-97a6-6233070cc5a4");

        public static readonly Guid AlertActionFinishedEvent =
            new Guid("5252d418-6ab7-4de9-b183-58f872ba095f");

        public static readonly Guid ControlDeskAcknowlegedNotificationEvent =
            new Guid("729e4ed6-f553-404a-87c0-0e4d1df5d0e7");

        public static readonly Guid OverheatedEvent =
            new Guid("83e68161-7d41-48d9-9338-3f2d1b38d087");

        public static readonly Guid AccessLevelCreated =
            new Guid("b2acf4ae-9150-4d95-95ae-d86abbaf127d");

        public static readonly Guid SupervisionFailedEvent =
            new Guid("853007fe-c907-4af7-a2f2-1285041cbed4");

        public static readonly Guid TimedAntipassbackFullEvent =
            new Guid("b76df558-170b-4e62-8e56-6aea30258d5a");

        public static readonly Guid CardTypeCreated =
            new Guid("df32f97d-855d-4d29-877d-a2a7070f547f");

        public static readonly Guid OverloadedEvent =
            new Guid("31b022a7-8205-4245-b013-694bed8f7252");

        public static readonly Guid PersonCategoryChanged =
            new Guid("3563bfa7-2b80-4acf-bef9-e9dd9b6787d8");

        public static readonly Guid CredentialValidationRulePropertyChanged =
            new Guid("cdcfd086-d789-4ef7-8429-be73baf81838");

        public static readonly Guid ControlDeskNotificationLineFaultEvent =
            new Guid("be811bd5-c7ab-4498-9ea7-d91b2efad501");

        public static readonly Guid CardTypePropertyChanged =
            new Guid("05432761-4f14-41f6-b729-322f5bcd9a0c");

        public static readonly Guid VideoStoredEvent =
            new Guid("b566e0f1-b1c1-4d5b-bed5-d3bfc4d5f0ce");

        public static readonly Guid CredentialHolderRemoved =
            new Guid("f37a4e51-4a02-400c-a2ef-67954f209ad8");

        public static readonly Guid BackupAmplifierDeactivatedEvent =
            new Guid("c93b1ba9-b597-4f6c-b2c6-c62bec197a50");

        public static readonly Guid HolidayDeleted =
            new Guid("f6f0b81c-23fc-47e8-9874-164d6d17bd66");

        public static readonly Guid ExecuteProcessOnClientRequested =
            new Guid("ab2f8a0d-99b0-4084-813a-1d8fc56c78bf");

        public static readonly Guid RedirectCallsFromDeactivatedEvent =
            new Guid("9c488816-8433-4b25-96e6-2bba5317b83b");

        public static readonly Guid VisitorCreated =
            new Guid("afc74a49-8bc2-4a53-b44d-052ca0482f0a");

        public static readonly Guid RuleEnabled =
            new Guid("32624701-2c05-4919-9f62-b02e5e067b03");

        public static readonly Guid SmsConnectionTestAutomaticCallEvent =
            new Guid("c17a8179-12cc-4962-81c2-6f557982c2cf");

        public static readonly Guid SupervisionRestoredEvent =
            new Guid("7d08d33e-21f1-4e0e-adda-bf2eb0dbc9ca");

        public static readonly Guid FuseFailureRecoveredEvent =
            new Guid("a354cf84-4514-4704-a3d9-644c695dcad1");

        public static readonly Guid FireFightingDelayEnabledEvent =
            new Guid("9d8dede4-3731-4621-be73-65499fd83d47");

        public static readonly Guid VehicleRegistrationPlateRecordedEvent =
            new Guid("a6ecd5a6-9029-4ad3-bd76-14106eea9f03");

        public static readonly Guid AccessLevelUnassigned =
            new Guid("c383eb92-9696-4e6c-ba67-638e646b6462");

        public static readonly Guid DisarmDuringAlarmRemoteEvent =
            new Guid("cfc54925-cfb4-4769-a271-26cccefe293a");

        public static readonly Guid PowerSaveModeFinishedEvent =
            new Guid("b2fe1f28-b95d-40ad-82f0-a4fe82edfe76");

        public static readonly Guid HolidayCreated =
            new Guid("413a691c-e913-4ec5-84bf-49f043002b9b");

        public static readonly Guid DuressAlarmOnKeyboardEvent =
            new Guid("1d4d6d79-67a0-484c-93d8-0a92098cec96");

        public static readonly Guid CaptureVideoPictureRequested =
            new Guid("829aae95-2fe7-4fd5-af2e-2974a5b73722");

        public static readonly Guid PhoneCommunicatorFailureRecoveredEvent =
            new Guid("cca6e0c7-d219-4186-aaf0-8828c08a4e94");

        public static readonly Guid LocalAlarmEvent =
            new Guid("f3226280-2224-490e-a764-03cf3fe2ebe4");

        public static readonly Guid FireAlarmCounterNotifyEvent =
            new Guid("2a40cc83-9151-4b08-af0c-db5ae3cbe2d5");

        public static readonly Guid ExceptionUnhandledEvent =
            new Guid("23cce953-c919-4774-8f9b-ecfc5c37e2aa");

        public static readonly Guid ConfigurationErrorInvalidTreeEvent =
            new Guid("7011a245-24e0-41bd-b42a-1c5c9db9034b");

        public static readonly Guid FailureRecoveredEvent =
            new Guid("5421310e-6bd2-4976-9a8a-c55840e239cc");

        public static readonly Guid TestFailureBatteryEvent =
            new Guid("5fccd027-02d3-420e-aba7-262601d02bba");

        public static readonly Guid HardwareFailureEvent =
            new Guid("55962bce-e05d-4b5b-b87a-e811a7976790");

        public static readonly Guid ValueBelowToleranceEvent =
            new Guid("b8b21fcd-0037-421c-b27d-a6e0ebf54709");

        public static readonly Guid RandomCheckReportPassed =
            new Guid("ffe3997b-90b3-4b7a-aa65-dcc1292e6cbd");

        public static readonly Guid TestFinishedEvent =
            new Guid("54ee5a5f-42d3-4706-ae7f-178fa4b4d3e1");

        public static readonly Guid ConfigurationExitedByTechnicianEvent =
            new Guid("98d22e70-6de9-4e58-ad1d-e4106548f170");

        public static readonly Guid SuspiciousButtonActiveEvent =
            new Guid("409d671c-9d22-4e63-b86a-c57637bb149c");

        public static readonly Guid DeviceFaultConfigurationEvent =
            new Guid("1b465d8f-809c-433f-b534-0dd3189cca5a");

        public static readonly Guid RegionIsNotEmpty =
            new Guid("b18889b7-d77f-4f03-b599-35708becdcf6");

        public static readonly Guid SceneChangeSuddenEvent =
            new Guid("41e9e174-8621-47d7-ae81-cf441bc82347");

        public static readonly Guid AccessGrantedUnknownIdentifierEvent =
            new Guid("e351a00c-24fa-4b8e-a0da-d5e40bdfbe1f");

        public static readonly Guid SaveRecordedStreamRequested =
            new Guid("9161529d-6834-4445-abbe-930cdfb81c37");

        public static readonly Guid RoleDeleted =
            new Guid("acddc998-424e-42d2-86b4-4fda6e47beec");

        public static readonly Guid BypassEvent =
            new Guid("b188248f-a76c-4920-8293-6a206b3a13d0");

        public static readonly Guid LineFaultMonitorRestoredEvent =
            new Guid("3d66ac1a-e670-4721-af80-eb66aab66d5a");

        public static readonly Guid FingerDeleted =
            new Guid("c9e33a4c-eb9a-4435-a167-1df216e0f9cd");

        public static readonly Guid CardDeckCreated =
            new Guid("5c8a1875-3f62-49c4-a59e-560518c4bf3c");

        public static readonly Guid EventFilterPropertyChanged =
            new Guid("4eb61e9c-5f1b-4992-b125-8eb9ed9dacad");

        public static readonly Guid CredentialDisabled =
            new Guid("d167b505-1748-4f93-bfe0-df57f79a3b90");

        public static readonly Guid FailureRecoveredEncryptionErrorEvent =
            new Guid("7435856a-c85e-4ee8-aa00-70c6e2930e27");

        public static readonly Guid RegionRestored =
            new Guid("688cbdf2-6a98-4938-b60e-261dd63c6202");

        public static readonly Guid PermissionGranted =
            new Guid("8ae4ecbd-3b40-4250-af36-90bd28d171b1");

        public static readonly Guid NoDialToneEvent =
            new Guid("51f7e892-37ff-4714-ad2d-81a1184143f2");

        public static readonly Guid DuressAlarmResetByKeyEvent =
            new Guid("11931234-bdab-41cd-8c19-e10f79430a85");

        public static readonly Guid RegionDeviceLinkCreated =
            new Guid("c39d3fa5-3baf-474d-873a-4194bdc76f60");

        public static readonly Guid FailureSignalizationDisabledEvent =
            new Guid("8b0aedbf-e813-4d33-b125-b18bed153f16");

        public static readonly Guid MaximalLevelOverrunEvent =
            new Guid("265001de-b0fb-4384-8b1e-63b4c279f95c");

        public static readonly Guid FirstIdentificationNotifyKeepsOpenEvent =
            new Guid("c3341e95-e460-47b8-8719-a9ba15df5f9b");

        public static readonly Guid TimeFrameAdded =
            new Guid("32762d22-f116-4471-9c06-ca1b7cbaced6");

        public static readonly Guid RegionEntranceDetectedEvent =
            new Guid("7c1703f3-5c60-4d30-854a-ddcaccdd804b");

        public static readonly Guid RuleActivated =
            new Guid("7a817f37-f47d-467c-8067-c8f31cd614c4");

        public static readonly Guid AllActiveAlarmsDeleted =
            new Guid("d63438c8-a901-4c70-870c-e2cac1b87379");

        public static readonly Guid BuzzerDisableEvent =
            new Guid("94b08107-492e-4b6c-9e86-b6a335631854");

        public static readonly Guid BypassCancelEvent =
            new Guid("b4f76715-7e1a-4986-b884-2247c8472e5a");

        public static readonly Guid CardDeckDeleted =
            new Guid("7ed17485-fe69-40d9-b193-891f733d1629");

        public static readonly Guid SounderFailureRecoveredEvent =
            new Guid("83d7f031-64b4-4df5-a96d-ea5b57fd0776");

        public static readonly Guid NotEnoughHighSecurerUsersRestoredEvent =
            new Guid("51945b22-4c65-4023-94af-f5dc26c027c8");

        public static readonly Guid SmsConnectionTestCallFailedEvent =
            new Guid("a5092ce7-b1c2-43d3-acb9-6e8ae906b90d");

        public static readonly Guid SounderFailureEvent =
            new Guid("c301f825-7bf8-4461-96d4-07364f63ca9c");

        public static readonly Guid BlockedIdentifierUsageDetectedEvent =
            new Guid("e711e35f-1200-4fe7-9610-3ffd911cbb79");

        public static readonly Guid WalkTestSucceededEvent =
            new Guid("c334e768-f78b-433e-8e66-b443f75efb0f");

        public static readonly Guid ServiceModeExitedEvent =
            new Guid("529ad550-351e-44b6-8f25-7df224c717e2");

        public static readonly Guid CounterValueChanged =
            new Guid("aa9d1e3d-815b-423b-87d8-c6f194f5a86f");

        public static readonly Guid ConfigurationErrorEmptyVirtualParentEvent =
            new Guid("14dfd26b-eab8-4ebe-bce6-fef0f7440088");

        public static readonly Guid PermissionRevoked =
            new Guid("117d310e-d15b-4742-b53b-9a093f8ee6fb");

        public static readonly Guid TestNormalInTestEvent =
            new Guid("6c7a315b-d013-48c2-929a-e7020fdd4b8a");

        public static readonly Guid ClosedEvent =
            new Guid("fb7660c1-080f-4c15-ab87-a0f86e4c6b46");

        public static readonly Guid TimerActivated =
            new Guid("7f1fc55b-a230-47df-a7b5-eeffb180c350");

        public static readonly Guid DeviceModeActivatedEvent =
            new Guid("e666521b-6ac4-4317-a9b9-e77ebd73d875");

        public static readonly Guid SuccessfulReportingToCentralStationEvent =
            new Guid("108a0862-6637-4c3a-9ebf-555e2e5a45f0");

        public static readonly Guid AlarmAcked =
            new Guid("c78cd3dc-2da7-4e27-95cf-f03d5c75c3c8");

        public static readonly Guid SmsConnectionTestCallFinishedEvent =
            new Guid("1bda0a47-99f6-4b22-ac06-f55b71d4dcf6");

        public static readonly Guid SecurityActionFinishedEvent =
            new Guid("b9f08284-e843-4fe6-a684-31bcccfb2f9c");

        public static readonly Guid FaceDetectedEvent =
            new Guid("8096cdc9-ed28-4d0d-91dc-e1bfd8f3b2cc");

        public static readonly Guid RecordingBookmarkCreatedEvent =
            new Guid("facc849a-2b36-4e56-95b8-f75013e7d3bb");

        public static readonly Guid ConnectionEndedEvent =
            new Guid("15b6f017-343d-45eb-8511-255292f071a9");

        public static readonly Guid TimerStoppedEvent =
            new Guid("b5a312da-f5b0-4285-847e-aae77e6e4ba3");

        public static readonly Guid PowerSaveModeStartedEvent =
            new Guid("775d438b-079c-4f3b-882f-590222005e18");

        public static readonly Guid DoorOpenedPermanentlyEvent =
            new Guid("b584085f-d954-40a7-a067-37f104bf2702");

        public static readonly Guid FailureEvent =
            new Guid("aa026b38-1f0d-42a4-a9fe-f8e1d8893521");

        public static readonly Guid FireAlarmPreconditionRecoveredEvent =
            new Guid("fb62b57c-47a8-48d9-8028-af0efa98aefc");

        public static readonly Guid MapCreated =
            new Guid("68ed9432-aa2a-4946-9ef9-55319ab04193");

        public static readonly Guid PersonParentChanged =
            new Guid("7c088f4a-cff7-4f57-911e-eb0bea3d26b3");

        public static readonly Guid WarningEvent =
            new Guid("aae50bb8-d89c-4e13-a460-8390563a9bca");

        public static readonly Guid EventFilterFailedToCompile =
            new Guid("18058bd1-ca3a-4c45-8d0b-05a339bc7f15");

        public static readonly Guid RegionLimitReached =
            new Guid("7575babf-8bda-4631-b26c-bf3e4fe9db80");

        public static readonly Guid BatteryLowWarningRecoveredEvent =
            new Guid("688e866e-a762-4bb0-a8e2-d75d31b81c36");

        public static readonly Guid CredentialsUnmerged =
            new Guid("b2e58067-6774-421c-adda-e0ed6cc30258");

        public static readonly Guid VisitorCategoryChanged =
            new Guid("b9373852-7d60-4d42-ac3b-01e54f045c7f");

        public static readonly Guid DisabledEvent =
            new Guid("75b3220d-b225-4518-b956-71eaa76eb8a7");

        public static readonly Guid CancelCodeRequestSentEvent =
            new Guid("d203a022-74c1-470a-8417-7582bf9e808b");

        public static readonly Guid NotEnoughHighSecurerUsersEvent =
            new Guid("4a04ea23-991a-409a-a3f7-359475303f1b");

        public static readonly Guid FailureSignalizationDisabledDelayEvent =
            new Guid("cf60f1b9-503b-4d13-9e0f-a7683a20bd7b");

        public static readonly Guid PresetStoredEvent =
            new Guid("841d13e7-252c-4c9c-b7c7-ee1860e99890");

        public static readonly Guid UserSignedOff =
            new Guid("5bc6f8ad-8696-4f9e-8144-5f79dcb09d92");

        public static readonly Guid NonTransferableCredentialCreated =
            new Guid("70b1b1fc-5d8a-4469-a8db-bcf7de7ff378");

        public static readonly Guid FailureSignalizationFailureEvent =
            new Guid("d9b5f64b-dcb5-478e-a907-434f9ebafd2d");

        public static readonly Guid ReportPrinted =
            new Guid("48e96780-4126-4771-8179-f2993b1ba05d");

        public static readonly Guid RestartColdEvent =
            new Guid("7cfaf3b8-ccee-43bc-9c42-ad58f06cb6c7");

        public static readonly Guid FireFightingDisabledEvent =
            new Guid("7297719d-0c26-42aa-a968-f91a92e0eaab");

        public static readonly Guid CredentialEnabled =
            new Guid("51b01596-8a62-429c-8150-16c2558d308b");

        public static readonly Guid TimeFrameRemoved =
            new Guid("f50b2da3-b82c-4047-9f50-79c7ba5a958e");

        public static readonly Guid AutomaticArmPostponedByUserEvent =
            new Guid("e74c7335-c37d-4cdf-9c1e-8e4a9fc13b5b");

        public static readonly Guid CardTypeRemovedFromPanel =
            new Guid("ac148b00-c9d5-42f8-b632-fb247dfe3b47");

        public static readonly Guid ExternalMessageSentFailedEvent =
            new Guid("1c4f65e7-7cf6-4822-a1bb-d4fc93618c30");

        public static readonly Guid CardCodeChanged =
            new Guid("91abc43e-a790-44f5-b88d-5a690f73145a");

        public static readonly Guid AccessLevelDeleted =
            new Guid("9fd6d00d-2310-4399-8082-7c508c47d662");

        public static readonly Guid MenuEnteredEvent =
            new Guid("8c7e97ec-c9ad-47de-b6d4-0397743a2d6b");

        public static readonly Guid EventFilterDeleted =
            new Guid("7a18a53f-fa46-45f7-8e2a-909bd9425f8f");

        public static readonly Guid FireGroupWarningRecoveredEvent =
            new Guid("268d8a2f-7161-4380-8a73-2590621bb282");

        public static readonly Guid ControlDeskNotificationErrorEvent =
            new Guid("b6984991-0d6f-412d-8866-b6b71076e28b");

        public static readonly Guid AlarmRecoveredInExitTimeEvent =
            new Guid("3c3373a7-69f0-4a4b-834a-30544194d3ef");

        public static readonly Guid ControlDeskNotificationActive1Event =
            new Guid("f5229adc-e5d7-4e3d-a6bd-331004e56973");

        public static readonly Guid PermissionDeniedNonInherited =
            new Guid("e6afeef7-1c5f-4717-9fb4-2d35a52a1d7f");

        public static readonly Guid GroundingFaultEvent =
            new Guid("ec66615e-08e3-4984-83d6-afd3f21d2dee");

        public static readonly Guid DeviceUploadResolved =
            new Guid("a6829506-783f-4b84-92b8-800c6d6e9c99");

        public static readonly Guid InternalCommunicationErrorRecoveredEvent =
            new Guid("aa4cac74-3182-4c6d-94ca-429da6823be0");

        public static readonly Guid ControlDeskNotificationEmergencyCallEvent =
            new Guid("5972ca8c-dad2-4224-93cd-8ff5abc3a1f4");

        public static readonly Guid FloorAccessedOnDeviceEvent =
            new Guid("607e177f-6cfb-4e7d-afc2-2d809e6389cb");

        public static readonly Guid RedialEvent =
            new Guid("0c3732a9-e2ed-4283-9991-7e4dd9c395db");

        public static readonly Guid AccessLevelPropertyChanged =
            new Guid("81947bc8-934b-45d0-8f17-c77e33bfb7ef");

        public static readonly Guid DriverStoppedLicenseExpiredEvent =
            new Guid("7bd14cce-ad91-4e2c-886f-40b18d8d5b0a");

        public static readonly Guid RegionReportCreated =
            new Guid("57b83e9a-23ef-4ed0-be2d-cc51717b5569");

        public static readonly Guid SounderDeactivatedEvent =
            new Guid("bca33826-2214-47f0-97c4-bc23fb82faab");

        public static readonly Guid MusterRegionRollCalled =
            new Guid("b08ba84c-62f6-409d-b049-c39216d4b777");

        public static readonly Guid RemoteCallbackTriggeredEvent =
            new Guid("d4486fab-2e83-4ef5-9764-e17e82f0575f");

        public static readonly Guid PrinterFailureEvent =
            new Guid("de1662c5-fae3-47ef-8100-afc66036c1b0");

        public static readonly Guid AudiosignalLostRecoveredEvent =
            new Guid("d95d82ca-66f5-4385-8d6a-b4338c16af18");

        public static readonly Guid RecordedVideoStreamRequested =
            new Guid("de225c7c-62a0-4a5d-9599-183ed870b049");

        public static readonly Guid AuthenticationFailed =
            new Guid("4bd740c3-4378-4d47-b3d1-0fde27a36701");

        public static readonly Guid BuzzerMutedEvent =
            new Guid("7a78d9d3-e87e-4dd2-9e9e-6a4771d4d564");

        public static readonly Guid ArmRemoteEvent =
            new Guid("abb15840-6775-48b5-9926-77f526d75e21");

        public static readonly Guid OverheatedRecoveredEvent =
            new Guid("465002a1-18e0-4be3-b66e-810c198fc3e0");

        public static readonly Guid UnlockedEvent =
            new Guid("7f09746d-11ee-4c04-870b-171f9aa4a343");

        public static readonly Guid AreaFailureSearchRestoredEvent =
            new Guid("ea96c3f3-45d2-41fd-9679-e463ed9aae3c");

        public static readonly Guid CredentialsMerged =
            new Guid("f5161b8a-8169-47aa-acfa-b8ff34804a3c");

        public static readonly Guid DocumentAssociationRemoved =
            new Guid("a35a114f-baca-46a1-b7d3-59f1cb7aa3a6");

        public static readonly Guid BackupConnectionDeactivatedEvent =
            new Guid("88795fc2-1e94-44da-8929-a0ad7d66cf8c");

        public static readonly Guid CardFormatPropertyChanged =
            new Guid("687b596c-9792-418d-b237-36664b24adf4");

        public static readonly Guid FireBrigadeDisabledCallEvent =
            new Guid("e2d3718c-3036-4e9a-ba2c-d72fb2a4c0c9");

        public static readonly Guid StorageFailureEvent =
            new Guid("ebfbe912-2f4f-4695-b44e-dbd7c98ebf69");

        public static readonly Guid NetworkDownEvent =
            new Guid("9edc1f40-f786-4998-9f4a-e956a9cdc59d");

        public static readonly Guid DeviceCreated =
            new Guid("e1128719-c51c-4098-a5de-07e8352e7619");

        public static readonly Guid MainsFailureRecoveredEvent =
            new Guid("5025dbe1-706f-48d5-98a1-91209ac4592b");

        public static readonly Guid ArmFailureTooEarlyEvent =
            new Guid("3aa512a9-b469-4a05-a65f-e10a1f344f59");

        public static readonly Guid FilmLowRestoredEvent =
            new Guid("80311216-6d6c-4bfb-9682-ff5daa09b02a");

        public static readonly Guid TestAlarmInTestEvent =
            new Guid("9fbddc29-52d3-408c-83b7-eaa97f27d6d5");

        public static readonly Guid ArmPartiallyEvent =
            new Guid("c4e945b6-6d19-441f-910f-2f2590b10b36");

        public static readonly Guid PasswordChanged =
            new Guid("28964104-0135-48fd-8fac-9759e85e8f3e");

        public static readonly Guid SecurityActionStartedEvent =
            new Guid("db06ab80-d824-4b55-a5a2-0175b8e24433");

        public static readonly Guid UploadFailureEvent =
            new Guid("f85bf498-dbc6-4a64-9dfe-96edbc3d91de");

        public static readonly Guid TamperEvent =
            new Guid("da81009c-1aad-4101-93f9-a694f21eaed6");

        public static readonly Guid FailureSignalizationEnabledDelayEvent =
            new Guid("31de988e-5b00-4c59-97e9-81d6da4b5d1c");

        public static readonly Guid BuzzerFailureEvent =
            new Guid("d4ad9657-8565-423d-92c3-1e9c31905fea");

        public static readonly Guid GroupCallStartedEvent =
            new Guid("c8aa4d52-d735-4ac1-a237-55484393ecdd");

        public static readonly Guid CommsFailureRestoredEvent =
            new Guid("1ab62ca9-5588-4d98-b672-e0e5d8ded7b0");

        public static readonly Guid CredentialValidationRuleDisabled =
            new Guid("78cba14c-b4e8-4cc7-afe4-cc38c914fe2a");

        public static readonly Guid TestAutomaticEvent =
            new Guid("2a9c802f-19b2-4bd1-828d-b8303cd3bf1c");

        public static readonly Guid RingFailureRecoveredShuntEvent =
            new Guid("04699580-8652-43a9-893f-2105d6577e7d");

        public static readonly Guid ConnectionInterruptedEvent =
            new Guid("85bb81d2-c3d4-4a70-b203-438ae4469408");

        public static readonly Guid DirtyEvent =
            new Guid("86710b0d-fa83-4074-accd-317ce4983e20");

        public static readonly Guid RegionLimitRestored =
            new Guid("4d439a76-5f4f-486c-9dd0-9378cad09ce4");

        public static readonly Guid RegionReentryDetected =
            new Guid("cc6c5928-7938-45f3-8ed4-e6a1ff6eb1c7");

        public static readonly Guid RegionIsEmpty =
            new Guid("2a8f22b6-6e89-418d-be3e-a7020730b56e");

        public static readonly Guid ActivationDelayDisabledSounderEvent =
            new Guid("46af95ee-cc68-45fb-a500-43135ae0e09a");

        public static readonly Guid EventFilterCreated =
            new Guid("93977042-d5c4-4401-b442-c60e26ecbe02");

        public static readonly Guid ValueOverToleranceEvent =
            new Guid("42bdeec9-c8f2-40ae-910d-5f1e99a5760b");

        public static readonly Guid AlarmCancelByUserEvent =
            new Guid("ac6cb655-b4d7-4bb0-b100-65328d548c54");

        public static readonly Guid EvacuationStartedEvent =
            new Guid("f4547c86-f44f-48c4-b364-5262b7e9b921");

        public static readonly Guid EngineerResetPerformedEvent =
            new Guid("0910832f-4c81-4258-bd9a-ae934d489b80");

        public static readonly Guid RingingEvent =
            new Guid("749deb83-dc8b-4d4a-b474-1f89dd3a65b5");

        public static readonly Guid AlarmAntimaskingEvent =
            new Guid("f9754e03-4bd4-48ca-979b-646855d9b725");

        public static readonly Guid CallingEvent =
            new Guid("cb09b2db-80a6-4582-ad9e-ef8e2da28b1b");

        public static readonly Guid FireAlarmEvent =
            new Guid("6f13f677-3dd9-48c1-be5b-85b4d60c4f89");

        public static readonly Guid StorageFailureFullEvent =
            new Guid("af7e22fd-bdb6-4200-8a0f-3798f75631bb");

        public static readonly Guid ExitFailureEvent =
            new Guid("943f1f4d-3b1d-49bd-8f30-9ddd59b1c1c9");

        public static readonly Guid KeyRetrievedEvent =
            new Guid("05af4b8f-638f-442d-99a9-5a53aca2fc82");

        public static readonly Guid TimerStartedEvent =
            new Guid("4aed6dfe-0403-4265-824c-3744295fabfa");

        public static readonly Guid ImportChangesConfirmedEvent =
            new Guid("3e084e1e-1d8b-4223-b9c7-476e31fcb9ea");

        public static readonly Guid BatteryLowWarningEvent =
            new Guid("c43d1a39-8d6f-42b2-a405-5762208e54c6");

        public static readonly Guid PrinterFailureRecoveredEvent =
            new Guid("e841397f-f9ac-41ed-a7a2-928ed36a999c");

        public static readonly Guid PopupEnabledEvent =
            new Guid("d114d1aa-9b74-4e1f-b657-ea20403fb99e");

        public static readonly Guid MultipleCallStartedEvent =
            new Guid("4f6cdec2-6382-4fa8-81d9-5f35ca1115cf");

        public static readonly Guid ModeActivatedPresenceEvent =
            new Guid("3642fbf5-ce3c-421c-b75e-0e09a97d224f");

        public static readonly Guid ShortCircuitEvent =
            new Guid("496bd599-f569-4550-a0b0-2897b728207d");

        public static readonly Guid AlarmRecoveredAutomaticEvent =
            new Guid("6a5c29cb-7d65-47cc-833d-00eb1b9c2f71");

        public static readonly Guid LineDownEvent =
            new Guid("c2ff0680-9d76-4b45-bd31-f900dc280bf3");

        public static readonly Guid ArmRearmEvent =
            new Guid("677a7b62-0042-4007-953a-617f46606a25");

        public static readonly Guid VisitorDeleted =
            new Guid("2154cda3-d44d-4aa6-a55d-34feeb694912");

        public static readonly Guid TimeFrameDayRemoved =
            new Guid("926fc147-4c02-4824-ab65-2c22c4712b92");

        public static readonly Guid MinimalLevelUnderrunEvent =
            new Guid("d157e39a-d378-47c2-bfaf-7d49d261343c");

        public static readonly Guid TimeoutEgressEvent =
            new Guid("b576f624-8d14-4166-ac54-abaee8c98524");

        public static readonly Guid RemotelyRedirectAllCallsEvent =
            new Guid("d95ceedb-8800-475a-804f-c9c3489a540b");

        public static readonly Guid RegionIngress =
            new Guid("2ad506c5-718d-4f25-8043-0dedc30f8310");

        public static readonly Guid TestAlarmFinishedSoakEvent =
            new Guid("374db63c-e7f8-40de-8542-11863dcb1755");

        public static readonly Guid SynchronisationStartedEvent =
            new Guid("90873c8a-35aa-4b40-8505-6f4413be035e");

        public static readonly Guid IdentificationRepeatedInvalidEvent =
            new Guid("ea83b982-a69b-44c8-a543-c8b2362983d6");

        public static readonly Guid UnknownEventEvent =
            new Guid("0ce9c379-c844-400e-88eb-d122ea2f3a35");

        public static readonly Guid CommsFailureEvent =
            new Guid("e1175c66-19ca-4df8-a60f-be8879f03e34");

        public static readonly Guid ZoneInNormalStateEvent =
            new Guid("89cef290-8bd6-4941-804f-443b2df884c5");

        public static readonly Guid KeyTurnEvent =
            new Guid("69ac1bf7-9a73-4662-ac3f-f24127a09faa");

        public static readonly Guid MonitoringCompanyCommandEvent =
            new Guid("8f7e507f-8455-4758-80b0-f712ba9dbf2e");

        public static readonly Guid RegionCreated =
            new Guid("e90f5a40-5268-4528-8845-51bbce6f7258");

        public static readonly Guid EventRetentionChanged =
            new Guid("a211e857-e194-4ab3-96a5-c0a162065f6b");

        public static readonly Guid ZoneInActivatedStateEvent =
            new Guid("5739e15a-715f-4603-a4ec-f3b627ec238a");

        public static readonly Guid RedirectCallsFromActivatedEvent =
            new Guid("31ce15fb-40db-45c1-a003-9c4c1fa0a9d1");

        public static readonly Guid ConnectionFailureInvalidAuthenticationEvent =
            new Guid("fc176202-dc7e-403c-89fd-423dea0bbb93");

        public static readonly Guid TestFinishedBatteryEvent =
            new Guid("cfe44783-b8ce-402d-9773-9bcb87a1b958");

        public static readonly Guid ModeActivatedNightEvent =
            new Guid("25a1e7f9-59ff-4e50-84cc-f97f17f23015");

        public static readonly Guid RegionReportDeleted =
            new Guid("c0eeeade-3a58-4ae4-91a5-effe4fea4dab");

        public static readonly Guid ArmFailureTooLateEvent =
            new Guid("28688a78-1c18-4a47-a449-a0a3af86437b");

        public static readonly Guid DriverStartedEvent =
            new Guid("3e0ab9d0-28e8-44b5-941d-f79ca520a43a");

        public static readonly Guid VisitorPropertyChanged =
            new Guid("6742dc5d-eca9-41f6-bbfc-8b4b87a7d5c7");

        public static readonly Guid RegionDeviceLinkDeleted =
            new Guid("e856d858-3774-42a1-943d-474fedd8a1e7");

        public static readonly Guid ObjectRemovalDetectedEvent =
            new Guid("af1b9c68-0447-4b6c-a269-625b5cf4c48b");

        public static readonly Guid AlarmInExitTimeEvent =
            new Guid("cf1ac7b2-2896-4c8b-89b8-ba4b7805b794");

        public static readonly Guid ConfigurationErrorDuplicatedHardwareAddressEvent =
            new Guid("838e2e24-7cc4-4885-a015-d80152046f86");

        public static readonly Guid DriverAbortedEvent =
            new Guid("e342707b-82e5-45ef-a6ff-46da561ba236");

        public static readonly Guid MapArchived =
            new Guid("47fbf57f-1810-4778-a20e-5c8f19d2fe63");

        public static readonly Guid PresetActivatedEvent =
            new Guid("cbb4d675-2b47-44f3-bd17-a8f5adde915c");

        public static readonly Guid DisconnectedEvent =
            new Guid("99681a65-e747-4ea0-891b-a05a0bc9b26f");

        public static readonly Guid CardBatteryLowWarningEvent =
            new Guid("cec98d71-3b54-455f-9bf0-38f34e87474f");

        public static readonly Guid MapRestored =
            new Guid("31db1b6b-f908-454d-bf19-1cbc93f588a3");

        public static readonly Guid ExceptionMissingDllEvent =
            new Guid("8cc662b9-1726-488a-8aeb-b75770a20d87");

        public static readonly Guid DisarmEvent =
            new Guid("2f4ac6ad-23c2-4d82-bf9d-5ff038f4570e");

        public static readonly Guid CredentialDeleted =
            new Guid("6be17d47-00ad-48e7-a2bf-3de014a87892");

        public static readonly Guid DriverStoppedEvent =
            new Guid("dcbb941a-5ed8-421b-a105-72466e9c8cb6");

        public static readonly Guid DeviceCommandIssued =
            new Guid("7991bebc-082e-468f-86e2-eb003c119021");

        public static readonly Guid AlarmPanicEvent =
            new Guid("9235a620-ddb9-407f-8886-2790e12df19e");

        public static readonly Guid WalkTestStartEvent =
            new Guid("315588c7-4548-4241-a054-fc53deb9ff85");

        public static readonly Guid ModeActivatedDayEvent =
            new Guid("fb8e8646-8d11-4092-bb2f-266daea68676");

        public static readonly Guid WalkTestFinishedEvent =
            new Guid("52037e25-c24a-4520-a67b-d5d4928356a7");

        public static readonly Guid TestSucessfulEvent =
            new Guid("44177fa1-87c7-42de-a134-ad0af820ae27");

        public static readonly Guid AlarmEvent =
            new Guid("5e34a1e4-665c-48fe-a862-06ffe4bcbad7");

        public static readonly Guid FireFightingEnabledEvent =
            new Guid("23012501-d7c3-40be-8795-4e0d92ae5595");

        public static readonly Guid TamperRecoveredEvent =
            new Guid("2c2bc715-4ea4-4078-9291-53733f76428a");

        public static readonly Guid RegionParentChanged =
            new Guid("07018c3f-b173-41e9-8b38-d58651bfdf87");

        public static readonly Guid CardTypeDeleted =
            new Guid("c541a634-2b0a-4ddb-831e-ea684e53d20c");

        public static readonly Guid DeviceParentChanged =
            new Guid("e4ac25ec-f29b-4895-b5ae-46b4a42ac799");

        public static readonly Guid RuleDeleted =
            new Guid("bc823af6-6132-45b3-b661-925fe0a88732");

        public static readonly Guid ReceptionCreated =
            new Guid("ac727a05-a56f-4479-862f-195afe4a6cf3");

        public static readonly Guid InstallationIssueResolvedAuditLog =
            new Guid("17c5b458-3cfc-459a-aac8-055d62ef2008");

        public static readonly Guid TestSecureSucceededEvent =
            new Guid("badbfce0-5550-41de-b155-3f8fb1aef844");

        public static readonly Guid EnabledEvent =
            new Guid("960797fd-dd0f-41b3-8613-42f2d5299b40");

        public static readonly Guid RolePropertyChanged =
            new Guid("a675ff9b-34e4-48f5-8c56-db828a11cac0");

        public static readonly Guid DelayedResetPressedEvent =
            new Guid("3d179161-eb62-4801-88c8-23226edfa3c2");

        public static readonly Guid PanelAccessDenied =
            new Guid("a6d5559d-07fc-4db3-a173-60182ada2b93");

        public static readonly Guid RegionLimitExceeded =
            new Guid("6bd3aee2-692c-46f6-8ba4-f84951aa84db");

        public static readonly Guid UnknownCardDetected =
            new Guid("db6a4534-b4b5-46d0-8cf4-2a11a2ab9866");

        public static readonly Guid RandomCheckStarted =
            new Guid("57e99d01-26e0-4f75-a499-16c9ad844c8d");

        public static readonly Guid FloorSecuredOnDeviceEvent =
            new Guid("c890ef63-2515-4248-b96b-1727a040af3a");

        public static readonly Guid TimedAntiPassbackEvent =
            new Guid("284df0e8-5ed9-4097-898d-97398b3dbc18");

        public static readonly Guid ServiceRequestedEvent =
            new Guid("0eb9997b-a0ea-42e5-8f90-d87fbbc0d21d");

        public static readonly Guid GeneralCallStartedEvent =
            new Guid("c092985b-2797-4c55-8ea8-6f99a76b8e13");

        public static readonly Guid FireBrigadeStopEvent =
            new Guid("87d55c03-bf75-4ae6-a1fa-89656ca0cdd1");

        public static readonly Guid ImportFailedEvent =
            new Guid("81b2d722-1328-44f6-949e-6e25b452a0e4");

        public static readonly Guid DeviceCategoryChanged =
            new Guid("b0b700b3-575d-42d9-b6e0-2618bcc651a7");

        public static readonly Guid CredentialValidationRuleEnabled =
            new Guid("b616927f-7602-4c99-9dd1-2484b897d015");

        public static readonly Guid FireBrigadeCallEvent =
            new Guid("272cc44b-34e2-4c3c-8de4-242784cfa88e");

        public static readonly Guid DisarmByKeySwitchEvent =
            new Guid("b276d899-56f0-4b86-b4f4-521bab9cabb5");

        public static readonly Guid AlarmMultibreakEvent =
            new Guid("1c746f82-78ef-4291-99e2-2688e35a387d");

        public static readonly Guid MainsFailureEvent =
            new Guid("5486fd5b-5777-4476-b40e-d58136d2029c");

        public static readonly Guid ImportFinishedEvent =
            new Guid("61e99c52-4ae4-4c8e-bbd0-844771eb417c");

        public static readonly Guid DatabaseSizeReachedConfiguredThreshold =
            new Guid("bb44a655-536b-44ac-88ad-0fe8342f5e9c");

        public static readonly Guid DriverStartFailureEvent =
            new Guid("0d00947e-c5d1-42cd-bcf2-fd547c06ad31");

        public static readonly Guid AreaSearchFailureEvent =
            new Guid("7992a84d-c886-4af4-bc83-d6906eba54d4");

        public static readonly Guid ConversationStartedEvent =
            new Guid("9b7f03eb-a8c4-4e33-b22c-0874a4ef10f4");

        public static readonly Guid KeyTurnDisableEvent =
            new Guid("97eb9345-757d-4a94-b888-b999468e6c93");

        public static readonly Guid AudiosignalLostEvent =
            new Guid("2afa10de-fd69-4156-a941-07196935d84f");

        public static readonly Guid FireGroupWarningEvent =
            new Guid("013a6695-91e3-4fa5-a312-61f4a928bcc5");

        public static readonly Guid FilmOutEvent =
            new Guid("5d2ebb86-a0e0-4e23-8f20-57725b7aabbd");

        public static readonly Guid DeviceRestored =
            new Guid("b842d198-630a-4730-9ba8-45941753a600");

        public static readonly Guid CardFormatDeleted =
            new Guid("764a6bdd-55d1-43d2-aff5-c66cf312d4a0");

        public static readonly Guid PrivilegeAssigned =
            new Guid("19b40ee8-ad20-4004-9c9e-a4a15b3d02f3");

        public static readonly Guid PinReceivedEvent =
            new Guid("06622f18-55b1-4b9a-bba2-597e5a8bff16");

        public static readonly Guid DriverFailureInsufficientLicenseEvent =
            new Guid("d421233a-d8ce-4a06-ba8a-2459cf901335");

        public static readonly Guid MapPropertyChanged =
            new Guid("8c4d3ada-f71f-4281-859e-d931c46778d8");

        public static readonly Guid SupervisionEvent =
            new Guid("b0eecf47-8269-4bbb-a094-608ec037f85f");

        public static readonly Guid RuleFailedToCompile =
            new Guid("63ce93a4-c9b2-4903-9e97-657f24d26e5a");

        public static readonly Guid FireFightingStartedEvent =
            new Guid("39296d6a-a9f5-4d45-977b-ef4305de8274");

        public static readonly Guid KeyReturnedUnknownEvent =
            new Guid("5b9916e1-3737-4ae5-928f-155fec800d6c");

        public static readonly Guid OpenedEvent =
            new Guid("832cd291-87e6-4eb0-84e5-cb98988e9dec");

        public static readonly Guid DocumentAssociated =
            new Guid("9777d863-8360-4bfe-a522-b3bf595af544");

        public static readonly Guid ExternalMessageSentEvent =
            new Guid("0ba342e5-1cb0-4010-b1bb-279797bae2df");

        public static readonly Guid MemoryFailureRecoveredEvent =
            new Guid("ba481cfd-c09e-4e68-ba3f-0534c49e647c");

        public static readonly Guid CredentialCreated =
            new Guid("58d302b0-068c-49a6-9b2f-f1cdb3233226");

        public static readonly Guid RestartWarmEvent =
            new Guid("dddaeee0-1194-4769-bb82-61fe751667ff");

        public static readonly Guid HolidayPropertyChanged =
            new Guid("5d97743c-c6ed-4c13-84d2-0d6dc9ed3216");

        public static readonly Guid FireBrigadeEnabledCallEvent =
            new Guid("68921fd4-e3d3-4381-bfcf-23302ba2b2ea");

        public static readonly Guid ArmInExitTimeEvent =
            new Guid("36f737ee-e4d5-4817-bebb-947276a9b654");

        public static readonly Guid ShortSupervisionRestoredEvent =
            new Guid("408ac81b-8dcb-4b67-864e-1e20f17e56b7");

        public static readonly Guid LiftLandedEvent =
            new Guid("b5a0dd7a-47b8-4b52-a83d-e6250f43b789");

        public static readonly Guid DisarmAutomaticEvent =
            new Guid("b9817a57-3ea6-4d94-815a-4fc07eaa8c21");

        public static readonly Guid RegionExitingDetectedEvent =
            new Guid("ee1c4782-e2cc-4ca4-b25e-3ce6bfef8422");

        public static readonly Guid CourierInEvent =
            new Guid("a7dd0d4a-1dbb-4c62-a8ed-ec5f624a38a6");

        public static readonly Guid ConnectionEstablishedEvent =
            new Guid("868671a8-f8bd-4d9e-926b-1d7a17128570");

        public static readonly Guid FirmwareUpgradedEvent =
            new Guid("fc38bab8-b4ce-452d-a386-cb7dd02e307b");

        public static readonly Guid NotEnoughHighSecurerUsersOutputsRestoredEvent =
            new Guid("0bd8287a-cab9-4dc7-8231-45ebaaa5068c");

        public static readonly Guid ResetEvent =
            new Guid("2aa56e6f-5872-4e4c-a3b3-ded3fa55cf1f");

        public static readonly Guid DriverLinkFailureRecoveredEvent =
            new Guid("04ebc040-7671-4cd4-9515-2cfcd4c7e347");

        public static readonly Guid AppBehaviorPropertyChanged =
            new Guid("ccd877eb-74af-4fc4-8287-0e056b559723");

        public static readonly Guid PersonPropertyChanged =
            new Guid("f86d0dcb-af36-4719-b657-1307301440e3");

        public static readonly Guid EventTypeChanged =
            new Guid("b49ffaac-e40c-4012-9a1d-78f0bd2054c3");

        public static readonly Guid BackupAmplifierActivatedEvent =
            new Guid("d79ee7f8-9342-433c-9711-85866b47193f");

        public static readonly Guid EngineerResetRequiredEvent =
            new Guid("b9c2331c-172a-431e-8c70-cbeac27414ac");

        public static readonly Guid RestoredEvent =
            new Guid("8c34f5a4-3454-4d75-b77a-dc502588f6fa");

        public static readonly Guid ImageStoredEvent =
            new Guid("9c6658d1-6143-4085-a65e-d223e80fa792");

        public static readonly Guid FirmwareWarningIncompatibleEvent =
            new Guid("5d721d1c-ce6d-4566-bccb-28abafd607da");

        public static readonly Guid TestFailureRecoveredBatteryEvent =
            new Guid("fd44643e-68bd-48a8-a9fa-25dafccc7872");

        public static readonly Guid AlarmFinished =
            new Guid("ce5d88cc-f057-4a08-b86b-8ce853d3b1fd");

        public static readonly Guid FaultJammingEvent =
            new Guid("d6d58b69-6c57-474c-ac86-fabdd36455f6");

        public static readonly Guid AlarmInvokedManually =
            new Guid("75f46e30-ced4-4a94-a1e8-0df366a6197c");

        public static readonly Guid AudioTransmissionStopped =
            new Guid("68e83f4e-8024-4b00-968a-5f0aa497c383");

        public static readonly Guid DuressAlarmResetByUserEvent =
            new Guid("56cbfc9a-aad5-4d00-91c2-cedc2dca4df0");

        public static readonly Guid VideoContentAnalysisEventEvent =
            new Guid("6c40ead3-a633-48e9-a651-4d080259dfc5");

        public static readonly Guid MissingDeviceInTreeEvent =
            new Guid("408d04a1-903d-44d3-9e04-c5863d016b4f");

        public static readonly Guid ContinualRecordingStartedEvent =
            new Guid("00b33edf-09ef-4368-b72f-ec261ad8935e");

        public static readonly Guid AlarmUnmarkedAsStarred =
            new Guid("8b81db40-6f21-49cb-9597-fe1d250d29b1");

        public static readonly Guid CardFormatCreated =
            new Guid("e3c5e006-fb3a-4fe1-aabf-751eb38dda34");

        public static readonly Guid AccessPointAssigned =
            new Guid("c3bc06cf-78e8-4ca9-9683-48a864198abf");

        public static readonly Guid TamperRecoveredByUserEvent =
            new Guid("656af77f-455d-4d00-a30b-653a1c5db02c");

        public static readonly Guid WalkTestFailureEvent =
            new Guid("1d7c5432-15ca-4f65-9c66-6083983e040d");

        public static readonly Guid DeviceCameraDeleted =
            new Guid("81c26315-57cc-4994-a204-1e7755b1b2f6");

        public static readonly Guid ConfigurationChangedEvent =
            new Guid("93fdacba-6fbd-4b79-828f-17e5b050a9ad");

        public static readonly Guid RoleUnassigned =
            new Guid("76df71a2-ce80-46db-be65-53b3cb9a607e");

        public static readonly Guid CommunicationLostEvent =
            new Guid("f398a5a4-32b9-42f9-953b-0b6090d41a30");

        public static readonly Guid ControlDeskNotificationActive2Event =
            new Guid("721dc4a6-76b8-421a-b962-9fb2b6e99436");

        public static readonly Guid HolidaySetDeleted =
            new Guid("68685a77-f2c6-4c81-939f-231e24fd66db");

        public static readonly Guid DeviceArchived =
            new Guid("1762947a-f613-45f2-9d25-456b28653ec4");

        public static readonly Guid RegionReportPropertyChanged =
            new Guid("33f2f0ef-a0b3-4f8d-80e4-6ab5d8c2879f");

        public static readonly Guid IntervalAddedToCallEvent =
            new Guid("b136490c-21f0-467b-a022-349a0478ca1c");

        public static readonly Guid TestSecureStartedEvent =
            new Guid("f3d41145-f878-450b-a160-cec5f8153725");

        public static readonly Guid VideosignalLostRecoveredEvent =
            new Guid("db1b2b8e-ec25-4463-b5b7-86aed36da7dc");

        public static readonly Guid ConnectedEvent =
            new Guid("bce4a19a-2ac1-4eaf-b02a-dd6634211cfc");

        public static readonly Guid FaultRecoveredJammingEvent =
            new Guid("4a732307-ae0f-4cb7-8934-e95af62a3308");

        public static readonly Guid ArmEvent =
            new Guid("be84e41c-ea48-467b-871b-c55b0c91a50e");

        public static readonly Guid FireFightingStoppedEvent =
            new Guid("cf057ccb-7862-427c-b91e-b9fc7a627ed0");

        public static readonly Guid LineUpEvent =
            new Guid("6767bc48-1328-47da-ac38-760c3e202581");

        public static readonly Guid AlarmMarkedAsStarred =
            new Guid("9d6f4a16-675e-4d0c-831a-31d3a1963aca");

        public static readonly Guid RegionEgress =
            new Guid("25f6b442-fa42-4f50-b697-cd749ea312e1");

        public static readonly Guid PersonRemovedFromRegion =
            new Guid("f799409c-1c7c-4e78-a454-a7dc193dd341");

        public static readonly Guid ServiceModeEnteredEvent =
            new Guid("625b6c22-66d4-438d-afdb-79ad2ffb3cbb");

        public static readonly Guid HolidaySetPropertyChanged =
            new Guid("e208ca73-c3a4-4281-a185-8c08d38b5259");

        public static readonly Guid PermissionGrantedNotInherited =
            new Guid("0b17f62a-8512-4ca6-a41a-58488dc7f3f7");

        public static readonly Guid AlertActionStartedEvent =
            new Guid("cf0ecbcd-1976-4562-ab84-00a40fb8a9be");

        public static readonly Guid DisarmFailureTooLateEvent =
            new Guid("c2561d7c-281a-46f7-9b4e-da0384f1e003");

        public static readonly Guid AreaSearchIncompleteEvent =
            new Guid("dc3a1a39-fd7e-4062-8299-2c56c0fdcfb3");

        public static readonly Guid MapPropertyAddedToRegion =
            new Guid("c67bd6d5-c9bf-44ab-b096-10c41ca2571d");

        public static readonly Guid ControlDeskNotificationNormalCallEvent =
            new Guid("7170c94f-5fd9-48c3-ad06-be7ae0b30245");

        public static readonly Guid RegionCategoryChanged =
            new Guid("1ca11372-ce55-4b5d-bffe-7625e024c2fe");

        public static readonly Guid AlarmRecoveredEvent =
            new Guid("e5f9cec3-3e7c-401d-ac04-3e988f32d24e");

        public static readonly Guid VideosignalDisplayedOnMonitorEvent =
            new Guid("dee8b7a4-8b94-4c3d-a12f-aeb808cdc9ec");

        public static readonly Guid RedirectCallsDeactivatedEvent =
            new Guid("d3f0d113-c968-42bf-9b7e-6cdf9c86c682");

        public static readonly Guid FilmOutRestoredEvent =
            new Guid("10ca334b-97f7-434e-b5dc-e096eb97baca");

        public static readonly Guid CodeEnteredEvent =
            new Guid("94ab510f-4686-4e72-9b0b-f2d01e431ab6");

        public static readonly Guid GroundingFaultRecoveredEvent =
            new Guid("89c4eda7-763c-4c5b-b6ee-98e3606bd273");

        public static readonly Guid AutomationZoneOffEvent =
            new Guid("928760e7-eb68-4427-a7dd-412b7be2165b");

        public static readonly Guid KeyReturnedEvent =
            new Guid("ac653e1b-2be0-43fd-9bd6-29ec95aa83ad");

        public static readonly Guid FingerEnrolled =
            new Guid("0657cd6a-87a8-44ea-b558-221f4ac92c6d");

        public static readonly Guid LocalAlarmRecoveredEvent =
            new Guid("36599561-2052-44dc-b84b-7f75e16cd01d");

        public static readonly Guid MenuExitedEvent =
            new Guid("79344748-89fb-4a1b-a1bf-a6ca91cdaf52");

        public static readonly Guid TooManyRetriesEvent =
            new Guid("a9307cff-d822-4d0c-82e3-061b38918f31");

        public static readonly Guid DoorClosedEvent =
            new Guid("2211dec8-c44b-4703-8e28-3f29fabcb09d");

        public static readonly Guid DisconnectEarlyEvent =
            new Guid("7b575ee6-0d63-4c13-8caa-32ba69de6331");

        public static readonly Guid PopupDisabledEvent =
            new Guid("a84f541f-d04b-4645-91e5-91ae46183941");

        public static readonly Guid ExtensionPinDisabled =
            new Guid("ca168f80-c2b5-4a64-bd5f-767fffee0279");

        public static readonly Guid PtzCommandIssued =
            new Guid("4f6b5a9f-9e05-473c-b06f-1e2cffd660f4");

        public static readonly Guid AlarmPanicRecoveredEvent =
            new Guid("3f5f028b-64f9-4af0-970e-109c0485db64");

        public static readonly Guid DatabaseBackupFailed =
            new Guid("3563253e-bd01-44ae-8c1f-82bfa6d3bfec");

        public static readonly Guid DeviceAddedToCallEvent =
            new Guid("c58c56f3-08dd-4b49-8c01-8e61c5e8e447");

        public static readonly Guid CredentialHolderSet =
            new Guid("a45b6615-a082-4863-8d10-91be05e73b49");

        public static readonly Guid TestFinishedSoakEvent =
            new Guid("8c5ed77e-1bac-4b76-a6f8-021793ac124d");

        public static readonly Guid FireAlarmRecoveredEvent =
            new Guid("c1e077ed-6300-41d6-a5ce-4ec3da6a81fa");

        public static readonly Guid OverloadedRecoveredEvent =
            new Guid("719361b2-4a46-4660-98a2-1eb2cceda8a5");

        public static readonly Guid TimeSwitchedToT2Event =
            new Guid("43ec5aea-8cda-48e3-9400-d6ca1460a18c");

        public static readonly Guid TestAlarmStartedSoakEvent =
            new Guid("ecac9e09-a122-446b-a8a6-a2b1c6e8127b");

        public static readonly Guid SounderMutedEvent =
            new Guid("0d1bbb35-57cb-4e64-869a-cc8249c87cda");

        public static readonly Guid ServiceConnectorDirectConnectEvent =
            new Guid("87c65ffd-c53c-4db6-9668-8b101c1ef0d0");

        public static readonly Guid AlarmRestoredMultibreakEvent =
            new Guid("8987b329-8cc1-4cac-82ce-9d6e614c4229");

        public static readonly Guid DataSentEvent =
            new Guid("aac0e920-eba8-4d6b-9fc0-4ccdcf885e62");

        public static readonly Guid EventFilterScriptChanged =
            new Guid("c5fc8dea-335c-40d9-87a4-c1705f0342a3");

        public static readonly Guid FilmLowEvent =
            new Guid("4e2fb254-13f7-40cd-98c1-f3753f8ea755");

        public static readonly Guid WarningRecoveredEvent =
            new Guid("2741eb67-4351-4803-b221-68867a8566aa");

        public static readonly Guid ExtensionPinEnabled =
            new Guid("00d3f675-7175-4756-9d35-aa2d95db0db5");

        public static readonly Guid ConfigurationEnteredByTechnicianEvent =
            new Guid("df6198fd-9e95-4bdf-b9d3-2a17381b43ef");

        public static readonly Guid RingInterruptedEvent =
            new Guid("5684290e-1b4c-4db2-baf1-38ff40ce3150");

        public static readonly Guid ConnectionEstablishedPartialEvent =
            new Guid("6226ff4d-c9ba-412f-b802-0b60c5198ee3");

        public static readonly Guid CommunicationRecoveredEvent =
            new Guid("28131db0-8103-4a75-ac6a-0f60c5323627");

        public static readonly Guid DisarmPartiallyRemoteEvent =
            new Guid("df303723-286c-4379-9f1c-db99d90ca975");

        public static readonly Guid BackupConnectionActivatedEvent =
            new Guid("fbdb61c2-59e2-483f-ae72-6eaacdc483a6");

        public static readonly Guid UnattendedBaggageDetectedEvent =
            new Guid("04161a2b-e417-4e14-9e7a-575f2ec93448");

        public static readonly Guid SmsDialingEvent =
            new Guid("5d203e74-f5ff-4c24-ac14-50b05de6ecff");

        public static readonly Guid DeviceLinkDeleted =
            new Guid("3b1d538c-fc98-45fd-969f-e7869ec3c284");

        public static readonly Guid SounderEnabledEvent =
            new Guid("192953fc-86c5-4198-9b7e-48a105cd6d50");

        public static readonly Guid SoftAntiPassbackEvent =
            new Guid("ea0b4634-c218-47b4-96a6-1ecd80c8f75c");

        public static readonly Guid ArmPartiallyRemoteEvent =
            new Guid("731513a4-ccd8-4e91-ae73-1c1b0838b673");

        public static readonly Guid EvacuationFinishedEvent =
            new Guid("ca254260-b6cd-4c5b-9bdd-a61b7c037342");

        public static readonly Guid ArmByKeySwitchEvent =
            new Guid("00c3338e-9ec1-4b5b-837e-2ce0038f07c8");

        public static readonly Guid RingFailureShuntEvent =
            new Guid("d2ba629d-73a5-440d-8949-426f3c6aa0a7");

        public static readonly Guid CallRedirectedEvent =
            new Guid("c2365489-69fd-493d-af4e-78f6995dced9");

        public static readonly Guid HardwareFailureRestoredEvent =
            new Guid("ea7c0fdb-df38-4ff1-982e-11dc5ad53fef");

        public static readonly Guid GuardDeadEvent =
            new Guid("5c9ed260-53a7-4a49-a4a2-563b9bae023b");

        public static readonly Guid PhoneCommunicatorFailureEvent =
            new Guid("fed8a428-5010-4a2d-b5e3-0a511e5d0278");

        public static readonly Guid Root =
            new Guid("2e000000-e000-e000-e000-e00000000000");

        /// <summary>
        /// Guid parsing ignores the case of hex letters, so this uppercase literal yields the same
        /// value as its lowercase spelling and compares equal either way. Guid.ToString() still
        /// renders lowercase. A string comparison against this literal's exact casing can therefore
        /// fail where a Guid comparison succeeds.
        /// </summary>
        public static readonly Guid AlarmNoteCreated =
            new Guid("265E0FAA-7274-4761-AA95-63F947B4E716");

        public static readonly Guid AlarmCreated =
            new Guid("7321C35F-1FB7-44CF-BE0F-3490D9D7534F");

        public static readonly Guid WeightRecordedEvent =
            new Guid("aa002a22-c7dc-47a5-8153-a5dd7f2e72f3");

        public static readonly Guid MediaRecodedEvent =
            new Guid("b81a0283-b52d-4265-bab5-d14e7c350edf");

        public static readonly Guid TicketPropertyUpdate =
            new Guid("34B2B4A0-ADA8-4AB9-8705-8BF8980571A2");

        public static readonly Guid VisitorV2UploadedFrom =
            new Guid("F84A5FDC-FF51-449B-87C1-6C1EDC2DF850");

        /// <summary>
        /// Adding an entry here, or anywhere else, leaves every existing value unchanged. Editing
        /// an existing literal does change the value every reader of that field compares against.
        /// Data already recorded under the old value would then no longer match the field.
        /// </summary>
        public static readonly Guid VisitorV2UploadedTo =
            new Guid("339D636C-DA08-472F-A70A-1FE1E339D9EA");
    }
}
