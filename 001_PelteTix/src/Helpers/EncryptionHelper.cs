/*
 * Provides one shared AES cipher that turns strings into encrypted bytes or Base64 text and back.
 * Init must run first: it derives the key and IV from the application id and the given salt.
 * Encrypt and Decrypt then reuse that single algorithm instance, so data decrypts only under the
 * same id and salt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using PelteTix.Services;

namespace PelteTix.Helpers;

public static class EncryptionHelper
{
    private static SymmetricAlgorithm _algorithm;

    public static void Init(byte[] salt)
    {
        // PBKDF2 with 1000 iterations; the key is read before the IV from the same derived stream,
        // so swapping those two reads changes both values.
        using var key = new Rfc2898DeriveBytes(Settings.Current.ApplicationId, salt, 1000);
        _algorithm = new AesManaged
        {
            Padding = PaddingMode.PKCS7,
            KeySize = 256,
            BlockSize = 128,
            Key = key.GetBytes(32),
            IV = key.GetBytes(16)
        };
    }

    public static byte[] Encrypt(string textToEncrypt)
    {
        try
        {
            using var ms = new MemoryStream();
            using var cryptoTransform = _algorithm.CreateEncryptor();
            using var cryptoStream = new CryptoStream(ms, cryptoTransform, CryptoStreamMode.Write);
            using var stream = new StreamWriter(cryptoStream) { AutoFlush = true };
            stream.Write(textToEncrypt);
            // Writes the final padded block into the memory stream; without it ToArray would miss
            // the last block.
            cryptoStream.FlushFinalBlock();
            return ms.ToArray();
        }
        catch
        {
            throw;
        }
    }

    public static string Decrypt(byte[] encryptedBytes)
    {
        try
        {
            using var ms = new MemoryStream(encryptedBytes);
            using var cryptoTransform = _algorithm.CreateDecryptor();
            using var cryptoStream = new CryptoStream(ms, cryptoTransform, CryptoStreamMode.Read);
            using var stream = new StreamReader(cryptoStream);
            return stream.ReadToEnd();
        }
        catch
        {
            throw;
        }
    }

    public static string EncryptToBase64(string textToEncrypt)
    {
        return Convert.ToBase64String(Encrypt(textToEncrypt));
    }

    public static string DecryptFromBase64(string encryptedString)
    {
        return Decrypt(Convert.FromBase64String(encryptedString));
    }
}
