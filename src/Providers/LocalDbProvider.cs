/*
 * Looks up a single application setting by key through a stored procedure and returns the scalar
 * result as a string to ISettingsProvider callers.
 */
using System.Data;
using System.Data.SqlClient;
using CysaRio.Framework.Providers;
using Microsoft.SqlServer.Server;

namespace CysaRio.AlmeLio.Providers
{
  public class LocalDbProvider : SimpleAccess, ISettingsProvider
  {
    public LocalDbProvider(string connectionString) { this.ConnectionString = connectionString; }

    public virtual string GetSetting(string key)
    {
      using (var command = this.NewSproc("Portal.SelectApplicationSetting")) {
          // The key is sent as VarChar without any changes.
          this.AddParameter(command, "@SettingKey", SqlDbType.VarChar, key);
          return this.ExecuteScalar<string>(command);
        
      }
    }
  }
}
