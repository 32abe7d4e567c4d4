/*
 * Holds the command category identifiers as fixed Guid values in an internal static class, so
 * callers compare a command's category against these fields instead of against string literals.
 * The fields are static readonly rather than const because a Guid cannot be a compile-time
 * constant; each value is parsed from its string once, when the class is first touched, and never
 * changes afterward. All fields share one type initializer, so a single malformed string would
 * throw a FormatException there, which surfaces as a TypeInitializationException on the first
 * access to any field of the class.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // ReSharper disable once InconsistentNaming
    static class CommandCategory
    {
        /// <summary>
        /// The Guid string constructor reads hex digits without regard to case, so a lowercase and
        /// an uppercase spelling of the same digits give equal Guids, and the mixed casing across
        /// these literals does not affect comparisons.
        /// </summary>
        public static readonly Guid SetMultipleDataValues = new Guid("1f8b51c5-1d5f-4455-b3fd-96696257558a");
        /// <summary>
        /// AudioOff and AudioOn are independent values with no arithmetic link between them, so
        /// code that switches state has to name the opposite field explicitly; the same holds for
        /// the Enable/Disable, Lock/Unlock, Block/Unblock and Arm/Disarm pairs in this class.
        /// </summary>
        public static readonly Guid AudioOff = new Guid("334b0014-e9cb-41ab-88e7-a4ecdc4f4bf9");
        public static readonly Guid AudioOn = new Guid("5f235aac-5c2f-4c91-8f01-b11caf6edeae");
        public static readonly Guid BypassTimed = new Guid("fee2cb75-d3e5-4a98-a197-f3b48d4ad90e");
        public static readonly Guid CaptureVideoPicture = new Guid("0fb19a81-dd63-4c56-b98d-98aec215a8da");
        public static readonly Guid ExecuteMacro = new Guid("491652f2-0e58-4c81-83cd-c3ac1687d530");
        /// <summary>
        /// Mute is a separate value from MuteBuzzer and MuteSounder further down, so a check
        /// against Mute matches neither of those categories.
        /// </summary>
        public static readonly Guid Mute = new Guid("c8a745f4-6b3a-4a57-b85a-8e3786a0b0b8");
        public static readonly Guid Disable = new Guid("455c8104-74c2-43fe-a8b2-3e53e21f5ce0");
        public static readonly Guid Enable = new Guid("9d4f5e16-5aa7-4f06-867b-f7a8533d24d3");
        public static readonly Guid SyncData = new Guid("07035025-3b52-4c7a-be4b-5810bf367a4d");
        public static readonly Guid Toggle = new Guid("bd501c0c-c077-4e71-841b-c92ad2e71ae0");
        public static readonly Guid OpenTimed = new Guid("2e39c6ea-9ae3-4645-a574-c996ec60ca2c");
        public static readonly Guid CleanUploadMemory = new Guid("b11583a2-6c11-4a10-9cc7-9917361c2d2f");
        public static readonly Guid ActivatePreset = new Guid("a735fa88-5da6-412e-aae9-bb38a72b9ff3");
        public static readonly Guid ArmForced = new Guid("b68c628f-0a31-4b80-9662-8acfde5ae5c6");
        public static readonly Guid Block = new Guid("52b46960-40cf-4593-a55b-f9ee3f88833f");
        public static readonly Guid CallVoip = new Guid("0819cdc4-7a39-4d63-8064-a7e00c01876b");
        public static readonly Guid DeviceOnPermanent = new Guid("ea8a7ba3-bc87-4c5b-9b7a-27db2162cba1");
        /// <summary>
        /// The fire delay fields come in Off/On pairs for protection, routing and sounders, six
        /// values in all, each distinct from the plain DeviceOff and DeviceOn identifiers.
        /// </summary>
        public static readonly Guid FireProtectionDelayOff = new Guid("1b0ef5f4-8694-436d-aa4b-107eae06d4fa");
        public static readonly Guid FireProtectionDelayOn = new Guid("86bc487e-7a04-45d1-917a-767b02c34de8");
        public static readonly Guid FireRoutingDelayOff = new Guid("91fca185-1ba5-42fb-8c8a-4f579652a690");
        public static readonly Guid FireRoutingDelayOn = new Guid("8a230d47-3cc6-4201-bc50-90f20028ddaf");
        public static readonly Guid FireSoundersDelayOff = new Guid("2f0616f5-7481-4610-89c6-fba1a57ea594");
        public static readonly Guid FireSoundersDelayOn = new Guid("62e5aad9-8761-496f-86f4-69d8028feeb6");
        public static readonly Guid PtzMove = new Guid("8c351d8c-4605-4f05-9f6e-587e5d90909e");
        public static readonly Guid ReactivateSounder = new Guid("34ed4743-9cfd-42ae-be07-7be0e67c22c0");
        public static readonly Guid SwitchToDayMode = new Guid("920f209b-5f11-4b94-a3fc-161f5259d702");
        public static readonly Guid SwitchToNightMode = new Guid("f43ab7cd-ceed-49e3-b47a-ae4a325684f9");
        public static readonly Guid SwitchToT2Time = new Guid("e0d07ee0-8cd0-4ead-bb58-7a21e5ae27b6");
        public static readonly Guid Unblock = new Guid("a1fe2d61-f126-4b5b-891f-20092f8e1e17");
        public static readonly Guid StorePreset = new Guid("11a776cf-8bd2-4a95-8c99-79383a18e9fd");
        public static readonly Guid ReuploadPanel = new Guid("e5b4120d-39b5-4296-83d2-c46858c1b455");
        public static readonly Guid SaveRecordedStream = new Guid("7cb26682-e204-4173-9946-dc86b1132e2a");
        public static readonly Guid ShowRecordedVideoStream = new Guid("a1fba1ca-9edb-4b8c-93c3-e60704d55b30");
        public static readonly Guid ShowLiveVideoStream = new Guid("074ee968-bbc0-4694-a285-fd5b61994ac6");
        public static readonly Guid ShowOn = new Guid("31dff7e5-c92d-48e9-920a-da3230b3621c");
        public static readonly Guid StartDriver = new Guid("ee4741a1-9976-4b33-8bdf-0dad15d76e6a");
        public static readonly Guid StopDriver = new Guid("4fa3452c-680d-441e-bd88-3510e6ba949a");

        public static readonly Guid Arm = new Guid("d97e962b-4a70-4eca-8ccd-01795a9f5ddf");
        public static readonly Guid BypassOff = new Guid("ab94610f-6824-490c-8e39-14a565825376");
        public static readonly Guid BypassOn = new Guid("50e35fbb-c5f9-4d75-a2cf-37c79dfe0ceb");
        public static readonly Guid Close = new Guid("75be9604-a73d-4c00-9d05-5964392ec9c3");
        public static readonly Guid DeviceOff = new Guid("9c0c21dd-68b0-4722-ae6b-f98e7df39be1");
        public static readonly Guid DeviceOn = new Guid("c687c133-692c-4767-93f3-bc7e7c85619c");
        public static readonly Guid Disarm = new Guid("214368fb-1e7d-4a88-9f1f-1de44e4d4fe0");
        public static readonly Guid FinishTest = new Guid("0c07174d-fe89-465f-9cb5-bbc32d738abe");
        public static readonly Guid Lock = new Guid("e85a10cd-46f7-4022-bd96-d38e15db3e1c");
        public static readonly Guid MuteBuzzer = new Guid("74a51f35-d668-4d77-9039-02d2b13bff89");
        public static readonly Guid MuteSounder = new Guid("01c754fc-3014-4fae-8950-93cf35d6eb9f");
        /// <summary>
        /// Open, OpenTimed and OpenPermanent are three separate identifiers, so a check for Open
        /// alone does not cover the timed or permanent variants.
        /// </summary>
        public static readonly Guid Open = new Guid("c73239f1-ee2a-458d-96b0-d253c85fd164");
        public static readonly Guid OpenPermanent = new Guid("3a201949-b6eb-447b-aedc-a91358f194b3");
        public static readonly Guid Reset = new Guid("f43c79d9-8dd5-46e8-aaad-6e4bc3b4d8a3");
        public static readonly Guid SendBinaryData = new Guid("f774ac9f-1bfb-4810-a369-f23b0715f55d");
        public static readonly Guid Test = new Guid("cbf63c59-7da3-4824-9d4b-0793cbfdab75");
        public static readonly Guid Unlock = new Guid("c4c32620-e28a-4a78-8eb4-8b657fe7222a");
        public static readonly Guid UploadPanelChanges = new Guid("74c7a219-a969-438c-8101-223c89f4c993");

        /// <summary>
        /// CommandConfirmed sits apart after a blank line and is spelled in uppercase hex, which is
        /// harmless since parsing ignores case; it is matched by Guid equality like every other
        /// field.
        /// </summary>
        public static readonly Guid CommandConfirmed = new Guid("0A9E84DE-C758-4D56-89C9-44FC360F37F9");
    }
}
