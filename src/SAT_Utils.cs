/*
 * Static helpers for SAT replies, which are '|'-separated strings whose fields are read by index.
 * ExecutarFunction ties them together: it checks and stores the activation code, runs the command,
 * builds a text summary of fields 0 to 3 and pops up any message in field 4. The last activation
 * code accepted is kept in the shared static cod_Ativacao.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

namespace Ativação_SAT
{
    class SAT_Utils
    {
        /// <summary>
        /// Shared by the whole process; set only after a code passes the length check in
        /// ExecutarFunction or through setCodAtivacao.
        /// </summary>
        private static string cod_Ativacao = "";
        public static string getCodAtivacao()
        {
            return cod_Ativacao;
        }
        public static void setCodAtivacao(string codAt)
        {
            cod_Ativacao = codAt;
        }
        /// <summary>
        /// The literal "commandnoneedpasswd" skips both validation and storing. DoEvents lets
        /// pending UI messages run before the possibly slow device call. The result is the summary,
        /// then '@', then the raw reply.
        /// </summary>
        public static string ExecutarFunction<T>(Func<T> funcSAT, string codAt)
        {
            try
            {
                if (codAt != "commandnoneedpasswd")
                {
                    VerificaCod_Ativacao(codAt);
                    setCodAtivacao(codAt);
                }
                Application.DoEvents();
                T var_ret = funcSAT.Invoke();
                // ParseRespSAT handles short replies itself, so the summary is built even when the
                // reply is malformed. A null reply still throws at ToString below.
                var resumo = FormatRet_SAT(ParseRespSAT(Convert.ToString(var_ret)));
                VerificaRet(SAT_Utils.getMessageSefaz(Convert.ToString(var_ret)));
                return resumo + "@" + var_ret.ToString();
            }
            catch (Exception e)
            {
                // Every failure, including a short activation code, is rethrown as a plain
                // Exception carrying only the original message.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Fields 0 to 2 are always listed and field 3 only when not empty. For the reply "abc",
        /// field 0 is listed, reading field 1 throws, and the catch appends three error lines to
        /// that one entry.
        /// </summary>
        public static List<string> ParseRespSAT(string resp_sat)
        {
            List<string> list = new List<string>();
            try
            {
                list.Add("N° Sessão...........: " + Sep_Delimitador('|', 0, resp_sat));
                list.Add("\nEEEEE...............: " + Sep_Delimitador('|', 1, resp_sat));
                // The message field is passed through ConverterToUTF8 to restore accented
                // characters.
                list.Add("\nMensagem............: " + Utils.ConverterToUTF8(Sep_Delimitador('|', 2, resp_sat)));
                if (Sep_Delimitador('|', 3, resp_sat) != "")
                {
                    list.Add("\nCod.Referência......: " + Sep_Delimitador('|', 3, resp_sat));
                }
                return list;
            }
            catch (Exception e)
            {
                list.Add("A seleção do retorno causou um erro");
                list.Add("Retorno original = \n" + resp_sat);
                list.Add(e.Message);
                return list;
            }
        }

        public static string Base64ToString(string base64)
        {
            // FormatException for input that is not valid Base64.
            byte[] b = Convert.FromBase64String(base64);
            return Encoding.UTF8.GetString(b);
        }

        public static string Sep_Delimitador(char sep, int posicao, string dados)
        {
            // Splits the whole string on every call and keeps empty fields, so in "a||b" index 1
            // is "". An index past the last field throws IndexOutOfRangeException.
            string[] item_sep = dados.Split(sep);
            return item_sep[posicao];
        }

        public static int GerarSessao()
        {
            // Next(999999) yields 0 to 999998.
            Random retSes = new Random();
            return retSes.Next(999999);
        }

        // Método para Verificar se o número de ativação tem uma quantidade mínima de caracteres
        public static void VerificaCod_Ativacao(string cod)
        {
            // Only the length is tested, so any eight or more characters pass; null throws
            // NullReferenceException.
            if (cod.Length < 8)
            {
                throw new Exception("Código de ativação é menor que 8 caracteres.\nConfira seu codigo de ativação e tente novamente.");
            }
        }

        public static void VerificaCod_Ativacao(string senha1, string senha2)
        {
            // Ordinal, case-sensitive comparison of the two entries.
            if (senha1 != senha2)
            {
                throw new Exception("Os codigos de ativação digitados, são diferentes. Confirme o código e tente novamente.");
            }
        }

        public static void Grava_arq(string arq, string arq64_sat)
        {
            try
            {
                // Verificando se existe retorno do SAT, e grave somente se for diferente de vazio
                // preenchido somente nos comandos que tem retorno do SAT em formato Base64
                if (arq != "")
                {
                    // The file name is the prefix arq64_sat followed by a yyyyMMdd_HHmmss
                    // timestamp and ".txt", so two writes within the same second get the same
                    // name.
                    FileIO.GerarArqTXT(arq64_sat + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt", arq);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Não foi possivel gravar o arquivo retornado pelo SAT." + e.Message);
            }
        }


        /// <summary>
        /// Returns field 4, or "" when it is empty or the reply has fewer than five fields.
        /// </summary>
        public static string getMessageSefaz(string resp_sat)
        {
            try
            {
                if (Sep_Delimitador('|', 4, resp_sat) != "")
                {
                    return Sep_Delimitador('|', 4, resp_sat);
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Decodes the field at indice, and returns "" when it is missing, empty or not valid
        /// Base64.
        /// </summary>
        public static String getMessageSAT64(int indice, string resp_sat)
        {
            try
            {
                if (Sep_Delimitador('|', indice, resp_sat) != "")
                {
                    return SAT_Utils.Base64ToString(Sep_Delimitador('|', indice, resp_sat));
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
            
        }

        public static void VerificaRet(string ret)
        {
            // A message box is shown only for non-empty text, so replies without field 4 stay
            // silent.
            if (ret != "")
            {
                Utils.Msg_Box_Aviso(ret);
            }
        }

        /// <summary>
        /// Concatenates without separators; ParseRespSAT entries carry their own leading "\n".
        /// </summary>
        public static string FormatRet_SAT(List<string> list)
        {
            string fRet = "";
            foreach (string obj in list)
            {
                fRet += obj;
            }
            return fRet;
        }
    }
}
