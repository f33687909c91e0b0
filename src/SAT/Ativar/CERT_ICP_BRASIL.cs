/*
 * Forwards an activation code and certificate to the shared Funcoes_SAT instance with a fresh
 * session.
 */
namespace Ativação_SAT.SAT.Ativar
{
    class CERT_ICP_BRASIL
    {
        public string ComunicarCertificadoICPBRASIL(string codigoDeAtivacao, string certificado)
        {
            return Funcoes_SAT.Instance.ComunicarCertificadoICPBRASIL(SAT_Utils.GerarSessao(), codigoDeAtivacao, certificado);
        }
    }
}
