/*
 * Blocks the device through Funcoes_SAT.Instance under a new session.
 */
namespace Ativação_SAT.SAT.Tools
{
    class Bloquear
    {
        public string BloquearSAT(string codAt)
        {
            return Funcoes_SAT.Instance.BloquearSAT(SAT_Utils.GerarSessao(), codAt);
        }
    }
}
