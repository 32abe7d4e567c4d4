using System;
using System.IO;
using Norvivia.C4.Connectors;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Xunit;

namespace Norvivia.C4.ValidationConnector.Tests
{
    /// <summary>
    /// The ids of stubs/FileConnector.json and a connector connected to it as admin.
    /// </summary>
    internal static class Seed
    {
        public static readonly Uri DataFile = new Uri(Path.Combine(AppContext.BaseDirectory, "FileConnector.json"));

        public static readonly Guid Admin = new Guid("e56ebac3-726a-412d-b4f1-534564d2532c");
        public static readonly Guid Role = new Guid("098452af-dff8-4c3f-b789-41bf2aa8d13d");
        public static readonly Guid Company = new Guid("bb7769e6-2e21-4b34-8e55-aeb36ad69525");
        public static readonly Guid AccessLevel = new Guid("b3548891-ae5d-4886-8d79-eee75b6c559b");
        public static readonly Guid Controller = new Guid("34bc7603-78b8-4a76-915a-23e3ccdbe7de");
        public static readonly Guid Door = new Guid("9bbf1276-c4c7-4cdb-9ca1-2b4a7dfda735");
        public static readonly Guid DriverManager = new Guid("2eb3656c-3d9e-4a7f-9034-d6e9f42658c9");
        public static readonly Guid ControllerType = new Guid("2c6d5eb0-f4d9-45a8-9ba9-81639c37839b");
        public static readonly Guid DoorType = new Guid("b46ac037-9523-4615-9e4c-c38aa13977d1");
        public static readonly Guid ReaderType = new Guid("e73a3a34-8548-4cf6-b8d0-e889f44c617d");
        public static readonly Guid EventRoot = new Guid("4ebdba87-3815-4169-9770-87e6a0302006");
        public static readonly Guid Ticket = new Guid("667c2b9a-47d1-49b1-86d8-8be2875abe85");
        public static readonly Guid Card = new Guid("33ffc3dc-db7c-4923-9d62-6e32a66e559d");
        public static readonly Guid CardType = new Guid("33590928-1210-4864-9a6a-543b54b6f3e1");
        public static readonly Guid FingerprintType = new Guid("c5f98c2f-3e11-4870-a817-8d80ddd5f235");
        public static readonly Guid Filter = new Guid("10d9fc52-2370-41d7-95b4-5358e6f3d8e8");

        /// <summary>
        /// The seeded log's text in German, the admin's language.
        /// </summary>
        public const string DriverLogText = "Treiber Door driver auf Geräte installiert";

        /// <summary>
        /// A 1x1 PNG image.
        /// </summary>
        public static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

        public static ValidationConnector Connect()
        {
            var connector = new ValidationConnector();
            Assert.Equal(ConnectionResult.Success, connector.Connect(DataFile, "admin", "any", out _));
            return connector;
        }

        /// <summary>
        /// The file connector itself, connected as admin, for the parts that tests join to it directly.
        /// </summary>
        public static FileConnector ConnectFile()
        {
            var file = new FileConnector();
            Assert.Equal(ConnectionResult.Success, file.Connect(DataFile, "admin", "any", out _));
            return file;
        }

        /// <summary>
        /// A UI client's user context for that user.
        /// </summary>
        public static ConnectedClientId UserContext(Guid userId)
        {
            return new ConnectedClientId(Guid.NewGuid(), userId, ClientType.UiClient, "127.0.0.1");
        }

        /// <summary>
        /// Asserts that the call is refused with an error of type T, and gives the error.
        /// </summary>
        public static T Refused<T>(Action call) where T : Error
        {
            return Assert.IsType<T>(Assert.Throws<ValidationException>(call).Error);
        }

        /// <summary>
        /// Asserts that the call is refused with an error of that type.
        /// </summary>
        public static void Refused(Type error, Action call)
        {
            Assert.IsType(error, Assert.Throws<ValidationException>(call).Error);
        }
    }
}
