// Stand-in for the licence file format the installed server reads: one line of licence fields
// signed by the maker's activation service. This stand-in holds only the public half of a key
// (the private half was discarded when the shipped FreeLicense.lic, a free licence granting no
// paid feature, was signed), so no other licence can be made or altered and still be read.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace CentralServer
{
    internal static class LicenseFile
    {
        const string PublicKey = "<RSAKeyValue><Modulus>nMeu+qOA+jX/dQTRpsqwQrVD8/z6BdS51G1uNc1bRq9d/Q/yBj8kg/orQA85jxDgg8t1uht+0miKi5Wjr+XvRFR8135+XYUzvP5DaCU0D7iYKFSHWxSzg+H0W4JPlEcQ7WOFuRYBPEuHXsYNC9qFLrOd92+FoWPnagLlKGldJwBdrL1Te7VQeV4eNc7no7K8UDc85LqY2ULhLNfGGbipkatbXrqsNxnrENQHf7e7fUxClZpS2m/Dn5DZnrnpft2Z/0zRVFPUMSp2t/bna9Wg5eyUW+GcIkFe3Rfb0MA2WqTx31+QPnVb/4SBGBKPo7exfgVovPgJXU4r9m3I3OU/hw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>Reads a licence file; false when it is not one or its signature does not hold.</summary>
        public static bool TryRead(byte[] bytes, out License license)
        {
            license = null;
            if (bytes == null)
                return false;
            string text;
            try
            {
                text = new UTF8Encoding(false, true).GetString(bytes);
            }
            catch (ArgumentException)
            {
                return false;
            }
            var lines = text.Replace("\r", string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length != 2)
                return false;
            byte[] signature;
            try
            {
                signature = Convert.FromBase64String(lines[1].Trim());
            }
            catch (FormatException)
            {
                return false;
            }
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(PublicKey);
                if (!rsa.VerifyData(Encoding.UTF8.GetBytes(lines[0]), CryptoConfig.MapNameToOID("SHA256"), signature))
                    return false;
            }

            var result = new License();
            foreach (var field in lines[0].Split(';'))
            {
                var pair = field.Split(new[] { '=' }, 2);
                if (pair.Length != 2)
                    return false;
                switch (pair[0])
                {
                    case "Type":
                        result.Type = (LicenseTypes)Enum.Parse(typeof(LicenseTypes), pair[1]);
                        break;
                    case "FeatureFlags":
                        result.FeatureFlags = (LicenseFeatures)Enum.Parse(typeof(LicenseFeatures), pair[1]);
                        break;
                    case "ChannelCount":
                        result.ChannelCount = int.Parse(pair[1], CultureInfo.InvariantCulture);
                        break;
                    case "PurchaseId":
                        result.PurchaseId = Guid.Parse(pair[1]);
                        break;
                    case "ExpirationDate":
                        result.ExpirationDate = DateTime.Parse(pair[1], CultureInfo.InvariantCulture);
                        break;
                    case "EndOfSupportDate":
                        result.EndOfSupportDate = DateTime.Parse(pair[1], CultureInfo.InvariantCulture);
                        break;
                }
            }
            license = result;
            return true;
        }
    }
}
