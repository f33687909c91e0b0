/*
 * Runs a software update through Funcoes_SAT.Instance with a new random session.
 */
namespace Ativação_SAT.SAT.Tools
{
    class Atualizar
    {
        public string AtualizarSoftwareSAT(string codAt)
        {
            return Funcoes_SAT.Instance.AtualizarSoftwareSAT(SAT_Utils.GerarSessao(), codAt);
        }
    }
}
