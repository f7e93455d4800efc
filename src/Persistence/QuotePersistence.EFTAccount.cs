/*
 * Maps one data row onto a bank account object from the service locator, copying only the columns
 * the row actually holds with non-null values.
 */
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
			// Dynamic access binds each column value to its property's type at runtime, so a type
			// mismatch surfaces only when that assignment runs.
			dynamic dItem = row.AsDynamic();

			IBankAccount account = ServiceLocator.Instance().GetService<IBankAccount>();

			// Each guard skips null or absent columns, leaving that property at whatever value the
			// resolved instance already held.
			if (!row.IsNullOrMissing("BankAccountId")) account.BankAccountId = dItem.BankAccountId;
			if (!row.IsNullOrMissing("QuoteId")) account.QuoteId = dItem.QuoteId;
			if (!row.IsNullOrMissing("NameOnAccount")) account.NameOnAccount = dItem.NameOnAccount;
			if (!row.IsNullOrMissing("RoutingNumber")) account.RoutingNumber = dItem.RoutingNumber;
			if (!row.IsNullOrMissing("AccountNumber")) account.AccountNumber = dItem.AccountNumber;
			if (!row.IsNullOrMissing("LastModified")) account.LastModified = dItem.LastModified;
			if (!row.IsNullOrMissing("DateAdded")) account.DateAdded = dItem.DateAdded;
			if (!row.IsNullOrMissing("Token")) account.Token = dItem.Token;
			if (!row.IsNullOrMissing("CCLastFourDigits")) account.CCLastFourDigits = dItem.CCLastFourDigits;
			if (!row.IsNullOrMissing("CCExpirationDate")) account.CCExpirationDate = dItem.CCExpirationDate;
			if (!row.IsNullOrMissing("CardType")) account.CardType = dItem.CardType;

			return account;
		}
	}
}
