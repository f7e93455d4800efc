/*
 * Subclasses the framework assembly loader without adding or overriding any members.
 */
using CysaRio.Framework;
using CysaRio.Framework.Services;
using CysaRio.Framework.Persistence;

namespace CysaRio.AlmeLio
{
    public class AssemblyLoader : Framework.AssemblyLoader
    {

    }
}
