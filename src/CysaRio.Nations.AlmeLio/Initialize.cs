using CysaRio.Framework;
using CysaRio.Framework.Services;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Configuration;

namespace CysaRio.AlmeLio
{
    public class AssemblyLoader : Framework.AssemblyLoader
    {

    }
}
