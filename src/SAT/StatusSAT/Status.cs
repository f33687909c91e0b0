/*
 * Queries the SAT's status and turns a status reply into display lines. ConsultarSAT and
 * ConsultarStatusOperacional pass a fresh session to the shared Funcoes_SAT instance and return
 * the raw reply. printStatusSAT takes such a reply and, when field 1 is 10000, builds one labelled
 * line per field. Each line is prefixed by two newlines and a label padded by Utils.spaceWhiteEnd.
 * Dates pass through Utils.formatDataHoraSAT or formatDataSAT, and field 27 through getStatusOper.
 * Any other code yields a list holding one empty string.
 */
using System.Collections.Generic;

namespace Ativação_SAT.SAT.StatusSAT
{
    class Status
    {
        public string ConsultarSAT()
        {
            return Funcoes_SAT.Instance.ConsultarSAT(SAT_Utils.GerarSessao());
        }

        public string ConsultarStatusOperacional(string codAt)
        {
            return Funcoes_SAT.Instance.ConsultarStatusOperacional(SAT_Utils.GerarSessao(), codAt);
        }

        //-----Printando Status
        private const string quebra_Linha = "\n\n";

        public List<string> printStatusSAT(string resp_sat)
        {
            List<string> statusLines = new List<string>();

            // This check sits outside the try, so an exception from this split reaches the caller
            // instead of becoming the error line.
            if (SAT_Utils.Sep_Delimitador('|', 1, resp_sat) != "10000")
            {
                statusLines.Add("");
                return statusLines;
            }

            try
            {
                // Lines follow display order, not field order. Field 24 comes right after field
                // 17, and the certificate dates, field 23 and fields 20 to 22 close the list.
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("N°Serie") + SAT_Utils.Sep_Delimitador('|', 5, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("TIPO_LAN") + SAT_Utils.Sep_Delimitador('|', 6, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("IP SAT") + SAT_Utils.Sep_Delimitador('|', 7, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("MAC") + SAT_Utils.Sep_Delimitador('|', 8, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Sub-Rede") + SAT_Utils.Sep_Delimitador('|', 9, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Gateway") + SAT_Utils.Sep_Delimitador('|', 10, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("DNS 1") + SAT_Utils.Sep_Delimitador('|', 11, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("DNS 2") + SAT_Utils.Sep_Delimitador('|', 12, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Status Rede") + SAT_Utils.Sep_Delimitador('|', 13, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Bateria") + SAT_Utils.Sep_Delimitador('|', 14, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Memória Total") + SAT_Utils.Sep_Delimitador('|', 15, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Memória Usada") + SAT_Utils.Sep_Delimitador('|', 16, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Data Atual") + Utils.formatDataHoraSAT(SAT_Utils.Sep_Delimitador('|', 17, resp_sat)));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Ultima comunicação") + Utils.formatDataHoraSAT(SAT_Utils.Sep_Delimitador('|', 24, resp_sat)));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Versão SB") + SAT_Utils.Sep_Delimitador('|', 18, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Versão Leiaute") + SAT_Utils.Sep_Delimitador('|', 19, resp_sat));
                // A non-numeric field 27 makes getStatusOper throw. The catch below then appends
                // its message after the lines already added, so the caller gets a partial list.
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Status Operacional") + getStatusOper(SAT_Utils.Sep_Delimitador('|', 27, resp_sat)));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Data emissão do Certificado") + Utils.formatDataSAT(SAT_Utils.Sep_Delimitador('|', 25, resp_sat)));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Vencimento do Certificado") + Utils.formatDataSAT(SAT_Utils.Sep_Delimitador('|', 26, resp_sat)));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Último CFe transmitido") + Utils.formatDataHoraSAT(SAT_Utils.Sep_Delimitador('|', 23, resp_sat)));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Último CFe SAT Emitido") + SAT_Utils.Sep_Delimitador('|', 20, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Lista Inicial") + SAT_Utils.Sep_Delimitador('|', 21, resp_sat));
                statusLines.Add(quebra_Linha + Utils.spaceWhiteEnd("Lista Final") + SAT_Utils.Sep_Delimitador('|', 22, resp_sat));
                return statusLines;
            }
            catch
            {
                // Lines added before the failure stay in the list, ahead of this message.
                statusLines.Add("Erro ao consultar status.");
                return statusLines;
            }
        }

        /// <summary>
        /// Maps codes 0 to 4 to their labels and any other integer to the fallback text. For
        /// example, "2" gives BLOQUEIO CONTRIBUINTE and "7" gives the fallback, while an empty or
        /// non-numeric string makes int.Parse throw FormatException.
        /// </summary>
        private string getStatusOper(string status)
        {
            switch (int.Parse(status))
            {
                case 0:
                    return "DESBLOQUEADO";
                case 1:
                    return "BLOQUEIO SEFAZ";
                case 2:
                    return "BLOQUEIO CONTRIBUINTE";
                case 3:
                    return "BLOQUEIO AUTÔNOMO";
                case 4:
                    return "BLOQUEIO PARA DESATIVAÇÃO";
                default:
                    return "NÂO FOI POSSIVEL PEGAR O STATUS";
            }
        }
    }
}
