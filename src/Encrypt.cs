using System;
using System.Security.Cryptography;
using System.Text;

namespace Ativação_SAT
{
    /// <summary>
    /// Encrypts the passwords of the network configuration for its XML: AES with a fresh IV
    /// written before the ciphertext, all as Base64. An empty text stays empty.
    /// </summary>
    class Encrypt
    {
        private static readonly byte[] chave = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Ativação_SAT.configRede"));

        public static string Criptografar(string texto)
        {
            if (string.IsNullOrEmpty(texto))
            {
                return texto;
            }
            using (Aes aes = Aes.Create())
            using (ICryptoTransform cripto = aes.CreateEncryptor(chave, aes.IV))
            {
                byte[] dados = Encoding.UTF8.GetBytes(texto);
                byte[] cifrado = cripto.TransformFinalBlock(dados, 0, dados.Length);
                byte[] saida = new byte[aes.IV.Length + cifrado.Length];
                aes.IV.CopyTo(saida, 0);
                cifrado.CopyTo(saida, aes.IV.Length);
                return Convert.ToBase64String(saida);
            }
        }
    }
}
