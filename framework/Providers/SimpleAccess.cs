using CysaRio.Helpers.Data;

namespace CysaRio.Framework.Providers
{
    /// <summary>
    /// the SqlDataHelper under the name the simpler providers use
    /// </summary>
    public class SimpleAccess : SqlDataHelper
    {
    }
}
