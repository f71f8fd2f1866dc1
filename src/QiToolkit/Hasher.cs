/*
 * Computes a file's MD5, SHA1 or SHA512 digest and returns it as a lowercase hex string: HashFile
 * picks the algorithm and streams the file, then MakeHashString formats the bytes.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace QiToolkit {
    static class Hasher {
        internal static String HashFile(String filePath, HashType algo) {
            switch (algo) {
            case HashType.MD5:
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read)) {
                    return MakeHashString(MD5.Create().ComputeHash(fs));
                }
            case HashType.SHA1:
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read)) {
                    return MakeHashString(SHA1.Create().ComputeHash(fs));
                }
            case HashType.SHA512:
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read)) {
                    return MakeHashString(SHA512.Create().ComputeHash(fs));
                }
            // Any HashType value other than these three falls through to return an empty string
            // instead of throwing.
            default:
                break;
            }
            return "";
        }

        private static String MakeHashString(byte[] hash) {
            // Each byte becomes two hex characters, so the capacity is exact: a 20-byte SHA1
            // digest gives 40 characters.
            StringBuilder s = new StringBuilder(hash.Length * 2);
            foreach (byte b in hash) {
                s.Append(b.ToString("X2").ToLower()); // lowercase string to compare with online calculation checker
            }
            return s.ToString();
        }
    }
}
