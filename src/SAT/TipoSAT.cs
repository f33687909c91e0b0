/*
 * Abstract contract every SAT backend implements. Each command takes a session number and, apart
 * from ConsultarSAT, the activation code, and returns the device's reply as an unparsed string.
 * TipoInterface returns a readable label for the connection in use. SATGenerico implements it by
 * calling exports of a native DLL.
 */
namespace Ativação_SAT.SAT
{
    abstract class TipoSAT
    {
        /// <summary>
        /// subComando and cUF are integers passed through to the device without interpretation.
        /// </summary>
        public abstract string AtivarSAT(int numeroSessao, int subComando, string codigoDeAtivacao, string CNPJ, int cUF);

        public abstract string ComunicarCertificadoICPBRASIL(int numeroSessao, string codigoDeAtivacao, string certificado);

        public abstract string EnviarDadosVenda(int numeroSessao, string codigoDeAtivacao, string dadosVenda);

        public abstract string CancelarUltimaVenda(int numeroSessao, string codigoDeAtivacao, string chave, string dadosCancelamento);

        public abstract string ConsultarSAT(int sessao);

        public abstract string TesteFimAFim(int numeroSessao, string codigoDeAtivacao, string dadosVenda);

        public abstract string ConsultarStatusOperacional(int numeroSessao, string codigoDeAtivacao);

        /// <summary>
        /// cnumeroSessao is the earlier session to look up, separate from numeroSessao for this
        /// call.
        /// </summary>
        public abstract string ConsultarNumeroSessao(int numeroSessao, string codigoDeAtivacao, int cnumeroSessao);

        public abstract string ConfigurarInterfaceDeRede(int numeroSessao, string codigoDeAtivacao, string dadosConfiguracao);

        public abstract string AssociarAssinatura(int numeroSessao, string codigoDeAtivacao, string CNPJvalue, string assinaturaCNPJs);

        public abstract string AtualizarSoftwareSAT(int numeroSessao, string codigoDeAtivacao);

        public abstract string ExtrairLogs(int numeroSessao, string codigoDeAtivacao);

        public abstract string BloquearSAT(int numeroSessao, string codigoDeAtivacao);

        public abstract string DesbloquearSAT(int numeroSessao, string codigoDeAtivacao);

        /// <summary>
        /// Both the new code and its confirmation are forwarded; no comparison is required at this
        /// level.
        /// </summary>
        public abstract string TrocarCodigoDeAtivacao(int numeroSessao, string codigoDeAtivacao, int opcao, string novoCodigo, string confNovoCodigo);

        /// <summary>
        /// The only member that does not talk to the device.
        /// </summary>
        public abstract string TipoInterface();
    }
}
