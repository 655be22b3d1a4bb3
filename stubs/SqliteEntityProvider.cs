// Stand-in for SQL Server's Entity Framework 4 provider: no EF4 provider for SQLite is served, so this small glue
// lets the unchanged TriviaEntities read through Mono.Data.Sqlite. It handles the one query shape that
// ObjectSet.ToList() produces (Project over Scan of one set), knows the store types int and text, and answers the
// EF schema resources that Debian's System.Data.Entity.dll lacks from the EntityFramework package's assembly.
using System;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;
using System.Reflection;
using System.Xml;
using Mono.Data.Sqlite;

namespace DraraTro.ConferenceTrivia.Stubs
{
    /// <summary>
    /// Three types work together. The static constructor hooks ResourceResolve to answer any
    /// resource named in the EntityFramework assembly. GetService hands EF the services singleton,
    /// which answers every manifest token with a new SqliteProviderManifest.
    /// </summary>
    public sealed class SqliteEntityProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly SqliteEntityProviderFactory Instance = new SqliteEntityProviderFactory();

        static SqliteEntityProviderFactory()
        {
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) =>
            {
                Assembly schemas = Assembly.Load("EntityFramework");
                return schemas.GetManifestResourceNames().Contains(e.Name) ? schemas : null;
            };
        }

        public override DbConnection CreateConnection() { return new SqliteConnection(); }
        public override DbCommand CreateCommand() { return new SqliteCommand(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? SqliteEntityProviderServices.Instance : null;
        }
    }

    public sealed class SqliteEntityProviderServices : DbProviderServices
    {
        public static readonly SqliteEntityProviderServices Instance = new SqliteEntityProviderServices();

        /// <summary>
        /// Every tree of another shape fails in these casts with an InvalidCastException, unlike
        /// SQL Server's provider, which translates filters, joins and sorts.
        /// </summary>
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var project = (DbProjectExpression)((DbQueryCommandTree)commandTree).Query;
            var set = ((DbScanExpression)project.Input.Expression).Target;
            var columns = ((DbNewInstanceExpression)project.Projection).Arguments
                .Select(argument => "\"" + ((DbPropertyExpression)argument).Property.Name + "\"");
            return CreateCommandDefinition(new SqliteCommand("SELECT " + string.Join(", ", columns) + " FROM \"" + set.Name + "\""));
        }

        protected override string GetDbProviderManifestToken(DbConnection connection) { return "sqlite"; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new SqliteProviderManifest();
        }
    }

    public sealed class SqliteProviderManifest : DbXmlEnabledProviderManifest
    {
        private const string Manifest =
            "<ProviderManifest Namespace='Sqlite' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>" +
            "<Type Name='int' PrimitiveTypeKind='Int32' />" +
            "<Type Name='text' PrimitiveTypeKind='String'><FacetDescriptions>" +
            "<MaxLength DefaultValue='2147483647' Constant='true' />" +
            "<Unicode DefaultValue='true' Constant='true' /><FixedLength DefaultValue='false' Constant='true' />" +
            "</FacetDescriptions></Type>" +
            "</Types></ProviderManifest>";

        public SqliteProviderManifest() : base(XmlReader.Create(new System.IO.StringReader(Manifest))) { }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToEdmPrimitiveType[storeType.EdmType.Name]);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[kind == PrimitiveTypeKind.Int32 ? "int" : "text"]);
        }

        protected override XmlReader GetDbInformation(string informationType) { return null; }
    }
}
