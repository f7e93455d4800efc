/*
 * Gives the agency persistence layer its cache key and a 15-minute lifetime, resolves the agency
 * provider lazily, and encrypts or decrypts strings with a key read from the Quote.Ekey setting.
 */
using CysaRio.Framework;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Helpers.Encryption;

namespace CysaRio.AlmeLio.Persistence
{
	public partial class AgencyPersistence : AbstractPersistence, IAgencyPersistence
	{
		protected IAgencyProvider _layer;

		public override string CacheKey
		{
			get
			{
				return "943DF69F-D1CA-4C9C-A1A6-974473FA37B9";
			}
		}

		public override int Minutes
		{
			get
			{
				return 15;
			}
		}

		public virtual IAgencyProvider Layer
		{
			get
			{
				// Resolved on first access and reused on later calls.
				if (null == this._layer)
				{
					this._layer = this.Locator.GetService<IAgencyProvider>();
				}
				return this._layer;
			}
		}

		protected string Decrypt(string input)
		{
			// Empty input skips the key lookup, so a missing setting only throws for non-empty
			// values.
			if (string.IsNullOrEmpty(input))
			{
				return string.Empty;
			}
			string key = this.EncryptionKey();
			return DbEncryption.Decrypt(input, key);
		}

		protected string Encrypt(string input)
		{
			if (!string.IsNullOrEmpty(input))
			{
				return DbEncryption.Encrypt(input, this.EncryptionKey());
			}
			return string.Empty;
		}

		protected string EncryptionKey()
		{
			// The key is read afresh on every call, and a missing or empty value throws.
			string setting = CysaRio.Framework.ServiceLocator.Instance().GetService<ISettingPersistence>().GetSetting<string>("Quote.Ekey");
			if (string.IsNullOrEmpty(setting))
			{
				throw new PersistenceException("The Quote.Ekey setting is missing");
			}
			return setting;
		}
	}
}
