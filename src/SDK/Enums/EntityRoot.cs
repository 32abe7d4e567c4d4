using System;

// In Norvivia.C4 rather than Norvivia.C4.SDK.Enums: DeviceRepository uses it and imports no SDK
// namespace, and every file under Norvivia.C4 sees this one.
namespace Norvivia.C4
{
    using Norvivia.C4.SDK.Enums;

    /// <summary>
    /// Ids of the fixed root entities of the person, device and region trees. The device roots'
    /// ids are the DeviceCategory values of the same names.
    /// </summary>
    internal static class EntityRoot
    {
        public static readonly Guid Person = new Guid("a73474f9-18d9-47ca-94c6-e45f773b5115");
        public static readonly Guid PersonSuperRoot = new Guid("b0586e3f-efb8-4ec1-8a7a-d2324672cf97");
        public static readonly Guid GroupRoot = new Guid("2fea8e42-8d1e-4ca7-9611-6f6c62c127a4");
        public static readonly Guid RoleRoot = new Guid("dadc0d0a-70f4-4a63-9822-916e3f37d39a");
        public static readonly Guid Region = new Guid("afe77e40-38f4-43db-a1ae-cbf4dc4c6a0b");
        public static readonly Guid RegionSuperRoot = new Guid("4500c90f-504b-42ef-9568-91187b20d888");
        public static readonly Guid Device = DeviceCategory.Root;
        public static readonly Guid DeviceSuperRoot = DeviceCategory.SuperRoot;
        public static readonly Guid AccessLevelRoot = DeviceCategory.AccessLevelRoot;
    }
}
