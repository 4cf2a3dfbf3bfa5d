/*
 * Encrypts and decrypts whole files with DES, deriving both the key and the IV from the ASCII
 * bytes of one key string. GenerateKey yields a printable eight-character string meant to be
 * passed as that key string. EncryptFile writes ciphertext to a file. DecryptFile either writes
 * plaintext to a file or, in its stream-returning overloads, hands back an open decrypting stream
 * for the caller to read. The one-argument stream overload uses the key stored through the
 * constructor or the EncryptionKey setter, so one of those must run before it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using CYRITRA.Common.Interfaces;

namespace CYRITRA.Common.Encryption
{
    public class FileEncrypter : IFileEncrypter
    {
        /// <summary>
        /// Empty means no key has been set, and the one-argument DecryptFile then returns null.
        /// </summary>
        protected string _encryptionKey = string.Empty;

        public FileEncrypter()
        {

        }

        public FileEncrypter(string encryptionKey)
        {
            _encryptionKey = encryptionKey;
        }

        /// <summary>
        /// Write-only; the stored key is read only by the one-argument DecryptFile.
        /// </summary>
        public string EncryptionKey 
        { 
            set { this._encryptionKey = value; }
        }

        public string GenerateKey()
        {
            DESCryptoServiceProvider cryptoProvider = (DESCryptoServiceProvider)DES.Create();
            // Each random byte becomes a printable ASCII character, so the key's ASCII bytes, which
            // the other methods use, are the key that is returned.
            byte[] key = cryptoProvider.Key;
            // Each value lands in 33 to 126; for example, a byte of 200 gives 33 + 200 % 94 = 33 +
            // 12 = 45.
            for (int i = 0; i < key.Length; i++)
                key[i] = (byte)(33 + key[i] % 94);
            return Encoding.ASCII.GetString(key);            
        }



        /// <summary>
        /// Binds to the Windows RtlZeroMemory routine, which sets length bytes starting at
        /// destination to zero; it works only where KERNEL32.DLL can be loaded.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "RtlZeroMemory")]
        public static extern bool ZeroMemory(IntPtr destination, int length);

        public void EncryptFile(string inputFilename, string outputFilename, string key)
        {
            FileStream fsInput = null;
            ICryptoTransform encryptor = null;
            CryptoStream cryptStream = null;
            FileStream fsEncrypted = null;

            try
            {

                fsInput = new FileStream(inputFilename,
                                         FileMode.Open,
                                         FileAccess.Read);

                fsEncrypted = new FileStream(outputFilename,
                                             FileMode.Create,
                                             FileAccess.Write);

                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                // The key string must encode to exactly eight ASCII bytes, which is the DES key
                // and block size; otherwise these setters throw CryptographicException.
                cryptoProvider.Key = Encoding.ASCII.GetBytes(key);
                cryptoProvider.IV = Encoding.ASCII.GetBytes(key);

                encryptor = 
                    cryptoProvider.CreateEncryptor();

                cryptStream = new CryptoStream(fsEncrypted,
                                               encryptor,
                                               CryptoStreamMode.Write);


                // The whole input is read into one buffer the size of the file.
                byte[] bytearrayinput = new byte[fsInput.Length];

                fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);
                
                // With the default PKCS7 padding, the output grows to the next multiple of eight
                // bytes, so 20 input bytes become 24, and 16 also become 24.
                cryptStream.Write(bytearrayinput, 0, bytearrayinput.Length);

                // Closing the CryptoStream writes the final padded block and closes fsEncrypted
                // too; the ciphertext is incomplete until this runs.
                cryptStream.Close();
                fsInput.Close();
                fsEncrypted.Close();

            }
            catch(Exception ex) 
            { 
                throw ex;
            }
            finally
            {
                if(fsInput != null) fsInput.Dispose();
                if(encryptor != null)  encryptor.Dispose();
                if(fsEncrypted != null)  fsEncrypted.Dispose();
                if(cryptStream != null)  cryptStream.Dispose();

            }
        }

        public void DecryptFile( string inputFilename, string outputFilename, string key)
        {
            FileStream fsInput = null;
            ICryptoTransform decryptor = null;
            FileStream sw = null;

            try
            {

                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                // This must be the same eight-character key that was used to encrypt; a different
                // key usually makes the padding check on the final block throw during CopyTo.
                cryptoProvider.Key = Encoding.ASCII.GetBytes(key);
                cryptoProvider.IV = Encoding.ASCII.GetBytes(key);
                    
                fsInput = new FileStream(inputFilename,
                                          FileMode.Open,
                                          FileAccess.Read);


                decryptor =
                    cryptoProvider.CreateDecryptor();

                CryptoStream cryptStream = new CryptoStream(fsInput,
                                                            decryptor,
                                                            CryptoStreamMode.Read);

                // The decrypted bytes are copied as they are, so a binary file is not decoded as text.
                sw = new FileStream(outputFilename, FileMode.Create, FileAccess.Write);
                // Reading to the end strips the padding, so the output has the original plaintext
                // length.
                cryptStream.CopyTo(sw);

                sw.Flush();
    
            }
            catch(Exception ex) 
            { 
                throw ex;
            }
            finally
            {
                if(fsInput != null) fsInput.Dispose();
                if(decryptor != null)  decryptor.Dispose();
                if(sw != null)  sw.Dispose();
            }
        }


        public System.IO.Stream DecryptFile(string inputFilename)
        {
            // A null or empty stored key gives null instead of a stream, so callers must check the
            // result.
            if (!String.IsNullOrEmpty(_encryptionKey))
            {
                return DecryptFile(inputFilename, this._encryptionKey);
            }

            return null;
        }

        public System.IO.Stream DecryptFile(string inputFilename, string key)
        {
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            cryptoProvider.Key = Encoding.ASCII.GetBytes(key);
            cryptoProvider.IV = Encoding.ASCII.GetBytes(key);

            // fsInput is not closed here; it belongs to the returned CryptoStream, which closes it
            // when disposed.
            FileStream fsInput = new FileStream(inputFilename,
                                      FileMode.Open,
                                      FileAccess.Read);


            ICryptoTransform decryptor =
                cryptoProvider.CreateDecryptor();

            CryptoStream cryptStream = new CryptoStream(fsInput,
                                                        decryptor,
                                                        CryptoStreamMode.Read);

            // The caller owns this stream and must dispose it to release the input file.
            return cryptStream;            
        }
    }
}
