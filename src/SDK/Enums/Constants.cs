/*
 * Holds fixed GUID strings that identify permission types, status categories, ticket priorities
 * and states, time-frame days and visit states, plus a three-value visitor status enum. Each class
 * is static and only holds constants, so nothing here has state or call order; callers compare or
 * pass these strings as identifiers. Only TimeFrameDayConst is public; everything else is visible
 * only inside its own assembly.
 */
namespace Norvivia.C4.SDK.Enums
{
    /// <summary>
    /// Each value is a const, so it is embedded in the code that reads it when that code is built;
    /// changing one means rebuilding every user, and no two entries may share a value or they
    /// become indistinguishable.
    /// </summary>
    internal static class PermissionTypeConst
    {
        public const string Create = "AA1A094C-6267-4B72-A499-122788B4F714";
        public const string Read = "1B0D4DFD-77FA-4CB3-A7C5-CD6A84EC1B46";
        public const string Write = "A94BB81E-3C93-4947-9476-9967C8C145AC";
        public const string Delete = "7CE833FA-5EAF-4329-B4A5-8827AF7B0724";
        public const string ModifyPermissions = "0657DBF7-003C-4F68-A503-324652626823";
        public const string Assign = "4876A6AF-738F-4E3B-A0EA-C8DCEEE2ABB7";
        public const string AccessEntry = "FEE4A751-EF92-4B3A-AF77-2BFFC8E7E39F";
        public const string DefineAccessEntry = "03C72CB8-1FB5-49E4-B0E7-3B8A954136A6";
        public const string RemoteControl = "A401DF22-7783-4BCE-B45A-B2BB0A76AD3A";
        public const string CountAttendance = "A5850FAA-0E2A-4B51-ABE0-9CB32F9890CF";
        public const string ModifyState = "D5991688-26F0-476F-92B1-5BF96C99337A";
        public const string Privilege = "7E4D29EA-F0CE-497F-8FF2-03BD969B8204";
        public const string RemoteMonitor = "36ACE63D-BAE5-463D-A697-959DD117EF57";
    }

    /// <summary>
    /// Blank lines split these values into groups, but the grouping has no effect in code, since
    /// each field is an independent constant. Some names also appear in other classes (Normal,
    /// None), but the strings differ, so a status Normal never equals a ticket priority Normal.
    /// </summary>
    internal static class StatusCategoryConst
    {
        public const string ConfigurationFailure = "EB843B75-1E34-4588-96FD-12F00C4993C6";

        public const string Archived = "DE1F73A3-2133-4C09-9504-C0302263BFFF";
        public const string Disabled = "2658B14B-06B3-4D91-BBB7-E0DDE0C05689";
        public const string Unknown = "58390EDA-38BF-43A0-BA33-48CC1750B831";

        public const string Normal = "E00BBECE-F41D-4D4E-A2E0-70380D707440";

        public const string Bypass = "B9283265-C4C8-4677-867D-5B8AF6B79A68";

        public const string Lock = "EC859EA1-7279-4415-A0B7-C34B81EB7E94";
        public const string Arm = "A9B1C389-3D80-49C6-A02F-DAB30C9F4D8E";
        public const string DownloadingHistory = "4AF77E7D-90EC-4498-B3A1-3FD538492831";
        public const string UploadingIdentifiers = "5DED4AA3-6243-44B5-8E77-D28F74122F3D";

        public const string ArmedPartially = "CC38A50E-C3C3-421A-887D-A1E3C7AB3A3C";
        public const string Activated = "367B86C5-4B5D-4748-B2FC-7BA2F8514E70";
        public const string Connecting = "62A7DA7A-FCEA-4734-A6B5-1A72DBF374D1";

        public const string Alarm = "498FF28A-69D9-44D7-8564-A6A9A64873C4";
        public const string Rearm = "4ACE6778-8720-4004-99BA-4BF7B53CB9C4";

        public const string Tamper = "AA437E24-42EF-4C67-8B30-68F8654DDF4D";

        public const string Test = "187B5269-59A2-4692-9FC6-4D737104AA52";

        public const string Failure = "42E668F6-40BE-4D51-972D-F24F6AFBDBE3";
        public const string Starting = "858D47FF-B5E3-469D-96F5-9C16E3081E4A";
        public const string Disconnected = "72A463FD-8004-4196-A06C-F328F8DB7F42";
        public const string ProcessingCommand = "9DCFCD25-19CF-4282-BDED-215A2DA04B25";
        public const string ClientCommandMask = "C0E0149E-0CEE-4D22-AA32-4493E483B9CE";
        public const string Reconfigured = "026A99B8-5A06-4CCD-8B7D-A8B1ED5C57A6";

