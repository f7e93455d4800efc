/*
 * Supplies fixed setting values for a small set of known keys, converting the stored text to the
 * requested type, and returns default(T) for any other key.
 */
using CysaRio.Framework.Persistence;
using System;

namespace CysaRio.AlmeLio.Persistence
{
    public class MockSettings : ISettingPersistence
    {
        public T GetSetting<T>(string key, T defaultValue)
        {
            T returnValue = GetSetting<T>(key);
            // Any result equal to default(T) is replaced, so an unknown key gives defaultValue.
            if (Equals(returnValue, default(T))) return defaultValue;
            return returnValue;
        }

        public T GetSetting<T>(string key)
        {
            // Keys are matched exactly and case-sensitively. An unmatched key leaves this empty,
            // and the return below turns that into default(T).
            string returnValue = "";
            if(key == "Quote.Ekey")
            {
                returnValue = "<quote-encryption-key>";
            }
            if (key == "Diamond.BaseUrl")
            {
                returnValue = "https://diamond-test.example:8444/IntegrationServices/REST/";
            }
            if (key == "Diamond.Login")
            {
                returnValue = "test.user";
            }
            if (key == "Diamond.Password")
            {
                returnValue = "<diamond-password>";
            }
            if (key == "ThirdPartyReports.Host")
            {
                returnValue = "https://reports-stage.example/ThirdPartyReports";
            }
            if (key == "ThirdPartyReports.AuthToken")
            {
                returnValue = "<third-party-reports-auth-token>";
            }
            if (key == "ThirdPartyReports.Version")
            {
                returnValue = "V1";
            }
            if (key == "ProcessOne.AuthKey")
            {
                returnValue = "<processone-auth-key>";
            }
            if (key == "ProcessOne.BaseUrl")
            {
                returnValue = "https://testportalone.processonepayments.com";
            }
            // Conversion uses Convert.ChangeType, so asking for a type the text cannot convert to,
            // such as int for "V1", throws rather than returning a default.
            return string.IsNullOrEmpty(returnValue) ? default(T) : (T)System.Convert.ChangeType(returnValue, typeof(T));
        }
    }
}
