/*
 * Writes and reads report history through two stored procedures. Each call builds a new command,
 * adds typed parameters and runs it for a single scalar result. The connection string comes only
 * through the constructor.
 */
namespace CysaRio.AlmeLio.Providers
{
  using System.Data;
  using System.Data.SqlClient;

  using CysaRio.Framework.Providers;

  public class ReportHistoryProvider : SimpleAccess, IReportHistoryProvider
  {
    public ReportHistoryProvider(string connectionString)
    {
      this.ConnectionString = connectionString;
    }

    /// <summary>
    /// Stores the report text as VarChar and returns the first value the procedure answers, read as
    /// an int by ExecuteScalar.
    /// </summary>
    public virtual int InsertReportHistory(int quoteId, int reportTypeId, string reportData)
    {
      using (SqlCommand command = this.NewSproc("Portal.InsertReportHistory"))
      {
        this.AddParameter(command, "@QuoteId", SqlDbType.Int, quoteId);
        this.AddParameter(command, "@ReportTypeId", SqlDbType.Int, reportTypeId);
        this.AddParameter(command, "@ReportData", SqlDbType.VarChar, reportData);
        return this.ExecuteScalar<int>(command);
      }
    }

    public virtual string SelectReportData(int reportHistoryId)
    {
      using (SqlCommand command = this.NewSproc("Portal.SelectReportData"))
      {
        this.AddParameter(command, "@ReportHistoryId", SqlDbType.Int, reportHistoryId);
        return this.ExecuteScalar<string>(command);
      }
    }
  }
}
