/*
 * Checks an ACSign signature string and forwards a signature association to Funcoes_SAT.Instance
 * under a new session number from SAT_Utils.GerarSessao.
 */
using System;
using System.Windows.Forms;

namespace Ativação_SAT.SAT
{
    class Associar
    {
        public string AssociarAssinatura(string codAt, string cnpjS, string acSign)
        {
            return Funcoes_SAT.Instance.AssociarAssinatura(SAT_Utils.GerarSessao(), codAt, cnpjS, acSign);
        }

        public void Valida_ACSign(string acsign)
        {
            // Only the length is checked, so any non-empty string passes; a null argument throws
            // NullReferenceException rather than this message.
            if (acsign.Length <= 0)
            {
                throw new Exception("Assinatura digital invalida.");
            }
        }
    }
}