        public const string Running = "7FD491E7-93F3-41B1-8980-7A2B8D117AFA";

        public const string PreAlarm = "FF7F0447-DCD6-4F79-A67C-8D925C833479";
        public const string NetworkProblemDetected = "FC927F1A-0506-4F8A-B54E-79B7A6705EE9";
        public const string ChangingSecurityState = "EEB127DC-DC31-4A12-9EDB-6C09749FBDC7";
        public const string NotReadyToArm = "27546EE3-2E57-48E2-80F2-3A70DD8B57F9";
        public const string Indefinite = "863365F4-9A39-4353-A1D7-2F60C443B17D";
        public const string None = "5F7542F8-2B07-405B-BD04-030A4B166AB5";
        public const string New = "98DB63CE-458C-48AC-9086-EAC044C8D381";
        public const string SignedIn = "10AAB5F9-9B5C-44E5-B38D-50034BB1E6D3";
        public const string OnPremise = "3C99441C-16BE-4732-A65D-B47F455E9045";

        public const string ImportEnabled = "11795807-51AD-4AD9-9873-2C47B84F7CFC";
        public const string ImportRunning = "BB30BA46-137C-4A03-B06F-AF97AC5020DE";
        public const string ImportFailed = "AE29E936-8539-475F-8906-5ACFCEF590A2";
    }

    /// <summary>
    /// These four strings are identifiers, not ordered values, so comparing them gives no ranking
    /// between Silent and High.
    /// </summary>
    internal static class TicketPriorityConst
    {
        public const string Silent = "5D211189-E71D-46BD-9F1D-9AB836FC11F1";
        public const string Low = "CA3DBF32-4836-40CF-9C62-25FDB1BB2002";
        public const string Normal = "E00CBA4D-3749-4C46-9AAE-96B7AF5F19C2";
        public const string High = "43C86BCD-F9A1-4D93-A217-900D348AD041";
    }

    /// <summary>
    /// None here is a different string from StatusCategoryConst.None, so the two cannot be swapped.
    /// </summary>
    internal static class TicketStateConst
    {
        public const string None = "6E20F05A-CF97-4AAF-A55F-284147F8768D";
        public const string Acked = "D438FAF2-022A-4332-8E86-A0DBC84BC98C";
        public const string Finished = "00D8315B-8B12-4BDE-85EB-4826F4322B8B";
    }

    /// <summary>
    /// This is the only public class in the file, so code outside the assembly can reference these
    /// day identifiers; Holiday and Weekend are separate values alongside the seven weekdays.
    /// </summary>
    public static class TimeFrameDayConst
    {
        public const string Monday = "C3A03995-5C77-455E-93D3-8ACF6805B3EA";
        public const string Tuesday = "E28CA5CF-A147-44C4-8474-FA7A9F1E5655";
        public const string Wednesday = "92D231B2-0280-4C92-89B2-0F47E29E4297";
        public const string Thursday = "95DCC899-4D1B-4680-908D-7F88686A6359";
        public const string Friday = "D0768BF6-7420-4163-BCBC-B7FB02829B9A";
        public const string Saturday = "6D9E128D-6CCA-4A42-A541-E681086C4606";
        public const string Sunday = "FC52FC33-FB51-4067-8AFB-DEE46CCF9B3D";
        public const string Holiday = "5F109EB7-741E-4251-8D61-682D95C993E2";
        public const string Weekend = "86E4D936-4D65-4480-8054-BC611BA0E3A9";
    }

    /// <summary>
    /// Backed by int with implicit values Acceptable = 0, Suspect = 1, Unacceptable = 2, so a
    /// default or unset field reads as Acceptable, and reordering the members changes every stored
    /// number.
    /// </summary>
    internal enum UnacceptableVisitorStatus
    {
        Acceptable, Suspect, Unacceptable
    }

    /// <summary>
    /// These strings are lowercase, while the other classes use uppercase, so an ordinal string
    /// comparison against an uppercase form of the same GUID returns false; parsing both with
    /// Guid.Parse or comparing case-insensitively avoids that.
    /// </summary>
    internal static class VisitStateConst
    {
        public const string Active = "f8261e23-573b-4610-827b-69384ce4536b";
        public const string Closed = "62e963ca-f9c3-42f6-ac6d-1924104ea95e";
        public const string Canceled = "bceb7b53-66d2-46e6-ab44-90eb8dfc986a";
        public const string Planned = "3e505768-19b6-4af4-a59c-a2dd024da7ae";
    }
}
