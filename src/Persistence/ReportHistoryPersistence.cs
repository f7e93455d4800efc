/*
 * Stores and reads report history for quotes. Report text is encrypted before it goes to the
 * provider and decrypted when read back, using a key fetched through the settings persistence.
 * Empty text stays empty in both directions, and every call that does encrypt or decrypt looks the
 * key up again.
 */
using CysaRio.Framework;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers.Encryption;

namespace CysaRio.AlmeLio.Persistence
{
    public class ReportHistoryPersistence : AbstractPersistence, IReportHistoryPersistence
    {
        /// <summary>
        /// The provider is resolved from the service locator once per instance, when the field
        /// initializer runs.
        /// </summary>
        private CysaRio.Framework.Providers.IReportHistoryProvider provider = ServiceLocator.Instance().GetService<CysaRio.Framework.Providers.IReportHistoryProvider>();

        public override string CacheKey
        {
            get { return "68BDD79B-3A4F-4CAF-BED8-9EE1A16E76D5"; }
        }

        public override int Minutes
        {
            get { return 2; }
        }

        /// <summary>
        /// Encodes the report text first, then returns whatever id the provider gives back.
        /// </summary>
        public int InsertReportHistory(int quoteId, string reportData, int reportTypeId)
        {
            return this.provider.InsertReportHistory(quoteId, reportTypeId, this.Encode(reportData));
        }

        public string SelectReportHistory(int reportHistoryId)
        {
            return this.Decode(this.provider.SelectReportData(reportHistoryId));
        }

        /// <summary>
        /// Null or empty stored data returns an empty string without reading the key, so a missing
        /// key only throws when there is ciphertext to decrypt.
        /// </summary>
        protected string Decode(string input)
        {
            if (string.IsNullOrEmpty(input))
                return string.Empty;

            var key = this.EncryptionKey();            
            return DbEncryption.Decrypt(input, key);
        }

        protected string Encode(string input)
        {
            if (!string.IsNullOrEmpty(input))
            {
                return DbEncryption.Encrypt(input, this.EncryptionKey());
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads the Quote.Ekey setting through ISettingPersistence, which may serve it from its
        /// cache. A missing or empty value throws PersistenceException instead of letting
        /// encryption run without a key.
        /// </summary>
        protected string EncryptionKey()
        {
            var key = ServiceLocator.Instance().GetService<ISettingPersistence>().GetSetting<string>("Quote.Ekey");

            if (string.IsNullOrEmpty(key))
            {
                throw new PersistenceException("The Quote.Ekey setting is missing");
            }

            return key;
        }
    }
}
