/*
 * Activates the SAT and pulls the CSR (certificate signing request) out of its reply. Ativar_SAT
 * passes its arguments and a fresh session from SAT_Utils.GerarSessao to the shared Funcoes_SAT
 * instance and returns the raw reply without keeping it. The caller must hand that reply to
 * setReplySAT before calling saveCSR or getCSR. Both split resp_sat on '|' and act only when field
 * 1 equals 04006, taking the Base64 CSR from field 5.
 */
using System;
using System.IO;

namespace Ativação_SAT.SAT.Ativar
{
    class AtivarSAT
    {
        Funcoes_SAT sat;

        public string Ativar_SAT(int subCmd, string codAt, string cnpj, int cUf)
        {
            return Funcoes_SAT.Instance.AtivarSAT(SAT_Utils.GerarSessao(), subCmd, codAt, cnpj, cUf);
        }

        public void setReplySAT(string retorno)
        {
            resp_sat = retorno;
        }

        /// <summary>
        /// Starts empty; only setReplySAT replaces it, and the CSR methods only read it.
        /// </summary>
        string resp_sat = "";

        public string saveCSR()
        {
            try
            {
                if (SAT_Utils.Sep_Delimitador('|', 1, resp_sat) == "04006")
                {
                    FileIO.GerarArqTXT("CSR.pem", SAT_Utils.Base64ToString(SAT_Utils.Sep_Delimitador('|', 5, resp_sat)));
                    return "Arquivo CSR.pem salvo em " + Directory.GetCurrentDirectory() + "/CSR.pem";
                }
                return "";
            }
            catch (Exception e)
            {
                // Failures from splitting, Base64 decoding or writing the file come back as text
                // rather than being thrown.
                return e.Message + " CSR.pem";
            }
        }

        public string getCSR()
        {
            try
            {
                if (SAT_Utils.Sep_Delimitador('|', 1, resp_sat) == "04006")
                {
                    return "CSR Gerado\n" + SAT_Utils.Sep_Delimitador('|', 5, resp_sat);
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        public enum Certificados
        {
            AC_SAT_SEFAZ = 1, ICP_BRASIL = 2, Renovacao_ICP_BRASIL = 3
        }

        public enum Cidades
        {
            AC = 12, AL = 27, AM = 13, AP = 16, BA = 29, CE = 23, DF = 53, ES = 32, GO = 52,
            MA = 21, MG = 31, MS = 50, MT = 51, PA = 15, PB = 25, PE = 26, PI = 22, PR = 41,
            RJ = 33, RN = 24, RO = 11, RR = 14, RS = 43, SC = 42, SE = 28, SP = 35, TO = 17
        }
    }
}
