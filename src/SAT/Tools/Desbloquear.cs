/*
 * Unblocks the device through Funcoes_SAT.Instance under a new session.
 */
namespace Ativação_SAT.SAT.Tools
{
    class Desbloquear
    {
        public string DesbloquearSAT(string codAt)
        {
            return Funcoes_SAT.Instance.DesbloquearSAT(SAT_Utils.GerarSessao(), codAt);
        }
    }
}
