/*
 * Wraps stored procedures that read and record electronic signatures for a quote. It uses the
 * inherited SimpleAccess helpers to build each command, bind typed parameters and run it against
 * the connection string given at construction.
 */
namespace CysaRio.AlmeLio.Providers
{
  using System;
  using System.Data;
  using System.Data.SqlClient;

  using CysaRio.Framework.Providers;

  public class ESignatureProvider : SimpleAccess, IESignatureProvider
  {
    public ESignatureProvider(string connectionString)
    {
      this.ConnectionString = connectionString;
    }

    public virtual DataTable GetSignatures(int quoteId)
    {
      using (SqlCommand command = this.NewSproc("Portal.SelectESignaturesByQuoteId"))
      {
        // When quoteId is zero or negative, the procedure is called without @QuoteId. For example,
        // GetSignatures(0) sends no parameters at all.
        if (quoteId > 0)
        {
          this.AddParameter(command, "@QuoteId", SqlDbType.Int, quoteId);
        }

        return this.FillTable(command);
      }
    }

    /// <summary>
    /// Each argument binds to the procedure parameter of the same name. signedOn is bound as
    /// DateTimeOffset, so its offset is kept.
    /// </summary>
    public virtual int InsertESignature(int quoteId, string key, string signature, string ipAddress, DateTimeOffset signedOn)
    {
      using (SqlCommand command = this.NewSproc("Portal.InsertESignature"))
      {
        this.AddParameter(command, "@QuoteId", SqlDbType.Int, quoteId);
        this.AddParameter(command, "@Key", SqlDbType.VarChar, key);
        this.AddParameter(command, "@Signature", SqlDbType.VarChar, signature);
        this.AddParameter(command, "@IPAddress", SqlDbType.VarChar, ipAddress);
        this.AddParameter(command, "@SignedOn", SqlDbType.DateTimeOffset, signedOn);
        return this.ExecuteScalar<int>(command);
      }
    }
  }
}
