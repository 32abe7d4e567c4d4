/*
 * Lists device categories as Guids in a public static class, so other assemblies can compare a
 * device's category against these fields. The section comments (system, video, detectors, access
 * control and so on) only arrange the source; they put no value into a group, and no field derives
 * from another except DeviceRef. Every value is parsed once during type initialization.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // ReSharper disable once InconsistentNaming
    public static class DeviceCategory
    {
        /// <summary>
        /// SuperRoot, AccessLevelRoot and Root are three unrelated Guids, so a test for one root
        /// category matches neither of the others.
        /// </summary>
        public static readonly Guid SuperRoot = new Guid("C6A898B0-B035-47A0-9069-ED0F7BE534AB");
        public static readonly Guid AccessLevelRoot = new Guid("B1602245-8B49-4AD6-B852-12E2D3EC22BF");
        public static readonly Guid Root = new Guid("f5253e01-be5d-4574-877e-ce74ba0e51b9");
        public static readonly Guid Folder = new Guid("63EB094D-9111-4525-8DB0-DB3A86CB9291");
        public static readonly Guid Generic = new Guid("47186bd1-76c9-4d70-a65c-98dd8740d569");

        // System
        public static readonly Guid BusController = new Guid("2990ddd8-494c-4be3-bf88-7488e8d2df7f");
        /// <summary>
        /// Panel and the specific AlarmPanel, FirePanel and AccessPanel are separate values with no
        /// built-in relation, so treating a fire panel as a panel needs an explicit check for each
        /// field.
        /// </summary>
        public static readonly Guid Panel = new Guid("16e4c397-82e1-423e-a07c-4d4317eab381");
        public static readonly Guid AlarmPanel = new Guid("e20317ba-75e2-4220-8cf0-60b974b03aca");
        public static readonly Guid FirePanel = new Guid("83ec1c7b-80c3-4bed-982b-581cabbc58ff");
        public static readonly Guid AccessPanel = new Guid("df742f8a-ccda-48b1-980b-175e78f80a4a");
        public static readonly Guid CentralUnit = new Guid("6fa69472-52eb-4656-a57a-748689c46ea1");

        // Video
        public static readonly Guid Camera = new Guid("061d6a6e-bb2f-426e-a453-a5fc34c955e1");
        /// <summary>
        /// PtzCamera does not equal Camera; code meant to handle both camera kinds must test both
        /// fields.
        /// </summary>
        public static readonly Guid PtzCamera = new Guid("64e4e0d4-141f-452e-93fc-85707dd03069");
        public static readonly Guid VideoMonitor = new Guid("0ac6031b-ae75-4794-8193-ad05fa5629f6");
        public static readonly Guid Recorder = new Guid("570fc8f4-77ca-4ecf-a12b-de318011b388");

        // A&E
        public static readonly Guid Relay = new Guid("eaf1fb98-bb98-41f2-8003-6524cf3413aa");
        public static readonly Guid Key = new Guid("0165b8af-7cf7-4827-a73a-2005754832d4");
        public static readonly Guid Input = new Guid("a90c6797-a975-409c-aaf7-bf61c17248ba");
        public static readonly Guid Partition = new Guid("551cf600-f5e7-4ea7-99ab-e1fe546a5335");
        public static readonly Guid Group = new Guid("c4fdc1dc-78f3-40c9-be28-3484a617b783");

        // Signal detectors
        public static readonly Guid FireGroup = new Guid("3bb3334d-aa49-4d42-b22e-b9f7a9bb907d");
        /// <summary>
        /// Detector is a generic entry beside the many specific detector kinds in this section;
        /// none of those Guids derive from it, so matching Detector alone excludes them.
        /// </summary>
        public static readonly Guid Detector = new Guid("e0d60eeb-2e71-4a4e-a645-853b279d43e8");
        public static readonly Guid FireDetector = new Guid("fac556b8-aedb-43ee-9e11-1f4e45088688");
        public static readonly Guid EmergencyButton = new Guid("bbda1b1f-8637-4991-ae3c-77b31c33f0fe");
        public static readonly Guid MagneticDetector = new Guid("5b16fbba-826b-4f9d-8ea7-36c7fb0bf759");
        public static readonly Guid GlassBreakDetector = new Guid("ee058d73-abbf-4b24-ac6e-370f770952f2");
        public static readonly Guid DualDetector = new Guid("5b62a36e-95ab-4623-8274-f8a85ac46a0c");
        public static readonly Guid ShockDetector = new Guid("2811c6b4-17fb-4f23-a6f4-8fbff8b0ed54");
        public static readonly Guid CentreDetector = new Guid("f58e96b2-e0a2-4ef8-940d-63b2324e2bb9");
        public static readonly Guid InfraDetector = new Guid("da9e6703-1d75-4395-a38a-d012a8090ff7");
        public static readonly Guid FireAlarmCallPoint = new Guid("2aa68b50-9bb2-42fb-9ca2-2654d809122c");
        public static readonly Guid ThermoDifferentialDetector = new Guid("93350a33-7100-43e8-aef8-0e03564e5615");
        public static readonly Guid MaxTemperatureDetector = new Guid("5120e752-df25-40df-8f58-7f1d8c19786d");
        /// <summary>
        /// The ceiling and floor variants are distinct from FireDetector above, so a check for
        /// FireDetector does not cover them.
        /// </summary>
        public static readonly Guid FireDetectorInCeiling = new Guid("644a4665-a3f3-424b-b276-3390bfab0c8f");
        public static readonly Guid FireDetectorInFloor = new Guid("285e1d9b-80f5-427f-a262-d11239447fae");
        public static readonly Guid FireInput = new Guid("8e09083e-6a59-4f04-b8bf-ff20f5fccdaf");

        // Access Control
        public static readonly Guid Door = new Guid("2dd63af9-df4b-4d7f-8055-905731ecf229");
        public static readonly Guid Ramp = new Guid("d3ce0523-1b50-4298-b5be-4aece1a59cb1");
        public static readonly Guid CardReader = new Guid("07b3f7c2-ee79-417a-8106-26368d3f0e3d");
        public static readonly Guid FingerPrintReader = new Guid("aac3d92a-93ba-4bb6-83de-f5c516997d31");
        public static readonly Guid Keypad = new Guid("305df1db-2fe7-4b19-8b89-2901edae6064");
        /// <summary>
        /// KeypadAndCardReader is a value of its own, equal neither to CardReader nor to Keypad, so
        /// code accepting either device must list it separately.
        /// </summary>
        public static readonly Guid KeypadAndCardReader = new Guid("38b7c505-2f65-4970-b924-8a89a29d7349");
        public static readonly Guid Expander = new Guid("6445c73b-48ef-45dc-a000-82349ad7facd");
        public static readonly Guid Gauge = new Guid("639f2e0f-a061-4464-a926-1741ad845500");
        public static readonly Guid PerimetricDetector = new Guid("f6a9e7ed-1d2e-411f-b9eb-59f8dd5a1268");
        public static readonly Guid Lift = new Guid("d12b9214-3bf2-4273-ac2f-f0a60d2393ba");
        public static readonly Guid LiftDoor = new Guid("549b7209-9290-4a29-87bc-2e07223da960");

        /// <summary>
        /// These fields follow the access control entries without a heading; the grouping has no
        /// effect on their values.
        /// </summary>
        public static readonly Guid VideoInput = new Guid("3ef5f56f-9106-4bd4-a011-05f1d87a5f92");
        public static readonly Guid EvacuativeSystem = new Guid("f6a45e14-adf6-4bc2-856e-ed26dc28a524");
        public static readonly Guid AudioOutputGroup = new Guid("5fdad374-8969-4ff9-ae3a-432877495522");
        public static readonly Guid AudioOutput = new Guid("423ed0c3-509c-4bb3-a778-0fed0766fe65");
        public static readonly Guid AudioInput = new Guid("409b14f3-f975-4c44-958e-39222d8d8e9c");
        public static readonly Guid ParkingSystem = new Guid("e5ba214c-5718-495b-975e-ce62739ffed3");
        public static readonly Guid Automation = new Guid("31aa8d20-2d6c-426a-a8e6-2fac1f288617");
        public static readonly Guid CoDetector = new Guid("00eda739-dd90-4375-b403-ecee9c7a09e9");

        // Integration
        public static readonly Guid IsConnector = new Guid("771ba3de-2b99-4096-b46b-557cd88cf239");

        // C4 DMP
        public static readonly Guid AdvancedServer = new Guid("CC7E072E-5EBF-40D8-8BED-5B012D27EFC4");
        public static readonly Guid DriverManager = new Guid("9CFD4140-1422-497E-9B66-2875AA7AA9EE");
        /// <summary>
        /// AccessLevel is a device category value, different from AccessLevelRoot at the top of the
        /// class.
        /// </summary>
        public static readonly Guid AccessLevel = new Guid("06b77fba-997b-4125-a76b-71ea71b4370d");
        /// <summary>
        /// DeviceRef takes its value from RegionCategory.DeviceRef, so the same Guid serves as both
        /// a device and a region category and compares equal across the two classes. Reading that
        /// field runs RegionCategory's static initialization first if it has not yet run, and
        /// because Guid is a struct the value is copied into this field once.
        /// </summary>
        public static readonly Guid DeviceRef = RegionCategory.DeviceRef;
    }
}
