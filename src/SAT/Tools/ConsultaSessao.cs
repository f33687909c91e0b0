/*
 * Queries an earlier session by number and turns the pipe-separated reply into readable text, one
 * field per block separated by blank lines.
 */
using System;
using System.Linq;

namespace Ativação_SAT.SAT.Tools
{
    class ConsultaSessao
    {
        public string ConsultarNumeroSessao(string codAt, string csessao)
        {
            // Int32.Parse throws FormatException or OverflowException when csessao is not a valid
            // int.
            return Funcoes_SAT.Instance.ConsultarNumeroSessao(SAT_Utils.GerarSessao(), codAt, Int32.Parse(csessao));
        }

        public string formatSessao(string ret)
        {
            try
            {
                string formatado = "";
                // n pipes mean n+1 fields; the loop reads fields 5 through n. For example, 8 pipes
                // give qtdpipes 4, so fields 5, 6, 7 and 8 are read.
                int qtdpipes = ret.Count(x => x == '|');
                qtdpipes = qtdpipes - 4;
                int pos = 5;
                for (var i = 0; i < qtdpipes; i++)
                {

                    if (pos == 5)
                    {
                        string str_sub = SAT_Utils.Sep_Delimitador('|', pos++, ret);

                        // Field 5 is shown as is when there are exactly 23 remaining fields (27
                        // pipes); otherwise it is Base64-decoded.
                        if (qtdpipes == 23)
                        {
                            formatado = formatado + "\n\n" + str_sub;
                        }
                        else
                        {
                            formatado = formatado + "\n\n" + SAT_Utils.Base64ToString(str_sub);
                        }
                    }
                    else
                    {
                        formatado = formatado + "\n\n" + SAT_Utils.Sep_Delimitador('|', pos++, ret);
                    }

                }
                return formatado;
            }
            catch (Exception e)
            {
                // The raw reply is appended to help diagnosis; the original exception type is
                // lost.
                throw new Exception("Erro: " + e.Message + "\nNão foi possivel fazer o parse.\n" + ret);
            }
        }
    }
}
