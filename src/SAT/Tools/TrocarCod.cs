/*
 * Changes the activation code through Funcoes_SAT.Instance under a new session, passing the option
 * and both codes unchanged.
 */
namespace Ativação_SAT.SAT.Tools
{
    class TrocarCod
    {
        public string TrocarCodigoDeAtivacao(string codAt, int opcao, string newCod, string confNewCod)
        {
            return Funcoes_SAT.Instance.TrocarCodigoDeAtivacao(SAT_Utils.GerarSessao(), codAt, opcao, newCod, confNewCod);
        }
    }
}
