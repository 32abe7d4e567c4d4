/*
 * Fixed Guid identifiers for entity status categories: configuration and availability states,
 * security states such as arm, alarm and tamper, transient activity states, and a few inner,
 * device-category and import markers. Each value is parsed once at type initialization, and a
 * malformed literal would make the first access to the class throw TypeInitializationException.
 * Values are compared by Guid equality, so a status matches only its own identifier.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    /// <summary>
    /// Internal, so only code in this assembly, or one given internal access, can reference these
    /// identifiers.
    /// </summary>
    internal static class StatusCategory
    {
        public static readonly Guid ConfigurationFailure = Guid.Parse("EB843B75-1E34-4588-96FD-12F00C4993C6");
        public static readonly Guid Archived = Guid.Parse("DE1F73A3-2133-4C09-9504-C0302263BFFF");
        public static readonly Guid Disabled = Guid.Parse("2658B14B-06B3-4D91-BBB7-E0DDE0C05689");
        public static readonly Guid Unknown = Guid.Parse("58390EDA-38BF-43A0-BA33-48CC1750B831");

        /// <summary>
        /// Normal here is a different Guid from TicketPriority.Normal, so a priority value never
        /// equals this status even though the names match.
        /// </summary>
        public static readonly Guid Normal = Guid.Parse("E00BBECE-F41D-4D4E-A2E0-70380D707440");
        public static readonly Guid Bypass = Guid.Parse("B9283265-C4C8-4677-867D-5B8AF6B79A68");
        public static readonly Guid Lock = Guid.Parse("EC859EA1-7279-4415-A0B7-C34B81EB7E94");
        public static readonly Guid Arm = Guid.Parse("A9B1C389-3D80-49C6-A02F-DAB30C9F4D8E");

        // Generic statuse
        public static readonly Guid DownloadingHistory = Guid.Parse("4AF77E7D-90EC-4498-B3A1-3FD538492831");
        public static readonly Guid UploadingIdentifiers = Guid.Parse("5DED4AA3-6243-44B5-8E77-D28F74122F3D");

        public static readonly Guid ArmedPartially = Guid.Parse("CC38A50E-C3C3-421A-887D-A1E3C7AB3A3C");
        public static readonly Guid Activated = Guid.Parse("367B86C5-4B5D-4748-B2FC-7BA2F8514E70");

        public static readonly Guid Connecting = Guid.Parse("62A7DA7A-FCEA-4734-A6B5-1A72DBF374D1");
        public static readonly Guid Alarm = Guid.Parse("498FF28A-69D9-44D7-8564-A6A9A64873C4");
        public static readonly Guid Rearm = Guid.Parse("4ACE6778-8720-4004-99BA-4BF7B53CB9C4");
        public static readonly Guid Tamper = Guid.Parse("AA437E24-42EF-4C67-8B30-68F8654DDF4D");
        public static readonly Guid Test = Guid.Parse("187B5269-59A2-4692-9FC6-4D737104AA52");
        public static readonly Guid Failure = Guid.Parse("42E668F6-40BE-4D51-972D-F24F6AFBDBE3");
        public static readonly Guid Starting = Guid.Parse("858D47FF-B5E3-469D-96F5-9C16E3081E4A");
        public static readonly Guid Disconnected = Guid.Parse("72A463FD-8004-4196-A06C-F328F8DB7F42");
        public static readonly Guid ProcessingCommand = Guid.Parse("9DCFCD25-19CF-4282-BDED-215A2DA04B25");
        /// <summary>
        /// Despite the name, this is a single Guid like every other field, not a bit mask; values
        /// cannot be combined or tested with bitwise operators.
        /// </summary>
        public static readonly Guid ClientCommandMask = Guid.Parse("C0E0149E-0CEE-4D22-AA32-4493E483B9CE");
        public static readonly Guid Reconfigured = Guid.Parse("026A99B8-5A06-4CCD-8B7D-A8B1ED5C57A6");
        public static readonly Guid Running = Guid.Parse("7FD491E7-93F3-41B1-8980-7A2B8D117AFA");

        public static readonly Guid PreAlarm = Guid.Parse("FF7F0447-DCD6-4F79-A67C-8D925C833479");

        public static readonly Guid NetworkProblemDetected = Guid.Parse("FC927F1A-0506-4F8A-B54E-79B7A6705EE9");

        public static readonly Guid ChangingSecurityState = Guid.Parse("EEB127DC-DC31-4A12-9EDB-6C09749FBDC7");

        public static readonly Guid NotReadyToArm = Guid.Parse("27546EE3-2E57-48E2-80F2-3A70DD8B57F9");

        // Inner status category
        public static readonly Guid Indefinite = Guid.Parse("863365F4-9A39-4353-A1D7-2F60C443B17D");

        /// <summary>
        /// None is also a different Guid from TicketState.None, so a stored value only matches the
        /// constant from its own class.
        /// </summary>
        public static readonly Guid None = Guid.Parse("5F7542F8-2B07-405B-BD04-030A4B166AB5");

        public static readonly Guid New = Guid.Parse("98DB63CE-458C-48AC-9086-EAC044C8D381");

        public static readonly Guid SignedIn = Guid.Parse("10AAB5F9-9B5C-44E5-B38D-50034BB1E6D3");

        // Device category
        public static readonly Guid OnPremise = Guid.Parse("3C99441C-16BE-4732-A65D-B47F455E9045");

        //Ldap server statuses
        public static readonly Guid ImportEnabled = Guid.Parse("11795807-51AD-4AD9-9873-2C47B84F7CFC");
        /// <summary>
        /// The import statuses share the class with the device statuses and nothing in the type
        /// separates the groups, so callers pick a group only by which constants they test against.
        /// </summary>
        public static readonly Guid ImportRunning = Guid.Parse("BB30BA46-137C-4A03-B06F-AF97AC5020DE");
        public static readonly Guid ImportFailed = Guid.Parse("AE29E936-8539-475F-8906-5ACFCEF590A2");
    }
}
