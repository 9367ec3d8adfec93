/*
 * Static helpers that turn strings into reversible encoded forms. The AES pair encrypts to Base64
 * and back, and the character-wise XOR method is its own inverse. Both AES methods derive the key
 * and IV the same way from a fixed password and salt. Because of that, Decrypt can read only
 * output that Encrypt produced.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class SELDENOVeriGuvenlikAraclari
{
    public static string Encrypt_AES128BitWithoutIV(string clearText)
    {
        string sifrelemeAnahtari = "ENCRYPTION_KEY_PLACEHOLDER";
        // Encoding.Unicode is UTF-16, so each character becomes two bytes, and Decrypt must use
        // the same encoding to rebuild the text.
        byte[] bytes = Encoding.Unicode.GetBytes(clearText);
        using (Aes aes = Aes.Create())
        {
            // The PBKDF2 stream gives its first 32 bytes as the key, which is a 256-bit AES key,
            // and the next 16 bytes as the IV. Equal inputs therefore always give equal output.
            Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(sifrelemeAnahtari, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
            aes.Key = rfc2898DeriveBytes.GetBytes(32);
            aes.IV = rfc2898DeriveBytes.GetBytes(16);
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(bytes, 0, bytes.Length);
                    // Closing the stream flushes the final padded block into memoryStream, which
                    // must happen before ToArray reads it.
                    cryptoStream.Close();
                }
                clearText = Convert.ToBase64String(memoryStream.ToArray());
            }
        }
        return clearText;
    }

    public static string Decrypt_AES128BitWithoutIV(string cipherText)
    {
        string sifrelemeAnahtari = "ENCRYPTION_KEY_PLACEHOLDER";
        // Input that is not valid Base64 throws FormatException here, before any decryption runs.
        byte[] buffer = Convert.FromBase64String(cipherText);
        using (Aes aes = Aes.Create())
        {
            Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(sifrelemeAnahtari, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
            aes.Key = rfc2898DeriveBytes.GetBytes(32);
            aes.IV = rfc2898DeriveBytes.GetBytes(16);
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(buffer, 0, buffer.Length);
                    cryptoStream.Close();
                }
                // The decrypted bytes are read back as UTF-16 to undo the encoding used in
                // Encrypt.
                cipherText = Encoding.Unicode.GetString(memoryStream.ToArray());
            }
        }
        return cipherText;
    }

    public static string EncryptDecrypt_SimpleXOR(string textToEncrypt)
    {
        StringBuilder stringBuilder = new StringBuilder(textToEncrypt);
        StringBuilder stringBuilder2 = new StringBuilder(textToEncrypt.Length);
        int key = SELDENOVeriGuvenlikAraclari.key;
        for (int i = 0; i < textToEncrypt.Length; i++)
        {
            char value = stringBuilder[i];
            // XOR with the same key undoes itself. With key 129, 'A' (65) becomes 192, and 192 ^
            // 129 gives 65 again, so this one method both encodes and decodes. Null input throws
            // at textToEncrypt.Length.
            value = (char)(value ^ key);
            stringBuilder2.Append(value);
        }
        return stringBuilder2.ToString();
    }

    /// <summary>
    /// Public and mutable, so changing it between encoding and decoding breaks the round trip.
    /// </summary>
    public static int key = 129;
}
