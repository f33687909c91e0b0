/*
 * Builds and reads the end-to-end test. An embedded text template gets the signature, CNPJs and IE
 * filled in and is sent through Funcoes_SAT.Instance. The pipe-separated reply is formatted only
 * when field 1 is "09000"; then the timestamp, document number, key and the Base64-decoded XML are
 * laid out with dotted labels from Utils.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;

namespace Ativação_SAT.SAT.Tools
{
    class TesteFim
    {
        public string TesteFimAFim(string codAt, string dados)
        {
            return Funcoes_SAT.Instance.TesteFimAFim(SAT_Utils.GerarSessao(), codAt, dados);
        }

        public string getXMLTeste(string AcSign, string cnpjSW, string cnpj_contrib, string IE)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Manifest resource name, formed from the default namespace and the file name. If it
            // does not match, the stream is null and the StreamReader constructor throws
            // ArgumentNullException.
            string caminhoArquivoDaLib = "Ativação_SAT.xmlFimAFim.txt";

            using (Stream stream = assembly.GetManifestResourceStream(caminhoArquivoDaLib))
            {
                using (StreamReader sr = new StreamReader(stream))
                {
                    string content = sr.ReadToEnd();

                    // Every occurrence of each marker is replaced; a null argument removes its
                    // marker.
                    content = content.Replace("---SIGNAC---", AcSign).
                        Replace("---CNPJSW---", cnpjSW).
                        Replace("---CNPJEMIT---", cnpj_contrib).
                        Replace("---IEEMIT---", IE);

                    // Round trip: the text is encoded in the default code page, converted to UTF-8
                    // bytes and decoded again with the default code page. ASCII is unchanged, and
                    // other characters come out as their UTF-8 bytes read in that code page when
                    // it is not UTF-8.
                    byte[] bytes = System.Text.Encoding.Default.GetBytes(content);
                    byte[] utf8Bytes = System.Text.Encoding.Convert(System.Text.Encoding.Default, Encoding.UTF8, bytes);
                    return System.Text.Encoding.Default.GetString(utf8Bytes);
                }
            }
        }

        public string formatTeste(string ret)
        {
            string str_format = "";
            // Any other status in field 1 yields an empty string, and a reply with fewer than two
            // fields throws IndexOutOfRangeException.
            if (SAT_Utils.Sep_Delimitador('|', 1, ret) == "09000")
            {
                // getMessageSAT64 returns "" instead of throwing when field 5 is missing, empty or
                // not valid Base64.
                string xml = SAT_Utils.getMessageSAT64(5, ret);
                // Field 6 is expected as a 14-digit timestamp; formatDataHoraSAT returns "" when
                // it is too short.
                str_format += "\n\n\n" + Utils.spaceWhiteEnd("TimeStamp") + Utils.formatDataHoraSAT(SAT_Utils.Sep_Delimitador('|', 6, ret));
                str_format += "\n\n" + Utils.spaceWhiteEnd("N° DOC") + SAT_Utils.Sep_Delimitador('|', 7, ret);
                str_format += "\n\n" + Utils.spaceWhiteEnd("Chave Consulta") + SAT_Utils.Sep_Delimitador('|', 8, ret);
                str_format += "\n\n" + Utils.spaceWhiteEnd("XML retorno") + "\n" + xml;
                return str_format;
            } else {
                return "";
            }
        }

        /// <summary>
        /// Builds a string of qtd_zero zeros, for example "000" for 3; zero or a negative count
        /// gives "".
        /// </summary>
        public string fillZero(int qtd_zero)
        {
            string mask0 = "";
            for (int i = 0; i < qtd_zero; i++)
            {
                mask0 += "0";
            }
            return mask0;
        }
    }
}
