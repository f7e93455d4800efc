using System;
using System.Configuration;
using System.Data.SqlClient;
using CysaRio.Framework;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CysaRio.AlmeLio.Tests
{
    /// <summary>
    /// starts the SQL Server stand-in on the port of the Db connection string and loads AlmeLio as the host does, once
    /// </summary>
    internal static class Portal
    {
        public static readonly string Db = ConfigurationManager.ConnectionStrings["Db"].ConnectionString;

        /// <summary>
        /// Lazy runs the start-up at most once, however many test classes touch Locator first.
        /// </summary>
        private static readonly Lazy<IServiceLocator> locator = new Lazy<IServiceLocator>(() =>
        {
            StandInServer.Start(int.Parse(new SqlConnectionStringBuilder(Db).DataSource.Split(',')[1]));
            // Loading comes before Instance() is handed out, so every GetService call sees the
            // registered types.
            new AssemblyLoader().Load();
            return ServiceLocator.Instance();
        });

        public static IServiceLocator Locator => locator.Value;

        /// <summary>
        /// a request from the locator, as the host makes it, with its Data filled in
        /// </summary>
        public static IServiceRequest Request(Action<dynamic> fill)
        {
            var request = Locator.GetService<IServiceRequest>();
            // Data is dynamic, so fill may set any member the host's request data accepts.
            fill(request.Data);
            return request;
        }
    }
}
