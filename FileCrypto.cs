using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

internal sealed class FileCrypto
{
    public static FileStream OutputStream;
    public static readonly byte[] Salt = new byte[8];
    public static readonly string Passphrase = ResourceStringCache.GetString(123462889);

    public static void EncryptFile(string inputPath, string outputPath)
    {
        FileStream fs = null;
        try
        {
            string password = ResourceStringCache.GetString(123462905);
            var UE = new UnicodeEncoding();
            byte[] key = UE.GetBytes(password);
            string cryptFile = outputPath;
            FileStream fsCrypt = new FileStream(cryptFile, FileMode.Create);
            RijndaelManaged RMCrypto = new RijndaelManaged();
            CryptoStream cs = new CryptoStream(fsCrypt, RMCrypto.CreateEncryptor(key, key), CryptoStreamMode.Write);
            string fileIn = inputPath;
            fs = new FileStream(fileIn, FileMode.Open);
            int data;
            while ((data = fs.ReadByte()) != -1)
                cs.WriteByte((byte)data);
            fs.Close();
            cs.Close();
            fsCrypt.Close();
        }
        catch
        {
            if (fs != null) fs.Close();
        }
    }

    public static void DecryptFile(string inputPath, string outputPath)
    {
        string password = ResourceStringCache.GetString(123462905);
        var UE = new UnicodeEncoding();
        byte[] key = UE.GetBytes(password);
        FileStream fsCrypt = new FileStream(inputPath, FileMode.Open, FileAccess.Read);
        RijndaelManaged RMCrypto = new RijndaelManaged();
        CryptoStream cs = new CryptoStream(fsCrypt, RMCrypto.CreateDecryptor(key, key), CryptoStreamMode.Read);
        OutputStream = new FileStream(outputPath, FileMode.Create);
        int data;
        while ((data = cs.ReadByte()) != -1)
            OutputStream.WriteByte((byte)data);
        OutputStream.Close();
        cs.Close();
        fsCrypt.Close();
    }

    public static void DecryptAesFile(string inputPath, string outputPath)
    {
        AesManaged AES = new AesManaged();
        AES.BlockSize = AES.LegalBlockSizes[0].MaxSize;
        AES.KeySize = AES.LegalKeySizes[0].MaxSize;
        var keyGenerator = new Rfc2898DeriveBytes(Passphrase, Salt, 1042);

        AES.Key = keyGenerator.GetBytes(AES.KeySize / 8);
        AES.IV = keyGenerator.GetBytes(AES.BlockSize / 8);
        AES.Mode = CipherMode.CBC;

        ICryptoTransform decryptor = AES.CreateDecryptor(AES.Key, AES.IV);

        using (FileStream fileStreamEncrypted = new FileStream(outputPath, FileMode.CreateNew, FileAccess.Write, FileShare.None))
        {
            using (CryptoStream streamEncrypted = new CryptoStream(fileStreamEncrypted, decryptor, CryptoStreamMode.Write))
            {
                using (FileStream fileToEncryptStream = new FileStream(inputPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    fileToEncryptStream.CopyTo(streamEncrypted);
                }
            }
        }
    }
    public static void EncryptAesFile(string inputPath, string outputPath)
    {
        AesManaged AES = new AesManaged();
        AES.BlockSize = AES.LegalBlockSizes[0].MaxSize;
        AES.KeySize = AES.LegalKeySizes[0].MaxSize;
        var keyGenerator = new Rfc2898DeriveBytes(Passphrase, Salt, 1042);

        AES.Key = keyGenerator.GetBytes(AES.KeySize / 8);
        AES.IV = keyGenerator.GetBytes(AES.BlockSize / 8);
        AES.Mode = CipherMode.CBC;

        ICryptoTransform encryptor = AES.CreateEncryptor(AES.Key, AES.IV);
        if (File.Exists(outputPath)) { File.Delete(outputPath); }
        using (FileStream fileStreamEncrypted = new FileStream(outputPath, FileMode.CreateNew, FileAccess.Write, FileShare.None))
        {
            using (CryptoStream streamEncrypted = new CryptoStream(fileStreamEncrypted, encryptor, CryptoStreamMode.Write))
            {
                using (FileStream fileToEncryptStream = new FileStream(inputPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    fileToEncryptStream.CopyTo(streamEncrypted);
                }
            }
        }
    }

}
