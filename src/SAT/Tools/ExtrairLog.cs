/*
 * Extracts the device logs through Funcoes_SAT.Instance under a new session.
 */
namespace Ativação_SAT.SAT.Tools
{
    class ExtrairLog
    {
        public string ExtrairLogs(string codAt)
        {
            return Funcoes_SAT.Instance.ExtrairLogs(SAT_Utils.GerarSessao(), codAt);
        }
    }
}
