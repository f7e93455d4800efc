using CysaRio.AlmeLio.Entities;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Enums;
using CysaRio.Framework.Persistence;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {

    }
}
