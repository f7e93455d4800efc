using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;
using System.Data;

namespace CysaRio.AlmeLio.Persistence
{
	public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
	{
				public virtual IBankAccount BuildEFTAccount(DataRow row)
		{
			dynamic dItem = row.AsDynamic();

			IBankAccount obj = ServiceLocator.Instance().GetService<IBankAccount>();

			if (!row.IsNullOrMissing("BankAccountId")) obj.BankAccountId = dItem.BankAccountId;
			if (!row.IsNullOrMissing("QuoteId")) obj.QuoteId = dItem.QuoteId;
			if (!row.IsNullOrMissing("NameOnAccount")) obj.NameOnAccount = dItem.NameOnAccount;
			if (!row.IsNullOrMissing("RoutingNumber")) obj.RoutingNumber = dItem.RoutingNumber;
			if (!row.IsNullOrMissing("AccountNumber")) obj.AccountNumber = dItem.AccountNumber;
			if (!row.IsNullOrMissing("LastModified")) obj.LastModified = dItem.LastModified;
			if (!row.IsNullOrMissing("DateAdded")) obj.DateAdded = dItem.DateAdded;
			if (!row.IsNullOrMissing("Token")) obj.Token = dItem.Token;
			if (!row.IsNullOrMissing("CCLastFourDigits")) obj.CCLastFourDigits = dItem.CCLastFourDigits;
			if (!row.IsNullOrMissing("CCExpirationDate")) obj.CCExpirationDate = dItem.CCExpirationDate;
			if (!row.IsNullOrMissing("CardType")) obj.CardType = dItem.CardType;

			return obj;
		}
	}
}
