using System;
using System.IO;
using System.Security.Cryptography;
using Xunit;

public class FileCryptoTests
{
    [Fact]
    public void AesFileRoundTripsAndIsNotPlainText()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            string plain = Path.Combine(dir, "model.zip"), sealedFile = Path.Combine(dir, "model.prj"), back = Path.Combine(dir, "back.zip");
            byte[] data = new byte[1000];
            new Random(7).NextBytes(data);
            File.WriteAllBytes(plain, data);
            FileCrypto.EncryptAesFile(plain, sealedFile);
            Assert.NotEqual(data, File.ReadAllBytes(sealedFile));
            FileCrypto.DecryptAesFile(sealedFile, back);
            Assert.Equal(data, File.ReadAllBytes(back));
        }
        finally { Directory.Delete(dir, true); }
    }

    [Fact]
    public void DecryptingAFileThatWasNotEncryptedFails()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            string bogus = Path.Combine(dir, "bogus.prj");
            File.WriteAllBytes(bogus, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17 });
            Assert.ThrowsAny<CryptographicException>(() => FileCrypto.DecryptAesFile(bogus, Path.Combine(dir, "out.zip")));
        }
        finally { Directory.Delete(dir, true); }
    }
}
