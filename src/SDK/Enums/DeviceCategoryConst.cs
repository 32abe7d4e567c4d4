/*
 * Maps device-category names to GUID strings held as compile-time constants and inlined into each
 * use. The list mixes lower-case and upper-case hex, so code that matches incoming category
 * strings must compare case-insensitively or parse both sides to Guid. Nothing here expresses a
 * hierarchy or relation between categories, despite names such as Root or Group, so each value is
 * a standalone key.
 */
namespace Norvivia.C4.SDK.Enums
{
    /// <summary>
    /// It holds only constants, so it has no state and no initialisation order, and its fields can
    /// back switch case labels.
    /// </summary>
    internal static class DeviceCategoryConst
    {
        /// <summary>
        /// SuperRoot, AccessLevelRoot and Folder use upper-case hex, so an ordinal comparison
        /// against their lower-case form fails.
        /// </summary>
        public const string SuperRoot = "C6A898B0-B035-47A0-9069-ED0F7BE534AB";
        public const string AccessLevelRoot = "B1602245-8B49-4AD6-B852-12E2D3EC22BF";
        /// <summary>
        /// Root is a separate value from SuperRoot and AccessLevelRoot, and none of them is derived
        /// from another.
        /// </summary>
        public const string Root = "f5253e01-be5d-4574-877e-ce74ba0e51b9";
        public const string Folder = "63EB094D-9111-4525-8DB0-DB3A86CB9291";
        public const string Generic = "47186bd1-76c9-4d70-a65c-98dd8740d569";
        public const string BusController = "2990ddd8-494c-4be3-bf88-7488e8d2df7f";
        public const string Panel = "16e4c397-82e1-423e-a07c-4d4317eab381";
        /// <summary>
        /// AlarmPanel, FirePanel and AccessPanel are distinct from Panel, so code that must treat
        /// all panels alike has to list each one, since no grouping exists here.
        /// </summary>
        public const string AlarmPanel = "e20317ba-75e2-4220-8cf0-60b974b03aca";
        public const string FirePanel = "83ec1c7b-80c3-4bed-982b-581cabbc58ff";
        public const string AccessPanel = "df742f8a-ccda-48b1-980b-175e78f80a4a";
        public const string CentralUnit = "6fa69472-52eb-4656-a57a-748689c46ea1";
        public const string Camera = "061d6a6e-bb2f-426e-a453-a5fc34c955e1";
        public const string PtzCamera = "64e4e0d4-141f-452e-93fc-85707dd03069";
        public const string VideoMonitor = "0ac6031b-ae75-4794-8193-ad05fa5629f6";
        public const string Recorder = "570fc8f4-77ca-4ecf-a12b-de318011b388";
        public const string Relay = "eaf1fb98-bb98-41f2-8003-6524cf3413aa";
        public const string Key = "0165b8af-7cf7-4827-a73a-2005754832d4";
        public const string Input = "a90c6797-a975-409c-aaf7-bf61c17248ba";
        public const string Partition = "551cf600-f5e7-4ea7-99ab-e1fe546a5335";
        public const string Group = "c4fdc1dc-78f3-40c9-be28-3484a617b783";
        public const string FireGroup = "3bb3334d-aa49-4d42-b22e-b9f7a9bb907d";
        /// <summary>
        /// Detector, FireDetector and the specific detector kinds that follow are independent
        /// strings, so a check for Detector alone matches none of the others.
        /// </summary>
        public const string Detector = "e0d60eeb-2e71-4a4e-a645-853b279d43e8";
        public const string FireDetector = "fac556b8-aedb-43ee-9e11-1f4e45088688";
        public const string EmergencyButton = "bbda1b1f-8637-4991-ae3c-77b31c33f0fe";
        public const string MagneticDetector = "5b16fbba-826b-4f9d-8ea7-36c7fb0bf759";
        public const string GlassBreakDetector = "ee058d73-abbf-4b24-ac6e-370f770952f2";
        public const string DualDetector = "5b62a36e-95ab-4623-8274-f8a85ac46a0c";
        public const string ShockDetector = "2811c6b4-17fb-4f23-a6f4-8fbff8b0ed54";
        public const string CentreDetector = "f58e96b2-e0a2-4ef8-940d-63b2324e2bb9";
        public const string InfraDetector = "da9e6703-1d75-4395-a38a-d012a8090ff7";
        public const string FireAlarmCallPoint = "2aa68b50-9bb2-42fb-9ca2-2654d809122c";
        public const string ThermoDifferentialDetector = "93350a33-7100-43e8-aef8-0e03564e5615";
        public const string MaxTemperatureDetector = "5120e752-df25-40df-8f58-7f1d8c19786d";
        public const string FireDetectorInCeiling = "644a4665-a3f3-424b-b276-3390bfab0c8f";
        public const string FireDetectorInFloor = "285e1d9b-80f5-427f-a262-d11239447fae";
        /// <summary>
        /// FireInput stands apart from Input and VideoInput, so a check for Input does not cover
        /// it.
        /// </summary>
        public const string FireInput = "8e09083e-6a59-4f04-b8bf-ff20f5fccdaf";
        public const string Door = "2dd63af9-df4b-4d7f-8055-905731ecf229";
        public const string Ramp = "d3ce0523-1b50-4298-b5be-4aece1a59cb1";
        public const string CardReader = "07b3f7c2-ee79-417a-8106-26368d3f0e3d";
        public const string FingerPrintReader = "aac3d92a-93ba-4bb6-83de-f5c516997d31";
        public const string Keypad = "305df1db-2fe7-4b19-8b89-2901edae6064";
        public const string KeypadAndCardReader = "38b7c505-2f65-4970-b924-8a89a29d7349";
        public const string Expander = "6445c73b-48ef-45dc-a000-82349ad7facd";
        public const string Gauge = "639f2e0f-a061-4464-a926-1741ad845500";
        public const string PerimetricDetector = "f6a9e7ed-1d2e-411f-b9eb-59f8dd5a1268";
        public const string Lift = "d12b9214-3bf2-4273-ac2f-f0a60d2393ba";
        public const string LiftDoor = "549b7209-9290-4a29-87bc-2e07223da960";
        public const string VideoInput = "3ef5f56f-9106-4bd4-a011-05f1d87a5f92";
        public const string EvacuativeSystem = "f6a45e14-adf6-4bc2-856e-ed26dc28a524";
        public const string AudioOutputGroup = "5fdad374-8969-4ff9-ae3a-432877495522";
        public const string AudioOutput = "423ed0c3-509c-4bb3-a778-0fed0766fe65";
        public const string AudioInput = "409b14f3-f975-4c44-958e-39222d8d8e9c";
        public const string ParkingSystem = "e5ba214c-5718-495b-975e-ce62739ffed3";
        public const string Automation = "31aa8d20-2d6c-426a-a8e6-2fac1f288617";
        public const string CoDetector = "00eda739-dd90-4375-b403-ecee9c7a09e9";
        public const string IsConnector = "771ba3de-2b99-4096-b46b-557cd88cf239";
        /// <summary>
        /// AdvancedServer and DriverManager are also upper-case, like the first entries.
        /// </summary>
        public const string AdvancedServer = "CC7E072E-5EBF-40D8-8BED-5B012D27EFC4";
        public const string DriverManager = "9CFD4140-1422-497E-9B66-2875AA7AA9EE";
        /// <summary>
        /// The visit validator resolves an IDAccessLevel value through the device store without
        /// checking its category against this constant.
        /// </summary>
        public const string AccessLevel = "06b77fba-997b-4125-a76b-71ea71b4370d";
        /// <summary>
        /// This is the last entry, but field order has no meaning, so additions can go anywhere.
        /// </summary>
        public const string DeviceRef = "4ab0f19b-04f7-4e44-9d47-d2452a85c7c8";
    }
}
