using System;
using System.IO;
using System.Security.Cryptography;

/// <summary>
/// The registration state. A stored activation code is accepted only when it is the vendor's
/// signature (RSA, SHA-256, PKCS#1, in Base64) of this device's id; only the public key is here.
/// </summary>
public static class Codec
{
    private const string publicKey = "<RSAKeyValue><Modulus>yFcwbGyBmfhUqQyRipBIvLAJDd4Uxw0GxxtGktlImpPpGNSjn4yoRv5ehDFqWifesZlR36P4m4QvR6nAthsQ2a83HXmYVYq35gQf/un9OTOZCPTyFFUNM77Sa6ILJtMjZh3t8j3b4PWLLa7Wh77KSzb5L6SoxVapjS39A/gbyp4mU8qakgYD4xmOTSPN6+dPYusJPzqx/jxtmR+ju/KFrZN6HSAOOcRBVymknx8zyhakUjD/ECvxlkj/0ug2b9PC79mgZDvNOiN3iy05ywM+jGITpZvMtprwVRhQSYcCPiCEYxjxgW705bQO9z+BJBs1XL5wWA3mZiU9c1oGfYS6XQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

    public static string GetCodeFile()
    {
        return Path.Combine(AssetCache.GetAppDirectory(), "Activation.txt");
    }

    public static bool IsValid(string code)
    {
        try
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKey);
                // no device id, or a code that is not Base64, throws: refused
                return rsa.VerifyData(DeviceIdentity.GetDeviceID(), Convert.FromBase64String(code.Trim()), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            }
        }
        catch
        {
            return false;
        }
    }

    public static void Reload()
    {
        string file = GetCodeFile();
        DisplayManager.UseDefaults = File.Exists(file) && IsValid(File.ReadAllText(file));
    }
}
