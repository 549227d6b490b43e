/*
 * Holds a signed license token and derives license facts from it. The token is a data string plus
 * a Base64 signature. Verify checks the signature with RSA against a built-in public key, and
 * ParseToken splits verified data into seven fields. Tokens come from saved configuration, from
 * the online activation and update services bound to this machine's processor hash, or from an
 * offline Base64 response. Until a verified token is parsed, the properties return neutral values:
 * null, MinValue, false or DefaultEdition.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using Pelrimex.Common.Configuration;
using System.Runtime.Serialization;
using Pelrimex.Common.VFS;

namespace Pelrimex.Common.Runtime
{
    [Serializable]
    public class PelrimexToken : ISerializable
    {
        const string TokenEditionAdvenced = "IDSbackup Advanced";
        /// <summary>
        /// The edition reported while HasToken is false. It is public and static, so changing it
        /// affects every instance.
        /// </summary>
        public static Edition DefaultEdition = Edition.Free;
        private string TokenLicense;
        private string TokenLicenseExpire;
        private string TokenHardware;
        private string TokenEdition;
        private string TokenExpire;
        private string TokenCustomer;
        private string TokenEnable;
        private string TokenSign;
        private string TokenData;
        /// <summary>
        /// Set as soon as data and signature are present, before they are verified. Verify returns
        /// false while it is unset.
        /// </summary>
        private bool ExistsToken = false;
        /// <summary>
        /// True only after verified data has split into exactly seven fields. While it is false,
        /// the properties other than Customer fall back to neutral values.
        /// </summary>
        private bool FoundToken = false;

        /// <summary>
        /// If either part is missing, the token stays absent and every property returns its
        /// fallback.
        /// </summary>
        public PelrimexToken(License license)
        {
            if (license.Data != null && license.Sign != null)
            {
                TokenData = license.Data;
                TokenSign = license.Sign;
                ExistsToken = true;
                ParseToken();
            }
        }

        /// <summary>
        /// Restores the parsed fields and flags as stored, without checking the signature again.
        /// The key names must match those in GetObjectData, so a new field needs an entry in both.
        /// </summary>
        public PelrimexToken(SerializationInfo info, StreamingContext context)
        {
            this.TokenLicense = info.GetString("TokenLicense");
            this.TokenLicenseExpire = info.GetString("TokenLicenseExpire");
            this.TokenHardware = info.GetString("TokenHardware");
            this.TokenEdition = info.GetString("TokenEdition");
            this.TokenExpire = info.GetString("TokenExpire");
            this.TokenEnable = info.GetString("TokenEnable");
            this.TokenCustomer = info.GetString("TokenCustomer");
            this.TokenSign = info.GetString("TokenSign");
            this.TokenData = info.GetString("TokenData");
            this.FoundToken = info.GetBoolean("FoundToken");
            this.ExistsToken = info.GetBoolean("ExistsToken");
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("TokenLicense", this.TokenLicense);
            info.AddValue("TokenLicenseExpire", this.TokenLicenseExpire);
            info.AddValue("TokenHardware", this.TokenHardware);
            info.AddValue("TokenEdition", this.TokenEdition);
            info.AddValue("TokenExpire", this.TokenExpire);
            info.AddValue("TokenEnable", this.TokenEnable);
            info.AddValue("TokenCustomer", this.TokenCustomer);
            info.AddValue("TokenSign", this.TokenSign);
            info.AddValue("TokenData", this.TokenData);
            info.AddValue("FoundToken", this.FoundToken);
            info.AddValue("ExistsToken", this.ExistsToken);
        }

        /// <summary>
        /// Returns false for an absent token, empty data or signature, or any exception such as bad
        /// Base64 or key XML; exceptions are logged and reported. Otherwise VerifyData hashes the
        /// data bytes with SHA-1, which the name SHA selects, and checks the signature with the
        /// public key.
        /// </summary>
        public bool Verify()
        {
            if (!ExistsToken)
                return false;
            try
            {
                bool verify = false;
                RSA Rsa = RSA.Create();
                Rsa.FromXmlString(PublicKeyResource.PublicKeyXml);
                RSACryptoServiceProvider Rsa2 = Rsa as RSACryptoServiceProvider;
                byte[] Data = BinData();
                if (Data == null)
                    return false;
                byte[] Sign = BinSign();
                if (Sign == null)
                    return false;
                verify = Rsa2.VerifyData(Data, "SHA", Sign);
                return verify;
            }
            catch (Exception e)
            {
                LiveDebug.Write("PelrimexToken.Verify: " + e.Message, 1);
                ReporException.CreateReport(e);
                return false;
            }
        }

        /// <summary>
        /// Online activation: sends the credentials, key and processor hash to the web service and
        /// stores the returned token. Fields are parsed only when the signature verifies; a failed
        /// verification leaves the parsed fields as they were.
        /// </summary>
        public void Activate(string username, string password, string key)
        {
            LicenceWebService lic = new LicenceWebService();
            LicenceToken token = lic.activateLicence(username, password, key, Pelrimex.Common.Windows.GetProcessorHashID());
            TokenData = token.tokenSubject;
            TokenSign = token.tokenSign;
            ExistsToken = true;
            if (Verify())
            {
                ParseToken();
            }
        }

        /// <summary>
        /// Offline activation: the response is Base64 text in the system default encoding, holding
        /// data and signature on two lines separated by CRLF. Invalid Base64 throws
        /// FormatException, and a response without a second line throws IndexOutOfRangeException.
        /// </summary>
        public void Activate(string response)
        {
            string content = Encoding.Default.GetString(Convert.FromBase64String(response));
            string[] split = content.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            TokenData = split[0];
            TokenSign = split[1];
            ExistsToken = true;
            if (Verify())
            {
                ParseToken();
            }
        }

        /// <summary>
        /// Renews the token for a key on this machine. If the service returns no data or no
        /// signature, the stored token is kept and simply re-verified and re-parsed.
        /// </summary>
        public void Update(string key)
        {
            LicenceWebService lic = new LicenceWebService();
            LicenceToken token = lic.updateLicence(key, Pelrimex.Common.Windows.GetProcessorHashID());
            if (token.tokenSign != null && token.tokenSubject != null)
            {
                TokenData = token.tokenSubject;
                TokenSign = token.tokenSign;
            }
            ExistsToken = true;
            if (Verify())
            {
                ParseToken();
            }
        }

        /// <summary>
        /// The key comes from License, so it is null unless a token has been parsed.
        /// ConfigurationProvider.Save persists the change.
        /// </summary>
        public void SaveToken(ConfigurationProvider prov)
        {
            prov.License.Data = TokenData;
            prov.License.Sign = TokenSign;
            prov.License.Key = License;
            ConfigurationProvider.Save(prov);
        }

        /// <summary>
        /// The signature covers the trimmed data in the system default encoding, so Verify must see
        /// exactly those bytes. Empty or whitespace-only data gives null.
        /// </summary>
        private byte[] BinData()
        {
            if (TokenData == null || TokenData.Trim().Equals(string.Empty))
                return null;
            return Encoding.Default.GetBytes(TokenData.Trim());
        }

        /// <summary>
        /// Malformed Base64 throws FormatException, which Verify turns into false.
        /// </summary>
        private byte[] BinSign()
        {
            if (TokenSign == null || TokenSign.Trim().Equals(string.Empty))
                return null;
            return Convert.FromBase64String(TokenSign.Trim());
        }

        private bool Exists
        {
            get
            {
                return ExistsToken;
            }
        }

        /// <summary>
        /// Verifies again before splitting, so unsigned data is never parsed. The layout is
        /// license;licenseExpiry;hardware;edition;trialExpiry;enable;customer. Six or eight fields,
        /// for example from a semicolon inside the customer name, or a failed verification set
        /// FoundToken to false.
        /// </summary>
        private void ParseToken()
        {
            if (TokenData != null)
            {
                if (Verify())
                {
                    string[] value = TokenData.Split(';');
                    if (value.Length != 7)
                    {
                        FoundToken = false;
                        return;
                    }
                    this.TokenLicense = value[0];
                    this.TokenLicenseExpire = value[1];
                    this.TokenHardware = value[2];
                    this.TokenEdition = value[3];
                    this.TokenExpire = value[4];
                    this.TokenEnable = value[5];
                    this.TokenCustomer = value[6];
                    FoundToken = true;
                    return;
                }
            }
            FoundToken = false;
        }

        /// <summary>
        /// Only the exact advanced-edition text maps to Edition.Advenced. Any other text, including
        /// case variants, yields Edition.Free.
        /// </summary>
        private Edition String2Edition(string value)
        {
            if (value == TokenEditionAdvenced)
                return Edition.Advenced;
            return Edition.Free;
        }

        /// <summary>
        /// Reads Unix seconds: ticks equal seconds times 10,000,000 plus the ticks of the 1970
        /// epoch. Example: "86400" gives 864,000,000,000 ticks after the epoch, which is 2 January
        /// 1970 00:00. Non-numeric, empty or null text gives DateTime.MinValue, which the
        /// properties treat as having no date.
        /// </summary>
        private DateTime String2DateTime(string value)
        {
            DateTime time = new DateTime(1970, 1, 1, 0, 0, 0);
            long i = 0;
            if (Int64.TryParse(value, out i))
            {
                long seconds = i * 10000000; //in Ticks umwandeln
                long ticks = seconds + time.Ticks; //hinzufügen zur Zeit von 1970
                return new DateTime(ticks);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Any integer above zero gives true. Zero, negative numbers and non-numeric text give
        /// false; for example "2" is true and "-1" is false.
        /// </summary>
        private bool String2Bool(string value)
        {
            int i = 0;
            if (Int32.TryParse(value, out i))
            {
                if (i > 0)
                    return true;
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Builds the offline activation request: Base64 of "key;processorHash" in the system
        /// default encoding. The matching response is fed to Activate(string).
        /// </summary>
        public string getActivationRequest(string key)
        {
            string rawRequest = key + ";" + Pelrimex.Common.Windows.GetProcessorHashID();
            return Convert.ToBase64String(Encoding.Default.GetBytes(rawRequest));
        }
        /// <summary>
        /// Registration Key
        /// </summary>
        public string License
        {
            get
            {
                if (!FoundToken)
                    return null;
                return TokenLicense;
            }
        }
        /// <summary>
        /// License expire date
        /// </summary>
        public DateTime LicenseExpire
        {
            get
            {
                if (!FoundToken)
                    return DateTime.MinValue;
                return String2DateTime(TokenLicenseExpire);
            }
        }
        /// <summary>
        /// Flag for active license
        /// </summary>
        public bool LicenseActive
        {
            // False without a token or with an unparsable license expiry. Otherwise it stays true
            // until the local clock reaches the expiry.
            get
            {
                if (!FoundToken)
                    return false;
                if (LicenseExpire == DateTime.MinValue)
                    return false;
                return DateTime.Now.CompareTo(LicenseExpire) < 0;
            }
        }
        /// <summary>
        /// Flag for ulimited license
        /// </summary>
        public bool LicenseUlimited
        {
            get
            {
                // True whenever LicenseExpire is MinValue, which happens when the license expiry
                // field is not an integer or when HasToken is false.
                return LicenseExpire == DateTime.MinValue;
            }
        }
        /// <summary>
        /// Hardware Name
        /// </summary>
        public string Hardware
        {
            get
            {
                if (!FoundToken)
                    return null;
                return TokenHardware;
            }
        }
        /// <summary>
        /// Product Edition
        /// </summary>
        public Edition Edition
        {
            get
            {
                if (FoundToken)
                    return String2Edition(TokenEdition);
                return DefaultEdition;
            }
        }
        /// <summary>
        /// Trial Expire date, when the free trail ending
        /// </summary>
        public DateTime Expire
        {
            get
            {
                if (!FoundToken)
                    return DateTime.MinValue;
                return String2DateTime(TokenExpire);
            }
        }
        /// <summary>
        /// Flag for trial is over
        /// </summary>
        public bool Expired
        {
            // Compares the clock against the trial expiry. An unparsable field gives MinValue, so
            // with a token present the result is then true; without a token it is false.
            get
            {
                if (!FoundToken)
                    return false;
                return DateTime.Now.CompareTo(Expire) > 0;
            }
        }
        /// <summary>
        /// License enable flag
        /// </summary>
        public bool Enable
        {
            get
            {
                if (!FoundToken)
                    return false;
                return String2Bool(TokenEnable);
            }
        }
        /// <summary>
        /// Costumer name
        /// </summary>
        public string Customer
        {
            // Does not check HasToken. It stays null until a parse or deserialization sets it.
            get
            {
                return TokenCustomer;
            }
        }
        /// <summary>
        /// Flag for a valid license was found
        /// </summary>
        public bool HasToken
        {
            get
            {
                return FoundToken;
            }
        }
        /// <summary>
        /// Get Edition informations for current license
        /// </summary>
        public EditionInfo EditionInfo
        {
            // Looks up the info for Edition, so it follows DefaultEdition while no token is
            // present.
            get
            {
                return EditionInfo.Get(this.Edition);
            }
        }
    }
}
